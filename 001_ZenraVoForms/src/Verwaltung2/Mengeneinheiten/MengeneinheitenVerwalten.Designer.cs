using System.Drawing;
using System.Windows.Forms;
using ZenraVo.CTR;
using ZenraVo.CTR.Sprache;

using ZenraVo.Properties;
using log4net;
namespace ZenraVo.Forms.Verwaltung2.Mengeneinheiten
{
    public partial class MengeneinheitenVerwalten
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MengeneinheitenVerwalten));
            this.hfdDezimal = new ZenraVo.CTR.HuDatenfeldDyn();
            this.hfdBezeichnung = new ZenraVo.CTR.HuDatenfeldDyn();
            this.btnAktion = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.hfdKurzform = new ZenraVo.CTR.HuDatenfeldDyn();
            this.SuspendLayout();
            // 
            // hfdDezimal
            // 
            this.hfdDezimal.Anzahl_Zeilen = 1;
            this.hfdDezimal.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hfdDezimal.AuswahlBoxSQL = null;
            this.hfdDezimal.AuswahlBoxSQLSpalteID = null;
            this.hfdDezimal.AuswahlBoxSQLSpaltenVisible = null;
            this.hfdDezimal.AuswahlBoxSQLSpalteVALUE = null;
            this.hfdDezimal.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hfdDezimal.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hfdDezimal.Berechtigt = true;
            resources.ApplyResources(this.hfdDezimal, "hfdDezimal");
            this.hfdDezimal.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hfdDezimal.ColorPflichtfeld1 = System.Drawing.Color.White;
            this.hfdDezimal.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.hfdDezimal.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hfdDezimal.DatenTyp = "BIT";
            this.hfdDezimal.Default = null;
            this.hfdDezimal.Editierbar = true;
            this.hfdDezimal.FeldDefinitionID = 0;
            this.hfdDezimal.Maskiert = false;
            this.hfdDezimal.MaximaleBreite = false;
            this.hfdDezimal.MaxLength = 49;
            this.hfdDezimal.Name = "hfdDezimal";
            this.hfdDezimal.Pflichtfeld = true;
            this.hfdDezimal.Regel = null;
            this.hfdDezimal.RegelToolTip = null;
            this.hfdDezimal.Sichtbar = true;
            this.hfdDezimal.Spaltenname = "";
            this.hfdDezimal.Wert = null;
            this.hfdDezimal.WertID = null;
            this.hfdDezimal.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.HasChanged);
            // 
            // hfdBezeichnung
            // 
            this.hfdBezeichnung.Anzahl_Zeilen = 1;
            this.hfdBezeichnung.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hfdBezeichnung.AuswahlBoxSQL = null;
            this.hfdBezeichnung.AuswahlBoxSQLSpalteID = null;
            this.hfdBezeichnung.AuswahlBoxSQLSpaltenVisible = null;
            this.hfdBezeichnung.AuswahlBoxSQLSpalteVALUE = null;
            this.hfdBezeichnung.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hfdBezeichnung.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hfdBezeichnung.Berechtigt = true;
            resources.ApplyResources(this.hfdBezeichnung, "hfdBezeichnung");
            this.hfdBezeichnung.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hfdBezeichnung.ColorPflichtfeld1 = System.Drawing.Color.White;
            this.hfdBezeichnung.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.hfdBezeichnung.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hfdBezeichnung.DatenTyp = "VARCHAR";
            this.hfdBezeichnung.Default = null;
            this.hfdBezeichnung.Editierbar = true;
            this.hfdBezeichnung.FeldDefinitionID = 0;
            this.hfdBezeichnung.Maskiert = false;
            this.hfdBezeichnung.MaximaleBreite = false;
            this.hfdBezeichnung.MaxLength = 49;
            this.hfdBezeichnung.Name = "hfdBezeichnung";
            this.hfdBezeichnung.Pflichtfeld = true;
            this.hfdBezeichnung.Regel = null;
            this.hfdBezeichnung.RegelToolTip = null;
            this.hfdBezeichnung.Sichtbar = true;
            this.hfdBezeichnung.Spaltenname = "";
            this.hfdBezeichnung.Wert = null;
            this.hfdBezeichnung.WertID = null;
            this.hfdBezeichnung.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.HasChanged);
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
            // hfdKurzform
            // 
            this.hfdKurzform.Anzahl_Zeilen = 1;
            this.hfdKurzform.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.hfdKurzform.AuswahlBoxSQL = null;
            this.hfdKurzform.AuswahlBoxSQLSpalteID = null;
            this.hfdKurzform.AuswahlBoxSQLSpaltenVisible = null;
            this.hfdKurzform.AuswahlBoxSQLSpalteVALUE = null;
            this.hfdKurzform.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.hfdKurzform.BackColor = System.Drawing.Color.WhiteSmoke;
            this.hfdKurzform.Berechtigt = true;
            resources.ApplyResources(this.hfdKurzform, "hfdKurzform");
            this.hfdKurzform.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.hfdKurzform.ColorPflichtfeld1 = System.Drawing.Color.White;
            this.hfdKurzform.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.hfdKurzform.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;
            this.hfdKurzform.DatenTyp = "VARCHAR";
            this.hfdKurzform.Default = null;
            this.hfdKurzform.Editierbar = true;
            this.hfdKurzform.FeldDefinitionID = 0;
            this.hfdKurzform.Maskiert = false;
            this.hfdKurzform.MaximaleBreite = false;
            this.hfdKurzform.MaxLength = 49;
            this.hfdKurzform.Name = "hfdKurzform";
            this.hfdKurzform.Pflichtfeld = false;
            this.hfdKurzform.Regel = null;
            this.hfdKurzform.RegelToolTip = null;
            this.hfdKurzform.Sichtbar = true;
            this.hfdKurzform.Spaltenname = "";
            this.hfdKurzform.Wert = null;
            this.hfdKurzform.WertID = null;
            this.hfdKurzform.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.HasChanged);
            // 
            // MengeneinheitenVerwalten
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.hfdKurzform);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnAktion);
            this.Controls.Add(this.hfdDezimal);
            this.Controls.Add(this.hfdBezeichnung);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MengeneinheitenVerwalten";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

        }

        private HuDatenfeldDyn hfdDezimal;
        private HuDatenfeldDyn hfdBezeichnung;
        private Button btnAktion;
        private Button btnAbbrechen;
        private HuDatenfeldDyn hfdKurzform;
        #endregion
    }
}
