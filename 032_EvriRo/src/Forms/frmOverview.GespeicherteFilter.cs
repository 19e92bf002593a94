/*
 * Saves and restores named personnel filters for the overview grid, separately for each user.
 * tsbSaveFilter_Click asks for a name and turns each filter control's selected keys into a
 * comma-separated id string. It stores these with the search text and the grid column layout under
 * the key "ZENRAVO-Personalfilter.<name>", then calls loadSavedFilter. loadSavedFilter lists the
 * user's stored filter keys from TBL_ANWENDUNG as drop-down items whose Tag holds the settings
 * key. tsmi_Click reads a chosen key back, clears every filter control, rebuilds the selections
 * from the id strings, applies the stored columns and refills the list from page 1.
 */
namespace EvriRo.Forms
{
    using ZenraVo.BLL;
    using Infralution.Controls.VirtualTree;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using ZenraVo.BLL;
    using ZenraVo.CTR;
    using ZenraVo.CTR.Filter;
    using ZenraVo.DAL;
    using ZenraVo.ICO;
    using ZenraVo.ITF;
    using ZenraVo.Settings;
    using EvriRo.Controls;
    using EvriRo.Properties;
    using GarbeRa;
    using WeifenLuo.WinFormsUI.Docking;
    using System.Collections.Generic;

    public partial class frmOverview : DockContent, IPlugin
    {

        /// <summary>
        /// Saves the current filter state as a named setting; nothing is stored unless the name
        /// dialog ends with OK.
        /// </summary>
        private void tsbSaveFilter_Click(object sender, EventArgs e) {



            // The dialog is prefilled with sActSavedFiltername, so re-saving an opened filter
            // suggests its own name and key again.
            ZenraVo.Forms.Main.FilternameEingeben fne = new ZenraVo.Forms.Main.FilternameEingeben(sActSavedFiltername);
            if (fne.ShowDialog() == DialogResult.OK) {
                string sFiltername = fne.Filtername;
                // aktuelle Settings holen
                AbteilungCollection aSaveAbteilungen = filterAbteilungen.SelectedAbteilungen;
                // Each filter control hands over its current selection; only the keys of these
                // collections are stored, never the objects themselves.
                DienstgradDictionary dicSaveDienstgrade = filterDienstgrade.SelectedDienstgrade;
                FunktionDictionary dicSaveFunktionen = filterFunktionen.SelectedFunktionen;
                LehrgangDictionary dicSaveLehrgaenge = filterLehrgaenge.SelectedLehrgaenge;
                QualifikationsDictionary dicSaveQualifikationen = filterQualifikationen.SelectedQualifikationen;
                PersonalgruppeDictionary dicSavePersonalgruppen = filterPersonalgruppen.SelectedPersonalgruppen;
                Dictionary<int, string> diSaveStati = filterStatus.SelectedStati;
                string sSearchText = txtSearch.Text.Trim();
                // The settings are bound to the logged-in user's ID, which is also the UserID that
                // loadSavedFilter later filters on.
                int act_uid = GlobalData.CurrentUser.ID;
                // Settings für Filter und Sicht abspeichern
                UserSettings filterSettings = new UserSettings(act_uid, "ZENRAVO-Personalfilter." + sFiltername);
                oUS.ReadUserSettings(GlobalData.Host.DAL);
                // Filtername speichern
                if (filterSettings != null) {
                    // "Name" keeps the name as typed, and tsmi_Click restores sActSavedFiltername
                    // from it.
                    filterSettings.StoreOption("Name", sFiltername);

                    // Abteilungen speichern
                    string astr = "";
                    // Keys are joined with a trailing comma and the last comma is cut off, e.g.
                    // keys 3 and 7 give "3,7," and then "3,7". An empty or null selection stores
                    // "", which the loader skips, so that filter stays cleared on load.
                    if (aSaveAbteilungen != null) {
                        foreach (int iAKey in aSaveAbteilungen.Keys) {
                            astr += iAKey.ToString() + ",";
                        }
                        if (astr.EndsWith(","))
                            astr = astr.Substring(0, astr.Length - 1);
                    }
                    filterSettings.StoreOption("Abteilungen", astr);

                    // Dienstgrade 
                    string dgstr = "";
                    // Same comma-joined key format as for the departments; tsmi_Click splits this
                    // string on ',' to rebuild the selection.
                    if (dicSaveDienstgrade != null) {
                        foreach (int iDgkey in dicSaveDienstgrade.Keys) {
                            dgstr += iDgkey + ",";
                        }
                        if (dgstr.EndsWith(","))
                            dgstr = dgstr.Substring(0, dgstr.Length - 1);
                    }
                    filterSettings.StoreOption("Dienstgrade", dgstr);
                    // Funktionen speichern
                    string fktstr = "";
                    if (dicSaveFunktionen != null) {
                        foreach (int iFktkey in dicSaveFunktionen.Keys) {
                            fktstr += iFktkey + ",";
                        }
                        if (fktstr.EndsWith(","))
                            fktstr = fktstr.Substring(0, fktstr.Length - 1);
                    }
                    filterSettings.StoreOption("Funktionen", fktstr);

                    // Lehrgänge speichern
                    string lhgstr = "";
                    if (dicSaveLehrgaenge != null) {
                        foreach (int ilkey in dicSaveLehrgaenge.Keys) {
                            lhgstr += ilkey + ",";
                        }
                        if (lhgstr.EndsWith(","))
                            lhgstr = lhgstr.Substring(0, lhgstr.Length - 1);
                    }
                    filterSettings.StoreOption("Lehrgaenge", lhgstr);

                    // Qualifikationen speichern
                    string qualstr = "";
                    if (dicSaveQualifikationen != null) {
                        foreach (int iqKey in dicSaveQualifikationen.Keys) {
                            qualstr += iqKey + ",";
                        }
                        if (qualstr.EndsWith(","))
                            qualstr = qualstr.Substring(0, qualstr.Length - 1);
                    }
                    filterSettings.StoreOption("Qualifikationen", qualstr);

                    // Personalgruppen speichern
                    string pgstr = "";
                    if (dicSavePersonalgruppen != null) {
                        foreach (int ipgKey in dicSavePersonalgruppen.Keys) {
                            pgstr += ipgKey + ",";
                        }
                        if (pgstr.EndsWith(","))
                            pgstr = pgstr.Substring(0, pgstr.Length - 1);
                    }
                    filterSettings.StoreOption("Personalgruppen", pgstr);

                    // Status speichern
                    string skeystr = "";
                    // Only the status keys are stored; their text values are not kept, and
                    // tsmi_Click rebuilds the entries with null values.
                    if (diSaveStati != null) {
                        foreach (int sKey in diSaveStati.Keys) {
                            skeystr += sKey + ",";
                        }
                        if (skeystr.EndsWith(","))
                            skeystr = skeystr.Substring(0, skeystr.Length - 1);
                    }
                    filterSettings.StoreOption("Status", skeystr);
                    // Suchtext speichern
                    filterSettings.StoreOption("Suchtext", sSearchText);

                    // The column layout is stored under the fixed scope "Grid", the first scope
                    // tsmi_Click looks in when it restores columns.
                    filterSettings.StoreOptionVirtualTree("Grid", virtualTree1);
                    // Nothing reaches the database before this write; every StoreOption call above
                    // only fills the settings object.
                    filterSettings.WriteUserSettings(GlobalData.Host.DAL);
                    // Remembering the name here makes the next save dialog start with it.
                    sActSavedFiltername = sFiltername;
                    // Rebuilding the drop-down makes a newly named filter appear in the menu right
                    // after saving.
                    loadSavedFilter();

                }
            }


        }

        #region Click-Events für Filter, Ansichten, Export, Funktionen

        /// <summary>
        /// Builds the "open filter" drop-down from the filter keys stored for the current user.
        /// </summary>
        private void loadSavedFilter() {

            // Clearing first keeps repeated calls (such as the one after each save) from adding
            // duplicate menu items.
            this.tddOpenFilter.DropDownItems.Clear();
            #region Load User-All-Settings (Filter)
            int act_uid = GlobalData.CurrentUser.ID;
            DataAccessParameterCollection pcol = new DataAccessParameterCollection();
            // The LIKE pattern matches only keys with the filter prefix, and "order by Schluessel"
            // sorts the menu items by their stored key.
            string sqlstr = "SELECT Schluessel FROM TBL_ANWENDUNG WHERE Schluessel like 'Settings.ZENRAVO-Personalfilter.%' and UserID = " + act_uid + " order by Schluessel";
            DataTable dtAppSettings = GlobalData.Host.DAL.getDataTable(sqlstr, pcol);
            // A null table leaves the drop-down empty after the clear above.
            if (dtAppSettings != null) {
                foreach (DataRow dr in dtAppSettings.Rows) {
                    string label = dr["Schluessel"].ToString();
                    // Example: the row "Settings.ZENRAVO-Personalfilter.Aktive.xml" shows as
                    // "Aktive" in the menu.
                    string sName = label.Replace("Settings.ZENRAVO-Personalfilter.", "");
                    sName = sName.Replace(".xml", "");

                    // The same example gets the tag "ZENRAVO-Personalfilter.Aktive". This is the
                    // key form tsmi_Click passes to UserSettings, the same form used when saving.
                    label = label.Replace("Settings.", "");
                    label = label.Replace(".xml", "");
                    // Each item carries its display name in Text and its settings key in Tag, and
                    // every item shares the single tsmi_Click handler.
                    ToolStripMenuItem menuitem = new ToolStripMenuItem();
                    menuitem.Text = sName;
                    menuitem.Tag = label;
                    menuitem.Image = EvriRo.Properties.Resources.GlobalSearch;
                    menuitem.Click += new System.EventHandler(this.tsmi_Click);
                    this.tddOpenFilter.DropDownItems.Add(menuitem);
                }
            }
            #endregion
        }


        /// <summary>
        /// Loads the saved filter behind the clicked menu item and applies it to the filter
        /// controls, the grid columns and the list.
        /// </summary>
        private void tsmi_Click(object sender, EventArgs e) {

            // Unchecking every item before checking the sender leaves exactly one saved filter
            // marked as active.
            foreach (ToolStripMenuItem item in tddOpenFilter.DropDownItems) {
                item.Checked = false;
            }
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
            // The Tag was set by loadSavedFilter to the key without "Settings." and ".xml",
            // matching the key form used when saving.
            string sSettingsKey = tsmi.Tag.ToString();
            int act_uid = GlobalData.CurrentUser.ID;


            // The filter's settings are read into a local object, so the overview's own settings
            // object stays in place.
            UserSettings oUS = new UserSettings(act_uid, sSettingsKey);

            oUS.ReadUserSettings(GlobalData.Host.DAL);
            //
            // Settings auswerten
            //
            if (oUS != null) {
                // The button and drop-down images change to show that a saved filter is in effect.
                tbtn_alleFilterentfernen.Image = EvriRo.Properties.Resources.FilterEntfernen;
                string sSavedFiltername = oUS.LoadOption("Name");
                this.sActSavedFiltername = sSavedFiltername;
                // The overlay image on the drop-down marks that a stored filter is currently open.
                tddOpenFilter.Image = Overlay.getOverlayedImage(EvriRo.Properties.Resources.GlobalSearch, this.imgOverlay);
                tsmi.Checked = true;

                // filter entfernen
                filterAbteilungen.EntferneFilter();
                // All filters are cleared before any are applied, so a category whose saved string
                // is empty ends up unfiltered and not left with an old selection.
                filterDienstgrade.entferneFilter();
                filterFunktionen.entferneFilter();
                filterLehrgaenge.entferneFilter();
                filterQualifikationen.entferneFilter();
                filterPersonalgruppen.entferneFilter();
                filterStatus.entferneFilter();

                // Fresh collections are filled below and assigned to the filter controls as whole
                // new selections.
                AbteilungCollection abtC = new AbteilungCollection();
                DienstgradDictionary dicDienstgrade = new DienstgradDictionary();
                FunktionDictionary dicFunktionen = new FunktionDictionary();
                LehrgangDictionary dicLehrgaenge = new LehrgangDictionary();
                QualifikationsDictionary dicQualifikationen = new QualifikationsDictionary();
                PersonalgruppeDictionary dicPersonalgruppen = new PersonalgruppeDictionary();
                Dictionary<int, string> diStatus = new Dictionary<int, string>();

                string sAbteilung = oUS.LoadOption("Abteilungen");
                string sDienstgrade = oUS.LoadOption("Dienstgrade");
                string sFunktionen = oUS.LoadOption("Funktionen");
                string sLehrgaenge = oUS.LoadOption("Lehrgaenge");
                string sQualifikationen = oUS.LoadOption("Qualifikationen");
                string sPersonalgruppen = oUS.LoadOption("Personalgruppen");
                string sStatus = oUS.LoadOption("Status");
                string sSuchtext = oUS.LoadOption("Suchtext");
                // Each category follows the same steps: clear the button tooltip, overlay its
                // icon, split the id string and keep only ids still found in the global lookup.
                // For example "3,99" keeps only department 3 if 99 no longer exists. A non-numeric
                // part makes Convert.ToInt32 throw a FormatException.
                if (!String.IsNullOrEmpty(sAbteilung)) {
                    tsbtnFilterAbteilung.ToolTipText = "";
                    this.tsbtnFilterAbteilung.Image = Overlay.getOverlayedImage(EvriRo.Properties.Resources.f_folder, this.imgOverlay);
                    string[] sAbteilungen = sAbteilung.Split(',');

                    foreach (string ab in sAbteilungen) {
                        if (GlobalData.Abteilungen.Contains(Convert.ToInt32(ab))) {
                            Abteilung abteilung = GlobalData.Abteilungen[Convert.ToInt32(ab)];
                            abtC.Add(Convert.ToInt32(ab), abteilung);
                        }
                    }
                    // The selection is assigned only when the saved string is non-empty; otherwise
                    // the control stays cleared from above.
                    filterAbteilungen.SelectedAbteilungen = abtC;
                }

                if (!String.IsNullOrEmpty(sDienstgrade)) {
                    tsbtnFilterDienstgrad.ToolTipText = "";
                    this.tsbtnFilterDienstgrad.Image = Overlay.getOverlayedImage(EvriRo.Properties.Resources.award_star_gold_3, this.imgOverlay);
                    string[] Dienstgrade = sDienstgrade.Split(',');
                    foreach (string dienst in Dienstgrade) {
                        if (GlobalData.Dienstgrade.Contains(Convert.ToInt32(dienst))) {
                            Dienstgrad dienstgrad = GlobalData.Dienstgrade[Convert.ToInt32(dienst)];
                            dicDienstgrade.Add(Convert.ToInt32(dienst), dienstgrad);
                        }
                    }
                    filterDienstgrade.SelectedDienstgrade = dicDienstgrade;
                }
                if (!String.IsNullOrEmpty(sFunktionen)) {
                    this.tsbtnFilterFunktionen.ToolTipText = "";
                    this.tsbtnFilterFunktionen.Image = Overlay.getOverlayedImage(EvriRo.Properties.Resources.f_shape_square, this.imgOverlay);
                    string[] Funktionen = sFunktionen.Split(',');

                    foreach (string fkt in Funktionen) {
                        if (GlobalData.Funktionen.Contains(Convert.ToInt32(fkt))) {
                            Funktion funktion = GlobalData.Funktionen[Convert.ToInt32(fkt)];
                            dicFunktionen.Add(Convert.ToInt32(fkt), funktion);
                        }
                    }
                    filterFunktionen.SelectedFunktionen = dicFunktionen;
                }
                if (!String.IsNullOrEmpty(sLehrgaenge)) {
                    tsbtnFilterLehrgaenge.ToolTipText = "";
                    this.tsbtnFilterLehrgaenge.Image = Overlay.getOverlayedImage(EvriRo.Properties.Resources.Lehrgang, this.imgOverlay);
                    string[] Lehrgaenge = sLehrgaenge.Split(',');
                    foreach (string lehrg in Lehrgaenge) {
                        if (GlobalData.Lehrgaenge.Contains(Convert.ToInt32(lehrg))) {
                            Lehrgang lehrgang = GlobalData.Lehrgaenge[Convert.ToInt32(lehrg)];
                            dicLehrgaenge.Add(Convert.ToInt32(lehrg), lehrgang);
                        }
                    }
                    filterLehrgaenge.SelectedLehrgaenge = dicLehrgaenge;
                }
                if (!String.IsNullOrEmpty(sQualifikationen)) {
                    tsbtnFilterQualifikationen.ToolTipText = "";
                    this.tsbtnFilterQualifikationen.Image = Overlay.getOverlayedImage(EvriRo.Properties.Resources.doktorhut_Icon, this.imgOverlay);
                    string[] Qualifikationen = sQualifikationen.Split(',');
                    foreach (string qual in Qualifikationen) {
                        if (GlobalData.Qualifikationen.Contains(Convert.ToInt32(qual))) {
                            Qualifikation qualifikation = GlobalData.Qualifikationen[Convert.ToInt32(qual)];
                            dicQualifikationen.Add(Convert.ToInt32(qual), qualifikation);
                        }
                    }
                    this.filterQualifikationen.SelectedQualifikationen = dicQualifikationen;
                }
                if (!String.IsNullOrEmpty(sPersonalgruppen)) {
                    tsbtnFilterGruppe.ToolTipText = "";
                    this.tsbtnFilterGruppe.Image = Overlay.getOverlayedImage(EvriRo.Properties.Resources.personalgruppe, this.imgOverlay);
                    string[] Personalgruppen = sPersonalgruppen.Split(',');
                    foreach (string p in Personalgruppen) {
                        if (GlobalData.Personalgruppen.Contains(Convert.ToInt32(p))) {
                            Personalgruppe personalgruppe = GlobalData.Personalgruppen[Convert.ToInt32(p)];
                            dicPersonalgruppen.Add(Convert.ToInt32(p), personalgruppe);
                        }
                    }
                    filterPersonalgruppen.SelectedPersonalgruppen = dicPersonalgruppen;
                }
                if (!String.IsNullOrEmpty(sStatus)) {
                    this.tsbtn_FilterStatus.ToolTipText = "";
                    tsbtn_FilterStatus.Image = Overlay.getOverlayedImage(EvriRo.Properties.Resources.flag_green, this.imgOverlay);
                    string[] Statii = sStatus.Split(',');
                    // Status ids are not checked against any lookup and get null values; a
                    // repeated id in the string would make Dictionary.Add throw an
                    // ArgumentException.
                    foreach (string sk in Statii) {
                        diStatus.Add(Convert.ToInt32(sk), null);
                    }
                    filterStatus.SelectedStati = diStatus;
                }
                // An empty saved search text leaves txtSearch as it was, since only non-empty text
                // is written back.
                if (!String.IsNullOrEmpty(sSuchtext)) {
                    txtSearch.Text = sSuchtext.Trim();
                }

                #region Load User-All-Settings (Sicht)
                #region if önderung
                List<ColumnDefinition> columns = null;
                if (oUS != null) {
                    // Columns are looked up first under the "Grid" scope that tsbSaveFilter_Click
                    // writes.
                    columns = oUS.GetVirtualTreeColumns("Grid");
                }
                // With columns under "Grid" these are applied directly; otherwise the else branch
                // reads columns stored under a scope built from the current view, e.g. "Overview."
                // plus the Sicht value.
                if (columns.Count > 0) {
                    // ok
                    try {
                        // The current view toggles and flat-view checkboxes go to SetColumns
                        // together with the columns, so the layout is built for the view now
                        // shown.
                        Sicht siIndex = getSicht(tsbtnAnsichtLehrgaenge.Checked, tsbtnAnsichtQualifikationen.Checked, cbLehrgaengeFlach.Checked, cbQualifikationenFlach.Checked);
                        string sScope = "Overview." + siIndex.ToString();

                        this.mVirtualTreeBuilder.SetColumns(this.virtualTree1, columns, this.viewBinding, this.rowBinding, tsbtnAnsichtLehrgaenge.Checked, tsbtnAnsichtQualifikationen.Checked, cbLehrgaengeFlach.Checked, cbQualifikationenFlach.Checked, GlobalData.UserRights);
                    }
                    catch (VirtualTreeBuilderException tbe) {
                        // A failure to build the columns is passed to the GarbeRa handler instead
                        // of stopping the method, so the list below is still refilled.
                        global::GarbeRa.GarbeRa oHEX = new global::GarbeRa.GarbeRa(tbe.Message, GarbeRaLevel.Error, tbe);
                        GarbeRaHandler oEHX = new GarbeRaHandler();
                        oEHX.Handle(oHEX);
                    }
                }
                else {
                    // compat
                    try {
                        Sicht siIndex = getSicht(tsbtnAnsichtLehrgaenge.Checked, tsbtnAnsichtQualifikationen.Checked, cbLehrgaengeFlach.Checked, cbQualifikationenFlach.Checked);
                        string sScope = "Overview." + siIndex.ToString();
                        // This fallback scope depends on which view buttons are checked at the
                        // moment the filter is opened.
                        columns = oUS.GetVirtualTreeColumns(sScope);

                        this.mVirtualTreeBuilder.SetColumns(this.virtualTree1, columns, this.viewBinding, this.rowBinding, tsbtnAnsichtLehrgaenge.Checked, tsbtnAnsichtQualifikationen.Checked, cbLehrgaengeFlach.Checked, cbQualifikationenFlach.Checked, GlobalData.UserRights);
                    }
                    catch (VirtualTreeBuilderException tbe) {
                        global::GarbeRa.GarbeRa oHEX = new global::GarbeRa.GarbeRa(tbe.Message, GarbeRaLevel.Error, tbe);
                        GarbeRaHandler oEHX = new GarbeRaHandler();
                        oEHX.Handle(oHEX);
                    }
                }
                #endregion
                #endregion

                // Paging restarts at page 1, because the new filter can leave fewer pages than the
                // page shown before.
                currentPersonalPageIndex = 1;
                fillListViewPersonal(this.txtSearch.Text, this.currentPersonalPageIndex, this.getOrderBy(), this.getOrderByDirection());
            }
        }

        /// <summary>
        /// Marks the paging-size menu item that matches GlobalData.PagingSize and shows the size in
        /// the button text.
        /// </summary>
        private void SetPagingSizeText() {

            string sPS = GlobalData.PagingSize.ToString();
            // Items are matched by their text, e.g. a PagingSize of 50 checks the item "50" and
            // unchecks all others; if no text matches, none stays checked.
            foreach (ToolStripMenuItem item in tsbtnPagingSize.DropDownItems) {
                if (item.Text.Equals(sPS)) item.Checked = true;
                else item.Checked = false;
            }
            // The button caption shows the size even when no menu item matches it.
            tsbtnPagingSize.Text = "Einträge / Seite: " + sPS;
        }
        #endregion
    }
}
