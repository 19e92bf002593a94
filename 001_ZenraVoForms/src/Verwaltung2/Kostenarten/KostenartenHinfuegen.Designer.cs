using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using ZenraVo.CTR;

namespace ZenraVo.Forms.Verwaltung2.Kostenarten
{
    partial class KostenartenHinfuegen
    {
        private Button btnAktion;
        private Button btnAbbrechen;
        private HuDatenfeldDyn feldBezeichnung;
        private HuDatenfeldDyn feldKennung;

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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KostenartenHinfuegen));
            this.btnAktion = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.feldBezeichnung = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldKennung = new ZenraVo.CTR.HuDatenfeldDyn();
            this.SuspendLayout();
            // 
            // btnAktion
            // 
            resources.ApplyResources(this.btnAktion, "btnAktion");
            this.btnAktion.Name = "btnAktion";
            this.btnAktion.UseVisualStyleBackColor = true;
            this.btnAktion.Click += new System.EventHandler(this.btnAktion_Click);
            // 
            // btnAbbrechen
            // 
            resources.ApplyResources(this.btnAbbrechen, "btnAbbrechen");
            this.btnAbbrechen.Name = "btnAbbrechen";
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
            this.feldBezeichnung.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.AuswahlBoxTyp_SQL;
            this.feldBezeichnung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldBezeichnung.Berechtigt = true;
            resources.ApplyResources(this.feldBezeichnung, "feldBezeichnung");
            this.feldBezeichnung.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldBezeichnung.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldBezeichnung.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.feldBezeichnung.DatenTyp = "varchar";
            this.feldBezeichnung.Default = null;
            this.feldBezeichnung.Editierbar = true;
            this.feldBezeichnung.FeldDefinitionID = 0;
            this.feldBezeichnung.Maskiert = false;
            this.feldBezeichnung.MaximaleBreite = false;
            this.feldBezeichnung.MaxLength = 49;
            this.feldBezeichnung.Name = "feldBezeichnung";
            this.feldBezeichnung.Pflichtfeld = false;
            this.feldBezeichnung.Regel = null;
            this.feldBezeichnung.RegelToolTip = null;
            this.feldBezeichnung.Sichtbar = true;
            this.feldBezeichnung.Spaltenname = "";
            this.feldBezeichnung.Wert = null;
            this.feldBezeichnung.WertID = null;
            this.feldBezeichnung.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.HasChanged);
            // 
            // feldKennung
            // 
            this.feldKennung.Anzahl_Zeilen = 1;
            this.feldKennung.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldKennung.AuswahlBoxSQL = null;
            this.feldKennung.AuswahlBoxSQLSpalteID = null;
            this.feldKennung.AuswahlBoxSQLSpaltenVisible = null;
            this.feldKennung.AuswahlBoxSQLSpalteVALUE = null;
            this.feldKennung.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.AuswahlBoxTyp_SQL;
            this.feldKennung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldKennung.Berechtigt = true;
            resources.ApplyResources(this.feldKennung, "feldKennung");
            this.feldKennung.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldKennung.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldKennung.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.feldKennung.DatenTyp = "VARCHAR";
            this.feldKennung.Default = null;
            this.feldKennung.Editierbar = true;
            this.feldKennung.FeldDefinitionID = 0;
            this.feldKennung.Maskiert = false;
            this.feldKennung.MaximaleBreite = false;
            this.feldKennung.MaxLength = 49;
            this.feldKennung.Name = "feldKennung";
            this.feldKennung.Pflichtfeld = true;
            this.feldKennung.Regel = null;
            this.feldKennung.RegelToolTip = null;
            this.feldKennung.Sichtbar = true;
            this.feldKennung.Spaltenname = "";
            this.feldKennung.Wert = null;
            this.feldKennung.WertID = null;
            this.feldKennung.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.HasChanged);
            // 
            // KostenartenHinfuegen
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnAktion);
            this.Controls.Add(this.feldBezeichnung);
            this.Controls.Add(this.feldKennung);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KostenartenHinfuegen";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
