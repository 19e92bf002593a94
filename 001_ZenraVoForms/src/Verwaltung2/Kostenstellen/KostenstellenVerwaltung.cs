/*
 * Shows the cost centres held in GlobalData.Kostenstellen in an owner-drawn list and lets the user
 * filter, create, edit, delete, activate or deactivate them and print barcodes. filterKostenstelle
 * builds one row per matching cost centre and stores the Kostenstelle object in the row's Tag.
 * Every handler reads the selection back through that Tag and writes changes through
 * kostenstellenDB or GlobalData. The list is rebuilt when GlobalData raises Changed or
 * KostenstellenRefreshed. SetControl switches to a second mode in which a side list shows the
 * reasons (Grund) linked to the selected cost centre, with its own toolbar and context menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace ZenraVo.Forms.Verwaltung2.Kostenstellen
{
    public partial class KostenstellenVerwaltung : UserControl
    {
        /// <summary>
        /// Display mode chosen through SetControl; the context-menu Opening handlers check it to
        /// decide which menu may open.
        /// </summary>
        public enum Status
        {
            Kostenstellen,
            Gruende
        }

        /// <summary>
        /// Current mode; until SetControl is called it holds Kostenstellen, the enum's default
        /// value.
        /// </summary>
        private Status status;
        /// <summary>
        /// Toggle entry built in code rather than in the designer; cmKst_Opening sets its text to
        /// match the selected cost centre's Aktiv flag.
        /// </summary>
        private ToolStripMenuItem KstStatusToolStripMenuItem;
        /// <summary>
        /// Data-access object for cost centres and their reasons, built on the global DAL; all
        /// status, delete and reason writes in this control go through it.
        /// </summary>
        private ZenraVo.BLL.KostenstellenDB kostenstellenDB;

        public KostenstellenVerwaltung()
        {
            // Created before InitializeComponent, so it already exists when any designer-wired
            // handler can run.
            this.kostenstellenDB = new ZenraVo.BLL.KostenstellenDB(ZenraVo.GlobalData.DB.DAL);
            this.InitializeComponent();

            this.KstStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            // Appended after the designer items, so the status toggle is the last entry of the
            // cost-centre context menu.
            this.cmKostenstelle.Items.Add(KstStatusToolStripMenuItem);
            KstStatusToolStripMenuItem.Click += new EventHandler(this.kstStatusaendern_Click);

            // Index 0 (f_money) marks active cost centres and index 1 (f_money_delete) inactive
            // ones; filterKostenstelle picks these indices through ImageIndex.
            ImageList myImageList = new ImageList();
          
            myImageList.ImageSize = new Size(16, 16);
            myImageList.ColorDepth = ColorDepth.Depth32Bit;
            myImageList.Images.Add(ZenraVo.Properties.Resources.f_money);
            myImageList.Images.Add(ZenraVo.Properties.Resources.f_money_delete);
            
            this.elnoNoListView1.SmallImageList = myImageList;

            Console.WriteLine(this.elnoNoListView1.MyHighlightBrush);
            Console.WriteLine(this.elnoNoListView1.MySortBrush);

            // Columns are created here in code, in the order name, number, active flag, prefix;
            // filterKostenstelle adds subitems in the same order.
            this.elnoNoListView1.Columns.Add(new ZenraVo.CTR.ElnoNoColumnHeader("Name", 200));
            this.elnoNoListView1.Columns.Add(new ZenraVo.CTR.ElnoNoColumnHeader("Nummer", 200));

            // The Aktiv column is the only bool column; elnoNoListView1_MouseDoubleClick detects
            // it by its exact type to decide between toggling status and opening the edit dialog.
            ZenraVo.CTR.ElnoNoBoolColumnHeader ElnoNo_colAktiv = new ZenraVo.CTR.ElnoNoBoolColumnHeader("Aktiv", 50);            

            ElnoNo_colAktiv.Editable = true;
            ElnoNo_colAktiv.TrueImage = ZenraVo.Properties.Resources.Haken;
            ElnoNo_colAktiv.FalseImage = ZenraVo.Properties.Resources.Kasten;

            this.elnoNoListView1.Columns.Add(ElnoNo_colAktiv);

            this.elnoNoListView1.Columns.Add(new ZenraVo.CTR.ElnoNoColumnHeader("Präfix", 80));

            // Fixed widths for number, flag and prefix, with the name column taking the rest, e.g.
            // a 600 px wide list gives 600 - (100 + 80 + 100) = 320 px for the name.
            elnoNoListView1.Columns[1].Width = 100;
            elnoNoListView1.Columns[2].Width = 80;
            elnoNoListView1.Columns[3].Width = 100;
            elnoNoListView1.Columns[0].Width = elnoNoListView1.Width - (elnoNoListView1.Columns[1].Width + elnoNoListView1.Columns[2].Width + elnoNoListView1.Columns[3].Width);

            // Both start disabled; selection changes and focus events enable them later.
            this.tsbGruendeAnlegen.Enabled = false;

            this.tsbtnKostenstelleAendern.Enabled = false;

            // Both subscriptions are removed again in Dispose.
            GlobalData.Kostenstellen.Changed += new ZenraVo.BLL.KostenstelleDictionary.ChangedDelegate(kostenstellen_Changed);
            GlobalData.KostenstellenRefreshed += new GlobalData.KostenstellenRefreshedDelegate(GlobalData_KostenstellenRefreshed);

            // Runs after every column and the extra menu item exist, so formatting and language
            // switching reach them too.
            GlobalData.Feldformat.Format(this);
            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
            
        }

        /// <summary>
        /// Switches the layout between the two modes: Kostenstellen shows the cost-centre toolbar
        /// and fills the control with the list; Gruende hides that toolbar, shows the reason
        /// toolbar and docks the list left beside an emptied reason list that fillGruende refills
        /// on the next selection change.
        /// </summary>
        public void SetControl(Status pStatus)
        {

           
                status = pStatus;

                if (status == Status.Kostenstellen)
                {
                    this.tspKostellen.Visible = true;
                    this.tspKostenstellenGruende.Visible = false;

                    this.elnoNoListView1.Dock = DockStyle.Fill;
                    this.lvGruende.Visible = false;
                    
                }
                else
                {
                    this.tspKostellen.Visible = false;
                    this.tspKostenstellenGruende.Visible = true;

                    this.elnoNoListView1.Dock = DockStyle.Left;
                    if (this.lvGruende.Items.Count > 0)
                        this.lvGruende.Items.Clear();

                    this.lvGruende.Visible = true;
                }


        }

        /// <summary>
        /// Attaches kostenstellen_Changed to the object GlobalData.Kostenstellen refers to now,
        /// then rebuilds the list with an empty filter, so the text in the search box is not
        /// applied by this rebuild.
        /// </summary>
        void GlobalData_KostenstellenRefreshed(object sender, EventArgs e)
        {
            GlobalData.Kostenstellen.Changed += new ZenraVo.BLL.KostenstelleDictionary.ChangedDelegate(kostenstellen_Changed);
            this.filterKostenstelle("");
        }

        /// <summary>
        /// Rebuilds the list with the current search text, so a change to any cost centre keeps the
        /// user's filter.
        /// </summary>
        void kostenstellen_Changed(object sender, EventArgs e)
        {
            filterKostenstelle(tstxtSuchen.Text);
        }



        /// <summary>
        /// Returns the Kostenstelle stored in the Tag of the first selected row, or null when
        /// nothing is selected; every handler reaches the selection through here or through the
        /// same Tag.
        /// </summary>
        public ZenraVo.BLL.Kostenstelle getSelectedKostenstelle()
        {
            ZenraVo.BLL.Kostenstelle oKst = null;

            if (this.elnoNoListView1.SelectedIndices.Count > 0)
            {
                oKst = (ZenraVo.BLL.Kostenstelle) this.elnoNoListView1.SelectedItems[0].Tag;
            }

            return oKst;

        }

        /// <summary>
        /// Writes the negated Aktiv flag, e.g. an active cost centre is set inactive; nothing
        /// happens without a selection.
        /// </summary>
        private void kstStatusaendern_Click(object sender, EventArgs e)
        {
            ZenraVo.BLL.Kostenstelle oKst = this.getSelectedKostenstelle();

            if (oKst != null)
            {
                kostenstellenDB.updateStatus(oKst, !oKst.Aktiv);
            }
            
        }

        /// <summary>
        /// Cancels the menu when no cost centre is selected or the control is in Gruende mode;
        /// otherwise it sets the toggle text from resource 408 for an active and 409 for an
        /// inactive cost centre.
        /// </summary>
        private void cmKst_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ZenraVo.BLL.Kostenstelle oKst = this.getSelectedKostenstelle();

            if (oKst == null || this.status != Status.Kostenstellen)
            {
                e.Cancel = true;
            }
            else
            {
                if (oKst.Aktiv)
                {
                    KstStatusToolStripMenuItem.Text = GlobalData.ResourceManager.GetString("Autogen408", GlobalData.CultureInfo);
                }
                else
                {
                    KstStatusToolStripMenuItem.Text = GlobalData.ResourceManager.GetString("Autogen409", GlobalData.CultureInfo);
                }
            }
        }

        /// <summary>
        /// Used by both the context menu entry and the toolbar button; the dialog is created in Neu
        /// mode with no existing object.
        /// </summary>
        private void neueKostenstelleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            KostenstelleVerwalten pForm = new KostenstelleVerwalten(KostenstelleVerwalten.Status.Neu, null);
            pForm.ShowDialog();
            // the new cost centre is added to GlobalData.Kostenstellen, which raises Added, not Changed
            filterKostenstelle(tstxtSuchen.Text);
        }

        /// <summary>
        /// Shared by the context menu entry and the toolbar button; opens the dialog in
        /// Aktualisieren mode on the selected object and does nothing without a selection.
        /// </summary>
        private void KostenstelleÄndernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ZenraVo.BLL.Kostenstelle oKst = this.getSelectedKostenstelle();

            if (oKst != null)
            {
                KostenstelleVerwalten pForm = new KostenstelleVerwalten(KostenstelleVerwalten.Status.Aktualisieren, oKst);
                pForm.ShowDialog();

            }
            
        }

        /// <summary>
        /// Deletes cost centres only when checkKstOnInventory returns 0 for them; any with
        /// inventory assigned are kept.
        /// </summary>
        private void KstLöschenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.elnoNoListView1.SelectedItems.Count > 0)
            {
                if (this.elnoNoListView1.SelectedItems.Count == 1)
                {
                    ZenraVo.BLL.Kostenstelle oKst = this.getSelectedKostenstelle();

                    if (oKst != null)
                    {
                        // With exactly one row selected: a nonzero count shows a message naming
                        // the cost centre, and a zero count asks for confirmation first.
                        int InvCountOnKst = 0;

                        InvCountOnKst = GlobalData.DB.checkKstOnInventory(oKst.ID);

                        if (InvCountOnKst == 0)
                        {
                            if (MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen410", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen411", GlobalData.CultureInfo), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                            {
                                // Removes the database row, then the permissions stored under this
                                // ID and type name, then the in-memory entry, so the list and
                                // GlobalData stay in step without a full reload.
                                kostenstellenDB.deleteKostenstelle(oKst.ID);
                                GlobalData.RechteDB.DeleteBerechtigung_Complete(oKst.ID, "ZenraVo.BLL.Kostenstelle");

                                GlobalData.Kostenstellen.Remove(oKst.ID);
                            }
                        }
                        else
                        {
                            MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen412", GlobalData.CultureInfo) + oKst.Bezeichnung + GlobalData.ResourceManager.GetString("Autogen413", GlobalData.CultureInfo),
                                            GlobalData.ResourceManager.GetString("Autogen411", GlobalData.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
                else if (this.elnoNoListView1.SelectedItems.Count > 1)
                {
                    // With several rows one confirmation covers all of them; each row is checked
                    // on its own, and every row with inventory is skipped and only flagged.
                    if (MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen414", GlobalData.CultureInfo),
                                            GlobalData.ResourceManager.GetString("Autogen415", GlobalData.CultureInfo), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        bool kstigInventar = false;
                        foreach (ListViewItem it in this.elnoNoListView1.SelectedItems)
                        {
                            ZenraVo.BLL.Kostenstelle oKostenstelle = (ZenraVo.BLL.Kostenstelle)it.Tag;

                            if (oKostenstelle != null)
                            {
                                int InvCountOnKst = 0;

                                InvCountOnKst = GlobalData.DB.checkKstOnInventory(oKostenstelle.ID);
                                
                                if (InvCountOnKst == 0)
                                {
                                    kostenstellenDB.deleteKostenstelle(oKostenstelle.ID);
                                    GlobalData.RechteDB.DeleteBerechtigung_Complete(oKostenstelle.ID, "ZenraVo.BLL.Kostenstelle");                                    
                                }
                                else
                                {
                                    kstigInventar = true;
                                }
                            }
                        }

                        // One summary message no matter how many rows were skipped.
                        if (kstigInventar)
                        {
                            MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen416", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen411", GlobalData.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }

                        // Reloads the whole collection instead of removing entries one by one;
                        // KostenstellenRefreshed then rebuilds the list.
                        GlobalData.refreshKostenstellen(true);
                    }
                }
            }
            
        }

        /// <summary>
        /// Rebuilds the list from GlobalData.Kostenstellen.ValuesSorted, so rows keep that
        /// collection's order.
        /// </summary>
        public void filterKostenstelle(string suchtext)
        {

            

            this.elnoNoListView1.Items.Clear();
      


            foreach (ZenraVo.BLL.Kostenstelle oKst in GlobalData.Kostenstellen.ValuesSorted)
            {
                // Without a leading % the text must be a case-insensitive prefix of the name or
                // the number, e.g. "ab" matches "Abteilung" or "AB-12"; an empty text matches
                // every cost centre.
                if (!suchtext.StartsWith("%"))
                {
                
                    if (oKst.Bezeichnung.ToUpper().StartsWith(suchtext.ToUpper())
                        || oKst.Nummer.ToUpper().StartsWith(suchtext.ToUpper())
                        )
                    {
                        ZenraVo.CTR.ElnoNoListViewItem item = new ZenraVo.CTR.ElnoNoListViewItem(oKst.Bezeichnung);

                        item.SubItems.Add(oKst.Nummer);
                        item.ImageIndex = 0;
                        item.Tag = oKst;

                        // The bool subitem feeds the Aktiv column and the image index marks the
                        // row: 0 for active, 1 for inactive.
                        if (oKst.Aktiv)
                        {
                            item.SubItems.Add(new ZenraVo.CTR.ElnoNoBoolListViewSubItem(true));
                            item.ImageIndex = 0;
                        }
                        else
                        {
                            item.SubItems.Add(new ZenraVo.CTR.ElnoNoBoolListViewSubItem(false));
                            item.ImageIndex = 1;
                        }

                        item.SubItems.Add(oKst.Praefix);

                        this.elnoNoListView1.Items.Add(item);
                    }
                }

                else
                {
                    // With a leading % the whole text, percent sign included, is looked for
                    // anywhere in the uppercased name or number; rows built here keep image index
                    // 0.
                    if (oKst.Bezeichnung.ToUpper().Contains(suchtext)
                        || oKst.Nummer.ToUpper().Contains(suchtext.ToUpper())
                        )
                    {
                        ZenraVo.CTR.ElnoNoListViewItem item = new ZenraVo.CTR.ElnoNoListViewItem(oKst.Bezeichnung);

                        item.SubItems.Add(oKst.Nummer);
                        item.ImageIndex = 0;
                        item.Tag = oKst;

                        if (oKst.Aktiv)
                        {
                            item.SubItems.Add(new ZenraVo.CTR.ElnoNoBoolListViewSubItem(true));
                        }
                        else
                        {
                            item.SubItems.Add(new ZenraVo.CTR.ElnoNoBoolListViewSubItem(false));
                        }

                        item.SubItems.Add(oKst.Praefix);

                        this.elnoNoListView1.Items.Add(item);
                    }
                }

            }


            // Clearing the items drops the selection, so the edit and delete buttons are disabled
            // to match.
            this.tsbtnKostenstelleAendern.Enabled = false;
            this.tsbtnKostenstelleLoeschen.Enabled = false;
        
        }

        /// <summary>
        /// Finds the clicked column by adding column widths from the row's left edge: with
        /// Bounds.Left 0, widths 320, 100, 80, 100 and X = 450, the running sum reaches 500 at
        /// column 2, the Aktiv column.
        /// </summary>
        private void elnoNoListView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int ci = 0;

            ListViewItem.ListViewSubItem subItem = null;

            if (this.elnoNoListView1.SelectedItems.Count > 0)
            {
                ZenraVo.CTR.ElnoNoListViewItem item = this.elnoNoListView1.GetItemAt(e.X, e.Y) as ZenraVo.CTR.ElnoNoListViewItem;

                if (item == null)
                    return;

                // bi ends up as the left edge of the hit column; ci and subItem record which
                // column and subitem were clicked.
                int bi = item.Bounds.Left;

                int i;

                for (i = 0; i < this.elnoNoListView1.Columns.Count; i++)
                {
                    bi += this.elnoNoListView1.Columns[i].Width;
                    if (bi > e.X)
                    {
                        bi -= this.elnoNoListView1.Columns[i].Width;
                        subItem = item.SubItems[i];

                        ci = i;

                        break;
                    }
                }

                CTR.ElnoNoColumnHeader hch = (CTR.ElnoNoColumnHeader)this.elnoNoListView1.Columns[i];

                ZenraVo.BLL.Kostenstelle oKost = this.getSelectedKostenstelle();

                if (oKost != null)
                {
                    // A double click on the bool column writes the subitem's current BoolValue as
                    // the new status; a click on any other column opens the edit dialog.
                    if (hch.GetType() == typeof(CTR.ElnoNoBoolColumnHeader))
                    {
                        CTR.ElnoNoBoolListViewSubItem hdbSub = (CTR.ElnoNoBoolListViewSubItem)subItem;

                        if (hdbSub != null)
                        {
                            bool state = hdbSub.BoolValue;

                            kostenstellenDB.updateStatus(oKost, state);
                            
                        }

                    }
                    else
                    {
                        KostenstelleVerwalten pForm = new KostenstelleVerwalten(KostenstelleVerwalten.Status.Aktualisieren, oKost);
                        pForm.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same width rule as the constructor so the name column absorbs every change
        /// in width.
        /// </summary>
        private void elnoNoListView1_Resize(object sender, EventArgs e)
        {
            elnoNoListView1.Columns[1].Width = 100;
            elnoNoListView1.Columns[2].Width = 80;
            elnoNoListView1.Columns[3].Width = 100;
            elnoNoListView1.Columns[0].Width = elnoNoListView1.Width - (elnoNoListView1.Columns[1].Width + elnoNoListView1.Columns[2].Width + elnoNoListView1.Columns[3].Width);
        }

        /// <summary>
        /// Non-blank text without an apostrophe gets colour 1 and filters the list; text containing
        /// an apostrophe gets colour 2 and leaves the list as it is; blank or whitespace text turns
        /// the box white and filters with the text unchanged.
        /// </summary>
        private void tstxtSuchen_TextChanged(object sender, EventArgs e)
        {
            if (tstxtSuchen.Text.Trim().Length > 0)
            {
                if (!tstxtSuchen.Text.Contains("'"))
                {
                    tstxtSuchen.BackColor = GlobalData.ColorSelection_1;

                    string suchtext = tstxtSuchen.Text;

                    filterKostenstelle(suchtext);
                }
                else
                {
                    tstxtSuchen.BackColor = GlobalData.ColorSelection_2;
                }
            }
            else
            {
                tstxtSuchen.BackColor = Color.White;

                string suchtext = tstxtSuchen.Text;

                filterKostenstelle(suchtext);
            }
        }

        /// <summary>
        /// Enables adding reasons, disables deleting them until a reason row is picked, and reloads
        /// the reasons for the new selection; oKostenstelle keeps the selection for the reason
        /// handlers.
        /// </summary>
        private void elnoNoListView1_SelectedIndexChanged(object sender, EventArgs e)
        {

            this.tsbGruendeLoeschen.Enabled = false;
            this.tsbGruendeAnlegen.Enabled = true;

            if (this.elnoNoListView1.SelectedItems.Count > 0)
            {

                this.fillGruende();

                this.tsbtnKostenstelleAendern.Enabled = true;
                this.tsbtnKostenstelleLoeschen.Enabled = true;

                this.oKostenstelle = this.getSelectedKostenstelle();
            }
            else
            {
                this.tsbtnKostenstelleAendern.Enabled = false;
                this.tsbtnKostenstelleLoeschen.Enabled = false;

                this.oKostenstelle = null;
            }
        }

        /// <summary>
        /// Fills the reason list with one row per reason linked to the selected cost centre,
        /// Kennung first and Bezeichnung second, with the Grund object in Tag; a null result leaves
        /// the list empty.
        /// </summary>
        private void fillGruende()
        {
            if (this.lvGruende.Items.Count > 0) this.lvGruende.Items.Clear();

            if (this.getSelectedKostenstelle() != null)
            {
                ZenraVo.BLL.Kostenstelle oKostenstelle = this.getSelectedKostenstelle();

                List<ZenraVo.BLL.Grund> gruende = this.kostenstellenDB.GetGrundByKostenstelle(oKostenstelle.ID);

                if (gruende != null)
                {
                    ListViewItem lvi;
                    foreach (ZenraVo.BLL.Grund g in gruende)
                    {
                        lvi = new ListViewItem(g.Kennung);
                        lvi.SubItems.Add(g.Bezeichnung);
                        lvi.Tag = g;
                        this.lvGruende.Items.Add(lvi);
                    }

                }
                else
                {
                    if (this.lvGruende.Items.Count > 0) this.lvGruende.Items.Clear();
                }
            }
        }

        /// <summary>
        /// A barcode needs a number, so an empty or null Nummer shows message 417 instead of the
        /// preview.
        /// </summary>
        private void barcodeDruckenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.elnoNoListView1.SelectedItems.Count > 0)
            {
                ZenraVo.BLL.Kostenstelle kst = (ZenraVo.BLL.Kostenstelle)this.elnoNoListView1.SelectedItems[0].Tag;

                if (kst.Nummer != null && kst.Nummer.Length > 0)
                {
                    ZenraVo.CTR.frmBarcodePreview pf = new ZenraVo.CTR.frmBarcodePreview(ZenraVo.GlobalData.PrinterName, kst);

                    pf.ShowDialog();
                }
                else
                {
                    MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen417", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen418", GlobalData.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }



        /// <summary>
        /// Needs exactly one selected cost centre; the reason list is reloaded only when the dialog
        /// returns OK.
        /// </summary>
        private void tsbGruendeAnlegen_Click(object sender, EventArgs e)
        {
            //Grund hinzufügen
            if (this.elnoNoListView1.SelectedItems.Count == 1)
            {
                ZenraVo.BLL.Kostenstelle myKst = this.elnoNoListView1.SelectedItems[0].Tag as ZenraVo.BLL.Kostenstelle;

                if (myKst != null)
                {
                    GruendeHinzufuegen gruendHinzu = new GruendeHinzufuegen(myKst.ID);

                    if (gruendHinzu.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        this.fillGruende();
                    }
                }
            }
        }

        /// <summary>
        /// The cost centre selected at the last selection change; the reason delete and reason
        /// barcode handlers use it instead of reading the list again.
        /// </summary>
        private ZenraVo.BLL.Kostenstelle oKostenstelle = null;

        /// <summary>
        /// Collects the IDs of the selected reasons, e.g. rows for reasons 7 and 9 give [7, 9]; a
        /// row without a Grund leaves 0 in its slot.
        /// </summary>
        private void tsbGruendeLoeschen_Click(object sender, EventArgs e)
        {
            if (this.oKostenstelle != null && this.lvGruende.SelectedItems.Count > 0)
            {
                int[] aryGrundId = new int[this.lvGruende.SelectedItems.Count];
                for (int i = 0; i < this.lvGruende.SelectedItems.Count; i++)
                {
                    if (this.lvGruende.SelectedItems[i].Tag != null)
                    {
                        ZenraVo.BLL.Grund myGrund = this.lvGruende.SelectedItems[i].Tag as ZenraVo.BLL.Grund;

                        if (myGrund != null)
                        {
                            aryGrundId[i] = myGrund.ID;
                        }
                    }
                }

                bool deleted = false;
                foreach (int myId in aryGrundId)
                {
                    // Each link is removed only if the database still reports it, and the reason
                    // list is reloaded only when at least one link was removed.
                    bool exists = this.kostenstellenDB.CheckGrundByKostenstelle(this.oKostenstelle.ID, myId);

                    if (exists)
                    {
                        this.kostenstellenDB.DeleteGrundToKostenstelle(this.oKostenstelle.ID, myId);

                        deleted = true;
                    }
                }

                if (deleted)
                {
                    fillGruende();
                    this.tsbGruendeLoeschen.Enabled = false;
                }
            }
        }

        private void lvGruende_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lvGruende.SelectedItems.Count > 0)
            {
                this.tsbGruendeLoeschen.Enabled = true;
                
            }
            else
            {
                this.tsbGruendeLoeschen.Enabled = false;
            }
        }

        /// <summary>
        /// The barcode text is the cost-centre number followed by the reason's Kennung, e.g. "4711"
        /// + "A" gives "4711A"; an empty Kennung prints nothing, and a missing number shows message
        /// 419.
        /// </summary>
        private void barcodeDruckenGrundToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (this.lvGruende.SelectedItems.Count > 0)
            {
                string nummerAnhang = "";
                ZenraVo.BLL.Grund oGrund = this.lvGruende.SelectedItems[0].Tag as ZenraVo.BLL.Grund;

                if (oGrund != null)
                {
                    nummerAnhang = oGrund.Kennung;
                }

                if (this.oKostenstelle != null)
                {
                    if (this.oKostenstelle != null && this.oKostenstelle.Nummer != null && this.oKostenstelle.Nummer.Length > 0)
                    {
                        if (nummerAnhang.Length > 0)
                        {
                            //ES muss eine neue Instanz erstellt werden, da die Nummer zwischengespeichert wird!

                            ZenraVo.BLL.Kostenstelle oKst = new ZenraVo.BLL.Kostenstelle(this.oKostenstelle.ID, this.oKostenstelle.Bezeichnung, this.oKostenstelle.Nummer, this.oKostenstelle.Aktiv, this.oKostenstelle.Praefix);
                            // The suffix goes on the copy, so the Kostenstelle shared with the
                            // list row and GlobalData keeps its own number.
                            oKst.Nummer += nummerAnhang;

                            ZenraVo.CTR.frmBarcodePreview pf = new ZenraVo.CTR.frmBarcodePreview(ZenraVo.GlobalData.PrinterName, oKst);

                            pf.ShowDialog();
                        }
                    }
                    else
                    {
                        MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen419", GlobalData.CultureInfo), "Fehlende Nummer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
            }
        }

        /// <summary>
        /// Also cancels when the first selected row has no Grund in its Tag, because the barcode
        /// handler reads that Tag.
        /// </summary>
        private void cmGrund_Opening(object sender, CancelEventArgs e)
        {
            //Man sollte nur etwas können, wenn eine Kostenstelle und ein Grund ausgewählt worden ist.
            if (this.lvGruende.SelectedItems.Count < 1 || this.status == Status.Kostenstellen || (this.lvGruende.SelectedItems[0].Tag as ZenraVo.BLL.Grund)==null)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Focus on the cost-centre list enables adding reasons and editing, even before a row is
        /// selected.
        /// </summary>
        private void elnoNoListView1_Enter(object sender, EventArgs e)
        {
            this.tsbGruendeAnlegen.Enabled = true;
            this.tsbtnKostenstelleAendern.Enabled = true;
        }

        /// <summary>
        /// Leaving the list disables both again, so they are usable only while the list has focus.
        /// </summary>
        private void elnoNoListView1_Leave(object sender, EventArgs e)
        {
            this.tsbGruendeAnlegen.Enabled = false;
            this.tsbtnKostenstelleAendern.Enabled = false;
        }

        /// <summary>
        /// Removes this control's handlers from the GlobalData events; otherwise those events would
        /// keep referencing the control and calling into it after disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            GlobalData.KostenstellenRefreshed -= new GlobalData.KostenstellenRefreshedDelegate(GlobalData_KostenstellenRefreshed);
            GlobalData.Kostenstellen.Changed -= new ZenraVo.BLL.KostenstelleDictionary.ChangedDelegate(kostenstellen_Changed);

            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
