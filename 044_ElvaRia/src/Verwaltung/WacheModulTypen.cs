/*
 * A modal dialog that creates or edits a module type: its name, a "Mit Positionen" flag, a field
 * count and multi-line Kennungen text. The checkbox, the numeric box, the text box and the name
 * field all route their change events into control_HasChanged. That handler disables the field
 * count while positions are on, and enables the action button only when the name is correct and,
 * when editing, something differs from the stored row. btnAktion_Click sends a field count of 0
 * whenever positions are checked, then calls AddModultyp or UpdateModultyp, sets DialogResult to
 * OK and closes.
 */
namespace ElvaRia.Verwaltung
{
    using ZenraVo.CTR;
    using ElvaRia.BLL;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class WacheModulTypen : Form
    {
        private ElvaRia.BLL.WacheDB db;
        private DataRow drModultyp = null;
        private ZenraVo.DAL.DataAccessSQLClient Dal;
        private DataTable _dtModTypenAll = null;
        private WacheModulTypen.Status myStatus;
        private Button btnAbbrechen;
        private Button btnAktion;
        private CheckBox cbPositionen;
        private IContainer components = null;
        private HuDatenfeldDyn feldModultypName;
        private Label label2;
        private Label lblFelder;
        private Label lblPositionen;
        private NumericUpDown numFelder;
        private Panel pnlFooter;
        private TextBox txtKennungen;

        /// <summary>
        /// myStatus and drModultyp are assigned before any control value is set, because those
        /// assignments raise events into control_HasChanged, which reads both. For Aktualisieren
        /// the row must hold MitPositionen, Felder, Name, Kennungen and ID.
        /// </summary>
        public WacheModulTypen(WacheModulTypen.Status pStatus, DataRow drModultyp, ZenraVo.DAL.DataAccessSQLClient Dal, DataTable dtModTypen)
        {
            this.InitializeComponent();
            this.myStatus = pStatus;
            this.drModultyp = drModultyp;
            this.Dal = Dal;
            this.db = new WacheDB(this.Dal);
            this._dtModTypenAll = dtModTypen;
            this.feldModultypName.Pflichtfeld = true;
            if (this.myStatus.Equals(Status.Neu))
            {
                this.feldModultypName.bindControl(null);
                this.Text = "Modultyp anlegen";
                this.btnAktion.Text = "Anlegen";
            }
            else if (this.myStatus.Equals(Status.Aktualisieren))
            {
                bool mitPositionen = Convert.ToBoolean(drModultyp["MitPositionen"]);
                // Felder is loaded only for types without positions. Setting a value outside
                // numFelder's range of 1 to 16 would throw ArgumentOutOfRangeException.
                if (!mitPositionen)
                {
                    this.numFelder.Value = Convert.ToInt32(drModultyp["Felder"]);
                }
                this.feldModultypName.bindControl(drModultyp["Name"]);
                this.txtKennungen.Text = drModultyp["Kennungen"].ToString();
                this.cbPositionen.Checked = mitPositionen;
                // This switches the button off last, after the assignments above have already
                // raised change events.
                this.btnAktion.Enabled = false;
                this.Text = "Modultyp bearbeiten";
                this.btnAktion.Text = "Speichern";
            }
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnAktion_Click(object sender, EventArgs e)
        {
            // Example: with positions checked and numFelder showing 3, 0 is sent, not 3.
            int anzahlFelder = 0;
            if (!this.cbPositionen.Checked)
            {
                anzahlFelder = (int)this.numFelder.Value;
            }
            if (this.myStatus == Status.Neu)
            {
                this.db.AddModultyp(this.feldModultypName.txtData.Text, this.cbPositionen.Checked, anzahlFelder, 0x63, this.txtKennungen.Text);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                this.db.UpdateModultyp((int)this.drModultyp["ID"], this.feldModultypName.txtData.Text, this.cbPositionen.Checked, anzahlFelder, 0, this.txtKennungen.Text);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void control_HasChanged(object sender, EventArgs e)
        {
            // With positions checked the count compares as 0. Example: a stored row with
            // MitPositionen false and Felder 4, where the user ticks the checkbox: 0 differs from
            // 4 and the flag differs, so the button turns on if the name is correct.
            decimal felderEingestellt = this.numFelder.Value;
            if (this.cbPositionen.Checked)
            {
                this.numFelder.Enabled = false;
                felderEingestellt = 0M;
            }
            else
            {
                this.numFelder.Enabled = true;
            }
            // This stays 0 for Neu and when the stored Felder is DBNull, since Convert.ToInt32
            // would throw on DBNull.
            int felderGespeichert = 0;
            if (this.myStatus == Status.Aktualisieren)
            {
                object felderWert = this.drModultyp["Felder"];
                if (felderWert != DBNull.Value)
                {
                    felderGespeichert = Convert.ToInt32(felderWert);
                }
            }
            // In Neu the first test short-circuits, so drModultyp, which may be null then, is
            // never read. In both statuses IstKorrekt must hold.
            if (((this.myStatus == Status.Neu) || (((this.feldModultypName.WurdeGeaendert || (felderEingestellt != felderGespeichert)) || (this.cbPositionen.Checked != Convert.ToBoolean(this.drModultyp["MitPositionen"]))) || (this.drModultyp["Kennungen"].ToString() != this.txtKennungen.Text))) && this.feldModultypName.IstKorrekt)
            {
                this.btnAktion.Enabled = true;
            }
            else
            {
                this.btnAktion.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// numFelder's range is 1 to 16 and it starts at 3. The checkbox starts checked and
        /// numFelder disabled, which matches control_HasChanged's rule.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlFooter = new Panel();
            this.btnAktion = new Button();
            this.btnAbbrechen = new Button();
            this.cbPositionen = new CheckBox();
            this.lblPositionen = new Label();
            this.numFelder = new NumericUpDown();
            this.lblFelder = new Label();
            this.txtKennungen = new TextBox();
            this.label2 = new Label();
            this.feldModultypName = new HuDatenfeldDyn();
            this.pnlFooter.SuspendLayout();
            ((ISupportInitialize)this.numFelder).BeginInit();
            base.SuspendLayout();
            this.pnlFooter.Controls.Add(this.btnAktion);
            this.pnlFooter.Controls.Add(this.btnAbbrechen);
            this.pnlFooter.Dock = DockStyle.Bottom;
            this.pnlFooter.Location = new Point(0, 0xcc);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new Size(0x1af, 0x2e);
            this.pnlFooter.TabIndex = 11;
            this.btnAktion.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnAktion.Enabled = false;
            this.btnAktion.Location = new Point(12, 11);
            this.btnAktion.Name = "btnAktion";
            this.btnAktion.Size = new Size(0x96, 0x17);
            this.btnAktion.TabIndex = 0;
            this.btnAktion.Text = "Speichern";
            this.btnAktion.UseVisualStyleBackColor = true;
            this.btnAktion.Click += new EventHandler(this.btnAktion_Click);
            this.btnAbbrechen.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnAbbrechen.Location = new Point(0x10d, 11);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new Size(0x96, 0x17);
            this.btnAbbrechen.TabIndex = 1;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new EventHandler(this.btnAbbrechen_Click);
            this.cbPositionen.AutoSize = true;
            this.cbPositionen.Checked = true;
            this.cbPositionen.CheckState = CheckState.Checked;
            this.cbPositionen.Location = new Point(0xba, 0x37);
            this.cbPositionen.Name = "cbPositionen";
            this.cbPositionen.Size = new Size(15, 14);
            this.cbPositionen.TabIndex = 14;
            this.cbPositionen.UseVisualStyleBackColor = true;
            this.cbPositionen.CheckedChanged += new EventHandler(this.control_HasChanged);
            this.lblPositionen.AutoSize = true;
            this.lblPositionen.Location = new Point(12, 0x37);
            this.lblPositionen.Name = "lblPositionen";
            this.lblPositionen.Size = new Size(0x49, 13);
            this.lblPositionen.TabIndex = 15;
            this.lblPositionen.Text = "Mit Positionen";
            this.numFelder.Enabled = false;
            this.numFelder.Location = new Point(0xbb, 0x54);
            int[] bits = new int[4];
            bits[0] = 0x10;
            this.numFelder.Maximum = new decimal(bits);
            int[] numArray2 = new int[4];
            numArray2[0] = 1;
            this.numFelder.Minimum = new decimal(numArray2);
            this.numFelder.Name = "numFelder";
            this.numFelder.Size = new Size(0x2f, 20);
            this.numFelder.TabIndex = 0x11;
            int[] numArray3 = new int[4];
            numArray3[0] = 3;
            this.numFelder.Value = new decimal(numArray3);
            this.numFelder.ValueChanged += new EventHandler(this.control_HasChanged);
            this.lblFelder.BackColor = Color.WhiteSmoke;
            this.lblFelder.ForeColor = Color.Black;
            this.lblFelder.Location = new Point(12, 0x54);
            this.lblFelder.Name = "lblFelder";
            this.lblFelder.Size = new Size(0xa8, 20);
            this.lblFelder.TabIndex = 0x10;
            this.lblFelder.Text = "Anzahl Felder";
            this.lblFelder.TextAlign = ContentAlignment.MiddleLeft;
            this.txtKennungen.Location = new Point(0xbb, 0x77);
            this.txtKennungen.Multiline = true;
            this.txtKennungen.Name = "txtKennungen";
            this.txtKennungen.Size = new Size(0xd9, 0x47);
            this.txtKennungen.TabIndex = 20;
            this.txtKennungen.TextChanged += new EventHandler(this.control_HasChanged);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 0x77);
            this.label2.Name = "label2";
            this.label2.Size = new Size(50, 13);
            this.label2.TabIndex = 0x15;
            this.label2.Text = "Kennung";
            this.feldModultypName.Anzahl_Zeilen = 1;
            this.feldModultypName.AuswahlBoxSize = new Size(0, 0);
            this.feldModultypName.AuswahlBoxSQL = null;
            this.feldModultypName.AuswahlBoxSQLSpalteID = null;
            this.feldModultypName.AuswahlBoxSQLSpaltenVisible = null;
            this.feldModultypName.AuswahlBoxSQLSpalteVALUE = null;
            this.feldModultypName.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.VarText;
            this.feldModultypName.BackColor = Color.WhiteSmoke;
            this.feldModultypName.Berechtigt = true;
            this.feldModultypName.Bezeichnung = "Name";
            this.feldModultypName.ColorControl = Color.WhiteSmoke;
            this.feldModultypName.ColorPflichtfeld1 = Color.IndianRed;
            this.feldModultypName.ColorPflichtfeld2 = Color.Yellow;
            this.feldModultypName.DatenTyp = "VARCHAR";
            this.feldModultypName.Default = null;
            this.feldModultypName.Editierbar = true;
            this.feldModultypName.FeldDefinitionID = 0;
            this.feldModultypName.Location = new Point(12, 12);
            this.feldModultypName.Maskiert = false;
            this.feldModultypName.MaximaleBreite = false;
            this.feldModultypName.MaxLength = 150;
            this.feldModultypName.Name = "feldModultypName";
            this.feldModultypName.Pflichtfeld = true;
            this.feldModultypName.Regel = null;
            this.feldModultypName.RegelToolTip = null;
            this.feldModultypName.Sichtbar = true;
            this.feldModultypName.Size = new Size(0x188, 0x18);
            this.feldModultypName.Spaltenname = "";
            this.feldModultypName.TabIndex = 13;
            this.feldModultypName.Wert = null;
            this.feldModultypName.WertID = null;
            this.feldModultypName.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(this.control_HasChanged);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            base.ClientSize = new Size(0x1af, 250);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.txtKennungen);
            base.Controls.Add(this.numFelder);
            base.Controls.Add(this.lblFelder);
            base.Controls.Add(this.lblPositionen);
            base.Controls.Add(this.cbPositionen);
            base.Controls.Add(this.feldModultypName);
            base.Controls.Add(this.pnlFooter);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "WacheModulTypen";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Modultypen";
            this.pnlFooter.ResumeLayout(false);
            ((ISupportInitialize)this.numFelder).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void nudReihenfolge_ValueChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.feldModultypName.txtData.Text))
            {
                this.btnAktion.Enabled = true;
            }
        }

        /// <summary>
        /// Neu creates a type; Aktualisieren edits drModultyp. Anything that is not Neu is saved as
        /// an update.
        /// </summary>
        public enum Status
        {
            Neu,
            Aktualisieren
        }
    }
}
