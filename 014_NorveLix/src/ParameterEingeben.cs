/*
 * Builds one labelled field per parameter and stores it under the parameter's name in _felder. OK
 * walks the parameters again, reads each field through Wert and converts it to the parameter's
 * SqlDbType. Only when every value converts does the dialog publish the new dictionary and close.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace NorveLix
{
    /// <summary>
    /// Asks for the values of a statement's parameters, one field each by its SQL type: a check
    /// box for Bit, a date picker for Date/DateTime, a text box otherwise. A field is preset from
    /// htWerte when that holds the name. After OK, dicParameterValues holds each name with its
    /// value converted to the type.
    /// </summary>
    public class ParameterEingeben : Form
    {
        private readonly Dictionary<string, SqlDbType> _dicParameter;
        /// <summary>
        /// Uses the same keys as _dicParameter, so ok_Click can look up each field by name.
        /// </summary>
        private readonly Dictionary<string, Control> _felder = new Dictionary<string, Control>();
        /// <summary>
        /// Empty until the first successful OK, so a cancelled dialog returns an empty dictionary.
        /// </summary>
        private Dictionary<string, object> _dicParameterValues = new Dictionary<string, object>();

        public Dictionary<string, object> dicParameterValues { get { return _dicParameterValues; } }

        public ParameterEingeben(Dictionary<string, SqlDbType> dicParameter, string sTitel, Hashtable htWerte)
        {
            _dicParameter = dicParameter;
            // A null or empty title gives just "Parameter".
            Text = string.IsNullOrEmpty(sTitel) ? "Parameter" : "Parameter - " + sTitel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            TableLayoutPanel table = new TableLayoutPanel();
            table.Dock = DockStyle.Fill;
            // With two columns and no positions given, controls fill the table row by row. Each
            // label shares a row with its field, and OK and Cancel share the last row.
            table.ColumnCount = 2;
            table.Padding = new Padding(8);
            table.AutoSize = true;
            foreach (KeyValuePair<string, SqlDbType> p in dicParameter)
            {
                // A missing htWerte or a missing name leaves oWert null, which means no preset.
                object oWert = htWerte != null && htWerte.ContainsKey(p.Key) ? htWerte[p.Key] : null;
                Control feld;
                if (p.Value == SqlDbType.Bit)
                    feld = new CheckBox { Checked = oWert != null && Convert.ToBoolean(oWert) };
                else if (p.Value == SqlDbType.Date || p.Value == SqlDbType.DateTime)
                {
                    DateTimePicker dtp = new DateTimePicker { Width = 200 };
                    // The picker's default format shows only a date, so DateTime gets a format
                    // that includes hours and minutes.
                    if (p.Value == SqlDbType.DateTime) { dtp.Format = DateTimePickerFormat.Custom; dtp.CustomFormat = "dd.MM.yyyy HH:mm"; }
                    // Without a preset, the picker keeps its default value, the current date and
                    // time.
                    if (oWert != null) dtp.Value = Convert.ToDateTime(oWert);
                    feld = dtp;
                }
                else
                    feld = new TextBox { Width = 200, Text = Convert.ToString(oWert) };
                _felder.Add(p.Key, feld);
                table.Controls.Add(new Label { Text = p.Key, AutoSize = true, Anchor = AnchorStyles.Left });
                table.Controls.Add(feld);
            }
            Button ok = new Button { Text = "OK" };
            ok.Click += ok_Click;
            Button cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
            table.Controls.Add(ok);
            table.Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.Add(table);
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }

        /// <summary>
        /// Converts every field to its parameter's type; a value that does not convert keeps the
        /// dialog open with a message.
        /// </summary>
        private void ok_Click(object sender, EventArgs e)
        {
            Dictionary<string, object> werte = new Dictionary<string, object>();
            foreach (KeyValuePair<string, SqlDbType> p in _dicParameter)
            {
                Control feld = _felder[p.Key];
                try
                {
                    // The first failed conversion stops the loop, and any values already converted
                    // are dropped along with the local dictionary.
                    werte.Add(p.Key, Wert(feld, p.Value));
                }
                catch (Exception)
                {
                    MessageBox.Show("Der Wert für '" + p.Key + "' ist ungültig.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // No DialogResult is set here, so the dialog stays open for correction.
                    feld.Focus();
                    return;
                }
            }
            // Assigned only after every conversion succeeded, so a failed attempt never leaves
            // partial values.
            _dicParameterValues = werte;
            DialogResult = DialogResult.OK;
        }

        private static object Wert(Control feld, SqlDbType typ)
        {
            if (feld is CheckBox) return ((CheckBox)feld).Checked;
            // Date keeps only the day, with the time set to 00:00; DateTime also keeps the picked
            // time.
            if (feld is DateTimePicker) return typ == SqlDbType.Date ? ((DateTimePicker)feld).Value.Date : ((DateTimePicker)feld).Value;
            string s = feld.Text;
            // Text is parsed with the current culture, so "1,5" becomes 1.5 as a Decimal under
            // German settings. Empty text for a number type throws, and ok_Click reports it.
            switch (typ)
            {
                case SqlDbType.Int: return int.Parse(s);
                case SqlDbType.BigInt: return long.Parse(s);
                case SqlDbType.Decimal: return decimal.Parse(s);
                case SqlDbType.Float: return double.Parse(s);
                case SqlDbType.Time: return TimeSpan.Parse(s);
                // Other types, such as NVarChar, pass the text through unchanged.
                default: return s;
            }
        }
    }
}
