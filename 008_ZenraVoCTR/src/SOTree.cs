/*
 * Displays a hierarchy of Standort objects in a WinForms TreeView. Child nodes load lazily behind
 * "DUMMY" placeholders, and entries the user has no "open" right for are hidden. Assigning
 * Standorte subscribes to the dictionary's Added, Removed and Changed events and builds the root
 * level; expanding a node then fills in its children. Filtering rebuilds the tree, walks up from
 * each match to create its missing ancestor nodes, and colours the match. With a source
 * dictionary, the slow Filter call runs on a BackgroundWorker and node work returns to the UI
 * thread through Invoke; an optional multiselect mode replaces native selection with its own
 * highlighted node list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.BLL;
using GarbeRa;

namespace ZenraVo.CTR
{
    /// <summary>
    /// Der <see cref="ZenraVo.CTR.SOTree">SOTree</see> stellt die gesamte Standorthierarchie in Baumform grafisch dar.
    /// </summary>

    public class SOTree : TreeView
    {
        /// <summary>
        /// Raised from WndProc for the two window messages it intercepts. Those messages never
        /// reach the base TreeView, and this event hides the inherited DoubleClick.
        /// </summary>
        public delegate void DoubleClickDelegate(object sender, EventArgs e);
        public event DoubleClickDelegate DoubleClick;

        /// <summary>
        /// The values are indices into the ImageList built in both constructors, so their order
        /// must match the order in which the seven images are added there. setNode casts them to
        /// int for ImageIndex and SelectedImageIndex.
        /// </summary>
        public enum NodeImages
        {
            Aktiv = 0, Inaktiv = 1, Container = 2, ContainerInaktiv = 3, Objekt = 4, ObjektInaktiv = 5, ContainerUS = 6
        };

        /// <summary>
        /// The dictionary currently shown and searched. The Standorte setter assigns it, and
        /// filterUsingBGW replaces it directly with a filtered result, which is why hookedStandorte
        /// is tracked separately.
        /// </summary>
        private StandortDictionary standorte;
        /// <summary>
        /// In multiselect mode OnAfterSelect refills this from the highlighted node list. Removal
        /// events and ClearSelection empty it.
        /// </summary>
        private StandortDictionary selectedStandorte;
        private Standort selectedStandort;
        /// <summary>
        /// Rows with a STANDORTID column; buildTreeView adds each such standort as an extra root
        /// candidate. The DAL setter loads it, so it stays null until a data access object has been
        /// given.
        /// </summary>
        private DataTable dtPersonalContainer;
        /// <summary>
        /// Read once by the second constructor through ContainerDB.
        /// </summary>
        private DataTable dtStandortContainer;
        private PersonalDB PersonalDB;
        private DAL.DataAccessSQLClient dal;
        private ContainerDB ContainerDB;
        private bool multiselect;

        /// <summary>
        /// Switches between native single selection and the custom highlighting kept in
        /// m_SelectedNodes. Changing it does not clear an existing selection, and most overrides
        /// below branch on its current value.
        /// </summary>
        public bool MultiSelect
        {
            get { return multiselect; }
            set
            {
                multiselect = value;
            }
        }

        /// <summary>
        /// Steuert, ob die Container/Behälter mit dargestellt werden
        /// </summary>
        public bool ShowContainer
        {
            get { return showContainer; }
            set { showContainer = value; }
        }

        /// <summary>
        /// Die Rechteliste des aktuellen Benutzers
        /// </summary>
        public Rights UserRights
        {
            get { return userRights; }
            set { userRights = value; }
        }

        /// <summary>
        /// Lässt alle Standorte anzeigen, auch die, für die man keine Anzeigeberechtigung besitzt
        /// </summary>
        public bool IgnoreRights
        {
            get { return ignorerights; }
            set { ignorerights = value; }
        }

        /// <summary>
        /// Die Farbe, mit der gefundene Standorte hervorgehoben werden
        /// </summary>
        public Color ColorSelection
        {
            get { return colorSelection; }
        }

        /// <summary>
        /// Die ausgewählten Standorte
        /// </summary>
        public StandortDictionary SelectedStandorte
        {
            get { return selectedStandorte; }
            set { selectedStandorte = value; }
        }

        /// <summary>
        /// Der ausgewählte Standort; beim Setzen wird der zugehörige Node ausgewählt
        /// </summary>
        public Standort SelectedStandort
        {
            get { return selectedStandort; }
            set
            {
                // The field is stored first, so the getter returns the new value even when no
                // loaded node carries its ID yet, for example inside a collapsed subtree that was
                // never expanded.
                selectedStandort = value;
                if (selectedStandort != null)
                {
                    // Node names are the standort IDs as strings (set in setNode), so a deep Find
                    // by key locates the node wherever it has been loaded.
                    TreeNode[] tn = Nodes.Find(value.ID.ToString(), true);
                    if (tn.Length > 0)
                    {
                        // This assigns the shadowing SelectedNode property. In multiselect mode
                        // the node becomes the only highlighted one; otherwise only m_SelectedNode
                        // is set and the native selection is untouched.
                        SelectedNode = tn[0];
                    }
                }
            }
        }

        /// <summary>
        /// Leert die Auswahl und baut den Baum ggf. neu auf
        /// </summary>
        /// <param name="pRefresh">True, wenn der Baum neu aufgebaut werden soll</param>
        public void ClearSelection(bool pRefresh)
        {
            // Only the dictionary is emptied; selectedStandort and the highlighted node list keep
            // their state.
            selectedStandorte.Clear();
            if (pRefresh)
                buildTreeView(null);
        }

        /// <summary>
        /// Baut den Baum nach dem Aktualisieren der Rechte neu auf
        /// </summary>
        public void Rights_were_refreshed()
        {
            // Which roots appear depends on the user's open rights, so a full rebuild discards all
            // loaded subtrees and evaluates the root level again.
            buildTreeView(null);
        }

        /// <summary>
        /// Background colour for filter matches. It is exposed read-only through ColorSelection,
        /// and markFilteredNodes and ToggleNode reset it to the control's BackColor.
        /// </summary>
        private Color colorSelection = Color.FromArgb(255, 255, 128);
        /// <summary>
        /// Steuert das Anzeigeverhalten von Containern/Behältern
        /// </summary>
        private bool showContainer = true;
        /// <summary>
        /// Lässt alle Standorte anzeigen, auch die, für die man keine Anzeigeberechtigung besitzt
        /// </summary>
        private bool ignorerights = false;
        /// <summary>
        /// Die Rechteliste des aktuellen Benutzers
        /// </summary>
        private Rights userRights = null;
        /// <summary>
        /// The three handler instances are kept so that exactly these delegates can later be
        /// removed from hookedStandorte.
        /// </summary>
        private StandortDictionary.AddedDelegate addedDelegate = null;
        private StandortDictionary.RemovedDelegate removedDelegate = null;
        private StandortDictionary.ChangedDelegate changedDelegate = null;
        /// <summary>
        /// The dictionary the handlers are attached to. filterUsingBGW can swap standorte without
        /// touching the handlers, so unsubscribing uses this field rather than standorte.
        /// </summary>
        private StandortDictionary hookedStandorte = null;
        /// <summary>
        /// Every worker started by the two-argument Filter is added here, so that a new search can
        /// cancel the ones still busy.
        /// </summary>
        private List<System.ComponentModel.BackgroundWorker> bgwList
            = new List<System.ComponentModel.BackgroundWorker>();
        /// <summary>
        /// The highlighted nodes in multiselect mode, in the order they were toggled on. Index 0
        /// supplies selectedStandort in OnAfterSelect.
        /// </summary>
        private List<TreeNode> m_SelectedNodes = null;
        /// <summary>
        /// Carries the filter text and the source dictionary into bgw_DoWork through
        /// DoWorkEventArgs.Argument, because RunWorkerAsync takes a single object.
        /// </summary>
        private class BgwParameter
        {
            private string filter;
            private StandortDictionary globalstandorte;

            public StandortDictionary mGlobalstandorte
            {
                get
                {
                    return globalstandorte;
                }
                set
                {
                    globalstandorte = value;
                }
            }
            public string mFilter
            {
                get
                {
                    return filter;
                }
                set
                {
                    filter = value;
                }
            }

            public BgwParameter(string pFilter, StandortDictionary pStandorte)
            {
                filter = pFilter;
                globalstandorte = pStandorte;
            }
        }

        /// <summary>
        /// Instantiiert den Standortbaum
        /// </summary>
        public SOTree()
        {
            // Lazy loading depends on this handler: setNode only adds placeholders, and real
            // children are created just before a node expands.
            this.BeforeExpand += new TreeViewCancelEventHandler(SoTree2_BeforeExpand);
            this.Disposed += new EventHandler(SOTree_Disposed);

            // Images are added in NodeImages order, so index 0 is Aktiv and index 6 is
            // ContainerUS.
            ImageList t_IL = new ImageList();
            t_IL.ImageSize = new System.Drawing.Size(16, 16);
            t_IL.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            t_IL.Images.Add(global::ZenraVo.CTR.Properties.Resources.f_houseSW);
            t_IL.Images.Add(global::ZenraVo.CTR.Properties.Resources.f_houseSWInaktiv);
            t_IL.Images.Add(global::ZenraVo.CTR.Properties.Resources.f_lorry);
            t_IL.Images.Add(global::ZenraVo.CTR.Properties.Resources.f_lorryInaktiv);
            t_IL.Images.Add(global::ZenraVo.CTR.Properties.Resources.f_house);
            t_IL.Images.Add(global::ZenraVo.CTR.Properties.Resources.f_houseInaktiv);
            t_IL.Images.Add(global::ZenraVo.CTR.Properties.Resources.f_lorrySW);

            // This constructor creates no ContainerDB or PersonalDB. The DAL property must
            // therefore be set before Standorte, because buildTreeView uses both ContainerDB and
            // dtPersonalContainer.
            m_SelectedNodes = new List<TreeNode>();
            // base.SelectedNode is the native TreeView selection. The class hides SelectedNode
            // with its own property backed by m_SelectedNode.
            base.SelectedNode = null;

            selectedStandort = null;
            selectedStandorte = new StandortDictionary();

            this.ImageList = t_IL;
            // Every Sort call after a rebuild or an event-driven change uses this sorter, which
            // orders siblings by node text.
            this.TreeViewNodeSorter = new NodeSorter();
        }

        /// <summary>
        /// Unsubscribes from the standort dictionary so that it no longer calls into a disposed
        /// control, then empties the image list.
        /// </summary>
        private void SOTree_Disposed(object sender, EventArgs e)
        {
            DisposeEventHandler();

            if (ImageList != null)
                ImageList.Images.Clear();
        }

        /// <summary>
        /// Instantiiert den Standorbaum mit Rechtearchitektur und Datenbankverbindung
        /// </summary>
        /// <param name="pUserRights">Das Rechtelist des aktuellen Benutzers</param>
        /// <param name="pDal">Verbindungsobjekt zum zu verwendenten Datenbanksystem für die Standorte und Container/Behälter</param>
        public SOTree(Rights pUserRights, DAL.DataAccessSQLClient pDal)
        {
            // Same setup as the parameterless constructor, but rights and data access are supplied
            // here, so the tree can be built as soon as Standorte is set.
            this.BeforeExpand += new TreeViewCancelEventHandler(SoTree2_BeforeExpand);
            this.Disposed += new EventHandler(SOTree_Disposed);
            this.userRights = pUserRights;
            // The DAL setter already creates ContainerDB and PersonalDB and loads the personal
            // containers.
            this.DAL = pDal;

            ContainerDB = new ContainerDB(pDal);
            ImageList t_IL = new ImageList();
            t_IL.ImageSize = new System.Drawing.Size(16, 16);
            t_IL.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            t_IL.Images.Add(global::ZenraVo.CTR.Properties.Resources.f_houseSW);
            t_IL.Images.Add(global::ZenraVo.CTR.Properties.Resources.f_houseSWInaktiv);
            t_IL.Images.Add(global::ZenraVo.CTR.Properties.Resources.f_lorry);
            t_IL.Images.Add(global::ZenraVo.CTR.Properties.Resources.f_lorryInaktiv);
            t_IL.Images.Add(global::ZenraVo.CTR.Properties.Resources.f_house);
            t_IL.Images.Add(global::ZenraVo.CTR.Properties.Resources.f_houseInaktiv);
            t_IL.Images.Add(global::ZenraVo.CTR.Properties.Resources.f_lorrySW);
            PersonalDB = new PersonalDB(pDal);
            dtPersonalContainer = PersonalDB.GetPersonalContainer();
            ContainerDB = new ContainerDB(dal);

            m_SelectedNodes = new List<TreeNode>();
            // Kein Node ausgewählt
            base.SelectedNode = null;
            // Kein Standort ausgewählt
            selectedStandort = null;
            // Keine Standorte ausgewählt
            selectedStandorte = new StandortDictionary();

            this.ImageList = t_IL;
            this.TreeViewNodeSorter = new NodeSorter();
            // The standort containers are read once, at construction; setting DAL later does not
            // reload them.
            dtStandortContainer = ContainerDB.GetStandortContainer();
        }

        /// <summary>
        /// Verbindungsobjekt zum zu verwendenten Datenbanksystem für die Standorte und Container/Behälter
        /// </summary>
        public DAL.DataAccessSQLClient DAL
        {
            // Write-only. Every non-null assignment creates both database helpers anew and reloads
            // dtPersonalContainer, even when the same object is assigned again.
            set
            {
                if (dal != value)
                    dal = value;

                if (dal != null)
                {
                    ContainerDB = new ContainerDB(dal);
                    PersonalDB = new PersonalDB(dal);
                    dtPersonalContainer = PersonalDB.GetPersonalContainer();
                }
            }
        }

        /// <summary>
        /// Interne Methode zum Entfernen der Ereignisverbindungen
        /// </summary>
        private void DisposeEventHandler()
        {
            // Uses hookedStandorte, not standorte, because the filter path may have replaced
            // standorte with a dictionary that has no handlers attached.
            if (hookedStandorte != null)
            {
                hookedStandorte.Added -= addedDelegate;
                hookedStandorte.Removed -= removedDelegate;
                hookedStandorte.Changed -= changedDelegate;
            }
        }

        /// <summary>
        /// Die Standorte, dargestellt werden
        /// </summary>
        public StandortDictionary Standorte
        {
            get
            {
                return standorte;
            }
            set
            {
                // Assigning the same instance again does nothing and does not rebuild the tree;
                // ClearSelection(true) or Rights_were_refreshed do that.
                if (standorte != value)
                {
                    // Handlers are removed from the previously hooked dictionary before switching,
                    // so an old dictionary stops feeding a tree that now shows another.
                    if (hookedStandorte != null)
                    {
                        hookedStandorte.Added -= addedDelegate;
                        hookedStandorte.Removed -= removedDelegate;
                        hookedStandorte.Changed -= changedDelegate;
                    }

                    standorte = value;
                    hookedStandorte = standorte;
                    // Assigning null unhooks the old dictionary but leaves the existing nodes in
                    // place, because no rebuild follows.
                    if (standorte != null)
                    {
                        // Auf die Ereignisse hören. Wenn ein Standort gelöscht wird, muß der Standort im Baum gelöscht werden, bei Bearbeitung muß der Text angepaßt werden usw.
                        addedDelegate = new StandortDictionary.AddedDelegate(standorte_Added);
                        standorte.Added += addedDelegate;
                        removedDelegate = new StandortDictionary.RemovedDelegate(standorte_Removed);
                        standorte.Removed += removedDelegate;
                        changedDelegate = new StandortDictionary.ChangedDelegate(standorte_Changed);
                        standorte.Changed += changedDelegate;

                        // Builds only the root level, synchronously on the calling thread; deeper
                        // levels load when nodes expand.
                        buildTreeView(null);
                    }
                }
            }
        }
        /// <summary>
        /// Bearbeitet das übergebene Node und setzt Text, Tooltip und Tag.
        /// </summary>
        /// <param name="pNode">Das zu bearbeitende Node.</param>
        /// <param name="pStandort">Der mit dem Node verknüpfte Standort.</param>
        private void setNode(TreeNode pNode, Standort pStandort)
        {
            // Tag holds the Standort and Name holds its ID string. Every Nodes.Find and
            // ContainsKey in the class relies on this key.
            pNode.Tag = pStandort;
            pNode.Name = pStandort.ID.ToString();
            pNode.Text = pStandort.Bezeichnung;
            pNode.ToolTipText = pStandort.Barcode;
            // The first container entry supplies both the bracketed suffix and the active flag.
            // For example, Bezeichnung "Lager" with container "C1" is shown as "Lager [C1]".
            if (pStandort.IstContainer)
            {
                pNode.Text += " [" + pStandort.Container[0].Bezeichnung + "]";

                if (pStandort.Container[0].Aktiv)
                {
                    pNode.ImageIndex = (int)NodeImages.Container;
                    pNode.SelectedImageIndex = (int)NodeImages.Container;
                }
                else
                {
                    pNode.ImageIndex = (int)NodeImages.ContainerInaktiv;
                    pNode.SelectedImageIndex = (int)NodeImages.ContainerInaktiv;
                }
            }
            else if (pStandort.IsParentContainer())
            {
                // A parent container gets the ContainerUS icon whatever its active state, and no
                // suffix.
                pNode.ImageIndex = (int)NodeImages.ContainerUS;
                pNode.SelectedImageIndex = (int)NodeImages.ContainerUS;
            }
            else if (pStandort.IstObjekt)
            {
                // An object appends its object designation in brackets and uses the object icons,
                // chosen by the standort's own Aktiv flag.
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

            // A single placeholder is added if at least one child is also in standorte. Children
            // missing from the current, possibly filtered, dictionary do not make the node
            // expandable.
            if (((DictionaryBase)pStandort.Childs).Count > 0)
            {
                foreach (Standort kind in pStandort.Childs.Values)
                    if (standorte.Contains(kind.ID))
                    {
                        // Platzhalter, damit der Node aufgeklappt werden kann
                        pNode.Nodes.Add("DUMMY", "DUMMY");
                        break;
                    }
            }
            else if (showContainer)
            {
                // Only a standort without child standorte is checked for containers, with one
                // GetContainerByStandort call per such node. Without a ContainerDB this branch
                // throws while showContainer is on.
                if (ContainerDB != null)
                {
                    // Ggf. Container hinzufügen

                    List<Container> containerListe = ContainerDB.GetContainerByStandort(pStandort.ID);
                    if (containerListe.Count > 0)
                    {
                        // There is no break here: one placeholder is added per container found in
                        // standorte, so several DUMMY entries can appear.
                        // addChildnodesToExistingNode clears them all on expand.
                        foreach (Container container in containerListe)
                            if (standorte.Contains(container.Standort))
                            {
                                // Platzhalter, damit der Node aufgeklappt werden kann
                                pNode.Nodes.Add("DUMMY", "DUMMY");
                            }
                    }
                }
                else
                    throw new Exception("DAL wurde nicht übergeben");
            }
        }

        /// <summary>
        /// Sammelmethode, welche prüft, ob der Standort für den aktuellen Benutzer sichtbar ist
        /// </summary>
        /// <param name="so">Der zu prüfende Standort</param>
        /// <returns>True, wenn der Benutzer das Öffnen-Recht am Standort hat, die Rechteüberprüfung deaktiviert ist oder der Standort ein Container ist</returns>
        private bool istBerechtigt(Standort so)
        {
            // Checks run in this order: ignorerights, then containers, then the rights list.
            // userRights is only read in the last case, so it must be set whenever ignorerights is
            // false and the standort is not a container.
            bool berechtigt = false;

            if (ignorerights)       // Alles erlaubt
            {
                berechtigt = true;
            }
            else
            {
                if (so.IstContainer) /* Container - werden nicht (mehr) auf Rechte überprüft */
                {
                    berechtigt = true;
                }
                else if (userRights.hasObjectRight("ZenraVo.BLL.Standort", "open", so.ID.ToString()))
                {
                    berechtigt = true;
                }
            }
            return berechtigt;
        }

        /// <summary>
        /// Interne Methode, welche den Baum mit den Wurzelstandorten aufbaut
        /// </summary>
        private void buildTreeView(System.ComponentModel.BackgroundWorker bgw)
        {
            // Prints timestamp marker 1; markers 2 and 3 follow after the root pass and after
            // sorting.
            System.Console.WriteLine("1 " + DateTime.Now.ToString("HH:mm:ss:fff"));
            DAL.DataAccessParameterCollection dpc = new DAL.DataAccessParameterCollection();

            ContainerDB.GetContainer();

            // All loaded subtrees and filter highlights are discarded here, and the tree is
            // rebuilt from the root level.
            Nodes.Clear();
            bool bGefunden = false;
            StandortDictionary myStandorte = new StandortDictionary();

            // Collects root candidates in sorted order: stationary standorte without a parent, and
            // containers of any kind.
            foreach (Standort standort in standorte.Stationaere.ValuesSorted)
            {
                if ((standort.Parent == null) || (standort.IstContainer))
                {
                    myStandorte.Add(standort.ID, standort);
                }
            }

            // A personal container from the database joins the candidates if the current
            // dictionary holds its ID and it is a root or a container. Rows with IDs not in
            // standorte are skipped.
            foreach (DataRow row in dtPersonalContainer.Rows)
            {
                int iPersonalStandortID = Convert.ToInt32(row["STANDORTID"].ToString());
                if (standorte.Contains(iPersonalStandortID))
                {
                    if ((standorte[iPersonalStandortID].Parent == null) || (standorte[iPersonalStandortID].IstContainer))
                    {
                        myStandorte.Add(iPersonalStandortID, standorte[iPersonalStandortID]);
                    }
                }
            }

            BeginUpdate();
            // The open-right IDs are fetched once, so each root is tested against a list instead
            // of calling hasObjectRight per standort.
            List<int> lstStandorteIDs = userRights != null ? userRights.getObjectIDsAsInt("ZenraVo.BLL.Standort", "open") : null;

            // When called from the filter worker, a pending cancellation skips the whole root
            // pass.
            if (bgw == null || !bgw.CancellationPending)
                foreach (Standort standort in myStandorte.Values)
                {
                    // bGefunden becomes true for every parentless non-container before the rights
                    // test. If the user may open none of these roots, the tree stays empty and the
                    // fallback below does not run.
                    if ((standort.Parent == null) && (!standort.IstContainer))
                    {
                        bGefunden = true;

                        if (ignorerights)
                        {
                            // Alle Standorte darstellen
                            TreeNode MyTreeNode = new TreeNode();
                            Nodes.Add(MyTreeNode);
                            setNode(MyTreeNode, standort);
                        }
                        else
                        {   // Nutzerrechte darf nicht null sein
                            // Without ignorerights, a missing rights object is an error as soon as
                            // the first root is met.
                            if (userRights == null)
                                throw new Exception("Rechteobjekt wurde nicht uebergeben");
                            else
                            {
                                if (lstStandorteIDs.Contains(standort.ID))
                                {
                                    TreeNode MyTreeNode = new TreeNode();
                                    Nodes.Add(MyTreeNode);
                                    setNode(MyTreeNode, standort);
                                }
                            }
                        }
                    }
                    else if (standort.IstContainer)
                    {
                        // Containers appear at root level only when their parent kind is Builtin;
                        // other containers are reached through their parent's node.
                        if (standort.Container[0].ArtDesParentStandortes == BLL.Container.StandortArt.Builtin)
                        {
                            //Builtin Container immer darstellen
                            bGefunden = true;

                            TreeNode MyTreeNode = new TreeNode();
                            Nodes.Add(MyTreeNode);
                            setNode(MyTreeNode, standort);
                        }
                    }
                }

            System.Console.WriteLine("2 " + DateTime.Now.ToString("HH:mm:ss:fff"));

            // Fallback when no root was found. A standort counts as a root when it is not a
            // container whose parent ID is in standorte, and no other standort lists it among its
            // Childs. Every pair is compared, so the cost grows with the square of the number of
            // standorte.
            if (bgw == null || !bgw.CancellationPending)
                if (!bGefunden)
                {
                    // Es wurden keine Wurzeln gefunden
                    foreach (Standort standort in standorte.Values)
                    {
                        if (bgw == null || !bgw.CancellationPending)
                        {
                            bool bIsInChilds = true;

                            if (standort.IstContainer)
                            {
                                // Nachprüfen, ob der Standort des Containers vorhanden ist
                                if (standorte.Contains(standort.Container[0].ParentID))
                                {
                                    bIsInChilds = false;
                                }
                            }

                            // Example: if A contains B and both are in standorte, B is found in
                            // A's Childs and skipped, while A is in nobody's Childs and becomes a
                            // root.
                            if (bIsInChilds)
                            {
                                // Nachprüfen, ob es überhaupt einen Standort gibt, der den Standort als Child enthält
                                foreach (Standort andererStandort in standorte.Values)
                                {
                                    if (andererStandort.Childs.Contains(standort.ID))
                                    {
                                        bIsInChilds = false;
                                        break;
                                    }
                                }
                            }

                            // Nodes added by this fallback skip the rights check that the first
                            // pass applies.
                            if (bIsInChilds)
                            {
                                // Standort ist eine Wurzel
                                TreeNode MyTreeNode = new TreeNode();
                                Nodes.Add(MyTreeNode);
                                setNode(MyTreeNode, standort);
                            }
                        }
                        else if (bgw != null && bgw.CancellationPending)
                        {
                            break;
                        }
                    }
                }
            // Sorting before EndUpdate lets the control repaint once, in the final order.
            this.Sort();
            EndUpdate();
            this.Invalidate();
            System.Console.WriteLine("3 " + DateTime.Now.ToString("HH:mm:ss:fff"));
        }

        /// <summary>
        /// Fügt dem übergebenen Node Child-Nodes hinzu (nur für Standorte die der User öffnen darf).
        /// </summary>
        /// <param name="pParentnode">Das Node, welcher um Child-Nodes erweitert werden soll.</param>
        /// <param name="standort">Der dem Node zugehörige Standort.</param>
        public void addChildnodesToExistingNode(TreeNode pParentnode, Standort standort)
        {
            // Clearing first drops the DUMMY placeholders and any earlier children, so a second
            // call rebuilds the level instead of duplicating it.
            pParentnode.Nodes.Clear();
            if (((DictionaryBase)standort.Childs).Count > 0)
            {
                foreach (Standort kind in standort.Childs.ValuesSorted)
                {
                    // Same as: the user may open kind, or the parent is a container or a parent
                    // container. Children of containers are therefore shown without a rights
                    // check.
                    if (!(!istBerechtigt(kind) && !standort.IstContainer) || standort.IsParentContainer())
                    {
                        // ContainsKey only looks at the top-level collection, so a child that
                        // already appears as a root is not added again here.
                        if (!Nodes.ContainsKey(kind.ID.ToString()))
                        {
                            // Child-Nodes hinzufügen
                            TreeNode childNode = new TreeNode();
                            setNode(childNode, kind);
                            pParentnode.Nodes.Add(childNode);
                        }
                    }
                }
            }
            // Containers of this standort are appended after the child standorte. Each is built
            // through setNode from its own Standort entry in standorte.
            if (showContainer)
            {
                if (ContainerDB != null)
                {
                    // Container hinzufügen
                    if (!this.IsDisposed)
                    {
                        // The database query goes through Invoke so that it runs on the UI thread;
                        // when the caller is already on that thread, Invoke runs the delegate
                        // directly.
                        List<Container> containerList =
                            (List<Container>)Invoke(new delDBInvoker(invokeGetContainerByStandort), new object[] { standort });

                        if (containerList.Count > 0)
                        {
                            foreach (Container container in containerList)
                            {
                                TreeNode tn = new TreeNode();
                                // Only containers whose Standort entry in standorte is non-null
                                // get a node.
                                if (standorte[container.Standort] != null)
                                {
                                    setNode(tn, standorte[container.Standort]);
                                    pParentnode.Nodes.Add(tn);
                                }
                            }
                        }
                    }
                }
                else
                    throw new Exception("DAL wurde nicht übergeben.");
            }
        }

        /// <summary>
        /// Lädt beim Aufklappen eines Nodes dessen Child-Nodes nach, wenn nur der Platzhalter vorhanden ist
        /// </summary>
        private void SoTree2_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // The Tag must hold a Standort, as setNode ensures for every node this class creates.
            TreeNode selectedNode = e.Node;
            Standort aktStandort = (Standort)selectedNode.Tag;
            // A node that still has a placeholder has not been loaded yet. An already loaded node
            // expands without its children being touched.
            if (e.Node.Nodes.ContainsKey("DUMMY"))
            {
                addChildnodesToExistingNode(e.Node, aktStandort);
            }
        }

        /// <summary>
        /// Shared by the synchronous Filter and the worker path. On the worker path it runs on the
        /// UI thread through Invoke, and each loop step checks the worker for cancellation.
        /// </summary>
        private void filterUsingBGW(string pFilter, StandortDictionary newStandorte, System.ComponentModel.BackgroundWorker bgw)
        {
            if (bgw == null || !bgw.CancellationPending)
            {
                // A new dictionary replaces standorte directly, bypassing the Standorte setter, so
                // the event handlers stay on hookedStandorte. The tree is rebuilt from it before
                // any matching.
                if (newStandorte != null)
                {
                    standorte = newStandorte;
                    this.buildTreeView(bgw);
                }

                // A filter made only of % signs and blanks marks nothing. For example, " %lag "
                // trims to "%lag", whose remainder "lag" has length 3, so matching runs.
                pFilter = pFilter.Trim();
                if (pFilter.Replace("%", "").Length > 0)
                {
                    List<TreeNode> myRes = new List<TreeNode>();

                    foreach (Standort standort in standorte.Values)
                    {
                        if (bgw == null || !bgw.CancellationPending)
                        {
                            // A leading % means substring search: "%lag" compares "LAG" against
                            // the upper-cased Bezeichnung, so "Hauptlager" matches. In this mode
                            // containers are also tested by their first container name, whatever
                            // showContainer says.
                            if (pFilter.StartsWith("%"))
                            {
                                if (standort.Bezeichnung.ToUpper().Contains(pFilter.ToUpper().Substring(1)))
                                {
                                    // The helper returns the standort's node, creating its
                                    // ancestor path first. Null means the standort could not be
                                    // placed, for example for lack of rights, and then nothing is
                                    // marked.
                                    TreeNode itemTn = FilterWithinStandorteAndAddMissingNodes(standort);
                                    if (itemTn != null)
                                        this.markFilteredNodes(itemTn, pFilter);
                                }
                                else
                                    if (standort.IstContainer)
                                {
                                    if (standort.Container[0].Bezeichnung.ToUpper().Contains(pFilter.ToUpper().Substring(1)))
                                    {
                                        TreeNode itemTn = FilterWithinStandorteAndAddMissingNodes(standort);
                                        if (itemTn != null)
                                            this.markFilteredNodes(itemTn, pFilter);
                                    }
                                }
                            }
                            else
                            {
                                // Without %, a standort matches when its Bezeichnung starts with
                                // the filter, its barcode equals it exactly, or (with
                                // showContainer on) its first container name starts with it. All
                                // comparisons use upper-cased text.
                                if (standort.Bezeichnung.ToUpper().StartsWith(pFilter.ToUpper()))
                                {
                                    // With showContainer off, containers and parent containers are
                                    // left out; with it on, every match is marked.
                                    if ((!showContainer) && ((!standort.IstContainer) && (!standort.IsParentContainer())))
                                    {
                                        TreeNode itemTn = FilterWithinStandorteAndAddMissingNodes(standort);
                                        if (itemTn != null)
                                            this.markFilteredNodes(itemTn, pFilter);
                                    }
                                    else if (showContainer)
                                    {
                                        TreeNode itemTn = FilterWithinStandorteAndAddMissingNodes(standort);
                                        if (itemTn != null)
                                            this.markFilteredNodes(itemTn, pFilter);
                                    }
                                }
                                else
                                    if (standort.Barcode.ToUpper().Equals(pFilter.ToUpper()))
                                {
                                    if ((!showContainer) && ((!standort.IstContainer) && (!standort.IsParentContainer())))
                                    {
                                        TreeNode itemTn = FilterWithinStandorteAndAddMissingNodes(standort);
                                        if (itemTn != null)
                                            this.markFilteredNodes(itemTn, pFilter);
                                    }
                                    else if (showContainer)
                                    {
                                        TreeNode itemTn = FilterWithinStandorteAndAddMissingNodes(standort);
                                        if (itemTn != null)
                                            this.markFilteredNodes(itemTn, pFilter);
                                    }
                                }
                                else
                                    if ((standort.IstContainer) && (showContainer))
                                {
                                    // Reached only when neither the name nor the barcode matched.
                                    if (standort.Container[0].Bezeichnung.ToUpper().StartsWith(pFilter.ToUpper()))
                                    {
                                        TreeNode itemTn = FilterWithinStandorteAndAddMissingNodes(standort);
                                        if (itemTn != null)
                                            this.markFilteredNodes(itemTn, pFilter);
                                    }
                                }
                            }
                        }
                        else if (bgw != null && bgw.CancellationPending)
                        {
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hebt die Standorte hervor, die den eingegebenen Filter enthalten
        /// </summary>
        /// <param name="pFilter">Suchtext, "%" am Anfang für Teilsuche. Wird nach "Bezeichnung" gefiltert</param>
        public void Filter(string pFilter)
        {
            // Runs the search synchronously on the current standorte without rebuilding the tree
            // first, so nodes coloured by an earlier search keep their colour.
            filterUsingBGW(pFilter, null, null);
        }

        /// <summary>
        /// Hebt die Standorte hervor, die den eingegebenen Filter enthalten
        /// </summary>
        /// <param name="pFilter">Suchtext, "%" am Anfang für Teilsuche. Wird nach "Bezeichnung" gefiltert</param>
        /// <param name="globalStandorte">Die zu filternden Standorte</param>
        public void Filter(string pFilter, StandortDictionary globalStandorte)
        {
            // The worker filters globalStandorte off the UI thread; the tree is then rebuilt from
            // the result and the matches are marked on the UI thread.
            BgwParameter bgwp = new BgwParameter(pFilter, globalStandorte);
            System.ComponentModel.BackgroundWorker bgw = new System.ComponentModel.BackgroundWorker();
            bgw.WorkerSupportsCancellation = true;
            bgw.DoWork += new System.ComponentModel.DoWorkEventHandler(bgw_DoWork);
            bgw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bgw_RunWorkerCompleted);

            // lets start a new search operation, cancel all bgws already running
            foreach (System.ComponentModel.BackgroundWorker b in bgwList)
            {
                if (b.IsBusy)
                    b.CancelAsync();
            }
            lock (bgwList)
            {
                bgwList.Add(bgw);
            }

            // RunWorkerAsync returns at once; the tree changes later, when the worker's Invoke
            // reaches the UI thread.
            bgw.RunWorkerAsync(bgwp);
        }

        private void bgw_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            lock (bgwList)
            {
            }
        }

        private void bgw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on a pool thread. An early cancellation is reported through e.Cancel before any
            // work is done.
            System.ComponentModel.BackgroundWorker bgw = sender as System.ComponentModel.BackgroundWorker;
            BgwParameter bgwp = (BgwParameter)e.Argument;
            string filter = bgwp.mFilter;
            if (bgw.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            // The slow dictionary filtering stays on this thread; everything that touches nodes is
            // handed to the UI thread.
            StandortDictionary standorte = bgwp.mGlobalstandorte.Filter(filter); // must run on seperate thread, time-consuming operation
            // Invoke blocks this worker until filterUsingBGW has finished on the UI thread. If the
            // control has been disposed, the filtered result is dropped.
            if (!IsDisposed)
            {
                Invoke(new delFilter(invokeFilterUsingBGW), new object[] { filter, standorte, bgw });
            }
        }

        private void invokeFilterUsingBGW(string filter, StandortDictionary pStandorte, System.ComponentModel.BackgroundWorker bgw)
        {
            filterUsingBGW(filter, pStandorte, bgw);
        }

        /// <summary>
        /// Füllt alle Nodes und deren Child-Nodes mit Child-Nodes
        /// </summary>
        /// <param name="node">Der Node für den die Child-Nodes nachgeladen werden sollen</param>
        public void FillChildNodes_ForNode(TreeNode node)
        {
            // Only nodes that already have children or a placeholder are reloaded. Each reload
            // rebuilds the level and recursion then visits every new child, so this loads the
            // entire subtree and can issue many container queries.
            if (node.Nodes.Count > 0)
            {
                addChildnodesToExistingNode(node, (Standort)node.Tag);
                foreach (TreeNode n in node.Nodes)
                {
                    FillChildNodes_ForNode(n);
                }
            }
        }

        /// <summary>
        /// Sucht den Node zum Standort und fügt fehlende übergeordnete Nodes hinzu
        /// </summary>
        public TreeNode FilterWithinStandorteAndAddMissingNodes(Standort standort)
        {
            // A root that is not a container is searched only at the top level and never created
            // here; if its node is missing, null is returned.
            if ((standort.Parent == null) && (!standort.IstContainer))
            {
                TreeNode[] tn = Nodes.Find(standort.ID.ToString(), false);
                if (tn.Length > 0)
                {
                    return tn[0];
                }
            }
            else
            {
                // A node found anywhere in the tree is returned unchanged.
                TreeNode[] tn = Nodes.Find(standort.ID.ToString(), true);
                if (tn.Length > 0)
                {
                    return tn[0];
                }
                // Otherwise the walk goes upward, pushing each ancestor until it reaches one that
                // has a node. That ancestor is pushed too, so the top of the stack is the highest
                // node to load from.
                Standort vorfahr = standort;
                Stack<Standort> stsInesrt = new Stack<Standort>();
                do
                {
                    if (vorfahr.Parent != null)
                    {
                        vorfahr = vorfahr.Parent;
                    }
                    else if (vorfahr.IstContainer)
                    {
                        // A parentless container continues through its first container's ParentID.
                        // The walk is abandoned, and the final search decides the result, when
                        // that standort is absent, containers are hidden, or the user may not open
                        // it.
                        vorfahr = standorte[vorfahr.Container[0].ParentID];
                        if (!(vorfahr != null && showContainer) || !istBerechtigt(vorfahr))
                        {
                            stsInesrt.Clear();
                            break;
                        }
                    }
                    tn = Nodes.Find(vorfahr.ID.ToString(), true);

                    // A root ancestor without a node is created here if the user may open it, and
                    // the walk ends with that root on the stack. Without the right, the whole path
                    // is dropped.
                    if (tn.Length == 0 && vorfahr.Parent == null && !vorfahr.IstContainer)
                    {
                        if (istBerechtigt(vorfahr))
                        {
                            TreeNode tN = new TreeNode();
                            setNode(tN, vorfahr);
                            Nodes.Add(tN);
                            tn = Nodes.Find(vorfahr.ID.ToString(), true);
                            stsInesrt.Push(vorfahr);
                        }
                        else
                        {
                            stsInesrt.Clear();
                            break;
                        }
                        break;
                    }
                    else
                        stsInesrt.Push(vorfahr);
                }
                while (tn.Length == 0);

                // Example: with A (a shown root) > B > C, searching C pushes B and then A, whose
                // node exists. Popping A loads its children, creating B's node; Find then locates
                // B, popping B loads C, and the final Find returns C's node.
                if (stsInesrt.Count > 0)
                {
                    do
                    {
                        if (!IsDisposed)
                        {
                            try
                            {
                                // Each pop loads the children of the node in tn, which belongs to
                                // the popped standort. Exceptions from Invoke are swallowed and
                                // the loop continues.
                                Invoke(new delInvoker(invokeAddChildnodes), new object[] { tn[0], stsInesrt.Pop() });
                            }
                            catch
                            {
                                // Exception durch Invoke konnte auftreten
                            }
                        }
                        if (stsInesrt.Count > 0)
                        {
                            // Nodefinden ist recht aufwendig
                            if (istBerechtigt(stsInesrt.Peek()))
                                tn = Nodes.Find(stsInesrt.Peek().ID.ToString(), true);
                            else
                            {
                                stsInesrt.Clear();
                            }
                        }
                    }
                    while (stsInesrt.Count > 0);
                }
                // The final deep search returns the target if the loaded path produced its node.
                tn = Nodes.Find(standort.ID.ToString(), true);
                if (tn.Length > 0)
                {
                    // Den zugehörigen Node zurückgeben.
                    return tn[0];
                }
            }

            return null;
        }

        /// <summary>
        /// Target for Invoke in the path-building loop, so children are loaded on the UI thread.
        /// </summary>
        private void invokeAddChildnodes(TreeNode node, Standort standort)
        {
            addChildnodesToExistingNode(node, standort);
        }

        /// <summary>
        /// Target for Invoke in addChildnodesToExistingNode; it returns the container list as
        /// object for the caller to cast.
        /// </summary>
        private List<Container> invokeGetContainerByStandort(Standort standort)
        {
            return ContainerDB.GetContainerByStandort(standort.ID);
        }

        /// <summary>
        /// Markiert die passenden Nodes im Baum
        /// </summary>
        private void markFilteredNodes(TreeNode pNode, string pFilter)
        {
            // Eingegebener Suchtext
            if (pFilter.Length > 0)
            {
                // Tests the node's own standort against the filter again and applies
                // colorSelection on a match. Only branches without a further test reset the colour
                // to BackColor, so a non-matching object or container keeps its previous colour.
                Standort pStandort = (Standort)pNode.Tag;
                // The % form needs at least one character after the % once trimmed; otherwise the
                // colour is reset.
                if (pFilter.StartsWith("%"))
                {
                    if (pFilter.Trim().Length > 1)
                    {
                        if (pStandort.Bezeichnung.ToUpper().Contains(pFilter.Substring(1).ToUpper()))
                        {
                            pNode.BackColor = colorSelection;
                            // EnsureVisible expands the ancestors and scrolls the node into view.
                            pNode.EnsureVisible();
                        }
                        else if (pStandort.IstObjekt)
                        {
                            if (pStandort.ObjektBezeichnung.ToUpper().Contains(pFilter.Substring(1).ToUpper()))
                            {
                                pNode.BackColor = colorSelection;
                                pNode.EnsureVisible();
                            }
                        }
                        else if (pStandort.IstContainer)
                        {
                            if (pStandort.Container[0].Bezeichnung.ToUpper().Contains(pFilter.Substring(1).ToUpper()))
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
                    // In the prefix form EnsureVisible goes through Invoke, which runs it directly
                    // when the caller is already on the UI thread.
                    if (pStandort.Bezeichnung.ToUpper().StartsWith(pFilter.ToUpper()))
                    {
                        pNode.BackColor = colorSelection;
                        if (!IsDisposed)
                        {
                            this.Invoke((MethodInvoker)delegate
                            {
                                pNode.EnsureVisible();
                            });
                        }
                    }
                    else if (pStandort.Barcode.ToUpper().Equals(pFilter.ToUpper()))
                    {
                        pNode.BackColor = colorSelection;
                        if (!IsDisposed)
                        {
                            this.Invoke((MethodInvoker)delegate
                            {
                                pNode.EnsureVisible();
                            });
                        }
                    }
                    else if (pStandort.IstObjekt)
                    {
                        if (pStandort.ObjektBezeichnung.ToUpper().StartsWith(pFilter.ToUpper()))
                        {
                            pNode.BackColor = colorSelection;
                            if (!IsDisposed)
                            {
                                this.Invoke((MethodInvoker)delegate
                                {
                                    pNode.EnsureVisible();
                                });
                            }
                        }
                    }
                    else if (pStandort.IstContainer)
                    {
                        if (pStandort.Container[0].Bezeichnung.ToUpper().StartsWith(pFilter.ToUpper()))
                        {
                            pNode.BackColor = colorSelection;
                            if (!IsDisposed)
                            {
                                this.Invoke((MethodInvoker)delegate
                                {
                                    pNode.EnsureVisible();
                                });
                            }
                        }
                    }
                    else
                    {
                        pNode.BackColor = BackColor;
                    }
                }
            }
            else pNode.BackColor = BackColor;
        }

        /// <summary>
        /// Event-Delegaten zum Hinzufügen, Löschen und Bearbeiten von Standorten, damit der Standorttree mit allen Standorten syncron gehalten wird.
        /// </summary>
        private void standorte_Added(object sender, StandortDictionary.StandortEventArgs e)
        {
            // A new standort is shown only if the user may open it. Unlike istBerechtigt,
            // containers get no exemption here, and userRights must be set unless ignorerights is
            // on.
            if (ignorerights
                || userRights.hasObjectRight("ZenraVo.BLL.Standort", "open", e.Standort.ID.ToString()))
            {
                // Der Standort darf nur hinzugefügt werden, wenn der User ihn öffnen darf
                if (e.Standort.Parent == null)
                {
                    // A parentless standort becomes a top-level node, even if it is a container.
                    TreeNode MyTreeNode = new TreeNode();
                    if (MyTreeNode == null)
                        return;
                    setNode(MyTreeNode, e.Standort);
                    Nodes.Add(MyTreeNode);
                }
                else
                {
                    // Den Node des übergeordneten Standortes suchen bzw. hinzufügen und den neuen Standort anhängen
                    TreeNode iTn = FilterWithinStandorteAndAddMissingNodes(e.Standort.Parent);
                    // iTn is the parent's node, found or created with its path by the previous
                    // call; if it is null, the new standort is not shown.
                    TreeNode childNode = new TreeNode();
                    if (iTn == null || childNode == null)
                        return;
                    setNode(childNode, e.Standort);
                    iTn.Nodes.Add(childNode);
                    // Sort reorders the whole tree, so the new node takes its place by text.
                    Sort();
                }
            }
        }
        private void standorte_Changed(object sender, StandortDictionary.StandortEventArgs e)
        {
            // The node is located, or its path created, before setNode rewrites text, tooltip and
            // icon. setNode may add a placeholder to an already loaded node, so the node's next
            // expand reloads its children.
            TreeNode iTn = FilterWithinStandorteAndAddMissingNodes(e.Standort);
            if (iTn == null)
                return;
            setNode(iTn, e.Standort);
            Sort();
        }
        private void standorte_Removed(object sender, StandortDictionary.StandortEventArgs e)
        {
            // Only the first node with this ID is removed, together with its subtree.
            TreeNode[] myTN = Nodes.Find(e.Standort.ID.ToString(), true);
            if (myTN.Length > 0)
            {
                // Den zugehörigen Node löschen
                myTN[0].Remove();
            }
            // Any removal clears the whole selection, even when the removed standort was not
            // selected.
            selectedStandort = null;
            selectedStandorte.Clear();
            Sort();
        }

        /// <summary>
        /// Event-Delegat für die Behandlung der Auswahl von Standorten über den Standorttree.
        /// </summary>
        /// <param name="sender">Sender-Objekt</param>
        /// <param name="e">TreeView-Ereignisargumente</param>
        private void SOTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (multiselect)
            {
                selectedStandort = null;
                selectedStandorte.Clear();

                foreach (TreeNode tn in SelectedNodes)
                {
                    Standort standort = (Standort)tn.Tag;
                    selectedStandorte.Add(standort.ID, standort);
                }
                selectedStandort = (Standort)SelectedNodes[0].Tag;
            }
            else
            {
                selectedStandort = (Standort)e.Node.Tag;
                SelectedNode = e.Node;
                this.m_SelectedNode = e.Node;
            }
        }

        protected override void WndProc(ref Message m)
        {
            // Both intercepted messages raise DoubleClick and are not passed to base.WndProc;
            // every other message is processed normally.
            if (m.Msg == 0x0203 || m.Msg == 0x0206)
            {
                if (DoubleClick != null)
                    DoubleClick(this, EventArgs.Empty);
            }
            else
                base.WndProc(ref m);
        }

        /// <summary>
        /// Setting the list clears the current highlights and highlights each given node; the last
        /// one becomes m_SelectedNode. OnAfterSelect is not raised, so selectedStandorte is not
        /// updated.
        /// </summary>
        public List<TreeNode> SelectedNodes
        {
            get { return m_SelectedNodes; }

            set
            {
                ClearSelectedNodes();
                if (value != null)
                {
                    foreach (TreeNode node in value)
                    {
                        ToggleNode(node, true);
                    }
                }
            }
        }


        private TreeNode m_SelectedNode;
        /// <summary>
        /// Hides TreeView.SelectedNode. The getter returns m_SelectedNode, not the native
        /// selection. In multiselect mode the setter selects through SelectNode, which reads the
        /// modifier keys held at that moment; otherwise only the field changes.
        /// </summary>
        public TreeNode SelectedNode
        {
            get { return m_SelectedNode; }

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
                    m_SelectedNode = value;
            }
        }

        /// <summary>
        /// In multiselect mode an exception from the base handler is passed to GarbeRaHandler
        /// instead of propagating.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            if (multiselect)
            {
                try
                {
                    base.OnGotFocus(e);
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa hudiex =
                        new GarbeRa.GarbeRa(ex.Message,
                                                      GarbeRaLevel.UI, ex);
                    new GarbeRaHandler().Handle(hudiex);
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
                    // The native selection is cleared on every press, so only the custom
                    // highlights show.
                    base.SelectedNode = null;
                    TreeNode itemNode = GetNodeAt(e.Location);
                    if (itemNode != null)
                    {
                        // Hit test: the press counts only when X lies strictly between the node's
                        // left edge and 10 pixels past its right edge. For example, bounds from 40
                        // to 120 accept X from 41 to 129.
                        int nIconXMin = itemNode.Bounds.X;
                        int nIconXMax = itemNode.Bounds.Right + 10;
                        // Only perform selection if the mouse cursor is within the bounds of the
                        // node
                        if ((e.Location.X > nIconXMin) && (e.Location.X < nIconXMax))
                        {
                            // If no modifier key is pressed and the node is already selected
                            // then leave the selection as it is
                            if ((Control.ModifierKeys == Keys.None) && (m_SelectedNodes.Contains(itemNode)))
                            {
                                // Leave current selection as it is to allow user to drag group
                                // of selected nodes
                            }
                            else
                            {
                                // SelectNode applies the Ctrl toggle, the Shift range or a single
                                // selection, depending on the keys held.
                                SelectNode(itemNode);
                            }
                        }
                    }

                    base.OnMouseDown(e);
                }
                catch (Exception ex)
                {
                    //Info: Put Exception to UI, Log and Inform Techhelp
                    GarbeRa.GarbeRa hudiex =
                        new GarbeRa.GarbeRa(ex.Message,
                                                      GarbeRaLevel.UI, ex);
                    new GarbeRaHandler().Handle(hudiex);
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
                    // If the node was already selected without modifier key and the mouse is
                    // within the bounds of the node, select the node again
                    TreeNode itemNode = GetNodeAt(e.Location);
                    if (itemNode != null)
                    {
                        // A plain press on a node that is part of a group left the group intact so
                        // it could be dragged. On release without a drag, SelectNode with no
                        // modifier makes this node the only selected one.
                        if ((Control.ModifierKeys == Keys.None) && (m_SelectedNodes.Contains(itemNode)))
                        {
                            int nIconXMin = itemNode.Bounds.X;
                            int nIconXMax = itemNode.Bounds.Right + 10;
                            if ((e.Location.X > nIconXMin) && (e.Location.X < nIconXMax))
                            {
                                SelectNode(itemNode);
                            }
                        }
                    }
                    base.OnMouseUp(e);
                }
                catch (Exception ex)
                {
                    //Info: Put Exception to UI, Log and Inform Techhelp
                    GarbeRa.GarbeRa hudiex =
                        new GarbeRa.GarbeRa(ex.Message,
                                                      GarbeRaLevel.UI, ex);
                    new GarbeRaHandler().Handle(hudiex);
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
                    TreeNode tnNode = e.Item as TreeNode;
                    if (tnNode != null)
                    {
                        // Dragging an unselected node makes it the sole selection, so the drag
                        // carries that node rather than the previous group.
                        if (!m_SelectedNodes.Contains(tnNode))
                        {
                            SelectSingleNode(tnNode);
                            ToggleNode(tnNode, true);
                        }
                    }
                    base.OnItemDrag(e);
                }
                catch (Exception ex)
                {
                    //Info: Put Exception to UI, Log and Inform Techhelp
                    GarbeRa.GarbeRa hudiex =
                        new GarbeRa.GarbeRa(ex.Message,
                                                      GarbeRaLevel.UI, ex);
                    new GarbeRaHandler().Handle(hudiex);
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
                    // Always prevent selection event by setting SelectedNode to null and cancelling
                    // event. The selection is handled by the own node selection
                    base.SelectedNode = null;
                    e.Cancel = true;
                    base.OnBeforeSelect(e);

                }
                catch (Exception ex)
                {
                    //Info: Put Exception to UI, Log and Inform Techhelp
                    GarbeRa.GarbeRa hudiex =
                        new GarbeRa.GarbeRa(ex.Message,
                                                      GarbeRaLevel.UI, ex);
                    new GarbeRaHandler().Handle(hudiex);
                }
            }
            else
            {
                // In single mode, selections with action Unknown, which are set by code, do not
                // raise BeforeSelect.
                if (e.Action != TreeViewAction.Unknown)
                {
                    base.OnBeforeSelect(e);
                }
            }
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            if (multiselect)
            {
                try
                {
                    // The Standort dictionary is rebuilt from the highlight list on each call, and
                    // selectedStandort is the first node toggled on. With an empty list the index
                    // throws and the catch reports it.
                    selectedStandort = null;
                    selectedStandorte.Clear();

                    foreach (TreeNode tn in SelectedNodes)
                    {
                        Standort standort = (Standort)tn.Tag;
                        selectedStandorte.Add(standort.ID, standort);
                    }
                    selectedStandort = (Standort)SelectedNodes[0].Tag;

                    base.OnAfterSelect(e);
                    // Resetting the native selection afterwards keeps the built-in highlight from
                    // competing with the custom colours.
                    base.SelectedNode = null;

                }
                catch (Exception ex)
                {
                    //Info: Put Exception to UI, Log and Inform Techhelp
                    GarbeRa.GarbeRa hudiex =
                        new GarbeRa.GarbeRa(ex.Message,
                                                      GarbeRaLevel.UI, ex);
                    new GarbeRaHandler().Handle(hudiex);
                }
            }
            else
            {
                // Code-driven selections are ignored in single mode, so selectedStandort follows
                // only user actions, and AfterSelect is not raised for those selections.
                if (e.Action != TreeViewAction.Unknown)
                {
                    selectedStandort = (Standort)e.Node.Tag;
                    SelectedNode = e.Node;
                    base.OnAfterSelect(e);
                }
            }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (e.KeyData == (Keys.Alt | Keys.I))
            {
                // Auskunft über die ID des aktuellen Standortes
                if (selectedStandort != null)
                {
                    MessageBox.Show("ID '" + selectedStandort.BezeichnungKomplett + "' : " + selectedStandort.ID.ToString(), "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            base.OnKeyUp(e);
        }



        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (multiselect)
            {
                // The base handler runs first, so native key handling happens before the custom
                // navigation.
                base.OnKeyDown(e);

                // Shift pressed alone changes nothing; it only matters as a modifier for later
                // keys.
                if (e.KeyCode == Keys.ShiftKey)
                    return;

                bool shiftKeyDown = (Control.ModifierKeys == Keys.Shift);

                try
                {
                    // All navigation is relative to m_SelectedNode; without one, the keys do
                    // nothing.
                    if (m_SelectedNode == null)
                        return;

                    // Respond to up, down, left, right, and alphanumeric keys
                    if (e.KeyCode == Keys.Left)
                    {
                        // Left collapses an expanded node that has children; otherwise it moves
                        // the single selection to the parent.
                        if (m_SelectedNode.IsExpanded && (m_SelectedNode.Nodes.Count > 0))
                        {
                            m_SelectedNode.Collapse();
                        }
                        else if (m_SelectedNode.Parent != null)
                        {
                            SelectSingleNode(m_SelectedNode.Parent);
                        }
                    }
                    else if (e.KeyCode == Keys.Right)
                    {
                        // Right expands first, which loads the children through BeforeExpand; a
                        // second press selects the first child.
                        if (!m_SelectedNode.IsExpanded)
                        {
                            m_SelectedNode.Expand();
                        }
                        else
                        {
                            SelectSingleNode(m_SelectedNode.FirstNode);
                        }
                    }
                    else if (e.KeyCode == Keys.Up)
                    {
                        if (m_SelectedNode.PrevVisibleNode != null)
                        {
                            // Up and Down go through SelectNode, so a held Shift extends a range
                            // and a held Ctrl toggles the node.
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
                        // Move to first child of parent (shift key) or first child of Nodes
                        if (shiftKeyDown)
                        {
                            // Shift+Home selects from the anchor up to the first sibling, or to
                            // the first root at top level; plain Home selects only the first root.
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
                            if (Nodes.Count > 0)
                            {
                                SelectSingleNode(Nodes[0]);
                            }
                        }
                    }
                    else if (e.KeyCode == Keys.End)
                    {
                        // Move to last child of parent (shift key) or last child of Nodes
                        if (shiftKeyDown)
                        {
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
                            if (Nodes.Count > 0)
                            {
                                // Plain End starts at the last child of the first root and
                                // descends through expanded last children to the lowest visible
                                // node below it.
                                TreeNode tn = Nodes[0].LastNode;
                                while (tn.IsExpanded && (tn.LastNode != null))
                                {
                                    tn = tn.LastNode;
                                }
                                SelectSingleNode(tn);
                            }
                        }
                    }
                    else if (e.KeyCode == Keys.PageUp)
                    {
                        // Page keys move by up to VisibleCount visible nodes, stopping at the
                        // first or last one. For example, with 20 visible rows, PageDown from node
                        // 5 of 12 ends on node 12.
                        int nPageLength = VisibleCount;
                        TreeNode tn = m_SelectedNode;
                        while ((nPageLength > 0) && (tn.PrevVisibleNode != null))
                        {
                            tn = tn.PrevVisibleNode;
                            nPageLength--;
                        }
                        SelectSingleNode(tn);
                    }
                    else if (e.KeyCode == Keys.PageDown)
                    {
                        int nPageLength = VisibleCount;
                        TreeNode tn = m_SelectedNode;
                        while ((nPageLength > 0) && (tn.NextVisibleNode != null))
                        {
                            tn = tn.NextVisibleNode;
                            nPageLength--;
                        }
                        SelectSingleNode(tn);
                    }
                    else
                    {
                        // Other keys jump to the next visible node whose text starts with the
                        // key's character. KeyValue for a letter key is its upper-case code, so A
                        // finds "Anlage" but not "anlage", and the search does not wrap.
                        string charString = ((char)e.KeyValue).ToString();
                        TreeNode tn = m_SelectedNode;
                        while (tn.NextVisibleNode != null)
                        {
                            tn = tn.NextVisibleNode;
                            if (tn.Text.StartsWith(charString))
                            {
                                SelectSingleNode(tn);
                                break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    //Info: Put Exception to UI, Log and Inform Techhelp
                    GarbeRa.GarbeRa hudiex =
                        new GarbeRa.GarbeRa(ex.Message,
                                                      GarbeRaLevel.UI, ex);
                    new GarbeRaHandler().Handle(hudiex);
                }
                finally
                {
                    EndUpdate();
                }
            }
        }

        /// <summary>
        /// Flips each given node: selected nodes are deselected and the others selected.
        /// OnAfterSelect is not raised.
        /// </summary>
        public void SelectMultibleNodes(List<TreeNode> NodesToSelect)
        {
            foreach (TreeNode Node in NodesToSelect)
            {
                bool bToogle = m_SelectedNodes.Contains(Node);
                ToggleNode(Node, !bToogle);
            }
        }

        public void SelectNode(TreeNode node)
        {
            if (multiselect)
            {
                try
                {
                    BeginUpdate();
                    // If there is no previous selection then simply select the node
                    if ((m_SelectedNode == null) || (Control.ModifierKeys == Keys.Control))
                    {
                        bool bToogle = m_SelectedNodes.Contains(node);
                        ToggleNode(node, !bToogle);
                    }

                    else if (Control.ModifierKeys == Keys.Shift)
                    {
                        // Shift key pressed so we selecting a range of nodes. We need to detect
                        // all the nodes between the last selected node and the current node selection.
                        TreeNode startNode = m_SelectedNode;
                        TreeNode endNode = node;
                        // If the last selected node and the current selection have matching parents
                        // then simply iterate through that nodes child nodes to find the newly
                        // selected node. If not the find the matching parents for the last selected
                        // node and the current node.
                        if (startNode.Parent == endNode.Parent)
                        {
                            // Same parent: visible nodes are walked from the anchor towards the
                            // target, highlighting each, while the anchor itself is already
                            // selected. The walk stops early if it runs out of nodes.
                            if (startNode.Index < endNode.Index)
                            {
                                while (startNode != endNode)
                                {
                                    startNode = startNode.NextVisibleNode;
                                    if (startNode == null)
                                    {
                                        break;
                                    }
                                    ToggleNode(startNode, true);
                                }
                            }
                            else if (startNode.Index > endNode.Index)
                            {
                                while (startNode != endNode)
                                {
                                    startNode = startNode.PrevVisibleNode;
                                    if (startNode == null)
                                    {
                                        break;
                                    }
                                    ToggleNode(startNode, true);
                                }
                            }
                        }
                        else
                        {
                            // Locate the matching node parent nodes by scanning upwards through the
                            // tree from start and node nodes and determining the deepest point at
                            // which their parents match
                            TreeNode startMatchNode = startNode;
                            TreeNode endMatchNode = endNode;

                            // Both nodes are first lifted to the shallower level, then lifted
                            // together until they share a parent; the Index of these two ancestors
                            // decides the direction. Example: anchor A/x (level 1) and target B
                            // (level 0, index 1); A/x lifts to A (index 0), and since 0 < 1 the
                            // walk goes forward from A/x to B.
                            int nLowestLevel = Math.Min(startMatchNode.Level, endMatchNode.Level);
                            while (startMatchNode.Level > nLowestLevel)
                            {
                                startMatchNode = startMatchNode.Parent;
                            }
                            while (endMatchNode.Level > nLowestLevel)
                            {
                                endMatchNode = endMatchNode.Parent;
                            }
                            while (startMatchNode.Parent != endMatchNode.Parent)
                            {
                                startMatchNode = startMatchNode.Parent;
                                endMatchNode = endMatchNode.Parent;
                            }

                            // Now we've found the matching root node check if the selected node
                            // is above or below the current selection and select all of the
                            // nodes in between
                            if (startMatchNode.Index < endMatchNode.Index)
                            {
                                while (startNode != endNode)
                                {
                                    startNode = startNode.NextVisibleNode;
                                    if (startNode == null)
                                    {
                                        break;
                                    }
                                    ToggleNode(startNode, true);
                                }
                            }
                            else if (startMatchNode.Index == endMatchNode.Index)
                            {
                                // For some reason the child items are on the same index,so need to
                                // be decided by level

                                if (startNode.Level < endNode.Level)
                                {
                                    while (startNode != endNode)
                                    {
                                        startNode = startNode.NextVisibleNode;
                                        if (startNode == null)
                                        {
                                            break;
                                        }
                                        ToggleNode(startNode, true);
                                    }
                                }
                                else
                                {
                                    while (startNode != endNode)
                                    {
                                        startNode = startNode.PrevVisibleNode;
                                        if (startNode == null)
                                        {
                                            break;
                                        }
                                        ToggleNode(startNode, true);
                                    }
                                }
                            }
                            else
                            {
                                while (startNode != endNode)
                                {
                                    startNode = startNode.PrevVisibleNode;
                                    if (startNode == null)
                                    {
                                        break;
                                    }
                                    ToggleNode(startNode, true);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without modifiers the clicked node replaces the whole selection.
                        SelectSingleNode(node);
                    }

                    // AfterSelect is raised with ByMouse on every path, including keyboard
                    // navigation, so selectedStandorte follows the highlights.
                    OnAfterSelect(new TreeViewEventArgs(m_SelectedNode, TreeViewAction.ByMouse));

                }
                finally
                {
                    // Balances the BeginUpdate above, even if the selection throws.
                    EndUpdate();
                }
            }
            else
            {
                // Single mode: previous highlights are removed by hand, because ClearSelectedNodes
                // does nothing outside multiselect. The node is then highlighted and recorded in
                // m_SelectedNodes, selectedStandort and m_SelectedNode, while the native selection
                // is not set.
                foreach (TreeNode tn in m_SelectedNodes)
                {
                    tn.BackColor = BackColor;
                    tn.ForeColor = ForeColor;
                }
                m_SelectedNodes.Clear();
                SelectSingleNode(node);

                //need to update to selected Node


                this.selectedStandort = (Standort)node.Tag;
                this.SelectedNode = node;
                this.m_SelectedNode = node;
            }


        }

        private void ClearSelectedNodes()
        {
            // Acts only in multiselect mode. The list and the anchor are emptied in finally, so
            // they are reset even if restoring a node's colours throws.
            if (multiselect)
            {
                try
                {
                    foreach (TreeNode tn in m_SelectedNodes)
                    {
                        tn.BackColor = BackColor;
                        tn.ForeColor = ForeColor;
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
            // A null target, such as the FirstNode of a node without children, is ignored.
            if (node == null)
            {
                return;
            }
            ClearSelectedNodes();
            ToggleNode(node, true);
            node.EnsureVisible();
        }

        private void ToggleNode(TreeNode node, bool bSelectNode)
        {
            // Selecting moves the anchor m_SelectedNode to this node and adds it to the list once.
            // Both directions set the colours directly, so deselecting also resets a filter
            // highlight to the control's BackColor.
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

        private void HandleException(Exception ex)
        {
            MessageBox.Show(ex.Message);
        }

        /// <summary>
        /// Signature used to run invokeGetContainerByStandort through Invoke.
        /// </summary>
        private delegate List<Container> delDBInvoker(Standort standort);
        /// <summary>
        /// Compares node texts with string.Compare, which is culture-sensitive and case-sensitive.
        /// Siblings therefore sort by their displayed text, including any bracketed suffix.
        /// </summary>
        public class NodeSorter : System.Collections.IComparer
        {
            public NodeSorter()
            { }
            public int Compare(object x, object y)
            {
                TreeNode n1 = x as TreeNode;
                TreeNode n2 = y as TreeNode;
                return string.Compare(n1.Text, n2.Text);
            }
        }

        /// <summary>
        /// Invoke signatures for loading children and for handing a filter result from the worker
        /// to the UI thread.
        /// </summary>
        private delegate void delInvoker(TreeNode node, Standort standort);
        private delegate void delFilter(string filter, StandortDictionary pStandorte, System.ComponentModel.BackgroundWorker bgw);
    }
}
