/*
 * Holds one personnel record: identity and membership numbers, name parts, personal data, entry
 * and exit dates, status values and department. The constructor copies its sixteen arguments into
 * the fields. The plain setters store values without any notification. Changed is raised only by
 * the four private handlers at the end of the class. Each handler turns a course, rank,
 * qualification or function dictionary event into a plain Changed from this person.
 */
using System;
using ZenraVo.BLL;


namespace ZenraVo.BLL
{
    public class Personal : IHuDatenfeldType
    {
        private int id;
        private string geschlecht;
        /// <summary>
        /// Nullable, so a record can carry no birth date at all; entry and exit dates below work
        /// the same way.
        /// </summary>
        private DateTime? geburtsdatum;
        private string geburtsort;
        private string familienstand;
        private DateTime? eintrittsdatum;
        private DateTime? austrittsdatum;
        /// <summary>
        /// statusID, status and statusCodeFlag are stored independently, and nothing in this class
        /// keeps them consistent with each other.
        /// </summary>
        private int? statusID;
        private string status;
        private string statusCodeFlag;
        private Abteilung abteilung;
        /// <summary>
        /// These null initializers are overwritten, because the constructor assigns every one of
        /// these fields.
        /// </summary>
        private string nummer = null;
        private string mitgliedsnummer = null;
        private string titel = null;
        private string vorname = null;
        private string nachname = null;

        public event ChangedDelegate Changed;
        public delegate void ChangedDelegate(object sender, EventArgs e);

        public string Bezeichnung
        {
            // Concatenation treats null as empty, but the separating spaces remain. With no title,
            // first name "A" and last name "B", the result is " A B" with a leading space.
            get { return (titel + " " + vorname + " " + nachname); }
        }

        /// <summary>
        /// Gives the same text as Bezeichnung, title included.
        /// </summary>
        public string BezeichnungKomplett
        {
            get { return Bezeichnung; }
        }

        /// <summary>
        /// Leaves out the title, so it differs from Bezeichnung: for title "Dr", first name "A" and
        /// last name "B" it yields "A B", while Bezeichnung gives "Dr A B".
        /// </summary>
        public override string ToString()
        {
            return vorname + " " + nachname;
        }

        /// <summary>
        /// Read-only: the value is set only by the constructor.
        /// </summary>
        public int ID
        {
            get { return id; }
        }

        public string Nummer
        {
            get { return nummer; }
            // Unlike the setters in Funktion, this and every other setter here stores the value
            // without raising Changed.
            set { nummer = value; }
        }

        public string Mitgliedsnummer
        {
            get { return mitgliedsnummer; }
            set { mitgliedsnummer = value; }
        }

        public string Titel
        {
            get { return titel; }
            set { titel = value; }
        }

        public string Vorname
        {
            get
            {
                return vorname;
            }
            set
            {
                vorname = value;
            }
        }

        public string Nachname
        {
            get
            {
                return nachname;
            }
            set
            {
                nachname = value;
            }
        }

        public string Geschlecht
        {
            get
            {
                return geschlecht;
            }
            set
            {
                geschlecht = value;
            }
        }

        public DateTime? Geburtsdatum
        {
            get
            {
                return geburtsdatum;
            }
            set
            {
                geburtsdatum = value;
            }
        }

        public string Geburtsort
        {
            get
            {
                return geburtsort;
            }
            set
            {
                geburtsort = value;
            }
        }

        public string Familienstand
        {
            get
            {
                return familienstand;
            }
            set
            {
                familienstand = value;
            }
        }

        public DateTime? Eintrittsdatum
        {
            get
            {
                return eintrittsdatum;
            }
            set
            {
                eintrittsdatum = value;
            }
        }

        public DateTime? Austrittsdatum
        {
            get
            {
                return austrittsdatum;
            }
            set
            {
                austrittsdatum = value;
            }
        }

        public string Status
        {
            get { return status; }
            set { status = value; }
        }

        public string StatusCodeFlag
        {
            get { return statusCodeFlag; }
            set { statusCodeFlag = value; }
        }

        public int? StatusID
        {
            get { return statusID; }
            set { statusID = value; }
        }

        public Abteilung Abteilung
        {
            get
            {
                return abteilung;
            }
            set
            {
                abteilung = value;
            }
        }

        public Personal(int pID, string pNummer, string pAnrede, string pVorname, string pNachname, string pGeschlecht, DateTime? pGeburtsdatum, string pGeburtsort, string pFamilienstand,
            DateTime? pEintrittsdatum, DateTime? pAustrittsdatum, int? pStatusID, string pStatus, string pStatusCodeFlag, Abteilung pAbteilung, string pMitgliedsnummer)
        {
            id = pID;
            nummer = pNummer;
            // pAnrede is stored as the title, so it appears first in Bezeichnung.
            titel = pAnrede;
            vorname = pVorname;
            nachname = pNachname;
            geschlecht = pGeschlecht;
            geburtsdatum = pGeburtsdatum;
            geburtsort = pGeburtsort;
            familienstand = pFamilienstand;
            eintrittsdatum = pEintrittsdatum;
            austrittsdatum = pAustrittsdatum;
            statusID = pStatusID;
            status = pStatus;
            statusCodeFlag = pStatusCodeFlag;
            abteilung = pAbteilung;
            mitgliedsnummer = pMitgliedsnummer;
        }
        /// <summary>
        /// The dictionary's event details are dropped. Listeners receive a new empty EventArgs with
        /// this person as sender, not the dictionary.
        /// </summary>
        private void lehrgaenge_Changed(object sender, LehrgangDictionary.LehrgangEventArgs e)
        {
            if (Changed != null) Changed(this, new EventArgs());
        }
        /// <summary>
        /// Forwards rank dictionary events the same way, so a subscriber cannot tell which
        /// collection changed.
        /// </summary>
        private void dienstgrade_Changed(object sender, DienstgradDictionary.DienstgradEventArgs e)
        {
            if (Changed != null) Changed(this, new EventArgs());
        }
        /// <summary>
        /// Forwards qualification dictionary events as a plain Changed from this person.
        /// </summary>
        private void qualifikationen_Changed(object sender, QualifikationsDictionary.QualifikationEventArgs e)
        {
            if (Changed != null) Changed(this, new EventArgs());
        }
        /// <summary>
        /// Forwards function dictionary events as a plain Changed from this person.
        /// </summary>
        private void funktionen_Changed(object sender, FunktionDictionary.FunktionEventArgs e)
        {
            if (Changed != null) Changed(this, new EventArgs());
        }
    }
}
