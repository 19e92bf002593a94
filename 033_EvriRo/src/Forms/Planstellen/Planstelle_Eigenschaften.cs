/*
 * Builds one vertical, scrollable form for the details of a Planstelle and fills it from a DataRow
 * of pTBL_PLANSTELLEN. It reports edits and save requests through events and writes nothing
 * itself. Every field and combo box routes its change event into somethingHasChanged, which
 * enables Speichern only while CheckOnKorrekt holds and passes the change on. After Planstelle_Row
 * is replaced, bind_Views must be called to show the new row.
 */
namespace EvriRo.Forms.Planstellen
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using ZenraVo.BLL;
    using ZenraVo.CTR;

    /// <summary>
    /// Reiter "Details" der Planstelle: Planstellennummer, Bezeichnung, Bewertung, Abteilung, Typ
    /// (pTBL_PLANSTELLENTYPEN), zu besetzen ab, Stellenbeschreibung, Anforderungsprofil und Vermerke.
    /// Ohne Planstelle (Neuanlage) leer; PlanstellenDetails liest die Felder und speichert. Bei einer
    /// bestehenden Planstelle meldet der Speichern-Knopf On_WishToSave.
    /// </summary>
    public class Planstelle_Eigenschaften : UserControl
    {
        private Planstelle planstelle;
        /// <summary>
        /// Source of the shown values; null means empty fields.
        /// </summary>
        private DataRow planstelle_Row;

        public HuDatenfeldDyn feld_Planstellennummer;
        public HuDatenfeldDyn feld_Bezeichnung;
        public HuDatenfeldDyn feld_zubesetzenAb;
        public HuDatenfeldDyn feld_Stellenbeschreibung;
        public HuDatenfeldDyn feld_Anforderungsprofil;
        public HuDatenfeldDyn feld_Vermerke;
        public HuDatenfeld<Abteilung> feldAbteilung;
        public ComboBox cb_Typ;
        public ComboBox cb_Bewertung;
        private Button btnSpeichern;
        private FlowLayoutPanel pnlFelder;

        public event EventHandler On_WishToSave;
        public event EventHandler On_SomethingHasChanged;
        public event EventHandler On_WishtoClose;

        /// <summary>Die Zeile aus pTBL_PLANSTELLEN, die bind_Views anzeigt.</summary>
        public DataRow Planstelle_Row
        {
            get { return this.planstelle_Row; }
            // Setting the row does not refresh the fields; bind_Views has to follow.
            set { this.planstelle_Row = value; }
        }

        /// <summary>Neuanlage: leere Felder.</summary>
        public Planstelle_Eigenschaften() : this(null, null)
        {
        }

        /// <summary>
        /// Creation order is display order, because neuesFeld and the labelled combo panels are
        /// added to the top-down flow panel as they are made; pnlFelder therefore has to exist
        /// before the first neuesFeld call.
        /// </summary>
        public Planstelle_Eigenschaften(Planstelle pPlanstelle, DataRow pRow)
        {
            this.planstelle = pPlanstelle;
            this.planstelle_Row = pRow;
            this.BackColor = Color.WhiteSmoke;
            this.pnlFelder = new FlowLayoutPanel();
            this.pnlFelder.Dock = DockStyle.Fill;
            this.pnlFelder.FlowDirection = FlowDirection.TopDown;
            this.pnlFelder.AutoScroll = true;

            this.feld_Planstellennummer = this.neuesFeld("Planstellennummer", "VARCHAR", true, 1);
            this.feld_Bezeichnung = this.neuesFeld("Bezeichnung", "VARCHAR", true, 1);

            this.cb_Bewertung = new ComboBox();
            // Bewertung keeps the default editable style, so the list only offers values and any
            // typed text is accepted; its TextChanged counts as an edit.
            foreach (DataRow row in GlobalData.personalDB.getPlanstellenBewertungen().Rows)
                this.cb_Bewertung.Items.Add(row["Bewertung"].ToString());
            this.cb_Bewertung.TextChanged += this.somethingHasChanged;
            this.pnlFelder.Controls.Add(this.beschriftet("Bewertung", this.cb_Bewertung));

            this.feldAbteilung = new HuDatenfeld<Abteilung>();
            this.feldAbteilung.ColorControl = Color.WhiteSmoke;
            this.feldAbteilung.ColorPflichtfeld1 = GlobalData.ColorSelection_2;
            this.feldAbteilung.ColorPflichtfeld2 = GlobalData.ColorSelection_1;
            this.feldAbteilung.Pflichtfeld = true;
            this.feldAbteilung.Bezeichnung = "Abteilung";
            this.feldAbteilung.IgnoreRights = true;
            this.feldAbteilung.Stammdaten = GlobalData.Abteilungen;
            this.feldAbteilung.HasChanged += this.somethingHasChanged;
            this.pnlFelder.Controls.Add(this.feldAbteilung);

            this.cb_Typ = new ComboBox();
            // Typ accepts only listed entries; each item keeps the type ID, which bind_Views
            // matches against the row's Typ column.
            this.cb_Typ.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (DataRow row in GlobalData.personalDB.getPlanstellentypen().Rows)
                this.cb_Typ.Items.Add(new ComboBoxItem(Convert.ToInt32(row["ID"]), row["Bezeichnung"].ToString()));
            this.cb_Typ.SelectedIndexChanged += this.somethingHasChanged;
            this.pnlFelder.Controls.Add(this.beschriftet("Typ", this.cb_Typ));

            this.feld_zubesetzenAb = this.neuesFeld("zu besetzen ab", "DATETIME", false, 1);
            this.feld_Stellenbeschreibung = this.neuesFeld("Stellenbeschreibung", "VARCHAR", false, 4);
            this.feld_Anforderungsprofil = this.neuesFeld("Anforderungsprofil", "VARCHAR", false, 4);
            this.feld_Vermerke = this.neuesFeld("Vermerke", "VARCHAR", false, 4);

            this.btnSpeichern = new Button();
            this.btnSpeichern.Text = "Speichern";
            this.btnSpeichern.Image = EvriRo.Properties.Resources.GlobalSave;
            this.btnSpeichern.Enabled = false;
            // Only an existing Planstelle gets its own Speichern button; for a new one the button
            // stays hidden.
            this.btnSpeichern.Visible = pPlanstelle != null;
            this.btnSpeichern.Click += this.btnSpeichern_Click;
            this.pnlFelder.Controls.Add(this.btnSpeichern);

            this.Controls.Add(this.pnlFelder);
            // Runs last, once every field and combo box exists, because it writes to all of them
            // and to the button.
            this.bind_Views();
        }

        private HuDatenfeldDyn neuesFeld(string pBezeichnung, string pDatenTyp, bool pPflichtfeld, int pZeilen)
        {
            HuDatenfeldDyn feld = new HuDatenfeldDyn();
            feld.Anzahl_Zeilen = pZeilen;
            feld.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.NONE;
            feld.Berechtigt = true;
            feld.Bezeichnung = pBezeichnung;
            feld.ColorControl = Color.WhiteSmoke;
            feld.ColorPflichtfeld1 = GlobalData.ColorSelection_2;
            feld.ColorPflichtfeld2 = GlobalData.ColorSelection_1;
            feld.DatenTyp = pDatenTyp;
            feld.Editierbar = true;
            feld.MaxLength = 450;
            feld.Pflichtfeld = pPflichtfeld;
            feld.Sichtbar = true;
            // Multi-line fields get a taller box: 4 lines give a height of 72, 1 line gives 20.
            feld.Size = new Size(392, pZeilen > 1 ? 72 : 20);
            feld.HasChanged += this.somethingHasChanged;
            this.pnlFelder.Controls.Add(feld);
            return feld;
        }

        /// <summary>
        /// Wraps a combo box and a caption label in a fixed-width panel so it lines up with the
        /// data fields in the flow panel; the label takes the left edge and the box fills the rest.
        /// </summary>
        private Control beschriftet(string pBezeichnung, ComboBox pBox)
        {
            Panel panel = new Panel();
            panel.Size = new Size(392, 24);
            Label label = new Label();
            label.Text = pBezeichnung;
            label.Dock = DockStyle.Left;
            pBox.Dock = DockStyle.Fill;
            panel.Controls.Add(pBox);
            panel.Controls.Add(label);
            return panel;
        }

        /// <summary>Zeigt die Werte aus Planstelle_Row (ohne Zeile: leer).</summary>
        public void bind_Views()
        {
            DataRow row = this.planstelle_Row;
            // Without a row every field is bound to null; with a row, wert turns DBNull columns
            // into null, so empty database values look like a new entry.
            this.feld_Planstellennummer.bindControl(row == null ? null : wert(row["Planstellennummer"]));
            this.feld_Bezeichnung.bindControl(row == null ? null : wert(row["Bezeichnung"]));
            this.feld_zubesetzenAb.bindControl(row == null ? null : wert(row["besetzenAb"]));
            this.feld_Stellenbeschreibung.bindControl(row == null ? null : wert(row["Stellenbeschreibung"]));
            this.feld_Anforderungsprofil.bindControl(row == null ? null : wert(row["Anforderungsprofil"]));
            this.feld_Vermerke.bindControl(row == null ? null : wert(row["Vermerke"]));
            // Setting the combo box text and index can raise their change events, which run
            // somethingHasChanged and may enable the button or raise On_SomethingHasChanged while
            // binding.
            this.cb_Bewertung.Text = row == null ? "" : row["Bewertung"].ToString();
            Abteilung abteilung = null;
            // The Abteilung is only bound when the ID is present and known in
            // GlobalData.Abteilungen; otherwise the field is left empty, which makes
            // CheckOnKorrekt false.
            if (row != null && row["AbteilungsID"] != DBNull.Value && GlobalData.Abteilungen.Contains(Convert.ToInt32(row["AbteilungsID"])))
                abteilung = GlobalData.Abteilungen[Convert.ToInt32(row["AbteilungsID"])];
            this.feldAbteilung.bindControl(abteilung);
            // Cleared first so a row whose Typ matches no item leaves nothing selected, which also
            // fails CheckOnKorrekt; the loop compares IDs as strings, so item 3 matches a Typ
            // value of 3 whatever the column's numeric type.
            this.cb_Typ.SelectedIndex = -1;
            if (row != null)
                foreach (ComboBoxItem item in this.cb_Typ.Items)
                    if (item.ID.ToString() == row["Typ"].ToString())
                        this.cb_Typ.SelectedItem = item;
            // Reset at the very end so any enabling by change events during binding is undone; the
            // button only arms after a later change.
            this.btnSpeichern.Enabled = false;
        }

        private static object wert(object pWert)
        {
            return pWert == DBNull.Value ? null : pWert;
        }

        /// <summary>Nummer, Bezeichnung, Abteilung und Typ müssen angegeben sein.</summary>
        public bool CheckOnKorrekt()
        {
            // Besides the four required values, the zu besetzen ab field must also report
            // IstKorrekt; Bewertung, the descriptions and Vermerke are not checked.
            return this.feld_Planstellennummer.IstKorrekt && this.feld_Bezeichnung.IstKorrekt && this.feld_zubesetzenAb.IstKorrekt
                && this.feldAbteilung.Wert != null && this.cb_Typ.SelectedItem != null;
        }

        private void somethingHasChanged(object sender, EventArgs e)
        {
            // Re-evaluated on every change, so the button turns off again as soon as a required
            // value is cleared.
            this.btnSpeichern.Enabled = this.CheckOnKorrekt();
            if (this.On_SomethingHasChanged != null)
                this.On_SomethingHasChanged(this, e);
        }

        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            // The saving itself happens in the subscriber; with no subscriber the click does
            // nothing.
            if (this.On_WishToSave != null)
                this.On_WishToSave(this, e);
        }
    }
}
