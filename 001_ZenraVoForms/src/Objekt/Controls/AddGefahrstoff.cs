/*
 * Collects a hazardous substance for an object in a modal dialog, either as a general form or as
 * an NFPA or ADR form that adds its own fields. The caller creates the dialog for an object and a
 * status, fills the public fields, shows it, and after DialogResult.OK reads the fields back.
 * AddFeld stacks the fields downwards: the base constructor adds name, location and priority, a
 * derived constructor adds its own below them, and OnLoad adds the notes and the OK button last
 * and then sizes the window. On OK the base stores its own fields and then calls Uebernehmen so
 * the derived form stores its fields too.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.BLL;

namespace ZenraVo.Forms.Objekt.Controls
{
    /// <summary>
    /// Gemeinsamer Teil der Gefahrstoff-Dialoge (NFPA, ADR): Stoffbezeichnung, Standort (der
    /// Standort des Objekts oder einer seiner Unterstandorte), Priorität 1 bis 3 und Hinweise.
    /// Wie bei AddCustomInfos setzt der Aufrufer die Eigenschaften vor dem Anzeigen und liest sie
    /// nach OK zurück; justread zeigt nur an.
    /// </summary>
    public class AddGefahrstoff : Form
    {
        /// <summary>
        /// neu presets the location to the object's own location. aktualisieren keeps whatever the
        /// caller sets. justread disables the inputs and lets OK do nothing but close.
        /// </summary>
        public enum Status { neu, aktualisieren, justread }

        /// <summary>
        /// The caller fills these before showing the dialog, and btnOK_Click writes them back on
        /// OK. Prio starts at 1, the lowest value the dialog allows.
        /// </summary>
        public string StoffBezeichnung;
        public string Hinweise;
        public Standort Standort;
        public int Prio = 1;

        protected Status myStatus;
        private BLL.Objekt objekt;
        private TextBox txtBezeichnung = new TextBox(), txtHinweise = new TextBox { Multiline = true, Height = 60 };
        private ComboBox cbStandort = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "BezeichnungKomplett" };
        private NumericUpDown numPrio = new NumericUpDown { Minimum = 1, Maximum = 3 };
        private Button btnOK = new Button { Text = "OK" };
        /// <summary>
        /// Y position where AddFeld places the next field. It starts 12 pixels from the top.
        /// </summary>
        private int top = 12;

        public AddGefahrstoff(BLL.Objekt pObjekt, Status pStatus)
        {
            objekt = pObjekt;
            myStatus = pStatus;
            if (myStatus == Status.neu) Standort = pObjekt.Standort;
            AddFeld("Bezeichnung", txtBezeichnung);
            AddFeld("Standort", cbStandort);
            AddFeld("Priorität", numPrio);
            btnOK.Click += new EventHandler(btnOK_Click);
            AcceptButton = btnOK;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>Setzt ein Feld mit seiner Beschriftung unter die vorigen.</summary>
        protected void AddFeld(string pBezeichnung, Control pFeld)
        {
            // The label sits 3 pixels lower than its field so the texts line up, and the field
            // starts at x 150, right of the 130-wide label. Example: with top at 12 and a field 20
            // high, the label goes to 15 and the next field starts at 42.
            Controls.Add(new Label { Text = pBezeichnung, Left = 12, Top = top + 3, Width = 130 });
            pFeld.SetBounds(150, top, 280, pFeld.Height);
            Controls.Add(pFeld);
            top += pFeld.Height + 10;
        }

        protected override void OnLoad(EventArgs e)
        {
            // Notes and the button are added here rather than in the constructor, so they land
            // below any fields a derived constructor adds. The window height is the final top plus
            // 25 for the button and 12 for the margin.
            AddFeld("Hinweise", txtHinweise);
            btnOK.SetBounds(345, top, 85, 25);
            Controls.Add(btnOK);
            ClientSize = new Size(442, top + 37);
            txtBezeichnung.Text = StoffBezeichnung;
            txtHinweise.Text = Hinweise;
            // Clamped because setting Value outside 1 to 3 throws. A Prio of 0 shows as 1, and a
            // Prio of 5 shows as 3.
            numPrio.Value = Math.Max(1, Math.Min(3, Prio));
            // Lists the object's location first, then its sublocations depth first, so each parent
            // comes before its children.
            addStandort(objekt.Standort);
            // If Standort is null or not among the listed objects, nothing is selected, and OK
            // does nothing until the user picks a location.
            cbStandort.SelectedItem = Standort;
            if (myStatus == Status.justread)
                foreach (Control c in Controls)
                    if (c != btnOK && !(c is Label)) c.Enabled = false;
            GlobalData.Feldformat.Format(this);
            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
            base.OnLoad(e);
        }

        private void addStandort(Standort pStandort)
        {
            cbStandort.Items.Add(pStandort);
            foreach (Standort child in pStandort.Childs.Values) addStandort(child);
        }

        /// <summary>Übernimmt die Felder des jeweiligen Dialogs in seine Eigenschaften.</summary>
        protected virtual void Uebernehmen() { }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (myStatus == Status.justread)
            {
                Close();
                return;
            }
            // An empty or blank name, or no location, leaves the dialog open with no message. The
            // name is stored trimmed, and the notes are stored as typed.
            if (txtBezeichnung.Text.Trim().Length == 0 || cbStandort.SelectedItem == null) return;
            StoffBezeichnung = txtBezeichnung.Text.Trim();
            Hinweise = txtHinweise.Text;
            Standort = (Standort)cbStandort.SelectedItem;
            Prio = (int)numPrio.Value;
            Uebernehmen();
            // Setting DialogResult closes the modal dialog. Uebernehmen has already run, so the
            // derived fields are filled when the caller reads them.
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>Gefahrstoff nach NFPA 704: Gefahren 0 bis 4 und besondere Anweisungen.</summary>
    public class AddGefahrstoffNFPA : AddGefahrstoff
    {
        public int Gesundheitsgefahr, Brandgefahr, Reaktionsgefahr;
        public NFPAImageCreator.BesondereAnweisungenEnum BesondereAnweisungen;

        /// <summary>
        /// Each hazard level runs from 0, the default minimum, to 4.
        /// </summary>
        private NumericUpDown numGesundheit = new NumericUpDown { Maximum = 4 }, numBrand = new NumericUpDown { Maximum = 4 }, numReaktion = new NumericUpDown { Maximum = 4 };
        private ComboBox cbAnweisungen = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };

        public AddGefahrstoffNFPA(BLL.Objekt pObjekt, Status pStatus) : base(pObjekt, pStatus)
        {
            AddFeld("Gesundheitsgefahr", numGesundheit);
            AddFeld("Brandgefahr", numBrand);
            AddFeld("Reaktionsgefahr", numReaktion);
            AddFeld("Besondere Anweisungen", cbAnweisungen);
            foreach (object o in Enum.GetValues(typeof(NFPAImageCreator.BesondereAnweisungenEnum))) cbAnweisungen.Items.Add(o);
        }

        protected override void OnLoad(EventArgs e)
        {
            // The derived values are set before base.OnLoad, which fills the base fields, adds the
            // notes and the button, and formats the finished form.
            numGesundheit.Value = Gesundheitsgefahr;
            numBrand.Value = Brandgefahr;
            numReaktion.Value = Reaktionsgefahr;
            cbAnweisungen.SelectedItem = BesondereAnweisungen;
            base.OnLoad(e);
        }

        protected override void Uebernehmen()
        {
            Gesundheitsgefahr = (int)numGesundheit.Value;
            Brandgefahr = (int)numBrand.Value;
            Reaktionsgefahr = (int)numReaktion.Value;
            // SelectedItem holds one of the boxed enum values added in the constructor, so the
            // cast gets that value back.
            BesondereAnweisungen = (NFPAImageCreator.BesondereAnweisungenEnum)cbAnweisungen.SelectedItem;
        }
    }

    /// <summary>Gefahrgut nach ADR: Gefahrgutklasse und UN-Nummer.</summary>
    public class AddGefahrstoffADR : AddGefahrstoff
    {
        public ADRImageCreator.GefahrgutklassenEnum Gefahrgutklasse;
        public string UNNummer;

        private ComboBox cbKlasse = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private TextBox txtUNNummer = new TextBox();

        public AddGefahrstoffADR(BLL.Objekt pObjekt, Status pStatus) : base(pObjekt, pStatus)
        {
            AddFeld("Gefahrgutklasse", cbKlasse);
            AddFeld("UN-Nummer", txtUNNummer);
            foreach (object o in Enum.GetValues(typeof(ADRImageCreator.GefahrgutklassenEnum))) cbKlasse.Items.Add(o);
        }

        protected override void OnLoad(EventArgs e)
        {
            cbKlasse.SelectedItem = Gefahrgutklasse;
            txtUNNummer.Text = UNNummer;
            base.OnLoad(e);
        }

        protected override void Uebernehmen()
        {
            // The class comes back from the boxed enum item, and the UN number is stored trimmed,
            // like the base name.
            Gefahrgutklasse = (ADRImageCreator.GefahrgutklassenEnum)cbKlasse.SelectedItem;
            UNNummer = txtUNNummer.Text.Trim();
        }
    }
}
