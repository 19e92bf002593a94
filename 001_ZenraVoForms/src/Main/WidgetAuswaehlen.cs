/*
 * Lists the widgets that permitted plugins declare in their widget XML and returns the chosen one,
 * created and wired up, in the public ctrlWidget field. Each list item carries the plugin
 * assembly's full name in Name and the widget type's full name in Tag. On double-click
 * showPluginWidgetControl finds that assembly and type among the loaded assemblies, and
 * init_pluginControls creates the instance by reflection, passes in the DAL, Warengruppen,
 * UserRights and Plugins objects from GlobalData that the type asks for, and caches it in
 * dPluginControls by type name. Hover images work by adding or stripping a "-Hover" suffix on the
 * image key.
 */
using System;
using System.Windows.Forms;


using ZenraVo.CTR.Sprache;

namespace ZenraVo.Forms.Main
{
    public class WidgetAuswaehlen : Form
    {
        private ToolStrip toolStrip1;
        private ToolStripButton tsbtnClose;
        private ListView lvWidgets;
        private ColumnHeader columnHeader1;
        private ImageList imglst;

        /// <summary>
        /// Cache of created widgets keyed by widget type full name; filled by init_pluginControls
        /// and read by showPluginWidgetControl, so each type is built at most once per dialog
        /// instance.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, Control> dPluginControls = new System.Collections.Generic.Dictionary<string, Control>();
       
        /// <summary>
        /// Null until a double-click yields a widget; read it after the dialog returns
        /// DialogResult.OK.
        /// </summary>
        public CTR.WidgetControl ctrlWidget = null;

        private ListViewItem lvLastHoverdItem = null;

        private System.ComponentModel.IContainer components = null;

        public WidgetAuswaehlen()
        {
            InitializeComponent();
            loadAvailableWidgets();
            this.Icon = GlobalData.AppIcon;

            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
        }

        private void loadAvailableWidgets()
        {
            int cnt = 0;
            foreach(Types.AvailablePlugin APlugin in GlobalData.Plugins.AvailablePlugins)
            {
                if (GlobalData.UserRights.hasObjectRight("Plugin", "open",  APlugin.Instance.CodeKey))
                {
                    // widgetXML must be an XmlDocument or null: any other type makes this cast
                    // throw, and null means the plugin offers no widgets.
                    System.Xml.XmlDocument doc = (System.Xml.XmlDocument)APlugin.Instance.widgetXML;
                    if (doc != null)
                    {
                        // Both images are added under PluginName and PluginName-Hover, the pair
                        // lvWidgets_MouseMove switches between; every widget of this plugin shares
                        // them.
                        this.imglst.Images.Add(APlugin.Instance.PluginName, APlugin.Instance.myIntroImage);
                        this.imglst.Images.Add(APlugin.Instance.PluginName + "-Hover", APlugin.Instance.myIntroImageHover);

                        this.lvWidgets.LargeImageList = this.imglst;

                        // Assembly.ToString gives the full display name, the same string
                        // showPluginWidgetControl later compares against Assembly.FullName.
                        string KeyName = APlugin.Instance.GetType().Assembly.ToString();
                        string strPluginName = APlugin.Instance.PluginName;
                        System.Xml.XmlElement root = doc.DocumentElement;

                        if (root != null)
                        {
                            // Each child of the root becomes one entry and must carry both a name
                            // and a control attribute; if either is missing the indexer returns
                            // null and reading InnerText throws.
                            foreach(System.Xml.XmlNode xmlChildNode in root.ChildNodes)
                            {
                                string strWidgetName = xmlChildNode.Attributes["name"].InnerText;
                                string strWidgetValue = xmlChildNode.Attributes["control"].InnerText;
                                ListViewItem lvItem = new ListViewItem();
                                lvItem.Name = KeyName;
                                lvItem.Tag = strWidgetValue;
                                lvItem.Text = strWidgetName;
                                lvItem.ImageKey = APlugin.Instance.PluginName;
                                
                                this.lvWidgets.Items.Add(lvItem);
                            }
                        }

                        cnt++;
                    }
                }
            }

            this.lvWidgets.Columns[0].Width = -2;
        }

        /// <summary>
        /// Returns null when no loaded assembly's FullName equals strPluginName, when no class in
        /// it has the full name strControlName, or when creating the widget failed.
        /// </summary>
        private CTR.WidgetControl showPluginWidgetControl(string strPluginName, string strControlName)
        {
            // Only already-loaded assemblies are searched; the plugin assembly is among them
            // because APlugin.Instance's type comes from it.
            System.Reflection.Assembly[] asb = AppDomain.CurrentDomain.GetAssemblies();

            foreach (System.Reflection.Assembly a in asb)
            {
                if (a.FullName != null)
                {
                    if (a.FullName.Equals(strPluginName))
                    {
                        foreach (Type t in a.GetTypes())
                        {
                            if (t.IsClass)
                            {
                                if (t.FullName.Equals(strControlName))
                                {
                                    try
                                    {
                                        // The cache is keyed by type name alone, so picking the
                                        // same widget twice in one dialog returns the same object
                                        // rather than a new one.
                                        if (dPluginControls.ContainsKey(strControlName))
                                        {
                                            return (CTR.WidgetControl)dPluginControls[strControlName];
                                        }
                                        else
                                        {
                                            return init_pluginControls(t, strControlName, strPluginName);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Failures from construction, the reflection calls or the
                                        // cast in init_pluginControls land here; they are wrapped
                                        // with level Normal and the plugin name, passed to
                                        // GarbeRaHandler, and the search goes on, ending in null
                                        // unless another match follows.
                                        GarbeRa.GarbeRa HuDEx = new GarbeRa.GarbeRa(GlobalData.ResourceManager.GetString("Autogen578", GlobalData.CultureInfo) + ex.Message, GarbeRa.GarbeRaLevel.Normal, ex);
                                        if (strPluginName != null) HuDEx.Data.Add("strPluginName", strPluginName);
                                        GarbeRa.GarbeRaHandler ExceptionHandler = new GarbeRa.GarbeRaHandler();
                                        ExceptionHandler.Handle(HuDEx);
                                    }

                                }
                            }
                        }
                    }
                }
            }
            return null;
        }

        private CTR.WidgetControl init_pluginControls(Type t, string strControlName, string strPluginName)
        {
            // Needs a public parameterless constructor on the widget type; otherwise this throws
            // and the caller's catch handles it.
            object widget = Activator.CreateInstance(t);

            //DAL
            System.Reflection.MemberInfo[] Member = t.GetMember("setDAL");
            // GetMember matches by name, so the call runs only when the type declares something
            // named setDAL; it is then invoked with GlobalData.DB.DAL as its single argument.
            if (Member != null && (Member.Length != 0))
            {
                object[] args = new object[] {
                    GlobalData.DB.DAL
                };
                object D = t.InvokeMember("setDAL", System.Reflection.BindingFlags.InvokeMethod, null, widget, args);
            }

            //Warengruppen
            System.Reflection.MemberInfo[] mWarengruppen = t.GetMember("set_Warengruppen");
            // set_Warengruppen, set_RechteObjekt and set_HOST are the setter methods of properties
            // with those names, so invoking them as methods assigns the property on the new
            // widget.
            if ((mWarengruppen != null) && (mWarengruppen.Length != 0))
            {
                object[] args = new object[] {
                    GlobalData.Warengruppen
                };
                object D = t.InvokeMember("set_Warengruppen", System.Reflection.BindingFlags.InvokeMethod, null, widget, args);
            }


            //RechteObjekt
            System.Reflection.MemberInfo[] mRechteObjekt = t.GetMember("set_RechteObjekt");
            if ((mRechteObjekt != null) && (mRechteObjekt.Length != 0))
            {
                object[] args = new object[] {
                    GlobalData.UserRights
                };
                object D = t.InvokeMember("set_RechteObjekt", System.Reflection.BindingFlags.InvokeMethod, null, widget, args);
            }

            //Globale Control-Properties
            System.Reflection.MemberInfo[] mHOST = t.GetMember("set_HOST");
            if ((mHOST != null) && (mHOST.Length != 0))
            {
                object[] args = new object[] {
                    GlobalData.Plugins
                };
                object D = t.InvokeMember("set_HOST", System.Reflection.BindingFlags.InvokeMethod, null, widget, args);
            }

            // The cast throws if the type does not derive from CTR.WidgetControl; since it comes
            // before the Add, such a type is never cached.
            CTR.WidgetControl uc = (CTR.WidgetControl)widget;
            uc.ControlName = strControlName;
            uc.PluginName = strPluginName;

            // Cannot hit an existing key because showPluginWidgetControl checks ContainsKey before
            // calling this.
            dPluginControls.Add(strControlName, uc);

            return uc;
        }

        private void lvWidgets_DoubleClick(object sender, EventArgs e)
        {
            if (this.lvWidgets.SelectedItems.Count > 0)
            {
                ListViewItem lvItem = this.lvWidgets.SelectedItems[0];

                // Tag here is always the control attribute string set in loadAvailableWidgets.
                CTR.WidgetControl ctrl = showPluginWidgetControl(lvItem.Name,
                                                                                        lvItem.Tag.ToString());
                // On null the dialog stays open with no result, so the user can pick again.
                if (ctrl == null) return;
                ctrl.Bezeichnung = lvItem.Text;
                ctrlWidget = ctrl;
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
            ListViewItem l = lvWidgets.GetItemAt(e.X, e.Y);

            if (l != null)
            {
                // The previous item loses its -Hover suffix and the one under the pointer gains
                // it; staying on one item changes nothing.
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
                // Leaving all items restores the last hovered one and forgets it.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WidgetAuswaehlen));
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
            this.toolStrip1.Size = new System.Drawing.Size(476, 25);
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
            this.lvWidgets.Size = new System.Drawing.Size(476, 319);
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
            // WidgetAuswaehlen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(476, 344);
            this.Controls.Add(this.lvWidgets);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WidgetAuswaehlen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Widget auswählen";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
