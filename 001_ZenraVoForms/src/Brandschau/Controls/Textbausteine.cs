/*
 * Offers the text-module catalog as a checkable tree grouped by header, leaving out every text the
 * bound definition already holds. Checking a header checks all its texts. Hinzufügen appends the
 * checked texts to the definition's list, rebuilds the tree so that they vanish from it, and
 * reports them through TexteAdded. Until Bind has been called, adding does nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ZenraVo.BLL;

namespace ZenraVo.Forms.Brandschau.Controls
{
    /// <summary>
    /// Katalog der Textbausteine (TBL_BRANDSCHAUTEXTE) nach Überschrift, ohne die Texte, die die
    /// gebundene Definition schon hat. "Hinzufügen" nimmt die angehakten Texte in die Texte der
    /// Definition auf (BrandschauDefinition.save ordnet sie dann zu) und meldet sie mit TexteAdded.
    /// </summary>
    public class Textbausteine : UserControl
    {
        public class TexteAddedEventArgs : EventArgs
        {
            private List<BrandschauText> texte;
            public TexteAddedEventArgs(List<BrandschauText> pTexte) { texte = pTexte; }
            public List<BrandschauText> Texte { get { return texte; } }
        }

        public delegate void TexteAddedDelegate(object sender, TexteAddedEventArgs e);
        public event TexteAddedDelegate TexteAdded;

        private BLL.BrandschauDefinition definition;
        private TreeView tvTexte = new TreeView { CheckBoxes = true, Dock = DockStyle.Fill };
        private Button btnHinzufuegen = new Button { Text = "Hinzufügen", Dock = DockStyle.Bottom };

        public Textbausteine()
        {
            tvTexte.AfterCheck += delegate(object s, TreeViewEventArgs e)
            {
                // Setting child.Checked raises AfterCheck again with Action Unknown, so this test
                // stops the cascade after one level and only user clicks spread to the children.
                if (e.Action != TreeViewAction.Unknown)
                    foreach (TreeNode child in e.Node.Nodes) child.Checked = e.Node.Checked;
            };
            btnHinzufuegen.Click += new EventHandler(btnHinzufuegen_Click);
            Controls.Add(tvTexte);
            Controls.Add(btnHinzufuegen);
        }

        public void Bind(BLL.BrandschauDefinition pDefinition)
        {
            definition = pDefinition;
            List<int> vorhanden = new List<int>();
            foreach (BrandschauText t in definition.Texte) vorhanden.Add(t.ID);

            tvTexte.BeginUpdate();
            tvTexte.Nodes.Clear();
            foreach (DataRow row in GlobalData.DB.getBrandschauTexte().Rows)
            {
                BrandschauText text = new BrandschauText(Convert.ToInt32(row["ID"]), row["Header"].ToString(), row["Text"].ToString());
                if (vorhanden.Contains(text.ID)) continue;
                // Header nodes are keyed by their own text: the first text of a header creates the
                // node and later texts with the same header join it. A header whose texts are all
                // in the definition never appears.
                TreeNode header = tvTexte.Nodes[text.Header] ?? tvTexte.Nodes.Add(text.Header, text.Header);
                header.Nodes.Add(new TreeNode(text.Text) { Tag = text });
            }
            tvTexte.EndUpdate();
        }

        private void btnHinzufuegen_Click(object sender, EventArgs e)
        {
            if (definition == null) return;
            List<BrandschauText> neu = new List<BrandschauText>();
            foreach (TreeNode header in tvTexte.Nodes)
                foreach (TreeNode node in header.Nodes)
                    if (node.Checked) neu.Add((BrandschauText)node.Tag);
            if (neu.Count == 0) return;
            definition.Texte.AddRange(neu);
            // Rebinding recomputes the skip list from the enlarged definition, so the added texts
            // leave the catalog and all check marks are cleared.
            Bind(definition);
            if (TexteAdded != null) TexteAdded(this, new TexteAddedEventArgs(neu));
        }
    }
}
