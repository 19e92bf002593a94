/*
 * Lets the user pick one location node from a tree of stationary locations, narrowed by a text
 * filter, as a step of the ObjekteWiz wizard. Each activation clears any earlier choice. Each tree
 * selection then decides from the wizard's Status whether Next is enabled. Next copies the chosen
 * node into the public Standort field, and outside StandortErweitern also into the wizard's
 * Standort, then jumps to a fixed page index. Back likewise jumps by Status.
 */
namespace ZenraVo.Forms.Verwaltung2.Wizards.Objekte
{
    public class AuswahlStandort : HuDIvWizard.InternalWizardPage
    {
        private ZenraVo.CTR.SOTree soTree1;
        private System.Windows.Forms.TextBox txtFilter;
        /// <summary>
        /// Holds the node taken on the last Next; it is reset to null each time the page becomes
        /// active.
        /// </summary>
        public ZenraVo.BLL.Standort Standort = null;
        private System.ComponentModel.IContainer components = null;

        public AuswahlStandort()
        {
            InitializeComponent();

            // The tree is filled before ExpandAll so there are nodes to expand, and formatting
            // runs last over the finished controls.
            fillTreeViewStandorte(GlobalData.Standorte.Stationaere);
            this.soTree1.ExpandAll();

            GlobalData.Feldformat.Format(this);
        }

        private void AuswahlStandort_SetActive(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ObjekteWiz Wiz = (ObjekteWiz)base.GetWizard();

            // Clearing both the tree selection and the stored choice, together with the Back-only
            // buttons below, forces a fresh selection before Next can be used.
            this.soTree1.SelectedStandort = null;
            this.Standort = null;

            if (Wiz.Status == ObjekteWiz.StatusEnum.StandortUmwandeln)
            {
                this.Banner.Subtitle = GlobalData.ResourceManager.GetString("Autogen567", GlobalData.CultureInfo);
            }
            else
            {
                this.Banner.Subtitle = GlobalData.ResourceManager.GetString("Autogen568", GlobalData.CultureInfo);
            }

            base.SetWizardButtons(HuDIvWizard.WizardButtons.Back);
        }

        private void AuswahlStandort_WizardBack(object sender, HuDIvWizard.WizardPageEventArgs e)
        {
            ObjekteWiz Wiz = (ObjekteWiz)base.GetWizard();

            if (Wiz.Status == ObjekteWiz.StatusEnum.StandortErweitern)
            {
                base.GetWizard().SetActivePage(1);
            }
            else
            {
                base.GetWizard().SetActivePage(0);
            }

            // The target page is chosen explicitly above and Cancel is set, the same pattern as in
            // the Next handler.
            e.Cancel = true;
        }

        private void AuswahlStandort_WizardNext(object sender, HuDIvWizard.WizardPageEventArgs e)
        {
            this.Standort = this.soTree1.SelectedStandort;

            ObjekteWiz Wiz = (ObjekteWiz)base.GetWizard();

            if (Wiz.Status == ObjekteWiz.StatusEnum.StandortErweitern)
            {
                base.GetWizard().SetActivePage(4);
            }
            else
            {
                // Only this branch hands the selection to the wizard; in StandortErweitern the
                // choice stays in this page's Standort field.
                Wiz.Standort = this.Standort;
                base.GetWizard().SetActivePage(5);
            }

            e.Cancel = true;
        }

        private void fillTreeViewStandorte(ZenraVo.BLL.StandortDictionary pStandorte)
        {
            this.soTree1.UserRights = GlobalData.UserRights;
            this.soTree1.DAL = GlobalData.DB.DAL;
            this.soTree1.ShowContainer = false;
            // The collection is assigned after the rights, data-access and container settings, so
            // these are already set when the tree receives the locations.
            this.soTree1.Standorte = pStandorte;
        }

        private void soTree1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (this.soTree1.SelectedStandort != null)
            {
                ObjekteWiz Wiz = (ObjekteWiz)base.GetWizard();

                // In StandortUmwandeln, Next is enabled for a selected node only if it is not
                // already an object.
                if (Wiz.Status == ObjekteWiz.StatusEnum.StandortUmwandeln)
                {
                    if (this.soTree1.SelectedStandort.IstObjekt)
                    {
                        base.SetWizardButtons(HuDIvWizard.WizardButtons.Back);
                    }
                    else
                    {
                        if (this.soTree1.SelectedStandort.Parent != null)
                        {
                            base.SetWizardButtons(HuDIvWizard.WizardButtons.Back | HuDIvWizard.WizardButtons.Next);
                        }
                        else
                        {
                            base.SetWizardButtons(HuDIvWizard.WizardButtons.Back | HuDIvWizard.WizardButtons.Next);
                        }
                    }
                }
                else
                {
                    int index = this.soTree1.SelectedStandort.Definition.StandortDefinitionenFelder.GetIndex(this.soTree1.SelectedStandort.Feld);

                    // Otherwise Next needs a node whose field is not the last one in its
                    // definition's field list. Example: with three fields, index 0 or 1 enables
                    // Next, while index 2 leaves only Back.
                    if (index < this.soTree1.SelectedStandort.Definition.StandortDefinitionenFelder.Count - 1)
                    {
                        base.SetWizardButtons(HuDIvWizard.WizardButtons.Back | HuDIvWizard.WizardButtons.Next);
                    }
                    else
                    {
                        base.SetWizardButtons(HuDIvWizard.WizardButtons.Back);
                    }
                }
            }
            else
            {
                base.SetWizardButtons(HuDIvWizard.WizardButtons.Back);
            }
        }

        private void textBox1_TextChanged(object sender, System.EventArgs e)
        {
            // A non-empty trimmed filter tints the box; text of only whitespace counts as empty.
            if (this.txtFilter.Text.Trim().Length > 0)
            {
                this.txtFilter.BackColor = GlobalData.ColorSelection_1;
            }
            else
            {
                this.txtFilter.BackColor = System.Drawing.Color.White;
            }


            // The global locations are reloaded before filtering, so the filter runs on current
            // data.
            GlobalData.refreshStandorte(false);

            if (this.txtFilter.Text.Trim().Length > 0)
            {
                ZenraVo.BLL.StandortDictionary sd = GlobalData.Standorte.Filter(this.txtFilter.Text.Trim());

                // The tree gets a new collection only when the filtered set differs from what it
                // already shows, and the filter text is then passed to the tree too.
                if (!this.soTree1.Standorte.IstGleich(sd))
                {
                    this.soTree1.Standorte = sd;
                    this.soTree1.Filter(this.txtFilter.Text.Trim());
                }
            }
            else
            {
                // The object casts make this a reference comparison, so an empty filter restores
                // the full global collection unless the tree already holds that same instance.
                if ((object)this.soTree1.Standorte != (object)GlobalData.Standorte)
                {
                    this.soTree1.Standorte = GlobalData.Standorte;
                    this.soTree1.Filter(this.txtFilter.Text.Trim());
                }
            }
        }

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuswahlStandort));
            this.soTree1 = new ZenraVo.CTR.SOTree();
            this.txtFilter = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // Banner
            // 
            resources.ApplyResources(this.Banner, "Banner");
            this.Banner.Subtitle = "Wählen Sie den Standortknoten aus, welchen Sie durch einen neuen Standort erweitern" +
                " möchten:";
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
            this.soTree1.ShowContainer = false;
            this.soTree1.ShowNodeToolTips = true;
            this.soTree1.Sorted = true;
            this.soTree1.Standorte = null;
            this.soTree1.UserRights = null;
            this.soTree1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.soTree1_AfterSelect);
            // 
            // txtFilter
            // 
            resources.ApplyResources(this.txtFilter, "txtFilter");
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // AuswahlStandort
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.soTree1);
            this.Controls.Add(this.txtFilter);
            this.Name = "AuswahlStandort";
            this.WizardBack += new HuDIvWizard.WizardPageEventHandler(this.AuswahlStandort_WizardBack);
            this.WizardNext += new HuDIvWizard.WizardPageEventHandler(this.AuswahlStandort_WizardNext);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.AuswahlStandort_SetActive);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.Controls.SetChildIndex(this.txtFilter, 0);
            this.Controls.SetChildIndex(this.soTree1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
