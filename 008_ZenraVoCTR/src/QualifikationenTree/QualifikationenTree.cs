/*
 * Shows a qualification hierarchy from a QualifikationsDictionary as a checkable TreeView and
 * keeps it in step with that dictionary. Assigning Qualifikationen subscribes to the dictionary's
 * Added, Changed and Removed events and rebuilds the nodes. Nodes carry their Qualifikation in Tag
 * and the ID text as Name, and every lookup through Nodes.Find relies on that Name. Checkbox
 * changes are mirrored into SelectedQualifikationen, which a rebuild reads to restore the checks.
 * Filter colours matching nodes. An optional multi-select mode replaces the native selection with
 * a list of hand-coloured nodes, driven by the mouse, key, focus and select overrides.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZenraVo.BLL;
using GarbeRa;

namespace ZenraVo.CTR.QualifikationenTree
{
	/// <summary>
	/// Zusammenfassung für QUATree.
	/// </summary>
	public class QualifikationenTree : TreeView
	{
		/// <summary>
		/// Bildindizes der Knoten
		/// </summary>
		public enum NodeImages
		{
			/// <summary>
			/// Positions in the ImageList built by the constructors; setNode assigns Aktiv to both
			/// the normal and the selected image index.
			/// </summary>
			Aktiv = 0,
			Inaktiv = 1
		}

		/// <summary>
		/// Eventdelegate für Erzeugung von Qualifikationen in der Datenbank
		/// </summary>
		QualifikationsDictionary.AddedDelegate addedDelegate = null;
		/// <summary>
		/// Eventdelegate für Löschung von Qualifikationen in der Datenbank
		/// </summary>
		QualifikationsDictionary.RemovedDelegate removedDelegate = null;
		/// <summary>
		/// Eventdelegate für Veränderung von Qualifikationen in der Datenbank
		/// </summary>
		QualifikationsDictionary.ChangedDelegate changedDelegate = null;

		/// <summary>
		/// Qualifikationen des Baumes
		/// </summary>
		private QualifikationsDictionary qualifikationen = null;

		/// <summary>
		/// Qualifications whose nodes are checked, keyed by ID. QuaTree_AfterCheck adds and removes
		/// entries as boxes change, and buildTreeView reads it to check nodes again, so the checked
		/// state survives Nodes.Clear.
		/// </summary>
		private QualifikationsDictionary selectedQualifikationen = new QualifikationsDictionary();
        /// <summary>
        /// Background for nodes matched by Filter; the multi-select highlight uses the system
        /// highlight colours instead, so the two can be told apart.
        /// </summary>
        private Color colorSelection = Color.FromArgb(255, 255, 128);
        /// <summary>
        /// Read through IgnoreRights; while false, the rights-checking branches ask userRights for
        /// an open right on each qualification ID and throw when no rights object was given.
        /// </summary>
        private bool ignorerights = false;
        /// <summary>
        /// Switches the mouse, focus, key and select overrides between base TreeView behaviour and
        /// the hand-made multi-selection.
        /// </summary>
        private bool multiselect = false;
        private ZenraVo.BLL.Rights userRights = null;
        /// <summary>
        /// Nodes currently in the multi-selection, in the order they were added; ToggleNode keeps
        /// duplicates out and colours each member with the system highlight.
        /// </summary>
        private List<System.Windows.Forms.TreeNode> m_SelectedNodes = null;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Standardkonstruktor
		/// </summary>
		public QualifikationenTree()
		{
			// Both images are the same icon, added twice so that indices 0 and 1 named by
			// NodeImages exist.
			InitializeComponent();
			ImageList imageList = new ImageList();
			imageList.ImageSize = new Size(16, 16);
			imageList.ColorDepth = ColorDepth.Depth32Bit;
			imageList.Images.Add(ZenraVo.CTR.Properties.Resources.doktorhut_Icon);
            imageList.Images.Add(ZenraVo.CTR.Properties.Resources.doktorhut_Icon);
			ImageList = imageList;
            m_SelectedNodes = new List<TreeNode>();
            // Goes through base because this class's SelectedNode property hides the native one
            // and only touches the coloured selection.
            base.SelectedNode = null;
            this.multiselect = false;
        }

        /// <summary>
        /// Aufrufparameter
        /// </summary>
        /// <param name="pUserRights"></param>
        public QualifikationenTree(ZenraVo.BLL.Rights pUserRights)
        {
            // Needed whenever IgnoreRights is false; the rights checks throw if it is null.
            this.userRights = pUserRights;
            InitializeComponent();
            ImageList imageList = new ImageList();
            imageList.ImageSize = new Size(16, 16);
            imageList.ColorDepth = ColorDepth.Depth32Bit;
            imageList.Images.Add(ZenraVo.CTR.Properties.Resources.doktorhut_Icon);
            imageList.Images.Add(ZenraVo.CTR.Properties.Resources.doktorhut_Icon);
            ImageList = imageList;
            m_SelectedNodes = new List<TreeNode>();
        }

		/// <summary>
		/// Löschung aller Eventhandler zum Qualifikationsdictionary
		/// </summary>
		private void DisposeEventHandler()
		{
			// Detaches the same delegate instances that the Qualifikationen setter attached, so
			// the dictionary stops calling into this control once it is disposed.
			if(qualifikationen != null)
			{
				qualifikationen.Added -= addedDelegate;
				qualifikationen.Changed -= changedDelegate;
				qualifikationen.Removed -= removedDelegate;
			}
		}

		/// <summary>
		/// Bildet die von einer Funktion als notwendig hinterlegten Qualifikationsanforderungen im Baum nach
		/// </summary>
        public QualifikationsDictionary Qualifikationen_notwendigForFunktionen
        {
            set
			{
				// Checks, but never unchecks, each node whose qualification ID is in the given
				// dictionary, and does nothing until Qualifikationen has been set. Each check
				// raises AfterCheck, so QuaTree_AfterCheck also puts these qualifications into
				// SelectedQualifikationen.
				if(qualifikationen != null)
				{
					// zuerst durchgehen
					foreach(Qualifikation qualifikation in qualifikationen.Values)
					{
						// diese geprüft und gecheckt
						if(value.Contains(qualifikation.ID))
						{
							// Nodes are found by Name, which setNode sets to the ID text; ID 42 is
							// looked up as "42" across all levels.
							TreeNode node = Nodes.Find(qualifikation.ID.ToString(), true)[0];
							node.Checked = true;
						}

						// dann geschaut, ob Kinder da sind
						if(qualifikation.Childs.Count > 0)
						{
							// diese dann rekursiv
							checkChildren_forFunktion(qualifikation, value);
						}
					}
				}
			}
		}

        /// <summary>
        /// Markiert rekursiv die als notwendig hinterlegten Unterqualifikationen
        /// </summary>
        /// <param name="Qualifikation"></param>
        /// <param name="qualifikationen_notwendigForFunktionen"></param>
        private void checkChildren_forFunktion(Qualifikation Qualifikation,
							QualifikationsDictionary qualifikationen_notwendigForFunktionen)
		{
			// Descends depth-first through Childs, checking matched nodes the same way as the
			// setter; a qualification without children ends the recursion.
			if(Qualifikation.Childs.Count > 0)
			{
				foreach(Qualifikation qualifiktation in Qualifikation.Childs.Values)
				{
					// diese geprüft und gecheckt
					if(qualifikationen_notwendigForFunktionen.Contains(qualifiktation.ID))
					{
						TreeNode node = Nodes.Find(qualifiktation.ID.ToString(), true)[0];
						node.Checked = true;
					}

					// dann geschaut, ob Kinder da sind
					if(qualifiktation.Childs.Count > 0)
					{
						// diese dann rekursiv
						checkChildren_forFunktion(qualifiktation, qualifikationen_notwendigForFunktionen);
					}
				}
			}
		}

		/// <summary>
		/// DataSource des Baumes
		/// </summary>
        public QualifikationsDictionary Qualifikationen
        {
            get { return qualifikationen; }
            set
			{
				// Compares references, so assigning the same dictionary again neither resubscribes
				// nor rebuilds. For a different dictionary, the old one first loses this control's
				// handlers, then the new one gets fresh delegates and the tree is built from it.
				if(!((object)qualifikationen == (object)value))
				{
					if(qualifikationen != null)
					{
						// Eventdelegates löschen
						qualifikationen.Added -= addedDelegate;
						qualifikationen.Removed -= removedDelegate;
						qualifikationen.Changed -= changedDelegate;
					}
					qualifikationen = value;
					if(qualifikationen != null)
					{
						// Events auf neues DataModel anmelden
						addedDelegate = new QualifikationsDictionary.AddedDelegate(qualifikationen_Added);
						qualifikationen.Added += addedDelegate;
						removedDelegate = new QualifikationsDictionary.RemovedDelegate(qualifikationen_Removed);
						qualifikationen.Removed += removedDelegate;
						changedDelegate = new QualifikationsDictionary.ChangedDelegate(qualifikationen_Changed);
						qualifikationen.Changed += changedDelegate;

						// Rebuilding clears all nodes, so expansion below the roots and Filter
						// colouring are lost; checks come back from SelectedQualifikationen.
						buildTreeView();
					}
				}
			}
		}


		/// <summary>
		/// Markiert alle Nodes, die auf einem Filterstring passen
		/// (Leerer Filter = alle TreeViewObjekte werden markiert)
		/// </summary>
		/// <param name="pNode"></param>
		/// <param name="pFilter"></param>
		private void markFilteredNodes(TreeNode pNode, string pFilter)
		{
			// Three cases, all compared in upper case: "%bau" highlights any node whose text
			// contains "BAU" anywhere, as in "Maschinenbau"; "ma" highlights only texts that start
			// with "MA"; an empty filter resets each node to the control's background. Matching
			// nodes are also scrolled into view.
			if(pFilter.Length > 0)
			{
				if(pFilter.StartsWith("%")) // irgendwann kommt nach dem Prozentzeichen der Zeichenfolge, die im Filter vorkommt
				{
					// Remove(0,1) drops the leading percent sign; a filter of just "%" leaves an
					// empty string, which any text contains, so every node is highlighted.
					if(pNode.Text.ToUpper().Contains(pFilter.Remove(0,1).ToUpper()))
					{
						pNode.BackColor = colorSelection;
						pNode.EnsureVisible();
					}
					else
					{
						pNode.BackColor = this.BackColor;
					}
				}

				else
				{
					// Nur Nodes beginnend an Position 0 werden gestippelt
					if(pNode.Text.ToUpper().StartsWith(pFilter.ToUpper()))
					{
						pNode.BackColor = colorSelection;
						pNode.EnsureVisible();
					}
					else
					{
						pNode.BackColor = this.BackColor;
					}
				}
			}
			else // wenn filter leer, dann entsprechende Hintergrundfarbe
				pNode.BackColor = this.BackColor;


			// Recurses into the children whether or not the parent matched, so matches deep inside
			// collapsed branches are found, and EnsureVisible expands their ancestors.
			if(pNode.Nodes.Count > 0)
			{
				foreach(TreeNode node in pNode.Nodes)
				{
					markFilteredNodes(node, pFilter);
				}
			}
		}

		/// <summary>
		/// Filtert den Baum anhand der angebenen Filterkriterien auf bestehende Bezeichnungen
		/// </summary>
		/// <param name="pFilter">Suchbegriff/Filter</param>
		public void Filter(string pFilter)
		{
			// Applies the filter to each root and, through markFilteredNodes, to each node below
			// it; Filter("") clears all highlights.
			foreach(TreeNode baseNode in Nodes)
			{
				markFilteredNodes(baseNode, pFilter);
			}
		}

		/// <summary>
		/// Setzt die Struktur und Eigenschaften einer Qualifikation am Knoten
		/// </summary>
		/// <param name="pNode">TreeNode zum Bearbeiten</param>
		/// <param name="pQualifikationen">Parameter aus der Datenbank, welche gespeichert werden sollen im TreeNode</param>
		private void setNode(TreeNode pNode, Qualifikation pQualifikationen)
		{
			// Nodes built or updated here get the Qualifikation as Tag and the ID text as Name;
			// the event handlers rely on the Name for Nodes.Find, and QuaTree_AfterCheck relies on
			// the Tag.
			pNode.Tag = pQualifikationen;
			pNode.Name = pQualifikationen.ID.ToString();
			pNode.Text = pQualifikationen.Bezeichnung;
			pNode.ImageIndex = (int)NodeImages.Aktiv;
			pNode.SelectedImageIndex = (int)NodeImages.Aktiv;
		}

		/// <summary>
		/// Erstellt den gesamten Baum neu anhand der interen Daten neu
		/// </summary>
		private void buildTreeView()
		{
			// Existing nodes are dropped first; this is the only place the tree is rebuilt from
			// scratch.
			Nodes.Clear();

			if(qualifikationen != null)
			{
				// The whole dictionary is walked in sorted order, but only entries without a
				// Parent start a root; their descendants come in through buildTreeViewNodes from
				// each Childs collection, so a child is placed under its parent rather than at the
				// top level.
				foreach(Qualifikation rootQualifikationen in qualifikationen.ValuesSorted)
				{
					// Rootnode
					if(rootQualifikationen.Parent == null)
					{
                        ignorerights = true;
                        if(!IgnoreRights)
                        {
                            if(userRights == null) throw new Exception("Rechteobjekt wurde nicht uebergeben");
                            if(userRights.hasObjectRight("ZenraVo.BLL.Abteilung", "open", rootQualifikationen.ID.ToString()))
                            {
                                TreeNode rootNode = new TreeNode();
                                setNode(rootNode, rootQualifikationen);
                                // A node is checked when its ID is in SelectedQualifikationen,
                                // which restores checks made before the rebuild.
                                if(selectedQualifikationen.Contains(rootQualifikationen.ID))
                                    rootNode.Checked = true;
                                // The subtree is attached before the root joins the tree, and only
                                // roots are expanded, so just the first level below each root is
                                // visible.
                                buildTreeViewNodes(rootNode, rootQualifikationen);
                                Nodes.Add(rootNode);
                                rootNode.Expand();
                            }
                        }
                        else
                        {
                            TreeNode rootNode = new TreeNode();
                            setNode(rootNode, rootQualifikationen);
                            if(selectedQualifikationen.Contains(rootQualifikationen.ID))
                                rootNode.Checked = true;
                            buildTreeViewNodes(rootNode, rootQualifikationen);
                            Nodes.Add(rootNode);
                            rootNode.Expand();
                        }
					}
				}
			}
		}


		/// <summary>
		/// Baut den Baum anhand der übergebenen Qualifikationsdaten
		/// </summary>
		/// <param name="pNode">RootNode</param>
		/// <param name="pQu">Die Qualifikationsdaten, für die Bäume erzeugt werden sollen</param>
		private void buildTreeViewNodes(TreeNode pNode, Qualifikation pQu)
		{
			// Follows Childs in sorted order and builds each child's whole subtree before adding
			// the child to pNode; a qualification without children ends the recursion.
			foreach(Qualifikation qu in pQu.Childs.ValuesSorted)
			{
				ignorerights = true;
                if(!IgnoreRights)
				{
                    if(userRights == null) throw new Exception("Rechteobjekt wurde nicht uebergeben");
                    if(userRights.hasObjectRight("ZenraVo.BLL.Abteilung", "open", qu.ID.ToString()))
					{
                        TreeNode QuaNode = new TreeNode();
						setNode(QuaNode, qu);
                        if(selectedQualifikationen.Contains(qu.ID))
                            QuaNode.Checked = true;
                        buildTreeViewNodes(QuaNode, qu);
						pNode.Nodes.Add(QuaNode);
					}
				}
				else
				{
                    TreeNode QuaNode = new TreeNode();
					setNode(QuaNode, qu);
                    if(selectedQualifikationen.Contains(qu.ID))
                        QuaNode.Checked = true;
                    buildTreeViewNodes(QuaNode, qu);
					pNode.Nodes.Add(QuaNode);
				}
			}
		}

		/// <summary>
		/// Event beim Verändern eines Qualifikation-Datensatzes.
		/// Daten des Knotens werden aktualisiert.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e">Eventdaten</param>
		private void qualifikationen_Changed(object sender, QualifikationsDictionary.QualifikationEventArgs e)
		{
			// als Basis erstmal vorhandene Nodes suchen
			TreeNode[] nodes = this.Nodes.Find(e.Qualifikation.ID.ToString(), true);
			// Looks up the first node whose Name matches the ID; when none exists, the change is
			// ignored. After text, Tag and image are refreshed, the new Parent is compared with
			// the Qualifikation stored on the node's current parent node (null for a root) to
			// decide whether the node must move.
			if(nodes.Length > 0)
			{
				// Alle Änderungen werden übernommen
				setNode(nodes[0], e.Qualifikation);

				// Item in Baum verschieben, wenn sich die übergeordnete Qualifikation ändert

				Qualifikation nodeabteilung = null;
				// Wenn Baumknoten nicht (rootknoten), dann rootknoten bekommen
				if(nodes[0].Parent != null)
					nodeabteilung = (Qualifikation)nodes[0].Parent.Tag;

				// Übergeordnete Qualifikation im Node hat sich geändert
				// Berücksichtigt auch rootknoten von einem Knoten wechseln und umgekehrt
				if(e.Qualifikation.Parent != nodeabteilung)
				{
					// Knoten war ein regulärer Knoten, nun ist er ein rootknoten
					if(e.Qualifikation.Parent == null)
					{
						// Knoten klonen, wird beim Umhängen rootknoten

						TreeNode node = (TreeNode)nodes[0].Clone();

						// Clone copies the node together with its subtree, so children move along.
						// The copy is added at the top level before the original is removed, and
						// Sort then puts the new root in text order.
						this.Nodes.Add(node);

						// Altes Node wird entfernt

						nodes[0].Remove();
						// Neuer Wurzelknoten muss richtig einsortiert werden

						this.Sort();

						// Wenn Wurzelknoten am Ende einsortiert, dann wird Eigenschaft Selected falsch gesetzt

						this.SelectedNode = node;
					}
					else
					{
						// Knoten wird unter eine andere Qualifikation gehängt

						TreeNode parentnode = nodes[0].Parent;

						// neue übergeordnete Qualifikation im TreeView suchen

						TreeNode[] gefundeneNodes = Nodes.Find(e.Qualifikation.Parent.ID.ToString(), true);
						// When the new parent has no node in the tree, the node keeps its old
						// place even though its text and Tag were updated.
						if(gefundeneNodes.Length > 0)
						{
							// The clone with its subtree goes under the new parent, and the
							// original is then removed from whichever collection held it.
							TreeNode ActNode = (TreeNode)nodes[0].Clone();

							// Qualifikation gefunden

							TreeNode newparentnode = gefundeneNodes[0];

							newparentnode.Nodes.Add(ActNode);

							// Altes Node wird entfernt

							if(parentnode != null)
								parentnode.Nodes.Remove(nodes[0]);
							else
								Nodes.Remove(nodes[0]);

							// Goes through this class's SelectedNode, which clears any
							// multi-selection and selects just the moved node.
							this.SelectedNode = ActNode;
						}
					}
				}

			}
		}

		/// <summary>
		/// Event beim Löschen eines Qualifikation-Datensatzes
		/// Das Node wird gelöscht
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e">Eventdaten</param>
		private void qualifikationen_Removed(object sender, QualifikationsDictionary.QualifikationEventArgs e)
		{
			// als Basis erstmal vorhandene Nodes suchen
			TreeNode[] nodes = Nodes.Find(e.Qualifikation.ID.ToString(), true);
			// Remove takes the node's whole subtree with it; when no node has this ID, nothing
			// happens.
			if(nodes.Length > 0)
			{
				nodes[0].Remove();
			}
		}

		/// <summary>
		/// Event beim Erzeugen eines Qualifikation-Datensatzes
		/// Über den Parent-Parameter des Datensatzes wird das Node gezielt eingehängt
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e">Eventdaten</param>
		private void qualifikationen_Added(object sender, QualifikationsDictionary.QualifikationEventArgs e)
		{
            // With IgnoreRights false, a new qualification only appears if userRights grants the
            // open right for its ID, and a missing rights object throws instead. The else branch
            // below does the same work without the check.
            if(!IgnoreRights)
            {
                if(userRights == null) throw new Exception("Rechteobjekt wurde nicht uebergeben");
                if(userRights.hasObjectRight("ZenraVo.BLL.Abteilung", "open", e.Qualifikation.ID.ToString()))
                {
                    // Remembers the current node so it can be put back after Sort.
                    TreeNode selNode = SelectedNode;
                    TreeNode node = new TreeNode();
                    setNode(node, e.Qualifikation);

                    if(e.Qualifikation.Parent == null)
                    {
                        Nodes.Add(node);
                    }
                    else
                    {
                        // A new child goes under the first node named with the parent's ID; if
                        // that parent is not in the tree, the node is added as a root instead.
                        TreeNode[] nd = Nodes.Find(e.Qualifikation.Parent.ID.ToString(), true);
                        if(nd.Length > 0)
                        {
                            TreeNode parentnode = nd[0];
                            parentnode.Nodes.Add(node);
                        }
                        else
                            Nodes.Add(node);
                    }

                    // Sort reorders every level by text, so the new node lands in alphabetical
                    // position. Restoring selNode through this class's SelectedNode leaves only
                    // that one node selected, and a failure there is reported through
                    // GarbeRaHandler instead of stopping the add.
                    Sort();

                    try
                    {
                        // Derzeitigen Knoten am Fokus halten
                        if(selNode != null)
                            SelectedNode = selNode;
                    }
                    catch (Exception exc)
                    {
                        GarbeRa.GarbeRa ex = new GarbeRa.GarbeRa(exc.Message, GarbeRaLevel.ERROR, exc);
                        new GarbeRaHandler().Handle(ex);
                    }

                    // Expands the new node's ancestors and scrolls to it.
                    node.EnsureVisible();
                }
            }
            else
            {
                // Same steps as the branch above, without asking userRights.
                TreeNode selNode = SelectedNode;
                TreeNode node = new TreeNode();
                setNode(node, e.Qualifikation);

                if(e.Qualifikation.Parent == null)
                {
                    Nodes.Add(node);
                }
                else
                {
                    TreeNode[] nd = Nodes.Find(e.Qualifikation.Parent.ID.ToString(), true);
                    if(nd.Length > 0)
                    {
                        TreeNode parentnode = nd[0];
                        parentnode.Nodes.Add(node);
                    }
                    else
                        Nodes.Add(node);
                }

                Sort();

                try
                {
                    // Derzeitigen Knoten am Fokus halten
                    if(selNode != null)
                        SelectedNode = selNode;
                }
                catch (Exception exc)
                {
                    GarbeRa.GarbeRa ex = new GarbeRa.GarbeRa(exc.Message, GarbeRaLevel.ERROR, exc);
                    new GarbeRaHandler().Handle(ex);
                }

                node.EnsureVisible();
            }
		}

        #region Multiselect

        /// <summary>
        /// Current node of the hand-made selection: the anchor for Shift ranges and the start for
        /// key navigation. Outside multi-select mode, OnBeforeSelect and OnAfterSelect keep it
        /// equal to the native selection.
        /// </summary>
        private TreeNode m_SelectedNode = null;

        /// <summary>
        /// Only used by Filter; changing it does not recolour nodes until Filter runs again.
        /// </summary>
        public Color ColorSelection
        {
            get { return colorSelection; }
            set { colorSelection = value; }
        }

        /// <summary>
        /// Read before each rights check; while false, UserRights must be set or the check throws.
        /// </summary>
        public bool IgnoreRights
        {
            get { return ignorerights; }
            set { ignorerights = value; }
        }
        /// <summary>
        /// Read on each mouse, key, focus and select event, so it can be switched at runtime;
        /// switching does not clear m_SelectedNodes.
        /// </summary>
        public bool MultiSelect
        {
            get { return multiselect; }
            set { multiselect = value; }
        }
        /// <summary>
        /// Rechteobjekt
        /// </summary>
        public ZenraVo.BLL.Rights UserRights
        {
            get { return userRights; }
            set { userRights = value; }
        }
        /// <summary>
        /// Replacing the dictionary changes what QuaTree_AfterCheck updates and what the next
        /// rebuild checks, but the checkboxes on screen stay as they are until buildTreeView runs.
        /// </summary>
        public QualifikationsDictionary SelectedQualifikationen
        {
            get { return selectedQualifikationen; }
            set { selectedQualifikationen = value; }
        }

        public void ClearSelection(bool pRefresh)
        {
            // Empties the checked set; the boxes on screen only follow when pRefresh is true and
            // the tree is rebuilt, which also resets expansion and Filter colours.
            selectedQualifikationen.Clear();
            if(pRefresh) buildTreeView();
        }


        /// <summary>
        /// Selektierte TreeNodes (Multiselect)
        /// </summary>
        public List<TreeNode> SelectedNodes
        {
            // Returns the internal list itself, not a copy.
            get { return m_SelectedNodes; }
            set
            {
                // Clears the current selection and adds each given node with ToggleNode, so the
                // last node in the list becomes the current node; null just clears.
                ClearSelectedNodes();
                if(value != null)
                {
                    foreach(TreeNode n in value)
                    {
                        ToggleNode(n, true);
                    }
                }
            }
        }

        /// <summary>
        /// Selektierter TreeNodes (Multiselect)
        /// 
        /// <remarks>
        /// Zweck: Multiselect an/aus, ohne dass der Enduser bemkerkt, dass auch nur ein einziger
        /// TreeNode markiert wird.
        /// </remarks>
        /// </summary>
        public new TreeNode SelectedNode
        {
            get { return m_SelectedNode; }
            set
            {
                // After ClearSelectedNodes, m_SelectedNode is null, so SelectNode takes its toggle
                // branch whatever keys are held, and the given node ends up as the only one
                // selected. The native TreeView selection is not touched, and null only clears.
                ClearSelectedNodes();
                if(value != null)
                {
                    SelectNode(value);
                }
            }
        }

        /// <summary>
        /// Behandelt den Fokuts-erhalten-Event
        /// </summary>
        /// <remarks> Damit der TreeView beim Multi Selecten nicht hin und her springt</remarks>
        /// <param name="e">Eventargs</param>
        protected override void OnGotFocus(EventArgs e)
        {
            // In multi-select mode, focusing a tree with nothing selected makes the top visible
            // node current, giving key navigation a starting point; this uses ToggleNode directly,
            // so no AfterSelect is raised.
            if(this.multiselect)
            {
                try
                {
                    if(m_SelectedNode == null && this.TopNode != null)
                    {
                        ToggleNode(this.TopNode, true);
                    }
                    // The base handler runs inside the try, so exceptions from focus subscribers
                    // are reported through GarbeRaHandler.
                    base.OnGotFocus(e);
                }
                catch(Exception ex)
                {
                    GarbeRa.GarbeRa exc = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.ERROR, ex);
                    new GarbeRaHandler().Handle(exc);
                }
            }
            else
            {
                base.OnGotFocus(e);
            }
        }

        /// <summary>
        /// Behandelt den Maus-Down-Event
        /// </summary>
        /// <param name="e">Mouse-Down-Eventargs</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if(multiselect)
            {
                try
                {
                    // TreeNode standardmaeßig deselektieren
                    base.SelectedNode = null;
                    // Geklickten Knoten in ein Objekt packen

                    System.Windows.Forms.TreeNode clickedNode;
                    clickedNode = GetNodeAt(e.Location);

                    if(clickedNode != null)
                    {
                        // Only clicks on the node's label count: X must lie strictly between
                        // Bounds.X and Bounds.Right plus 10 pixels. With a label at X 40 and width
                        // 60, clicks at 41 to 109 select, while clicks on the checkbox, glyph or
                        // indentation to the left do not.
                        int nLeft = clickedNode.Bounds.X;
                        int nRight = clickedNode.Bounds.Right + 10;

                        if(e.Location.X > nLeft && e.Location.X < nRight)
                        {
                            // A plain click on a node that is already selected is left for
                            // OnMouseUp, so pressing it can start a drag of the whole selection.
                            // Any other click goes to SelectNode, where Ctrl toggles, Shift
                            // extends a range and no modifier selects only this node.
                            if(Control.ModifierKeys == Keys.None && m_SelectedNodes.Contains(clickedNode))
                            {
                                // Ausnahme: Drag und Drop benutzen
                            }
                            else
                            {
                                SelectNode(clickedNode);
                            }
                        }
                    }
                    // The base handler runs after the custom selection, inside the try, so its
                    // exceptions are reported through GarbeRaHandler.
                    base.OnMouseDown(e);
                }
                catch(Exception ex)
                {
                    GarbeRa.GarbeRa exc = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.ERROR, ex);
                    new GarbeRaHandler().Handle(exc);
                }
            }
            else
            {
                base.OnMouseDown(e);
            }
        }

        /// <summary>
        /// Behandelt den Maus-UP-Event
        /// </summary>
        /// <param name="e">Mouse-UP-Eventargs</param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if(multiselect)
            {
                try
                {
                    // Geklickten Knoten in ein Objekt packen
                    TreeNode clickedNode;
                    clickedNode = this.GetNodeAt(e.Location);

                    if(clickedNode != null)
                    {
                        if(Control.ModifierKeys == Keys.None && m_SelectedNodes.Contains(clickedNode))
                        {
                            int nLeft = clickedNode.Bounds.X;
                            int nRight = clickedNode.Bounds.Right + 10;

                            if(e.Location.X > nLeft && e.Location.X < nRight)
                            {
                                // Completes the case deferred by OnMouseDown: with no modifier and
                                // a current node set, SelectNode narrows the selection to the
                                // clicked node when the button is released over its label.
                                SelectNode(clickedNode);
                            }
                        }
                    }
                    base.OnMouseUp(e);
                }
                catch(Exception ex)
                {
                    GarbeRa.GarbeRa exc = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.ERROR, ex);
                    new GarbeRaHandler().Handle(exc);
                }
            }
            else
            {
                base.OnMouseUp(e);
            }
        }

        /// <summary>
        /// Behandelt den Item-Drag-Event
        /// </summary>
        /// <param name="e">Item-Drag-Eventargs</param>
        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            if(multiselect)
            {
                try
                {
                    TreeNode dragged = e.Item as TreeNode;

                    if(dragged != null)
                    {
                        // Dragging a node outside the selection first makes it the only selected
                        // node, so the selection matches what is dragged.
                        if(!m_SelectedNodes.Contains(dragged))
                        {
                            SelectSingleNode(dragged);
                            ToggleNode(dragged, true);
                        }
                    }

                    base.OnItemDrag(e);
                }
                catch(Exception ex)
                {
                    GarbeRa.GarbeRa exc = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.ERROR, ex);
                    new GarbeRaHandler().Handle(exc);
                }
            }
            else
            {
                base.OnItemDrag(e);
            }
        }

        /// <summary>
        /// Behandelt den Before-Select-Event
        /// </summary>
        /// <param name="e">TreeView-Cancel-Eventargs</param>
        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            if(multiselect)
            {
                try
                {
                    // Cancels each native selection change in multi-select mode, so the base
                    // TreeView never highlights a node by itself and selection exists only in
                    // m_SelectedNodes and their colours.
                    base.SelectedNode = null;
                    e.Cancel = true;
                    base.OnBeforeSelect(e);
                }
                catch(Exception ex)
                {
                    GarbeRa.GarbeRa exc = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.ERROR, ex);
                    new GarbeRaHandler().Handle(exc);
                }
            }
            else
            {
                base.OnBeforeSelect(e);
                // Tracks the native selection in m_SelectedNode so this class's SelectedNode
                // getter reports the node the user selected.
                m_SelectedNode = e.Node;
            }
        }

        /// <summary>
        /// Behandelt den After-Select-Event
        /// </summary>
        /// <param name="e">TreeView-Eventargs</param>
        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            if(multiselect)
            {
                try
                {
                    // Raises AfterSelect to subscribers, including the call from SelectNode
                    // carrying m_SelectedNode, and then drops any native selection again.
                    base.OnAfterSelect(e);
                    base.SelectedNode = null;
                }
                catch(Exception ex)
                {
                    GarbeRa.GarbeRa exc = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.ERROR, ex);
                    new GarbeRaHandler().Handle(exc);
                }
            }
            else
            {
                base.OnAfterSelect(e);
                m_SelectedNode = e.Node;
            }

        }

        /// <summary>
        /// Behandelt den Key-Down-Event
        /// </summary>
        /// <param name="e">Key-Down-Eventargs</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if(multiselect)
            {
                // The base handler runs first; a Shift press on its own is ignored, so holding
                // Shift before an arrow key changes nothing.
                base.OnKeyDown(e);

                if(e.KeyCode == Keys.ShiftKey)
                {
                    return;
                }

                // Exact comparison: Shift together with Ctrl or Alt counts as not pressed.
                bool bShiftPressed = (Control.ModifierKeys == Keys.Shift);
                try
                {
                    try
                    {
                        // With nothing selected, the top visible node becomes current; if the tree
                        // is empty, the key is ignored.
                        if(m_SelectedNode == null && this.TopNode != null)
                        {
                            ToggleNode(this.TopNode, true);
                        }

                        if(m_SelectedNode == null)
                        {
                            return;
                        }

                        // Left collapses an expanded node that has children, otherwise moves to
                        // its parent alone. Right expands a collapsed node, otherwise moves to its
                        // first child; on a leaf FirstNode is null, which SelectSingleNode
                        // ignores.
                        if(e.KeyCode == Keys.Left)
                        {
                            if(m_SelectedNode.IsExpanded && m_SelectedNode.Nodes.Count > 0)
                            {
                                m_SelectedNode.Collapse();
                            }
                            else if(m_SelectedNode.Parent != null)
                            {
                                SelectSingleNode(m_SelectedNode.Parent);
                            }
                        }
                        else if(e.KeyCode == Keys.Right)
                        {
                            if(!m_SelectedNode.IsExpanded)
                            {
                                m_SelectedNode.Expand();
                            }
                            else
                            {
                                SelectSingleNode(m_SelectedNode.FirstNode);
                            }
                        }
                        else if(e.KeyCode == Keys.Up)
                        {
                            // Up and Down go through SelectNode, so Shift extends a range, Ctrl
                            // toggles the neighbour and no modifier selects it alone.
                            if(m_SelectedNode.PrevVisibleNode != null)
                            {
                                SelectNode(m_SelectedNode.PrevVisibleNode);
                            }
                        }
                        else if(e.KeyCode == Keys.Down)
                        {
                            if(m_SelectedNode.NextVisibleNode != null)
                            {
                                SelectNode(m_SelectedNode.NextVisibleNode);
                            }
                        }
                        else if(e.KeyCode == Keys.Home)
                        {
                            // Shift+Home selects the range up to the first sibling, or the first
                            // root when the current node is a root; plain Home selects only the
                            // first root.
                            if(bShiftPressed)
                            {
                                if(m_SelectedNode.Parent == null)
                                {
                                    // root node
                                    if(Nodes.Count > 0)
                                    {
                                        SelectNode(Nodes[0]);
                                    }
                                }
                                else
                                {
                                    SelectNode(m_SelectedNode.Parent.FirstNode);
                                }
                            }
                            else
                            {
                                if(Nodes.Count > 0)
                                {
                                    SelectSingleNode(Nodes[0]);
                                }
                            }
                        }
                        else if(e.KeyCode == Keys.End)
                        {
                            // Shift+End extends to the last sibling. Plain End starts at the last
                            // child of the first root and follows last children while they are
                            // expanded, selecting the deepest one reached.
                            if(bShiftPressed)
                            {
                                if(m_SelectedNode.Parent == null)
                                {
                                    // root node
                                    if(Nodes.Count > 0)
                                    {
                                        SelectNode(Nodes[Nodes.Count - 1]);
                                    }
                                }
                                else
                                {
                                    SelectNode(m_SelectedNode.Parent.LastNode);
                                }
                            }
                            else
                            {
                                if(Nodes.Count > 0)
                                {
                                    TreeNode curNode = Nodes[0].LastNode;
                                    while(curNode.IsExpanded && curNode.LastNode != null)
                                    {
                                        curNode = curNode.LastNode;
                                    }
                                    SelectSingleNode(curNode);
                                }
                            }
                        }
                        else if(e.KeyCode == Keys.Prior)
                        {
                            // Moves up to VisibleCount visible nodes, stopping at the first one;
                            // with 20 visible rows and the current node 5 rows from the top, it
                            // lands on the top node. Page Down mirrors this downward, and both
                            // select a single node.
                            int nPageSize = VisibleCount;
                            TreeNode thisNode = m_SelectedNode;
                            while(nPageSize > 0 && thisNode.PrevVisibleNode != null)
                            {
                                thisNode = thisNode.PrevVisibleNode;
                                --nPageSize;
                            }
                            SelectSingleNode(thisNode);
                        }
                        else if(e.KeyCode == Keys.Next)
                        {
                            int nPageSize = VisibleCount;
                            TreeNode thisNode = m_SelectedNode;
                            while(nPageSize > 0 && thisNode.NextVisibleNode != null)
                            {
                                thisNode = thisNode.NextVisibleNode;
                                --nPageSize;
                            }
                            SelectSingleNode(thisNode);
                        }
                        else
                        {
                            // text search
                            string strChar = ((char)e.KeyValue).ToString();
                            // Any other key is read as a character from its key value, so the A
                            // key gives "A" (value 65). The search runs forward from the current
                            // node through visible nodes only, compares case-sensitively and does
                            // not wrap around.
                            TreeNode curNode = m_SelectedNode;
                            while(curNode.NextVisibleNode != null)
                            {
                                curNode = curNode.NextVisibleNode;
                                if(curNode.Text.StartsWith(strChar))
                                {
                                    SelectSingleNode(curNode);
                                    break;
                                }
                            }
                        }
                    }
                    catch(Exception ex)
                    {
                        GarbeRa.GarbeRa exc = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.ERROR, ex);
                        new GarbeRaHandler().Handle(exc);
                    }
                }
                finally
                {
                    this.EndUpdate();
                }
            }
            else
            {
                base.OnKeyDown(e);
            }
        }

        /// <summary>
        /// Wählt den angegebenen Node aus
        /// </summary>
        /// <param name="node">Der Node, der ausgewählt werden soll</param>
        private void SelectNode(TreeNode node)
        {
            try
            {
                // Drawing is suspended for the whole update and resumed in finally, even if a
                // toggle throws.
                this.BeginUpdate();
                // Without a current node, or with Ctrl held, the node's membership is flipped: a
                // selected node is removed, and an unselected one is added and made current.
                if(m_SelectedNode == null || Control.ModifierKeys == Keys.Control)
                {
                    bool bIsSelected = m_SelectedNodes.Contains(node);
                    ToggleNode(node, !bIsSelected);
                }
                else if(Control.ModifierKeys == Keys.Shift)
                {
                    // Shift selects each visible node between the current node and the target by
                    // walking NextVisibleNode or PrevVisibleNode. The start node is not toggled
                    // again, and nodes already selected elsewhere remain selected. Each ToggleNode
                    // moves m_SelectedNode, so after the walk the target is current.
                    TreeNode pNode1 = m_SelectedNode;
                    TreeNode pNode2 = node;
                    // Common parent ?
                    if(pNode1.Parent == pNode2.Parent)
                    {
                        // Siblings are ordered by Index; equal indexes mean the target is the
                        // current node, so nothing changes.
                        if(pNode1.Index < pNode2.Index)
                        {
                            while(pNode1 != pNode2)
                            {
                                pNode1 = pNode1.NextVisibleNode;

                                // The walk stops when it runs off the visible list, for example
                                // when the target sits inside a collapsed branch.
                                if(pNode1 == null)
                                {
                                    break;
                                }

                                ToggleNode(pNode1, true);
                            }
                        }
                        else if(pNode1.Index == pNode2.Index)
                        {
                            // Selected node
                        }
                        else
                        {
                            while(pNode1 != pNode2)
                            {
                                pNode1 = pNode1.PrevVisibleNode;

                                if(pNode1 == null)
                                {
                                    break;
                                }

                                ToggleNode(pNode1, true);
                            }
                        }
                    }
                    else
                    {
                        // For nodes under different parents, both are lifted to the shallower
                        // level and then together until they are siblings, and comparing those
                        // ancestors gives the direction. Example: current node at level 2 under
                        // root 0, target at level 1 under root 1; the minimum level is 1, so the
                        // current node is lifted one step, then both are lifted to roots 0 and 1,
                        // and 0 < 1 means walking down.
                        TreeNode parent1 = pNode1;
                        TreeNode parent2 = pNode2;
                        int nMinLevel = System.Math.Min(parent1.Level, parent2.Level);

                        // Go up to same level
                        while(parent1.Level > nMinLevel) parent1 = parent1.Parent;
                        while(parent2.Level > nMinLevel) parent2 = parent2.Parent;

                        // Go up to same parent
                        while(parent1.Parent != parent2.Parent)
                        {
                            parent1 = parent1.Parent;
                            parent2 = parent2.Parent;
                        }

                        if(parent1.Index < parent2.Index)
                        {
                            while(pNode1 != pNode2)
                            {
                                pNode1 = pNode1.NextVisibleNode;

                                if(pNode1 == null)
                                {
                                    break;
                                }

                                ToggleNode(pNode1, true);
                            }
                        }
                        else if(parent1.Index == parent2.Index)
                        {
                            // The same ancestor means one node lies inside the other's branch. If
                            // the current node is shallower, the target is a descendant below it;
                            // otherwise the walk goes upward.
                            if(pNode1.Level < pNode2.Level)
                            {
                                while(pNode1 != pNode2)
                                {
                                    pNode1 = pNode1.NextVisibleNode;

                                    if(pNode1 == null)
                                    {
                                        break;
                                    }

                                    ToggleNode(pNode1, true);
                                }
                            }
                            else
                            {
                                while(pNode1 != pNode2)
                                {
                                    pNode1 = pNode1.PrevVisibleNode;

                                    if(pNode1 == null)
                                    {
                                        break;
                                    }

                                    ToggleNode(pNode1, true);
                                }
                            }
                        }
                        else
                        {
                            while(pNode1 != pNode2)
                            {
                                pNode1 = pNode1.PrevVisibleNode;

                                if(pNode1 == null)
                                {
                                    break;
                                }

                                ToggleNode(pNode1, true);
                            }
                        }
                    }
                }
                else // Control key is NOT down
                {
                    SelectSingleNode(node);
                }
                // Raises AfterSelect for the current node, so subscribers learn of each change
                // made by a call here, in either mode.
                OnAfterSelect(new TreeViewEventArgs(m_SelectedNode));
            }
            finally
            {
                this.EndUpdate();
            }
        }

        /// <summary>
        /// Löscht den ausgewählten Node aus der Liste
        /// </summary>
        private void ClearSelectedNodes()
        {
            // Resets each selected node to the control's colours, which also wipes a Filter
            // highlight on those nodes; the finally block empties the list and the current node
            // even if recolouring throws.
            try
            {
                foreach(TreeNode node in m_SelectedNodes)
                {
                    node.BackColor = this.BackColor;
                    node.ForeColor = this.ForeColor;
                }
            }
            finally
            {
                m_SelectedNodes.Clear();
                m_SelectedNode = null;
            }
        }

        /// <summary>
        /// Wählt einen einzigen Node aus
        /// </summary>
        /// <param name="node">Der auszuwählende Node</param>
        private void SelectSingleNode(TreeNode node)
        {
            // A null node, such as FirstNode of a leaf, is ignored before anything is cleared, so
            // the current selection survives.
            if(node == null)
            {
                return;
            }
            // Leaves exactly one node selected and expands its ancestors so it is on screen.
            ClearSelectedNodes();
            ToggleNode(node, true);
            node.EnsureVisible();
        }

        /// <summary>
        /// Schaltet den Zustand des Node um
        /// </summary>
        /// <param name="node">Der Node</param>
        /// <param name="bSelectNode">true, wenn der Node hinzugefügt wird. 
        /// false, wenn der Node entfernt wird</param>
        private void ToggleNode(TreeNode node, bool bSelectNode)
        {
            // Selecting makes the node current even if it was already in the list; deselecting
            // removes it and restores the control's colours but leaves m_SelectedNode as it was.
            if(bSelectNode)
            {
                m_SelectedNode = node;
                if(!m_SelectedNodes.Contains(node))
                {
                    m_SelectedNodes.Add(node);
                }
                node.BackColor = SystemColors.Highlight;
                node.ForeColor = SystemColors.HighlightText;
            }
            else
            {
                m_SelectedNodes.Remove(node);
                node.BackColor = this.BackColor;
                node.ForeColor = this.ForeColor;
            }
        }

        private void HandleException(Exception ex)
        {
            // Shows the exception message in a plain message box.
            MessageBox.Show(ex.Message);
        }
        #endregion

        /// <summary>
        /// Dispose what needs to be disposed.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
		{
			// Handlers are detached before anything else is disposed, so further dictionary events
			// no longer reach this control.
			DisposeEventHandler();

			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();

			this.LineColor = Color.Black;

			// 
			// QUATree
			//
			this.Name = "QUATree";
            this.ShowNodeToolTips = true;
            this.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.QuaTree_AfterCheck);

            this.ResumeLayout(false);
		}
		#endregion

        private void QuaTree_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // Keeps SelectedQualifikationen in step with the checkboxes, whether the user clicks
            // or code sets Checked, as Qualifikationen_notwendigForFunktionen does. The Tag must
            // hold a Qualifikation, which setNode provides for nodes built here. Entries are added
            // under their ID and removed by the Qualifikation object, and the Contains tests make
            // repeated events harmless.
            Qualifikation qua = (Qualifikation)e.Node.Tag;

            if(e.Node.Checked)
            {
                // Qualifikation in die Auswahl aufnehmen
                if(!selectedQualifikationen.Contains(qua.ID))
                {
                    selectedQualifikationen.Add(qua.ID, qua);
                }
            }
            else
            {
                // Qualifikation wieder aus der Auswahl entfernen
                if(selectedQualifikationen.Contains(qua.ID))
                {
                    selectedQualifikationen.Remove(qua);
                }
            }
        }
	}
}
