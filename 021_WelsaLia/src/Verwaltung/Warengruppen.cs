/*
 * Shows the goods groups as a checkbox tree, loads the stored selection into it and saves the
 * checked IDs back to the application table. The constructor builds the tree through load(), then
 * reads the comma-separated IDs stored under key MOD_DB_WGIDS and checks the matching nodes.
 * Context menu handlers check or uncheck whole branches or the whole tree through checkChildnodes.
 * Any check change enables the save button. Saving collects the checked node names through
 * getCheckedIDs and then inserts or updates that single row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WelsaLia.Verwaltung
{
    public partial class Warengruppen : UserControl
    {
        public Warengruppen()
        {
            InitializeComponent();

            this.selectedWarengruppen = new List<ZenraVo.BLL.Warengruppe>();

            Global.Host.Feldformat.Format(this);

            // The data access object is created here, but the rest of this control reads and
            // writes the setting with direct SQL on Global.DAL.
            this.warengruppenDB = new ZenraVo.BLL.WarengruppeDB(Global.DAL);
            this.tsbtnSpeichern.Enabled = false;
            // load() must run before the stored IDs are applied below, because wgtree stays null
            // until load() creates it.
            this.load();

            ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();
            string sql = "SELECT Wert FROM tbl_Anwendung where Schluessel = 'MOD_DB_WGIDS'";
            var dt = Global.DAL.getDataTable(sql, dpc);
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    // Each row's Wert is a comma list of node names. For example, "12,,40" splits
                    // into "12" and "40", because RemoveEmptyEntries drops the empty piece.
                    foreach (System.Data.DataRow dr in dt.Rows)
                    {
                        // Inhalt der Spalte Wert holen.
                        string wgids = dr["Wert"].ToString();
                        // Wert am "," trennen.
                        string[] wgidsList = wgids.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        // jede ID suchen. 
                        foreach (string wgid in wgidsList)
                        {
                            // hole alle Treenodes mit dem namen.
                            var nds = this.wgtree.Nodes.Find(wgid, true);
                            // Find searches all levels for nodes whose Name equals the ID. IDs
                            // with no matching node are skipped without notice.
                            if (nds.Length > 0)
                            {
                                // nehme den ersten Knoten.
                                var nd = nds[0];
                                // haeke an.
                                nd.Checked = true;
                                // hole WG
                                var warengruppe = (ZenraVo.BLL.Warengruppe)nd.Tag;
                                // füge zu Liste hinzu.
                                this.selectedWarengruppen.Add(warengruppe);
                            }
                        }
                    }
                }
            }
            // Checking nodes above raises AfterCheck, which enables the save button. It is
            // disabled again so that loading the stored state does not count as an unsaved change.
            this.tsbtnSpeichern.Enabled = false;
        }

        // Warengruppenbaum anlegen mit Erweiterungen.
        private void load()
        {
            // The tree is built in code and docked into pnlDGV, which the designer only reserves
            // as an empty panel.
            this.wgtree = new ZenraVo.CTR.WGTree();
            this.wgtree.Dock = System.Windows.Forms.DockStyle.Fill;
            // Rights are ignored so every goods group can be chosen, not just those the user may
            // see.
            this.wgtree.IgnoreRights = true; // damit auch alle WG angezeigt werden.
            this.wgtree.Warengruppen = Global.Warengruppen;
            this.wgtree.MultiSelect = false;
            this.wgtree.CheckBoxes = true;
            // Any change of a checkbox, whether made by the user or in code, goes through this
            // handler.
            this.wgtree.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.wgtree_AfterCheck);
            // Kontextmenü
            ContextMenuStrip cmTreeview = new ContextMenuStrip();
            cmTreeview.Opening += new System.ComponentModel.CancelEventHandler(cmTreeview_Opening);

            ToolStripMenuItem itemUnterwerte = new ToolStripMenuItem("Untergeordnete Einträge wählen");
            itemUnterwerte.Click += new EventHandler(item_UnterWerte_Click);

            ToolStripMenuItem itemAlleWerte = new ToolStripMenuItem("Alle Einträge wählen");
            itemAlleWerte.Click += new EventHandler(item_AlleWerte_Click);

            ToolStripMenuItem itemAlleWerteAbwaehlen = new ToolStripMenuItem("Alle Einträge abwählen");
            itemAlleWerteAbwaehlen.Click += new EventHandler(item_AlleWerteAbwaehlen_Click);

            // Items appear in the order added here, so the branch option comes last.
            cmTreeview.Items.Add(itemAlleWerte);
            cmTreeview.Items.Add(itemAlleWerteAbwaehlen);
            cmTreeview.Items.Add(itemUnterwerte);


            // dem Treeview zuordnen
            this.wgtree.ContextMenuStrip = cmTreeview;
            // dem ctxTreeview das tView als Tag mitgeben.
            cmTreeview.Tag = this.wgtree;
            this.pnlDGV.Controls.Add(this.wgtree);
        }

        /// <summary>
        /// The button stays enabled until a save disables it again.
        /// </summary>
        private void wgtree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            this.tsbtnSpeichern.Enabled = true;
        }

        // Knoten unter der Maus vor dem Öffnen des Kontextmenüs selektieren.
        void cmTreeview_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // das ctmenu.
            var ctm = (ContextMenuStrip)sender;
            // das verknüpfte treeview.
            var tView = (TreeView)ctm.Tag;

            // wo war nochmal die Maus?
            System.Drawing.Point point = tView.PointToClient(new System.Drawing.Point(Cursor.Position.X, Cursor.Position.Y));
            // hole Node wo meine Maus ist!
            TreeNode aNode = tView.GetNodeAt(point);
            // When the cursor is over no node, the menu still opens and keeps the previous
            // selection. "Select child entries" then acts on that earlier node, or does nothing if
            // none is selected.
            if (aNode != null)
            {
                // selektiere ihn.
                tView.SelectedNode = aNode;
                // ist was selektiert?
                if (tView.SelectedNode != null)
                {
                }
                else
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// Sets every root node and all of its descendants to checked. Each node change fires
        /// AfterCheck once.
        /// </summary>
        private void item_AlleWerte_Click(object sender, EventArgs e)
        {
            var tmi = (ToolStripMenuItem)sender;
            // kontextmenu
            var ctm = (ContextMenuStrip)tmi.Owner;
            // tview
            var tView = (TreeView)ctm.Tag;

            // Only the top level is walked here. checkChildnodes covers every deeper level.
            foreach (TreeNode Node in tView.Nodes)
            {
                bool gewuenschterzustand = true;
                Node.Checked = gewuenschterzustand;
                if (Node.Nodes.Count > 0)
                {
                    foreach (TreeNode CheckNode in Node.Nodes)
                    {
                        checkChildnodes(CheckNode, gewuenschterzustand);
                    }
                }
            }

            this.tsbtnSpeichern.Enabled = true;
        }

        /// <summary>
        /// Mirrors the "select all" handler with false, so the whole tree ends up unchecked.
        /// </summary>
        private void item_AlleWerteAbwaehlen_Click(object sender, EventArgs e)
        {
            var tmi = (ToolStripMenuItem)sender;
            // kontextmenu
            var ctm = (ContextMenuStrip)tmi.Owner;
            // tview
            var tView = (TreeView)ctm.Tag;

            foreach (TreeNode Node in tView.Nodes)
            {
                bool gewuenschterzustand = false;
                Node.Checked = gewuenschterzustand;
                if (Node.Nodes.Count > 0)
                {
                    foreach (TreeNode CheckNode in Node.Nodes)
                    {
                        checkChildnodes(CheckNode, gewuenschterzustand);
                    }
                }
            }

            this.tsbtnSpeichern.Enabled = true;
        }

        /// <summary>
        /// Toggles the selected node and forces its whole branch to that new state. For example, an
        /// unchecked parent with two checked children becomes checked, and so do both children.
        /// </summary>
        private void item_UnterWerte_Click(object sender, EventArgs e)
        {
            var tmi = (ToolStripMenuItem)sender;
            // kontextmenu
            var ctm = (ContextMenuStrip)tmi.Owner;
            // tview
            var tView = (TreeView)ctm.Tag;

            // gewählten Knoten holen
            TreeNode Node = tView.SelectedNode;
            if (Node != null)
            {
                // The new state depends only on the parent. Children that differ from it are
                // overwritten, not toggled one by one.
                bool gewuenschterzustand = !Node.Checked;
                Node.Checked = gewuenschterzustand;
                if (Node.Nodes.Count > 0)
                    foreach (TreeNode CheckNode in Node.Nodes)
                    {
                        checkChildnodes(CheckNode, gewuenschterzustand);
                    }
            }

            this.tsbtnSpeichern.Enabled = true;
        }

        /// <summary>
        /// Durchläuft den TReeView rekursiv und ändert den Check. Checkt also alle Childnodes auch.
        /// </summary>
        /// <param name="Node"></param>
        /// <param name="gewuenschterzustand"></param>
        private void checkChildnodes(TreeNode Node, bool gewuenschterzustand)
        {
            Node.Checked = gewuenschterzustand;
            if (Node.Nodes.Count > 0)
            {
                foreach (TreeNode CheckNode in Node.Nodes)
                {
                    this.checkChildnodes(CheckNode, gewuenschterzustand);
                }
            }
        }

        // ermittle rkursiv alle checked IDs
        private string getCheckedIDs(TreeNodeCollection nodes)
        {
            string values = "";
            // alle Knoten durchlaufen.
            foreach (TreeNode node in nodes)
            {
                if (node != null)
                {
                    if (node.Checked)
                    {
                        // hole wert.
                        string nodewert = node.Name;
                        // fügs an.
                        values = values + nodewert + ",";
                    }

                    // Children are visited even when their parent is unchecked, so checked nodes
                    // inside unchecked branches are still collected.
                    if (node.Nodes.Count > 0)
                    {
                        // rekursive methode aufrufen.
                        string childwert = this.getCheckedIDs(node.Nodes);
                        // hinzufügen.
                        values += childwert;
                    }
                }
            }

            return values;
        }

        /// <summary>
        /// Writes the current checks as the new stored value, replacing the old list completely.
        /// </summary>
        private void tsbtnSpeichern_Click(object sender, EventArgs e)
        {
            // aufrufen.
            string wgids = this.getCheckedIDs(this.wgtree.Nodes);
            // das letzte , löschen.
            wgids = wgids.TrimEnd(new char[] { ',' });

            ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();
            string sql = "SELECT COUNT(*) FROM tbl_Anwendung where Schluessel = 'MOD_DB_WGIDS'";
            // The count decides between inserting the key row for the first time and updating the
            // existing row.
            var anzahl = Global.DAL.getScalar(sql, dpc);

            // wenn der Eintrag noch nicht existiert, dann anlegen, sonst nur aktualisieren.
            if (anzahl.Equals("0"))
            {
                ZenraVo.DAL.DataAccessParameterCollection dpc2 = new ZenraVo.DAL.DataAccessParameterCollection();
                // The ID list is passed as a parameter, while the key itself is fixed in the SQL
                // text.
                dpc2.Add("@Wert", wgids, System.Data.SqlDbType.VarChar);
                sql = "INSERT INTO tbl_Anwendung (Schluessel, Wert) VALUES ('MOD_DB_WGIDS', @Wert)";
                Global.DAL.ExecuteNonQuery(sql, dpc2);
            }
            else
            {
                ZenraVo.DAL.DataAccessParameterCollection dpc2 = new ZenraVo.DAL.DataAccessParameterCollection();
                dpc2.Add("@Wert", wgids, System.Data.SqlDbType.VarChar);
                sql = "UPDATE tbl_Anwendung Set Wert = @Wert where Schluessel = 'MOD_DB_WGIDS'";
                Global.DAL.ExecuteNonQuery(sql, dpc2);
            }


            // Saved state matches the tree again, so the button waits for the next check change.
            this.tsbtnSpeichern.Enabled = false;
        }
    }
}
