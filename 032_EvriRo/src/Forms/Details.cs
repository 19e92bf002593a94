/*
 * Builds a person's master-data fields in code on a four-column panel, with a hint label and a tab
 * control below. It reads a Personal into those fields, and save writes them back through
 * GlobalData.personalDB. Combo boxes hold Eintrag items, where ID 0 is the empty choice and
 * gewaehlt turns it into null. Dates use a picker with a check box, and an unchecked picker means
 * no date. The first successful save of a new person gives the form its Personal#ID name and
 * builds the tabs. After that, the tabs report changes of the person through
 * GlobalData.Personalobserver.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvriRo.Forms.P_Details;
using GarbeRa;
using WeifenLuo.WinFormsUI.Docking;
using ZenraVo.BLL;

namespace EvriRo.Forms
{
    /// <summary>
    /// Die Personal-Detailansicht (Tab "Personal#ID"): oben die Stammdaten der Person (TBL_PERSONAL),
    /// darunter die Reiter aus Forms/P_Details. Eine Neuanlage zeigt nur die Stammdaten; nach dem
    /// ersten Speichern wird sie zur normalen Ansicht mit allen Reitern. Gespeichert wird über
    /// PersonalDB (addPersonal / UpdatePersonal), die Übersicht erfährt es über den Personalobserver.
    /// </summary>
    public class Details : DockContent
    {
        public enum Status
        {
            Standard,
            Neuanlage_Personal
        }

        private Personal personal;
        private Status myStatus;

        private ToolStrip tsDetails;
        private ToolStripButton tsbtnSave;
        private ToolStripButton tsbtnSaveAndClose;
        private ToolStripButton tsbtnClose;
        private TableLayoutPanel pnlStammdaten;
        private TextBox txtPersonalnummer, txtMitgliedsnummer, txtAnrede, txtVorname, txtNachname, txtGeschlecht, txtGeburtsort, txtFamilienstand;
        private DateTimePicker dtpGeburtsdatum, dtpEintrittsdatum, dtpAustrittsdatum;
        private ComboBox cbStatus, cbAbteilung;
        private Label lblHinweis;
        private TabControl tabControl1;

        public Details(Personal pPersonal, Status pStatus)
        {
            personal = pPersonal;
            // A null person always means Neuanlage_Personal, whatever pStatus says. A person
            // passed with Neuanlage_Personal shows no tabs either.
            myStatus = pPersonal == null ? Status.Neuanlage_Personal : pStatus;
            InitializeComponent();
            Icon = global::EvriRo.Properties.Resources.personal1;
            fillStammdaten();
            // Tabs are built only in Standard, because each tab control is given the person.
            if (myStatus == Status.Standard)
                createTabs();
        }

        /// <summary>Die angezeigte Person; null bei einer Neuanlage, die noch nicht gespeichert ist.</summary>
        public Personal Personal { get { return personal; } }

        public Status DetailStatus { get { return myStatus; } }

        /// <summary>
        /// Controls are added with the Fill control first and the tool strip last, so the tool
        /// strip docks at the very top, then the panel and the hint, and the tabs fill the rest.
        /// Speichern und schließen closes the form only when save returns true.
        /// </summary>
        private void InitializeComponent()
        {
            tsDetails = new ToolStrip();
            tsbtnSave = new ToolStripButton("Speichern", global::EvriRo.Properties.Resources.edit);
            tsbtnSaveAndClose = new ToolStripButton("Speichern und schließen");
            tsbtnClose = new ToolStripButton("Schließen");
            tsbtnClose.Alignment = ToolStripItemAlignment.Right;
            tsbtnSave.Click += delegate { save(); };
            tsbtnSaveAndClose.Click += delegate { if (save()) Close(); };
            tsbtnClose.Click += delegate { Close(); };
            tsDetails.Items.AddRange(new ToolStripItem[] { tsbtnSave, tsbtnSaveAndClose, new ToolStripSeparator(), tsbtnClose });

            pnlStammdaten = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 4, Padding = new Padding(4) };
            txtPersonalnummer = feld("Personalnummer", new TextBox());
            txtMitgliedsnummer = feld("Mitgliedsnummer", new TextBox());
            txtAnrede = feld("Anrede", new TextBox());
            txtGeschlecht = feld("Geschlecht", new TextBox());
            txtVorname = feld("Vorname", new TextBox());
            txtNachname = feld("Nachname", new TextBox());
            dtpGeburtsdatum = feld("Geburtsdatum", datum());
            txtGeburtsort = feld("Geburtsort", new TextBox());
            txtFamilienstand = feld("Familienstand", new TextBox());
            cbStatus = feld("Status", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            dtpEintrittsdatum = feld("Eintrittsdatum", datum());
            dtpAustrittsdatum = feld("Austrittsdatum", datum());
            cbAbteilung = feld("Abteilung", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            lblHinweis = new Label { Dock = DockStyle.Top, AutoSize = true, ForeColor = Color.Red };

            tabControl1 = new TabControl { Dock = DockStyle.Fill };

            Controls.Add(tabControl1);
            Controls.Add(lblHinweis);
            Controls.Add(pnlStammdaten);
            Controls.Add(tsDetails);
            ClientSize = new Size(900, 640);
        }

        /// <summary>
        /// Each call fills the next two cells of the four-column panel, so every row holds two
        /// label and control pairs; Personalnummer and Mitgliedsnummer share the first row. The
        /// control is returned as its own type, so the caller can assign it directly.
        /// </summary>
        private T feld<T>(string pBezeichnung, T pControl) where T : Control
        {
            pnlStammdaten.Controls.Add(new Label { Text = pBezeichnung, AutoSize = true, Anchor = AnchorStyles.Left });
            pControl.Width = 200;
            pnlStammdaten.Controls.Add(pControl);
            return pControl;
        }

        private static DateTimePicker datum()
        {
            // The picker starts unchecked, which stands for no date.
            return new DateTimePicker { Format = DateTimePickerFormat.Short, ShowCheckBox = true, Checked = false };
        }

        private static void setzeDatum(DateTimePicker pPicker, DateTime? pDatum)
        {
            // Value is set only when there is a date; without one the picker keeps its old value
            // and is just unchecked.
            if (pDatum.HasValue) pPicker.Value = pDatum.Value;
            pPicker.Checked = pDatum.HasValue;
        }

        private static DateTime? leseDatum(DateTimePicker pPicker)
        {
            // Only the date part is returned; the time of day is dropped.
            return pPicker.Checked ? pPicker.Value.Date : (DateTime?)null;
        }

        private class Eintrag
        {
            public int ID; public string Text;
            /// <summary>
            /// ToString supplies the text the combo box shows.
            /// </summary>
            public override string ToString() { return Text; }
        }

        private void fillStammdaten()
        {
            // The empty entry with ID 0 comes first in each combo box and stands for nothing
            // chosen.
            cbStatus.Items.Add(new Eintrag { ID = 0, Text = "" });
            foreach (PersonalStatus s in GlobalData.personalDB.getPersonalStatiDictionary())
                cbStatus.Items.Add(new Eintrag { ID = s.ID, Text = s.Name });
            cbAbteilung.Items.Add(new Eintrag { ID = 0, Text = "" });
            // Departments are read only when GlobalData.Host is set; otherwise the empty entry is
            // the only one.
            AbteilungCollection abteilungen = GlobalData.Host != null ? GlobalData.Abteilungen : null;
            if (abteilungen != null)
                foreach (Abteilung a in abteilungen.ValuesSorted)
                    cbAbteilung.Items.Add(new Eintrag { ID = a.ID, Text = a.BezeichnungKomplett });
            // The empty entry stays selected for a new person and whenever waehle finds no match.
            cbStatus.SelectedIndex = 0;
            cbAbteilung.SelectedIndex = 0;

            if (personal == null)
            {
                Text = "Neues Personal";
                return;
            }
            Text = personal.Nachname + ", " + personal.Vorname;
            txtPersonalnummer.Text = personal.Nummer;
            txtMitgliedsnummer.Text = personal.Mitgliedsnummer;
            txtAnrede.Text = personal.Titel;
            txtVorname.Text = personal.Vorname;
            txtNachname.Text = personal.Nachname;
            txtGeschlecht.Text = personal.Geschlecht;
            txtGeburtsort.Text = personal.Geburtsort;
            txtFamilienstand.Text = personal.Familienstand;
            setzeDatum(dtpGeburtsdatum, personal.Geburtsdatum);
            setzeDatum(dtpEintrittsdatum, personal.Eintrittsdatum);
            setzeDatum(dtpAustrittsdatum, personal.Austrittsdatum);
            waehle(cbStatus, personal.StatusID);
            waehle(cbAbteilung, personal.Abteilung != null ? personal.Abteilung.ID : (int?)null);
        }

        private static void waehle(ComboBox pBox, int? pID)
        {
            // A null ID leaves the selection unchanged. If several entries match, the last one
            // wins.
            foreach (Eintrag e in pBox.Items)
                if (pID.HasValue && e.ID == pID.Value) pBox.SelectedItem = e;
        }

        private static int? gewaehlt(ComboBox pBox)
        {
            Eintrag e = pBox.SelectedItem as Eintrag;
            // Example: a department with ID 7 gives 7, and the empty entry gives null.
            return (e == null || e.ID == 0) ? (int?)null : e.ID;
        }

        /// <summary>
        /// Die Reiter der Person, jeder mit seinem Schließen-Ereignis an diese Ansicht gebunden.
        /// </summary>
        private void createTabs()
        {
            // Clearing first keeps the tabs from doubling if this runs again.
            tabControl1.TabPages.Clear();

            CustomDetails felder = new CustomDetails(personal);
            felder.On_CustomDetailsClosed += delegate { Close(); };
            addTab("Personaldetails", felder);

            PersonalDienstgrade dienstgrade = new PersonalDienstgrade(personal);
            dienstgrade.On_PersonalDetails_Closed += delegate { Close(); };
            // A change of grades, groups, qualifications or courses is reported as a change of
            // this person.
            dienstgrade.On_Dienstgrade_Changed += delegate { GlobalData.Personalobserver.FireChanged(personal); };
            addTab("Dienstgrade", dienstgrade);

            PersonalGruppen gruppen = new PersonalGruppen(personal);
            gruppen.On_PersonalDetails_Closed += delegate { Close(); };
            gruppen.On_PersonalGruppenChanged += delegate { GlobalData.Personalobserver.FireChanged(personal); };
            addTab("Personalgruppen", gruppen);

            PersonalQualifikationen qualifikationen = new PersonalQualifikationen(personal);
            qualifikationen.On_PersonalDetails_Closed += delegate { Close(); };
            qualifikationen.On_PersonalQualifikationenChanged += delegate { GlobalData.Personalobserver.FireChanged(personal); };
            addTab("Qualifikationen", qualifikationen);

            PersonalLehrgaenge lehrgaenge = new PersonalLehrgaenge(personal);
            lehrgaenge.On_PersonalDetails_Closed += delegate { Close(); };
            lehrgaenge.On_PersonalLehrgaengeChanged += delegate { GlobalData.Personalobserver.FireChanged(personal); };
            addTab("Lehrgänge", lehrgaenge);

            // These three tabs are given the person but attach no events.
            addTab("Dienstzeiten", new PersonalDienstzeiten(personal));
            addTab("Ehrungen", new PersonalEhrungen(personal));
            addTab("Funktionen", new PersonalFunktionen(personal));

            Personal_Inventar inventar = new Personal_Inventar(personal);
            inventar.On_PersonalDetails_Closed += delegate { Close(); };
            addTab("Inventar", inventar);

            PersonalDokumente dokumente = new PersonalDokumente(personal);
            dokumente.PersonalDetailsClosed += delegate { Close(); };
            addTab("Dokumente", dokumente);

            // The history is built without the person and filled afterwards through refresh_View.
            PersonalHistorie historie = new PersonalHistorie();
            historie.InventarDetailsClosed += delegate { Close(); };
            addTab("Historie", historie);
            historie.refresh_View(personal);
        }

        private void addTab(string pText, Control pControl)
        {
            // Example: the groups tab is named "tpPersonalGruppen".
            TabPage page = new TabPage(pText) { Name = "tp" + pControl.GetType().Name };
            pControl.Dock = DockStyle.Fill;
            page.Controls.Add(pControl);
            tabControl1.TabPages.Add(page);
        }

        /// <summary>
        /// Speichert die Stammdaten. Die Personalnummer muss angegeben und frei sein (die eigene
        /// zählt nicht); sonst bleibt alles ungespeichert und der Hinweis nennt den Grund.
        /// </summary>
        public bool save()
        {
            try
            {
                // The trimmed number is used both for the check and for storing.
                string nummer = txtPersonalnummer.Text.Trim();
                // The hint is cleared on every attempt, so only the current reason is shown.
                lblHinweis.Text = "";
                if (nummer.Length == 0)
                {
                    lblHinweis.Text = "Bitte eine Personalnummer angeben.";
                    return false;
                }
                // An existing person's ID is passed so that person's own number is not counted.
                // For example, a person who keeps their number is not reported as taken.
                bool vergeben = personal == null
                    ? GlobalData.personalDB.Check_PersonalNummer_Exists(nummer)
                    : GlobalData.personalDB.Check_PersonalNummer_Exists(nummer, personal.ID);
                if (vergeben)
                {
                    lblHinweis.Text = "Die Personalnummer ist bereits vergeben.";
                    return false;
                }

                if (personal == null)
                {
                    // Only adding passes the current user's ID; updating passes the departments
                    // instead.
                    personal = GlobalData.personalDB.addPersonal(nummer, txtAnrede.Text, txtVorname.Text, txtNachname.Text, txtGeschlecht.Text,
                        leseDatum(dtpGeburtsdatum), txtGeburtsort.Text, txtFamilienstand.Text, leseDatum(dtpEintrittsdatum), leseDatum(dtpAustrittsdatum),
                        GlobalData.CurrentUserID, gewaehlt(cbStatus), gewaehlt(cbAbteilung), txtMitgliedsnummer.Text);
                    // The status, the Personal#ID name, the title and the tabs are all set before
                    // FireAdded, so the form is complete when the overview hears of it.
                    myStatus = Status.Standard;
                    Name = "Personal#" + personal.ID;
                    Text = personal.Nachname + ", " + personal.Vorname;
                    createTabs();
                    if (GlobalData.Personalobserver != null) GlobalData.Personalobserver.FireAdded(personal);
                }
                else
                {
                    // The object returned by UpdatePersonal replaces the one held, and the title
                    // and observer use it.
                    personal = GlobalData.personalDB.UpdatePersonal(personal, nummer, txtAnrede.Text, txtVorname.Text, txtNachname.Text, txtGeschlecht.Text,
                        leseDatum(dtpGeburtsdatum), txtGeburtsort.Text, txtFamilienstand.Text, leseDatum(dtpEintrittsdatum), leseDatum(dtpAustrittsdatum),
                        gewaehlt(cbStatus), gewaehlt(cbAbteilung), GlobalData.Host != null ? GlobalData.Abteilungen : null, txtMitgliedsnummer.Text);
                    Text = personal.Nachname + ", " + personal.Vorname;
                    if (GlobalData.Personalobserver != null) GlobalData.Personalobserver.FireChanged(personal);
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including a database failure, goes to GarbeRaHandler. Returning
                // false keeps Speichern und schließen from closing the form.
                GarbeRa.GarbeRa exc = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Error, ex);
                new GarbeRaHandler().Handle(exc);
                return false;
            }
        }
    }
}
