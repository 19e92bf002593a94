/*
 * Shows the test definitions as one wizard page and lets the user add, change, delete or copy
 * them. The page shares one PruefObjekt with its caller. The buttons and the Next handler write
 * the chosen definition and an edit status into it, then jump to wizard page 2 for editing or page
 * 3 otherwise. Each time the page is activated, the list is rebuilt from freshly reloaded global
 * data. Delete and copy write straight to the database layer and then rebuild the list, and
 * selection survives each rebuild by matching definition IDs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using ZenraVo.CTR;
using LanvaFen.BLL;

namespace LanvaFen.Controls.Verwaltung.Wizard
{
    public class PruefdefinitionAuswahl : HuDIvWizard.InternalWizardPage
    {
        /// <summary>
        /// Designer controls: the list shows one row per definition, and the four buttons act on
        /// its selection.
        /// </summary>
        private System.Windows.Forms.ListView lvPruefdefinitionen;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnChange;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ColumnHeader columnHeaderBeschreibung;
        private System.Windows.Forms.ColumnHeader columnHeaderNorm;
        private System.Windows.Forms.ColumnHeader columnHeaderGueltigAb;
        private System.Windows.Forms.ColumnHeader columnHeaderGueltigBis;
        private Button btnCopy;

        /// <summary>
        /// Shared wizard state that this page reads and overwrites: the current definition in
        /// PruefDef and the edit mode in aktuellerPruefDefStatus.
        /// </summary>
        PruefObjekt oPruefObject = null;

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public PruefdefinitionAuswahl(PruefObjekt oPruefObject)
        {
            //
            // Erforderlich für die Windows Form-Designerunterstützung
            //
            InitializeComponent();

            // Stored only after InitializeComponent, so the designer-created Banner exists before
            // its texts are set below.
            this.oPruefObject = oPruefObject;
            Banner.Title = "Prüfdefinitionen";
            Banner.Subtitle = "Übersicht aller Prüfedefinition";
            GlobalDataPruefungen.SetFeldFormat(this);
        }

        /// <summary>
        /// Runs on every activation, including coming back from a later page, so edits made there
        /// show up in the reloaded list.
        /// </summary>
        private void PruefdefinitionAuswahl_SetActive(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SetWizardButtons(HuDIvWizard.WizardButtons.Back | HuDIvWizard.WizardButtons.Next);
            refreshListView();
        }

        /// <summary>
        /// Reloads definitions through the service first, so the list reflects the database and not
        /// an older cached dictionary.
        /// </summary>
        private void refreshListView()
        {
            lvPruefdefinitionen.Items.Clear();
            ServicesPruefungen.refreshPruefDefinitionen();
            PruefDefinitionDictionary oPruefDefinitionDictionary = GlobalDataPruefungen.PruefDefinitionen.Filter("");
            foreach (PruefDefinition oPruefDefinition in oPruefDefinitionDictionary.Values)
            {
                ElnoNoListViewItem oPruefItem = new ElnoNoListViewItem(oPruefDefinition.Beschreibung);
                oPruefItem.SubItems.Add(oPruefDefinition.Norm);
                // GueltigVon is always shown as a short date, while an empty GueltigBis gives an
                // empty cell, so the row keeps its column positions.
                oPruefItem.SubItems.Add(Convert.ToDateTime(oPruefDefinition.GueltigVon).ToShortDateString());
                if (oPruefDefinition.GueltigBis.HasValue)
                  oPruefItem.SubItems.Add(Convert.ToDateTime(oPruefDefinition.GueltigBis).ToShortDateString());
                else
                    oPruefItem.SubItems.Add("");
                Zeitraum oZeitraum = new Zeitraum(oPruefDefinition.Intervall);
                oPruefItem.SubItems.Add(oZeitraum.ToString());
                // Tag carries the definition object that the button handlers cast back. Name
                // carries the ID as a string, which btnCopy_Click uses to find the new row.
                oPruefItem.Tag = oPruefDefinition;
                oPruefItem.Name = oPruefDefinition.ID.ToString();
                lvPruefdefinitionen.Items.Add(oPruefItem);
                // Re-selects the row whose ID matches the shared PruefDef, so the user's choice
                // survives the rebuild. Nothing is selected when PruefDef is null.
                if (oPruefObject.PruefDef != null)
                {
                    if (oPruefObject.PruefDef.ID == oPruefDefinition.ID)
                    {
                        oPruefItem.Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Starts a new definition: status Neu, a fresh object whose first constructor argument is
        /// -1, and an empty step collection so the editing page has somewhere to add steps.
        /// </summary>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            oPruefObject.aktuellerPruefDefStatus = PruefObjekt.Status.Neu;
            oPruefObject.PruefDef = new PruefDefinition(-1, "", "", null, null, 0, true);
            oPruefObject.PruefDef.PruefSchritte = new PruefDefinitionSchrittCollection();
            GetWizard().SetActivePage(2);
        }

        /// <summary>
        /// Only the first selected row is taken for editing, even when several are selected. With
        /// none selected, the resource message is shown and the page stays.
        /// </summary>
        private void btnChange_Click(object sender, System.EventArgs e)
        {
            if (lvPruefdefinitionen.SelectedItems.Count > 0)
            {
                oPruefObject.aktuellerPruefDefStatus = PruefObjekt.Status.Aendern;
                oPruefObject.PruefDef = (PruefDefinition)lvPruefdefinitionen.SelectedItems[0].Tag;
                GetWizard().SetActivePage(2);
            }
            else
            {
                MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen117", GlobalDataPruefungen.Host.CultureInfo));
            }
        }

        /// <summary>
        /// The condition is true for status Aendern, Neu, NeuVonStartseite or KeinStatus. In those
        /// cases the selected row becomes PruefDef, the status is reset, and the wizard jumps to
        /// page 3, with e.Cancel stopping the default Next step. For any other status, Next
        /// proceeds normally without touching PruefDef.
        /// </summary>
        private void PruefdefinitionAuswahl_WizardNext(object sender, HuDIvWizard.WizardPageEventArgs e)
        {
            if (lvPruefdefinitionen.SelectedItems.Count > 0)
            {

                if (!(oPruefObject.aktuellerPruefDefStatus != PruefObjekt.Status.Aendern && oPruefObject.aktuellerPruefDefStatus != PruefObjekt.Status.Neu && oPruefObject.aktuellerPruefDefStatus != PruefObjekt.Status.NeuVonStartseite) || oPruefObject.aktuellerPruefDefStatus == PruefObjekt.Status.KeinStatus)
                {
                    oPruefObject.PruefDef = (PruefDefinition)lvPruefdefinitionen.SelectedItems[0].Tag;
                    oPruefObject.aktuellerPruefDefStatus = PruefObjekt.Status.KeinStatus;
                    GetWizard().SetActivePage(3);
                    e.Cancel = true;
                }
            }
            else
            {
                MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen117", GlobalDataPruefungen.Host.CultureInfo));
                // Cancelling keeps the wizard on this page when nothing is selected.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Deletes every selected definition after one Yes/No confirmation.
        /// </summary>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            if (lvPruefdefinitionen.SelectedItems.Count > 0)
            {
                if (MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen118", GlobalDataPruefungen.Host.CultureInfo), GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen58", GlobalDataPruefungen.Host.CultureInfo), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    bool bDelete = true;
                    foreach (ListViewItem lvItem in lvPruefdefinitionen.SelectedItems)
                    {
                        PruefDefinition oPruefDefinition = (PruefDefinition)lvItem.Tag;
                        // A definition that still has Pruefungen rows is skipped and only flagged,
                        // so recorded tests never lose their definition.
                        if (GlobalDataPruefungen._pruefdefinitionDB.GetPruefungenByPruefDefinition(oPruefDefinition.ID).Rows.Count > 0)
                        {
                            bDelete = false;
                        }
                        else
                        {
                            // Dependent rows go first, in this order: links to each Warengruppe
                            // (recorded with the current user's ID), then the step links, then the
                            // definition itself.
                            foreach (System.Data.DataRow myRow in GlobalDataPruefungen._pruefdefinitionDB.GetWarengruppenByPruefDefinitionID(oPruefDefinition.ID).Rows)
                            {
                                GlobalDataPruefungen._pruefdefinitionDB.DeletePruefDefinitionFromWarenGruppen(Convert.ToInt32(myRow["ID"].ToString()), oPruefDefinition.ID, GlobalDataPruefungen.CurrentUser.ID);
                            }
                            GlobalDataPruefungen._pruefdefinitionDB.DeletePruefDefinitionFromPruefDefinition_Schritte(oPruefDefinition.ID);
                            GlobalDataPruefungen._pruefdefinitionDB.DeletePruefDefinition(oPruefDefinition.ID);
                        }
                    }
                    // One combined message covers all skipped definitions. The list is rebuilt
                    // either way, so successful deletions disappear.
                    if (!bDelete) MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen119", GlobalDataPruefungen.Host.CultureInfo));
                    refreshListView();

                }
            }
            else
            {
                MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen120", GlobalDataPruefungen.Host.CultureInfo));
            }
        }

        /// <summary>
        /// Copies the first selected definition under a unique name, then copies its steps.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            if (lvPruefdefinitionen.SelectedItems.Count > 0)
            {
                oPruefObject.PruefDef = (PruefDefinition)lvPruefdefinitionen.SelectedItems[0].Tag;
                int pruefdefid = 0;
                string beschreibung = oPruefObject.PruefDef.Beschreibung;
                // Appends " (Kopie)" repeatedly until the name is free, for at most 100 tries. For
                // example, if "A (Kopie)" exists, "A (Kopie) (Kopie)" is tried next. If every try
                // is taken, pruefdefid stays 0 and nothing is copied.
                for (int z = 0; z < 100; z++)
                {
                    beschreibung = beschreibung + " (Kopie)";
                    if (!GlobalDataPruefungen._pruefdefinitionDB.ExistsPruefDefinition(beschreibung))
                    {
                        pruefdefid = GlobalDataPruefungen._pruefdefinitionDB.AddPruefDefinition(beschreibung, oPruefObject.PruefDef.Norm, oPruefObject.PruefDef.GueltigVon, oPruefObject.PruefDef.GueltigBis, true);
                        break;
                    }
                }
                if (pruefdefid > 0)
                {
                    PruefDefinitionSchrittCollection oPruefDefinitionSchrittCollection = oPruefObject.PruefDef.PruefSchritte;
                    // Each step gets a new step record, so the copy does not share step rows with
                    // the source. That record is then linked to the new definition with the
                    // source's order, method and optional flag.
                    foreach (PruefDefinitionSchritt oPruefDefinitionSchritt in oPruefDefinitionSchrittCollection.Values)
                    {
                        int neuerPruefschritt = GlobalDataPruefungen._pruefdefinitionDB.AddPruefSchritt(oPruefDefinitionSchritt.Bezeichnung, oPruefDefinitionSchritt.Anweisung, oPruefDefinitionSchritt.FeldDefinitionenID, oPruefDefinitionSchritt.minWert.ToString(),oPruefDefinitionSchritt.maxWert.ToString());
                        GlobalDataPruefungen._pruefdefinitionDB.AddPruefSchrittToPruefDefinition_Schritte(pruefdefid, neuerPruefschritt, oPruefDefinitionSchritt.Reihenfolge, oPruefDefinitionSchritt.Pruefverfahren,oPruefDefinitionSchritt.Optional);
                    }
                    // Clears the old selection first, so the rebuild does not re-select the source
                    // through its match on PruefDef.
                    foreach (ListViewItem lvItem in lvPruefdefinitionen.Items)
                    {
                        lvItem.Selected = false;
                    }
                    refreshListView();
                    foreach (ListViewItem lvItem in lvPruefdefinitionen.Items)
                    {
                        // Finds the new row by its ID string in Name. That row becomes the
                        // selection and the shared PruefDef, so Next or Change continue with the
                        // copy.
                        if (lvItem.Name.Equals(pruefdefid.ToString()))
                        {
                            lvPruefdefinitionen.SelectedItems.Clear();
                            lvItem.Selected = true;
                            oPruefObject.PruefDef = (PruefDefinition)lvItem.Tag;
                            oPruefObject.PruefDef.ID = Convert.ToInt32(lvItem.Name);
                            break;
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen120", GlobalDataPruefungen.Host.CultureInfo));
            }
        }
        #region Component Designer generated code
        /// <summary>
        /// Die bei der Ausführung von Aufrufen von Befehlen verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True bei verwalteten Ressourcen, sonst False.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed resources are released, and only when called from Dispose rather than a
            // finalizer. The base class always gets its call.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PruefdefinitionAuswahl));
            this.lvPruefdefinitionen = new System.Windows.Forms.ListView();
            this.columnHeaderBeschreibung = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderNorm = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderGueltigAb = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderGueltigBis = new System.Windows.Forms.ColumnHeader();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnChange = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnCopy = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Banner
            // 
            resources.ApplyResources(this.Banner, "Banner");
            // 
            // lvPruefdefinitionen
            // 
            this.lvPruefdefinitionen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderBeschreibung,
            this.columnHeaderNorm,
            this.columnHeaderGueltigAb,
            this.columnHeaderGueltigBis});
            this.lvPruefdefinitionen.FullRowSelect = true;
            this.lvPruefdefinitionen.HideSelection = false;
            resources.ApplyResources(this.lvPruefdefinitionen, "lvPruefdefinitionen");
            this.lvPruefdefinitionen.Name = "lvPruefdefinitionen";
            this.lvPruefdefinitionen.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvPruefdefinitionen.UseCompatibleStateImageBehavior = false;
            this.lvPruefdefinitionen.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderBeschreibung
            // 
            resources.ApplyResources(this.columnHeaderBeschreibung, "columnHeaderBeschreibung");
            // 
            // columnHeaderNorm
            // 
            resources.ApplyResources(this.columnHeaderNorm, "columnHeaderNorm");
            // 
            // columnHeaderGueltigAb
            // 
            resources.ApplyResources(this.columnHeaderGueltigAb, "columnHeaderGueltigAb");
            // 
            // columnHeaderGueltigBis
            // 
            resources.ApplyResources(this.columnHeaderGueltigBis, "columnHeaderGueltigBis");
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnChange
            // 
            resources.ApplyResources(this.btnChange, "btnChange");
            this.btnChange.Name = "btnChange";
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnCopy);
            this.groupBox1.Controls.Add(this.btnAdd);
            this.groupBox1.Controls.Add(this.btnDelete);
            this.groupBox1.Controls.Add(this.lvPruefdefinitionen);
            this.groupBox1.Controls.Add(this.btnChange);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnCopy
            // 
            resources.ApplyResources(this.btnCopy, "btnCopy");
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // PruefdefinitionAuswahl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "PruefdefinitionAuswahl";
            this.WizardNext += new HuDIvWizard.WizardPageEventHandler(this.PruefdefinitionAuswahl_WizardNext);
            this.SetActive += new CancelEventHandler(this.PruefdefinitionAuswahl_SetActive);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
