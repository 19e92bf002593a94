/*
 * Shows the hazardous substances stored for one Objekt (NFPA, ADR and self-defined entries),
 * grouped by priority and filtered by a Standort tree, and lets the user add, edit, delete, move
 * and flag them. bindControl has to run before Load, since both read the Objekt; it fills the
 * tree. Selecting a node reloads the main list either as tiles with generated hazard images
 * (setControl) or as a detail table (setControll_InCaseOfHauptknoten) that also collects the rows
 * of every descendant Standort. Each list item carries a string Tag made of a type prefix and the
 * database ID, which the edit, delete and drag handlers parse back. A second list in a toggleable
 * panel holds the entries flagged einsatzrelevant; both lists share imageList1, and adds, edits
 * and deletes raise Changed.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;



namespace ZenraVo.Forms.Objekt.Controls.Gefahrstoffe
{
    public partial class Gefahrstoffe : UserControl
	{
        /// <summary>
        /// Item from listView1 at the start of its last drag; the tree and
        /// lvEinsatzrelevanteGefahrst drop handlers read its Tag to know which record to change.
        /// </summary>
        private ListViewItem draggedItem;
        /// <summary>
        /// Item from lvEinsatzrelevanteGefahrst being dragged; only the trash panel reads it, and
        /// it goes back to null after a handled drop there.
        /// </summary>
        private ListViewItem dragged_einsatzrelevanter_Gefahrstoff;

        /// <summary>
        /// Node whose Standort the detail list last showed through AfterSelect; after a drop onto
        /// the tree it is selected again so the list shows the moved entry.
        /// </summary>
        private TreeNode letzteSichtNode;

        #region Events
		/// <summary>
		/// Raised after each add, edit or delete written to the database, carrying the Objekt being
		/// edited.
		/// </summary>
		public delegate void ChangedDelegate(object sender, GefahrstoffEventArgs e);
		public event Gefahrstoffe.ChangedDelegate Changed;

        /// <summary>
        /// Event data holding only the Objekt whose substances changed; it cannot be changed after
        /// construction.
        /// </summary>
        public class GefahrstoffEventArgs : EventArgs
        {
            private BLL.Objekt ob;
            public BLL.Objekt Objekt
            {
                get{ return ob; }
            }

            public GefahrstoffEventArgs(BLL.Objekt pObjekt)
            {
                this.ob = pObjekt;
            }
        }
        #endregion

		private List<int> einsatzrelevanteNFPA;
        private List<int> einsatzrelevanteADR;
        private List<int> einsatzrelevanteCustom;

		/// <summary>
		/// Objekt whose substances are shown; set by bindControl and dereferenced by Load and
		/// nearly every handler, so bindControl has to run before the control loads.
		/// </summary>
		private BLL.Objekt objekt;

        #region ListView Groups

        /// <summary>
        /// In der Listview soll nachher zwischen Prios unterschieden werden => 3 Groups anlegen
        /// </summary>
        private ListViewGroup lvGroupPrio1 = new ListViewGroup("Prio 1", HorizontalAlignment.Left);
        private ListViewGroup lvGroupPrio2 = new ListViewGroup("Prio 2", HorizontalAlignment.Left);
        private ListViewGroup lvGroupPrio3 = new ListViewGroup("Prio 3", HorizontalAlignment.Left);

        #endregion

        /// <summary>
        /// Tree node highlighted during the current drag; its back color is restored when the
        /// cursor moves to another node, leaves the tree or the drop ends.
        /// </summary>
        private TreeNode OldNode;


        /// <summary>
        /// After the designer setup, the empty diamond image becomes index 0 of imageList1;
        /// setControl puts it back at index 0 after each clear, so self-defined entries, which have
        /// no generated image, can point at index 0. Formatting and language switching come last
        /// because they work on the controls InitializeComponent has just created.
        /// </summary>
        public Gefahrstoffe() : base()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();	
			imageList1.Images.Add(Images.DiamantLeer);
            this.einsatzrelevanteNFPA = new List<int>();
            this.einsatzrelevanteADR = new List<int>();
            this.einsatzrelevanteCustom = new List<int>();

            // userrights zuweisen und soTree initialisieren
            this.soTree1.UserRights = GlobalData.UserRights;
            // The tree gets the application's data access object here, before bindControl assigns
            // any Standorte to it.
            this.soTree1.DAL = GlobalData.DB.DAL;
            GlobalData.Feldformat.Format(this);
            CTR.Sprache.clsSprache.changeLanguage(this);
		}

		

        /// <summary>
        /// In die Funktion kommen die Werte zum Binden rein. 
        /// Änderungen des Benutzers am Standort-Baum wirken sich auch auf die Darstellung der Gefahrstoff-Icons aus.
        /// </summary>
        /// <param name="pObjekt">ObjektBLL</param>
        /// <param name="pTblNFPA">DataTable</param>
        /// <param name="pTblADR">DataTable</param>
        public void bindControl(BLL.Objekt pObjekt, DataTable pTblNFPA, DataTable pTblADR, DataTable pTblCustom)
        {
            // The passed tables fill the tile view first, and setControl also rebuilds the
            // einsatzrelevant list for this Objekt.
            this.objekt = pObjekt;
            setControl(pTblNFPA, pTblADR, pTblCustom);

            // The dictionary receives the Objekt's own Standort and each of its direct children,
            // each through AddStandortRek; this is the set of Standorte handed to the tree.
            BLL.StandortDictionary standortCol = new ZenraVo.BLL.StandortDictionary();
            standortCol.AddStandortRek(this.objekt.Standort.ID, this.objekt.Standort);
            foreach (BLL.Standort child in this.objekt.Standort.Childs.Values)
            {
                standortCol.AddStandortRek(child.ID, child);
            }

            // Nodes are cleared before Standorte is assigned, so a count above zero below can only
            // come from nodes created by that assignment.
            this.soTree1.Nodes.Clear();
            this.soTree1.IgnoreRights = true;
            this.soTree1.Standorte = standortCol;
            if (this.soTree1.Nodes.Count > 0)
            {
                // Setting SelectedNode raises AfterSelect, which fills the detail view for this
                // Standort and its descendants; refreshListView right after replaces that with the
                // tile view for the Objekt at this Standort, so the tile view is what remains
                // visible.
                this.soTree1.SelectedNode = this.soTree1.Nodes[0];
                this.soTree1.SelectedStandort = (BLL.Standort)this.soTree1.SelectedNode.Tag;
                this.refreshListView();
            }
        }

        /// <summary>
        /// Reloads listView1 from the database. With a node selected, the rows of the Objekt at
        /// that node's Standort go to the tile view; with none selected, all rows of the Objekt go
        /// to the detail view. Add and edit handlers call it after writing, so the list shows the
        /// stored state.
        /// </summary>
        private void refreshListView()
        {
            if (this.soTree1.SelectedNode != null)
            {
                BLL.Standort standort = (BLL.Standort)this.soTree1.SelectedNode.Tag;
                DataTable dtbl_NFPA = GlobalData.DB.getGefahrstoffeNFPAByObjekt_Standort(objekt.ID, standort.ID);
                DataTable dtbl_ADR = GlobalData.DB.getGefahrstoffeADRByObjekt_Standort(objekt.ID, standort.ID);
                DataTable dtbl_Custom = GlobalData.DB.getGefahrstoffeCustomByObjekt_Standort(objekt.ID, standort.ID);

                setControl(dtbl_NFPA, dtbl_ADR, dtbl_Custom);
            }
            else
            {
                // Without a selected node there is no Standort to filter by, so the whole Objekt
                // is listed, each row labelled with its own Standort.
                DataTable dtbl_NFPA = GlobalData.DB.getGefahrstoffeNFPAByObjekt(objekt.ID);
                DataTable dtbl_ADR = GlobalData.DB.getGefahrstoffeADRByObjekt(objekt.ID);
                DataTable dtbl_Custom = GlobalData.DB.getGefahrstoffeCustomByObjekt(objekt.ID);

                this.setControll_InCaseOfHauptknoten(dtbl_NFPA, dtbl_ADR, dtbl_Custom);
            }
        }

        /// <summary>
        /// Trägt in die Listview alle Gefahrstoffe von einem Standort und seinen Kindern ein
        /// </summary>
        /// <param name="pTblNFPA"></param>
        /// <param name="pTblADR"></param>
        private void setControll_InCaseOfHauptknoten(DataTable pTblNFPA, DataTable pTblADR, DataTable pTblCustom)
        {
            // Switches listView1 to a detail table with grid lines and full-row selection. Each
            // row fills its cells in the order type, Standort, substance, hints, UN number, hazard
            // class. The small and large image lists are both imageList1, so both lines set that
            // one list to 10 by 10, and lvEinsatzrelevanteGefahrst uses the same list.
            this.listView1.Items.Clear();
            this.listView1.View = View.Details;
            this.listView1.SmallImageList.ImageSize = new Size(10, 10);
            this.listView1.LargeImageList.ImageSize = new Size(10, 10);
            this.listView1.GridLines = true;
            this.listView1.FullRowSelect = true;
            this.listView1.HeaderStyle = ColumnHeaderStyle.Clickable;

            // A null table is skipped, so callers may pass only some of the three types.
            if (pTblNFPA != null)
            {
                //NFPA Gefahrstoffe laden
                foreach (DataRow row in pTblNFPA.Rows)
                {
                    //Item erzeugen
                    int prio = Convert.ToInt32(row["Prio"]);
                    // A row without StandortID belongs to the Objekt's own Standort; otherwise the
                    // Standort is looked up in the global list by that ID.
                    BLL.Standort zugehoerigerStandort = this.objekt.Standort;
                    if (row["StandortID"] != System.DBNull.Value)
                        zugehoerigerStandort = GlobalData.Standorte.Get(Convert.ToInt32(row["StandortID"]));

                    // NFPA rows have no UN number or hazard class, so those two cells stay empty
                    // to keep the columns in line with ADR rows.
                    ListViewItem item = new ListViewItem("NFPA");
                    item.SubItems.Add(zugehoerigerStandort.BezeichnungKomplett);
                    item.SubItems.Add(row["Bezeichnung"].ToString());       //Gefahrstoff
                    item.SubItems.Add(row["Hinweise"].ToString());
                    item.SubItems.Add("");      //UN-Nummer
                    item.SubItems.Add("");      //Gefahrgutklasse
                    // Tag is the prefix plus the row ID, e.g. ID 42 gives "NFPA42"; the delete,
                    // edit and drag handlers cut off the 4-character prefix to get 42 back.
                    item.Tag = "NFPA" + row["ID"];
                    // Prio 1 and 2 each get their own group; any other value, 0 or 3 included,
                    // falls into the third group.
                    if (prio == 1)
                        item.Group = this.lvGroupPrio1;
                    else if (prio == 2)
                        item.Group = this.lvGroupPrio2;
                    else
                        item.Group = this.lvGroupPrio3;
                    this.listView1.Items.Add(item);
                }
            }

            if (pTblADR != null)
            {
                //ADR Gefahrstoffe laden
                foreach (DataRow row in pTblADR.Rows)
                {
                    //Item erzeugen
                    int prio = Convert.ToInt32(row["Prio"]);
                    BLL.Standort zugehoerigerStandort = this.objekt.Standort;
                    if (row["StandortID"] != System.DBNull.Value)
                        zugehoerigerStandort = GlobalData.Standorte.Get(Convert.ToInt32(row["StandortID"]));

                    ListViewItem item = new ListViewItem("ADR");
                    item.SubItems.Add(zugehoerigerStandort.BezeichnungKomplett);
                    item.SubItems.Add(row["Bezeichnung"].ToString());       //Gefahrstoff
                    item.SubItems.Add(row["Hinweise"].ToString());
                    item.SubItems.Add(row["UNNUMMER"].ToString());      //UN-Nummer
                    // The stored class code is read as text, parsed, and codes 0 to 14 are mapped
                    // to label text, e.g. a stored 5 shows as "Klasse 4.1"; a code outside that
                    // range leaves the cell empty.
                    string gefahrgutklasse = "";
                    switch (Convert.ToInt32(row["GEFAHRGUTKLASSE"].ToString()))
                    {
                    case 0:
                        gefahrgutklasse = "Klasse 1"; break;
                    case 1:
                        gefahrgutklasse = "Klasse 2.1"; break;
                    case 2:
                        gefahrgutklasse = "Klasse 2.2"; break;
                    case 3:
                        gefahrgutklasse = "Klasse 2.3"; break;
                    case 4:
                        gefahrgutklasse = "Klasse 3"; break;
                    case 5:
                        gefahrgutklasse = "Klasse 4.1"; break;
                    case 6:
                        gefahrgutklasse = "Klasse 4.2"; break;
                    case 7:
                        gefahrgutklasse = "Klasse 4.3"; break;
                    case 8:
                        gefahrgutklasse = "Klasse 5.1"; break;
                    case 9:
                        gefahrgutklasse = "Klasse 5.2"; break;
                    case 10:
                        gefahrgutklasse = "Klasse 6.1"; break;
                    case 11:
                        gefahrgutklasse = "Klasse 6.2"; break;
                    case 12:
                        gefahrgutklasse = "Klasse 7"; break;
                    case 13:
                        gefahrgutklasse = "Klasse 8"; break;
                    case 14:
                        gefahrgutklasse = "Klasse 9"; break;
                    }
                    item.SubItems.Add(gefahrgutklasse);      //Gefahrgutklasse
                    // The prefix "ADR" is 3 characters long, which the handlers rely on when they
                    // cut it off with Substring(3).
                    item.Tag = "ADR" + row["ID"];
                    if (prio == 1)
                        item.Group = this.lvGroupPrio1;
                    else if (prio == 2)
                        item.Group = this.lvGroupPrio2;
                    else
                        item.Group = this.lvGroupPrio3;
                    this.listView1.Items.Add(item);
                }
            }

            if (pTblCustom != null)
            {
                //Custom Gefahrstoffe laden
                foreach (DataRow row in pTblCustom.Rows)
                {
                    //Item erzeugen
                    int prio = Convert.ToInt32(row["Prio"]);
                    BLL.Standort zugehoerigerStandort = this.objekt.Standort;
                    if (row["StandortID"] != System.DBNull.Value)
                        zugehoerigerStandort = GlobalData.Standorte.Get(Convert.ToInt32(row["StandortID"]));

                    // Self-defined rows fill only four cells, so the UN number and class cells
                    // stay empty; their hints also go into the tooltip.
                    ListViewItem item = new ListViewItem("Selbstdefiniert");
                    item.SubItems.Add(zugehoerigerStandort.BezeichnungKomplett);
                    item.SubItems.Add(row["Bezeichnung"].ToString());       //Gefahrstoff
                    item.SubItems.Add(row["Hinweise"].ToString());
                    item.ToolTipText = row["Hinweise"].ToString();
                    // "CUSTOM" is 6 characters, matching Substring(6) in the handlers. The
                    // handlers test the prefixes in the order NFPA, ADR, CUSTOM, and none is the
                    // start of another, so a Tag matches only one test.
                    item.Tag = "CUSTOM" + row["ID"];
                    if (prio == 1)
                        item.Group = this.lvGroupPrio1;
                    else if (prio == 2)
                        item.Group = this.lvGroupPrio2;
                    else
                        item.Group = this.lvGroupPrio3;
                    this.listView1.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Fills listView1 as tiles, each with a 50 by 50 image generated from the row's hazard
        /// values and priority, labelled with the Standort and the substance.
        /// </summary>
        private void setControl(DataTable pTblNFPA, DataTable pTblADR, DataTable pTblCustom)
        {
            // With visual styles, Mono measures a tile once, when the list first shows tiles (here, with the designer's
            // 16×16 images), and takes a click only inside that measure: the 50×50 tiles took it in their top 24 px.
            // So on Mono the images have their size before the list first shows tiles.
            if (Type.GetType("Mono.Runtime") != null) this.imageList1.ImageSize = new Size(50, 50);
            this.listView1.View = View.Tile;
            this.listView1.SmallImageList.ImageSize = new Size(50, 50);
            this.listView1.LargeImageList.ImageSize = new Size(50, 50);
            this.listView1.Items.Clear();
            // Clearing imageList1 also drops the images the einsatzrelevant list points at, so
            // that list is rebuilt right after the empty diamond is put back and before any image
            // for listView1 is added; its items thus get valid indices in the new list.
            this.imageList1.Images.Clear();
            this.imageList1.Images.Add(Images.DiamantLeer);
            setControl_for_Einsatzrelevant(GlobalData.DB.getGefahrstoffeNFPAByObjekt_Einsatzrelevant(objekt.ID, true),
                GlobalData.DB.getGefahrstoffeADRByObjekt_Einsatzrelevant(objekt.ID, true),
                GlobalData.DB.getGefahrstoffeCustomByObjekt_Einsatzrelevant(objekt.ID, true));

            if (pTblNFPA != null)
            {
                //NFPA Gefahrstoffe laden
                foreach (DataRow row in pTblNFPA.Rows)
                {
                    //Item erzeugen
                    int prio = Convert.ToInt32(row["Prio"]);
                    BLL.Standort zugehoerigerStandort = this.objekt.Standort;
                    if (row["StandortID"] != System.DBNull.Value)
                        zugehoerigerStandort = GlobalData.Standorte.Get(Convert.ToInt32(row["StandortID"]));

                    // The image is built from the three NFPA hazard values, the
                    // special-instruction code turned into its enum, and the priority. It is
                    // appended and the item points at the last index, e.g. with 7 images after the
                    // add the item gets index 6.
                    Image img = NFPAImageCreator.getImage(Convert.ToInt32(row["Gesundheitsgefahr"]), Convert.ToInt32(row["Brandgefahr"]), Convert.ToInt32(row["Reaktionsgefahr"]), (NFPAImageCreator.BesondereAnweisungenEnum)Enum.ToObject(typeof(NFPAImageCreator.BesondereAnweisungenEnum), Convert.ToInt32(row["BesondereAnweisungen"])), prio);
                    imageList1.Images.Add(img);
                    ListViewItem item = new ListViewItem();
                    // The caption is a localized resource text followed by the full Standort name;
                    // the second line carries the substance name.
                    item.Text = GlobalData.ResourceManager.GetString("Autogen191", GlobalData.CultureInfo) + zugehoerigerStandort.BezeichnungKomplett;
                    item.SubItems.Add("Stoff: " + row["Bezeichnung"].ToString());
                    item.ImageIndex = imageList1.Images.Count - 1;
                    item.ToolTipText = row["Hinweise"].ToString();
                    item.Tag = "NFPA" + row["ID"];
                    if (prio == 1)
                        item.Group = lvGroupPrio1;
                    else if (prio == 2)
                        item.Group = lvGroupPrio2;
                    else
                        item.Group = lvGroupPrio3;
                    this.listView1.Items.Add(item);
                }
            }


            if (pTblADR != null)
            {
                //ADR Gefahrstoffe laden
                foreach (DataRow row in pTblADR.Rows)
                {
                    //Item erzeugen
                    int prio = Convert.ToInt32(row["Prio"]);
                    BLL.Standort zugehoerigerStandort = this.objekt.Standort;
                    if (row["StandortID"] != System.DBNull.Value)
                        zugehoerigerStandort = GlobalData.Standorte.Get(Convert.ToInt32(row["StandortID"]));

                    // ADR tiles get an image made from the stored hazard class code, turned into
                    // its enum, and the priority.
                    Image img = ADRImageCreator.getImage((ADRImageCreator.GefahrgutklassenEnum)Enum.ToObject(typeof(ADRImageCreator.GefahrgutklassenEnum), Convert.ToInt32(row["Gefahrgutklasse"])), prio);
                    imageList1.Images.Add(img);
                    ListViewItem item = new ListViewItem();
                    item.Text = GlobalData.ResourceManager.GetString("Autogen191", GlobalData.CultureInfo) + zugehoerigerStandort.BezeichnungKomplett;
                    item.SubItems.Add("Stoff: " + row["Bezeichnung"].ToString());
                    item.ImageIndex = imageList1.Images.Count - 1;
                    item.ToolTipText = row["Hinweise"].ToString();
                    item.Tag = "ADR" + row["ID"];
                    if (prio == 1)
                        item.Group = lvGroupPrio1;
                    else if (prio == 2)
                        item.Group = lvGroupPrio2;
                    else
                        item.Group = lvGroupPrio3;
                    this.listView1.Items.Add(item);
                }
            }

            if (pTblCustom != null)
            {
                //Custom Gefahrstoffe laden
                foreach (DataRow row in pTblCustom.Rows)
                {
                    //Item erzeugen
                    int prio = Convert.ToInt32(row["Prio"]);
                    BLL.Standort zugehoerigerStandort = this.objekt.Standort;
                    if (row["StandortID"] != System.DBNull.Value)
                        zugehoerigerStandort = GlobalData.Standorte.Get(Convert.ToInt32(row["StandortID"]));

                    ListViewItem item = new ListViewItem();
                    item.Text = GlobalData.ResourceManager.GetString("Autogen191", GlobalData.CultureInfo) + zugehoerigerStandort.BezeichnungKomplett;
                    item.SubItems.Add(row["Bezeichnung"].ToString());
                    // Self-defined entries have no generated image and use the empty diamond at
                    // index 0.
                    item.ImageIndex = 0;
                    item.ToolTipText = row["Hinweise"].ToString();
                    item.Tag = "CUSTOM" + row["ID"];
                    if (prio == 1)
                        item.Group = lvGroupPrio1;
                    else if (prio == 2)
                        item.Group = lvGroupPrio2;
                    else
                        item.Group = lvGroupPrio3;
                    this.listView1.Items.Add(item);
                }
            }
        }
	
		/// <summary>
		/// Adds a new entry of the type chosen in the combo box (0 NFPA, 1 ADR, 2 self-defined) at
		/// the Standort of the selected tree node. Nothing happens when no node is selected or the
		/// dialog is not confirmed with OK; after the insert Changed is raised and the list
		/// reloaded.
		/// </summary>
		private void toolStripButton1_Click(object sender, System.EventArgs e)
		{
            if (this.soTree1.SelectedNode != null)
            {
                BLL.Standort selectedStandort = (BLL.Standort)this.soTree1.SelectedNode.Tag;

                //NFPA
                if (this.toolStripComboBox1.SelectedIndex == 0)
                {
                    // The NFPA dialog receives the selected Standort before it is shown, and on OK
                    // the Standort the dialog holds is the one stored.
                    AddGefahrstoffNFPA dialog = new AddGefahrstoffNFPA(objekt, AddGefahrstoffNFPA.Status.neu);
                    dialog.Standort = selectedStandort;

                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // The special-instruction enum is stored as its integer value, together
                        // with the current user's ID.
                        GlobalData.DB.addGefahrstoffNFPAToObjekt(this.objekt.ID, dialog.Standort.ID, dialog.StoffBezeichnung, dialog.Hinweise, dialog.Gesundheitsgefahr, dialog.Brandgefahr, dialog.Reaktionsgefahr, Convert.ToInt32(dialog.BesondereAnweisungen), dialog.Prio, GlobalData.CurrentUser.ID);
                        
                        if (objekt != null)
                            this.Changed(this, new GefahrstoffEventArgs(objekt));
                        // Here Changed is raised before the reload, while the edit path reloads
                        // first and raises Changed afterwards.
                        this.refreshListView();
                    }
                }
                //ADR
                else if (this.toolStripComboBox1.SelectedIndex == 1)
                {
                    AddGefahrstoffADR dialog = new AddGefahrstoffADR(objekt, AddGefahrstoffADR.Status.neu);

                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // The ADR dialog is shown without a Standort; after OK the selected tree
                        // Standort is written into it, so that Standort's ID is what the insert
                        // stores.
                        dialog.Standort = selectedStandort;
                        GlobalData.DB.addGefahrstoffADRToObjekt(objekt.ID, dialog.Standort.ID, dialog.StoffBezeichnung, dialog.Hinweise, Convert.ToInt32(dialog.Gefahrgutklasse), dialog.UNNummer, dialog.Prio, GlobalData.CurrentUser.ID);
                        
                        if (objekt != null)
                            this.Changed(this, new GefahrstoffEventArgs(objekt));
                        this.refreshListView();
                    }
                }
                else if (this.toolStripComboBox1.SelectedIndex == 2)
                {
                    AddCustomInfos dialog = new AddCustomInfos(objekt, AddCustomInfos.Status.neu);

                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // As for ADR, the tree's Standort is assigned after the dialog closes and
                        // is what the insert uses.
                        dialog.Standort = selectedStandort;
                        GlobalData.DB.addGefahrstoffCustomToObjekt(objekt.ID, dialog.Standort.ID, dialog.KurzBezeichnung, dialog.Hinweise, dialog.Prio, GlobalData.CurrentUser.ID);
                        
                        if (objekt != null)
                            this.Changed(this, new GefahrstoffEventArgs(objekt));
                        this.refreshListView();
                    }
                }
            }
		}

        /// <summary>
        /// Reads objekt.ID, so bindControl must have run before. It sets the default entry type to
        /// NFPA, registers the three priority groups on listView1 so that items assigned to them
        /// are shown grouped, loads the einsatzrelevant list and its help text, and sizes the
        /// panel.
        /// </summary>
        private void Gefahrstoffe_Load(object sender, EventArgs e)
        {
            this.toolStripComboBox1.SelectedIndex = 0;

            this.listView1.Groups.Clear();
            this.listView1.Groups.Add(lvGroupPrio1);
            this.listView1.Groups.Add(lvGroupPrio2);
            this.listView1.Groups.Add(lvGroupPrio3);

            //Gefahrstoffe - Einsatzrelevante Felder laden
            DataTable dtbl_NFPA = GlobalData.DB.getGefahrstoffeNFPAByObjekt_Einsatzrelevant(objekt.ID, true);
            // Only rows with the einsatzrelevant flag set to true are fetched for this list.
            DataTable dtbl_ADR = GlobalData.DB.getGefahrstoffeADRByObjekt_Einsatzrelevant(objekt.ID, true);
            DataTable dtbl_Custom = GlobalData.DB.getGefahrstoffeCustomByObjekt_Einsatzrelevant(objekt.ID, true);
            setControl_for_Einsatzrelevant(dtbl_NFPA, dtbl_ADR, dtbl_Custom);

            // The browser next to the einsatzrelevant list shows fixed help text from the
            // resources.
            webBrowserEinsatzFelder.DocumentText = Properties.Resources.help_EinsatzrelevanteGefahrstoffe;

            // The einsatzrelevant panel takes a third of the control height, e.g. 600 px gives
            // 200; integer division drops the remainder, so 100 gives 33. SizeChanged keeps this
            // ratio.
            pnlEinsatzrelevanteFelder.Height = (this.Height / 3);

            // Selects the first node when the tree has one and gives the tree the focus.
            if (this.soTree1.Nodes.Count > 0)
            {
                this.soTree1.SelectedNode = this.soTree1.Nodes[0];
                this.soTree1.Select();
            }
        }
		
		/// <summary>
		/// Deletes the selected entry after a yes/no confirmation: the ID is cut out of the Tag by
		/// prefix length, the database row is removed for this Objekt, and the item is taken out of
		/// the list directly instead of reloading. Changed is raised only after a confirmed delete.
		/// </summary>
		private void löschenToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (this.listView1.SelectedIndices.Count > 0)
			{
				// MultiSelect is off in the designer, so the first selected item is the only one.
				ListViewItem lvitem = this.listView1.SelectedItems[0];
                
                //NFPA
                if (lvitem.Tag.ToString().StartsWith("NFPA"))
                {
                    //Gefahrstoff löschen bestätigen
                    if (MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen192", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen194", GlobalData.CultureInfo), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // E.g. Tag "NFPA42" gives Substring(4) = "42", parsed to 42.
                        int index_of_Gefahrstoff = Convert.ToInt32(lvitem.Tag.ToString().Substring(4));
                        GlobalData.DB.removeGefahrstoffNFPAFromObjekt(this.objekt.ID, index_of_Gefahrstoff, GlobalData.CurrentUser.ID);
                        lvitem.Remove();
                        if (objekt != null)
                            this.Changed(this, new GefahrstoffEventArgs(objekt));
                    }
                }
                //ADR
                else if (lvitem.Tag.ToString().StartsWith("ADR"))
                {
                    //Gefahrstoff löschen bestätigen
                    if (MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen192", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen194", GlobalData.CultureInfo), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // "ADR" is 3 characters, so Substring(3) leaves only the ID.
                        int index_of_Gefahrstoff = Convert.ToInt32(lvitem.Tag.ToString().Substring(3));
                        GlobalData.DB.removeGefahrstoffADRFromObjekt(this.objekt.ID, index_of_Gefahrstoff, GlobalData.CurrentUser.ID);
                        lvitem.Remove();
                        if (objekt != null)
                            this.Changed(this, new GefahrstoffEventArgs(objekt));
                    }
                }
                //Custom
                else if (lvitem.Tag.ToString().StartsWith("CUSTOM"))
                {
                    //Gefahrstoff löschen bestätigen
                    if (MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen192", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen194", GlobalData.CultureInfo), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // "CUSTOM" is 6 characters, so Substring(6) leaves only the ID.
                        int index_of_Gefahrstoff = Convert.ToInt32(lvitem.Tag.ToString().Substring(6));
                        GlobalData.DB.removeGefahrstoffCustomFromObjekt(this.objekt.ID, index_of_Gefahrstoff, GlobalData.CurrentUser.ID);
                        lvitem.Remove();
                        if (objekt != null)
                            this.Changed(this, new GefahrstoffEventArgs(objekt));
                    }
                }
			}                
		}

		/// <summary>
		/// Opens the edit dialog for the selected entry. The row is found by fetching all rows of
		/// that type for the Objekt and searching for the ID taken from the Tag; if no row matches,
		/// no dialog opens. On OK the row is updated, the list reloaded and then Changed raised.
		/// </summary>
		private void listView1_DoubleClick(object sender, System.EventArgs e)
		{
			if ( this.listView1.SelectedItems.Count > 0 )
			{
                ListViewItem item = this.listView1.SelectedItems[0];

                #region NFPA
                if (item.Tag.ToString().StartsWith("NFPA"))
                {
                    //Gefahrstoff aktualisieren
                    DataTable dtbl_NFPA = GlobalData.DB.getGefahrstoffeNFPAByObjekt(this.objekt.ID);
                    int id_GefahrstoffNFPA = Convert.ToInt32(item.Tag.ToString().Substring(4));

                    DataRow gefahrstoff = null;
                    foreach (DataRow row in dtbl_NFPA.Rows)
                    {
                        // IDs are compared as integers after a round trip through text, so any ID
                        // column type that converts this way works.
                        if (Convert.ToInt32(row["ID"].ToString()) == id_GefahrstoffNFPA)
                        {
                            gefahrstoff = row;
                            break;
                        }
                    }

                    if (gefahrstoff != null)
                    {
                        AddGefahrstoffNFPA dlg = new AddGefahrstoffNFPA(this.objekt, AddGefahrstoffNFPA.Status.aktualisieren);
                        dlg.StoffBezeichnung = gefahrstoff["Bezeichnung"].ToString();
                        dlg.Hinweise = gefahrstoff["Hinweise"].ToString();

                        // A row without STANDORTID is edited as belonging to the Objekt's own
                        // Standort, matching how the list shows it.
                        BLL.Standort standort = this.objekt.Standort;
                        if (gefahrstoff["STANDORTID"] != System.DBNull.Value)
                            standort = GlobalData.Standorte.Get(Convert.ToInt32(gefahrstoff["STANDORTID"].ToString()));
                        dlg.Standort = standort;

                        dlg.Gesundheitsgefahr = Convert.ToInt32(gefahrstoff["Gesundheitsgefahr"].ToString());
                        dlg.Brandgefahr = Convert.ToInt32(gefahrstoff["Brandgefahr"].ToString());
                        dlg.Reaktionsgefahr = Convert.ToInt32(gefahrstoff["Reaktionsgefahr"].ToString());
                        // The stored integer is turned back into the enum the dialog expects; the
                        // update converts it to an integer again.
                        dlg.BesondereAnweisungen = (NFPAImageCreator.BesondereAnweisungenEnum)Enum.ToObject(typeof(NFPAImageCreator.BesondereAnweisungenEnum), Convert.ToInt32(gefahrstoff["BesondereAnweisungen"].ToString()));

                        dlg.Prio = Convert.ToInt32(gefahrstoff["Prio"].ToString());

                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            GlobalData.DB.updateGefahrstoffNFPAToObjekt(id_GefahrstoffNFPA, this.objekt.ID, dlg.Standort.ID, dlg.StoffBezeichnung, dlg.Hinweise, Convert.ToInt32(dlg.Gesundheitsgefahr), dlg.Brandgefahr, dlg.Reaktionsgefahr, Convert.ToInt32(dlg.BesondereAnweisungen), dlg.Prio, GlobalData.CurrentUser.ID);
                            this.refreshListView();
                            if (objekt != null)
                                this.Changed(this, new GefahrstoffEventArgs(objekt));
                        }
                    }
                }
                #endregion
                #region ADR
                else if (item.Tag.ToString().StartsWith("ADR"))
                {
                    //Gefahrstoff aktualisieren
                    DataTable dtbl_ADR = GlobalData.DB.getGefahrstoffeADRByObjekt(this.objekt.ID);
                    int id_GefahrstoffADR = Convert.ToInt32(item.Tag.ToString().Substring(3));

                    DataRow gefahrstoff = null;
                    foreach (DataRow row in dtbl_ADR.Rows)
                    {
                        if (Convert.ToInt32(row["ID"].ToString()) == id_GefahrstoffADR)
                        {
                            gefahrstoff = row;
                            break;
                        }
                    }

                    if (gefahrstoff != null)
                    {
                        AddGefahrstoffADR dlg = new AddGefahrstoffADR(this.objekt, AddGefahrstoffADR.Status.aktualisieren);
                        dlg.StoffBezeichnung = gefahrstoff["Bezeichnung"].ToString();
                        dlg.Hinweise = gefahrstoff["Hinweise"].ToString();

                        BLL.Standort standort = this.objekt.Standort;
                        if (gefahrstoff["STANDORTID"] != System.DBNull.Value)
                            standort = GlobalData.Standorte.Get(Convert.ToInt32(gefahrstoff["STANDORTID"].ToString()));
                        dlg.Standort = standort;

                        // The stored hazard class code becomes the ADR enum for the dialog and is
                        // converted back to an integer on update.
                        dlg.Gefahrgutklasse = (ADRImageCreator.GefahrgutklassenEnum)Enum.ToObject(typeof(ADRImageCreator.GefahrgutklassenEnum), Convert.ToInt32(gefahrstoff["Gefahrgutklasse"].ToString()));
                        dlg.UNNummer = gefahrstoff["UNnummer"].ToString();

                        dlg.Prio = Convert.ToInt32(gefahrstoff["Prio"].ToString());

                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            GlobalData.DB.updateGefahrstoffADRToObjekt(id_GefahrstoffADR, this.objekt.ID, dlg.Standort.ID, dlg.StoffBezeichnung, dlg.Hinweise, Convert.ToInt32(dlg.Gefahrgutklasse), dlg.UNNummer, dlg.Prio, GlobalData.CurrentUser.ID);
                            this.refreshListView();
                            if (objekt != null)
                                this.Changed(this, new GefahrstoffEventArgs(objekt));
                        }
                    }
                }
                #endregion
                else if (item.Tag.ToString().StartsWith("CUSTOM"))
                {
                    //Gefahrstoff aktualisieren
                    DataTable dtbl_Gefahrstoff = GlobalData.DB.getGefahrstoffeCustomByObjekt(this.objekt.ID);
                    int id_Gefahrstoff = Convert.ToInt32(item.Tag.ToString().Substring(6));

                    DataRow gefahrstoff = null;
                    foreach (DataRow row in dtbl_Gefahrstoff.Rows)
                    {
                        if (Convert.ToInt32(row["ID"].ToString()) == id_Gefahrstoff)
                        {
                            gefahrstoff = row;
                            break;
                        }
                    }

                    if (gefahrstoff != null)
                    {
                        AddCustomInfos dlg = new AddCustomInfos(this.objekt, AddCustomInfos.Status.aktualisieren);
                        dlg.KurzBezeichnung = gefahrstoff["Bezeichnung"].ToString();

                        BLL.Standort standort = this.objekt.Standort;
                        if (gefahrstoff["STANDORTID"] != System.DBNull.Value)
                            standort = GlobalData.Standorte.Get(Convert.ToInt32(gefahrstoff["STANDORTID"].ToString()));
                            // This assignment runs for every row; only the line above depends on
                            // STANDORTID.
                            dlg.Standort = standort;

                        dlg.Hinweise = gefahrstoff["Hinweise"].ToString();
                        dlg.Prio = Convert.ToInt32(gefahrstoff["Prio"].ToString());

                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            GlobalData.DB.updateGefahrstoffCustomToObjekt(id_Gefahrstoff, this.objekt.ID, dlg.Standort.ID, dlg.KurzBezeichnung, dlg.Hinweise, dlg.Prio, GlobalData.CurrentUser.ID);
                            this.refreshListView();
                            if (objekt != null)
                                this.Changed(this, new GefahrstoffEventArgs(objekt));
                        }
                    }
                }
			}	
		}

        /// <summary>
        /// Whenever a node becomes selected, shows the entries of its Standort and, when it has
        /// children, those of every descendant, in the detail view. It also runs when code sets
        /// SelectedNode, as bindControl, Load, the tree drop and the context menu opening do.
        /// </summary>
        private void soTree1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
            if (this.soTree1.SelectedNode != null)
            {
                BLL.Standort standort = (BLL.Standort)this.soTree1.SelectedNode.Tag;

                DataTable dtbl_NFPA = GlobalData.DB.getGefahrstoffeNFPAByStandort(standort.ID);
                DataTable dtbl_ADR = GlobalData.DB.getGefahrstoffeADRByStandort(standort.ID);
                DataTable dtbl_Custom = GlobalData.DB.getGefahrstoffeCustomByStandort(standort.ID);

                //Wenn man auf ein Hauptknoten gecklickt hat, dann sollen alle Gefahrstoffe von den Kinderstandorten auch gezeigt werden
                if (standort.Childs.Count > 0)
                {
                    // Only direct children are walked here; each fillChildren call recurses into
                    // deeper levels and appends to the same tables, e.g. parent A with child B and
                    // grandchild C lists A's rows, then B's, then C's.
                    foreach (BLL.Standort Child in standort.Childs.Values)
                    {
                        dtbl_NFPA = this.fillChildrenNFPA(dtbl_NFPA, Child);
                        dtbl_ADR = this.fillChildrenADR(dtbl_ADR, Child);
                        dtbl_Custom = this.fillChildrenCustom(dtbl_Custom, Child);
                    }
                }

                this.setControll_InCaseOfHauptknoten(dtbl_NFPA, dtbl_ADR, dtbl_Custom);
                // Remembered so that a drop onto the tree can bring this view back afterwards.
                this.letzteSichtNode = this.soTree1.SelectedNode;
            }
		}

        #region Drag & Drop
        /// <summary>
        /// Remembers the item and starts a move drag with the ListViewItem as data; DoDragDrop
        /// returns only when the drag has ended, and its result is not used.
        /// </summary>
        private void listView1_ItemDrag(object sender, ItemDragEventArgs e)
        {
            this.draggedItem = (ListViewItem)e.Item;
            DragDropEffects dde1 = listView1.DoDragDrop(e.Item, DragDropEffects.Move);
        }

		/// <summary>
		/// The tree accepts any drag as a move on entry; DragOver then narrows this to positions
		/// over a node.
		/// </summary>
		private void soTree1_DragEnter(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.Move;
		}
		
		private void soTree1_DragOver(object sender, DragEventArgs e)
		{
			// Drag coordinates are screen coordinates and must be converted to tree client
			// coordinates before GetNodeAt can use them.
			Point pos = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
			TreeNode node = ((TreeView)sender).GetNodeAt(pos);

			if( node != null )
			{
				e.Effect = DragDropEffects.Move;
				// The node under the cursor is highlighted and the one highlighted before, if
				// different, gets the tree's back color again, so this code keeps at most one node
				// marked.
				node.BackColor = GlobalData.ColorSelection_1;
                if (this.OldNode != null && this.OldNode != node)
                {
                    this.OldNode.BackColor = this.soTree1.BackColor;
                }
                this.OldNode = node;
			}
			else
			{
				// Over empty tree space the drop is refused and the last highlight removed.
				e.Effect = DragDropEffects.None;
                if( this.OldNode != null )
                    this.OldNode.BackColor = this.soTree1.BackColor;
			}            
		}
		
		/// <summary>
		/// Moves the dragged entry to the Standort of the node it is dropped on. The drop is
		/// applied only if a node is under the cursor and the drag data is the very item
		/// listView1_ItemDrag stored; otherwise the stored item is discarded.
		/// </summary>
		private void soTree1_DragDrop(object sender, DragEventArgs e)
		{
            #region Wenn der Standort geändert wird, dann aktualisieren
			Point pos = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
			TreeNode node = ((TreeView)sender).GetNodeAt(pos);

			try
			{
                // The reference comparison makes sure only a drag started from listView1 of this
                // control is applied.
                if (node != null && this.draggedItem != null && e.Data.GetData(typeof(ListViewItem)) == this.draggedItem)
                {
                    #region Standort aus dem Knoten ziehen
                    // The node's Tag holds its Standort, as in the other tree handlers.
                    BLL.Standort standort = (BLL.Standort)node.Tag;
					#endregion

                    #region In die DB eintragen und den SQL (letztes Insert) pro Gefahrstoff unterschiedlich anwenden.
                    //NFPA
                    if (draggedItem.Tag.ToString().StartsWith("NFPA"))
                    {
                        int id_GefahrstoffNFPA = Convert.ToInt32(draggedItem.Tag.ToString().Substring(4));
                        // Only the Standort ID of the record changes; the Tag prefix decides which
                        // table's update is called.
                        GlobalData.DB.updateStandortAtGefahrstoffNFPA(id_GefahrstoffNFPA, standort.ID);
                    }
                    //ADR
                    else if (draggedItem.Tag.ToString().StartsWith("ADR"))
                    {
                        int id_GefahrstoffADR = Convert.ToInt32(draggedItem.Tag.ToString().Substring(3));
                        GlobalData.DB.updateStandortAtGefahrstoffADR(id_GefahrstoffADR, standort.ID);
                    }
                    else if (draggedItem.Tag.ToString().StartsWith("CUSTOM"))
                    {
                        int id_GefahrstoffADR = Convert.ToInt32(draggedItem.Tag.ToString().Substring(6));
                        GlobalData.DB.updateStandortAtGefahrstoffCUSTOM(id_GefahrstoffADR, standort.ID);
                    }
                    #endregion

                    // Clearing and then restoring the selection makes SelectedNode change even
                    // when letzteSichtNode is already selected, so AfterSelect runs and reloads
                    // the detail view with the moved entry.
                    this.soTree1.SelectedNode = null;
                    this.soTree1.SelectedNode = this.letzteSichtNode;
                }
                else
                {
                    // A drop beside any node, or of data other than the stored item, forgets the
                    // dragged item.
                    this.draggedItem = null;
                }
			}
			catch( Exception ex )
			{
				// Any exception from the update is shown to the user and passed, with its message,
				// to the GarbeRa handler at error level.
				MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen193", GlobalData.CultureInfo));
					GarbeRa.GarbeRa ExcpElnoNoIv = new GarbeRa.GarbeRa(GlobalData.ResourceManager.GetString("Autogen239", GlobalData.CultureInfo) + ex.Message, GarbeRa.GarbeRaLevel.ERROR, ex);
				GarbeRa.GarbeRaHandler h = new GarbeRa.GarbeRaHandler();
				h.Handle(ExcpElnoNoIv);
			}
			finally
			{
                // The DragOver highlight is removed whether the drop succeeded or failed.
                if (this.OldNode != null)
				    this.OldNode.BackColor = this.soTree1.BackColor;
			} 
            #endregion
		}

		/// <summary>
		/// Leaving the tree during a drag removes the highlight; OldNode itself stays set.
		/// </summary>
		private void soTree1_DragLeave(object sender, EventArgs e)
		{
            if (this.OldNode != null)
                this.OldNode.BackColor = this.soTree1.BackColor;
		}
        #endregion

        #region cmStripGefahrstoffe
        /// <summary>
        /// Lists only the entries stored directly at the selected Standort, as tiles. SelectedNode
        /// needs no null check because cmStandorte_Opening cancels the menu when no node is under
        /// the cursor.
        /// </summary>
        private void cm_Item_Nur_Dieser_Standort_Click(object sender, EventArgs e)
        {
            BLL.Standort standort = (BLL.Standort)this.soTree1.SelectedNode.Tag;
            DataTable dtbl_NFPA = GlobalData.DB.getGefahrstoffeNFPAByStandort(standort.ID);
            DataTable dtbl_ADR = GlobalData.DB.getGefahrstoffeADRByStandort(standort.ID);
            DataTable dtbl_Custom = GlobalData.DB.getGefahrstoffeCustomByStandort(standort.ID);
            setControl(dtbl_NFPA, dtbl_ADR, dtbl_Custom);
        }

        /// <summary>
        /// Shows the same data as AfterSelect: the selected Standort with all its descendants, in
        /// the detail view.
        /// </summary>
        private void cm_item_auch_Kinderstandorte_Click(object sender, EventArgs e)
        {
            if (this.soTree1.SelectedNode != null)
            {
                //Standort suchen
                BLL.Standort standort = (BLL.Standort)this.soTree1.SelectedNode.Tag;

                DataTable dtbl_NFPA = GlobalData.DB.getGefahrstoffeNFPAByStandort(standort.ID);
                DataTable dtbl_ADR = GlobalData.DB.getGefahrstoffeADRByStandort(standort.ID);
                DataTable dtbl_Custom = GlobalData.DB.getGefahrstoffeCustomByStandort(standort.ID);

                if (standort.Childs.Count > 0)
                {
                    foreach (BLL.Standort Child in standort.Childs.Values)
                    {
                        dtbl_NFPA = this.fillChildrenNFPA(dtbl_NFPA, Child);
                        dtbl_ADR = this.fillChildrenADR(dtbl_ADR, Child);
                        dtbl_Custom = this.fillChildrenCustom(dtbl_Custom, Child);
                    }
                }
                this.setControll_InCaseOfHauptknoten(dtbl_NFPA, dtbl_ADR, dtbl_Custom);
            }
        }

        /// <summary>
        /// Appends the NFPA rows of Child and, depth-first, of all its descendants to the given
        /// table and returns that same table. ImportRow copies each row, so the per-Standort tables
        /// fetched here stay as they are; the recursive calls ignore the return value because they
        /// fill the same instance.
        /// </summary>
        private DataTable fillChildrenNFPA(DataTable tblGefahrstoffeNFPA, BLL.Standort Child)
        {
            DataTable dtbl_NFPA = GlobalData.DB.getGefahrstoffeNFPAByStandort(Child.ID);
            foreach (DataRow row in dtbl_NFPA.Rows)
            {
                tblGefahrstoffeNFPA.ImportRow(row);
            }
            
            //Wenn noch Kinder vorhanden sind, diese auch ermitteln
            if (Child.Childs.Count > 0)
            {
                foreach (BLL.Standort SubChild in Child.Childs.Values)
                {
                    this.fillChildrenNFPA(tblGefahrstoffeNFPA, SubChild);
                }
            }
            return tblGefahrstoffeNFPA;
        }

        /// <summary>
        /// Same walk as fillChildrenNFPA, for ADR rows.
        /// </summary>
        private DataTable fillChildrenADR(DataTable tblGefahrstoffeADR, BLL.Standort Child)
        {
            DataTable dtbl_ADR = GlobalData.DB.getGefahrstoffeADRByStandort(Child.ID);
            foreach (DataRow row in dtbl_ADR.Rows)
            {
                tblGefahrstoffeADR.ImportRow(row);
            }

            //Wenn noch Kinder vorhanden sind, diese auch ermitteln
            if (Child.Childs.Count > 0)
            {
                foreach (BLL.Standort SubChild in Child.Childs.Values)
                {
                    this.fillChildrenADR(tblGefahrstoffeADR, SubChild);
                }
            }
            return tblGefahrstoffeADR;
        }

        /// <summary>
        /// Same walk as fillChildrenNFPA, for self-defined rows.
        /// </summary>
        private DataTable fillChildrenCustom(DataTable tblGefahrstoffeCustom, BLL.Standort Child)
        {
            DataTable dtbl_Custom = GlobalData.DB.getGefahrstoffeCustomByStandort(Child.ID);
            foreach (DataRow row in dtbl_Custom.Rows)
            {
                tblGefahrstoffeCustom.ImportRow(row);
            }

            //Wenn noch Kinder vorhanden sind, diese auch ermitteln
            if (Child.Childs.Count > 0)
            {
                foreach (BLL.Standort SubChild in Child.Childs.Values)
                {
                    this.fillChildrenCustom(tblGefahrstoffeCustom, SubChild);
                }
            }
            return tblGefahrstoffeCustom;
        }

        /// <summary>
        /// Wenn mit der rechten Maustaste in den leeren TreeView Bereich geklickt wird, dann soll das Kontextmenü nicht kommen
        /// </summary>
        private void cmStandorte_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The cursor position is in screen coordinates and is converted to tree coordinates.
            // The node under it is selected, which a right click does not do by itself, so the
            // menu items act on that node; selecting it also raises AfterSelect. Over empty space
            // SelectedNode becomes null.
            Point p = this.soTree1.PointToClient(new Point(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y));
            TreeNode node = soTree1.GetNodeAt(p);

            soTree1.SelectedNode = node;
            if (this.soTree1.SelectedNode == null)
            {
                    e.Cancel = true;
            }
        }
        #endregion

        /// <summary>
        /// Raised by tsbtnClose_Click with empty EventArgs.
        /// </summary>
        public delegate void ObjektDetailsClosedEventHandler(object sender, EventArgs e);
        public event ObjektDetailsClosedEventHandler ObjektDetailsClosed;

        /// <summary>
        /// Raises ObjektDetailsClosed only when a handler is subscribed.
        /// </summary>
        private void tsbtnClose_Click(object sender, EventArgs e)
        {
            if (ObjektDetailsClosed != null)
                ObjektDetailsClosed(this, new EventArgs());
        }

        /// <summary>
        /// Reloads the einsatzrelevant list and toggles its panel; the designer wires the header
        /// close button to this same handler. panel1 then gets half the panel width minus the trash
        /// panel width, e.g. 600 and 40 give 260.
        /// </summary>
        private void tsbtn_einsatzrelevant_Click(object sender, EventArgs e)
        {
            DataTable dtbl_NFPA = GlobalData.DB.getGefahrstoffeNFPAByObjekt_Einsatzrelevant(objekt.ID, true);
            DataTable dtbl_ADR = GlobalData.DB.getGefahrstoffeADRByObjekt_Einsatzrelevant(objekt.ID, true);
            DataTable dtbl_Custom = GlobalData.DB.getGefahrstoffeCustomByObjekt_Einsatzrelevant(objekt.ID, true);
            setControl_for_Einsatzrelevant(dtbl_NFPA, dtbl_ADR, dtbl_Custom);

            pnlEinsatzrelevanteFelder.Visible = !pnlEinsatzrelevanteFelder.Visible;
            this.panel1.Width = (pnlEinsatzrelevanteFelder.Width / 2) - this.pnlPapierkorb.Width;
        }

        /// <summary>
        /// Keeps the panel at a third of the control height and panel1 at half the panel width
        /// minus the trash width, as Load and the toggle do.
        /// </summary>
        private void Gefahrstoffe_SizeChanged(object sender, EventArgs e)
        {
            pnlEinsatzrelevanteFelder.Height = (this.Height / 3);
            this.panel1.Width = (pnlEinsatzrelevanteFelder.Width / 2) - this.pnlPapierkorb.Width;
        }

        /// <summary>
        /// Flags the entry dragged from listView1 as einsatzrelevant and reloads the
        /// einsatzrelevant list. It reads draggedItem, set by listView1_ItemDrag, rather than the
        /// drag data; with no drag from listView1 so far it returns at once.
        /// </summary>
        private void lvEinsatzrelevanteGefahrst_DragDrop(object sender, DragEventArgs e)
        {
            if (draggedItem == null)
                return;

            int id_Gefahrstoff;
            //NFPA
            if (draggedItem.Tag.ToString().StartsWith("NFPA"))
            {
                // Same prefix lengths as elsewhere: 4 for NFPA, 3 for ADR, 6 for CUSTOM.
                id_Gefahrstoff = Convert.ToInt32(draggedItem.Tag.ToString().Substring(4));
                GlobalData.DB.update_Einsatzrelevant_OnGefahrstoff_NFPA(id_Gefahrstoff, true);
            }
            //ADR
            else if (draggedItem.Tag.ToString().StartsWith("ADR"))
            {
                id_Gefahrstoff = Convert.ToInt32(draggedItem.Tag.ToString().Substring(3));
                GlobalData.DB.update_Einsatzrelevant_OnGefahrstoff_ADR(id_Gefahrstoff, true);
            }
            else if (draggedItem.Tag.ToString().StartsWith("CUSTOM"))
            {
                id_Gefahrstoff = Convert.ToInt32(draggedItem.Tag.ToString().Substring(6));
                GlobalData.DB.update_Einsatzrelevant_OnGefahrstoff_COSTUM(id_Gefahrstoff, true);
            }

            // The list is rebuilt from the database instead of adding the item, so it shows the
            // flagged rows as stored.
            DataTable dtbl_NFPA = GlobalData.DB.getGefahrstoffeNFPAByObjekt_Einsatzrelevant(objekt.ID, true);
            DataTable dtbl_ADR = GlobalData.DB.getGefahrstoffeADRByObjekt_Einsatzrelevant(objekt.ID, true);
            DataTable dtbl_Custom = GlobalData.DB.getGefahrstoffeCustomByObjekt_Einsatzrelevant(objekt.ID, true);
            setControl_for_Einsatzrelevant(dtbl_NFPA, dtbl_ADR, dtbl_Custom);
        }

        /// <summary>
        /// Any drag is accepted as a move while over this list.
        /// </summary>
        private void lvEinsatzrelevanteGefahrst_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        private void lvEinsatzrelevanteGefahrst_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Rebuilds lvEinsatzrelevanteGefahrst from the three einsatzrelevant tables in tile view,
        /// with the same captions, images, tags and priority groups as setControl. Its images are
        /// appended to the shared imageList1 without clearing it and stay there until setControl
        /// clears the list.
        /// </summary>
        private void setControl_for_Einsatzrelevant(DataTable pTblNFPA, DataTable pTblADR, DataTable pTblCustom)
        {
            // These set imageList1, the designer's image list for both list views, to 50 by 50.
            this.lvEinsatzrelevanteGefahrst.View = View.Tile;
            this.lvEinsatzrelevanteGefahrst.SmallImageList.ImageSize = new Size(50, 50);
            this.lvEinsatzrelevanteGefahrst.LargeImageList.ImageSize = new Size(50, 50);
            this.lvEinsatzrelevanteGefahrst.Items.Clear();

            if (pTblNFPA != null)
            {
                //NFPA Gefahrstoffe laden
                foreach (DataRow row in pTblNFPA.Rows)
                {
                    //Item erzeugen
                    int prio = Convert.ToInt32(row["Prio"]);
                    BLL.Standort zugehoerigerStandort = this.objekt.Standort;
                    if (row["StandortID"] != System.DBNull.Value)
                        zugehoerigerStandort = GlobalData.Standorte.Get(Convert.ToInt32(row["StandortID"]));

                    Image img = NFPAImageCreator.getImage(Convert.ToInt32(row["Gesundheitsgefahr"]), Convert.ToInt32(row["Brandgefahr"]), Convert.ToInt32(row["Reaktionsgefahr"]), (NFPAImageCreator.BesondereAnweisungenEnum)Enum.ToObject(typeof(NFPAImageCreator.BesondereAnweisungenEnum), Convert.ToInt32(row["BesondereAnweisungen"])), prio);
                    imageList1.Images.Add(img);
                    ListViewItem item = new ListViewItem();
                    item.Text = GlobalData.ResourceManager.GetString("Autogen191", GlobalData.CultureInfo) + zugehoerigerStandort.BezeichnungKomplett;
                    item.SubItems.Add("Stoff: " + row["Bezeichnung"].ToString());
                    item.ImageIndex = imageList1.Images.Count - 1;
                    item.ToolTipText = row["Hinweise"].ToString();
                    // Tags use the same prefix-plus-ID format as listView1, so the trash drop
                    // parses them the same way.
                    item.Tag = "NFPA" + row["ID"];
                    if (prio == 1)
                        item.Group = lvGroupPrio1;
                    else if (prio == 2)
                        item.Group = lvGroupPrio2;
                    else
                        item.Group = lvGroupPrio3;
                    this.lvEinsatzrelevanteGefahrst.Items.Add(item);
                }
            }


            if (pTblADR != null)
            {
                //ADR Gefahrstoffe laden
                foreach (DataRow row in pTblADR.Rows)
                {
                    //Item erzeugen
                    int prio = Convert.ToInt32(row["Prio"]);
                    BLL.Standort zugehoerigerStandort = this.objekt.Standort;
                    if (row["StandortID"] != System.DBNull.Value)
                        zugehoerigerStandort = GlobalData.Standorte.Get(Convert.ToInt32(row["StandortID"]));

                    Image img = ADRImageCreator.getImage((ADRImageCreator.GefahrgutklassenEnum)Enum.ToObject(typeof(ADRImageCreator.GefahrgutklassenEnum), Convert.ToInt32(row["Gefahrgutklasse"])), prio);
                    imageList1.Images.Add(img);
                    ListViewItem item = new ListViewItem();
                    item.Text = GlobalData.ResourceManager.GetString("Autogen191", GlobalData.CultureInfo) + zugehoerigerStandort.BezeichnungKomplett;
                    item.SubItems.Add("Stoff: " + row["Bezeichnung"].ToString());
                    item.ImageIndex = imageList1.Images.Count - 1;
                    item.ToolTipText = row["Hinweise"].ToString();
                    item.Tag = "ADR" + row["ID"];
                    if (prio == 1)
                        item.Group = lvGroupPrio1;
                    else if (prio == 2)
                        item.Group = lvGroupPrio2;
                    else
                        item.Group = lvGroupPrio3;
                    this.lvEinsatzrelevanteGefahrst.Items.Add(item);
                }
            }

            if (pTblCustom != null)
            {
                //Custom Gefahrstoffe laden
                foreach (DataRow row in pTblCustom.Rows)
                {
                    //Item erzeugen
                    int prio = Convert.ToInt32(row["Prio"]);
                    BLL.Standort zugehoerigerStandort = this.objekt.Standort;
                    if (row["StandortID"] != System.DBNull.Value)
                        zugehoerigerStandort = GlobalData.Standorte.Get(Convert.ToInt32(row["StandortID"]));

                    ListViewItem item = new ListViewItem();
                    item.Text = GlobalData.ResourceManager.GetString("Autogen191", GlobalData.CultureInfo) + zugehoerigerStandort.BezeichnungKomplett;
                    item.SubItems.Add(row["Bezeichnung"].ToString());
                    // Index 0 is the empty diamond placed by the constructor or by setControl.
                    item.ImageIndex = 0;
                    item.ToolTipText = row["Hinweise"].ToString();
                    item.Tag = "CUSTOM" + row["ID"];
                    if (prio == 1)
                        item.Group = lvGroupPrio1;
                    else if (prio == 2)
                        item.Group = lvGroupPrio2;
                    else
                        item.Group = lvGroupPrio3;
                    this.lvEinsatzrelevanteGefahrst.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Stores the item so the trash panel's drop knows which entry to unflag, then starts a
        /// move drag; draggedItem of listView1 is left as it is.
        /// </summary>
        private void lvEinsatzrelevanteGefahrst_ItemDrag(object sender, ItemDragEventArgs e)
        {
            this.dragged_einsatzrelevanter_Gefahrstoff = (ListViewItem)e.Item;
            DragDropEffects dde1 = lvEinsatzrelevanteGefahrst.DoDragDrop(e.Item, DragDropEffects.Move);
        }

        /// <summary>
        /// The trash panel accepts any drag as a move.
        /// </summary>
        private void pnlPapierkorb_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        private void pnlPapierkorb_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Clears the einsatzrelevant flag of the entry dragged out of the einsatzrelevant list,
        /// then reloads that list. Items dragged from listView1 change nothing here, since only
        /// lvEinsatzrelevanteGefahrst_ItemDrag sets the field checked below.
        /// </summary>
        private void pnlPapierkorb_DragDrop(object sender, DragEventArgs e)
        {
            if (this.dragged_einsatzrelevanter_Gefahrstoff != null)
            {
                #region In die DB eintragen und den SQL (letztes Insert) pro Gefahrstoff unterschiedlich anwenden.
                //NFPA
                if (this.dragged_einsatzrelevanter_Gefahrstoff.Tag.ToString().StartsWith("NFPA"))
                {
                    int id_Gefahrstoff = Convert.ToInt32(this.dragged_einsatzrelevanter_Gefahrstoff.Tag.ToString().Substring(4));
                    GlobalData.DB.update_Einsatzrelevant_OnGefahrstoff_NFPA(id_Gefahrstoff, false);
                }
                //ADR
                else if (this.dragged_einsatzrelevanter_Gefahrstoff.Tag.ToString().StartsWith("ADR"))
                {
                    int id_Gefahrstoff = Convert.ToInt32(this.dragged_einsatzrelevanter_Gefahrstoff.Tag.ToString().Substring(3));
                    GlobalData.DB.update_Einsatzrelevant_OnGefahrstoff_ADR(id_Gefahrstoff, false);
                }
                else if (this.dragged_einsatzrelevanter_Gefahrstoff.Tag.ToString().StartsWith("CUSTOM"))
                {
                    int id_Gefahrstoff = Convert.ToInt32(this.dragged_einsatzrelevanter_Gefahrstoff.Tag.ToString().Substring(6));
                    GlobalData.DB.update_Einsatzrelevant_OnGefahrstoff_COSTUM(id_Gefahrstoff, false);
                }
                #endregion

                DataTable dtbl_NFPA = GlobalData.DB.getGefahrstoffeNFPAByObjekt_Einsatzrelevant(objekt.ID, true);
                DataTable dtbl_ADR = GlobalData.DB.getGefahrstoffeADRByObjekt_Einsatzrelevant(objekt.ID, true);
                DataTable dtbl_Custom = GlobalData.DB.getGefahrstoffeCustomByObjekt_Einsatzrelevant(objekt.ID, true);
                setControl_for_Einsatzrelevant(dtbl_NFPA, dtbl_ADR, dtbl_Custom);
                // Reset so that a later drop without a new drag from the einsatzrelevant list
                // changes nothing.
                this.dragged_einsatzrelevanter_Gefahrstoff = null;
            }
        }
    }
}
