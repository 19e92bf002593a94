/*
 * Lists and edits the storage locations assigned either to one inventory item or to a whole
 * product group, each with a target, warning and minimum quantity. Three constructors set the
 * starting context (none, an Inventar or a Warengruppe), build the group and location fields in
 * code, then call FelderDefinieren and bindData. bindData reloads the list view from GlobalData.DB
 * whenever the context changes and after every add or delete, and stores a Lagerstandort in each
 * row's Tag. Selecting a row switches myBearbeitungsStatus to edit and records
 * lastSelectedStandort, which btnAddLagerstandort_Click reads to choose between insert, in-place
 * update and moving a row to another location.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.BLL;
using System.Linq;
using ZenraVo.DAL;
using System.Text.RegularExpressions;
using static ZenraVo.Forms.Details.Controls.Lagerverwaltung;

namespace ZenraVo.Forms.Details.Controls
{
    public partial class LagerstandorteVerwalten : Form
    {
        #region Eigenschaften
        // Klassenvariablen
        Inventar inventar;
        /// <summary>
        /// Current product group; bindData uses it to filter the inventory selection box and, when
        /// no inventory item is set, to list the group-wide locations.
        /// </summary>
        Warengruppe warengruppe;
        /// <summary>
        /// Looks up an Inventar by its number in feldInventarnummer_HasChanged.
        /// </summary>
        InventarDB InvDB;

        /// <summary>
        /// neu means the add button inserts a location, or updates it if that location already
        /// exists; edit means a list row is selected and its values are being changed.
        /// </summary>
        public enum BearbeitungsStatus: int
        {
            neu = 1,
            edit = 0
        }

        //Die Datenfeldobjekte
        ZenraVo.CTR.HuDatenfeld<Warengruppe> feldWarengruppe;
        ZenraVo.CTR.HuDatenfeld<Standort> feldStandort;

        Dictionary<int, Lagerstandort> available_Lagerstandorte;       //Liste der verfügbaren Lagerstandorte pro Warengruppe
        /// <summary>
        /// Set by lv_Lagerstandorte_SelectedIndexChanged and read by btnAddLagerstandort_Click to
        /// pick the save path.
        /// </summary>
        public BearbeitungsStatus myBearbeitungsStatus;
        /// <summary>
        /// Wurde der Inhalt editiert?
        /// </summary>
        private bool Changed;

        #endregion


        /// <summary>
        /// Constructor
        /// </summary>
        public LagerstandorteVerwalten()
        {
            // InitializeComponent must run first, because every following line touches
            // designer-created controls.
            this.InitializeComponent();

            this.Changed = false;
            // The inventory number field fills its selection box through SQL, so it needs the data
            // access layer before it is used.
            this.feldInventarnummer.DAL = GlobalData.DB.DAL;
            this.InvDB = new InventarDB(GlobalData.DB.DAL, GlobalData.UserRights);

            this.inventar = null;
            if (this.inventar != null)
                warengruppe = this.inventar.Warengruppe;

            // No row is selected yet, so a save starts as an insert.
            this.myBearbeitungsStatus = BearbeitungsStatus.neu;

            // The group field picks from the global Warengruppen collection and starts empty via
            // bindControl(null); its HasChanged handler clears the inventory item and reloads the
            // list.
            this.feldWarengruppe = new ZenraVo.CTR.HuDatenfeld<Warengruppe>();
            this.feldWarengruppe.Bezeichnung = "Warengruppe";
            this.feldWarengruppe.Pflichtfeld = true;
            this.feld_Warnmenge.TabIndex = 0;
            this.feldWarengruppe.UserRights = GlobalData.UserRights;
            this.feldWarengruppe.Stammdaten = (System.Collections.DictionaryBase)GlobalData.Warengruppen;
            this.feldWarengruppe.Berechtigt = true;
            this.feldWarengruppe.ColorControl = Color.WhiteSmoke;
            this.feldWarengruppe.bindControl(null);
            this.feldWarengruppe.HasChanged += new CTR.HuDatenfeld<Warengruppe>.HasChangedEventHandler(feldWarengruppe_HasChanged);

            this.feldInventarnummer.TabIndex = 1;

            this.feldStandort = new CTR.HuDatenfeld<Standort>();
            this.feldStandort.Bezeichnung = "Standort";
            this.feldStandort.Pflichtfeld = true;
            this.feldStandort.TabIndex = 2;
            this.feldStandort.DAL = GlobalData.DB.DAL;
            // Takes its X position from feld_Warnmenge so the location field lines up with the
            // quantity fields, and keeps its own Y position.
            this.feldStandort.Location = new Point(this.feld_Warnmenge.Location.X, this.feldStandort.Location.Y);
            this.feldStandort.UserRights = GlobalData.UserRights;
            // Only locations carrying the LAGER attribute are offered; btnAddLagerstandort_Click
            // checks that attribute again before saving.
            this.feldStandort.Stammdaten = GlobalData.Standorte.ValuesByAttribute("LAGER");
            this.feldStandort.Berechtigt = true;
            this.feldStandort.ColorControl = Color.WhiteSmoke;
            this.feldStandort.DAL = GlobalData.DB.DAL;

            // Placed in the edit panel next to the quantity fields, not in the upper context area.
            this.pnlStandortauswahl.Controls.Add(this.feldStandort);

            // Removing and re-adding the inventory field moves it behind the group field in the
            // flow panel, so the group appears first.
            this.flowLayoutPanel1.Controls.Add(this.feldWarengruppe);
            this.flowLayoutPanel1.Controls.Remove(this.feldInventarnummer);
            this.flowLayoutPanel1.Controls.Add(this.feldInventarnummer);


            // Without a starting context the user picks the inventory item freely; the group field
            // stays read-only but enabled.
            this.feldInventarnummer.Editierbar = true;
            this.feldWarengruppe.Editierbar = false;
            this.feldInventarnummer.Enabled = true;
            this.feldWarengruppe.Enabled = true;

            // FelderDefinieren sets IgnoreRights on the two code-built fields, so it can only run
            // after both exist. bindData then fills the list, which stays empty while neither
            // group nor item is set.
            FelderDefinieren();
            this.bindData();
            this.feldWarengruppe.Focus();

            //=>Datenbankspezifische Sprache
            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
        }


        /// <summary>
        /// Opens the dialog for one inventory item and takes the product group from that item.
        /// </summary>
        public LagerstandorteVerwalten(Inventar pInventar)
        {
            this.InitializeComponent();
            this.feldInventarnummer.DAL = GlobalData.DB.DAL;
            this.InvDB = new InventarDB(GlobalData.DB.DAL, GlobalData.UserRights);

            this.inventar = pInventar;
            if (this.inventar != null)
                warengruppe = this.inventar.Warengruppe;

            this.myBearbeitungsStatus = BearbeitungsStatus.neu;

            this.inventar = pInventar;

            this.feldWarengruppe = new ZenraVo.CTR.HuDatenfeld<Warengruppe>();
            this.feldWarengruppe.Bezeichnung = "Warengruppe";
            this.feldWarengruppe.Pflichtfeld = true;
            this.feld_Warnmenge.TabIndex = 0;
            this.feldWarengruppe.UserRights = GlobalData.UserRights;
            this.feldWarengruppe.Stammdaten = (System.Collections.DictionaryBase)GlobalData.Warengruppen;
            this.feldWarengruppe.Berechtigt = true;
            this.feldWarengruppe.ColorControl = Color.WhiteSmoke;
            this.feldWarengruppe.bindControl(null);
            this.feldWarengruppe.HasChanged += new CTR.HuDatenfeld<Warengruppe>.HasChangedEventHandler(feldWarengruppe_HasChanged);

            this.feldInventarnummer.TabIndex = 1;

            this.feldStandort = new CTR.HuDatenfeld<Standort>();
            this.feldStandort.Bezeichnung = "Standort";
            this.feldStandort.Pflichtfeld = true;
            this.feldStandort.TabIndex = 2;
            this.feldStandort.DAL = GlobalData.DB.DAL;
            this.feldStandort.Location = new Point(this.feld_Warnmenge.Location.X, this.feldStandort.Location.Y);
            this.feldStandort.UserRights = GlobalData.UserRights;
            this.feldStandort.Stammdaten = GlobalData.Standorte.ValuesByAttribute("LAGER");
            this.feldStandort.Berechtigt = true;
            this.feldStandort.ColorControl = Color.WhiteSmoke;
            this.pnlStandortauswahl.Controls.Add(this.feldStandort);


            this.flowLayoutPanel1.Controls.Add(this.feldWarengruppe);
            this.flowLayoutPanel1.Controls.Remove(this.feldInventarnummer);
            this.flowLayoutPanel1.Controls.Add(this.feldInventarnummer);



            // With an item given, both context fields are locked so the dialog stays on that item.
            if (pInventar != null)
            {
                this.feldInventarnummer.Editierbar = false;
                this.feldWarengruppe.Editierbar = false;
                this.feldInventarnummer.Enabled = false;
                this.feldWarengruppe.Enabled = false;
            }          

            FelderDefinieren();
            this.bindData();

            //=>Datenbankspezifische Sprache
            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
        }

        /// <summary>
        /// Opens the dialog for a product group without a specific item; bindControl(pWarengruppe)
        /// shows the group immediately.
        /// </summary>
        public LagerstandorteVerwalten(Warengruppe pWarengruppe)
        {
            this.InitializeComponent();
            this.feldInventarnummer.DAL = GlobalData.DB.DAL;
            this.InvDB = new InventarDB(GlobalData.DB.DAL, GlobalData.UserRights);

            this.inventar = null;
            this.warengruppe = pWarengruppe;

            this.myBearbeitungsStatus = BearbeitungsStatus.neu;

            this.inventar = null;

            this.feldWarengruppe = new ZenraVo.CTR.HuDatenfeld<Warengruppe>();
            this.feldWarengruppe.Bezeichnung = "Warengruppe";
            this.feldWarengruppe.Pflichtfeld = true;
            this.feldWarengruppe.TabIndex = 0;
            this.feldWarengruppe.UserRights = GlobalData.UserRights;
            this.feldWarengruppe.Stammdaten = (System.Collections.DictionaryBase)GlobalData.Warengruppen;
            this.feldWarengruppe.Berechtigt = true;
            this.feldWarengruppe.bindControl(pWarengruppe);
            this.feldWarengruppe.HasChanged += new CTR.HuDatenfeld<Warengruppe>.HasChangedEventHandler(feldWarengruppe_HasChanged);
            this.feldInventarnummer.TabIndex = 1;

            this.feldStandort = new CTR.HuDatenfeld<Standort>();
            this.feldStandort.Bezeichnung = "Standort";
            this.feldStandort.Pflichtfeld = true;
            this.feldStandort.TabIndex = 2;
            this.feldStandort.DAL = GlobalData.DB.DAL;
            this.feldStandort.Location = new Point(this.feld_Warnmenge.Location.X, this.feldStandort.Location.Y);


            this.feldStandort.UserRights = GlobalData.UserRights;
            this.feldStandort.Stammdaten = GlobalData.Standorte.ValuesByAttribute("LAGER");
            this.feldStandort.Berechtigt = true;
            // In this constructor the location field also triggers somethinghasChanged, so the add
            // button's enabled state follows the location choice as well as the quantities.
            this.feldStandort.HasChanged += new CTR.HuDatenfeld<Standort>.HasChangedEventHandler(somethinghasChanged);
            this.pnlStandortauswahl.Controls.Add(this.feldStandort);

            this.flowLayoutPanel1.Controls.Add(this.feldWarengruppe);
            this.flowLayoutPanel1.Controls.Remove(this.feldInventarnummer);
            this.flowLayoutPanel1.Controls.Add(this.feldInventarnummer);



            // With a group given, both context fields are locked so only group-wide locations are
            // edited.
            if (pWarengruppe != null)
            {
                this.feldInventarnummer.Editierbar = false;
                this.feldWarengruppe.Editierbar = false;
                this.feldInventarnummer.Enabled = false;
                this.feldWarengruppe.Enabled = false;
            }          

            FelderDefinieren();
            this.bindData();

            //=>Datenbankspezifische Sprache
            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
        }

        /// <summary>
        /// The pattern allows digits, an optional comma and at most two decimal places. For example
        /// "12,5" and "7" match, while "1.5" and "1,234" do not. All three quantity fields share
        /// this rule.
        /// </summary>
        private void FelderDefinieren()
        {
            this.feld_Mindestmenge.Regel = new Regex("^[0-9]*(\\,)?[0-9]?[0-9]?$");
            this.feld_Mindestmenge.RegelToolTip = "Bitte geben sie eine Dezimalzahl ein.";

            this.feld_Sollmenge.Regel = new Regex("^[0-9]*(\\,)?[0-9]?[0-9]?$");
            this.feld_Sollmenge.RegelToolTip = "Bitte geben sie eine Dezimalzahl ein.";

            this.feld_Warnmenge.Regel = new Regex("^[0-9]*(\\,)?[0-9]?[0-9]?$");
            this.feld_Warnmenge.RegelToolTip = "Bitte geben sie eine Dezimalzahl ein.";

            // Both code-built fields ignore user rights; lv_Lagerstandorte_SelectedIndexChanged
            // sets the same flags again after each selection change.
            feldWarengruppe.IgnoreRights = true;
            feldStandort.IgnoreRights = true;
        }


        /// <summary>
        /// Loads the Inventar for the chosen number and rebinds the list. A null value clears the
        /// item, so bindData falls back to the group's locations.
        /// </summary>
        public void feldInventarnummer_HasChanged(object sender, EventArgs e)
        {
            if (this.feldInventarnummer.Wert != null)
            {
                this.inventar = InvDB.getInventar(this.feldInventarnummer.Wert.ToString());
            }
            else
            {
                this.inventar = null;
            }

            this.bindData();
        }

        /// <summary>
        /// Write-only. Selects the first list row whose Lagerstandort has the given location ID,
        /// which raises SelectedIndexChanged and loads that row into the edit fields. If no row
        /// matches, nothing is selected. It only has an effect once the list is filled, that is
        /// after construction.
        /// </summary>
        public Standort StandortforPreSelect
        {
            set
            {
                foreach (ListViewItem item in this.lv_Lagerstandorte.Items)
                {
                    Lagerstandort lst = (Lagerstandort)item.Tag;
                    if (lst.StandortID == value.ID)
                    {
                        item.Selected = true;
                        break;
                    }
                }
            }
        }



        /// <summary>
        /// A new group discards the chosen inventory number and item, so the list shows the
        /// group-wide locations of the new group.
        /// </summary>
        private void feldWarengruppe_HasChanged(object sender, EventArgs e)
        {
            this.warengruppe = this.feldWarengruppe.Wert;
            this.feldInventarnummer.bindControl(null);
            this.inventar = null;

            bindData();

        }




        /// <summary>
        /// Clears the list first so repeated calls do not duplicate rows.
        /// </summary>
        private void bindData()
        {
            this.lv_Lagerstandorte.Items.Clear();

            if (this.warengruppe != null) //nur wenn der Einsatz bereits config wurde
            {
                // Limits the inventory selection to items of the current group. For example, group
                // ID 4 gives "... where WarengruppenID = 4".
                feldInventarnummer.AuswahlBoxSQL = "Select ID,Inventarnummer,Bezeichnung from TBL_INVENTAR where WarengruppenID = " + this.warengruppe.ID.ToString();
                // Rebinding keeps the group field in step when the group came from an inventory
                // item.
                feldWarengruppe.bindControl(warengruppe);
            }

            // An inventory item takes precedence: its item-specific locations are listed.
            // Otherwise the group's locations are listed.
            if (this.inventar != null)
            {
                this.feldInventarnummer.bindControl(this.inventar.Nummer);


                DataTable lagerstandorte = GlobalData.DB.getStandorte_Lager(this.inventar);
                foreach (DataRow lagerRow in lagerstandorte.Rows)
                {



                    // The location ID is read as text, converted to an int and looked up in the
                    // global Standorte cache to get its label.
                    Int32 standortID = Convert.ToInt32(lagerRow["StandortID"].ToString());
                    Standort standort = GlobalData.Standorte[standortID];

                    // Quantities are kept as the strings read from the row;
                    // lv_Lagerstandorte_SelectedIndexChanged binds them back into the edit fields.
                    Lagerstandort lst = new Lagerstandort(standort.ID, this.inventar.ID, this.inventar.Warengruppe.ID,
                        lagerRow["Mindestmenge"].ToString(), lagerRow["Warnmenge"].ToString(), lagerRow["Sollmenge"].ToString());

                    // Column order must match the designer's header order: number, group,
                    // location, target, warning, minimum.
                    ListViewItem lvItem = new ListViewItem(inventar.Nummer);
                    lvItem.SubItems.Add(inventar.Warengruppe.Bezeichnung);
                    lvItem.SubItems.Add(standort.Bezeichnung);
                    lvItem.SubItems.Add(lagerRow["Sollmenge"].ToString());
                    lvItem.SubItems.Add(lagerRow["Warnmenge"].ToString());
                    lvItem.SubItems.Add(lagerRow["Mindestmenge"].ToString());
                    lvItem.Tag = lst;

                    lv_Lagerstandorte.Items.Add(lvItem);

                }
            }
            else if (this.warengruppe != null && this.inventar == null)
            {
                DataTable lagerstandorte = GlobalData.DB.getStandorte_Lager(this.warengruppe);
                foreach (DataRow lagerRow in lagerstandorte.Rows)
                {
                    // Group rows have no inventory item, so the first column is empty and the
                    // Lagerstandort gets a null InventarID.
                    Int32 standortID = Convert.ToInt32(lagerRow["StandortID"].ToString());

                    Lagerstandort lst = new Lagerstandort(standortID, null, this.warengruppe.ID,
                        lagerRow["Mindestmenge"].ToString(), lagerRow["Warnmenge"].ToString(), lagerRow["Sollmenge"].ToString());

                    // The Standort is only needed for the label in the location column.
                    Standort standort = GlobalData.Standorte[standortID];


                    ListViewItem lvItem = new ListViewItem("");
                    lvItem.SubItems.Add(this.warengruppe.Bezeichnung);
                    lvItem.SubItems.Add(standort.Bezeichnung);
                    lvItem.SubItems.Add(lagerRow["Sollmenge"].ToString());
                    lvItem.SubItems.Add(lagerRow["Warnmenge"].ToString());
                    lvItem.SubItems.Add(lagerRow["Mindestmenge"].ToString());
                    lvItem.Tag = lst;

                    lv_Lagerstandorte.Items.Add(lvItem);

                }
            }

            
        }

        /// <summary>
        /// Acts only on the first selected row. A set InventarID marks an item-level assignment and
        /// a null one a group-level assignment, matching how bindData built the Tag, so the
        /// matching delete call is chosen. The list is then reloaded.
        /// </summary>
        private void lagerstandortEntfernenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.lv_Lagerstandorte.SelectedItems.Count > 0)
            {
                Lagerstandort lst = (Lagerstandort)this.lv_Lagerstandorte.SelectedItems[0].Tag;
                if (lst.InventarID.HasValue)
                {
                    GlobalData.DB.deleteLagerstandort(lst.InventarID.Value, lst.StandortID);
                }
                else
                {
                    GlobalData.DB.deleteLagerstandort_forWarengruppe(lst.WarengruppenID, lst.StandortID);
                }
               

                bindData();
            }
        }

        /// <summary>
        /// Saves the edit fields to the database. The chosen location must carry LAGER. The item
        /// context is checked before the group context. In neu, an unassigned location is inserted
        /// and an existing one is updated in place. In edit, an unchanged location is updated in
        /// place. If the location was changed and the new one is not yet assigned, the row is moved
        /// from lastSelectedStandort to it; for example, row 3 reselected as 5 calls update(item,
        /// 3, 5, ...). If the new location already exists, that row is overwritten and the old row
        /// is left as it was. Quantities are converted with Convert.ToDecimal.
        /// </summary>
        private void btnAddLagerstandort_Click(object sender, EventArgs e)
        {

            if (this.feld_Mindestmenge.IstKorrekt && this.feld_Sollmenge.IstKorrekt && this.feld_Mindestmenge.IstKorrekt)
            {
                if (!this.feldStandort.IstKorrekt || !this.feld_Mindestmenge.IstKorrekt || !this.feld_Sollmenge.IstKorrekt
                    || !this.feld_Warnmenge.IstKorrekt)
                {
                    MessageBox.Show("Standort, Sollmenge, Warnmenge und Mindestmenge müssen angegeben werden", "Felder ausfüllen", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else if (!feldStandort.Wert.Attribute.Contains("LAGER"))
                {
                    MessageBox.Show("Der gewählte Standort ist kein Lagerstandort. Bitte überprüfen Sie die Attributzuweisung in der Verwaltung", "Kein Lagerstandort", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {

                    if (this.inventar != null)
                    {
                        if (this.myBearbeitungsStatus == BearbeitungsStatus.neu)
                        {
                            if (!GlobalData.DB.existsLagerstandort(this.inventar.ID, this.feldStandort.Wert.ID))
                                GlobalData.DB.addLagerStandort(this.inventar.ID, this.inventar.Warengruppe.ID, this.feldStandort.Wert.ID,
                                    Convert.ToDecimal(this.feld_Mindestmenge.Wert.ToString()), Convert.ToDecimal(this.feld_Warnmenge.Wert.ToString()),
                                    Convert.ToDecimal(this.feld_Sollmenge.Wert.ToString()));
                            else
                                GlobalData.DB.updateLagerStandort(this.inventar.ID, this.feldStandort.Wert.ID, this.feldStandort.Wert.ID,
                                    Convert.ToDecimal(this.feld_Mindestmenge.Wert.ToString()), Convert.ToDecimal(this.feld_Warnmenge.Wert.ToString()),
                                    Convert.ToDecimal(this.feld_Sollmenge.Wert.ToString()));
                        }
                        else
                        {
                            if(!this.feldStandort.WurdeGeaendert)
                                GlobalData.DB.updateLagerStandort(this.inventar.ID, this.feldStandort.Wert.ID, this.feldStandort.Wert.ID,
                                    Convert.ToDecimal(this.feld_Mindestmenge.Wert.ToString()), Convert.ToDecimal(this.feld_Warnmenge.Wert.ToString()),
                                    Convert.ToDecimal(this.feld_Sollmenge.Wert.ToString()));
                            else
                            {
                                if(!GlobalData.DB.existsLagerstandort(this.inventar.ID,this.feldStandort.Wert.ID))
                                    GlobalData.DB.updateLagerStandort(this.inventar.ID, this.lastSelectedStandort, this.feldStandort.Wert.ID,
                                        Convert.ToDecimal(this.feld_Mindestmenge.Wert.ToString()), Convert.ToDecimal(this.feld_Warnmenge.Wert.ToString()),
                                        Convert.ToDecimal(this.feld_Sollmenge.Wert.ToString()));
                                else
                                    GlobalData.DB.updateLagerStandort(this.inventar.ID, this.feldStandort.Wert.ID, this.feldStandort.Wert.ID,
                                        Convert.ToDecimal(this.feld_Mindestmenge.Wert.ToString()), Convert.ToDecimal(this.feld_Warnmenge.Wert.ToString()),
                                        Convert.ToDecimal(this.feld_Sollmenge.Wert.ToString()));
                            }
                           
                        }
                    }
                    else if (this.warengruppe != null)
                    {
                        if (this.myBearbeitungsStatus == BearbeitungsStatus.neu)
                        {
                            if (!GlobalData.DB.existsLagerstandort_forWarengruppe(this.warengruppe.ID, this.feldStandort.Wert.ID))
                                GlobalData.DB.addLagerStandort(null, this.warengruppe.ID, this.feldStandort.Wert.ID,
                                    Convert.ToDecimal(this.feld_Mindestmenge.Wert.ToString()), Convert.ToDecimal(this.feld_Warnmenge.Wert.ToString()),
                                    Convert.ToDecimal(this.feld_Sollmenge.Wert.ToString()));
                            else
                                GlobalData.DB.updateLagerStandort_forWarengruppe(this.warengruppe.ID, this.feldStandort.Wert.ID, this.feldStandort.Wert.ID,
                                    Convert.ToDecimal(this.feld_Mindestmenge.Wert.ToString()), Convert.ToDecimal(this.feld_Warnmenge.Wert.ToString()),
                                    Convert.ToDecimal(this.feld_Sollmenge.Wert.ToString()));
                        }
                        else
                        {
                            if(!this.feldStandort.WurdeGeaendert)
                                GlobalData.DB.updateLagerStandort_forWarengruppe(this.warengruppe.ID, this.feldStandort.Wert.ID, this.feldStandort.Wert.ID,
                                    Convert.ToDecimal(this.feld_Mindestmenge.Wert.ToString()), Convert.ToDecimal(this.feld_Warnmenge.Wert.ToString()),
                                    Convert.ToDecimal(this.feld_Sollmenge.Wert.ToString()));
                            else
                            {
                                if (!GlobalData.DB.existsLagerstandort_forWarengruppe(this.warengruppe.ID, this.feldStandort.Wert.ID))
                                    GlobalData.DB.updateLagerStandort_forWarengruppe(this.warengruppe.ID, this.lastSelectedStandort, this.feldStandort.Wert.ID,
                                        Convert.ToDecimal(this.feld_Mindestmenge.Wert.ToString()), Convert.ToDecimal(this.feld_Warnmenge.Wert.ToString()),
                                        Convert.ToDecimal(this.feld_Sollmenge.Wert.ToString()));
                                else
                                    GlobalData.DB.updateLagerStandort_forWarengruppe(this.warengruppe.ID, this.feldStandort.Wert.ID, this.feldStandort.Wert.ID,
                                        Convert.ToDecimal(this.feld_Mindestmenge.Wert.ToString()), Convert.ToDecimal(this.feld_Warnmenge.Wert.ToString()),
                                        Convert.ToDecimal(this.feld_Sollmenge.Wert.ToString()));
                            }
                            
                        }
                    }
                }
                // Marks the dialog as changed for btnCancel_Click and reloads the list so it shows
                // the stored values.
                Changed = true;
                bindData();
            }
        }

        /// <summary>
        /// Cancel also closes the dialog. It returns OK instead once a save has run, so the caller
        /// can tell that data may have changed.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;

            if (Changed)
            {
                DialogResult = DialogResult.OK;
            }
            this.Close();
        }

        /// <summary>
        /// The add button is enabled only while the location and all three quantity fields pass
        /// IstKorrekt. The designer wires the quantity fields to this handler; the location field
        /// is wired only in the group constructor.
        /// </summary>
        private void somethinghasChanged(Object sender, EventArgs e)
        {
            if (this.feldStandort.IstKorrekt && this.feld_Mindestmenge.IstKorrekt && this.feld_Sollmenge.IstKorrekt
                    && this.feld_Warnmenge.IstKorrekt)
            {
                this.btnAddLagerstandort.Enabled = true;
            }
            else
            {
                this.btnAddLagerstandort.Enabled = false;
            }
        }

        private bool isInteger(string pNumber)
        {
            long number;
            if (Int64.TryParse(pNumber, out number))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Location ID of the selected row, or -1 when no row is selected. It lets an edit move a
        /// row from its old location to a newly chosen one.
        /// </summary>
        int lastSelectedStandort = -1;

        /// <summary>
        /// Selecting a row loads its values into the edit fields and switches to edit, with the
        /// button captioned as apply. Clearing the selection empties the fields and returns to neu
        /// with the add caption.
        /// </summary>
        private void lv_Lagerstandorte_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lv_Lagerstandorte.SelectedItems.Count > 0)
            {
                myBearbeitungsStatus = BearbeitungsStatus.edit;

                Lagerstandort lst = (Lagerstandort)this.lv_Lagerstandorte.SelectedItems[0].Tag;

                lastSelectedStandort = lst.StandortID;

                this.feldStandort.bindControl(GlobalData.Standorte[lst.StandortID]);
                this.feld_Mindestmenge.bindControl(lst.Mindestmenge);
                this.feld_Sollmenge.bindControl(lst.Sollmenge);
                this.feld_Warnmenge.bindControl(lst.Warnmenge);
                
                btnAddLagerstandort.Text = "Übernehmen";

                feldWarengruppe.IgnoreRights = true;
                feldStandort.IgnoreRights = true;
            }
            else
            {
                myBearbeitungsStatus = BearbeitungsStatus.neu;
                lastSelectedStandort = -1;
                this.feldStandort.bindControl(null);
                this.feld_Mindestmenge.bindControl(null);
                this.feld_Sollmenge.bindControl(null);
                this.feld_Warnmenge.bindControl(null);

                btnAddLagerstandort.Text = "Hinzufügen";

                feldWarengruppe.IgnoreRights = true;
                feldStandort.IgnoreRights = true;
            }
        }

        /// <summary>
        /// Sets the final tab order once all controls, including the code-built ones, exist: group,
        /// inventory number, location, target, warning, minimum, then the two buttons. Focus then
        /// goes to the group field.
        /// </summary>
        private void LagerstandorteVerwalten_Load(object sender, EventArgs e)
        {
            this.feldWarengruppe.TabIndex = 0;
            this.feldInventarnummer.TabIndex = 1;
            this.feldStandort.TabIndex = 2;
            this.feld_Sollmenge.TabIndex = 3;
            this.feld_Warnmenge.TabIndex = 4;
            this.feld_Mindestmenge.TabIndex = 5;
            this.btnAddLagerstandort.TabIndex = 6;
            this.btnCancel.TabIndex = 7;
            this.feldWarengruppe.Focus();
            this.feldWarengruppe.Select();
        }
    }
}
