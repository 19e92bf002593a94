namespace ZenraVo.Forms.Overview {
    
    
    public partial class Overview : WeifenLuo.WinFormsUI.Docking.DockContent, ZenraVo.ITF.IContentNotifier {
        private void LLReportBtn_Click(object sender, System.EventArgs e) {
            try {
                System.Windows.Forms.ToolStripButton btn = ((System.Windows.Forms.ToolStripButton)(sender));
                string reportname = btn.Tag.ToString();
                ZenraVo.GlobalData.frmWait.setMessage(GlobalData.ResourceManager.GetString("Autogen133", GlobalData.CultureInfo));
                GlobalData.frmWait.Show();
                System.Windows.Forms.Application.DoEvents();
                System.Collections.Hashtable parameter = new System.Collections.Hashtable();
                if ((virtualTree1.SelectedItem != null)) {
                    System.Data.DataRow row = ((System.Data.DataRow)(virtualTree1.SelectedItem));
                    int inventarid = System.Convert.ToInt32(row["ID"].ToString());
                    parameter.Add("@int:INVENTARID", inventarid);
                }
                GlobalData.frmWait.Hide();
                NorveLix.BLL.Zugriff.LLVorschau r = new NorveLix.BLL.Zugriff.LLVorschau();
                r.LoadReport(reportname, parameter, true);
            }
            catch (System.Exception ex) {
                GarbeRa.GarbeRa garbeRa = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                GarbeRa.GarbeRaHandler exHandler = new GarbeRa.GarbeRaHandler();
                exHandler.Handle(garbeRa);
            }
        }
        
        private void GlobalData_SavedInventarfilterRefreshed(object sender, System.EventArgs e) {
            loadSavedFilter();
        }
        
        private void DAL_OnCustomSqlErrorThrown(object sender, GarbeRa.CustomSqlErrorEventArgs cse) {
            _customSqlErrorEvents.Add(cse);
        }
        
        private void loadServerBerichte() {
            //
            // ermitteln, ob das PlugIn MivaLia vorhanden ist. Wenn ja, die Serverberichte lesen und die Toolstrip aufbauen.
            //
            bool anzeigen = false;
            anzeigen = (ZenraVo.GlobalData.isPluginLoaded_and_gotRights("MivaLia") == true);
            if ((anzeigen == true)) {
                serverberichteToolStripMenuItem.DropDownItems.Clear();
#region Serverberichte ermitteln und Buttons der Toolstrip hinzufügen
                ZenraVo.BLL.Reports.ServerReportProvider serverReportProvider = new ZenraVo.BLL.Reports.ServerReportProvider(ZenraVo.GlobalData.DB.DAL, ZenraVo.GlobalData.UserRights);
                ZenraVo.BLL.TreeStruct<string> serverReportDefintions = serverReportProvider.GetServerReports("Inventar", "Inventarübersicht");
                anzeigen = (serverReportDefintions.Nodes.Count != 0);
                System.Windows.Forms.ToolStripMenuItem Root = serverberichteToolStripMenuItem;
                foreach (ZenraVo.BLL.Node<string> serverReportDefinition in serverReportDefintions.Nodes) {
                    if ((serverReportDefinition.Tag != null)) {
                        System.Windows.Forms.ToolStripButton btnReport = new System.Windows.Forms.ToolStripButton();
                        btnReport.Tag = serverReportDefinition.Tag;
                        btnReport.Name = "#tsReport" + serverReportDefinition.Value;
                        // add click handler
                        btnReport.Click += new System.EventHandler(ServerReportBtn_Click);
                        btnReport.Text = serverReportDefinition.Value;
                        btnReport.Size = new System.Drawing.Size(158, 22);
                        Root.DropDownItems.Add(btnReport);
                    }
                    else {
                        // Untermenü aufbauen
                        System.Windows.Forms.ToolStripMenuItem menuitemTarget = new System.Windows.Forms.ToolStripMenuItem("#tsReport" + serverReportDefinition.Value);
                        menuitemTarget.Text = serverReportDefinition.Value;
                        Root.DropDownItems.Add(menuitemTarget);
                        // Hat der Node Children?
                        if (serverReportDefinition.Childnodes.Count > 0) {
                            buildChildren(serverReportDefinition, menuitemTarget);
                        }
                    }
                }
#endregion
            }
            serverberichteToolStripMenuItem.Visible = (anzeigen == true);
        }
        
        /// <summary>
        /// rekursive Funktion um Untermenüs aufzubauen
        /// </summary>
        /// <param name="parentnode"></param>
        /// <param name="menuitemTarget"></param>
        private void buildChildren(ZenraVo.BLL.Node<string> parentnode, System.Windows.Forms.ToolStripMenuItem menuitemTarget) {
            foreach (ZenraVo.BLL.Node<string> subnode in parentnode.Childnodes) {
                if ((subnode.Tag != null)) {
                    System.Windows.Forms.ToolStripButton btnReport = new System.Windows.Forms.ToolStripButton();
                    btnReport.Tag = subnode.Tag;
                    btnReport.Name = "#tsReport" + subnode.Value;
                    // add click handler
                    btnReport.Click += new System.EventHandler(ServerReportBtn_Click);
                    btnReport.Text = subnode.Value;
                    btnReport.Size = new System.Drawing.Size(158, 22);
                    menuitemTarget.DropDownItems.Add(btnReport);
                }
                else {
                    // Untermenü aufbauen
                    System.Windows.Forms.ToolStripMenuItem _menuitemTarget = new System.Windows.Forms.ToolStripMenuItem("#tsReport" + subnode.Value);
                    _menuitemTarget.Text = subnode.Value;
                    menuitemTarget.DropDownItems.Add(_menuitemTarget);
                    // Hat der Node Children?
                    if (parentnode.Childnodes.Count > 0) {
                        buildChildren(subnode, _menuitemTarget);
                    }
                }
            }
        }
        
        /// <summary>
        /// Öffnen eines Serverberichtes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ServerReportBtn_Click(object sender, System.EventArgs e) {
            try {
                System.Windows.Forms.ToolStripButton btn = ((System.Windows.Forms.ToolStripButton)(sender));
                string reportname = btn.Tag.ToString();
                ZenraVo.GlobalData.frmWait.setMessage(GlobalData.ResourceManager.GetString("Autogen133", GlobalData.CultureInfo));
                GlobalData.frmWait.Show();
                System.Windows.Forms.Application.DoEvents();
                System.Collections.Hashtable parameter = new System.Collections.Hashtable();
                if ((virtualTree1.SelectedItem != null)) {
                    System.Data.DataRow row = ((System.Data.DataRow)(virtualTree1.SelectedItem));
                    int inventarid = System.Convert.ToInt32(row["ID"].ToString());
                    parameter.Add("INV_DET", inventarid);
                }
                
                ZenraVo.GlobalData.createContent_WebReport(reportname, parameter);
                GlobalData.frmWait.Hide();
            }
            catch (System.Exception ex) {
                GarbeRa.GarbeRa garbeRa = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                GarbeRa.GarbeRaHandler exHandler = new GarbeRa.GarbeRaHandler();
                exHandler.Handle(garbeRa);
            }
        }
        
        private void filterStandorte1_OncontainerVerschoben(int pStandortID) {
            filterPersonal1.entferneContainerStandort(pStandortID);
        }
        
        private void filterPersonal1_OncontainerVerschoben(int pStandortID) {
            filterStandorte1.entferneContainerStandort(pStandortID);
        }
        
        private void virtualTree1_SpaltenOptionenClicked(object sender, System.EventArgs e) {
            defaultColumnDefinition = virtualTreeBuilder.GetDefaultColulmns(AktuelleDarstellung, GlobalData.UserRights);
            if ((this.frmSpaltenOptionenInventar == null)) {
                frmSpaltenOptionenInventar = new ZenraVo.CTR.frmSpaltenOptionenInventar(GlobalData.Warengruppen, GlobalData.UserRights, GlobalData.DB, GlobalData.CurrentUser.ID.ToString(), this.virtualTree1, this.defaultColumnDefinition);
                frmSpaltenOptionenInventar.Text = this.virtualTree1.SpalteOptionenName;
                frmSpaltenOptionenInventar.InventarFrmSpaltenOptionenClosed += new ZenraVo.CTR.frmSpaltenOptionenInventar.InventarFrmSpaltenOptionenClosedEventHandler(this.zFrmSpaltenOptionenInventar_InventarFrmSpaltenOptionenClosed);
            }
            frmSpaltenOptionenInventar.AnsichtStatus = this.toolstripBtn_Ansicht.Text;
            if ((this.frmSpaltenOptionenInventar.ShowDialog() == System.Windows.Forms.DialogResult.OK)) {
                try {
                    virtualTreeBuilder.SetColumns(this.virtualTree1, frmSpaltenOptionenInventar.ListColumnDefinition, this.AktuelleDarstellung, GlobalData.UserRights);
                }
                catch (ZenraVo.CTR.VirtualTreeBuilderException enEx) {
                    GarbeRa.GarbeRa garbeRa = new GarbeRa.GarbeRa(enEx.Message, GarbeRa.GarbeRaLevel.Notify, enEx);
                    GarbeRa.GarbeRaHandler exHandler = new GarbeRa.GarbeRaHandler();
                    exHandler.Handle(garbeRa);
                }
            }
        }
        
        private void filterStandorte1_OnDoubleClick_Event(object sender, System.EventArgs e) {
            if ((this.filterStandorte1.SelectedStandort != null)) {
                if (this.filterStandorte1.SelectedStandort.IstContainer) {
                    ZenraVo.BLL.Container container = this.filterStandorte1.SelectedStandort.Container[0];
                    ZenraVo.GlobalData.createContent_InventarDetails(container.InventarID);
                }
            }
        }
        
        private void GlobalData_OnKostenstellenRightsChanged(object sender, System.EventArgs e) {
            GlobalData.UserRights.refreshRights();
            filterKostenstellen1.Rights_wereChanged();
            fillListViewInventar(this.txtSearch.Text, this.currentInventarPageIndex, getOrderBy(), getOrderByDirection(), AktuelleDarstellung);
        }
        
        private void GlobalData_OnWarengruppenRightsChanged(object sender, System.EventArgs e) {
            GlobalData.UserRights.refreshRights();
            filterWarengruppen1.Rights_wereChanged();
            fillListViewInventar(this.txtSearch.Text, this.currentInventarPageIndex, getOrderBy(), getOrderByDirection(), AktuelleDarstellung);
        }

        private void GlobalData_OnStandorteRightsChanged(object sender, System.EventArgs e) {
            GlobalData.UserRights.refreshRights();
            filterStandorte1.Rights_wereRefreshed();
            fillListViewInventar(this.txtSearch.Text, this.currentInventarPageIndex, getOrderBy(), getOrderByDirection(), AktuelleDarstellung);
        }
        
        private void GlobalData_OnAbteilungenRightsChanged(object sender, System.EventArgs e) {
            filterAbteilungen1.Rights_wereRefreshed();
            fillListViewInventar(this.txtSearch.Text, this.currentInventarPageIndex, getOrderBy(), getOrderByDirection(), AktuelleDarstellung);
        }

        private void filterKostenstellen1_KostenstelleSelected(object sender, System.EventArgs e) {
            ZenraVo.BLL.Kostenstelle[] selectedKostenstellen = filterKostenstellen1.SelectedKostenstellenSorted;
            if (selectedKostenstellen.Length != 0) {
                tsbtn_AlleFilteraufheben.Image = ZenraVo.Properties.Resources.FilterEntfernen;
                if (selectedKostenstellen.Length == 1) { // Wenn nur 1 Kostenstelle gefiltert wird
                    this.tsbtnFilterKostenstelle.ToolTipText = GlobalData.ResourceManager.GetString("CHOKostenstellen", GlobalData.CultureInfo) + selectedKostenstellen[0].Bezeichnung;
                    this.tsbtnFilterKostenstelle.Image = ZenraVo.ICO.Overlay.getOverlayedImage(ZenraVo.Properties.Resources.f_money, this.imgOverlay);
                }
                else { // mehr als eine Kostenstelle
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    for (int i = 0; (i < selectedKostenstellen.Length); i++) {
                        sb.Append(selectedKostenstellen[i].Bezeichnung);
                        sb.Append(",");
                    }
                    string bezeichnungen = sb.ToString();
                    this.tsbtnFilterKostenstelle.ToolTipText = GlobalData.ResourceManager.GetString("Autogen331", GlobalData.CultureInfo) + bezeichnungen.Substring(0, bezeichnungen.Length - 1);
                    this.tsbtnFilterKostenstelle.Image = ZenraVo.ICO.Overlay.getOverlayedImage(ZenraVo.Properties.Resources.f_money, this.imgOverlay);
                }
            }
            else {
                this.tsbtnFilterKostenstelle.Image = ZenraVo.Properties.Resources.f_money;
                this.tsbtnFilterKostenstelle.ToolTipText = GlobalData.ResourceManager.GetString("Kostenstellen");
            }
            this.currentInventarPageIndex = 1;
            fillListViewInventar(this.txtSearch.Text, this.currentInventarPageIndex, getOrderBy(), getOrderByDirection(), AktuelleDarstellung);
        }
        
        private void filterStandorte1_StandortSelected(object sender, System.EventArgs e) {
            if ((this.filterStandorte1.SelectedStandort != null)) {
                tsbtn_AlleFilteraufheben.Image = ZenraVo.Properties.Resources.FilterEntfernen;
                this.tsbtnFilterStandort.ToolTipText = GlobalData.ResourceManager.GetString("CHOStandorte", GlobalData.CultureInfo) + this.filterStandorte1.SelectedStandort.Bezeichnung;
                this.tsbtnFilterStandort.Image = ZenraVo.ICO.Overlay.getOverlayedImage(ZenraVo.Properties.Resources.f_house, this.imgOverlay);
            }
            else {
                this.tsbtnFilterStandort.ToolTipText = GlobalData.ResourceManager.GetString("Standorte", GlobalData.CultureInfo);
                this.tsbtnFilterStandort.Image = ZenraVo.Properties.Resources.f_house;
            }
            this.currentInventarPageIndex = 1;
            fillListViewInventar(this.txtSearch.Text, this.currentInventarPageIndex, getOrderBy(), getOrderByDirection(), AktuelleDarstellung);
        }
        
        private void filterPersonal1_PersonalSelected(object sender, System.EventArgs e) {
            if ((this.filterPersonal1.SelectedPersonal != null)) {
                tsbtn_AlleFilteraufheben.Image = ZenraVo.Properties.Resources.FilterEntfernen;
                this.tsbtnFilterPersonal.ToolTipText = GlobalData.ResourceManager.GetString("CHOPersonal", GlobalData.CultureInfo) + this.filterPersonal1.SelectedPersonal.ToString();
                this.tsbtnFilterPersonal.Image = ZenraVo.ICO.Overlay.getOverlayedImage(ZenraVo.Properties.Resources.Mann2.ToBitmap(), this.imgOverlay);
            }
            else {
                this.tsbtnFilterPersonal.ToolTipText = GlobalData.ResourceManager.GetString("Personal", GlobalData.CultureInfo);
                this.tsbtnFilterPersonal.Image = ZenraVo.Properties.Resources.Mann2.ToBitmap();
            }
            this.currentInventarPageIndex = 1;
            fillListViewInventar(this.txtSearch.Text, this.currentInventarPageIndex, getOrderBy(), getOrderByDirection(), AktuelleDarstellung);
        }
        
        private void filterWarengruppen1_WarengruppeSelected(object sender, System.EventArgs e) {
            // zuerst die letzte VirtualTreeoption speichern
            if (this.oUS != null) {
                string desc = "Overview." + aktd.ToString();
                this.oUS.StoreOptionVirtualTree(desc, virtualTree1);
            }
            ZenraVo.BLL.Warengruppe[] selectedWarengruppen = filterWarengruppen1.SelectedWarengruppenSorted;
            if (selectedWarengruppen.Length != 0) {
                tsbtn_AlleFilteraufheben.Image = ZenraVo.Properties.Resources.FilterEntfernen;
                if (selectedWarengruppen.Length == 1) { // Wenn nur 1 Warengruppe gefiltert wird
                    this.tsbtnFilterWarengruppe.ToolTipText = GlobalData.ResourceManager.GetString("CHOWarengruppen", GlobalData.CultureInfo) + selectedWarengruppen[0].Bezeichnung;
                    this.tsbtnFilterWarengruppe.Image = ZenraVo.ICO.Overlay.getOverlayedImage(ZenraVo.Properties.Resources.f_chart_organisation, this.imgOverlay);
                }
                else { // mehr als eine Warengruppe
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    for (int i = 0; (i < selectedWarengruppen.Length); i++) {
                        sb.Append(selectedWarengruppen[i].Bezeichnung);
                        sb.Append(",");
                    }
                    string bezeichnungen = sb.ToString();
                    this.tsbtnFilterWarengruppe.ToolTipText = GlobalData.ResourceManager.GetString("CHOWarengruppen", GlobalData.CultureInfo) + bezeichnungen.Substring(0, bezeichnungen.Length - 1);
                    this.tsbtnFilterWarengruppe.Image = ZenraVo.ICO.Overlay.getOverlayedImage(ZenraVo.Properties.Resources.f_chart_organisation, this.imgOverlay);
                }
            }
            else {
                this.tsbtnFilterWarengruppe.ToolTipText = GlobalData.ResourceManager.GetString("Warengruppen", GlobalData.CultureInfo);
                this.tsbtnFilterWarengruppe.Image = ZenraVo.Properties.Resources.f_chart_organisation;
            }
            this.currentInventarPageIndex = 1;
            if ((AktuelleDarstellung == ZenraVo.CTR.VirtualTreeBuilderInventar.Sicht.Inventar)) {
                setInventarColumns();
            }
            fillListViewInventar(this.txtSearch.Text, this.currentInventarPageIndex, getOrderBy(), getOrderByDirection(), AktuelleDarstellung);
        }
        
        private void filterAbteilungen1_AbteilungSelected(object sender, System.EventArgs e) {
            ZenraVo.BLL.Abteilung[] selectedAbteilungen = filterAbteilungen1.SelectedAbteilungenSorted;
            filterPersonal1.FilteredAbteilungen = this.filterAbteilungen1.SelectedAbteilungen;
            if (selectedAbteilungen.Length != 0) {
                tsbtn_AlleFilteraufheben.Image = ZenraVo.Properties.Resources.FilterEntfernen;
                if (selectedAbteilungen.Length == 1) { // Wenn nur 1 Abteilung gefiltert wird
                    this.tsbtnFilterAbteilung.ToolTipText = GlobalData.ResourceManager.GetString("CHOAbteilungen", GlobalData.CultureInfo) + selectedAbteilungen[0].Bezeichnung;
                    this.tsbtnFilterAbteilung.Image = ZenraVo.ICO.Overlay.getOverlayedImage(ZenraVo.Properties.Resources.f_folder, this.imgOverlay);
                }
                else { // mehr als eine Abteilung
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    for (int i = 0; (i < selectedAbteilungen.Length); i++) {
                        sb.Append(selectedAbteilungen[i].Bezeichnung);
                        sb.Append(",");
                    }
                    string bezeichnungen = sb.ToString();
                    this.tsbtnFilterAbteilung.ToolTipText = GlobalData.ResourceManager.GetString("CHOAbteilungen", GlobalData.CultureInfo) + bezeichnungen.Substring(0, bezeichnungen.Length - 1);
                    this.tsbtnFilterAbteilung.Image = ZenraVo.ICO.Overlay.getOverlayedImage(ZenraVo.Properties.Resources.f_folder, this.imgOverlay);
                }
            }
            else {
                this.tsbtnFilterAbteilung.ToolTipText = GlobalData.ResourceManager.GetString("Abteilungen", GlobalData.CultureInfo);
                this.tsbtnFilterAbteilung.Image = ZenraVo.Properties.Resources.f_folder;
            }
            this.currentInventarPageIndex = 1;
            fillListViewInventar(this.txtSearch.Text, this.currentInventarPageIndex, getOrderBy(), getOrderByDirection(), AktuelleDarstellung);
        }
        
        private void setInventarColumns() {
            System.Data.DataTable felder = null;
            viewInventar.Table = null;
            viewInventarStandorte.Table = null;
            if ((filterWarengruppen1.SelectedWarengruppen.Count >= 1)) {
                felder = GlobalData.DB.getFelderByWarengruppeShort(this.filterWarengruppen1.SelectedWarengruppen);
            }
            if ((this.AktuelleDarstellung == ZenraVo.CTR.VirtualTreeBuilderInventar.Sicht.Inventarnummer)) {
                System.Collections.Generic.List<ZenraVo.BLL.ColumnDefinition> colDefinitions = null;
                if ((oUS != null)) {
                    string desc = "Overview." + ZenraVo.CTR.VirtualTreeBuilderInventar.Sicht.Inventarnummer.ToString();
                    colDefinitions = oUS.GetVirtualTreeColumns(desc);
                }
                try {
                    virtualTreeBuilder.SetColumns(this.virtualTree1, colDefinitions, ZenraVo.CTR.VirtualTreeBuilderInventar.Sicht.Inventarnummer, GlobalData.UserRights);
                }
                catch (ZenraVo.CTR.VirtualTreeBuilderException enEx) {
                    GarbeRa.GarbeRa garbeRa = new GarbeRa.GarbeRa(enEx.Message, GarbeRa.GarbeRaLevel.Notify, enEx);
                    GarbeRa.GarbeRaHandler exHandler = new GarbeRa.GarbeRaHandler();
                    exHandler.Handle(garbeRa);
                }
            }
            else if ((this.AktuelleDarstellung == ZenraVo.CTR.VirtualTreeBuilderInventar.Sicht.Inventar)) {
                System.Collections.Generic.List<ZenraVo.BLL.ColumnDefinition> colDefinitions2 = null;
                if ((oUS != null)) {
                    string desc = "Overview." + ZenraVo.CTR.VirtualTreeBuilderInventar.Sicht.Inventar.ToString();
                    colDefinitions2 = oUS.GetVirtualTreeColumns(desc);
                }
                try {
                    virtualTreeBuilder.SetColumns(this.virtualTree1, colDefinitions2, ZenraVo.CTR.VirtualTreeBuilderInventar.Sicht.Inventar, GlobalData.UserRights);
                }
                catch (ZenraVo.CTR.VirtualTreeBuilderException enEx) {
                    GarbeRa.GarbeRa garbeRa = new GarbeRa.GarbeRa(enEx.Message, GarbeRa.GarbeRaLevel.Notify, enEx);
                    GarbeRa.GarbeRaHandler exHandler = new GarbeRa.GarbeRaHandler();
                    exHandler.Handle(garbeRa);
                }
            }
            if ((virtualTree1.DataSource == null)) {
                virtualTree1.DataSource = (viewInventar);
            }
        }

        private void setInventarColumnsLagermengen() {
            viewInventar.Table = null;
            viewInventarStandorte.Table = null;
            System.Collections.Generic.List<ZenraVo.BLL.ColumnDefinition> colDefinitions = null;
            if ((oUS != null)) {
                string desc = "Overview." + ZenraVo.CTR.VirtualTreeBuilderInventar.Sicht.Lagermengen.ToString();
                colDefinitions = oUS.GetVirtualTreeColumns(desc);
            }
            try {
                virtualTreeBuilder.SetColumns(this.virtualTree1, colDefinitions, ZenraVo.CTR.VirtualTreeBuilderInventar.Sicht.Lagermengen, GlobalData.UserRights);
            }
            catch (ZenraVo.CTR.VirtualTreeBuilderException enEx) {
                GarbeRa.GarbeRa garbeRa = new GarbeRa.GarbeRa(enEx.Message, GarbeRa.GarbeRaLevel.Notify, enEx);
                GarbeRa.GarbeRaHandler exHandler = new GarbeRa.GarbeRaHandler();
                exHandler.Handle(garbeRa);
            }
            if ((virtualTree1.DataSource == null)) {
                virtualTree1.DataSource = (viewInventar);
            }
        }
        
        private void setInventarColumnsPruefungen() {
            viewInventar.Table = null;
            viewInventarStandorte.Table = null;
            if ((virtualTree1.DataSource == null)) {
                virtualTree1.DataSource = (viewInventar);
            }
        }
        
        private ZenraVo.BLL.AbteilungCollection getAbteilungenBerechtigt() {
            ZenraVo.BLL.AbteilungCollection berechtigteAbteilungen = null;
            if ((filterAbteilungen1.SelectedAbteilungen.Count == 0)) {
                System.Collections.Generic.List<string> objectIDsOpen;
                ZenraVo.BLL.AbteilungDB abteilungDB = null;
                objectIDsOpen = GlobalData.UserRights.getObjectIDs("ZenraVo.BLL.Abteilung", "open");
                if ((objectIDsOpen.Count > 0)) {
                    berechtigteAbteilungen = new ZenraVo.BLL.AbteilungCollection();
                    abteilungDB = new ZenraVo.BLL.AbteilungDB(GlobalData.DB.DAL);
                }
                foreach (string objectID in objectIDsOpen) {
                    ZenraVo.BLL.Abteilung abteilung = GlobalData.Abteilungen[System.Convert.ToInt32(objectID)];
                    if ((abteilung != null)) {
                        berechtigteAbteilungen.Add(abteilung.ID, abteilung);
                    }
                }
            }
            else {
                berechtigteAbteilungen = this.filterAbteilungen1.SelectedAbteilungen;
            }
            return berechtigteAbteilungen;
        }
        
        private ZenraVo.BLL.WarengruppeDictionary getWarengruppenBerechtigt() {
            ZenraVo.BLL.WarengruppeDictionary berechtigteWarengruppen = null;
            if ((this.filterWarengruppen1.SelectedWarengruppen.Count == 0)) {
                System.Collections.Generic.List<string> objectIDsOpen;
                ZenraVo.BLL.WarengruppeDB warengruppeDB = null;
                objectIDsOpen = GlobalData.UserRights.getObjectIDs("ZenraVo.BLL.Warengruppe", "open");
                if ((objectIDsOpen.Count > 0)) {
                    berechtigteWarengruppen = new ZenraVo.BLL.WarengruppeDictionary();
                    warengruppeDB = new ZenraVo.BLL.WarengruppeDB(ZenraVo.GlobalData.DB.DAL);
                }
                foreach (string objectID in objectIDsOpen) {
                    ZenraVo.BLL.Warengruppe warengruppe = GlobalData.Warengruppen[System.Convert.ToInt32(objectID)];
                    if ((warengruppe != null)) {
                        berechtigteWarengruppen.Add(warengruppe.ID, warengruppe);
                    }
                }
            }
            else {
                berechtigteWarengruppen = this.filterWarengruppen1.SelectedWarengruppen;
            }
            return berechtigteWarengruppen;
        }
        
        private ZenraVo.BLL.PersonalDictionary getPersonal() {
            ZenraVo.BLL.PersonalDictionary personalList = new ZenraVo.BLL.PersonalDictionary();
            personalList.Clear();
            if ((filterPersonal1.SelectedPersonal == null)) {
                personalList = GlobalData.DBPersonal.GetPersonal();
            }
            else {
                personalList.Add(filterPersonal1.SelectedPersonal.ID, filterPersonal1.SelectedPersonal);
            }
            return personalList;
        }
        
        private ZenraVo.BLL.KostenstelleDictionary getKostenstellenBerechtigt() {
            ZenraVo.BLL.KostenstelleDictionary foundKostenstellen = null;
            if ((filterKostenstellen1.SelectedKostenstellen.Count == 0)) {
                System.Collections.Generic.List<string> objectIDsOpen;
                ZenraVo.BLL.KostenstellenDB kostenstellenDB = null;
                objectIDsOpen = GlobalData.UserRights.getObjectIDs("ZenraVo.BLL.Kostenstelle", "open");
                if ((objectIDsOpen.Count > 0)) {
                    foundKostenstellen = new ZenraVo.BLL.KostenstelleDictionary();
                    kostenstellenDB = new ZenraVo.BLL.KostenstellenDB(GlobalData.DB.DAL);
                }
                foreach (string objectID in objectIDsOpen) {
                    ZenraVo.BLL.Kostenstelle kostenstelle = GlobalData.Kostenstellen[System.Convert.ToInt32(objectID)];
                    if ((kostenstelle != null)) {
                        foundKostenstellen.Add(kostenstelle.ID, kostenstelle);
                    }
                }
            }
            else {
                foundKostenstellen = filterKostenstellen1.SelectedKostenstellen;
            }
            return foundKostenstellen;
        }
        
        private System.Collections.Generic.List<string> getStandorteBerechtigt() {
            //
            // Ermittlung der gewünschten Standort-IDs
            //
            ZenraVo.DAL.DataAccessParameterCollection p = new ZenraVo.DAL.DataAccessParameterCollection();
            System.Collections.Generic.List<string> standorteBerechtigt = null;
            if (this.filterStandorte1.SelectedStandort is null && filterPersonal1.SelectedPersonal is null) {
                standorteBerechtigt = GlobalData.UserRights.getObjectIDs("ZenraVo.BLL.Standort", "open");
                foreach (ZenraVo.BLL.Standort standort in GlobalData.Standorte.Mobile.Values) {
                    if (!(standort.ChildIDs is null)) {
                        string[] childIDs = standort.ChildIDs.Split(',');
                        if (childIDs.Length != 0) {
                            foreach (string id in childIDs) {
                                if (!standorteBerechtigt.Contains(id)) {
                                    standorteBerechtigt.Add(id);
                                }
                            }
                        }
                    }
                    if (!standorteBerechtigt.Contains(standort.ID.ToString())) {
                        standorteBerechtigt.Add(standort.ID.ToString());
                    }
                }
            }
            else {
                if ((this.filterStandorte1.SelectedStandort != null)) {
                    standorteBerechtigt = new System.Collections.Generic.List<string>();
                    if ((this.filterStandorte1.SelectedStandort.ChildIDs != null)) {
                        string[] childIDs = this.filterStandorte1.SelectedStandort.ChildIDs.Split(',');
                        foreach (string childID in childIDs) {
                            BLL.Standort standort = GlobalData.Standorte[System.Convert.ToInt32(childID)];
                            if ((!(standort.IstContainer) && (standort.IstObjekt == false))) {
                                if (GlobalData.UserRights.hasObjectRight("ZenraVo.BLL.Standort", "open", childID)) {
                                    standorteBerechtigt.Add(childID);
                                }
                            }
                            else {
                                standorteBerechtigt.Add(childID);
                            }
                        }
                    }
                    standorteBerechtigt.Add(this.filterStandorte1.SelectedStandort.ID.ToString());
                    // hier muss nochmal ein zus. Sel. gemacht werden. Es kann sein, dass die gefundenen
                    // Standorte gar nicht in der container-Tabelle vorkommn (besonders dann, wenn die Checkbox
                    // Inaktive Inv. aktiviert ist.)
                    string locationids = "";
                    foreach (string s in standorteBerechtigt) {
                        locationids = (locationids + (System.Convert.ToInt32(s).ToString() + ","));
                    }
                    locationids = locationids.Substring(0, (locationids.Length - 1));
                    string locsql = "select distinct a.StandortID from tbl_container a, tbl_inventar_standorte b, tbl_inventar c where b.inventarid = a.InventarID and b.StandortID in (" + locationids + ")";
                    System.Data.DataTable locations = ZenraVo.GlobalData.DB.DAL.getDataTable(locsql, p);
                    if ((locations.Rows.Count > 0)) {
                        foreach (System.Data.DataRow locrow in locations.Rows) {
                            int locid = System.Convert.ToInt32(locrow["StandortID"].ToString());
                            if ((GlobalData.Standorte[locid].ChildIDs != null)) {
                                string[] childIDs = GlobalData.Standorte[locid].ChildIDs.Split(',');
                                foreach (string childID in childIDs) {
                                    if ((GlobalData.Standorte[System.Convert.ToInt32(childID)].IstContainer == true)) {
                                        standorteBerechtigt.Add(childID.ToString());
                                    }
                                    else {
                                        standorteBerechtigt.Add(childID.ToString());
                                    }
                                }
                            }
                            // den einzelnen Standort selbst auch noch anhängen
                            standorteBerechtigt.Add(locid.ToString());
                        }
                    }
                }
            }
            return standorteBerechtigt;
        }
        
        private void fillListViewInventar(string pBezeichnung, int pPageIndex, string pOrderBy, string pOrderDirection, ZenraVo.CTR.VirtualTreeBuilderInventar.Sicht pDarstellung) {
            ShowWaitWindow(); // muss 1. Zeile sein
            fillListViewInventar(new FillListViewParameter(pBezeichnung, pPageIndex, pOrderBy, pOrderDirection, pDarstellung, this.checkBoxInaktiveInventare.Checked, this.checkBoxShow0MengenInventare.Checked, this.ctrlSucheErweitert1.Suchparameter, this.virtualTree1.SelectedSuchparameter));
            aktualisiereSelektiveFilter();
        }
        
        private void aktualisiereSelektiveFilter() {
            tsbtnSelectedParamZuruecksetzen.DropDownItems.Clear();
            if ((virtualTree1.SelectedSuchparameter.Count > 0)) {
                tsbtnSelectedParamZuruecksetzen.Image = ZenraVo.ICO.Overlay.getOverlayedImage(ZenraVo.Properties.Resources.Filter2HS, this.imgOverlay);
                tsbtnSelectedParamZuruecksetzen.Enabled = true;
                foreach (ZenraVo.BLL.SelectedSearchParameter sparam in virtualTree1.SelectedSuchparameter) {
                    System.Windows.Forms.ToolStripMenuItem btn = new System.Windows.Forms.ToolStripMenuItem(sparam.Caption + ": " + sparam.Wert);
                    btn.Image = ZenraVo.Properties.Resources.GlobalDelete;
                    btn.Tag = sparam;
                    btn.Click += new System.EventHandler(singleSelektiveFilter_Click);
                    tsbtnSelectedParamZuruecksetzen.DropDownItems.Add(btn);
                }
            }
            else {
                tsbtnSelectedParamZuruecksetzen.Image = ZenraVo.Properties.Resources.Filter2HS;
                tsbtnSelectedParamZuruecksetzen.Enabled = false;
            }
        }
    }
}
