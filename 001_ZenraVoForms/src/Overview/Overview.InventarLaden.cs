/*
 * Builds the inventory overview's docked filter panels and loads one page of inventory rows at a
 * time in the background. When a filter panel becomes visible it runs its toolbar handler, and
 * fillListViewInventar cancels any busy loader, registers a new BackgroundWorker in
 * bgwInventarList and starts it with the view parameters. The worker turns the filter controls
 * into an InventarSearchParameter (or calls the stock-quantity queries), fetches the page and
 * reports the total through SetInventarCount, which updates the status strip, page label and
 * paging buttons on the UI thread. The completion handler stores the DataSet in dsInventar and
 * rebinds viewInventar, and InventarChanged_Wareneingang later looks rows up in that same
 * dsInventar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.Common;
using System.Drawing;
using System.Diagnostics;
using System.Threading;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Net.Mail;
using ZenraVo.Settings;
using HuDREPORTS;
using HuDIvRessourceManager.Contract;
using ZenraVo.CTR;
using ZenraVo.Database;
using GarbeRa;
using ZenraVo.BLL;
using ZenraVo.BLL;
using Infralution.Controls.VirtualTree;
using ZenraVo.CTR;
using System.Xml.Linq;
using System.Data;


using ZenraVo.ITF;
using ZenraVo.CTR.Sprache;
using System.Collections.Generic;
using ZenraVo.BLL;
using ZenraVo.CTR;
using ZenraVo.Properties;
using ElnoNoIvContent.Contract;

using ZenraVo.ICO;
using ZenraVo.Forms;
using ZenraVo.Forms.Details;
using WeifenLuo.WinFormsUI.Docking;
using static ZenraVo.Forms.Details.Controls.Wareneingang;
using ZenraVo.ITF;

namespace ZenraVo.Forms.Overview
{
    public partial class Overview : DockContent, IContentNotifier
    {
        /// <summary>
        /// Wraps each filter control in its own DockContent, docked left, with end-user docking and
        /// the close button turned off and its tab title read from the resource manager in the
        /// current culture. The Personal panel is only created when the user holds the showPersonal
        /// right. Finally panelMain is hosted as document content that fills the centre of
        /// dockPanel1.
        /// </summary>
        private void createDockingFilters()
        {
            dcAbteilungen = new DockContent();
            dcAbteilungen.Controls.Add(this.filterAbteilungen1);
            dcAbteilungen.DockAreas = DockAreas.DockLeft;
            dcAbteilungen.AllowEndUserDocking = false;
            dcAbteilungen.TabText = GlobalData.ResourceManager.GetString("Abteilungen", GlobalData.CultureInfo);
            // DockContent.Icon takes an Icon, so the bitmap resource is converted through its
            // HICON handle; the Personal panel below assigns Resources.Mann directly instead.
            dcAbteilungen.Icon = Icon.FromHandle(Resources.f_folder.GetHicon());
            dcAbteilungen.Show(dockPanel1, DockState.DockLeft);
            // The font size is given as a float literal, so it does not depend on the current
            // culture.
            dcAbteilungen.Font = new Font("Microsoft Sans Serif", 8.25F);
            // The handler is attached after Show, so a VisibleChanged raised by this first Show is
            // not handled; later visibility changes, such as switching to this tab, are.
            dcAbteilungen.VisibleChanged += new EventHandler(dcAbteilungen_VisibleChanged);
            dcAbteilungen.CloseButton = false;

            dcWarengruppen = new DockContent();
            dcWarengruppen.Controls.Add(this.filterWarengruppen1);
            dcWarengruppen.DockAreas = DockAreas.DockLeft;
            dcWarengruppen.AllowEndUserDocking = false;
            dcWarengruppen.TabText = GlobalData.ResourceManager.GetString("Warengruppen", GlobalData.CultureInfo);
            dcWarengruppen.Icon = Icon.FromHandle(Resources.f_chart_organisation.GetHicon());
            dcWarengruppen.Show(dockPanel1, DockState.DockLeft);
            dcWarengruppen.Font = new Font("Microsoft Sans Serif", 8.25F);
            dcWarengruppen.VisibleChanged += new EventHandler(dcWarengruppen_VisibleChanged);
            dcWarengruppen.CloseButton = false;

            dcKostenstellen = new DockContent();
            dcKostenstellen.Controls.Add(this.filterKostenstellen1);
            dcKostenstellen.DockAreas = DockAreas.DockLeft;
            dcKostenstellen.AllowEndUserDocking = false;
            dcKostenstellen.TabText = GlobalData.ResourceManager.GetString("Kostenstellen", GlobalData.CultureInfo);
            dcKostenstellen.Icon = Icon.FromHandle(Resources.f_money.GetHicon());
            dcKostenstellen.Show(dockPanel1, DockState.DockLeft);
            dcKostenstellen.Font = new Font("Microsoft Sans Serif", 8.25F);
            dcKostenstellen.VisibleChanged += new EventHandler(dcKostenstellen_VisibleChanged);
            dcKostenstellen.CloseButton = false;

            dcStandorte = new DockContent();
            dcStandorte.Controls.Add(this.filterStandorte1);
            dcStandorte.DockAreas = DockAreas.DockLeft;
            dcStandorte.AllowEndUserDocking = false;
            dcStandorte.TabText = GlobalData.ResourceManager.GetString("Standorte", GlobalData.CultureInfo);
            dcStandorte.Icon = Icon.FromHandle(Resources.f_house.GetHicon());
            dcStandorte.Show(dockPanel1, DockState.DockLeft);
            dcStandorte.Font = new Font("Microsoft Sans Serif", 8.25F);
            dcStandorte.VisibleChanged += new EventHandler(dcStandorte_VisibleChanged);
            dcStandorte.CloseButton = false;

            // Without the right, filterPersonal1 is not placed in any panel, but
            // BuildSearchParameterObject still reads its SelectedPersonal.
            if (GlobalData.UserRights.hasObjectRight("Function", "open", "showPersonal"))
            {
                dcPersonal = new DockContent();
                dcPersonal.Controls.Add(this.filterPersonal1);
                dcPersonal.DockAreas = DockAreas.DockLeft;
                dcPersonal.AllowEndUserDocking = false;
                dcPersonal.TabText = GlobalData.ResourceManager.GetString("Personal", GlobalData.CultureInfo);
                dcPersonal.Icon = Resources.Mann;
                dcPersonal.Show(dockPanel1, DockState.DockLeft);
                dcPersonal.Font = new Font("Microsoft Sans Serif", 8.25F);
                dcPersonal.VisibleChanged += new EventHandler(dcPersonal_VisibleChanged);
                dcPersonal.CloseButton = false;
            }

            dcStatus = new DockContent();
            dcStatus.Controls.Add(filterStatus);
            dcStatus.DockAreas = DockAreas.DockLeft;
            dcStatus.AllowEndUserDocking = false;
            dcStatus.TabText = GlobalData.ResourceManager.GetString("Status", GlobalData.CultureInfo);
            dcStatus.Icon = Icon.FromHandle(Resources.flag_green_16.GetHicon());
            dcStatus.Show(dockPanel1, DockState.DockLeft);
            dcStatus.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.dcStatus.VisibleChanged += new EventHandler(dcStatus_VisibleChanged);
            dcStatus.CloseButton = false;

            // Selects the Abteilungen panel among the left-docked panels once all of them have
            // been shown.
            dcAbteilungen.Activate();

            // The main list panel becomes a document that cannot be moved by the user; Dock = Fill
            // lets it take the whole document area.
            DockContent formContent = new DockContent();
            formContent.Controls.Add(this.panelMain);
            formContent.DockAreas = DockAreas.Document;
            panelMain.Dock = DockStyle.Fill;
            formContent.AllowEndUserDocking = false;
            formContent.Show(dockPanel1, DockState.Document);
        }

        /// <summary>
        /// VisibleChanged fires on both show and hide; only the change to visible runs the matching
        /// toolbar handler, so opening this tab acts like pressing the Personal filter button. The
        /// sender is always the panel this handler was attached to in createDockingFilters.
        /// </summary>
        void dcPersonal_VisibleChanged(object sender, EventArgs e)
        {
            DockContent m = sender as DockContent;
            if (m.Visible) { tsbtnFilterPersonal_Click(sender, e); }
        }

        /// <summary>
        /// Same pattern as the Personal panel: becoming visible runs the Standort filter button
        /// handler.
        /// </summary>
        void dcStandorte_VisibleChanged(object sender, EventArgs e)
        {
            DockContent m = sender as DockContent;
            if (m.Visible) { tsbtnFilterStandort_Click(sender, e); }
        }

        /// <summary>
        /// Becoming visible runs the Kostenstelle filter button handler; hiding does nothing.
        /// </summary>
        void dcKostenstellen_VisibleChanged(object sender, EventArgs e)
        {
            DockContent m = (DockContent)sender;
            if (m.Visible) { tsbtnFilterKostenstelle_Click(sender, e); }
        }

        /// <summary>
        /// Becoming visible runs the Warengruppe filter button handler; hiding does nothing.
        /// </summary>
        void dcWarengruppen_VisibleChanged(object sender, EventArgs e)
        {
            DockContent m = (DockContent)sender;
            if (m.Visible) { tsbtnFilterWarengruppe_Click(sender, e); }
        }

        /// <summary>
        /// Becoming visible runs the Abteilung filter button handler; hiding does nothing.
        /// </summary>
        void dcAbteilungen_VisibleChanged(object sender, EventArgs e)
        {
            DockContent m = (DockContent)sender;
            if (m.Visible) { tsbtnFilterAbteilung_Click(sender, e); }
        }        

        /// <summary>
        /// Becoming visible runs the inventory status button handler; hiding does nothing.
        /// </summary>
        void dcStatus_VisibleChanged(object sender, EventArgs e)
        {
            DockContent m = (DockContent)sender;
            if (m.Visible) { tsBtn_InventarStatus_Click(sender, e); }
        }   

        /// <summary>
        /// Every request gets a fresh worker rather than reusing one. Older workers are only asked
        /// to cancel: CancelAsync sets CancellationPending, the old DoWork still finishes its
        /// query, and then it marks itself cancelled so its result is never shown. The new worker
        /// is added under the same lock that the completion handler uses to remove finished
        /// workers.
        /// </summary>
        private void fillListViewInventar(FillListViewParameter pParams)
        {
            // create a new Backbroundworker for this search
            BackgroundWorker bgwInv = new BackgroundWorker();
            bgwInv.WorkerSupportsCancellation = true;
            bgwInv.DoWork += new DoWorkEventHandler(bgwGetInventar_DoWork);
            bgwInv.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwGetInventar_RunWorkerCompleted);

            // Now cancel all pending workers
            foreach (BackgroundWorker cancelWorker in bgwInventarList)
            {
                if (cancelWorker.IsBusy)
                {
                    // We have to check this. as the DoWork was not started, an cancel would not stop the worker
                    cancelWorker.CancelAsync();
                }
            }

            lock (bgwInventarList)
            {
                bgwInventarList.Add(bgwInv);
            }

            // clean the old dataset before displaying again - So remove old informations form the screen
            if (viewInventar != null) { viewInventar.Table = null; }

            clsSprache.changeLanguage(this);

            // The tree is bound to viewInventar only once; later loads swap viewInventar.Table in
            // setInventarData, so the tree keeps the same view object.
            if (virtualTree1.DataSource == null) { virtualTree1.DataSource = viewInventar; }

            // pParams becomes e.Argument and is read back as a FillListViewParameter in
            // bgwGetInventar_DoWork.
            bgwInv.RunWorkerAsync(pParams);
        }

        /// <summary>
        /// Gathers paging, sort order, quick-search text, extended-search fields, dynamic columns
        /// and one CSV per filter into the object passed to GetInventarPaged. For Standorte,
        /// Abteilungen, Warengruppen and Kostenstellen, an empty selection is replaced by every
        /// value the user's rights allow, so the query is always limited to permitted values; the
        /// UserSelected flags tell the query which of the two cases applies.
        /// </summary>
        private InventarSearchParameter BuildSearchParameterObject(Boolean gruppierteDaten, FillListViewParameter pFillListViewParams)
        {
            InventarSearchParameter searchParams = new InventarSearchParameter();
            searchParams.GruppierteDaten = gruppierteDaten;

            List<DynamicSearchParameter> internalList = new List<DynamicSearchParameter>();
            // Extended-search fields are only sent while the toolbar toggle is checked; otherwise
            // the list is empty even if the parameter object carries entries, and a null list also
            // becomes empty.
            if (TsbtnErweitertesuche.Checked)
            {
                if (pFillListViewParams.Erweitertesuchparameter == null) { internalList = new List<DynamicSearchParameter>(); }
                else { internalList = pFillListViewParams.Erweitertesuchparameter; }
            }

            searchParams.SearchDynamicFields = internalList;
            searchParams.SelectedSearchParams = pFillListViewParams.SelectedSuchparameter;

            searchParams.CurrentPage = pFillListViewParams.PageIndex;
            searchParams.PageSize = GlobalData.PagingSizeInventar;
            searchParams.NurAktiveInventare = pFillListViewParams.ActiveOnly;
            searchParams.Show0MengenInventare = pFillListViewParams.Show0MengenInventare;
            searchParams.OrderByCol = pFillListViewParams.OrderBy;
            searchParams.OrderDirection = pFillListViewParams.OrderByDirection;

            // Text in der Schnellsuche
            if (pFillListViewParams.Bezeichnung != null && pFillListViewParams.Bezeichnung.Trim().Length > 0)
            {
                // A quick-search text containing a single quote, for example O'Neil, is replaced
                // by an empty string, so the search runs without text. The change is written back
                // into pFillListViewParams, so the caller's object keeps the empty text as well.
                if (pFillListViewParams.Bezeichnung.Contains("'"))
                {
                    pFillListViewParams.Bezeichnung = string.Empty;
                }
            }

            searchParams.SearchText = pFillListViewParams.Bezeichnung;

            //########### Process Filter Data

            StandortDictionary selectedStandorte = new StandortDictionary();
            // The location filter offers one selected Standort, so this dictionary holds at most
            // one entry.
            if (filterStandorte1.SelectedStandort != null)
            {
                selectedStandorte.Add(filterStandorte1.SelectedStandort.ID, filterStandorte1.SelectedStandort);
            }

            PersonalDictionary selectedPersonal = new PersonalDictionary();
            if(filterPersonal1.SelectedPersonal != null)
            {
                selectedPersonal.Add(filterPersonal1.SelectedPersonal.ID, filterPersonal1.SelectedPersonal);
            }

            // Add dynamic fields
            Dictionary<int, string> dynamicFieldSelectColumns = new Dictionary<int, string>();
            // Columns whose DataField holds a semicolon are dynamic fields keyed by the number
            // before the first semicolon. For example, a DataField "7;x" adds key 7 with the value
            // "7;x". A non-numeric first part is skipped, and a second column with the same number
            // keeps the first entry.
            foreach (Column col in virtualTree1.Columns)
            {
                if (col.DataField.Contains(";") && col.DataField.Length > 1)
                {
                    string colDefinition = col.DataField;
                    string[] defParams = colDefinition.Split(';');

                    if (defParams.Length > 0)
                    {
                        int parsedFeldID = 0;
                        if (int.TryParse(defParams[0], out parsedFeldID))
                        {
                            // for better performance the definitionsID and the whole definition string is gathered here, to save one parse operation in the stored procedure
                            if (!dynamicFieldSelectColumns.ContainsKey(parsedFeldID))
                            {
                                dynamicFieldSelectColumns.Add(parsedFeldID, colDefinition);
                            }
                        }
                    }
                }
            }

            searchParams.DynamicFeldDefinitionsSelect = dynamicFieldSelectColumns;

            // Standorte
            bool userSelectedStandorte = false;
            bool userSelectedPersonal = false;
            bool userSelectedKostenstelle = false;

            string standorteCSV = null;
            // With a Standort selected, its CSV is extended by the Standorte that
            // getStandorteBerechtigt returns for that Standort, each appended with a leading
            // comma. For example, allowed values "8" and "9" add ",8,9" after the selected CSV.
            if (selectedStandorte != null && selectedStandorte.Count > 0)
            {
                standorteCSV = selectedStandorte.GetCSV();

                // Check also for missing standorte - to just start with an root standort
                List<string> allowedStandorte = new List<string>();
                // NEW Filter        
                if (getInventarStandortTypen().Count > 0) { allowedStandorte = GlobalData.DB.getStandorteBerechtigt(filterStandorte1.SelectedStandort, GlobalData.Standorte.ValuesByDefinitionen(getInventarStandortTypen()), GlobalData.UserRights); }
                // OLD Filter
                else { allowedStandorte = GlobalData.DB.getStandorteBerechtigt(filterStandorte1.SelectedStandort, GlobalData.Standorte, GlobalData.UserRights); }         
                // add missing
                StringBuilder appender = new StringBuilder();        
                foreach (string currentValue in allowedStandorte) { appender.Append(","); appender.Append(currentValue); }          
                standorteCSV += appender.ToString();

                userSelectedStandorte = true;
            }
            else
            {
                // With nothing selected, the CSV holds every Standort the user may see, again
                // narrowed to the configured types when there are any, and UserSelectedStandorte
                // stays false.
                List<string> allowedStandorte = new List<string>();
                // NEW Filter        
                if (getInventarStandortTypen().Count > 0) { standorteCSV = GlobalData.Standorte.ValuesByDefinitionen(getInventarStandortTypen()).get_Values_Berechtigt(GlobalData.UserRights).GetCSV(); }
                // OLD Filter
                else { standorteCSV = GlobalData.Standorte.get_Values_Berechtigt(GlobalData.UserRights).GetCSV(); }  
            }

            searchParams.UserSelectedStandorte = userSelectedStandorte;
            searchParams.StandorteCSValues = standorteCSV;

            // Verwahrer
            string verwahrerCSV = null;
            // Unlike the other filters, Personal has no fallback: with nothing selected the CSV
            // stays null and UserSelectedPersonal stays false.
            if (selectedPersonal != null && selectedPersonal.Count > 0)
            {
                verwahrerCSV = selectedPersonal.GetCSV();
                userSelectedPersonal = true;
            }

            searchParams.UserSelectedPersonal = userSelectedPersonal;
            searchParams.PersonalCSValues = verwahrerCSV;

            // Abteilungen
            string abteilungenCSV = null;
            // Abteilungen and Warengruppen have no UserSelected flag, so the query receives a CSV
            // in both cases and cannot tell a selection from the full permitted set.
            if (filterAbteilungen1.SelectedAbteilungen != null && filterAbteilungen1.SelectedAbteilungen.Count > 0) { abteilungenCSV = filterAbteilungen1.SelectedAbteilungen.GetCSV(); }
            else { abteilungenCSV = GlobalData.Abteilungen.ValuesBerechtigt(GlobalData.UserRights).GetCSV(); }

            searchParams.AbteilungenCSValues = abteilungenCSV;

            // Warengruppen
            string warengruppenCSV = null;
            if (filterWarengruppen1.SelectedWarengruppen != null && filterWarengruppen1.SelectedWarengruppen.Count > 0) { warengruppenCSV = filterWarengruppen1.SelectedWarengruppen.GetCSV(); }
            else { warengruppenCSV = GlobalData.Warengruppen.ValuesBerechtigt(GlobalData.UserRights).GetCSV(); }
            searchParams.WarengruppenCSValues = warengruppenCSV;

            // Kostenstellen
            string KostenstellenCSV = null;
            // Kostenstellen follow the same rule as Standorte: a selection sets
            // UserSelectedKostenstelle, and no selection sends every permitted Kostenstelle.
            if (filterKostenstellen1.SelectedKostenstellen != null && filterKostenstellen1.SelectedKostenstellen.Count > 0)
            {
                KostenstellenCSV = filterKostenstellen1.SelectedKostenstellen.GetCSV();
                userSelectedKostenstelle = true;
            }
            else { KostenstellenCSV = GlobalData.Kostenstellen.ValuesBerechtigt(GlobalData.UserRights).GetCSV(); }
            searchParams.KostenstellenCSValues = KostenstellenCSV;
            searchParams.UserSelectedKostenstelle = userSelectedKostenstelle;

            // Status
            if (filterStatus.SelectedInventarStatusNode != null)
            {
                searchParams.SelectedStatus = filterStatus.SelectedInventarStatusNode.ID.ToString();
            }

            return searchParams;
        }

        /// <summary>
        /// frmWait is a shared global form and this is called from the worker thread, so the update
        /// is marshalled to the form's own thread when needed. Any exception is swallowed, so
        /// failing to show the wait window does not stop the load.
        /// </summary>
        void ShowWaitWindow()
        {
            try
            {
                if (GlobalData.frmWait.InvokeRequired)
                {
                    GlobalData.frmWait.Invoke((MethodInvoker)delegate() {
                        GlobalData.frmWait.setMessage("Inventare werden ermittelt");
                        GlobalData.frmWait.Show();
                    });
                }
                else
                {
                    GlobalData.frmWait.setMessage("Inventare werden ermittelt");
                    GlobalData.frmWait.Show();
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Mirror of ShowWaitWindow: clears the message and hides the shared wait form on its own
        /// thread; exceptions are swallowed as well.
        /// </summary>
        void HideWaitWindow()
        {
            try
            {
                if (GlobalData.frmWait.InvokeRequired)
                {
                    GlobalData.frmWait.Invoke((MethodInvoker)delegate()
                    {
                        GlobalData.frmWait.setMessage("");
                        GlobalData.frmWait.Hide();
                    });
                }
                else
                {
                    GlobalData.frmWait.setMessage("");
                    GlobalData.frmWait.Hide();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Runs on a worker thread and picks the query by view. Inventar loads grouped data and
        /// reads the total from the result. Modell loads ungrouped data and counts in a separate
        /// thread-pool task. Lagermenge uses the stock-quantity queries with the filter controls
        /// directly and counts synchronously. The DataSet is wrapped in GetInventarResult for the
        /// completion handler.
        /// </summary>
        private void bgwGetInventar_DoWork(object sender, DoWorkEventArgs e)
        {
            ShowWaitWindow();

            #region a_doWork

            BackgroundWorker worker = sender as BackgroundWorker;
            FillListViewParameter fillListViewParams = (FillListViewParameter)e.Argument;
            DataSet invDataSet = null;
            
            Int32 inventarCount = 0;

            System.Console.WriteLine("bgwGetInventar_DoWork - 1 - " + DateTime.Now.ToString("HH:mm:ss:fff"));

            // The stopwatch started here is stopped in bgwGetInventar_RunWorkerCompleted to log
            // how long the load took; the Lagermenge branch does not start it.
            if (fillListViewParams.Darstellung == VirtualTreeBuilderInventar.Sicht.Inventar)
            {
                stopWatch.Start();
                InventarSearchParameter searchParams = BuildSearchParameterObject(true, fillListViewParams);
                invDataSet = m_inventarDB.GetInventarPaged(searchParams, GlobalData.CurrentUser.ID);
                System.Console.WriteLine("bgwGetInventar_DoWork - 2 - " + DateTime.Now.ToString("HH:mm:ss:fff"));

                // Create a CounterParameter object that represents all selected search parameters, filters and more for the Record count maximum - This operation is maybe needed
                CounterParameter counterParams = new CounterParameter(searchParams.GruppierteDaten, searchParams.StandorteCSValues, searchParams.UserSelectedStandorte,
                                                                                            searchParams.PersonalCSValues, searchParams.UserSelectedPersonal, searchParams.AbteilungenCSValues,
                                                                                            searchParams.WarengruppenCSValues, searchParams.KostenstellenCSValues, searchParams.UserSelectedKostenstelle,
                                                                                            searchParams.SelectedStatus,searchParams.SearchText,searchParams.NurAktiveInventare,searchParams.Show0MengenInventare,null,searchParams.SearchDynamicFields);

                System.Console.WriteLine("bgwGetInventar_DoWork - 3 - " + DateTime.Now.ToString("HH:mm:ss:fff"));

                // Every path that finds no table, no TBL_INVENTAR or no rows sets the count to 0,
                // which disables both paging buttons.
                if (invDataSet.Tables.Count > 0)
                {
                    // Now, search for the count property - to get the max count available - So we can make some pagination operations
                    // Now search for the table to give back the number for the max_count
                    if (invDataSet.Tables.Contains("TBL_INVENTAR"))
                    {
                        DataTable tblInventar = invDataSet.Tables["TBL_INVENTAR"];
                        if (tblInventar != null)
                        {
                            // the first datarow, with the first column has the max count of the database table selection
                            if (tblInventar.Rows.Count > 0)
                            {
                                // The first row's Anzahl holds the total number of matching
                                // records, not the page size. For example, "1234" gives 1234 and
                                // 62 pages at a page size of 20. A value that does not parse gives
                                // 0. Rows without an Anzahl column leave the previous count
                                // unchanged.
                                if (tblInventar.Columns.Contains("Anzahl"))
                                {
                                    string maxCount = tblInventar.Rows[0]["Anzahl"].ToString();
                                    int rowcount = 0;
                                    int.TryParse(maxCount, out rowcount);
                                    SetInventarCount(rowcount); // value provide the max. count to calculate the paging
                                }
                            }
                            else
                            {
                                SetInventarCount(0);
                            }
                        }
                        else
                        {
                            SetInventarCount(0);
                        }
                    }
                    else
                    {
                        SetInventarCount(0);
                    }
                }
                else
                {
                    SetInventarCount(0);
                }

                System.Console.WriteLine("bgwGetInventar_DoWork - 4 - " + DateTime.Now.ToString("HH:mm:ss:fff"));
            }
            else if (fillListViewParams.Darstellung == VirtualTreeBuilderInventar.Sicht.Modell)
            {
                stopWatch.Start();
                InventarSearchParameter searchParams = BuildSearchParameterObject(false, fillListViewParams);
                invDataSet = m_inventarDB.GetInventarPaged(searchParams, GlobalData.CurrentUser.ID);

                // Create a CounterParameter object that represents all selected search parameters, filters and more for the Record count maximum - This operation is maybe needed
                CounterParameter counterParams = new CounterParameter(false, searchParams.StandorteCSValues, searchParams.UserSelectedStandorte,
                                                                                            searchParams.PersonalCSValues, searchParams.UserSelectedPersonal, searchParams.AbteilungenCSValues,
                                                                                            searchParams.WarengruppenCSValues, searchParams.KostenstellenCSValues, searchParams.UserSelectedKostenstelle,
                                                                                            searchParams.SelectedStatus, searchParams.SearchText, searchParams.NurAktiveInventare, searchParams.Show0MengenInventare, null, searchParams.SearchDynamicFields);

                // Getting the count can be a long lasting operation, so do it at background
                ThreadPool.QueueUserWorkItem(new WaitCallback(GetPageCount), counterParams);
            }
            else if (fillListViewParams.Darstellung == VirtualTreeBuilderInventar.Sicht.Lagermenge)
            {
                invDataSet = GlobalData.DB.getInventarLagermengenBackGroundWorker(filterAbteilungen1.SelectedAbteilungen, filterWarengruppen1.SelectedWarengruppen, filterStandorte1.SelectedStandort, GlobalData.Standorte, filterKostenstellen1.SelectedKostenstellen, fillListViewParams.Bezeichnung, GlobalData.PagingSizeInventar, fillListViewParams.PageIndex, fillListViewParams.OrderBy + " " + fillListViewParams.OrderByDirection, GlobalData.UserRights, worker, false);

                // This count is taken after the data query and also passes the selected Personal,
                // which the data query above does not receive.
                inventarCount = GlobalData.DB.getInventarCountLagermengen(filterAbteilungen1.SelectedAbteilungen, filterWarengruppen1.SelectedWarengruppen, filterStandorte1.SelectedStandort, GlobalData.Standorte, filterKostenstellen1.SelectedKostenstellen, filterPersonal1.SelectedPersonal, fillListViewParams.Bezeichnung, GlobalData.UserRights);

                SetInventarCount(inventarCount);
            }

            System.Console.WriteLine("bgwGetInventar_DoWork - 5 - " + DateTime.Now.ToString("HH:mm:ss:fff"));

            ShowWaitWindow();

            // A load that was replaced while running ends as cancelled, so RunWorkerCompleted sees
            // Cancelled and ignores its DataSet.
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                // Only give back the dataset, when there is no cancellation step active
                if (!e.Cancel) { e.Result = new GetInventarResult(invDataSet); }
            }

            #endregion

        }

        /// <summary>
        /// Shows the chosen status in the toolbar tooltip and overlays the flag icon, or restores
        /// the plain flag and title when the selection is cleared. A selected status also switches
        /// the "remove all filters" button to its active image. The page index is reset to 1,
        /// because the new filter changes the result set and the old page may no longer exist.
        /// </summary>
        private void filterStatus_StatusSelected(object sender, EventArgs e)
        {
            if (filterStatus.SelectedInventarStatusNode != null)
            {
                tsbtn_AlleFilteraufheben.Image = Resources.FilterEntfernen;
                tsBtn_InventarStatus.ToolTipText = GlobalData.ResourceManager.GetString("CHOSTATE", GlobalData.CultureInfo) + filterStatus.SelectedInventarStatusNode.Bezeichnung;
                tsBtn_InventarStatus.Image = Overlay.getOverlayedImage(Resources.flag_green_16, imgOverlay);
            }
            else
            {
                tsBtn_InventarStatus.ToolTipText = GlobalData.ResourceManager.GetString("Status", GlobalData.CultureInfo);
                tsBtn_InventarStatus.Image = Resources.flag_green_16;
            }

            currentInventarPageIndex = 1;

            // Calls the overload that takes the search text, page, sort column, sort direction and
            // current view.
            fillListViewInventar(txtSearch.Text, currentInventarPageIndex, getOrderBy(), getOrderByDirection(), AktuelleDarstellung);
        }


        /// <summary>
        /// Thread-pool entry point for the Modell count. It passes a fixed sort of Inventarnummer
        /// ascending, independent of the view's own order, and hands the result to
        /// SetInventarCount, which marshals to the UI thread.
        /// </summary>
        private void GetPageCount(object o)
        {
            CounterParameter cp = (CounterParameter)o;
            int Anzahl = m_inventarDB.GetInventarCount(cp.GruppierteDaten, "Inventarnummer", "ASC", cp.Standorte, cp.UserSelectedStandorte, cp.Personal, cp.UserSelectedPersonal, cp.Abteilungen, cp.Warengruppen, cp.Kostenstellen, cp.UserSelectedKostenstelle, cp.Status, cp.SuchText, cp.AktiveOnly, cp.Show0MengenInventare, null, virtualTree1.SelectedSuchparameter, cp.SuchTextDetailDaten, GlobalData.CurrentUser.ID);
            SetInventarCount(Anzahl);
        }

        /// <summary>
        /// Same count query as GetPageCount, but it returns the number to the caller without
        /// touching the UI.
        /// </summary>
        private int GetPageCountValue(CounterParameter cp)
        {
            return m_inventarDB.GetInventarCount(cp.GruppierteDaten, "Inventarnummer", "ASC", cp.Standorte, cp.UserSelectedStandorte, cp.Personal, cp.UserSelectedPersonal, cp.Abteilungen, cp.Warengruppen, cp.Kostenstellen, cp.UserSelectedKostenstelle, cp.Status, cp.SuchText, cp.AktiveOnly, cp.Show0MengenInventare, null, virtualTree1.SelectedSuchparameter, cp.SuchTextDetailDaten, GlobalData.CurrentUser.ID);
        }

        /// <summary>
        /// Stores the total and derives the page count by rounding up. For example, 45 records at a
        /// page size of 20 give 45 / 20 = 2 plus 1 for the remainder of 5, so 3 pages.
        /// PagingSizeInventar must not be zero, or the division throws. Each UI change is invoked
        /// on the form's thread when called from another thread and the form is not disposed;
        /// otherwise it is set directly.
        /// </summary>
        private void SetInventarCount(int pCount)
        {
            inventarCount = pCount;

            if (!this.Disposing && !this.IsDisposed && this.InvokeRequired) { this.Invoke((MethodInvoker)delegate() { statusStrip1.Items[0].Text = GlobalData.ResourceManager.GetString("NUM4GRP", GlobalData.CultureInfo) + ":  0 / " + inventarCount; }); }
            else { if (statusStrip1.Items.Count > 0) { statusStrip1.Items[0].Text = GlobalData.ResourceManager.GetString("NUM4GRP", GlobalData.CultureInfo) + ":  0 / " + inventarCount; } }

            // A count of 0 gives 0 pages, so the label reads "1 / 0" and both paging buttons are
            // disabled.
            inventarPages = inventarCount / GlobalData.PagingSizeInventar;
            inventarPages += inventarCount % GlobalData.PagingSizeInventar > 0 ? 1 : 0;

            string pagingText = currentInventarPageIndex + " / " + inventarPages;
            if (!this.Disposing && !this.IsDisposed && this.InvokeRequired) { this.Invoke((MethodInvoker)delegate() { tslblPaging.Text = pagingText; }); }
            else { tslblPaging.Text = pagingText; }

            // On page 3 of 3 the right button is disabled and the left one enabled; on page 1 of 1
            // both are disabled.
            if (currentInventarPageIndex < inventarPages)
            {
                if (!this.Disposing && !this.IsDisposed && this.InvokeRequired) { this.Invoke((MethodInvoker)delegate() { tsbtnPagingRight.Enabled = true; }); }
                else { tsbtnPagingRight.Enabled = true; }
            }
            else
            {
                if (!this.Disposing && !this.IsDisposed && this.InvokeRequired) { this.Invoke((MethodInvoker)delegate() { tsbtnPagingRight.Enabled = false; }); }
                else { tsbtnPagingRight.Enabled = false; }
            }

            if (currentInventarPageIndex > 1)
            {
                if (!this.Disposing && !this.IsDisposed && this.InvokeRequired) { this.Invoke((MethodInvoker)delegate() { tsbtnPagingLeft.Enabled = true; }); }
                else { tsbtnPagingLeft.Enabled = true; }
            }
            else
            {
                if (!this.Disposing && !this.IsDisposed && this.InvokeRequired) { this.Invoke((MethodInvoker)delegate() { tsbtnPagingLeft.Enabled = false; }); }
                else { tsbtnPagingLeft.Enabled = false; }
            }
        }

        /// <summary>
        /// Must run on the UI thread; the completion handler calls it through virtualTree1.Invoke.
        /// Only the DataSet's first table is bound to the view. Bestandsveraenderungen receives the
        /// same DataSet, so its stock changes apply to the rows being shown.
        /// </summary>
        private void setInventarData()
        {
            // Rebind both view and dataset
            viewInventar.Table = dsInventar.Tables[0];
            Bestandsveraenderungen.DSInventar = dsInventar;

            // Fix for misting backgroundimage, which will not be shown on  ser
            if (virtualTree1.BackgroundImage != null) { virtualTree1.BackgroundImage = null; }

            // Now hide the Wait window!
            GlobalData.frmWait.setMessage("");
            GlobalData.frmWait.Hide();

            // Processes pending window messages so the rebound tree and hidden wait window are
            // painted before control returns.
            Application.DoEvents();
        }

        /// <summary>
        /// Applies the result only when the worker neither was cancelled nor threw, and only while
        /// the bgwGetInventar field's worker is not busy. The sender is removed from
        /// bgwInventarList in every case, so the list only holds workers that are still running.
        /// The wait window is hidden at the end even after an error or cancellation.
        /// </summary>
        private void bgwGetInventar_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            System.Console.WriteLine("bgwGetInventar_RunWorkerCompleted - 1 - " + DateTime.Now.ToString("HH:mm:ss:fff"));

            if (!e.Cancelled && e.Error == null)
            {
                if (!bgwGetInventar.IsBusy)
                {
                    GetInventarResult res = (GetInventarResult)e.Result;
                    // dsInventar is replaced before setInventarData runs, because that method
                    // binds dsInventar.Tables[0].
                    dsInventar = res.DSInventar;

                    virtualTree1.Invoke(new setInventarDataDelegate(setInventarData));

                    // Time measurement stuff...
                    stopWatch.Stop();
                    TimeSpan ts = stopWatch.Elapsed;

                    // Formats the elapsed time as hours:minutes:seconds.hundredths; for example, 1
                    // minute 2.345 seconds becomes 00:01:02.34.
                    string ElapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                    Console.WriteLine(ElapsedTime, "RunTime");
                }
            }

            // Remove the backgroundworker which completes its task from the internal List
            lock (bgwInventarList)
            {
                bgwInventarList.Remove((BackgroundWorker)sender);
            }

            System.Console.WriteLine("bgwGetInventar_RunWorkerCompleted - 2 - " + DateTime.Now.ToString("HH:mm:ss:fff"));

            HideWaitWindow();
        }

        #region IContentNotifier Members

        /// <summary>
        /// Changed inspection dates trigger no update in this overview.
        /// </summary>
        public void PruefterminChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Looks the inventory up by ID in TBL_INVENTAR, or else in TBL_LINEAR, of the currently
        /// loaded DataSet and only records the goods receipt when the row is on screen. dsInventar
        /// must already be set by a completed load. The call below uses e.InventarID rather than
        /// pInventarID.
        /// </summary>
        public void InventarChanged_Wareneingang(int pInventarID, WareneingangEventArgs e)
        {
            DataRow[] dr = null;

            if (dsInventar.Tables["TBL_INVENTAR"] != null)
            {
                // DataTable.Select with a filter such as "ID = 42" returns the matching rows, or
                // an empty array when the inventory is not on the current page.
                dr = dsInventar.Tables["TBL_INVENTAR"].Select("ID = " + pInventarID);
            }
            else if (dsInventar.Tables["TBL_LINEAR"] != null)
            {
                dr = dsInventar.Tables["TBL_LINEAR"].Select("ID = " + pInventarID);
            }


            if (dr != null)
            {
                if (dr.Length > 0)
                {
                    Bestandsveraenderungen.DSInventar = dsInventar;

                    String standortArt = "";

                    // Personal receipts are passed as "P" and Standort receipts as "S"; any other
                    // StandortTyp leaves the code empty.
                    switch (e.StandortTyp)
                    {
                        case WareneingangEventArgs.Status.Personal:
                            standortArt = "P";
                            break;
                        case WareneingangEventArgs.Status.Standort:
                            standortArt = "S";
                            break;
                    }

                    Bestandsveraenderungen.neu_WarenEingang(e.InventarID, e.StandortID, e.Menge, standortArt);
                }
            }
        }
        #endregion

    }
}
