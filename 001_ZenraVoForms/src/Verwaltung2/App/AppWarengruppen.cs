/*
 * Lets the user assign product groups (Warengruppen) to each app device and to a general entry,
 * and writes those assignments to the database. The constructor loads all devices into the list
 * view, behind a fixed "Allgemein" entry whose tag is 0, then checks the tree nodes whose IDs are
 * stored for that entry. Selecting a list entry sets the field tag and reloads the checks. Every
 * check change, whether from the user, a context-menu action or that reload, rewrites the
 * dictionary entry for tag with the checked IDs. Save writes each dictionary entry: key 0 goes to
 * the general setting and every other key to its device row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.CTR.Sprache;
using ZenraVo.DAL;

namespace ZenraVo.Forms.Verwaltung2.App
{
    public partial class AppWarengruppen : UserControl
    {
        private WarengruppeDB warengruppenDB;
        /// <summary>
        /// Warengruppe objects behind the nodes checked by setSelectedWarengruppenByGeraeteID; each
        /// load appends to this list.
        /// </summary>
        private List<Warengruppe> selectedWarengruppen;

        /// <summary>
        /// Tree whose node Name holds a product group ID and whose Tag holds the Warengruppe;
        /// created in InitControls and placed in pnlDGV.
        /// </summary>
        private CTR.WGTree wgtree = null;

        /// <summary>
        /// Device rows from getGeraete, used both to fill the list and to look up header data for
        /// the selected device.
        /// </summary>
        private DataTable dtGeraete = null;

        /// <summary>
        /// Pending changes keyed by device ID, with 0 standing for the general entry. Each value is
        /// the comma-terminated ID list from getCheckedIDs, e.g. "3,7,". Save writes only the keys
        /// touched since loading.
        /// </summary>
        private Dictionary<int, string> GeraeteWarengruppen = new Dictionary<int, string>();

        /// <summary>
        /// ID of the list entry currently shown, 0 for the general entry; the check handlers file
        /// their results under this key.
        /// </summary>
        private int tag = 0;

        public AppWarengruppen()
        {
			InitializeComponent();

			// Must follow InitializeComponent, because it adds the tree to pnlDGV and columns to
			// hudlvGeraete. It must also come before the check loading below, which uses wgtree.
			InitControls();

            selectedWarengruppen = new List<Warengruppe>();
            GlobalData.Feldformat.Format(this);
            warengruppenDB = new WarengruppeDB(GlobalData.DB.DAL);

            // Loaded before setGeraete, which reads dtGeraete to build the list.
            dtGeraete = getGeraete();

            setGeraete();
            // Starts with the general entry shown, matching the initial tag of 0.
            setSelectedWarengruppenByGeraeteID(0);

            if(hudlvGeraete != null && hudlvGeraete.Items != null)
            {
                // setGeraete always adds the general entry first, so index 0 is that entry; it
                // gets the same highlight that setListViewBackcolor gives a selected row.
                hudlvGeraete.Items[0].BackColor = GlobalData.HI2Farbe;
            }

            // Loading the checks fires wgtree_AfterCheck, which enables Save. Disabling it here,
            // after loading, keeps Save off until the user changes something.
            tsbtnSpeichern.Enabled = false;

            clsSprache.changeLanguage(this);
        }

        #region Methoden

        /// <summary>
        /// fügt dem Panel die WarengruppenTreeView hinzu, befüllt den Treeview und erstellt das Kontextmenu
        /// </summary>
        private void InitControls()
        {
            wgtree = new ZenraVo.CTR.WGTree();
            wgtree.Dock = DockStyle.Fill;
            wgtree.IgnoreRights = true;
            wgtree.Warengruppen = GlobalData.Warengruppen;
            wgtree.MultiSelect = false;
            // Check boxes are needed because every stored assignment is expressed through the
            // nodes' Checked state.
            wgtree.CheckBoxes = true;

            // AfterCheck also fires for Checked changes made in code, so loading and the menu
            // actions pass through this handler too.
            wgtree.AfterCheck += new TreeViewEventHandler(wgtree_AfterCheck);

            ContextMenuStrip cms = new ContextMenuStrip();
            cms.Opening += new CancelEventHandler(cmTreeview_Opening);

            ToolStripMenuItem itemUnterWerte = new ToolStripMenuItem("Untergeordnete Einträge wählen");
            itemUnterWerte.Click += new EventHandler(item_UnterWerte_Click);

            ToolStripMenuItem itemAlleWerte = new ToolStripMenuItem("Alle Einträge wählen");
            itemAlleWerte.Click += new EventHandler(item_AlleWerte_Click);

            ToolStripMenuItem itemAlleWerteAbwaehlen = new ToolStripMenuItem("Alle Einträge abwählen");
            itemAlleWerteAbwaehlen.Click += new EventHandler(item_AlleWerteAbwaehlen_Click);

            cms.Items.Add(itemAlleWerte);
            cms.Items.Add(itemAlleWerteAbwaehlen);
            cms.Items.Add(itemUnterWerte);
           
            wgtree.ContextMenuStrip = cms;
            // The menu handlers reach the tree through this Tag, by way of the clicked item's
            // Owner.
            cms.Tag = wgtree;

            pnlDGV.Controls.Add(wgtree);

            // The two columns match each item's text (the display name) and the Modell sub-item
            // added in setGeraete.
            hudlvGeraete.Columns.Add("Name", 200);
            hudlvGeraete.Columns.Add("Modell", 200);

            lblName.Text = "Name: Allgemein";
        }


        /// <summary>
        /// setzen der WG entsprechend der WGids aus der db
        /// </summary>
        private void setSelectedWarengruppenByGeraeteID(int id)
        {
            // For id 0 this is the general setting; for any other id it is the device row's
            // WarengruppenIDs column.
            string wgids = getSelectedWarengruppenByGeraeteID(id);

            // RemoveEmptyEntries drops the empty piece after the trailing comma, so "3,7," gives
            // "3" and "7".
            string[] wids = wgids.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            wgtree.ClearSelection(true);

            #region einzelne wg anhaken

            foreach (string wid in wids)
            {
                // Find searches every level by node Name, which holds the group ID; an ID with no
                // matching node is skipped.
                TreeNode[] treeNodes = wgtree.Nodes.Find(wid, true);

                if (treeNodes.Length > 0)
                {
                    TreeNode treeNode = treeNodes[0];

                    // Setting Checked fires wgtree_AfterCheck, which stores the checked IDs under
                    // the current tag, so tag must already name the entry being loaded.
                    treeNode.Checked = true;

                    Warengruppe fgw = (Warengruppe)treeNode.Tag;
                    selectedWarengruppen.Add(fgw);
                }
            }

            #endregion einzelne wg anhaken
        }

        
        /// <summary>
        /// gibt die wg ends jeweiligen Eintrages der tbl_geraete oder allgemeinen eintrages aus tbl_anwendung zurück
        /// </summary>
        /// <param name="id">0 bedeutet allgemeiner eintrag ansonsten die id der Geräte</param>
        private string getSelectedWarengruppenByGeraeteID(int id)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();

            string sqlCommand = "";

            // 0 selects the general entry kept in tbl_Anwendung; any other value is an APP_GERAETE
            // ID.
            if (id == 0)
            {
                sqlCommand = "SELECT Wert FROM tbl_Anwendung where Schluessel = 'APP_WGIDS'";
                return GlobalData.DB.DAL.getScalar(sqlCommand, parameter);
            }
            else
            {
                sqlCommand = "SELECT WarengruppenIDs FROM APP_GERAETE WHERE ID = @ID";
                // The ID is passed as a parameter, not built into the SQL text.
                parameter.Add("@ID", id, SqlDbType.Int);
                return GlobalData.DB.DAL.getScalar(sqlCommand, parameter);
            }
        }

        
        /// <summary>
        /// befülllt das listview mit den Geraeten
        /// </summary>
        private void setGeraete()
        {
            // Clearing first lets the list be rebuilt without duplicate items.
            hudlvGeraete.Items.Clear();

            ListViewGroup lvg = null;
            
            ListViewItem allgemein = new ListViewItem("Allgemein");
            // The general entry carries the int 0 while devices carry their ID as a string;
            // hudlvGeraete_SelectedIndexChanged parses both through ToString.
            allgemein.Tag = 0;

            lvg = hudlvGeraete.Groups["lvgAllgemein"];
            allgemein.Group = lvg;

            hudlvGeraete.Items.Add(allgemein);

            if (dtGeraete != null)
            { 
                foreach (DataRow dr in dtGeraete.Rows)
                {
                    string name = dr["Name"].ToString();

                    // A non-empty CustomName replaces the device Name. A null column gives an
                    // empty string here, so the device Name stays.
                    if (!string.IsNullOrEmpty(dr["CustomName"].ToString()))
                    {
                        name = dr["CustomName"].ToString();
                    }

                    ListViewItem item = new ListViewItem(name);

                    item.Tag = dr["ID"].ToString();

                    // The text of Aktiv must read True or False; it decides between the activated
                    // and deactivated group.
                    if (Convert.ToBoolean(dr["Aktiv"].ToString()))
                    {
                        lvg = hudlvGeraete.Groups["lvgAktiviert"];
                    }
                    else
                    {
                        lvg = hudlvGeraete.Groups["lvgDeaktiviert"];
                    }

                    item.SubItems.Add(dr["Modell"].ToString());
                    item.Group = lvg;

                    hudlvGeraete.Items.Add(item);
                }
            }
        }

        #endregion Methoden

        /// <summary>
        /// selektiert die Geräte
        /// </summary>
        private DataTable getGeraete()
        {
            DataAccessParameterCollection par = new DataAccessParameterCollection();
            // The LEFT JOIN keeps devices that have no matching user row. Benutzer is the user's
            // first and last name joined by a space.
            string sqlCommand = "SELECT APP_GERAETE.ID, UniqueID, Name, Modell, Firmware, LastUser, APP_GERAETE.Aktiv, WarengruppenIDs, LastLogin, (TBL_BENUTZER.Vorname + ' ' + TBL_BENUTZER.Nachname) AS Benutzer, CustomName FROM APP_GERAETE LEFT JOIN TBL_BENUTZER ON TBL_BENUTZER.ID = APP_GERAETE.LastUser";
            
            DataTable dt = GlobalData.DB.DAL.getDataTable(sqlCommand, par);            

            return dt;
        }

       
        #region TreeView-Funktionen

        /// <summary>
        /// setzt die ids der selektierten warengruppen in den jeweiligen dictionary-eintrag
        /// </summary>
        private void wgtree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (GeraeteWarengruppen != null)
            {
                // The whole tree is rescanned on each event, so the entry holds all current
                // checks, not only the node that changed.
                string wgids = getCheckedIDs(wgtree.Nodes);

                if (GeraeteWarengruppen.ContainsKey(tag))
                {
                    GeraeteWarengruppen[tag] = wgids;
                }
                else
                {
                    GeraeteWarengruppen.Add(tag, wgids);
                }
            }            

            tsbtnSpeichern.Enabled = true;
        }


        /// <summary>
        /// öffnet das Kontextmenu
        /// </summary>
        private void cmTreeview_Opening(object sender, CancelEventArgs e)
        {
            ContextMenuStrip cm = (ContextMenuStrip)sender;
            TreeView tw = (TreeView)cm.Tag;
            // Cursor.Position is in screen coordinates; converting it to tree coordinates finds
            // the node under the pointer.
            Point P = tw.PointToClient(new Point(Cursor.Position.X, Cursor.Position.Y));
            TreeNode Node = tw.GetNodeAt(P);
            if (Node != null)
            {
                // Selecting the right-clicked node makes item_UnterWerte_Click act on it; with no
                // node under the pointer the previous selection stays.
                tw.SelectedNode = Node;
                if (tw.SelectedNode != null)
                {
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }


        /// <summary>
        /// wählt alle knoten
        /// </summary>
        private void item_AlleWerte_Click(object sender, EventArgs e)
        {
            bool gewuenschterzustand = true;

            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            ContextMenuStrip cm = (ContextMenuStrip)item.Owner;
            TreeView tw = (TreeView)cm.Tag;

            // Sets every root node and, through checkChildnodes, every descendant; each change
            // fires wgtree_AfterCheck.
            foreach (TreeNode Node in tw.Nodes)
            {
                Node.Checked = gewuenschterzustand;

                if (Node.Nodes.Count > 0)
                {
                    foreach (TreeNode n in Node.Nodes)
                    {
                        checkChildnodes(n, gewuenschterzustand);
                    }
                }
            }

            // Recomputed after all changes and stored under the current tag, so the entry matches
            // the final tree.
            string wgids = getCheckedIDs(wgtree.Nodes);

            if (GeraeteWarengruppen.ContainsKey(tag))
            {
                GeraeteWarengruppen[tag] = wgids;
            }
            else
            {
                GeraeteWarengruppen.Add(tag, wgids);
            }

            tsbtnSpeichern.Enabled = true;
        }

       
        /// <summary>
        /// setzt ausgewählte knoten zurück
        /// </summary>
        private void item_AlleWerteAbwaehlen_Click(object sender, EventArgs e)
        {
            bool gewuenschterzustand = false;

            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            ContextMenuStrip cm = (ContextMenuStrip)item.Owner;
            TreeView tw = (TreeView)cm.Tag;

            // Same walk as item_AlleWerte_Click, but it clears every node.
            foreach (TreeNode Node in tw.Nodes)
            {
                Node.Checked = gewuenschterzustand;

                if (Node.Nodes.Count > 0)
                {
                    foreach (TreeNode n in Node.Nodes)
                    {
                        checkChildnodes(n, gewuenschterzustand);
                    }
                }
            }

            string wgids = getCheckedIDs(wgtree.Nodes);

            if (GeraeteWarengruppen.ContainsKey(tag))
            {
                GeraeteWarengruppen[tag] = wgids;
            }
            else
            {
                GeraeteWarengruppen.Add(tag, wgids);
            }

            tsbtnSpeichern.Enabled = true;
        }

        
        /// <summary>
        /// wählt alle untergeordneten knoten
        /// </summary>
        private void item_UnterWerte_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            ContextMenuStrip cm = (ContextMenuStrip)item.Owner;
            TreeView tw = (TreeView)cm.Tag;

            TreeNode Node = tw.SelectedNode;

            if (Node != null)
            {
                // Toggles relative to the clicked node's own state. If the node is unchecked, it
                // and its whole subtree become checked; if it is checked, all of them are cleared,
                // whatever the children's states were.
                bool gewuenschterzustand = !Node.Checked;
                Node.Checked = gewuenschterzustand;

                if (Node.Nodes.Count > 0)
                {
                    foreach (TreeNode n in Node.Nodes)
                    {
                        checkChildnodes(n, gewuenschterzustand);
                    }
                }
            }

            // Runs even when no node is selected; in that case it only stores the current state
            // again and enables Save.
            string wgids = getCheckedIDs(wgtree.Nodes);

            if (GeraeteWarengruppen.ContainsKey(tag))
            {
                GeraeteWarengruppen[tag] = wgids;
            }
            else
            {
                GeraeteWarengruppen.Add(tag, wgids);
            }

            tsbtnSpeichern.Enabled = true;
        }

        
        /// <summary>
        /// setzt den wert des knotens auf den gewünschten zustand
        /// </summary>
        private void checkChildnodes(TreeNode Node, bool gewuenschterzustand)
        {
            // Depth-first recursion, so the depth is bounded by the depth of the tree.
            Node.Checked = gewuenschterzustand;

            if (Node.Nodes.Count > 0)
            {
                foreach (TreeNode n in Node.Nodes)
                {
                    checkChildnodes(n, gewuenschterzustand);
                }
            }
        }

        
        /// <summary>
        /// sucht nach den ids der knoten, liest die name-eigenschaft des knotens und gibt sie zurück
        /// </summary>
        private string getCheckedIDs(TreeNodeCollection nodes)
        {
            string result = "";

            // Pre-order walk: a node's ID comes before its descendants' IDs, and unchecked parents
            // are still searched. Example: checked root "3", unchecked child "5", checked
            // grandchild "7" gives "3,7,". If nothing is checked the result is an empty string.
            foreach (TreeNode t in nodes)
            {
                if (t != null)
                {
                    if (t.Checked)
                    {
                        string node = t.Name.ToString();
                        result += node + ",";
                    }

                    if (t.Nodes.Count > 0)
                    {
                        string nodum = getCheckedIDs(t.Nodes);

                        result += nodum;
                    }
                }
            }

            return result;
        }

        #endregion TreeView-Funktionen

        /// <summary>
        /// speichert die geänderten Daten aus dem Dictionary
        /// </summary>
        private void tsbtnSpeichern_Click(object sender, EventArgs e)
        {
            // setGeraete always adds the general entry, so the dictionary path is the usual one.
            // This branch saves the tree's current checks directly as the general setting.
            if (hudlvGeraete.Items.Count < 1)
            {
                string wgids = getCheckedIDs(wgtree.Nodes);
                wgids = wgids.TrimEnd(new char[] { ',' });

                saveAllgemein(wgids);
            }
            else
            {
                // Only entries changed since loading are in the dictionary, and each one is
                // written once per click.
                foreach (KeyValuePair<int, string> kvp in GeraeteWarengruppen)
                {
                    #region allgemein
                    if (kvp.Key == 0)
                    {
                        // The trailing comma is trimmed; an empty list is stored as an empty
                        // string.
                        string wgids = kvp.Value.TrimEnd(new char[] { ',' });
                        saveAllgemein(wgids);
                    }
                    else
                    {
                        DataAccessParameterCollection par = new DataAccessParameterCollection();
                        string wids = kvp.Value.TrimEnd(new char[] { ',' });
                        par.Add("@WARENGRUPPENIDS", wids, SqlDbType.VarChar);
                        par.Add("@ID", kvp.Key, SqlDbType.Int);

                        string sqlCommand = "UPDATE APP_GERAETE SET WarengruppenIDs = @WARENGRUPPENIDS WHERE ID = @ID";
                        GlobalData.DB.DAL.ExecuteNonQuery(sqlCommand, par);
                    }
                    #endregion allgemein
                }

                // The dictionary is not emptied, so a later save writes these entries again along
                // with any new ones.
                tsbtnSpeichern.Enabled = false;
            }
        }

        
        /// <summary>
        /// speichert die allgemeinen wg in die tbl_anwendung
        /// </summary>
        private void saveAllgemein(string wgIDs)
        {
            DataAccessParameterCollection par = new DataAccessParameterCollection();
            par.Add("@Wert", wgIDs, SqlDbType.VarChar);

            // Insert-or-update on the key APP_WGIDS, so the first save creates the row and later
            // saves overwrite it.
            string sqlCommand = "IF (NOT EXISTS(SELECT Wert FROM TBL_ANWENDUNG WHERE Schluessel = 'APP_WGIDS')) " +
                                "BEGIN INSERT INTO TBL_ANWENDUNG(Wert, Schluessel) VALUES(@Wert, 'APP_WGIDS') " +
                                "END ELSE BEGIN " +
                                " UPDATE TBL_ANWENDUNG SET Wert = @Wert WHERE Schluessel = 'APP_WGIDS' " +
                                "END ";
            GlobalData.DB.DAL.ExecuteNonQuery(sqlCommand, par);
        }

        /// <summary>
        /// setzt die beim selektierten gerät ausgewählten warengruppen, 
        /// setzt kopfdaten und aktiviert bzw. deaktiviert die labels welche die geräteinformatione darstellen
        /// </summary>
        private void hudlvGeraete_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region nur wenn listviewitems ausgewähtl sind
            // SelectedIndexChanged also fires when the selection is lost, with no selected item;
            // that case is ignored.
            if (hudlvGeraete.SelectedItems != null && hudlvGeraete.SelectedItems.Count > 0)
            {
                tag = 0;            

                // The general entry's int 0 and the devices' ID strings both parse through
                // ToString; text that cannot be parsed leaves tag at 0, the general entry.
                int.TryParse(hudlvGeraete.SelectedItems[0].Tag.ToString(), out tag);

                //setzen der hintergrundfarbe
                setListViewBackcolor();

                #region kopfdaten allgemein
                if (tag == 0)
                {
                    lblName.Text = "Name: Allgemein";

                    lblModell.Visible = false;
                    lblFirmware.Visible = false;
                    lblBenutzer.Visible = false;
                    lblLogin.Visible = false;
                }
                #endregion kopfdaten allgemein
                #region kopfdaten geräte
                else
                {
                    if (dtGeraete != null)
                    {
                        // tag is a parsed int, so the filter compares numbers, e.g. "ID = 12".
                        DataRow[] drGeraete = dtGeraete.Select("ID = " + tag);

                        if (drGeraete != null)
                        {
                            // Takes the first matching row; Name is replaced by CustomName when
                            // that is non-empty, the same rule setGeraete uses.
                            string name = drGeraete[0]["Name"].ToString();

                            if (!string.IsNullOrEmpty(drGeraete[0]["CustomName"].ToString()))
                            {
                                name = drGeraete[0]["CustomName"].ToString();
                            }

                            lblName.Text = "Name: " + name;
                            lblModell.Text = "Modell: " + drGeraete[0]["Modell"].ToString();
                            lblFirmware.Text = "Firmware: " + drGeraete[0]["Firmware"].ToString();
                            lblBenutzer.Text = "Benutzer: " + drGeraete[0]["Benutzer"].ToString();
                            lblLogin.Text = "Letzter Login: " + drGeraete[0]["LastLogin"].ToString();

                            lblModell.Visible = true;
                            lblFirmware.Visible = true;
                            lblBenutzer.Visible = true;
                            lblLogin.Visible = true;
                        }
                    }                    
                }
                #endregion kopfdaten geräte

                // Runs after tag is updated, so the check events fired while loading are filed
                // under the newly selected entry and not the previous one.
                setSelectedWarengruppenByGeraeteID(tag);
            }
            #endregion nur wenn listviewitems ausgewähtl sind
        }

       
        /// <summary>
        /// färbt den hintergrund des ausgewählten listviewitems in der vorgesehenen farbe ein
        /// </summary>
        private void setListViewBackcolor()
        {
            foreach (ListViewItem lvi in hudlvGeraete.Items)
            {
                // All rows are reset first so that only the selected row keeps the highlight.
                lvi.BackColor = Color.Empty;
            }

            hudlvGeraete.SelectedItems[0].BackColor = GlobalData.HI2Farbe;
        }
    }
}
