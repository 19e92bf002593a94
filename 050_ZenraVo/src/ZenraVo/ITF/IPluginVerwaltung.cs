/*
 * Declares a single callback that passes a TreeNode to the implementing plugin.
 */
using System.Windows.Forms;

namespace ZenraVo.ITF
{
    public interface IPluginVerwaltung
    {
        void NodeSelected(TreeNode pTreeNode);
    }
}
