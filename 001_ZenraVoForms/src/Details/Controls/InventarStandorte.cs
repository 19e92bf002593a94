/*
 * Lists where one inventory item's stock is held, covering both storage locations and personnel,
 * with a quantity per row, and opens dialogs to book goods receipt, raise or lower stock, print a
 * barcode or open the selected row's detail view. bindData passes the inventory ID to
 * bindListView, which calls getTBLStandorte to merge the location and personnel tables into
 * uniform Typ/ID/Menge rows and then fills the list. Each list item keeps its DataRow in Tag, and
 * every click handler reads the selection back from there. The handlers use the inventarid field
 * stored during binding, so bindData has to run before the toolbar is used. When a dialog closes
 * with OK, the list is rebuilt and BestandChanged is raised.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using ZenraVo.CTR.Classes;   
using ZenraVo.BLL;
using ZenraVo.CTR;
using ElnoNoIvContent.Contract;
using EvriRo.Contract;

namespace ZenraVo.Forms.Details.Controls
{
    public partial class InventarStandorte : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Raised after a receipt, increase or reduction dialog closes with OK, and also from the
        /// two quantity relay handlers further down.
        /// </summary>
        public event BestandChangedEventHandler BestandChanged;
        /// <summary>
        /// Forwards the receipt dialog's event unchanged, with this control as sender.
        /// </summary>
        public event WareneingangEventHandler Wareneingang;
        public event BestandErhoehtEventHandler BestandErhoeht;
        public event BestandVerringertEventHandler BestandVerringert;

        public event InventarDetailClosedEventHandler InventarDetailsClosed;

        public  delegate void BestandChangedEventHandler(object sender, System.EventArgs e);
        public  delegate void WareneingangEventHandler(object sender, Wareneingang.WareneingangEventArgs e);
        public  delegate void BestandErhoehtEventHandler(object sender, BestandErhoehen.BestanderhoehtEventArgs e);
        public  delegate void BestandVerringertEventHandler(object sender, BestandReduzieren.BestandVerringertEventArgs e);

        public delegate void InventarDetailClosedEventHandler(object sender, System.EventArgs e);

        /// <summary>
        /// Set only by bindListView. Every dialog opened from this control receives this ID, so it
        /// stays 0 until bindData has run.
        /// </summary>
        private int inventarid;
        /// <summary>
        /// Merged Typ/ID/Menge rows from the last bind. Each list item's Tag points at one of these
        /// rows.
        /// </summary>
        private DataTable tblStandorte = null;

        private PersonalResolver pr = new PersonalResolver(GlobalData.DB.DAL);

        /// <summary>
        /// Holds the sum of Menge over the rows shown after each bind. It is preset to 1 in single
        /// mode and overwritten by the two quantity relay handlers through Bestand.
        /// </summary>
        private decimal gesamtmenge = 0;
        public decimal Bestand
        {
            // Only stores the value. Nothing here rebuilds the list.
            get { return gesamtmenge; }
            set { gesamtmenge = value; }
        }
        
        /// <summary>
        /// When einzel is true, the total reads 1 before any data is bound. The image list is
        /// filled before binding so that the icon indices used in bindListView exist.
        /// </summary>
        public InventarStandorte(bool einzel)
		{
            InitializeComponent();

            bindImageList();
            if (einzel)
            {
                gesamtmenge = 1;
            }

            // Runs after InitializeComponent, so formatting and language changes reach controls
            // that already exist.
            GlobalData.Feldformat.Format(this);

            // Sprache implementieren
            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
		}

        public void bindData(int pInventarID)
        {
            bindListView(pInventarID);
        }

        /// <summary>
        /// The order sets the icon indices used by bindListView: 0 is the house for locations, 1 is
        /// male personnel, 2 is the lorry for containers and 3 is female personnel.
        /// </summary>
        private void bindImageList()
        {
            imageList1.Images.Add(Properties.Resources.f_house);
            imageList1.Images.Add(Properties.Resources.Mann.ToBitmap());
            imageList1.Images.Add(Properties.Resources.f_lorry);
            imageList1.Images.Add(Properties.Resources.Frau.ToBitmap());
        }

        /// <summary>
        /// binden des ListView
        /// </summary>
        private void bindListView(int pInventarID)
        {
            // Refreshes the global personnel and location caches before the lookups below, so rows
            // read from the database can resolve against them.
            GlobalData.refreshPersonal(false);
            GlobalData.refreshStandorte(false);

            inventarid = pInventarID;

            tblStandorte = getTBLStandorte(inventarid);            

            lvStandorte.Items.Clear();
            // The total is reset before the loop so that rebinding does not add to the old sum.
            // For example, rows with Menge 3 and 2 leave it at 5.
            gesamtmenge = 0;
            foreach (DataRow dr in tblStandorte.Rows)
            {
                bool sichtbar = true;

                ListViewItem lvi = new ListViewItem();
                if (dr["Typ"].ToString().Equals("P"))
                {
                    // If the ID cannot be parsed, TryParse leaves 0, and the lookup uses that
                    // value.
                    int personalid = 0;
                    int.TryParse(dr["ID"].ToString(), out personalid);

                    ZenraVo.BLL.Personal p = GlobalData.Personal[personalid];
                    // A person missing from the cache still gets a row with placeholder text and
                    // no icon, and its quantity still counts toward the total.
                    if (p == null)
                    {
                        lvi.Text = "unberechtigter Standort";
                    }
                    else
                    {
                        lvi.Text = p.ToString();
                        // Only the exact text "männlich" selects the male icon. Any other value,
                        // including an empty one, gets icon 3.
                        if (p.Geschlecht == "männlich")
                            lvi.ImageIndex = 1;
                        else
                            lvi.ImageIndex = 3;
                    }
                }
                else if (dr["Typ"].ToString().Equals("S") || dr["Typ"].ToString().Equals("M"))
                {
                    int standortid = 0;
                    int.TryParse(dr["ID"].ToString(), out standortid);

                    // Locations of type S and M are handled the same way here. Without the open
                    // right, the row shows placeholder text with the house icon and its quantity
                    // still counts.
                    if (!GlobalData.UserRights.hasObjectRight("ZenraVo.BLL.Standort", "open", standortid.ToString()))
                    {
                        lvi.Text = "unberechtigter Standort";
                        lvi.ImageIndex = 0;
                    }
                    else
                    {
                        // A location missing from the cache is hidden, so its quantity is left out
                        // of the total, and the warning panel is shown.
                        BLL.Standort s = GlobalData.Standorte[standortid];
                        if (s != null)
                        {
                            lvi.Text = s.BezeichnungKomplett;
                            if (s.IstContainer)
                                lvi.ImageIndex = 2;
                            else
                                lvi.ImageIndex = 0;
                        }
                        else 
                        {
                            sichtbar = false;
                            pnl_Warnung_Standorte.Visible = true;
                        }
                    }
                }
                
                // Only rows that are shown add to the total. Rows whose Typ is not P, S or M are
                // added too, with empty text.
                if (sichtbar)
                {
                    lvi.SubItems.Add(dr["Menge"].ToString());
                    // The Menge column is untyped, so the value is stored as a string and
                    // Convert.ToDecimal parses it using the current culture.
                    gesamtmenge += Convert.ToDecimal(dr["Menge"]);
                    lvi.Tag = dr;

                    lvStandorte.Items.Add(lvi);
                }
                else
                {
                    pnl_Warnung_Standorte.Visible = true;
                }
            }
        }

        private DataTable getTBLStandorte(int pInventarID)
        {
            // Columns added without a type become string columns, so IDs and quantities are
            // converted to text when rows are filled.
            DataTable tbl = new DataTable("TBL_INVENTAR_STANDORTE");
            tbl.Columns.Add("Typ");
            tbl.Columns.Add("ID");
            tbl.Columns.Add("Menge");

            InventarDB ibr = new InventarDB(GlobalData.DB.DAL, GlobalData.UserRights);
            // Location rows are added first and personnel rows after them, and the list keeps this
            // order.
            DataTable tblInventarStandorte = ibr.OBJEKTE_getInventarStandorte(pInventarID);
            DataTable tblInventarPersonal = GlobalData.DB.OBJEKTE_getInventarPersonal(pInventarID);

            foreach (DataRow dr in tblInventarStandorte.Rows)
            {
                DataRow r = tbl.NewRow();
                // StandortTyp carries the S or M code that the handlers below compare against.
                r["Typ"] = dr["StandortTyp"];
                r["ID"] = dr["StandortID"];

                r["Menge"] = dr["Menge"];

                tbl.Rows.Add(r);
            }

            foreach (DataRow dr in tblInventarPersonal.Rows)
            {
                DataRow r = tbl.NewRow();
                // Personnel rows get the fixed type P, which the display and click handlers use to
                // tell them apart from locations.
                r["Typ"] = "P";
                r["ID"] = dr["PersonalID"];

                r["Menge"] = dr["Menge"];

                tbl.Rows.Add(r);
            }
            
            return tbl;


        }



        #region "Eventhandling"

        private void tsbtnStandortveraenderung_Click(object sender, System.EventArgs e)
        {
            // Öffnen Formular für Standortveränderung
            Standortverteilung frm = new Standortverteilung();
            frm.ShowDialog();
        }

        private void tsbtnWareneingang_Click(object sender, System.EventArgs e)
        {
            // The wait form is shown first, and DoEvents lets it paint before the blocking
            // bindData call loads locations. It is closed again before the modal dialog opens.
            frmWait frm = new frmWait();
            frm.Show();
            frm.setMessage("Lade Standorte...");
            System.Windows.Forms.Application.DoEvents();

            Wareneingang frm2 = new Wareneingang();

            // Subscribes the relay handler so receipt events pass on to this control's
            // Wareneingang subscribers.
            frm2.Wareneingang_event += new Wareneingang.WareneingangDelegate(frmWareneingang_Wareneingang_event);
            frm2.bindData(inventarid, GlobalData.Standorte);

            frm2.StartPosition = FormStartPosition.Manual;
            // Places the dialog at the mouse pointer. The same is done for the stock dialogs.
            frm2.Location = Cursor.Position;

            frm.Close();

            // Any result other than OK leaves the list and the total unchanged.
            if (frm2.ShowDialog() == DialogResult.OK)
            {
                bindListView(inventarid);

                if (BestandChanged != null)
                    this.BestandChanged(this, new System.EventArgs());
            }
        }

        private void toolStripButtonNeuesDokument_Click(object sender, System.EventArgs e)
        {
        }

        private void toolStripButtonBestandErhoehen_Click(object sender, System.EventArgs e)
        {
        }

        public void frmWareneingang_Wareneingang_event(object sender, Wareneingang.WareneingangEventArgs e)
        {
            if (this.Wareneingang != null)
                this.Wareneingang(this, e);
        }

        /// <summary>
        /// Sets the total to the dialog's quantity, raises BestandChanged and then BestandErhoeht,
        /// and disables both stock buttons until the selection changes. If the dialog then closes
        /// with OK, bindListView recalculates the total from the rows.
        /// </summary>
        public void frmBestandErhoehen_bestanderhoeht_event(object sender, BestandErhoehen.BestanderhoehtEventArgs e)
        {
            this.Bestand = e.Menge;

            if (BestandChanged != null)
                this.BestandChanged(this, new System.EventArgs());

            if (this.BestandErhoeht != null)
                this.BestandErhoeht(this, e);

            tsbtnBestandErhoehen.Enabled = false;
            tsbtnBestandReduzieren.Enabled = false;
        }

        /// <summary>
        /// Does the same as the increase handler for reductions, raising BestandVerringert after
        /// BestandChanged.
        /// </summary>
        public void frmBestandVerringern_bestandVerringert_event(object sender, BestandReduzieren.BestandVerringertEventArgs e)
        {

            this.Bestand = e.Menge;

            if (BestandChanged != null)
                this.BestandChanged(this, new System.EventArgs());

            if (this.BestandVerringert != null)
                this.BestandVerringert(this, e);

            tsbtnBestandErhoehen.Enabled = false;
            tsbtnBestandReduzieren.Enabled = false;
        }

        /// <summary>
        /// Acts only on the first selected item. Type M opens the dialog in mobile-location mode,
        /// type S in normal location mode, and type P opens the personnel overload. Each receives
        /// the row's current quantity.
        /// </summary>
        private void tsbtnBestandErhoehen_Click(object sender, System.EventArgs e)
        {
            if (lvStandorte.SelectedIndices.Count > 0)
            {
                DataRow dr = (DataRow)lvStandorte.SelectedItems[0].Tag;

                string typ = dr["Typ"].ToString();

                if (typ.Equals("S") || typ.Equals("M"))
                {
                    // The ID is stored as text, so Convert.ToInt32 parses it back before the cache
                    // lookup.
                    BLL.Standort s = GlobalData.Standorte.Get(Convert.ToInt32(dr["ID"]));
                    decimal m = Convert.ToDecimal(dr["Menge"]);

                    // Mobiler Standort?
                    BestandErhoehen.TypEnum standorttyp = BestandErhoehen.TypEnum.Standort;
                    if (typ.Equals("M"))
                        standorttyp = BestandErhoehen.TypEnum.StandortMobil;

                    BestandErhoehen frm = new BestandErhoehen(inventarid, s, standorttyp, m);

                    frm.bestanderhoeht_event += new BestandErhoehen.bestanderhoehtDelegate(frmBestandErhoehen_bestanderhoeht_event);
                    frm.StartPosition = FormStartPosition.Manual;
                    frm.Location = Cursor.Position;
                    
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        bindListView(inventarid);

                        if (BestandChanged != null)
                            this.BestandChanged(this, new System.EventArgs());
                    }
                }
                else if (dr["Typ"].ToString().Equals("P"))
                {
                    // Personnel here are loaded through DBPersonal, not the cached
                    // GlobalData.Personal used when binding.
                    BLL.Personal p = GlobalData.DBPersonal.GetPersonal(Convert.ToInt32(dr["ID"]));
                    decimal m = Convert.ToDecimal(dr["Menge"]);

                    BestandErhoehen frm = new BestandErhoehen(inventarid, p, m);

                    frm.bestanderhoeht_event += new BestandErhoehen.bestanderhoehtDelegate(frmBestandErhoehen_bestanderhoeht_event);
                    frm.StartPosition = FormStartPosition.Manual;
                    frm.Location = Cursor.Position;

                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        bindListView(inventarid);

                        if (BestandChanged != null)
                            this.BestandChanged(this, new System.EventArgs());
                    }
                }
            }

        }

        /// <summary>
        /// Mirrors the increase handler, using BestandReduzieren and its relay handler.
        /// </summary>
        private void tsbtnBestandReduzieren_Click(object sender, System.EventArgs e)
        {
            if (lvStandorte.SelectedIndices.Count > 0)
            {
                DataRow dr = (DataRow)lvStandorte.SelectedItems[0].Tag;

                string typ = dr["Typ"].ToString();

                if (typ.Equals("S") || typ.Equals("M"))
                {
                    BLL.Standort s = GlobalData.Standorte.Get(Convert.ToInt32(dr["ID"]));
                    decimal m = Convert.ToDecimal(dr["Menge"]);

                    // Mobiler Standort?
                    BestandReduzieren.TypEnum standorttyp = BestandReduzieren.TypEnum.Standort;
                    if (typ.Equals("M"))
                        standorttyp = BestandReduzieren.TypEnum.StandortMobil;

                    BestandReduzieren frm = new BestandReduzieren(inventarid, s, standorttyp, m);

                    frm.bestandverringert_event += new BestandReduzieren.bestandverringertDelegate(frmBestandVerringern_bestandVerringert_event);

                    frm.StartPosition = FormStartPosition.Manual;
                    frm.Location = Cursor.Position;
                    
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        bindListView(inventarid);

                        if (BestandChanged != null)
                            this.BestandChanged(this, new System.EventArgs());
                    }
                }
                else if (dr["Typ"].ToString().Equals("P"))
                {
                    BLL.Personal p = GlobalData.DBPersonal.GetPersonal(Convert.ToInt32(dr["ID"]));
                    decimal m = Convert.ToDecimal(dr["Menge"]);

                    BestandReduzieren frm = new BestandReduzieren(inventarid, p, m);

                    frm.bestandverringert_event += new BestandReduzieren.bestandverringertDelegate(frmBestandVerringern_bestandVerringert_event);

                    frm.StartPosition = FormStartPosition.Manual;
                    frm.Location = Cursor.Position;
                    
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        bindListView(inventarid);

                        if (BestandChanged != null)
                            this.BestandChanged(this, new System.EventArgs());
                    }
                }
            }

        }


        /// <summary>
        /// Opens a barcode preview for the selected location or person, passing the globally
        /// configured printer name.
        /// </summary>
        private void standortbarcodeDruckenToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (lvStandorte.SelectedIndices.Count > 0)
            {
                DataRow dr = (DataRow)lvStandorte.SelectedItems[0].Tag;

                if (dr["Typ"].ToString().Equals("S") || dr["Typ"].ToString().Equals("M"))
                {
                    BLL.Standort s = GlobalData.Standorte.Get(Convert.ToInt32(dr["ID"]));

                    frmBarcodePreview frm = new frmBarcodePreview(GlobalData.PrinterName, s);
                    frm.ShowDialog();
                }

                else if (dr["Typ"].ToString().Equals("P"))
                {
                    BLL.Personal p = GlobalData.Personal.Get(Convert.ToInt32(dr["ID"]));

                    frmBarcodePreview frm = new frmBarcodePreview(GlobalData.PrinterName, p);
                    frm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Location rows are opened only for type S, not M. A container opens the details of the
        /// inventory held as its first entry, and an object location opens its object details.
        /// </summary>
        private void lvStandorte_DoubleClick(object sender, System.EventArgs e)
        {
            // Wenn auf einen Standort doppelt geklickt wird, wird der Standort geöffnet
            if (lvStandorte.SelectedIndices.Count > 0)
            {
                DataRow dr = (DataRow)lvStandorte.SelectedItems[0].Tag;

                if (dr["Typ"].ToString().Equals("S"))
                {
                    //ist es ein Standort oder ein Objekt?
                    BLL.Standort s = GlobalData.Standorte.Get(Convert.ToInt32(dr["ID"]));

                    if (s.IstContainer)
                    {
                        // Uses only the first container entry, so this expects at least one.
                        int inv = s.Container[0].InventarID;

                        GlobalData.createContent_InventarDetails(inv);
                    }
                    else if (s.IstObjekt)
                    {
                        ObjektDB o = new ObjektDB(GlobalData.DB.DAL);
                        BLL.Objekt t = o.GetObjekt(s, GlobalData.Standorte);

                        GlobalData.createContent_ObjektDetails(t.ID, true);
                    }

                }
                
                // Personnel details open through the IPersonal service taken from the service
                // container. Nothing happens if the person is not cached or no service is
                // registered.
                if (dr["Typ"].ToString().Equals("P"))
                {           
                    Personal p = GlobalData.Personal.Get(Convert.ToInt32(dr["ID"]));
                    if (p != null)
                    {
                        int personalid = p.ID;

                        // Die Lösung ist etwas unschön!! Aber da erstmal die Entkoppelung im Vordergrund steht..
                        
                        IPersonal psl = (IPersonal)GlobalData.ServiceContainer.GetService(typeof(IPersonal));

                        if (psl != null)
                            psl.NeuesPersonalDetail(personalid);
                    }
                }
            }
        }

        private void tsbtnClose_Click(object sender, System.EventArgs e)
        {
            if (this.InventarDetailsClosed != null)
                InventarDetailsClosed(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// While an S, M or P row is selected, increasing is always allowed, and reducing only when
        /// Menge is above 0. For example, Menge 0 disables reduction. With no selection, both
        /// buttons are disabled, and other types leave the buttons unchanged.
        /// </summary>
        private void lvStandorte_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (lvStandorte.SelectedIndices.Count > 0)
            {
                DataRow dr = (DataRow)lvStandorte.SelectedItems[0].Tag;

                if (dr["Typ"].ToString().Equals("S") || dr["Typ"].ToString().Equals("M"))
                {
                    decimal m = Convert.ToDecimal(dr["Menge"]);

                    if (m > 0)
                    {
                        tsbtnBestandErhoehen.Enabled = true;
                        tsbtnBestandReduzieren.Enabled = true;
                    }
                    else
                    {
                        tsbtnBestandErhoehen.Enabled = true;
                        tsbtnBestandReduzieren.Enabled = false;
                    }
                }
                else if (dr["Typ"].ToString().Equals("P"))
                {
                    decimal m = Convert.ToDecimal(dr["Menge"]);

                    if (m > 0)
                    {
                        tsbtnBestandErhoehen.Enabled = true;
                        tsbtnBestandReduzieren.Enabled = true;
                    }
                        
                    else
                    {
                        tsbtnBestandErhoehen.Enabled = true;
                        tsbtnBestandReduzieren.Enabled = false;
                    }

                }
            }
            else 
            {
                tsbtnBestandErhoehen.Enabled = false;
                tsbtnBestandReduzieren.Enabled = false;
            }
        }



        #endregion
    }
}
