/*
 * Shows the honours stored in the database as a tree and lets the user create, edit, delete and
 * switch them between active and inactive, from the toolbar or from the tree's context menu.
 * setDAL must run before the control loads, because the Load handler calls fillTreeView, which
 * reads through db. fillTreeView builds every node from one DataTable, starting with the rows that
 * have no parent and then adding children recursively. Each node's Tag holds its ID as a string.
 * Its ImageIndex (0 active, 1 inactive) is the only place the UI keeps the active state, and both
 * the context menu label and the toggle handler read it back from there. Each OK from a dialog,
 * and each delete, reloads the whole tree.
 */
#region Using Directives

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

#endregion

using ZenraVo.DAL;
// using ZenraVo.DAL.Connections.DataClasses; (a namespace no part has)
using ZenraVo.BLL;
using ZenraVo.CTR;

namespace EvriRo.Verwaltung
{
    public partial class vEhrungen : UserControl
    {
        /// <summary>
        /// The connection is kept so it can be passed to every Ehrung dialog; db is built from it
        /// in setDAL.
        /// </summary>
        DataAccessSQLClient dal;
        PersonalDB db;

        public vEhrungen()
        {
            InitializeComponent();
            // Attaching the menu here makes a right-click anywhere in the tree open cmEhrungen.
            tvEhrungen.ContextMenuStrip = cmEhrungen;

        }

        /// <summary>
        /// Must be called before the control's Load event. A later call replaces both dal and db,
        /// and the next reload then uses the new connection.
        /// </summary>
        public void setDAL(DataAccessSQLClient dal)
        {
            this.dal = dal;
            this.db = new PersonalDB(this.dal);
        }

        /// <summary>
        /// Clears the tree and rebuilds it completely. No selection survives, so the per-selection
        /// buttons are set again only by the next AfterSelect.
        /// </summary>
        private void fillTreeView(string psuchtext)
        {
            this.tvEhrungen.BeginUpdate();
            this.tvEhrungen.Nodes.Clear();

            // Image order matters: index 0 is the active icon and index 1 the inactive one, and
            // every ImageIndex assignment and check in this class depends on that.
            ImageList tviewimageList = new ImageList();
            tviewimageList.ImageSize = new Size(16, 16);
            tviewimageList.ColorDepth = ColorDepth.Depth32Bit;
            tviewimageList.Images.Add(Properties.Resources.dynliste);   // Ehrung Aktiv
            tviewimageList.Images.Add(Properties.Resources.dynliste_aufheben);   // Ehrung nicht Aktiv

            tvEhrungen.ImageList = tviewimageList;

            // The checkbox state is passed to getEhrungen. The same table is then used to pick the
            // roots and for every child lookup in AddSubNodes.
            DataTable dtEhrungenAll = this.db.getEhrungen(tscbAktiv.Checked);
            if (dtEhrungenAll != null)
            {
                if (dtEhrungenAll.Rows.Count > 0)
                {
                    // Rows without a ParentID are the top-level honours. The length check is
                    // needed because CopyToDataTable throws on an empty row array.
                    DataRow[] drEhrungenMain = dtEhrungenAll.Select("ParentID IS NULL");
                    DataTable dtEhrungenMain = drEhrungenMain.Length > 0 ? drEhrungenMain.CopyToDataTable() : null;
                    if (dtEhrungenMain != null)
                    {
                        if (dtEhrungenMain.Rows != null)
                        {
                            // Hauptknoten hinzufügen
                            for (int i = 0; i < dtEhrungenMain.Rows.Count; i++)
                            {
                                TreeNode tnNode = new TreeNode(dtEhrungenMain.Rows[i]["Bezeichnung"].ToString());
                                // The ID is stored as a string. Delete, edit and toggle convert it
                                // back to int, and AddSubNodes puts it into its filter.
                                tnNode.Tag = dtEhrungenMain.Rows[i]["ID"].ToString();

                                // Prüfen ob node aktiv ist
                                // return true = aktiv; return false = node nicht aktiv
                                bool isNodeAktiv = Convert.ToBoolean(dtEhrungenMain.Rows[i]["Aktiv"]);
                                // Top-level nodes always get their icon from the Aktiv column,
                                // whatever the checkbox says.
                                if (isNodeAktiv == true)
                                {
                                    tnNode.ImageIndex = 0;
                                    tnNode.SelectedImageIndex = 0;
                                }
                                else
                                {
                                    tnNode.ImageIndex = 1;
                                    tnNode.SelectedImageIndex = 1;
                                }

                                //  Unterknoten
                                this.AddSubNodes(tnNode, dtEhrungenAll);

                                this.tvEhrungen.Nodes.Add(tnNode);
                            }
                            this.tvEhrungen.EndUpdate();
                        }
                    }
                }
            }
            this.tvEhrungen.EndUpdate();


            // Creating a sub-honour is offered as soon as any root exists, even with nothing
            // selected; the click handler then passes parent ID 0.
            this.tsbtnNeuEhrung.Enabled = true;
            if (this.tvEhrungen.Nodes.Count > 0)
            {
                this.tsbtnNeuUnterEhrung.Enabled = true;
            }
            else
            {
                this.tsbtnNeuUnterEhrung.Enabled = false;
            }            
        }

        /// <summary>
        /// Depth-first recursion. It selects the rows whose ParentID equals this node's Tag, builds
        /// a node for each one and fills it before attaching it. For example, a root with ID 5 uses
        /// the filter ParentID = '5'; a child found with ID 12 then looks for ParentID = '12', and
        /// recursion stops where no rows match.
        /// </summary>
        public void AddSubNodes(TreeNode Node, DataTable dtEhrungenAll)
        {
            if (dtEhrungenAll != null)
            {
                // The ID is compared in quoted string form inside the DataTable filter expression.
                DataRow[] drEhrungenSub = dtEhrungenAll.Select("ParentID = '" + Node.Tag.ToString() + "'");
                if (drEhrungenSub != null)
                {
                    if (drEhrungenSub.Length > 0)
                    {
                        DataTable dtEhrungenSub = drEhrungenSub.CopyToDataTable();
                        for (int i = 0; i < dtEhrungenSub.Rows.Count; i++)
                        {
                            TreeNode tnNode = new TreeNode(dtEhrungenSub.Rows[i]["Bezeichnung"].ToString());
                            tnNode.Tag = dtEhrungenSub.Rows[i]["ID"].ToString();


                            // Wenn in Ansicht "nur aktive Datensätze anzeigen" gewählt ist, 
                            // werden alle Nodes als aktiv dargestellt. Andernfalls erfolgt
                            // die Anzeige entsprechen DB-Einstellung

                            if (this.tscbAktiv.Checked == true)
                            {
                                tnNode.ImageIndex = 0;
                                tnNode.SelectedImageIndex = 0;
                            }
                            else
                            {
                                // bool.Parse takes the column's text form, such as "True" or
                                // "False", ignoring case; any other text throws FormatException.
                                bool bAktiv = bool.Parse(dtEhrungenSub.Rows[i]["Aktiv"].ToString());
                                if (bAktiv == true)
                                {
                                    tnNode.ImageIndex = 0;
                                    tnNode.SelectedImageIndex = 0;
                                }
                                else
                                {
                                    tnNode.ImageIndex = 1;
                                    tnNode.SelectedImageIndex = 1;
                                }

                            }

                            // Recursing before the Add means each child is attached with its whole
                            // subtree already built.
                            AddSubNodes(tnNode, dtEhrungenAll);
                            Node.Nodes.Add(tnNode);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes only a leaf node, and only after the user confirms and db reports that no person
        /// uses the honour. The tree is reloaded only after a successful delete. The context menu's
        /// delete item calls this handler too.
        /// </summary>
        private void tsbtnLoeschenEhrung_Click(object sender, EventArgs e)
        {
            if (this.tvEhrungen.SelectedNode != null)
            {
                // Nodes with children are never deleted here, in line with the disabled states set
                // in AfterSelect and in the context menu.
                if (this.tvEhrungen.SelectedNode.Nodes.Count < 1)
                {
                    int iID = Convert.ToInt32(this.tvEhrungen.SelectedNode.Tag);

                    if (MessageBox.Show("Soll die Funktion '" + this.tvEhrungen.SelectedNode.Text + "' sicher gelöscht werden?", "Hinweis",
                         MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (this.db.Check_Ehrung_OnUse(iID) == false)
                        {
                            this.db.DeleteEhrung(iID);
                            this.fillTreeView("");                            
                        }
                        else
                        {
                            MessageBox.Show("Dieser Ehrung sind bereits Personen zugewiesen. Löschen nicht möglich");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shared by the toolbar button and the context menu. For a child node it passes the
        /// parent's ID and text; for a root it passes 0 and an empty text, with bIsUnterEhrung
        /// false.
        /// </summary>
        private void tsbtnBearbeitenEhrung_Click(object sender, EventArgs e)
        {
            if (this.tvEhrungen.SelectedNode != null)
            {
                int iParentID = 0;
                bool bIsUnterEhrung = false;
                string sParentText = "";
                Ehrung frmEhrung;

                // Wenn der Node zu bearbeitende Node eine Unterehrung ist,
                // dann soll die Parent EhrungID an das Formular übergeben werden

                // Wenn Parent != null dann handelt es sich um eine Unterehrung
                if (this.tvEhrungen.SelectedNode.Parent != null)
                {
                    // Hole Info des Parent Nodes
                    TreeNode tnParent = this.tvEhrungen.SelectedNode.Parent;
                    iParentID = Convert.ToInt32(tnParent.Tag);
                    sParentText = tnParent.Text;
                    bIsUnterEhrung = true;
                }
                
                frmEhrung = new Ehrung(bIsUnterEhrung, Ehrung.Status.Aktualisieren, Convert.ToInt32(this.tvEhrungen.SelectedNode.Tag),
                                            this.tvEhrungen.SelectedNode.Text,
                                            iParentID, sParentText, this.dal);
                // Any result other than OK leaves the tree as it is.
                if (frmEhrung.ShowDialog() == DialogResult.OK)
                {
                    this.fillTreeView("");
                }
            }
        }

        /// <summary>
        /// Only a selected root becomes the parent. With no selection, or with a child node
        /// selected, the dialog gets parent ID 0 and an empty parent text.
        /// </summary>
        private void tsbtnNeuUnterEhrung_Click(object sender, EventArgs e)
        {
            string sParentBezeichnung = "";
            int iParentID = 0;
            Ehrung frmEhrung;

            // Wenn ein Node ausgewählt wurde, welcher ein Hauptnode ist
            // dann geht die Information an das Formular, um einen Unternode anzulegen
            if (this.tvEhrungen.SelectedNode != null)
            {
                if (this.tvEhrungen.SelectedNode.Parent == null)
                {
                    TreeNode tnParent = this.tvEhrungen.SelectedNode;

                    // daten merken => ParentID
                    iParentID = Convert.ToInt32(tnParent.Tag);
                    sParentBezeichnung = tnParent.Text;
                    
                }
            }
            // The first argument true opens the dialog in sub-honour mode, in status Neu with ID
            // 0.
            frmEhrung = new Ehrung(true, Ehrung.Status.Neu, 0, null, iParentID, sParentBezeichnung, this.dal);
            if (frmEhrung.ShowDialog() == DialogResult.OK)
            {
                this.fillTreeView("");
            }
        }

        private void tsbtnNeuEhrung_Click(object sender, EventArgs e)
        {
            // A new top-level honour has no ID, text, parent ID or parent text yet.
            Ehrung frmEhrung = new Ehrung(false, Ehrung.Status.Neu, 0, null, 0, null, this.dal);
            if (frmEhrung.ShowDialog() == DialogResult.OK)
            {
                this.fillTreeView("");
            }
        }

        /// <summary>
        /// Delete is enabled only for leaves, new sub-honour only for roots, and edit for any
        /// selected node.
        /// </summary>
        private void tvEhrungen_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (this.tvEhrungen.SelectedNode != null)
            {
                if (this.tvEhrungen.SelectedNode.Nodes.Count < 1)
                {
                    this.tsbtnLoeschenEhrung.Enabled = true;
                }
                else
                {
                    this.tsbtnLoeschenEhrung.Enabled = false;
                }

                if (this.tvEhrungen.SelectedNode.Parent == null)
                {
                    this.tsbtnNeuUnterEhrung.Enabled = true;
                }
                else
                {
                    this.tsbtnNeuUnterEhrung.Enabled = false;
                }

                this.tsbtnBearbeitenEhrung.Enabled = true;
            }
            else
            {
                // In this branch tsbtnNeuUnterEhrung keeps whatever state it had before.
                this.tsbtnLoeschenEhrung.Enabled = false;
                this.tsbtnBearbeitenEhrung.Enabled = false;
            }  
        }

        private void vEhrungen_Load(object sender, EventArgs e)
        {
            // The first fill happens here, so db must already be set through setDAL.
            this.fillTreeView("");
        }

        private void tscbAktiv_OnCheckedChanged(object sender, EventArgs e)
        {
            // A change of the filter checkbox reloads the tree, so the icons and the node set
            // follow the new setting.
            this.fillTreeView("");
        }

        // Opening ContextMenu
        private void cmEhrungen_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The label and the enabled states come only from the selected node, which
            // NodeMouseClick has already set for a right-click.
            if (this.tvEhrungen.SelectedNode != null)
            {
                #region Setze Text bei Menu-Items



                // Setze deaktivieren so, daß zwischen aktiv/nicht aktiv gewechselt werden kann
                // bei true = deaktivieren, bei false = aktivieren
                if (this.tvEhrungen.SelectedNode.ImageIndex == 0 && this.tvEhrungen.SelectedNode.SelectedImageIndex == 0)
                {
                    this.cmbtnDeaktivieren.Text = "Deaktivieren";
                }
                else
                {
                    this.cmbtnDeaktivieren.Text = "Aktivieren";
                }
                #endregion

                // Prüfen, ob der Knoten SubKnoten hat. Wenn ja, soll der Knoten nicht gelöscht werden können

                if (this.tvEhrungen.SelectedNode.Nodes != null && this.tvEhrungen.SelectedNode.Nodes.Count > 0)
                {
                    // Knoten besitzt untergeordnete Knoten => markierter Knoten soll nicht gelöscht werden können
                    this.cmbtnLoeschen.Enabled = false;
                    // Like delete, toggling is blocked for nodes that have children.
                    this.cmbtnDeaktivieren.Enabled = false;
                }
                else
                {
                    // Löschen freigeben, da keine untergeordneten Knoten bestehen
                    this.cmbtnLoeschen.Enabled = true;
                    this.cmbtnDeaktivieren.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Runs for any mouse button. A right-click therefore selects the clicked node before the
        /// menu opens, and the menu handlers then work on that node through SelectedNode.
        /// </summary>
        private void tvEhrungen_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Knotenstatus ändern, wenn Knoten selektiert und das Kontextmenue geoeffnet wird.
            this.tvEhrungen.SelectedNode = e.Node;
        }

        /// <summary>
        /// The new state is the opposite of the state shown by the icon. It is written to the
        /// database, and only this node's icon is updated, without a reload, so its children keep
        /// their icons. For example, a node showing icon 0 gets aktiv = false, SetEhrungAktiv(id,
        /// false) is called, and the node switches to icon 1.
        /// </summary>
        private void cmbtnDeaktivieren_Click(object sender, EventArgs e)
        {
            if (this.tvEhrungen.SelectedNode != null)
            {
                // bei true = aktivieren, bei false = deaktivieren
                bool aktiv = false;

                // This reads the displayed icon, which for child nodes under "Nur Aktive anzeigen"
                // is always 0, whatever the database holds.
                if (this.tvEhrungen.SelectedNode.ImageIndex == 0 && this.tvEhrungen.SelectedNode.SelectedImageIndex == 0)
                {
                    aktiv = false;
                }
                else
                {
                    aktiv = true;
                }

                this.db.SetEhrungAktiv(int.Parse(this.tvEhrungen.SelectedNode.Tag.ToString()), aktiv);


                if (aktiv == true)
                {
                    this.tvEhrungen.SelectedNode.ImageIndex = 0;
                    this.tvEhrungen.SelectedNode.SelectedImageIndex = 0;
                }
                else
                {
                    this.tvEhrungen.SelectedNode.ImageIndex = 1;
                    this.tvEhrungen.SelectedNode.SelectedImageIndex = 1;
                }
            }
        }

    }
}
