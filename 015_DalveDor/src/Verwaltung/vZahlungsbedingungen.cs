/*
 * Lists the rows from Global.DB.GetZahlungsbedingungen in a details list view with create, edit,
 * delete and search actions. fillListview reloads the full table each time, filters it in memory
 * with a DataView LIKE expression built by EscapeLikeWert, and keeps each DataRow in its item's
 * Tag for the edit and delete handlers. Deletion has no reference check up front; a failing delete
 * is reported to the user instead.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data;

namespace DalveDor.Verwaltung
{
    public partial class vZahlungsbedingungen : UserControl
    {
        public vZahlungsbedingungen()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wraps LIKE wildcard and bracket characters in brackets and doubles single quotes, so
        /// "5%" becomes "5[%]" and matches literally.
        /// </summary>
        private static String EscapeLikeWert(String pWert)
        {
            StringBuilder tsb = new StringBuilder();
            foreach (char c in pWert)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    tsb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    tsb.Append("''");
                else
                    tsb.Append(c);
            }
            return tsb.ToString();
        }

        /// <summary>
        /// An empty psuchtext shows all rows; otherwise rows whose Bezeichnung, Ziffer or Code
        /// contains the text.
        /// </summary>
        private void fillListview(String psuchtext)
        {
            Global.frmWait.setMessage("Lade Zahlungsbedingungen ...");
            Global.frmWait.Show();
            // Lets the wait window paint before the blocking load.
            Application.DoEvents();                       

            lvZahlungsbedingungen.Items.Clear();

            DataTable Datensatz = Global.DB.GetZahlungsbedingungen();
            if (!String.IsNullOrEmpty(psuchtext))
            {
                String tfilter = EscapeLikeWert(psuchtext);
                DataView dv = new DataView(Datensatz);
                // Prozent is displayed but not searched.
                dv.RowFilter = "Bezeichnung like '%" + tfilter + "%' OR Ziffer like '%" + tfilter + "%' OR Code like '%"+tfilter+"%'";
                // The filtered copy becomes the source, so Tag rows belong to the new table.
                Datensatz = dv.ToTable();
            }
            foreach (DataRow Zeile in Datensatz.Rows)
            {
                ListViewItem tLVit = new ListViewItem();
                tLVit.Text = Zeile["Bezeichnung"].ToString();
                tLVit.SubItems.Add(Zeile["Prozent"].ToString());
                tLVit.SubItems.Add(Zeile["Ziffer"].ToString());
                tLVit.SubItems.Add(Zeile["Code"].ToString());
                tLVit.Tag = Zeile;
                lvZahlungsbedingungen.Items.Add(tLVit);
            }

            Global.frmWait.setMessage("");
            Global.frmWait.Hide();

        }

        private void vZahlungsbedingungen_Load(object sender, EventArgs e)
        {
            fillListview("");
        }

        private void tsbtnZahlungsbedingungAnlegen_Click(object sender, EventArgs e)
        {
            // A new record starts from a null row; the list reloads unfiltered only on OK.
            Zahlungsbedingungen tfrmZahlungsbedingung = new Zahlungsbedingungen(Global.Formtyp.Neu, null);
            if (tfrmZahlungsbedingung.ShowDialog() == DialogResult.OK)
                fillListview("");
        }

        private void lvZahlungsbedingungen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Edit and delete start disabled and are enabled only while an item is selected.
            if (lvZahlungsbedingungen.SelectedItems.Count > 0)
            {
                tsbtnZahlungsbedingungBearbeiten.Enabled = true;
                tsbtnZahlungsbedingungLoeschen.Enabled = true;
            }
            else
            {
                tsbtnZahlungsbedingungBearbeiten.Enabled = false;
                tsbtnZahlungsbedingungLoeschen.Enabled = false;
            }
        }

        private void tsbtnZahlungsbedingungBearbeiten_Click(object sender, EventArgs e)
        {
            if (lvZahlungsbedingungen.SelectedItems.Count > 0)
            {
                Zahlungsbedingungen tfrmZahlungsbedingung = new Zahlungsbedingungen(Global.Formtyp.Bearbeiten, ((DataRow)lvZahlungsbedingungen.SelectedItems[0].Tag));

                if (tfrmZahlungsbedingung.ShowDialog() == DialogResult.OK)
                {
                    // Keeps the current search filter, apostrophes removed and trimmed, when
                    // reloading after a save.
                    String tsuchtext = "";
                    if (tstxtSuchen.Text.Trim().Length > 0)
                    {
                        tsuchtext = tstxtSuchen.Text.Replace("'", "").Trim();
                    }
                    fillListview(tsuchtext);
                }
             }
        }

        private void lvZahlungsbedingungen_DoubleClick(object sender, EventArgs e)
        {
            if (lvZahlungsbedingungen.SelectedItems.Count > 0)
            {
                Zahlungsbedingungen tfrmZahlungsbedingung = new Zahlungsbedingungen(Global.Formtyp.Bearbeiten, ((DataRow)lvZahlungsbedingungen.SelectedItems[0].Tag));

                // Unlike the toolbar edit, this reload drops the search filter.
                if (tfrmZahlungsbedingung.ShowDialog() == DialogResult.OK)
                    fillListview("");
            }
        }

        private void tstxtSuchen_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter triggers a search; yellow marks an active filter, white a cleared one.
            if (e.KeyChar == (char)Keys.Enter)
            {
                String tsuchtext = "";
                if (tstxtSuchen.Text.Trim().Length > 0)
                {
                    tsuchtext = tstxtSuchen.Text.Replace("'", "").Trim();
                    tstxtSuchen.BackColor = System.Drawing.Color.Yellow;
                }
                else
                {
                    tstxtSuchen.BackColor = System.Drawing.Color.White;
                }
                fillListview(tsuchtext);
            }
        }

        private void tsbtnZahlungsbedingungLoeschen_Click(object sender, EventArgs e)
        {
            if (lvZahlungsbedingungen.SelectedItems.Count > 0)
            {

                // Primary key taken from the row stored in the item's Tag.
                Object ID = ((DataRow)lvZahlungsbedingungen.SelectedItems[0].Tag)["ID"];

                if (MessageBox.Show("Soll die Zahlungsbedingung wirklich gelöscht werden?","Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Any exception from the delete or the following reload lands in the catch and
                    // shows the same notice, and the list is left as it was.
                    try
                    {
                        Global.DB.DeleteZahlungsbedingung(ID);
                        String tsuchtext = "";
                        if (tstxtSuchen.Text.Trim().Length > 0)
                        {
                            // Read after the delete but before the reload, so the current filter
                            // is kept.
                            tsuchtext = tstxtSuchen.Text.Replace("'", "").Trim();
                        }
                        fillListview(tsuchtext);
                    }
                    catch
                    {
                        MessageBox.Show("Die Zahlungsbedingung konnte nicht gelöscht werden, da diese bereits in Bestellungen verwendet wird.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                }
             }
        }

    }
}
