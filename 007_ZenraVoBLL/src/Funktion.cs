/*
 * Holds one function record: its name, a description, separate male and female wording, and the
 * required qualification and course collections. It tells listeners about later reassignments
 * through the Changed event. The constructor fills every field directly, so building an object
 * raises nothing. After that, each setter writes its field first and then fires Changed, so a
 * handler that reads the property sees the new value. Setters other than Funktionsbezeichnung fire
 * only when the != operator of the field's type reports a difference.
 */
using System;

namespace ZenraVo.BLL
{
    public class Funktion
    {
        private int id;
        private string bezeichnung;
        private string beschreibung;
        private string funktionsbeschreibung_m;
        private string funktionsbeschreibung_f;
        private QualifikationsDictionary qualifikationen;
        private LehrgangDictionary lehrgaenge;

        /// <summary>
        /// Raised with this object as sender and EventArgs.Empty. The delegate is null while no
        /// handler is attached, which is why every raise is guarded by a null check.
        /// </summary>
        public event ChangedDelegate Changed;
        public delegate void ChangedDelegate(object sender, EventArgs e);

        /// <summary>
        /// Read-only: the value comes from the constructor and has no setter.
        /// </summary>
        public int ID
        {
            get { return id; }
        }

        public string Funktionsbezeichnung
        {
            get
            {
                return bezeichnung;
            }
            // Unlike the other setters, this one raises Changed on every assignment, even one that
            // repeats the current text.
            set
            {
                bezeichnung = value;
                if (Changed != null)
                {
                    Changed(this, EventArgs.Empty);
                }
            }
        }
        public string Beschreibung
        {
            get { return beschreibung; }
            set
            {
                // For strings, != compares content, so assigning equal text raises no event.
                if (beschreibung != value)
                {
                    beschreibung = value;
                    if (Changed != null)
                    {
                        Changed(this, EventArgs.Empty);
                    }
                }
            }
        }
        public string Funktionsbeschreibung_m
        {
            get { return funktionsbeschreibung_m; }
            set
            {
                if (funktionsbeschreibung_m != value)
                {
                    funktionsbeschreibung_m = value;
                    if (Changed != null) Changed(this, System.EventArgs.Empty);
                }
            }
        }
        public string Funktionsbeschreibung_f
        {
            get { return funktionsbeschreibung_f; }
            set
            {
                if (funktionsbeschreibung_f != value)
                {
                    funktionsbeschreibung_f = value;
                    if (Changed != null) Changed(this, System.EventArgs.Empty);
                }
            }
        }
        public QualifikationsDictionary Notwendige_Qualifikationen
        {
            get { return qualifikationen; }
            set
            {
                // Only replacing the whole dictionary reaches this check; adding or removing
                // entries inside it does not raise this object's Changed.
                if (qualifikationen != value)
                {
                    qualifikationen = value;
                    if (Changed != null) Changed(this, System.EventArgs.Empty);
                }
            }
        }
        public LehrgangDictionary Notwendige_Lehrgaenge
        {
            get { return lehrgaenge; }
            set
            {
                if (lehrgaenge != value)
                {
                    lehrgaenge = value;
                    if (Changed != null) Changed(this, System.EventArgs.Empty);
                }
            }
        }

        public Funktion(int pID, string pBezeichnung, string pbeschreibung, string pfunktionsbeschreibung_m, string pfunktionsbeschreibung_f,
            QualifikationsDictionary pQualifikationen, LehrgangDictionary pLehrgaenge)
        {
            // Arguments are stored exactly as given, null included, and because fields are written
            // instead of properties, no Changed fires here.
            id = pID;
            bezeichnung = pBezeichnung;
            beschreibung = pbeschreibung;
            funktionsbeschreibung_m = pfunktionsbeschreibung_m;
            funktionsbeschreibung_f = pfunktionsbeschreibung_f;
            qualifikationen = pQualifikationen;
            lehrgaenge = pLehrgaenge;
        }
    }
}
