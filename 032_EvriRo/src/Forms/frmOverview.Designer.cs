namespace EvriRo.Forms
{
    using EvriRo;
    using EvriRo.Controls;
    using EvriRo.Properties;
    using Infralution.Controls.VirtualTree;
    using System.ComponentModel;
    using System.Windows.Forms;
    using WeifenLuo.WinFormsUI.Docking;

    partial class frmOverview
    {
        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            OnDispose();
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
