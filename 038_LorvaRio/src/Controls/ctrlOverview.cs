/*
 * Shows a paged list of active inventory records in virtualTree1, filtered through
 * filterWarengruppen, which is docked to the left. Every full reload runs in the same order.
 * First, getInventar builds an InventarSearchParameter from the permitted Abteilungen,
 * Warengruppen and Kostenstellen and from the Standorte subtree of Global.StandortIDKleiderkammer.
 * It then fetches one page into dsData, rebinds viewData and stores the parameter in _cp.
 * GetPageCountValue then reuses _cp to query the total, and SetInventarCount updates the status
 * bar, the page label and the arrow buttons. The arrow buttons fetch only another page and keep
 * the last computed page count.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using LorvaRio.Properties;
using WeifenLuo.WinFormsUI.Docking;

namespace LorvaRio.Controls
{
    /// <summary>
    /// Übersicht aller Inventare
    /// </summary>
    public partial class ctrlOverview : UserControl
    {
        #region Konstruktoren
        /// <summary>
        /// Builds the designer controls and creates filterWarengruppen and viewData here rather
        /// than in Load. createDockingFilters hosts the filter, and getInventar assigns
        /// viewData.Table, so both objects must exist before those run.
        /// </summary>
        public ctrlOverview()
        {
            InitializeComponent();
            filterWarengruppen = new ZenraVo.CTR.Filter.FilterWarengruppen();
            filterWarengruppen.IgnoreRights = true;

            tslblHeader.Text = Global.InventarName;

            viewData = new DataView();
        }
        #endregion

        #region Eventhandler
        /// <summary>
        /// Runs the first load. It fills status data, binds the filter, docks the panes, loads page
        /// 1, counts, sets the tree columns and binds the tree. It subscribes to group selection
        /// only at the end, so selection events raised while BindData runs do not reach the reload
        /// handler.
        /// </summary>
        private void ctrlOverview_Load(object sender, EventArgs e)
        {
            // ------------------------------
            // Statusanzeige initialisieren
            // ------------------------------
            statusStrip1.Items[0].Text = DateTime.Now.ToLongDateString();

            ZenraVo.BLL.InventarDB invDB = new ZenraVo.BLL.InventarDB(Global.DAL, Global.UserRights);

            // Status der Inventare
            Dictionary<string, ZenraVo.BLL.InventarStatus> ds = invDB.getInventarStatus();

            // Copies each status from the dictionary into the tree's Inventarstatus collection,
            // keyed by the status ID.
            foreach (ZenraVo.BLL.InventarStatus row in ds.Values)
            {
                this.virtualTree1.Inventarstatus.Add(row.ID, row);
            }

            virtualTreeBuilder = new ZenraVo.CTR.VirtualTreeBuilderInventar(Global.Host.DAL, "Inventarnummer");
            ZenraVo.BLL.BenutzerDB bDB = new ZenraVo.BLL.BenutzerDB(Global.Host.DAL);
            filterWarengruppen.BindData(Global.Host.DAL, Global.Host.Warengruppen.ByAttributes(Global.usedAttributes),
                Global.Host.UserRights, bDB.GetBenutzer(Global.Host.BenutzerID));
            createDockingFilters();

            tsbtnPagingLeft.Enabled = false;

            // getInventar must run before GetPageCountValue, because the count query reads the
            // parameter that getInventar stores in _cp.
            getInventar(Global.PagingSize, 1);
            GetPageCountValue();

            // A failure in SetColumns is wrapped at level Fehler, with the sender attached when
            // present, and handed to the handler. Loading then continues, so the tree is still
            // bound to viewData.
            try
            {
                virtualTreeBuilder.SetColumns(virtualTree1, null, ZenraVo.CTR.VirtualTreeBuilderInventar.Sicht.Column, Global.Host.UserRights);
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa hdiex = new GarbeRa.GarbeRa
                    (ex.Message, GarbeRa.GarbeRaLevel.Fehler, ex);
                if(sender != null) hdiex.Data.Add("sender", sender);
                new GarbeRa.GarbeRaHandler().Handle(hdiex);
            }

            virtualTree1.DataSource = viewData;

            filterWarengruppen.WarengruppeSelected += new ZenraVo.CTR.Filter.FilterWarengruppen.WarengruppeSelectedEventHandler(filterWarengruppen_WarengruppeSelected);
        }

        /// <summary>
        /// A change of group selection restarts at page 1, because the old page index may not exist
        /// in the newly filtered result.
        /// </summary>
        void filterWarengruppen_WarengruppeSelected(object sender, EventArgs e)
        {
            currentInventarPageIndex = 1;
            getInventar(Global.PagingSize, 1);
            GetPageCountValue();
        }
        #endregion

        #region öffentliche Funktionen

        /// <summary>
        /// Called from outside the control. It resets to page 1 and reloads and recounts, in the
        /// same order as a refresh.
        /// </summary>
        public void KKStandortChanged()
        {
            currentInventarPageIndex = 1;
            getInventar(Global.PagingSize, 1);
            GetPageCountValue();
        }
        #endregion

        #region Schlüsselverwaltung
        /// <summary>
        /// Fetches one page, numbered from 1, of grouped, active inventory sorted by ID ascending.
        /// The result replaces viewData.Table and the search parameter is kept in _cp.
        /// </summary>
        private void getInventar(int pPageSize, int pPageIndex)
        {
            string orderColumn = "ID";
            string direction = "ASC";
            string abteilung = Global.Abteilungen.ValuesBerechtigt(Global.Host.UserRights).GetCSV();
            string warengruppe = null;

            // With a selection, the CSV comes from the selected groups and is then narrowed by
            // WarengruppenNurAufSelektionBeschraenken. Without one, it holds all permitted groups
            // that match Global.usedAttributes.
            if (filterWarengruppen.SelectedWarengruppen != null && filterWarengruppen.SelectedWarengruppen.Count > 0)
            {
                warengruppe = filterWarengruppen.SelectedWarengruppen.ByAttributes(Global.usedAttributes).GetCSV();
                warengruppe = WarengruppenNurAufSelektionBeschraenken(warengruppe);
            }
            else
                warengruppe = Global.Warengruppen.ValuesBerechtigt(Global.Host.UserRights).ByAttributes(Global.usedAttributes).GetCSV();

            string kostenstelle = Global.Kostenstellen.ValuesBerechtigt(Global.Host.UserRights).GetCSV();

            string standorte = "";
            ZenraVo.BLL.StandortDictionary sd = new ZenraVo.BLL.StandortDictionary();
            // Standorte are filled only when the Kleiderkammer location exists. The CSV then holds
            // its permitted descendants plus the location itself. Otherwise standorte stays empty.
            if (Global.Standorte.Contains(Global.StandortIDKleiderkammer))
            {
                sd = Global.Standorte[Global.StandortIDKleiderkammer].ChildsRekursiv.Values_Berechtigt(Global.UserRights);
                sd.Add(Global.StandortIDKleiderkammer, Global.Standorte[Global.StandortIDKleiderkammer]);

                standorte = sd.GetCSV();
            }

            ZenraVo.BLL.InventarDB inventarDB = new ZenraVo.BLL.InventarDB(Global.Host.DAL, Global.Host.UserRights);

            ZenraVo.BLL.InventarSearchParameter cp = new ZenraVo.BLL.InventarSearchParameter();
            cp.GruppierteDaten = true;
            cp.PageSize = pPageSize;
            cp.CurrentPage = pPageIndex;
            cp.OrderByCol = orderColumn;
            cp.OrderDirection = direction;
            cp.StandorteCSValues = standorte;
            cp.UserSelectedStandorte = false;
            cp.UserSelectedPersonal = false;
            cp.AbteilungenCSValues = abteilung;
            cp.WarengruppenCSValues = warengruppe;
            cp.KostenstellenCSValues = kostenstelle;
            cp.UserSelectedKostenstelle = false;
            cp.SelectedStatus = null;
            cp.SearchText = null;
            cp.NurAktiveInventare = true;
            cp.DynamicFeldDefinitionsSelect = null;
            cp.SearchDynamicFields = new List<ZenraVo.BLL.DynamicSearchParameter>();

            // With no Standorte, no query is made. A DataSet with one empty table is bound
            // instead, so the tree shows no rows and dsData.Tables[0] still exists.
            if (standorte.Length > 0)
            {
                dsData = inventarDB.GetInventarPaged(cp, Global.BenutzerID);
            }
            else
            {
                dsData = new DataSet();
                dsData.Tables.Add(new DataTable("TBL_INVENTAR_STANDORTE"));
            }

            _cp = cp;
            viewData.Table = dsData.Tables[0];
        }

        /// <summary>
        /// Keeps only the CSV entries whose text equals the ID of a selected group. Input order and
        /// duplicates are preserved. Example: "3,7,9" with selected IDs 7 and 3 builds "3,7,", and
        /// the trailing comma is then cut to give "3,7". If nothing matches, the result is an empty
        /// string.
        /// </summary>
        private string WarengruppenNurAufSelektionBeschraenken(string warengruppen)
        {
            string output = string.Empty;

            string[] inWarengruppen = warengruppen.Split(new char[] { ',' });

            for (int i = 0; i < inWarengruppen.Length; i++)                           // alle Warengruppen Globalen durchlaufen
            {
                for (int j = 0; j < filterWarengruppen.SelectedWarengruppen.Count; j++)       // alle WarengruppenFilter durchlaufen
                {
                    // Null entries in ValuesSorted are skipped. The break stops after the first
                    // match, so each input entry is added at most once per pass.
                    if (filterWarengruppen.SelectedWarengruppen.ValuesSorted[j] != null &&
                        filterWarengruppen.SelectedWarengruppen.ValuesSorted[j].ID.ToString() == inWarengruppen[i]) // wenn Warengruppe im Filter
                    {
                        output += string.Format("{0},", inWarengruppen[i]);
                        break;
                    }
                }
            }

            if (output.Length > 0)
                output = output.Remove(output.Length - 1);

            return output;
        }

        /// <summary>
        /// Counts all matching records for the filters stored in _cp. It returns the count and
        /// hands it to SetInventarCount for display. Sort, status and dynamic-field filters are
        /// passed as fixed values here, not taken from _cp.
        /// </summary>
        private int GetPageCountValue()
        {
            ZenraVo.BLL.InventarSearchParameter cp = _cp;
            int count = 0;
            ZenraVo.BLL.InventarDB invDB = new ZenraVo.BLL.InventarDB(Global.Host.DAL, Global.Host.UserRights);
            count = invDB.GetInventarCount(cp.GruppierteDaten, "Inventarnummer", "ASC", cp.StandorteCSValues,
                cp.UserSelectedStandorte, cp.PersonalCSValues, cp.UserSelectedPersonal, cp.AbteilungenCSValues, cp.WarengruppenCSValues,
                cp.KostenstellenCSValues, cp.UserSelectedKostenstelle, (string)null, cp.SearchText, false, false, (Dictionary<int, string>)null,
                new List<ZenraVo.BLL.SelectedSearchParameter>(), new List<ZenraVo.BLL.DynamicSearchParameter>(), Global.BenutzerID);

            SetInventarCount(count);

            return count;
        }

        /// <summary>
        /// Stores the total and updates the count label, the page label and both arrow buttons.
        /// Each update is marshalled through Invoke when called off the UI thread and the control
        /// is not being disposed.
        /// </summary>
        private void SetInventarCount(int pCount)
        {
            inventarCount = pCount;
            if (!Disposing && !IsDisposed && InvokeRequired)
            {
                Invoke(new MethodInvoker(delegate
                {
                    statusStrip1.Items[1].Text = Global.ResourceManagerService.Get(Global.CodeKey).GetString
                      ("Autogen54", Global.Host.CultureInfo) + inventarCount;
                }));
            }
            else

                if (statusStrip1.Items.Count > 0)
                    statusStrip1.Items[1].Text = Global.ResourceManagerService.Get(Global.CodeKey).GetString
                      ("Autogen54", Global.Host.CultureInfo) + inventarCount;

            // Rounds up to whole pages, using Global.PagingSize as the divisor. Example: 45
            // records at size 20 gives 45/20 = 2, and the remainder of 5 adds one page, so there
            // are 3. 0 records gives 0 pages and the label "1 / 0".
            inventarPages = inventarCount / Global.PagingSize;
            if ((inventarCount % Global.PagingSize) > 0)
                inventarPages += 1;

            string pagingText = currentInventarPageIndex + " / " + inventarPages;

            if (!Disposing && !IsDisposed && InvokeRequired)
            {
                Invoke(new MethodInvoker(delegate
                {
                    tslblPaging.Text = pagingText;
                }));
            }
            else

                tslblPaging.Text = pagingText;

            // Next is enabled only below the last page, and previous only above page 1. With 0
            // pages both are disabled on page 1.
            if (currentInventarPageIndex < inventarPages)
            {
                if (!Disposing && !IsDisposed && InvokeRequired)
                    Invoke(new MethodInvoker(delegate
                    {
                        tsbtnPagingRight.Enabled = true;
                    }));
                else
                    tsbtnPagingRight.Enabled = true;
            }
            else
            {
                if (!Disposing && !IsDisposed && InvokeRequired)
                    Invoke(new MethodInvoker(delegate
                    {
                        tsbtnPagingRight.Enabled = false;
                    }));
                else
                    tsbtnPagingRight.Enabled = false;
            }

            if (currentInventarPageIndex > 1)
            {
                if (!Disposing && !IsDisposed && InvokeRequired)
                    Invoke(new MethodInvoker(delegate
                    {
                        tsbtnPagingLeft.Enabled = true;
                    }));
                else
                    tsbtnPagingLeft.Enabled = true;
            }
            else
            {
                if (!Disposing && !IsDisposed && InvokeRequired)
                    Invoke(new MethodInvoker(delegate
                    {
                        tsbtnPagingLeft.Enabled = false;
                    }));
                else
                    tsbtnPagingLeft.Enabled = false;
            }
        }

        #endregion

        /// <summary>
        /// Puts filterWarengruppen into a left-docked pane that cannot be moved or closed. It then
        /// moves virtualTree1 from the control into a document pane, where it fills the space. Both
        /// panes are shown in dockPanel1.
        /// </summary>
        private void createDockingFilters()
        {
            dcWarengruppen = new DockContent();
            dcWarengruppen.Controls.Add(filterWarengruppen);
            dcWarengruppen.DockAreas = DockAreas.DockLeft;
            dcWarengruppen.AllowEndUserDocking = false;
            dcWarengruppen.TabText = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen55", Global.Host.CultureInfo);
            dcWarengruppen.Icon = global::System.Drawing.Icon.FromHandle(global::LorvaRio.Properties.Resources.f_chart_organisation.GetHicon());
            dcWarengruppen.Show(dockPanel1, DockState.DockLeft);
            dcWarengruppen.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dcWarengruppen.CloseButton = false;
            filterWarengruppen.Dock = DockStyle.Fill;
            dcWarengruppen.Activate();

            DockContent dcInventar = new DockContent();
            dcInventar.Controls.Add(virtualTree1);
            dcInventar.DockAreas = DockAreas.Document;
            virtualTree1.Dock = DockStyle.Fill;
            dcInventar.AllowEndUserDocking = false;
            dcInventar.Show(dockPanel1, DockState.Document);
        }

        #region ToolStrip
        /// <summary>
        /// Reloads from page 1 with the current filters and recounts.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            currentInventarPageIndex = 1;
            getInventar(Global.PagingSize, 1);
            GetPageCountValue();
        }

        #region Paging
        /// <summary>
        /// Shared by all four page-size menu items. It relies on the clicked item's text being an
        /// integer. Clicking the current size does nothing. Otherwise it checks only the clicked
        /// item, shows the new size on the dropdown, and stores it in Global.PagingSize before
        /// reloading, because both fetching and the page calculation read that value.
        /// </summary>
        private void _tsbtnPagingSize_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmiBtd = (ToolStripMenuItem)sender;

            if (Convert.ToInt32(tsmiBtd.Text) != Global.PagingSize)
            {
                currentInventarPageIndex = 1;

                // Casts every dropdown entry to ToolStripMenuItem. All four entries are menu
                // items.
                foreach (ToolStripMenuItem item in tsbtnPagingSize.DropDownItems)
                {
                    if (item.Equals(tsmiBtd))
                        item.Checked = true;
                    else item.Checked = false;
                }

                tsbtnPagingSize.Text = Global.ResourceManagerService.Get(Global.CodeKey).GetString
                    ("Autogen56", Global.Host.CultureInfo) + tsmiBtd.Text;

                Global.PagingSize = Convert.ToInt32(tsmiBtd.Text);
                getInventar(Global.PagingSize, 1);
                GetPageCountValue();
            }
        }

        /// <summary>
        /// Moves one page forward without recounting, so inventarPages keeps the value from the
        /// last count. Example: with 3 pages on page 2, it moves to page 3, shows "3 / 3", disables
        /// next and enables previous.
        /// </summary>
        private void tsbtnPagingRight_Click(object sender, EventArgs e)
        {
            if (currentInventarPageIndex < inventarPages)
            {
                currentInventarPageIndex += 1;
                // Both buttons are disabled first and then re-enabled according to the new
                // position before the page is fetched.
                tsbtnPagingRight.Enabled = false;
                tsbtnPagingLeft.Enabled = false;
                tslblPaging.Text = currentInventarPageIndex + " / " + inventarPages;

                if (currentInventarPageIndex < inventarPages)
                {
                    tsbtnPagingRight.Enabled = true;
                }
                else
                {
                    tsbtnPagingRight.Enabled = false;
                }

                if (currentInventarPageIndex > 1)
                {
                    tsbtnPagingLeft.Enabled = true;
                }
                else
                {
                    tsbtnPagingLeft.Enabled = false;
                }

                getInventar(Global.PagingSize, currentInventarPageIndex);
            }
        }

        /// <summary>
        /// Moves one page back without recounting. Previous stays disabled when the new page is 1,
        /// because the disable before it is not undone. Example: with 3 pages on page 2, it moves
        /// to page 1, shows "1 / 3" and enables next.
        /// </summary>
        private void tsbtnPagingLeft_Click(object sender, EventArgs e)
        {
            if (currentInventarPageIndex > 1)
            {
                currentInventarPageIndex -= 1;
                tsbtnPagingRight.Enabled = false;
                tsbtnPagingLeft.Enabled = false;
                tslblPaging.Text = currentInventarPageIndex + " / " + inventarPages;

                if (currentInventarPageIndex < inventarPages)
                    tsbtnPagingRight.Enabled = true;
                else
                    tsbtnPagingRight.Enabled = false;

                if (currentInventarPageIndex > 1)
                    tsbtnPagingLeft.Enabled = true;

                getInventar(Global.PagingSize, currentInventarPageIndex);
            }
        }
        #endregion
        #endregion
    }
}
