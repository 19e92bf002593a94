using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.CTR;

namespace ZenraVo.Forms.Verwaltung2.Kostenstellen
{
    partial class KostenstelleVerwalten
    {
        private Button btnAbbrechen;
        private Button btnAktion;

        private HuDatenfeldDyn feldKstStatus;
        private HuDatenfeldDyn feldKstName;
        private HuDatenfeldDyn feldKstCode;
        private ElnoNoComboBox cbfeldKstPraefix;
        private List<String> mPraefixListen = null;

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
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KostenstelleVerwalten));
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.btnAktion = new System.Windows.Forms.Button();
            this.feldKstCode = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldKstStatus = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldKstName = new ZenraVo.CTR.HuDatenfeldDyn();
            this.cbfeldKstPraefix = new ZenraVo.CTR.ElnoNoComboBox();
            this.SuspendLayout();
            // 
            // btnAbbrechen
            // 
            resources.ApplyResources(this.btnAbbrechen, "btnAbbrechen");
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // btnAktion
            // 
            resources.ApplyResources(this.btnAktion, "btnAktion");
            this.btnAktion.Name = "btnAktion";
            this.btnAktion.UseVisualStyleBackColor = true;
            this.btnAktion.Click += new System.EventHandler(this.btnAktion_Click);
            // 
            // feldKstCode
            // 
            this.feldKstCode.Anzahl_Zeilen = 1;
            this.feldKstCode.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldKstCode.AuswahlBoxSQL = null;
            this.feldKstCode.AuswahlBoxSQLSpalteID = null;
            this.feldKstCode.AuswahlBoxSQLSpaltenVisible = null;
            this.feldKstCode.AuswahlBoxSQLSpalteVALUE = null;
            this.feldKstCode.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.AuswahlBoxTyp_SQL;
            this.feldKstCode.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldKstCode.Berechtigt = true;
            resources.ApplyResources(this.feldKstCode, "feldKstCode");
            this.feldKstCode.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldKstCode.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldKstCode.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.feldKstCode.DatenTyp = "VARCHAR";
            this.feldKstCode.Default = null;
            this.feldKstCode.Editierbar = true;
            this.feldKstCode.FeldDefinitionID = 0;
            this.feldKstCode.Maskiert = false;
            this.feldKstCode.MaximaleBreite = false;
            this.feldKstCode.MaxLength = 50;
            this.feldKstCode.Name = "feldKstCode";
            this.feldKstCode.Pflichtfeld = false;
            this.feldKstCode.Regel = null;
            this.feldKstCode.RegelToolTip = null;
            this.feldKstCode.Sichtbar = true;
            this.feldKstCode.Spaltenname = "";
            this.feldKstCode.Wert = null;
            this.feldKstCode.WertID = null;
            this.feldKstCode.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feldKstName_HasChanged);
            // 
            // feldKstStatus
            // 
            this.feldKstStatus.Anzahl_Zeilen = 1;
            this.feldKstStatus.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldKstStatus.AuswahlBoxSQL = null;
            this.feldKstStatus.AuswahlBoxSQLSpalteID = null;
            this.feldKstStatus.AuswahlBoxSQLSpaltenVisible = null;
            this.feldKstStatus.AuswahlBoxSQLSpalteVALUE = null;
            this.feldKstStatus.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.AuswahlBoxTyp_SQL;
            this.feldKstStatus.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldKstStatus.Berechtigt = true;
            resources.ApplyResources(this.feldKstStatus, "feldKstStatus");
            this.feldKstStatus.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldKstStatus.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldKstStatus.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.feldKstStatus.DatenTyp = "bit";
            this.feldKstStatus.Default = null;
            this.feldKstStatus.Editierbar = true;
            this.feldKstStatus.FeldDefinitionID = 0;
            this.feldKstStatus.Maskiert = false;
            this.feldKstStatus.MaximaleBreite = false;
            this.feldKstStatus.MaxLength = 100;
            this.feldKstStatus.Name = "feldKstStatus";
            this.feldKstStatus.Pflichtfeld = true;
            this.feldKstStatus.Regel = null;
            this.feldKstStatus.RegelToolTip = null;
            this.feldKstStatus.Sichtbar = true;
            this.feldKstStatus.Spaltenname = "";
            this.feldKstStatus.Wert = null;
            this.feldKstStatus.WertID = null;
            this.feldKstStatus.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feldKstName_HasChanged);
            // 
            // feldKstName
            // 
            this.feldKstName.Anzahl_Zeilen = 1;
            this.feldKstName.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldKstName.AuswahlBoxSQL = null;
            this.feldKstName.AuswahlBoxSQLSpalteID = null;
            this.feldKstName.AuswahlBoxSQLSpaltenVisible = null;
            this.feldKstName.AuswahlBoxSQLSpalteVALUE = null;
            this.feldKstName.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.AuswahlBoxTyp_SQL;
            this.feldKstName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldKstName.Berechtigt = true;
            resources.ApplyResources(this.feldKstName, "feldKstName");
            this.feldKstName.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldKstName.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldKstName.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.feldKstName.DatenTyp = "VARCHAR";
            this.feldKstName.Default = null;
            this.feldKstName.Editierbar = true;
            this.feldKstName.FeldDefinitionID = 0;
            this.feldKstName.Maskiert = false;
            this.feldKstName.MaximaleBreite = false;
            this.feldKstName.MaxLength = 50;
            this.feldKstName.Name = "feldKstName";
            this.feldKstName.Pflichtfeld = true;
            this.feldKstName.Regel = null;
            this.feldKstName.RegelToolTip = null;
            this.feldKstName.Sichtbar = true;
            this.feldKstName.Spaltenname = "";
            this.feldKstName.Wert = null;
            this.feldKstName.WertID = null;
            this.feldKstName.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feldKstName_HasChanged);
            // 
            // cbfeldKstPraefix
            // 
            this.cbfeldKstPraefix.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbfeldKstPraefix.Bezeichnung = "Präfix";
            this.cbfeldKstPraefix.ColorControl = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.cbfeldKstPraefix, "cbfeldKstPraefix");
            this.cbfeldKstPraefix.Name = "cbfeldKstPraefix";
            this.cbfeldKstPraefix.Wert = null;
            this.cbfeldKstPraefix.HasChanged += new ZenraVo.CTR.ElnoNoComboBox.HasChangedEventHandler(this.feldKstName_HasChanged);
            // 
            // KostenstelleVerwalten
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.feldKstCode);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnAktion);
            this.Controls.Add(this.feldKstStatus);
            this.Controls.Add(this.feldKstName);
            this.Controls.Add(this.cbfeldKstPraefix);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KostenstelleVerwalten";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.KostenstelleVerwalten_Load);
            this.ResumeLayout(false);
        }
    }
}
