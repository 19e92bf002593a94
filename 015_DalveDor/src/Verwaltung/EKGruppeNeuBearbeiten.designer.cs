using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.CTR;
using ZenraVo.ITF;
using ZenraVo.BLL;


namespace DalveDor.Verwaltung
{
    public partial class EKGruppeNeuBearbeiten
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && components!=null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EKGruppeNeuBearbeiten));

            this.pnlFooter = new System.Windows.Forms.Panel();
            this.btnAktion = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.feldBezeichnung = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldAktiv = new ZenraVo.CTR.HuDatenfeldDyn();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.btnAktion);
            this.pnlFooter.Controls.Add(this.btnAbbrechen);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 74);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(407, 46);
            this.pnlFooter.TabIndex = 11;
            // 
            // btnAktion
            // 
            this.btnAktion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAktion.Enabled = false;
            this.btnAktion.Location = new System.Drawing.Point(12, 11);
            this.btnAktion.Name = "btnAktion";
            this.btnAktion.Size = new System.Drawing.Size(150, 23);
            this.btnAktion.TabIndex = 0;
            this.btnAktion.Text = "Speichern";
            this.btnAktion.UseVisualStyleBackColor = true;
            this.btnAktion.Click += new System.EventHandler(this.btnAktion_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAbbrechen.Location = new System.Drawing.Point(245, 11);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(150, 23);
            this.btnAbbrechen.TabIndex = 1;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // feldBezeichnung
            // 
            this.feldBezeichnung.Anzahl_Zeilen = 1;
            this.feldBezeichnung.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldBezeichnung.AuswahlBoxSQL = null;
            this.feldBezeichnung.AuswahlBoxSQLSpalteID = null;
            this.feldBezeichnung.AuswahlBoxSQLSpaltenVisible = null;
            this.feldBezeichnung.AuswahlBoxSQLSpalteVALUE = null;
            this.feldBezeichnung.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.ManuelleEingabe;
            this.feldBezeichnung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldBezeichnung.Berechtigt = true;
            this.feldBezeichnung.Bezeichnung = "Bezeichnung";
            this.feldBezeichnung.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldBezeichnung.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldBezeichnung.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldBezeichnung.DatenTyp = "VARCHAR";
            this.feldBezeichnung.Default = null;
            this.feldBezeichnung.Editierbar = true;
            this.feldBezeichnung.FeldDefinitionID = 0;
            this.feldBezeichnung.Location = new System.Drawing.Point(12, 12);
            this.feldBezeichnung.Maskiert = false;
            this.feldBezeichnung.MaximaleBreite = false;
            this.feldBezeichnung.MaxLength = 450;
            this.feldBezeichnung.Name = "feldBezeichnung";
            this.feldBezeichnung.Pflichtfeld = true;
            this.feldBezeichnung.Regel = null;
            this.feldBezeichnung.RegelToolTip = null;
            this.feldBezeichnung.Sichtbar = true;
            this.feldBezeichnung.Size = new System.Drawing.Size(392, 24);
            this.feldBezeichnung.Spaltenname = "";
            this.feldBezeichnung.TabIndex = 13;
            this.feldBezeichnung.Wert = null;
            this.feldBezeichnung.WertID = null;
            this.feldBezeichnung.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(huDatenfeldDyn_HasChanged);
            // 
            // feldAktiv
            // 
            this.feldAktiv.Anzahl_Zeilen = 1;
            this.feldAktiv.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldAktiv.AuswahlBoxSQL = null;
            this.feldAktiv.AuswahlBoxSQLSpalteID = null;
            this.feldAktiv.AuswahlBoxSQLSpaltenVisible = null;
            this.feldAktiv.AuswahlBoxSQLSpalteVALUE = null;
            this.feldAktiv.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.ManuelleEingabe;
            this.feldAktiv.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldAktiv.Berechtigt = true;
            this.feldAktiv.Bezeichnung = "Aktiv";
            this.feldAktiv.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldAktiv.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldAktiv.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldAktiv.DatenTyp = "BIT";
            this.feldAktiv.Default = null;
            this.feldAktiv.Editierbar = true;
            this.feldAktiv.FeldDefinitionID = 0;
            this.feldAktiv.Location = new System.Drawing.Point(12, 42);
            this.feldAktiv.Maskiert = false;
            this.feldAktiv.MaximaleBreite = false;
            this.feldAktiv.MaxLength = 450;
            this.feldAktiv.Name = "feldAktiv";
            this.feldAktiv.Pflichtfeld = false;
            this.feldAktiv.Regel = null;
            this.feldAktiv.RegelToolTip = "";
            this.feldAktiv.Sichtbar = true;
            this.feldAktiv.Size = new System.Drawing.Size(392, 24);
            this.feldAktiv.Spaltenname = "";
            this.feldAktiv.TabIndex = 17;
            this.feldAktiv.Wert = null;
            this.feldAktiv.WertID = null;
            this.feldAktiv.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(huDatenfeldDyn_HasChanged);
            // 
            // EKGruppeNeuBearbeiten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(407, 120);
            this.Controls.Add(this.feldAktiv);
            this.Controls.Add(this.feldBezeichnung);
            this.Controls.Add(this.pnlFooter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EKGruppeNeuBearbeiten";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EKGruppeNeuBearbeiten";
            this.pnlFooter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
