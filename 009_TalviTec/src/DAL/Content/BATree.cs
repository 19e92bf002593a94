using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TalviTec.BLL;

namespace TalviTec.DAL.Content
{
    /// <summary>
    /// Baum der Buchungsarten, nach Bezeichnung sortiert. Die angehakten Knoten bilden
    /// SelectedBuchungsarten; Filter hinterlegt die Knoten, deren Bezeichnung den Text enthält,
    /// mit ColorSelection.
    /// </summary>
    public class BATree : TreeView
    {
        private BuchungsartDictionary buchungsarten;
        private BuchungsartDictionary selectedBuchungsarten = new BuchungsartDictionary();
        private List<TreeNode> selectedNodes = new List<TreeNode>();

        public Color ColorSelection { get; set; }
        public bool MultiSelect { get; set; }

        public BATree()
        {
            ColorSelection = Color.FromArgb(255, 255, 128);
            HideSelection = false;
        }

        /// <summary>
        /// Die dargestellten Buchungsarten; das Setzen baut den Baum neu auf.
        /// </summary>
        public BuchungsartDictionary Buchungsarten
        {
            get { return buchungsarten; }
            set { buchungsarten = value; buildTreeView(); }
        }

        /// <summary>
        /// Die angehakten Buchungsarten.
        /// </summary>
        public BuchungsartDictionary SelectedBuchungsarten
        {
            get { return selectedBuchungsarten; }
            set { selectedBuchungsarten = value ?? new BuchungsartDictionary(); }
        }

        public List<TreeNode> SelectedNodes
        {
            get { return selectedNodes; }
            set
            {
                selectedNodes.Clear();
                if (value != null)
                    selectedNodes.AddRange(value);
            }
        }

        /// <summary>
        /// Hebt die Auswahl auf; mit pRefresh wird der Baum neu aufgebaut, sonst werden die Haken
        /// entfernt.
        /// </summary>
        public void ClearSelection(bool pRefresh)
        {
            selectedBuchungsarten.Clear();
            selectedNodes.Clear();
            if (pRefresh)
                buildTreeView();
            else
                foreach (TreeNode node in Nodes)
                    if (node.Checked)
                        node.Checked = false;
        }

        /// <summary>
        /// Hinterlegt die Knoten, deren Bezeichnung den Text enthält (leerer Text: keinen).
        /// </summary>
        public void Filter(string pFilter)
        {
            foreach (TreeNode node in Nodes)
            {
                bool match = pFilter.Length > 0 && node.Text.IndexOf(pFilter, StringComparison.CurrentCultureIgnoreCase) >= 0;
                node.BackColor = match ? ColorSelection : BackColor;
            }
        }

        private void buildTreeView()
        {
            BeginUpdate();
            Nodes.Clear();
            if (buchungsarten != null)
                foreach (Buchungsart ba in buchungsarten.ValuesSorted)
                {
                    TreeNode node = new TreeNode(ba.Bezeichnung);
                    node.Name = ba.ID.ToString();
                    node.Tag = ba;
                    node.Checked = selectedBuchungsarten.Contains(ba.ID);
                    Nodes.Add(node);
                }
            EndUpdate();
        }

        /// <summary>
        /// Hält SelectedBuchungsarten mit den Haken gleich, jede ID höchstens einmal.
        /// </summary>
        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            Buchungsart ba = e.Node.Tag as Buchungsart;
            if (ba != null)
            {
                if (e.Node.Checked && !selectedBuchungsarten.Contains(ba.ID))
                    selectedBuchungsarten.Add(ba.ID, ba);
                else if (!e.Node.Checked && selectedBuchungsarten.Contains(ba.ID))
                    selectedBuchungsarten.Remove(ba.ID);
            }
            base.OnAfterCheck(e);
        }
    }
}
