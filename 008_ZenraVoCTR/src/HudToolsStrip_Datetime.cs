using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace ZenraVo.CTR
{
    /// <summary>
    /// Hosts a DatetimePicker_Formated in a ToolStrip and forwards its ValueChanged as
    /// OnDatumChanged.
    /// </summary>
    public class HudToolsStrip_Datetime : ToolStripControlHost
    {
        private Container components = null;

        public HudToolsStrip_Datetime()
            : base(new DatetimePicker_Formated())
        {
        }

        public DatetimePicker_Formated ToolsStrip_DatetimeControl
        {
            get
            {
                // we hide the local control from view, and expose it through a new property
                DatetimePicker_Formated it = null;
                // Gives null if the hosted control is absent or of another type. Short format is
                // applied again on every access.
                if (this.Control != null)
                    it = this.Control as DatetimePicker_Formated;
                if (it != null)
                {
                    it.Format = DateTimePickerFormat.Short;
                }
                return it;
            }
        }

        public DateTime Datum
        {
            get
            {
                return ToolsStrip_DatetimeControl.Value;
            }
            set
            {
                // Detaching here keeps a programmatic set from raising OnDatumChanged; only user
                // changes reach subscribers.
                ToolsStrip_DatetimeControl.ValueChanged -= new EventHandler(ToolsStrip_DatetimeControl_ValueChanged);
                ToolsStrip_DatetimeControl.Value = value;
                ToolsStrip_DatetimeControl.ValueChanged += new EventHandler( ToolsStrip_DatetimeControl_ValueChanged);
            }
        }

        //Handle to subscribe to the ValueChanged event of the DateTimePicker control
        protected override void OnSubscribeControlEvents(Control c)
        {
            base.OnSubscribeControlEvents(c);

            // The cast throws if the hosted control is not a DatetimePicker_Formated.
            DatetimePicker_Formated dt = (DatetimePicker_Formated)c;

            dt.ValueChanged += new EventHandler(ToolsStrip_DatetimeControl_ValueChanged);
        }

        public event EventHandler OnDatumChanged;
        /// <summary>
        /// The sender passed on is the picker, not this host item.
        /// </summary>
        private void ToolsStrip_DatetimeControl_ValueChanged(object sender, EventArgs e)
        {
            if (this.OnDatumChanged != null)
                this.OnDatumChanged(sender, e);
        }

        //Method to Unsubscribe control events
        protected override void OnUnsubscribeControlEvents(Control c)
        {
            // Mirrors OnSubscribeControlEvents, so the handler is attached at most once per hosted
            // control.
            base.OnUnsubscribeControlEvents(c);

            DatetimePicker_Formated dt = (DatetimePicker_Formated)c;
            dt.ValueChanged -= new EventHandler(ToolsStrip_DatetimeControl_ValueChanged);
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
