/*
 * Static references shared across the program; the cell widgets read Spaltenspezifikationen, so it
 * must be assigned before any tree creates widgets.
 */
using ObdaRex.BLL;

namespace ObdaRex
{
    class GlobalData
    {
        public static ZenraVo.DAL.DataAccessSQLClient DAL = null;
        public static CIPDB CIPDB = null;
        public static ZenraVo.ITF.IPluginHost Host = null;
        public static int CurrentUserID = -1;
        public static SpaltenspezifikationenDict Spaltenspezifikationen = null;
        public static ZenraVo.BLL.Rights UserRights;
    }
}
