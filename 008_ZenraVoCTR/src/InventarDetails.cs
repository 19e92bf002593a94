/*
 * Holds the context for editing one inventory object. The constructor sets the database access
 * object, the logged-in user and that user's rights. The Abteilungen, Warengruppen, Kostenstellen
 * and Standorte collections, the wait dialog and the print settings start as null and are filled
 * only through their property setters. Every property reads and writes its backing field directly,
 * without validation or copying.
 */
using ZenraVo.BLL;
using ZenraVo.DAL;
using System.Windows.Forms;

namespace ZenraVo.CTR
{
    /// <summary>
    /// Eine Klasse zur zur temporären Speicherung von Daten für ein zu bearbeitendes Inventarobjekt
    /// </summary>
    public class InventarDetails
    {
        private DataAccessSQLClient dal;
        private Rights userRights;
        private AbteilungCollection abteilungen;
        private WarengruppeDictionary warengruppen;
        private KostenstelleDictionary kostenstellen;
        private StandortDictionary standorte;
        private Benutzer currentUser;
        private frmWait frmWait;
        private PrintSettings printSettings;

        /// <summary>
        /// Schnittstelle zur Datenbank
        /// </summary>
        public DataAccessSQLClient DAL
        {
            get { return dal; }
            set 
            {
                // The assignment is skipped only when the same instance is passed again, which
                // would leave the field unchanged anyway. The result therefore matches a plain
                // assignment, and null is accepted too.
                if(!object.ReferenceEquals(dal, value))
                    dal = value;
            }
        }

        /// <summary>
        /// Benutzerrechte
        /// </summary>
        public Rights UserRights
        {
            get
            {
                return userRights;
            }
            set
            {
                // No null check is made here, so a caller can clear the rights that the
                // constructor set.
                userRights = value;
            }
        }

        /// <summary>
        /// Abteilungen
        /// </summary>
        public AbteilungCollection Abteilungen
        {
            get { return abteilungen; } 
            set { abteilungen = value; }
        }
        
        /// <summary>
        /// Warengruppen
        /// </summary>
        public WarengruppeDictionary Warengruppen
        {
            get { return warengruppen; }
            set { warengruppen = value; }
        }

        /// <summary>
        /// Kostenstellen
        /// </summary>
        public KostenstelleDictionary Kostenstellen
        {
            get { return kostenstellen; }
            set { kostenstellen = value; }
        }

        /// <summary>
        /// Standorte
        /// </summary>
        public StandortDictionary Standorte
        {
            get { return standorte; }
            set { standorte = value; }
        }

        /// <summary>
        /// Benutzer, der eingeloggt ist
        /// </summary>
        public Benutzer CurrentUser
        {
            get {return currentUser;}
            set{currentUser = value;}
        }

        /// <summary>
        /// Wartedialog
        /// </summary>
        public frmWait FrmWait
        {
            get { return this.frmWait; }
            set { this.frmWait = value; }
        }

        /// <summary>
        /// Druckeinstellungen
        /// </summary>
        public PrintSettings PrintSettings
        {
            get { return printSettings; }
            set { printSettings = value; }
        }

        /// <summary>
        /// Only dal, userRights and currentUser are set here, and null arguments are stored as
        /// given. The other six fields stay null until their setters run, so code that reads them
        /// must allow for null.
        /// </summary>
        public InventarDetails(Benutzer pCurrentUser, Rights pUserRights, DataAccessSQLClient pDAL)
        {
            dal = pDAL;
            userRights = pUserRights;
            currentUser = pCurrentUser;
        }

    }
}
