/*
 * Shows a picker of the plugins the current user may open and hands the chosen one back to the
 * caller through the public ctrlPlugin field. The constructor fills an image list and the list
 * view: two built-in entries, each gated by its own right, then each registered plugin that has
 * the right and an intro image. Every entry's image is stored under a base key and a "-Hover" key,
 * and the mouse-move handler swaps between the two by adding or stripping that suffix. A
 * double-click builds a PluginControl from the selected entry, sets DialogResult to OK and closes
 * the form.
 */
using System;
using System.Windows.Forms;


using ZenraVo.CTR.Sprache;

namespace ZenraVo.Forms.Main
{
    public class PluginAuswaehlen : Form
    {
        private ToolStrip toolStrip1;
        private ToolStripButton tsbtnClose;
        private ListView lvWidgets;
        private ColumnHeader columnHeader1;
        private ImageList imglst;

        private System.Collections.Generic.Dictionary<string, Control> dPluginControls = new System.Collections.Generic.Dictionary<string, Control>();
       
        /// <summary>
        /// Null until a double-click picks an entry; callers should read it only after the dialog
        /// returns DialogResult.OK.
        /// </summary>
        public PluginControl ctrlPlugin = null;

        /// <summary>
        /// Entry currently showing its hover image, kept so the next mouse move can restore its
        /// normal image.
        /// </summary>
        private ListViewItem lvLastHoverdItem = null;

        private System.ComponentModel.IContainer components = null;

        public PluginAuswaehlen()
        {
            // Runs first because loadAvailablePlugins writes into imglst and lvWidgets, which
            // exist only after InitializeComponent.
            InitializeComponent();
            loadAvailablePlugins();
            this.Icon = GlobalData.AppIcon;

            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
        }

        private void loadAvailablePlugins()
        {
            string KeyName = "";
            string strWidgetName = "";
            ListViewItem lvItem = new ListViewItem();

            // Built-in entries use their code key as item Name and leave Tag null; the
            // double-click handler relies on that null to skip attaching a plugin.
            if (GlobalData.UserRights.hasObjectRight("Plugin", "open", "HuDIvInventar"))
            {
                this.imglst.Images.Add("Inventar", ZenraVo.BLL.Global.ModInventar);
                this.imglst.Images.Add("Inventar-Hover", ZenraVo.BLL.Global.ModInventarHover);

                this.lvWidgets.LargeImageList = this.imglst;
                KeyName = "HuDIvInventar";
                strWidgetName = "Inventar";
                lvItem = new ListViewItem();
                lvItem.Name = KeyName;
                lvItem.Tag = null;
                lvItem.Text = strWidgetName;
                lvItem.ImageKey = "Inventar";
                this.lvWidgets.Items.Add(lvItem);
            }

            if (GlobalData.UserRights.hasObjectRight("Plugin", "open", "HuDIvObjekte"))
            {
                this.imglst.Images.Add("Objekte", ZenraVo.BLL.Global.ModObjekte);
                this.imglst.Images.Add("Objekte-Hover", ZenraVo.BLL.Global.ModObjekteHover);

                this.lvWidgets.LargeImageList = this.imglst;
                KeyName = "HuDIvObjekte";
                strWidgetName = "Objekte";
                lvItem = new ListViewItem();
                lvItem.Name = KeyName;
                lvItem.Tag = null;
                lvItem.Text = strWidgetName;
                lvItem.ImageKey = "Objekte";
                this.lvWidgets.Items.Add(lvItem);
            }

            foreach(Types.AvailablePlugin APlugin in GlobalData.Plugins.AvailablePlugins)
            {
                // Plugins are gated by their own CodeKey, and one without an intro image gets no
                // entry at all.
                if (GlobalData.UserRights.hasObjectRight("Plugin", "open",  APlugin.Instance.CodeKey))
                {
                    if (APlugin.Instance.myIntroImage != null && APlugin.Instance.myIntroImage != null)
                    {
                        this.imglst.Images.Add(APlugin.Instance.PluginName, APlugin.Instance.myIntroImage);
                        // With no hover image, the intro image is registered under the hover key
                        // too, so the suffix swap in lvWidgets_MouseMove always finds an image for
                        // this entry.
                        if (APlugin.Instance.myIntroImageHover != null &&
                            APlugin.Instance.myIntroImageHover != null)
                        {
                            this.imglst.Images.Add(APlugin.Instance.PluginName + "-Hover", APlugin.Instance.myIntroImageHover);
                        }
                        else
                        {
                            this.imglst.Images.Add(APlugin.Instance.PluginName + "-Hover", APlugin.Instance.myIntroImage);
                        }

                        this.lvWidgets.LargeImageList = this.imglst;

                        // The item Name becomes the plugin assembly's full display name, which
                        // ends up in PluginControl.PluginName.
                        KeyName = APlugin.Instance.GetType().Assembly.ToString();
                        strWidgetName = APlugin.Instance.PluginName;
                        lvItem = new ListViewItem();
                        lvItem.Name = KeyName;
                        lvItem.Tag = APlugin;
                        lvItem.Text = strWidgetName;
                        lvItem.ImageKey = APlugin.Instance.PluginName;
                        this.lvWidgets.Items.Add(lvItem);
                    }
                }
            }

            // -2 is the ListView setting that sizes the column to its header text, stretching the
            // last column over the remaining width.
            this.lvWidgets.Columns[0].Width = -2;
        }
       

        /// <summary>
        /// Only the first selected item counts. Example: double-clicking a plugin entry yields
        /// Bezeichnung = plugin name, PluginName = assembly name and Plugin = the AvailablePlugin,
        /// while a built-in entry leaves Plugin unset.
        /// </summary>
        private void lvWidgets_DoubleClick(object sender, EventArgs e)
        {
            if (this.lvWidgets.SelectedItems.Count > 0)
            {
                ListViewItem lvItem = this.lvWidgets.SelectedItems[0];

                PluginControl ctrl = new PluginControl();
                ctrl.Bezeichnung = lvItem.Text;
                ctrl.PluginName = lvItem.Name;
                this.ctrlPlugin = ctrl;

                if (lvItem.Tag != null)
                {
                    Types.AvailablePlugin AvailablePlugin = (Types.AvailablePlugin)lvItem.Tag;
                    ctrlPlugin.Plugin = AvailablePlugin;
                }

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void tsbtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void lvWidgets_MouseMove(object sender, MouseEventArgs e)
        {
            // GetItemAt returns null when the pointer is over empty space in the list.
            ListViewItem l = lvWidgets.GetItemAt(e.X, e.Y);

            if (l != null)
            {
                // Example: moving from Inventar to Objekte turns Inventar-Hover back into
                // Inventar, then Objekte becomes Objekte-Hover; staying on one item changes
                // nothing because its key already ends in -Hover.
                if (lvLastHoverdItem != null && lvLastHoverdItem != l && lvLastHoverdItem.ImageKey.EndsWith("-Hover"))
                {
                    lvLastHoverdItem.ImageKey = lvLastHoverdItem.ImageKey.Replace("-Hover", "");
                }
                lvLastHoverdItem = l;

                if (!l.ImageKey.EndsWith("-Hover"))
                {
                    l.ImageKey = l.ImageKey + "-Hover";
                }
            }
            else
            {
                // Leaving all items restores the last hovered one and forgets it, so no entry
                // stays highlighted.
                if (lvLastHoverdItem != null)
                {
                    if (lvLastHoverdItem.ImageKey.EndsWith("-Hover"))
                    {
                        lvLastHoverdItem.ImageKey = lvLastHoverdItem.ImageKey.Replace("-Hover", "");
                        lvLastHoverdItem = null;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PluginAuswaehlen));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnClose = new System.Windows.Forms.ToolStripButton();
            this.lvWidgets = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.imglst = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(471, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbtnClose
            // 
            this.tsbtnClose.Image = ZenraVo.Properties.Resources.GlobalDelete;
            this.tsbtnClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnClose.Name = "tsbtnClose";
            this.tsbtnClose.Size = new System.Drawing.Size(78, 22);
            this.tsbtnClose.Text = "Schließen";
            this.tsbtnClose.Click += new System.EventHandler(this.tsbtnClose_Click);
            // 
            // lvWidgets
            // 
            this.lvWidgets.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvWidgets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvWidgets.Location = new System.Drawing.Point(0, 25);
            this.lvWidgets.Name = "lvWidgets";
            this.lvWidgets.Size = new System.Drawing.Size(471, 319);
            this.lvWidgets.TabIndex = 5;
            this.lvWidgets.UseCompatibleStateImageBehavior = false;
            this.lvWidgets.DoubleClick += new System.EventHandler(this.lvWidgets_DoubleClick);
            this.lvWidgets.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lvWidgets_MouseMove);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Widgetbezeichnung";
            this.columnHeader1.Width = 370;
            // 
            // imglst
            // 
            this.imglst.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imglst.ImageSize = new System.Drawing.Size(60, 52);
            this.imglst.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // PluginAuswaehlen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 344);
            this.Controls.Add(this.lvWidgets);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PluginAuswaehlen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Plugin auswählen";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
