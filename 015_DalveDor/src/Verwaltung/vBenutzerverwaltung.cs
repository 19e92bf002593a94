/*
 * Lists users from Global.DB.getBenutzer in a details ListView, lets the user narrow the list with
 * a prefix search, sorts it by column and opens dialogs for the selected user. tblBenutzer holds
 * the loaded table. filterBenutzer rebuilds the ListView from that table and stores each DataRow
 * in its item's Tag, and every other handler reads the selected user back from that Tag. Selecting
 * a user passes its ID to ctrlUserGroupManagement1 to fill the group lists and enables the three
 * toolbar buttons. Rebuilding the list disables those buttons again. The active-staff checkbox
 * reloads tblBenutzer, and the two nested comparers order items by number, date or text.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DalveDor.Verwaltung
{
    /// <summary>
    /// View für Benutzerverwaltung
    /// </summary>
    public class vBenutzerverwaltung : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Current user table from Global.DB.getBenutzer. It is loaded with the checkbox state and
        /// replaced whenever that state changes or aktualisiere runs; filterBenutzer only reads it.
        /// </summary>
        private DataTable tblBenutzer;
        private System.Windows.Forms.ToolStripMenuItem benutzerStatusToolStripMenuItem;
        private int _col;
        /// <summary>
        /// Index of the column sorted last. A click on the same column flips the order, and a click
        /// on another column starts ascending. It starts at 0.
        /// </summary>
        private int _sortcol;
        private System.Windows.Forms.Splitter splitter1;
        public DalveDor.Controls.ctrlUserGroupManagement ctrlUserGroupManagement1;
        private System.Windows.Forms.ToolStrip toolStripBenutzer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel tslblBenutzerSuchen;
        private System.Windows.Forms.ToolStripTextBox tstxtSuchen;
        private ImageList imglstSmall = new System.Windows.Forms.ImageList();
        private System.Windows.Forms.ListView ListView1;
        private System.Windows.Forms.ColumnHeader colVorname;
        private System.Windows.Forms.ColumnHeader colNachname;
        private System.Windows.Forms.ColumnHeader colEmail;
        private System.Windows.Forms.ColumnHeader colTelefon;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private ZenraVo.CTR.HudToolStrip_Checkbox tscbAktivesPersonal;
        private System.Windows.Forms.ToolStripButton tsbAktenzeichen;
        private System.Windows.Forms.ToolStripButton tsbRechte;
        private System.Windows.Forms.ToolStripButton tsbWareneingangsStandorte;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The image list must be filled and assigned before filterBenutzer runs, because that
        /// method sets ImageIndex 0 or 1 on every item.
        /// </summary>
        public vBenutzerverwaltung()
        {
            InitializeComponent();

            //Imagelist für die ListView wird hier initialisiert:
            this.imglstSmall.ImageSize = new Size(16, 16);
            this.imglstSmall.ColorDepth = ColorDepth.Depth32Bit;
            // Index 0 is the icon for active users and index 1 the icon for deactivated users;
            // filterBenutzer depends on this order.
            this.imglstSmall.Images.Add(DalveDor.Properties.Resources.Mann.ToBitmap());
            this.imglstSmall.Images.Add(DalveDor.Properties.Resources.MannDeaktiviert);
            this.ListView1.SmallImageList = this.imglstSmall;

            this.benutzerStatusToolStripMenuItem = new ToolStripMenuItem();


            // Loads with the designer's default of Checked = true and shows every row, because an
            // empty search matches all names.
            tblBenutzer = Global.DB.getBenutzer(this.tscbAktivesPersonal.Checked);
            filterBenutzer("");

        }

        /// <summary>
        /// Returns the DataRow behind the first selected item, or null when nothing is selected.
        /// </summary>
        public DataRow getFocusedLoginAccount()
        {
            DataRow foundRow = null;
            if (this.ListView1.SelectedIndices.Count > 0)
            {
                ListViewItem ftLviFocusedNode = new ListViewItem();
                ftLviFocusedNode = this.ListView1.SelectedItems[0];
                foundRow = (DataRow)ftLviFocusedNode.Tag;
            }

            return (foundRow);
        }


        /// <summary>
        /// Refills both group lists of ctrlUserGroupManagement1 for the selected user. With no
        /// selection it first selects the first item and uses that user instead.
        /// </summary>
        public void updateGroups()
        {
            if (this.ListView1.SelectedItems.Count > 0)
            {
                DataRow row = (DataRow)this.ListView1.SelectedItems[0].Tag;
                string sID = row["ID"].ToString();
                this.ctrlUserGroupManagement1.getUserGroupsAndFillListView(sID);//Hier wird der neue user übergeben
                this.ctrlUserGroupManagement1.getNonUserGroupsAndFillListView(sID);//Hier wird der neue user übergeben

            }
            else
            {
                this.ListView1.Items[0].Selected = true;
                DataRow row = (DataRow)this.ListView1.SelectedItems[0].Tag;
                string sID = row["ID"].ToString();
                this.ctrlUserGroupManagement1.getUserGroupsAndFillListView(sID);//Hier wird der neue user übergeben
                this.ctrlUserGroupManagement1.getNonUserGroupsAndFillListView(sID);//Hier wird der neue user übergeben


            }
        }

        /// <summary>
        /// Rebuilds the ListView from tblBenutzer, keeping the rows whose Vorname, Nachname or
        /// Email starts with the search text. The buttons are disabled first because Clear removes
        /// any selection; SelectedIndexChanged enables them again.
        /// </summary>
        public void filterBenutzer(string suchBenutzer)
        {

            this.ListView1.Items.Clear();
            this.tsbAktenzeichen.Enabled = false;
            this.tsbRechte.Enabled = false;
            this.tsbWareneingangsStandorte.Enabled = false;

            // The escaped value keeps LIKE wildcards and quotes in the search text literal. For
            // example, "O'Ne" becomes "O''Ne" and the filter matches names beginning with O'Ne.
            string suchWert = escapeLikeValue(suchBenutzer);
            // The single trailing % makes this a prefix match. "Ma" matches "Maria" but not
            // "Thomas".
            DataRow[] rows = tblBenutzer.Select("Vorname like '" + suchWert + "%' OR NACHNAME like '" + suchWert + "%' OR Email LIKE '" + suchWert + "%'");
            foreach (DataRow row in rows)
            {
                ListViewItem lvi = new System.Windows.Forms.ListViewItem(row["Vorname"].ToString());
                lvi.SubItems.Add(row["Nachname"].ToString());
                lvi.SubItems.Add(row["Email"].ToString());
                lvi.SubItems.Add(row["Telefon"].ToString());
                lvi.ImageIndex = 0;
                // The row is kept in the Tag so the selection handlers and toolbar buttons can
                // read its ID.
                lvi.Tag = row;

                // The Aktiv column chooses the icon: true gives index 0 and false gives the
                // deactivated icon at index 1.
                if (System.Convert.ToBoolean(row["Aktiv"]) == true)
                {
                    lvi.ImageIndex = 0;
                }
                else
                {
                    lvi.ImageIndex = 1;
                }
                this.ListView1.Items.Add(lvi);
            }

        }

        // Maskiert Sonderzeichen für LIKE-Ausdrücke im Filter
        private static string escapeLikeValue(string value)
        {
            if (value == null) return value;
            StringBuilder sb = new StringBuilder();
            foreach (char c in value)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }


        /// <summary>
        /// Reloads the table from the database with the current checkbox state and shows every user
        /// again. The search box text is left as it is.
        /// </summary>
        public void aktualisiere()
        {
            tblBenutzer = Global.DB.getBenutzer(this.tscbAktivesPersonal.Checked);
            filterBenutzer("");
        }


        /// <summary>
        /// Loading the group lists here keeps the group control in step with the list. The buttons
        /// are enabled only while a user is selected, because each of them reads the selected row.
        /// </summary>
        private void elnoNoListView1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.ListView1.SelectedItems.Count > 0)
            {
                // Neue Gruppenkonfiguration - Hier wird der User inkl. seiner ID an die Gruppenkonfiguration übergeben:
                DataRow row = (DataRow)this.ListView1.SelectedItems[0].Tag;
                string sID = row["ID"].ToString();
                this.ctrlUserGroupManagement1.getUserGroupsAndFillListView(sID);//Hier wird der neue user übergeben
                this.ctrlUserGroupManagement1.getNonUserGroupsAndFillListView(sID);//Hier wird der neue user übergeben
                this.tsbAktenzeichen.Enabled = true;
                this.tsbRechte.Enabled = true;
                this.tsbWareneingangsStandorte.Enabled = true;
            }
            else
            {
                this.tsbAktenzeichen.Enabled = false;
                this.tsbRechte.Enabled = false;
                this.tsbWareneingangsStandorte.Enabled = false;
            }
        }

        /// <summary>
        /// Gives the four columns equal widths and leaves 80 pixels for borders and the scrollbar.
        /// For example, a width of 480 gives (480 - 80) / 4 = 100 pixels per column.
        /// </summary>
        private void elnoNoListView1_Resize(object sender, System.EventArgs e)
        {
            int width = (this.ListView1.Width - 80) / 4;
            this.ListView1.Columns[0].Width = width;
            this.ListView1.Columns[1].Width = width;
            this.ListView1.Columns[2].Width = width;
            this.ListView1.Columns[3].Width = width;

        }

        /// <summary>
        /// Filters as the text changes, except when the text contains an apostrophe; in that case
        /// the list stays as it was. Whitespace-only or empty text is passed to filterBenutzer
        /// unchanged.
        /// </summary>
        private void tstxtSuchen_TextChanged(object sender, System.EventArgs e)
        {
            // Matches any character other than an apostrophe. Once the text is non-blank and has
            // no apostrophe, this match always succeeds.
            Regex r = new Regex("[^']");
            if (this.tstxtSuchen.Text.Trim().Length > 0)
            {
                if (this.tstxtSuchen.Text.Contains("'"))
                {
                    this.tstxtSuchen.BackColor = Color.White;
                }
                else if (r.Match(this.tstxtSuchen.Text).Success == true)
                {
                    this.tstxtSuchen.BackColor = Color.White;
                    string suchtext = this.tstxtSuchen.Text;
                    this.filterBenutzer(suchtext);
                }
                else
                {
                    this.tstxtSuchen.BackColor = Color.White;
                }
            }
            else
            {
                this.tstxtSuchen.BackColor = Color.White;
                string suchtext = this.tstxtSuchen.Text;
                this.filterBenutzer(suchtext);
            }
        }

        /// <summary>
        /// Setting ListViewItemSorter makes the ListView sort at once with the new comparer and
        /// order.
        /// </summary>
        private void listView1_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            // Only sort non-empty columns/lists
            if (this.ListView1.Items.Count == 0) return;

            // Reset header column images
            for (int i = 0; i < this.ListView1.Columns.Count; i++)
            {
                this.ListView1.Columns[i].ImageKey = null;
            }
            // Initialize columns to sort
            if (e.Column != _sortcol)
            {
                // A newly clicked column always starts ascending; a second click on the same
                // column toggles the order.
                _sortcol = e.Column;
                this.ListView1.Sorting = SortOrder.Ascending;
            }
            else
            {
                if (this.ListView1.Sorting == SortOrder.Ascending)
                {
                    this.ListView1.Sorting = SortOrder.Descending;
                }
                else
                {
                    this.ListView1.Sorting = SortOrder.Ascending;
                }
            }

            // Column 0 is the item text itself. The other columns live in SubItems, so they use
            // the subitem comparer.
            if (_sortcol == 0)
            {
                this.ListView1.ListViewItemSorter = new ListViewItemComparerText(e.Column, this.ListView1.Sorting);
            }
            else //ansonsten Subitem-Sortierung
            {
                this.ListView1.ListViewItemSorter = new ListViewSubItemComparerText(e.Column, this.ListView1.Sorting);
            }

        }

        // Implements the manual sorting of items by text.
        #region nested Class ListViewItemComparerText
        class ListViewItemComparerText : IComparer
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

            /// <summary>
            /// Tries number, then date, then plain text. The first kind that both values parse as
            /// decides the comparison. For example, "10" and "9" compare as decimals, so 9 sorts
            /// first, whereas String.Compare would put "10" first. Parsing uses the current
            /// culture.
            /// </summary>
            public int Compare(object x, object y)
            {
                int returnVal = -1;

                string itemTextX = ((ListViewItem)x).Text;
                string itemTextY = ((ListViewItem)y).Text;

                //Test auf Decimal
                decimal itemDecimalX;
                decimal itemDecimalY;

                if (decimal.TryParse(itemTextX, out itemDecimalX) == true
                    && decimal.TryParse(itemTextY, out itemDecimalY) == true)
                {
                    returnVal = decimal.Compare(itemDecimalX, itemDecimalY);
                }
                else
                {

                    //Test auf DateTime
                    DateTime itemDateTimeX;
                    DateTime itemDateTimeY;

                    if (System.DateTime.TryParse(itemTextX, out itemDateTimeX) == true
                        && System.DateTime.TryParse(itemTextY, out itemDateTimeY) == true)
                    {
                        //DATE sortierung
                        returnVal = System.DateTime.Compare(itemDateTimeX, itemDateTimeY);
                    }
                    else
                    {


                        // Ansonsten Text Sortierung
                        returnVal = String.Compare(itemTextX,
                            itemTextY);
                    }
                }


                // Determine whether the sort order is descending.
                if (_order == SortOrder.Descending)
                    // Invert the value returned by String.Compare.
                    returnVal *= -1;
                return returnVal;
            }
        }

        #endregion

        // Implements the manual sorting of items by by a ListItem-Subitem.
        #region nested class ListViewSubItemComparerText
        class ListViewSubItemComparerText : IComparer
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
                int returnVal = -1;

                // Every item built by filterBenutzer has four subitems, so indexes 0 to 3 exist.
                string itemTextX = ((ListViewItem)x).SubItems[_col].Text;
                string itemTextY = ((ListViewItem)y).SubItems[_col].Text;


                // Test auf Decimal
                decimal itemDecimalX;
                decimal itemDecimalY;

                if (decimal.TryParse(itemTextX, out itemDecimalX) == true
                    && decimal.TryParse(itemTextY, out itemDecimalY) == true)
                {
                    returnVal = decimal.Compare(itemDecimalX, itemDecimalY);
                }
                else
                {

                    //Test auf DateTime
                    DateTime itemDateTimeX;
                    DateTime itemDateTimeY;

                    if (System.DateTime.TryParse(itemTextX, out itemDateTimeX) == true
                         && System.DateTime.TryParse(itemTextY, out itemDateTimeY) == true)
                    {
                        //DATE sortierung
                        returnVal = System.DateTime.Compare(itemDateTimeX, itemDateTimeY);
                    }
                    else
                    {
                        // Ansonsten Text Sortierung
                        returnVal = String.Compare(itemTextX, itemTextY);
                    }
                }
                // Determine whether the sort order is descending.
                if (_order == SortOrder.Descending)
                    // Invert the value returned by String.Compare.
                    returnVal *= -1;
                return returnVal;
            }
        }
        #endregion

        /// <summary>
        /// Reloads users so the list matches the new checkbox state, then clears the filter by
        /// showing all users.
        /// </summary>
        private void tscbAktivesPersonal_Click(object sender, EventArgs e)
        {
            tblBenutzer = Global.DB.getBenutzer(this.tscbAktivesPersonal.Checked);
            filterBenutzer("");
        }

        /// <summary>
        /// Opens the Aktenzeichen dialog modally for the selected user's ID. Nothing happens
        /// without a selection.
        /// </summary>
        private void tsbAktenzeichen_Click(object sender, EventArgs e)
        {
            if (this.ListView1.SelectedItems.Count > 0)
            {
                DataRow row = (DataRow)this.ListView1.SelectedItems[0].Tag;
                string strBenutzerID = row["ID"].ToString();
                Aktenzeichen form = new Aktenzeichen(strBenutzerID);
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the Benutzerrechte dialog modally for the selected user's ID.
        /// </summary>
        private void tsbRechte_Click(object sender, EventArgs e)
        {
            if (this.ListView1.SelectedItems.Count > 0)
            {
                DataRow row = (DataRow)this.ListView1.SelectedItems[0].Tag;
                string strBenutzerID = row["ID"].ToString();
                Benutzerrechte form = new Benutzerrechte(strBenutzerID);
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the Wareneingangsstandorte dialog in Verwaltung mode for the selected user.
        /// </summary>
        private void tsbWareneingangsStandorte_Click(object sender, EventArgs e)
        {
            if (this.ListView1.SelectedItems.Count > 0)
            {
                DataRow row = (DataRow)this.ListView1.SelectedItems[0].Tag;
                string strBenutzerID = row["ID"].ToString();
                Wareneingangsstandorte form = new
                    Wareneingangsstandorte(strBenutzerID, Wareneingangsstandorte.Formtyp.Verwaltung);
                form.ShowDialog();
            }
        }

        #region Vom Designer generierter Code
        #region Vom Designer generierter Code

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and applies localized properties from the resource file. Controls
        /// added later dock first, so the toolbar at the end takes the outer edge before the
        /// splitters, list and group control.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vBenutzerverwaltung));
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.toolStripBenutzer = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tslblBenutzerSuchen = new System.Windows.Forms.ToolStripLabel();
            this.tstxtSuchen = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tscbAktivesPersonal = new ZenraVo.CTR.HudToolStrip_Checkbox();
            this.ListView1 = new System.Windows.Forms.ListView();
            this.colVorname = new System.Windows.Forms.ColumnHeader();
            this.colNachname = new System.Windows.Forms.ColumnHeader();
            this.colEmail = new System.Windows.Forms.ColumnHeader();
            this.colTelefon = new System.Windows.Forms.ColumnHeader();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.ctrlUserGroupManagement1 = new DalveDor.Controls.ctrlUserGroupManagement();
            this.tsbAktenzeichen = new System.Windows.Forms.ToolStripButton();
            this.tsbRechte = new System.Windows.Forms.ToolStripButton();
            this.tsbWareneingangsStandorte = new System.Windows.Forms.ToolStripButton();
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
            this.tsbAktenzeichen,
            this.tsbRechte,
            this.tsbWareneingangsStandorte,
            this.toolStripSeparator1,
            this.tslblBenutzerSuchen,
            this.tstxtSuchen,
            this.toolStripSeparator4,
            this.tscbAktivesPersonal});
            resources.ApplyResources(this.toolStripBenutzer, "toolStripBenutzer");
            this.toolStripBenutzer.Name = "toolStripBenutzer";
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
            // tstxtSuchen
            // 
            this.tstxtSuchen.Name = "tstxtSuchen";
            resources.ApplyResources(this.tstxtSuchen, "tstxtSuchen");
            this.tstxtSuchen.TextChanged += new System.EventHandler(this.tstxtSuchen_TextChanged);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // tscbAktivesPersonal
            // 
            this.tscbAktivesPersonal.BackColor = System.Drawing.Color.Transparent;
            this.tscbAktivesPersonal.Checked = true;
            this.tscbAktivesPersonal.Name = "tscbAktivesPersonal";
            resources.ApplyResources(this.tscbAktivesPersonal, "tscbAktivesPersonal");
            this.tscbAktivesPersonal.Click += new System.EventHandler(this.tscbAktivesPersonal_Click);
            // 
            // ListView1
            // 
            this.ListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colVorname,
            this.colNachname,
            this.colEmail,
            this.colTelefon});
            resources.ApplyResources(this.ListView1, "ListView1");
            this.ListView1.FullRowSelect = true;
            this.ListView1.HideSelection = false;
            this.ListView1.Name = "ListView1";
            this.ListView1.UseCompatibleStateImageBehavior = false;
            this.ListView1.View = System.Windows.Forms.View.Details;
            this.ListView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
            this.ListView1.SelectedIndexChanged += new System.EventHandler(this.elnoNoListView1_SelectedIndexChanged);
            this.ListView1.Resize += new System.EventHandler(this.elnoNoListView1_Resize);
            // 
            // colVorname
            // 
            resources.ApplyResources(this.colVorname, "colVorname");
            // 
            // colNachname
            // 
            resources.ApplyResources(this.colNachname, "colNachname");
            // 
            // colEmail
            // 
            resources.ApplyResources(this.colEmail, "colEmail");
            // 
            // colTelefon
            // 
            resources.ApplyResources(this.colTelefon, "colTelefon");
            // 
            // splitter2
            // 
            resources.ApplyResources(this.splitter2, "splitter2");
            this.splitter2.Name = "splitter2";
            this.splitter2.TabStop = false;
            // 
            // ctrlUserGroupManagement1
            // 
            this.ctrlUserGroupManagement1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.ctrlUserGroupManagement1, "ctrlUserGroupManagement1");
            this.ctrlUserGroupManagement1.Name = "ctrlUserGroupManagement1";
            // 
            // tsbAktenzeichen
            // 
            this.tsbAktenzeichen.Image = global::DalveDor.Properties.Resources.Aktenzeichen;
            resources.ApplyResources(this.tsbAktenzeichen, "tsbAktenzeichen");
            this.tsbAktenzeichen.Name = "tsbAktenzeichen";
            this.tsbAktenzeichen.Click += new System.EventHandler(this.tsbAktenzeichen_Click);
            // 
            // tsbRechte
            // 
            this.tsbRechte.Image = global::DalveDor.Properties.Resources._lock;
            resources.ApplyResources(this.tsbRechte, "tsbRechte");
            this.tsbRechte.Name = "tsbRechte";
            this.tsbRechte.Click += new System.EventHandler(this.tsbRechte_Click);
            // 
            // tsbWareneingangsStandorte
            // 
            this.tsbWareneingangsStandorte.Image = global::DalveDor.Properties.Resources.location;
            resources.ApplyResources(this.tsbWareneingangsStandorte, "tsbWareneingangsStandorte");
            this.tsbWareneingangsStandorte.Name = "tsbWareneingangsStandorte";
            this.tsbWareneingangsStandorte.Click += new System.EventHandler(this.tsbWareneingangsStandorte_Click);
            // 
            // vBenutzerverwaltung
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.Controls.Add(this.ctrlUserGroupManagement1);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.ListView1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.toolStripBenutzer);
            this.Name = "vBenutzerverwaltung";
            this.toolStripBenutzer.ResumeLayout(false);
            this.toolStripBenutzer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
