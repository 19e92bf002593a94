using System.Windows.Forms;
using ZenraVo.CTR;
using ZenraVo.CTR.Sprache;

using ZenraVo.Properties;
using log4net;
namespace ZenraVo.Forms.Verwaltung2.Mengeneinheiten
{
    partial class MengeneinheitenVerwaltung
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MengeneinheitenVerwaltung));
            this.cmFirma = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmNeueMengeneinheit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMengeneinheitAendern = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMengeneinheitLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.elnoNoListView1 = new ZenraVo.CTR.ElnoNoListView();
            this.toolStripAbteilungen = new System.Windows.Forms.ToolStrip();
            this.tsbtnNeueMengeneinheit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnMengeneinheitAendern = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnMengeneinheitLoeschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.cmFirma.SuspendLayout();
            this.toolStripAbteilungen.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmFirma
            // 
            this.cmFirma.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmNeueMengeneinheit,
            this.tsmMengeneinheitAendern,
            this.tsmMengeneinheitLoeschen});
            this.cmFirma.Name = "contextMenuStrip1";
            resources.ApplyResources(this.cmFirma, "cmFirma");
            // 
            // tsmNeueMengeneinheit
            // 
            this.tsmNeueMengeneinheit.Name = "tsmNeueMengeneinheit";
            resources.ApplyResources(this.tsmNeueMengeneinheit, "tsmNeueMengeneinheit");
            this.tsmNeueMengeneinheit.Click += new System.EventHandler(this.tsmNeueMengeneinheit_Click);
            // 
            // tsmMengeneinheitAendern
            // 
            this.tsmMengeneinheitAendern.Name = "tsmMengeneinheitAendern";
            resources.ApplyResources(this.tsmMengeneinheitAendern, "tsmMengeneinheitAendern");
            this.tsmMengeneinheitAendern.Click += new System.EventHandler(this.tsmMengeneinheitAendern_Click);
            // 
            // tsmMengeneinheitLoeschen
            // 
            this.tsmMengeneinheitLoeschen.Name = "tsmMengeneinheitLoeschen";
            resources.ApplyResources(this.tsmMengeneinheitLoeschen, "tsmMengeneinheitLoeschen");
            this.tsmMengeneinheitLoeschen.Click += new System.EventHandler(this.tsmMengeneinheitLoeschen_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "gruen.ico");
            this.imageList1.Images.SetKeyName(1, "rot.ico");
            // 
            // elnoNoListView1
            // 
            this.elnoNoListView1.ContextMenuStrip = this.cmFirma;
            resources.ApplyResources(this.elnoNoListView1, "elnoNoListView1");
            this.elnoNoListView1.FullRowSelect = true;
            this.elnoNoListView1.Name = "elnoNoListView1";
            this.elnoNoListView1.OwnerDraw = true;
            this.elnoNoListView1.UseCompatibleStateImageBehavior = false;
            this.elnoNoListView1.View = System.Windows.Forms.View.Details;
            this.elnoNoListView1.SelectedIndexChanged += new System.EventHandler(this.elnoNoListView1_SelectedIndexChanged);
            this.elnoNoListView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.elnoNoListView1_MouseDoubleClick);
            // 
            // toolStripAbteilungen
            // 
            this.toolStripAbteilungen.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripAbteilungen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNeueMengeneinheit,
            this.toolStripSeparator1,
            this.tsbtnMengeneinheitAendern,
            this.toolStripSeparator2,
            this.tsbtnMengeneinheitLoeschen,
            this.toolStripSeparator3});
            resources.ApplyResources(this.toolStripAbteilungen, "toolStripAbteilungen");
            this.toolStripAbteilungen.Name = "toolStripAbteilungen";
            // 
            // tsbtnNeueMengeneinheit
            // 
            this.tsbtnNeueMengeneinheit.Image = global::ZenraVo.Properties.Resources.add;
            resources.ApplyResources(this.tsbtnNeueMengeneinheit, "tsbtnNeueMengeneinheit");
            this.tsbtnNeueMengeneinheit.Name = "tsbtnNeueMengeneinheit";
            this.tsbtnNeueMengeneinheit.Click += new System.EventHandler(this.tsmNeueMengeneinheit_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbtnMengeneinheitAendern
            // 
            resources.ApplyResources(this.tsbtnMengeneinheitAendern, "tsbtnMengeneinheitAendern");
            this.tsbtnMengeneinheitAendern.Image = global::ZenraVo.Properties.Resources.edit;
            this.tsbtnMengeneinheitAendern.Name = "tsbtnMengeneinheitAendern";
            this.tsbtnMengeneinheitAendern.Click += new System.EventHandler(this.tsmMengeneinheitAendern_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsbtnMengeneinheitLoeschen
            // 
            resources.ApplyResources(this.tsbtnMengeneinheitLoeschen, "tsbtnMengeneinheitLoeschen");
            this.tsbtnMengeneinheitLoeschen.Image = global::ZenraVo.Properties.Resources.delete;
            this.tsbtnMengeneinheitLoeschen.Name = "tsbtnMengeneinheitLoeschen";
            this.tsbtnMengeneinheitLoeschen.Click += new System.EventHandler(this.tsmMengeneinheitLoeschen_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // MengeneinheitenVerwaltung
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.elnoNoListView1);
            this.Controls.Add(this.toolStripAbteilungen);
            this.Name = "MengeneinheitenVerwaltung";
            this.cmFirma.ResumeLayout(false);
            this.toolStripAbteilungen.ResumeLayout(false);
            this.toolStripAbteilungen.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private ElnoNoListView elnoNoListView1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ContextMenuStrip cmFirma;
        private System.Windows.Forms.ToolStripMenuItem tsmNeueMengeneinheit;
        private System.Windows.Forms.ToolStripMenuItem tsmMengeneinheitAendern;
        private System.Windows.Forms.ToolStripMenuItem tsmMengeneinheitLoeschen;
        private System.Windows.Forms.ToolStrip toolStripAbteilungen;
        private System.Windows.Forms.ToolStripButton tsbtnNeueMengeneinheit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnMengeneinheitAendern;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnMengeneinheitLoeschen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    }
}
