using ZenraVo.BLL;

namespace NordeTro
{
    /// <summary>
    /// Static state of the inspection module. frmMain.Initialize fills it from the host, so the
    /// data classes (BLL.Zugriff) and the forms may only run after the plugin is initialised.
    /// </summary>
    public class Global
    {
        /// <summary>
        /// Opens the inspection editor for a new inspection or for editing an existing one.
        /// </summary>
        public enum Status { NEW, EDIT };

        public static ZenraVo.ITF.IPluginHost Host;
        public static ZenraVo.DAL.DataAccessSQLClient DAL;
        public static Rights UserRights;
        public static int BenutzerID;

        /// <summary>
        /// Shows a window as a tab in the host's dock panel.
        /// </summary>
        public static void createContent(WeifenLuo.WinFormsUI.Docking.DockContent pContent, bool pVisible)
        {
            Host.newTab(pContent, pVisible);
        }
    }
}
