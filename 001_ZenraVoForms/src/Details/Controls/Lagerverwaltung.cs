/*
 * Shows the warehouse locations of one inventory item in a details list, with target, warning and
 * minimum quantities per location. The constructor takes the item. bindData reloads the list from
 * the database. The toolbar button opens a modal management dialog, and only after an OK result
 * does the control reload and notify listeners.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.CTR.Sprache;

namespace ZenraVo.Forms.Details.Controls
{
    public class Lagerverwaltung : UserControl
    {
        /// <summary>
        /// Raised only after the management dialog returns OK and the list has been refilled, so
        /// handlers see current rows.
        /// </summary>
        public event EventHandler LagerverwaltungChanged;
        /// <summary>
        /// Raised by tsbtnClose_Click; closing is left to whoever subscribes.
        /// </summary>
        public event EventHandler wish_to_close;

        ZenraVo.BLL.Inventar Inventar;
        System.Text.RegularExpressions.Regex regel;

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripButton tsBtnLagerstandorteVerwalten;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.ListView lv_Lagerstandorte;
        private System.Windows.Forms.ColumnHeader colStandort;
        private System.Windows.Forms.ColumnHeader colSollmenge;
        private System.Windows.Forms.ColumnHeader colWarnmenge;
        private System.Windows.Forms.ColumnHeader colMindestmenge;

        private System.ComponentModel.IContainer components = null;

        #region local classes
        /// <summary>
        /// Holds one location's quantities as strings, as they come, so parsing is the caller's
        /// task; InventarID may be null.
        /// </summary>
        public class Lagerstandort
        {
            int standortID;
            int? inventarID;
            int WGID;
            string mindestmenge;
            string warnmenge;
            string sollmenge;

            public Lagerstandort(int pStandortID, int? pInventarID, int WarengruppeID, string pMindestmenge, string pWarnmenge, string pSollmenge)
            {
                standortID = pStandortID;
                inventarID = pInventarID;
                mindestmenge = pMindestmenge;
                warnmenge = pWarnmenge;
                sollmenge = pSollmenge;
                WGID = WarengruppeID;
            }

            public int StandortID { get => standortID; set => standortID = value; }
            public int? InventarID { get => inventarID; set => inventarID = value; }
            public int WarengruppenID { get => WGID; set => WGID = value; }
            public string Mindestmenge { get => mindestmenge; set => mindestmenge = value; }
            public string Warnmenge { get => warnmenge; set => warnmenge = value; }
            public string Sollmenge { get => sollmenge; set => sollmenge = value; }
        }
        #endregion

        private TreeNode marked_node = null;

        /// <summary>
        /// InitializeComponent must run first because it creates imageList1 before an image is
        /// added to it; the language switch comes last so it can reach the finished controls.
        /// </summary>
        public Lagerverwaltung(ZenraVo.BLL.Inventar pInventar)
        {
            InitializeComponent();
            Inventar = pInventar;
            imageList1.Images.Add(ZenraVo.Properties.Resources.GlobalBuilding);
            clsSprache.changeLanguage(this);
        }

        /// <summary>
        /// Objekt binden
        /// </summary>
        public void bindData()
        {
            FillListView();
        }

        /// <summary>
        /// listview füllen
        /// </summary>
        private void FillListView()
        {
            // Clearing first lets bindData be called repeatedly without duplicating rows.
            lv_Lagerstandorte.Items.Clear();

            System.Data.DataTable AlleStandorte = new System.Data.DataTable();
            AlleStandorte = GlobalData.DB.getStandorte_Lager(Inventar);
            foreach (System.Data.DataRow dr in AlleStandorte.Rows)
            {
                int standortID;
                ZenraVo.BLL.Standort standort;

                // The ID is converted via its string form, then resolved through the
                // GlobalData.Standorte indexer; the location's Bezeichnung fills the first column.
                standortID = Convert.ToInt32(dr["StandortID"].ToString());
                standort = GlobalData.Standorte[standortID];
                System.Windows.Forms.ListViewItem lvItem = new ListViewItem(standort.Bezeichnung);
                // Subitems are added in column order: Sollmenge, Warnmenge, Mindestmenge, matching
                // colSollmenge, colWarnmenge and colMindestmenge.
                lvItem.SubItems.Add(dr["Sollmenge"].ToString());
                lvItem.SubItems.Add(dr["Warnmenge"].ToString());
                lvItem.SubItems.Add(dr["Mindestmenge"].ToString());
                // The Standort object rides along in Tag, so a selected row can be mapped back to
                // its location.
                lvItem.Tag = standort;
                lv_Lagerstandorte.Items.Add(lvItem);
            }
        }

        /// <summary>
        /// Schließen anfordern
        /// </summary>
        private void tsbtnClose_Click(object sender, EventArgs e)
        {
            // The null check skips raising when no handler is attached.
            if (wish_to_close != null)
                wish_to_close(this, new EventArgs());
        }

        /// <summary>
        /// öffnen der LagerstandorteVerwalten form
        /// </summary>
        private void tsBtnLagerstandorteVerwalten_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the dialog closes; any result other than OK leaves the list
            // and listeners untouched.
            LagerstandorteVerwalten LagerStandorte = new LagerstandorteVerwalten(Inventar);
            System.Windows.Forms.DialogResult dlg = LagerStandorte.ShowDialog();
            if (dlg == DialogResult.OK)
            {
                // Reloading before raising LagerverwaltungChanged ensures subscribers observe the
                // updated rows.
                bindData();
                if (LagerverwaltungChanged != null)
                    LagerverwaltungChanged(this, new EventArgs());
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Container components are released only on explicit disposal, not from a finalizer
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout, texts and sizes come from the resource file through ApplyResources, so localized
        /// resources can override them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Lagerverwaltung));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsBtnLagerstandorteVerwalten = new System.Windows.Forms.ToolStripButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlMain = new System.Windows.Forms.Panel();
            this.lv_Lagerstandorte = new System.Windows.Forms.ListView();
            this.colStandort = new System.Windows.Forms.ColumnHeader();
            this.colSollmenge = new System.Windows.Forms.ColumnHeader();
            this.colWarnmenge = new System.Windows.Forms.ColumnHeader();
            this.colMindestmenge = new System.Windows.Forms.ColumnHeader();
            this.toolStrip1.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnLagerstandorteVerwalten});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsBtnLagerstandorteVerwalten
            // 
            this.tsBtnLagerstandorteVerwalten.Image = ZenraVo.Properties.Resources.f_cart;
            resources.ApplyResources(this.tsBtnLagerstandorteVerwalten, "tsBtnLagerstandorteVerwalten");
            this.tsBtnLagerstandorteVerwalten.Name = "tsBtnLagerstandorteVerwalten";
            this.tsBtnLagerstandorteVerwalten.Click += new System.EventHandler(this.tsBtnLagerstandorteVerwalten_Click);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.lv_Lagerstandorte);
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Name = "pnlMain";
            // 
            // lv_Lagerstandorte
            // 
            this.lv_Lagerstandorte.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colStandort,
            this.colSollmenge,
            this.colWarnmenge,
            this.colMindestmenge});
            resources.ApplyResources(this.lv_Lagerstandorte, "lv_Lagerstandorte");
            this.lv_Lagerstandorte.FullRowSelect = true;
            this.lv_Lagerstandorte.HideSelection = false;
            this.lv_Lagerstandorte.LargeImageList = this.imageList1;
            this.lv_Lagerstandorte.Name = "lv_Lagerstandorte";
            this.lv_Lagerstandorte.SmallImageList = this.imageList1;
            this.lv_Lagerstandorte.StateImageList = this.imageList1;
            this.lv_Lagerstandorte.UseCompatibleStateImageBehavior = false;
            this.lv_Lagerstandorte.View = System.Windows.Forms.View.Details;
            // 
            // colStandort
            // 
            resources.ApplyResources(this.colStandort, "colStandort");
            // 
            // colSollmenge
            // 
            resources.ApplyResources(this.colSollmenge, "colSollmenge");
            // 
            // colWarnmenge
            // 
            resources.ApplyResources(this.colWarnmenge, "colWarnmenge");
            // 
            // colMindestmenge
            // 
            resources.ApplyResources(this.colMindestmenge, "colMindestmenge");
            // 
            // Lagerverwaltung
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.toolStrip1);
            this.Name = "Lagerverwaltung";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
