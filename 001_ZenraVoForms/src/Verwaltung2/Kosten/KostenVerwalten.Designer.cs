namespace ZenraVo.Forms.Verwaltung2.Kosten {
    using System;
    partial class KostenVerwalten {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(KostenVerwalten));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.wgTree1 = new ZenraVo.CTR.WGTree();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.lvFirmen = new ZenraVo.CTR.ElnoNoListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.lvBuchungsarten = new ZenraVo.CTR.ElnoNoListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.feldWarengruppe = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldKosten = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldFirma = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feldBuchungsart = new ZenraVo.CTR.HuDatenfeldDyn();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.lbl_VorhandenesAngebot = new System.Windows.Forms.Label();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.btnSpeichern = new System.Windows.Forms.Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.wgTree1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            // 
            // wgTree1
            // 
            resources.ApplyResources(this.wgTree1, "wgTree1");
            this.wgTree1.HideSelection = false;
            this.wgTree1.IgnoreRights = false;
            this.wgTree1.MultiSelect = false;
            this.wgTree1.Name = "wgTree1";
            this.wgTree1.SelectedNodes = ((System.Collections.Generic.List<System.Windows.Forms.TreeNode>)(resources.GetObject("wgTree1.SelectedNodes")));
            this.wgTree1.ShowNodeToolTips = true;
            this.wgTree1.UserRights = null;
            this.wgTree1.Warengruppen = null;
            this.wgTree1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.wgTree1_AfterSelect);
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer3);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.feldWarengruppe);
            this.splitContainer2.Panel2.Controls.Add(this.feldKosten);
            this.splitContainer2.Panel2.Controls.Add(this.feldFirma);
            this.splitContainer2.Panel2.Controls.Add(this.feldBuchungsart);
            // 
            // splitContainer3
            // 
            resources.ApplyResources(this.splitContainer3, "splitContainer3");
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.lvFirmen);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.lvBuchungsarten);
            // 
            // lvFirmen
            // 
            this.lvFirmen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            resources.ApplyResources(this.lvFirmen, "lvFirmen");
            this.lvFirmen.FullRowSelect = true;
            this.lvFirmen.HideSelection = false;
            this.lvFirmen.MultiSelect = false;
            this.lvFirmen.Name = "lvFirmen";
            this.lvFirmen.OwnerDraw = true;
            this.lvFirmen.UseCompatibleStateImageBehavior = false;
            this.lvFirmen.View = System.Windows.Forms.View.Details;
            this.lvFirmen.SelectedIndexChanged += new System.EventHandler(this.lvFirmen_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // lvBuchungsarten
            // 
            this.lvBuchungsarten.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            resources.ApplyResources(this.lvBuchungsarten, "lvBuchungsarten");
            this.lvBuchungsarten.FullRowSelect = true;
            this.lvBuchungsarten.HideSelection = false;
            this.lvBuchungsarten.MultiSelect = false;
            this.lvBuchungsarten.Name = "lvBuchungsarten";
            this.lvBuchungsarten.OwnerDraw = true;
            this.lvBuchungsarten.UseCompatibleStateImageBehavior = false;
            this.lvBuchungsarten.View = System.Windows.Forms.View.Details;
            this.lvBuchungsarten.SelectedIndexChanged += new System.EventHandler(this.lvBuchungsarten_SelectedIndexChanged);
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // feldWarengruppe
            // 
            this.feldWarengruppe.Anzahl_Zeilen = 1;
            this.feldWarengruppe.AuswahlBoxSQL = null;
            this.feldWarengruppe.AuswahlBoxSQLSpalteID = null;
            this.feldWarengruppe.AuswahlBoxSQLSpalteVALUE = null;
            this.feldWarengruppe.AuswahlBoxSQLSpaltenVisible = null;
            this.feldWarengruppe.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldWarengruppe.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.keine;
            this.feldWarengruppe.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldWarengruppe.Berechtigt = true;
            resources.ApplyResources(this.feldWarengruppe, "feldWarengruppe");
            this.feldWarengruppe.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldWarengruppe.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldWarengruppe.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldWarengruppe.DatenTyp = "VARCHAR";
            this.feldWarengruppe.Default = null;
            this.feldWarengruppe.Editierbar = false;
            this.feldWarengruppe.FeldDefinitionID = 0;
            this.feldWarengruppe.Maskiert = false;
            this.feldWarengruppe.MaximaleBreite = false;
            this.feldWarengruppe.MaxLength = 200;
            this.feldWarengruppe.Name = "feldWarengruppe";
            this.feldWarengruppe.Pflichtfeld = true;
            this.feldWarengruppe.Regel = null;
            this.feldWarengruppe.RegelToolTip = null;
            this.feldWarengruppe.Sichtbar = true;
            this.feldWarengruppe.Spaltenname = "";
            this.feldWarengruppe.Wert = null;
            this.feldWarengruppe.WertID = null;
            // 
            // feldKosten
            // 
            this.feldKosten.Anzahl_Zeilen = 1;
            this.feldKosten.AuswahlBoxSQL = null;
            this.feldKosten.AuswahlBoxSQLSpalteID = null;
            this.feldKosten.AuswahlBoxSQLSpalteVALUE = null;
            this.feldKosten.AuswahlBoxSQLSpaltenVisible = null;
            this.feldKosten.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldKosten.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.keine;
            this.feldKosten.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldKosten.Berechtigt = true;
            resources.ApplyResources(this.feldKosten, "feldKosten");
            this.feldKosten.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldKosten.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldKosten.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldKosten.DatenTyp = "VARCHAR";
            this.feldKosten.Default = null;
            this.feldKosten.Editierbar = true;
            this.feldKosten.FeldDefinitionID = 0;
            this.feldKosten.Maskiert = false;
            this.feldKosten.MaximaleBreite = false;
            this.feldKosten.MaxLength = 50;
            this.feldKosten.Name = "feldKosten";
            this.feldKosten.Pflichtfeld = true;
            this.feldKosten.Regel = null;
            this.feldKosten.RegelToolTip = null;
            this.feldKosten.Sichtbar = true;
            this.feldKosten.Spaltenname = "";
            this.feldKosten.Wert = null;
            this.feldKosten.WertID = null;
            // 
            // feldFirma
            // 
            this.feldFirma.Anzahl_Zeilen = 1;
            this.feldFirma.AuswahlBoxSQL = null;
            this.feldFirma.AuswahlBoxSQLSpalteID = null;
            this.feldFirma.AuswahlBoxSQLSpalteVALUE = null;
            this.feldFirma.AuswahlBoxSQLSpaltenVisible = null;
            this.feldFirma.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldFirma.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.keine;
            this.feldFirma.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldFirma.Berechtigt = true;
            resources.ApplyResources(this.feldFirma, "feldFirma");
            this.feldFirma.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldFirma.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldFirma.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldFirma.DatenTyp = "VARCHAR";
            this.feldFirma.Default = null;
            this.feldFirma.Editierbar = false;
            this.feldFirma.FeldDefinitionID = 0;
            this.feldFirma.Maskiert = false;
            this.feldFirma.MaximaleBreite = false;
            this.feldFirma.MaxLength = 50;
            this.feldFirma.Name = "feldFirma";
            this.feldFirma.Pflichtfeld = true;
            this.feldFirma.Regel = null;
            this.feldFirma.RegelToolTip = null;
            this.feldFirma.Sichtbar = true;
            this.feldFirma.Spaltenname = "";
            this.feldFirma.Wert = null;
            this.feldFirma.WertID = null;
            // 
            // feldBuchungsart
            // 
            this.feldBuchungsart.Anzahl_Zeilen = 1;
            this.feldBuchungsart.AuswahlBoxSQL = null;
            this.feldBuchungsart.AuswahlBoxSQLSpalteID = null;
            this.feldBuchungsart.AuswahlBoxSQLSpalteVALUE = null;
            this.feldBuchungsart.AuswahlBoxSQLSpaltenVisible = null;
            this.feldBuchungsart.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feldBuchungsart.AuswahlBoxTyp = ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp.keine;
            this.feldBuchungsart.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feldBuchungsart.Berechtigt = true;
            resources.ApplyResources(this.feldBuchungsart, "feldBuchungsart");
            this.feldBuchungsart.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feldBuchungsart.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feldBuchungsart.ColorPflichtfeld2 = System.Drawing.Color.Yellow;
            this.feldBuchungsart.DatenTyp = "VARCHAR";
            this.feldBuchungsart.Default = null;
            this.feldBuchungsart.Editierbar = false;
            this.feldBuchungsart.FeldDefinitionID = 0;
            this.feldBuchungsart.Maskiert = false;
            this.feldBuchungsart.MaximaleBreite = false;
            this.feldBuchungsart.MaxLength = 50;
            this.feldBuchungsart.Name = "feldBuchungsart";
            this.feldBuchungsart.Pflichtfeld = true;
            this.feldBuchungsart.Regel = null;
            this.feldBuchungsart.RegelToolTip = null;
            this.feldBuchungsart.Sichtbar = true;
            this.feldBuchungsart.Spaltenname = "";
            this.feldBuchungsart.Wert = null;
            this.feldBuchungsart.WertID = null;
            // 
            // splitContainer4
            // 
            resources.ApplyResources(this.splitContainer4, "splitContainer4");
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.splitContainer1);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.lbl_VorhandenesAngebot);
            this.splitContainer4.Panel2.Controls.Add(this.btnAbbrechen);
            this.splitContainer4.Panel2.Controls.Add(this.btnSpeichern);
            // 
            // lbl_VorhandenesAngebot
            // 
            resources.ApplyResources(this.lbl_VorhandenesAngebot, "lbl_VorhandenesAngebot");
            this.lbl_VorhandenesAngebot.Name = "lbl_VorhandenesAngebot";
            // 
            // btnAbbrechen
            // 
            resources.ApplyResources(this.btnAbbrechen, "btnAbbrechen");
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // btnSpeichern
            // 
            resources.ApplyResources(this.btnSpeichern, "btnSpeichern");
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.splitContainer4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KostenVerwalten";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.Panel2.PerformLayout();
            this.splitContainer4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private CTR.WGTree wgTree1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private CTR.ElnoNoListView lvFirmen;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private CTR.ElnoNoListView lvBuchungsarten;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private CTR.HuDatenfeldDyn feldKosten;
        private CTR.HuDatenfeldDyn feldFirma;
        private CTR.HuDatenfeldDyn feldBuchungsart;
        private CTR.HuDatenfeldDyn feldWarengruppe;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.Button btnSpeichern;
        private System.Windows.Forms.Label lbl_VorhandenesAngebot;
    }
}
