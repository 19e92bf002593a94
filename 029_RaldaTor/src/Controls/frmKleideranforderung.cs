using WeifenLuo.WinFormsUI.Docking;

namespace RaldaTor.Controls
{
    /// <summary>
    /// The tab the menu "Kleideranforderung drucken" opens on the host. The first commit has
    /// neither its layout nor its code, so it is an empty tab named after the plug-in.
    /// </summary>
    public class frmKleideranforderung : DockContent
    {
        public frmKleideranforderung()
        {
            this.TabText = Global.Name;
            this.Text = Global.Name;
        }
    }
}
