/*
 * Holds static state shared across the plugin: the host and code key that Plugin.Initialize
 * assigns, a resource manager fetched lazily from the host's service container on first use, and a
 * wait form.
 */
using ZenraVo.ITF;
using ZenraVo.CTR;

namespace MivaLia
{
    class GlobalData
    {
        #region Deklarationen
        private static HuDIvRessourceManager.Contract.IResourceManager _resourceManagerService;
        private static ZenraVo.ITF.IPluginHost host;
        #endregion

        #region Eigenschaften
        public static HuDIvRessourceManager.Contract.IResourceManager ResourceManagerService
        {
            get
            {
                // Host must already be set, or reading Host.ServiceContainer throws. If the
                // container returns null, the field stays null and the lookup is tried again on
                // the next read.
                if (_resourceManagerService == null)
                    _resourceManagerService = (HuDIvRessourceManager.Contract.IResourceManager)Host.ServiceContainer.GetService(typeof(HuDIvRessourceManager.Contract.IResourceManager));

                return _resourceManagerService;
            }
        }
        public static ZenraVo.ITF.IPluginHost Host
        {
            get { return host; }
            set { host = value; }
        }
        #endregion
        public static string CodeKey;
        /// <summary>
        /// Created when the class is first initialized.
        /// </summary>
        public static ZenraVo.CTR.frmWait frmWait = new ZenraVo.CTR.frmWait();
    }
}
