/*
 * Final wizard page that lists each created inventory number as a green line and offers only the
 * Finish button. Back goes to the page just before this one by index. The list is filled from
 * outside through setInventarnummern.
 */
using System.Collections.Generic;
using ZenraVo.DAL;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace ZenraVo.Forms.InventarMassenerfassung.Wizard
{
    public partial class Endseite : HuDIvWizard.ExternalWizardPage
    {

        public Endseite()
        {
            InitializeComponent();

            GlobalData.Feldformat.Format(this);
        }

        private void Endseite_SetActive(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Only Finish is offered, so the user cannot go forward from here.
            this.SetWizardButtons(HuDIvWizard.WizardButtons.Finish);
        }

        private void Endseite_WizardBack(object sender, HuDIvWizard.WizardPageEventArgs e)
        {
            // Steps back by active index minus one, so this relies on the page order in the
            // wizard.
            this.GetWizard().SetActivePage(this.GetWizard().GetActiveIndex() - 1);
        }

        private void Endseite_WizardFinish(object sender, System.ComponentModel.CancelEventArgs e)
        {
           
        }

        /// <summary>
        /// Adds one line per number to whatever the list already holds; it does not clear it first.
        /// </summary>
        public void setInventarnummern(List<string> Inventarnummern)
        {
            foreach (string inventarnummer in Inventarnummern)
            {
                ListViewItem item = new ListViewItem();
                item.Text = "Die Inventarnummer " + inventarnummer.ToString() + " wurde erstellt!";
                item.ForeColor = Color.Green;
                this.lvInventarnummern.Items.Add(item);
            }
        }
       
        
    }
}
