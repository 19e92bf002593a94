using System.Windows.Forms;

namespace ZenraVo.CTR
{
    /// <summary>
    /// Lookups on the nodes of a TreeView, shared by the admin trees' drag and drop.
    /// </summary>
    public static class TreeNodes
    {
        /// <summary>
        /// Whether ancestor stands above node at any depth. A node is not its own descendant.
        /// </summary>
        public static bool IsDescendantOf(TreeNode node, TreeNode ancestor)
        {
            for (TreeNode p = node.Parent; p != null; p = p.Parent)
            {
                if (p == ancestor)
                    return true;
            }
            return false;
        }
    }
}
