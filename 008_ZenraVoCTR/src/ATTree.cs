/*
 * Shows address types as one flat level of tree nodes, filtered by text and by the user's open
 * right, and marks chosen nodes by their background colour instead of relying on the TreeView's
 * own single selection. Two lists hold the choice: selectedAdressentyp, keyed by type ID, lasts
 * across rebuilds, while selectedNodes holds only nodes of the current build. Filter rebuilds the
 * nodes and re-chooses those whose type is still in selectedAdressentyp, so a choice survives
 * filtering. waehle is the one path that adds to both lists; clicks, the SelectedNodes setter and
 * Filter all go through it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.BLL;

namespace ZenraVo.CTR
{
    /// <summary>
    /// Baum der Adresstypen, nach Bezeichnung sortiert; die gewählten Knoten werden mit
    /// ColorSelection hinterlegt. Ohne MultiSelect ist höchstens ein Knoten gewählt.
    /// </summary>
    public class ATTree : TreeView
    {
        private AdressentypDictionary adressentypen;
        /// <summary>
        /// Only ClearSelection empties this; Filter leaves it alone so chosen types can be found
        /// again after the nodes are rebuilt.
        /// </summary>
        private AdressentypDictionary selectedAdressentyp = new AdressentypDictionary();
        private List<TreeNode> selectedNodes = new List<TreeNode>();

        public Color ColorSelection { get; set; }
        public bool IgnoreRights { get; set; }
        public bool MultiSelect { get; set; }
        public Rights UserRights { get; set; }

        public ATTree()
        {
            ColorSelection = Color.FromArgb(255, 255, 128);
            HideSelection = false;
        }

        /// <summary>
        /// Die dargestellten Adresstypen; das Setzen baut den Baum neu auf.
        /// </summary>
        public AdressentypDictionary Adressentyp
        {
            get { return adressentypen; }
            set { adressentypen = value; Filter(""); }
        }

        /// <summary>
        /// Die gewählten Adresstypen.
        /// </summary>
        public AdressentypDictionary SelectedAdressentyp
        {
            get { return selectedAdressentyp; }
        }

        public List<TreeNode> SelectedNodes
        {
            get { return selectedNodes; }
            set
            {
                // Resets colours and both lists without rebuilding, then chooses each given node
                // in turn.
                ClearSelection(false);
                if (value != null)
                    foreach (TreeNode node in value)
                        waehle(node);
            }
        }

        /// <summary>
        /// Hebt die Auswahl auf; mit pRefresh wird der Baum neu aufgebaut.
        /// </summary>
        public void ClearSelection(bool pRefresh)
        {
            // Nodes go back to the tree's own BackColor.
            foreach (TreeNode node in selectedNodes)
                node.BackColor = BackColor;
            selectedNodes.Clear();
            selectedAdressentyp.Clear();
            if (pRefresh)
                Filter("");
        }

        /// <summary>
        /// Zeigt die Adresstypen, deren Bezeichnung den Text enthält (leerer Text: alle), die der
        /// Benutzer öffnen darf.
        /// </summary>
        public void Filter(string pFilter)
        {
            BeginUpdate();
            Nodes.Clear();
            // The old nodes are gone, so their entries are dropped here, while selectedAdressentyp
            // is kept for the re-choosing below.
            selectedNodes.Clear();
            if (adressentypen != null)
                foreach (Adressentyp at in ((IDictionary)adressentypen).Values)
                {
                    // An empty filter keeps every type; otherwise a case-insensitive substring is
                    // enough, e.g. "kun" keeps "Kunde".
                    if (pFilter.Length > 0 && at.Bezeichnung.IndexOf(pFilter, StringComparison.CurrentCultureIgnoreCase) < 0)
                        continue;
                    // Rights are checked only when UserRights knows the Adressentyp key; with
                    // IgnoreRights set or no UserRights, every type is shown.
                    if (!IgnoreRights && UserRights != null && UserRights.isCodeKeyExisting("ZenraVo.BLL.Adressentyp") && !UserRights.hasObjectRight("ZenraVo.BLL.Adressentyp", "open", at.ID.ToString()))
                        continue;
                    TreeNode node = Nodes.Add(at.ID.ToString(), at.Bezeichnung);
                    node.Tag = at;
                    if (selectedAdressentyp.Contains(at.ID))
                        waehle(node);
                }
            Sort();
            EndUpdate();
        }

        private void waehle(TreeNode pNode)
        {
            Adressentyp at = pNode.Tag as Adressentyp;
            // Without MultiSelect, each choice first clears the previous one, so at most one node
            // is coloured.
            if (!MultiSelect)
                ClearSelection(false);
            selectedNodes.Add(pNode);
            pNode.BackColor = ColorSelection;
            // The Contains check keeps Filter's re-choosing from adding a type twice.
            if (at != null && !selectedAdressentyp.Contains(at.ID))
                selectedAdressentyp.Add(at.ID, at);
        }

        /// <summary>
        /// A click only adds the node to the choice; nothing here removes one.
        /// </summary>
        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            if (e.Node != null)
                waehle(e.Node);
            base.OnBeforeSelect(e);
        }
    }
}
