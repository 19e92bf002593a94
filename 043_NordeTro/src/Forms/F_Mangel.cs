/*
 * Edits one defect record of an inspection in a docking tab. The constructor binds the type,
 * category and status lists, then either preselects the initial status for a new defect or loads
 * the saved row. Choosing a category rebinds the lists of default texts, and a default text the
 * user commits is copied into its text box. Save adds or updates the record through Maengel and
 * raises MangelChanged. After the first add, it moves the photo IDs collected in M_FotoIDs onto
 * the new ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NordeTro.BLL.Zugriff;
using WeifenLuo.WinFormsUI.Docking;

namespace NordeTro.Forms
{
    /// <summary>
    /// One defect of an inspection (MOD_VB_BEGEHUNGENMAENGEL), opened from the inspection editor as
    /// a tab: type, category with its default defect and suggestion texts, status, place, deadline,
    /// "immediately", and photos. Photos taken before the first save wait under MangelID -1 and those
    /// this form added are given the new ID when the defect is saved.
    /// </summary>
    public class F_Mangel : DockContent
    {
        /// <summary>Empty until the defect is saved for the first time.</summary>
        private string M_MangelID;
        /// <summary>
        /// Passed unchanged to every add and update, so the defect stays tied to the inspection it
        /// was opened from.
        /// </summary>
        private string M_BegehungsID;
        /// <summary>The photos added through this form; the first save gives them the new ID.</summary>
        private readonly List<string> M_FotoIDs = new List<string>();

        /// <summary>Raised after the defect was saved, so the inspection editor reloads its list.</summary>
        public event EventHandler MangelChanged;

        private ToolStrip toolStrip1;
        private ToolStripButton tsbtnSave;
        private ToolStripButton tsbtnFotoHinzufuegen;
        private ToolStripButton tsbtnFotos;
        private ToolStripButton tsbtnClose;
        private TableLayoutPanel tlpMangel;
        internal ComboBox cbMangeltyp;
        internal ComboBox cbMangelart;
        internal ComboBox cbMangeltext;
        internal TextBox txtMangeltext;
        internal ComboBox cbVorschlagtext;
        internal TextBox txtVorschlagtext;
        internal ComboBox cbStatus;
        internal TextBox txtOrt;
        internal DateTimePicker dtpFristende;
        internal CheckBox chkUnverzueglich;

        /// <summary>A new defect of this inspection.</summary>
        public F_Mangel(string BegehungID) : this("", BegehungID)
        {
        }

        /// <summary>The defect with this ID; an empty ID means a new one.</summary>
        public F_Mangel(string MangelID, string BegehungID)
        {
            M_MangelID = MangelID;
            M_BegehungsID = BegehungID;
            InitializeComponent();
            this.Icon = Properties.Resources.Brandschutz;

            // The lists must be bound before any SelectedValue is set, because a value only
            // matches once the DataSource holds its row.
            LoadAuswahl();
            if (string.IsNullOrEmpty(M_MangelID))
            {
                int initial = Status.GetInitialStatus();
                // A result of -1 means there is no initial status, so the status list stays
                // unselected.
                if (initial != -1) cbStatus.SelectedValue = initial;
            }
            else
            {
                LoadMangel();
            }
        }

        /// <summary>Fills the type, category and status lists.</summary>
        private void LoadAuswahl()
        {
            bind(cbMangeltyp, Mangeltypen.GetAllMangeltypen());
            bind(cbMangelart, Mangelarten.GetAllMangelarten());
            bind(cbStatus, Status.GetAllStatus());
        }

        private static void bind(ComboBox cb, DataTable dt)
        {
            cb.DisplayMember = "Bezeichnung";
            cb.ValueMember = "ID";
            cb.DataSource = dt;
            // Leaving nothing selected makes auswahl return null until the user picks an entry. A
            // null table simply clears the list.
            cb.SelectedIndex = -1;
        }

        private void LoadMangel()
        {
            DataTable dt = Maengel.GetMangelbyMangelID(M_MangelID);
            // If no row is found, the controls stay empty, but M_MangelID stays set, so Save will
            // still take the update branch.
            if (dt == null || dt.Rows.Count == 0) return;
            DataRow row = dt.Rows[0];
            cbMangeltyp.SelectedValue = row["MangeltypID"];
            // Setting the category fires cbMangelart_SelectedIndexChanged, which fills the default
            // text lists for it. Those handlers copy text only on SelectionChangeCommitted, which
            // fires on user choices, so the stored texts set next are kept.
            cbMangelart.SelectedValue = row["MangelartID"];
            txtMangeltext.Text = row["Mangeltext"].ToString();
            txtVorschlagtext.Text = row["Vorschlagtext"].ToString();
            cbStatus.SelectedValue = row["MangelstatusID"];
            txtOrt.Text = row["Ort"].ToString();
            // An unchecked picker stands for "no deadline". The value is set only for a real date,
            // since Convert.ToDateTime throws on DBNull.
            dtpFristende.Checked = row["Fristende"] != DBNull.Value;
            if (row["Fristende"] != DBNull.Value) dtpFristende.Value = Convert.ToDateTime(row["Fristende"]);
            // A DBNull flag counts as not immediate.
            chkUnverzueglich.Checked = row["Unverzueglich"] != DBNull.Value && Convert.ToBoolean(row["Unverzueglich"]);
        }

        /// <summary>The default texts of the chosen category.</summary>
        private void cbMangelart_SelectedIndexChanged(object sender, EventArgs e)
        {
            string mangelartID = auswahl(cbMangelart);
            // With no category chosen, both default text lists are emptied instead of showing
            // another category's texts.
            bind(cbMangeltext, mangelartID == null ? null : Mangeltexte.GetMangeltextbyParentID(mangelartID));
            bind(cbVorschlagtext, mangelartID == null ? null : Vorschlagtexte.GetVorschlagtextbyParentID(mangelartID));
        }

        /// <summary>A default text chosen from the list replaces the text of the defect.</summary>
        private void cbMangeltext_SelectionChangeCommitted(object sender, EventArgs e)
        {
            DataRowView r = cbMangeltext.SelectedItem as DataRowView;
            if (r != null) txtMangeltext.Text = r["Beschreibung"].ToString();
        }

        private void cbVorschlagtext_SelectionChangeCommitted(object sender, EventArgs e)
        {
            DataRowView r = cbVorschlagtext.SelectedItem as DataRowView;
            if (r != null) txtVorschlagtext.Text = r["Beschreibung"].ToString();
        }

        private static string auswahl(ComboBox cb)
        {
            // Returns null for an unselected list, for example right after bind, so the BLL
            // receives null rather than an empty string.
            return cb.SelectedIndex < 0 || cb.SelectedValue == null ? null : cb.SelectedValue.ToString();
        }

        /// <summary>Adds a new defect or updates this one, then tells the inspection editor.</summary>
        public void Save()
        {
            // An unchecked deadline is sent as null. A checked one is sent as a date string such
            // as "2024-03-05".
            string fristende = dtpFristende.Checked ? dtpFristende.Value.ToString("yyyy-MM-dd") : null;
            // Sent as the text "True" or "False".
            string unverzueglich = chkUnverzueglich.Checked.ToString();
            if (string.IsNullOrEmpty(M_MangelID))
            {
                long id = Maengel.AddMangel(auswahl(cbMangeltyp), auswahl(cbMangelart), txtMangeltext.Text, txtVorschlagtext.Text,
                    auswahl(cbStatus), M_BegehungsID, fristende, txtOrt.Text, unverzueglich);
                // From here on the form holds a real ID, so later saves update, and new photos are
                // stored under this ID directly.
                M_MangelID = id.ToString();
                this.Name = "Mangel#" + M_MangelID;
                // photos added before the first save
                foreach (string fotoID in M_FotoIDs) Maengel.UpdateFotoMangelIDs(M_MangelID, fotoID);
            }
            else
            {
                Maengel.UpdateMangelbyID(M_MangelID, auswahl(cbMangeltyp), auswahl(cbMangelart), txtMangeltext.Text, txtVorschlagtext.Text,
                    auswahl(cbStatus), M_BegehungsID, txtOrt.Text, fristende, unverzueglich);
            }
            // Raised after both adding and updating.
            if (MangelChanged != null) MangelChanged(this, EventArgs.Empty);
        }

        private void tsbtnSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void tsbtnFotoHinzufuegen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "Bilder|*.jpg;*.jpeg;*.png;*.bmp;*.gif";
                ofd.Multiselect = true;
                // A cancelled dialog adds nothing. Each chosen file is stored as its own photo.
                if (ofd.ShowDialog(this) != DialogResult.OK) return;
                foreach (string datei in ofd.FileNames)
                    AddFoto(datei);
            }
        }

        /// <summary>Stores a picture file for this defect, or under -1 while the defect is new.</summary>
        public void AddFoto(string datei)
        {
            // The whole file is read into memory and stored with its bare file name. The returned
            // ID is kept so the first save can reassign it.
            M_FotoIDs.Add(Maengel.AddMangelFoto(string.IsNullOrEmpty(M_MangelID) ? "-1" : M_MangelID, File.ReadAllBytes(datei), Path.GetFileName(datei)));
        }

        private void tsbtnFotos_Click(object sender, EventArgs e)
        {
            // The photo dialog uses the same "-1" fallback, so it shows the photos still waiting
            // for a new defect.
            using (F_Fotos f = new F_Fotos(string.IsNullOrEmpty(M_MangelID) ? "-1" : M_MangelID))
            {
                f.ShowDialog(this);
                // Photos added in the dialog are recorded too, so the first save also moves them
                // to the new ID.
                M_FotoIDs.AddRange(f.NeueFotoIDs);
            }
        }

        private void tsbtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The layout is built in code. The toolbar is added after the table, so WinForms docks it
        /// first at the top, and the table fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            toolStrip1 = new ToolStrip();
            tsbtnSave = new ToolStripButton("Speichern", Properties.Resources.Save, tsbtnSave_Click);
            tsbtnFotoHinzufuegen = new ToolStripButton("Foto hinzufügen", Properties.Resources.add, tsbtnFotoHinzufuegen_Click);
            tsbtnFotos = new ToolStripButton("Fotos", Properties.Resources.photos, tsbtnFotos_Click);
            tsbtnClose = new ToolStripButton("Schließen", Properties.Resources.GlobalDelete, tsbtnClose_Click);
            toolStrip1.Items.AddRange(new ToolStripItem[] { tsbtnSave, tsbtnFotoHinzufuegen, tsbtnFotos, tsbtnClose });

            cbMangeltyp = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill, Name = "cbMangeltyp" };
            cbMangelart = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill, Name = "cbMangelart" };
            cbMangelart.SelectedIndexChanged += cbMangelart_SelectedIndexChanged;
            cbMangeltext = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill, Name = "cbMangeltext" };
            cbMangeltext.SelectionChangeCommitted += cbMangeltext_SelectionChangeCommitted;
            txtMangeltext = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill, Height = 80, Name = "txtMangeltext" };
            cbVorschlagtext = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill, Name = "cbVorschlagtext" };
            cbVorschlagtext.SelectionChangeCommitted += cbVorschlagtext_SelectionChangeCommitted;
            txtVorschlagtext = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill, Height = 80, Name = "txtVorschlagtext" };
            cbStatus = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill, Name = "cbStatus" };
            txtOrt = new TextBox { Dock = DockStyle.Fill, Name = "txtOrt" };
            dtpFristende = new DateTimePicker { ShowCheckBox = true, Checked = false, Format = DateTimePickerFormat.Short, Name = "dtpFristende" };
            chkUnverzueglich = new CheckBox { Text = "Unverzüglich", AutoSize = true, Name = "chkUnverzueglich" };

            tlpMangel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(6) };
            tlpMangel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120));
            tlpMangel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            zeile("Mangeltyp", cbMangeltyp);
            zeile("Mangelart", cbMangelart);
            zeile("Mangeltext", cbMangeltext);
            zeile("", txtMangeltext);
            zeile("Vorschlag", cbVorschlagtext);
            zeile("", txtVorschlagtext);
            zeile("Status", cbStatus);
            zeile("Ort", txtOrt);
            zeile("Fristende", dtpFristende);
            zeile("", chkUnverzueglich);

            this.SuspendLayout();
            this.ClientSize = new Size(560, 480);
            this.Controls.Add(tlpMangel);
            this.Controls.Add(toolStrip1);
            this.Text = this.TabText = "Mangel";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void zeile(string text, Control c)
        {
            // Each call fills the next free row: the label goes in column 0 and the control in
            // column 1. A blank label puts a text box directly under its list.
            tlpMangel.Controls.Add(new Label { Text = text, AutoSize = true, Anchor = AnchorStyles.Left }, 0, tlpMangel.RowCount);
            tlpMangel.Controls.Add(c, 1, tlpMangel.RowCount);
            tlpMangel.RowCount++;
        }
    }
}
