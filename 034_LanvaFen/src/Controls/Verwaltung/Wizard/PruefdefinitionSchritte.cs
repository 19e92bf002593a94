/*
 * Wizard page that lists the steps of the PruefDef held in the shared PruefObjekt, grouped by
 * Pruefverfahren, and lets the user add, change, delete and reorder them. Activating the page,
 * reordering and deleting each reload the definitions through ServicesPruefungen and rebuild the
 * list, which swaps PruefObjekt.PruefDef for the reloaded instance with the same ID. Add and
 * change store the chosen step and a status in PruefObjekt and switch to wizard page 4, which the
 * change path casts to PruefdefinitionSchrittNeuBearbeiten. Reorder and delete write straight to
 * _pruefdefinitionDB. Back and Next are redirected while the step status is KeinStatus.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonBLL = LanvaFen.BLL;

namespace LanvaFen.Controls.Verwaltung.Wizard
{
    public class PruefdefinitionSchritte : HuDIvWizard.InternalWizardPage
    {
        /// <summary>
        /// Editing mode handed on to the edit page; it mirrors that page's own
        /// Aenderungsmoeglichkeit enum and is mapped onto it value by value in btnChange_Click.
        /// </summary>
        private enum Aenderungsmoeglichkeit
        {
            aendernPruefschritt,
            nurFehlertexte
        }

        /// <summary>
        /// Set by refreshListview: it starts as aendernPruefschritt and drops to nurFehlertexte if
        /// IsPruefschrittUsed is true for any listed step.
        /// </summary>
        private Aenderungsmoeglichkeit myAenderungsmoeglichkeit;

        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnChange;
        private System.Windows.Forms.ListView lvPruefschritte;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.GroupBox gbPruefdefinition;
        private System.Windows.Forms.GroupBox gbPruefschritte;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Label lblNorm;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblPruefDefBeschreibung;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;

        /// <summary>
        /// Shared wizard state; this page reads PruefDef and writes PruefDefSchritt and
        /// aktuellerPruefSchrittStatus for the other pages to use.
        /// </summary>
        private PruefObjekt oPruefObject = null;

        private System.ComponentModel.IContainer components = null;

        public PruefdefinitionSchritte(PruefObjekt oPruefObject)
        {
            InitializeComponent();

            this.oPruefObject = oPruefObject;
            Banner.Title = "Prüfschritte";
            Banner.Subtitle = "Definieren Sie die Prüfschritte zur Prüfdefinition";

            // Runs after InitializeComponent, so the designer-created controls already exist when
            // their format is applied.
            GlobalDataPruefungen.SetFeldFormat(this);
        }

        private void Pruefschritte_SetActive(object sender, CancelEventArgs e)
        {
            // Only Back and Finish are enabled here; Next is still handled in
            // PruefdefinitionSchritte_WizardNext.
            SetWizardButtons(HuDIvWizard.WizardButtons.Back | HuDIvWizard.WizardButtons.Finish);
            lblNorm.Text = oPruefObject.PruefDef.Norm;
            lblPruefDefBeschreibung.Text = oPruefObject.PruefDef.Beschreibung;

            // The list is rebuilt on every activation, so changes made on the edit page show up
            // when the wizard returns here.
            refreshListview();
        }

        private void refreshListview()
        {
            // Groups are cleared as well as items, because the set of Pruefverfahren can change
            // after a reload.
            lvPruefschritte.Items.Clear();
            lvPruefschritte.Groups.Clear();
            ServicesPruefungen.refreshPruefDefinitionen();
            CommonBLL.PruefDefinitionDictionary pruefDefinitionDict = GlobalDataPruefungen.PruefDefinitionen.Filter("");
            foreach (CommonBLL.PruefDefinition pruefdefinition in pruefDefinitionDict.Values)
            {
                // Replaces the cached PruefDef with the freshly loaded one of the same ID; if no
                // ID matches, the old object stays in place.
                if (pruefdefinition.ID == oPruefObject.PruefDef.ID)
                {
                    oPruefObject.PruefDef = pruefdefinition;
                    break;
                }
            }

            // One group per Pruefverfahren, with the name as both key and header, so that items
            // can look up their group by name below.
            foreach (string strVerfahren in oPruefObject.PruefDef.PruefSchritte.PruefVerfahren)
            {
                lvPruefschritte.Groups.Add(strVerfahren, strVerfahren);
            }

            // Reset before the loop, so the mode only drops to nurFehlertexte when the current
            // data has a used step.
            myAenderungsmoeglichkeit = Aenderungsmoeglichkeit.aendernPruefschritt;

            foreach (CommonBLL.PruefDefinitionSchritt oPruefDefSchritt in oPruefObject.PruefDef.PruefSchritte.ValuesSorted)
            {
                ListViewItem item = new ListViewItem(oPruefDefSchritt.Reihenfolge.ToString());
                item.SubItems.Add(oPruefDefSchritt.Bezeichnung);
                item.Tag = oPruefDefSchritt;
                item.Group = lvPruefschritte.Groups[oPruefDefSchritt.Pruefverfahren];
                lvPruefschritte.Items.Add(item);
                // Reselects the step last stored in PruefObjekt, matched by ID, because the list
                // holds fresh objects after each reload.
                if (oPruefObject.PruefDefSchritt != null)
                {
                    if (oPruefObject.PruefDefSchritt.ID == oPruefDefSchritt.ID)
                    {
                        item.Selected = true;
                    }
                }
                if (GlobalDataPruefungen._pruefdefinitionDB.IsPruefschrittUsed(oPruefDefSchritt.ID))
                {
                    myAenderungsmoeglichkeit = Aenderungsmoeglichkeit.nurFehlertexte;
                }
            }
        }

        private void PruefdefinitionSchritte_WizardBack(object sender, HuDIvWizard.WizardPageEventArgs e)
        {
            // With no step status set, the wizard jumps to page 1 and Cancel stops its default
            // back move; otherwise normal navigation goes ahead.
            if (this.oPruefObject.aktuellerPruefSchrittStatus == PruefObjekt.Status.KeinStatus)
            {
                this.GetWizard().SetActivePage(1);
                e.Cancel = true;
            }
        }

        private void PruefdefinitionSchritte_WizardNext(object sender, HuDIvWizard.WizardPageEventArgs e)
        {
            // Same pattern as Back, but the target is page 5.
            if (this.oPruefObject.aktuellerPruefSchrittStatus == PruefObjekt.Status.KeinStatus)
            {
                this.GetWizard().SetActivePage(5);
                e.Cancel = true;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            /*
            * Eine Änderung in der Pruefdefinition ist nicht mehr möglich
            * wenn ein Pruefschritt dieser Pruefdefinition bereits benutzt wurde.
            */
            bool AenderungNichtMoeglich = false;
            // Each listed step is checked, and a single used step is enough to block adding.
            foreach (ListViewItem item in lvPruefschritte.Items)
            {
                CommonBLL.PruefDefinitionSchritt oPruefDefSchritt = (CommonBLL.PruefDefinitionSchritt)item.Tag;
                if (GlobalDataPruefungen._pruefdefinitionDB.IsPruefschrittUsed(oPruefDefSchritt.ID))
                {
                    AenderungNichtMoeglich = true;
                }
            }

            if (AenderungNichtMoeglich)
            {
                MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen55", GlobalDataPruefungen.Host.CultureInfo));
            }
            else //sonst ist alles normal
            {
                // New step built with -1 as first argument and empty strings, zeros, true and
                // nulls for the rest, then marked Neu so the edit page treats it as an insert.
                CommonBLL.PruefDefinitionSchritt oPruefDefSchritt = new CommonBLL.PruefDefinitionSchritt(-1, "", "", 0, 0, "", true, null, null);
                this.oPruefObject.PruefDefSchritt = oPruefDefSchritt;
                this.oPruefObject.aktuellerPruefSchrittStatus = PruefObjekt.Status.Neu;
                this.GetWizard().SetActivePage(4);
            }
        }

        private void btnChange_Click(object sender, EventArgs e)
        {
            if (lvPruefschritte.SelectedItems.Count > 0)
            {
                // MultiSelect is off, so SelectedItems[0] is the only selected row; the Tag holds
                // the PruefDefinitionSchritt set in refreshListview.
                this.oPruefObject.PruefDefSchritt = (CommonBLL.PruefDefinitionSchritt)lvPruefschritte.SelectedItems[0].Tag;
                this.oPruefObject.aktuellerPruefSchrittStatus = PruefObjekt.Status.Aendern;

                // Page 4 must be a PruefdefinitionSchrittNeuBearbeiten, or this cast throws; the
                // mode is set before the page is activated.
                PruefdefinitionSchrittNeuBearbeiten page = (PruefdefinitionSchrittNeuBearbeiten)this.GetWizard().Pages[4];
                if (this.myAenderungsmoeglichkeit == Aenderungsmoeglichkeit.aendernPruefschritt)
                {
                    page.MyAenderungsmoeglichkeit = PruefdefinitionSchrittNeuBearbeiten.Aenderungsmoeglichkeit.aendernPruefschritt;
                }
                else
                {
                    page.MyAenderungsmoeglichkeit = PruefdefinitionSchrittNeuBearbeiten.Aenderungsmoeglichkeit.nurFehlertexte;
                }

                this.GetWizard().SetActivePage(4);
            }
            else
            {
                MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen56", GlobalDataPruefungen.Host.CultureInfo));
            }
        }

        /// <summary>
        /// Das Schritt wird nach oben verschoben
        /// </summary>
        private void btnUp_Click(Object sender, EventArgs e)
        {
            #region 
			if (lvPruefschritte.SelectedItems.Count > 0)
			{
				//Die Daten des angeklickten Schrittes
				CommonBLL.PruefDefinitionSchritt clsPruefDefSchritt = (CommonBLL.PruefDefinitionSchritt)lvPruefschritte.SelectedItems[0].Tag;
				int reihenfolge = clsPruefDefSchritt.Reihenfolge;
				string strPruefverfahren = clsPruefDefSchritt.Pruefverfahren;
				// A step whose Reihenfolge is below 2 cannot move up, and the method returns
				// without a message.
				if (reihenfolge < 2) return;
				int currentIndex = lvPruefschritte.SelectedItems[0].Index;
				// The neighbour is taken by list position, not by Reihenfolge, so the swap relies
				// on ValuesSorted putting adjacent steps next to each other.
				CommonBLL.PruefDefinitionSchritt clsPrevPruefDefSchritt = (CommonBLL.PruefDefinitionSchritt)lvPruefschritte.Items[currentIndex - 1].Tag;

				//DB-Operationen
				GlobalDataPruefungen._pruefdefinitionDB.UpdatePruefSchrittToPruefDefinition_Schritte(this.oPruefObject.PruefDef.ID,
						clsPrevPruefDefSchritt.ID, reihenfolge, clsPrevPruefDefSchritt.Pruefverfahren,
						clsPrevPruefDefSchritt.Optional);
				// Swap by two updates: for a selected step with Reihenfolge 3, the previous row
				// first gets 3, then the selected step gets 2; Pruefverfahren and Optional are
				// passed on unchanged.
				GlobalDataPruefungen._pruefdefinitionDB.UpdatePruefSchrittToPruefDefinition_Schritte(this.oPruefObject.PruefDef.ID,
						clsPruefDefSchritt.ID, reihenfolge - 1 , clsPruefDefSchritt.Pruefverfahren,
						clsPruefDefSchritt.Optional);

				refreshListview();
				// After the rebuild the moved step is expected one row higher, so the selection is
				// restored by index, not by ID.
				lvPruefschritte.Items[currentIndex - 1].Selected = true;
			}
			else
			{
				MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen56", GlobalDataPruefungen.Host.CultureInfo));
			}
            #endregion
        }

        private void btnDown_Click(Object sender, EventArgs e)
        {
            #region Fehler
			if (lvPruefschritte.SelectedItems.Count > 0)
			{
				//Die Daten des angeklickten Schrittes
				CommonBLL.PruefDefinitionSchritt clsPruefDefSchritt = (CommonBLL.PruefDefinitionSchritt)lvPruefschritte.SelectedItems[0].Tag;
				// Read before any update, so both database calls use the old position.
				int reihenfolge = clsPruefDefSchritt.Reihenfolge;
				string strPruefverfahren = clsPruefDefSchritt.Pruefverfahren;
				//Wenn es bereits der letzte Schritt ist
				if (this.gethoechsteReihenfolge(strPruefverfahren) == reihenfolge) return;
				int currentIndex = lvPruefschritte.SelectedItems[0].Index;
				// The next row by list index, mirroring btnUp_Click, with the same reliance on
				// sorted order.
				CommonBLL.PruefDefinitionSchritt clsNextPruefDefSchritt = (CommonBLL.PruefDefinitionSchritt)lvPruefschritte.Items[currentIndex + 1].Tag;

				//DB-Operationen
				GlobalDataPruefungen._pruefdefinitionDB.UpdatePruefSchrittToPruefDefinition_Schritte(this.oPruefObject.PruefDef.ID,
					clsNextPruefDefSchritt.ID, reihenfolge, clsNextPruefDefSchritt.Pruefverfahren,
					clsNextPruefDefSchritt.Optional);
				// For a selected step with Reihenfolge 2, the next row gets 2 and the selected
				// step gets 3.
				GlobalDataPruefungen._pruefdefinitionDB.UpdatePruefSchrittToPruefDefinition_Schritte(this.oPruefObject.PruefDef.ID,
					clsPruefDefSchritt.ID, reihenfolge + 1, clsPruefDefSchritt.Pruefverfahren,
					clsPruefDefSchritt.Optional);

				refreshListview();
				// Restores the selection one row lower after the rebuild.
				lvPruefschritte.Items[currentIndex + 1].Selected = true;
			}
			else
			{
				MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen56", GlobalDataPruefungen.Host.CultureInfo));
			}
            #endregion            
          }
        /// <summary>
        /// gibt die höchste Reihenfolge für ein gegebenes PruefVerfahren zurück
        /// </summary>
        public int gethoechsteReihenfolge(string Verfahren)
        {
            // Returns 0 when no step has the given Pruefverfahren.
            int result = 0;
            // Reads the cached PruefDef, so the result matches the data loaded by the last
            // refreshListview.
            foreach (CommonBLL.PruefDefinitionSchritt clsPruefDefinitionSchritt in oPruefObject.PruefDef.PruefSchritte.ValuesSorted)
            {
                // string.Equals here is ordinal and case-sensitive, so names must match exactly.
                if (clsPruefDefinitionSchritt.Pruefverfahren.Equals(Verfahren))
                    if (clsPruefDefinitionSchritt.Reihenfolge > result)
                        result = clsPruefDefinitionSchritt.Reihenfolge;
            }
            return result;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lvPruefschritte.SelectedItems.Count > 0)
            {
                // The confirmation comes first; the usage check runs only after the user answers
                // Yes.
                if (MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen57", GlobalDataPruefungen.Host.CultureInfo), GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen58", GlobalDataPruefungen.Host.CultureInfo), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    CommonBLL.PruefDefinitionSchritt selectedPruefSchritt = (CommonBLL.PruefDefinitionSchritt)lvPruefschritte.SelectedItems[0].Tag;
                    // A step that IsPruefschrittUsed reports as used is not deleted, and an error
                    // box is shown.
                    if (GlobalDataPruefungen._pruefdefinitionDB.IsPruefschrittUsed(selectedPruefSchritt.ID))
                    {
                        MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen59", GlobalDataPruefungen.Host.CultureInfo),
                            GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen10", GlobalDataPruefungen.Host.CultureInfo),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        GlobalDataPruefungen._pruefdefinitionDB.DeletePruefSchritt(selectedPruefSchritt.ID);
                        // After the delete, the step's PruefDef ID, its Reihenfolge minus one (3
                        // for a deleted step at 4) and its Pruefverfahren are passed as the start
                        // point for renumbering that Verfahren.
                        GlobalDataPruefungen._pruefdefinitionDB.UpdatePruefSchrittReihenfolgeByVerfahrenAndStartID(
                            this.oPruefObject.PruefDef.ID, selectedPruefSchritt.Reihenfolge - 1,
                            selectedPruefSchritt.Pruefverfahren);
                        // Rebuild without reselection; PruefObjekt.PruefDefSchritt may still point
                        // to the deleted step, but its ID no longer matches any row.
                        refreshListview();
                    }
                }
            }
            else
            {
                MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen56", GlobalDataPruefungen.Host.CultureInfo));
            }

        }

        #region clean up
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is only non-null when the designer created container-held components; the
            // controls themselves are released by the base Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Called in both cases so the base page disposes its controls, Banner included.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PruefdefinitionSchritte));
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnChange = new System.Windows.Forms.Button();
            this.lvPruefschritte = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.btnAdd = new System.Windows.Forms.Button();
            this.gbPruefdefinition = new System.Windows.Forms.GroupBox();
            this.lblNorm = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblPruefDefBeschreibung = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gbPruefschritte = new System.Windows.Forms.GroupBox();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.gbPruefdefinition.SuspendLayout();
            this.gbPruefschritte.SuspendLayout();
            this.SuspendLayout();
            // 
            // Banner
            // 
            resources.ApplyResources(this.Banner, "Banner");
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnChange
            // 
            resources.ApplyResources(this.btnChange, "btnChange");
            this.btnChange.Name = "btnChange";
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // lvPruefschritte
            // 
            this.lvPruefschritte.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader1});
            this.lvPruefschritte.FullRowSelect = true;
            this.lvPruefschritte.HideSelection = false;
            resources.ApplyResources(this.lvPruefschritte, "lvPruefschritte");
            this.lvPruefschritte.MultiSelect = false;
            this.lvPruefschritte.Name = "lvPruefschritte";
            this.lvPruefschritte.UseCompatibleStateImageBehavior = false;
            this.lvPruefschritte.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // gbPruefdefinition
            // 
            this.gbPruefdefinition.Controls.Add(this.lblNorm);
            this.gbPruefdefinition.Controls.Add(this.label2);
            this.gbPruefdefinition.Controls.Add(this.lblPruefDefBeschreibung);
            this.gbPruefdefinition.Controls.Add(this.label1);
            resources.ApplyResources(this.gbPruefdefinition, "gbPruefdefinition");
            this.gbPruefdefinition.Name = "gbPruefdefinition";
            this.gbPruefdefinition.TabStop = false;
            // 
            // lblNorm
            // 
            resources.ApplyResources(this.lblNorm, "lblNorm");
            this.lblNorm.Name = "lblNorm";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // lblPruefDefBeschreibung
            // 
            resources.ApplyResources(this.lblPruefDefBeschreibung, "lblPruefDefBeschreibung");
            this.lblPruefDefBeschreibung.Name = "lblPruefDefBeschreibung";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // gbPruefschritte
            // 
            this.gbPruefschritte.Controls.Add(this.btnDown);
            this.gbPruefschritte.Controls.Add(this.btnUp);
            this.gbPruefschritte.Controls.Add(this.btnDelete);
            this.gbPruefschritte.Controls.Add(this.btnAdd);
            this.gbPruefschritte.Controls.Add(this.lvPruefschritte);
            this.gbPruefschritte.Controls.Add(this.btnChange);
            resources.ApplyResources(this.gbPruefschritte, "gbPruefschritte");
            this.gbPruefschritte.Name = "gbPruefschritte";
            this.gbPruefschritte.TabStop = false;
            // 
            // btnDown
            // 
            resources.ApplyResources(this.btnDown, "btnDown");
            this.btnDown.Name = "btnDown";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.Name = "btnUp";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // PruefdefinitionSchritte
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbPruefschritte);
            this.Controls.Add(this.gbPruefdefinition);
            this.Name = "PruefdefinitionSchritte";
            this.WizardBack += new HuDIvWizard.WizardPageEventHandler(this.PruefdefinitionSchritte_WizardBack);
            this.WizardNext += new HuDIvWizard.WizardPageEventHandler(this.PruefdefinitionSchritte_WizardNext);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.Pruefschritte_SetActive);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.Controls.SetChildIndex(this.gbPruefdefinition, 0);
            this.Controls.SetChildIndex(this.gbPruefschritte, 0);
            this.gbPruefdefinition.ResumeLayout(false);
            this.gbPruefdefinition.PerformLayout();
            this.gbPruefschritte.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
