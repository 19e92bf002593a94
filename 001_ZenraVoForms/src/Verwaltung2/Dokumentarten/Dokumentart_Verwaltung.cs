/*
 * Shows document types from the database in an owner-drawn list with a name column and four check
 * columns, one each for whether a type may be assigned to inventories, objects, course types and
 * service books. Users can add, edit, delete and search types here. filterListView is the single
 * fill path: it re-reads the whole table from GlobalData.DB and stores each DataRow in its item's
 * Tag, which the selection, delete and double-click handlers read back. Every create, edit, delete
 * or flag change ends by calling filterListView with an empty filter, so the view shows the
 * database rather than local edits. Editing and single deletes depend on the selection handler
 * having stored selectedDokumentart first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using ZenraVo.CTR;
using ZenraVo.CTR.Sprache;
using ZenraVo.CTR.Dialoge.WS;

namespace ZenraVo.Forms.Verwaltung2.Dokumentarten
{
    /// <summary>
    /// User control holding the toolbar, search box, context menu and list; beyond the last loaded
    /// table and the last selected row it keeps no data of its own.
    /// </summary>
    public class Dokumentart_Verwaltung : UserControl
    {
        /// <summary>
        /// Table from the most recent database read; it is replaced on every filterListView call,
        /// so item tags from an earlier fill point into a previous table.
        /// </summary>
        private DataTable Dokumentarten;
        /// <summary>
        /// Row of the first selected item, set in the selection handler; the edit dialog and the
        /// single-item delete read it instead of querying the list.
        /// </summary>
        private DataRow selectedDokumentart;
        public ImageList imgList;

        /// <summary>
        /// The four check column headers. Their order in the constructor must match the order in
        /// which filterListView adds sub-items (inventory, object, course type, service book),
        /// because the double-click handler maps a column index straight to the sub-item with the
        /// same index.
        /// </summary>
        ElnoNoBoolColumnHeader boolcol;
        ElnoNoBoolColumnHeader boolcol2;
        ElnoNoBoolColumnHeader boolcol3;
        ElnoNoBoolColumnHeader boolcol4;

        private ToolStrip toolStripDokumentarten;
        private ToolStripButton tsbtnNeueDokumentart;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbtnDokumentartAendern;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsbtnDokumentartLoeschen;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripLabel tslblDokumentartenSuchen;
        private ToolStripTextBox tstxtSuchen;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem neueObjektartToolStripMenuItem;
        private ToolStripMenuItem objektartÄndernToolStripMenuItem;
        private ToolStripMenuItem objektartLöschenToolStripMenuItem;
        private ElnoNoListView lvDokumentarten;
        private ColumnHeader columnHeader1;
        private System.ComponentModel.IContainer components = null;

       #region EigeneElemente

        public Dokumentart_Verwaltung()
        {
            InitializeComponent();

            // Each check column is 160 pixels wide, editable, and draws the Haken image for true
            // and the Kasten image for false.
            boolcol = new ElnoNoBoolColumnHeader("Zuordnung zu Inventaren", 160);
            boolcol.Editable = true;
            boolcol.TrueImage = ZenraVo.Properties.Resources.Haken;
            boolcol.FalseImage = ZenraVo.Properties.Resources.Kasten;

            boolcol2 = new ElnoNoBoolColumnHeader("Zuordnung zu Objekten", 160);
            boolcol2.Editable = true;
            boolcol2.TrueImage = ZenraVo.Properties.Resources.Haken;
            boolcol2.FalseImage = ZenraVo.Properties.Resources.Kasten;

            boolcol3 = new ElnoNoBoolColumnHeader("Zuordnung zu Lehrgangstypen", 160);
            boolcol3.Editable = true;
            boolcol3.TrueImage = ZenraVo.Properties.Resources.Haken;
            boolcol3.FalseImage = ZenraVo.Properties.Resources.Kasten;

            boolcol4 = new ElnoNoBoolColumnHeader("Zuordnung zu Dienstbüchern", 160);
            boolcol4.Editable = true;
            boolcol4.TrueImage = ZenraVo.Properties.Resources.Haken;
            boolcol4.FalseImage = ZenraVo.Properties.Resources.Kasten;

            // Holds a single 16x16 image, so the index 0 that filterListView sets on each item
            // always means this bullet.
            imgList = new System.Windows.Forms.ImageList();
            imgList.ImageSize = new Size(16, 16);
            imgList.ColorDepth = ColorDepth.Depth32Bit;
            imgList.Images.Add(ZenraVo.Properties.Resources.GlobalGreenBullet);

            this.lvDokumentarten.SmallImageList = imgList;

            // The list is filled once before the check columns are added; the items already carry
            // all four boolean sub-items, so they line up once the columns are appended.
            filterListView("");

            //Spalten hinzufügen//
            this.lvDokumentarten.Columns.Add(boolcol);
            this.lvDokumentarten.Columns.Add(boolcol2);
            this.lvDokumentarten.Columns.Add(boolcol3);
            this.lvDokumentarten.Columns.Add(boolcol4);

            // Formatting and language switching run last, after the image list and all five
            // columns are in place.
            GlobalData.Feldformat.Format(this);

            clsSprache.changeLanguage(this);
        }

        /// <summary>
        /// Shows the toolbar and lets the list fill the control; callers use this when embedding
        /// the control.
        /// </summary>
        public void SetControl()
        {
            toolStripDokumentarten.Visible = true;
            this.lvDokumentarten.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Rebuilds the list from a fresh database read. A filter without a leading percent sign is
        /// a case-insensitive prefix match on the name; with a leading percent sign, the rest is a
        /// case-insensitive substring match. Example: "pl" keeps "Plan" but not "Bauplan", while
        /// "%pl" keeps both; an empty filter or "%" alone keeps every row.
        /// </summary>
        public void filterListView(string filter)
        {
            // Cleared before the read so rows from an earlier call never stay mixed with new ones.
            lvDokumentarten.Items.Clear();

            Dokumentarten = GlobalData.DB.getDokumentarten();

            foreach (DataRow row in Dokumentarten.Rows)
            {
                //enthält die Dokumentenart das Suchwort
                ListViewItem lvi = new ElnoNoListViewItem(row["Dokumentenart"].ToString());
                // The inventory and object flags are converted without a guard, so a value
                // Convert.ToBoolean cannot handle throws out of this method.
                if (Convert.ToBoolean(row["Inventarart"]))
                {
                    lvi.SubItems.Add(new ElnoNoBoolListViewSubItem(true));
                }
                else
                {
                    lvi.SubItems.Add(new ElnoNoBoolListViewSubItem(false));
                }
                if (Convert.ToBoolean(row["Objektart"]))
                {
                    lvi.SubItems.Add(new ElnoNoBoolListViewSubItem(true));
                }
                else
                {
                    lvi.SubItems.Add(new ElnoNoBoolListViewSubItem(false));
                }
                //Falls noch keine Zuweisung zu Lehrgängen gemacht worden ist-> false zurechnen
                try
                {
                    // If the course type flag cannot be converted, for example a DBNull value,
                    // which Convert.ToBoolean rejects, the catch below shows the box unchecked
                    // instead.
                    if (Convert.ToBoolean(row["Lehrgangart"]))
                    {
                        lvi.SubItems.Add(new ElnoNoBoolListViewSubItem(true));
                    }
                    else
                    {
                        lvi.SubItems.Add(new ElnoNoBoolListViewSubItem(false));
                    }
                }
                catch (Exception)
                {
                    lvi.SubItems.Add(new ElnoNoBoolListViewSubItem(false));
                }
                //Falls noch keine Zuweisung zu Dienstbüchern gemacht worden ist-> false zurechnen
                try
                {
                    // Same fallback for the service book flag: any conversion failure shows false.
                    if (Convert.ToBoolean(row["Dienstbuchart"]))
                    {
                        lvi.SubItems.Add(new ElnoNoBoolListViewSubItem(true));
                    }
                    else
                    {
                        lvi.SubItems.Add(new ElnoNoBoolListViewSubItem(false));
                    }
                }
                catch (Exception)
                {
                    lvi.SubItems.Add(new ElnoNoBoolListViewSubItem(false));
                }
                // The row is attached before filtering, so every shown item carries its DataRow
                // for the handlers that cast Tag back.
                lvi.Tag = row;
                //bestimmen der richtigen Anzeige(Liste)              
                if (!filter.StartsWith("%"))
                {
                    // Rows whose name does not match are built but never added, so the filter
                    // controls only what is shown, not what is read.
                    if (row["Dokumentenart"].ToString().ToUpper().StartsWith(filter.ToUpper()))
                    {
                        lvi.ImageIndex = 0;
                        lvi.StateImageIndex = 0;
                        lvDokumentarten.Items.Add(lvi);
                    }
                }
                else
                {
                    if (row["Dokumentenart"].ToString().ToUpper().Contains(filter.Substring(1).ToUpper()))
                    {
                        lvi.ImageIndex = 0;
                        lvi.StateImageIndex = 0;
                        lvDokumentarten.Items.Add(lvi);
                    }
                }
            }
            // After a refill nothing is selected, so edit and delete stay disabled until the
            // selection handler enables them again.
            tsbtnDokumentartAendern.Enabled = false;
            tsbtnDokumentartLoeschen.Enabled = false;
        }

        private void DisposeEventHandler()
        {
        }

        #endregion EigeneElemente

        #region Eventhandling

        /// <summary>
        /// Keeps selectedDokumentart and the edit and delete buttons in step with the selection;
        /// with several items selected, only the first row is stored.
        /// </summary>
        private void lvDokumentarten_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (lvDokumentarten.SelectedItems.Count > 0)
            {
                this.selectedDokumentart = (DataRow)lvDokumentarten.SelectedItems[0].Tag;
                this.tsbtnDokumentartAendern.Enabled = true;
                this.tsbtnDokumentartLoeschen.Enabled = true;
            }
            else
            {
                this.tsbtnDokumentartAendern.Enabled = false;
                this.tsbtnDokumentartLoeschen.Enabled = false;
            }
        }

        private void tsbtnNeueDokumentart_Click(object sender, System.EventArgs e)
        {
            NeueDokumentart();
        }

        private void tsbtnDokumentartAendern_Click(object sender, EventArgs e)
        {
            DokumentartAendern();
        }

        private void tsbtnDokumentartLoeschen_Click(object sender, EventArgs e)
        {
            DokumentartLoeschen();
        }

        private void DokumentartLöschenToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            DokumentartLoeschen();
        }

        private void neueDokumentartToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            NeueDokumentart();
        }

        private void DokumentartÄndernToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            DokumentartAendern();
        }

        /// <summary>
        /// Filters as the user types. Text containing an apostrophe only switches the box to the
        /// second selection color and leaves the list as it is.
        /// </summary>
        private void tstxtSuchen_TextChanged(object sender, EventArgs e)
        {
            if (tstxtSuchen.Text.Trim().Length > 0)
            {
                if (!tstxtSuchen.Text.Contains("\'"))
                {
                    this.tstxtSuchen.BackColor = GlobalData.ColorSelection_1;
                    string filter = this.tstxtSuchen.Text;
                    this.filterListView(filter);
                }
                else
                {
                    this.tstxtSuchen.BackColor = GlobalData.ColorSelection_2;
                }
            }
            else
            {
                this.tstxtSuchen.BackColor = Color.White;
                // The untrimmed text is passed on, so only a truly empty box shows all rows;
                // whitespace-only text acts as a prefix made of those spaces.
                string filter = this.tstxtSuchen.Text;
                this.filterListView(filter);
            }
        }

        #endregion Eventhandling

        #region Methoden

        /// <summary>
        /// Opens the dialog for a new type and reloads only when it closes with OK.
        /// </summary>
        private void NeueDokumentart()
        {
            DokumentartVerwalten dokument = new DokumentartVerwalten();
            dokument.ShowDialog();
            // DialogResult is read after ShowDialog returns; any other result, including closing
            // the window, leaves the list untouched.
            if (dokument.DialogResult == DialogResult.OK)
            {                
                filterListView("");
            }
        }

        /// <summary>
        /// Deletes the selected types after confirmation. Only the inventory and object reference
        /// checks decide here whether a type may be deleted.
        /// </summary>
        private void DokumentartLoeschen()
        {
            if (lvDokumentarten.SelectedItems.Count > 0)
            {
                if (lvDokumentarten.SelectedItems.Count == 1)
                {
                    if (this.selectedDokumentart != null)
                    {
                        // One item: the stored row is checked for inventory references, then for
                        // object references, and the user is asked to confirm only when both pass.
                        int dok_ID = Convert.ToInt32(selectedDokumentart["ID"].ToString());
                        if (GlobalData.DB.DokumentartDeletableReferOnInventar(dok_ID))
                        {
                            if (GlobalData.DB.DokumentartDeletableReferOnObjekte(dok_ID))
                            {
                                if (System.Windows.Forms.MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen377", GlobalData.CultureInfo) + selectedDokumentart["Dokumentenart"].ToString() + GlobalData.ResourceManager.GetString("Autogen378", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen379", GlobalData.CultureInfo) , System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    GlobalData.DB.deleteDokumentart(Convert.ToInt32(selectedDokumentart["ID"].ToString()));
                                    filterListView("");
                                }
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen380", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen381" , GlobalData.CultureInfo), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            }
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen382", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen381" , GlobalData.CultureInfo), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        }  
                    }
                }
                else if (lvDokumentarten.SelectedItems.Count > 1)
                {
                    // Several items: one confirmation up front, then each row is deleted or
                    // skipped on its own; the two flags record whether any row was skipped for
                    // object or for inventory references.
                    bool Dokumentenobjektzuordnung = false;
                    bool Dokumentenobjektinventarzuordnung  = false;
                    if (System.Windows.Forms.MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen383", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen379", GlobalData.CultureInfo), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Deleting inside this loop works because the list is not refilled until
                        // afterwards, so SelectedItems does not change while it is iterated.
                        foreach (ListViewItem lvi in lvDokumentarten.SelectedItems)
                        {
                            DataRow r = (DataRow)lvi.Tag;
                            int dok_ID = Convert.ToInt32(r["ID"].ToString());
                            if (GlobalData.DB.DokumentartDeletableReferOnInventar(dok_ID))
                            {
                                if (GlobalData.DB.DokumentartDeletableReferOnObjekte(dok_ID))
                                {
                                    GlobalData.DB.deleteDokumentart(Convert.ToInt32(r["ID"].ToString()));
                                }
                                else
                                {
                                    Dokumentenobjektzuordnung = true;
                                }
                            }
                            else
                            {
                                Dokumentenobjektinventarzuordnung = true;
                            }
                        }
                        // Only one message is shown even if both kinds of skip happened; the
                        // object reference message takes precedence.
                        if (Dokumentenobjektzuordnung)
                        {
                            System.Windows.Forms.MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen384", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen381" , GlobalData.CultureInfo), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        }
                        else if (Dokumentenobjektinventarzuordnung)
                        {
                            System.Windows.Forms.MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen382", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen381" , GlobalData.CultureInfo), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk); 
                        }
                        // Reloads once at the end, so deleted rows disappear and skipped rows
                        // stay.
                        filterListView("");
                    }

                }
            }
        }

        /// <summary>
        /// Opens the dialog on the stored row and reloads only on OK; it relies on
        /// selectedDokumentart matching the current selection.
        /// </summary>
        private void DokumentartAendern()
        {
            if (this.lvDokumentarten.SelectedItems.Count > 0)
            {
                DokumentartVerwalten dokument = new DokumentartVerwalten(selectedDokumentart);
                dokument.ShowDialog();
                if (dokument.DialogResult == DialogResult.OK)
                {
                    filterListView("");
                }
            }
        }

        #endregion Methoden

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// A double-click over a check column changes that flag in the database; over any other
        /// column it opens the edit dialog.
        /// </summary>
        private void lvDokumentarten_MouseDoubleClick_1(object sender, MouseEventArgs e)
        {
            if (this.lvDokumentarten.SelectedItems.Count > 0)
            {
                int subItemIdx = 0;
                ListViewItem.ListViewSubItem targetLvis = null;
                // Clicks outside any item, such as in the empty area below the rows, end here.
                ElnoNoListViewItem lvi = this.lvDokumentarten.GetItemAt(e.X, e.Y) as ElnoNoListViewItem;
                if (lvi == null)
                    return;
                // Finds the clicked column by adding column widths from the item's left edge until
                // the sum passes the pointer. Example: left 0, widths 120 and 160, X 200: after
                // column 0 the sum is 120, after column 1 it is 280 > 200, so column 1 and
                // sub-item 1 (the inventory flag) are chosen.
                int headerPos = lvi.Bounds.Left;
                int i = 0;
                for (; i < this.lvDokumentarten.Columns.Count; i++)
                {
                    headerPos += this.lvDokumentarten.Columns[i].Width;
                    if (headerPos > e.X)
                    {
                        headerPos -= this.lvDokumentarten.Columns[i].Width;
                        targetLvis = lvi.SubItems[i];
                        subItemIdx = i;
                        break;
                    }
                }
                // A click right of the last column leaves i equal to the column count, and nothing
                // is done.
                if (i >= this.lvDokumentarten.Columns.Count)
                    return;
                object header = this.lvDokumentarten.Columns[i];
                // The ID comes from the first selected row, while the sub-item comes from the item
                // under the pointer.
                DataRow r = (DataRow)lvDokumentarten.SelectedItems[0].Tag;
                if (r != null)
                {
                    string selected_id = r["ID"].ToString();
                    // Only exact ElnoNoBoolColumnHeader instances count here. A derived header
                    // type would take the edit-dialog path.
                    if (header.GetType() == typeof(ElnoNoBoolColumnHeader))
                    {
                        // The sub-item's current value is what gets written to the database; a
                        // missing sub-item counts as false.
                        ElnoNoBoolListViewSubItem l = (ElnoNoBoolListViewSubItem)targetLvis;
                        bool boolValue=false;
                        if (l != null) boolValue = l.BoolValue;
                        ElnoNoBoolColumnHeader item = (ElnoNoBoolColumnHeader)this.lvDokumentarten.Columns[i];
                         // The column is identified by comparing its text with each header field's
                         // text, so the four header texts must stay distinct.
                         if (item.Text.Equals(boolcol.Text))
                         {
                             // The change is stored only while the reference check allows it.
                             // Otherwise the value is inverted and written back to the sub-item, a
                             // message is shown, and the list is not reloaded.
                             if (GlobalData.DB.DokumentartDeletableReferOnInventar(int.Parse(selected_id)))
                             {
                                 GlobalData.DB.alterInventarartOnDokumentart(int.Parse(selected_id), boolValue);
                                 filterListView("");
                             }
                             else
                             {
                                 if (boolValue == true)
                                 {
                                     boolValue = false;
                                 }
                                 else
                                 {
                                     boolValue = true;
                                 }
                                 if (l != null) l.BoolValue = boolValue;
                                 System.Windows.Forms.MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen385", GlobalData.CultureInfo));
                             }
                         }
                         if (item.Text.Equals(boolcol2.Text))
                         {
                             if (GlobalData.DB.DokumentartDeletableReferOnObjekte(int.Parse(selected_id)))
                             {
                                 GlobalData.DB.alterObjektartOnDokumentart(int.Parse(selected_id), boolValue);
                                 filterListView("");
                             }
                             else
                             {
                                 if (boolValue == true)
                                 {
                                     boolValue = false;
                                 }
                                 else
                                 {
                                     boolValue = true;
                                 }
                                 if (l != null) l.BoolValue = boolValue;
                                 System.Windows.Forms.MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen386", GlobalData.CultureInfo));
                             }
                         }
                         // The course type and service book columns use their own reference
                         // checks, not the inventory and object checks used for deletion.
                         if (item.Text.Equals(boolcol3.Text))
                         {
                             if (GlobalData.DB.DokumentartDeletableReferOnLehrgaenge(int.Parse(selected_id)))
                             {
                                 GlobalData.DB.alterLehrgangartOnDokumentart(int.Parse(selected_id), boolValue);
                                 filterListView("");
                             }
                             else
                             {
                                 if (boolValue == true)
                                 {
                                     boolValue = false;
                                 }
                                 else
                                 {
                                     boolValue = true;
                                 }
                                 if (l != null) l.BoolValue = boolValue;
                                 System.Windows.Forms.MessageBox.Show("Diese Dokumentart ist bereits Lehrgängen zugewiesen. Ändern nicht möglich");
                             }
                         }
                         if (item.Text.Equals(boolcol4.Text))
                         {
                             if (GlobalData.DB.DokumentartDeletableReferOnDienstbuch(int.Parse(selected_id)))
                             {
                                 GlobalData.DB.alterDienstbuchartOnDokumentart(int.Parse(selected_id), boolValue);
                                 filterListView("");
                             }
                             else
                             {
                                 if (boolValue == true)
                                 {
                                     boolValue = false;
                                 }
                                 else
                                 {
                                     boolValue = true;
                                 }
                                 if (l != null) l.BoolValue = boolValue;
                                 System.Windows.Forms.MessageBox.Show("Diese Dokumentart ist bereits Dienstbucheinträgen zugewiesen. Ändern nicht möglich");
                             }
                         }
                    }
                    else
                    {
                        // Any other column falls back to the edit dialog, including one whose
                        // header type derives from ElnoNoBoolColumnHeader.
                        if (this.lvDokumentarten.SelectedItems.Count > 0)
                        {
                            this.DokumentartAendern();
                        }
                    }
                }
            }
        }

        #region Designer Code

        /// <summary>
        /// Runs the event hook first, then disposes the designer container, which owns the context
        /// menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            DisposeEventHandler();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dokumentart_Verwaltung));
            this.toolStripDokumentarten = new System.Windows.Forms.ToolStrip();
            this.tsbtnNeueDokumentart = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnDokumentartAendern = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnDokumentartLoeschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tslblDokumentartenSuchen = new System.Windows.Forms.ToolStripLabel();
            this.tstxtSuchen = new System.Windows.Forms.ToolStripTextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.neueObjektartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.objektartÄndernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.objektartLöschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lvDokumentarten = new ZenraVo.CTR.ElnoNoListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.toolStripDokumentarten.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripDokumentarten
            // 
            this.toolStripDokumentarten.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripDokumentarten.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNeueDokumentart,
            this.toolStripSeparator1,
            this.tsbtnDokumentartAendern,
            this.toolStripSeparator2,
            this.tsbtnDokumentartLoeschen,
            this.toolStripSeparator3,
            this.tslblDokumentartenSuchen,
            this.tstxtSuchen});
            resources.ApplyResources(this.toolStripDokumentarten, "toolStripDokumentarten");
            this.toolStripDokumentarten.Name = "toolStripDokumentarten";
            // 
            // tsbtnNeueDokumentart
            // 
            this.tsbtnNeueDokumentart.Image = ZenraVo.Properties.Resources.add;
            resources.ApplyResources(this.tsbtnNeueDokumentart, "tsbtnNeueDokumentart");
            this.tsbtnNeueDokumentart.Name = "tsbtnNeueDokumentart";
            this.tsbtnNeueDokumentart.Click += new System.EventHandler(this.tsbtnNeueDokumentart_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbtnDokumentartAendern
            // 
            resources.ApplyResources(this.tsbtnDokumentartAendern, "tsbtnDokumentartAendern");
            this.tsbtnDokumentartAendern.Image = ZenraVo.Properties.Resources.edit;
            this.tsbtnDokumentartAendern.Name = "tsbtnDokumentartAendern";
            this.tsbtnDokumentartAendern.Click += new System.EventHandler(this.tsbtnDokumentartAendern_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsbtnDokumentartLoeschen
            // 
            resources.ApplyResources(this.tsbtnDokumentartLoeschen, "tsbtnDokumentartLoeschen");
            this.tsbtnDokumentartLoeschen.Image = ZenraVo.Properties.Resources.delete;
            this.tsbtnDokumentartLoeschen.Name = "tsbtnDokumentartLoeschen";
            this.tsbtnDokumentartLoeschen.Click += new System.EventHandler(this.tsbtnDokumentartLoeschen_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tslblDokumentartenSuchen
            // 
            this.tslblDokumentartenSuchen.Name = "tslblDokumentartenSuchen";
            resources.ApplyResources(this.tslblDokumentartenSuchen, "tslblDokumentartenSuchen");
            // 
            // tstxtSuchen
            // 
            this.tstxtSuchen.Name = "tstxtSuchen";
            resources.ApplyResources(this.tstxtSuchen, "tstxtSuchen");
            this.tstxtSuchen.TextChanged += new System.EventHandler(this.tstxtSuchen_TextChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.neueObjektartToolStripMenuItem,
            this.objektartÄndernToolStripMenuItem,
            this.objektartLöschenToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // neueObjektartToolStripMenuItem
            // 
            this.neueObjektartToolStripMenuItem.Name = "neueObjektartToolStripMenuItem";
            resources.ApplyResources(this.neueObjektartToolStripMenuItem, "neueObjektartToolStripMenuItem");
            this.neueObjektartToolStripMenuItem.Click += new System.EventHandler(this.neueDokumentartToolStripMenuItem_Click);
            // 
            // objektartÄndernToolStripMenuItem
            // 
            this.objektartÄndernToolStripMenuItem.Name = "objektartÄndernToolStripMenuItem";
            resources.ApplyResources(this.objektartÄndernToolStripMenuItem, "objektartÄndernToolStripMenuItem");
            this.objektartÄndernToolStripMenuItem.Click += new System.EventHandler(this.DokumentartÄndernToolStripMenuItem_Click);
            // 
            // objektartLöschenToolStripMenuItem
            // 
            this.objektartLöschenToolStripMenuItem.Name = "objektartLöschenToolStripMenuItem";
            resources.ApplyResources(this.objektartLöschenToolStripMenuItem, "objektartLöschenToolStripMenuItem");
            this.objektartLöschenToolStripMenuItem.Click += new System.EventHandler(this.DokumentartLöschenToolStripMenuItem_Click);
            // 
            // lvDokumentarten
            // 
            this.lvDokumentarten.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            resources.ApplyResources(this.lvDokumentarten, "lvDokumentarten");
            this.lvDokumentarten.FullRowSelect = true;
            this.lvDokumentarten.Name = "lvDokumentarten";
            this.lvDokumentarten.OwnerDraw = true;
            this.lvDokumentarten.UseCompatibleStateImageBehavior = false;
            this.lvDokumentarten.View = System.Windows.Forms.View.Details;
            this.lvDokumentarten.SelectedIndexChanged += new System.EventHandler(this.lvDokumentarten_SelectedIndexChanged);
            this.lvDokumentarten.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvDokumentarten_MouseDoubleClick_1);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // Dokumentart_Verwaltung
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvDokumentarten);
            this.Controls.Add(this.toolStripDokumentarten);
            this.Name = "Dokumentart_Verwaltung";
            this.toolStripDokumentarten.ResumeLayout(false);
            this.toolStripDokumentarten.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Designer Code
    }
}
