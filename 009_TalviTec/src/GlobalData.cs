/*
 * Holds process-wide static state shared by the plugin: the host reference, database access
 * objects, localization, lookup dictionaries, the current user and UI colors. Two members load
 * lazily on first read. ResourceManagerService resolves through Host, so Host must be assigned
 * first. Buchungsarten loads through buchungsartDB, so the BuchungsartDB setter must run before
 * the first read. ESC_KeyPress is a shared handler that closes the sending form on Escape.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using ZenraVo.CTR;

namespace TalviTec
{
    public class GlobalData
    {
        #region STATIC Member

        #region DataBase

        // DB für Arbeitsberichte
        public static BLL.ArbeitsberichteDB DBArbeitsberichte = null;

        #endregion

        /// <summary>
        /// Read by ResourceManagerService on its first access; that access throws
        /// NullReferenceException if Host is still null.
        /// </summary>
        public static ZenraVo.ITF.IPluginHost Host = null;

        public static System.Globalization.CultureInfo CultureInfo { get; set; }

        // schlüssel für DB Verschlüsselung
        public static string CodeKey = null;

        // Ladebalken Referenz
        public static ZenraVo.CTR.frmWait frmWait = new ZenraVo.CTR.frmWait();

        // Lokalisierung
        public static System.Resources.ResourceManager ResourceManager = null;

        /// <summary>
        /// Cache for the resolved service; it is filled only when the lookup returns non-null.
        /// </summary>
        private static HuDIvRessourceManager.Contract.IResourceManager _resourceManagerService;
        public static HuDIvRessourceManager.Contract.IResourceManager ResourceManagerService
        {
            // If the service container returns null, the field stays null and the next get queries
            // the container again.
            get
            {
                if (_resourceManagerService == null)
                    _resourceManagerService = (HuDIvRessourceManager.Contract.IResourceManager)Host.ServiceContainer.GetService(typeof(HuDIvRessourceManager.Contract.IResourceManager));
                return _resourceManagerService;
            }
        }

        // Seitengröße für Paging
        public static int PagingSize = 50;

        #region Dictionaries

        #region Dictionary Buchungsart

        private static BLL.BuchungsartDictionary buchungsarten = null;
        /// <summary>
        /// Callers must handle null, which comes back when loading fails. The failure is reported
        /// through the GarbeRa handler before null is returned.
        /// </summary>
        public static BLL.BuchungsartDictionary Buchungsarten
        {
            get
            {
                // The first read triggers loading. Later reads return the cached instance without
                // touching the database.
                if (buchungsarten == null)
                    // Buchungsarten aus DB laden
                    refreshBuchungsarten(false);

                if (buchungsarten != null)
                {
                    lock (buchungsarten)
                    {
                        return buchungsarten;
                    }
                }
                else
                {
                    GarbeRa.GarbeRa Ex = new GarbeRa.GarbeRa("TalviTec.GlobalData.refreshBuchungsarten(false) ist fehlgeschlagen.", GarbeRa.GarbeRaLevel.Error);
                    new GarbeRa.GarbeRaHandler().Handle(Ex);
                    return null;
                }
            }
        }


        #endregion

        #region Dictionary-Refreshmethoden

        /// <summary>
        /// Filled only through the write-only BuchungsartDB property. If it is still null when
        /// refreshBuchungsarten runs with an empty cache, the call throws NullReferenceException.
        /// </summary>
        private static BLL.BuchungsartDB buchungsartDB = null;

        public static void ESC_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The handler casts sender to Form, so it must only be
            // attached to a form's KeyPress event, and the form needs KeyPreview set to see keys
            // pressed in child controls.
            if (e.KeyChar == (char)Keys.Escape)
            {
                Form frm = (Form)sender;
                frm.Close();
            }
        }
        public static BLL.BuchungsartDB BuchungsartDB
        {
            set
            {
                buchungsartDB = value;
            }
        }

        /// <summary>
        /// These delegates share EventHandler's signature, (object sender, EventArgs e).
        /// </summary>
        public delegate void AbteilungenRefreshedDelegate(object sender, EventArgs e);


        /// <summary>
        /// Buchungsarten aus der Datenbank laden, falls noch nicht geladen
        /// </summary>
        public static void refreshBuchungsarten(bool p)
        {
            // Loads only while the cache is empty, so once the dictionary is loaded this method
            // keeps it as is and makes no further database call.
            if (buchungsarten == null)
                buchungsarten = buchungsartDB.GetBuchungsarten();
        }

        #endregion

        #endregion // Dictionaries

        public static int CurrentUserID;
        public static ZenraVo.BLL.PersonalDB personalDB = null;
        public static ZenraVo.BLL.PersonalGruppeDB personalGruppenDB = null;
        public static ZenraVo.BLL.InventarDB inventarDB = null;

        public static ZenraVo.BLL.StandortDictionary Standorte;

        public static ZenraVo.BLL.AbteilungCollection abteilungen;
        public static ZenraVo.BLL.WarengruppeDictionary Warengruppen;

        // Statische Properties, Collections etc
        public static ZenraVo.DAL.DataAccessSQLClient DAL;

        public static ZenraVo.BLL.Benutzer CurrentUser;
        public static ZenraVo.BLL.Rights UserRights;

        // Events
        public delegate void StandorteRefreshedDelegate(object sender, EventArgs e);
        public delegate void WarengruppenRefreshedDelegate(object sender, EventArgs e);
        public delegate void KostenstellenRefreshedDelegate(object sender, EventArgs e);
        public delegate void PersonalRefreshedDelegate(object sender, EventArgs e);

        /// <summary>
        /// These colors hold default(Color), which equals Color.Empty, until they are assigned.
        /// </summary>
        public static Color ColorBase;
        public static Color ColorSelection_1;
        public static Color ColorSelection_2;


        // Der initial angezeigte Status in den Berichten
        public static Dictionary<int, string> StandardBerichtsstatus = null;
        #endregion
    }
}
