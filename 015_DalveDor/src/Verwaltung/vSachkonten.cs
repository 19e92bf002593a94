/*
 * Lists the rows from Global.DB.GetSachkonten in a details list view and lets the user create,
 * edit, delete and search them. Every refresh goes through fillListview, which reloads the whole
 * table, narrows it in memory with a DataView LIKE filter built by EscapeLikeWert, and stores each
 * DataRow in its item's Tag. The edit and delete handlers read that Tag back. Deletion first asks
 * CheckLoeschenOkay whether the ID is still referenced.
 */
using System;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace DalveDor.Verwaltung
{
    public partial class vSachkonten : UserControl
    {
        public vSachkonten()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Makes user text literal inside a RowFilter LIKE pattern: wildcard and bracket characters
        /// are wrapped in brackets and single quotes are doubled so the quoted literal stays
        /// closed. Example: "10%[a]" becomes "10[%][[]a[]]".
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
        /// Rebuilds the list from scratch; a null or empty psuchtext shows every row, otherwise
        /// only rows whose Sachkonto or Beschreibung contains the text.
        /// </summary>
        private void fillListview(String psuchtext)
        {
            Global.frmWait.setMessage("Lade Sachkonten...");
            Global.frmWait.Show();
            // Lets the wait window paint before the blocking database call.
            Application.DoEvents();                       

            lvSachkonten.Items.Clear();

            DataTable Datensatz = Global.DB.GetSachkonten();
            if (!String.IsNullOrEmpty(psuchtext))
            {
                String tfilter = EscapeLikeWert(psuchtext);
                DataView dv = new DataView(Datensatz);
                // The % on both sides makes this a contains match, e.g. "41" matches both "4100"
                // and "2410".
                dv.RowFilter = "Sachkonto like '%" + tfilter + "%' OR Beschreibung like '%" + tfilter + "%'";
                // ToTable copies the matching rows into a new table, so the Tag rows below belong
                // to that copy.
                Datensatz = dv.ToTable();
            }
            foreach (DataRow Zeile in Datensatz.Rows)
            {
                ListViewItem tLVit = new ListViewItem();
                tLVit.Text = Zeile["Sachkonto"].ToString();
                tLVit.SubItems.Add(Zeile["Beschreibung"].ToString());
                // The edit and delete handlers cast this Tag back to DataRow to get the record and
                // its ID.
                tLVit.Tag = Zeile;
                lvSachkonten.Items.Add(tLVit);
            }

            Global.frmWait.setMessage("");
            Global.frmWait.Hide();

        }

        private void vSachkonten_Load(object sender, EventArgs e)
        {
            fillListview("");
        }

        private void tsbtnSachkontoAnlegen_Click(object sender, EventArgs e)
        {
            // Neu with a null row opens the dialog for a new record; the list is reloaded
            // unfiltered only when it returns OK.
            Sachkonten tfrmSachkonto = new Sachkonten(Global.Formtyp.Neu, null);
            if (tfrmSachkonto.ShowDialog() == DialogResult.OK)
                fillListview("");
        }

        /// <summary>
        /// Edit and delete start disabled and follow the selection, so they are clickable only
        /// while the single allowed item is selected.
        /// </summary>
        private void lvSachkonten_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvSachkonten.SelectedItems.Count > 0)
            {
                tsbtnSachkontoBearbeiten.Enabled = true;
                tsbtnSachkontoLoeschen.Enabled = true;
            }
            else
            {
                tsbtnSachkontoBearbeiten.Enabled = false;
                tsbtnSachkontoLoeschen.Enabled = false;
            }
        }

        private void tsbtnSachkontoBearbeiten_Click(object sender, EventArgs e)
        {
            if (lvSachkonten.SelectedItems.Count > 0)
            {
                Sachkonten tfrmSachkonto = new Sachkonten(Global.Formtyp.Bearbeiten, ((DataRow)lvSachkonten.SelectedItems[0].Tag));

                if (tfrmSachkonto.ShowDialog() == DialogResult.OK)
                {
                    // Reloads with the current search text, apostrophes removed and trimmed, so
                    // the active filter stays in effect.
                    String tsuchtext = "";
                    if (tstxtSuchen.Text.Trim().Length > 0)
                    {
                        tsuchtext = tstxtSuchen.Text.Replace("'", "").Trim();
                    }
                    fillListview(tsuchtext);
                }
             }
        }

        private void lvSachkonten_DoubleClick(object sender, EventArgs e)
        {
            if (lvSachkonten.SelectedItems.Count > 0)
            {
                // Same edit dialog as the toolbar button, but the reload after OK ignores the
                // search box.
                Sachkonten tfrmSachkonto = new Sachkonten(Global.Formtyp.Bearbeiten, ((DataRow)lvSachkonten.SelectedItems[0].Tag));

                if (tfrmSachkonto.ShowDialog() == DialogResult.OK)
                    fillListview("");
            }
        }

        private void tstxtSuchen_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                String tsuchtext = "";
                if (tstxtSuchen.Text.Trim().Length > 0)
                {
                    tsuchtext = tstxtSuchen.Text.Replace("'", "").Trim();
                    // Yellow marks an active filter; a blank box turns white and shows the full
                    // list.
                    tstxtSuchen.BackColor = System.Drawing.Color.Yellow;
                }
                else
                {
                    tstxtSuchen.BackColor = System.Drawing.Color.White;
                }
                fillListview(tsuchtext);
            }
        }

        private void tsbtnSachkontoLoeschen_Click(object sender, EventArgs e)
        {
            if (lvSachkonten.SelectedItems.Count < 1)   return;

            Object ID = ((DataRow)lvSachkonten.SelectedItems[0].Tag)["ID"];

            // The reference check runs before the prompt, so a referenced record is rejected
            // without asking.
            if (CheckLoeschenOkay(ID) == true)
            {

                if (MessageBox.Show("Soll das Sachkonto wirklich gelöscht werden?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // The search text is read before the delete so the reload keeps the current
                    // filter.
                    String tsuchtext = "";
                    if (tstxtSuchen.Text.Trim().Length > 0)
                    {
                        tsuchtext = tstxtSuchen.Text.Replace("'", "").Trim();
                    }
                    Global.DB.DeleteSachkontoByID(ID);
                    fillListview(tsuchtext);
                }        // if Yes
                else                         
                    return;
            }
            else
            {
                MessageBox.Show("Das Sachkonto konnte nicht gelöscht werden, da es bereits in Bestellungen verwendet wird.", "Sachkonto löschen", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
        }

        /// <summary>
        /// Returns false at the first table referencing MOD_BESTELLWESEN_SACHKONTEN whose column
        /// holds this ID, true when none does or none are returned. Example: counts 0 then 3 give
        /// false on the second row.
        /// </summary>
        private Boolean CheckLoeschenOkay(Object ID)
        {
            DataTable Datensatz = Global.DB.GetAllReferencedTables("MOD_BESTELLWESEN_SACHKONTEN");

            foreach (DataRow Zeile in Datensatz.Rows)
            {
                String PKTABLE_NAME = Zeile["FKTABLE_NAME"].ToString();
                String PKCOLUMN_NAME = Zeile["FKCOLUMN_Name"].ToString();
                int Anzahl = Global.DB.GetCountOfOccurrences(PKTABLE_NAME, PKCOLUMN_NAME, ID);
                if (Anzahl > 0)                   // Sachkonto wird an anderer Stelle in DB verwendet
                    return false; 
            }   
            return true;                          // Loeschen erlaubt
            }

        }
    }
