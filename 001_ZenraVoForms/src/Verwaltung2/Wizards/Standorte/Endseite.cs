/*
 * Three pages of a wizard that creates a new Standort. AuswahlDefinition lists the definitions in
 * a drop-down, and AuswahlStandort shows the existing Standorte in a filterable tree. Each of
 * these two pages hands its choice to the page at index 3 (StandortAnlegen) and jumps there, and
 * Back on either returns to page 0. Endseite must first receive a parent or a definition, plus a
 * name and a code, through SetStandort or SetStandortDefinition. On Finish it inserts the Standort
 * through StandortBuilder, registers a user right for the new object and stores the result on the
 * StandorteWiz.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using ZenraVo.BLL;
using HuDIvWizard;

namespace ZenraVo.Forms.Verwaltung2.Wizards.Standorte {

    public class Endseite : ExternalWizardPage
    {
        /// <summary>
        /// Null means the new Standort goes on the top level of standortDefinition; otherwise it
        /// becomes a child of this Standort.
        /// </summary>
        private Standort standortParent;
        private StandortDefinition standortDefinition;
        private String standortBezeichnung;
        private String standortCode;
        private System.Windows.Forms.Label lblStandort;
        private System.Windows.Forms.Label label1;


        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Formatting runs after InitializeComponent so that the controls it formats already exist.
        /// </summary>
        public Endseite()
        {
            InitializeComponent();
            GlobalData.Feldformat.Format(this);
        }

        /// <summary>
        /// Use this for a child Standort; the definition comes from the parent, so the field lookup
        /// on Finish searches the parent's own definition.
        /// </summary>
        public void SetStandort(Standort pParent, String pBezeichnung, String pCode)
        {
            standortParent = pParent;
            standortDefinition = pParent.Definition;
            standortBezeichnung = pBezeichnung;
            standortCode = pCode;
            lblStandort.Text = standortBezeichnung;
        }

        /// <summary>
        /// Use this for a top-level Standort; clearing the parent makes Finish use the definition's
        /// first field.
        /// </summary>
        public void SetStandortDefinition(StandortDefinition pDefinition, String pBezeichnung, String pCode)
        {
            standortParent = null;
            standortDefinition = pDefinition;
            standortBezeichnung = pBezeichnung;
            standortCode = pCode;
            lblStandort.Text = standortBezeichnung;
        }

        private void Endseite_SetActive(object sender, CancelEventArgs e)
        {
            SetWizardButtons(WizardButtons.Back | WizardButtons.Finish);
        }

        /// <summary>
        /// Steps back one page by index instead of jumping to a fixed page.
        /// </summary>
        private void Endseite_WizardBack(object sender, WizardPageEventArgs e)
        {
            GetWizard().SetActivePage(GetWizard().GetActiveIndex() - 1);
        }

        private void Endseite_WizardFinish(object sender, CancelEventArgs e)
        {
            StandortBuilder builder = new StandortBuilder(GlobalData.DB.DAL);
            StandorteWiz wiz = (StandorteWiz)GetWizard();

            //Create New Standort


            int i = -1;

            // The new Standort takes the field after the parent's field. For example, a parent on
            // field index 1 gives i = 1 and field 2, and with no parent i stays -1 and field 0 is
            // used.
            if (standortParent != null)
                i = standortDefinition.StandortDefinitionenFelder.GetIndex(standortParent.Feld);

            Standort s = builder.insertStandort(standortParent, standortBezeichnung, standortDefinition.StandortDefinitionenFelder[i + 1], standortCode, true, true, standortDefinition, GlobalData.CreateStandortToUpper);
            // Registers a right keyed by the BLL type name and the new ID as a string, right after
            // the insert.
            GlobalData.UserRights.setObjectRight("ZenraVo.BLL.Standort", s.ID.ToString());            
            // Exposes the created Standort through the wizard's Standort property.
            wiz.Standort = s;            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Endseite));
            this.lblStandort = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Sidebar
            // 
            resources.ApplyResources(this.Sidebar, "Sidebar");
            // 
            // lblStandort
            // 
            resources.ApplyResources(this.lblStandort, "lblStandort");
            this.lblStandort.Name = "lblStandort";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // Endseite
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblStandort);
            this.Name = "Endseite";
            this.WizardBack += new HuDIvWizard.WizardPageEventHandler(this.Endseite_WizardBack);
            this.WizardFinish += new System.ComponentModel.CancelEventHandler(this.Endseite_WizardFinish);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.Endseite_SetActive);
            this.Controls.SetChildIndex(this.lblStandort, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.Sidebar, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    public class AuswahlStandort : InternalWizardPage
    {
        private StandortDefinitionCollection standortDefinitionen;
        private StandortDictionary standorte;
        private ZenraVo.CTR.SOTree soTree1;
        private TextBox txtFilter;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The tree is filled after InitializeComponent because soTree1 is created there, and it
        /// starts fully expanded.
        /// </summary>
        public AuswahlStandort(StandortDefinitionCollection pStandortDefinitionen, StandortDictionary pStandorte)
        {
            standortDefinitionen = pStandortDefinitionen;
            standorte = pStandorte;
            InitializeComponent();
            fillTreeViewStandorte(standorte);
            soTree1.ExpandAll();
            GlobalData.Feldformat.Format(this);
        }

        private void AuswahlStandort_SetActive(object sender, CancelEventArgs e)
        {
            SetWizardButtons(WizardButtons.Back);
        }

        /// <summary>
        /// Back always returns to the first page; Cancel is set after this explicit page switch.
        /// </summary>
        private void AuswahlStandort_WizardBack(object sender, WizardPageEventArgs e)
        {
            GetWizard().SetActivePage(0);
            e.Cancel = true;
        }

        /// <summary>
        /// The selected tree node becomes the parent on page 3. Next is only enabled once a node
        /// that can take children is selected.
        /// </summary>
        private void AuswahlStandort_WizardNext(object sender, WizardPageEventArgs e)
        {
            StandortAnlegen sa = (StandortAnlegen)GetWizard().Pages[3];
            Standort s = soTree1.SelectedStandort;
            sa.SetParent(s);
            GetWizard().SetActivePage(3);
            e.Cancel = true;
        }

        private void fillTreeViewStandorte(StandortDictionary pStandorte)
        {
            soTree1.UserRights = GlobalData.UserRights;
            soTree1.DAL = GlobalData.DB.DAL;
            soTree1.Standorte = pStandorte;
        }

        /// <summary>
        /// Next is enabled only if the selected node's field is not the last one of its definition.
        /// For example, with 3 fields a node on index 2 gets only Back. This keeps the i + 1 field
        /// lookup on Finish inside the list.
        /// </summary>
        private void soTree1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (soTree1.SelectedStandort != null)
            {
                int i = soTree1.SelectedStandort.Definition.StandortDefinitionenFelder.GetIndex(soTree1.SelectedStandort.Feld);
                if (i < soTree1.SelectedStandort.Definition.StandortDefinitionenFelder.Count - 1)
                {
                    SetWizardButtons(WizardButtons.Back | WizardButtons.Next);
                }
                else
                {
                    SetWizardButtons(WizardButtons.Back);
                }
            }
            else
            {
                SetWizardButtons(WizardButtons.Back);
            }
        }

        /// <summary>
        /// Whitespace-only input counts as empty because of Trim. The global Standorte are
        /// refreshed before filtering on every keystroke.
        /// </summary>
        private void txtFilter_TextChanged(Object sender, EventArgs e)
        {
            if (txtFilter.Text.Trim().Length > 0)
            {
                txtFilter.BackColor = GlobalData.ColorSelection_1;
            }
            else
            {
                txtFilter.BackColor = System.Drawing.Color.White;
            }

            GlobalData.refreshStandorte(false);

            if (txtFilter.Text.Trim().Length > 0)
            {
                StandortDictionary sd = GlobalData.Standorte.Filter(txtFilter.Text.Trim());
            
                // The tree's data is replaced and filtered only when the filter result differs
                // from what is already shown.
                if (!soTree1.Standorte.IstGleich(sd))
                {
                    soTree1.Standorte = sd;
                    soTree1.Filter(txtFilter.Text.Trim());
                }            
            }
            else
            {
                // This is a reference check, so the unfiltered global dictionary is reassigned
                // only when the tree currently holds a different instance.
                if (soTree1.Standorte != GlobalData.Standorte)
                {
                    soTree1.Standorte = GlobalData.Standorte;
                    soTree1.Filter(txtFilter.Text.Trim());
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            this.Banner.Subtitle = "Wählen Sie den Standortknoten aus, welchen Sie durch einen neuen Standort erweitern möchten:";
            this.Banner.Title = "Standort auswählen";
            // 
            // soTree1
            // 
            resources.ApplyResources(this.soTree1, "soTree1");
            this.soTree1.IgnoreRights = false;
            this.soTree1.MultiSelect = false;
            this.soTree1.Name = "soTree1";
            this.soTree1.SelectedNodes = ((List<TreeNode>)(resources.GetObject("soTree1.SelectedNodes")));
            this.soTree1.SelectedStandort = null;
            this.soTree1.ShowContainer = true;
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
            this.txtFilter.TextChanged += new System.EventHandler(this.txtFilter_TextChanged);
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
    }

    public class AuswahlDefinition : InternalWizardPage
    {
        private StandortDefinitionCollection standortDefinitionen;
        private StandortDictionary standorte;
        private System.Windows.Forms.ComboBox cbStandortDefinition;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The drop-down is filled after InitializeComponent creates it.
        /// </summary>
        public AuswahlDefinition(StandortDefinitionCollection pStandortDefinitionen, StandortDictionary pStandorte)
        {
            standortDefinitionen = pStandortDefinitionen;
            standorte = pStandorte;
            InitializeComponent();
            fillCBStandortDefinitionen(standortDefinitionen);
            GlobalData.Feldformat.Format(this);
        }

        private void AuswahlDefinition_SetActive(object sender, CancelEventArgs e)
        {
            SetWizardButtons(WizardButtons.Back | WizardButtons.Next);
        }

        private void AuswahlDefinition_WizardBack(object sender, WizardPageEventArgs e)
        {
            GetWizard().SetActivePage(0);
            e.Cancel = true;
        }

        /// <summary>
        /// Passes the chosen definition to page 3 and jumps there directly.
        /// </summary>
        private void AuswahlDefinition_WizardNext(object sender, WizardPageEventArgs e)
        {
            StandortAnlegen sa = (StandortAnlegen)GetWizard().Pages[3];
            sa.SetStandortDefinition((StandortDefinition)cbStandortDefinition.SelectedItem);
            GetWizard().SetActivePage(3);
            e.Cancel = true;
        }

        /// <summary>
        /// Clears the list before adding each definition, and preselects the first one when at
        /// least one exists.
        /// </summary>
        private void fillCBStandortDefinitionen(StandortDefinitionCollection pStandortDefinitionen)
        {
            cbStandortDefinition.Items.Clear();

            foreach (StandortDefinition sp in pStandortDefinitionen.Values)
            {
                cbStandortDefinition.Items.Add(sp);
            }

            if (cbStandortDefinition.Items.Count > 0)
            {
                cbStandortDefinition.SelectedIndex = 0;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuswahlDefinition));
            this.cbStandortDefinition = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // Banner
            // 
            resources.ApplyResources(this.Banner, "Banner");
            this.Banner.Subtitle = "Wählen Sie die Standortdefinition aus, für die Sie einen neuen Standort anlegen möchten:";
            this.Banner.Title = "Standortdefinition auswählen";
            // 
            // cbStandortDefinition
            // 
            this.cbStandortDefinition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStandortDefinition.FormattingEnabled = true;
            resources.ApplyResources(this.cbStandortDefinition, "cbStandortDefinition");
            this.cbStandortDefinition.Name = "cbStandortDefinition";
            // 
            // AuswahlDefinition
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.cbStandortDefinition);
            this.Name = "AuswahlDefinition";
            this.WizardBack += new HuDIvWizard.WizardPageEventHandler(this.AuswahlDefinition_WizardBack);
            this.WizardNext += new HuDIvWizard.WizardPageEventHandler(this.AuswahlDefinition_WizardNext);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.AuswahlDefinition_SetActive);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.Controls.SetChildIndex(this.cbStandortDefinition, 0);
            this.ResumeLayout(false);
        }
    }
}
