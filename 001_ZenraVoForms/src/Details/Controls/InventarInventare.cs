/*
 * Shows the link tree of one Inventar record in an embedded InventarRelationen and lets the user
 * link further records chosen in a selection dialog. bindData must run first, because the add
 * handler reads both the bound record and its table of linked rows. After a link is saved, the
 * handler reloads that table, binds again and raises VerknuepfungenChanged. Double-clicking a
 * relation node opens that record's details, and the close handler raises InventarDetailsClosed.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.CTR.Sprache;
using ZenraVo.DAL;
using InventarRelationen = ZenraVo.Forms.Details.Controls.InventarRelationen;

#endregion

namespace ZenraVo.Forms.Details.Controls
{
    public class InventarInventare : UserControl
    {
        /// <summary>
        /// Rows of already linked records; their "ID" values are excluded from the selection
        /// dialog. Set by bindData and replaced after each new link.
        /// </summary>
        private DataTable tblInventar;
        private Inventar inventar;
        private ToolStrip toolStrip1;
        private ToolStripSeparator toolStripSeparator1;
        private InventarRelationen inventarRelationen1;
        private IContainer components = null;

        public delegate void VerknuepfungenChangedEventHandler(object sender, EventArgs e);

        public event VerknuepfungenChangedEventHandler VerknuepfungenChanged;
        public delegate void InventarDetailClosedEventHandler(object sender, EventArgs e);
        public event InventarDetailClosedEventHandler InventarDetailsClosed;

        /// <summary>
        /// Passes on the count the embedded tree stored on its last build: the number of direct
        /// children under the node of the bound record.
        /// </summary>
        public int GetVerknuepfungenCount()
        {
            return inventarRelationen1.Relationencounter;
        }
        /// <summary>
        /// InitializeComponent must run before formatting and language switching, because both work
        /// on the child controls it creates.
        /// </summary>
        public InventarInventare()
        {
            InitializeComponent();
            GlobalData.Feldformat.Format(this);
            clsSprache.changeLanguage(this);
        }
        public void bindData(Inventar pInventar, DataTable pTblInventar)
        {
            inventar = pInventar;
            tblInventar = pTblInventar;
            InventarDB inventarDB = new InventarDB(GlobalData.DB.DAL,GlobalData.UserRights);
            // Children are loaded into inventar.Childs before binding, because the tree build
            // walks Childs recursively.
            inventar.Childs = inventarDB.getInventarChilds(inventar);
            // With this off, the tree's context menu is cancelled whenever it opens.
            inventarRelationen1.ShowPruefungen = false;
            inventarRelationen1.bindData(inventar);
        }
        private void tsbtnAddInventar_Click(object sender, EventArgs e)
        {
            ZenraVo.DAL.DataAccessParameterCollection dataAccessParameters = new ZenraVo.DAL.DataAccessParameterCollection();

            // Builds the exclusion list. For example, linked rows 5 and 7 with bound record 12
            // give "5,7,12". Appending the record's own ID last keeps the list non-empty, leaves
            // no trailing comma and keeps the record out of its own choices.
            StringBuilder currentIDs = new StringBuilder();
            foreach (DataRow row in tblInventar.Rows)
            {
                currentIDs.Append(Convert.ToInt32(row["ID"]));
                currentIDs.Append(",");
            }
            currentIDs.Append(inventar.ID);

            ZenraVo.CTR.frmSelektion selektion = new ZenraVo.CTR.frmSelektion(ColumnHeaderAutoResizeStyle.None);
            selektion.SQL = "SELECT TBL_INVENTAR.ID, TBL_INVENTAR.INVENTARNUMMER, TBL_INVENTAR.BEZEICHNUNG FROM TBL_INVENTAR WHERE TBL_INVENTAR.ID NOT IN (" + currentIDs.ToString() + ")";
            selektion.SpalteID = "ID";
            selektion.SpaltenVISIBLE = new string[] { "INVENTARNUMMER", "BEZEICHNUNG" };
            selektion.SpalteVALUE = "BEZEICHNUNG";
            selektion.DatentypID = "INT";
            selektion.DatentypVALUE = "VARCHAR";
            // The rows are fetched here with an empty parameter collection and handed to the
            // dialog before redrawControl, so the dialog draws them.
            DataTable tblData = GlobalData.DB.DAL.getDataTable(selektion.SQL, dataAccessParameters);
            selektion.TBLData = tblData;
            selektion.redrawControl();
            if (selektion.ShowDialog() == DialogResult.OK)
            {
                InventarDB inventarDB = new InventarDB(GlobalData.DB.DAL,GlobalData.UserRights);
                Inventar inventarToAssign = inventarDB.getInventar(Convert.ToInt32(selektion.SelectedID));

                inventarDB.assignVerknuepfung(inventarToAssign, inventar.ID, GlobalData.CurrentUser);

                // The link table is reloaded from the database, so the next exclusion list already
                // contains the new link.
                tblInventar = GlobalData.DB.getInventarVerknuepfungen(inventar.ID);
                bindData(inventar, tblInventar);
                if (VerknuepfungenChanged != null) this.VerknuepfungenChanged(this, new EventArgs());
            }
        }

        private void inventarRelationen1_DoubleClick(object sender, EventArgs e)
        {
            TreeNode selNode = inventarRelationen1.SelectedNode;
            if (selNode != null)
            {
                // Only relation nodes open details. The root node's Tag is an Inventar, so
                // double-clicking the root does nothing here.
                if (selNode.Tag.GetType() == typeof(InventarRelation))
                {
                    InventarRelation inventarRelation = (InventarRelation)selNode.Tag;
                    GlobalData.createContent_InventarDetails(inventarRelation.Inventar.ID);
                }
            }
        }
        private void tsbtnClose_Click(object sender, EventArgs e)
        {
            // Raised only when a handler is attached; the control itself does nothing else on
            // close.
            if(InventarDetailsClosed!=null) InventarDetailsClosed(this,EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(InventarInventare));
            this.toolStrip1 = new ToolStrip();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.inventarRelationen1 = new InventarRelationen();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripSeparator1 });
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // inventarRelationen1
            // 
            resources.ApplyResources(this.inventarRelationen1, "inventarRelationen1");
            this.inventarRelationen1.Name = "inventarRelationen1";
            this.inventarRelationen1.ShowPruefungen = true;
            this.inventarRelationen1.ShowPruefungenMode = InventarRelationen.ShowPruefungenModeEnum.Alle;
            this.inventarRelationen1.DoubleClick += new EventHandler(this.inventarRelationen1_DoubleClick);
            // 
            // InventarInventare
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.inventarRelationen1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "InventarInventare";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
