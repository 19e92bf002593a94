using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using ZenraVo.BLL;
using ZenraVo.CTR.Properties;

namespace ZenraVo.CTR.SDTree {
    /// <summary>
    /// Summary description for SDTree.
    /// </summary>
    public class SDTree : TreeView {
        /// <summary>
        /// ausgewählte StandortDefinitionsFelder für eine Filterung
        /// </summary>
        private StandortDefinitionFeldCollection selectedFelder = new StandortDefinitionFeldCollection();
        private StandortDefinitionFeldCollection.RemovedDelegate removedDelegate = null;
        private Color colorSelection = Color.FromArgb(255, 255, 128);

        /// <summary>
        /// Color der gefilterten nodes
        /// </summary>
        public Color ColorSelection {
            get { return colorSelection; }
            set { colorSelection = value; }
        }

        /// <summary>
        /// alle StandortDefinitionsFelder der StandortDefinition 
        /// </summary>
        public StandortDefinitionFeldCollection StandortDefinitionFelder { get { return standortDefinition != null ? standortDefinition.StandortDefinitionenFelder : null; } }

        /// <summary>
        /// meldet den Eventhandler removedDelegate ab
        /// </summary>
        private void disposeEventHandler() {
            if (standortDefinition != null) {
                standortDefinition.StandortDefinitionenFelder.Removed -= removedDelegate;
            }
        }

        /// <summary>
        /// ZenraVo.BLL.StandortDefinition zum Ertellen des TreeView
        /// </summary>
        private ZenraVo.BLL.StandortDefinition standortDefinition;

		/// <summary>
		/// ZenraVo.BLL.StandortDefinition zum Ertellen des TreeView
		/// erzeugt Eventhandler removedDelegate == StandortDefinitionFeld_Removed
		/// </summary>
		public ZenraVo.BLL.StandortDefinition StandortDefinition 
		{
			get 
			{
				return standortDefinition;
			}
            set {
                if (standortDefinition != null) {
                    // The handler is detached from the previous definition before switching, so a
                    // replaced definition no longer removes nodes from this tree.
                    standortDefinition.StandortDefinitionenFelder.Removed -= removedDelegate;
                }
                standortDefinition = value;
                if (standortDefinition != null) {
                    // A fresh delegate is stored so that the same instance can later be passed to
                    // -= on setting a new value or on Dispose.
                    removedDelegate = new StandortDefinitionFeldCollection.RemovedDelegate (StandortDefinitionFeld_Removed);
                    standortDefinition.StandortDefinitionenFelder.Removed += removedDelegate;
                    // Assigning null leaves the old nodes in place; only a non-null definition
                    // rebuilds and expands the tree.
                    buildTreeView();
                    this.ExpandAll();
                }
            }
		}

		/// <summary>
		/// Auswahl aufheben
		/// </summary>
		public void ClearSelection(bool pRefresh)
		{
			selectedFelder.Clear();
			if (pRefresh)
				buildTreeView();
		}

		/// <summary>
		/// erzeugt die ImageList des TreeView
		/// </summary>
		public SDTree() 
		{
			InitializeComponent();
			// The add order fixes the indexes used in setNode: 0 is the house icon for fixed
			// locations, 1 the lorry icon for mobile ones.
			ImageList il = new ImageList();
			il.ImageSize = new Size(16, 16);
			il.ColorDepth = ColorDepth.Depth32Bit;
		    il.Images.Add(Resources.f_house1);
		    il.Images.Add(Resources.f_lorry);
			this.ImageList = il;
		}

		/// <summary>
		/// alle Nodes des Trees mit den entsprechenden Farben versehen
		/// </summary>
		private void markFilteredNodes(TreeNode pNode, string pFilter)
		{
			if (pFilter.Length > 0)
			{
				// The match is a case-insensitive prefix test; for example the filter "re"
				// highlights a node "Regal 3".
				if (pNode.Text.ToUpper().StartsWith (pFilter.ToUpper()))
				{
					pNode.BackColor = colorSelection;
					// Each match is scrolled into view, so with several matches the view ends on
					// the last one visited in depth-first order.
					pNode.EnsureVisible();
				}
				else
				{
                    // Non-matching nodes are reset to the control colour so that highlights from
                    // an earlier filter do not remain.
                    pNode.BackColor = BackColor;
				}
			}
			else
				pNode.BackColor = BackColor;

			if (pNode.Nodes.Count>0)
			{
				foreach (TreeNode node in pNode.Nodes)
				{
					markFilteredNodes (node, pFilter);
				}
			}
		}

		/// <summary>
		/// markiert alle Nodes, deren Text mit dem Filter beginnt
		/// </summary>
		public void Filter(string pFilter)
		{
			foreach (TreeNode node in Nodes)
			{
				markFilteredNodes (node, pFilter);
			}
		}

		/// <summary>
        /// Setzt den TreeNode 
        /// </summary>
        private void setNode(TreeNode pNode, StandortDefinitionFeld pStandortDefinitionFeld) {
            pNode.Tag = pStandortDefinitionFeld;
            // The name is the ID text so that StandortDefinitionFeld_Removed can find the node
            // with Nodes.Find.
            pNode.Name = pStandortDefinitionFeld.ID.ToString();
            pNode.Text = pStandortDefinitionFeld.Bezeichnung;
            
            if (StandortDefinition != null) {
                    // Every node shares one icon taken from the definition's CodeFlag: "M" in any
                    // case gives the lorry, any other value the house.
                    if(standortDefinition.CodeFlag.ToUpper () != "M")
                    {
                        pNode.ImageIndex = 0;
                        pNode.SelectedImageIndex = 0;
                    } else  {
                        pNode.ImageIndex = 1;
                        pNode.SelectedImageIndex = 1;
                    }
                }
            }

		/// <summary>
		/// baut TreeView aus der StandortDefinition.StandortDefinitionenFelder 
		/// auf
		/// </summary>
		public void buildTreeView() 
		{
			//alle Nodes löschen
			Nodes.Clear();

			if (StandortDefinitionFelder != null && StandortDefinitionFelder.Count > 0)
			{
                // BeginUpdate is only called when there are fields, and the matching EndUpdate
                // sits inside the same branch.
                BeginUpdate ();
			
                TreeNode vTempNode = new TreeNode();
				// The first field becomes the single root; the loop skips it and nests each
				// following field under the one before it, so three fields give a chain root >
				// child > grandchild.
				setNode (vTempNode, StandortDefinitionFelder[0]);
				int i=0;
                Nodes.Add(vTempNode);

				foreach (StandortDefinitionFeld feld in StandortDefinitionFelder)
				{
					//nach den ersten wird ein neuer Node bebaut
					if (i >= 1)
					{
						TreeNode vTempNodeNew = new TreeNode();
						setNode(vTempNodeNew, feld);
                        vTempNode.Nodes.Add(vTempNodeNew);
                        vTempNode = vTempNodeNew; //neuer wird alter
					}
					i++;
				}
                EndUpdate ();
			}
		}

		/// <summary>
		/// Event vom StandortDefinitionFeldCollection --> entfernt den Node im SDTree.
		/// </summary>
		public void StandortDefinitionFeld_Removed (object sender, StandortDefinitionFeldCollection.StandortFeldEventArgs e)
		{
            // The search covers all levels, and only the first match is removed; because of the
            // chained structure its descendants go with it.
            TreeNode[] vTreeNodes = Nodes.Find(e.StandortDefinitionFeld.ID.ToString(), true);
            if (vTreeNodes.Length > 0)
                vTreeNodes[0].Remove();
        }

        protected override void Dispose (bool disposing) {
            // The handler is detached first so the collection no longer holds a reference to this
            // disposed control.
            disposeEventHandler();
            if (disposing && components != null) {
                components.Dispose ();
            }
            base.Dispose (disposing);
        }

        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code
        private void InitializeComponent() {
            components = new System.ComponentModel.Container ();
        }
        #endregion

        /// <summary>
        /// The image list fills only indexes 0 and 1, and setNode sets those numbers directly
        /// rather than using this enum.
        /// </summary>
        public enum NodeImages { Aktiv = 0, Inaktiv = 1, Mobil = 2 }
    }
}
