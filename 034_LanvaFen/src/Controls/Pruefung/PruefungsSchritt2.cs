/*
 * A base control plus three variants, each showing one step of a test run. Each has a header with
 * number and name, the instruction, an input area filled by the subclass, remarks, and a checklist
 * of error texts. Subclasses put their input into pnlWert, report each user edit through
 * WertGeaendert, and define Wert, InOrdnung, zeigeWert and setzeEditierbar; OnChanged then
 * recolours the step and enables the error texts. The binding flag marks writes made by code, so
 * bindValue, Bemerkungen and Pruefung load data without setting the change flags that callers read
 * through ValueChanged, BemerkungenChanged and FehlertexteChanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ZenraVo.BLL;

namespace LanvaFen.Controls.Pruefung
{
    /// <summary>
    /// Gemeinsamer Teil der Prüfschritt-Controls einer PruefungsSchrittGruppe: Nummer und
    /// Bezeichnung, Anweisung, das Eingabefeld des Schritts (von der Ableitung), Bemerkungen, wer
    /// den Schritt zuletzt bearbeitet hat, und die Fehlertexte des Schritts, die angehakt werden
    /// können, solange der Schritt bearbeitet, aber nicht in Ordnung ist.
    /// </summary>
    public abstract class PruefungsSchritt2 : UserControl, IPruefungsSchritt
    {
        private Label lblBezeichnung = new Label();
        private Label lblAnweisung = new Label();
        private Label lblZuletzt = new Label();
        private TextBox txtBemerkungen = new TextBox();
        private CheckedListBox clbFehlertexte = new CheckedListBox();
        protected Panel pnlWert = new Panel();

        private int nummer;
        private int schrittID;
        private string bezeichnung;
        private bool optional;
        private bool readOnly;
        private bool valueChanged;
        private bool bemerkungenChanged;
        private bool fehlertexteChanged;
        private string bemerkungen;
        private DateTime zuletztBearbeitetAm;
        private Benutzer zuletztBearbeitetVon;
        private LanvaFen.BLL.Pruefung pruefung;
        /// <summary>
        /// Holds the error texts ticked for this step, by ID. The Pruefung setter fills it from the
        /// database, and ticks in clbFehlertexte change it.
        /// </summary>
        private Dictionary<int, string> fehlertexteAdded = new Dictionary<int, string>();
        /// <summary>
        /// Gesetzt, solange Werte von außen eingetragen werden: dann zählt nichts als Änderung.
        /// </summary>
        protected bool binding;

        public event EventHandler Changed;

        protected PruefungsSchritt2(int pReihenfolge, int pID, string pBezeichnung, object pWert, string pAnweisung, bool pOptional)
        {
            Size = new Size(640, 120);
            BorderStyle = BorderStyle.FixedSingle;
            lblBezeichnung.SetBounds(4, 4, 400, 18);
            lblBezeichnung.Font = new Font(Font, FontStyle.Bold);
            lblAnweisung.SetBounds(4, 24, 400, 32);
            pnlWert.SetBounds(4, 60, 200, 28);
            lblZuletzt.SetBounds(4, 94, 400, 18);
            txtBemerkungen.Multiline = true;
            txtBemerkungen.SetBounds(410, 4, 222, 50);
            clbFehlertexte.CheckOnClick = true;
            clbFehlertexte.SetBounds(410, 58, 222, 56);
            Controls.AddRange(new Control[] { lblBezeichnung, lblAnweisung, pnlWert, lblZuletzt, txtBemerkungen, clbFehlertexte });

            nummer = pReihenfolge;
            schrittID = pID;
            // nummer is assigned first so the Bezeichnung setter builds the heading with it; for
            // example, 3 and "Druck" give "3. Druck".
            Bezeichnung = pBezeichnung;
            Anweisung = pAnweisung;
            optional = pOptional;

            // Die Fehlertexte, die für diesen Prüfschritt hinterlegt sind
            DataTable dt = GlobalDataPruefungen._pruefdefinitionDB.getFehlerTexteVerfuegbar(pID);
            // Each row becomes a Fehlertext item. Its ToString gives the shown text, and its ID
            // links the tick to fehlertexteAdded.
            foreach (DataRow row in dt.Rows)
                clbFehlertexte.Items.Add(new Fehlertext(Convert.ToInt32(row["FehlerTextID"]), row["Fehlertext"].ToString()));

            txtBemerkungen.TextChanged += delegate
            {
                if (binding) return;
                bemerkungenChanged = true;
                OnChanged();
            };
            clbFehlertexte.ItemCheck += delegate (object sender, ItemCheckEventArgs e)
            {
                if (binding) return;
                Fehlertext ft = (Fehlertext)clbFehlertexte.Items[e.Index];
                // ItemCheck fires before the tick changes, so NewValue, not the current state,
                // decides whether the text is added or removed.
                if (e.NewValue == CheckState.Checked) fehlertexteAdded[ft.ID] = ft.Text; else fehlertexteAdded.Remove(ft.ID);
                fehlertexteChanged = true;
                OnChanged();
            };
        }

        /// <summary>
        /// A list entry for one error text. The CheckedListBox shows ToString, so only the text
        /// appears while the ID travels with it.
        /// </summary>
        private class Fehlertext
        {
            public int ID;
            public string Text;
            public Fehlertext(int pID, string pText) { ID = pID; Text = pText; }
            public override string ToString() { return Text; }
        }

        /// <summary>
        /// Der Wert im Eingabefeld (null, solange nichts eingegeben ist).
        /// </summary>
        public abstract object Wert { get; }

        /// <summary>
        /// Trägt den gespeicherten Wert ins Eingabefeld ein.
        /// </summary>
        protected abstract void zeigeWert(object value);

        /// <summary>
        /// Ob der eingegebene Wert die Prüfung des Schritts besteht.
        /// </summary>
        public abstract bool InOrdnung { get; }

        protected abstract void setzeEditierbar(bool pEditierbar);

        /// <summary>
        /// Derived from Wert, so a step counts as worked on whenever its input yields a value; for
        /// a measured value, text that is not a number counts as not worked on.
        /// </summary>
        public bool Bearbeitet
        {
            get { return Wert != null; }
        }

        /// <summary>
        /// Vom Eingabefeld der Ableitung bei jeder Eingabe aufgerufen.
        /// </summary>
        protected void WertGeaendert()
        {
            if (binding) return;
            valueChanged = true;
            OnChanged();
        }

        private void OnChanged()
        {
            // Error texts can be ticked only in an editable step whose value fails. The colour is
            // grey without a value, light green when in order and light red otherwise.
            clbFehlertexte.Enabled = !readOnly && Bearbeitet && !InOrdnung;
            BackColor = !Bearbeitet ? SystemColors.Control : InOrdnung ? Color.FromArgb(220, 245, 220) : Color.FromArgb(250, 220, 220);
            // Raised on every recalculation, including bindValue and ReadOnly changes, not only on
            // user edits.
            if (Changed != null) Changed(this, EventArgs.Empty);
        }

        public void bindValue(object value)
        {
            // zeigeWert fires the input's change events, which WertGeaendert ignores while binding
            // is set; afterwards the flag is reset and the state recomputed once.
            binding = true;
            zeigeWert(value);
            binding = false;
            valueChanged = false;
            OnChanged();
        }

        public bool Optional
        {
            get { return optional; }
            set { optional = value; }
        }

        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;
                // Passing the inverse lets each subclass lock its own input; OnChanged then
                // disables the error texts in read-only mode.
                setzeEditierbar(!value);
                txtBemerkungen.ReadOnly = value;
                OnChanged();
            }
        }

        public bool ValueChanged { get { return valueChanged; } }

        public bool BemerkungenChanged { get { return bemerkungenChanged; } }

        public bool FehlertexteChanged
        {
            get { return fehlertexteChanged; }
            // Unlike the other change flags, this one can also be reset from outside.
            set { fehlertexteChanged = value; }
        }

        public int Nummer
        {
            get { return nummer; }
            set { nummer = value; lblBezeichnung.Text = nummer + ". " + bezeichnung; }
        }

        public Int32 SchrittID
        {
            get { return schrittID; }
            set { schrittID = value; }
        }

        public string Anweisung
        {
            get { return lblAnweisung.Text; }
            set { lblAnweisung.Text = value; }
        }

        public string Bemerkungen
        {
            get { return txtBemerkungen.Text; }
            set
            {
                binding = true;
                // null shows as an empty box, and binding keeps the TextChanged handler from
                // marking the remark as changed.
                txtBemerkungen.Text = value ?? "";
                binding = false;
                bemerkungenChanged = false;
            }
        }

        public string Bezeichnung
        {
            get { return bezeichnung; }
            set { bezeichnung = value; lblBezeichnung.Text = nummer + ". " + bezeichnung; }
        }

        /// <summary>
        /// Die Prüfung, zu der die Werte gehören; gesetzt werden die bei ihr für diesen Schritt
        /// eingetragenen Fehlertexte angehakt.
        /// </summary>
        public LanvaFen.BLL.Pruefung Pruefung
        {
            get { return pruefung; }
            set
            {
                pruefung = value;
                // Cleared first, so setting null unticks every error text.
                fehlertexteAdded.Clear();
                if (pruefung != null)
                    foreach (DataRow row in GlobalDataPruefungen._pruefungDB.getFehlerTexteEingesetzt(pruefung.ID, schrittID).Rows)
                        fehlertexteAdded[Convert.ToInt32(row["ID"])] = row["Fehlertext"].ToString();
                binding = true;
                for (int i = 0; i < clbFehlertexte.Items.Count; i++)
                    clbFehlertexte.SetItemChecked(i, fehlertexteAdded.ContainsKey(((Fehlertext)clbFehlertexte.Items[i]).ID));
                binding = false;
                // Ticking under binding records nothing, so after loading the flag reflects only
                // user ticks.
                fehlertexteChanged = false;
            }
        }

        public DateTime ZuletztBearbeitetAm
        {
            get { return zuletztBearbeitetAm; }
            set { zuletztBearbeitetAm = value; zeigeZuletzt(); }
        }

        public Benutzer ZuletztBearbeitetVon
        {
            get { return zuletztBearbeitetVon; }
            set { zuletztBearbeitetVon = value; zeigeZuletzt(); }
        }

        private void zeigeZuletzt()
        {
            // Shown as the short date and time of the current culture, followed by the user if one
            // is set.
            lblZuletzt.Text = zuletztBearbeitetAm.ToString("g") + (zuletztBearbeitetVon != null ? " " + zuletztBearbeitetVon.ToString() : "");
        }

        public Dictionary<int, string> FehlertexteAdded
        {
            get { return fehlertexteAdded; }
        }
    }

    /// <summary>
    /// Prüfschritt mit Ja/Nein-Antwort (Felddefinition 0): in Ordnung ist "Ja".
    /// </summary>
    public class PruefungsSchrittJaNein2 : PruefungsSchritt2
    {
        private RadioButton rbJa = new RadioButton();
        private RadioButton rbNein = new RadioButton();

        public PruefungsSchrittJaNein2(int pReihenfolge, int pID, string pBezeichnung, object pWert, string pAnweisung, bool pOptional)
            : base(pReihenfolge, pID, pBezeichnung, pWert, pAnweisung, pOptional)
        {
            rbJa.Text = "Ja";
            rbNein.Text = "Nein";
            rbJa.SetBounds(0, 4, 60, 20);
            rbNein.SetBounds(70, 4, 60, 20);
            pnlWert.Controls.AddRange(new Control[] { rbJa, rbNein });
            // Both buttons share pnlWert, so checking one unchecks the other; only the newly
            // checked button reports, which gives one change per click.
            rbJa.CheckedChanged += delegate { if (rbJa.Checked) WertGeaendert(); };
            rbNein.CheckedChanged += delegate { if (rbNein.Checked) WertGeaendert(); };
            bindValue(pWert);
        }

        public override object Wert
        {
            // Returns true for Ja, false for Nein, and null when neither is checked, so a fresh
            // step counts as not worked on.
            get { return rbJa.Checked ? (object)true : rbNein.Checked ? (object)false : null; }
        }

        public override bool InOrdnung
        {
            get { return rbJa.Checked; }
        }

        protected override void zeigeWert(object value)
        {
            // A null value or empty text leaves both buttons unchecked; otherwise
            // Convert.ToBoolean decides, for example for a stored true or the text "False".
            bool? ja = (value == null || value.ToString().Length == 0) ? (bool?)null : Convert.ToBoolean(value);
            rbJa.Checked = ja == true;
            rbNein.Checked = ja == false;
        }

        protected override void setzeEditierbar(bool pEditierbar)
        {
            rbJa.Enabled = rbNein.Enabled = pEditierbar;
        }
    }

    /// <summary>
    /// Prüfschritt mit einem Text als Wert (Felddefinition 1): in Ordnung ist jeder eingetragene Text.
    /// </summary>
    public class PruefungsSchrittWert2 : PruefungsSchritt2
    {
        protected TextBox txtWert = new TextBox();

        public PruefungsSchrittWert2(int pReihenfolge, int pID, string pBezeichnung, object pWert, string pAnweisung, bool pOptional)
            : base(pReihenfolge, pID, pBezeichnung, pWert, pAnweisung, pOptional)
        {
            txtWert.SetBounds(0, 2, 190, 20);
            pnlWert.Controls.Add(txtWert);
            txtWert.TextChanged += delegate { WertGeaendert(); };
            bindValue(pWert);
        }

        public override object Wert
        {
            // Any non-empty text is the value, even one made only of spaces; an empty box gives
            // null.
            get { return txtWert.Text.Length > 0 ? txtWert.Text : null; }
        }

        public override bool InOrdnung
        {
            get { return txtWert.Text.Length > 0; }
        }

        protected override void zeigeWert(object value)
        {
            // Setting the text fires TextChanged, which WertGeaendert ignores while binding is
            // set.
            txtWert.Text = value == null ? "" : value.ToString();
        }

        protected override void setzeEditierbar(bool pEditierbar)
        {
            txtWert.ReadOnly = !pEditierbar;
        }
    }

    /// <summary>
    /// Prüfschritt mit einem Messwert (Felddefinition 2): in Ordnung ist ein Wert von Min bis
    /// einschließlich Max; fehlt Min oder Max, ist kein Wert in Ordnung.
    /// </summary>
    public class PruefungsSchrittMinMax2 : PruefungsSchrittWert2
    {
        private double? min;
        private double? max;
        private ToolTip ttBereich = new ToolTip();

        public PruefungsSchrittMinMax2(int pReihenfolge, int pID, string pBezeichnung, object pWert, string pAnweisung, bool pOptional)
            : base(pReihenfolge, pID, pBezeichnung, pWert, pAnweisung, pOptional)
        {
        }

        public double? Min
        {
            get { return min; }
            set { min = value; zeigeBereich(); }
        }

        public double? Max
        {
            get { return max; }
            set { max = value; zeigeBereich(); }
        }

        private void zeigeBereich()
        {
            // Shows the bounds as a tooltip; with Min 1.5 and Max 2.5 it reads "1.5 - 2.5" under a
            // culture using a point, and a null bound leaves its side empty.
            ttBereich.SetToolTip(txtWert, min + " - " + max);
        }

        public override object Wert
        {
            get
            {
                double d;
                // Parsed with the current culture, so under a comma culture "2,0" gives 2. Text
                // that is not a number gives null, and the step then counts as not worked on.
                if (double.TryParse(txtWert.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out d)) return d;
                return null;
            }
        }

        public override bool InOrdnung
        {
            get
            {
                object wert = Wert;
                // A lifted comparison with a null bound is false, so a null Min or Max fails every
                // value. With Min 1.5 and Max 2.5, the value 2.5 passes and 2.6 fails.
                return wert != null && (double)wert >= min && (double)wert <= max;
            }
        }
    }
}
