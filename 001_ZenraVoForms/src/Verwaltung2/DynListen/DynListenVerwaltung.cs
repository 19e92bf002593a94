/*
 * User control with one toolbar button, whose click handler resets the stored list ID to zero
 * whenever it holds another value.
 */
using System;
using System.Windows.Forms;

namespace ZenraVo.Forms.Verwaltung2.DynListen
{
    public partial class DynListenVerwaltung : UserControl
    {
        private int DynListenID = 0;

        public DynListenVerwaltung()
        {
            InitializeComponent();
        }

        private void tsbShowWizard_Click(object sender, EventArgs e)
        {
            int newDynListenID = 0;

            if ((DynListenID != newDynListenID))
            {
                DynListenID = newDynListenID;
            }
        }

        private void mWiz_WizardClosed(object sender, EventArgs e)
        {
        }
    }
}
