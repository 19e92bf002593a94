/*
 * Holds application-wide static state for the program. It keeps two parameterless events that any
 * code can raise to ask subscribers to reload, a resource manager fetched from the plugin host's
 * service container on first use, shared data-access and lookup objects assigned from elsewhere,
 * and a single lazily created wait form. It also declares the enums used to pick report and form
 * kinds.
 */
using System.Drawing;
using System.Windows.Forms;

using ZenraVo.DAL;
using ZenraVo.BLL;
using ZenraVo.ITF;
using ZenraVo.CTR;

using HuDIvRessourceManager.Contract;

namespace NorveLix {
    public class Global {

        public delegate void RefreshStatementsDelegate();
        public static event RefreshStatementsDelegate RefreshStatements;
        /// <summary>
        /// The null check lets this be called when nothing has subscribed yet; raising a null event
        /// would throw NullReferenceException.
        /// </summary>
        public static void refreshStatements() {
            if (RefreshStatements != null) RefreshStatements();
        }

        public delegate void RefreshDatasetsDelegate();
        public static event RefreshDatasetsDelegate RefreshDatasets;
        public static void refreshDatasets() {
            if (RefreshDatasets != null) RefreshDatasets();
        }    

        private static IResourceManager _resourceManagerService;
        public static IResourceManager ResourceManagerService {
            get {
                // Host must be assigned before the first read, or this line throws. A null result
                // is not cached, so the container is queried again on every access until it
                // returns a service.
                if (_resourceManagerService == null) _resourceManagerService = (IResourceManager)Host.ServiceContainer.GetService(typeof(IResourceManager));
                return _resourceManagerService;
            }
        }

        public static string CodeKey;
        public static DataAccessSQLClient DAL;
        public static Rights UserRights;
        public static StandortDictionary Standorte;
        public static KostenstelleDictionary Kostenstellen;
        public static StandortDefinitionCollection StandortDefinitionen;

        public static Color AlternateRowColor = Color.FromArgb(203, 212, 212);

        public static DataAccessSQLClient BerichteDB;
        public static IPluginHost Host;
        public static int BenutzerID;
        
        private static frmWait m_frmWait;
        internal static frmWait frmWait {
            get {
                // Created on first access and reused afterwards, so every caller shares one form
                // instance.
                if (m_frmWait == null) m_frmWait = new frmWait();
                return m_frmWait;
            }
        }

        /// <summary>
        /// Member names overlap with ReportTyp but the numbers differ, for example Inventardetails
        /// is 0 here and 1 there, so convert between them by name, not by casting.
        /// </summary>
        public enum StandardTypen {
            Inventardetails,
            Personaldetails,
            Prüfungsdetails,
            BrandschauDetails,
            Lehrgangsdetails,
            Dienstbuchdetails
        }

        public enum ReportTyp {
            Inventarübersicht,
            Inventardetails,
            Personalübersicht,
            Personaldetails,
            Dienstausweise,
            Passbilder,
            Prüfungsübersicht,
            Prüfungsdetails,
            BrandschauDetails,
            Lehrgangsdetails,
            Dienstbuchübersicht,
            Dienstbuchdetails,
            Arbeitsberichtübersicht,
            Arbeitsberichtdetails
        }

        public enum Formtyp {
            Neu,
            Bearbeiten
        }
    }
}
