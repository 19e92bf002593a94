namespace ZenraZo
{
    using System;

    using System.Drawing;

    using ZenraVo.BLL;
    using ZenraVo.DAL;

    using ZenraVo.ITF;
    using ZenraVo.CTR;

    using HuDIvRessourceManager.Contract;
        
    /// <summary>
    /// This class contains all so called Globalstuff, Resources you need all abound your entire application.
    /// </summary>
    public class Global
    {
        #region Global-Kram / Ressourcen
 
        // Service Method
        public static IResourceManager ResourceManagerService
        {
            get
            {
                // Looked up once from the host on first access and cached; this needs Host to be
                // set by Initialize first, or Host.ServiceContainer throws.
                if (_resourceManagerService == null)
                    _resourceManagerService = (IResourceManager)Host.ServiceContainer.GetService(typeof(IResourceManager));
 
                // If the host has no IResourceManager this stays null, and the lookup is repeated
                // on every access.
                return _resourceManagerService;
            }
        }
        private static IResourceManager _resourceManagerService;
 
        // Unique Plugin Key
        public static string CodeKey;
 
        // Shorthand for the data access layer
        public static DataAccessSQLClient DAL;
 
        // Shorthand for user rights (get it trough the plugin host)
        public static Rights UserRights;
 
        // Shorthand for Standortdictionary (get it trough the plugin host)
        public static StandortDictionary Standorte;
 
        // Shorthand for Kostenstellendictionary (get it trough the plugin host)
        public static KostenstelleDictionary Kostenstellen;
 
        // Shorthand for Standortdefinitionen (get it trough the plugin host)
        public static StandortDefinitionCollection StandortDefinitionen;
 
        // Database access (get it trough the plugin host)
        public static DataAccessSQLClient DB;

        // Reference to the plugins host
        public static IPluginHost Host;

        // Id of logged in user (used to track changes to database)
        public static int BenutzerID;
 
        // Status Screen (used on Loadup and Refreshes)
        internal static frmWait frmWait
        {
            // Created lazily and reused, so all callers share a single wait screen instance.
            get
            {
                if (m_frmWait == null) m_frmWait = new frmWait();
                return m_frmWait;
            }
        }
        private static frmWait m_frmWait;
 
        #endregion

        #region enums

        public enum Formtyp
        {
            Neu,
            Bearbeiten
        }

        #endregion
        /// <summary>
        /// Background color for every other row in grids.
        /// </summary>
        public static Color AlternateRowColor = Color.FromArgb(203, 212, 212);

        #region Righttracks

 
        #region Events
 
        // Delegate for the event below
        public delegate void RefreshTasksDelegate();
 
        // Event main form listens to for a manual refresh through the tasks-pane.
        public static event RefreshTasksDelegate RefreshTasks;
 
        #endregion
 
        /// <summary>
        /// Will call up the Refreshtasks event.
        /// </summary>
        public static void refreshTasks()
        {
            // The null check keeps the call from throwing when no form has subscribed yet.
            if (RefreshTasks != null)
                RefreshTasks();
        }
        #endregion

    }
}
