/*
 * Shows a dialog that either assigns a course to a staff member or edits an existing assignment,
 * holding the date, a passed flag, written, oral, practical and total marks, and remarks. The
 * constructor that is called sets the mode. The Load handler then fills the fields through
 * bindFelder. Every field change goes through HasChanged and something_HasChanged to
 * checkOnKorrekt, which enables saving only when the course and date are valid and something
 * differs from what was loaded. Saving asks for confirmation, then adds a row or updates the
 * existing one with one history entry per changed field, and closes with DialogResult.OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


// using ZenravoException; (a namespace no part has)

using ZenraVo;

namespace EvriRo.Forms.P_Details
{
    public partial class Lehrganghinzufuegen : Form
    {
        /// <summary>
        /// Neu adds a new assignment and Veraendern edits a stored one; bindFelder and
        /// btn_Save_Click branch on this value.
        /// </summary>
        public enum Status { Neu = 0, Veraendern = 1 };

        /// <summary>
        /// This course picker is built in code rather than in the designer part; in Neu mode its
        /// selected value becomes Lehrgang.
        /// </summary>
        ZenraVo.CTR.HuDatenfeld<ZenraVo.BLL.Lehrgang> feldLehrgaenge;

        /// <summary>
        /// Stays null until the caller passes a course (edit) or the user picks one (new);
        /// bindFelder reads the stored row only when it is non-null.
        /// </summary>
        ZenraVo.BLL.Lehrgang Lehrgang = null;
        ZenraVo.BLL.Personal Personal;
        ZenraVo.BLL.LehrgangDictionary Lehrgaenge_desPersonals;
        System.Data.DataRow LehrgangsRow;
        /// <summary>
        /// Holds the remarks as loaded, so a change can be found by comparing it with
        /// feld_Bemerkungen.Text. In Neu mode it stays null, so any remarks text, even "", counts
        /// as changed.
        /// </summary>
        string Bemerkung_alt;

        Lehrganghinzufuegen.Status myStatus = Status.Neu;
        /// <summary>
        /// Set only by the edit constructor and used to load and update the stored assignment row;
        /// stays 0 in Neu mode.
        /// </summary>
        private int _ID;

        /// <summary>
        /// Prepares the form for adding: the course picker is a required field and its changes feed
        /// the save check.
        /// </summary>
        public Lehrganghinzufuegen(ZenraVo.BLL.Personal pPersonal, Status pMyStatus)
        {
            InitializeComponent();
            myStatus = Status.Neu;

            this.Personal = pPersonal;

            feldLehrgaenge = new ZenraVo.CTR.HuDatenfeld<ZenraVo.BLL.Lehrgang>(GlobalData.DAL);



            feldLehrgaenge.Bezeichnung = "Bezeichnung";
            feldLehrgaenge.Location = new Point(13, 29);
            feldLehrgaenge.Pflichtfeld = true;
            feldLehrgaenge.Stammdaten = GlobalData.Lehrgaenge;
            // Only this constructor subscribes to picker changes. In edit mode, picking another
            // course neither replaces Lehrgang nor re-runs the save check.
            feldLehrgaenge.HasChanged += new ZenraVo.CTR.HuDatenfeld<ZenraVo.BLL.Lehrgang>.HasChangedEventHandler(feldLehrgaenge_HasChanged);
            this.Controls.Add(feldLehrgaenge);
            feldLehrgaenge.Sichtbar = true;
        }
        /// <summary>
        /// Prepares the form for editing the assignment row identified by ID, with pLehrgang preset
        /// and the picker not required.
        /// </summary>
        public Lehrganghinzufuegen(ZenraVo.BLL.Personal pPersonal, ZenraVo.BLL.Lehrgang pLehrgang, int ID)
        {
            InitializeComponent();

            _ID = ID;
            
            this.Lehrgang = pLehrgang;
            myStatus = Status.Veraendern;
           
            Personal = pPersonal;

            feldLehrgaenge = new ZenraVo.CTR.HuDatenfeld<ZenraVo.BLL.Lehrgang>(GlobalData.DAL);



            feldLehrgaenge.Bezeichnung = "Bezeichnung";
            feldLehrgaenge.Location = new Point(13, 29);
            feldLehrgaenge.Pflichtfeld = false;
            feldLehrgaenge.Stammdaten = GlobalData.Lehrgaenge;
            this.Controls.Add(feldLehrgaenge);
            feldLehrgaenge.Sichtbar = true;

            
            // The window title is changed only in edit mode; the designer title is kept for
            // adding.
            this.Text = "Lehrgang ändern";
        }

        /// <summary>
        /// Runs after either constructor, so Lehrgang, _ID and myStatus are already set when
        /// bindFelder uses them. Host formatting is applied after binding, to the finished
        /// controls.
        /// </summary>
        private void Lehrganghinzufuegen_Load(object sender, EventArgs e)
        {
            Lehrgaenge_desPersonals = GlobalData.personalDB.getLehrGaenge_for_Personal(this.Personal.ID);
            this.bindFelder();
            
            GlobalData.Host.Feldformat.Format(this);
        }

        /// <summary>
        /// Copies the picked course into Lehrgang; btn_Save_Click takes its ID and Bezeichnung from
        /// there.
        /// </summary>
        void feldLehrgaenge_HasChanged(object sender, EventArgs e)
        {


            Lehrgang = feldLehrgaenge.Wert;

            something_HasChanged();
        }

        /// <summary>
        /// Binds the picker to Lehrgang, then either loads the stored values (edit mode with a
        /// course) or resets every field to empty: a null date, false, and empty strings.
        /// </summary>
        private void bindFelder()
        {
            feldLehrgaenge.bindControl(Lehrgang);
            if (Lehrgang != null)
            {
                // The row is fetched whenever a course is set, but it is read only in the
                // Veraendern branch below.
                LehrgangsRow = GlobalData.personalDB.getLehrgang_ForPersonal(this._ID);

                if (myStatus == Status.Veraendern)
                {
                    
                    // Values go through ToString before conversion. A DBNull date becomes "", and
                    // Convert.ToDateTime("") throws FormatException. Ergebnis must read "True" or
                    // "False" for ToBoolean.
                    feld_datum.bindControl(System.Convert.ToDateTime(LehrgangsRow["Datum"].ToString()));
                    feld_Ergebniss.bindControl(System.Convert.ToBoolean(LehrgangsRow["Ergebnis"].ToString()));
                    feld_Schriftlich.bindControl(LehrgangsRow["Schriftlich"].ToString());
                    feld_Muendlich.bindControl(LehrgangsRow["Muendlich"].ToString());
                    feld_Praktisch.bindControl(LehrgangsRow["Praktisch"].ToString());
                    feld_gesamt.bindControl(LehrgangsRow["Gesamt"].ToString());
                    // Stores the loaded remarks as the baseline for later change checks.
                    Bemerkung_alt = LehrgangsRow["Bemerkungen"].ToString();
                    feld_Bemerkungen.Text = LehrgangsRow["Bemerkungen"].ToString();
                }
                else
                {
                    // Same reset as the no-course branch below.
                    feld_datum.bindControl(null);
                    feld_Ergebniss.bindControl(false);
                    feld_Bemerkungen.Text = "";
                    feld_Schriftlich.bindControl("");
                    feld_Muendlich.bindControl("");
                    feld_Praktisch.bindControl("");
                    feld_gesamt.bindControl("");
                    
                }
            }
            else
            {
                feld_datum.bindControl(null);
                feld_Ergebniss.bindControl(false);
                feld_Bemerkungen.Text = "";
                feld_Schriftlich.bindControl("");
                feld_Muendlich.bindControl("");
                feld_Praktisch.bindControl("");
                feld_gesamt.bindControl("");
            }
        }
        /// <summary>
        /// Recomputes whether saving is allowed after any field change.
        /// </summary>
        private void something_HasChanged()
        {
            
            if (checkOnKorrekt())
            {
                btn_Save.Enabled = true;
            }
            else
            {
                btn_Save.Enabled = false;
            }
        }

        /// <summary>
        /// Works in two stages. First, the picker and the date must pass IstKorrekt and both must
        /// hold a value. Second, at least one field must differ from its bound value. Example: in
        /// edit mode with nothing touched it returns false; after the oral mark is edited it
        /// returns true.
        /// </summary>
        private bool checkOnKorrekt()
        {
            bool checkall = true;

            if (feldLehrgaenge.IstKorrekt 
               && feld_datum.IstKorrekt) 
            {
                
                if (feldLehrgaenge.Wert != null 
                     && feld_datum.Wert != null) checkall = true;
                else checkall = false;
            } else  checkall = false;

            if (checkall)
            {
                // Any single changed field, or remarks differing from Bemerkung_alt, is enough to
                // allow saving.
                checkall = 
                     feld_datum.WurdeGeaendert 
                    || feld_Ergebniss.WurdeGeaendert 
                    || feld_gesamt.WurdeGeaendert
                    || feld_Muendlich.WurdeGeaendert 
                    || feld_Praktisch.WurdeGeaendert 
                    || feld_Schriftlich.WurdeGeaendert 
                    || feldLehrgaenge.WurdeGeaendert 
                    || feld_Bemerkungen.Text != Bemerkung_alt;

                   

            }

            return checkall;
        }

        /// <summary>
        /// Closes without writing anything; the caller sees DialogResult.Cancel.
        /// </summary>
        private void btnAbbruch_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Nothing is written unless the user answers Yes. If the user answers No, the dialog stays
        /// open.
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            if (myStatus == Status.Neu) {
                if (MessageBox.Show("Der gewählte Lehrgang '" + Lehrgang.Bezeichnung + "' wird " + Personal.ToString() + " zugewiesen. Möchten Sie fortfahren ?",
                    "Lehrgang zuweisen", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes) {
                
                    // Creates the assignment for the chosen course and person, recording the
                    // current user's ID. Each mark is passed as the string form of its field
                    // value.
                    GlobalData.personalDB.addLehrgang_toPersonal(
                    Lehrgang.ID,
                    Personal.ID,
                    Convert.ToDateTime(feld_datum.Wert.ToString()),
                    Convert.ToBoolean(feld_Ergebniss.Wert.ToString()),
                    feld_Bemerkungen.Text,
                    GlobalData.CurrentUserID, 
                    feld_Schriftlich.Wert.ToString(),
                    feld_Muendlich.Wert.ToString(),
                    feld_Praktisch.Wert.ToString(),
                    feld_gesamt.Wert.ToString()
                    );

                    
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            
            }
            else if (myStatus == Status.Veraendern)
            {

                if (MessageBox.Show("Die gewählte Lehrgangszuweisung '" + Lehrgang.Bezeichnung + "' zu " + Personal.ToString() + " wird verändert. Möchten Sie fortfahren ?",
                    "Lehrgang verändern", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {

                    // Only the detail fields are checked here. A change of the picker alone writes
                    // nothing, yet the dialog still closes with OK.
                    if (feld_datum.WurdeGeaendert
                    || feld_Ergebniss.WurdeGeaendert
                    || feld_Bemerkungen.Text != Bemerkung_alt
                    || feld_Schriftlich.WurdeGeaendert
                    || feld_Muendlich.WurdeGeaendert
                    || feld_Praktisch.WurdeGeaendert || feld_gesamt.WurdeGeaendert)
                    {
                        // The row is updated first. After that, each changed field gets its own
                        // history entry, made of the course name, the person ID, the current
                        // user's full name, a field label and the new value.
                        GlobalData.personalDB.updateLehrgang_OnPersonal(
                            this._ID, 
                            Convert.ToDateTime(feld_datum.Wert.ToString()),
                            Convert.ToBoolean(feld_Ergebniss.Wert.ToString()),
                            feld_Bemerkungen.Text,
                            feld_Schriftlich.Wert.ToString(),
                            feld_Muendlich.Wert.ToString(),
                            feld_Praktisch.Wert.ToString(),
                            feld_gesamt.Wert.ToString());

                        if (feld_datum.WurdeGeaendert) {
                            GlobalData.personalDB.updateLehrgang_OnPersonal_Historie(
                                this.Lehrgang.Bezeichnung, 
                                this.Personal.ID, 
                                GlobalData.CurrentUser.Vorname + " " + GlobalData.CurrentUser.Nachname, 
                                "Datum", 
                                Convert.ToDateTime(feld_datum.Wert.ToString())
                                );
                        }
                        if (feld_Ergebniss.WurdeGeaendert) {
                            bool hlp_Ergebnis = Convert.ToBoolean(feld_Ergebniss.Wert.ToString());
                            int hlp_Erfolgreich = 0;
                            // The passed flag is logged as 1 or 0 rather than as a bool; for
                            // example, true gives 1.
                            if (hlp_Ergebnis) hlp_Erfolgreich = 1;

                            GlobalData.personalDB.updateLehrgang_OnPersonal_Historie(
                                this.Lehrgang.Bezeichnung, 
                                this.Personal.ID,
                                GlobalData.CurrentUser.Vorname + " " + GlobalData.CurrentUser.Nachname, 
                                "Ergebnis", 
                                hlp_Erfolgreich
                                );
                        }

                        // Remarks have no WurdeGeaendert, so a change is found by comparing with
                        // the loaded text.
                        if (feld_Bemerkungen.Text != Bemerkung_alt) {
                            GlobalData.personalDB.updateLehrgang_OnPersonal_Historie(
                                this.Lehrgang.Bezeichnung, 
                                this.Personal.ID, 
                                GlobalData.CurrentUser.Vorname + " " + GlobalData.CurrentUser.Nachname, 
                                "Bemerkungen", 
                                feld_Bemerkungen.Text
                                );
                        }
                        if (feld_Schriftlich.WurdeGeaendert) {
                            GlobalData.personalDB.updateLehrgang_OnPersonal_Historie(
                                this.Lehrgang.Bezeichnung,
                                this.Personal.ID,
                                GlobalData.CurrentUser.Vorname + " " + GlobalData.CurrentUser.Nachname,
                                "Schriftlich",
                                feld_Schriftlich.Wert.ToString()
                                );
                        }
                        if (feld_Muendlich.WurdeGeaendert)
                        {
                              GlobalData.personalDB.updateLehrgang_OnPersonal_Historie(
                                this.Lehrgang.Bezeichnung,
                                this.Personal.ID,
                                GlobalData.CurrentUser.Vorname + " " + GlobalData.CurrentUser.Nachname,
                                "Mündlich",
                                feld_Muendlich.Wert.ToString()
                                );
                         }
                       

                        if (feld_Praktisch.WurdeGeaendert)
                        {
                            GlobalData.personalDB.updateLehrgang_OnPersonal_Historie(
                                this.Lehrgang.Bezeichnung,
                                this.Personal.ID,
                                GlobalData.CurrentUser.Vorname + " " + GlobalData.CurrentUser.Nachname,
                                "Praktisch",
                                feld_Praktisch.Wert.ToString()
                                );
                        }
                        if (feld_gesamt.WurdeGeaendert)
                        {
                            GlobalData.personalDB.updateLehrgang_OnPersonal_Historie(
                                this.Lehrgang.Bezeichnung,
                                this.Personal.ID,
                                GlobalData.CurrentUser.Vorname + " " + GlobalData.CurrentUser.Nachname,
                                "Gesamt",
                                feld_gesamt.Wert.ToString()
                                );
                        }

                       
                    }

                        

                    // Returns OK after a confirmed edit, whether or not any field was written.
                    this.DialogResult = DialogResult.OK;
                    this.Close();

                }
                
            }

        }

        /// <summary>
        /// Shared handler that the designer wires to every data field's HasChanged event and to the
        /// remarks TextChanged event.
        /// </summary>
        private void HasChanged(object sender, EventArgs e)
        {
            something_HasChanged();
        }
    }
}
