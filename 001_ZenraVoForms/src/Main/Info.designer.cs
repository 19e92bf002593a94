using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo;

namespace ZenraVo.Forms.Main
{
    /// <summary>
    /// Informationen über die Anwendung
    /// </summary>
	partial class Info : Form 
	{
		/// <summary>
		/// Designer variable.
		/// </summary>
        private System.ComponentModel.IContainer components;
        private Button btnOK;
        private PictureBox pbLogoZenraVo;
        private ListView lvLizensiertePlugins;
        private Label lblLizensiertePlugins;
        private Label lblLizenzProduktVersion;
        private Label lblLizenznehmer;
        private Label lblLizenznehmerEmail;
        private Label lblLizenzBenutzerAnzahl;
        private ColumnHeader columnHeader1;
        private LinkLabel lnklblElnoNoEmail;
        private GroupBox gbErreichbarkeit;
        private Label lblEmail;
        private Label lblTelefon;
        private Label lblTelefax;
        private Label lblTelefonValue;
        private Label lblFaxValue;
        private GroupBox groupBox2;
        private FlowLayoutPanel flowLayoutPanel2;
        private Label lblAnzahlWarengruppenGesamt;
        private Label lblAnzahlAbteilungenGesamt;
        private Label lblAnzahlStandorteGesamt;
        private Label lbServername;
        private Label lbDatenbankname;
        private Panel pnlBackground;
        private Label lblB2Text;
        private LinkLabel lnkB2Link;
        private Panel panel1;
        private PictureBox pictureBox3;
        private Button btnLoadLicense;
    private TabControl tabControl1;
        private TabPage tpAbout;
        private TabPage tpChanges;
        private TextBox txtAenderungen;
        private Button btnGenerateVersiondetails;
        private Label label3;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Info));
            this.btnOK = new System.Windows.Forms.Button();
            this.pbLogoZenraVo = new System.Windows.Forms.PictureBox();
            this.lvLizensiertePlugins = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.lblLizensiertePlugins = new System.Windows.Forms.Label();
            this.lblLizenzProduktVersion = new System.Windows.Forms.Label();
            this.lblLizenznehmer = new System.Windows.Forms.Label();
            this.lblLizenznehmerEmail = new System.Windows.Forms.Label();
            this.lblLizenzBenutzerAnzahl = new System.Windows.Forms.Label();
            this.lnklblElnoNoEmail = new System.Windows.Forms.LinkLabel();
            this.gbErreichbarkeit = new System.Windows.Forms.GroupBox();
            this.btnGenerateVersiondetails = new System.Windows.Forms.Button();
            this.btnLoadLicense = new System.Windows.Forms.Button();
            this.lblTelefonValue = new System.Windows.Forms.Label();
            this.lblFaxValue = new System.Windows.Forms.Label();
            this.lblTelefax = new System.Windows.Forms.Label();
            this.lblTelefon = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblAnzahlWarengruppenGesamt = new System.Windows.Forms.Label();
            this.lblAnzahlAbteilungenGesamt = new System.Windows.Forms.Label();
            this.lblAnzahlStandorteGesamt = new System.Windows.Forms.Label();
            this.lbServername = new System.Windows.Forms.Label();
            this.lbDatenbankname = new System.Windows.Forms.Label();
            this.pnlBackground = new System.Windows.Forms.Panel();
            this.lblB2Text = new System.Windows.Forms.Label();
            this.lnkB2Link = new System.Windows.Forms.LinkLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpAbout = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.tpChanges = new System.Windows.Forms.TabPage();
            this.txtAenderungen = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogoZenraVo)).BeginInit();
            this.gbErreichbarkeit.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.pnlBackground.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tpAbout.SuspendLayout();
            this.tpChanges.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // pbLogoZenraVo
            // 
            this.pbLogoZenraVo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pbLogoZenraVo, "pbLogoZenraVo");
            this.pbLogoZenraVo.Name = "pbLogoZenraVo";
            this.pbLogoZenraVo.TabStop = false;
            // 
            // lvLizensiertePlugins
            // 
            this.lvLizensiertePlugins.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvLizensiertePlugins.FullRowSelect = true;
            this.lvLizensiertePlugins.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            resources.ApplyResources(this.lvLizensiertePlugins, "lvLizensiertePlugins");
            this.lvLizensiertePlugins.Name = "lvLizensiertePlugins";
            this.lvLizensiertePlugins.UseCompatibleStateImageBehavior = false;
            this.lvLizensiertePlugins.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // lblLizensiertePlugins
            // 
            resources.ApplyResources(this.lblLizensiertePlugins, "lblLizensiertePlugins");
            this.lblLizensiertePlugins.ForeColor = System.Drawing.Color.Black;
            this.lblLizensiertePlugins.Name = "lblLizensiertePlugins";
            // 
            // lblLizenzProduktVersion
            // 
            this.lblLizenzProduktVersion.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblLizenzProduktVersion, "lblLizenzProduktVersion");
            this.lblLizenzProduktVersion.Name = "lblLizenzProduktVersion";
            // 
            // lblLizenznehmer
            // 
            this.lblLizenznehmer.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblLizenznehmer, "lblLizenznehmer");
            this.lblLizenznehmer.Name = "lblLizenznehmer";
            // 
            // lblLizenznehmerEmail
            // 
            this.lblLizenznehmerEmail.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblLizenznehmerEmail, "lblLizenznehmerEmail");
            this.lblLizenznehmerEmail.Name = "lblLizenznehmerEmail";
            // 
            // lblLizenzBenutzerAnzahl
            // 
            this.lblLizenzBenutzerAnzahl.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblLizenzBenutzerAnzahl, "lblLizenzBenutzerAnzahl");
            this.lblLizenzBenutzerAnzahl.Name = "lblLizenzBenutzerAnzahl";
            // 
            // lnklblElnoNoEmail
            // 
            resources.ApplyResources(this.lnklblElnoNoEmail, "lnklblElnoNoEmail");
            this.lnklblElnoNoEmail.ForeColor = System.Drawing.Color.Black;
            this.lnklblElnoNoEmail.LinkColor = System.Drawing.Color.Black;
            this.lnklblElnoNoEmail.Name = "lnklblElnoNoEmail";
            this.lnklblElnoNoEmail.TabStop = true;
            this.lnklblElnoNoEmail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklblElnoNoEmail_LinkClicked);
            // 
            // gbErreichbarkeit
            // 
            this.gbErreichbarkeit.Controls.Add(this.btnGenerateVersiondetails);
            this.gbErreichbarkeit.Controls.Add(this.btnLoadLicense);
            this.gbErreichbarkeit.Controls.Add(this.lblTelefonValue);
            this.gbErreichbarkeit.Controls.Add(this.lblFaxValue);
            this.gbErreichbarkeit.Controls.Add(this.lblTelefax);
            this.gbErreichbarkeit.Controls.Add(this.lblTelefon);
            this.gbErreichbarkeit.Controls.Add(this.lblEmail);
            this.gbErreichbarkeit.Controls.Add(this.lnklblElnoNoEmail);
            this.gbErreichbarkeit.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.gbErreichbarkeit, "gbErreichbarkeit");
            this.gbErreichbarkeit.Name = "gbErreichbarkeit";
            this.gbErreichbarkeit.TabStop = false;
            // 
            // btnGenerateVersiondetails
            // 
            resources.ApplyResources(this.btnGenerateVersiondetails, "btnGenerateVersiondetails");
            this.btnGenerateVersiondetails.Name = "btnGenerateVersiondetails";
            this.btnGenerateVersiondetails.UseVisualStyleBackColor = true;
            this.btnGenerateVersiondetails.Click += new System.EventHandler(this.btnGenerateVersiondetails_Click);
            // 
            // btnLoadLicense
            // 
            resources.ApplyResources(this.btnLoadLicense, "btnLoadLicense");
            this.btnLoadLicense.Name = "btnLoadLicense";
            this.btnLoadLicense.UseVisualStyleBackColor = true;
            this.btnLoadLicense.Click += new System.EventHandler(this.btnLoadLicense_Click);
            // 
            // lblTelefonValue
            // 
            resources.ApplyResources(this.lblTelefonValue, "lblTelefonValue");
            this.lblTelefonValue.Name = "lblTelefonValue";
            // 
            // lblFaxValue
            // 
            resources.ApplyResources(this.lblFaxValue, "lblFaxValue");
            this.lblFaxValue.Name = "lblFaxValue";
            // 
            // lblTelefax
            // 
            this.lblTelefax.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblTelefax, "lblTelefax");
            this.lblTelefax.Name = "lblTelefax";
            // 
            // lblTelefon
            // 
            this.lblTelefon.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblTelefon, "lblTelefon");
            this.lblTelefon.Name = "lblTelefon";
            // 
            // lblEmail
            // 
            this.lblEmail.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblEmail, "lblEmail");
            this.lblEmail.Name = "lblEmail";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.flowLayoutPanel2);
            this.groupBox2.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.lblAnzahlWarengruppenGesamt);
            this.flowLayoutPanel2.Controls.Add(this.lblAnzahlAbteilungenGesamt);
            this.flowLayoutPanel2.Controls.Add(this.lblAnzahlStandorteGesamt);
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // lblAnzahlWarengruppenGesamt
            // 
            this.lblAnzahlWarengruppenGesamt.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblAnzahlWarengruppenGesamt, "lblAnzahlWarengruppenGesamt");
            this.lblAnzahlWarengruppenGesamt.Name = "lblAnzahlWarengruppenGesamt";
            // 
            // lblAnzahlAbteilungenGesamt
            // 
            this.lblAnzahlAbteilungenGesamt.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblAnzahlAbteilungenGesamt, "lblAnzahlAbteilungenGesamt");
            this.lblAnzahlAbteilungenGesamt.Name = "lblAnzahlAbteilungenGesamt";
            // 
            // lblAnzahlStandorteGesamt
            // 
            this.lblAnzahlStandorteGesamt.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblAnzahlStandorteGesamt, "lblAnzahlStandorteGesamt");
            this.lblAnzahlStandorteGesamt.Name = "lblAnzahlStandorteGesamt";
            // 
            // lbServername
            // 
            this.lbServername.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lbServername, "lbServername");
            this.lbServername.Name = "lbServername";
            // 
            // lbDatenbankname
            // 
            this.lbDatenbankname.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lbDatenbankname, "lbDatenbankname");
            this.lbDatenbankname.Name = "lbDatenbankname";
            // 
            // pnlBackground
            // 
            this.pnlBackground.BackgroundImage = global::ZenraVo.Properties.Resources.Background_NoHiveShadow;
            resources.ApplyResources(this.pnlBackground, "pnlBackground");
            this.pnlBackground.Controls.Add(this.pbLogoZenraVo);
            this.pnlBackground.Name = "pnlBackground";
            // 
            // lblB2Text
            // 
            resources.ApplyResources(this.lblB2Text, "lblB2Text");
            this.lblB2Text.Name = "lblB2Text";
            // 
            // lnkB2Link
            // 
            resources.ApplyResources(this.lnkB2Link, "lnkB2Link");
            this.lnkB2Link.Name = "lnkB2Link";
            this.lnkB2Link.TabStop = true;
            this.lnkB2Link.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkB2Link_LinkClicked);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(132)))), ((int)(((byte)(142)))));
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.pictureBox3);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Name = "panel1";
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Image = global::ZenraVo.Properties.Resources.b2_business_w_w;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpAbout);
            this.tabControl1.Controls.Add(this.tpChanges);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tpAbout
            // 
            this.tpAbout.Controls.Add(this.label3);
            this.tpAbout.Controls.Add(this.lblLizensiertePlugins);
            this.tpAbout.Controls.Add(this.lvLizensiertePlugins);
            this.tpAbout.Controls.Add(this.lnkB2Link);
            this.tpAbout.Controls.Add(this.lblLizenzProduktVersion);
            this.tpAbout.Controls.Add(this.lblB2Text);
            this.tpAbout.Controls.Add(this.lblLizenznehmer);
            this.tpAbout.Controls.Add(this.lbDatenbankname);
            this.tpAbout.Controls.Add(this.groupBox2);
            this.tpAbout.Controls.Add(this.lblLizenznehmerEmail);
            this.tpAbout.Controls.Add(this.gbErreichbarkeit);
            this.tpAbout.Controls.Add(this.lbServername);
            this.tpAbout.Controls.Add(this.lblLizenzBenutzerAnzahl);
            resources.ApplyResources(this.tpAbout, "tpAbout");
            this.tpAbout.Name = "tpAbout";
            this.tpAbout.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // tpChanges
            // 
            this.tpChanges.Controls.Add(this.txtAenderungen);
            resources.ApplyResources(this.tpChanges, "tpChanges");
            this.tpChanges.Name = "tpChanges";
            this.tpChanges.UseVisualStyleBackColor = true;
            // 
            // txtAenderungen
            // 
            resources.ApplyResources(this.txtAenderungen, "txtAenderungen");
            this.txtAenderungen.Name = "txtAenderungen";
            this.txtAenderungen.ReadOnly = true;
            // 
            // Info
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlBackground);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Info";
            ((System.ComponentModel.ISupportInitialize)(this.pbLogoZenraVo)).EndInit();
            this.gbErreichbarkeit.ResumeLayout(false);
            this.gbErreichbarkeit.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.pnlBackground.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tpAbout.ResumeLayout(false);
            this.tpAbout.PerformLayout();
            this.tpChanges.ResumeLayout(false);
            this.tpChanges.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
