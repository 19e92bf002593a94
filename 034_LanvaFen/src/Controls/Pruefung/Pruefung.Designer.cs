namespace LanvaFen.Controls.Pruefung
{
    partial class Pruefung
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pruefung));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.llblInventar = new System.Windows.Forms.LinkLabel();
            this.lbl_Bezeichnung = new System.Windows.Forms.LinkLabel();
            this.lbl_warengruppe = new System.Windows.Forms.LinkLabel();
            this.lbl_Abteilung = new System.Windows.Forms.LinkLabel();
            this.lbl_kostenstelle = new System.Windows.Forms.LinkLabel();
            this.llblAbgeschlossen = new System.Windows.Forms.LinkLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tslblFortschritt = new System.Windows.Forms.ToolStripLabel();
            this.tsProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnAbschluss = new System.Windows.Forms.ToolStripButton();
            this.tSDDBerichte = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbtn_Bericht = new System.Windows.Forms.ToolStripMenuItem();
            this.prüfbogenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.prüfbogeninklInventardatenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.schließenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolBarFunktionen = new System.Windows.Forms.ToolStrip();
            this.tsbtnClose = new System.Windows.Forms.ToolStripButton();
            this.pnlHeader.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.toolBarFunktionen.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.BackColor = System.Drawing.SystemColors.Window;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlHeader.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            this.pnlHeader.Name = "pnlHeader";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox1.Controls.Add(this.flowLayoutPanel2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // flowLayoutPanel2
            // 
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Controls.Add(this.llblInventar);
            this.flowLayoutPanel2.Controls.Add(this.lbl_Bezeichnung);
            this.flowLayoutPanel2.Controls.Add(this.lbl_warengruppe);
            this.flowLayoutPanel2.Controls.Add(this.lbl_Abteilung);
            this.flowLayoutPanel2.Controls.Add(this.lbl_kostenstelle);
            this.flowLayoutPanel2.Controls.Add(this.llblAbgeschlossen);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // llblInventar
            // 
            resources.ApplyResources(this.llblInventar, "llblInventar");
            this.llblInventar.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llblInventar.LinkColor = System.Drawing.Color.Black;
            this.llblInventar.Name = "llblInventar";
            this.llblInventar.TabStop = true;
            this.llblInventar.VisitedLinkColor = System.Drawing.Color.Black;
            // 
            // lbl_Bezeichnung
            // 
            resources.ApplyResources(this.lbl_Bezeichnung, "lbl_Bezeichnung");
            this.lbl_Bezeichnung.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lbl_Bezeichnung.LinkColor = System.Drawing.Color.Black;
            this.lbl_Bezeichnung.Name = "lbl_Bezeichnung";
            this.lbl_Bezeichnung.TabStop = true;
            this.lbl_Bezeichnung.VisitedLinkColor = System.Drawing.Color.Black;
            // 
            // lbl_warengruppe
            // 
            resources.ApplyResources(this.lbl_warengruppe, "lbl_warengruppe");
            this.lbl_warengruppe.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lbl_warengruppe.LinkColor = System.Drawing.Color.Black;
            this.lbl_warengruppe.Name = "lbl_warengruppe";
            this.lbl_warengruppe.TabStop = true;
            this.lbl_warengruppe.VisitedLinkColor = System.Drawing.Color.Black;
            // 
            // lbl_Abteilung
            // 
            resources.ApplyResources(this.lbl_Abteilung, "lbl_Abteilung");
            this.lbl_Abteilung.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lbl_Abteilung.LinkColor = System.Drawing.Color.Black;
            this.lbl_Abteilung.Name = "lbl_Abteilung";
            this.lbl_Abteilung.TabStop = true;
            this.lbl_Abteilung.VisitedLinkColor = System.Drawing.Color.Black;
            // 
            // lbl_kostenstelle
            // 
            resources.ApplyResources(this.lbl_kostenstelle, "lbl_kostenstelle");
            this.lbl_kostenstelle.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lbl_kostenstelle.LinkColor = System.Drawing.Color.Black;
            this.lbl_kostenstelle.Name = "lbl_kostenstelle";
            this.lbl_kostenstelle.TabStop = true;
            this.lbl_kostenstelle.VisitedLinkColor = System.Drawing.Color.Black;
            // 
            // llblAbgeschlossen
            // 
            resources.ApplyResources(this.llblAbgeschlossen, "llblAbgeschlossen");
            this.llblAbgeschlossen.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llblAbgeschlossen.LinkColor = System.Drawing.Color.Black;
            this.llblAbgeschlossen.Name = "llblAbgeschlossen";
            this.llblAbgeschlossen.TabStop = true;
            this.llblAbgeschlossen.VisitedLinkColor = System.Drawing.Color.Black;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSave,
            this.toolStripSeparator1,
            this.tslblFortschritt,
            this.tsProgress,
            this.toolStripSeparator3,
            this.tsbtnAbschluss,
            this.tSDDBerichte});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsbtnSave
            // 
            resources.ApplyResources(this.tsbtnSave, "tsbtnSave");
            this.tsbtnSave.Image = global::LanvaFen.Properties.Resources.GlobalSave;
            this.tsbtnSave.Name = "tsbtnSave";
            this.tsbtnSave.Click += new System.EventHandler(this.tsbtnSave_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tslblFortschritt
            // 
            this.tslblFortschritt.Name = "tslblFortschritt";
            resources.ApplyResources(this.tslblFortschritt, "tslblFortschritt");
            // 
            // tsProgress
            // 
            this.tsProgress.Name = "tsProgress";
            resources.ApplyResources(this.tsProgress, "tsProgress");
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tsbtnAbschluss
            // 
            resources.ApplyResources(this.tsbtnAbschluss, "tsbtnAbschluss");
            this.tsbtnAbschluss.Image = global::LanvaFen.Properties.Resources.GlobalOK;
            this.tsbtnAbschluss.Name = "tsbtnAbschluss";
            this.tsbtnAbschluss.Click += new System.EventHandler(this.tsbtnAbschluss_Click);
            // 
            // tSDDBerichte
            // 
            this.tSDDBerichte.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tSDDBerichte.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtn_Bericht,
            this.prüfbogenToolStripMenuItem,
            this.prüfbogeninklInventardatenToolStripMenuItem});
            this.tSDDBerichte.Image = global::LanvaFen.Properties.Resources.GlobalPrint;
            resources.ApplyResources(this.tSDDBerichte, "tSDDBerichte");
            this.tSDDBerichte.Name = "tSDDBerichte";
            // 
            // tsbtn_Bericht
            // 
            this.tsbtn_Bericht.Name = "tsbtn_Bericht";
            resources.ApplyResources(this.tsbtn_Bericht, "tsbtn_Bericht");
            this.tsbtn_Bericht.Click += new System.EventHandler(this.tsbtn_Bericht_Click);
            // 
            // prüfbogenToolStripMenuItem
            // 
            this.prüfbogenToolStripMenuItem.Name = "prüfbogenToolStripMenuItem";
            resources.ApplyResources(this.prüfbogenToolStripMenuItem, "prüfbogenToolStripMenuItem");
            this.prüfbogenToolStripMenuItem.Click += new System.EventHandler(this.prüfbogenToolStripMenuItem_Click);
            // 
            // prüfbogeninklInventardatenToolStripMenuItem
            // 
            this.prüfbogeninklInventardatenToolStripMenuItem.Name = "prüfbogeninklInventardatenToolStripMenuItem";
            resources.ApplyResources(this.prüfbogeninklInventardatenToolStripMenuItem, "prüfbogeninklInventardatenToolStripMenuItem");
            this.prüfbogeninklInventardatenToolStripMenuItem.Click += new System.EventHandler(this.prüfbogeninklInventardatenToolStripMenuItem_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.schließenToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // schließenToolStripMenuItem
            // 
            this.schließenToolStripMenuItem.Name = "schließenToolStripMenuItem";
            resources.ApplyResources(this.schließenToolStripMenuItem, "schließenToolStripMenuItem");
            this.schließenToolStripMenuItem.Click += new System.EventHandler(this.tsbtnClose_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // toolBarFunktionen
            // 
            this.toolBarFunktionen.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolBarFunktionen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnClose});
            resources.ApplyResources(this.toolBarFunktionen, "toolBarFunktionen");
            this.toolBarFunktionen.Name = "toolBarFunktionen";
            // 
            // tsbtnClose
            // 
            this.tsbtnClose.Image = global::LanvaFen.Properties.Resources.GlobalDelete;
            resources.ApplyResources(this.tsbtnClose, "tsbtnClose");
            this.tsbtnClose.Name = "tsbtnClose";
            this.tsbtnClose.Click += new System.EventHandler(this.tsbtnClose_Click);
            // 
            // Pruefung
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolBarFunktionen);
            this.Name = "Pruefung";
            this.TabPageContextMenuStrip = this.contextMenuStrip1;
            this.TabText = "Prüfung";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Pruefung_FormClosing);
            this.pnlHeader.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.toolBarFunktionen.ResumeLayout(false);
            this.toolBarFunktionen.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem schließenToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnAbschluss;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.LinkLabel llblInventar;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripProgressBar tsProgress;
        private System.Windows.Forms.ToolStripLabel tslblFortschritt;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.LinkLabel llblAbgeschlossen;
        private System.Windows.Forms.LinkLabel lbl_warengruppe;
        private System.Windows.Forms.LinkLabel lbl_Abteilung;
        private System.Windows.Forms.LinkLabel lbl_kostenstelle;
        private System.Windows.Forms.LinkLabel lbl_Bezeichnung;
        private System.Windows.Forms.ToolStripDropDownButton tSDDBerichte;
        private System.Windows.Forms.ToolStripMenuItem tsbtn_Bericht;
        private System.Windows.Forms.ToolStripMenuItem prüfbogenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem prüfbogeninklInventardatenToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolBarFunktionen;
        private System.Windows.Forms.ToolStripButton tsbtnClose;
    }
}
