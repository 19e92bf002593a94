/*
 * Final wizard page that shows which Warengruppen and Nutzungsarten a mask is assigned to, and
 * writes changed assignments to the database on Finish. The constructor places both checkbox trees
 * in one panel and loads all Nutzungsarten once. Each activation resets the load flags and shows
 * the Warengruppen tree. refreshListViews switches which tree is visible and fills each one at
 * most once per activation, ticking nodes from the mask's stored assignments. On Finish each
 * tree's nodes, descendants included, are compared with freshly queried assignment tables: checked
 * nodes without a row are inserted, unchecked nodes with a row are deleted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ZenraVo.BLL;
using HuDIvWizard;
using ZenraVo.Properties;

namespace ZenraVo.Forms.Verwaltung2.Wizards.Masken
{
    public class Endseite : ExternalWizardPage
    {
        #region public enum Zuweisungsart
        /// <summary>
        /// Selects which tree is visible and which one the context menu acts on; an unset field
        /// holds Warengruppen, the first value.
        /// </summary>
        public enum Zuweisungsart
        {
            Warengruppen,
            Nutzungsarten,
            Objektarten
        }
        #endregion

        private Zuweisungsart myZuweisungsart;
        /// <summary>
        /// True once the tree has been filled since the last activation, so switching radio buttons
        /// back and forth does not re-query and overwrite the user's ticks.
        /// </summary>
        private bool wgGeladen = false;
        private bool naGeladen = false;
        private NutzungsartDB NutzungsartDB;
        /// <summary>
        /// Read once in the constructor; every fill of the Nutzungsarten tree reuses this list.
        /// </summary>
        private List<Nutzungsart> Nutzungsarten;
        private System.Windows.Forms.ContextMenuStrip ctxAuswahlKnoten;
        private System.Windows.Forms.ToolStripMenuItem tsmiAlleKnotenAuswählen;
        private System.Windows.Forms.ToolStripMenuItem tsmiAlleKnotenAbwählen;

        /// <summary>
        /// Supplied to the constructor; its MaskenID keys every query and write here, and
        /// Maske["Name"] fills the label.
        /// </summary>
        private MaskenObjekt oMaskenObject = null;

        private CTR.WGTree WGtree;
        private System.Windows.Forms.TreeView NutzungartenTree;
        private System.Windows.Forms.GroupBox gbMaske;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox gbWarengruppenZuweisungen;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rbNutzungsarten;
        private System.Windows.Forms.RadioButton rbWarengrupppen;
        private System.Windows.Forms.Panel panel1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first so that panel1 and ctxAuswahlKnoten exist. Both trees
        /// are docked to fill the same panel and only one is visible at a time, and both share one
        /// context menu.
        /// </summary>
        public Endseite(MaskenObjekt oMaskenObject)
        {
            InitializeComponent();

            this.WGtree = new ZenraVo.CTR.WGTree();            
            this.WGtree.IgnoreRights = true;
            this.WGtree.CheckBoxes = true;
            this.WGtree.Dock = DockStyle.Fill;

            this.NutzungartenTree = new System.Windows.Forms.TreeView();
            this.NutzungartenTree.Dock = DockStyle.Fill;

            this.NutzungsartDB = new NutzungsartDB(GlobalData.DB.DAL);
            this.Nutzungsarten = NutzungsartDB.getAllNutzungsarten();

            this.NutzungartenTree.CheckBoxes = true;
            ImageList iml = new ImageList();
            iml.Images.Add(Resources.f_folder);
            this.NutzungartenTree.ImageList = iml;            
            
            this.oMaskenObject = oMaskenObject;
            
            this.panel1.Controls.Add(this.WGtree);
            this.panel1.Controls.Add(this.NutzungartenTree);
            GlobalData.Feldformat.Format(this);

            WGtree.ContextMenuStrip = ctxAuswahlKnoten;
            NutzungartenTree.ContextMenuStrip = ctxAuswahlKnoten;
        }

        private void Endseite_SetActive(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Clearing both flags forces each tree to reload from the database the next time it is
            // shown.
            wgGeladen = false;
            naGeladen = false;
            // Setting Checked raises CheckedChanged only if the value changes, so the explicit
            // refresh below covers a button that is already checked.
            rbWarengrupppen.Checked = true;
            this.SetWizardButtons(WizardButtons.Finish | WizardButtons.Back);
            // Maske must be set and carry a Name column before this page becomes active.
            lblName.Text = oMaskenObject.Maske["Name"].ToString();
            refreshListViews();
        }

        private void refreshListViews()
        {
            // Only the chosen tree's branch runs; the visibility switch happens before the load
            // flag is checked, so a tree that is already loaded is just shown again.
            if (this.myZuweisungsart.Equals(Zuweisungsart.Warengruppen))
            {
                NutzungartenTree.Visible = false;
                WGtree.Visible = true;
                if (wgGeladen)
                    return;
                wgGeladen = true;
                WGtree.Warengruppen = GlobalData.Warengruppen;
                DataTable tbl_WG_zugewiesen = GlobalData.DB.getWarenGruppenByMaskenID(this.oMaskenObject.MaskenID);
                
                // Each stored row is matched by comparing ID strings against every Warengruppe;
                // rows with no matching group are skipped. Example: a row with ID 7 finds the
                // group with ID 7 and ticks its node.
                foreach(DataRow dr in tbl_WG_zugewiesen.Rows)
                {
                    foreach (Warengruppe wg in WGtree.Warengruppen.ValuesSorted)
                    {
                        if (dr["ID"].ToString().Equals(wg.ID.ToString()))
                        {                            
                            // Relies on the tree keying each node by its Warengruppe ID string and
                            // takes the first match found at any depth.
                            TreeNode nde = WGtree.Nodes.Find(wg.ID.ToString(), true)[0];
                            nde.Checked = true;
                            break;
                        }
                    }
                }
            }
            if (this.myZuweisungsart.Equals(Zuweisungsart.Nutzungsarten))
            {
                NutzungartenTree.Visible = true;
                WGtree.Visible = false;
                if (naGeladen)
                    return;
                naGeladen = true;
                DataTable tbl_NA_zugewiesen = GlobalData.DB.getNutzungsartenByMaskenID(this.oMaskenObject.MaskenID);
                
                // The tree is rebuilt from scratch, one root node per Nutzungsart with the object
                // in Tag, which Finish casts back.
                NutzungartenTree.Nodes.Clear();

                foreach (Nutzungsart a in this.Nutzungsarten)
                {
                    TreeNode newNode = new TreeNode(a.Bezeichnung);
                    this.NutzungartenTree.Nodes.Add(newNode);
                    newNode.Tag = a;
                    newNode.Checked = false;
                    foreach (DataRow dr in tbl_NA_zugewiesen.Rows)
                    {
                        if (dr["NutzungsartID"].ToString().Equals(a.ID.ToString()))
                        {
                            newNode.Checked = true;
                            break;
                        }
                    }                    
                }
            }
        }

        private void Endseite_WizardBack(object sender, WizardPageEventArgs e)
        {
            // Jumps straight to page index 3; setting Cancel stops the wizard's own back
            // navigation.
            this.GetWizard().SetActivePage(3);
            e.Cancel = true;
        }
        
        private void Endseite_WizardFinish(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Queried again at Finish so that the comparison uses the current database state; the
            // primary key on ID makes Rows.Contains a key lookup. Example: stored IDs {3, 5}; node
            // 3 checked does nothing, node 5 unchecked is deleted, node 8 checked is inserted.
            DataTable tbl_WG_zugewiesen = GlobalData.DB.getWarenGruppenByMaskenID(this.oMaskenObject.MaskenID);
            tbl_WG_zugewiesen.PrimaryKey = new DataColumn[] { tbl_WG_zugewiesen.Columns["ID"] };            

            foreach (TreeNode tn in WGtree.Nodes)
            {
                if (tn.Checked)
                {
                    Warengruppe wg = (Warengruppe)tn.Tag;
                    if (!tbl_WG_zugewiesen.Rows.Contains(wg.ID))
                    {
                        // New assignments go after the group's highest existing order value; if it
                        // is 4, the new row gets 5.
                        GlobalData.DB.addMaskeToWarengruppe(oMaskenObject.MaskenID, wg.ID, GlobalData.DB.gethoechsteReihenfolgeOnWarengruppenMasken(wg.ID) + 1);
                        // Called after both inserts and deletes for Warengruppen; the
                        // Nutzungsarten path below has no counterpart.
                        wg.ChangeMaskenzuordnung(this.oMaskenObject.MaskenID);
                    }
                }
                else
                {
                    Warengruppe wg = (Warengruppe)tn.Tag;
                    if (tbl_WG_zugewiesen.Rows.Contains(wg.ID))
                    {
                        // RECORD LÖSCHEN
                        GlobalData.DB.deleteMaskeFromWarenGruppen_Masken(wg.ID, this.oMaskenObject.MaskenID);
                        wg.ChangeMaskenzuordnung(this.oMaskenObject.MaskenID);
                    }
                }

                // This loop handles only root nodes; the helper applies the same rule to every
                // descendant with the same table.
                if (tn.Nodes.Count > 0)
                {
                    foreach (TreeNode cNde in tn.Nodes)
                    {
                        checkChildNodes_Warengruppen(cNde, tbl_WG_zugewiesen);
                    }
                }
            }

            DataTable tbl_NA_zugewiesen = GlobalData.DB.getNutzungsartenByMaskenID(this.oMaskenObject.MaskenID);
            // Keyed on NutzungsartID, the column the assignment rows carry for this table.
            tbl_NA_zugewiesen.PrimaryKey = new DataColumn[] { tbl_NA_zugewiesen.Columns["NutzungsartID"] };

            foreach (TreeNode tn in this.NutzungartenTree.Nodes)
            {
                if (tn.Checked)
                {
                    Nutzungsart ng = (Nutzungsart)tn.Tag;
                    if (!tbl_NA_zugewiesen.Rows.Contains(ng.ID))
                    {
                        GlobalData.DB.addMaskeToNutzungsart(oMaskenObject.MaskenID, ng.ID, GlobalData.DB.gethoechsteReihenfolgeOnNutzungsartenMasken(ng.ID) + 1);
                    }
                }
                else
                {
                    Nutzungsart ng = (Nutzungsart)tn.Tag;
                    if (tbl_NA_zugewiesen.Rows.Contains(ng.ID))
                    {
                        // RECORD LÖSCHEN

                        GlobalData.DB.deleteMaskeFromNutzungsarten_Masken(ng.ID, this.oMaskenObject.MaskenID);
                    }
                }

                if (tn.Nodes.Count > 0)
                {
                    foreach (TreeNode cNde in tn.Nodes)
                    {
                        checkChildNodes_Nutzungsarten(cNde, tbl_NA_zugewiesen);
                    }
                }
            }
        }

        /// <summary>
        /// Same check-versus-table rule as the root loop in Finish, applied to one node and then
        /// recursively to all its children, depth first.
        /// </summary>
        private void checkChildNodes_Warengruppen(TreeNode WG_Node, DataTable tbl_WG_zugewiesen)
        {
            if (WG_Node.Checked)
            {
                Warengruppe wg = (Warengruppe)WG_Node.Tag;
                if (!tbl_WG_zugewiesen.Rows.Contains(wg.ID))
                {
                    GlobalData.DB.addMaskeToWarengruppe(oMaskenObject.MaskenID, wg.ID, GlobalData.DB.gethoechsteReihenfolgeOnWarengruppenMasken(wg.ID) + 1);
                    wg.ChangeMaskenzuordnung(this.oMaskenObject.MaskenID);
                }
            }
            else
            {
                Warengruppe wg = (Warengruppe)WG_Node.Tag;
                if (tbl_WG_zugewiesen.Rows.Contains(wg.ID))
                {
                    // RECORD LÖSCHEN
                    GlobalData.DB.deleteMaskeFromWarenGruppen_Masken(wg.ID, this.oMaskenObject.MaskenID);
                    wg.ChangeMaskenzuordnung(this.oMaskenObject.MaskenID);
                }
            }

            if (WG_Node.Nodes.Count > 0)
            {
                foreach (TreeNode cNde in WG_Node.Nodes)
                {
                    checkChildNodes_Warengruppen(cNde, tbl_WG_zugewiesen);
                }
            }
        }

        /// <summary>
        /// Nutzungsarten version of the recursive rule; it inserts at the highest order value plus
        /// one or deletes, without notifying the object.
        /// </summary>
        private void checkChildNodes_Nutzungsarten(TreeNode NA_Node, DataTable tbl_NA_zugewiesen)
        {
            if (NA_Node.Checked)
            {
                Nutzungsart ng = (Nutzungsart)NA_Node.Tag;
                if (!tbl_NA_zugewiesen.Rows.Contains(ng.ID))
                {
                    GlobalData.DB.addMaskeToNutzungsart(oMaskenObject.MaskenID, ng.ID, GlobalData.DB.gethoechsteReihenfolgeOnNutzungsartenMasken(ng.ID) + 1);
                }
            }
            else
            {
                Nutzungsart ng = (Nutzungsart)NA_Node.Tag;
                if (tbl_NA_zugewiesen.Rows.Contains(ng.ID))
                {
                    // RECORD LÖSCHEN

                    GlobalData.DB.deleteMaskeFromNutzungsarten_Masken(ng.ID, this.oMaskenObject.MaskenID);
                }
            }

            if (NA_Node.Nodes.Count > 0)
            {
                foreach (TreeNode cNde in NA_Node.Nodes)
                {
                    checkChildNodes_Nutzungsarten(cNde, tbl_NA_zugewiesen);
                }
            }
        }

        /// <summary>
        /// Runs when the button is checked or unchecked alike; it does not read Checked.
        /// </summary>
        private void rbWarengrupppen_CheckedChanged(object sender, EventArgs e)
        {
            this.myZuweisungsart = Zuweisungsart.Warengruppen;
            refreshListViews();
        }

        private void rbNutzungsarten_CheckedChanged(object sender, EventArgs e)
        {
            this.myZuweisungsart = Zuweisungsart.Nutzungsarten;
            refreshListViews();
        }

        private void tsmiAlleKnotenAuswählen_Click(object sender, EventArgs e)
        {
            // The tree is picked from the current mode, so the menu acts on whichever tree is
            // visible.
            TreeView activeTreeView = null;
            if (this.myZuweisungsart.Equals(Zuweisungsart.Warengruppen))
            {
                activeTreeView = WGtree;
            }
            if (this.myZuweisungsart.Equals(Zuweisungsart.Nutzungsarten))
            {
                activeTreeView = NutzungartenTree;
            }

            foreach (TreeNode n in activeTreeView.Nodes)
                checkChildNodes(n, true);
        }

        private void tsmiAlleKnotenAbwählen_Click(object sender, EventArgs e)
        {
            TreeView activeTreeView = null;
            if (this.myZuweisungsart.Equals(Zuweisungsart.Warengruppen))
            {
                activeTreeView = WGtree;
            }
            if (this.myZuweisungsart.Equals(Zuweisungsart.Nutzungsarten))
            {
                activeTreeView = NutzungartenTree;
            }
            
            foreach (TreeNode n in activeTreeView.Nodes)
                checkChildNodes(n, false);
        }

        /// <summary>
        /// Assigns Checked only when it differs, then descends through every child so a whole
        /// subtree ends up in the same state.
        /// </summary>
        private void checkChildNodes(TreeNode pNode, bool pChecked)
        {
            if (pNode.Checked != pChecked)
                pNode.Checked = pChecked;
            foreach (TreeNode n in pNode.Nodes)
                checkChildNodes(n, pChecked);
        }



        /// <summary>
        /// components owns the context menu created with it, so that menu is disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Designer generiert
        /// <summary>
        /// Designer code: texts and layout come from resources, and the page's SetActive,
        /// WizardBack and WizardFinish events are wired here; the two trees are added by the
        /// constructor afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Endseite));
            this.gbMaske = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.rbNutzungsarten = new System.Windows.Forms.RadioButton();
            this.rbWarengrupppen = new System.Windows.Forms.RadioButton();
            this.lblName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gbWarengruppenZuweisungen = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ctxAuswahlKnoten = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiAlleKnotenAuswählen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAlleKnotenAbwählen = new System.Windows.Forms.ToolStripMenuItem();
            this.gbMaske.SuspendLayout();
            this.gbWarengruppenZuweisungen.SuspendLayout();
            this.ctxAuswahlKnoten.SuspendLayout();
            this.SuspendLayout();
            // 
            // Sidebar
            // 
            resources.ApplyResources(this.Sidebar, "Sidebar");
            // 
            // gbMaske
            // 
            this.gbMaske.Controls.Add(this.label2);
            this.gbMaske.Controls.Add(this.rbNutzungsarten);
            this.gbMaske.Controls.Add(this.rbWarengrupppen);
            this.gbMaske.Controls.Add(this.lblName);
            this.gbMaske.Controls.Add(this.label1);
            resources.ApplyResources(this.gbMaske, "gbMaske");
            this.gbMaske.Name = "gbMaske";
            this.gbMaske.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // rbNutzungsarten
            // 
            resources.ApplyResources(this.rbNutzungsarten, "rbNutzungsarten");
            this.rbNutzungsarten.Name = "rbNutzungsarten";
            this.rbNutzungsarten.TabStop = true;
            this.rbNutzungsarten.UseVisualStyleBackColor = true;
            this.rbNutzungsarten.CheckedChanged += new System.EventHandler(this.rbNutzungsarten_CheckedChanged);
            // 
            // rbWarengrupppen
            // 
            resources.ApplyResources(this.rbWarengrupppen, "rbWarengrupppen");
            this.rbWarengrupppen.Name = "rbWarengrupppen";
            this.rbWarengrupppen.TabStop = true;
            this.rbWarengrupppen.UseVisualStyleBackColor = true;
            this.rbWarengrupppen.CheckedChanged += new System.EventHandler(this.rbWarengrupppen_CheckedChanged);
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // gbWarengruppenZuweisungen
            // 
            this.gbWarengruppenZuweisungen.Controls.Add(this.panel1);
            resources.ApplyResources(this.gbWarengruppenZuweisungen, "gbWarengruppenZuweisungen");
            this.gbWarengruppenZuweisungen.Name = "gbWarengruppenZuweisungen";
            this.gbWarengruppenZuweisungen.TabStop = false;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // ctxAuswahlKnoten
            // 
            this.ctxAuswahlKnoten.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAlleKnotenAuswählen,
            this.tsmiAlleKnotenAbwählen});
            this.ctxAuswahlKnoten.Name = "ctxAuswahlKnoten";
            resources.ApplyResources(this.ctxAuswahlKnoten, "ctxAuswahlKnoten");
            // 
            // tsmiAlleKnotenAuswählen
            // 
            this.tsmiAlleKnotenAuswählen.Name = "tsmiAlleKnotenAuswählen";
            resources.ApplyResources(this.tsmiAlleKnotenAuswählen, "tsmiAlleKnotenAuswählen");
            this.tsmiAlleKnotenAuswählen.Click += new System.EventHandler(this.tsmiAlleKnotenAuswählen_Click);
            // 
            // tsmiAlleKnotenAbwählen
            // 
            this.tsmiAlleKnotenAbwählen.Name = "tsmiAlleKnotenAbwählen";
            resources.ApplyResources(this.tsmiAlleKnotenAbwählen, "tsmiAlleKnotenAbwählen");
            this.tsmiAlleKnotenAbwählen.Click += new System.EventHandler(this.tsmiAlleKnotenAbwählen_Click);
            // 
            // Endseite
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbWarengruppenZuweisungen);
            this.Controls.Add(this.gbMaske);
            this.Name = "Endseite";
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.Endseite_SetActive);
            this.WizardBack += new HuDIvWizard.WizardPageEventHandler(this.Endseite_WizardBack);
            this.WizardFinish += new System.ComponentModel.CancelEventHandler(this.Endseite_WizardFinish);
            this.Controls.SetChildIndex(this.Sidebar, 0);
            this.Controls.SetChildIndex(this.gbMaske, 0);
            this.Controls.SetChildIndex(this.gbWarengruppenZuweisungen, 0);
            this.gbMaske.ResumeLayout(false);
            this.gbMaske.PerformLayout();
            this.gbWarengruppenZuweisungen.ResumeLayout(false);
            this.ctxAuswahlKnoten.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
