using System.Windows.Forms;
using ZenraVo.ITF;
using WelroDex.Controls;

namespace WelroDex
{
    /// <summary>
    /// The barcode client's window in the host's DockPanel: holds the cost-centre scan control, fed with
    /// the host's data access and cost centres. The scanner types into the control's barcode box.
    /// </summary>
    public class frmMain : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        private ctrlKostenstellenveraenderung ctrlKostenstellen;

        public frmMain(IPluginHost host)
        {
            this.Name = "frmMain";
            this.Text = "Kostenstellenveränderung";
            this.ctrlKostenstellen = new ctrlKostenstellenveraenderung(host.DAL, host.Kostenstellen);
            this.ctrlKostenstellen.Dock = DockStyle.Fill;
            this.Controls.Add(this.ctrlKostenstellen);
        }
    }
}
