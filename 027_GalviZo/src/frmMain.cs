using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace GalviZo
{
    /// <summary>
    /// The module's window in the host's dock panel (Plugin.Form): the module's tree, GSMTree,
    /// filling the whole window. The first commit says nothing more of what it showed.
    /// </summary>
    public class frmMain : DockContent
    {
        private GSMTree gsmTree1;

        public frmMain()
        {
            gsmTree1 = new GSMTree();
            gsmTree1.Dock = DockStyle.Fill;
            Controls.Add(gsmTree1);
            Text = TabText = "GSM";
        }
    }
}
