/*
 * Dialog that creates or edits one booking type, made of a name and two yes/no flags. The
 * constructor used sets the mode: the one without a DataRow starts empty for a new entry, and the
 * DataRow one preloads the fields and keeps the row's ID. All three fields raise one HasChanged
 * handler, which enables Save only after a change and while the name field reports IstKorrekt.
 * Save either checks that the name is unused and adds it, or updates by the stored ID. Both paths
 * set DialogResult OK and close the dialog.
 */
using System;
using System.Windows.Forms;
using ZenraVo.CTR;
using ZenraVo.ITF;
using TalviTec.BLL;
using System.Data;

namespace TalviTec.Verwaltung
{
    public class BuchungstypenVerwalten : Form
    {
        /// <summary>
        /// Set by the constructor and read by btn_Speichern_Click to choose between adding and
        /// updating.
        /// </summary>
        public enum Status
        {
            neu = 0x00,
            aktualisieren = 0x01
        }

        #region private Felder

        private Status myStatus;
        /// <summary>
        /// ID of the row being edited, set and used only in aktualisieren mode.
        /// </summary>
        private int alterID;
        private IPluginHost host;
        private ArbeitsberichteDB arbeitsberichteDB;

        #endregion

        #region private Controls

        private HuDatenfeldDyn feldBezeichnung;
        private System.Windows.Forms.Button btn_Speichern;
        private System.Windows.Forms.Button btnAbbrechen;
        private HuDatenfeldDyn feldIsFremdinstandsetzung;
        private System.ComponentModel.IContainer components = null;
        private HuDatenfeldDyn feldIsStandardbuchungsart;

        #endregion

        public BuchungstypenVerwalten(IPluginHost pHost, ArbeitsberichteDB pArbeitsberichteDB)
        {
            InitializeComponent();
            host = pHost;
            arbeitsberichteDB = pArbeitsberichteDB;
            // Runs after InitializeComponent, so the controls already exist when the host formats
            // the form.
            host.Feldformat.Format(this);
            this.KeyPress += new KeyPressEventHandler(GlobalData.ESC_KeyPress);
            myStatus = Status.neu;

            feldBezeichnung.bindControl(null);
            // Save stays disabled until feldBezeichnung_HasChanged enables it.
            btn_Speichern.Enabled = false;
        }

        public BuchungstypenVerwalten(DataRow Buchungstyp, IPluginHost pHost, ArbeitsberichteDB pArbeitsberichteDB)
        {
            InitializeComponent();
            host = pHost;
            arbeitsberichteDB = pArbeitsberichteDB;
            host.Feldformat.Format(this);
            this.KeyPress += new KeyPressEventHandler(GlobalData.ESC_KeyPress);
            myStatus = Status.aktualisieren;
            btn_Speichern.Enabled = false;

            // {Name} eigenen Text setzen
            feldBezeichnung.bindControl(Buchungstyp["Name"].ToString());
            // The ID is read through its string form, so a cell that is not an integer string
            // throws a FormatException here.
            alterID = Convert.ToInt32(Buchungstyp["ID"].ToString());
            // The flag text is compared case-insensitively, so a bool cell "True" binds true,
            // while any other text such as "False" or "1" binds false.
            if (Buchungstyp["IsFremdinstandsetzung"].ToString().ToUpper().Equals("TRUE"))
            {
                feldIsFremdinstandsetzung.bindControl(true);
            }
            else
            {
                feldIsFremdinstandsetzung.bindControl(false);
            }
            if (Buchungstyp["IsStandardbuchungsart"].ToString().ToUpper().Equals("TRUE"))
            {
                feldIsStandardbuchungsart.bindControl(true);
            }
            else
            {
                feldIsStandardbuchungsart.bindControl(false);
            }

        }

        #region Buttons

        private void btn_Speichern_Click(object sender, EventArgs e)
        {
            string name = feldBezeichnung.Wert.ToString();
            object isFremdinstandsetzung = feldIsFremdinstandsetzung.Wert;
            object isStandardbuchungsart = feldIsStandardbuchungsart.Wert;
            if (myStatus.Equals(Status.neu))
            {
                // Only new entries are checked against existing names.
                if (!arbeitsberichteDB.existsBuchungstyp(name))
                {
                    // The new-entry constructor never binds the flag fields, so their Wert may
                    // still be null here; null is replaced by false.
                    if (isFremdinstandsetzung == null)
                    {
                        isFremdinstandsetzung = false;
                    }
                    if (isStandardbuchungsart == null)
                    {
                        isStandardbuchungsart = false;
                    }
                    arbeitsberichteDB.addBuchungstyp(name, isFremdinstandsetzung, isStandardbuchungsart);
                    DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    MessageBox.Show("Der Name ist bereits vergeben.");
                }
            }
            else if (myStatus.Equals(Status.aktualisieren))
            {
                // Flag values are passed on as read, without the null replacement used when
                // adding.
                arbeitsberichteDB.updateBuchungstyp(alterID, name, isFremdinstandsetzung, isStandardbuchungsart);
                DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion
        private void feldBezeichnung_HasChanged(object sender, EventArgs e)
        {
            // Example: ticking a flag enables Save only if feldBezeichnung.IstKorrekt also holds.
            if (feldBezeichnung.WurdeGeaendert || feldIsFremdinstandsetzung.WurdeGeaendert || feldIsStandardbuchungsart.WurdeGeaendert)
            {
                btn_Speichern.Enabled = feldBezeichnung.IstKorrekt;
            }
            else
            {
                btn_Speichern.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's components only on explicit disposal, not from the
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// KeyPreview is set so the form sees key presses before its controls, which lets the ESC
        /// KeyPress handler fire while any field has focus.
        /// </summary>
        private void InitializeComponent()
        {
            this.feldBezeichnung = new ZenraVo.CTR.HuDatenfeldDyn();
            this.btn_Speichern = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.feldIsFremdinstandsetzung = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldIsStandardbuchungsart = new ZenraVo.CTR.HuDatenfeldDyn();
            this.SuspendLayout();
            // 
            // feldBezeichnung
            // 
            this.feldBezeichnung.Anzahl_Zeilen = 1;
            this.feldBezeichnung.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldBezeichnung.AuswahlBoxSQL = null;
            this.feldBezeichnung.AuswahlBoxSQLSpalteID = null;
            this.feldBezeichnung.AuswahlBoxSQLSpaltenVisible = null;
            this.feldBezeichnung.AuswahlBoxSQLSpalteVALUE = null;
            this.feldBezeichnung.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Nur_Text;
            this.feldBezeichnung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldBezeichnung.Berechtigt = true;
            this.feldBezeichnung.Bezeichnung = "Name";
            this.feldBezeichnung.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldBezeichnung.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldBezeichnung.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldBezeichnung.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldBezeichnung.DatenTyp = "VARCHAR";
            this.feldBezeichnung.Default = null;
            this.feldBezeichnung.Editierbar = true;
            this.feldBezeichnung.FeldDefinitionID = 0;
            this.feldBezeichnung.Location = new System.Drawing.Point(12, 12);
            this.feldBezeichnung.Maskiert = false;
            this.feldBezeichnung.MaximaleBreite = false;
            this.feldBezeichnung.MaxLength = 49;
            this.feldBezeichnung.Name = "feldBezeichnung";
            this.feldBezeichnung.Pflichtfeld = true;
            this.feldBezeichnung.Regel = null;
            this.feldBezeichnung.RegelToolTip = null;
            this.feldBezeichnung.Sichtbar = true;
            this.feldBezeichnung.Size = new System.Drawing.Size(392, 24);
            this.feldBezeichnung.Spaltenname = "";
            this.feldBezeichnung.TabIndex = 0;
            this.feldBezeichnung.Wert = null;
            this.feldBezeichnung.WertID = null;
            this.feldBezeichnung.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feldBezeichnung_HasChanged);
            // 
            // btn_Speichern
            // 
            this.btn_Speichern.Location = new System.Drawing.Point(12, 116);
            this.btn_Speichern.Name = "btn_Speichern";
            this.btn_Speichern.Size = new System.Drawing.Size(75, 23);
            this.btn_Speichern.TabIndex = 3;
            this.btn_Speichern.Text = "Speichern";
            this.btn_Speichern.UseVisualStyleBackColor = true;
            this.btn_Speichern.Click += new System.EventHandler(this.btn_Speichern_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Location = new System.Drawing.Point(295, 116);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(75, 23);
            this.btnAbbrechen.TabIndex = 4;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // feldIsFremdinstandsetzung
            // 
            this.feldIsFremdinstandsetzung.Anzahl_Zeilen = 1;
            this.feldIsFremdinstandsetzung.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldIsFremdinstandsetzung.AuswahlBoxSQL = null;
            this.feldIsFremdinstandsetzung.AuswahlBoxSQLSpalteID = null;
            this.feldIsFremdinstandsetzung.AuswahlBoxSQLSpaltenVisible = null;
            this.feldIsFremdinstandsetzung.AuswahlBoxSQLSpalteVALUE = null;
            this.feldIsFremdinstandsetzung.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Nur_Text;
            this.feldIsFremdinstandsetzung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldIsFremdinstandsetzung.Berechtigt = true;
            this.feldIsFremdinstandsetzung.Bezeichnung = "Fremdinstandsetzung";
            this.feldIsFremdinstandsetzung.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldIsFremdinstandsetzung.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldIsFremdinstandsetzung.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldIsFremdinstandsetzung.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldIsFremdinstandsetzung.DatenTyp = "BIT";
            this.feldIsFremdinstandsetzung.Default = null;
            this.feldIsFremdinstandsetzung.Editierbar = true;
            this.feldIsFremdinstandsetzung.FeldDefinitionID = 0;
            this.feldIsFremdinstandsetzung.Location = new System.Drawing.Point(12, 42);
            this.feldIsFremdinstandsetzung.Maskiert = false;
            this.feldIsFremdinstandsetzung.MaximaleBreite = false;
            this.feldIsFremdinstandsetzung.MaxLength = 49;
            this.feldIsFremdinstandsetzung.Name = "feldIsFremdinstandsetzung";
            this.feldIsFremdinstandsetzung.Pflichtfeld = false;
            this.feldIsFremdinstandsetzung.Regel = null;
            this.feldIsFremdinstandsetzung.RegelToolTip = null;
            this.feldIsFremdinstandsetzung.Sichtbar = true;
            this.feldIsFremdinstandsetzung.Size = new System.Drawing.Size(392, 24);
            this.feldIsFremdinstandsetzung.Spaltenname = "";
            this.feldIsFremdinstandsetzung.TabIndex = 1;
            this.feldIsFremdinstandsetzung.Wert = null;
            this.feldIsFremdinstandsetzung.WertID = null;
            this.feldIsFremdinstandsetzung.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feldBezeichnung_HasChanged);
            // 
            // feldIsStandardbuchungsart
            // 
            this.feldIsStandardbuchungsart.Anzahl_Zeilen = 1;
            this.feldIsStandardbuchungsart.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldIsStandardbuchungsart.AuswahlBoxSQL = null;
            this.feldIsStandardbuchungsart.AuswahlBoxSQLSpalteID = null;
            this.feldIsStandardbuchungsart.AuswahlBoxSQLSpaltenVisible = null;
            this.feldIsStandardbuchungsart.AuswahlBoxSQLSpalteVALUE = null;
            this.feldIsStandardbuchungsart.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Nur_Text;
            this.feldIsStandardbuchungsart.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldIsStandardbuchungsart.Berechtigt = true;
            this.feldIsStandardbuchungsart.Bezeichnung = "Standardbuchungsart";
            this.feldIsStandardbuchungsart.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldIsStandardbuchungsart.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldIsStandardbuchungsart.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldIsStandardbuchungsart.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldIsStandardbuchungsart.DatenTyp = "BIT";
            this.feldIsStandardbuchungsart.Default = null;
            this.feldIsStandardbuchungsart.Editierbar = true;
            this.feldIsStandardbuchungsart.FeldDefinitionID = 0;
            this.feldIsStandardbuchungsart.Location = new System.Drawing.Point(12, 72);
            this.feldIsStandardbuchungsart.Maskiert = false;
            this.feldIsStandardbuchungsart.MaximaleBreite = false;
            this.feldIsStandardbuchungsart.MaxLength = 49;
            this.feldIsStandardbuchungsart.Name = "feldIsStandardbuchungsart";
            this.feldIsStandardbuchungsart.Pflichtfeld = false;
            this.feldIsStandardbuchungsart.Regel = null;
            this.feldIsStandardbuchungsart.RegelToolTip = null;
            this.feldIsStandardbuchungsart.Sichtbar = true;
            this.feldIsStandardbuchungsart.Size = new System.Drawing.Size(392, 24);
            this.feldIsStandardbuchungsart.Spaltenname = "";
            this.feldIsStandardbuchungsart.TabIndex = 5;
            this.feldIsStandardbuchungsart.Wert = null;
            this.feldIsStandardbuchungsart.WertID = null;
            this.feldIsStandardbuchungsart.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feldBezeichnung_HasChanged);
            // 
            // BuchungstypenVerwalten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(395, 151);
            this.Controls.Add(this.feldIsStandardbuchungsart);
            this.Controls.Add(this.feldIsFremdinstandsetzung);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btn_Speichern);
            this.Controls.Add(this.feldBezeichnung);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BuchungstypenVerwalten";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Buchungsart verwalten";
            this.ResumeLayout(false);

        }
    }
}
