/*
 * Implements the context menus, toolbar actions and recycle-bin drag-and-drop for the inventory
 * overview dock page. The menu handlers read the selection from virtualTree1 and the filter
 * controls, then load data through GlobalData.DB, build reports or detail pages through the
 * GlobalData.createContent_* calls, or delete inventory. While a handler works, the shared
 * GlobalData.frmWait dialog is shown, and Application.DoEvents lets it paint before the blocking
 * calls run. Deleting a container first removes its empty mobile locations, both in the database
 * and in the cached GlobalData.Standorte. Dropping a relation node from the relations tree onto
 * the recycle-bin panel removes that link and rebinds the tree.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ZenraVo.BLL;
using WeifenLuo.WinFormsUI.Docking;

namespace ZenraVo.Forms.Overview
{
    /// <summary>
    /// Klasse Overview für meine DockContent-Seite
    /// </summary>
    public partial class Overview : DockContent, ITF.IContentNotifier
    {
        /// <summary>
        /// Ereignismeldung nachdem im Menü Übersicht-Inventar-aktuelle Ansicht-Inventar aktivert wird.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiAktuelleAnsicht_Click(object sender, EventArgs e)
        {
            #region
            // This caption is used only to ask GlobalData.CheckForContent whether the report needs
            // building; the report itself is created under a different key at the end.
            String caption = "Inventar_aktuell";
            // The data is loaded and the report created only when CheckForContent returns false
            // for this caption; otherwise the handler does nothing.
            if (GlobalData.CheckForContent(caption) == false)
            {
                // Show the wait dialog and let the message loop paint it before the database query
                // blocks the UI thread.
                GlobalData.frmWait.Show();
                GlobalData.frmWait.setMessage(GlobalData.ResourceManager.GetString("FETCHDATA", GlobalData.CultureInfo));
                Application.DoEvents();
                // Only the InventarNachAbteilung view fills this DataSet. In any other view it
                // stays null, so the report block is skipped and only the wait dialog is hidden
                // again.
                DataSet dsInventar = null;
                if (AktuelleDarstellung == CTR.VirtualTreeBuilderInventar.Sicht.InventarNachAbteilung)
                {

                    // Datenbestand von Inventar und InventarStandorte laden
                    dsInventar = GlobalData.DB.getInventar(
                        this.filterAbteilungen1.SelectedAbteilungen,
                        this.filterWarengruppen1.SelectedWarengruppen,
                        this.filterStandorte1.SelectedStandort,
                        GlobalData.Standorte,
                        this.filterKostenstellen1.SelectedKostenstellen,
                        this.filterPersonal1.SelectedPersonal,
                        this.txtSearch.Text,
                        GlobalData.PagingSizeInventar, currentInventarPageIndex,
                        this.getOrderBy() + " " + getOrderByDirection(),
                        false,
                        GlobalData.isPluginLoaded_and_gotRights("WeltaZo"),
                        true,
                        this.checkBoxInaktiveInventare.Checked,
                        GlobalData.UserRights);
                }
                // The enrichment below needs a table named TBL_INVENTAR in the returned DataSet.
                if (dsInventar != null)
                {
                    #region Standorte und Abteilungen zuweisen
                    // Four text columns are added so the report can show names instead of foreign
                    // keys. Columns.Add(string) creates string columns that start as DBNull in
                    // every row, so a row whose ID is DBNull or whose lookup finds nothing keeps
                    // an empty cell.
                    dsInventar.Tables["TBL_INVENTAR"].Columns.Add("Warengruppe");
                    dsInventar.Tables["TBL_INVENTAR"].Columns.Add("Abteilung");
                    dsInventar.Tables["TBL_INVENTAR"].Columns.Add("Kostenstelle");
                    dsInventar.Tables["TBL_INVENTAR"].Columns.Add("Standort");

                    // Each row is filled from the cached lookups in GlobalData, so no database
                    // call is made per row except for personal locations.
                    foreach (DataRow dr in dsInventar.Tables["TBL_INVENTAR"].Rows)
                    {
                        // Warengruppe zuweisen
                        if (dr["WarengruppenID"] != System.DBNull.Value)
                        {
                            // GlobalData.Warengruppen is indexed by the numeric ID; the null check
                            // leaves the column empty when the lookup yields null.
                            BLL.Warengruppe warengruppe = GlobalData.Warengruppen[Convert.ToInt32(dr["WarengruppenID"])];
                            if (warengruppe != null) dr["Warengruppe"] = warengruppe.Bezeichnung;
                        }

                        // Abteilung zuweisen
                        if (dr["AbteilungsID"] != System.DBNull.Value)
                        {
                            // Same lookup pattern against the cached departments.
                            BLL.Abteilung abteilung = GlobalData.Abteilungen[Convert.ToInt32(dr["AbteilungsID"])];
                            if (abteilung != null) dr["Abteilung"] = abteilung.Bezeichnung;
                        }

                        // Kostenstelle zuweisen
                        if (dr["KostenstellenID"] != System.DBNull.Value)
                        {
                            // Same lookup pattern against the cached cost centres.
                            BLL.Kostenstelle kostenstelle = GlobalData.Kostenstellen[Convert.ToInt32(dr["KostenstellenID"])];
                            if (kostenstelle != null) dr["Kostenstelle"] = kostenstelle.Bezeichnung;
                        }

                        // Standort zuweisen
                        if (dr["StandortID"] != System.DBNull.Value)
                        {
                            // StandortID is read according to StandortTyp. For any type other than
                            // "P" it is a key into GlobalData.Standorte. For "P" it is a personal
                            // ID, looked up through DBPersonal.
                            if (dr["StandortTyp"].ToString() != "P")
                            {
                                // BezeichnungKomplett is the name used for locations, matching the
                                // text built for the location filter below.
                                BLL.Standort standort = GlobalData.Standorte[Convert.ToInt32(dr["StandortID"])];
                                if (standort != null) dr["Standort"] = standort.BezeichnungKomplett;
                            }
                            else
                            {
                                // For example, a row with StandortTyp "P" and StandortID 12 gets
                                // the first and last name of personal record 12, joined by one
                                // space.
                                BLL.Personal person = GlobalData.DBPersonal.GetPersonal(Convert.ToInt32(dr["StandortID"]));
                                if (person != null)
                                {
                                    // Person names go into the same Standort column, so the report
                                    // shows one location column for both kinds of owner.
                                    dr["Standort"] = person.Vorname + " " + person.Nachname;
                                }
                            }
                        }
                    }
                    #endregion

                    #region Filt zusammenstellen
                    // Each filter selection is turned into a space-separated text for the report
                    // header. For example, selected departments "Lager" and "Büro" give "Lager
                    // Büro ", with a trailing space. An empty selection gives "".
                    StringBuilder sbAbteilungen = new StringBuilder("");
                    // SelectedAbteilungen is a dictionary; only its values are used, in the
                    // dictionary's enumeration order.
                    foreach (BLL.Abteilung abteilung in this.filterAbteilungen1.SelectedAbteilungen.Values)
                    {
                        sbAbteilungen.Append(abteilung.Bezeichnung + " ");
                    }
                    String Abteilungen = sbAbteilungen.ToString();

                    // Same joining scheme for the product groups.
                    StringBuilder sbWarengruppen = new StringBuilder("");
                    foreach (BLL.Warengruppe warengruppe in this.filterWarengruppen1.SelectedWarengruppen.Values)
                    {
                        sbWarengruppen.Append(warengruppe.Bezeichnung + " ");
                    }
                    String Warengruppen = sbWarengruppen.ToString();

                    // Same joining scheme for the cost centres.
                    StringBuilder sbKostenstellen = new StringBuilder("");
                    foreach (BLL.Kostenstelle kostenstelle in this.filterKostenstellen1.SelectedKostenstellen.Values)
                    {
                        sbKostenstellen.Append(kostenstelle.Bezeichnung + " ");
                    }
                    String Kostenstellen = sbKostenstellen.ToString();

                    // Location and personal filters share one text. Either part is left out when
                    // no item is selected, so with both unset the parameter is "".
                    StringBuilder sbStandorte = new StringBuilder("");
                    if (this.filterStandorte1.SelectedStandort != null)
                        sbStandorte.Append(this.filterStandorte1.SelectedStandort.BezeichnungKomplett + " ");
                    else
                        sbStandorte.Append("");
                    if (this.filterPersonal1.SelectedPersonal != null)
                        sbStandorte.Append(this.filterPersonal1.SelectedPersonal.Vorname + " " + this.filterPersonal1.SelectedPersonal.Nachname + " ");
                    else
                        sbStandorte.Append("");

                    // This string holds the selected location name, the selected person's name,
                    // both, or neither.
                    String Standorte = sbStandorte.ToString();

                    // The four texts are passed to the report as parameters whose keys end in
                    // "_param".
                    Hashtable param = new Hashtable();

                    param.Add("Abteilungen_param", Abteilungen);
                    param.Add("Warengruppen_param", Warengruppen);
                    param.Add("Kostenstellen_param", Kostenstellen);
                    param.Add("Standorte_param", Standorte);
                    #endregion

                    // The report key gets "@" and the row count of the first table appended. For
                    // example, 42 rows give "Inventar.Inventar.Inventardetails@42".
                    GlobalData.createContent_Report("Inventar.Inventar.Inventardetails@" + dsInventar.Tables[0].Rows.Count, param, dsInventar, true);
                }

                // Reset and hide the wait dialog on every path that entered the block, including
                // when no data was loaded.
                GlobalData.frmWait.setMessage("");
                GlobalData.frmWait.Hide();
            }
            #endregion
        }

        /// <summary>
        /// Ereignismeldung nachdem im Menü Übersicht-Inventar-Personalübersicht aktiviert wird.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiPersonalUebersicht_Click(object sender, EventArgs e)
        {
            #region
            // The caption is the content name used both for the CheckForContent test and as
            // rv.Name, so an open report of this name blocks a second one.
            string caption = "Personalübersicht";
            if (GlobalData.CheckForContent(caption) == false)
            {
                GlobalData.frmWait.Show();
                // The wait message here is the OPNRPT resource text instead of FETCHDATA, because
                // no DataSet is fetched; the viewer loads the report itself.
                GlobalData.frmWait.setMessage(GlobalData.ResourceManager.GetString("OPNRPT", GlobalData.CultureInfo));
                Application.DoEvents();

                try
                {
                    // The viewer is built and loaded before it is handed to the docking container,
                    // so a load failure is caught below and never reaches createContent_Custom.
                    Forms.Report.ReportViewer rv = new Forms.Report.ReportViewer();
                    rv.loadReport("Personal.Personalübersicht", true);
                    // Setting Name to the caption lets later CheckForContent calls for
                    // "Personalübersicht" find this page.
                    rv.Name = caption;

                    // The second argument of createContent_Custom depends on the mouse button
                    // recorded in lastPressedMouseButton: false for the right button, true
                    // otherwise.
                    if (lastPressedMouseButton.Equals(MouseButtons.Right))
                    {
                        GlobalData.createContent_Custom(rv, false);
                    }
                    else
                    {
                        GlobalData.createContent_Custom(rv, true);
                    }
                }
                catch (Exception exception)
                {
                    // Any exception while building or showing the viewer is wrapped at level
                    // InformUser with the viewer's error text and passed to the handler. Execution
                    // then falls through, so the wait dialog is still hidden.
                    GarbeRa.GarbeRa hde = new GarbeRa.GarbeRa(
                    Forms.Report.ReportViewer.GetReportViewerErrText(),
                    GarbeRa.GarbeRaLevel.InformUser,
                    exception);
                    new GarbeRa.GarbeRaHandler().Handle(hde);
                }

                // Runs after both the success path and the catch block.
                GlobalData.frmWait.setMessage("");
                GlobalData.frmWait.Hide();
            }
            #endregion
        }

        #region Pruefungen-Tabs
        /// <summary>
        /// Loads completed inspections and opens them as a report without a wait dialog, without a
        /// content check and without report parameters.
        /// </summary>
        private void tsmiAbgeschlossene_Click(object sender, EventArgs e)
        {
            DataSet dsPruefungen = GlobalData.DB.getPruefungen_Abgeschlossen();
            GlobalData.createContent_Report("Pruefungen.Pruefungen.PruefungenAbgeschlossen", null, dsPruefungen, true);
        }
        #endregion

        #region Abwandlung im Pop-Up Kontextmenü.

        /// <summary>
        /// With several rows selected, all of them open in one bulk-edit dialog after a
        /// confirmation. With a single row, its detail page opens directly. An empty selection does
        /// nothing.
        /// </summary>
        private void bearbeitenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            #region
            if (virtualTree1.SelectedItems.Count > 0)
            {
                if (virtualTree1.SelectedItems.Count > 1) // Übersicht-Mehrfachauswahl mit mehreren Inventaren-Detail extra ändern
                {

                    // SelectedItems is copied into a DataRow array, so every selected item must be
                    // a DataRow.
                    DataRow[] drs = new DataRow[virtualTree1.SelectedItems.Count];
                    virtualTree1.SelectedItems.CopyTo(drs, 0);

                    // auf jeden Fall Sicherheitsabfrag ; möchtezu ändern.?'
                    if (System.Windows.Forms.MessageBox.Show(
                        GlobalData.ResourceManager.GetString("OPENALL", GlobalData.CultureInfo).Replace("@p1", " " + virtualTree1.SelectedItems.Count.ToString() + " "),
                        GlobalData.ResourceManager.GetString("Autogen589", GlobalData.CultureInfo),
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        // Rows whose ID is DBNull are left out, so the dialog may receive fewer
                        // IDs than rows were selected.
                        List<int> InventarIDs = new List<int>();
                        foreach (DataRow dr in drs)
                        {
                            if (dr["ID"] != System.DBNull.Value)
                            {
                                InventarIDs.Add(Convert.ToInt32(dr["ID"]));
                            }
                        }
                        Forms.Details.EditMultipleInventar ed = new Forms.Details.EditMultipleInventar(InventarIDs);

                        // The overview reloads through aktualisiere only when the bulk dialog
                        // returns OK; a cancel leaves the tree as it is.
                        if (ed.ShowDialog() == DialogResult.OK)
                        {
                            aktualisiere();
                        }

                    }
                }
                else
                {
                    // A single selection uses SelectedItem, which is cast to DataRow like the
                    // multi-selection items.
                    DataRow dr = (DataRow)this.virtualTree1.SelectedItem;
                    string columnName_ID = "ID";
                    // Rows from TBL_INVENTAR_STANDORTE carry the inventory key in InventarID. Rows
                    // from any other table carry it in ID.
                    if (dr.Table.TableName == "TBL_INVENTAR_STANDORTE") columnName_ID = "InventarID";
                    // A DBNull key opens nothing.
                    if (dr[columnName_ID] != System.DBNull.Value) GlobalData.createContent_InventarDetails(Convert.ToInt32(dr[columnName_ID]));
                }
            }
            #endregion
        }
        #endregion

        #region Abfrage ob Standort-Children Inevntar beinhalten
        // Über ein Rekursivangebotaufruf wird geprüft ob standort-childrens Inventar beinhalten.
        // Wird abgefangt falls ja, dann braucht man nicht weiterzusuchen.
        public bool checkStandortChildren_OnIventar(Standort Standort, bool found)
        {
            // Depth-first search. The location's own inventory count is queried first, and the
            // search returns true at the first location in the subtree with a count above zero.
            // For example, with A(0) → B(0) → C(2) the result is true after three count queries. A
            // location with no children and a count of zero returns false.
            if (GlobalData.DB.getInventarCount(Standort.ID) > 0)
            {
                return true;
            }
            else
            {
                foreach (Standort child in Standort.Childs.Values)
                {
                    // Short-circuits so siblings after a loaded child are not queried.
                    if (checkStandortChildren_OnIventar(child, found)) return true;
                }
                return false;
            }
        }
        #endregion

        #region Abwandlung im Pop-Up Kontextmenü.

        /// <summary>
        /// Deletes the selected inventory after a confirmation. Containers are deleted only when
        /// none of their mobile locations, or any location below them, holds inventory. Without the
        /// DeleteInventar right, only a message is shown.
        /// </summary>
        private void löschenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            #region
            if (GlobalData.UserRights.hasObjectRight("Function", "open", "DeleteInventar"))
            {
                // The error list is emptied first, so the dialog at the end shows only entries
                // gathered during this delete run.
                this._customSqlErrorEvents.Clear();

                // The content manager comes from the service container and may be null. Every
                // notification below is guarded for that case.
                ElnoNoIvContent.Contract.IContentManager contentManager = (ElnoNoIvContent.Contract.IContentManager)GlobalData.ServiceContainer.GetService(typeof(ElnoNoIvContent.Contract.IContentManager));

                if (virtualTree1.SelectedItems.Count > 0)
                {
                    if (virtualTree1.SelectedItems.Count > 1)
                    {
                        // Same DataRow copy as in the edit handler.
                        DataRow[] drs = new DataRow[virtualTree1.SelectedItems.Count];
                        virtualTree1.SelectedItems.CopyTo(drs, 0);

                        if (System.Windows.Forms.MessageBox.Show(
                            GlobalData.ResourceManager.GetString("DELINV4SURE", GlobalData.CultureInfo),
                            GlobalData.ResourceManager.GetString("Autogen204", GlobalData.CultureInfo),
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Exclamation) == DialogResult.Yes)
                        {
                            GlobalData.frmWait.Show();
                            GlobalData.frmWait.setMessage(GlobalData.ResourceManager.GetString("DELINV", GlobalData.CultureInfo));
                            Application.DoEvents();

                            // One InventarDB instance serves every row of the batch.
                            BLL.InventarDB idb = new BLL.InventarDB(GlobalData.DB.DAL, GlobalData.UserRights);
                            BLL.StandortBuilder sb = new BLL.StandortBuilder(GlobalData.DB.DAL);

                            bool containerWarning = false;
                            // Collects the deleted non-container items, which are reported in one
                            // batch notification after the loop. Deleted containers are reported
                            // one by one.
                            List<object> inventarContents = new List<object>();
                            foreach (DataRow dr in drs)
                            {
                                // Rows without an Inventarnummer column are skipped silently on
                                // this path. The single-delete path shows a hint instead.
                                if (dr.Table.Columns.Contains("Inventarnummer"))
                                {
                                    // The wait message is updated per row, so the user sees which
                                    // inventory number is being deleted.
                                    GlobalData.frmWait.setMessage(GlobalData.ResourceManager.GetString("Autogen332", GlobalData.CultureInfo) + dr["Inventarnummer"].ToString());
                                    string columnName_ID = "ID";
                                    // Same ID-column choice as in the edit handler.
                                    if (dr.Table.TableName == "TBL_INVENTAR_STANDORTE") columnName_ID = "InventarID";
                                    // The full inventory object is loaded because the container
                                    // flag and the container list are needed.
                                    ZenraVo.BLL.Inventar i = idb.getInventar(Convert.ToInt32(dr[columnName_ID]));
                                    // skip blocks deletion; containerBeladen triggers the
                                    // information message. On this path both are always set
                                    // together.
                                    bool containerBeladen = false;
                                    bool skip = false;
                                    if (i.IstContainer)
                                    {
                                        // Each container gets its own builder and its own list of
                                        // empty locations, so nothing carries over between rows.
                                        ZenraVo.BLL.StandortBuilder standortBuilder = new ZenraVo.BLL.StandortBuilder(GlobalData.DB.DAL);
                                        List<ZenraVo.BLL.Standort> leereStandorte = new List<ZenraVo.BLL.Standort>();
                                        foreach (BLL.Container cont in i.Container)
                                        {
                                            // A container owns one or more mobile locations. If
                                            // any of them still holds inventory, the whole
                                            // container is skipped and none of its locations are
                                            // removed; the loop stops at the first loaded one.
                                            if (GlobalData.DB.getInventarCount(cont.Standort) > 0)
                                            {
                                                skip = true;
                                                containerBeladen = true;
                                                break;
                                            }
                                            else
                                            {
                                                // The direct location is empty here, so its child
                                                // locations are checked too. Only when the whole
                                                // subtree holds nothing is the location kept for
                                                // removal, both in the database and from the cached
                                                // GlobalData.Standorte.
                                                ZenraVo.BLL.Standort s = GlobalData.Standorte[cont.Standort];
                                                if (checkStandortChildren_OnIventar(s, false))
                                                {
                                                    skip = true;
                                                    containerBeladen = true;
                                                    break;
                                                }
                                                else
                                                {
                                                    leereStandorte.Add(s);
                                                }
                                            }
                                        }
                                        // The locations are removed only when every location of
                                        // the container passed the checks. They are removed before
                                        // deleteInventar runs and are not restored if that call
                                        // returns false.
                                        if (!skip)
                                        {
                                            foreach (ZenraVo.BLL.Standort ls in leereStandorte)
                                            {
                                                standortBuilder.removeStandort(ls);
                                                GlobalData.Standorte.Remove(ls);
                                            }
                                            // Deletion is recorded with the current user. The open
                                            // detail page, the tree row and the notification are
                                            // handled only when deleteInventar returns true.
                                            if (idb.deleteInventar(i.ID, GlobalData.CurrentUser))
                                            {
                                                // Detail pages are keyed as "I#" plus the inventory
                                                // ID; for example, ID 17 gives "I#17". An open page
                                                // for a deleted item is closed.
                                                if (GlobalData.CheckForContent("I#" + i.ID.ToString()))
                                                {
                                                    GlobalData.CloseContent("I#" + i.ID.ToString());
                                                }
                                                // DataRow.Delete marks the row as deleted in its
                                                // table.
                                                dr.Delete();
                                                // A container is reported on its own, as a single
                                                // object with action "D".
                                                if (contentManager != null) contentManager.BuinessObjectChanged(this, i, "D");
                                            }
                                        }
                                        // The message names the inventory number. The row is still
                                        // readable here because Delete was not called on this
                                        // path.
                                        if (containerBeladen)
                                        {
                                            System.Windows.Forms.MessageBox.Show("Das Inventar " + dr["Inventarnummer"].ToString() + " ist ein beladener Container. Bitte weisen sie das untergeordnete Inventar vorher einem anderen Standort zu.", "Beladener Container", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                        }
                                    }
                                    else
                                    {
                                        // The object is queued for the batch notification before
                                        // the delete call, so it is reported even if
                                        // deleteInventar returns false.
                                        if (i != null) inventarContents.Add(i);
                                        // Non-containers are deleted through the row's ID column;
                                        // containers above use i.ID.
                                        if (idb.deleteInventar(Convert.ToInt32(dr[columnName_ID]), GlobalData.CurrentUser))
                                        {
                                            if (GlobalData.CheckForContent("I#" + dr[columnName_ID].ToString()))
                                            {
                                                GlobalData.CloseContent("I#" + dr[columnName_ID].ToString());
                                            }
                                            dr.Delete();
                                        }
                                    }
                                }
                            }
                            // The batch notification goes out whenever a content manager exists,
                            // even when the list is empty because only containers were selected.
                            if (contentManager != null) contentManager.BuinessObjectChanged(this, inventarContents, "D");

                            GlobalData.frmWait.setMessage("");
                            GlobalData.frmWait.Hide();
                        }
                    }
                    else
                    {
                        // Single-row delete: the row is identified the same way as in the multi
                        // path, but it has its own confirmation naming the inventory number.
                        DataRow dr = (DataRow)this.virtualTree1.SelectedItem;
                        string columnName_ID = "ID";
                        if (dr.Table.TableName == "TBL_INVENTAR_STANDORTE") columnName_ID = "InventarID";

                        if (dr.Table.Columns.Contains("Inventarnummer"))
                        {
                            // "@p1" in the resource text is replaced by the row's inventory
                            // number.
                            if (System.Windows.Forms.MessageBox.Show(
                                GlobalData.ResourceManager.GetString("DELINVNUM4SURE", GlobalData.CultureInfo).Replace("@p1", dr["Inventarnummer"].ToString()),
                                GlobalData.ResourceManager.GetString("Autogen204", GlobalData.CultureInfo),
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Exclamation) == DialogResult.Yes)
                            {
                                GlobalData.frmWait.Show();
                                GlobalData.frmWait.setMessage(GlobalData.ResourceManager.GetString("DELINV", GlobalData.CultureInfo));
                                Application.DoEvents();

                                // The InventarDB is created only after confirmation, so cancelling
                                // makes no database calls.
                                BLL.InventarDB idb = new BLL.InventarDB(GlobalData.DB.DAL, GlobalData.UserRights);
                                // On a single delete the item is loaded through the chosen ID
                                // column, as on the multi-delete path.
                                ZenraVo.BLL.Inventar i = idb.getInventar(Convert.ToInt32(dr[columnName_ID]));
                                bool containerBeladen = false;
                                bool skip = false;
                                // The container check here matches the multi-delete path: the
                                // first loaded location or loaded subtree stops the check, and the
                                // empty locations are removed only when no location was loaded.
                                if (i.IstContainer)
                                {
                                    ZenraVo.BLL.StandortBuilder standortBuilder = new ZenraVo.BLL.StandortBuilder(GlobalData.DB.DAL);
                                    List<ZenraVo.BLL.Standort> leereStandorte = new List<ZenraVo.BLL.Standort>();
                                    foreach (BLL.Container cont in i.Container)
                                    {
                                        if (GlobalData.DB.getInventarCount(cont.Standort) > 0)
                                        {
                                            skip = true;
                                            containerBeladen = true;
                                            break;
                                        }
                                        else
                                        {
                                            ZenraVo.BLL.Standort s = GlobalData.Standorte[cont.Standort];
                                            if (checkStandortChildren_OnIventar(s, false))
                                            {
                                                skip = true;
                                                containerBeladen = true;
                                                break;
                                            }
                                            else
                                            {
                                                leereStandorte.Add(s);
                                            }
                                        }
                                    }
                                    // Removal of the empty locations happens before the inventory
                                    // delete, as in the multi path.
                                    if (!skip)
                                    {
                                        foreach (ZenraVo.BLL.Standort ls in leereStandorte)
                                        {
                                            standortBuilder.removeStandort(ls);
                                            GlobalData.Standorte.Remove(ls);
                                        }
                                        if (idb.deleteInventar(i.ID, GlobalData.CurrentUser))
                                        {
                                            if (GlobalData.CheckForContent("I#" + i.ID.ToString()))
                                            {
                                                GlobalData.CloseContent("I#" + i.ID.ToString());
                                            }
                                            dr.Delete();
                                            if (contentManager != null) contentManager.BuinessObjectChanged(this, i, "D");
                                        }
                                    }

                                    // The single-delete message does not include the inventory
                                    // number, unlike the multi-delete one.
                                    if (containerBeladen)
                                    {
                                        System.Windows.Forms.MessageBox.Show("Das Inventar ist ein beladener Container. Bitte weisen sie das untergeordnete Inventar vorher einem anderen Standort zu.", "Beladener Container", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                    }
                                }
                                else
                                {
                                    // A non-container is deleted and reported individually,
                                    // because there is no batch on this path.
                                    if (idb.deleteInventar(i.ID, GlobalData.CurrentUser))
                                    {
                                        if (GlobalData.CheckForContent("I#" + i.ID.ToString()))
                                        {
                                            GlobalData.CloseContent("I#" + i.ID.ToString());
                                        }
                                        dr.Delete();
                                        if (contentManager != null) contentManager.BuinessObjectChanged(this, i, "D");
                                    }
                                }

                                GlobalData.frmWait.setMessage("");
                                GlobalData.frmWait.Hide();
                            }
                        }
                        else
                        {
                            // Rows without an Inventarnummer column, such as rows that are not
                            // inventory, get a hint instead of a deletion.
                            System.Windows.Forms.MessageBox.Show(
                            GlobalData.ResourceManager.GetString("USEDET", GlobalData.CultureInfo),
                            "Hinweis",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Information);
                        }
                    }
                }
                // Shown after both paths if the error list has gained any entries since it was
                // cleared at the start.
                if (this._customSqlErrorEvents.Count > 0)
                {
                    new CTR.ctrRaisedError(this._customSqlErrorEvents).ShowDialog();
                }
            }
            else
            {
                // Shown instead of any selection handling when the user lacks the DeleteInventar
                // right.
                System.Windows.Forms.MessageBox.Show(
                    GlobalData.ResourceManager.GetString("NORIGHTS4DEL", GlobalData.CultureInfo));
            }
            #endregion
        }
        #endregion

        #region Pop-Up Contextmenü start

        /// <summary>
        /// Sets up the overview context menu for the current selection and view just before it
        /// opens. When nothing is selected, the menu does not open.
        /// </summary>
        private void cmStripOverview_Opening(object sender, CancelEventArgs e)
        {
            #region
            // The selection search entry is enabled from the tree's own check, whatever the
            // selection.
            SelektionsSucheMenuItem.Enabled = this.virtualTree1.CheckSelektionsSucheWorking();

            if (virtualTree1.SelectedItems.Count > 0)
            {
                // With several rows selected, copying is disabled and the barcode item switches to
                // its plural label.
                if (virtualTree1.SelectedItems.Count > 1)
                {
                    cmStripOverview.Items["bearbeitenToolStripMenuItem"].Enabled = true;
                    cmStripOverview.Items["kopierenToolStripMenuItem"].Enabled = false;
                    cmStripOverview.Items["löschenToolStripMenuItem"].Enabled = true;
                    tsmiBarcodeDrucken.Text = "Barcodes drucken";
                }
                else
                {
                    cmStripOverview.Items["bearbeitenToolStripMenuItem"].Enabled = true;
                    // Copying one row needs the AddInventar right, the same right that controls
                    // the copy item's visibility below.
                    if (GlobalData.UserRights.hasObjectRight("Function", "open", "AddInventar"))
                    {
                        cmStripOverview.Items["kopierenToolStripMenuItem"].Enabled = true;
                    }
                    else
                    {
                        cmStripOverview.Items["kopierenToolStripMenuItem"].Enabled = false;
                    }
                    cmStripOverview.Items["löschenToolStripMenuItem"].Enabled = true;
                    tsmiBarcodeDrucken.Text = "Barcode drucken";
                }

                DataRow[] drs = new DataRow[virtualTree1.SelectedItems.Count];
                virtualTree1.SelectedItems.CopyTo(drs, 0);

                // The order-tracking item is looked up by key and changed only when it exists in
                // the menu.
                if (cmStripOverview.Items.ContainsKey("OrdertrackingOeffnen"))
                {
                    cmStripOverview.Items["OrdertrackingOeffnen"].Visible =
                        AktuelleDarstellung == CTR.VirtualTreeBuilderInventar.Sicht.ExterneLagerdaten;
                }

                // This right check sets the delete item's visibility, but both branches of the
                // view check below set it again. The final value therefore comes from the view,
                // and the click handler checks DeleteInventar again before deleting.
                if (!GlobalData.UserRights.hasObjectRight("Function", "open", "DeleteInventar"))
                {
                    löschenToolStripMenuItem.Visible = false;
                }
                else
                {
                    löschenToolStripMenuItem.Visible = true;
                }
                // The external-storage view offers only the storage-location items. Edit, copy,
                // delete and relations are hidden there.
                if (AktuelleDarstellung == CTR.VirtualTreeBuilderInventar.Sicht.ExterneLagerdaten)
                {
                    bearbeitenToolStripMenuItem.Visible = false;
                    kopierenToolStripMenuItem.Visible = false;
                    löschenToolStripMenuItem.Visible = false;
                    beziehungenAnzeigenToolStripMenuItem.Visible = false;
                    lagerstandortBearbeitenToolStripMenuItem.Visible = true;
                    lagerstandortLöschenToolStripMenuItem.Visible = true;
                }
                else
                {
                    bearbeitenToolStripMenuItem.Visible = true;
                    if (GlobalData.UserRights.hasObjectRight("Function", "open", "AddInventar"))
                    {
                        kopierenToolStripMenuItem.Visible = true;
                    }
                    else
                    {
                        kopierenToolStripMenuItem.Visible = false;
                    }
                    löschenToolStripMenuItem.Visible = true;
                    beziehungenAnzeigenToolStripMenuItem.Visible = true;
                    lagerstandortBearbeitenToolStripMenuItem.Visible = false;
                    lagerstandortLöschenToolStripMenuItem.Visible = false;
                }
                // The filter item uses the same tree check as the selection search entry.
                this.filterToolStripMenuItem.Enabled = this.virtualTree1.CheckSelektionsSucheWorking();
                // An empty label gets the default text "Filtern nach:"; any text already set is
                // kept.
                if (filterToolStripMenuItem.Text == "")
                {
                    filterToolStripMenuItem.Text = "Filtern nach:";
                }
            }
            else
            {
                // Cancelling stops the menu from opening when nothing is selected, so the handlers
                // above can rely on at least one selected row.
                e.Cancel = true;
            }
            #endregion
        }

        /// <summary>
        /// Binds the relations control to the inventory returned by getSelectedInventar, then shows
        /// the splitter and the relations panel together.
        /// </summary>
        private void beziehungenAnzeigenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (virtualTree1.SelectedItems.Count > 0)
            {
                this.inventarRelationen1.bindData(getSelectedInventar());
                this.Splitter.Visible = true;
                this.panelBeziehungen.Visible = true;
            }
        }

        /// <summary>
        /// Hides the panel and its splitter together, the reverse of the show step above.
        /// </summary>
        private void btnCloseBeziehungen_Click(object sender, EventArgs e)
        {
            this.panelBeziehungen.Visible = false;
            this.Splitter.Visible = false;
        }


        #endregion

        #region Drag-Drop start

        #region Papierkorb Drag'n Drop Funktionen

        /// <summary>
        /// DragEnter always allows Move. DragOver then narrows the effect to relation nodes.
        /// </summary>
        private void pnlPapierkorb_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Accepts only a TreeNode from the tree named "tvInventar" whose Tag is exactly
        /// BLL.InventarRelation. The exact type is compared, not assignability. After confirmation,
        /// the link is removed and the relations tree is rebuilt.
        /// </summary>
        private void pnlPapierkorb_DragDrop(object sender, DragEventArgs e)
        {
            TreeNode Node = (TreeNode)e.Data.GetData(typeof(TreeNode));

            if (Node != null)
            {
                if (Node.TreeView.Name.Equals("tvInventar"))
                {
                    if (Node.Tag.GetType() == typeof(BLL.InventarRelation))
                    {
                        BLL.InventarRelation ir = (BLL.InventarRelation)Node.Tag;
                        // "@p1" is replaced by the child inventory's name and "@p2" by the
                        // parent's name.
                        String msg_Parent = GlobalData.ResourceManager.GetString("INVOVDELRELATION", GlobalData.CultureInfo).Replace("@p1", ir.Inventar.Bezeichnung).Replace("@p2", ir.Parent.Bezeichnung);
                        if (System.Windows.Forms.MessageBox.Show(msg_Parent,
                                GlobalData.ResourceManager.GetString("INVOVDELRELATIONTITLE", GlobalData.CultureInfo),
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            BLL.InventarDB idb = new BLL.InventarDB(GlobalData.DB.DAL, GlobalData.UserRights);
                            // The link between the parent and this relation is removed, recorded
                            // with the current user.
                            idb.removeVerknuepfung(ir.Parent, ir, GlobalData.CurrentUser);
                            // The tree is rebound from the top of the parent chain when
                            // getParentRoot returns an item, otherwise from the parent itself, so
                            // the remaining structure stays visible.
                            BLL.Inventar root = idb.getParentRoot(ir.Parent);
                            if (root != null)
                                this.inventarRelationen1.bindData(root);
                            else
                                this.inventarRelationen1.bindData(ir.Parent);
                            // getEveryChildID walks the rebound tree from its first root node and
                            // collects every inventory ID in it. The result is passed on so that
                            // other views showing these items can react to the change.
                            List<int> inventarIDs = this.inventarRelationen1.getEveryChildID(this.inventarRelationen1.tvInventar.Nodes[0], new List<int>());
                            GlobalData.InventarBeziehungen_initiateChange(inventarIDs);
                        }
                    }
                }

                
            }
            // The panel colour is reset to Silver after every drop, whether or not anything was
            // deleted.
            pnlPapierkorb.BackColor = System.Drawing.Color.Silver;
        }

        /// <summary>
        /// Gives visual feedback while dragging: IndianRed and Move only for a relation node from
        /// tvInventar, otherwise None and Silver, matching the checks in DragDrop.
        /// </summary>
        private void pnlPapierkorb_DragOver(object sender, DragEventArgs e)
        {
            TreeNode Node = (TreeNode)e.Data.GetData(typeof(TreeNode));
            if (Node != null)
            {
                if (Node.TreeView.Name.Equals("tvInventar"))
                {
                    if (Node.Tag.GetType() == typeof(BLL.InventarRelation))
                    {
                        e.Effect = DragDropEffects.Move;
                        pnlPapierkorb.BackColor = System.Drawing.Color.IndianRed;
                    }
                    else
                    {
                        e.Effect = DragDropEffects.None;
                        pnlPapierkorb.BackColor = System.Drawing.Color.Silver;
                    }
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                    pnlPapierkorb.BackColor = System.Drawing.Color.Silver;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
                pnlPapierkorb.BackColor = System.Drawing.Color.Silver;
            }
        }

        /// <summary>
        /// Restores the neutral colour when the drag leaves the panel without a drop.
        /// </summary>
        private void pnlPapierkorb_DragLeave(object sender, EventArgs e)
        {
            pnlPapierkorb.BackColor = System.Drawing.Color.Silver;
        }

        #endregion

        #endregion

        #region Anlegen-Funktionen

        /// <summary>
        /// Opens a new-inventory page with the current filters as defaults. A product group or
        /// department is passed only when exactly one is selected; the first entry of the sorted
        /// list is that one. The location is passed whenever one is selected. The third argument is
        /// always null.
        /// </summary>
        private void tsbtnNeuesInventar_ButtonClick(object sender, EventArgs e)
        {
            Warengruppe AktuelleWarengruppe = null;
            if (this.filterWarengruppen1.SelectedWarengruppen.Count == 1)
            {
                AktuelleWarengruppe = this.filterWarengruppen1.SelectedWarengruppenSorted[0];
            }
            Standort AktuellerStandort = null;
            if (this.filterStandorte1.SelectedStandort != null)
            {
                AktuellerStandort = this.filterStandorte1.SelectedStandort;
            }
            Abteilung AktuelleAbteilung = null;
            if (this.filterAbteilungen1.SelectedAbteilungen.Count == 1)
            {
                AktuelleAbteilung = this.filterAbteilungen1.SelectedAbteilungenSorted[0];
            }
            GlobalData.createContent_InventarNeu(
                   AktuelleAbteilung,
                   AktuelleWarengruppe,
                   null,
                   AktuellerStandort
                   );
        }

        /// <summary>
        /// Same default selection as for new inventory, but for a container. Nothing happens
        /// without the AddContainer right. Without any mobile location definitions, the NODEF
        /// message is shown instead, since a container needs one.
        /// </summary>
        private void containerAnlegenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (GlobalData.UserRights.hasObjectRight("Function", "open", "AddContainer"))
            {
                if (GlobalData.StandortDefinitionen.Mobile.Count > 0)
                {
                    Warengruppe AktuelleWarengruppe = null;
                    if (this.filterWarengruppen1.SelectedWarengruppen.Count == 1)
                    {
                        AktuelleWarengruppe = this.filterWarengruppen1.SelectedWarengruppenSorted[0];
                    }
                    Standort AktuellerStandort = null;
                    if (this.filterStandorte1.SelectedStandort != null)
                    {
                        AktuellerStandort = this.filterStandorte1.SelectedStandort;
                    }
                    Abteilung AktuelleAbteilung = null;
                    if (this.filterAbteilungen1.SelectedAbteilungen.Count == 1)
                    {
                        AktuelleAbteilung = this.filterAbteilungen1.SelectedAbteilungenSorted[0];
                    }
                    GlobalData.createContent_ContainerNeu(
                        AktuelleAbteilung,
                        AktuelleWarengruppe,
                        null,
                        AktuellerStandort
                        );
                }
                else
                {
                    MessageBox.Show(GlobalData.ResourceManager.GetString("NODEF", GlobalData.CultureInfo));
                }
            }
        }

        #endregion

        /// <summary>
        /// Hides the personal filter button and its separator when the showPersonal right is
        /// missing. It never sets them visible again.
        /// </summary>
        private void checkPersonalRight()
        {
            if (!GlobalData.UserRights.hasObjectRight("Function", "open", "showPersonal"))
            {
                this.tsbtnFilterPersonal.Visible = false;
                this.toolStripSeparator10.Visible = false;
            }
        }

        /// <summary>
        /// Builds a DataSet around the full inspection table and opens it as a report. The table is
        /// renamed to TBL_PRUEFUNGEN_KOMPLETT before it is added, and the report key carries the
        /// row count, for example "...PruefungenKomplett@120". Unlike the inventory report, no
        /// CheckForContent test is made first.
        /// </summary>
        private void allgemeinToolStripMenuItem_Click(object sender, EventArgs e)
        {
            String caption = "PrüfungenKomplett";
            GlobalData.frmWait.Show();
            GlobalData.frmWait.setMessage(GlobalData.ResourceManager.GetString("FETCHDATA", GlobalData.CultureInfo));
            Application.DoEvents();
            DataSet ds = new DataSet("DSPruefungen_Komplett");
            DataTable dt = GlobalData.DB.getPruefungen_Komplett();
            dt.TableName = "TBL_PRUEFUNGEN_KOMPLETT";
            ds.Tables.Add(dt);
            GlobalData.createContent_Report("Pruefungen.Pruefungen.PruefungenKomplett@" + dt.Rows.Count, null, ds, true);
            GlobalData.frmWait.Hide();
            GlobalData.frmWait.setMessage("");
        }

        /// <summary>
        /// Exports the full inspection table to the file chosen in the save dialog. Cancelling the
        /// dialog skips both the query and the export. The filter offers only *.xls files.
        /// </summary>
        private void prüfungenAllgemeinToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string filename = null;

            System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            saveFileDialog1.Filter = "Microsoft Excel Dokumente (*.xls)|*.xls";
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                GlobalData.frmWait.Show();
                GlobalData.frmWait.setMessage(GlobalData.ResourceManager.GetString("FETCHDATA", GlobalData.CultureInfo));
                Application.DoEvents();
                // The table is renamed to TBL_PRUEFUNGEN_KOMPLETT before it is written, as in the
                // report above.
                DataTable dsInventar = GlobalData.DB.getPruefungen_Komplett();
                dsInventar.TableName = "TBL_PRUEFUNGEN_KOMPLETT";
                // The wait message switches to WRITEDATA between the query and the file write, and
                // DoEvents repaints it.
                GlobalData.frmWait.setMessage(GlobalData.ResourceManager.GetString("WRITEDATA", GlobalData.CultureInfo));
                Application.DoEvents();
                GlobalData.createExcelListe(dsInventar, saveFileDialog1.FileName);
                GlobalData.frmWait.Hide();
                GlobalData.frmWait.setMessage("");
            }
        }

        #region Hilfsfunktion für übersetzte Bestandsprozentangaben

        /// <summary>
        /// Returns the actual stock as a percentage of the target stock. The local intSollmenge
        /// holds Istmenge and intSoll holds Sollmenge. For example, Istmenge 15 and Sollmenge 60
        /// give 15 * 100 / 60 = 25. A Sollmenge of zero or below returns 0 instead of dividing.
        /// </summary>
        private decimal getBestandProzentual(DataRow row)
        {
            decimal result = 0;
            // Both values go through ToString and are parsed with the current culture. A DBNull
            // cell becomes an empty string, which Convert.ToDecimal rejects with a
            // FormatException.
            decimal intSollmenge = Convert.ToDecimal(row["Istmenge"].ToString());
            decimal intSoll = Convert.ToDecimal(row["Sollmenge"].ToString());
            if (intSoll > 0)
            {
                // The multiplication by 100 comes before the division, and decimal arithmetic
                // keeps the fractional part; for example, 1 of 3 gives 33.33…
                result = Convert.ToDecimal(intSollmenge * 100 / intSoll);
            }
            else
                return 0;
            return result;
        }

        #endregion       

    }
}
