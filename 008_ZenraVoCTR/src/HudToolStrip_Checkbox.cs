using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing;
using System.Drawing.Design;


namespace ZenraVo.CTR
{
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip)]
    public class HudToolStrip_Checkbox : ToolStripControlHost
    {

        public HudToolStrip_Checkbox()
            : base(new Checkbox_Formated())
        {
            // Mono's check box gives the size its caption needs as its preferred size only when it
            // sizes itself (.NET's always does), so the item is laid out that wide.
            Control.AutoSize = true;
        }

        /// <summary>
        /// The check box takes the item's bounds, as on .NET: Mono's only centres it at its own size.
        /// Set in one go, since on Mono a resize alone moves it again while it is being placed.
        /// </summary>
        protected override void OnBoundsChanged()
        {
            Control.Bounds = Bounds;
            base.OnBoundsChanged();
        }

        /// <summary>
        /// Not passed on to the check box: Mono paints the strip's other items over a transparent
        /// hosted control (its caption then cannot be read).
        /// </summary>
        public override Color BackColor
        {
            get { return base.BackColor; }
            set { }
        }

        public  Checkbox_Formated ToolsStrip_CheckBox
        {
            get 
            {
                return Control as Checkbox_Formated;
            }
        }
        public bool Checked
        {
            get
            {

                // Returns false when the hosted control is not a Checkbox_Formated, because the as
                // cast then yields null.
                if (ToolsStrip_CheckBox != null) return ToolsStrip_CheckBox.Checked;
                else return false;
            }
            set
            {
                // Setting Checked raises the checkbox's CheckedChanged, which reaches the host
                // through OnCheckedChanged.
                ToolsStrip_CheckBox.Checked = value;
            }
        }
        public string Text 
        {
            get
            {

                
                    return ToolsStrip_CheckBox.Text ;
            }
            set
            {
                ToolsStrip_CheckBox.Text = value;
            }
        }
        protected override void OnSubscribeControlEvents(Control c)
        {
            // Call the base so the base events are connected.
            base.OnSubscribeControlEvents(c);

            // The cast assumes the hosted control is a Checkbox_Formated, as the constructor
            // supplies; any other control type throws InvalidCastException here.
            Checkbox_Formated CreateControl = (Checkbox_Formated)c;


            CreateControl.CheckedChanged += new EventHandler(ToolsStrip_Checkbox_CheckedChanged);
            ToolsStrip_CheckBox.Click += new EventHandler(ToolsStrip_CheckBox_Click);
            
        }
        /// <summary>
        /// Handlers receive the inner checkbox as sender, not this toolbar item.
        /// </summary>
        public event EventHandler OnClick;
        /// <summary>
        /// The item's Click runs on the check box's click through OnClick: Mono's ToolStripControlHost
        /// does not pass the control's Click on to the item (.NET's does).
        /// </summary>
        public new event EventHandler Click { add { OnClick += value; } remove { OnClick -= value; } }
        void ToolsStrip_CheckBox_Click(object sender, EventArgs e)
        {
            if (OnClick != null)
                OnClick(sender, e);
        }
        public event EventHandler OnCheckedChanged;
        void ToolsStrip_Checkbox_CheckedChanged(object sender, EventArgs e)
        {
            if (OnCheckedChanged != null)
                OnCheckedChanged(sender, e);
        }

        /// <summary>
        /// Removes the CheckedChanged forwarding added in OnSubscribeControlEvents, so the old
        /// control stops notifying the host.
        /// </summary>
        protected override void OnUnsubscribeControlEvents(Control c)
        {
            // Call the base method so the basic events are unsubscribed.
            base.OnUnsubscribeControlEvents(c);

            // Cast the control to a Checkbox_Formated control.
            Checkbox_Formated CreateControl = (Checkbox_Formated)c;

            // Remove the event handler.
            CreateControl.CheckedChanged -= new EventHandler(ToolsStrip_Checkbox_CheckedChanged);

            

        }

    }
}
