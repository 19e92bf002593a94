/*
 * Dialog that creates or edits one service period of a person, with fields for service type, fire
 * brigade, start date and end date. The constructor picks the mode: a null list item means a new
 * record, otherwise the item's subitems, in the order PersonalDienstzeiten.FillListview writes
 * them, pre-fill the fields. Every field's HasChanged event goes to HasChanged, which decides
 * whether Save is enabled. Saving calls AddPersonalDienstzeit or UpdatePersonalDienstzeit on
 * GlobalData.personalDB and returns DialogResult.OK, which tells the caller to reload its list.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using ZenraVo;

namespace EvriRo.Forms.P_Details
{
    public class DienstzeitHinzufuegen : Form
    {
        /// <summary>
        /// Row of the caller's list being edited; null selects create mode in both the constructor
        /// and btn_Save_Click.
        /// </summary>
        private ListViewItem lvi = null;
        /// <summary>
        /// Owner of a new record; only passed to AddPersonalDienstzeit, since the edit path
        /// identifies the record by the item's Tag instead.
        /// </summary>
        private int personalID = -1;

        private ZenraVo.CTR.HuDatenfeldDyn feld_Feuerwehr;
        private ZenraVo.CTR.HuDatenfeldDyn Feld_Dienstart;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_Save;
        private ZenraVo.CTR.HuDatenfeldDyn Feld_Bis;
        private ZenraVo.CTR.HuDatenfeldDyn Feld_Von;
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public DienstzeitHinzufuegen(ListViewItem listItem, int PersonalID)
        {
            InitializeComponent();

            lvi = listItem;
            personalID = PersonalID;

            this.Feld_Dienstart.DAL = GlobalData.DAL;
            this.Feld_Dienstart.Bezeichnung = "Dienstart";

            this.feld_Feuerwehr.DAL = GlobalData.DAL;
            this.feld_Feuerwehr.Bezeichnung = "Feuerwehr";

            if (lvi == null)
            {
                //
                // Neue Dienstzeit anlegen
                //
                this.Feld_Dienstart.bindControl(null);
                this.feld_Feuerwehr.bindControl(null);
                this.Feld_Von.bindControl(null);
                this.Feld_Bis.bindControl(null);
            }
            else
            {
                //
                // Vorhandene Dienstzeit ändern
                //
                DateTime dienstzeitbis;

                // Subitem indices follow FillListview: 0 service type, 1 start, 2 end, 3 brigade,
                // 4 duration (not read here), 5 service type ID, 6 brigade ID. FillListview always
                // fills the start text, using today when the database has none, so this conversion
                // gets a date string.
                DateTime dienstzeitvon = Convert.ToDateTime(lvi.SubItems[1].Text);

                // An open-ended period has an empty end text, so Bis is bound to null instead of
                // being parsed.
                if (!string.IsNullOrEmpty(lvi.SubItems[2].Text))
                {
                    dienstzeitbis = Convert.ToDateTime(lvi.SubItems[2].Text);
                    this.Feld_Bis.bindControl(dienstzeitbis);
                }
                else
                {
                    this.Feld_Bis.bindControl(null);
                }
                
                this.Feld_Dienstart.bindControl(lvi.SubItems[0].Text);
                // The shown text does not carry the key; the ID from the hidden subitem is what
                // btn_Save_Click sends, and non-numeric text makes Convert.ToInt32 throw.
                this.Feld_Dienstart.WertID = Convert.ToInt32(lvi.SubItems[5].Text);

                this.feld_Feuerwehr.bindControl(lvi.SubItems[3].Text);
                this.feld_Feuerwehr.WertID = Convert.ToInt32(lvi.SubItems[6].Text);

                this.Feld_Von.bindControl(dienstzeitvon);
            }
        }

        private void feld_Feuerwehr_HasChanged(object sender, EventArgs e)
        {
            HasChanged();
        }


        private void Feld_Dienstart_HasChanged(object sender, EventArgs e)
        {
            HasChanged();
        }

        private void Feld_Von_HasChanged(object sender, EventArgs e)
        {
            HasChanged();
        }

        /// <summary>
        /// Save is enabled only when at least one of the four fields reports a change and service
        /// type, start and brigade are all valid. The end date's validity is not checked, matching
        /// its Pflichtfeld = false. Example: opening an existing row and changing nothing keeps
        /// Save disabled.
        /// </summary>
        private void HasChanged()
        {
            if (this.Feld_Dienstart.WurdeGeaendert ||  this.Feld_Von.WurdeGeaendert || this.feld_Feuerwehr.WurdeGeaendert || this.Feld_Bis.WurdeGeaendert)
            {
                if (this.Feld_Dienstart.IstKorrekt && this.Feld_Von.IstKorrekt && this.feld_Feuerwehr.IstKorrekt)
                {
                    btn_Save.Enabled = true;
                }
                else
                {
                    btn_Save.Enabled = false;
                }
            }
            else
            {
                btn_Save.Enabled = false;
            }
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            if (lvi == null)
            {
                //
                // neue Dienstzeit anlegen
                //
                GlobalData.personalDB.AddPersonalDienstzeit(personalID, this.Feld_Dienstart.WertID, this.feld_Feuerwehr.WertID, this.Feld_Von.Wert, this.Feld_Bis.Wert);
                this.DialogResult = DialogResult.OK;
                this.Close();  
            }
            else
            {
                //
                // Dienstzeit verändern
                //
                int dienstzeitID =  Convert.ToInt32(lvi.Tag);
                // The record id comes from the item's Tag, a string written by FillListview, and
                // the person ID is not sent on update; both branches set OK so the caller reloads.
                GlobalData.personalDB.UpdatePersonalDienstzeit(dienstzeitID, this.Feld_Dienstart.WertID, this.feld_Feuerwehr.WertID, this.Feld_Von.Wert, this.Feld_Bis.Wert);
                this.DialogResult = DialogResult.OK;
                this.Close();  
            }
            

            
        }

        /// <summary>
        /// Closes without setting OK; the button's DialogResult is Cancel, so the caller skips
        /// reloading.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Feld_Bis_HasChanged(object sender, EventArgs e)
        {
            HasChanged();
        }

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Save = new System.Windows.Forms.Button();
            this.Feld_Bis = new ZenraVo.CTR.HuDatenfeldDyn();
            this.Feld_Von = new ZenraVo.CTR.HuDatenfeldDyn();
            this.Feld_Dienstart = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feld_Feuerwehr = new ZenraVo.CTR.HuDatenfeldDyn();
            this.SuspendLayout();
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(321, 157);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 6;
            this.btn_Cancel.Text = "Abbrechen";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Save
            // 
            this.btn_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Save.Enabled = false;
            this.btn_Save.Location = new System.Drawing.Point(12, 157);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(75, 23);
            this.btn_Save.TabIndex = 5;
            this.btn_Save.Text = "Speichern";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // Feld_Bis
            // 
            this.Feld_Bis.Anzahl_Zeilen = 1;
            this.Feld_Bis.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.Feld_Bis.AuswahlBoxSQL = null;
            this.Feld_Bis.AuswahlBoxSQLSpalteID = null;
            this.Feld_Bis.AuswahlBoxSQLSpaltenVisible = null;
            this.Feld_Bis.AuswahlBoxSQLSpalteVALUE = null;
            this.Feld_Bis.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.Feld_Bis.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Feld_Bis.Berechtigt = true;
            this.Feld_Bis.Bezeichnung = "Bis";
            this.Feld_Bis.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.Feld_Bis.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.Feld_Bis.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.Feld_Bis.DatenTyp = "Datetime";
            this.Feld_Bis.Default = null;
            this.Feld_Bis.Editierbar = true;
            this.Feld_Bis.FeldDefinitionID = 0;
            this.Feld_Bis.Location = new System.Drawing.Point(13, 85);
            this.Feld_Bis.Maskiert = false;
            this.Feld_Bis.MaximaleBreite = false;
            this.Feld_Bis.MaxLength = 450;
            this.Feld_Bis.Name = "Feld_Bis";
            this.Feld_Bis.Pflichtfeld = false;
            this.Feld_Bis.Regel = null;
            this.Feld_Bis.RegelToolTip = null;
            this.Feld_Bis.Sichtbar = true;
            this.Feld_Bis.Size = new System.Drawing.Size(392, 24);
            this.Feld_Bis.Spaltenname = "";
            this.Feld_Bis.TabIndex = 11;
            this.Feld_Bis.Wert = null;
            this.Feld_Bis.WertID = null;
            this.Feld_Bis.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.Feld_Bis_HasChanged);
            // 
            // Feld_Von
            // 
            this.Feld_Von.Anzahl_Zeilen = 1;
            this.Feld_Von.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.Feld_Von.AuswahlBoxSQL = null;
            this.Feld_Von.AuswahlBoxSQLSpalteID = null;
            this.Feld_Von.AuswahlBoxSQLSpaltenVisible = null;
            this.Feld_Von.AuswahlBoxSQLSpalteVALUE = null;
            this.Feld_Von.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.Feld_Von.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Feld_Von.Berechtigt = true;
            this.Feld_Von.Bezeichnung = "Von";
            this.Feld_Von.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.Feld_Von.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.Feld_Von.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.Feld_Von.DatenTyp = "Datetime";
            this.Feld_Von.Default = null;
            this.Feld_Von.Editierbar = true;
            this.Feld_Von.FeldDefinitionID = 0;
            this.Feld_Von.Location = new System.Drawing.Point(13, 53);
            this.Feld_Von.Maskiert = false;
            this.Feld_Von.MaximaleBreite = false;
            this.Feld_Von.MaxLength = 450;
            this.Feld_Von.Name = "Feld_Von";
            this.Feld_Von.Pflichtfeld = true;
            this.Feld_Von.Regel = null;
            this.Feld_Von.RegelToolTip = null;
            this.Feld_Von.Sichtbar = true;
            this.Feld_Von.Size = new System.Drawing.Size(392, 24);
            this.Feld_Von.Spaltenname = "";
            this.Feld_Von.TabIndex = 10;
            this.Feld_Von.Wert = null;
            this.Feld_Von.WertID = null;
            this.Feld_Von.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.Feld_Von_HasChanged);
            // 
            // Feld_Dienstart
            // 
            this.Feld_Dienstart.Anzahl_Zeilen = 1;
            this.Feld_Dienstart.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.Feld_Dienstart.AuswahlBoxSQL = "SELECT ID, BEZEICHNUNG FROM pTBL_DIENSTARTEN";
            this.Feld_Dienstart.AuswahlBoxSQLSpalteID = "ID";
            this.Feld_Dienstart.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Bezeichnung"};
            this.Feld_Dienstart.AuswahlBoxSQLSpalteVALUE = "Bezeichnung";
            this.Feld_Dienstart.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Plus;
            this.Feld_Dienstart.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Feld_Dienstart.Berechtigt = true;
            this.Feld_Dienstart.Bezeichnung = "Dienstart";
            this.Feld_Dienstart.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.Feld_Dienstart.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.Feld_Dienstart.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.Feld_Dienstart.DatenTyp = "VARCHAR";
            this.Feld_Dienstart.Default = null;
            this.Feld_Dienstart.Editierbar = false;
            this.Feld_Dienstart.FeldDefinitionID = 0;
            this.Feld_Dienstart.Location = new System.Drawing.Point(13, 23);
            this.Feld_Dienstart.Maskiert = false;
            this.Feld_Dienstart.MaximaleBreite = false;
            this.Feld_Dienstart.MaxLength = 450;
            this.Feld_Dienstart.Name = "Feld_Dienstart";
            this.Feld_Dienstart.Pflichtfeld = true;
            this.Feld_Dienstart.Regel = null;
            this.Feld_Dienstart.RegelToolTip = null;
            this.Feld_Dienstart.Sichtbar = true;
            this.Feld_Dienstart.Size = new System.Drawing.Size(392, 24);
            this.Feld_Dienstart.Spaltenname = "";
            this.Feld_Dienstart.TabIndex = 2;
            this.Feld_Dienstart.Wert = null;
            this.Feld_Dienstart.WertID = null;
            this.Feld_Dienstart.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.Feld_Dienstart_HasChanged);
            // 
            // feld_Feuerwehr
            // 
            this.feld_Feuerwehr.Anzahl_Zeilen = 1;
            this.feld_Feuerwehr.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feld_Feuerwehr.AuswahlBoxSQL = "SELECT ID, BEZEICHNUNG FROM pTBL_FEUERWEHREN";
            this.feld_Feuerwehr.AuswahlBoxSQLSpalteID = "ID";
            this.feld_Feuerwehr.AuswahlBoxSQLSpaltenVisible = new string[] {
        "Bezeichnung"};
            this.feld_Feuerwehr.AuswahlBoxSQLSpalteVALUE = "Bezeichnung";
            this.feld_Feuerwehr.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Plus;
            this.feld_Feuerwehr.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feld_Feuerwehr.Berechtigt = true;
            this.feld_Feuerwehr.Bezeichnung = "Feuerwehr";
            this.feld_Feuerwehr.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feld_Feuerwehr.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feld_Feuerwehr.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feld_Feuerwehr.DatenTyp = "VARCHAR";
            this.feld_Feuerwehr.Default = null;
            this.feld_Feuerwehr.Editierbar = false;
            this.feld_Feuerwehr.FeldDefinitionID = 0;
            this.feld_Feuerwehr.Location = new System.Drawing.Point(12, 115);
            this.feld_Feuerwehr.Maskiert = false;
            this.feld_Feuerwehr.MaximaleBreite = false;
            this.feld_Feuerwehr.MaxLength = 450;
            this.feld_Feuerwehr.Name = "feld_Feuerwehr";
            this.feld_Feuerwehr.Pflichtfeld = true;
            this.feld_Feuerwehr.Regel = null;
            this.feld_Feuerwehr.RegelToolTip = null;
            this.feld_Feuerwehr.Sichtbar = true;
            this.feld_Feuerwehr.Size = new System.Drawing.Size(392, 24);
            this.feld_Feuerwehr.Spaltenname = "";
            this.feld_Feuerwehr.TabIndex = 1;
            this.feld_Feuerwehr.Wert = null;
            this.feld_Feuerwehr.WertID = null;
            this.feld_Feuerwehr.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_Feuerwehr_HasChanged);
            // 
            // DienstzeitHinzufuegen
            // 
            this.AcceptButton = this.btn_Save;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(408, 192);
            this.Controls.Add(this.Feld_Bis);
            this.Controls.Add(this.Feld_Von);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.Feld_Dienstart);
            this.Controls.Add(this.feld_Feuerwehr);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DienstzeitHinzufuegen";
            this.Text = "Dienstzeit";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
