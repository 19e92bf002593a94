/*
 * Shows a plugin as a clickable logo tile whose picture box swaps to a hover image while the
 * pointer is over it and, when clicked, opens a content view chosen by the plugin's code key.
 * Assigning Plugin fills in the key, display name and both images from the plugin instance, so the
 * click and hover handlers only work correctly after it has been set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenraVo.Forms.Main {
    public class PluginControl : UserControl {
        private Types.AvailablePlugin _plugin;
        private string _pluginname = "";
        private string _bezeichnung = "";
        private Image _logo;
        private Image _hoverlogo;
        private PictureBox pbLogo;
        private System.ComponentModel.IContainer components = null;

        public Types.AvailablePlugin Plugin {
            get { return _plugin; }
            set {

                _plugin = value;
                // The assigned value and its Instance must both be non-null. The code key stored
                // here is what pbLogo_Click compares to pick a view.
                _pluginname = _plugin.Instance.CodeKey;
                _bezeichnung = _plugin.Instance.PluginName;

                pbLogo.Image = _plugin.Instance.myIntroImage; ;
                _logo = _plugin.Instance.myIntroImage;
                _hoverlogo = _plugin.Instance.myIntroImageHover;
            }
        }

        public String PluginName {
            get { return _pluginname; }
            set { _pluginname = value; }
        }

        public String Bezeichnung {
            get { return _bezeichnung; }
            set { _bezeichnung = value; }
        }

        public Image Logo {
            get { return _logo; }
            set { _logo = value; 
                // Unlike HoverLogo, setting Logo changes the shown image at once. A new hover
                // image only appears on the next MouseEnter.
                pbLogo.Image = _logo;
            }
        }

        public Image HoverLogo {
            get { return _hoverlogo; }
            set { _hoverlogo = value; }
        }

        public PluginControl() {
            InitializeComponent();

            CTR.Sprache.clsSprache.changeLanguage(this);
        }

        private void pbLogo_Click(object sender, EventArgs e)
        {
            // Two fixed code keys open built-in overview views. Any other key opens plugin content
            // by the instance's display name, so that branch needs Plugin to be set, not just
            // PluginName.
            if (_pluginname.Equals("HuDIvInventar"))
            {
                GlobalData.createContent_InventarOverview_S();
            }
            else if (_pluginname.Equals("HuDIvObjekte"))
            {
                GlobalData.createContent_ObjektOverview();
            }
            else
            {
                GlobalData.createContent_Plugin(_plugin.Instance.PluginName);
            }
        }

        private void pbLogo_MouseEnter(object sender, EventArgs e)
        {
            pbLogo.Image = _hoverlogo;
        }

        private void pbLogo_MouseLeave(object sender, EventArgs e)
        {
            // Restores the normal logo. If HoverLogo was never set, the box shows no image while
            // the pointer is over it.
            pbLogo.Image = _logo;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pbLogo = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // pbLogo
            // 
            this.pbLogo.BackColor = SystemColors.Control;
            this.pbLogo.Dock = DockStyle.Fill;
            this.pbLogo.Image = Properties.Resources.mod_Inventar;
            this.pbLogo.Location = new Point(2, 2);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Padding = new Padding(0, 9, 0, 0);
            this.pbLogo.Size = new Size(138, 84);
            this.pbLogo.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbLogo.TabIndex = 0;
            this.pbLogo.TabStop = false;
            this.pbLogo.Click += new EventHandler(this.pbLogo_Click);
            this.pbLogo.MouseEnter += new EventHandler(this.pbLogo_MouseEnter);
            this.pbLogo.MouseLeave += new EventHandler(this.pbLogo_MouseLeave);
            // 
            // PluginControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.Controls.Add(this.pbLogo);
            this.Name = "PluginControl";
            this.Padding = new Padding(2);
            this.Size = new Size(142, 88);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
