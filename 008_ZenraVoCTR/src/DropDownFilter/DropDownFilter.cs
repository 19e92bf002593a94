/*
 * Turns a ComboBox into a button for a custom filter panel. Assigning Filter wraps the panel in a
 * ToolStripDropDown, and WndProc intercepts the native drop-down request so the panel opens under
 * the box instead of the item list. When the panel reports a new value, the box shows that value's
 * text as its only item, raises OnSelektionChanged and closes the panel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZenraVo.CTR.DropDownFilter
{
    public class DropDownFilter : ComboBox
    {
        private System.ComponentModel.IContainer components = null;

        public DropDownFilter()
        {
            InitializeComponent();
        }

        private ToolStripControlHost filtercontrolhost;
        private ToolStripDropDown filterDropDown;

        private IFilterControl filter;
        /// <summary>
        /// A null assignment is ignored; any other value must be a UserControl, or the cast below
        /// throws.
        /// </summary>
        public IFilterControl Filter
        {
            get { return filter; }
            set
            {
                if (value != null)
                {
                    filter = value;
                    UserControl ctrl = (UserControl)filter;
                    filtercontrolhost = new ToolStripControlHost(ctrl);
                    filtercontrolhost.Size = ctrl.Size;
                    filtercontrolhost.Margin = Padding.Empty;
                    filtercontrolhost.Padding = Padding.Empty;
                    // AutoSize is off so the host keeps the panel's own size.
                    filtercontrolhost.AutoSize = false;
                    filterDropDown = new ToolStripDropDown();
                    filterDropDown.Items.Clear();
                    filterDropDown.Items.Add(filtercontrolhost);
                    filter.OnSelectedValueChanged += new EventHandler(filter_OnSelectedValueChanged);
                    this.Click += new EventHandler(DropDownFilter_Click);
                }
            }
        }

        private void DropDownFilter_Click(Object sender, EventArgs e)
        {
            this.SelectedValue = filter;
            filter.Focus();
        }

        public event EventHandler OnSelektionChanged;

        /// <summary>
        /// This handler is subscribed only once Filter has been set, so filterDropDown is never
        /// null here.
        /// </summary>
        private void filter_OnSelectedValueChanged(Object sender, EventArgs e)
        {
            if (sender != null)
            {
                // The box holds exactly one item, the text of the chosen value, so index 0
                // displays it.
                Items.Clear();
                Items.Add(sender.ToString());
                this.SelectedIndex = 0;
                if (OnSelektionChanged != null)
                    OnSelektionChanged(sender, e);
            }
            else
            {
                // A null sender clears the displayed selection without raising OnSelektionChanged.
                this.SelectedIndex = -1;
            }

            filterDropDown.Hide();
        }

        private void ShowDropDown()
        {
            if (filterDropDown != null)
            {
                // The offset places the panel's top-left corner at the box's bottom-left, directly
                // below it.
                filterDropDown.Show(this, 0, this.Height);
            }
        }

        const int WM_USER = 0x400;
        /// <summary>
        /// 0x400 + 0x1c00 = 0x2000, so a reflected WM_COMMAND arrives as 0x2111.
        /// </summary>
        const int WM_REFLECT = WM_USER + 0x1c00;
        const int WM_COMMAND = 0x111;
        const int CBN_DROPDOWN = 7;

        public static int HIWORD(int n)
        {
            // For a wParam of 0x00070000 this yields 7, matching CBN_DROPDOWN.
            return (n >> 16) & 0xffff;
        }

        protected override void WndProc(ref Message m)
        {
            // reflected WM_COMMAND with the CBN_DROPDOWN notification opens the filter panel
            if (m.Msg == WM_REFLECT + WM_COMMAND && HIWORD((int)m.WParam) == CBN_DROPDOWN)
            {
                ShowDropDown(); 
                // Returning without calling base.WndProc keeps the native item list from opening.
                return;
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The drop-down is created in the Filter setter, not through components, so it is
                // disposed separately.
                if (filterDropDown != null)
                {
                    filterDropDown.Dispose();
                    filterDropDown = null;
                }
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
 
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }
    }
}
