namespace LanvaFen.IMPORT.UserControll.Wizard
{
    partial class Startpage
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Startpage));
            this.btnOpenFileDialog = new ZenraVo.CTR.ElnonoButtonExt();
            this.txtDateiPfadAnzeige = new System.Windows.Forms.TextBox();
            this.grpInformation = new System.Windows.Forms.GroupBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.dflPrufgeraet = new ZenraVo.CTR.HuDatenfeldDyn();
            this.dflDatum = new ZenraVo.CTR.HuDatenfeldDyn();
            this.dflName = new ZenraVo.CTR.HuDatenfeldDyn();
            this.grdVorschauTabelle = new ZenraVo.CTR.ElnoNoDataGridView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtDefinitionBeschreibungAnzeige = new System.Windows.Forms.TextBox();
            this.btnNeueMappingDefinition = new ZenraVo.CTR.ElnonoButtonExt();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.ofdDateiAuswahlDialog = new System.Windows.Forms.OpenFileDialog();
            this.lblSchablone = new System.Windows.Forms.Label();
            this.cboDefinitionauswahl = new System.Windows.Forms.ComboBox();
            this.grpInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdVorschauTabelle)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // Sidebar
            // 
            resources.ApplyResources(this.Sidebar, "Sidebar");
            this.Sidebar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(89)))), ((int)(((byte)(155)))));
            // 
            // btnOpenFileDialog
            // 
            resources.ApplyResources(this.btnOpenFileDialog, "btnOpenFileDialog");
            this.btnOpenFileDialog.Image = global::LanvaFen.IMPORT.Properties.Resources.f_folder;
            this.btnOpenFileDialog.Name = "btnOpenFileDialog";
            this.btnOpenFileDialog.UseCompatibleTextRendering = true;
            this.btnOpenFileDialog.UseVisualStyleBackColor = true;
            this.btnOpenFileDialog.Click += new System.EventHandler(this.dateiOeffnenDialog);
            // 
            // txtDateiPfadAnzeige
            // 
            resources.ApplyResources(this.txtDateiPfadAnzeige, "txtDateiPfadAnzeige");
            this.txtDateiPfadAnzeige.Name = "txtDateiPfadAnzeige";
            // 
            // grpInformation
            // 
            resources.ApplyResources(this.grpInformation, "grpInformation");
            this.grpInformation.Controls.Add(this.listBox1);
            this.grpInformation.Controls.Add(this.dflPrufgeraet);
            this.grpInformation.Controls.Add(this.dflDatum);
            this.grpInformation.Controls.Add(this.dflName);
            this.grpInformation.Controls.Add(this.grdVorschauTabelle);
            this.grpInformation.Controls.Add(this.groupBox2);
            this.grpInformation.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpInformation.Name = "grpInformation";
            this.grpInformation.TabStop = false;
            // 
            // listBox1
            // 
            resources.ApplyResources(this.listBox1, "listBox1");
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Name = "listBox1";
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // dflPrufgeraet
            // 
            this.dflPrufgeraet.Anzahl_Zeilen = 1;
            this.dflPrufgeraet.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.dflPrufgeraet.AuswahlBoxSQL = null;
            this.dflPrufgeraet.AuswahlBoxSQLSpalteID = null;
            this.dflPrufgeraet.AuswahlBoxSQLSpaltenVisible = null;
            this.dflPrufgeraet.AuswahlBoxSQLSpalteVALUE = null;
            this.dflPrufgeraet.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Nein;
            this.dflPrufgeraet.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dflPrufgeraet.Berechtigt = true;
            resources.ApplyResources(this.dflPrufgeraet, "dflPrufgeraet");
            this.dflPrufgeraet.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.dflPrufgeraet.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.dflPrufgeraet.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.dflPrufgeraet.DatenTyp = "VARCHAR";
            this.dflPrufgeraet.Default = null;
            this.dflPrufgeraet.Editierbar = false;
            this.dflPrufgeraet.FeldDefinitionID = 0;
            this.dflPrufgeraet.Maskiert = false;
            this.dflPrufgeraet.MaximaleBreite = false;
            this.dflPrufgeraet.MaxLength = 450;
            this.dflPrufgeraet.Name = "dflPrufgeraet";
            this.dflPrufgeraet.Pflichtfeld = false;
            this.dflPrufgeraet.Regel = null;
            this.dflPrufgeraet.RegelToolTip = null;
            this.dflPrufgeraet.Sichtbar = true;
            this.dflPrufgeraet.Spaltenname = LanvaFen.IMPORT.CodeStrings.Pruefgereat;
            this.dflPrufgeraet.Wert = null;
            this.dflPrufgeraet.WertID = null;
            // 
            // dflDatum
            // 
            this.dflDatum.Anzahl_Zeilen = 1;
            this.dflDatum.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.dflDatum.AuswahlBoxSQL = null;
            this.dflDatum.AuswahlBoxSQLSpalteID = null;
            this.dflDatum.AuswahlBoxSQLSpaltenVisible = null;
            this.dflDatum.AuswahlBoxSQLSpalteVALUE = null;
            this.dflDatum.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Nein;
            this.dflDatum.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dflDatum.Berechtigt = true;
            resources.ApplyResources(this.dflDatum, "dflDatum");
            this.dflDatum.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.dflDatum.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.dflDatum.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.dflDatum.DatenTyp = "VARCHAR";
            this.dflDatum.Default = null;
            this.dflDatum.Editierbar = false;
            this.dflDatum.FeldDefinitionID = 0;
            this.dflDatum.Maskiert = false;
            this.dflDatum.MaximaleBreite = false;
            this.dflDatum.MaxLength = 450;
            this.dflDatum.Name = "dflDatum";
            this.dflDatum.Pflichtfeld = false;
            this.dflDatum.Regel = null;
            this.dflDatum.RegelToolTip = null;
            this.dflDatum.Sichtbar = true;
            this.dflDatum.Spaltenname = LanvaFen.IMPORT.CodeStrings.ErstellDatum;
            this.dflDatum.Wert = null;
            this.dflDatum.WertID = null;
            // 
            // dflName
            // 
            this.dflName.Anzahl_Zeilen = 1;
            this.dflName.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.dflName.AuswahlBoxSQL = null;
            this.dflName.AuswahlBoxSQLSpalteID = null;
            this.dflName.AuswahlBoxSQLSpaltenVisible = null;
            this.dflName.AuswahlBoxSQLSpalteVALUE = null;
            this.dflName.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Nein;
            this.dflName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dflName.Berechtigt = true;
            resources.ApplyResources(this.dflName, "dflName");
            this.dflName.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.dflName.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.dflName.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.dflName.DatenTyp = "VARCHAR";
            this.dflName.Default = null;
            this.dflName.Editierbar = false;
            this.dflName.FeldDefinitionID = 0;
            this.dflName.Maskiert = false;
            this.dflName.MaximaleBreite = false;
            this.dflName.MaxLength = 450;
            this.dflName.Name = "dflName";
            this.dflName.Pflichtfeld = false;
            this.dflName.Regel = null;
            this.dflName.RegelToolTip = null;
            this.dflName.Sichtbar = true;
            this.dflName.Spaltenname = "CodeStrings";
            this.dflName.Wert = null;
            this.dflName.WertID = null;
            // 
            // grdVorschauTabelle
            // 
            this.grdVorschauTabelle.AllowUserToAddRows = false;
            this.grdVorschauTabelle.AllowUserToDeleteRows = false;
            this.grdVorschauTabelle.AllowUserToResizeRows = false;
            resources.ApplyResources(this.grdVorschauTabelle, "grdVorschauTabelle");
            this.grdVorschauTabelle.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdVorschauTabelle.BackgroundColor = System.Drawing.Color.White;
            this.grdVorschauTabelle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grdVorschauTabelle.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdVorschauTabelle.Name = "grdVorschauTabelle";
            this.grdVorschauTabelle.ReadOnly = true;
            this.grdVorschauTabelle.RowHeadersVisible = false;
            this.grdVorschauTabelle.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdVorschauTabelle.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grdVorschauTabelle.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.grdVorschauTabelle_CellPainting);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.txtDefinitionBeschreibungAnzeige);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // txtDefinitionBeschreibungAnzeige
            // 
            resources.ApplyResources(this.txtDefinitionBeschreibungAnzeige, "txtDefinitionBeschreibungAnzeige");
            this.txtDefinitionBeschreibungAnzeige.Name = "txtDefinitionBeschreibungAnzeige";
            this.txtDefinitionBeschreibungAnzeige.ReadOnly = true;
            // 
            // btnNeueMappingDefinition
            // 
            resources.ApplyResources(this.btnNeueMappingDefinition, "btnNeueMappingDefinition");
            this.btnNeueMappingDefinition.Name = "btnNeueMappingDefinition";
            this.btnNeueMappingDefinition.UseVisualStyleBackColor = true;
            this.btnNeueMappingDefinition.Click += new System.EventHandler(this.btnNeueDefinition_Click);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // ofdDateiAuswahlDialog
            // 
            resources.ApplyResources(this.ofdDateiAuswahlDialog, "ofdDateiAuswahlDialog");
            // 
            // lblSchablone
            // 
            resources.ApplyResources(this.lblSchablone, "lblSchablone");
            this.lblSchablone.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblSchablone.ForeColor = System.Drawing.Color.Black;
            this.lblSchablone.Name = "lblSchablone";
            this.lblSchablone.UseCompatibleTextRendering = true;
            // 
            // cboDefinitionauswahl
            // 
            resources.ApplyResources(this.cboDefinitionauswahl, "cboDefinitionauswahl");
            this.cboDefinitionauswahl.FormattingEnabled = true;
            this.cboDefinitionauswahl.Name = "cboDefinitionauswahl";
            this.cboDefinitionauswahl.SelectionChangeCommitted += new System.EventHandler(this.cboDefinitionauswahl_SelectionChangeCommitted);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cboDefinitionauswahl);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.grpInformation);
            this.Controls.Add(this.txtDateiPfadAnzeige);
            this.Controls.Add(this.btnOpenFileDialog);
            this.Controls.Add(this.lblSchablone);
            this.Controls.Add(this.btnNeueMappingDefinition);
            this.Name = "Startpage";
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.Startseite_SetActive);
            this.WizardNext += new HuDIvWizard.WizardPageEventHandler(this.Startpage_WizardNext);
            this.WizardFinish += new System.ComponentModel.CancelEventHandler(this.Startpage_Startimport);
            this.Controls.SetChildIndex(this.btnNeueMappingDefinition, 0);
            this.Controls.SetChildIndex(this.lblSchablone, 0);
            this.Controls.SetChildIndex(this.btnOpenFileDialog, 0);
            this.Controls.SetChildIndex(this.txtDateiPfadAnzeige, 0);
            this.Controls.SetChildIndex(this.grpInformation, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.cboDefinitionauswahl, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.Sidebar, 0);
            this.grpInformation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdVorschauTabelle)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ZenraVo.CTR.ElnonoButtonExt btnOpenFileDialog;
        private System.Windows.Forms.TextBox txtDateiPfadAnzeige;
        private System.Windows.Forms.GroupBox grpInformation;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.OpenFileDialog ofdDateiAuswahlDialog;
        private System.Windows.Forms.Label lblSchablone;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtDefinitionBeschreibungAnzeige;
        private ZenraVo.CTR.ElnonoButtonExt btnNeueMappingDefinition;
        private System.Windows.Forms.ComboBox cboDefinitionauswahl;
        private ZenraVo.CTR.ElnoNoDataGridView grdVorschauTabelle;

        private ZenraVo.CTR.HuDatenfeldDyn dflDatum;
        private ZenraVo.CTR.HuDatenfeldDyn dflName;
        private ZenraVo.CTR.HuDatenfeldDyn dflPrufgeraet;
        private System.Windows.Forms.ListBox listBox1;

    }
}
