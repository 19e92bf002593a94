using System;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.BLL;

namespace VellaRen.UserControls
{
    /// <summary>
    /// One button per mask field of the consumption type: a click asks for the value
    /// (ParamButtonInputPopup), the arrow menu clears it; either change is reported.
    /// </summary>
    public class ParamButtonControl : ZenraVo.CTR.HudSplitButton
    {
        public delegate void AdditionalParameterSelectedDelegate(object sender, AdditionalParameterSelectedEventArgs apse);

        public event AdditionalParameterSelectedDelegate OnAdditionalParameterSelected;

        private MaskenFeld _maskenfeld;
        private object _feldwert;

        public ParamButtonControl()
        {
            Size = new Size(134, 55);
            Margin = new Padding(3);
            Click += new EventHandler(ParamButtonControl_Click);
        }

        public MaskenFeld Maskenfeld
        {
            get { return _maskenfeld; }
            set
            {
                _maskenfeld = value;
                _feldwert = null;
                ShowWert();
            }
        }

        /// <summary>
        /// The field definition's name, as the input dialog shows it.
        /// </summary>
        public string Caption
        {
            get { return (_maskenfeld != null && _maskenfeld.Felddefinition != null) ? _maskenfeld.Felddefinition.Name : null; }
        }

        public object Feldwert
        {
            get { return _feldwert; }
        }

        /// <summary>
        /// A mandatory field is valid once it holds a value that is not blank.
        /// </summary>
        public bool IsValid
        {
            get { return _maskenfeld == null || !_maskenfeld.Pflichtfeld || (_feldwert != null && _feldwert.ToString().Trim().Length > 0); }
        }

        private void ShowWert()
        {
            Text = Caption + (_feldwert != null ? Environment.NewLine + _feldwert.ToString() : string.Empty);
            // A mandatory field still empty shows yellow, as HuDatenfeldDyn marks mandatory fields.
            if (_feldwert != null)
                ColorStart = Color.White;
            else
                ColorStart = (_maskenfeld != null && _maskenfeld.Pflichtfeld) ? Color.Yellow : SystemColors.Control;
            ColorEnd = Color.FromKnownColor(KnownColor.Info);
            Invalidate();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Same clear entry as the location, cost centre and department buttons (ParameterChoice).
            if (!DesignMode && ContextMenuStrip == null)
            {
                ToolStripMenuItem menuClear = new ToolStripMenuItem(GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen6", GlobalData.HOST.CultureInfo));
                menuClear.Click += new EventHandler(menuClear_Click);
                ContextMenuStrip = new ContextMenuStrip();
                ContextMenuStrip.Items.Add(menuClear);
            }
        }

        private void ParamButtonControl_Click(object sender, EventArgs e)
        {
            using (ParamButtonInputPopup popup = new ParamButtonInputPopup())
            {
                popup.SetMaskenfeld(_maskenfeld, _feldwert);
                if (popup.ShowDialog() == DialogResult.OK)
                {
                    _feldwert = popup.Feldwert;
                    ShowWert();
                    Raise();
                }
            }
        }

        private void menuClear_Click(object sender, EventArgs e)
        {
            if (_feldwert != null)
            {
                _feldwert = null;
                ShowWert();
                Raise();
            }
        }

        private void Raise()
        {
            if (OnAdditionalParameterSelected != null)
                OnAdditionalParameterSelected(this, new AdditionalParameterSelectedEventArgs(Caption, _feldwert));
        }
    }
}
