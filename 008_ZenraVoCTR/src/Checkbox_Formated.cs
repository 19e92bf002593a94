/*
 * A CheckBox subclass with no added behaviour; the tool strip item in HudToolStrip_Checkbox hosts
 * it.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace ZenraVo.CTR
{
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip)]
    public class Checkbox_Formated : CheckBox
    {
        public Checkbox_Formated()
        {
        }

    }
}
