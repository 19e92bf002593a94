/*
 * A modal dialog that creates or edits one module record. The caller passes a Status, the row to
 * edit, a data-access object and a table of modules. The constructor fills the two input fields to
 * suit the Status. Each HasChanged from either field reruns huDatenfeldDyn_HasChanged, which
 * switches the action button on or off. Clicking the action button writes through WacheDB, sets
 * DialogResult to OK and closes; Abbrechen only closes, so the caller can tell a save from a
 * cancel.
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

    public class WacheModul : Form
    {
        private ElvaRia.BLL.WacheDB db;
        private DataRow drModul = null;
        private ZenraVo.DAL.DataAccessSQLClient Dal;
        private DataTable _dtMods = null;
        private WacheModul.Status myStatus;
        private Button btnAbbrechen;
        private Button btnAktion;
        private IContainer components = null;
        private HuDatenfeldDyn feldWacheModulName;
        private HuDatenfeldDyn feldWacheModultyp;
        private Panel pnlFooter;

        /// <summary>
        /// For Aktualisieren, drModul must supply ModulTypID, ModulTypName, Name and ID. If
        /// Aktualisieren comes with a null row, neither branch runs: the fields stay unbound and
        /// the title stays "Modul".
        /// </summary>
        public WacheModul(WacheModul.Status pStatus, DataRow drModul, ZenraVo.DAL.DataAccessSQLClient Dal, DataTable dtMods)
        {
            this.InitializeComponent();
            this.myStatus = pStatus;
            this.drModul = drModul;
            this.Dal = Dal;
            this.db = new WacheDB(this.Dal);
            this._dtMods = dtMods;
            // The type field is the SQL-backed pick list set up in InitializeComponent. It can
            // only receive the data-access object once InitializeComponent has created it.
            this.feldWacheModultyp.DAL = this.Dal;
            this.feldWacheModultyp.Bezeichnung = "Modultyp";
            if (this.myStatus.Equals(Status.Neu))
            {
                this.feldWacheModulName.bindControl(null);
                this.Text = "Modul anlegen";
                this.btnAktion.Text = "Anlegen";
                // Neu starts disabled. From the first field change on, huDatenfeldDyn_HasChanged
                // decides.
                this.btnAktion.Enabled = false;
            }
            else if (this.myStatus.Equals(Status.Aktualisieren) && (drModul != null))
            {
                // WertID is stored alongside the shown name because btnAktion_Click reads WertID
                // back. So an unchanged type saves its original ID.
                this.feldWacheModultyp.WertID = Convert.ToInt32(drModul["ModulTypID"]);
                this.feldWacheModultyp.bindControl(drModul["ModulTypName"]);
                this.feldWacheModulName.bindControl(drModul["Name"]);
                this.btnAktion.Enabled = false;
                this.Text = "Modul bearbeiten";
                this.btnAktion.Text = "Speichern";
            }
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnAktion_Click(object sender, EventArgs e)
        {
            if (this.myStatus == Status.Neu)
            {
                // If the type field still holds no ID (WertID starts as null), Convert.ToInt32
                // yields 0 here.
                int modultypID = Convert.ToInt32(this.feldWacheModultyp.WertID);
                this.db.AddModul(modultypID, this.feldWacheModulName.txtData.Text);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                int modultypID = Convert.ToInt32(this.feldWacheModultyp.WertID);
                // The direct cast needs the ID column to hold an int; any other numeric column
                // type throws InvalidCastException.
                this.db.UpdateModul((int)this.drModul["ID"], modultypID, this.feldWacheModulName.txtData.Text, 0);
                this.DialogResult = DialogResult.OK;
                this.Close();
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
        /// Both fields raise HasChanged into this one handler, so the button state is always
        /// recomputed from the two current texts.
        /// </summary>
        private void huDatenfeldDyn_HasChanged(object sender, EventArgs e)
        {
            if (this.feldWacheModultyp.Wert != null)
            {
                int modultypID = Convert.ToInt32(this.feldWacheModultyp.WertID);
                if ((this._dtMods != null) && (this._dtMods.Rows.Count > 0))
                {
                    this._dtMods.Select($"ModulTypID = {modultypID}");
                }
            }
            // Both texts must be non-blank after trimming. Example: type "Funk" with name "  "
            // trims to length 0, so the button goes off.
            if ((this.feldWacheModultyp.txtData.Text.Trim().Length > 0) && (this.feldWacheModulName.txtData.Text.Trim().Length > 0))
            {
                this.btnAktion.Enabled = true;
            }
            else
            {
                this.btnAktion.Enabled = false;
            }
        }

        /// <summary>
        /// Only the type field is marked Pflichtfeld, but the button rule above still requires both
        /// texts.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlFooter = new Panel();
            this.btnAktion = new Button();
            this.btnAbbrechen = new Button();
            this.feldWacheModultyp = new HuDatenfeldDyn();
            this.feldWacheModulName = new HuDatenfeldDyn();
            this.pnlFooter.SuspendLayout();
            base.SuspendLayout();
            this.pnlFooter.Controls.Add(this.btnAktion);
            this.pnlFooter.Controls.Add(this.btnAbbrechen);
            this.pnlFooter.Dock = DockStyle.Bottom;
            this.pnlFooter.Location = new Point(0, 0x59);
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
            this.feldWacheModultyp.Anzahl_Zeilen = 1;
            this.feldWacheModultyp.AuswahlBoxSize = new Size(0, 0);
            this.feldWacheModultyp.AuswahlBoxSQL = "SELECT * FROM MOD_WACHE_MODULTYPEN";
            this.feldWacheModultyp.AuswahlBoxSQLSpalteID = "ID";
            string[] strArray1 = new string[] { "Name" };
            this.feldWacheModultyp.AuswahlBoxSQLSpaltenVisible = strArray1;
            this.feldWacheModultyp.AuswahlBoxSQLSpalteVALUE = "Name";
            this.feldWacheModultyp.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.SQL;
            this.feldWacheModultyp.BackColor = Color.WhiteSmoke;
            this.feldWacheModultyp.Berechtigt = true;
            this.feldWacheModultyp.Bezeichnung = "Modultyp";
            this.feldWacheModultyp.ColorControl = Color.WhiteSmoke;
            this.feldWacheModultyp.ColorPflichtfeld1 = Color.IndianRed;
            this.feldWacheModultyp.ColorPflichtfeld2 = Color.Yellow;
            this.feldWacheModultyp.DatenTyp = "VARCHAR";
            this.feldWacheModultyp.Default = null;
            this.feldWacheModultyp.Editierbar = true;
            this.feldWacheModultyp.FeldDefinitionID = 0;
            this.feldWacheModultyp.Location = new Point(0x16, 13);
            this.feldWacheModultyp.Maskiert = false;
            this.feldWacheModultyp.MaximaleBreite = false;
            this.feldWacheModultyp.MaxLength = 450;
            this.feldWacheModultyp.Name = "feldWacheModultyp";
            this.feldWacheModultyp.Pflichtfeld = true;
            this.feldWacheModultyp.Regel = null;
            this.feldWacheModultyp.RegelToolTip = null;
            this.feldWacheModultyp.Sichtbar = true;
            this.feldWacheModultyp.Size = new Size(0x188, 0x18);
            this.feldWacheModultyp.Spaltenname = "";
            this.feldWacheModultyp.TabIndex = 12;
            this.feldWacheModultyp.Wert = null;
            this.feldWacheModultyp.WertID = null;
            this.feldWacheModultyp.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            this.feldWacheModulName.Anzahl_Zeilen = 1;
            this.feldWacheModulName.AuswahlBoxSize = new Size(0, 0);
            this.feldWacheModulName.AuswahlBoxSQL = null;
            this.feldWacheModulName.AuswahlBoxSQLSpalteID = null;
            this.feldWacheModulName.AuswahlBoxSQLSpaltenVisible = null;
            this.feldWacheModulName.AuswahlBoxSQLSpalteVALUE = null;
            this.feldWacheModulName.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.VarText;
            this.feldWacheModulName.BackColor = Color.WhiteSmoke;
            this.feldWacheModulName.Berechtigt = true;
            this.feldWacheModulName.Bezeichnung = "Name";
            this.feldWacheModulName.ColorControl = Color.WhiteSmoke;
            this.feldWacheModulName.ColorPflichtfeld1 = Color.IndianRed;
            this.feldWacheModulName.ColorPflichtfeld2 = Color.Yellow;
            this.feldWacheModulName.DatenTyp = "VARCHAR";
            this.feldWacheModulName.Default = null;
            this.feldWacheModulName.Editierbar = true;
            this.feldWacheModulName.FeldDefinitionID = 0;
            this.feldWacheModulName.Location = new Point(0x16, 0x34);
            this.feldWacheModulName.Maskiert = false;
            this.feldWacheModulName.MaximaleBreite = false;
            this.feldWacheModulName.MaxLength = 450;
            this.feldWacheModulName.Name = "feldWacheModulName";
            this.feldWacheModulName.Pflichtfeld = false;
            this.feldWacheModulName.Regel = null;
            this.feldWacheModulName.RegelToolTip = null;
            this.feldWacheModulName.Sichtbar = true;
            this.feldWacheModulName.Size = new Size(0x188, 0x18);
            this.feldWacheModulName.Spaltenname = "";
            this.feldWacheModulName.TabIndex = 13;
            this.feldWacheModulName.Wert = null;
            this.feldWacheModulName.WertID = null;
            this.feldWacheModulName.HasChanged += new HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            base.ClientSize = new Size(0x1af, 0x87);
            base.Controls.Add(this.feldWacheModulName);
            base.Controls.Add(this.feldWacheModultyp);
            base.Controls.Add(this.pnlFooter);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "WacheModul";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Modul";
            this.pnlFooter.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Neu creates a module; Aktualisieren edits the row passed in. btnAktion_Click treats
        /// anything that is not Neu as an update.
        /// </summary>
        public enum Status
        {
            Neu,
            Aktualisieren
        }
    }
}
