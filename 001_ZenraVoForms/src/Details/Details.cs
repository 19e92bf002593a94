/*
 * Dock window for one inventory item, built in one of two shapes. For an existing item the
 * constructor calls Rebind, which reloads the item and builds a tab page per area, plus one for
 * each plugin extension that wants to show; InitStatusChanged reports each step. For a new item, a
 * new container or a copy it first shows an InventarStammdaten form with Speichern and Schließen.
 * speichern creates the records, raises InventarAngelegt, sets the status to Standard and calls
 * Rebind, which clears the form and puts the tabs in its place. Close events from the pages close
 * the whole window.
 */
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using ZenraVo.BLL;
using ZenraVo.CTR;
using ZenraVo.Forms.Details.Controls;

namespace ZenraVo.Forms.Details
{
    /// <summary>
    /// Window of one inventory item ("I#" + ID): its details, locations, documents, history and
    /// links, for a container also its load. For a new item, a new container or a copy it first
    /// shows the master data; saving creates the item and the window turns into its details.
    /// </summary>
    public class Details : DockContent
    {
        public enum Status { Standard, Neuanlage_Inventar, Neuanlage_Container, Kopie }

        public class InventarAngelegtEventArgs : EventArgs
        {
            public InventarAngelegtEventArgs(Inventar pInventar) { Inventar = pInventar; }
            public Inventar Inventar { get; private set; }
        }
        public delegate void InventarAngelegtEventHandler(object sender, InventarAngelegtEventArgs e);
        /// <summary>
        /// Raised after a new item (or container, or copy) has been saved.
        /// </summary>
        public event InventarAngelegtEventHandler InventarAngelegt;

        public class InitStatusChangedEventArgs : EventArgs
        {
            public InitStatusChangedEventArgs(string pMessage) { Message = pMessage; }
            public string Message { get; private set; }
        }
        public delegate void InitStatusChangedEventHandler(object sender, InitStatusChangedEventArgs e);
        /// <summary>
        /// Reports which part of the window is being built.
        /// </summary>
        public event InitStatusChangedEventHandler InitStatusChanged;

        private Status status;
        private Inventar inventar;
        private string frontTab;
        private InventarStammdaten stammdaten;
        private TabControl tabControl;

        public Details(Status pStatus, int? pInventarID, Abteilung pAbteilung, Warengruppe pWarengruppe,
                       Standort pStandort, string pFrontTab, Inventar pInventar)
        {
            status = pStatus;
            frontTab = pFrontTab;
            inventar = pInventar;
            // A passed item takes precedence over the ID. The new-item statuses may have neither,
            // but Standard needs one of them, because Rebind reads inventar.ID.
            if (inventar == null && pInventarID.HasValue) inventar = GlobalData.inventarDB.getInventar(pInventarID.Value);
            this.Icon = Properties.Resources.inventar;

            if (status == Status.Standard) Rebind();
            else showStammdaten(pAbteilung, pWarengruppe, pStandort);
        }

        /// <summary>
        /// Reads the item again and rebuilds every page; the page shown stays in front.
        /// </summary>
        public void Rebind()
        {
            // A selected tab exists only on a rebuild; the first build keeps pFrontTab.
            if (tabControl != null && tabControl.SelectedTab != null) frontTab = tabControl.SelectedTab.Name;
            // The item is always read again, so changes saved elsewhere show up; this needs
            // inventar to be set already.
            inventar = GlobalData.inventarDB.getInventar(inventar.ID);
            this.Name = "I#" + inventar.ID;
            this.TabText = inventar.Nummer + " " + inventar.Bezeichnung;

            SuspendLayout();
            // Clearing removes the old tabs on a refresh, and after a first save it removes the
            // master-data form and its toolbar.
            Controls.Clear();
            tabControl = new TabControl();
            tabControl.Dock = DockStyle.Fill;

            meldeStatus("Details");
            Controls.InventarDetails details = new Controls.InventarDetails(inventar, null, true);
            // Saving on the details page only runs its own saveAktualisierung; the other pages are
            // not rebuilt.
            details.InventarDetailsSaved += delegate { details.saveAktualisierung(); };
            details.InventarDetailsClosed += delegate { Close(); };
            details.OnInventarDeleted += delegate { Close(); };
            addPage("tpDetails", "Details", details);

            meldeStatus("Standorte");
            // The flag is true when the item's product group has the EINZEL attribute.
            InventarStandorte standorte = new InventarStandorte(inventar.Warengruppe.Attribute.Contains("EINZEL"));
            standorte.bindData(inventar.ID);
            addPage("tpStandorte", "Standorte", standorte);

            if (inventar.IstContainer)
            {
                meldeStatus("Beladung");
                ContainerBeladung beladung = new ContainerBeladung();
                beladung.bindData(inventar);
                beladung.InventarDetailsClosed += delegate { Close(); };
                addPage("tpBeladung", "Beladung", beladung);
            }

            meldeStatus("Dokumente");
            InventarDokumente dokumente = new InventarDokumente(inventar);
            dokumente.bindData(inventar);
            dokumente.InventarDetailsClosed += delegate { Close(); };
            addPage("tpDokumente", "Dokumente", dokumente);

            meldeStatus("Historie");
            InventarHistorie historie = new InventarHistorie();
            historie.refresh_View(inventar.ID);
            historie.InventarDetailsClosed += delegate { Close(); };
            addPage("tpHistorie", "Historie", historie);

            meldeStatus("Verknüpfungen");
            InventarInventare verknuepfungen = new InventarInventare();
            verknuepfungen.bindData(inventar, GlobalData.DB.getInventarVerknuepfungen(inventar.ID));
            verknuepfungen.InventarDetailsClosed += delegate { Close(); };
            addPage("tpVerknuepfungen", "Verknüpfungen", verknuepfungen);

            // A page of each loaded plugin that extends the item and shows for it (e.g. its
            // inspections, its bookings), named by the plugin.
            foreach (Types.AvailablePlugin plugin in GlobalData.Plugins.AvailablePlugins)
            {
                ITF.InventarExtension erweiterung = plugin.Instance.invExt;
                if (erweiterung == null) continue;
                // The extension gets the data access and the item before Sichtbar is asked, so its
                // answer can depend on this item. One that answers false adds no page and no
                // status message.
                erweiterung.SetDAL(GlobalData.DB.DAL);
                erweiterung.SetInventar(inventar);
                if (!erweiterung.Sichtbar()) continue;
                meldeStatus(plugin.Instance.PluginName);
                erweiterung.Close += delegate { Close(); };
                // The page is named by the plugin's CodeKey, so a front tab can pick it by that
                // key or by the plugin name.
                addPage(plugin.Instance.CodeKey, plugin.Instance.PluginName, erweiterung);
            }

            // The front tab is named by its page ("tpHistorie") or its text ("Historie").
            foreach (TabPage page in tabControl.TabPages)
                if (page.Name == frontTab || page.Text == frontTab) tabControl.SelectedTab = page;
            Controls.Add(tabControl);
            ResumeLayout();
            // The empty message tells listeners that the build is finished.
            meldeStatus("");
        }

        private void addPage(string pName, string pText, Control pControl)
        {
            TabPage page = new TabPage(pText);
            page.Name = pName;
            pControl.Dock = DockStyle.Fill;
            page.Controls.Add(pControl);
            tabControl.TabPages.Add(page);
        }

        private void meldeStatus(string pMessage)
        {
            if (InitStatusChanged != null) InitStatusChanged(this, new InitStatusChangedEventArgs(pMessage));
        }

        #region Neuanlage

        /// <summary>
        /// Master data of the new item. A copy starts with the data of the original, a container
        /// gets one piece at a stationary location.
        /// </summary>
        private void showStammdaten(Abteilung pAbteilung, Warengruppe pWarengruppe, Standort pStandort)
        {
            // A new window has no item ID yet; the tick count gives each one a distinct name.
            this.Name = "I#Neu" + DateTime.Now.Ticks;
            if (status == Status.Kopie)
            {
                // A copy takes product group, department, cost centre, description, asset number
                // and unit from the original, with no location and a quantity of 1.
                stammdaten = new InventarStammdaten(inventar.Warengruppe, inventar.Abteilung, inventar.Kostenstelle, null,
                    inventar.Bezeichnung, 1, "", inventar.Anlagennummer, inventar.MengeneinheitID, inventar.Mengeneinheit);
                this.TabText = "Kopie: " + inventar.Nummer;
            }
            else
            {
                // A new item starts from the department, product group and location passed in,
                // with the global default unit.
                stammdaten = new InventarStammdaten(pWarengruppe, pAbteilung, null, pStandort, "", 1, "", "",
                    GlobalData.MengeneinheitID, "");
                this.TabText = status == Status.Neuanlage_Container ? "Neuer Container" : "Neues Inventar";
            }
            stammdaten.ControlStatus = InventarStammdaten.Status.Neuanlage;
            // Container locations are offered unless a container itself is being created.
            stammdaten.ShowContainerStandorte = status != Status.Neuanlage_Container;
            stammdaten.Dock = DockStyle.Fill;

            ToolStrip toolStrip = new ToolStrip();
            ToolStripButton tsbtnSpeichern = new ToolStripButton("Speichern", Properties.Resources.GlobalSave);
            tsbtnSpeichern.Click += delegate { speichern(); };
            ToolStripButton tsbtnSchliessen = new ToolStripButton("Schließen", Properties.Resources.GlobalDelete);
            tsbtnSchliessen.Click += delegate { Close(); };
            toolStrip.Items.Add(tsbtnSpeichern);
            toolStrip.Items.Add(tsbtnSchliessen);

            Controls.Add(stammdaten);
            // The toolbar is added last, so it docks to the top first and the form fills the rest.
            Controls.Add(toolStrip);
        }

        /// <summary>
        /// Creates the item with its location, quantity and extra fields; a container is then
        /// turned into one at its location.
        /// </summary>
        private void speichern()
        {
            // Nothing is written unless CheckInput accepts the form for the current status.
            if (!stammdaten.CheckInput(status)) return;

            int benutzerID = GlobalData.CurrentUser.ID;
            int? kostenstelleID = null;
            if (stammdaten.Kostenstelle != null) kostenstelleID = stammdaten.Kostenstelle.ID;
            // Unit and asset number are read from the form's data fields, so changes the user made
            // there are the ones stored.
            int mengeneinheitID = Convert.ToInt32(stammdaten.HuDatenfeldMengeneinheit.WertID);
            string anlagennummer = Convert.ToString(stammdaten.HuDatenfeldAnlagennummer.Wert);

            int? inventarID = GlobalData.inventarDB.addInventar(stammdaten.Inventarnummer, null, stammdaten.Bezeichnung,
                stammdaten.Warengruppe.ID, stammdaten.Abteilung.ID, kostenstelleID, anlagennummer, mengeneinheitID, benutzerID);
            // When no ID comes back, the window stays on the master data and nothing else is
            // written.
            if (!inventarID.HasValue) return;

            // The whole entered quantity is placed at the chosen location.
            GlobalData.DB.addInventar_Standort(inventarID.Value, stammdaten.Standort.ID, stammdaten.Menge, benutzerID);
            foreach (HuDatenfeldDyn feld in stammdaten.ZusatzFelder)
                if (feld.WurdeGeaendert && feld.Wert != null)
                    GlobalData.DB.addInventar_Daten(inventarID.Value, feld.FeldDefinitionID, feld.Wert.ToString(), benutzerID);

            // The saved item is read back, so the container conversion, the event and Rebind all
            // work on the stored record.
            inventar = GlobalData.inventarDB.getInventar(inventarID.Value);
            if (status == Status.Neuanlage_Container) GlobalData.inventarDB.convertToContainer(inventar, stammdaten.Standort);
            if (InventarAngelegt != null) InventarAngelegt(this, new InventarAngelegtEventArgs(inventar));

            // Switching to Standard before Rebind turns this window into an ordinary detail window
            // of the new item.
            status = Status.Standard;
            Rebind();
        }

        #endregion
    }
}
