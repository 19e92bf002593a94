/*
 * A labelled input field that pairs a free-text value with a code flag chosen from a drop-down
 * bound to a DataTable, and marks the value's state with colours and an error icon. SetData fills
 * the drop-down, and SelectedCodeFlag reads or selects rows by their "CodeFlag" column. Each text
 * change stores the text in _wertNeu and runs checkTextbox, which colours the box and shows or
 * hides the error icon by whether the field is mandatory, filled and matching _regex. Load runs
 * the same check once through DrawControl. IstKorrekt is computed separately and needs both text
 * and a selected flag for a mandatory field.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace LanvaFen.CTR
{
    public partial class HuDatenfeldFeldwert : UserControl
    {
        /// <summary>
        /// Holds the current text, or null once the box is emptied; checkTextbox judges this value
        /// rather than reading txtData directly.
        /// </summary>
        private object _wertNeu = null;
        private string _valueFeld = null;
        private string _selectedCodeFlag = null;

        /// <summary>
        /// Reads and writes the text box itself, so setting it raises TextChanged and reruns
        /// validation.
        /// </summary>
        public string ValueFeld
        {
            get { return txtData.Text; }
            set { txtData.Text = value; }
        }

        public string SelectedCodeFlag
        {
            get
            {
                // Items are DataRowView objects because SetData binds a DataTable; the flag is
                // returned as a string, or null when nothing is selected.
                if (comboBoxCodeFlags.SelectedItem != null)
                    return ((DataRowView)comboBoxCodeFlags.SelectedItem).Row["CodeFlag"].ToString();
                else
                    return null;
            }
            set
            {
                // A null value or a flag with no matching row leaves the current selection
                // unchanged.
                if (value != null)
                {
                    foreach (DataRowView item in comboBoxCodeFlags.Items)
                    {
                        // Compares string forms, so the value "7" selects a row whose CodeFlag
                        // cell holds the number 7; the first match wins.
                        if(item.Row["CodeFlag"].ToString() == value)
                        {
                            comboBoxCodeFlags.SelectedItem = item;
                            break;
                        }
                            
                    }
                }
            }
        }

        // Farbe für Pflichtfelder.
        private Color _colorPflichtfeld1 = Color.IndianRed;
        /// <summary>
        /// Pale yellow for a mandatory field that holds a value; the first colour marks a mandatory
        /// field that is still empty.
        /// </summary>
        private Color _colorPflichtfeld2 = Color.FromArgb(255, 255, 128);

        // Hintergrundfarbe (GUI-Design)
        private Color _colorControl = Color.FromArgb(0, 89, 155);

        // true, wenn das Label ein Pflichtfeld ist.
        private bool _pflichtfeld = false;

        // true, wenn der Wert des Labels korrekt i.S.d. User-Gruppe ist.
        private bool _istKorrekt = false;

        /// <summary>
        /// While null, any non-empty value is accepted; on a mismatch _regexhint becomes the error
        /// icon's tooltip.
        /// </summary>
        private Regex _regex = null;
        private string _regexhint = null;
        /// <summary>
        /// checkTextbox validates only for VARCHAR, INTEGER or DOUBLE, compared case-insensitively;
        /// any other type counts as correct.
        /// </summary>
        private string _datentyp = "VARCHAR";

        //
        // Create a new Control
        //
        public HuDatenfeldFeldwert()
        {
            InitializeComponent();
        }

        public void SetData(DataTable dtCodeFlags)
        {
            // The table must have "Name" and "CodeFlag" columns, since SelectedCodeFlag reads
            // "CodeFlag" from each row. The list keeps the table's order (the query sorts by name),
            // as a combo box with a data source cannot be Sorted.
            comboBoxCodeFlags.DataSource = dtCodeFlags;
            comboBoxCodeFlags.DisplayMember = "Name";
            comboBoxCodeFlags.ValueMember = "CodeFlag";
        }

        private void HuDatenfeldFeldwert_Load(object sender, EventArgs e)
        {
            // Validates once on load, so an empty mandatory field shows red and the error icon
            // before the user types.
            DrawControl();
        }

        private void comboBoxCodeFlags_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        //
        // Beschreibung des Features
        //
        public string Bezeichnung
        {
            get { return lblBezeichnung.Text; }
            set
            {
                lblBezeichnung.Text = value;
                Invalidate();
            }
        }

        public Color ColorControl
        {
            get { return _colorControl; }
            set
            {
                _colorControl = value;
                Invalidate();
            }
        }

        public Color ColorPflichtfeld1
        {
            get { return _colorPflichtfeld1; }
            set
            {
                _colorPflichtfeld1 = value;
                Invalidate();
            }
        }

        public Color ColorPflichtfeld2
        {
            get { return _colorPflichtfeld2; }
            set
            {
                _colorPflichtfeld2 = value;
                Invalidate();
            }
        }

        public bool Pflichtfeld
        {
            get { return _pflichtfeld; }
            set
            {
                _pflichtfeld = value;
            }
        }

        public bool IstKorrekt
        {
            get
            {
                // Computed afresh instead of returning _istKorrekt, and no regex is applied here:
                // an optional field is always correct, and a mandatory one needs text and a
                // selected code flag, so "abc" with no selection gives false.
                if (_pflichtfeld)
                {
                    if (IsValueValid())
                        return true;
                    else
                        return false;
                }
                else
                    return true;
            }
        }

        //
        // Zeichne den Control
        //
        private void DrawControl()
        {
            // checkTextbox sets the colours and the error icon first; the next line then overrides
            // only the background.
            checkTextbox();

            // A mandatory field always ends up in the first colour here, even when checkTextbox
            // picked the second colour for a filled value; the second colour returns on the next
            // text change.
            txtData.BackColor = (_pflichtfeld ? _colorPflichtfeld1 : Color.White);
        }

        private Boolean IsValueValid()
        {
            if (txtData.Text.Length > 0 && comboBoxCodeFlags.SelectedIndex > -1)
            {
                // Side effect: the validated text is kept in _valueFeld.
                _valueFeld = txtData.Text;
                return true;
            }
            else
            {
                return false;
            }
        }

        public void setErrorSign(bool onoff, string tooltip)
        {
            if (onoff)
            {
                // A null tooltip falls back to the not-authorised message.
                if (tooltip != null)
                    toolTip1.SetToolTip(pbError, tooltip);
                else
                    toolTip1.SetToolTip(pbError, "Sie sind nicht berechtigt, dieses Feld zu bearbeiten.");
                pbError.Cursor = Cursors.Help;

                // The icon copies the box colour, so callers must set txtData.BackColor before
                // calling; checkTextbox does so.
                pbError.BackColor = txtData.BackColor;
                // Places the icon inside the box's right edge with a 2-pixel inset; a box at
                // X=170, 200 wide, with a 16-pixel icon puts it at X=352.
                pbError.Location = new Point(txtData.Location.X + txtData.Width - pbError.Width - 2, txtData.Location.Y + 2);
                pbError.Visible = true;
            }
            else
            {
                pbError.Visible = false;
            }
        }

        private void checkTextbox()
        {
            // VARCHAR bedeutet, dass eigene tests durchgeführt werden; sonst akzeptieren.
            if (_datentyp.ToUpper().Equals("VARCHAR") || _datentyp.ToUpper().Equals("INTEGER") || _datentyp.ToUpper().Equals("DOUBLE"))
            {
                // Mandatory and empty gives the first colour plus an error; mandatory and filled
                // gives the second colour, with an error only on a regex mismatch.
                if (_pflichtfeld)
                {
                    if (_wertNeu == null)
                    {
                        txtData.BackColor = _colorPflichtfeld1;
                        setErrorSign(true, "Dieses Feld muss ausgefüllt werden.");
                        _istKorrekt = false;
                    }
                    else
                        if (_wertNeu.ToString().Length == 0)
                        {
                            txtData.BackColor = _colorPflichtfeld1;
                            setErrorSign(true, "Dieses Feld muss ausgefüllt werden.");
                            _istKorrekt = false;
                        }
                        else
                        {
                            // try to match value with regex
                            if (_regex != null)
                            {
                                if (!_regex.IsMatch(_wertNeu.ToString()))
                                {
                                    txtData.BackColor = _colorPflichtfeld2;
                                    setErrorSign(true, _regexhint);
                                    _istKorrekt = false;
                                }
                                else
                                {
                                    txtData.BackColor = _colorPflichtfeld2;
                                    setErrorSign(false, null);
                                    _istKorrekt = true;
                                }
                            }
                            else
                            {
                                txtData.BackColor = _colorPflichtfeld2;
                                setErrorSign(false, null);
                                _istKorrekt = true;
                            }
                        }
                }
                else
                {
                    // Optional fields stay white and show the icon only when a non-empty value
                    // fails the regex.
                    txtData.BackColor = Color.White;
                    if (_wertNeu == null)
                    {
                        setErrorSign(false, null);
                        _istKorrekt = true;
                    }
                    else
                    {
                        if (_wertNeu.ToString().Length == 0)
                        {
                            setErrorSign(false, null);
                            _istKorrekt = true;
                        }
                        else
                        {
                            // try to match value with regex
                            if (_regex != null)
                            {
                                if (!_regex.IsMatch(_wertNeu.ToString()))
                                {
                                    setErrorSign(true, _regexhint);
                                    _istKorrekt = false;
                                }
                                else
                                {
                                    setErrorSign(false, null);
                                    _istKorrekt = true;
                                }
                            }
                            else
                            {
                                setErrorSign(false, null);
                                _istKorrekt = true;
                            }
                        }
                    }
                }
            }
            else
                _istKorrekt = true;
        }

        private void txtData_TextChanged(object sender, EventArgs e)
        {
            // Storing null for an empty box lets checkTextbox treat a cleared field as not filled.
            if (txtData.Text == "")
                _wertNeu = null;
            else
                _wertNeu = txtData.Text;

            checkTextbox();

            Invalidate();
        }

        private void txtData_KeyDown(object sender, KeyEventArgs e)
        {
            // The pattern may match anywhere in the key's name, so D5 and NumPad5 pass, and so do
            // F1 to F12.
            Regex reg = new Regex("([0-9])+");
            // Key codes below 32 count as control characters, so Back (8), Tab (9), Enter (13) and
            // Escape (27) are let through.
            if (reg.IsMatch(e.KeyCode.ToString()) || (char.IsControl((char)e.KeyCode))
                || e.KeyCode == Keys.Delete || e.KeyCode == Keys.Home || e.KeyCode == Keys.End
                || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                e.SuppressKeyPress = false;
            }
            else
            {
                // Every other key press, letters included, is dropped before it reaches the text
                // box.
                e.SuppressKeyPress = true;
            }
        }
    }
}
