/*
 * Builds and runs an administration window with a tree of areas on the left and one shared
 * placeholder panel on the right. The editor control for an area is created the first time its
 * node is selected and is only brought to the front on later selections. The constructor fills the
 * tree from designer resources, fixed customizing nodes and plugin XML descriptions, and registers
 * each plugin area as a function right in the database. It then prunes nodes the user may not open
 * through doBuildNodes. Selection dispatches on the node's Name: fixed names open built-in editors
 * held in fields, while plugin nodes carry an assembly name in Tag and a type name in Name, and
 * are created by reflection and cached in a dictionary.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Data;
using System.Windows.Forms;
using ZenraVo.Forms.Verwaltung2.Abteilungen;
using ZenraVo.Forms.Verwaltung2.Allgemein;
using ZenraVo.Forms.Verwaltung2.Benutzer;
using ZenraVo.Forms.Verwaltung2.Kostenstellen;
using ZenraVo.Forms.Verwaltung2.Berechtigungen;
using ZenraVo.Forms.Verwaltung2.Gruppen;
using ZenraVo.Forms.Verwaltung2.Warengruppen;
using ZenraVo.Forms.Verwaltung2.Standorte;
using ZenraVo.Forms.Verwaltung2.Masken;
using ZenraVo.Forms.Verwaltung2.DynListen;
using ZenraVo.Forms.Verwaltung2.Kostenarten;
using ZenraVo.Forms.Verwaltung2.Mengeneinheiten;
using ZenraVo.Forms.Verwaltung2.Intern;
using ZenraVo.Forms.Verwaltung2.Brandschau;
using ZenraVo.Forms.Verwaltung2.App;
using WeifenLuo.WinFormsUI.Docking;
using static RaltaNo.ctrlUserRightsManagement;
using System.Xml;
using GarbeRa;
using ZenraVo.ITF;
using ZenraVo.CTR.Sprache;

namespace ZenraVo.Forms.Verwaltung2
{
	/// <summary>
	/// Hauptfenster der Verwaltung
	/// </summary>
	public partial class Verwaltung : DockContent {

		#region Global

		/// <summary>
		/// Signature of the event that passes rights changes from the permissions editor on to
		/// whoever holds this window.
		/// </summary>
		public delegate void RightsChangedDelegate(object sender, Rights_ChangedEventArgs e);
		/// <summary>
		/// Raised only from ctrlBerechtigungen_RightsChanged, with the sender and arguments of the
		/// permissions editor, not this window.
		/// </summary>
		public event RightsChangedDelegate RightsChanged;

        /// <summary>
        /// Shared 16x16 icon list for the tree; node ImageIndex values refer to the order in which
        /// the constructor fills it.
        /// </summary>
        private ImageList imgListSmall = null;
        /// <summary>
        /// Das Userinterface für die Allgemeine Einstellungen
        /// </summary> 
        private AllgemeineEinstellungen ctrlEinstellungen = null;
        /// <summary>
        /// Das Userinterface für die Abteilungen Verwaltung
        /// </summary>
        private AbteilungsVerwaltung ctrlAbteilungen = null;
        /// <summary>
        /// Das Userinterface für die Benutzer Verwaltung
        /// </summary>
        private BenutzerVerwaltung ctrlBenutzer = null;
        /// <summary>
        /// Das Userinterface für die Kostenstellen Verwaltung
        /// </summary>
        private KostenstellenVerwaltung ctrlKostenstellen = null;
        /// <summary>
        /// Das Userinterface für die Berechtigungen Verwaltung
        /// </summary>
        private BerechtigungenVerwaltung ctrlBerechtigungen = null;
        /// <summary>
        /// Das Userinterface für die Gruppen Verwaltung
        /// </summary>    
        private GruppenVerwaltung ctrlGruppen = null;
        /// <summary>
        /// Das Userinterface für die Warengruppen Verwaltung
        /// </summary>    
        private WarengruppenVerwaltung ctrlWarengruppen = null;
        /// <summary>
        /// Das Userinterface für die Standorte Verwaltung
        /// </summary>     
        private StandortVerwaltung ctrlStandorte = null;
        /// <summary>
        /// Das Userinterface für die Masken Verwaltung
        /// </summary>     
        private MaskenVerwaltung ctrlMasken = null;
        /// <summary>
        /// Das Userinterface für die DynListen Verwaltung
        /// </summary>     
        private DynListenVerwaltung ctrlDynListen = null;
        /// <summary>
        /// Das Userinterface für die Standort Definitionen Verwaltung
        /// </summary>     
        private StandortDefinitionenVerwaltung ctrlStandortDefinitionen = null;
        /// <summary>
        /// Das Userinterface für die Mengeneinheiten Verwaltung
        /// </summary>     
        private MengeneinheitenVerwaltung ctrlMengeneinheiten = null;

        /// <summary>
        /// Dictionary für die Plugin-Verwaltungssteuerelemente
        /// </summary>
        private Dictionary<string, Control> dPluginControls = new Dictionary<string, Control>();

        /// <summary>
        /// Das Userinterface für die Brandschau Verwaltung
        /// </summary>     
        private BrandschauVerwaltung ctrlBrandschauVerwaltung = null;

        /// <summary>
        /// Das Userinterface für die App Verwaltung
        /// </summary>     
        private AppWarengruppen ctrlAppWG = null;
        /// <summary>
        /// Editor for app devices, created on first selection of the "tnAppGeraete" node.
        /// </summary>
        private AppGeraete ctrlAppGeraete = null;
        

        /// <summary>
        /// Nutzungsarten Verwaltung
        /// </summary>
        private Nutzungsarten.Nutzungsart_Verwaltung ctrlNutzungsverwaltung;

        /// <summary>
        /// Dokumentarten Verwaltung
        /// </summary>
        private Dokumentarten.Dokumentart_Verwaltung ctrlDokumentarten;

        /// <summary>
        /// Kontaktverwaltung
        /// </summary>
        private Kontakte.KontakteBearbeiten ctrlKontakte;

        /// <summary>
        /// Kontaktfeldverwaltung
        /// </summary>
        private Kontakte.Kontaktfeld_Verwaltung ctrlKontaktfeld;
        /// <summary>
        /// Kostenart Verwaltung
        /// </summary>
        private KostenartenVerwalten ctrlKostenarten;
        /// <summary>
        /// Interne Funktionen
        /// </summary>
        private ctrInterneFunktionen ctrInterneFunktionen;


        /// <summary>
        /// Blank panel in the placeholder area, brought to the front when the selected node has no
        /// editor, so an earlier editor does not stay visible.
        /// </summary>
        private Panel pnlLeerPanel = null;

		/// <summary>
		/// Standardkonstruktor
		/// </summary>
		public Verwaltung()
		{

			// Must run first: the top-level tree nodes and their children come from the designer
			// resources, and every name lookup below depends on them.
			this.InitializeComponent();

            //Build ImageList;
            Icon icon = Icon.FromHandle(Properties.Resources.f_cog.GetHicon());
            // The window icon is built from a bitmap resource through a GDI icon handle.
            this.Icon = icon;

            // The image list must be complete before it is assigned to the tree, because nodes
            // only store indices into it.
            this.imgListSmall = new ImageList();
            this.imgListSmall.ImageSize = new Size(16, 16);
            this.imgListSmall.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            // An image's index is its position in this Add sequence, counted from zero as the
            // trailing numbers show. Inserting an image in the middle shifts every later index,
            // and every node below would then show a different icon.
            this.imgListSmall.Images.Add(Properties.Resources.verwaltung_standard);          //0     
            this.imgListSmall.Images.Add(Properties.Resources.Mann.ToBitmap());              //1
            this.imgListSmall.Images.Add(Properties.Resources.GlobalGroupICO);               //2
            this.imgListSmall.Images.Add(Properties.Resources.berechtigungen);               //3
            this.imgListSmall.Images.Add(Properties.Resources.f_folder);                     //4
            this.imgListSmall.Images.Add(Properties.Resources.f_money);                      //5
            this.imgListSmall.Images.Add(Properties.Resources.f_chart_organisation);         //6
            this.imgListSmall.Images.Add(Properties.Resources.PruefungBild.ToBitmap());      //7
            this.imgListSmall.Images.Add(Properties.Resources.f_house);                      //8
            this.imgListSmall.Images.Add(Properties.Resources.f_plugin);                     //9
            this.imgListSmall.Images.Add(Properties.Resources.GlobalAnsicht);                //10
            this.imgListSmall.Images.Add(Properties.Resources.f_house);                      //11
            this.imgListSmall.Images.Add(Properties.Resources.attribute);                    //12
            this.imgListSmall.Images.Add(Properties.Resources.maske);                    //13
            this.imgListSmall.Images.Add(Properties.Resources.dynliste);                    //14
            this.imgListSmall.Images.Add(Properties.Resources.grund);                    //15
            this.imgListSmall.Images.Add(Properties.Resources.dokumentenart);                    //16
            this.imgListSmall.Images.Add(Properties.Resources.kontaktfeld);                    //17
            this.imgListSmall.Images.Add(Properties.Resources.bullet_go); //18
            this.imgListSmall.Images.Add(Properties.Resources.schloss); //19

            // From here on, an ImageIndex of n means the n-th image added above, for example 18 is
            // the bullet arrow used for the top-level nodes.
            this.tvVerwaltung.ImageList = this.imgListSmall;

            // The string indexer of a TreeNodeCollection returns null when no node has that key. A
            // node renamed in the designer resources therefore makes the constructor throw on the
            // property access here.
            this.tvVerwaltung.Nodes["tnAllgemein"].ImageIndex = 18;
            this.tvVerwaltung.Nodes["tnAllgemein"].SelectedImageIndex = 18;

            // ImageIndex and SelectedImageIndex are set to the same value, so a node keeps its
            // icon when selected.
            this.tvVerwaltung.Nodes["tnAllgemein"].Nodes["tnEinstellungen"].ImageIndex = 0;
            this.tvVerwaltung.Nodes["tnAllgemein"].Nodes["tnEinstellungen"].SelectedImageIndex = 0;
            this.tvVerwaltung.Nodes["tnAllgemein"].Nodes["tnBenutzer"].ImageIndex = 1;
            this.tvVerwaltung.Nodes["tnAllgemein"].Nodes["tnBenutzer"].SelectedImageIndex = 1;
            this.tvVerwaltung.Nodes["tnAllgemein"].Nodes["tnGruppen"].ImageIndex = 2;
            this.tvVerwaltung.Nodes["tnAllgemein"].Nodes["tnGruppen"].SelectedImageIndex = 2;
            this.tvVerwaltung.Nodes["tnAllgemein"].Nodes["tnBerechtigungen"].ImageIndex = 3;
            this.tvVerwaltung.Nodes["tnAllgemein"].Nodes["tnBerechtigungen"].SelectedImageIndex = 3;
            this.tvVerwaltung.Nodes["tnAllgemein"].Nodes["tnAbteilungen"].ImageIndex = 4;
            this.tvVerwaltung.Nodes["tnAllgemein"].Nodes["tnAbteilungen"].SelectedImageIndex = 4;
            this.tvVerwaltung.Nodes["tnAllgemein"].Nodes["tnKostenstellen"].ImageIndex = 5;
            this.tvVerwaltung.Nodes["tnAllgemein"].Nodes["tnKostenstellen"].SelectedImageIndex = 5;
            // Cost types and cost-centre reasons sit below the cost-centre node and share image
            // 15.
            this.tvVerwaltung.Nodes["tnAllgemein"].Nodes["tnKostenstellen"].Nodes["tnKostenarten"].ImageIndex = 15;
            this.tvVerwaltung.Nodes["tnAllgemein"].Nodes["tnKostenstellen"].Nodes["tnKostenarten"].SelectedImageIndex = 15;
            this.tvVerwaltung.Nodes["tnAllgemein"].Nodes["tnKostenstellen"].Nodes["tnKostellenGruende"].ImageIndex = 15;
            this.tvVerwaltung.Nodes["tnAllgemein"].Nodes["tnKostenstellen"].Nodes["tnKostellenGruende"].SelectedImageIndex = 15;
            this.tvVerwaltung.Nodes["tnAllgemein"].Nodes["tnWarengruppen"].ImageIndex = 6;
            this.tvVerwaltung.Nodes["tnAllgemein"].Nodes["tnWarengruppen"].SelectedImageIndex = 6;
            // The fields, dynamic list and staff group subnodes reuse image 10; only the
            // attributes node gets its own image 12.
            this.tvVerwaltung.Nodes["tnAllgemein"].Nodes["tnWarengruppen"].Nodes["tnWarengruppenFelder"].ImageIndex = 10;
            this.tvVerwaltung.Nodes["tnAllgemein"].Nodes["tnWarengruppen"].Nodes["tnWarengruppenFelder"].SelectedImageIndex = 10;
            this.tvVerwaltung.Nodes["tnAllgemein"].Nodes["tnWarengruppen"].Nodes["tnWarengruppenAttribute"].ImageIndex = 12;
            this.tvVerwaltung.Nodes["tnAllgemein"].Nodes["tnWarengruppen"].Nodes["tnWarengruppenAttribute"].SelectedImageIndex = 12;
            this.tvVerwaltung.Nodes["tnAllgemein"].Nodes["tnWarengruppen"].Nodes["tnWGDynListen"].ImageIndex = 10;
            this.tvVerwaltung.Nodes["tnAllgemein"].Nodes["tnWarengruppen"].Nodes["tnWGDynListen"].SelectedImageIndex = 10;
            this.tvVerwaltung.Nodes["tnAllgemein"].Nodes["tnWarengruppen"].Nodes["tnWGPersonalgruppen"].ImageIndex = 10;
            this.tvVerwaltung.Nodes["tnAllgemein"].Nodes["tnWarengruppen"].Nodes["tnWGPersonalgruppen"].SelectedImageIndex = 10;

            // The staff group node is kept only while the fault feature reports active. Otherwise
            // it is removed and can never be selected, so its case in the selection switch is not
            // reached.
            if (!ZenraVo.BLL.Global.IsStoerungAktiv)
            {
                // The node is detached after its icons are set, so those assignments have no
                // visible effect in this case.
                tvVerwaltung.Nodes["tnAllgemein"].Nodes["tnWarengruppen"].Nodes["tnWGPersonalgruppen"].Remove();
            }

            // Locations and their attributes use the house image 8 and the attribute image 12.
            this.tvVerwaltung.Nodes["tnAllgemein"].Nodes["tnStandorte"].ImageIndex = 8;
            this.tvVerwaltung.Nodes["tnAllgemein"].Nodes["tnStandorte"].SelectedImageIndex = 8;
            this.tvVerwaltung.Nodes["tnAllgemein"].Nodes["tnStandorte"].Nodes["tnStandorteAttribute"].ImageIndex = 12;
            this.tvVerwaltung.Nodes["tnAllgemein"].Nodes["tnStandorte"].Nodes["tnStandorteAttribute"].SelectedImageIndex = 12;
            this.tvVerwaltung.Nodes["tnAllgemein"].Nodes["tnDokumentarten"].ImageIndex = 16;
            this.tvVerwaltung.Nodes["tnAllgemein"].Nodes["tnDokumentarten"].SelectedImageIndex = 16;
            this.tvVerwaltung.Nodes["tnAllgemein"].Nodes["tnKontakte"].ImageIndex = 17;
            this.tvVerwaltung.Nodes["tnAllgemein"].Nodes["tnKontakte"].SelectedImageIndex = 17;
            this.tvVerwaltung.Nodes["tnAllgemein"].Nodes["tnKontakte"].Nodes["tnKontaktfeld"].ImageIndex = 12;
            this.tvVerwaltung.Nodes["tnAllgemein"].Nodes["tnKontakte"].Nodes["tnKontaktfeld"].SelectedImageIndex = 12;
            // Units of measure reuse image 0, the same as the settings node.
            this.tvVerwaltung.Nodes["tnAllgemein"].Nodes["tnMengeneinheiten"].ImageIndex = 0;
            this.tvVerwaltung.Nodes["tnAllgemein"].Nodes["tnMengeneinheiten"].SelectedImageIndex = 0;
            
            // The plugin root keeps a fixed designer node; entries for loaded plugins are appended
            // below it further down.
            this.tvVerwaltung.Nodes["tnPlugins"].ImageIndex = 9;
            this.tvVerwaltung.Nodes["tnPlugins"].SelectedImageIndex = 9;
            // Without the right on "ElnoNoIvObjekte" the node is removed rather than hidden.
            // Later lookups of "tnPluginObjekte" then find nothing.
            if (GlobalData.UserRights.hasObjectRight("Plugin", "open", "ElnoNoIvObjekte"))
            {
                this.tvVerwaltung.Nodes["tnPlugins"].Nodes["tnPluginObjekte"].ImageIndex = 9;
                this.tvVerwaltung.Nodes["tnPlugins"].Nodes["tnPluginObjekte"].SelectedImageIndex = 9;
            }
            else
            {
                this.tvVerwaltung.Nodes["tnPlugins"].Nodes["tnPluginObjekte"].Remove();
            }

            // This node is removed for every user, whatever their rights.
            this.tvVerwaltung.Nodes["tnPlugins"].Nodes["tnPluginBrandschau"].Remove();


            // Same pattern as the object plugin node: with the right the node gets its icon,
            // without it the node is detached for the life of this window.
            if (GlobalData.UserRights.hasObjectRight("Plugin", "open", "ElnoNoIvApp"))
            {
                this.tvVerwaltung.Nodes["tnPlugins"].Nodes["tnPluginApp"].ImageIndex = 9;
                this.tvVerwaltung.Nodes["tnPlugins"].Nodes["tnPluginApp"].SelectedImageIndex = 9;
            }
            else
            {
                this.tvVerwaltung.Nodes["tnPlugins"].Nodes["tnPluginApp"].Remove();
            }
                        
            // The customizing branch is built in code, not taken from the resources. Its children
            // are passed to the constructor, so they are attached before the branch joins the
            // tree.
            TreeNode tnStandortDefinitionen   = new TreeNode("Standort Definitionen");
            TreeNode tnMasken = new TreeNode("Masken");
            TreeNode tnIntern = new TreeNode("Intern");
            // The node order given here (location definitions, masks, internal) is the order shown
            // under the branch.
            TreeNode tnCustomizing = new TreeNode("Customizing", new []{ tnStandortDefinitionen, tnMasken,tnIntern});
            tnCustomizing.Name = "tnCustomizing";
            // The branch title is bold 10 pt, like a section heading; its children below get the
            // regular 10 pt font.
            tnCustomizing.NodeFont = new Font("Microsoft Sans Serif", 10, FontStyle.Bold,GraphicsUnit.Point,((byte)(0)));
            // The title from the language resources replaces the "Customizing" text passed to the
            // constructor.
            tnCustomizing.Text =  GlobalData.ResourceManager.GetString("Autogen575",GlobalData.CultureInfo);
            tnStandortDefinitionen.NodeFont = new Font("Microsoft Sans Serif", 10);
            tnMasken.NodeFont = new Font("Microsoft Sans Serif", 10);
            tnIntern.NodeFont = new Font("Microsoft Sans Serif", 10);

            // Each Name set here is the key the selection switch matches, so it has to equal the
            // case labels there.
            tnStandortDefinitionen.Name = "tnStandortDefinitionen";
            // This replaces the constructor text "Standort Definitionen" with the single-word
            // form.
            tnStandortDefinitionen.Text = "Standortdefinitionen";
            tnStandortDefinitionen.ImageIndex = 8;
            tnStandortDefinitionen.SelectedImageIndex = 8;

            tnMasken.Name = "tnMasken";
            tnMasken.Text = "Masken";
            tnMasken.ImageIndex = 10;
            tnMasken.SelectedImageIndex = 10;

            tnIntern.Name = "tnIntern";
            tnIntern.Text = "Intern";
            // Image 19 is the lock icon, which marks the internal functions.
            tnIntern.ImageIndex = 19;
            tnIntern.SelectedImageIndex = 19;


            // The branch is appended after the designer nodes, so it appears last among the fixed
            // top-level nodes.
            this.tvVerwaltung.Nodes.Add(tnCustomizing);
            // The lookup by key works because Name was set on the branch before it was added.
            this.tvVerwaltung.Nodes["tnCustomizing"].ImageIndex = 18;
            this.tvVerwaltung.Nodes["tnCustomizing"].SelectedImageIndex = 18;

           

            // ModifierKeys is read once, while the window is being built. Only Ctrl on its own
            // counts, so Ctrl+Shift or no key held removes the internal node until the window is
            // opened again.
            if (!(System.Windows.Forms.Control.ModifierKeys == Keys.Control)) // Intern nur anzeigen, wenn STRG gedrückt ist
            {
                // Removing the child also removes it from the tree, because its parent branch was
                // already added.
                tnIntern.Remove();
            }
            
            //Plugins Laden
            foreach (Types.AvailablePlugin myPlugin in GlobalData.Plugins.AvailablePlugins)
            {
                // A plugin is considered only if the user has the open right on the plugin's own
                // CodeKey; its areas are then checked one by one with function rights.
                if (GlobalData.UserRights.hasObjectRight("Plugin", "open", myPlugin.Instance.CodeKey))
                {
                    // Plugins without an administration XML get no node at all.
                    XmlDocument plXML = myPlugin.Instance.verwaltungXML;
                    if (plXML != null)
                    {
                        // For an Assembly, ToString gives its full display name. Each area node
                        // stores this string in Tag, and showPluginVerwaltungsControl compares it
                        // with the FullName of the loaded assemblies.
                        string strAssemblyName = myPlugin.Instance.GetType().Assembly.ToString();
                        TreeNode tnPlugin = new TreeNode(myPlugin.Instance.PluginName);
                        // The plugin root node is named after the plugin and has no Tag, so
                        // selecting it shows the blank panel.
                        tnPlugin.Name = myPlugin.Instance.PluginName;
                        tnPlugin.ImageIndex = 9;
                        tnPlugin.SelectedImageIndex = 9;
                        // The root node is added before its areas are read, so a plugin whose
                        // areas are all denied still shows an empty node.
                        this.tvVerwaltung.Nodes["tnPlugins"].Nodes.Add(tnPlugin);
                        tnPlugin.NodeFont = new Font("Microsoft Sans Serif", 10, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

                        // DocumentElement is null for a document without a root element; such a
                        // plugin keeps only its empty root node.
                        XmlElement root = plXML.DocumentElement;
                        if (root != null)
                        {
                            // Each child of the root element describes one top-level area with a
                            // "name" attribute (shown text) and a "control" attribute (full type
                            // name of the editor).
                            foreach (XmlNode xParentNode in root.ChildNodes)
                            {
                                // An exception while reading one entry drops that entry and
                                // whatever of its subtree was not yet built, then the loop goes on
                                // with the next entry. Examples are a missing attribute, which
                                // gives a null reference, or a database error while registering
                                // the right.
                                try
                                {
                                    string strKnotenName = xParentNode.Attributes["name"].InnerText;
                                    string strKnotenControl = xParentNode.Attributes["control"].InnerText;
                                    // These two editor types are dropped while the fault feature
                                    // is inactive. Setting the name to null makes the next check
                                    // skip the entry, along with its children.
                                    if (strKnotenControl == "TalviTec.Verwaltung.vBerichtsstatus" && !ZenraVo.BLL.Global.IsStoerungAktiv)
                                    {
                                        strKnotenControl = null;
                                    }
                                    if (strKnotenControl == "TalviTec.Verwaltung.vDringlichkeiten" && !ZenraVo.BLL.Global.IsStoerungAktiv)
                                    {
                                        strKnotenControl = null;
                                    }
                                    if (strKnotenControl != null)
                                    {
                                        TreeNode tnKonten = new TreeNode(strKnotenName);
                                        // The node Name holds the editor's full type name; the
                                        // selection switch finds no case for it and uses the
                                        // default branch with Name and Tag.
                                        tnKonten.Name = strKnotenControl;
                                        tnKonten.NodeFont = new Font("Microsoft Sans Serif", 10, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                                        tnKonten.Tag = strAssemblyName;
                                        // The right is registered before the check below. A key
                                        // seen for the first time is therefore granted and
                                        // reloaded before hasObjectRight reads it.
                                        this.SavePluginControlAsFunctionRight(myPlugin.Instance.PluginName, strKnotenName, strKnotenControl);
                                        // Same key rule as in SavePluginControlAsFunctionRight:
                                        // first and last dot part, so "A.B.C" gives "A.C". Two
                                        // editors that differ only in their middle parts share one
                                        // right.
                                        string[] arrTemp = strKnotenControl.Split(new Char[] { '.' });
                                        string strKontenKey = arrTemp[0] + "." + arrTemp[arrTemp.Length - 1];
                                        if (GlobalData.UserRights.hasObjectRight("Function", "open", strKontenKey))
                                        {
                                            // Without the right the area node is simply not
                                            // attached, and the user never sees it.
                                            tnPlugin.Nodes.Add(tnKonten);
                                        }
                                        // The children are walked whether or not the area node was
                                        // attached, so their rights are registered in either case.
                                        // Under a node that was not attached they never reach the
                                        // visible tree.
                                        LoadPluginNodes(myPlugin.Instance.PluginName, strAssemblyName, xParentNode, tnKonten);
                                    }
                                }
                                catch (Exception)
                                {
								}
                            }
                        }
                    }
                }
            }

            // The blank panel is created after all nodes exist, so a selection event during
            // construction would find it null.
            pnlLeerPanel = new Panel();
            pnlLeerPanel.Dock = DockStyle.Fill;
            this.pnlPlatzhalter.Controls.Add(pnlLeerPanel);

            // Only the general branch is expanded; the customizing and plugin branches start
            // collapsed.
            this.tvVerwaltung.Nodes["tnAllgemein"].ExpandAll();
            // Field formatting runs on the finished tree and controls, before the rights pruning
            // below.
            GlobalData.Feldformat.Format(this);

            // Pruning runs after every node exists, including plugin and customizing nodes, so a
            // deny key can remove any of them.
            doBuildNodes();
            // The language switch runs last, so node texts set above may still be replaced by
            // translated ones.
            clsSprache.changeLanguage(this);
		}

        /// <summary>
        /// Turns the children of an XML entry into child tree nodes, depth first, with the same
        /// attributes and key rule as the top-level loop. Unlike there, a child's own children are
        /// walked only when the child passed the rights check.
        /// </summary>
        private void LoadPluginNodes(string strPluginName,string strPluginAssemblyName,XmlNode xParentNode, TreeNode tnParent)
        {
            // ChildNodes also holds comments and text nodes; their Attributes is null, which
            // throws. No catch exists in this method, so the exception goes up to the
            // constructor's catch and the remaining siblings of that top-level entry are skipped.
            foreach (XmlNode xNode in xParentNode.ChildNodes)
            {
                string strKnotenName = xNode.Attributes["name"].InnerText;
                string strKnotenControl = xNode.Attributes["control"].InnerText;
                TreeNode tnKonten = new TreeNode(strKnotenName);
                this.SavePluginControlAsFunctionRight(strPluginName, strKnotenName, strKnotenControl);
                // Nested areas are bold by default; an entry shown as "Masken" is the only one set
                // back to regular.
                tnKonten.NodeFont = new Font("Microsoft Sans Serif", 10, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                if (strKnotenName.Equals("Masken"))
                {
                    tnKonten.NodeFont = new Font("Microsoft Sans Serif", 10, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                }
                tnKonten.Name = strKnotenControl;
                // Tag carries the plugin's assembly name down every level, so a nested node opens
                // an editor from the same assembly.
                tnKonten.Tag = strPluginAssemblyName;
                string[] arrTemp = strKnotenControl.Split(new Char[] { '.' });
                string strKontenKey = arrTemp[0] + "." + arrTemp[arrTemp.Length - 1];
                if (GlobalData.UserRights.hasObjectRight("Function", "open", strKontenKey))
                {
                    tnParent.Nodes.Add(tnKonten);
                    // The recursion goes down only through attached nodes, so a denied node hides
                    // its whole subtree.
                    LoadPluginNodes(strPluginName, strPluginAssemblyName, xNode, tnKonten);
                }
            }
        }
        /// <summary>
        /// Registers a plugin area as a function right the first time it is seen. The key is the
        /// first and last dot-separated part of the control type name, so
        /// "TalviTec.Verwaltung.vBerichtsstatus" gives
        /// "TalviTec.vBerichtsstatus". A name without a dot gives "X.X". The key
        /// must stay identical to the one built at 333 and 377, or the rights check there looks for
        /// a different key than the one registered here.
        /// </summary>
        private void SavePluginControlAsFunctionRight(string strPlugin,string strKnotenName,string strKnotenControl)
        {
            // Same key rule as the callers, computed again here. With no dot in the name, the
            // array has one element and the key becomes "X.X".
            string[] arrTemp = strKnotenControl.Split(new Char[] { '.' });
            string strKontenKey = arrTemp[0] + "." + arrTemp[arrTemp.Length - 1];

            // Counts the existing function rows with this key; only a count below one leads to the
            // inserts.
            ZenraVo.DAL.DataAccessParameterCollection dacParams = new ZenraVo.DAL.DataAccessParameterCollection();
            string strSQL = "SELECT COUNT (*) FROM TBL_Funktionalitaeten WHERE CodeKey = @CodeKey";
            dacParams.Add("CodeKey", strKontenKey, SqlDbType.VarChar);
            string strRetVal = GlobalData.DB.DAL.getScalar(strSQL, dacParams);
            // DoEvents processes pending window messages between the database call and the
            // evaluation, during construction of the window.
            Application.DoEvents();

            // A null or empty scalar leaves the key unregistered, and the rights check afterwards
            // sees whatever was stored before.
            if (strRetVal != null && strRetVal != "")
            {
                // A non-numeric result makes Convert.ToInt32 throw a FormatException; every call
                // comes from the constructor's try block, which then skips that entry.
                int tRetVal = Convert.ToInt32(strRetVal);
                if (tRetVal < 1)
                {
                    // The name and description texts are built from the plugin name and the area
                    // text, for example plugin "P" and area "Berichte" give "Allgemein -
                    // Verwaltung - Plugin P - Bereich Berichte anzeigen".
                    string strDescription = "Allgemein - Verwaltung - Plugin " + strPlugin + " - Bereich " + strKnotenName + " anzeigen";
                    string strKontenText = "Mitglieder der Gruppe dürfen die Verwaltung im Bereich " + strKnotenName + " benutzen.";
                    dacParams = new ZenraVo.DAL.DataAccessParameterCollection();
                    // The insert order matters: the function row first, then the permission row
                    // for type 'Function' and right 'open', then the group link. The last insert
                    // finds the permission ID through a subselect, which only succeeds after the
                    // second insert.
                    strSQL = "INSERT INTO TBL_Funktionalitaeten (CodeKey, Name, Beschreibung) VALUES (@CodeKey,@Name,@Beschreibung)";
                    dacParams.Add("CodeKey", strKontenKey, SqlDbType.VarChar);
                    dacParams.Add("Name", strDescription, SqlDbType.VarChar);
                    dacParams.Add("Beschreibung", strKontenText, SqlDbType.VarChar);
                    GlobalData.DB.DAL.getScalar(strSQL, dacParams);
                    // The rights type and right IDs are looked up by CodeKey in the same
                    // statement, and ObjektID stores the text key.
                    strSQL = "Insert into TBL_BERECHTIGUNGEN (RechteTypID,RechteID,ObjektID) VALUES ((SELECT ID FROM TBL_RECHTETYPEN WHERE CodeKey = 'Function'), (SELECT ID FROM TBL_RECHTE WHERE CodeKey = 'open'), @ObjektID)";
                    dacParams.Add("ObjektID", strKontenKey, SqlDbType.VarChar);
                    GlobalData.DB.DAL.getScalar(strSQL, dacParams);
                    // Links the new permission to the group named 'Administratoren', so members of
                    // that group get the area without any manual grant.
                    strSQL = "Insert into TBL_GRUPPEN_BERECHTIGUNGEN (GruppenID,BerechtigungsID) VALUES ((SELECT ID FROM TBL_GRUPPEN WHERE Name = 'Administratoren'), (SELECT ID FROM TBL_BERECHTIGUNGEN WHERE RechteTypID = (SELECT ID FROM TBL_RECHTETYPEN WHERE CodeKey = 'Function') and RechteID = (SELECT ID FROM TBL_RECHTE WHERE CodeKey = 'open') and ObjektID = @ObjektID))";
                    dacParams.Add("ObjektID", strKontenKey, SqlDbType.VarChar);
                    GlobalData.DB.DAL.getScalar(strSQL, dacParams);
                    // the grant counts at once: the rights check of this opening reads it
                    GlobalData.UserRights.refreshRights();
                }
            }
        }
		/// <summary>
		/// Anzeige der Ansichten je nach Selektion im Tree
		/// </summary>
		private void tvVerwaltung_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Reads SelectedNode rather than e.Node; both name the node that was just selected.
			TreeNode tn = this.tvVerwaltung.SelectedNode;
			if (tn != null)
			{
				// Dispatch by node Name. Fixed names open built-in editors; any other name falls
				// to the default branch, which handles plugin areas.
				switch (tn.Name)
				{
					case "tnEinstellungen":
						showEinstellungen();
						break;
					case "tnBenutzer":
						showBenutzer();
						break;
					case "tnGruppen":
						showGruppen();
						break;
					case "tnBerechtigungen":
						showBerechtigungen();
						break;
					case "tnAbteilungen":
						showAbteilungen();
                              break;
					case "tnKostenstellen":
						// Cost centres and their reasons share one editor instance; the status
						// passed in decides which view SetControl shows.
						showKostenstellen(KostenstellenVerwaltung.Status.Kostenstellen);
						break;
					case "tnKostellenGruende":
						showKostenstellen(KostenstellenVerwaltung.Status.Gruende);
						break;
					case "tnWarengruppen":
						// The five product group nodes all open the same editor and differ only in
						// the status passed.
						showWarengruppen(WarengruppenVerwaltung.Status.Warengruppen);
						break;
					case "tnWarengruppenFelder":
						showWarengruppen(WarengruppenVerwaltung.Status.Masken);
						break;
					case "tnWarengruppenAttribute":
						showWarengruppen(WarengruppenVerwaltung.Status.Attribute);
						break;
					case "tnWGDynListen":
						showWarengruppen(WarengruppenVerwaltung.Status.Dynlisten);
						break;
                    case "tnWGPersonalgruppen":
                        showWarengruppen(WarengruppenVerwaltung.Status.Personalgruppen);
						break;
                    case "tnStandorte":
						// Locations and location attributes likewise share one editor, switched by
						// status.
						showStandorte(Standorte.StandortVerwaltung.Status.Standorte);
						break;
					case "tnStandorteAttribute":
						showStandorte(Standorte.StandortVerwaltung.Status.Attribute);
						break;
					case "tnStandortDefinitionen":
						showStandortDefinitionen();
						break;
					case "tnMasken":
						showMasken();
						break;
					case "tnDynListen":
						showDynListen();
						break;
					case "tnNutzungsarten":
						showNutzungsarten(Nutzungsarten.Nutzungsart_Verwaltung.Status.Nutzungsarten);
						break;
					case "tnNutzungsartenMasken":
						showNutzungsarten(Nutzungsarten.Nutzungsart_Verwaltung.Status.Masken);
						break;
					case "tnDokumentarten":
						showDokumentarten();
						break;
					case "tnKontakte":
						showKontakte();
						break;
					case "tnKontaktfeld":
						showKontaktfelder();
						break;
					case "tnKostenarten":
						showKostenarten();
						break;
					case "tnMengeneinheiten":
						showMengeneinheiten();
						break;

					case "tnBrandschau":
						showBrandschau();
						break;

					#region App Noteselected

					// App devices and app product groups each have their own lazily created
					// editor.
					case "tnAppGeraete":
						this.showAppGeraete();
						break;

					case "tnAppWarengruppen":
						this.showAppWG();
						break;

					#endregion

					// Each selection of this node shows the password dialog again, even when the
					// editor already exists.
					case "tnIntern":
						showIntern();
						break;
					
					default:
						// Plugin area nodes carry the assembly name in Tag and the type name in
						// Name. Nodes without a Tag, such as the top-level nodes or a plugin's
						// root node, show the blank panel instead.
						if (tn.Tag != null && tn.Name != null)
						{
                            this.showPluginVerwaltungsControl(tn.Tag.ToString(),  tn.Name.ToString());
						}
						else
						{
							// Bringing the blank panel forward hides the editor shown before.
							this.pnlLeerPanel.BringToFront();
						}
						break;
				}
			}
		}
        /// <summary>
        /// Finds the loaded assembly whose full name equals the Tag string, then the class whose
        /// full name equals the node Name. It either reuses the cached instance or creates one
        /// through init_pluginControls. The first parameter receives the assembly name from the
        /// node's Tag.
        /// </summary>
        private void showPluginVerwaltungsControl(string strPluginName,string strControlName)
        {
            // Only assemblies already loaded into the application domain are searched; a plugin
            // assembly that is not loaded yields no match, and the current editor stays in front.
            Assembly[] arrLoadedAssemblies = AppDomain.CurrentDomain.GetAssemblies();
            foreach (Assembly aAssembly in arrLoadedAssemblies)
            {
                if (aAssembly.FullName != null)
                {
                    // Compares with the string stored from Assembly.ToString when the node was
                    // built, which is the assembly's full display name.
                    if (aAssembly.FullName.Equals(strPluginName))
                    {
                        foreach (System.Type t in aAssembly.GetTypes())
                        {
                            if (t.IsClass == true)
                            {
                                if (t.FullName.Equals(strControlName))
                                {
                                    try
                                    {
                                        // The cache is keyed by type name only, so the instance is
                                        // reused for every node that names the same type.
                                        if (this.dPluginControls.ContainsKey(strControlName))
                                        {
                                            Control ctlShow = this.dPluginControls[strControlName];
                                            if (ctlShow is IPluginVerwaltung)
                                            {
                                                IPluginVerwaltung ipluginverw = (IPluginVerwaltung) ctlShow;
                                                // A cached editor that implements IPluginVerwaltung
                                                // is told each time which node was selected, so one
                                                // instance can serve several nodes.
                                                ipluginverw.NodeSelected(this.tvVerwaltung.SelectedNode);
                                            }
                                            ctlShow.BringToFront();
                                            // Leaves the loop over this assembly's types; the loop
                                            // over the remaining assemblies still runs.
                                            break;
                                        }
                                        else
                                        {
                                            // init_pluginControls always returns true when it does
                                            // not throw, so this break follows every successful
                                            // creation.
                                            if (init_pluginControls(t,strControlName))
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    catch (Exception eCreate)
                                    {
                                        // Failures while creating or showing the plugin editor,
                                        // such as a type that is not a Control or has no public
                                        // parameterless constructor, are reported through the
                                        // GarbeRa handler as a notification with the exception
                                        // message appended.
                                        GarbeRa.GarbeRa eVorgang = new GarbeRa.GarbeRa(GlobalData.ResourceManager.GetString("Autogen578", GlobalData.CultureInfo) + eCreate.Message,GarbeRa.GarbeRaLevel.Notification, eCreate);
                                        if (strPluginName != null)
                                            eVorgang.Data.Add("strPluginName", strPluginName);
                                        new GarbeRa.GarbeRaHandler().Handle(eVorgang);
                                    }
                                }
                            }
                        }
                    }
                }
                        
            }
        }
        /// <summary>
        /// Creates the plugin editor by reflection and hands it shared host objects through
        /// optional members, looked up by name. It then informs it of the selected node, caches it,
        /// and docks it into the placeholder panel in front of the others.
        /// </summary>
        private bool init_pluginControls(System.Type t,string strControlName)
        {
            
            // CreateInstance needs a public parameterless constructor; otherwise it throws and the
            // caller's catch reports it.
            Object pluginInstanz = System.Activator.CreateInstance(t);
            // GetMember with no binding flags finds public members only. A member that is absent
            // is skipped, so a plugin takes only the host objects it declares.
            MemberInfo[] mi = t.GetMember("setDAL");
            if (mi != null && mi.Length > 0)
            {
                Object[] oDAL = new Object[] { GlobalData.DB.DAL };
                // InvokeMember with InvokeMethod calls the method with the data access layer as
                // its single argument.
                Object x = t.InvokeMember("setDAL", System.Reflection.BindingFlags.InvokeMethod, null, pluginInstanz, oDAL);
            }
            // "set_Warengruppen" is the setter method of a property named Warengruppen, so calling
            // it sets that property to the global product group data.
            MemberInfo[] misWGGetter = t.GetMember("set_Warengruppen");
            if (misWGGetter != null && misWGGetter.Length > 0)
            {
                Object[] oywg = new Object[] { GlobalData.Warengruppen };
                Object ywg = t.InvokeMember("set_Warengruppen", System.Reflection.BindingFlags.InvokeMethod, null, pluginInstanz, oywg);
            }
            // The rights object is handed over the same way, through the setter of a RechteObjekt
            // property.
            MemberInfo[] misRights = t.GetMember("set_RechteObjekt");
            if (misRights != null && misRights.Length > 0)
            {
                Object[] oRights = new Object[] { GlobalData.UserRights };
                Object oIstNeuErlaubt = t.InvokeMember("set_RechteObjekt", System.Reflection.BindingFlags.InvokeMethod, null, pluginInstanz, oRights);
            }
            // The plugin host object is handed over through the setter of a HOST property.
            MemberInfo[] mMainForm = t.GetMember("set_HOST");
            if (mMainForm != null && mMainForm.Length > 0)
            {
                Object[] oMainForm = new Object[] { GlobalData.Plugins };
                Object oMainform = t.InvokeMember("set_HOST", System.Reflection.BindingFlags.InvokeMethod, null, pluginInstanz, oMainForm);
            }
            // The cast throws InvalidCastException for a type that is not a Control; nothing is
            // cached then, so the next selection tries again.
            Control ctlShow = (Control)pluginInstanz;
            if (ctlShow is IPluginVerwaltung)
            {
                IPluginVerwaltung ipluginverw = (IPluginVerwaltung)ctlShow;
                // NodeSelected is called before the instance is cached. If it throws, the instance
                // is not stored and the next selection creates a fresh one.
                ipluginverw.NodeSelected(this.tvVerwaltung.SelectedNode);
            }
            // Stored under the type name that showPluginVerwaltungsControl checks first, so later
            // selections reuse this instance.
            this.dPluginControls.Add(strControlName, ctlShow);
            ctlShow.Dock = DockStyle.Fill;
            // All editors live side by side in the one placeholder panel; which one shows depends
            // only on which was last brought to the front.
            this.pnlPlatzhalter.Controls.Add(ctlShow);
            ctlShow.BringToFront();
            return true;
        }
        /// <summary>
        /// Abteilungen anzeigen
        /// </summary>
        private void showAbteilungen()
        {
            //Wenn noch nicht initialisiert, dann intialisieren
            if (ctrlAbteilungen == null)
            {
                // This editor receives the global department data and is configured once through
                // setControl at creation, not on each selection.
                ctrlAbteilungen = new AbteilungsVerwaltung(GlobalData.Abteilungen);
                                
                ctrlAbteilungen.setControl();
                this.pnlPlatzhalter.Controls.Add(ctrlAbteilungen);
                ctrlAbteilungen.Dock = DockStyle.Fill;
            }

            ctrlAbteilungen.BringToFront();
        }

		/// <summary>
		/// Benutzer anzeigen
		/// </summary>
		private void showBenutzer()
		{
			//Wenn noch nicht initialisiert, dann intialisieren
			if (ctrlBenutzer == null)
			{                
                // The user editor is created once and loaded by filterBenutzer with an empty
                // string; later selections only bring it to the front.
                this.ctrlBenutzer = new BenutzerVerwaltung();
				this.ctrlBenutzer.filterBenutzer("");
				this.pnlPlatzhalter.Controls.Add(ctrlBenutzer);
				this.ctrlBenutzer.Dock = DockStyle.Fill;
			}

			this.ctrlBenutzer.BringToFront();
		}

		/// <summary>
		/// Einstellungen anzeigen
		/// </summary>
		private void showEinstellungen()
		{
			//Wenn noch nicht initialisiert, dann intialisieren
			if (this.ctrlEinstellungen == null)
			{
				this.ctrlEinstellungen = new AllgemeineEinstellungen();
				this.pnlPlatzhalter.Controls.Add(this.ctrlEinstellungen);
				this.ctrlEinstellungen.Dock = DockStyle.Fill;
			}

			this.ctrlEinstellungen.BringToFront();
		}

		/// <summary>
		/// Kostenstellen anzeigen
		/// </summary>
		private void showKostenstellen(KostenstellenVerwaltung.Status pStatus)
		{
			//Wenn noch nicht initialisiert, dann intialisieren
			if (this.ctrlKostenstellen == null)
			{
				// The editor is created and loaded with an empty filter only once, while
				// SetControl runs on every selection to switch between the cost-centre and reason
				// views.
				this.ctrlKostenstellen = new KostenstellenVerwaltung();
				this.ctrlKostenstellen.filterKostenstelle("");
				this.pnlPlatzhalter.Controls.Add(this.ctrlKostenstellen);
				this.ctrlKostenstellen.Dock = DockStyle.Fill;
			}
			// Called after the creation branch, so the status also applies on the very first
			// selection.
			this.ctrlKostenstellen.SetControl(pStatus);
			this.ctrlKostenstellen.BringToFront();
		}

		/// <summary>
		/// Berechtigungen anzeigen
		/// </summary>
		private void showBerechtigungen()
		{
			//Wenn noch nicht initialisiert, dann intialisieren
			if (this.ctrlBerechtigungen == null)
			{
				// The handler is attached before bindData, so changes reported during binding
				// already reach this window.
				this.ctrlBerechtigungen = new BerechtigungenVerwaltung();
				this.ctrlBerechtigungen.RightsChanged += new BerechtigungenVerwaltung.RightsChangedDelegate(ctrlBerechtigungen_RightsChanged);
				this.ctrlBerechtigungen.bindData();
				this.pnlPlatzhalter.Controls.Add(this.ctrlBerechtigungen);
				this.ctrlBerechtigungen.Dock = DockStyle.Fill;
			}
			this.ctrlBerechtigungen.BringToFront();
		}

		/// <summary>
		/// Gruppen anzeigen
		/// </summary>
		private void showGruppen()
		{
			//Wenn noch nicht initialisiert, dann intialisieren
			if (this.ctrlGruppen == null)
			{
				// The group editor receives this window as its owner, and its change event keeps
				// the user and permission editors in step.
				this.ctrlGruppen = new GruppenVerwaltung(this);
				this.ctrlGruppen.GruppenChanged += new GruppenVerwaltung.GruppenChange(ctrlGruppen_GruppenChanged);
				this.ctrlGruppen.filterGruppe("");
				this.pnlPlatzhalter.Controls.Add(this.ctrlGruppen);
				this.ctrlGruppen.Dock = DockStyle.Fill;
			}
			this.ctrlGruppen.BringToFront();
		}

		/// <summary>
		/// Warengruppen anzeigen
		/// </summary>
		private void showWarengruppen(WarengruppenVerwaltung.Status pStatus)
		{
			//Wenn noch nicht initialisiert, dann intialisieren
			if (this.ctrlWarengruppen == null)
			{
                // Built on the global product group data; SetControl below switches the view on
                // each selection.
                this.ctrlWarengruppen = new WarengruppenVerwaltung(GlobalData.Warengruppen);

				this.pnlPlatzhalter.Controls.Add(this.ctrlWarengruppen);
				this.ctrlWarengruppen.Dock = DockStyle.Fill;
			}
			this.ctrlWarengruppen.SetControl(pStatus);
			this.ctrlWarengruppen.BringToFront();
		}

		/// <summary>
		/// Standorte anzeigen
		/// </summary>
		private void showStandorte(StandortVerwaltung.Status pStatus)
		{
			//Wenn noch nicht initialisiert, dann intialisieren
			if (this.ctrlStandorte == null)
			{
				// Same lazy pattern: one instance, with the view chosen by status on every
				// selection.
				this.ctrlStandorte = new StandortVerwaltung();
				this.pnlPlatzhalter.Controls.Add(this.ctrlStandorte);
				this.ctrlStandorte.Dock = DockStyle.Fill;
			}
			this.ctrlStandorte.SetControl(pStatus);
			this.ctrlStandorte.BringToFront();
		}

		/// <summary>
		/// Standorte Definitionen anzeigen
		/// </summary>
		private void showStandortDefinitionen()
		{
			//Wenn noch nicht initialisiert, dann intialisieren
			if (this.ctrlStandortDefinitionen == null)
			{
				// Location definitions have no status; the instance is just created once and
				// brought forward.
				this.ctrlStandortDefinitionen = new StandortDefinitionenVerwaltung();
				this.pnlPlatzhalter.Controls.Add(this.ctrlStandortDefinitionen);
				this.ctrlStandortDefinitionen.Dock = DockStyle.Fill;
			}
			this.ctrlStandortDefinitionen.BringToFront();
		}
		/// <summary>
		/// Masken anzeigen
		/// </summary>
		private void showMasken()
		{
			//Wenn noch nicht initialisiert, dann intialisieren
			if (this.ctrlMasken == null)
			{
				// Masks editor, created on first selection and only brought forward afterwards.
				this.ctrlMasken = new MaskenVerwaltung();
				this.pnlPlatzhalter.Controls.Add(this.ctrlMasken);
				this.ctrlMasken.Dock = DockStyle.Fill;
			}
			this.ctrlMasken.BringToFront();
		}
		/// <summary>
		/// DynListen anzeigen
		/// </summary>
		private void showDynListen()
		{
			//Wenn noch nicht initialisiert, dann intialisieren
			if (this.ctrlDynListen == null)
			{
				// The dynamic list editor is reached only through a node named "tnDynListen".
				this.ctrlDynListen = new DynListenVerwaltung();
				this.pnlPlatzhalter.Controls.Add(this.ctrlDynListen);
				this.ctrlDynListen.Dock = DockStyle.Fill;
			}
			this.ctrlDynListen.BringToFront();
		}
		/// <summary>
		/// Nutzungsarten anzeigen
		/// </summary>
		public void showNutzungsarten(Nutzungsarten.Nutzungsart_Verwaltung.Status Status)
		{
			//Wenn noch nicht initialisiert, dann intialisieren
			if (this.ctrlNutzungsverwaltung == null)
			{
				// Here Dock is set before the control is added to the panel; the order does not
				// change the result.
				this.ctrlNutzungsverwaltung = new Nutzungsarten.Nutzungsart_Verwaltung();
				this.ctrlNutzungsverwaltung.Dock = DockStyle.Fill;
				this.pnlPlatzhalter.Controls.Add(ctrlNutzungsverwaltung);
			}
			this.ctrlNutzungsverwaltung.SetControl(Status);
			this.ctrlNutzungsverwaltung.BringToFront();
		}

		public void showDokumentarten()
		{
			//Wenn noch nicht initialisiert, dann intialisieren
			if (this.ctrlDokumentarten == null)
			{
				// SetControl runs on every selection, after the first creation as well.
				this.ctrlDokumentarten = new Dokumentarten.Dokumentart_Verwaltung();
				this.ctrlDokumentarten.Dock = DockStyle.Fill;
				this.pnlPlatzhalter.Controls.Add(this.ctrlDokumentarten);
			}
			this.ctrlDokumentarten.SetControl();
			this.ctrlDokumentarten.BringToFront();
		}

		public void showKontakte()
		{
			//Wenn noch nicht initialisiert, dann intialisieren
			if (this.ctrlKontakte == null)
			{
				// The contacts editor has no SetControl call; it keeps its state between
				// selections.
				this.ctrlKontakte = new Kontakte.KontakteBearbeiten();
				this.ctrlKontakte.Dock = DockStyle.Fill;
				this.pnlPlatzhalter.Controls.Add(this.ctrlKontakte);
			}
			this.ctrlKontakte.BringToFront();
		}

		public void showKontaktfelder()
		{
			//Wenn noch nicht initialisiert, dann intialisieren
			if (this.ctrlKontaktfeld == null)
			{
				// Contact fields call SetControl on each selection, like document types.
				this.ctrlKontaktfeld = new Kontakte.Kontaktfeld_Verwaltung();
				this.ctrlKontaktfeld.Dock = DockStyle.Fill;
				this.pnlPlatzhalter.Controls.Add(this.ctrlKontaktfeld);
			}
			this.ctrlKontaktfeld.SetControl();
			this.ctrlKontaktfeld.BringToFront();
		}

		public void showKostenarten()
		{
			//Wenn noch nicht initialisiert, dann intialisieren
			if (this.ctrlKostenarten == null)
			{
				// Cost types follow the same pattern, with SetControl on every selection.
				this.ctrlKostenarten = new KostenartenVerwalten();
				this.ctrlKostenarten.Dock = DockStyle.Fill;
				this.pnlPlatzhalter.Controls.Add(this.ctrlKostenarten);
			}
			this.ctrlKostenarten.SetControl();
			this.ctrlKostenarten.BringToFront();
		}

		public void showMengeneinheiten()
		{
			//Wenn noch nicht initialisiert, dann intialisieren
			if (this.ctrlMengeneinheiten == null)
			{
				// The units editor is created once and only brought forward afterwards.
				this.ctrlMengeneinheiten = new MengeneinheitenVerwaltung();
				this.ctrlMengeneinheiten.Dock = DockStyle.Fill;
				this.pnlPlatzhalter.Controls.Add(this.ctrlMengeneinheiten);
			}
			this.ctrlMengeneinheiten.BringToFront();
		}

		public void showBrandschau()
		{
			//Wenn noch nicht initialisiert, dann intialisieren
			if (this.ctrlBrandschauVerwaltung == null)
			{
				// The fire inspection editor is reached through a node named "tnBrandschau".
				this.ctrlBrandschauVerwaltung = new BrandschauVerwaltung();
				this.ctrlBrandschauVerwaltung.Dock = DockStyle.Fill;
				this.pnlPlatzhalter.Controls.Add(this.ctrlBrandschauVerwaltung);
			}
			this.ctrlBrandschauVerwaltung.BringToFront();
		}

		public void showAppGeraete()
		{
			//Wenn noch nicht initialisiert, dann intialisieren
			if (this.ctrlAppGeraete == null)
			{
				// App device editor, created lazily on first selection.
				this.ctrlAppGeraete = new AppGeraete();
				this.ctrlAppGeraete.Dock = DockStyle.Fill;
				this.pnlPlatzhalter.Controls.Add(this.ctrlAppGeraete);
			}
			this.ctrlAppGeraete.BringToFront();
		}

		public void showAppWG()
		{
			//Wenn noch nicht initialisiert, dann intialisieren
			if (this.ctrlAppWG == null)
			{
				// App product group editor, created lazily on first selection.
				this.ctrlAppWG = new AppWarengruppen();
				this.ctrlAppWG.Dock = DockStyle.Fill;
				this.pnlPlatzhalter.Controls.Add(this.ctrlAppWG);
			}
			this.ctrlAppWG.BringToFront();
		}

		public void showIntern()
		{
			// Abfrage
			InternKennwortAngeben kennworAbfrageDialog = new InternKennwortAngeben();
			// Only an OK result opens the editor; on cancel, whatever editor was in front before
			// stays visible.
			if (kennworAbfrageDialog.ShowDialog() == DialogResult.OK)
			{
				//Wenn noch nicht initialisiert, dann intialisieren
				if (this.ctrInterneFunktionen == null)
				{
					this.ctrInterneFunktionen = new ctrInterneFunktionen();
					this.ctrInterneFunktionen.Dock = DockStyle.Fill;
					this.pnlPlatzhalter.Controls.Add(this.ctrInterneFunktionen);
				}
				this.ctrInterneFunktionen.BringToFront();
			}
		}
		#endregion

		#region Eventhandling
		/// <summary>
		/// Wenn sich geänderte Rechte ergeben, dann diese Änderung ggf. hoch melden (falls hier nicht benötigt)
		/// </summary>
		public void ctrlBerechtigungen_RightsChanged(object sender, Rights_ChangedEventArgs e)
		{
			// Forwards the permissions editor's event unchanged; if nobody has subscribed, it goes
			// nowhere.
			if (this.RightsChanged != null)
				this.RightsChanged(sender, e);
		}

		/// <summary>
		/// After a group change, editors that already exist reload their group lists. Editors not
		/// yet created load current groups when first shown.
		/// </summary>
		private void ctrlGruppen_GruppenChanged(object sender, EventArgs e)
		{
			if (this.ctrlBerechtigungen != null)
			{
				this.ctrlBerechtigungen.UpdateGroups();
			}
			if (this.ctrlBenutzer != null)
			{
				this.ctrlBenutzer.updateGroups();
			}
		}

		private void schließenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The tab's context menu and the toolbar button both close the window the same way.
			this.Close();
		}

		#endregion

		#region Rechte Verwaltung
		/// <summary>
		/// Baut die Nodes auf, dabei werden gleich die Sicherheitsrechte gesetzt.
		/// </summary>
		private void doBuildNodes()
		{
			// Pruning happens only for users with the "showAdministration" right; without it every
			// node built so far stays in the tree.
			if (GlobalData.UserRights.hasObjectRight("Function", "open", "showAdministration"))
			{
				// The top-level branches are checked first. If one is removed, the later checks
				// for its children search the remaining tree and find nothing.
				checkAdminRightOnNode("tnAllgemein", "denyVerwaltungAllgemein", GlobalData.UserRights.isCodeKeyExisting("denyVerwaltungAllgemein"));
				checkAdminRightOnNode("tnPlugins", "denyVerwaltungPlugins", GlobalData.UserRights.isCodeKeyExisting("denyVerwaltungPlugins"));
				checkAdminRightOnNode("tnCustomizing", "denyVerwaltungCustomizing", GlobalData.UserRights.isCodeKeyExisting("denyVerwaltungCustomizing"));
				// Allgemein
				checkAdminRightOnNode("tnEinstellungen", "denyVerwaltungEinstellungen", GlobalData.UserRights.isCodeKeyExisting("denyVerwaltungEinstellungen"));
				checkAdminRightOnNode("tnBenutzer", "denyVerwaltungBenutzer", GlobalData.UserRights.isCodeKeyExisting("denyVerwaltungBenutzer"));
				checkAdminRightOnNode("tnGruppen", "denyVerwaltungGruppen", GlobalData.UserRights.isCodeKeyExisting("denyVerwaltungGruppen"));
				checkAdminRightOnNode("tnBerechtigungen", "denyVerwaltungBerechtigungen", GlobalData.UserRights.isCodeKeyExisting("denyVerwaltungBerechtigungen"));
				checkAdminRightOnNode("tnAbteilungen", "denyVerwaltungAbteilungen", GlobalData.UserRights.isCodeKeyExisting("denyVerwaltungAbteilungen"));
				checkAdminRightOnNode("tnKostenstellen", "denyVerwaltungKostenstellen", GlobalData.UserRights.isCodeKeyExisting("denyVerwaltungKostenstellen"));
				checkAdminRightOnNode("tnKostellenGruende", "denyVerwaltungKostellenGruende", GlobalData.UserRights.isCodeKeyExisting("denyVerwaltungKostellenGruende"));
				checkAdminRightOnNode("tnWarengruppen", "denyVerwaltungWarengruppen", GlobalData.UserRights.isCodeKeyExisting("denyVerwaltungWarengruppen"));
				checkAdminRightOnNode("tnWarengruppenFelder", "denyVerwaltungWarengruppenFelder", GlobalData.UserRights.isCodeKeyExisting("denyVerwaltungWarengruppenFelder"));
				checkAdminRightOnNode("tnWarengruppenAttribute", "denyVerwaltungWarengruppenAttribute", GlobalData.UserRights.isCodeKeyExisting("denyVerwaltungWarengruppenAttribute"));
				checkAdminRightOnNode("tnWGDynListen", "denyVerwaltungWGDynListen", GlobalData.UserRights.isCodeKeyExisting("denyVerwaltungWGDynListen"));
				checkAdminRightOnNode("tnStandorte", "denyVerwaltungStandorte", GlobalData.UserRights.isCodeKeyExisting("denyVerwaltungStandorte"));
				checkAdminRightOnNode("tnStandorteAttribute", "denyVerwaltungStandorteAttribute", GlobalData.UserRights.isCodeKeyExisting("denyVerwaltungStandorteAttribute"));
				checkAdminRightOnNode("tnDokumentarten", "denyVerwaltungDokumentarten", GlobalData.UserRights.isCodeKeyExisting("denyVerwaltungDokumentarten"));
				checkAdminRightOnNode("tnKontaktfeld", "denyVerwaltungKontaktfelder", GlobalData.UserRights.isCodeKeyExisting("denyVerwaltungKontaktfelder"));
				checkAdminRightOnNode("tnMengeneinheiten", "denyVerwaltungMengeneinheiten", GlobalData.UserRights.isCodeKeyExisting("denyVerwaltungMengeneinheiten"));
				//Customizing
				checkAdminRightOnNode("tnStandortDefinitionen", "denyVerwaltungStandortDefinitionen", GlobalData.UserRights.isCodeKeyExisting("denyVerwaltungStandortDefinitionen"));
				checkAdminRightOnNode("tnMasken", "denyVerwaltungMasken", GlobalData.UserRights.isCodeKeyExisting("denyVerwaltungMasken"));
				// When no node carries this name, the search simply finds nothing and removes
				// nothing.
				checkAdminRightOnNode("tnLayout", "denyVerwaltungLayout", GlobalData.UserRights.isCodeKeyExisting("denyVerwaltungLayout"));
				checkAdminRightOnNode("tnDynListen", "denyVerwaltungDynListen", GlobalData.UserRights.isCodeKeyExisting("denyVerwaltungDynListen"));
				//Plugins
				checkAdminRightOnNode("tnPluginObjekte", "denyVerwaltungPluginObjekte", GlobalData.UserRights.isCodeKeyExisting("denyVerwaltungPluginObjekte"));



				// The app plugin node may already be gone from the constructor; the search then
				// finds nothing.
				checkAdminRightOnNode("tnPluginApp", "denyVerwaltungPluginApp", GlobalData.UserRights.isCodeKeyExisting("denyVerwaltungPluginApp"));
			}
		}

		/// <summary>
		/// Removes the named node when its deny key is registered and the user lacks the open right
		/// on it. An unregistered key leaves the node in place. The search covers every subtree,
		/// and the top-level nodes themselves.
		/// </summary>
		private void checkAdminRightOnNode(string pNodeName, string pCodeKey, bool pIsCodeKeyExisting)
		{
			// Example: if "denyVerwaltungBenutzer" exists and the user does not hold open on it,
			// "tnBenutzer" is searched for and removed from under "tnAllgemein".
			if (!GlobalData.UserRights.hasObjectRight("Function", "open", pCodeKey) && pIsCodeKeyExisting)
			{
				foreach (TreeNode tn in this.tvVerwaltung.Nodes)
				{
					if (tn != null)
					{
						// Each top-level node is searched below first, then compared itself; this
						// finds the name at any depth.
						this.checkAdminRightOnNode(tn, pNodeName, pCodeKey, pIsCodeKeyExisting);
						if (tn.Name.Equals(pNodeName))
						{
							// Returning right after the removal means the foreach never continues
							// over the changed collection.
							this.tvVerwaltung.Nodes.Remove(tn);
							return;
						}
					}
				}
			}
		}

		/// <summary>
		/// Recursive helper: searches the children of tn depth first and removes the first child
		/// with the given name from its parent. The return leaves only this level, and the caller's
		/// loop goes on.
		/// </summary>
		private void checkAdminRightOnNode(TreeNode tn, string pNodeName, string pCodeKey, bool pIsCodeKeyExisting)
		{
			// The right is checked again at every level with the same arguments, so the result
			// never changes during one search.
			if (!GlobalData.UserRights.hasObjectRight("Function", "open", pCodeKey) && pIsCodeKeyExisting)
			{
				foreach (TreeNode tk in tn.Nodes)
				{
					if (tk != null)
					{
						this.checkAdminRightOnNode(tk, pNodeName, pCodeKey, pIsCodeKeyExisting);
						if (tk.Name.Equals(pNodeName))
						{
							// Detaching the node also removes its whole subtree from the tree.
							tn.Nodes.Remove(tk);
							return;
						}
					}
				}
			}
		}


		#endregion

		private void tsbtnClose_Click(object sender, EventArgs e)
		{
			// Same effect as the context menu entry: the window closes.
			this.Close();
		}
	}
}
