/*
 * Shows the buyer groups from Global.DB.GetEinkaeuferGruppen in a one-column ListView and lets the
 * user add, edit, delete and sort them. Each list item keeps its DataRow in Tag, and every handler
 * reads the group's ID from that row. Selecting an item passes the ID to both fill methods of
 * ctrlEinkaufsGruppenManagement1 and enables the edit and delete buttons. Add and edit open
 * EKGruppeNeuBearbeiten and reload the list when it returns OK. Delete first counts foreign-key
 * references to the ID, then asks before deleting the group alone or the group together with its
 * users.
 */
using System;
using System.Windows.Forms;
using DalveDor;
using ZenraVo.BLL;
using DalveDor.Controls;
using System.Data;
using System.Collections;
using GarbeRa;
using System.Drawing;

namespace DalveDor.Verwaltung
{
    public class vEKGruppenverwaltung : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Holds the 16x16 item icons: the group icon at index 0 and the deactivated icon at index
        /// 1. FillListView depends on this order.
        /// </summary>
        ImageList imglstSmall = new ImageList();
        private System.Data.DataTable tblEKGruppen;
        private ToolStripMenuItem benutzerStatusToolStripMenuItem;
        private System.Windows.Forms.Splitter splitter1;
        public DalveDor.Controls.ctrlEinkaufsGruppenManagement 
            ctrlEinkaufsGruppenManagement1;
        private System.Windows.Forms.ToolStrip toolStripBenutzer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel tslblBenutzerSuchen;
        private System.Windows.Forms.ListView ListView1;
        /// <summary>
        /// Stores the last clicked column. It starts at 0, so a first click on column 0 goes to the
        /// toggle branch of listView1_ColumnClick instead of the new-column branch.
        /// </summary>
        private int _col;
        private int _sortcol;
        private System.Windows.Forms.ColumnHeader colBezeichnung;
        private System.Windows.Forms.Splitter splitter2;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton tsbAddGroup;
        private ToolStripButton tsbEditGroup;
        private ToolStripButton tsbDeleteGroup;
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public vEKGruppenverwaltung()
        {
            // Für die Unterstützung des Windows Forms-Designers erforderlich
            InitializeComponent();

            // The images must be added before FillListView runs so that the ImageIndex values 0
            // and 1 exist.
            imglstSmall.ImageSize = new Size(16, 16);
            imglstSmall.ColorDepth = ColorDepth.Depth32Bit;
            imglstSmall.Images.Add(Properties.Resources.GlobalGroupICO.ToBitmap());
            imglstSmall.Images.Add(Properties.Resources.MannDeaktiviert);
            ListView1.SmallImageList = imglstSmall;

            benutzerStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            FillListView();
            tsbAddGroup.Enabled = true;
        }

        /// <summary>
        /// Returns the DataRow of the first selected item, or null when nothing is selected.
        /// </summary>
        public System.Data.DataRow getFocusedLoginAccount()
        {
            System.Data.DataRow benutzerZeile = null;
            if (ListView1.SelectedIndices.Count > 0)
            {
                System.Windows.Forms.ListViewItem item = new ListViewItem();
                item = ListView1.SelectedItems[0];
                benutzerZeile = (DataRow) item.Tag;
            }
            return benutzerZeile;
        }

        /// <summary>
        /// Reloads the management control for the selected group. With no selection it selects the
        /// first item and uses that item's ID. With an empty list it does nothing, so the
        /// management control keeps what it showed before.
        /// </summary>
        public void updateGroups()
        {
            if (ListView1.SelectedItems.Count > 0)
            {
                DataRow dr = (DataRow)ListView1.SelectedItems[0].Tag;
                string id = dr["ID"].ToString();
                ctrlEinkaufsGruppenManagement1.getUserGroupsAndFillListView(id);
                ctrlEinkaufsGruppenManagement1.getNonUserGroupsAndFillListView(id);
            }
            else if (ListView1.Items.Count > 0)
            {
                ListView1.Items[0].Selected = true;
                DataRow dr = (DataRow)ListView1.SelectedItems[0].Tag;
                string id = dr["ID"].ToString();
                ctrlEinkaufsGruppenManagement1.getUserGroupsAndFillListView(id);
                ctrlEinkaufsGruppenManagement1.getNonUserGroupsAndFillListView(id);
            }
        }

        public void FillListView()
        {
            // Clearing the items also clears the selection, so edit and delete are disabled until
            // a new item is selected.
            ListView1.Items.Clear();
            tsbEditGroup.Enabled = false;
            tsbDeleteGroup.Enabled = false;
            // The table is fetched again on every call, so an added, edited or deleted group shows
            // up right after this reload.
            tblEKGruppen = Global.DB.GetEinkaeuferGruppen();
            foreach (System.Data.DataRow drw in tblEKGruppen.Rows)
            {
                System.Windows.Forms.ListViewItem li =
                    new System.Windows.Forms.ListViewItem(drw["Bezeichnung"].ToString());
                li.ImageIndex = 0;
                li.Tag = drw;
                // Active groups get the group icon (0) and inactive groups get the deactivated
                // icon (1). The assignment on the line before is only a default.
                if (Convert.ToBoolean(drw["Aktiv"]))
                {
                    li.ImageIndex = 0;
                }
                else
                {
                    li.ImageIndex = 1;
                }
                ListView1.Items.Add(li);
            }
        }
        /// <summary>
        /// Reloads the list. FillListView fetches the table again on its own.
        /// </summary>
        public void aktualisiere()
        {
            tblEKGruppen = Global.DB.GetEinkaeuferGruppen();
            FillListView();
        }

        /// <summary>
        /// Keeps the management control and the edit and delete buttons in step with the selection.
        /// </summary>
        private void huDListView1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ListView1.SelectedItems.Count > 0)
            {
                DataRow dr = (DataRow)ListView1.SelectedItems[0].Tag;
                string id = dr["ID"].ToString();
                ctrlEinkaufsGruppenManagement1.getUserGroupsAndFillListView(id);
                ctrlEinkaufsGruppenManagement1.getNonUserGroupsAndFillListView(id);
                tsbEditGroup.Enabled = true;
                tsbDeleteGroup.Enabled = true;
            }
            else
            {
                tsbEditGroup.Enabled = false;
                tsbDeleteGroup.Enabled = false;
            }
        }

        private void huDListView1_Resize(object sender, System.EventArgs e)
        {
            // Fills the width with the single column and leaves 80 pixels free. For example, a
            // width of 300 gives a column width of 220.
            int w = ListView1.Width - 80;
            ListView1.Columns[0].Width = w;
        }
        private void listView1_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            // An empty list has nothing to sort, so the sort state stays as it was.
            if (ListView1.Items.Count == 0) return;
            for (int i = 0; i < ListView1.Columns.Count; i++)
            {
                // Removes any header image from every column before the new sort is applied.
                ListView1.Columns[i].ImageKey = null;
            }
            // A different column always starts ascending. Clicking the same column again flips the
            // order. The first click on column 0 turns the initial None into Ascending because
            // None is not Ascending.
            if (e.Column != _sortcol)
            {
                _sortcol = e.Column;
                ListView1.Sorting = System.Windows.Forms.SortOrder.Ascending;
            }
            else
            {
                if (ListView1.Sorting == System.Windows.Forms.SortOrder.Ascending)
                {
                    ListView1.Sorting = System.Windows.Forms.SortOrder.Descending;
                }
                else
                {
                    ListView1.Sorting = System.Windows.Forms.SortOrder.Ascending;
                }
            }
            // Call the sort method to manually sort.
            if (_sortcol == 0)
            {
                // Column 0 compares the item's own Text, and any other column compares the
                // matching subitem. Setting ListViewItemSorter makes the ListView sort again with
                // the new comparer.
                ListView1.ListViewItemSorter = new ListViewItemComparerText(e.Column,ListView1.Sorting);
            }
            else
            {
                ListView1.ListViewItemSorter = new ListViewSubItemComparerText(e.Column,ListView1.Sorting);
            }       
        }
        private void tsbAddGroup_Click(object sender, EventArgs e)
        {
            // Formtyp.Neu with a null row opens the dialog for a new group.
            EKGruppeNeuBearbeiten f = new EKGruppeNeuBearbeiten(Global.Formtyp.Neu, null);
            if (f.ShowDialog() == DialogResult.OK) FillListView();
        }
        private void tsbEditGroup_Click(object sender, EventArgs e)
        {
            if (ListView1.SelectedItems.Count > 0)
            {
                var dr = (DataRow)ListView1.SelectedItems[0].Tag;
                // Hands the selected row to the dialog so it can edit that group.
                EKGruppeNeuBearbeiten f = new EKGruppeNeuBearbeiten(Global.Formtyp.Bearbeiten, dr);
                if (f.ShowDialog() == DialogResult.OK) FillListView();
            }
        }
        private void tsbDeleteGroup_Click(object sender, EventArgs e)
        {
            if (ListView1.SelectedItems.Count < 1) return;
            // Takes the ID from the DataRow stored in the selected item's Tag.
            object ID = ((DataRow)ListView1.SelectedItems[0].Tag)["ID"];
            if (CheckLoeschenOkay(ID))
            {
                if (MessageBox.Show("Soll die Einkäufergruppe wirklich gelöscht werden?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // After the delete, FillListView rebuilds the list with nothing selected, and
                    // updateGroups then selects the first remaining group for the management
                    // control.
                    Global.DB.DeleteEinkaufsgruppeByID(ID);
                    FillListView();
                    updateGroups();
                }
                else
                    return;
            }
            else
            {
                // CheckLoeschenOkay returned false, so at least one referencing table still holds
                // the ID. Only a Yes answer deletes the group together with its users.
                if (MessageBox.Show("Die Einkäufergruppe enthält noch Benutzer. Sollen die Benutzer aus der Gruppe entfernt und die Gruppe anschließend gelöscht werden?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Global.DB.DeleteEKGruppePlusBenutzerByID(ID);
                    FillListView();
                    updateGroups();
                }
            }
        }
        /// <summary>
        /// Returns false as soon as any table that references MOD_BESTELLWESEN_EINKAUEFERGRUPPEN
        /// holds ID in its foreign-key column. It returns true when the count is zero in all of
        /// them or when no referencing tables exist.
        /// </summary>
        private bool CheckLoeschenOkay(object ID)
        {
            System.Data.DataTable references = Global.DB.GetAllReferencedTables("MOD_BESTELLWESEN_EINKAUEFERGRUPPEN");
            foreach (DataRow r in references.Rows)
            {
                // Each reference row names one referencing table and its column. The occurrence
                // count is taken per pair.
                string Tabellenname = r["FKTABLE_NAME"].ToString();
                string Spaltenname = r["FKCOLUMN_Name"].ToString();
                int anzahl = Global.DB.GetCountOfOccurrences(Tabellenname, Spaltenname, ID);
                if (anzahl > 0)
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Die verwendeten Ressourcen bereinigen. 
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vEKGruppenverwaltung));
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.toolStripBenutzer = new System.Windows.Forms.ToolStrip();
            this.tsbAddGroup = new System.Windows.Forms.ToolStripButton();
            this.tsbEditGroup = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteGroup = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tslblBenutzerSuchen = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.ListView1 = new System.Windows.Forms.ListView();
            this.colBezeichnung = new System.Windows.Forms.ColumnHeader();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.ctrlEinkaufsGruppenManagement1 = new DalveDor.Controls.ctrlEinkaufsGruppenManagement();
            this.toolStripBenutzer.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // toolStripBenutzer
            // 
            this.toolStripBenutzer.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripBenutzer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAddGroup,
            this.tsbEditGroup,
            this.tsbDeleteGroup,
            this.toolStripSeparator1});
            resources.ApplyResources(this.toolStripBenutzer, "toolStripBenutzer");
            this.toolStripBenutzer.Name = "toolStripBenutzer";
            // 
            // tsbAddGroup
            // 
            this.tsbAddGroup.Image = global::DalveDor.Properties.Resources.add;
            resources.ApplyResources(this.tsbAddGroup, "tsbAddGroup");
            this.tsbAddGroup.Name = "tsbAddGroup";
            this.tsbAddGroup.Click += new System.EventHandler(this.tsbAddGroup_Click);
            // 
            // tsbEditGroup
            // 
            this.tsbEditGroup.Image = global::DalveDor.Properties.Resources.edit;
            resources.ApplyResources(this.tsbEditGroup, "tsbEditGroup");
            this.tsbEditGroup.Name = "tsbEditGroup";
            this.tsbEditGroup.Click += new System.EventHandler(this.tsbEditGroup_Click);
            // 
            // tsbDeleteGroup
            // 
            this.tsbDeleteGroup.Image = global::DalveDor.Properties.Resources.delete;
            resources.ApplyResources(this.tsbDeleteGroup, "tsbDeleteGroup");
            this.tsbDeleteGroup.Name = "tsbDeleteGroup";
            this.tsbDeleteGroup.Click += new System.EventHandler(this.tsbDeleteGroup_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tslblBenutzerSuchen
            // 
            this.tslblBenutzerSuchen.Name = "tslblBenutzerSuchen";
            resources.ApplyResources(this.tslblBenutzerSuchen, "tslblBenutzerSuchen");
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // ListView1
            // 
            this.ListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colBezeichnung});
            resources.ApplyResources(this.ListView1, "ListView1");
            this.ListView1.FullRowSelect = true;
            this.ListView1.HideSelection = false;
            this.ListView1.Name = "ListView1";
            this.ListView1.UseCompatibleStateImageBehavior = false;
            this.ListView1.View = System.Windows.Forms.View.Details;
            this.ListView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
            this.ListView1.SelectedIndexChanged += new System.EventHandler(this.huDListView1_SelectedIndexChanged);
            this.ListView1.Resize += new System.EventHandler(this.huDListView1_Resize);
            // 
            // colBezeichnung
            // 
            resources.ApplyResources(this.colBezeichnung, "colBezeichnung");
            // 
            // splitter2
            // 
            resources.ApplyResources(this.splitter2, "splitter2");
            this.splitter2.Name = "splitter2";
            this.splitter2.TabStop = false;
            // 
            // ctrlEinkaufsGruppenManagement1
            // 
            this.ctrlEinkaufsGruppenManagement1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.ctrlEinkaufsGruppenManagement1, "ctrlEinkaufsGruppenManagement1");
            this.ctrlEinkaufsGruppenManagement1.Name = "ctrlEinkaufsGruppenManagement1";
            // 
            // vEKGruppenverwaltung
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.Controls.Add(this.ctrlEinkaufsGruppenManagement1);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.ListView1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.toolStripBenutzer);
            this.Name = "vEKGruppenverwaltung";
            this.toolStripBenutzer.ResumeLayout(false);
            this.toolStripBenutzer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #region Comparer
        /// <summary>
        /// Sorts by the item's Text. The column value passed in is stored but not read by Compare.
        /// </summary>
        private class ListViewItemComparerText : IComparer
        {
            private int _col;
            private SortOrder _order;
            public ListViewItemComparerText()
            {
                _col = 0;
                _order = SortOrder.Ascending;
            }
            public ListViewItemComparerText(int col, SortOrder order)
            {
                _col = col;
                _order = order;
            }
            public int Compare(object x, object y)
            {
                int ret = -1;
                string xText = ((ListViewItem)x).Text;
                string yText = ((ListViewItem)y).Text;
                decimal xVal, yVal;
                // The values compare as numbers only when both texts parse as decimal. For
                // example, "10" and "9" give 10 > 9, while a plain text comparison would put "10"
                // first.
                if (decimal.TryParse(xText, out xVal) && decimal.TryParse(yText, out yVal))
                    ret = decimal.Compare(xVal, yVal);
                else
                {
                    DateTime xDat, yDat;
                    // Dates are tried next and only when both texts parse. Otherwise the texts are
                    // compared with String.Compare, which is culture-sensitive.
                    if (DateTime.TryParse(xText, out xDat) && DateTime.TryParse(yText, out yDat))
                        ret = DateTime.Compare(xDat, yDat);
                    else
                        ret = String.Compare(xText, yText);
                }
                // Descending order reverses the sign of the ascending result.
                if (_order == SortOrder.Descending)
                    ret *= -1;
                return ret;
            }
        }
        /// <summary>
        /// Works like ListViewItemComparerText but reads the subitem at _col.
        /// </summary>
        private class ListViewSubItemComparerText : IComparer
        {
            private int _col;
            private SortOrder _order;
            public ListViewSubItemComparerText()
            {
                _col = 0;
                _order = SortOrder.Ascending;
            }
            public ListViewSubItemComparerText(int col, SortOrder order)
            {
                _col = col;
                _order = order;
            }
            public int Compare(object x, object y)
            {
                int ret = -1;  
                // Every item must have a subitem at index _col. Otherwise the index throws
                // ArgumentOutOfRangeException.
                string xText = ((ListViewItem)x).SubItems[_col].Text;
                string yText = ((ListViewItem)y).SubItems[_col].Text;
                decimal xVal, yVal;
                if (decimal.TryParse(xText, out xVal) && decimal.TryParse(yText, out yVal))
                    ret = decimal.Compare(xVal, yVal);
                else
                {
                    DateTime xDat, yDat;
                    if (DateTime.TryParse(xText, out xDat) && DateTime.TryParse(yText, out yDat))
                        ret = DateTime.Compare(xDat, yDat);
                    else
                        ret = String.Compare(xText, yText);
                }
                if (_order == SortOrder.Descending)
                    ret *= -1;
                return ret;  
            }
        }
        #endregion
    }
}
