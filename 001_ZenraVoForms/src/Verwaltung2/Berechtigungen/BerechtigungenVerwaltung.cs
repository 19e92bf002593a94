/*
 * Hosts a ctrlRightsManagement control and feeds it the shared GlobalData collections (Standorte,
 * Warengruppen, Abteilungen, Kostenstellen, Nutzungsarten) and the licensed plugin names. The
 * constructor loads these values and subscribes to GlobalData change events, so the inner control
 * is reassigned whenever a collection changes or is refreshed. bindData then supplies the user
 * rights and data access, and UpdateGroups reloads the groups. When the inner control reports a
 * rights change, the user rights are reloaded and the matching GlobalData notification is raised
 * by rights type name. Dispose removes every GlobalData subscription again.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.CTR.Sprache;
using RaltaNo;
using Types;

#endregion

namespace ZenraVo.Forms.Verwaltung2.Berechtigungen
{
    public partial class BerechtigungenVerwaltung : UserControl
    {
        /// <summary>
        /// initialisiert das UserControl
        /// </summary>
        public BerechtigungenVerwaltung()
        {
            // InitializeComponent must run first, because it creates ctrlRightsManagement1 and
            // toolStripBerechtigungen, which every following line uses.
            InitializeComponent();

            // The tool strip holding tsbtn_ClearBerechtigungen is hidden here, and nothing in this
            // class shows it again, so that button cannot be reached through this control as
            // written.
            toolStripBerechtigungen.Visible = false;

            // The inner control receives the GlobalData collection objects themselves; the event
            // handlers below assign the same references again whenever GlobalData reports a
            // change.
            ctrlRightsManagement1.standorte = GlobalData.Standorte;
            ctrlRightsManagement1.warengruppen = GlobalData.Warengruppen;
            ctrlRightsManagement1.abteilungen = GlobalData.Abteilungen;
            ctrlRightsManagement1.kostenstellen = GlobalData.Kostenstellen;
            ctrlRightsManagement1.nutzungsarten = GlobalData.Nutzungsarten;
            // plugins collects each licensed plugin name once; for example, a license returning
            // plugins named A, B and A yields the list [A, B].
            List<string> plugins = new List<string>();
            List<object> licPlugins = GlobalData.License.getPlugins();
            // Every entry returned by getPlugins is cast to ZenraVo.LIC.Plugin; an entry of
            // another type throws InvalidCastException and stops the constructor.
            foreach (ZenraVo.LIC.Plugin pl in licPlugins)
            {
                // The plugin name alone is the key used to remove duplicates; other plugin
                // properties are ignored.
                string codekey = pl.Name;
                if (!plugins.Contains(codekey))
                {
                    plugins.Add(codekey);
                }
            }
            // licensedplugins is set once at construction; no handler updates it later, so a
            // license change needs a new instance of this control.
            ctrlRightsManagement1.licensedplugins = plugins;

            // These subscriptions on long-lived GlobalData objects hold a reference to this
            // control until disposeEventHandler removes them, so each += here needs a matching -=
            // there.
            GlobalData.Warengruppen.Added += new WarengruppeDictionary.AddedDelegate(Warengruppen_Added);
            GlobalData.Warengruppen.Removed += new WarengruppeDictionary.RemovedDelegate(Warengruppen_Removed);
            GlobalData.Warengruppen.Changed += new WarengruppeDictionary.ChangedDelegate(Warengruppen_Changed);

            GlobalData.Standorte.Added += new StandortDictionary.AddedDelegate(Standorte_Added);
            GlobalData.Standorte.Removed += new StandortDictionary.RemovedDelegate(Standorte_Removed);
            GlobalData.Standorte.Changed += new StandortDictionary.ChangedDelegate(Standorte_Changed);
            // Abteilungen and Kostenstellen are watched only through their Changed events, unlike
            // the three Added/Removed/Changed sets around them.
            GlobalData.Abteilungen.Changed +=new AbteilungCollection.ChangedDelegate(Abteilungen_Changed);
            GlobalData.Kostenstellen.Changed +=new KostenstelleDictionary.ChangedDelegate(Kostenstellen_Changed);

            GlobalData.Nutzungsarten.Added += new NutzungsartDictionary.AddedDelegate(Nutzungsarten_Added);
            GlobalData.Nutzungsarten.Changed += new NutzungsartDictionary.ChangedDelegate(Nutzungsarten_Changed);
            GlobalData.Nutzungsarten.Removed += new NutzungsartDictionary.RemovedDelegate(Nutzungsarten_Removed);

            // These static events signal a reload of a whole collection, separate from the
            // per-item events above, and get the same handling.
            GlobalData.WarengruppenRefreshed += new GlobalData.WarengruppenRefreshedDelegate(GlobalData_WarengruppenRefreshed);
            GlobalData.StandorteRefreshed += new GlobalData.StandorteRefreshedDelegate(GlobalData_StandorteRefreshed);

            // Formatting and language switching run last, after all child controls exist and have
            // their data.
            GlobalData.Feldformat.Format(this);
            clsSprache.changeLanguage(this);
        }

        /// <summary>
        /// entfernt alle Eventhandler
        /// </summary>
        private void disposeEventHandler()
        {

            // Removing with a new delegate instance works because delegates compare equal when
            // their target and method match, so each line detaches the handler added in the
            // constructor.
            GlobalData.Warengruppen.Added -= new WarengruppeDictionary.AddedDelegate(Warengruppen_Added);
            GlobalData.Warengruppen.Removed -= new WarengruppeDictionary.RemovedDelegate(Warengruppen_Removed);
            GlobalData.Warengruppen.Changed -= new WarengruppeDictionary.ChangedDelegate(Warengruppen_Changed);

            GlobalData.Standorte.Added -= new StandortDictionary.AddedDelegate(Standorte_Added);
            GlobalData.Standorte.Removed -= new StandortDictionary.RemovedDelegate(Standorte_Removed);
            GlobalData.Standorte.Changed -= new StandortDictionary.ChangedDelegate(Standorte_Changed);

            GlobalData.Abteilungen.Changed -= new AbteilungCollection.ChangedDelegate(Abteilungen_Changed);

            GlobalData.Kostenstellen.Changed -= new KostenstelleDictionary.ChangedDelegate(Kostenstellen_Changed);

            GlobalData.Nutzungsarten.Added -= new NutzungsartDictionary.AddedDelegate(Nutzungsarten_Added);
            GlobalData.Nutzungsarten.Changed -= new NutzungsartDictionary.ChangedDelegate(Nutzungsarten_Changed);
            GlobalData.Nutzungsarten.Removed -= new NutzungsartDictionary.RemovedDelegate(Nutzungsarten_Removed);

            GlobalData.WarengruppenRefreshed -= new GlobalData.WarengruppenRefreshedDelegate(GlobalData_WarengruppenRefreshed);
            GlobalData.StandorteRefreshed -= new GlobalData.StandorteRefreshedDelegate(GlobalData_StandorteRefreshed);
        }

        #region EventHandler von GlobalData

        /// <summary>
        /// wird ausgeführt wenn eine Nutzungsart hinzugefügt wurde
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">NutzungsartEventArgs</param>
        private void Nutzungsarten_Added(object sender, NutzungsartDictionary.NutzungsartEventArgs e)
        {
            // Skips the update while the inner control is being disposed; the handler ignores e
            // and reassigns the whole collection, so adds, changes and removals all take the same
            // path.
            if (!ctrlRightsManagement1.Disposing)
                ctrlRightsManagement1.nutzungsarten = GlobalData.Nutzungsarten;
        }

        /// <summary>
        /// wird ausgeführt wenn eine Nutzungsart geändert wurde
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">NutzungsartEventArgs</param>
        private void Nutzungsarten_Changed(object sender, NutzungsartDictionary.NutzungsartEventArgs e)
        {
            // Same handling as an addition: the whole Nutzungsarten collection is assigned again.
            if (!ctrlRightsManagement1.Disposing)
                ctrlRightsManagement1.nutzungsarten = GlobalData.Nutzungsarten;
        }

        /// <summary>
        /// wird ausgeführt wenn eine Nutzungsart entfernt wurde
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">NutzungsartEventArgs</param>
        private void Nutzungsarten_Removed(object sender, NutzungsartDictionary.NutzungsartEventArgs e)
        {
            // Reassigning after a removal lets the inner control drop the removed Nutzungsart from
            // its view.
            if (!ctrlRightsManagement1.Disposing)
                ctrlRightsManagement1.nutzungsarten = GlobalData.Nutzungsarten;
        }

        /// <summary>
        /// wird ausgeführt wenn eine Kostenstelle geändert wurde
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void Kostenstellen_Changed(object sender, EventArgs e)
        {
            // Only Changed is wired for Kostenstellen, so this is the single path that pushes
            // Kostenstellen updates to the inner control.
            if (!ctrlRightsManagement1.Disposing)
                ctrlRightsManagement1.kostenstellen = GlobalData.Kostenstellen;
        }

        /// <summary>
        /// wird ausgeführt wenn eine Abteilung geändert wurde
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void Abteilungen_Changed(object sender, EventArgs e)
        {
            // Only Changed is wired for Abteilungen; e is unused and the full collection is passed
            // again.
            if (!ctrlRightsManagement1.Disposing)
                ctrlRightsManagement1.abteilungen = GlobalData.Abteilungen;
        }

        /// <summary>
        /// wird ausgelöst wenn ein Standort geändert wurde
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">StandortEventArgs</param>
        private void Standorte_Changed(object sender, StandortDictionary.StandortEventArgs e)
        {
            // Each Standorte event, including StandorteRefreshed below, ends in the same
            // reassignment.
            if (!ctrlRightsManagement1.Disposing)
                ctrlRightsManagement1.standorte = GlobalData.Standorte;
        }

        /// <summary>
        /// wird ausgelöst wenn ein Standort entfernt wurde
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">StandortEventArgs</param>
        private void Standorte_Removed(object sender, StandortDictionary.StandortEventArgs e)
        {
            if (!ctrlRightsManagement1.Disposing)
                ctrlRightsManagement1.standorte = GlobalData.Standorte;
        }

        /// <summary>
        /// wird ausgelöst wenn ein Standort hinzugefügt wurde
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">StandortEventArgs</param>
        private void Standorte_Added(object sender, StandortDictionary.StandortEventArgs e)
        {
            // The Disposing guard matters here too, since GlobalData may raise Added while this
            // control is being torn down.
            if (!ctrlRightsManagement1.Disposing)
            {
                ctrlRightsManagement1.standorte = GlobalData.Standorte;
            }
        }

        /// <summary>
        /// wird ausgeführt wenn eine Warengruppe geändert wurde
        /// </summary>
        /// <param name="sender">objct</param>
        /// <param name="e">WarengruppeEventArgs</param>
        private void Warengruppen_Changed(object sender, WarengruppeDictionary.WarengruppeEventArgs e)
        {
            // Warengruppen handlers mirror the Standorte ones: the Disposing check, then the full
            // collection is reassigned.
            if (!ctrlRightsManagement1.Disposing)
                ctrlRightsManagement1.warengruppen = GlobalData.Warengruppen;
        }

        /// <summary>
        /// wird ausgeführt wenn eine Warengruppe entfernt wurde
        /// </summary>
        /// <param name="sender">objct</param>
        /// <param name="e">WarengruppeEventArgs</param>
        private void Warengruppen_Removed(object sender, WarengruppeDictionary.WarengruppeEventArgs e)
        {
            if (!ctrlRightsManagement1.Disposing)
                ctrlRightsManagement1.warengruppen = GlobalData.Warengruppen;
        }

        /// <summary>
        /// wird ausgeführt wenn eine Warengruppe hinzugefügt wurde
        /// </summary>
        /// <param name="sender">objct</param>
        /// <param name="e">WarengruppeEventArgs</param>
        private void Warengruppen_Added(object sender, WarengruppeDictionary.WarengruppeEventArgs e)
        {
            if (!ctrlRightsManagement1.Disposing)
            {
                ctrlRightsManagement1.warengruppen = GlobalData.Warengruppen;
            }
        }

        /// <summary>
        /// wird ausgeführt wenn die Standorte aktualisiert wurden
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void GlobalData_StandorteRefreshed(object sender, EventArgs e)
        {
            // Raised after the Standorte collection is reloaded as a whole rather than changed
            // item by item.
            if (!ctrlRightsManagement1.Disposing)
            {
                ctrlRightsManagement1.standorte = GlobalData.Standorte;
            }
        }

        /// <summary>
        /// wird ausgeführt wenn die Warengruppen aktualisiert wurden
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void GlobalData_WarengruppenRefreshed(object sender, EventArgs e)
        {
            // Raised after the Warengruppen collection is reloaded; the inner control gets the
            // current GlobalData.Warengruppen.
            if (!ctrlRightsManagement1.Disposing)
            {
                ctrlRightsManagement1.warengruppen = GlobalData.Warengruppen;
            }
        }

        #endregion

        /// <summary>
        /// bindet die Daten an das ctrlRigthManagement-Control
        /// </summary>
        public void bindData()
        {
            // Personalfilter nur verfügbar wenn Modul Personalmanagement als Plugin vorhanden
            bool personalVorhanden = false;
            // Searches the available plugins for one whose CodeKey equals "TorvaTra" exactly
            // (case-sensitive), stopping at the first match; if there is none, personalVorhanden
            // stays false.
            foreach (AvailablePlugin plugin in GlobalData.Plugins.AvailablePlugins)
            {
                if (plugin.Instance.CodeKey.Equals("TorvaTra"))
                {
                    personalVorhanden = true;
                    break;
                }
            }
            // The constructor does not set these values, so bindData must be called before the
            // inner control has user rights or data access to work with.
            ctrlRightsManagement1.setPersonalAvailable(personalVorhanden);
            ctrlRightsManagement1.UserRights = GlobalData.UserRights;

            ctrlRightsManagement1.setDAL(GlobalData.DB.DAL);
        }

        /// <summary>
        /// aktualisiert die Gruppen
        /// </summary>
        public void UpdateGroups()
        {
            // Groups are loaded into the list view first, then the rights shown for them are
            // refreshed.
            ctrlRightsManagement1.getGroupsAndFillListView();

            ctrlRightsManagement1.RefreshBerechtigungen();
        }

        public delegate void RightsChangedDelegate(object sender, ctrlRightsManagement.Rights_ChangedEventArgs e);

        public event RightsChangedDelegate RightsChanged;

        /// <summary>
        /// ctrlRightsManagement1_RightsChanged
        /// </summary>
        /// <param name="sender">System.Object</param>
        /// <param name="e">RaltaNo.ctrlRightsManagement.Rights_ChangedEventArgs</param>
        private void ctrlRightsManagement1_RightsChanged(object sender, ctrlRightsManagement.Rights_ChangedEventArgs e)
        {
            // Forwards only the rights type name to the public overload, so outside code can
            // trigger the same refresh and notification by passing a name.
            ctrlRightsManagement1_RightsChanged(e.RechteTypName);
        }

        /// <summary>
        /// führt die Ereignisblöcke aus
        /// </summary>
        /// <param name="Name">Name</param>
        public void ctrlRightsManagement1_RightsChanged(string Name)
        {
            // Holding the lock on the UserRights object keeps this reload from running at the same
            // time as other code that locks the same object.
            lock (GlobalData.UserRights)
            {
                GlobalData.UserRights.refreshRights();
            }

            // Names are matched exactly; any other name, such as "Gruppen", only reloads the
            // rights and raises no GlobalData notification.
            switch (Name)
            {
                case "Abteilungen":
                    GlobalData.AbteilungenRights_Changed();
                    break;
                case "Nutzungsarten":
                    GlobalData.NutzungsartenRights_Changed();
                    break;
                case "Kostenstellen":
                    GlobalData.KostenstellenRights_Changed();
                    break;
                case "Standorte":
                    GlobalData.StandorteRights_Changed();
                    break;
                case "Warengruppen":
                    GlobalData.WarengruppenRights_Changed();
                    break;
                case "Felder":
                    // For "Felder" the rights are reloaded a second time, outside the lock, before
                    // FelderRights_Changed is raised.
                    GlobalData.UserRights.refreshRights();
                    GlobalData.FelderRights_Changed();
                    break;


            }
        }

        /// <summary>
        /// entfernt mögliche Berechtigungen (um Unzulänglichkeiten zu beseitigen)
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void tsbtn_ClearBerechtigungen_Click(object sender, EventArgs e)
        {
            // After the cleanup in GlobalData, refreshRights reloads the current user's rights so
            // that later checks use the cleaned-up state.
            GlobalData.ClearUpBerechtigungen();
            GlobalData.UserRights.refreshRights();
        }
        /// <summary>
        /// wird beim dispose ausgeführt
        /// </summary>
        /// <param name="disposing">bool</param>
        protected override void Dispose(bool disposing)
        {
            // Handlers are detached no matter what disposing is, before base.Dispose, so
            // GlobalData events stop calling into this control on either dispose path.
            this.disposeEventHandler();

            // components is released only on the explicit dispose path and only if the designer
            // created it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
