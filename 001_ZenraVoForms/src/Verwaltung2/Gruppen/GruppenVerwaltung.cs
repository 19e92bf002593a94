/*
 * A user control that lists the groups stored in the database and lets the user search, create,
 * edit, delete and activate or deactivate them, while ctrlGroupUserManagement1 shows the users of
 * the selected group. The group rows are read into dtblGruppen. filterGruppe rebuilds the ListView
 * from that cached table and stores each DataRow in the item's Tag, so every handler reads ID,
 * Name and the active flag back from the selection. Changes go through a GruppeVerwalten dialog or
 * a GlobalData.DB call, followed by aktualisiere, which reloads the table, refills the list
 * without a filter and raises GruppenChanged. Selection changes fill or clear the member panel and
 * switch the edit and delete buttons on or off.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ZenraVo.Forms.Verwaltung2.Gruppen
{
    public class GruppenVerwaltung : UserControl
    {
        #region "Attributes"
        /// <summary>
        /// Both image lists use the same indexes: 0 is the active-group icon and 1 the inactive
        /// one, which filterGruppe relies on when it sets ImageIndex. Adding the images in another
        /// order would swap the icons.
        /// </summary>
        ImageList imglstSmall = new ImageList();
        ImageList imglstLarge = new ImageList();
        /// <summary>
        /// Passed unchanged to each GruppeVerwalten dialog opened from this control.
        /// </summary>
        Verwaltung verwaltung;

        /// <summary>
        /// Cached group rows from GlobalData.DB.getGruppen. filterGruppe searches only this table,
        /// so the list reflects the database as it was in the constructor or at the last
        /// aktualisiere.
        /// </summary>
        DataTable dtblGruppen;
        #endregion

        #region "Constructor"
        /// <summary>
        /// ListView1 and the other designer controls exist only after InitializeComponent, so every
        /// setup step must follow it. The constructor loads the groups but adds no items; the list
        /// stays empty until filterGruppe or aktualisiere runs.
        /// </summary>
        public GruppenVerwaltung(Verwaltung verwaltung)
        {
            this.verwaltung = verwaltung;
            InitializeComponent();

            imglstSmall.ImageSize = new Size(16, 16);
            imglstSmall.ColorDepth = ColorDepth.Depth32Bit;
            imglstSmall.Images.Add(ZenraVo.Properties.Resources.GlobalGroupICO);
            imglstSmall.Images.Add(ZenraVo.Properties.Resources.GlobalGroup_inaktiv);

            ListView1.SmallImageList = imglstSmall;

            imglstLarge.ImageSize = new Size(24, 24);
            imglstLarge.ColorDepth = ColorDepth.Depth32Bit;
            imglstLarge.Images.Add(ZenraVo.Properties.Resources.GlobalGroupICO);
            imglstLarge.Images.Add(ZenraVo.Properties.Resources.GlobalGroup_inaktiv);

            ListView1.LargeImageList = imglstLarge;

            ctrlGroupUserManagement1.setDAL(GlobalData.DB.DAL);

            dtblGruppen = GlobalData.DB.getGruppen();

            ListView1.Columns.Add("Name", 300);
            // The single column is stretched to the full list width, and the Resize handler keeps
            // it that way.
            ListView1.Columns[0].Width = ListView1.Width;

            GlobalData.Feldformat.Format(this);
            ListView1.View = View.Details;

            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);          
        }
        #endregion

        #region "Methods"
        /// <summary>
        /// Rebuilds the list from dtblGruppen with every name that starts with suchGruppe; null is
        /// treated as empty, which matches every row. BeginUpdate and EndUpdate hold back redraws
        /// while items are added. The rebuilt list has no selection, so the edit and delete buttons
        /// are switched off at the end.
        /// </summary>
        public void filterGruppe(string suchGruppe)
        {
            ListView1.BeginUpdate();
            ListView1.Items.Clear();

            // Builds a DataTable LIKE expression. For example, Ab gives Name like 'Ab%', a[b gives
            // Name like 'a[[]b%', and O'N gives Name like 'O''N%'.
            DataRow[] rows = dtblGruppen.Select("Name like '" + escapeLike(suchGruppe ?? string.Empty) + "%'");

            foreach (DataRow r in rows)
            {
                ListViewItem lvi = new ListViewItem(r["Name"].ToString());

                // The value goes through its string form to a bool, so only text that parses as
                // True or False is accepted here.
                if (Convert.ToBoolean(r["Aktiv"].ToString()))
                {
                    lvi.ImageIndex = 0;
                }
                else
                {
                    lvi.ImageIndex = 1;
                }

                // The row in Tag is how each handler maps a list entry back to its ID and fields.
                lvi.Tag = r;

                // A name containing a dot is split at the first dot into a ListViewGroup and the
                // item text. Team.North shows as North under the header Team, and a.b.c shows as
                // b.c under a. A name that starts with a dot, such as .x, has an empty prefix and
                // stays ungrouped under its full name.
                ListViewGroup lvg = null;
                string strName = r["Name"].ToString();
                if (strName.IndexOf(".") > -1)
                {
                    string strGroup = strName.Substring(0, strName.IndexOf("."));
                    string strGroupItem = strName.Substring(strName.IndexOf(".") + 1);
                    if (!string.IsNullOrEmpty(strGroup))
                    {
                        lvi.Text = strGroupItem;

                        // Groups are matched by Name. Items.Clear leaves ListView1.Groups intact,
                        // so groups from earlier calls are reused rather than duplicated, and they
                        // remain even when no item falls into them.
                        foreach (ListViewGroup gr in ListView1.Groups)
                        {
                            if (gr.Name.Equals(strGroup))
                            {
                                lvg = gr;
                                lvi.Group = gr;
                            }
                        }

                        if (lvg == null)
                        {
                            lvg = new ListViewGroup();
                            lvg.Header = strGroup;
                            lvg.Name = strGroup;
                            ListView1.Groups.Add(lvg);
                            lvi.Group = lvg;
                        }
                    }
                }
                ListView1.Items.Add(lvi);
            }

            ListView1.EndUpdate();

            tsbtnGruppeAendern.Enabled = false;
            tsbtnGruppeLoeschen.Enabled = false;
        }

        /// <summary>
        /// Escapes text for a DataColumn LIKE pattern. Brackets, and any * or % that is not the
        /// first character, are wrapped in [ ] so they match literally. Apostrophes are doubled so
        /// they do not end the string literal.
        /// </summary>
        private static string escapeLike(string s)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in s)
            {
                // A leading * or % stays a wildcard, so "%abc" still finds names containing abc.
                if (c == '[' || c == ']' || ((c == '*' || c == '%') && sb.Length > 0)) sb.Append('[').Append(c).Append(']');
                else if (c == '\'') sb.Append("''");
                else sb.Append(c);
            }
            return sb.ToString();
        }
        #endregion

        #region "Events"

        /// <summary>
        /// Only the first selected item drives the member panel, even when several are selected.
        /// Its ID loads both the users in the group and those outside it.
        /// </summary>
        private void elnoNoListView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ListView1.SelectedItems.Count > 0)
            {
            
                DataRow row = ((DataRow)ListView1.SelectedItems[0].Tag);

                if (row != null)
                {

                    string GruppenID = row["ID"].ToString();
                    ctrlGroupUserManagement1.getGroupUsersAndFillListView(GruppenID);
                    ctrlGroupUserManagement1.getGroupNonUsersAndFillListView(GruppenID);

                    // The toggle entry is relabelled for each selection so it matches the selected
                    // group's current state, which aktivToolStripMenuItem_Click then flips.
                    if (Convert.ToBoolean(row["aktiv"]))
                    {
                        aktivToolStripMenuItem.Text = GlobalData.ResourceManager.GetString("Autogen390", GlobalData.CultureInfo);
                        aktivToolStripMenuItem.Image = global::ZenraVo.Properties.Resources.flag_red;
                    }
                    else
                    {
                        aktivToolStripMenuItem.Text = GlobalData.ResourceManager.GetString("Autogen391", GlobalData.CultureInfo);
                        aktivToolStripMenuItem.Image = global::ZenraVo.Properties.Resources.flag_green;
                    }
                }
                tsbtnGruppeAendern.Enabled = true;
                tsbtnGruppeLoeschen.Enabled = true;
            }
            else
            {
                // With nothing selected, the member panel is emptied so it does not keep showing
                // the previous group.
                ctrlGroupUserManagement1.clearListViews();
                tsbtnGruppeAendern.Enabled = false;
                tsbtnGruppeLoeschen.Enabled = false;
            }
        }

        private void elnoNoListView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int columnIndex = 0; //Spaltenindex rückgabewert
            ListViewItem.ListViewSubItem subItem = null; //Subitem-Objekt  
            if (ListView1.SelectedItems.Count > 0)
            {
                // Bestimmen des Items, auf dem der Doppelklick ausgelöst Wurde
                ListViewItem item = ListView1.GetItemAt(e.X, e.Y);
                if (item == null) return;

                // Bestimmen the Position und Index des Spaltenindex unter der
                // Position, auf der der Doppelklick auftratt
                int subItemLeftBound = item.Bounds.Left;
                int columnCounter;

                for (columnCounter = 0;
                     columnCounter < ListView1.Columns.Count;
                     columnCounter++)
                {
                    subItemLeftBound += ListView1.Columns[columnCounter].Width;

                    if (subItemLeftBound > e.X)
                    {
                        subItemLeftBound -= ListView1.Columns[columnCounter].Width;
                        
                        subItem = item.SubItems[columnCounter];
                        columnIndex = columnCounter;
                        break;
                    }
                }

                ColumnHeader ch = ListView1.Columns[columnCounter];


                //Bearbeiten
                DataRow row = ((DataRow)ListView1.SelectedItems[0].Tag);

                if (row != null)
                {
                    string GruppenID = row["ID"].ToString();
                    DataRow r = getselectedGruppen();
                    if (r != null)
                    {
                        GruppeVerwalten gruppenVerwaltung = new GruppeVerwalten(verwaltung, GruppeVerwalten.Status.Aktualisieren, getselectedGruppen());
                        gruppenVerwaltung.ShowDialog();
                        aktualisiere();
                    }
                }
            }
        }

        public int getCountOnSelectedGruppen()
        {
            return ListView1.SelectedItems.Count;
        }

        /// <summary>
        /// Callers check getCountOnSelectedGruppen first, because with no selection
        /// SelectedItems[0] throws ArgumentOutOfRangeException. With several groups selected, this
        /// returns the first one's row.
        /// </summary>
        public DataRow getselectedGruppen()
        {
            DataRow r = (DataRow)ListView1.SelectedItems[0].Tag;
            return r;
        }

        /// <summary>
        /// Reloads from the database and shows every group, ignoring any text left in the search
        /// box; the refill also drops the selection.
        /// </summary>
        public void aktualisiere()
        {
            dtblGruppen = GlobalData.DB.getGruppen();

            if (ListView1.Columns.Count == 0)
            {
                ListView1.Columns.Add("Name", 300);

                ListView1.Columns[0].Width = ListView1.Width - 80;
                ListView1.Columns[1].Width = 80;
            }
            filterGruppe("");

            // Raised after every refresh, including those that follow a dialog closed without
            // changes.
            if (GruppenChanged != null) GruppenChanged(this, new EventArgs());
        }

        public delegate void GruppenChange(object sender, EventArgs e);

        public event GruppenChange GruppenChanged;

        /// <summary>
        /// Keeps the only column as wide as the list. If the list resizes before the constructor
        /// has added the column, Columns[0] throws and the catch ignores it.
        /// </summary>
        private void elnoNoListView1_Resize(object sender, EventArgs e)
        {
            try
            {
                //auto-resize column0 only

                ListView1.Columns[0].Width = ListView1.Width;
            }

            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A double-click opens the edit dialog for the first selected group and refreshes the list
        /// whatever the dialog returns.
        /// </summary>
        private void elnoNoListView1_DoubleClick(object sender, EventArgs e)
        {
            if (getCountOnSelectedGruppen() > 0)
            {
                GruppeVerwalten gruppenVerwaltung = new GruppeVerwalten(verwaltung, GruppeVerwalten.Status.Aktualisieren, getselectedGruppen());
                gruppenVerwaltung.ShowDialog();
                aktualisiere();
            }
        }

        /// <summary>
        /// Shared by the menu entry and the New toolbar button. Clearing the selection and the
        /// member panel first leaves no old group on screen behind the modal dialog. The refresh
        /// afterwards runs however the dialog was closed.
        /// </summary>
        private void neueGruppeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ctrlGroupUserManagement1.clearListViews();
            tsbtnGruppeAendern.Enabled = false;
            tsbtnGruppeLoeschen.Enabled = false;

            if (ListView1.SelectedItems.Count > 0) ListView1.SelectedItems[0].Selected = false;
            GruppeVerwalten gruppenVerwaltung = new GruppeVerwalten(verwaltung, GruppeVerwalten.Status.Neu,null);
            gruppenVerwaltung.Text = GlobalData.ResourceManager.GetString("Autogen392", GlobalData.CultureInfo);
            gruppenVerwaltung.ShowDialog();
            aktualisiere();
        }

        /// <summary>
        /// Used by the menu entry and the toolbar button. Unlike a double-click, this refreshes the
        /// list only when the dialog returns OK.
        /// </summary>
        private void gruppeÄndernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (getCountOnSelectedGruppen() > 0)
            {
                GruppeVerwalten gruppenVerwaltung = new GruppeVerwalten(verwaltung, GruppeVerwalten.Status.Aktualisieren, getselectedGruppen());
                if(gruppenVerwaltung.ShowDialog() == DialogResult.OK) aktualisiere();
            }
        }

        /// <summary>
        /// Groups that still have users are never deleted. With one group selected, it is deleted
        /// after confirmation only if its user count is zero; otherwise a message is shown. With
        /// several, each empty group is deleted and each non-empty one is skipped, with a single
        /// message at the end if any were skipped.
        /// </summary>
        private void gruppeLöschenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (getCountOnSelectedGruppen() > 0)
            {

                if (getCountOnSelectedGruppen() == 1)
                {
                    if (MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen393", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen394", GlobalData.CultureInfo), MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        if (GlobalData.DB.getCountOnBenutzerInGruppe(Convert.ToInt32(getselectedGruppen()["ID"])) > 0)
                        {
                            MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen395", GlobalData.CultureInfo));
                        }
                        else
                        {
                            // Refreshes before clearing the panel, since the refill drops the
                            // selection.
                            GlobalData.DB.DeleteGruppe(Convert.ToInt32(getselectedGruppen()["ID"]));
                            aktualisiere();
                            ctrlGroupUserManagement1.clearListViews();
                        }
                    }
                }
                else if (getCountOnSelectedGruppen() > 1)
                {
                    if (MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen396", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen397", GlobalData.CultureInfo), MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // Set when at least one selected group still had users and so was not
                        // deleted.
                        bool isExistingGroup = false;
                        // All selected items are read inside the loop and the refresh comes only
                        // afterwards, because aktualisiere clears the items being iterated.
                        foreach (ListViewItem item in ListView1.SelectedItems)
                        {
                            DataRow row = ((DataRow)item.Tag);
                            if (GlobalData.DB.getCountOnBenutzerInGruppe(Convert.ToInt32(row["ID"])) > 0)
                            {
                                isExistingGroup = true;
                            }
                            else
                            {
                                GlobalData.DB.DeleteGruppe(Convert.ToInt32(row["ID"]));
                            }
                        }
                        aktualisiere();
                        if (isExistingGroup)
                        {
                            MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen398", GlobalData.CultureInfo));
                            // Selecting the first item of the refilled list fires
                            // SelectedIndexChanged, which loads that group's users into the panel.
                            ListView1.Items[0].Selected = true;
                        }
                        else
                        {
                            ctrlGroupUserManagement1.clearListViews();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Flips the active flag of the first selected group and writes its Name and Beschreibung
        /// back unchanged. The reload then updates the icon to the stored state.
        /// </summary>
        private void aktivToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (getCountOnSelectedGruppen() > 0)
            {
                DataRow row = getselectedGruppen();
                int GruppenID = Convert.ToInt32(row["ID"]);
                if (Convert.ToBoolean(row["aktiv"]))
                {
                    GlobalData.DB.updateGruppe(GruppenID, row["Name"].ToString(), row["Beschreibung"].ToString(), false);
                }
                else
                {
                    GlobalData.DB.updateGruppe(GruppenID, row["Name"].ToString(), row["Beschreibung"].ToString(), true);
                }

                aktualisiere();
            }
        }

        /// <summary>
        /// Filters as the user types. Text containing an apostrophe turns the box red and leaves
        /// the list as it was. Other non-blank text gives the box the selection colour. Blank or
        /// whitespace-only text resets the colour and filters with the raw text: an empty box shows
        /// all groups, while two spaces match only names that start with two spaces.
        /// </summary>
        private void tstxtSuchen_TextChanged(object sender, EventArgs e)
        {

            if (tstxtSuchen.Text.Trim().Length > 0)
            {
                if (!tstxtSuchen.Text.Contains("'"))
                {
                    tstxtSuchen.BackColor = GlobalData.ColorSelection_1;
                    string suchGruppe = tstxtSuchen.Text;

                    filterGruppe(suchGruppe);
                }
                else
                {
                    tstxtSuchen.BackColor = System.Drawing.Color.IndianRed;
                }
            }
            else
            {
                tstxtSuchen.BackColor = System.Drawing.Color.White;
                string suchGruppe = tstxtSuchen.Text;

                filterGruppe(suchGruppe);
            }
        }

        /// <summary>
        /// List mode shows the dot-prefix groups built in filterGruppe, and icon mode hides them.
        /// </summary>
        private void tsmiListenansicht_Click(object sender, EventArgs e)
        {
            tsmiListenansicht.Checked = true;
            tsmiSymbole.Checked = false;

            this.ListView1.ShowGroups = true;

            ListView1.View = View.Details;
        }

        private void tsmiSymbole_Click(object sender, EventArgs e)
        {
            tsmiListenansicht.Checked = false;
            tsmiSymbole.Checked = true;

            this.ListView1.ShowGroups = false;

            ListView1.View = View.LargeIcon;
        }
        #endregion

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GruppenVerwaltung));
            this.cmGruppen = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.neueGruppeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gruppeÄndernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gruppeLöschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aktivToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripGruppe = new System.Windows.Forms.ToolStrip();
            this.tsbtnNeueGruppe = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnGruppeAendern = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnGruppeLoeschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tslblGruppeSuchen = new System.Windows.Forms.ToolStripLabel();
            this.tstxtSuchen = new System.Windows.Forms.ToolStripTextBox();
            this.tsddAnzeige = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiListenansicht = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSymbole = new System.Windows.Forms.ToolStripMenuItem();
            this.ListView1 = new System.Windows.Forms.ListView();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.ctrlGroupUserManagement1 = new RaltaNo.ctrlGroupUserManagement();
            this.cmGruppen.SuspendLayout();
            this.toolStripGruppe.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmGruppen
            // 
            this.cmGruppen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.neueGruppeToolStripMenuItem,
            this.gruppeÄndernToolStripMenuItem,
            this.gruppeLöschenToolStripMenuItem,
            this.aktivToolStripMenuItem});
            this.cmGruppen.Name = "cmGruppen";
            resources.ApplyResources(this.cmGruppen, "cmGruppen");
            // 
            // neueGruppeToolStripMenuItem
            // 
            this.neueGruppeToolStripMenuItem.Image = global::ZenraVo.Properties.Resources.add;
            this.neueGruppeToolStripMenuItem.Name = "neueGruppeToolStripMenuItem";
            resources.ApplyResources(this.neueGruppeToolStripMenuItem, "neueGruppeToolStripMenuItem");
            this.neueGruppeToolStripMenuItem.Click += new System.EventHandler(this.neueGruppeToolStripMenuItem_Click);
            // 
            // gruppeÄndernToolStripMenuItem
            // 
            this.gruppeÄndernToolStripMenuItem.Image = global::ZenraVo.Properties.Resources.edit;
            this.gruppeÄndernToolStripMenuItem.Name = "gruppeÄndernToolStripMenuItem";
            resources.ApplyResources(this.gruppeÄndernToolStripMenuItem, "gruppeÄndernToolStripMenuItem");
            this.gruppeÄndernToolStripMenuItem.Click += new System.EventHandler(this.gruppeÄndernToolStripMenuItem_Click);
            // 
            // gruppeLöschenToolStripMenuItem
            // 
            this.gruppeLöschenToolStripMenuItem.Image = global::ZenraVo.Properties.Resources.delete;
            this.gruppeLöschenToolStripMenuItem.Name = "gruppeLöschenToolStripMenuItem";
            resources.ApplyResources(this.gruppeLöschenToolStripMenuItem, "gruppeLöschenToolStripMenuItem");
            this.gruppeLöschenToolStripMenuItem.Click += new System.EventHandler(this.gruppeLöschenToolStripMenuItem_Click);
            // 
            // aktivToolStripMenuItem
            // 
            this.aktivToolStripMenuItem.Image = global::ZenraVo.Properties.Resources.flag_green;
            this.aktivToolStripMenuItem.Name = "aktivToolStripMenuItem";
            resources.ApplyResources(this.aktivToolStripMenuItem, "aktivToolStripMenuItem");
            this.aktivToolStripMenuItem.Click += new System.EventHandler(this.aktivToolStripMenuItem_Click);
            // 
            // toolStripGruppe
            // 
            this.toolStripGruppe.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripGruppe.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNeueGruppe,
            this.toolStripSeparator1,
            this.tsbtnGruppeAendern,
            this.toolStripSeparator2,
            this.tsbtnGruppeLoeschen,
            this.toolStripSeparator3,
            this.tslblGruppeSuchen,
            this.tstxtSuchen,
            this.tsddAnzeige});
            resources.ApplyResources(this.toolStripGruppe, "toolStripGruppe");
            this.toolStripGruppe.Name = "toolStripGruppe";
            // 
            // tsbtnNeueGruppe
            // 
            this.tsbtnNeueGruppe.Image = global::ZenraVo.Properties.Resources.add;
            resources.ApplyResources(this.tsbtnNeueGruppe, "tsbtnNeueGruppe");
            this.tsbtnNeueGruppe.Name = "tsbtnNeueGruppe";
            this.tsbtnNeueGruppe.Click += new System.EventHandler(this.neueGruppeToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbtnGruppeAendern
            // 
            resources.ApplyResources(this.tsbtnGruppeAendern, "tsbtnGruppeAendern");
            this.tsbtnGruppeAendern.Image = global::ZenraVo.Properties.Resources.edit;
            this.tsbtnGruppeAendern.Name = "tsbtnGruppeAendern";
            this.tsbtnGruppeAendern.Click += new System.EventHandler(this.gruppeÄndernToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsbtnGruppeLoeschen
            // 
            resources.ApplyResources(this.tsbtnGruppeLoeschen, "tsbtnGruppeLoeschen");
            this.tsbtnGruppeLoeschen.Image = global::ZenraVo.Properties.Resources.delete;
            this.tsbtnGruppeLoeschen.Name = "tsbtnGruppeLoeschen";
            this.tsbtnGruppeLoeschen.Click += new System.EventHandler(this.gruppeLöschenToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tslblGruppeSuchen
            // 
            this.tslblGruppeSuchen.Name = "tslblGruppeSuchen";
            resources.ApplyResources(this.tslblGruppeSuchen, "tslblGruppeSuchen");
            // 
            // tstxtSuchen
            // 
            this.tstxtSuchen.Name = "tstxtSuchen";
            resources.ApplyResources(this.tstxtSuchen, "tstxtSuchen");
            this.tstxtSuchen.TextChanged += new System.EventHandler(this.tstxtSuchen_TextChanged);
            // 
            // tsddAnzeige
            // 
            this.tsddAnzeige.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsddAnzeige.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiListenansicht,
            this.tsmiSymbole});
            this.tsddAnzeige.Image = global::ZenraVo.Properties.Resources.ansicht;
            resources.ApplyResources(this.tsddAnzeige, "tsddAnzeige");
            this.tsddAnzeige.Name = "tsddAnzeige";
            // 
            // tsmiListenansicht
            // 
            this.tsmiListenansicht.Name = "tsmiListenansicht";
            resources.ApplyResources(this.tsmiListenansicht, "tsmiListenansicht");
            this.tsmiListenansicht.Click += new System.EventHandler(this.tsmiListenansicht_Click);
            // 
            // tsmiSymbole
            // 
            this.tsmiSymbole.Name = "tsmiSymbole";
            resources.ApplyResources(this.tsmiSymbole, "tsmiSymbole");
            this.tsmiSymbole.Click += new System.EventHandler(this.tsmiSymbole_Click);
            // 
            // ListView1
            // 
            this.ListView1.ContextMenuStrip = this.cmGruppen;
            resources.ApplyResources(this.ListView1, "ListView1");
            this.ListView1.HideSelection = false;
            this.ListView1.Name = "ListView1";
            this.ListView1.UseCompatibleStateImageBehavior = false;
            this.ListView1.SelectedIndexChanged += new System.EventHandler(this.elnoNoListView1_SelectedIndexChanged);
            this.ListView1.DoubleClick += new System.EventHandler(this.elnoNoListView1_DoubleClick);
            this.ListView1.Resize += new System.EventHandler(this.elnoNoListView1_Resize);
            // 
            // splitter2
            // 
            resources.ApplyResources(this.splitter2, "splitter2");
            this.splitter2.Name = "splitter2";
            this.splitter2.TabStop = false;
            // 
            // ctrlGroupUserManagement1
            // 
            resources.ApplyResources(this.ctrlGroupUserManagement1, "ctrlGroupUserManagement1");
            this.ctrlGroupUserManagement1.Name = "ctrlGroupUserManagement1";
            // 
            // GruppenVerwaltung
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctrlGroupUserManagement1);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.ListView1);
            this.Controls.Add(this.toolStripGruppe);
            this.Name = "GruppenVerwaltung";
            this.cmGruppen.ResumeLayout(false);
            this.toolStripGruppe.ResumeLayout(false);
            this.toolStripGruppe.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Member panel for the selected group. It is filled from the selection handler and cleared
        /// when the selection empties, before a new group is created, and after deletes.
        /// </summary>
        private RaltaNo.ctrlGroupUserManagement ctrlGroupUserManagement1;
        private System.Windows.Forms.ContextMenuStrip cmGruppen;
        private System.Windows.Forms.ToolStripMenuItem neueGruppeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gruppeÄndernToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gruppeLöschenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aktivToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStripGruppe;
        private System.Windows.Forms.ToolStripButton tsbtnNeueGruppe;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnGruppeAendern;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnGruppeLoeschen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel tslblGruppeSuchen;
        private System.Windows.Forms.ToolStripTextBox tstxtSuchen;
        private System.Windows.Forms.ListView ListView1;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.ToolStripDropDownButton tsddAnzeige;
        private System.Windows.Forms.ToolStripMenuItem tsmiListenansicht;
        private System.Windows.Forms.ToolStripMenuItem tsmiSymbole;
    }
}
