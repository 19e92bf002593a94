/*
 * A user control that stores a widget's settings: plugin and control names, a label (Bezeichnung),
 * a parameter string, a refresh interval and a logo image. Most properties only store and return a
 * field. Setting Bezeichnung or Intervall also raises its change event, so subscribers can react.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenraVo.CTR
{
    public partial class WidgetControl : UserControl
    {
        public delegate void BezeichnungChangedEventHandler(object sender, EventArgs e);
        public event BezeichnungChangedEventHandler BezeichnungChanged;
        public delegate void IntervallChangedEventHandler(object sender, EventArgs e);
        public event IntervallChangedEventHandler IntervallChanged;
        private string _pluginname = "";
        private string _controlname = "";
        private string _bezeichnung = "";
        private string _parameters = "";
        /// <summary>
        /// Defaults to 60. The setter accepts any int, including zero or negative values.
        /// </summary>
        private int _intervall = 60;
        private System.Drawing.Image _logo = null;

        public WidgetControl()
        {
            // Double buffering draws to an off-screen buffer first, which reduces flicker on
            // repaint.
            this.DoubleBuffered = true;
            InitializeComponent();
        }

        public string PluginName
        {
            get { return _pluginname; }
            set { _pluginname = value; }
        }

        public string ControlName
        {
            get { return _controlname; }
            set { _controlname = value; }
        }

        public string Bezeichnung
        {
            get { return _bezeichnung; }
            set
            {
                _bezeichnung = value;
                // The event fires on every assignment, even when the value is unchanged. The null
                // check skips it when nobody is subscribed.
                if (BezeichnungChanged != null)
                    BezeichnungChanged(this, new EventArgs());
            }
        }

        public string Parameters
        {
            get { return _parameters; }
            set { _parameters = value; }
        }

        public int Intervall
        {
            get
            {
                return _intervall; 
            }
            set
            {
                _intervall = value;
                // Like BezeichnungChanged, this fires on every set with no comparison to the old
                // value.
                if (IntervallChanged != null)
                    IntervallChanged(this, new EventArgs());
            }
        }

        public System.Drawing.Image Logo
        {
            get { return _logo; }
            set { _logo = value; }
        }
    }
}
