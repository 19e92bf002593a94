/*
 * A Windows Forms user control for a tree of defect types (Mangelarten), with the defect texts and
 * suggestion texts of the selected type. On load it reads all types once, builds root nodes from
 * rows with ParentID 0, and then attaches children recursively by matching ParentID to each node's
 * Tag, which holds the row ID as a string. Selecting a node clears both text panes and fills the
 * two combo boxes for that ID. Changing a combo entry loads one text and switches the edit and
 * delete buttons. Creating, renaming and deleting go through the Mangelarten, Mangeltexte,
 * Vorschlagtexte and Maengel access classes, and each is followed by a reload of the affected
 * list.
 */
using System;
using System.Data;
using System.Windows.Forms;
using NordeTro.BLL.Zugriff;

namespace NordeTro.Verwaltung
{
    public partial class ctrlMangelarten : UserControl
    {
        public ctrlMangelarten()
        {
            // This also wires the Load event, whose handler builds the tree, so no data is read
            // until the control is loaded.
            InitializeComponent();
        }

        /// <summary>
        /// Methode zum Laden und Anzeigen der Mangelarten im TreeView
        /// </summary>
        public void LoadMangelarten()
        {
            // BeginUpdate stops repainting while the nodes are cleared and rebuilt; EndUpdate at
            // the end of the method draws the finished tree once.
            TV_Mangelarten.BeginUpdate();
            TV_Mangelarten.Nodes.Clear();
            // The whole table is read once and handed to AddSubNodes, so every level of the tree
            // is filtered in memory instead of being queried per node.
            DataTable _dtMangelartenAll = Mangelarten.GetAllMangelarten();
            // CopyToDataTable throws InvalidOperationException on an empty row array, so the root
            // selection needs at least one row with ParentID 0 whenever the table has rows.
            DataTable _dt = new DataTable();
            //Mangelarten != null
            if (_dtMangelartenAll != null && _dtMangelartenAll.Rows.Count > 0) //Rows = Zeilen
            {
                // Rows sind alle Eintrage, wo ParentID=0 daraus ein neue Tabelle erstellen
                _dt = _dtMangelartenAll.Select("ParentID = 0").CopyToDataTable();
            }
            else
            {
                // A null _dt makes the following check skip node creation, leaving an empty tree.
                _dt = null;
            }
            if (_dt != null && _dt.Rows.Count > 0)
            {
                // Each root row becomes a top-level node, and its string ID in Tag is the key
                // AddSubNodes filters on.
                for (int i = 0; i < _dt.Rows.Count; i++)
                {
                    // ein TreeNode anlegen wo Bezeichnung das steht was im TreeView sichtbar ist
                    // neue Zeile in neue Treenode mit Tag TreenNode.Tag =Mangelart, TreeNode.Tag kann von jedem Datentyp sein, also hier string
                    TreeNode _Node = new TreeNode(_dt.Rows[i]["Bezeichnung"].ToString());
                    _Node.Tag = _dt.Rows[i]["ID"].ToString();
                    // The subtree is built completely before the node is added, so the tree
                    // control receives each branch in one piece.
                    AddSubNodes(_Node, _dtMangelartenAll);
                    // voller Treenode wird an Treeview angehängt
                    TV_Mangelarten.Nodes.Add(_Node);
                }
            }
            TV_Mangelarten.EndUpdate();
        }

        /// <summary>
        /// Einfügen von subNodes
        /// </summary>
        /// <param name="Node">FatherNode</param>
        /// <param name="MangelartenAll">alle Mangelarten</param>
        public void AddSubNodes(TreeNode Node, DataTable MangelartenAll)
        {
            // With a null table the node gets no children.
            if (MangelartenAll != null)
            {
                // The ID is quoted as a literal and DataTable.Select converts it to the column
                // type. For example, a node tagged "7" picks every row whose ParentID is 7.
                // Recursion ends only at rows that no other row names as parent.
                DataRow[] _drs = MangelartenAll.Select("ParentID = '" + Node.Tag.ToString() + "'");
                if (_drs != null)
                {
                    // Only a non-empty array reaches CopyToDataTable, which would throw on an
                    // empty one.
                    if (_drs.Length > 0)
                    {
                        //erstelle neue Tabelle
                        DataTable _dt = _drs.CopyToDataTable();
                        for (int i = 0; i < _dt.Rows.Count; i++)
                        {
                            // ein TreeNode anlegen wo Bezeichnung das steht was im TreeView sichtbar ist
                            // neue Zeile in neue Treenode mit Tag TreenNode.Tag =Mangelart, TreeNode.Tag kann von jedem Datentyp sein, also hier string
                            TreeNode _Node = new TreeNode(_dt.Rows[i]["Bezeichnung"].ToString());
                            _Node.Tag = _dt.Rows[i]["ID"].ToString();
                            // Depth-first: each child's own children are attached before the child
                            // is added to Node.
                            AddSubNodes(_Node, MangelartenAll);
                            // voller Treenode wird an Treeview angehängt
                            Node.Nodes.Add(_Node);
                        }
                    }
                }
            }
        }

        private void TV_Mangelarten_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Both panes and data sources are reset first, so nothing from the previous type stays
            // visible when the selection is empty.
            TB_Mangeltext.Text = string.Empty;
            TB_Vorschlagtext.Text = string.Empty;
            CB_Vorschlagtexte.DataSource = null;
            CB_Mangeltexte.DataSource = null;

            btnNeuMangeltext.Enabled = false;
            btnNeuVorschlagtext.Enabled = false;
            btnLoeschenMangeltext.Enabled = false;
            btnLoeschenVorschlagtext.Enabled = false;

            // SelectedNode is null when TV_MDTest calls this after a click on empty space; the
            // new-text and delete buttons then stay disabled.
            if (TV_Mangelarten.SelectedNode != null)
            {
                btnNeuMangeltext.Enabled = true;
                btnNeuVorschlagtext.Enabled = true;
                btnLoeschenMangeltext.Enabled = true;
                btnLoeschenVorschlagtext.Enabled = true;

                // Both loaders receive the node's Tag as the MangelartID.
                LoadMangeltexte(TV_Mangelarten.SelectedNode.Tag.ToString());
                LoadVorschlagtexte(TV_Mangelarten.SelectedNode.Tag.ToString());
            }
        }

        private void TV_Mangelarten_DoubleClick(object sender, EventArgs e)
        {
            //Eintrag editierbar machen
            if (TV_Mangelarten.SelectedNode != null)
            {
                // Editing works because LabelEdit is enabled; the new label is stored by
                // TV_Mangelarten_AfterLabelEdit.
                TV_Mangelarten.SelectedNode.BeginEdit();
            }
        }

        /// <summary>
        /// Mangeltexte laden aus DB
        /// </summary>
        /// <param name="MangelartID">ID der Mangelart</param>
        public void LoadMangeltexte(string MangelartID)
        {
            CB_Mangeltexte.DataSource = null;
            TB_Mangeltext.Text = string.Empty;
            // This must come after the text box is cleared, because TB_Mangeltext_TextChanged
            // enables the save button whenever the text changes, including changes made in code.
            btnSpeichernMangeltext.Enabled = false;
            btnLoeschenMangeltext.Enabled = false;

            DataTable _dt = Mangeltexte.GetMangeltextbyParentID(MangelartID);
            if (_dt != null && _dt.Rows.Count > 0)
            {
                // Bezeichnungen länger als 50 Zeichen werden gekürzt
                foreach (DataRow _Row in _dt.Rows)
                {
                    // The truncation affects only the table bound to the combo box. A 60-character
                    // name is shown as its first 50 characters plus "...", 53 characters in all.
                    string _strBez = _Row["Bezeichnung"].ToString();
                    if (_strBez.Length > 50) 
                        _strBez = _Row["Bezeichnung"].ToString().Substring(0, 50) + "...";
                    _Row["Bezeichnung"] = _strBez;
                }
                // Einfügen einer neuen Zeile an den Index 0 der table _dt damit eine leere Zeile in der Combobox ist
                DataRow _dr = _dt.NewRow();
                // The placeholder row has ID "0", which LoadMangeltext treats as "no text".
                // Because it sits at index 0, it is the entry selected right after binding.
                _dr["ID"] = "0";
                _dr["Bezeichnung"] = "";
                _dr["MangelartID"] = "0";
                _dr["Beschreibung"] = "";

                // InsertAt 0 places the placeholder at the top of the list.
                _dt.Rows.InsertAt(_dr, 0);

                // Anzeigen der Mangeltexte in ComboBox
                CB_Mangeltexte.DataSource = _dt;
                // DisplayMember and ValueMember are set after DataSource, so SelectedValue yields
                // the ID column.
                CB_Mangeltexte.DisplayMember = "Bezeichnung";
                CB_Mangeltexte.ValueMember = "ID";
                // in dem Fall wird diese Methode zweimal aufgerufen, einmal hier und einmal wenn der Index der ComboBox geändert wird
                if (CB_Mangeltexte.SelectedValue != null)
                {
                    // Right after binding this is the placeholder's "0", so the text box is
                    // cleared and save and delete stay disabled.
                    LoadMangeltext(CB_Mangeltexte.SelectedValue.ToString());
                }
            }
        }

        /// <summary>
        /// einzeln Mangeltext aus DB lesen und anzeigen
        /// </summary>
        /// <param name="MangeltextID">ID des einzelnen Mangeltextes</param>
        public void LoadMangeltext(string MangeltextID)
        {
            // Example: "12" parses to 12 and loads that text; "0", "" or "abc" all end with 0 and
            // take the else branch.
            int iMangeltextID = -1;

            // If TryParse fails, it sets iMangeltextID to 0 and overwrites the -1. A non-numeric ID
            // therefore goes to the else branch just like "0".
            int.TryParse(MangeltextID, out iMangeltextID);

            if (iMangeltextID > 0)
            {
                DataTable _dt = NordeTro.BLL.Zugriff.Mangeltexte.GetMangeltextbyID(MangeltextID);
                // Only a single matching row fills the box; any other count leaves the text and
                // buttons as the caller reset them.
                if (_dt.Rows.Count == 1)
                {
                    // The full Beschreibung column is shown here, not the shortened Bezeichnung
                    // from the combo list.
                    TB_Mangeltext.Text = _dt.Rows[0]["Beschreibung"].ToString();
                    btnSpeichernMangeltext.Enabled = true;
                    btnLoeschenMangeltext.Enabled = true;
                }
            }
            // keine ID, somit auch kein Text
            else
            {
                // Clearing raises TextChanged, which enables save, so the two lines after it
                // disable the buttons again.
                TB_Mangeltext.Text = "";
                btnSpeichernMangeltext.Enabled = false;
                btnLoeschenMangeltext.Enabled = false;
            }
        }

        /// <summary>
        /// Methode um Vorschlagtexte in Combobox an zeigen
        /// </summary>
        /// <param name="MangelartID"></param>
        public void LoadVorschlagtexte(string MangelartID)
        {
            CB_Vorschlagtexte.DataSource = null;
            TB_Vorschlagtext.Text = string.Empty;
            btnSpeichernVorschlagtext.Enabled = false;
            btnLoeschenVorschlagtext.Enabled = false;

            // Unlike the defect texts, no empty placeholder row is inserted, so the first
            // suggestion text is selected and loaded as soon as the list is bound.
            DataTable _dt = Vorschlagtexte.GetVorschlagtextbyParentID(MangelartID);
            if (_dt != null && _dt.Rows.Count > 0)
            {
                foreach (DataRow _Row in _dt.Rows)
                {
                    string _strBez = _Row["Bezeichnung"].ToString();
                    if (_strBez.Length > 50) _strBez = _Row["Bezeichnung"].ToString().Substring(0, 50) + "...";
                    _Row["Bezeichnung"] = _strBez;
                }
                // DataSource aller Vorschlagtexte der Vorschlagtextcombobox
                CB_Vorschlagtexte.DataSource = _dt;
                CB_Vorschlagtexte.DisplayMember = "Bezeichnung";
                CB_Vorschlagtexte.ValueMember = "ID";
                // in dem Fall wird diese Methode zweimal aufgerufen, einmal hier und einmal wenn der Index der ComboBox geändert wird
                if (CB_Vorschlagtexte.SelectedValue != null)
                {
                    LoadVorschlagtext(CB_Vorschlagtexte.SelectedValue.ToString());
                }
            }
        }
        /// <summary>
        /// einzeln Vorschlagtext aus DB lesen
        /// </summary>
        /// <param name="VorschlagtextID">ID des einzelnen Vorschlagtextes</param>
        public void LoadVorschlagtext(string VorschlagtextID)
        {
            // For a non-positive or unparsable ID, nothing changes: text and buttons stay as the
            // caller left them.
            int iVorschlagtextID = -1;

            int.TryParse(VorschlagtextID, out iVorschlagtextID);
            // wenn ID vorhanden, dann Text in TB_Vorschlagtext anzeigen
            if (iVorschlagtextID > 0)
            {
                DataTable _dt = Vorschlagtexte.GetVorschlagtextbyID(VorschlagtextID);
                if (_dt.Rows.Count == 1)
                {
                    // The single-row lookup is not shortened, so the full Bezeichnung appears in
                    // the text box.
                    TB_Vorschlagtext.Text = _dt.Rows[0]["Bezeichnung"].ToString();
                    btnSpeichernVorschlagtext.Enabled = true;
                    btnLoeschenVorschlagtext.Enabled = true;
                }
            }
        }

        private void CB_Mangeltexte_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The buttons are disabled first and re-enabled by LoadMangeltext only when exactly
            // one text is found. SelectedIndex is -1 while the DataSource is null.
            btnSpeichernMangeltext.Enabled = false;
            btnLoeschenMangeltext.Enabled = false;
            if (CB_Mangeltexte.SelectedIndex != -1)
            {
                LoadMangeltext(CB_Mangeltexte.SelectedValue.ToString());
            }
        }

        private void CB_Vorschlagtexte_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnSpeichernVorschlagtext.Enabled = false;
            btnLoeschenVorschlagtext.Enabled = false;
            if (CB_Vorschlagtexte.SelectedIndex != -1)
            {
                LoadVorschlagtext(CB_Vorschlagtexte.SelectedValue.ToString());
            }
        }

        private void btnNeuMangeltext_Click(object sender, EventArgs e)
        {
            if (TV_Mangelarten.SelectedNode != null)
            {
                // The one-argument constructor opens the dialog for a new text, linked to the
                // selected defect type through m_MangelartID.
                Forms.F_BezeichnungLang frm = new Forms.F_BezeichnungLang(Forms.F_BezeichnungLang.DataTyp.Mangeltext);
                frm.m_MangelartID = TV_Mangelarten.SelectedNode.Tag.ToString();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    LoadMangeltexte(TV_Mangelarten.SelectedNode.Tag.ToString());
                    // The list is reloaded first so that the new ID exists in the combo. Selecting
                    // it raises SelectedIndexChanged, which displays the text.
                    CB_Mangeltexte.SelectedValue = frm.m_ReturnID;
                }
            }
            else
            {
                MessageBox.Show("Bitte vorher Mangelart auswählen");
            }
        }

        private void btnLoeschenMangeltext_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Wollen Sie diesen Mangeltext wirklich löschen?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Deletes whichever ID the combo currently holds; the reload then clears the pane
                // and rebinds the remaining texts.
                Mangeltexte.DeleteMangeltextbyID(CB_Mangeltexte.SelectedValue.ToString());
                LoadMangeltexte(TV_Mangelarten.SelectedNode.Tag.ToString());
            }
        }

        private void btnNeuVorschlagtext_Click(object sender, EventArgs e)
        {
            if (TV_Mangelarten.SelectedNode != null)
            {
                Forms.F_BezeichnungLang frm = new Forms.F_BezeichnungLang(Forms.F_BezeichnungLang.DataTyp.Vorschlagtext);
                frm.m_MangelartID = TV_Mangelarten.SelectedNode.Tag.ToString();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    LoadVorschlagtexte(TV_Mangelarten.SelectedNode.Tag.ToString());
                    // Same sequence as for defect texts: reload, then select the returned ID so
                    // its text is displayed.
                    CB_Vorschlagtexte.SelectedValue = frm.m_ReturnID;
                }
            }
            else
            {
                MessageBox.Show("Bitte vorher Mangelart auswählen");
            }
        }

        private void btnLoeschenVorschlagtext_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Wollen Sie diesen Vorschlagtext wirklich löschen?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The reload afterwards selects the first remaining suggestion text, if there is
                // one.
                Vorschlagtexte.DeleteVorschlagtextbyID(CB_Vorschlagtexte.SelectedValue.ToString());
                LoadVorschlagtexte(TV_Mangelarten.SelectedNode.Tag.ToString());
            }
        }

        private void TB_Mangeltext_TextChanged(object sender, EventArgs e)
        {
            // The text boxes are read-only, so this fires mainly when code sets the text, for
            // example in LoadMangeltext.
            btnSpeichernMangeltext.Enabled = true;
        }

        private void TB_Vorschlagtext_TextChanged(object sender, EventArgs e)
        {
            btnSpeichernVorschlagtext.Enabled = true;
        }

        private void btnSpeichernMangeltext_Click(object sender, EventArgs e)
        {
            if (CB_Mangeltexte.SelectedValue != null)
            {
                // The two-argument constructor opens the existing text, identified by the combo's
                // selected ID, for editing.
                Forms.F_BezeichnungLang frm = new Forms.F_BezeichnungLang(CB_Mangeltexte.SelectedValue.ToString(), Forms.F_BezeichnungLang.DataTyp.Mangeltext);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // After the reload the empty placeholder row is selected again, not the edited
                    // text.
                    LoadMangeltexte(TV_Mangelarten.SelectedNode.Tag.ToString());
                }
            }
        }

        private void btnSpeichernVorschlagtext_Click(object sender, EventArgs e)
        {
            if (CB_Vorschlagtexte.SelectedValue != null)
            {
                Forms.F_BezeichnungLang frm = new Forms.F_BezeichnungLang(CB_Vorschlagtexte.SelectedValue.ToString(), Forms.F_BezeichnungLang.DataTyp.Vorschlagtext);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // After the reload the first suggestion text in the list is selected.
                    LoadVorschlagtexte(TV_Mangelarten.SelectedNode.Tag.ToString());
                }
            }
        }

        private void tsbtnNeuMangelart_Click(object sender, EventArgs e)
        {
            // The new type is stored first, and the returned ID becomes the node's Tag, so later
            // renames and deletes address the stored row.
            string _ID = string.Empty;

            if (TV_Mangelarten.SelectedNode != null)
            {//ausgewählte Mangelart wird geöffnet
                // The parent is expanded before the child is added, so the new node is visible
                // when editing starts.
                if (!TV_Mangelarten.SelectedNode.IsExpanded)
                {
                    TV_Mangelarten.SelectedNode.Expand();
                }
                // The selected node's ID is passed as ParentID, which places the new type one
                // level below it.
                _ID = Mangelarten.AddMangelart("Neue Mangelart", TV_Mangelarten.SelectedNode.Tag.ToString());
                // Node.Treenode ist der neue Knoten den ich unter der ausgewählte Mangelart erstellen möchte
                TreeNode _Node = new TreeNode("Neue Mangelart");
                _Node.Tag = _ID;
                TV_Mangelarten.SelectedNode.Nodes.Add(_Node);
                TV_Mangelarten.SelectedNode.Expand();
                // Starting label edit right away lets the user replace the default name;
                // AfterLabelEdit writes the name to the database.
                _Node.BeginEdit();
            }
            else
            { //keine Mangelart ausgewählt also Node an der Oberfläche ohne Ast
                // With no selection the new type gets ParentID "0" and becomes a root node,
                // matching the ParentID = 0 filter in LoadMangelarten.
                _ID = Mangelarten.AddMangelart("Neue Mangelart", "0");
                TreeNode _Node = new TreeNode("Neue Mangelart");
                _Node.Tag = _ID;
                TV_Mangelarten.Nodes.Add(_Node);
                _Node.BeginEdit();
            }
        }

        private void tsbtnNeuHauptmangelart_Click(object sender, EventArgs e)
        {
            // Unlike tsbtnNeuMangelart_Click, this always creates a root-level type, whatever is
            // selected.
            string _ID = string.Empty;
            //_ID des ersten Knoten mit MangelartID 0 = kein Eltern Knoten --> wird an Oberfläche angezeigt
            _ID = Mangelarten.AddMangelart("Neue Mangelart", "0");
            TreeNode _Node = new TreeNode("Neue Mangelart");
            _Node.Tag = _ID;
            TV_Mangelarten.Nodes.Add(_Node);
            _Node.BeginEdit();
        }

        private void tsbtnBearbeitenMangelart_Click(object sender, EventArgs e)
        {
            //Knoten wird bearbeitet. umbenennen der Mangelart
            if (TV_Mangelarten.SelectedNode != null)
            {
                // Renaming is finished in TV_Mangelarten_AfterLabelEdit.
                TV_Mangelarten.SelectedNode.BeginEdit();
            }
        }

        private void tsbtnLoeschenMangelart_Click(object sender, EventArgs e)
        {
            // A type is deleted only after confirmation, if it has no child nodes and no defect
            // (Maengel) row refers to it.
            if (TV_Mangelarten.SelectedNode != null)
            {
                if (MessageBox.Show("Wollen Sie diese Mangelart wirklich löschen?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Wenn keine untergeordneten Knoten
                    if (TV_Mangelarten.SelectedNode.Nodes.Count == 0)
                    {
                        // untergeordnete MÄngel??
                        DataTable _dt = Maengel.GetMangelbyMangelartID(TV_Mangelarten.SelectedNode.Tag.ToString());
                        if (_dt.Rows.Count == 0)
                        {
                            // After deleting, the whole tree is rebuilt, which drops the current
                            // selection and expansion state.
                            Mangelarten.DeleteMangelartenbyID(TV_Mangelarten.SelectedNode.Tag.ToString());
                            LoadMangelarten();
                        }
                        else
                        {
                            // The message reports how many defects still use this type.
                            MessageBox.Show(this,"Die Mangelart kann nicht gelöscht werden da "+_dt.Rows.Count+" Mängel dieser Mangelart angehören. Um diese Art zu löschen,können sie die Mängel löschen oder eine andere Mangelart zugeordnen",
                                "Mangelart kann nicht gelöscht werden", MessageBoxButtons.OK);
                        }
                    }
                    else
                    {
                        // Child types must be deleted first, bottom-up; the count shown is the
                        // number of direct children only.
                        MessageBox.Show(this, "Die Mangelart kann nicht gelöscht werden da " + TV_Mangelarten.SelectedNode.Nodes.Count +
                            " Mangelarten dieser Art angehören. Um diese Art zu löschen, löschen Sie zuerst die Mangelart die dieser zugeordnet sind",
                            "Mangelart kann nicht gelöscht werden",MessageBoxButtons.OK);
                    }
               }
            }
        }

        private void TV_Mangelarten_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            //Update auf Datenbank wenn Bearbeitung eines Knoten abgeschlossen wurde
            string _Id = e.Node.Tag.ToString();
            // e.Label is null when the edit is cancelled, so no update is sent then.
            string _strNeueBezeichnung = e.Label;
            if (e.Label != null)
            {
                // Only the name is updated; ID and ParentID stay unchanged.
                Mangelarten.UpdateMangelartenbyID(_Id, _strNeueBezeichnung);
            }
        }

        /// <summary>
        /// Example: at a width of 759 the splitter is placed at 379, splitting the two text panes
        /// roughly in half.
        /// </summary>
        private void ctrlMangelarten_Resize(object sender, EventArgs e)
        {
            // splitContainer so zentrieren das beide Textboxen gleich groß sind
            splitContainer1.SplitterDistance = this.Width / 2;
        }
        private void ctrlMangelarten_Load(object sender, EventArgs e)
        {
            TV_Mangelarten.Nodes.Clear();
            // The tree is built only at this point, after the control has been loaded.
            LoadMangelarten();
        }

        private void TV_MDTest(object sender, MouseEventArgs e)
        {
            // A mouse press anywhere in the tree selects the node under the cursor before any
            // other click handling, so the right button also changes the selection.
            TreeNode thisNode = TV_Mangelarten.GetNodeAt(e.X, e.Y);
            if (thisNode == null)
            {
                TV_Mangelarten.SelectedNode = null;
                // AfterSelect is called directly so that both panes are cleared and the text
                // buttons disabled; it reads SelectedNode, not the node in the event arguments.
                TV_Mangelarten_AfterSelect(TV_Mangelarten, new TreeViewEventArgs(null));
                Console.WriteLine("nix");
            }
            else
            {
                // Assigning the node changes the selection, which loads its texts through
                // TV_Mangelarten_AfterSelect.
                TV_Mangelarten.SelectedNode=thisNode;
                Console.WriteLine("etwas");
            }
        }
    }
}
