/*
 * Empty user control; its constructor only builds the designer layout.
 */
using System.Windows.Forms;

namespace MiroVex.CTR.UserControls
{
    public partial class StandortMaterialAuswaehlen : UserControl
    {
        public StandortMaterialAuswaehlen()
        {
            InitializeComponent();
        }
    }
}
