/*
 * A WinForms control for entering an interval: the user picks a unit (days, months or years) from
 * a drop-down and types a whole number, and DateTime_ISO8601 turns the pair into a string through
 * DateBuilderISO8601. Callers load a starting value with bindControl, which sets both the old and
 * the new snapshot of text and key, or with setWertNeu, which sets only the new one.
 * WurdeGeaendert compares the two snapshots. Typing or choosing a unit updates the new snapshot,
 * re-runs checkTextbox (text box colour, error icon, _istKorrekt) and raises HasChanged. _datentyp
 * is only ever "VARCHAR" here, so the text branch of checkTextbox and IstKorrekt is the one that
 * runs.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZenraVo.BLL;
using System.Text.RegularExpressions;

namespace ZenraVo.CTR
{
    public partial class HuDatenfeldIntervall : UserControl
    {
        //##############################################################
        class ComboBoxItemIntervall
        {
            private readonly string _name;
            private readonly IntervalKey _key;

            internal ComboBoxItemIntervall(string pName, IntervalKey pKey)
            {
                this._name = pName;
                this._key = pKey;
            }

            public IntervalKey IntervallKey { get { return _key; } }

            /// <summary>
            /// The combo shows this name as the item's text. Because the combo is Sorted, items are
            /// listed alphabetically by this name, not in the order they were added.
            /// </summary>
            public override string ToString()
            {
                return _name;
            }
        }

        // fields
        object _textNeu   = null;
        /// <summary>
        /// _textAlt is the bound value and is set only by bindControl. _textNeu is set by binding,
        /// setWertNeu, the Wert setter and typing. It can hold a boxed int or a string, so
        /// comparisons go through ToString: a bound 5 and a typed "5" are equal.
        /// </summary>
        object _textAlt   = null;

        /// <summary>
        /// _keyNeu follows the current selection and _keyAlt keeps the key from the last
        /// bindControl. wurdeKeyGeaendert reports true whenever the two differ.
        /// </summary>
        IntervalKey _keyNeu      = IntervalKey.LEERSTELLE;
        IntervalKey _keyAlt      = IntervalKey.LEERSTELLE;

        /// <summary>
        /// Used for a required field that is empty or being drawn on load, while ColorPflichtfeld2
        /// marks a required field that has content.
        /// </summary>
        Color _colorPflichtfeld1  = Color.IndianRed;
        Color _colorPflichtfeld2  = Color.FromArgb(255, 255, 128);
        Color _colorControl       = Color.FromArgb(0, 89, 155);
        bool _pflichtfeld         = false;
        /// <summary>
        /// Holds the result of the last checkTextbox run. IstKorrekt reads it only when _datentyp
        /// matches none of the types that property names.
        /// </summary>
        bool _istKorrekt          = false;

        /// <summary>
        /// Optional pattern for the entered text. _regexhint is the tooltip shown on the error icon
        /// when the pattern fails.
        /// </summary>
        Regex _regex              = null;
        string _regexhint         = null;
        /// <summary>
        /// Selects which validation branch checkTextbox and IstKorrekt take.
        /// </summary>
        string _datentyp          = "VARCHAR";
        
        /// <summary>
        /// The key behind the IntervalKey property. It is updated on combo selection, by
        /// bindControl and setWertNeu, and when DateTime_ISO8601 is read.
        /// </summary>
        private IntervalKey _selectedIntervallKey= IntervalKey.LEERSTELLE;
        private int _intervallValue;
        public HuDatenfeldIntervall()
        {            
            InitializeComponent();
            // Runs after InitializeComponent because the combo must exist. No item is selected at
            // first, so txtData stays disabled until a unit is chosen.
            FillComboBoxIntervall();
        }

        /// <summary>
        /// Raised after every combo selection change and text change. This includes changes that
        /// bindControl and setWertNeu cause by setting SelectedItem and Text.
        /// </summary>
        public event EventHandler HasChanged;

        //#####################################################
        #region Properties
        // properties


        private void HuDatenfeldIntervall_Load(object sender, EventArgs e)
        {
            // The colours are applied once, on Load. The property setters only call Invalidate,
            // and nothing in this class re-applies the colours afterwards.
            this.DrawControl();
        }

        private void comboBoxCodeFlags_SelectedIndexChanged(object sender, EventArgs e)
        {
            this._selectedIntervallKey =((ComboBoxItemIntervall) comboBoxCodeFlags.SelectedItem).IntervallKey;
            _keyNeu = this._selectedIntervallKey;
            // Enables the text box once a real unit is chosen. Nothing here disables it again.
            if (this._selectedIntervallKey != IntervalKey.LEERSTELLE) txtData.Enabled = true;

            if (HasChanged != null)
                HasChanged(this, new EventArgs());
        }

        private void txtData_KeyDown(object sender, KeyEventArgs e)
        {
            Regex regex = new Regex(@"([0-9])+");

            // KeyCode names such as "D7" or "NumPad7" contain a digit and pass. Keys whose code is
            // a control character, such as Back (8), also pass. A letter such as "A" is
            // suppressed. With MaxLength 4 from the designer, the typed value stays at or below
            // 9999.
            if (regex.IsMatch(e.KeyCode.ToString()) || Char.IsControl((Char)e.KeyCode))
                e.SuppressKeyPress = false;
            else
                e.SuppressKeyPress = true;
        }

        public IntervalKey IntervalKey
        {
            get { return this._selectedIntervallKey; }
        }

        public string DateTime_ISO8601
        {
            get
            {
                // Empty or non-numeric text yields null. A successful parse leaves the number in
                // _intervallValue as a side effect.
                if (Int32.TryParse(this.txtData.Text, out _intervallValue))
                {
                    // Without a selected item the last known key is used. The text box becomes enabled only after a selection
                    // in the combo or through bindControl/setWertNeu.
                    if (comboBoxCodeFlags.SelectedItem != null)
                        this._selectedIntervallKey = ((ComboBoxItemIntervall)comboBoxCodeFlags.SelectedItem).IntervallKey;
                    // For example "3" with Monate goes to GetStringTimeFromMonths(3). If the key
                    // is still LEERSTELLE, the result is "".
                    return BuildDateTime_ISO8601(this._intervallValue, this._selectedIntervallKey);
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Setting SelectedItem and Text below fires the combo and text handlers, which write
        /// _keyNeu and _textNeu (as a string) and raise HasChanged. The baseline assignments that
        /// follow then overwrite both snapshots, so WurdeGeaendert is false afterwards. If no item
        /// has the key, the selection stays as it was, but both key snapshots still take the passed
        /// key.
        /// </summary>
        public void bindControl(IntervalKey intervallKey,int wert)
        {
            //get Combobox to show item
            foreach (Object item in comboBoxCodeFlags.Items)
            {
                ComboBoxItemIntervall comboBoxItemIntervall = (ComboBoxItemIntervall)item;
                if (comboBoxItemIntervall.IntervallKey == intervallKey)
                {
                    comboBoxCodeFlags.SelectedItem = item;
                    this._selectedIntervallKey = comboBoxItemIntervall.IntervallKey;
                    break;
                }
            }
            this.txtData.Text = wert.ToString();

            _textNeu = wert;
            _textAlt = wert;
            _keyNeu = intervallKey;
            _keyAlt = intervallKey;
            // Re-validates because _textNeu now holds the int instead of the string written by the
            // TextChanged handler.
            this.checkTextbox();
            this.Invalidate();
        }

        /// <summary>
        /// Sets only the new side, so WurdeGeaendert reports a difference from the last
        /// bindControl. For example, binding Tage/10 and then calling setWertNeu(Tage, 12) gives
        /// true.
        /// </summary>
        public void setWertNeu(IntervalKey intervallKey, int wert) 
        {
            //get Combobox to show item
            foreach (Object item in comboBoxCodeFlags.Items)
            {
                ComboBoxItemIntervall comboBoxItemIntervall = (ComboBoxItemIntervall)item;
                if(comboBoxItemIntervall.IntervallKey==intervallKey)
                {
                    comboBoxCodeFlags.SelectedItem = item;
                    this._selectedIntervallKey = comboBoxItemIntervall.IntervallKey;
                    break;
                }
            }
            this.txtData.Text = wert.ToString();

            _textNeu = wert;
            _keyNeu = intervallKey;
            this.checkTextbox();
            this.Invalidate();
        }

        public bool WurdeGeaendert
        {
            get
            {
                return this.wurdeTextGeaendert || this.wurdeKeyGeaendert;
            }
        }
        //******************************
        bool wurdeTextGeaendert
        {
            get
            {
                // Null and empty text count as the same. A null baseline with "" typed is not a
                // change, and neither is a baseline of 12 with "12" typed. A typed "012" against a
                // bound 12 compares "012" with "12" and counts as changed.
                if (_textAlt == null & _textNeu == null)
                {
                    return false;
                }
                else {
                    if (_textAlt == null)
                    {
                        if (Convert.ToString(_textNeu).Length == 0)
                            return false;
                        else
                            return true;
                    }
                    else
                        if (_textNeu == null)
                        {
                            if (_textAlt.ToString().Length == 0)
                                return false;
                            else
                                return true;
                        }
                        else {
                            if (!_textNeu.ToString().Equals(_textAlt.ToString()))
                                return true;
                            else
                                return false;
                        }
                }
            }
        } //******************************
        bool wurdeKeyGeaendert
        {
            get
            {
                if (_keyNeu == _keyAlt)
                    return false;
                else
                    return true;
            }
        }
        //******************************
        public String Bezeichnung
        {
            get { return this.lblBezeichnung.Text; }
            set 
            { 
                this.lblBezeichnung.Text = value; 
                this.Invalidate();
            }
        } //******************************
        /// <summary>
        /// DrawControl copies this colour to the label background.
        /// </summary>
        public Color ColorControl
        {
            get { return this._colorControl; }
            set
            {
                this._colorControl = value;
                this.Invalidate();
            }
        } //******************************
        public Color ColorPflichtfeld1
        {
            get { return this._colorPflichtfeld1; }
            set 
            {
                this._colorPflichtfeld1 = value;
                this.Invalidate();
            }
        } //******************************
        public Color ColorPflichtfeld2
        {
            get { return this._colorPflichtfeld2; }
            set
            {
                this._colorPflichtfeld2 = value;
                this.Invalidate();
            }
        } //******************************
        /// <summary>
        /// There is no repaint here. The new setting takes effect the next time checkTextbox or
        /// DrawControl runs.
        /// </summary>
        public bool Pflichtfeld
        {
            get { return this._pflichtfeld; }
            set
            {
                this._pflichtfeld = value;
            }
        } //******************************
        /// <summary>
        /// Setting Wert does not re-run checkTextbox, so the colours and error icon keep their last
        /// state until the text changes.
        /// </summary>
        public object Wert
        {
            get { return this._textNeu; }
            set
            {
                this._textNeu = value;
                this.Invalidate();
            }
        }
        //******************************
        public Regex Regel
        {
            get { return this._regex; }
            set
            {
                this._regex = value;
                if (!this.DesignMode)
                    this.Invalidate();
            }
        }
        //******************************
        public string RegelToolTip
        {
            get { return this._regexhint; }
            set
            {
                this._regexhint = value;
                if (!this.DesignMode)
                    this.Invalidate();
            }
        }

        /// <summary>
        /// For the listed types the result is recomputed from _textNeu and _regex rather than read
        /// from _istKorrekt. Regex.Match succeeds on a match anywhere in the text unless the
        /// pattern is anchored, so \d accepts "a1".
        /// </summary>
        public bool IstKorrekt
        {
            get
            {
                // BIT Datatype
                if (_datentyp.ToUpper().Equals("BIT"))
                {
                    return true;
                }
                else
                    if (_datentyp.ToUpper().Equals("DATETIME") || _datentyp.ToUpper().Equals("VARCHAR")
                        || _datentyp.ToUpper().Equals("INTEGER") || _datentyp.ToUpper().Equals("DOUBLE"))
                    {
                        //Check if Check is Pflichtfeld and not empty / no input
                        if (_pflichtfeld)
                        {
                            // The text handler turns a cleared box into null, so an emptied
                            // required field fails here.
                            if (_textNeu != null)
                            {
                                if (_regex == null || _regex.Match(this.Wert.ToString()).Success)
                                    return true;
                                else
                                    return false;
                            }
                            else
                                return false;
                        }
                        else // Optional check
                        {
                            // An optional field with no value passes whatever the pattern is.
                            if (_regex == null)
                                return true;
                            else
                                if (this.Wert == null || _regex.Match(this.Wert.ToString()).Success)
                                    return true;
                                else
                                    return false;
                        }
                    }
                    else
                    {
                        // Any other type falls back to the result of the last checkTextbox run.
                        return this._istKorrekt;
                    }
            }
        }

        #endregion

        //#####################################################

        private void FillComboBoxIntervall()
        {
           // Sorting makes the list show Jahre, Monate, Tage in that order.
           comboBoxCodeFlags.Items.Add(new ComboBoxItemIntervall("Tage", IntervalKey.Tage));
           comboBoxCodeFlags.Items.Add(new ComboBoxItemIntervall("Monate", IntervalKey.Monate));
           comboBoxCodeFlags.Items.Add(new ComboBoxItemIntervall("Jahre", IntervalKey.Jahre));
        }

        private void DrawControl()
        {
            this.checkTextbox();
            
            this.lblBezeichnung.BackColor = this._colorControl;
            // Runs after checkTextbox and overwrites its colour. On load, a required field shows
            // ColorPflichtfeld1 even when it is filled, until the next text change re-runs
            // checkTextbox.
            this.txtData.BackColor = this._pflichtfeld ? this._colorPflichtfeld1 : Color.White;
        }

        /// <summary>
        /// A null tooltip falls back to the fixed message below.
        /// </summary>
        public void setErrorSign(bool onoff, String tooltip)
        {
            if (onoff)
            {
                if (tooltip != null)
                    this.toolTip1.SetToolTip(this.pbError, tooltip);
                else
                    this.toolTip1.SetToolTip(this.pbError, "Sie sind nicht berechtigt, dieses Feld zu bearbeiten.");

                this.pbError.Cursor = Cursors.Help;

                this.pbError.BackColor = this.txtData.BackColor;
                this.pbError.Location = new Point(this.txtData.Location.X + this.txtData.Width - this.pbError.Width - 2, txtData.Location.Y + 2);
                this.pbError.Visible = true;
            }
            else
            {
                this.pbError.Visible = false;
            }
        }

        /// <summary>
        /// For a required field, null or empty text gives ColorPflichtfeld1, the fill-in message
        /// and false. Filled text gives ColorPflichtfeld2, and the icon then depends on the
        /// pattern. An optional field is always white and shows the icon only on a pattern
        /// mismatch. IsMatch is unanchored, as with Match in IstKorrekt.
        /// </summary>
        private void checkTextbox()
        {
            if (_datentyp.ToUpper().Equals("VARCHAR") || _datentyp.ToUpper().Equals("INTEGER") || _datentyp.ToUpper().Equals("DOUBLE")) //String-Textbox
            {
                if (_pflichtfeld)
                {
                    if (_textNeu == null)
                    {
                        this.txtData.BackColor = this._colorPflichtfeld1;
                        this.setErrorSign(true, "Dieses Feld muss ausgefüllt werden.");
                        _istKorrekt = false;
                    }
                    else
                    {
                        if (_textNeu.ToString().Length == 0)
                        {
                            this.txtData.BackColor = this._colorPflichtfeld1;
                            this.setErrorSign(true, "Dieses Feld muss ausgefüllt werden.");
                            _istKorrekt = false;
                        }
                        else
                        {
                            if (_regex != null)
                            {
                                if (!_regex.IsMatch(this._textNeu.ToString()))
                                {
                                    this.txtData.BackColor = this._colorPflichtfeld2;
                                    this.setErrorSign(true, this._regexhint);
                                    _istKorrekt = false;
                                }
                                else
                                {
                                    this.txtData.BackColor = this._colorPflichtfeld2;
                                    this.setErrorSign(false, null);
                                    _istKorrekt = true;
                                }
                            }
                            else // hat zwar eingabe aber regEx=null= Alles geht überall
                            {
                                this.txtData.BackColor = this._colorPflichtfeld2;
                                this.setErrorSign(false, null);
                                _istKorrekt = true;
                            }
                        }
                    }
                }
                else
                {
                    this.txtData.BackColor = Color.White;
                    if (_textNeu == null)
                    {
                        this.setErrorSign(false, null);
                        _istKorrekt = true;
                    }
                    else
                    {
                        if (_textNeu.ToString().Length == 0)
                        {
                            this.setErrorSign(false, null);
                            _istKorrekt = true;
                        }
                        else
                        {
                            if (_regex != null)
                            {
                                if (!_regex.IsMatch(this._textNeu.ToString()))
                                {
                                    this.setErrorSign(true, this._regexhint);
                                    _istKorrekt = false;
                                }
                                else
                                {

                                    this.setErrorSign(false, null);
                                    _istKorrekt = true;
                                }
                            }
                            else // hat zwar eingabe aber regEx=null= Alles geht überall
                            {
                                this.setErrorSign(false, null);
                                _istKorrekt = true;
                            }
                        }
                    }
                }
            }
            else // Andere Datentypen == DATETIME
                _istKorrekt = true;
        }
       
        /// <summary>
        /// Only Tage, Monate and Jahre map to a builder call. LEERSTELLE or any other key returns
        /// "".
        /// </summary>
        private static string BuildDateTime_ISO8601(int pIntervallValue, IntervalKey pSelectedIntervall)
        {
            switch (pSelectedIntervall)
            {
                case IntervalKey.Tage:
                    return DateBuilderISO8601.GetStringTimeFromDays(pIntervallValue);
                case IntervalKey.Monate:
                    return DateBuilderISO8601.GetStringTimeFromMonths(pIntervallValue);
                case IntervalKey.Jahre:
                    return DateBuilderISO8601.GetStringTimeFromYears(pIntervallValue);
                default:
                    return "";
            }
        }

        /// <summary>
        /// Returns true and stores the number in _intervallValue when the text parses as Int32.
        /// Empty or non-numeric text returns false and leaves the field unchanged.
        /// </summary>
        private bool IsValueValid()
        {
            int value;
            if (Int32.TryParse(this.txtData.Text, out value))
            {
                this._intervallValue = value;
                return true;
            }
            else
                return false;
        }

        private void txtData_TextChanged(object sender, EventArgs e)
        {
            // An empty box becomes null so that the required check and wurdeTextGeaendert treat it
            // as no value.
            if (txtData.Text == "")
                this._textNeu = null;
            else
                this._textNeu = txtData.Text;
            // Validation runs before HasChanged is raised, so listeners that read IstKorrekt see
            // the state for the new text.
            this.checkTextbox();
            this.Invalidate();

            //Checken, ob nun korrekt und OK-enabled ist
            if (this.HasChanged != null)
                this.HasChanged(this, new EventArgs());
        }

    }
}
