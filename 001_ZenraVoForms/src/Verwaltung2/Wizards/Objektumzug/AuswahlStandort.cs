/*
 * Wizard page where the user picks a target location in a tree for moving an object in the
 * ObjekteWiz. Each activation reloads the tree with the locations sharing the definition of the
 * object's current location, sets the subtitle by wizard status and leaves only Back enabled;
 * soTree1_AfterSelect then enables Next only for nodes that fit the status and the wizard's
 * inklusiveKinder flag. Next stores the choice in Standort and, unless extending, also in the
 * wizard's NeuerStandort, which Endseite reads.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using HuDIvWizard;
using ZenraVo.CTR;
using ZenraVo.BLL;


namespace ZenraVo.Forms.Verwaltung2.Wizards.Objektumzug
{
    public class AuswahlStandort : HuDIvWizard.InternalWizardPage
    {
        #region Konstruktoren, Deskonstruktoren
        public AuswahlStandort()
        {
            InitializeComponent();
            GlobalData.Feldformat.Format(this);
        }//End Constructor
        #endregion

        /// <summary>
        /// Last location confirmed with Next; null before that.
        /// </summary>
        public Standort Standort = null;
 
        #region Events

        #region SetActiveEvents
        private void AuswahlStandort_SetActive(object sender, CancelEventArgs e)
        {
            ObjekteWiz pWizard = (ObjekteWiz)GetWizard();
            // Data access and rights are handed to the tree before its locations are assigned, the
            // same order fillTreeViewStandorte uses.
            soTree1.DAL = GlobalData.DB.DAL;
            soTree1.UserRights = GlobalData.UserRights;

            // Only locations of the same definition as the object's current location are listed.
            soTree1.Standorte = GlobalData.Standorte.ValuesByDefinition(pWizard.Objekt.Standort.Definition);

            soTree1.ExpandAll();

            if (pWizard.Status == ObjekteWiz.StatusEnum.StandortUmwandeln)
            {
                Banner.Subtitle = GlobalData.ResourceManager.GetString("Autogen567", GlobalData.CultureInfo);
            }
            else
            {
                Banner.Subtitle = GlobalData.ResourceManager.GetString("Autogen568", GlobalData.CultureInfo);
            }

            // Next stays off until soTree1_AfterSelect approves a selection.
            SetWizardButtons(WizardButtons.Back);
        }//End Methode
        #endregion
        #region WizardBackEvents
        private void AuswahlStandort_WizardBack(object sender, WizardPageEventArgs e)
        {
            // Returns to the page recorded before page index 3 in the history; 3 must appear at
            // position 1 or later.
            GetWizard().SetActivePage(GetWizard().Seitenverlauf[GetWizard().Seitenverlauf.IndexOf(3) - 1]);
            e.Cancel = true;
        }//End Methode
        #endregion
        #region WizardNextEvents
        private void AuswahlStandort_WizardNext(object sender, WizardPageEventArgs e)
        {
            Standort = soTree1.SelectedStandort;

            ObjekteWiz pWizard = (ObjekteWiz)GetWizard();

            // When extending, page 4 follows and NeuerStandort is not set here; otherwise the
            // chosen node itself becomes the new location and the flow goes to page 5.
            if (pWizard.Status == ObjekteWiz.StatusEnum.StandortErweitern)
            {
                 GetWizard().SetActivePage(4);
            }
            else
            {
                pWizard.NeuerStandort = Standort;
                GetWizard().SetActivePage(5);
            }

            // Cancelling suppresses the default step, so the explicit jump stands.
            e.Cancel = true;
        }//End Methode
        #endregion
        #endregion

        #region Methoden

        private void fillTreeViewStandorte(StandortDictionary pStandorte)
        {
            soTree1.UserRights = GlobalData.UserRights;
            soTree1.DAL = GlobalData.DB.DAL;
            soTree1.Standorte = pStandorte;
        }

        #endregion

        #region Vom Erstellen von Wizard-Seiten generierte Methoden

        #region Felder

        private ZenraVo.CTR.SOTree soTree1;

        #endregion

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components = null;

        #region Objektinitialisierung
 
        #region Überschriebene Methoden

        /// <summary>
        /// Bereinigen der verwendeten Ressourcen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        #endregion
        #endregion


        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {           
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuswahlStandort));
            this.soTree1 = new ZenraVo.CTR.SOTree();
            this.SuspendLayout();
            // 
            // Banner
            // 
            resources.ApplyResources(this.Banner, "Banner");
            this.Banner.Subtitle = "Wählen Sie den Standortknoten aus, welchen Sie durch einen neuen Standort erweiter" +
                "n möchten:";
            this.Banner.Title = "Standort auswählen";
            // 
            // soTree1
            // 
            resources.ApplyResources(this.soTree1, "soTree1");
            this.soTree1.IgnoreRights = false;
            this.soTree1.MultiSelect = false;
            this.soTree1.Name = "soTree1";
            this.soTree1.SelectedNodes = ((System.Collections.Generic.List<System.Windows.Forms.TreeNode>)(resources.GetObject("soTree1.SelectedNodes")));
            this.soTree1.SelectedStandort = null;
            this.soTree1.ShowContainer = true;
            this.soTree1.ShowNodeToolTips = true;
            this.soTree1.Sorted = true;
            this.soTree1.Standorte = null;
            this.soTree1.UserRights = null;
            this.soTree1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.soTree1_AfterSelect);
            // 
            // AuswahlStandort
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.soTree1);
            this.Name = "AuswahlStandort";
            this.WizardBack += new HuDIvWizard.WizardPageEventHandler(this.AuswahlStandort_WizardBack);
            this.WizardNext += new HuDIvWizard.WizardPageEventHandler(this.AuswahlStandort_WizardNext);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.AuswahlStandort_SetActive);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.Controls.SetChildIndex(this.soTree1, 0);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Decides after every selection whether Next may be offered; every branch keeps Back
        /// available.
        /// </summary>
        private void soTree1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (soTree1.SelectedStandort != null)
            {
                ObjekteWiz pWizard = (ObjekteWiz)GetWizard();
                if (pWizard.Status == ObjekteWiz.StatusEnum.StandortUmwandeln)
                {
                    // Converting never targets a node that already is an object.
                    if (soTree1.SelectedStandort.IstObjekt)
                    {
                        SetWizardButtons(WizardButtons.Back);
                    }
                    else
                    {
                        if (pWizard.inklusiveKinder)
                        {

                            // Both values are the position of a location's field in its
                            // definition's field list, so the selected node and the object's
                            // current location can be compared.
                            int iAktStandortIndex = soTree1.SelectedStandort.Definition.StandortDefinitionenFelder.GetIndex(soTree1.SelectedStandort.Feld);
                            int iObjektStandortIndex = pWizard.Objekt.Standort.Definition.StandortDefinitionenFelder.GetIndex(pWizard.Objekt.Standort.Feld);

                            // Converting with children requires the target at the same field
                            // position as the object's current location, e.g. both at 2.
                            if (iAktStandortIndex == iObjektStandortIndex)
                            {
                                SetWizardButtons(WizardButtons.NextBack);
                            }
                            else
                            {
                                SetWizardButtons(WizardButtons.Back);
                            }

                        }
                        else
                        {
                            // Without children, any non-object node qualifies; both branches
                            // enable Next.
                            if (soTree1.SelectedStandort.Parent != null)
                            {
                                SetWizardButtons(WizardButtons.NextBack);
                            }
                            else
                            {
                                SetWizardButtons(WizardButtons.NextBack);
                            }

                        }
                    }

                    
                    
                }
                else
                {
                    if (pWizard.inklusiveKinder) 
                    {
                        int iAktStandortIndex = soTree1.SelectedStandort.Definition.StandortDefinitionenFelder.GetIndex(soTree1.SelectedStandort.Feld);
                        int iObjektStandortIndex = pWizard.Objekt.Standort.Definition.StandortDefinitionenFelder.GetIndex(pWizard.Objekt.Standort.Feld);
                                                
                        // Here the target must sit exactly one position above the object's current
                        // location: an object at position 2 accepts only nodes at 1.
                        if (iAktStandortIndex == iObjektStandortIndex-1)
                        {
                            SetWizardButtons(WizardButtons.NextBack);
                        }
                        else
                        {
                            SetWizardButtons(WizardButtons.Back);
                        }
                    }
                    else 
                    {
                        int iAktStandortIndex = soTree1.SelectedStandort.Definition.StandortDefinitionenFelder.GetIndex(soTree1.SelectedStandort.Feld);

                        // Any node except those at the last field position qualifies: with 4
                        // fields, positions 0 to 2 enable Next and 3 does not.
                        if (iAktStandortIndex < soTree1.SelectedStandort.Definition.StandortDefinitionenFelder.Count - 1)
                        {
                            SetWizardButtons(WizardButtons.NextBack);
                        }
                        else
                        {
                            SetWizardButtons(WizardButtons.Back);
                        }
                        
                    }
                }

            }
            else
            {
                // No location selected, so Next stays off.
                SetWizardButtons(WizardButtons.Back);
            }
        }
        #endregion
    }
}
