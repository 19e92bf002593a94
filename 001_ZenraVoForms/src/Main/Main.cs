using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using ElnoNoIvContent.Contract;
using ElnoNoIvLOG.Contract;
using HuDIvRessourceManager.Contract;
using ZenraVo.BLL;
using ZenraVo.Component;
using ZenraVo.Forms.Login;
using ZenraVo.Forms.Report;
using HuDREPORTS;

namespace ZenraVo.Forms.Main
{
    /// <summary>
    /// Hauptfenster. Every window of the program is a document of dockPanelMain. On start it
    /// registers the host's services, shows the login, loads the plugins of the logged-in user and
    /// opens the start page. GlobalData and the plugins open their windows through it.
    /// </summary>
    public partial class Main : Form, IMessageFilter
    {
        /// <summary>
        /// Time of the last key or mouse input; the auto logout counts GlobalData.AutoTimeOut
        /// minutes from here.
        /// </summary>
        private DateTime letzteEingabe = DateTime.Now;

        public Main()
        {
            InitializeComponent();
            this.Icon = GlobalData.AppIcon;
            this.Text = GlobalData.ApplicationName;

            GlobalData.initMain(this);
            InitServiceContainer();
            Application.AddMessageFilter(this);
        }

        #region Dienste

        /// <summary>
        /// Registers the host's services in GlobalData.ServiceContainer. It runs again whenever
        /// GlobalData.ClearServiceContainer replaces the container (each plugin load).
        /// </summary>
        public void InitServiceContainer()
        {
            LogService logService = new LogService();
            // A new main form (after a user switch, or in a test) replaces the services of the previous one.
            foreach (Type t in new[] { typeof(IContentManager), typeof(ILogService), typeof(IResourceManager), typeof(ElnoNoIvActionManager.IActionManager), typeof(HuDIvCTR.Contract.IHuDIvControls) })
                GlobalData.ServiceContainer.RemoveService(t);
            GlobalData.ServiceContainer.AddService(typeof(IContentManager), new ContentManager());
            GlobalData.ServiceContainer.AddService(typeof(ILogService), logService);
            GlobalData.ServiceContainer.AddService(typeof(IResourceManager), new ResourceManagerService());
            GlobalData.ServiceContainer.AddService(typeof(ElnoNoIvActionManager.IActionManager), new ActionManager());
            // The controls library takes the content manager and the log service from its own service.
            PrivaZa.ServiceLib.Load(typeof(CTR.VirtualTree).Assembly.Location, GlobalData.ServiceContainer);
            // The error handler logs through the same service.
            GarbeRa.Component.GarbeRaLogging.LogService = logService;
        }

        #endregion

        #region Anmeldung

        private void Main_Load(object sender, EventArgs e)
        {
            if (!Anmelden(Anmeldung.LoginMode.Default)) Close();
        }

        /// <summary>
        /// Shows the login. After a login the windows of the previous user are closed, the
        /// plugins of the new one are loaded, the start page opens and then the user's start
        /// module. False when the login was cancelled.
        /// </summary>
        private bool Anmelden(Anmeldung.LoginMode pMode)
        {
            tmAutoLogout.Enabled = false;
            using (Anmeldung anmeldung = new Anmeldung(pMode))
            {
                if (anmeldung.ShowDialog() != DialogResult.OK)
                {
                    tmAutoLogout.Enabled = true;
                    return false;
                }
            }

            CloseAllContents();
            License.loadPlugins();
            GlobalData.Reports = new clsElnoNoReport(GlobalData.DB.DAL);
            GlobalData.refreshStandortDefinitionen();
            GlobalData.refreshInventarStatus();

            this.Text = GlobalData.ApplicationName + " - " + GlobalData.CurrentUser.ToString();
            tsmiVerwaltung.Visible = GlobalData.UserRights.hasObjectRight("Function", "open", "showAdministration");
            newIntro();
            openStartmodul(GlobalData.CurrentUser.Startmodul);

            letzteEingabe = DateTime.Now;
            tmAutoLogout.Enabled = true;
            return true;
        }

        /// <summary>
        /// The start module is stored per user as the text chosen in the user administration:
        /// "Inventar", "Objekte", "INTRO" (the start page only) or a plugin's name.
        /// </summary>
        private void openStartmodul(string pStartmodul)
        {
            if (String.IsNullOrEmpty(pStartmodul) || pStartmodul.Equals("INTRO")) return;
            if (pStartmodul.Equals("Inventar")) newInventarOverview();
            else if (pStartmodul.Equals("Objekte")) newObjektOverview();
            else newPlugin(pStartmodul);
        }

        /// <summary>
        /// Closes every window, frees the licence slot of the session and shows the login again.
        /// The auto logout passes true. Cancelling that login ends the program.
        /// </summary>
        public void Abmelden(bool pAutoLogout)
        {
            CloseAllContents();
            closeLicenceConnection();
            this.Hide();
            if (Anmelden(Anmeldung.LoginMode.Abmeldung)) this.Show();
            else Close();
        }

        /// <summary>
        /// Another user logs in while the windows stay open. Cancelling keeps the current user;
        /// the login then takes the licence slot again.
        /// </summary>
        public void BenutzerWechsel()
        {
            closeLicenceConnection();
            Anmelden(Anmeldung.LoginMode.Benutzerwechsel);
        }

        /// <summary>
        /// A barcode login never opens the licence connection, so there may be none to close.
        /// </summary>
        private void closeLicenceConnection()
        {
            try
            {
                GlobalData.closeConnectionForLicenceCheck();
            }
            catch (NullReferenceException)
            {
            }
        }

        public bool PreFilterMessage(ref Message m)
        {
            // WM_KEYDOWN, WM_MOUSEMOVE and WM_LBUTTONDOWN count as input.
            if (m.Msg == 0x100 || m.Msg == 0x200 || m.Msg == 0x201) letzteEingabe = DateTime.Now;
            return false;
        }

        private void tmAutoLogout_Tick(object sender, EventArgs e)
        {
            if (GlobalData.AutoTimeOut > 0 && DateTime.Now - letzteEingabe > TimeSpan.FromMinutes(GlobalData.AutoTimeOut))
                GlobalData.Abmelden(true);
        }

        private void Main_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.RemoveMessageFilter(this);
            GlobalData.Plugins.ClosePlugins();
            // The splash runs its own message loop on its own thread; it ends only when closed.
            if (GlobalData.splash != null) GlobalData.splash.Invoke(new MethodInvoker(GlobalData.splash.Close));
        }

        #endregion

        #region Plugins

        public bool isPluginLoaded(string pluginName)
        {
            return getPlugin(pluginName) != null;
        }

        /// <summary>
        /// pluginName is a plugin's CodeKey, which is also its right key.
        /// </summary>
        public bool isPluginLoaded_and_gotRights(string pluginName)
        {
            return isPluginLoaded(pluginName) && GlobalData.UserRights.hasObjectRight("Plugin", "open", pluginName);
        }

        private Types.AvailablePlugin getPlugin(string pCodeKey)
        {
            foreach (Types.AvailablePlugin p in GlobalData.Plugins.AvailablePlugins)
                if (p.Instance.CodeKey.Equals(pCodeKey)) return p;
            return null;
        }

        /// <summary>
        /// Opens the window of the plugin with this PluginName. A plugin hands out one window for
        /// its lifetime, so closing the tab, or the plugin's own "Schließen" (this.Close()), only hides it.
        /// </summary>
        public void newPlugin(string pPluginName)
        {
            foreach (Types.AvailablePlugin p in GlobalData.Plugins.AvailablePlugins)
            {
                if (!p.Instance.PluginName.Equals(pPluginName)) continue;
                // A plugin without data to prepare answers NotSupportedException.
                try { p.Instance.InitializeData(); }
                catch (NotSupportedException) { }
                DockContent form = p.Instance.Form;
                if (form == null) return;
                form.HideOnClose = true;
                form.FormClosing -= pluginFormClosing;
                form.FormClosing += pluginFormClosing;
                newContent(form, true);
                return;
            }
        }

        /// <summary>
        /// DockPanelSuite's HideOnClose covers only the tab's close button; a Close() of the window
        /// itself is cancelled and the window hidden as that button does. The logout (HideOnClose
        /// false) closes it for good.
        /// </summary>
        private void pluginFormClosing(object sender, FormClosingEventArgs e)
        {
            DockContent form = (DockContent)sender;
            if (e.Cancel || !form.HideOnClose) return;
            e.Cancel = true;
            form.Hide();
        }

        #endregion

        #region Inhalte

        public void newIntro()
        {
            DockContent intro = getContentOfType(typeof(Intro3));
            if (intro != null) intro.Activate();
            else newContent(new Intro3(), true);
        }

        public void newInventarOverview()
        {
            DockContent overview = getContentOfType(typeof(Overview.Overview));
            if (overview != null) overview.Activate();
            else newContent(new Overview.Overview(CTR.VirtualTreeBuilderInventar.Sicht.Inventar), true);
        }

        public void newObjektOverview()
        {
            DockContent overview = getContentOfType(typeof(Objekt.Overview));
            if (overview != null) overview.Activate();
            else newContent(new Objekt.Overview(), true);
        }

        /// <summary>
        /// An item that is already open ("I#id") is brought to the front. A new item reports its
        /// creation to the open inventory overviews.
        /// </summary>
        public void newInventarDetails(Details.Details.Status pStatus, int? pInventarID, Abteilung pAbteilung,
                                       Warengruppe pWarengruppe, Standort pStandort, string pFrontTab, Inventar pInventar)
        {
            if (pStatus == Details.Details.Status.Standard && CheckForContent("I#" + pInventarID))
            {
                GetContent("I#" + pInventarID).Activate();
                return;
            }
            Details.Details details = new Details.Details(pStatus, pInventarID, pAbteilung, pWarengruppe, pStandort, pFrontTab, pInventar);
            foreach (IDockContent content in dockPanelMain.Contents)
                if (content is Overview.Overview) details.InventarAngelegt += ((Overview.Overview)content).InventarChanged_Neu;
            newContent(details, true);
        }

        public void newObjektDetails(int pObjektID, bool pVisible)
        {
            if (CheckForContent("O#" + pObjektID))
            {
                if (pVisible) GetContent("O#" + pObjektID).Activate();
                return;
            }
            newContent(new Objekt.ObjektDetailsContent(getObjekt(pObjektID)), pVisible);
        }

        public void newEinsatzDetails(int pObjektID, bool pVisible)
        {
            Objekt.Einsatz einsatz = new Objekt.Einsatz(getObjekt(pObjektID));
            newContent(einsatz, pVisible);
        }

        private ZenraVo.BLL.Objekt getObjekt(int pObjektID)
        {
            return new ObjektDB(GlobalData.DB.DAL).GetObjekt(pObjektID, GlobalData.Standorte);
        }

        public void newCustomContent(DockContent pContent, bool pVisible)
        {
            newContent(pContent, pVisible);
        }

        /// <summary>
        /// Shows the window as a document. An invisible one is added behind the active document.
        /// </summary>
        public void newContent(DockContent pContent, bool pVisible)
        {
            IDockContent active = dockPanelMain.ActiveDocument;
            pContent.Show(dockPanelMain, DockState.Document);
            if (!pVisible && active != null) active.DockHandler.Activate();
        }

        private void newVerwaltung()
        {
            DockContent verwaltung = getContentOfType(typeof(Verwaltung2.Verwaltung));
            if (verwaltung != null) verwaltung.Activate();
            else newContent(new Verwaltung2.Verwaltung(), true);
        }

        #endregion

        #region Berichte und Export

        public void newReport(string pReportName, Hashtable predefinedParams, DataSet pData, bool pPrintPreview, int iExemplare)
        {
            newReport(pReportName, predefinedParams, pData, null, pPrintPreview, iExemplare);
        }

        /// <summary>
        /// pTarget is an open ReportViewer to load the report into; otherwise the report's window
        /// "R#" + pReportName, if open, or a new one. A key after '@' in the name ("…Inventardetails@42")
        /// thus gives the report a window of its own. Without preview the report is only printed
        /// and no window opens.
        /// </summary>
        public void newReport(string pReportName, Hashtable predefinedParams, DataSet pData, object pTarget, bool pPrintPreview, int iExemplare)
        {
            ReportViewer viewer = pTarget as ReportViewer ?? GetContent("R#" + pReportName) as ReportViewer;
            bool neu = viewer == null;
            if (neu) viewer = new ReportViewer();
            if (neu) viewer.Name = "R#" + pReportName;
            viewer.loadReport(pReportName, pData, predefinedParams, pPrintPreview, iExemplare);
            if (pPrintPreview && neu) newContent(viewer, true);
            else if (pPrintPreview) viewer.Activate();
        }

        /// <summary>
        /// The report name is a dotted path on the report server, e.g. "Inventar.Detail" is
        /// "/Inventar/Detail".
        /// </summary>
        public void newServerReport(string pServerReportName, Hashtable predefinedParams)
        {
            string path = pServerReportName.Replace(".", "/");
            if (!path.StartsWith("/")) path = "/" + path;
            WebReportViewer viewer = new WebReportViewer(GlobalData.ReportServername);
            viewer.loadReport(path, predefinedParams);
            newContent(viewer, true);
        }

        public void newExcelExport(DataTable pTable, string pPath)
        {
            DormeVo.ExcelGenerator.Export(pTable, pPath);
        }

        #endregion

        #region Inhalte suchen

        /// <summary>
        /// Windows are found by Name: details are named type + "#" + id, e.g. "I#42" or "O#7".
        /// </summary>
        public bool CheckForContent(string pName)
        {
            return GetContent(pName) != null;
        }

        public DockContent GetContent(string pName)
        {
            foreach (IDockContent content in dockPanelMain.Contents)
                if (((DockContent)content).Name == pName) return (DockContent)content;
            return null;
        }

        /// <summary>
        /// All windows of one type, i.e. whose Name starts with pType + "#".
        /// </summary>
        public List<DockContent> GetContents(string pType)
        {
            List<DockContent> contents = new List<DockContent>();
            foreach (IDockContent content in dockPanelMain.Contents)
                if (((DockContent)content).Name.StartsWith(pType + "#")) contents.Add((DockContent)content);
            return contents;
        }

        public void CloseContent(string pName)
        {
            DockContent content = GetContent(pName);
            if (content != null) content.Close();
        }

        public void SetFocus(object sender)
        {
            DockContent content = sender as DockContent;
            if (content != null) content.Activate();
        }

        private DockContent getContentOfType(Type pType)
        {
            foreach (IDockContent content in dockPanelMain.Contents)
                if (content.GetType() == pType) return (DockContent)content;
            return null;
        }

        /// <summary>
        /// Plugin windows too are closed for good: the next login creates new plugins.
        /// </summary>
        private void CloseAllContents()
        {
            foreach (IDockContent content in new List<IDockContent>(dockPanelMain.Contents))
            {
                content.DockHandler.HideOnClose = false;
                content.DockHandler.Close();
            }
        }

        #endregion

        #region Menü

        private void tsmiStartseite_Click(object sender, EventArgs e) { newIntro(); }
        private void tsmiInventar_Click(object sender, EventArgs e) { GlobalData.createContent_InventarOverview_S(); }
        private void tsmiObjekte_Click(object sender, EventArgs e) { GlobalData.createContent_ObjektOverview(); }
        private void tsmiVerwaltung_Click(object sender, EventArgs e) { newVerwaltung(); }
        private void tsmiAbmelden_Click(object sender, EventArgs e) { GlobalData.Abmelden(false); }
        private void tsmiBenutzerWechsel_Click(object sender, EventArgs e) { GlobalData.BenutzerWechsel(); }
        private void tsmiBeenden_Click(object sender, EventArgs e) { Close(); }

        private void tsmiInfo_Click(object sender, EventArgs e)
        {
            using (Info info = new Info()) info.ShowDialog(this);
        }

        /// <summary>
        /// The chosen module is put on the desktop as a small floating box; a click on it opens
        /// the module.
        /// </summary>
        private void tsmiModulAuswaehlen_Click(object sender, EventArgs e)
        {
            PluginAuswaehlen auswahl = new PluginAuswaehlen();
            if (auswahl.ShowDialog(this) == DialogResult.OK)
            {
                PluginContainer container = new PluginContainer();
                container.Bezeichnung = auswahl.ctrlPlugin.Bezeichnung;
                container.addPluginContent(auswahl.ctrlPlugin);
                container.Show(this);
            }
        }

        /// <summary>
        /// The chosen widget is docked as a document. Its tab shows the widget's Bezeichnung,
        /// which the widget may change (e.g. to name its filter).
        /// </summary>
        private void tsmiWidgetAuswaehlen_Click(object sender, EventArgs e)
        {
            using (WidgetAuswaehlen auswahl = new WidgetAuswaehlen())
            {
                if (auswahl.ShowDialog(this) != DialogResult.OK) return;
                CTR.WidgetControl widget = auswahl.ctrlWidget;
                DockContent content = new DockContent();
                content.Text = content.TabText = widget.Bezeichnung;
                widget.BezeichnungChanged += delegate { content.Text = content.TabText = widget.Bezeichnung; };
                widget.Dock = DockStyle.Fill;
                content.Controls.Add(widget);
                newContent(content, true);
            }
        }

        #endregion
    }
}
