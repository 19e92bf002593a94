using ZenraVo.CTR;

namespace WeltaZo.Verwaltung
{
    partial class FirmaVerwalten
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirmaVerwalten));
            this.feldName = new ZenraVo.CTR.HuDatenfeldDyn();
            this.btn_speichern = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.feld_Nummer = new ZenraVo.CTR.HuDatenfeldDyn();
            this.SuspendLayout();
            // 
            // feldName
            // 
            this.feldName.Anzahl_Zeilen = 1;
            this.feldName.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldName.AuswahlBoxSQL = null;
            this.feldName.AuswahlBoxSQLSpalteID = null;
            this.feldName.AuswahlBoxSQLSpaltenVisible = null;
            this.feldName.AuswahlBoxSQLSpalteVALUE = null;
            this.feldName.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldName.Berechtigt = true;
            resources.ApplyResources(this.feldName, "feldName");
            this.feldName.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldName.ColorPflichtfeld1 = System.Drawing.Color.White;
            this.feldName.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.feldName.DatenTyp = "VARCHAR";
            this.feldName.Default = null;
            this.feldName.Editierbar = true;
            this.feldName.FeldDefinitionID = 0;
            this.feldName.Maskiert = false;
            this.feldName.MaximaleBreite = false;
            this.feldName.MaxLength = 149;
            this.feldName.Name = "feldName";
            this.feldName.Pflichtfeld = true;
            this.feldName.Regel = null;
            this.feldName.RegelToolTip = null;
            this.feldName.Sichtbar = true;
            this.feldName.Spaltenname = "";
            this.feldName.Wert = null;
            this.feldName.WertID = null;
            this.feldName.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // btn_speichern
            // 
            resources.ApplyResources(this.btn_speichern, "btn_speichern");
            this.btn_speichern.Name = "btn_speichern";
            this.btn_speichern.UseVisualStyleBackColor = true;
            this.btn_speichern.Click += new System.EventHandler(this.btn_speichern_Click);
            // 
            // btn_Cancel
            // 
            resources.ApplyResources(this.btn_Cancel, "btn_Cancel");
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // feld_Nummer
            // 
            this.feld_Nummer.Anzahl_Zeilen = 1;
            this.feld_Nummer.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feld_Nummer.AuswahlBoxSQL = null;
            this.feld_Nummer.AuswahlBoxSQLSpalteID = null;
            this.feld_Nummer.AuswahlBoxSQLSpaltenVisible = null;
            this.feld_Nummer.AuswahlBoxSQLSpalteVALUE = null;
            this.feld_Nummer.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feld_Nummer.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feld_Nummer.Berechtigt = true;
            resources.ApplyResources(this.feld_Nummer, "feld_Nummer");
            this.feld_Nummer.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feld_Nummer.ColorPflichtfeld1 = System.Drawing.Color.White;
            this.feld_Nummer.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.feld_Nummer.DatenTyp = "VARCHAR";
            this.feld_Nummer.Default = null;
            this.feld_Nummer.Editierbar = true;
            this.feld_Nummer.FeldDefinitionID = 0;
            this.feld_Nummer.Maskiert = false;
            this.feld_Nummer.MaximaleBreite = false;
            this.feld_Nummer.MaxLength = 149;
            this.feld_Nummer.Name = "feld_Nummer";
            this.feld_Nummer.Pflichtfeld = true;
            this.feld_Nummer.Regel = null;
            this.feld_Nummer.RegelToolTip = null;
            this.feld_Nummer.Sichtbar = true;
            this.feld_Nummer.Spaltenname = "";
            this.feld_Nummer.Wert = null;
            this.feld_Nummer.WertID = null;
            this.feld_Nummer.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_HasChanged);
            // 
            // FirmaVerwalten
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.feld_Nummer);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_speichern);
            this.Controls.Add(this.feldName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FirmaVerwalten";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

        }

        #endregion

        private HuDatenfeldDyn feldName;
        private System.Windows.Forms.Button btn_speichern;
        private System.Windows.Forms.Button btn_Cancel;
        private HuDatenfeldDyn feld_Nummer;

    }
}
