using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace NordeTro
{
    /// <summary>
    /// The module's window in the host's dock panel: the inspection list (ctrlBegehungen) with its
    /// filters, filling the whole window.
    /// </summary>
    public class frmMain : DockContent
    {
        private Controls.ctrlBegehungen ctrlBegehungen1;

        public frmMain()
        {
            ctrlBegehungen1 = new Controls.ctrlBegehungen();
            ctrlBegehungen1.Dock = DockStyle.Fill;
            Controls.Add(ctrlBegehungen1);
            Text = TabText = "Begehungen";
            Icon = Properties.Resources.Brandschutz;
        }

        /// <summary>
        /// Reloads the list; the host calls InitializeData before it shows the window again.
        /// </summary>
        public void loadData()
        {
            if (ctrlBegehungen1.Created) ctrlBegehungen1.loadData();
        }
    }
}
