using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.CTR;
using ZenraVo.ITF;
using ZenraVo.BLL;
using DalveDor;


namespace DalveDor.Verwaltung
{
    public partial class COAuftraege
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(COAuftraege));

            this.pnlFooter = new System.Windows.Forms.Panel();
            this.btnAktion = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.feldCOAuftrag = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldAuftragstext = new ZenraVo.CTR.HuDatenfeldDyn();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.btnAktion);
            this.pnlFooter.Controls.Add(this.btnAbbrechen);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 78);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(785, 46);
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
            this.btnAbbrechen.Location = new System.Drawing.Point(623, 11);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(150, 23);
            this.btnAbbrechen.TabIndex = 1;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // feldCOAuftrag
            // 
            this.feldCOAuftrag.Anzahl_Zeilen = 1;
            this.feldCOAuftrag.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldCOAuftrag.AuswahlBoxSQL = null;
            this.feldCOAuftrag.AuswahlBoxSQLSpalteID = null;
            this.feldCOAuftrag.AuswahlBoxSQLSpaltenVisible = null;
            this.feldCOAuftrag.AuswahlBoxSQLSpalteVALUE = null;
            this.feldCOAuftrag.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.ManuelleEingabe;
            this.feldCOAuftrag.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldCOAuftrag.Berechtigt = true;
            this.feldCOAuftrag.Bezeichnung = "COAuftrag";
            this.feldCOAuftrag.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldCOAuftrag.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldCOAuftrag.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldCOAuftrag.DatenTyp = "VARCHAR";
            this.feldCOAuftrag.Default = null;
            this.feldCOAuftrag.Editierbar = true;
            this.feldCOAuftrag.FeldDefinitionID = 0;
            this.feldCOAuftrag.Location = new System.Drawing.Point(12, 12);
            this.feldCOAuftrag.Maskiert = false;
            this.feldCOAuftrag.MaximaleBreite = false;
            this.feldCOAuftrag.MaxLength = 450;
            this.feldCOAuftrag.Name = "feldCOAuftrag";
            this.feldCOAuftrag.Pflichtfeld = true;
            this.feldCOAuftrag.Regel = null;
            this.feldCOAuftrag.RegelToolTip = null;
            this.feldCOAuftrag.Sichtbar = true;
            this.feldCOAuftrag.Size = new System.Drawing.Size(392, 24);
            this.feldCOAuftrag.Spaltenname = "";
            this.feldCOAuftrag.TabIndex = 13;
            this.feldCOAuftrag.Wert = null;
            this.feldCOAuftrag.WertID = null;
            this.feldCOAuftrag.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(huDatenfeldDyn_HasChanged);
            // 
            // feldAuftragstext
            // 
            this.feldAuftragstext.Anzahl_Zeilen = 1;
            this.feldAuftragstext.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldAuftragstext.AuswahlBoxSQL = null;
            this.feldAuftragstext.AuswahlBoxSQLSpalteID = null;
            this.feldAuftragstext.AuswahlBoxSQLSpaltenVisible = null;
            this.feldAuftragstext.AuswahlBoxSQLSpalteVALUE = null;
            this.feldAuftragstext.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.ManuelleEingabe;
            this.feldAuftragstext.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldAuftragstext.Berechtigt = true;
            this.feldAuftragstext.Bezeichnung = "Auftragstext";
            this.feldAuftragstext.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldAuftragstext.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldAuftragstext.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldAuftragstext.DatenTyp = "VARCHAR";
            this.feldAuftragstext.Default = null;
            this.feldAuftragstext.Editierbar = true;
            this.feldAuftragstext.FeldDefinitionID = 0;
            this.feldAuftragstext.Location = new System.Drawing.Point(12, 42);
            this.feldAuftragstext.Maskiert = false;
            this.feldAuftragstext.MaximaleBreite = true;
            this.feldAuftragstext.MaxLength = 450;
            this.feldAuftragstext.Name = "feldAuftragstext";
            this.feldAuftragstext.Pflichtfeld = true;
            this.feldAuftragstext.Regel = null;
            this.feldAuftragstext.RegelToolTip = null;
            this.feldAuftragstext.Sichtbar = true;
            this.feldAuftragstext.Size = new System.Drawing.Size(765, 24);
            this.feldAuftragstext.Spaltenname = "";
            this.feldAuftragstext.TabIndex = 14;
            this.feldAuftragstext.Wert = null;
            this.feldAuftragstext.WertID = null;
            this.feldAuftragstext.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.huDatenfeldDyn_HasChanged);
            // 
            // COAuftraege
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(785, 124);
            this.Controls.Add(this.feldAuftragstext);
            this.Controls.Add(this.feldCOAuftrag);
            this.Controls.Add(this.pnlFooter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "COAuftraege";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "COAufträge";
            this.pnlFooter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
