using ZenraVo.ITF;
using ZenraVo.BLL;
using ZenraVo.DAL;
using System.Windows.Forms;

namespace ZenleLix
{
    internal static class GlobalData
    {
        /// <summary>
        /// Each backing field can be set only once. The setters ignore any assignment after the
        /// first non-null value, so the first caller wins and later calls cannot replace host, DAL
        /// or code key.
        /// </summary>
        private static string _codeKey = null;
        private static IPluginHost _host = null;
        private static DataAccessSQLClient _dal = null;

        internal static string UpdateFeldwert = null;
        internal static string Feldwert_CODEFLAG = null;

        #region Plugin Basis-Eigenschaften: CodeKey, IPluginHost, IDAL
        /// <summary>
        /// Liefert oder speichert den Programm-Code-Key für dieses Plugin.
        /// </summary>
        internal static string CodeKey
        {
            get { return _codeKey; }
            set { if (null == _codeKey) { _codeKey = value; } }
        }

        /// <summary>
        /// Liefert oder speichert den Plugnin-Host.
        /// </summary>
        internal static IPluginHost HOST
        {
            get { return _host; }
            set { if (null == _host) { _host = value; } }
        }

        /// <summary>
        /// Liefert oder speichert die IDAL Schnittstelle
        /// </summary>
        internal static DataAccessSQLClient DAL
        {
            get { return _dal; }
            set { if (null == _dal) { _dal = value; } }
        }
        #endregion

        /// <summary>
        /// -1 means no update operation has been chosen yet.
        /// </summary>
        internal static int Aktualisierungsvorgang = -1; //Variable zur Prüfung, welcher Aktualisierungsvorgang ausgewählt wurde. (Wichtig für Behandlung beim Feldwert aktualisieren)
    }
}
