/*
 * Builds an intro tab with up to eight module tiles per page, and pager dots and arrows to move
 * between pages. The constructor fills lstModules once: licensed plugins the user may open come
 * first, then loaded extra plugins. buildModulesMenu copies the eight-entry slice for iPageIndex
 * into the tiles, storing a PluginDetails in each tile's Tag. The hover and click handlers read
 * that Tag. buildPageMenu then sets the pager images, arrow enabled states and dot visibility.
 * Every navigation handler changes iPageIndex first and then calls both builders in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;

using WeifenLuo.WinFormsUI.Docking;

using ZenraVo.LIC;
using ZenraVo.BLL;
using ZenraVo.CTR.Berichte.Configuration;
using System.Drawing;

namespace ZenraVo.Forms.Main
{
    public partial class Intro3 : DockContent
    {
        #region Eigenschaften
        /// <summary>
        /// Adding the composited extended style makes Windows paint the whole window with its
        /// children double-buffered, which cuts flicker when tile images, labels and pager dots are
        /// swapped.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;	// Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Returns the form itself as DockContent, so the close-all-others handler can reach the
        /// DockPanel that hosts this tab.
        /// </summary>
        public DockContent Form
        {
            get
            {
                return this;
            }
        }
        #endregion

        #region Variablen
        /// <summary>
        /// Holds Plugin and Types.AvailablePlugin objects mixed together. The entry at index i
        /// appears on page i / 8 in tile i % 8; for example, index 10 is page 1, tile 2, which is
        /// pbModul3.
        /// </summary>
        private List<Object> lstModules = new List<Object>();
        /// <summary>
        /// Zero-based page number; the pager dots carry the tags "0" to "4", which match this
        /// value.
        /// </summary>
        private int iPageIndex = 0;
        #endregion

        #region Konstruktor
        public Intro3()
        {
            InitializeComponent();

            // Replaces the designer's icon, logo and background with the images held in
            // GlobalData.
            this.Icon = GlobalData.AppIcon;
            pbLogo.Image = GlobalData.IntroLogo;
            pnlBackground.BackgroundImage = GlobalData.IntroBackground;

            // get the availabe plugins from licence
            List<Plugin> IntroPlugins = GlobalData.License.getPluginsNew();
            // Only the licensed plugins are sorted by name, so their tiles come in a stable order
            // ahead of the extra plugins.
            List<Plugin> PluginsSorted = (from x in IntroPlugins orderby x.Name select x).ToList();

            Assembly a = Assembly.GetExecutingAssembly();
            Version hudVersion = new Version(a.GetName().Version.ToString());

            // One try covers both loops, so an exception ends collection at that point. Modules
            // added before it stay in the list, and the message only goes to the console.
            try
            {
                // go through all license plugins
                foreach (Object obj in PluginsSorted)
                {
                    // Only the two names tested below are taken; each needs the "Plugin"/"open"
                    // right under its own name, and any other licensed plugin is skipped.
                    Plugin p = (Plugin)obj;
                    String PluginName = p.Name;
                    String PluginVersion = p.Version;

                    // check for plugins!
                    if (PluginName.Equals("HuDIvInventar"))
                    {
                        // check the user right first
                        if (GlobalData.UserRights.hasObjectRight("Plugin", "open", "HuDIvInventar"))
                        {
                            // add the plugin to the list
                            lstModules.Add(p);
                        }
                    }
                    else if (PluginName.Equals("HuDIvObjekte"))
                    {
                        // check the user right first
                        if (GlobalData.UserRights.hasObjectRight("Plugin", "open", "HuDIvObjekte"))
                        {
                            // add the plugin to the list
                            lstModules.Add(p);
                        }
                    }
                }

                // check for additional plugins
                foreach (Types.AvailablePlugin plug in GlobalData.Plugins.AvailablePlugins)
                {
                    // Extra plugins without a Form are left out, and the right is checked against
                    // the plugin's CodeKey, not its display name.
                    if (plug.Instance.Form != null)
                    {
                        if (GlobalData.UserRights.hasObjectRight("Plugin", "open", plug.Instance.CodeKey))
                        {
                            // add the plugin to the list
                            lstModules.Add(plug);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.Message);
            }

            // build the main menu after knowing the plugins
            buildModulesMenu();

            // build the page menu
            buildPageMenu();
        }
        #endregion

        #region Methoden
        /// <summary>
        /// Fills the tile at iPosition (0 to 7) with images, label text and a PluginDetails Tag,
        /// chosen by the object's exact runtime type. A Plugin with another name still gets the
        /// Tag, but with null images and an empty label. Positions outside 0 to 7 change nothing.
        /// </summary>
        private void createModuleImage(Object p, int iPosition)
        {
            Image moduleImage = null;
            Image moduleImageHover = null;
            PluginDetails pd = new PluginDetails();
            String strPluginName = "";

            // check instance first
            if (p.GetType() == typeof(Plugin))
            {
                Plugin pos = (Plugin)p;
                if (pos.Name.Equals("HuDIvInventar"))
                {
                    moduleImage = ZenraVo.BLL.Global.ModInventar;
                    moduleImageHover = ZenraVo.BLL.Global.ModInventarHover;
                    strPluginName = "Inventar";                    
                }
                if (pos.Name.Equals("HuDIvObjekte"))
                {
                    moduleImage = ZenraVo.BLL.Global.ModObjekte;
                    moduleImageHover = ZenraVo.BLL.Global.ModObjekteHover;
                    strPluginName = "Objekte";
                }

                // add the class to the pluginInfo
                pd.plugin = pos;
            }

            // GetType() equality matches only this exact type, so a subclass of it would set
            // neither images nor pd.plugin.
            if (p.GetType() == typeof(Types.AvailablePlugin))
            {
                Types.AvailablePlugin aps = (Types.AvailablePlugin)p;
                moduleImage = aps.Instance.myIntroImage;
                moduleImageHover = aps.Instance.myIntroImageHover;
                strPluginName = aps.Instance.PluginName;

                // add the class to the pluginInfo
                pd.plugin = aps;
            }

            // add the images to the classes
            pd.moduleImage = moduleImage;
            // Both images are kept in the Tag so the hover handlers can swap between them without
            // rebuilding the page.
            pd.moduleImageHover = moduleImageHover;

            // Position 0 maps to pbModul1 and 7 to pbModul8. In the designer layout, tiles 1 to 4
            // form the top row and tiles 5 to 8 the bottom row, each with a label of the same
            // number.
            if (iPosition == 0)
            {
                pbModul1.Tag = pd;
                pbModul1.Image = moduleImage;
                lblModul1.Text = strPluginName;
            }
            if (iPosition == 1)
            {
                pbModul2.Tag = pd;
                pbModul2.Image = moduleImage;
                lblModul2.Text = strPluginName;
            }
            if (iPosition == 2)
            {
                pbModul3.Tag = pd;
                pbModul3.Image = moduleImage;
                lblModul3.Text = strPluginName;
            }
            if (iPosition == 3)
            {
                pbModul4.Tag = pd;
                pbModul4.Image = moduleImage;
                lblModul4.Text = strPluginName;
            }
            if (iPosition == 4)
            {
                pbModul5.Tag = pd;
                pbModul5.Image = moduleImage;
                lblModul5.Text = strPluginName;
            }
            if (iPosition == 5)
            {
                pbModul6.Tag = pd;
                pbModul6.Image = moduleImage;
                lblModul6.Text = strPluginName;
            }
            if (iPosition == 6)
            {
                pbModul7.Tag = pd;
                pbModul7.Image = moduleImage;
                lblModul7.Text = strPluginName;
            }
            if (iPosition == 7)
            {
                pbModul8.Tag = pd;
                pbModul8.Image = moduleImage;
                lblModul8.Text = strPluginName;
            }
        }

        /// <summary>
        /// Clears all eight tiles before filling, so on a partial page the tiles past the list's
        /// end stay blank with a null Tag. The hover and click handlers test for that null Tag and
        /// ignore such tiles.
        /// </summary>
        private void buildModulesMenu()
        {
            // clear tags
            pbModul1.Tag = null;
            pbModul2.Tag = null;
            pbModul3.Tag = null;
            pbModul4.Tag = null;
            pbModul5.Tag = null;
            pbModul6.Tag = null;
            pbModul7.Tag = null;
            pbModul8.Tag = null;

            // clear images
            pbModul1.Image = null;
            pbModul2.Image = null;
            pbModul3.Image = null;
            pbModul4.Image = null;
            pbModul5.Image = null;
            pbModul6.Image = null;
            pbModul7.Image = null;
            pbModul8.Image = null;

            // clear descriptions
            lblModul1.Text = "";
            lblModul2.Text = "";
            lblModul3.Text = "";
            lblModul4.Text = "";
            lblModul5.Text = "";
            lblModul6.Text = "";
            lblModul7.Text = "";
            lblModul8.Text = "";

            int iStart = 0;

            if (iPageIndex == 0)
            {
                iStart = 0;
            }
            else 
            {
                // The zero branch gives the same value as this formula; for example, page 2 starts
                // at index 16 and reads entries 16 to 23.
                iStart = iPageIndex * 8;
            }

            int iCount = 0;
            // fill the tiles of the current page
            for (int i = iStart; i < iStart + 8; i++)
            {
                // Reading past the end of lstModules throws, and the empty catch swallows it. With
                // 11 modules on page 1, i = 8, 9 and 10 fill tiles 0 to 2, and i = 11 to 15 throw
                // and leave their tiles blank. iCount only grows for non-null entries, so filled
                // tiles stay packed from the first one.
                try
                {
                    Object pos = lstModules[i];
                    if (pos != null)
                    {
                        createModuleImage(pos, iCount);
                        iCount++;
                    }
                }
                catch { }
            }

            // set language now after creating the control images
            CTR.Sprache.clsSprache.changeLanguage(this);
        }

        /// <summary>
        /// Resets all dots to the inactive image and both arrows to their default images, enabled.
        /// It then marks the current page's dot and disables arrows by list size; only pages 0 to 4
        /// are handled.
        /// </summary>
        public void buildPageMenu()
        {
            // setting default for all
            pbPage1.Image = GlobalData.IntroPager;
            pbPage2.Image = GlobalData.IntroPager;
            pbPage3.Image = GlobalData.IntroPager;
            pbPage4.Image = GlobalData.IntroPager;
            pbPage5.Image = GlobalData.IntroPager;

            // set arrow - setting default images
            pbLeft.Image = GlobalData.IntroLeft;
            pbRight.Image = GlobalData.IntroRight;

            // enable the buttons
            pbLeft.Enabled = true;
            pbRight.Enabled = true;

            // On page 0 the left arrow stays enabled unless there are 8 or fewer modules;
            // pbLeft_Click clamps the page at 0 in that case.
            if (iPageIndex == 0)
            {
                // set image
                pbPage1.Image = GlobalData.IntroPagerActive;

                // check if needed to disable navagation buttons
                if (lstModules.Count <= 8)
                {
                    pbLeft.Enabled = false;
                    pbRight.Enabled = false;
                }
            }

            // On page n (n ≥ 1), the right arrow is disabled once the list fits within n + 1
            // pages. With 20 modules, page 1 keeps it enabled (20 > 16), while page 2 disables it
            // (20 ≤ 24).
            if (iPageIndex == 1)
            {
                // set image
                pbPage2.Image = GlobalData.IntroPagerActive;

                // check if needed to disable navagation buttons
                if (lstModules.Count <= 16)
                {
                    pbRight.Enabled = false;
                }
            }
            if (iPageIndex == 2)
            {
                // set image
                pbPage3.Image = GlobalData.IntroPagerActive;

                // check if needed to disable navagation buttons
                if (lstModules.Count <= 24)
                {
                    pbRight.Enabled = false;
                }
            }
            if (iPageIndex == 3)
            {
                // set image
                pbPage4.Image = GlobalData.IntroPagerActive;        
        
                // check if needed to disable navagation buttons
                if (lstModules.Count <= 32)
                {
                    pbRight.Enabled = false;
                }
            }
            if (iPageIndex == 4)
            {
                // set image
                pbPage5.Image = GlobalData.IntroPagerActive;

                // check if needed to disable navagation buttons
                if (lstModules.Count <= 40)
                {
                    pbRight.Enabled = false;
                }
            }

            /* hide pager if not enough maximum plugins! */
            if (lstModules.Count <= 8)
            {
                pbPage2.Visible = false;
                pbPage3.Visible = false;
                pbPage4.Visible = false;
                pbPage5.Visible = false;
            }
            else if (lstModules.Count > 8 && lstModules.Count <= 16)
            {
                pbPage3.Visible = false;
                pbPage4.Visible = false;
                pbPage5.Visible = false;
            }
            else if (lstModules.Count > 16 && lstModules.Count <= 24)
            {
                pbPage4.Visible = false;
                pbPage5.Visible = false;
            }
            else if (lstModules.Count > 24 && lstModules.Count <= 32)
            {
                pbPage5.Visible = false;
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Both close entries, the toolbar button and the tab context menu item, simply close this
        /// tab.
        /// </summary>
        private void tsbtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tsmiClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The arrow hover handlers swap between the normal and hover images from GlobalData; the
        /// default image is also reset by buildPageMenu.
        /// </summary>
        private void pbRight_MouseEnter(object sender, EventArgs e)
        {
            pbRight.Image = GlobalData.IntroRightHover;
        }

        private void pbRight_MouseLeave(object sender, EventArgs e)
        {
            pbRight.Image = GlobalData.IntroRight;
        }

        private void pbLeft_MouseEnter(object sender, EventArgs e)
        {
            pbLeft.Image = GlobalData.IntroLeftHover;
        }

        private void pbLeft_MouseLeave(object sender, EventArgs e)
        {
            pbLeft.Image = GlobalData.IntroLeft;
        }
        #endregion

        /// <summary>
        /// Centers pnlCenter against a fixed 820×410 box. The subtraction and halving are integer,
        /// so odd remainders are truncated before the double conversion. For example, 1466×929
        /// gives a left offset of 323 and a top offset of 259.
        /// </summary>
        private void pnlBackground_Resize(object sender, EventArgs e)
        {
            int iWidth = pnlBackground.Width;
            double iCenterLeft = (iWidth - 820) / 2;

            int iHeight = pnlBackground.Height;
            double iCenterTop = ((iHeight - 410) / 2);

            pnlCenter.Location = new Point(Convert.ToInt32(iCenterLeft), Convert.ToInt32(iCenterTop));
            // The side panels take the full margin width, so the arrow boxes docked to their inner
            // edges sit right beside the tile area.
            pnlLeft.Width = Convert.ToInt32(iCenterLeft);
            pnlRight.Width = Convert.ToInt32(iCenterLeft);

            // position flp fo pages
            flpPages.Left = ((iWidth - flpPages.Width) / 2);
            // Places the pager 30 pixels below the tile panel and centers it horizontally; the
            // logo is centered at the top, 5 pixels above the edge.
            flpPages.Top = pnlCenter.Top + pnlCenter.Height + 30;

            // logo
            pbLogo.Left = ((iWidth - pbLogo.Width) / 2);
            pbLogo.Top = -5;
        }

        /// <summary>
        /// Picks the label by the last character of the sender's Name; pbModul1 to pbModul8 each
        /// end in a distinct digit, so exactly one label is highlighted.
        /// </summary>
        private void pb_MouseEnter(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            if (pb.Tag != null)
            {
                PluginDetails pd = (PluginDetails)pb.Tag;
                pb.Image = pd.moduleImageHover;
                if (pb.Name.EndsWith("1"))
                {
                    lblModul1.ForeColor = GlobalData.IntroModulSchriftFarbe;
                }
                if (pb.Name.EndsWith("2"))
                {
                    lblModul2.ForeColor = GlobalData.IntroModulSchriftFarbe;
                }
                if (pb.Name.EndsWith("3"))
                {
                    lblModul3.ForeColor = GlobalData.IntroModulSchriftFarbe;
                }
                if (pb.Name.EndsWith("4"))
                {
                    lblModul4.ForeColor = GlobalData.IntroModulSchriftFarbe;
                }
                if (pb.Name.EndsWith("5"))
                {
                    lblModul5.ForeColor = GlobalData.IntroModulSchriftFarbe;
                }
                if (pb.Name.EndsWith("6"))
                {
                    lblModul6.ForeColor = GlobalData.IntroModulSchriftFarbe;
                }
                if (pb.Name.EndsWith("7"))
                {
                    lblModul7.ForeColor = GlobalData.IntroModulSchriftFarbe;
                }
                if (pb.Name.EndsWith("8"))
                {
                    lblModul8.ForeColor = GlobalData.IntroModulSchriftFarbe;
                }
            }
        }

        /// <summary>
        /// Resets every label to DimGray, the colour the designer gives them, rather than only the
        /// tile's own label.
        /// </summary>
        private void pb_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            if (pb.Tag != null)
            {
                PluginDetails pd = (PluginDetails)pb.Tag;
                pb.Image = pd.moduleImage;

                lblModul1.ForeColor = Color.DimGray;
                lblModul2.ForeColor = Color.DimGray;
                lblModul3.ForeColor = Color.DimGray;
                lblModul4.ForeColor = Color.DimGray;
                lblModul5.ForeColor = Color.DimGray;
                lblModul6.ForeColor = Color.DimGray;
                lblModul7.ForeColor = Color.DimGray;
                lblModul8.ForeColor = Color.DimGray;
            }
        }

        /// <summary>
        /// Plugin entries open one of two GlobalData content views, chosen by name. AvailablePlugin
        /// entries open content by their PluginName.
        /// </summary>
        private void pb_Click(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            if (pb.Tag != null)
            {
                PluginDetails pd = (PluginDetails)pb.Tag;
                if ( pd.plugin.GetType() == typeof(Plugin) )
                {
                    Plugin p = (Plugin)pd.plugin;
                    if (p.Name.Equals("HuDIvInventar"))
                    {
                        GlobalData.createContent_InventarOverview_S();
                    }
                    if (p.Name.Equals("HuDIvObjekte"))
                    {
                        GlobalData.createContent_ObjektOverview();
                    }
                }
                if (pd.plugin.GetType() == typeof(Types.AvailablePlugin))
                {
                    Types.AvailablePlugin ap = (Types.AvailablePlugin)pd.plugin;
                    GlobalData.createContent_Plugin(ap.Instance.PluginName);
                }
            }
        }

        /// <summary>
        /// The decremented value is clamped to 0, and tiles are rebuilt before the pager so the
        /// arrow states match the new page.
        /// </summary>
        private void pbLeft_Click(object sender, EventArgs e)
        {
            iPageIndex = iPageIndex - 1;
            if (iPageIndex < 1)
            {
                iPageIndex = 0;
            }
            buildModulesMenu();
            buildPageMenu();
        }

        /// <summary>
        /// Steps back again if the new page would start past the list's end. With 20 modules,
        /// moving from page 2 to 3 gives 24 &gt; 20, so the page stays 2. buildPageMenu also
        /// disables this arrow on the last page.
        /// </summary>
        private void pbRight_Click(object sender, EventArgs e)
        {
            iPageIndex = iPageIndex + 1;
            if ((iPageIndex * 8) > lstModules.Count)
            {
                iPageIndex = iPageIndex - 1;
            }
            buildModulesMenu();
            buildPageMenu();
        }

        /// <summary>
        /// Every dot shows the hover image while the pointer is over it, including the active one.
        /// </summary>
        private void pbPage_MouseEnter(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            pb.Image = GlobalData.IntroPagerHover;
        }

        /// <summary>
        /// Restores the inactive image, then puts back the active image if this dot's tag equals
        /// the current page.
        /// </summary>
        private void pbPage_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            pb.Image = GlobalData.IntroPager;
            if (pb.Tag != null)
            {
                int iTag = Convert.ToInt32(pb.Tag.ToString());
                if (iPageIndex == iTag)
                {
                    // set image to active
                    pb.Image = GlobalData.IntroPagerActive;
                }
            }
        }

        /// <summary>
        /// Takes the page from the dot's tag and steps back once if that page would start past the
        /// list. With 9 modules, dot tag 1 gives 8 &gt; 9 false, so page 1 shows the module at
        /// index 8.
        /// </summary>
        private void pbPage_Click(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            if (pb.Tag != null)
            {
                iPageIndex = Convert.ToInt32(pb.Tag.ToString());
                if ((iPageIndex * 8) > lstModules.Count)
                {
                    iPageIndex = iPageIndex - 1;
                }
                buildModulesMenu();
                buildPageMenu();
            }
        }

        /// <summary>
        /// Closes every document in the active pane except that pane's active content, reaching the
        /// panel through Form.
        /// </summary>
        private void alleAußerDiesemSchließenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The index only advances when the content is kept or is still at that index after
            // closing. Closing removes it from Contents, so the same index then holds the next
            // entry. The pane and the kept tab are the
            // active ones, not necessarily this form.
            for (int i = 0; i < Form.DockPanel.ActiveDocumentPane.Contents.Count; )
            {
                IDockContent content = Form.DockPanel.ActiveDocumentPane.Contents[i];
                if (content != Form.DockPanel.ActiveDocumentPane.ActiveContent)
                {
                    content.DockHandler.Close();
                    if (i < Form.DockPanel.ActiveDocumentPane.Contents.Count && Form.DockPanel.ActiveDocumentPane.Contents[i] == content)
                        i++;
                }
                else
                    i++;
            }
        }
    }
}
namespace ZenraVo.Forms.Main
{
    /// <summary>
    /// Payload stored in each tile's Tag: the normal and hover images, plus either a Plugin or a
    /// Types.AvailablePlugin, which pb_Click tells apart by exact type.
    /// </summary>
    class PluginDetails
    {
        public Image moduleImage { get; set; }
        public Image moduleImageHover { get; set; }
        public Object plugin { get; set; }
    }
}
