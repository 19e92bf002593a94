/*
 * Manages location definitions in a user control: a list on the left shows the definitions, a tree
 * shows the levels (fields) of the selected one, and a barcode panel on the right shows its
 * layout. Choosing a list entry stores it in selectedStandortDefinition and hands it to the tree
 * and the barcode panel. The toolbar, both context menus and double-click all lead into
 * neueStandortdefinition, standortdefinitionAendern, standortdefinitionLoeschen or
 * standortebeneLoeschen. Those methods open the edit dialog or check through StandortBuilder
 * whether a field is in use before deleting. After each change they rebuild the list with
 * fillListView and refresh the tree and barcode panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZenraVo.Properties;


namespace ZenraVo.Forms.Verwaltung2.Standorte
{
    public partial class StandortDefinitionenVerwaltung : UserControl
    {
        #region Private Variablen
        /// <summary>
        /// Deletes whole definitions by ID in standortdefinitionLoeschen and standortebeneLoeschen.
        /// </summary>
        private ZenraVo.BLL.StandortDefinitionBuilder StandortDefinitionBuilder = null;
        /// <summary>
        /// Used only to ask checkStandortOnFeld whether a field still has locations, which blocks
        /// any delete.
        /// </summary>
        private ZenraVo.BLL.StandortBuilder StandortBuilder = null;
        private ZenraVo.BLL.StandortDefinitionFeldBuilder FeldBuilder = null;
        /// <summary>
        /// The source that fillListView enumerates; taken from GlobalData.StandortDefinitionen in
        /// the constructor, and deleted definitions are removed from it by ID.
        /// </summary>
        private ZenraVo.BLL.StandortDefinitionCollection standortdefinitionen = null;
        /// <summary>
        /// The definition that edit, delete and the barcode panel act on. It is set on list
        /// selection and after an edit, but clearing the list selection does not reset it; only
        /// deleting through the tree root sets it to null.
        /// </summary>
        private ZenraVo.BLL.StandortDefinition selectedStandortDefinition = null;
        /// <summary>
        /// Small icons for the list: index 0 is the house image, index 1 the lorry image, matching
        /// the ImageIndex values set in fillListView and neueStandortdefinition.
        /// </summary>
        private System.Windows.Forms.ImageList imgList = null;
        /// <summary>
        /// Created in code rather than by the designer and docked into the right panel of
        /// splitContainer1; redrawn whenever the selected definition or its levels change.
        /// </summary>
        private CTR.ctr_StandortBarcode ctr_StandortBarcode = null;
        #endregion

        /// <summary>
        /// Konstruktor
        /// </summary>
        public StandortDefinitionenVerwaltung()
        {
            // Must run first, because every control touched below is created here.
            InitializeComponent();
            // Makes the single column as wide as the list, so definition names are not cut off at
            // the designer width.
            this.lvStandortDefinitionen.Columns[0].Width = this.lvStandortDefinitionen.Width;
            // All three builders share the same data access object from GlobalData.DB.
            StandortBuilder = new ZenraVo.BLL.StandortBuilder(GlobalData.DB.DAL);
            StandortDefinitionBuilder = new ZenraVo.BLL.StandortDefinitionBuilder(GlobalData.DB.DAL);
            FeldBuilder = new ZenraVo.BLL.StandortDefinitionFeldBuilder(GlobalData.DB.DAL);
            standortdefinitionen = GlobalData.StandortDefinitionen;

            // Built before fillListView runs, so the icon indexes 0 and 1 that it assigns already
            // resolve to images.
            imgList = new ImageList();
            imgList.ImageSize = new System.Drawing.Size(16, 16);
            imgList.ColorDepth = ColorDepth.Depth32Bit;

            imgList.Images.Add((Image)Resources.f_house);
            imgList.Images.Add((Image)Resources.f_lorry);


            // Without this the list items would show no icon despite their ImageIndex.
            this.lvStandortDefinitionen.SmallImageList = imgList;

            // Filling the panel means the barcode view resizes with the split container.
            ctr_StandortBarcode = new CTR.ctr_StandortBarcode();
            ctr_StandortBarcode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Panel2.Controls.Add(ctr_StandortBarcode);
            // An empty filter matches every name, so the list starts with all definitions whose
            // CodeFlag is "S" or "M".
            this.fillListView("");

            // Formatting and language switching run last, once all child controls, including the
            // barcode panel, are in place.
            GlobalData.Feldformat.Format(this);
            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
            
        }

        /// <summary>
        /// Ladet die ListView mit den Standortdefinitionen
        /// </summary>
        /// <param name="filter">Suchtext</param>
        private void fillListView(string filter)
        {

            // The list is always rebuilt from scratch, so earlier items and any selection are
            // dropped.
            this.lvStandortDefinitionen.Items.Clear();


            foreach (ZenraVo.BLL.StandortDefinition stdef in this.standortdefinitionen.Values)
            {
                // Definitions with any other CodeFlag never appear in the list.
                if (stdef.CodeFlag.Equals("S") || stdef.CodeFlag.Equals("M"))
                {


                    // Two search modes: plain text matches the start of the name, text with a
                    // leading "%" matches anywhere in it; both ignore case through ToUpper.
                    if (!filter.StartsWith("%"))
                    {
                        // Example: filter "Haupt" keeps "Hauptlager" but not "Nebenlager"; an
                        // empty filter keeps every name.
                        if (stdef.Bezeichnung.ToUpper().StartsWith(filter.ToUpper()))
                        {
                            ListViewItem it = new ListViewItem(stdef.Bezeichnung);
                            it.Tag = stdef;
                            // "S" entries get the house icon (index 0); the "M" branch below
                            // switches to the lorry icon (index 1).
                            it.ImageIndex = 0;
                            it.StateImageIndex = 0;
                            if (stdef.CodeFlag.Equals("M"))
                            {
                                it.ImageIndex = 1;
                                it.StateImageIndex = 1;
                            }
                            this.lvStandortDefinitionen.Items.Add(it);

                        }
                    }
                    else
                    {
                        // TrimStart removes every leading '%', so "%%lager" searches for "lager";
                        // "%" alone leaves an empty search text, which every name contains.
                        String suchtext = filter.TrimStart('%');
                        // Example: "%lager" keeps both "Hauptlager" and "Nebenlager".
                        if (stdef.Bezeichnung.ToUpper().Contains(suchtext.ToUpper()))
                        {
                            ListViewItem it = new ListViewItem(stdef.Bezeichnung);
                            it.Tag = stdef;
                            it.ImageIndex = 0;
                            it.StateImageIndex = 0;
                            if (stdef.CodeFlag.Equals("M"))
                            {
                                it.ImageIndex = 1;
                                it.StateImageIndex = 1;
                            }
                            this.lvStandortDefinitionen.Items.Add(it);

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Holt die ausgewählte Standortdefinition falls vorhanden
        /// </summary>
        private void lvStandortDefinitionen_SelectedIndexChanged(object sender, EventArgs e)
        {


            // ListView raises this event once when the old item is deselected and again when the
            // new one is selected, so the else branch runs briefly between the two.
            if (this.lvStandortDefinitionen.SelectedItems.Count > 0)
            {
                // The Tag holds the definition object itself, set in fillListView and
                // neueStandortdefinition, so the cast needs no lookup.
                selectedStandortDefinition = (ZenraVo.BLL.StandortDefinition)
                    this.lvStandortDefinitionen.SelectedItems[0].Tag;
                // Tree and barcode panel receive the same definition so both show the one chosen
                // in the list.
                this.tvStandortDefinitionsebenen.StandortDefinition = selectedStandortDefinition;
                this.tsbtnDefinitionLöschen.Enabled = true;
                this.tsbtnStandortDefenitionAendern.Enabled = true;
                ctr_StandortBarcode.designBarCode(selectedStandortDefinition);
            }
            else
            {
                // With no selection, every button that needs a definition is disabled and the tree
                // is emptied; selectedStandortDefinition keeps its old value.
                this.tsbtnDefinitionLöschen.Enabled = false;
                this.tsbtnStandortDefenitionAendern.Enabled = false;
                this.tsbtnStandortLoeschen.Enabled = false;
                this.tvStandortDefinitionsebenen.Nodes.Clear();
            }

            // The level delete button follows the tree selection, which may still point at a node
            // after the definition changed.
            if (this.tvStandortDefinitionsebenen.SelectedNode != null)
            {
                this.tsbtnStandortLoeschen.Enabled = true;
            }
            else
            {
                this.tsbtnStandortLoeschen.Enabled = false;
            }

        }

        /// <summary>
        /// Ruft fillListView auf um die Standortdefinitionen zu filtern
        /// </summary>
        private void tstxtSuchen_TextChanged(object sender, EventArgs e)
        {
            // Whitespace-only text counts as empty here and resets the colour to white.
            if (this.tstxtSuchen.Text.Trim().Length > 0)
            {
                // Text containing an apostrophe is not searched; the box is tinted with the second
                // selection colour and the list keeps its previous content.
                if (!this.tstxtSuchen.Text.Contains("'"))
                {
                    this.tstxtSuchen.BackColor = GlobalData.ColorSelection_1;
                    String filter = this.tstxtSuchen.Text;
                    fillListView(filter);
                }
                else
                {
                    this.tstxtSuchen.BackColor = GlobalData.ColorSelection_2;
                }
            }
            else
            {
                this.tstxtSuchen.BackColor = Color.White;
                // An empty box passes an empty filter, which lists every definition again.
                String filter = this.tstxtSuchen.Text;
                fillListView(filter);
            }
        }

        /// <summary>
        /// Standortebene löschen
        /// </summary>
        private void tsbtnStandortLoeschen_Click(object sender, EventArgs e)
        {
            // The same null check is repeated inside standortebeneLoeschen.
            if (this.tvStandortDefinitionsebenen.SelectedNode != null)
                standortebeneLoeschen();
        }

        /// <summary>
        /// Öffnet das Fenster um eine neue Standortdefinition anzulegen
        /// </summary>
        private void tsbtnNeueStandortDefinition_Click(object sender, EventArgs e)
        {
            neueStandortdefinition();
        }

        /// <summary>
        /// Öffnet das Formular um die Standortdefinitionen zu ändern
        /// </summary>
        private void tsbtnStandortDefenitionAendern_Click(object sender, EventArgs e)
        {
            // Edit and delete handlers act only when a list item is selected, because both rely on
            // selectedStandortDefinition.
            if (this.lvStandortDefinitionen.SelectedItems.Count > 0)
                standortdefinitionAendern();
        }

        /// <summary>
        /// Starte eine neue Standortdefenition
        /// </summary>
        private void tsMnNeueStandortdefinition_Click(object sender, EventArgs e)
        {
            neueStandortdefinition();
        }


        /// <summary>
        ///  Standortdefenition ändern 
        /// </summary>
        private void tsMnStanddortdefinitionaendern_Click(object sender, EventArgs e)
        {
            if (this.lvStandortDefinitionen.SelectedItems.Count > 0)
                standortdefinitionAendern();
        }


        /// <summary>
        /// Standortebene löschen
        /// </summary>
        private void tsMnStandortebeneLoeschen_Click(object sender, EventArgs e)
        {
            // No check here; standortebeneLoeschen returns without doing anything when no tree
            // node is selected, and the menu cannot open without one.
            standortebeneLoeschen();
        }

        /// <summary>
        /// Standortdefinition löschen
        /// </summary>
        private void tsbtnDefinitionLöschen_Click(object sender, EventArgs e)
        {
            if (this.lvStandortDefinitionen.SelectedItems.Count > 0)
                standortdefinitionLoeschen();
        }

        /// <summary>
        /// Doppelklick im StandortTree
        /// </summary>
        private void tvStandortDefinitionsebenen_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking any level opens the dialog for the whole selected definition, not
            // just the clicked level.
            if (this.tvStandortDefinitionsebenen.SelectedNode != null)
            {
                standortdefinitionAendern();
            }
        }

        /// <summary>
        /// Neue Standortdefinition 
        /// </summary>
        private void neueStandortdefinition()
        {
            // The dialog without an argument creates a definition; the edit path passes the
            // existing one.
            StandortDefinitionVerwalten stdefv = new StandortDefinitionVerwalten();
            stdefv.Text = GlobalData.ResourceManager.GetString("Autogen462", GlobalData.CultureInfo);
            DialogResult result = stdefv.ShowDialog();

            if (result == DialogResult.OK)
            {
                // Only read after OK, when the dialog holds the created definition.
                ZenraVo.BLL.StandortDefinition newStandortdefinition= stdefv.getNewStandortDefinition();
                
                ListViewItem newItem = new ListViewItem(newStandortdefinition.Bezeichnung);
                newItem.Tag = newStandortdefinition;
                // Unlike fillListView, any flag other than "S" gets the lorry icon.
                if (newStandortdefinition.CodeFlag == "S")
                {
                    newItem.ImageIndex = 0;
                    newItem.StateImageIndex = 0;
                }
                else
                {
                    newItem.ImageIndex = 1;
                    newItem.StateImageIndex = 1;
                }

                // The new item is appended regardless of the current search text, and it is not
                // selected.
                this.lvStandortDefinitionen.Items.Add(newItem);
                 lvStandortDefinitionen.Items.Find(newItem.Text, false);
                // Stored under its ID in the global collection so later calls to fillListView
                // include it.
                GlobalData.StandortDefinitionen.Add(newStandortdefinition.ID, newStandortdefinition);
                this.tvStandortDefinitionsebenen.ExpandAll();
            }
        }

        /// <summary>
        /// Standortdefinition ändern
        /// </summary>
        private void standortdefinitionAendern()
        {
            // Edits selectedStandortDefinition, which can remain set from an earlier selection
            // even when no list item is selected.
            StandortDefinitionVerwalten stdefv = new StandortDefinitionVerwalten(selectedStandortDefinition);
            stdefv.Text = GlobalData.ResourceManager.GetString("Autogen463", GlobalData.CultureInfo);
            DialogResult result = stdefv.ShowDialog();

            if (result == DialogResult.OK)
            {
                ZenraVo.BLL.StandortDefinition changedStandortdefinition = stdefv.getNewStandortDefinition();

                // The list is rebuilt unfiltered, so it shows every definition even if the search
                // box still holds text, and no item remains selected.
                fillListView("");
                // The object returned by the dialog replaces the selection, so tree and barcode
                // panel show the edited state.
                selectedStandortDefinition = changedStandortdefinition;
                this.tvStandortDefinitionsebenen.StandortDefinition = selectedStandortDefinition;
                ctr_StandortBarcode.designBarCode(selectedStandortDefinition);

                this.tvStandortDefinitionsebenen.ExpandAll();
            }
        }

        /// <summary>
        /// Standortdefinition löschen
        /// </summary>
        private void standortdefinitionLoeschen()
        {
            // Becomes false as soon as one field of the definition is still in use; then nothing
            // is deleted.
            Boolean loeschvorgangOk = true;
            if (this.lvStandortDefinitionen.SelectedItems.Count > 0)
            {
                ZenraVo.BLL.StandortDefinitionFeldCollection zuLoeschendeStandortDefinitionenFelder = selectedStandortDefinition.StandortDefinitionenFelder;

                // Only the first field found in use is reported, because the loop breaks after the
                // message.
                foreach (ZenraVo.BLL.StandortDefinitionFeld eineStandortDefinitionFeld in zuLoeschendeStandortDefinitionenFelder)
                {
                    if (StandortBuilder.checkStandortOnFeld(eineStandortDefinitionFeld.ID))
                    {
                        loeschvorgangOk = false;
                        MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen464", GlobalData.CultureInfo) + 
                            eineStandortDefinitionFeld.Bezeichnung + GlobalData.ResourceManager.GetString("Autogen465", GlobalData.CultureInfo));
                        break;
                    }
                    
                }

                if (loeschvorgangOk)
                {
                    // The user must confirm with Yes; No leaves everything unchanged.
                    DialogResult result = MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen466", GlobalData.CultureInfo) + 
                            selectedStandortDefinition.Bezeichnung + GlobalData.ResourceManager.GetString("Autogen467", GlobalData.CultureInfo),
                            GlobalData.ResourceManager.GetString("Autogen468", GlobalData.CultureInfo),
                            MessageBoxButtons.YesNo);

                    if (result == DialogResult.Yes)
                    {
                        // Deleted in the database first, then removed from the collection, so the
                        // rebuilt list no longer contains it.
                        this.StandortDefinitionBuilder.deleteStandortDefinition(this.selectedStandortDefinition.ID);
                        this.standortdefinitionen.Remove(selectedStandortDefinition.ID);
                        fillListView("");
                        // Called directly so buttons, tree and barcode state follow the list,
                        // which has no selection after the rebuild.
                        lvStandortDefinitionen_SelectedIndexChanged(this, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Holt allen Kindknoten von einem uebergebenen Knoten
        /// </summary>
        /// <param name="node">Standortknoten</param>
        /// <param name="zuLoeschendeStandortDefinitionenFelder">Liste in den die Knoten gelegt werden</param>
        private void put_Children_toList(TreeNode node, ZenraVo.BLL.StandortDefinitionFeldCollection zuLoeschendeStandortDefinitionenFelder)
        {
            // Every tree node's Tag must hold a StandortDefinitionFeld, otherwise this cast
            // throws.
            ZenraVo.BLL.StandortDefinitionFeld holeStandortDefinitionFeldAusknoten = (ZenraVo.BLL.StandortDefinitionFeld)node.Tag;
             
            // Adds the node before its children (depth-first). Example: for children B (with child
            // C) and D of the selected node, the caller's list ends as selected, B, C, D.
            zuLoeschendeStandortDefinitionenFelder.Add(holeStandortDefinitionFeldAusknoten);
            if (node.Nodes.Count > 0)
            {

                foreach (System.Windows.Forms.TreeNode eineUntereEbene in node.Nodes)
                {
                    put_Children_toList(eineUntereEbene,zuLoeschendeStandortDefinitionenFelder);
                }
            }
        }

        /// <summary>
        /// Standortebene löschen
        /// </summary>
        private void standortebeneLoeschen()
        {
            // Stays true only if neither the selected level nor any level below it still has
            // locations.
            Boolean loeschvorgangOk = true;
            if (this.tvStandortDefinitionsebenen.SelectedNode != null)
            {
                ZenraVo.BLL.StandortDefinitionFeldCollection zuLoeschendeStandortDefinitionenFelder = new ZenraVo.BLL.StandortDefinitionFeldCollection();
                zuLoeschendeStandortDefinitionenFelder.Clear();
                
                ZenraVo.BLL.StandortDefinitionFeld eineStandortDefinitionFeld = (ZenraVo.BLL.StandortDefinitionFeld) this.tvStandortDefinitionsebenen.SelectedNode.Tag;
                // The selected level is checked first; if it is in use, the subtree is never
                // collected.
                if(!StandortBuilder.checkStandortOnFeld(eineStandortDefinitionFeld.ID))
                {
                    zuLoeschendeStandortDefinitionenFelder.Add(eineStandortDefinitionFeld);

                    // Without child nodes the list holds only the selected level, which was
                    // already checked above.
                    if (this.tvStandortDefinitionsebenen.SelectedNode.Nodes.Count > 0)
                    {

                        foreach (System.Windows.Forms.TreeNode eineUntereEbene in this.tvStandortDefinitionsebenen.SelectedNode.Nodes)
                        {
                            put_Children_toList(eineUntereEbene, zuLoeschendeStandortDefinitionenFelder);
                        }

                        // Checks each collected level, including the selected one again; the first
                        // one in use is reported and the whole delete is abandoned.
                        foreach (ZenraVo.BLL.StandortDefinitionFeld uneahFeld in zuLoeschendeStandortDefinitionenFelder)
                        {
                            if (StandortBuilder.checkStandortOnFeld(uneahFeld.ID))
                            {
                                loeschvorgangOk = false;

                                MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen464", GlobalData.CultureInfo) +
                                  uneahFeld.Bezeichnung + GlobalData.ResourceManager.GetString("Autogen469", GlobalData.CultureInfo));
                                zuLoeschendeStandortDefinitionenFelder.Clear();
                                break;
                            }

                        }
                    }


                }
                else
                {
                    // Same message as in the subtree check, naming the selected level that still
                    // has locations.
                    MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen464", GlobalData.CultureInfo) +
                      eineStandortDefinitionFeld.Bezeichnung + GlobalData.ResourceManager.GetString("Autogen469", GlobalData.CultureInfo));
                    zuLoeschendeStandortDefinitionenFelder.Clear();
                    loeschvorgangOk = false;
                }


    //////////////////////LÖSCHEN////////////////
                if (loeschvorgangOk)
                {

                    //Handelt es sich bei dem gewählten Knoten um die Standortdefinition selber
                    if (this.tvStandortDefinitionsebenen.SelectedNode.Parent == null)
                    {

                        // The root node stands for the definition itself, so deleting it removes
                        // the whole definition after the same confirmation that
                        // standortdefinitionLoeschen shows.
                        DialogResult result = MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen466", GlobalData.CultureInfo) +
                        selectedStandortDefinition.Bezeichnung + GlobalData.ResourceManager.GetString("Autogen467", GlobalData.CultureInfo),
                        GlobalData.ResourceManager.GetString("Autogen468", GlobalData.CultureInfo),
                        MessageBoxButtons.YesNo);

                        if (result == DialogResult.Yes)
                        {
                            this.StandortDefinitionBuilder.deleteStandortDefinition(this.selectedStandortDefinition.ID);
                            // Removes the root field from the tree's own field collection as well
                            // as deleting the definition.
                            tvStandortDefinitionsebenen.StandortDefinitionFelder.Remove((ZenraVo.BLL.StandortDefinitionFeld)this.tvStandortDefinitionsebenen.SelectedNode.Tag);
                            this.standortdefinitionen.Remove(selectedStandortDefinition.ID);
                            fillListView("");
                            // Cleared before the refresh call so nothing else keeps acting on the
                            // deleted definition.
                            selectedStandortDefinition = null;
                            lvStandortDefinitionen_SelectedIndexChanged(this, new EventArgs());

                        }

                    }
                    // Loeschen einer Ebene samt ihrer Unterebenen

                    else
                    {

                        // For an inner level the confirmation names the node's text, and the
                        // delete covers that level and every level below it.
                        DialogResult result = MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen470", GlobalData.CultureInfo) +
                        this.tvStandortDefinitionsebenen.SelectedNode.Text + GlobalData.ResourceManager.GetString("Autogen471", GlobalData.CultureInfo),
                        GlobalData.ResourceManager.GetString("Autogen472", GlobalData.CultureInfo),
                        MessageBoxButtons.YesNo);

                        if (result == DialogResult.Yes)
                        {

                            // Each collected field is deleted in the database by ID and removed
                            // from the tree's collection, parents before their children in
                            // collection order.
                            ZenraVo.BLL.StandortDefinitionFeldBuilder builder = new ZenraVo.BLL.StandortDefinitionFeldBuilder(GlobalData.DB.DAL);
                            foreach (ZenraVo.BLL.StandortDefinitionFeld ganzeGeloeschteFeldebene in zuLoeschendeStandortDefinitionenFelder)
                            {
                                builder.deleteStandortDefinitionFeld(ganzeGeloeschteFeldebene.ID);
                                this.tvStandortDefinitionsebenen.StandortDefinitionFelder.Remove(ganzeGeloeschteFeldebene);
                            }

                            // The barcode panel is redrawn because its segments depend on the
                            // remaining levels.
                            ctr_StandortBarcode.designBarCode(selectedStandortDefinition);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ist ein Knoten ausgewählt kann die Ebene gelöscht werden und das Segement wird im Label dargestellt
        /// </summary>
        private void tvStandortDefinitionsebenen_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only enables the level delete button; disabling happens in
            // lvStandortDefinitionen_SelectedIndexChanged.
            if (this.tvStandortDefinitionsebenen.SelectedNode != null)
            {
                this.tsbtnStandortLoeschen.Enabled = true;
                // Shows the segment that belongs to the chosen level in the barcode panel.
                ctr_StandortBarcode.buildLabelsOnSegementListe(this.tvStandortDefinitionsebenen.SelectedNode);
            }
        }

        /// <summary>
        /// Standortdefinition löschen
        /// </summary>
        private void tsmStandortLoeschen_Click(object sender, EventArgs e)
        {
            if (this.lvStandortDefinitionen.SelectedItems.Count > 0)
                standortdefinitionLoeschen();
        }

        /// <summary>
        /// Öffnet das Formular um die Standortdefinition zu bearbeiten
        /// </summary>
        private void tsmStandortDefinitionBearbeiten_Click(object sender, EventArgs e)
        {
            if (this.lvStandortDefinitionen.SelectedItems.Count > 0)
                standortdefinitionAendern();
        }

        /// <summary>
        /// Legt eine neue Standortdefinition an
        /// </summary>
        private void tsmStandortdefinitionAnlegen_Click(object sender, EventArgs e)
        {
            neueStandortdefinition();
        }

        /// <summary>
        /// Keeps the list's context menu closed when nothing is selected, so its edit and delete
        /// entries always have a definition to act on.
        /// </summary>
        private void cmsStandort_Opening(object sender, CancelEventArgs e)
        {
            if (lvStandortDefinitionen.SelectedItems.Count == 0)
                e.Cancel = true;
        }

        /// <summary>
        /// Keeps the tree's context menu closed without a selected node, so level deletion from the
        /// menu always has a target.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            if (this.tvStandortDefinitionsebenen.SelectedNode == null)
                e.Cancel = true;
        }









    }
}
