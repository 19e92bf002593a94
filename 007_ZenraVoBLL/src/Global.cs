/*
 * Process-wide static state of the business layer: DataTables and flags that other code assigns
 * and reads, a lazily loaded Personalgruppen cache, display defaults, and the start page's module
 * images. The DataTable fields stay null until some caller assigns them. Every module image
 * property returns a new blank 48x48 bitmap on each read. The two enums give names to integer
 * results that come from the database.
 */
using System.Data;
using System.Drawing;
using ZenraVo.DAL;

namespace ZenraVo.BLL
{
    /// <summary>
    /// Prozessweite Zwischenspeicher der BLL (vom Programm gefüllt oder beim ersten Gebrauch geladen) und
    /// die Modulbilder der Startseite. Die Bilder liegen nicht vor: leere Platzhalter.
    /// </summary>
    public static class Global
    {
        /// <summary>
        /// Null until assigned elsewhere, so readers must handle null.
        /// </summary>
        public static DataTable dtBerechtigungen;
        public static DataTable dtStatus;
        public static DataTable dtQualifikationen;
        public static DataTable dtFunktionQualifikationen;
        public static DataTable dtFunktionLehrgaenge;
        public static DataTable dtPersonal;
        public static DataTable dtSprachen;
        public static DataTable dtMengeneinheiten;
        public static DataTable dtPruefdefinitionen;
        public static DataTable dtPruefdefinitionenSchritte;

        /// <summary>
        /// Assigned from outside; unlike personalgruppen, it is never loaded here.
        /// </summary>
        public static PersonalDictionary personalDic;
        private static PersonalgruppeDictionary personalgruppen;

        /// <summary>Die Personalgruppen, beim ersten Aufruf aus der Datenbank geladen.</summary>
        public static PersonalgruppeDictionary personalGruppenDic(DataAccessSQLClient pDAL)
        {
            // Loads only on the first call. Later calls return the cached dictionary and ignore
            // pDAL, so the first caller's connection decides the data for the rest of the process.
            if (personalgruppen == null) personalgruppen = new PersonalDB(pDAL).GetPersonalgruppen();
            return personalgruppen;
        }

        public static bool IsStoerungAktiv;
        public static string Lizenznehmer;
        public static string sLayoutModus;
        public static Color AlternateRowColorWidget = Color.WhiteSmoke;
        public static Icon AppIcon = SystemIcons.Application;

        /// <summary>
        /// Returns a new blank 48x48 bitmap on each call. Every caller gets its own Image and may
        /// dispose it without affecting anyone else.
        /// </summary>
        private static Image platzhalter() { return new Bitmap(48, 48); }

        /// <summary>
        /// Every getter calls platzhalter, so two reads of the same property return different
        /// objects, and normal and hover images look the same.
        /// </summary>
        public static Image ModInventar { get { return platzhalter(); } }
        public static Image ModInventarHover { get { return platzhalter(); } }
        public static Image ModObjekte { get { return platzhalter(); } }
        public static Image ModObjekteHover { get { return platzhalter(); } }
        public static Image ModBerichte { get { return platzhalter(); } }
        public static Image ModBerichteHover { get { return platzhalter(); } }
        public static Image ModBestellwesen { get { return platzhalter(); } }
        public static Image ModBestellwesenHover { get { return platzhalter(); } }
        public static Image ModBuchungen { get { return platzhalter(); } }
        public static Image ModBuchungenHover { get { return platzhalter(); } }
        public static Image ModDateisuche { get { return platzhalter(); } }
        public static Image ModDateisucheHover { get { return platzhalter(); } }
        public static Image ModEinsaetze { get { return platzhalter(); } }
        public static Image ModEinsaetzeHover { get { return platzhalter(); } }
        public static Image ModInventarImporter { get { return platzhalter(); } }
        public static Image ModInventarImporterHover { get { return platzhalter(); } }
        public static Image ModKleiderkammer { get { return platzhalter(); } }
        public static Image ModKleiderkammerHover { get { return platzhalter(); } }
        public static Image ModLehrgangsverwaltung { get { return platzhalter(); } }
        public static Image ModLehrgangsverwaltungHover { get { return platzhalter(); } }
        public static Image ModPersonal { get { return platzhalter(); } }
        public static Image ModPersonalHover { get { return platzhalter(); } }
        public static Image ModPlanstellen { get { return platzhalter(); } }
        public static Image ModPlanstellenHover { get { return platzhalter(); } }
        public static Image ModPruefungen { get { return platzhalter(); } }
        public static Image ModPruefungenHover { get { return platzhalter(); } }
        public static Image ModSchluesselverwaltung { get { return platzhalter(); } }
        public static Image ModSchluesselverwaltungHover { get { return platzhalter(); } }
        public static Image ModStandortwechsel { get { return platzhalter(); } }
        public static Image ModStandortwechselHover { get { return platzhalter(); } }
        public static Image ModWache { get { return platzhalter(); } }
        public static Image ModWacheHover { get { return platzhalter(); } }
    }

    /// <summary>Rückgabewerte der gespeicherten Prozeduren.</summary>
    public class DBReturnValue
    {
        /// <summary>Ergebnis von lorlalin_Standortwechsel(MitKST); 0 heißt ausgeführt.</summary>
        public enum StandortwechselReturnValueStatus
        {
            /// <summary>
            /// There is no member for 0, so a successful result cast to this enum becomes an
            /// unnamed value 0.
            /// </summary>
            NichtGenugInventarVorhanden = 1,
            NichtGenugStandortvorhanden = 2
        }
    }
}

namespace ZenraVo.BLL.Enum
{
    /// <summary>Status einer Inventarprüfung, wie getInventarPruefungsStatus ihn liefert.</summary>
    public enum PruefungsStatus
    {
        /// <summary>
        /// The values are explicit, so a status read as an integer maps directly; for example, 2 is
        /// Ueberfaellig.
        /// </summary>
        InArbeit = 0,
        Anstehend = 1,
        Ueberfaellig = 2
    }
}
