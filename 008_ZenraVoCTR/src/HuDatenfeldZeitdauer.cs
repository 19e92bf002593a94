/*
 * Edits a duration held as a total number of minutes, using three numeric boxes for days, hours
 * and minutes next to a caption and two status icons. The Minuten setter splits the total into the
 * tage, stunden and minuten fields, and refreshNumBoxes copies these into the boxes. When the user
 * edits a box, the box handlers add the three values back into a total and assign it to Minuten,
 * which normalizes the split again. bindControl stores the loaded value as the baseline that
 * WurdeGeaendert compares against. Colors, enabled state and icons are applied in drawControl from
 * the Paint handler, so the setters only call Invalidate.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ZenraVo.CTR
{
    public partial class HuDatenfeldZeitdauer : UserControl
    {
        BLL.Rights userRights = null;

        private Color _colorPflichtfeld1 = Color.IndianRed;
        private Color _colorPflichtfeld2 = Color.FromArgb(255, 255, 128);
        private Color _colorControl      = Color.FromArgb(0, 89, 155);
        private Color _colorAuswahlbox   = Color.FromArgb(0, 89, 155);
        private Boolean _sichtbar = false;
        private Boolean _pflichtfeld = false;
        private Boolean _editierbar = false;
        /// <summary>
        /// _berechtigt starts false, so drawControl disables all three boxes and shows the
        /// no-rights icon until Berechtigt is set to true.
        /// </summary>
        private Boolean _berechtigt = false;
        /// <summary>
        /// _minutenAlt is the value last passed to bindControl and _minutenNeu is the current
        /// value; WurdeGeaendert compares the two.
        /// </summary>
        private int _minutenAlt = 0;
        private int _minutenNeu = 0;

        /// <summary>
        /// Set either by the constructor that takes a data access object or by the DAL setter,
        /// which wraps the given object in a new CTRDB and replaces any earlier one.
        /// </summary>
        private CTRDB db = null;

        public ZenraVo.DAL.DataAccessSQLClient DAL
        {
            set
            {
                db = new CTRDB(value);
            }
        }

        public ZenraVo.BLL.Rights UserRights
        {
            set
            {
                this.userRights = value;
            }
        }

        #region Events

        public event HasChangedEventHandler HasChanged;
        public delegate void HasChangedEventHandler(object sender, EventArgs e);

        public Color ColorPflichtfeld1
        {
            get { return _colorPflichtfeld1; }
            set { _colorPflichtfeld1 = value; this.Invalidate(); }
        }

        public Color ColorPflichtfeld2
        {
            get { return _colorPflichtfeld2; }
            set { _colorPflichtfeld2 = value; this.Invalidate(); }
        }

        public String Bezeichnung
        {
            get { return _bezeichnung; }
            set { _bezeichnung = value; this.Invalidate(); }
        }

        private String _bezeichnung;
        private int felddefinitionID;

        public int FeldDefinitionID
        {
            get { return this.felddefinitionID; }
            set 
            { 
                this.felddefinitionID = value;
                
                // A repaint is requested only at run time, not while the control is hosted in the
                // designer.
                if (!this.DesignMode)
                    this.Invalidate();
            }
        }

        public Color ColorControl
        {
            get { return _colorControl; }
            set 
            {
                _colorControl = Color.WhiteSmoke;
                this.Invalidate();
            }
        }

        public Boolean Sichtbar
        {
            get { return _sichtbar; }
            set 
            {
                _sichtbar = value;
                // The control's own visibility follows the flag, and while the flag is false
                // WurdeGeaendert reports no change.
                this.Visible = value;
                this.Invalidate();
            }
        }

        public Boolean Editierbar
        {
            get { return _editierbar; }
            set 
            {
                _editierbar = value;
                this.Invalidate();
            }
        }

        public Boolean Pflichtfeld
        {
            get { return _pflichtfeld; }
            set { _pflichtfeld = value; }
        }

        public Boolean Berechtigt
        {
            get { return _berechtigt; }
            set 
            {
                _berechtigt = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// These hold the split of _minutenNeu into days, hours and minutes; the Minuten setter
        /// fills them and refreshNumBoxes copies them into the boxes.
        /// </summary>
        int tage = 0;
        int stunden = 0;
        int minuten = 0;

        public int Minuten
        {
            get { return _minutenNeu; }
            set
            {
                _minutenNeu = value;

                // The total is normalized through a TimeSpan. For 1500 minutes, Days is 1, and
                // subtracting one day leaves 60 minutes, which gives tage 1, stunden 1 and minuten
                // 60 - 60 = 0.
                TimeSpan tspan = new TimeSpan(0, _minutenNeu, 0);

                if (tspan.Days > 0)
                {
                    this.tage = tspan.Days;
                    tspan = tspan.Subtract(new TimeSpan(tspan.Days, 0, 0, 0));
                }
                else
                    this.tage = 0;

                // Once whole days are removed the remainder is less than a day, so subtracting the
                // full hours from TotalMinutes leaves the minutes within the hour.
                this.minuten = Convert.ToInt32(tspan.TotalMinutes - (tspan.Hours * 60));
                this.stunden = Convert.ToInt32(tspan.Hours);
 
                this.Invalidate();

                // HasChanged is raised on every assignment, including the one made by bindControl,
                // not only on user edits.
                if (this.HasChanged != null)
                    this.HasChanged(this, new EventArgs());
            }
        }

        public Boolean IstKorrekt
        {
            get
            {
                return true;
            }
        }

        public Boolean WurdeGeaendert
        {
            get
            {
                if (Sichtbar)
                {
                    if (this._minutenAlt == this._minutenNeu)
                        return false;
                    else
                        return true;
                }
                else
                    return false;
            }
        }
        #endregion

        public HuDatenfeldZeitdauer(ZenraVo.DAL.DataAccessSQLClient pdal)
        {
            InitializeComponent();
            this.db = new CTRDB(pdal);

            // The control starts visible so that a later bindControl call stores its value instead
            // of ignoring it.
            this.resetControl(true);
        }

        public HuDatenfeldZeitdauer()
        {
            InitializeComponent();

            this.resetControl(true);
        }

        public void resetControl(Boolean redraw)
        {
            _sichtbar = true;

            this.Visible = _sichtbar;

            if (redraw)
                this.Invalidate();
        }

        /// <summary>
        /// Übergibt und zeigt die Zeitdauer im Control
        /// </summary>
        /// <param name="pvalue">Zeitdauer in Minuten</param>
        public void bindControl(object pvalue)
        {
            // Convert.ToInt32 turns a null argument into 0.
            int minuten = Convert.ToInt32(pvalue);
  
            // While the field is hidden, the passed value is discarded entirely.
            if (_sichtbar)
            {
                // The baseline is set before Minuten so that WurdeGeaendert reads false right
                // after binding.
                this._minutenAlt = minuten;
                this.Minuten = minuten;

                // This also attaches the box handlers for the first time, because the designer
                // code does not wire them; before this call, edits in the boxes do not reach
                // Minuten.
                refreshNumBoxes();
            }
        }

        public void refreshNumBoxes()
        {
            // The handlers are detached while the boxes are written; otherwise each Value
            // assignment would call back into a handler that itself calls refreshNumBoxes.
            // Removing them first also keeps them from being attached twice.
            numTage.ValueChanged -= new EventHandler(numericUpDown_ValueChanged);
            numMinuten.ValueChanged -= new EventHandler(numericUpDown_ValueChanged);
            numStunden.ValueChanged -= new EventHandler(numericUpDown_ValueChanged);
            numTage.TextChanged -= new EventHandler(numericUpDown_TextChanged);
            numMinuten.TextChanged -= new EventHandler(numericUpDown_TextChanged);
            numStunden.TextChanged -= new EventHandler(numericUpDown_TextChanged);

            numTage.Value = (Decimal)this.tage;
            numMinuten.Value = (Decimal)this.minuten;
            numStunden.Value = (Decimal)this.stunden;

            numTage.ValueChanged += new EventHandler(numericUpDown_ValueChanged);
            numMinuten.ValueChanged += new EventHandler(numericUpDown_ValueChanged);
            numStunden.ValueChanged += new EventHandler(numericUpDown_ValueChanged);
            numTage.TextChanged += new EventHandler(numericUpDown_TextChanged);
            numMinuten.TextChanged += new EventHandler(numericUpDown_TextChanged);
            numStunden.TextChanged += new EventHandler(numericUpDown_TextChanged);
        }

        /// <summary>
        /// Passt das Layout des Controls an den aktuellen Zustand an
        /// </summary>
        private void drawControl()
        {
            // This runs from the Paint handler, so every setter that calls Invalidate has its
            // state applied here.
            this.lblBezeichnung.BackColor = this._colorControl;
            this.lblBezeichnung.Text = this._bezeichnung;

            // The height is fixed at 24 whatever size the designer set.
            this.Height = 24;

            this.Visible = this._sichtbar;

            if (this._sichtbar)
            {
                // Mandatory fields color all three boxes with _colorPflichtfeld2; all other fields
                // use white.
                if (this._pflichtfeld)
                {
                    numTage.BackColor = this._colorPflichtfeld2;
                    numMinuten.BackColor = this._colorPflichtfeld2;
                    numStunden.BackColor = this._colorPflichtfeld2;
                }
                else
                {
                    numTage.BackColor = Color.White;
                    numMinuten.BackColor = Color.White;
                    numStunden.BackColor = Color.White;
                }

                if (this._berechtigt)
                {
                    this.pbNoRights.Visible = false;
                    numTage.Cursor = Cursors.Default;
                    numTage.Enabled = true;
                    numMinuten.Cursor = Cursors.Default;
                    numMinuten.Enabled = true;
                    numStunden.Cursor = Cursors.Default;
                    numStunden.Enabled = true;
                }
                else
                {
                    // pbNoRights and pbChanged share the same position, so when both apply they
                    // are drawn on top of each other.
                    this.pbNoRights.BackColor = this.ColorControl;
                    this.pbNoRights.Visible = true;
                    numTage.Cursor = Cursors.No;
                    numTage.Enabled = false;
                    numMinuten.Cursor = Cursors.No;
                    numMinuten.Enabled = false;
                    numStunden.Cursor = Cursors.No;
                    numStunden.Enabled = false;
                }

                // The pencil icon appears whenever the current total differs from the value passed
                // to bindControl.
                if (this.WurdeGeaendert)
                {
                    this.pbChanged.BackColor = this.ColorControl;
                    this.pbChanged.Visible = true;
                }
                else
                {
                    this.pbChanged.Visible = false;
                }

            }
        }

        private void HuDatenfeldZeitdauer_Paint(object sender, PaintEventArgs e)
        {
            drawControl();
        }

        /// <summary>
        /// Adds the three boxes into one total. For example, days 0, hours 0 and minutes 90 give
        /// 90, which the Minuten setter splits into 1 hour and 30 minutes; refreshNumBoxes then
        /// writes these back, so entries beyond 59 minutes or 23 hours carry into the next unit.
        /// </summary>
        private void numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            int tage = Convert.ToInt32(this.numTage.Value);
            int minuten = Convert.ToInt32(this.numMinuten.Value);
            int std = Convert.ToInt32(this.numStunden.Value);

            TimeSpan dauer = new TimeSpan(tage, std, minuten, 0);
            this.Minuten = Convert.ToInt32(dauer.TotalMinutes);

            refreshNumBoxes();
        }

        /// <summary>
        /// Performs the same recombination as numericUpDown_ValueChanged, triggered by a text
        /// change in any of the three boxes.
        /// </summary>
        private void numericUpDown_TextChanged(object sender, EventArgs e)
        {
            int tage = Convert.ToInt32(this.numTage.Value);
            int minuten = Convert.ToInt32(this.numMinuten.Value);
            int std = Convert.ToInt32(this.numStunden.Value);

            TimeSpan dauer = new TimeSpan(tage, std, minuten, 0);
            this.Minuten = Convert.ToInt32(dauer.TotalMinutes);

            refreshNumBoxes();
        }

        private void HuDatenfeldZeitdauer_Load(object sender, EventArgs e)
        {
        }
    }
}
