#region Code-Modules

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using ZenraVo.BLL;
using ZenraVo.DAL;
using GarbeRa;

#endregion

namespace ZenraVo.CTR
{
    public class SORightsTree : TreeView
    {
        public enum NodeImages : int
        {
            Aktiv = 0,
            Inaktiv =1,
            Container =2,
            Objekt=3,
            ObjektInaktiv=4,
            ContainerUS =5
        }

        #region Members

        StandortDictionary standorte;
        StandortDictionary selectedStandorte = new StandortDictionary();
        Standort selectedStandort;
        bool multiselect;
        Color colorSelection = Color.FromArgb(255,255,128);
        bool ignorerights = false;
        string strRightID = "-1";
        string strRightTypID = "-1";
        DataTable dtBerechtigungen = null;
        DataAccessSQLClient dal;
        StandortDictionary.AddedDelegate addedDelegate = null;
        StandortDictionary.RemovedDelegate removedDelegate = null;
        StandortDictionary.ChangedDelegate changedDelegate = null;

        #endregion


        #region Event-Management

        public delegate void DoubleClickDelegate(object sender, System.EventArgs e);
        public event DoubleClickDelegate DoubleClick;

        #endregion

        #region Public Properties

        public bool MultiSelect
        {
            get
            {
                return multiselect;
            }
            set
            {
                multiselect = value;
            }
        }

        public DataTable dt_Berechtigungen
        {
            get
            {
                return this.dtBerechtigungen;
            }
            set
            {
                this.dtBerechtigungen = value;
            }
        }
        public Color ColorSelection
        {
            get
            {
                return colorSelection;
            }
            set
            {
                colorSelection = value;
            }
        }
        public StandortDictionary SelectedStandorte
        {
            get
            {
                return selectedStandorte;
            }
        }
        public Standort SelectedStandort
        {
            get
            {
                return selectedStandort;
            }
            set
            {
                selectedStandort = value;
            }
        }

        public void ClearSelection(bool pRefresh)
        {
            selectedStandorte.Clear();
            if (pRefresh) this.buildTreeView();
        }
        #endregion        



		public SORightsTree(DataTable pdtBerechtigungen, DataAccessSQLClient pDal)
		{
            this.ignorerights = false;
			InitializeComponent();
            this.DAL = pDal;
            dtBerechtigungen = pdtBerechtigungen;
            string strSQL = "Select ID from TBL_RECHTE where CodeKey = 'open'";
            strRightID = dal.getScalar(strSQL, new DataAccessParameterCollection());
            string ssql = "Select ID from TBL_RECHTETYPEN where CodeKey = 'ZenraVo.BLL.Standort'";
            strRightTypID = dal.getScalar(ssql, new DataAccessParameterCollection());
            ImageList iL = new ImageList();
            iL.ImageSize = new Size(16, 16);
            iL.ColorDepth = ColorDepth.Depth32Bit;
            iL.Images.Add(ZenraVo.CTR.Properties.Resources.f_houseSW);
            iL.Images.Add(ZenraVo.CTR.Properties.Resources.f_houseSWInaktiv);
            iL.Images.Add(ZenraVo.CTR.Properties.Resources.f_lorry);
            iL.Images.Add(ZenraVo.CTR.Properties.Resources.f_house);
            iL.Images.Add(ZenraVo.CTR.Properties.Resources.f_houseInaktiv);
            iL.Images.Add(ZenraVo.CTR.Properties.Resources.f_lorrySW);
            this.ImageList = iL;
		}

        public DataAccessSQLClient DAL
        {
            set
            {
                if (dal != value) dal = value;
            }
        }


        #region Nachrichten

        private void DisposeEventHandler()
        {
            if (standorte != null)
            {
                standorte.Added -= addedDelegate;
                standorte.Removed -= removedDelegate;
                standorte.Changed -= changedDelegate;
            }
        }

        #endregion


		#region Properties

        public StandortDictionary Standorte
        {
			get
			{
				return standorte;
			}

			set
			{
				if (standorte != value)
				{
					// alte Standortsammlung: Ereignisverknüpfungen lösen
                    if (standorte != null)
					{
						standorte.Added -= addedDelegate;
						standorte.Removed -= removedDelegate;
						standorte.Changed -= changedDelegate;
					}

					standorte = value;

					// neue Standortsammlung: Ereignisverknüpfungen erstellen
                    if (standorte != null)
					{
						addedDelegate = new StandortDictionary.AddedDelegate(standorte_Added);
						standorte.Added += addedDelegate;
						removedDelegate = new StandortDictionary.RemovedDelegate(standorte_Removed);
						standorte.Removed += removedDelegate;
						changedDelegate = new StandortDictionary.ChangedDelegate(standorte_Changed);
						standorte.Changed += changedDelegate;

						// gesamte Treeview füllen lassen
						buildTreeView();
					}
				}
			}
		}

		#endregion



        private void markFilteredNodes(TreeNode pNode, string pFilter)
        {
            if (pFilter.Length > 0)
            {
                Standort standort = (Standort)pNode.Tag;

                // Simuliear Textsuche
                // wenn % am Anfang steht, kann im TExt gesucht werden. Muss aber vor Standort, Container oder Objekt gesetzt werden.
                if (pFilter.StartsWith("%"))
                {
                    if (pFilter.Trim().Length > 1)
                    {
                        // Platz ist erst beim zweitenmail drin, wird also im ersten nicht berücksichtigt.
                        if (standort.Bezeichnung.ToUpper().Contains(pFilter.Substring(1).ToUpper()))
                        {
                            pNode.BackColor = colorSelection;
                            pNode.EnsureVisible();
                        }
                        else if (standort.IstObjekt)
                        {
                            if (standort.ObjektBezeichnung.ToUpper().Contains(pFilter.Substring(1).ToUpper()))
                            {
                                pNode.BackColor = colorSelection;
                                pNode.EnsureVisible();
                            }
                        }
                        else if (standort.IstContainer)
                        {
                            if (standort.Container[0].Bezeichnung.ToUpper().Contains(pFilter.Substring(1).ToUpper()))
                            {
                                pNode.BackColor = colorSelection;
                                pNode.EnsureVisible();
                            }
                        }
                        else
                        {
                            pNode.BackColor = BackColor;
                        }
                    }
                    else
                    {
                        pNode.BackColor = BackColor;
                    }
                }
                else
                {
                    if (standort.Bezeichnung.ToUpper().StartsWith(pFilter.ToUpper()))
                    {
                        pNode.BackColor = colorSelection;
                        pNode.EnsureVisible();
                    }
                    else if (standort.IstObjekt)
                    {
                        if (standort.ObjektBezeichnung.ToUpper().StartsWith(pFilter.ToUpper()))
                        {
                            pNode.BackColor = colorSelection;
                            pNode.EnsureVisible();
                        }
                    }
                    else if (standort.IstContainer)
                    {
                        if (standort.Container[0].Bezeichnung.ToUpper().StartsWith(pFilter.ToUpper()))
                        {
                            pNode.BackColor = colorSelection;
                            pNode.EnsureVisible();
                        }
                    }
                    else
                    {
                        pNode.BackColor = BackColor;
                    }
                }
            }
            else pNode.BackColor = BackColor;

            if (pNode.Nodes.Count > 0)
            {
                foreach (TreeNode t in pNode.Nodes)
                {
                    markFilteredNodes(t, pFilter);
                }
            }
        }

        public void Filter(string pFilter)
        {
         foreach (TreeNode n in this.Nodes)
                {
                    markFilteredNodes(n, pFilter);
                }
        }
   

		#region TreeView-Display

        private bool isParentContainer(Standort pSO)
        {
            bool pIsContainer = pSO.IstContainer;
            if (pSO.Parent != null)
            {
                if (this.isParentContainer(pSO.Parent))
                {
                    return true ;
                }
            }
            return pIsContainer;
        
        }

		private void setNode(TreeNode pNode, Standort pStandort)
		{
			// Standort als weiteren Knoten hinzufügen
            pNode.Tag = pStandort;
			pNode.Name = pStandort.ID.ToString();
            pNode.Text = pStandort.Bezeichnung;
            pNode.ToolTipText = pStandort.Barcode;
			if (pStandort.IstContainer)
			{
                pNode.Text += " [" + pStandort.Container[0].Bezeichnung + "]";
                pNode.ImageIndex = (int)NodeImages.Container;
                pNode.SelectedImageIndex = (int)NodeImages.Container;
			}
            else if (this.isParentContainer(pStandort))
            {
                pNode.ImageIndex = (int)NodeImages.ContainerUS;
                pNode.SelectedImageIndex = (int)NodeImages.ContainerUS;
            }
            else if (pStandort.IstObjekt)
            {
                pNode.Text += " [" + pStandort.ObjektBezeichnung + "]";
                if (pStandort.Aktiv)
                {
                    pNode.ImageIndex = (int)NodeImages.Objekt;
                    pNode.SelectedImageIndex = (int)NodeImages.Objekt;
                }
                else
                {
                    pNode.ImageIndex = (int)NodeImages.ObjektInaktiv;
                    pNode.SelectedImageIndex = (int)NodeImages.ObjektInaktiv;
                }
            }
			else
			{
                if (pStandort.Aktiv)
                {
                    pNode.ImageIndex = (int)NodeImages.Aktiv;
                    pNode.SelectedImageIndex = (int)NodeImages.Aktiv;
                }
                else
                {
                    pNode.ImageIndex = (int)NodeImages.Inaktiv;
                    pNode.SelectedImageIndex = (int)NodeImages.Inaktiv;
                }
			}
		}

		private Standort getFirstStandort()
		{
            // den Standort mit leerem Parent suchen..
            Standort retval = null;
            foreach (Standort so in standorte.Stationaere.Values)
            {
                if (so.Parent != null)
                    if (!standorte.Contains(so.Parent.ID))
                        retval = so;
            }
            return retval ;
		}

		#endregion

        #region Methods

        private void checkRights_forNode(TreeNode Node, Standort SO)
        {
            string strObjID = SO.ID.ToString();
            this.Name = strRightTypID;
            this.Tag = strRightID;
            DataRow[] dr = dtBerechtigungen.Select("RechteTypID=" + strRightTypID + " AND ObjektID= '" + strObjID + "' AND RechteID=" + strRightID);
            if (dr.Length > 0)
            {
                Node.Checked = true;
            }
            else
            {
                Node.Checked = false;
            }
        
        }

		#endregion

		#region Methods

        public void Refresh_NodeChecks(DataTable pdtBerechtigungen)
        {
            this.dtBerechtigungen = pdtBerechtigungen;
            this.buildTreeView();
        }

		private void buildTreeView()
		{
            DataAccessParameterCollection sqlparams = new DataAccessParameterCollection();
            Nodes.Clear();

			if (standorte != null)
			{
				BeginUpdate();

				// Normalfall: mindestens ein Standort hat keinen übergeordneten Standort, dann stehen mindestens diese auf der ersten Ebene
				bool outsideParentFound = true;
                foreach (Standort so in standorte.ValuesSorted) // sortierte Liste durchlaufen !!!!
				{
					if (so.Parent == null)
					{
						outsideParentFound = false;
                        TreeNode tn = new TreeNode();
                        setNode(tn, so);
                        checkRights_forNode(tn, so);
						buildTreeViewNodes(tn, so);
						Nodes.Add(tn);
                        tn.Expand();
					}
				}

				// Ausnahme: alle Standorte sind untereinander verknüpft. Jetzt muss wenigstens ein einziger Knoten bestimmt werden,
				// der nach oben am weitesten hinkommt
				if (outsideParentFound)
				{
                    Standort so = getFirstStandort();
                    if (so != null)
                    {
                        TreeNode tn = new TreeNode();
                        setNode(tn, so);
                        buildTreeViewNodes(tn, so);
                        Nodes.Add(tn);
                        checkRights_forNode(tn, so);
                    }
				}

                EndUpdate();
			}
		}

		private void buildTreeViewNodes(TreeNode pNode, Standort pSO)
		{
            foreach (Standort so in pSO.Childs.ValuesSorted)// sortierte Liste durchlaufen !!!
			{
				TreeNode tn = new TreeNode();
                setNode(tn, so);
				buildTreeViewNodes(tn, so);
				pNode.Nodes.Add(tn);
                checkRights_forNode(tn, so);
			}
		}

		#endregion

		#region Ereignisprozeduren

		private void standorte_Changed(object sender, StandortDictionary.StandortEventArgs e)
		{
			TreeNode[] tn = FindeNode(e.Standort);
			if (tn.Length > 0)
			{
                setNode(tn[0], e.Standort);
				Standort maybeParent = null;
                if (tn[0].Parent != null)
                    maybeParent = (Standort)tn[0].Parent.Tag;

				if (e.Standort.Parent != maybeParent)
				{
					// Änderung der übergeordneten Standorte verlangt umfangreiche Treeview-Änderungen
					// dazu parallel einen neuen Knoten aufbauen...
					if (e.Standort.Parent == null)
					{
						TreeNode tnClone = (TreeNode)tn[0].Clone();
						Nodes.Add(tnClone);
						tn[0].Remove();
						Sort();
						// Selected-Eigenschaft (neu) am parallel aufgebauten Knoten neu aktivieren
                        SelectedNode = tnClone;
					}
					else
					{
						TreeNode tnParent = tn[0].Parent;
                        TreeNode[] tnClone = FindeNode(e.Standort.Parent);
                        if (tnClone.Length > 0)
						{
							TreeNode tnNew = (TreeNode)tn[0].Clone();
							TreeNode tnNewParent = tnClone[0];
							tnNewParent.Nodes.Add(tnNew);
                            if (tnParent != null)
								tnParent.Nodes.Remove(tn[0]);
							else
								Nodes.Remove(tn[0]);
							// Selected-Eigenschaft (neu) am parallel aufgebauten Knoten neu aktivieren
							SelectedNode = tnNew;
						}
					}
				}
            }
		}

		private void standorte_Removed(object sender, StandortDictionary.StandortEventArgs e)
		{
			TreeNode[] tn = FindeNode(e.Standort);
			if (tn.Length > 0)
			{
				tn[0].Remove();
			}
		}

		private void standorte_Added(object sender, StandortDictionary.StandortEventArgs e)
		{
            DataAccessParameterCollection sqlparams = new DataAccessParameterCollection();
            TreeNode tnOldSelection = SelectedNode;

            TreeNode tn = new TreeNode();
            setNode(tn, e.Standort);

			// Neuen Standort anhängen
			if (e.Standort.Parent == null)
			{
                if (!e.Standort.IstContainer)
                    Nodes.Add(tn);
			}
			else
			{
                TreeNode[] tnParent = FindeNode(e.Standort.Parent);
                if (tnParent.Length > 0)
				{
					TreeNode tnNew = tnParent[0];
					tnNew.Nodes.Add(tn);
				}
                else
                    Nodes.Add(tn);
			}

			Sort();
			try
			{
                if (tnOldSelection != null)
                    SelectedNode = tnOldSelection;
			}
			catch (Exception ex)
			{
				GarbeRaHandler myExHander = new GarbeRaHandler();
				GarbeRa.GarbeRa hEx = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.System, ex);
				if (sender != null)
					hEx.Data.Add("sender", sender);
				myExHander.Handle(hEx);
			}
            tn.EnsureVisible();
            this.checkRights_forNode(tn, e.Standort);

		}

        public TreeNode[] FindeNode(Standort pStandort)
        {
            if (pStandort != null)
            {
                if (pStandort.Parent == null)
                {
                    // Root-Knoten (es muss einer gefunden werden)
                    if (!pStandort.IstContainer)
                        return Nodes.Find(pStandort.ID.ToString(), false);
                    else
                        return Nodes.Find(pStandort.ID.ToString(), true);
                }
                else
                {
                    // Parent feststellen, der selbst keinen Parent mehr hat
                    Standort SO = pStandort;
                    // Standort auswählen
                    do
                    {
                        SO = SO.Parent;
                    } while (SO.Parent != null);

                    TreeNode[] tnParent = Nodes.Find(SO.ID.ToString(), false);
                    if (tnParent.Length > 0)
                    {
                        return tnParent[0].Nodes.Find(pStandort.ID.ToString(), true);
                    }
                    else
                    {
                        return new TreeNode[0];
                    }
                }
            }
            return null ;
        }
		#endregion

        private void SOTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (multiselect)
            {
                // Standortliste komplett neu aufbauen
                selectedStandort = null;
                selectedStandorte.Clear();
                foreach (TreeNode tn in SelectedNodes)
                {
                    Standort SO = (Standort)tn.Tag;
                    selectedStandorte.Add(SO.ID, SO);
                }
                selectedStandort = (Standort)SelectedNodes[0].Tag;
            }
            else
            {
                selectedStandort = (Standort)e.Node.Tag;
                SelectedNode = e.Node;
                m_SelectedNode = e.Node;
            }
        }

        #region Multiselect

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x203 || m.Msg == 0x206) //WM_LBUTTONDBLCLK
            {
                if (DoubleClick != null)
                    DoubleClick(this, EventArgs.Empty);
            }
            else
                base.WndProc(ref m);
        }

        #region Fields

        private TreeNode m_SelectedNode;

        private List<TreeNode> m_SelectedNodes = new List<TreeNode>();

        #endregion

        #region Properties

        public List<TreeNode> SelectedNodes
        {
            get { return m_SelectedNodes; }
            set
            {
                ClearSelectedNodes();
                // Select the desired nodes
                if (value != null)
                {
                    foreach (TreeNode node in value)
                    {
                        ToggleNode(node, true);
                    }
                }
            }
        }

        public TreeNode SelectedNode
        {
            get
            {
                return m_SelectedNode;
            }
            set
            {
                if (multiselect)
                {
                    ClearSelectedNodes();

                    if (value != null)
                    {
                        SelectNode(value);
                    }
                }
                else
                {
                    m_SelectedNode = value;
                }
            }
        }
        #endregion

        #region Events
        protected override void OnGotFocus(EventArgs e)
        {
            if (multiselect)
            {
                try
                {
                    if (m_SelectedNode == null && TopNode != null)
                    {
                        ToggleNode(TopNode, true);
                    }

                    base.OnGotFocus(e);
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa hEx = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Warning, ex);
                    new GarbeRaHandler().Handle(hEx);
                }
            }
            else
            {
                base.OnGotFocus(e);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (multiselect)
            {
                try
                {
                    base.SelectedNode = null;

                    TreeNode node = GetNodeAt(e.Location);
                    if (node != null)
                    {
                        int x = node.Bounds.X;
                        int xright = node.Bounds.Right + 10;
                        if (e.Location.X > x && e.Location.X < xright)
                        {
                            if (ModifierKeys != Keys.None || !m_SelectedNodes.Contains(node))
                            {
                                SelectNode(node);
                            }
                        }
                    }

                    base.OnMouseDown(e);
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa hEx = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Warning, ex);
                    new GarbeRaHandler().Handle(hEx);
                }
            }
            else
            {
                base.OnMouseDown(e);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (multiselect)
            {
                try
                {
                    TreeNode node = GetNodeAt(e.Location);
                    if (node != null)
                    {
                        if (ModifierKeys == Keys.None && m_SelectedNodes.Contains(node))
                        {
                            int x = node.Bounds.X;
                            int xright = node.Bounds.Right + 10;
                            if (e.Location.X > x && e.Location.X < xright)
                            {
                                SelectNode(node);
                            }
                        }
                    }

                    base.OnMouseUp(e);
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa hEx = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Warning, ex);
                    new GarbeRaHandler().Handle(hEx);
                }
            }
            else
            {
                base.OnMouseUp(e);
            }
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            if (multiselect)
            {
                try
                {
                    TreeNode node = e.Item as TreeNode;
                    if (node != null)
                    {
                        if (!m_SelectedNodes.Contains(node))
                        {
                            SelectSingleNode(node);
                            ToggleNode(node, true);
                        }
                    }

                    base.OnItemDrag(e);
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa hEx = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Warning, ex);
                    new GarbeRaHandler().Handle(hEx);
                }
            }
            else
            {
                base.OnItemDrag(e);
            }
        }

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            if (multiselect)
            {
                try
                {
                    base.SelectedNode = null;
                    e.Cancel = true;

                    base.OnBeforeSelect(e);
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa hEx = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Warning, ex);
                    new GarbeRaHandler().Handle(hEx);
                }
            }
            else
            {
                base.OnBeforeSelect(e);
            }
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            if (multiselect)
            {
                try
                {
                    base.OnAfterSelect(e);

                    base.SelectedNode = null;
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa hEx = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Warning, ex);
                    new GarbeRaHandler().Handle(hEx);
                }
            }
            else
            {
                base.OnAfterSelect(e);
                SelectedNode = e.Node;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (multiselect)
            {
                base.OnKeyDown(e);

                // Ignore modifier keys
                if (e.KeyCode == Keys.ShiftKey) return;

                // Check for SHIFT-Key pressed
                bool bControl = (ModifierKeys == Keys.Shift);

                try
                {
                    // If nothing is selected, select the first node
                    if (m_SelectedNode == null && TopNode != null)
                    {
                        ToggleNode(TopNode, true);
                    }

                    if (m_SelectedNode == null) return;
                    // Handle normal keys not handled by the base object
                    if (e.KeyCode == Keys.Left)
                    {
                        if (m_SelectedNode.IsExpanded && m_SelectedNode.Nodes.Count > 0)
                        {
                            // Collapse node
                            m_SelectedNode.Collapse();
                        }
                        else if (m_SelectedNode.Parent != null)
                        {
                            // Select parent
                            SelectSingleNode(m_SelectedNode.Parent);
                        }
                    }
                    else if (e.KeyCode == Keys.Right)
                    {
                        if (!m_SelectedNode.IsExpanded)
                        {
                            // Expand node
                            m_SelectedNode.Expand();
                        }
                        else
                        {
                            // Select first child
                            SelectSingleNode(m_SelectedNode.FirstNode);
                        }
                    }
                    else if (e.KeyCode == Keys.Up)
                    {
                        if (m_SelectedNode.PrevVisibleNode != null)
                        {
                            SelectNode(m_SelectedNode.PrevVisibleNode);
                        }
                    }
                    else if (e.KeyCode == Keys.Down)
                    {
                        if (m_SelectedNode.NextVisibleNode != null)
                        {
                            SelectNode(m_SelectedNode.NextVisibleNode);
                        }
                    }
                    else if (e.KeyCode == Keys.Home)
                    {
                        if (bControl)
                        {
                            // Control-Home - First visible node
                            if (m_SelectedNode.Parent == null)
                            {
                                if (Nodes.Count > 0)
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
                            // Home - First node
                            if (Nodes.Count > 0)
                            {
                                SelectSingleNode(Nodes[0]);
                            }
                        }
                    }
                    else if (e.KeyCode == Keys.End)
                    {
                        if (bControl)
                        {
                            // Control-End - Last visible node
                            if (m_SelectedNode.Parent == null)
                            {
                                if (Nodes.Count > 0)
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
                            // End - Last node
                            if (Nodes.Count > 0)
                            {
                                TreeNode node = Nodes[0].LastNode;
                                while (node.IsExpanded && node.LastNode != null)
                                {
                                    node = node.LastNode;
                                }
                                SelectSingleNode(node);
                            }
                        }
                    }
                    else if (e.KeyCode == Keys.PageUp)
                    {
                        int nCount = VisibleCount;
                        TreeNode node = m_SelectedNode;
                        while (nCount > 0 && node.PrevVisibleNode != null)
                        {
                            node = node.PrevVisibleNode;
                            nCount--;
                        }
                        SelectSingleNode(node);
                    }
                    else if (e.KeyCode == Keys.PageDown)
                    {
                        int nCount = VisibleCount;
                        TreeNode node = m_SelectedNode;
                        while (nCount > 0 && node.NextVisibleNode != null)
                        {
                            node = node.NextVisibleNode;
                            nCount--;
                        }
                        SelectSingleNode(node);
                    }
                    else
                    {
                        // Handle letter pressed (jumpt to first node starting with that letter)
                        string s = ((char)e.KeyValue).ToString();

                        TreeNode node = m_SelectedNode;
                        while (node.NextVisibleNode != null)
                        {
                            node = node.NextVisibleNode;

                            if (node.Text.StartsWith(s))
                            {
                                SelectSingleNode(node);
                                break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa hEx = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Warning, ex);
                    new GarbeRaHandler().Handle(hEx);
                }
                finally
                {
                    EndUpdate();
                }
            }
        }
        #endregion

        #region Node Selection
        /// <summary>
        /// Selects a single node or Toggles the check if CTRL is being held down
        /// Selects a range of nodes if SHIFT is held down
        /// </summary>
        /// <param name="node">
        /// The node to select
        /// </param>
        private void SelectNode(TreeNode node)
        {
            if (multiselect)
            {
                try
                {
                    BeginUpdate();
                    if (m_SelectedNode == null || ModifierKeys == Keys.Control)
                    {
                        bool bSelect = !m_SelectedNodes.Contains(node);
                        ToggleNode(node, bSelect);
                    }
                    else if (ModifierKeys == Keys.Shift)
                    {
                        // Multiple Selection across tree levels
                        TreeNode uppernode = m_SelectedNode;
                        TreeNode lowernode = node;

                        if (uppernode.Parent == lowernode.Parent)
                        {
                            if (uppernode.Index < lowernode.Index)
                            {
                                while (uppernode != lowernode)
                                {
                                    uppernode = uppernode.NextVisibleNode;
                                    if (uppernode == null)
                                    {
                                        break;
                                    }
                                    ToggleNode(uppernode, true);
                                }
                            }
                            else if (uppernode.Index == lowernode.Index)
                            {
                            }
                            else
                            {
                                while (uppernode != lowernode)
                                {
                                    uppernode = uppernode.PrevVisibleNode;
                                    if (uppernode == null)
                                    {
                                        break;
                                    }
                                    ToggleNode(uppernode, true);
                                }
                            }
                        }
                        else
                        {
                            // Different Level - Find the highest node for each node up the tree hierarchy
                            TreeNode uppersearch = uppernode;
                            TreeNode lowersearch = lowernode;

                            // Match levels
                            int nMinLevel = Math.Min(uppersearch.Level, lowersearch.Level);

                            while (uppersearch.Level > nMinLevel)
                            {
                                uppersearch = uppersearch.Parent;
                            }
                            while (lowersearch.Level > nMinLevel)
                            {
                                lowersearch = lowersearch.Parent;
                            }

                            // Increment up tree until we reach a common parent node
                            while (uppersearch.Parent != lowersearch.Parent)
                            {
                                uppersearch = uppersearch.Parent;
                                lowersearch = lowersearch.Parent;
                            }

                            // Select nodes
                            if (uppersearch.Index < lowersearch.Index)
                            {
                                while (uppernode != lowernode)
                                {
                                    uppernode = uppernode.NextVisibleNode;
                                    if (uppernode == null)
                                    {
                                        break;
                                    }
                                    ToggleNode(uppernode, true);
                                }
                            }
                            else if (uppersearch.Index == lowersearch.Index)
                            {
                                // Should not really happen unless nested underneath each other
                                if (uppernode.Level < node.Level)
                                {
                                    while (uppernode != lowernode)
                                    {
                                        uppernode = uppernode.NextVisibleNode;
                                        if (uppernode == null)
                                        {
                                            break;
                                        }
                                        ToggleNode(uppernode, true);
                                    }
                                }
                                else
                                {
                                    // Equivalent to up arrow
                                    while (uppernode != lowernode)
                                    {
                                        uppernode = uppernode.PrevVisibleNode;
                                        if (uppernode == null)
                                        {
                                            break;
                                        }
                                        ToggleNode(uppernode, true);
                                    }
                                }
                            }
                            else
                            {
                                while (uppernode != lowernode)
                                {
                                    uppernode = uppernode.PrevVisibleNode;
                                    if (uppernode == null)
                                    {
                                        break;
                                    }
                                    ToggleNode(uppernode, true);
                                }
                            }
                        }
                    }
                    else
                    {
                        SelectSingleNode(node);
                    }
                    OnAfterSelect(new TreeViewEventArgs(m_SelectedNode));
                }
                finally
                {
                    EndUpdate();
                }
            }
        }

        private void ClearSelectedNodes()
        {
            if (multiselect)
            {
                try
                {
                    foreach (TreeNode node in m_SelectedNodes)
                    {
                        node.BackColor = BackColor;
                        node.ForeColor = ForeColor;
                    }
                }
                finally
                {
                    m_SelectedNodes.Clear();
                    m_SelectedNode = null;
                }
            }
        }

        private void SelectSingleNode(TreeNode node)
        {
            if (node == null) return;

            ClearSelectedNodes();
            ToggleNode(node, true);
            node.EnsureVisible();
        }

        private void ToggleNode(TreeNode node, bool bSelectNode)
        {
            if (bSelectNode)
            {
                m_SelectedNode = node;
                if (!m_SelectedNodes.Contains(node))
                {
                    m_SelectedNodes.Add(node);
                }

                node.BackColor = SystemColors.Highlight;
                node.ForeColor = SystemColors.HighlightText;
            }
            else
            {
                m_SelectedNodes.Remove(node);
                node.BackColor = BackColor;
                node.ForeColor = ForeColor;
            }
        }
        #endregion

        private void HandleException(Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Alle verwendeten Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            DisposeEventHandler();
            if (disposing && components != null)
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
            // 
            // SORightsTree
            // 
            this.CheckBoxes = true;
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
