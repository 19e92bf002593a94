/*
 * Keeps the personnel overview list in step with its filter panels, search text, sort column and
 * column layout. Each filter panel's selection event sets its toolbar button's tooltip and overlay
 * image, resets paging to page 1 and calls fillListViewPersonal. That method queries the row count
 * and one page of data using every filter selection, the order from getOrderBy and
 * getOrderByDirection, and the tree's selected search parameters, then binds the result to
 * viewPersonal and rebuilds the selective-filter dropdown. setColumns saves the column layout of
 * the current view under a key and loads the layout for the new one. Code that assigns SortColumn
 * first detaches virtualTree1_SortColumnChanged, so setting the sort in code does not start
 * another reload.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZenraVo;
using Infralution.Controls.VirtualTree;
using WeifenLuo.WinFormsUI.Docking;
using ZenraVo.BLL;
using ZenraVo.CTR;
using ZenraVo.ITF;
using ZenraVo.ICO;
namespace EvriRo.Forms
{
    public partial class frmOverview : DockContent, IPlugin
    {     
/// <summary>
/// Adds each reported SQL error's event args to _customSqlErrorEvents; the list is not read
/// anywhere in this file.
/// </summary>
void DAL_OnCustomSqlErrorThrown(object sender, GarbeRa.CustomSqlErrorEventArgs cse)
{
_customSqlErrorEvents.Add(cse);
}
void virtualTree1_SpaltenOptionenClicked(object sender, EventArgs e)
{
 // The column options dialog is created once and then reused, so the closed handler is attached
 // only once and runs once per close.
 if(zFrmSpaltenOptionenPersonalgruppen == null){
  // The default columns come from the four toggle states at the moment the dialog is first
  // created; later toggle changes do not update this list because the dialog is not rebuilt.
  List<ColumnDefinition> columnDefinition = mVirtualTreeBuilder.GetDefaultColulmns(tsbtnFilterLehrgaenge.Checked, tsbtnFilterQualifikationen.Checked, cbLehrgaengeFlach.Checked, cbQualifikationenFlach.Checked, GlobalData.UserRights);
  zFrmSpaltenOptionenPersonalgruppen = new frmSpaltenOptionenPersonalgruppen(GlobalData.Personalgruppen, GlobalData.UserRights, GlobalData.DAL, GlobalData.CurrentUserID.ToString(), virtualTree1, columnDefinition);
  zFrmSpaltenOptionenPersonalgruppen.Text = virtualTree1.SpalteOptionenName;
  zFrmSpaltenOptionenPersonalgruppen.PersonalgruppenFrmSpaltenOptionenClosed += new frmSpaltenOptionenPersonalgruppen.PersonalgruppenFrmSpaltenOptionenClosedEventHandler(zFrmSpaltenOptionenPersonalgruppen_PersonalgruppenFrmSpaltenOptionenClosed);
 }
 // The dialog result is not used here; the chosen columns are applied by the closed event handler
 // instead.
 if (zFrmSpaltenOptionenPersonalgruppen.ShowDialog() == DialogResult.OK)
 {
 }
}

void zFrmSpaltenOptionenPersonalgruppen_PersonalgruppenFrmSpaltenOptionenClosed(object sender, EventArgs e)
{
 // Applies the columns picked in the dialog and reloads the current page, so the new columns are
 // filled with the current search, sort and filters.
 List<ColumnDefinition> columnDefinitions = zFrmSpaltenOptionenPersonalgruppen.ListColumnDefinition;
 mVirtualTreeBuilder.SetColumns(virtualTree1, columnDefinitions, viewBinding, rowBinding, tsbtnAnsichtLehrgaenge.Checked, tsbtnAnsichtQualifikationen.Checked, cbLehrgaengeFlach.Checked, cbQualifikationenFlach.Checked, GlobalData.UserRights);
 fillListViewPersonal(txtSearch.Text, currentPersonalPageIndex, getOrderBy(), getOrderByDirection());
}
public void OnDispose()
        {
            // Removes the three handlers from the shared personnel observer, so it stops calling
            // into this form after disposal.
            GlobalData.Personalobserver.OnPersonalAdded -= Personalobserver_OnPersonalAdded;
            GlobalData.Personalobserver.OnPersonalChanged -= Personalobserver_OnPersonalChanged;
            GlobalData.Personalobserver.OnPersonalDeleted -= Personalobserver_OnPersonalDeleted;                                   
        }

/// <summary>
/// Handles a change in the status filter: it builds the tooltip from the selected status names,
/// marks the button with the overlay image when anything is selected, and reloads from page 1.
/// </summary>
void filterStatus_StatusSelected(object sender, EventArgs e)
{
 int[] selectedStatusIds = filterStatus.SelectedStatiSorted;
 if (selectedStatusIds.Length > 0)
 {
  // A non-empty selection switches the "remove all filters" button to its active image; this
  // handler does not switch it back when the selection becomes empty.
  tbtn_alleFilterentfernen.Image = EvriRo.Properties.Resources.FilterEntfernen;
  if (selectedStatusIds.Length == 1)
  {
   // Turns the selected status id into its display name through the personnel database.
   String lstrStatus = GlobalData.personalDB.getPersonalStatus(Convert.ToInt32(selectedStatusIds[0].ToString()));
   tsbtn_FilterStatus.ToolTipText = "Status - Ausgewählt: " + lstrStatus;
   tsbtn_FilterStatus.Image = Overlay.getOverlayedImage(EvriRo.Properties.Resources.flag_green_16,imgOverlay);
  }
  else
  {
   // Joins the names with a trailing comma and then cuts off the last character; for example
   // "Aktiv" and "Passiv" become "Aktiv,Passiv," and then "Aktiv,Passiv".
   StringBuilder sbStringBuilder = new StringBuilder();
   for (int i = 0; i < selectedStatusIds.Length; i++)
   {
    string lstrPersonalStatus = GlobalData.personalDB.getPersonalStatus(Convert.ToInt32(selectedStatusIds[i].ToString()));
    // Names that come back empty are left out, so they add no empty entry between commas.
    if (lstrPersonalStatus.Length > 0)
    {
     sbStringBuilder.Append(lstrPersonalStatus);
     sbStringBuilder.Append(",");
    }
   }
   string lstrStati = sbStringBuilder.ToString();
   tsbtn_FilterStatus.ToolTipText = "Status - Ausgewählt: " + lstrStati.Substring(0, lstrStati.Length - 1);
   tsbtn_FilterStatus.Image = Overlay.getOverlayedImage(EvriRo.Properties.Resources.flag_green_16,imgOverlay);
  }
 }
 else
 {
  tsbtn_FilterStatus.Image = EvriRo.Properties.Resources.flag_green_16;
  tsbtn_FilterStatus.ToolTipText = "Status";
 }
 // The filtered result set has changed, so the old page index may lie past the end; paging starts
 // again at page 1.
 currentPersonalPageIndex = 1;
 fillListViewPersonal(txtSearch.Text, currentPersonalPageIndex, getOrderBy(), getOrderByDirection());
}

/// <summary>
/// Handles the course filter in the same way as the status filter, using each course's Bezeichnung
/// in the tooltip.
/// </summary>
void filterLehrgaenge_LehrgangSelected(object sender, EventArgs e)
{
 Lehrgang[] lLehrgang = filterLehrgaenge.SelectedLehrgaengeSorted;
 if (lLehrgang.Length > 0)
 {
  tbtn_alleFilterentfernen.Image = EvriRo.Properties.Resources.FilterEntfernen;
  if (lLehrgang.Length == 1)
  {
   tsbtnFilterLehrgaenge.ToolTipText = "Lehrgänge - Ausgewählt: " + lLehrgang[0].Bezeichnung;
   tsbtnFilterLehrgaenge.Image = Overlay.getOverlayedImage(EvriRo.Properties.Resources.Lehrgang,imgOverlay);
  }
  else
  {
   StringBuilder sbStringBuilder = new StringBuilder();
   for (int i = 0; i < lLehrgang.Length; i++)
   {
    sbStringBuilder.Append(lLehrgang[i].Bezeichnung);
    sbStringBuilder.Append(",");
   }
   string lstrLehrgang = sbStringBuilder.ToString();
   tsbtnFilterLehrgaenge.ToolTipText = "Lehrgänge - Ausgewählt: " + lstrLehrgang.Substring(0, lstrLehrgang.Length - 1);
   tsbtnFilterLehrgaenge.Image = Overlay.getOverlayedImage(EvriRo.Properties.Resources.Lehrgang,imgOverlay);
  }
 }
 else
 {
  tsbtnFilterLehrgaenge.ToolTipText = "Lehrgänge";
  tsbtnFilterLehrgaenge.Image = EvriRo.Properties.Resources.Lehrgang;
 }
 currentPersonalPageIndex = 1;
 fillListViewPersonal(txtSearch.Text, currentPersonalPageIndex, getOrderBy(), getOrderByDirection());
}

/// <summary>
/// Handles the qualification filter in the same way, using each qualification's Bezeichnung.
/// </summary>
void filterQualifikationen_QualifikationSelected(object sender, EventArgs e)
{
 Qualifikation[] lQualifikation = filterQualifikationen.SelectedQualifikationenSorted;
 if (lQualifikation.Length > 0)
 {
  tbtn_alleFilterentfernen.Image = EvriRo.Properties.Resources.FilterEntfernen;
  if (lQualifikation.Length == 1)
  {
   tsbtnFilterQualifikationen.ToolTipText = "Qualifikationen - Ausgewählt: " + lQualifikation[0].Bezeichnung;
   tsbtnFilterQualifikationen.Image = Overlay.getOverlayedImage(EvriRo.Properties.Resources.doktorhut_Icon,imgOverlay);
  }
  else
  {
   StringBuilder sbStringBuilder = new StringBuilder();
   for (int i = 0; i < lQualifikation.Length; i++)
   {
    sbStringBuilder.Append(lQualifikation[i].Bezeichnung);
    sbStringBuilder.Append(",");
   }
   string lstrQualifikation = sbStringBuilder.ToString();
   tsbtnFilterQualifikationen.ToolTipText = "Qualifikationen - Ausgewählt: " + lstrQualifikation.Substring(0, lstrQualifikation.Length - 1);
   tsbtnFilterQualifikationen.Image = Overlay.getOverlayedImage(EvriRo.Properties.Resources.doktorhut_Icon,imgOverlay);
  }
 }
 else
 {
  tsbtnFilterQualifikationen.ToolTipText = "Qualifikationen";
  tsbtnFilterQualifikationen.Image = EvriRo.Properties.Resources.doktorhut_Icon;
 }
 currentPersonalPageIndex = 1;
 fillListViewPersonal(txtSearch.Text, currentPersonalPageIndex, getOrderBy(), getOrderByDirection());
}

/// <summary>
/// Handles the department filter in the same way, using each department's Bezeichnung.
/// </summary>
void filterAbteilungen_AbteilungSelected(object sender, EventArgs e)
{
 Abteilung[] lAbteilung = filterAbteilungen.SelectedAbteilungenSorted;
 if (lAbteilung.Length > 0)
 {
  tbtn_alleFilterentfernen.Image = EvriRo.Properties.Resources.FilterEntfernen;
  if (lAbteilung.Length == 1)
  {
   tsbtnFilterAbteilung.ToolTipText = "Abteilungen - Ausgewählt: " + lAbteilung[0].Bezeichnung;
   tsbtnFilterAbteilung.Image = Overlay.getOverlayedImage(EvriRo.Properties.Resources.f_folder,imgOverlay);
  }
  else
  {
   StringBuilder sbStringBuilder = new StringBuilder();
   for (int i = 0; i < lAbteilung.Length; i++)
   {
    sbStringBuilder.Append(lAbteilung[i].Bezeichnung);
    sbStringBuilder.Append(",");
   }
   string lstrAbteilung = sbStringBuilder.ToString();
   tsbtnFilterAbteilung.ToolTipText = "Abteilungen - Ausgewählt: " + lstrAbteilung.Substring(0, lstrAbteilung.Length - 1);
   tsbtnFilterAbteilung.Image = Overlay.getOverlayedImage(EvriRo.Properties.Resources.f_folder,imgOverlay);
  }
 }
 else
 {
  tsbtnFilterAbteilung.ToolTipText = "Abteilungen";
  tsbtnFilterAbteilung.Image = EvriRo.Properties.Resources.f_folder;
 }
 currentPersonalPageIndex = 1;
 fillListViewPersonal(txtSearch.Text, currentPersonalPageIndex, getOrderBy(), getOrderByDirection());
}

/// <summary>
/// Handles the staff group filter; unlike the other filters, a non-empty selection also rebuilds
/// the columns, because tblSpalten is loaded from the selected groups.
/// </summary>
void filterPersonalgruppen_PersonalGruppeSelected(object sender, EventArgs e)
{
 Personalgruppe[] lPersonalgruppe = filterPersonalgruppen.SelectedPersonalgruppenSorted;
 if (lPersonalgruppe.Length > 0)
 {
     // setColumns saves the current layout, reapplies the columns and reloads with the old page
     // index; the reload at the end of this method then loads page 1 again.
     setColumns(false);     
     tbtn_alleFilterentfernen.Image = EvriRo.Properties.Resources.FilterEntfernen;
  if (lPersonalgruppe.Length == 1)
  {
   tsbtnFilterGruppe.ToolTipText = "Personalgruppen - Ausgewählt: " + lPersonalgruppe[0].Bezeichnung;
   tsbtnFilterGruppe.Image = Overlay.getOverlayedImage(EvriRo.Properties.Resources.personalgruppe,imgOverlay);
  }
  else
  {
   StringBuilder sbStringBuilder = new StringBuilder();
   for (int i = 0; i < lPersonalgruppe.Length; i++)
   {
    sbStringBuilder.Append(lPersonalgruppe[i].Bezeichnung);
    sbStringBuilder.Append(",");
   }
   string lstrPersonalgruppe = sbStringBuilder.ToString();
   tsbtnFilterGruppe.ToolTipText = "Personalgruppen - Ausgewählt: " + lstrPersonalgruppe.Substring(0, lstrPersonalgruppe.Length - 1);
   tsbtnFilterGruppe.Image = Overlay.getOverlayedImage(EvriRo.Properties.Resources.personalgruppe,imgOverlay);
  }
 }
 else
 {
  tsbtnFilterGruppe.ToolTipText = "Personalgruppen";
  tsbtnFilterGruppe.Image = EvriRo.Properties.Resources.personalgruppe;
 }
 currentPersonalPageIndex = 1;
 fillListViewPersonal(txtSearch.Text, currentPersonalPageIndex, getOrderBy(), getOrderByDirection());
}

void filterDienstgrade_DienstgradSelected(object sender, EventArgs e)
{
 Dienstgrad[] dienstgrade = filterDienstgrade.SelectedDienstgradeSorted;
 if (dienstgrade.Length > 0)
 {
  tbtn_alleFilterentfernen.Image = EvriRo.Properties.Resources.FilterEntfernen;
  if (dienstgrade.Length == 1)
  {
   // With one selected rank, the tooltip shows the count, which is 1, not the rank's name; with
   // several, it lists each Bezeichnung_M.
   tsbtnFilterDienstgrad.ToolTipText = "Dienstgrade - Ausgewählt: " + dienstgrade.Length;
   tsbtnFilterDienstgrad.Image = Overlay.getOverlayedImage(EvriRo.Properties.Resources.award_star_gold_3,imgOverlay);
  }
  else
  {
   StringBuilder sbStringBuilder = new StringBuilder();
   for (int i = 0; i < dienstgrade.Length; i++)
   {
    sbStringBuilder.Append(dienstgrade[i].Bezeichnung_M);
    sbStringBuilder.Append(",");
   }
   string lstrDienstgrade = sbStringBuilder.ToString();
   tsbtnFilterDienstgrad.ToolTipText = "Dienstgrade - Ausgewählt: " + lstrDienstgrade.Substring(0, lstrDienstgrade.Length - 1);
   tsbtnFilterDienstgrad.Image = Overlay.getOverlayedImage(EvriRo.Properties.Resources.award_star_gold_3,imgOverlay);
  }
 }
 else
 {
  tsbtnFilterDienstgrad.Image = EvriRo.Properties.Resources.award_star_gold_3;
  tsbtnFilterDienstgrad.ToolTipText = "Dienstgrade";
 }
 currentPersonalPageIndex = 1;
 fillListViewPersonal(txtSearch.Text, currentPersonalPageIndex, getOrderBy(), getOrderByDirection());
}

void filterFunktionen_FunktionSelected(object sender, EventArgs e)
{
 Funktion[] funktionen = filterFunktionen.SelectedFunktionenSorted;
 if (funktionen.Length > 0)
 {
  tbtn_alleFilterentfernen.Image = EvriRo.Properties.Resources.FilterEntfernen;
  if (funktionen.Length == 1)
  {
   // As with ranks, one selection shows the count 1; several selections list each
   // Funktionsbeschreibung_m.
   tsbtnFilterFunktionen.ToolTipText = "Funktionen - Ausgewählt: " + funktionen.Length;
   tsbtnFilterFunktionen.Image = Overlay.getOverlayedImage(EvriRo.Properties.Resources.f_shape_square,imgOverlay);
  }
  else
  {
   StringBuilder sbStringBuilder = new StringBuilder();
   for (int i = 0; i < funktionen.Length; i++)
   {
    sbStringBuilder.Append(funktionen[i].Funktionsbeschreibung_m);
    sbStringBuilder.Append(",");
   }
   string lstrFunktionen = sbStringBuilder.ToString();
   tsbtnFilterFunktionen.ToolTipText = "Funktionen - Ausgewählt: " + lstrFunktionen.Substring(0, lstrFunktionen.Length - 1);
   tsbtnFilterFunktionen.Image = Overlay.getOverlayedImage(EvriRo.Properties.Resources.f_shape_square,imgOverlay);
  }
 }
 else
 {
  tsbtnFilterFunktionen.Image = EvriRo.Properties.Resources.f_shape_square;
  tsbtnFilterFunktionen.ToolTipText = "Funktionen";
 }
 currentPersonalPageIndex = 1;
 fillListViewPersonal(txtSearch.Text, currentPersonalPageIndex, getOrderBy(), getOrderByDirection());
}

/// <summary>
/// Returns the column used to order the query, with "Personalnummer" as the fallback.
/// </summary>
private string getOrderBy()
{
 String strOrderBy = "Personalnummer";

 // The tree's sort column is used only after a dataset has loaded, and only when TBL_PERSONAL has
 // that field and the tree has a column of that name.
 if (virtualTree1.SortColumn != null)
 {
  if (dsPersonal != null)
  {
   if (dsPersonal.Tables["TBL_PERSONAL"].Columns.Contains(virtualTree1.SortColumn.DataField) && virtualTree1.Columns[virtualTree1.SortColumn.DataField] != null)
    strOrderBy = virtualTree1.SortColumn.DataField;
   // Date columns exist only in the flat views, so they fall back to Personalnummer otherwise; for
   // example, sorting on bestanden_am while cbLehrgaengeFlach is unchecked returns
   // "Personalnummer".
   if (strOrderBy == "Ablaufdatum")
   {
    if (!cbLehrgaengeFlach.Checked && !cbQualifikationenFlach.Checked)
     strOrderBy = "Personalnummer";
   }
   else if (strOrderBy == "Qualifikation_Datum")
   {
    if (!cbQualifikationenFlach.Checked)
     strOrderBy = "Personalnummer";
   }
   else if (strOrderBy == "bestanden_am")
   {
    if (!cbLehrgaengeFlach.Checked)
     strOrderBy = "Personalnummer";
   }
  }
 }
 return strOrderBy;
}

/// <summary>
/// Returns "DESC" only when the tree has a sort column whose direction is Descending; otherwise,
/// including when there is no sort column, it returns "ASC".
/// </summary>
private string getOrderByDirection()
{
 string strDirection = "ASC";
 if (virtualTree1.SortColumn != null)
 {
  if (virtualTree1.SortColumn.SortDirection.ToString().Equals("Descending"))
   strDirection = "DESC";
 }
 return strDirection;
}

/// <summary>
/// Switches the tree to the column layout of the view chosen by the four toggles; pInitial skips
/// saving the layout, since no earlier view exists to save.
/// </summary>
void setColumns(bool pInitial)
{
 // Clears the group-specific fields and unbinds the view before the columns change, so nothing is
 // bound while the tree's columns are rebuilt.
 tblSpalten = null;
 viewPersonal.Table = null;
 if (!pInitial)
 {
  // The old layout is stored under the key of the previous view, mSicht, so this must run before
  // mSicht is set to the new view below.
  String lstrKey = "Overview." + mSicht.ToString();
  oUS.StoreOptionVirtualTree(lstrKey,virtualTree1);
 }
 Sicht lSicht = getSicht(tsbtnAnsichtLehrgaenge.Checked, tsbtnAnsichtQualifikationen.Checked, cbLehrgaengeFlach.Checked, cbQualifikationenFlach.Checked);
 String lstrKey2 = "Overview." + lSicht.ToString(); 
 List<ColumnDefinition> liste = oUS.GetVirtualTreeColumns(lstrKey2);
 mVirtualTreeBuilder.SetColumns(virtualTree1, liste, viewBinding, rowBinding, tsbtnAnsichtLehrgaenge.Checked, tsbtnAnsichtQualifikationen.Checked, cbLehrgaengeFlach.Checked, cbQualifikationenFlach.Checked, GlobalData.UserRights);
 mSicht = lSicht;
 // Group-specific fields are loaded only when at least one staff group is selected; otherwise
 // tblSpalten stays null.
 if (filterPersonalgruppen.SelectedPersonalgruppen.Count >= 1)
 {
  tblSpalten = GlobalData.personalDB.getFelderByPersonalgruppen(filterPersonalgruppen.SelectedPersonalgruppen);
 }
 // Detached first so that resetting the sort column to Personalnummer does not start a reload
 // through the handler.
 virtualTree1.SortColumnChanged -= virtualTree1_SortColumnChanged;
 virtualTree1.SortColumn = virtualTree1.Columns["Personalnummer"];
                    fillListViewPersonal(txtSearch.Text, currentPersonalPageIndex, getOrderBy(), getOrderByDirection());
  // fillListViewPersonal reattaches the handler when it finishes, so it is detached again before
  // DataSource is assigned and then attached once more.
  virtualTree1.SortColumnChanged -= virtualTree1_SortColumnChanged;
  virtualTree1.DataSource = viewPersonal;
   virtualTree1.SortColumnChanged += virtualTree1_SortColumnChanged;
 }

/// <summary>
/// Loads one page of filtered personnel into viewPersonal and updates the count, paging label and
/// paging buttons, with a wait form shown during the load.
/// </summary>
private void fillListViewPersonal(String pBezeichnung, int pPageIndex, String pOrderBy, String pOrderDirection)
{
 string strRightCode = GlobalData.RightCodeKey;
 GlobalData.frmWait.setMessage("Bereite Daten vor...");
 GlobalData.frmWait.Show();
 // DoEvents lets the wait form and its message repaint before the blocking database calls start.
 Application.DoEvents();
 try
 {
  // Sort changes made by this method must not call back into it, so the handler stays detached
  // until binding is complete.
  virtualTree1.SortColumnChanged -= virtualTree1_SortColumnChanged;
  virtualTree1.SuspendLayout();
                    
  virtualTree1.SuspendDataUpdate();

    GlobalData.frmWait.setMessage("Hole Daten ...");
    Application.DoEvents();
    // Sets the direction on the current sort column; this expects virtualTree1.SortColumn to be
    // set already.
    if (pOrderDirection.Equals("ASC"))
    virtualTree1.SortColumn.SortDirection = System.ComponentModel.ListSortDirection.Ascending;
    else
    virtualTree1.SortColumn.SortDirection = System.ComponentModel.ListSortDirection.Descending;
    if (pBezeichnung != null && pBezeichnung.Trim().Length > 0)
    {
    // Search text containing an apostrophe is dropped, so the query runs without a name filter;
    // "O'Neil" searches as if the box were empty.
    if (pBezeichnung.Contains("'"))
    {
        pBezeichnung = string.Empty;
    }
    }
   
    // Passes the name and width of each visible tree column to the queries.
    List<ColumnDefinition> oColumnsDefinition = new List<ColumnDefinition>();
    foreach(Column oColumn in virtualTree1.Columns)
    {
    oColumnsDefinition.Add(new ColumnDefinition(oColumn.Name,oColumn.Width));
    }

    // When search parameters have been selected from cells in the tree, the dataset comes from the
    // ForSelectedCell query; the count query receives those parameters in both branches.
    if (virtualTree1.SelectedSuchparameter.Count > 0)
    {
     personalcount = GlobalData.personalDB.GetPersonalCount(pBezeichnung, filterDienstgrade.SelectedDienstgrade, filterPersonalgruppen.SelectedPersonalgruppen, filterAbteilungen.SelectedAbteilungen, filterLehrgaenge.SelectedLehrgaenge, filterQualifikationen.SelectedQualifikationen, filterFunktionen.SelectedFunktionen, filterStatus.SelectedStati, pBezeichnung, GlobalData.PagingSize, pPageIndex, pOrderBy, pOrderDirection, oColumnsDefinition, GlobalData.UserRights, cbLehrgaengeFlach.Checked, cbQualifikationenFlach.Checked, strRightCode, virtualTree1.SelectedSuchparameter);
     dsPersonal = GlobalData.personalDB.GetPersonal_Dataset_ForSelectedCell(pBezeichnung, filterDienstgrade.SelectedDienstgrade, filterPersonalgruppen.SelectedPersonalgruppen, filterAbteilungen.SelectedAbteilungen, filterLehrgaenge.SelectedLehrgaenge, filterQualifikationen.SelectedQualifikationen, filterFunktionen.SelectedFunktionen, filterStatus.SelectedStati, pBezeichnung, GlobalData.PagingSize, pPageIndex, pOrderBy, pOrderDirection, oColumnsDefinition, GlobalData.UserRights, cbLehrgaengeFlach.Checked, cbQualifikationenFlach.Checked, strRightCode, virtualTree1.SelectedSuchparameter);
    }
    else
    {
      personalcount = GlobalData.personalDB.GetPersonalCount(pBezeichnung, filterDienstgrade.SelectedDienstgrade, filterPersonalgruppen.SelectedPersonalgruppen, filterAbteilungen.SelectedAbteilungen, filterLehrgaenge.SelectedLehrgaenge, filterQualifikationen.SelectedQualifikationen, filterFunktionen.SelectedFunktionen, filterStatus.SelectedStati, pBezeichnung, GlobalData.PagingSize, pPageIndex, pOrderBy, pOrderDirection, oColumnsDefinition, GlobalData.UserRights, cbLehrgaengeFlach.Checked, cbQualifikationenFlach.Checked, strRightCode, virtualTree1.SelectedSuchparameter);
      dsPersonal = GlobalData.personalDB.GetPersonal_Dataset(pBezeichnung, filterDienstgrade.SelectedDienstgrade, filterPersonalgruppen.SelectedPersonalgruppen, filterAbteilungen.SelectedAbteilungen, filterLehrgaenge.SelectedLehrgaenge, filterQualifikationen.SelectedQualifikationen, filterFunktionen.SelectedFunktionen, filterStatus.SelectedStati, pBezeichnung, GlobalData.PagingSize, pPageIndex, pOrderBy, pOrderDirection, oColumnsDefinition, GlobalData.UserRights, cbLehrgaengeFlach.Checked, cbQualifikationenFlach.Checked, strRightCode);
    }

  // Works out the page count by integer division that rounds up: 101 rows at 50 per page give
  // 100/50+1 = 3, 100 rows give 99/50+1 = 2, and 0 rows give 0+1 = 1.
  personalPages = ((personalcount - 1) / GlobalData.PagingSize) + 1;

  // With a page size of 1 and no rows, the formula gives -1/1+1 = 0, so the count is raised to 1.
  if (personalPages == 0)
    personalPages = 1;
  // If filtering shrank the result so the requested page is past the end, it moves to the last
  // page and stores that as the current page.
  if (pPageIndex > personalPages)
  {
   pPageIndex = personalPages;
   currentPersonalPageIndex = pPageIndex;
  }

  tsslAnzahl.Text = "Anzahl gefiltertes Personal: " + personalcount;
  tslblPaging.Text = currentPersonalPageIndex + " / " + personalPages;

    GlobalData.frmWait.setMessage("Binde Daten ...");
    Application.DoEvents();

    // Only the first table of the returned dataset is bound.
    viewPersonal.Table = dsPersonal.Tables[0];
   
    // Sets the sort column back by the order field's name; if the tree has no column of that name,
    // the first column is used.
    virtualTree1.SortColumn = virtualTree1.Columns[pOrderBy];
    if(virtualTree1.SortColumn == null)
        virtualTree1.SortColumn = virtualTree1.Columns[0];
                
                
    virtualTree1.ResumeDataUpdate();
                
    virtualTree1.ResumeLayout();
    virtualTree1.SortColumnChanged += virtualTree1_SortColumnChanged;

  // Enables the paging buttons from the bounds: on page 1 of 3, left is off and right is on.
  tsbtnPagingLeft.Enabled = pPageIndex > 1;
  tsbtnPagingRight.Enabled = pPageIndex < personalPages;
 }
 finally
 {
  // The finally block only clears the background image and hides the wait form; resuming the tree
  // and reattaching the sort handler are done inside the try.
  if (virtualTree1.BackgroundImage != null)
   virtualTree1.BackgroundImage = null;
  GlobalData.frmWait.setMessage("");
  GlobalData.frmWait.Hide();
                
 }
 // Rebuilds the selective-filter dropdown after every load; it does not run if the load throws.
 aktualisiereSelektiveFilter();
}

/// <summary>
/// Lists each selected search parameter as a dropdown item showing "Caption: Wert", with the
/// parameter kept in Tag for removal; the button is disabled when no parameters are selected.
/// </summary>
void aktualisiereSelektiveFilter()
{
 // Clears the old items first, so repeated loads do not pile up duplicate entries.
 tsbtnSelectedParamZurueck.DropDownItems.Clear();
 
 if (virtualTree1.SelectedSuchparameter.Count > 0)
 {
  tsbtnSelectedParamZurueck.Image = Overlay.getOverlayedImage(EvriRo.Properties.Resources.Filter2HS, imgOverlay);
  tsbtnSelectedParamZurueck.Enabled = true;
  //Aktuelle Suchparameter auflisten
  foreach(SelectedSearchParameter oParameter in virtualTree1.SelectedSuchparameter)
  {
  ToolStripMenuItem tmiDropDown_New = new ToolStripMenuItem(oParameter.Caption + ": " + oParameter.Wert);
  tmiDropDown_New.Image = global::EvriRo.Properties.Resources.GlobalDelete;
  tmiDropDown_New.Tag = oParameter;
  tmiDropDown_New.Click += new EventHandler(singleSelektiveFilter_Click);
  tsbtnSelectedParamZurueck.DropDownItems.Add(tmiDropDown_New);
  }   
 }
 else
 {
  tsbtnSelectedParamZurueck.Image = EvriRo.Properties.Resources.Filter2HS;
  tsbtnSelectedParamZurueck.Enabled = false;
 }
}


/// <summary>
/// Removes the parameter stored in the clicked item's Tag and reloads the current page; the reload
/// then rebuilds the dropdown without that item.
/// </summary>
void singleSelektiveFilter_Click(object sender, EventArgs e)
{
 ToolStripMenuItem selectedToolStripItem = (ToolStripMenuItem)sender;
 if (selectedToolStripItem != null && selectedToolStripItem.Tag != null)
 {
  SelectedSearchParameter oParameterErase = (SelectedSearchParameter)selectedToolStripItem.Tag;
  virtualTree1.SelectedSuchparameter.Remove(oParameterErase);
                
                fillListViewPersonal(txtSearch.Text, currentPersonalPageIndex, getOrderBy(), getOrderByDirection());
 }
}

/// <summary>
/// Runs only for sort changes made by the user, because code that sets the sort detaches it first;
/// it reloads the current page in the new order.
/// </summary>
void virtualTree1_SortColumnChanged(object sender, EventArgs e)
{
 fillListViewPersonal(txtSearch.Text, currentPersonalPageIndex, getOrderBy(), getOrderByDirection());
}

/// <summary>
/// Makes the staff group button the only checked one of the seven filter buttons and brings its
/// dock panel to the front, after refreshing the global group list.
/// </summary>
void tsbtnFilterGruppe_Click(object sender, EventArgs e)
{
 GlobalData.refreshPersonalgruppen(false);
 tsbtn_FilterStatus.Checked = false;
 tsbtnFilterFunktionen.Checked = false;
 tsbtnFilterLehrgaenge.Checked = false;
 tsbtnFilterDienstgrad.Checked = false;
 tsbtnFilterQualifikationen.Checked = false;
 tsbtnFilterGruppe.Checked = true;
 tsbtnFilterAbteilung.Checked = false;
 dcPersonalGruppen.Activate();
}
/// <summary>
/// Same as the group button, for ranks; it refreshes the global rank list first.
/// </summary>
void tsbtnFilterDienstgrad_Click(object sender, EventArgs e)
{
 GlobalData.refreshdienstgrade(false);
 tsbtn_FilterStatus.Checked = false;
 tsbtnFilterFunktionen.Checked = false;
 tsbtnFilterLehrgaenge.Checked = false;
 tsbtnFilterDienstgrad.Checked = true;
 tsbtnFilterQualifikationen.Checked = false;
 tsbtnFilterGruppe.Checked = false;
 tsbtnFilterAbteilung.Checked = false;
 dcDienstgrade.Activate();
}
/// <summary>
/// Checks only the department button and activates its panel; no list is refreshed.
/// </summary>
void tsbtnFilterAbteilung_Click(object sender, EventArgs e)
{
 tsbtn_FilterStatus.Checked = false;
 tsbtnFilterFunktionen.Checked = false;
 tsbtnFilterLehrgaenge.Checked = false;
 tsbtnFilterDienstgrad.Checked = false;
 tsbtnFilterQualifikationen.Checked = false;
 tsbtnFilterGruppe.Checked = false;
 tsbtnFilterAbteilung.Checked = true;
 dcAbteilungen.Activate();
}
/// <summary>
/// Checks only the course button and activates its panel.
/// </summary>
void tsbtnFilterLehrgang_Click(object sender, EventArgs e)
{
 tsbtn_FilterStatus.Checked = false;
 tsbtnFilterFunktionen.Checked = false;
 tsbtnFilterLehrgaenge.Checked = true;
 tsbtnFilterDienstgrad.Checked = false;
 tsbtnFilterQualifikationen.Checked = false;
 tsbtnFilterGruppe.Checked = false;
 tsbtnFilterAbteilung.Checked = false;
 dcLehrgaenge.Activate();
}
/// <summary>
/// Checks only the qualification button and activates its panel.
/// </summary>
void tsbtnFilterQualifikation_Click(object sender, EventArgs e)
{
 tsbtn_FilterStatus.Checked = false;
 tsbtnFilterFunktionen.Checked = false;
 tsbtnFilterLehrgaenge.Checked = false;
 tsbtnFilterDienstgrad.Checked = false;
 tsbtnFilterQualifikationen.Checked = true;
 tsbtnFilterGruppe.Checked = false;
 tsbtnFilterAbteilung.Checked = false;
 dcQualifikationen.Activate();
}
/// <summary>
/// Checks only the function button and activates its panel.
/// </summary>
void tsbtnFilterFunktionen_Click(object sender, EventArgs e)
{
 tsbtn_FilterStatus.Checked = false;
 tsbtnFilterFunktionen.Checked = true;
 tsbtnFilterLehrgaenge.Checked = false;
 tsbtnFilterDienstgrad.Checked = false;
 tsbtnFilterQualifikationen.Checked = false;
 tsbtnFilterGruppe.Checked = false;
 tsbtnFilterAbteilung.Checked = false;
 dcFunktionen.Activate();
}
    }
}
