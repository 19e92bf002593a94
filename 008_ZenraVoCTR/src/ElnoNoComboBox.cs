using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ZenraVo.CTR
{
    /// <summary>
    /// Ein Feld mit Bezeichnung und einer Auswahlliste fester Werte.
    /// </summary>
    public class ElnoNoComboBox : UserControl
    {
        private Label lblBezeichnung;
        private ComboBox cbData;
        private object wertAlt;

        public event HasChangedEventHandler HasChanged;
        public delegate void HasChangedEventHandler(object sender, EventArgs e);

        public ElnoNoComboBox()
        {
            lblBezeichnung = new Label { Location = new Point(0, 2), Size = new Size(168, 20), TextAlign = ContentAlignment.MiddleLeft };
            cbData = new ComboBox { Location = new Point(172, 2), Size = new Size(188, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            cbData.SelectedIndexChanged += delegate { if (HasChanged != null) HasChanged(this, EventArgs.Empty); };
            Controls.AddRange(new Control[] { cbData, lblBezeichnung });
            Size = new Size(392, 24);
        }

        public string Bezeichnung { get { return lblBezeichnung.Text; } set { lblBezeichnung.Text = value; } }

        public Color ColorControl { get { return lblBezeichnung.BackColor; } set { lblBezeichnung.BackColor = value; } }

        /// <summary>
        /// Der gewählte Wert, null ohne Auswahl.
        /// </summary>
        public object Wert
        {
            get { return cbData.SelectedItem; }
            set { cbData.SelectedItem = value; }
        }

        public bool WurdeGeaendert
        {
            get { return !Equals(Convert.ToString(wertAlt), Convert.ToString(Wert)); }
        }

        /// <summary>
        /// Füllt die Liste aus der ersten Spalte der Tabelle (ohne Tabelle nur mit dem Vorgabewert)
        /// und wählt den Vorgabewert.
        /// </summary>
        public void _SetControl(DataTable pTable, string pDefault)
        {
            List<string> werte = new List<string>();
            if (pTable != null)
                foreach (DataRow row in pTable.Rows)
                    werte.Add(row[0].ToString());
            if (!werte.Contains(pDefault))
                werte.Insert(0, pDefault);
            SetControl(werte, pDefault);
        }

        /// <summary>
        /// Füllt die Liste mit den Werten und bindet den Wert; er gilt danach als unverändert.
        /// </summary>
        public void SetControl(List<string> pWerte, string pWert)
        {
            cbData.Items.Clear();
            foreach (string wert in pWerte)
                cbData.Items.Add(wert);
            if (pWert != null && !cbData.Items.Contains(pWert))
                cbData.Items.Add(pWert);
            cbData.SelectedItem = pWert;
            wertAlt = Wert;
        }
    }
}
