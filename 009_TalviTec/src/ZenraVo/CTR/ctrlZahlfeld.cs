/*
 * A numeric input row: a caption label beside a NumericUpDown, with an optional "/ max" label and
 * icons for a changed value and for missing rights. Property setters mostly store state and call
 * Invalidate. The Paint handler then runs drawControl, which pushes that state into the child
 * controls. bindControl loads a starting value. Later edits flow from the spin box's ValueChanged
 * through Wert, which raises HasChanged, and WurdeGeaendert compares the loaded and current
 * values. Begrenzung and Maximum share _grenze, so a limit survives being switched off and on
 * again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenraVo.CTR
{
    public partial class ctrlZahlfeld : UserControl
    {
        /// <summary>
        /// Remembered limit: applied to the spin box when Begrenzung is switched on and saved back
        /// when it is switched off. It starts at 1, so switching Begrenzung on before any Maximum
        /// was set caps the value at 1.
        /// </summary>
        private decimal _grenze = 1;
        private Color _colorPflichtfeld2 = Color.FromArgb(255, 255, 128);
        private Color _colorControl = Color.FromArgb(0, 89, 155);
        /// <summary>
        /// _zahlwertAlt holds the value last loaded by bindControl and _zahlwertNeu the current
        /// value; WurdeGeaendert compares the two.
        /// </summary>
        private decimal _zahlwertAlt;
        private decimal _zahlwertNeu;
        private bool _sichtbar = false;
        private bool _pflichtfeld = false;
        private bool _berechtigt = false;
        private bool _begrenzung = false;
        private bool _IsDecimal = false;

        public delegate void HasChangedEventHandler(object sender, EventArgs e);
        public event HasChangedEventHandler HasChanged;

        public Color ColorPflichtfeld2
        {
            get { return this._colorPflichtfeld2; }
            set
            {
                this._colorPflichtfeld2 = value;
                this.Invalidate();
            }
        }

        public string Bezeichnung
        {
            get { return this._bezeichnung; }
            set
            {
                this._bezeichnung = value;
                this.Invalidate();
            }
        }

        public Color ColorControl
        {
            get { return this._colorControl; }
            set
            {
                this._colorControl = value;
                this.Invalidate();
            }
        }

        public bool Sichtbar
        {
            get { return this._sichtbar; }
            set
            {
                this._sichtbar = value;
                this.Visible = value;
                this.Invalidate();
            }
        }

        public bool Pflichtfeld
        {
            get { return this._pflichtfeld; }
            set
            {
                // There is no Invalidate here, so the new background colour appears only at the
                // next repaint.
                this._pflichtfeld = value;
            }
        }

        public bool Berechtigt
        {
            get { return this._berechtigt; }
            set
            {
                this._berechtigt = value;
                this.Invalidate();
            }
        }

        #region Mengenfeld spezifisch

        public decimal Wert
        {
            get {
                return this._zahlwertNeu;
            }
            // Does not write to upZahl. It only records the value, requests a repaint and raises
            // HasChanged on every assignment, even an unchanged one.
            set {
    
                this._zahlwertNeu = value;
                this.Invalidate();

                    this.HasChanged?.Invoke(this, new EventArgs());
            }
        }

        public bool Begrenzung
        {
            get { return this._begrenzung; }
            set
            {
                if (value)
                { // Begrenzung
                    // _begrenzung is set before Maximum so that the Maximum setter sees the limit
                    // as active, writes _grenze into the spin box and clamps Wert.
                    this._begrenzung = value;
                    this.Maximum = this._grenze;
                    this.lblMax.Visible = true;
                }
                else
                {
                    this.lblMax.Visible = false;
                    // The limit is saved and the spin box reset to decimal.MaxValue while
                    // Begrenzung still reads true, so the Maximum setter really writes
                    // decimal.MaxValue into upZahl. _begrenzung is cleared only afterwards.
                    if (this.Maximum != decimal.MaxValue){
                        this._grenze = this.Maximum;
                        this.Maximum = decimal.MaxValue; // keine Einschränkung
                    }

                    this._begrenzung = value;
                }
            }
        }

        public decimal Maximum
        {
            // Reads the spin box, so while unbounded this returns its current maximum rather than
            // _grenze.
            get { return Convert.ToDecimal(this.upZahl.Maximum); }
            set
            {
                value = Math.Max(0, value); // Maximum darf niemals kleiner als 0 werden!

                if (this.Begrenzung)
                {
                    this.upZahl.Maximum = value;
                    this.Wert = Math.Min(this.Wert, value);
                }
                else
                {
                    // While unbounded, the value is only remembered. decimal.MaxValue is skipped
                    // so that resetting the spin box never overwrites the saved limit.
                    if (value != decimal.MaxValue) this._grenze = value;
                }

                // An unlimited spin box shows "/ ..." instead of a number.
                if (this.upZahl.Maximum == decimal.MaxValue)
                {
                    this.lblMax.Text = "/ ...";
                }
                else
                {
                    string Wert = "";
                    // Example: a limit of 7 shows as "/ 7.00" with IsDecimal and as "/ 7" without;
                    // the decimal separator follows the current culture.
                    if (this.IsDecimal){
                        
                        Wert = this.upZahl.Maximum.ToString("F2");

                    }else
                    {
                        
                        Wert = this.upZahl.Maximum.ToString("N0");
                    }

                    this.lblMax.Text = "/ " + Wert;

                }

                this.Invalidate();

                    // Raised on every assignment. With Begrenzung on, it follows the HasChanged
                    // already raised by the Wert assignment above.
                    this.HasChanged?.Invoke(this, new EventArgs());
            }
        }
        public bool IstKorrekt
        {
            get { return true; }
        }

        public bool WurdeGeaendert
        {
            get
            {
                // A hidden field never counts as changed.
                if (this.Sichtbar)
                {
                    if (this._zahlwertAlt == this._zahlwertNeu) return false;
                    else return true;
                }
                else return false;
            }
        }

        public bool IsDecimal
        {
            get { return this._IsDecimal; }
            set { this._IsDecimal = value; }
        }

        #endregion

        public ctrlZahlfeld()
        {
            InitializeComponent();

            
            // Makes the control visible from the start, overriding the false default of _sichtbar.
            this.resetControl(true);
        }

        public void resetControl(bool redraw)
        {
            this._sichtbar = true;
            this.Visible = this._sichtbar;

            if (redraw) this.Invalidate();
        }

        #region Mengenfeld spezifisch

        public void bindControl(object pvalue)
        {
            // Convert.ToDecimal turns null into 0 and throws for values it cannot convert. The
            // result is then clamped to 0..upZahl.Maximum: -3 becomes 0, and 15 against a maximum
            // of 10 becomes 10.
            decimal Wert = Convert.ToDecimal(pvalue);

            Wert = Math.Max(0, Wert);
            Wert = Math.Min(Wert, Convert.ToDecimal(this.upZahl.Maximum));

            // Only a visible field takes the value. Setting upZahl.Value raises ValueChanged when
            // it differs from the shown value, which copies it into Wert, so old and new match and
            // WurdeGeaendert reads false.
            if (this._sichtbar)
            {
                this._zahlwertAlt = Wert;
                this.upZahl.Value = Wert;
            }
        }

        private void numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            this.Wert = Convert.ToDecimal(this.upZahl.Value);
        }

        #endregion

        private void ctrlZahlfeld_Paint(object sender, PaintEventArgs e)
        {
            this.drawControl();
        }



        /// <summary>
        /// Runs on every paint. Because the number format, colours, rights and change icon are
        /// applied here, the setters only need Invalidate.
        /// </summary>
        private void drawControl()
        {
            if (this.IsDecimal)
            {
                this.upZahl.Increment = 0.01M;
                this.upZahl.DecimalPlaces = 2;
            }
            else
            {
                this.upZahl.Increment = 1;
                this.upZahl.DecimalPlaces = 0;
            }



            this.lblBezeichnung.BackColor = this._colorControl;
            this.lblBezeichnung.Text = this._bezeichnung;

            // A fixed height of 24 overrides the designer's 41.
            this.Height = 24;
            this.Visible = this._sichtbar;

            if (this._sichtbar)
            {
                if (this._pflichtfeld)
                {
                    this.upZahl.BackColor = this._colorPflichtfeld2;
                }
                else
                {
                    this.upZahl.BackColor = Color.White;
                }

                if (this._berechtigt)
                {
                    this.pbNoRights.Visible = false;
                    this.upZahl.Cursor = Cursors.Default;
                    this.upZahl.Enabled = true;
                }
                else
                {
                    // Without rights, the spin box is disabled and the no-rights icon takes the
                    // caption colour as its background.
                    this.pbNoRights.BackColor = this.ColorControl;
                    this.pbNoRights.Visible = true;
                    this.upZahl.Cursor = Cursors.No;
                    this.upZahl.Enabled = false;
                }
                if (this.WurdeGeaendert){
                    this.pbChanged.BackColor = this.ColorControl;
                    this.pbChanged.Visible = true;
                }else{
                    this.pbChanged.Visible = false;
                }
            }
        }
    }
}
