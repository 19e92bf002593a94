/*
 * Shows company records from the database in a list that can be filtered and searched, and lets
 * the user create, edit, delete and import them from a CSV file. Every change goes through
 * fillListview, which reloads the whole table, applies the view filter and then the search text
 * held in psuchtext, and stores each source DataRow in its item's Tag. The edit, double-click and
 * delete handlers read that Tag from the first selected item, so they depend on the list having
 * been filled by fillListview. The two view menu items behave as a pair: one is always checked,
 * and fillListview reads which.
 */
using System;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DalveDor.Forms;
using DalveDor.BLL;
using System.IO;
namespace DalveDor.Verwaltung
{
    public partial class vFirmen : UserControl
    {
        /// <summary>
        /// Last search text confirmed with Enter, already trimmed and without apostrophes; it stays
        /// in effect across reloads after create, edit, delete or import until a new search
        /// replaces it.
        /// </summary>
        private string psuchtext = "";

        public vFirmen()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Makes a value usable inside a quoted LIKE pattern of a DataView RowFilter: the wildcards
        /// * and % and the brackets are wrapped in brackets so they match literally, and single
        /// quotes are doubled. Example: "50%" becomes "50[%]", and "[A]" becomes "[[]A[]]".
        /// </summary>
        private static string escapeLikeValue(string value)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in value)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append('[').Append(c).Append(']');
                else
                    sb.Append(c);
            }
            // Quotes are doubled only after the bracket pass, so the quote characters are never
            // wrapped in brackets.
            return sb.ToString().Replace("'", "''");
        }
        private void fillListview()
        {
            Global.frmWait.setMessage("Lade Firmen ...");
            Global.frmWait.Show();
            // Lets the wait form paint before the blocking database call.
            Application.DoEvents();
            this.lvFirmen.Items.Clear();
            // Clearing the items drops the selection, so the buttons that need a selected row are
            // switched off here as well.
            this.tsbtnFirmaBearbeiten.Enabled = false;
            this.tsbtnFirmaLoeschen.Enabled = false;
            DataTable dtFirmen = Global.DB.GetFirmen();
            // The view filter runs first and the search runs on its result, so a search in the
            // "without Kreditorennummer" view only finds companies that have none.
            if (alleOhneKreditorennummerToolStripMenuItem.Checked == true)
            {
                DataView dvToFilter = new DataView(dtFirmen);
                dvToFilter.RowFilter = "Kreditorennummer IS NULL OR Kreditorennummer = ''";
                // ToTable copies only the rows that pass the filter, so the next DataView sees the
                // reduced set.
                dtFirmen = dvToFilter.ToTable();
            }
            if (!string.IsNullOrEmpty(this.psuchtext))
            {
                string suchtext = escapeLikeValue(psuchtext);
                DataView dvToSearch = new DataView(dtFirmen);
                // The same escaped text is matched as a substring in all six displayed columns;
                // one match in any column is enough.
                dvToSearch.RowFilter = "Kreditorennummer like '%" + suchtext + "%' OR Name like '%" + suchtext + "%' OR Niederlassung like '%" + suchtext + "%' OR PLZ like '%" + suchtext + "%' OR Telefon like '%" + suchtext + "%' OR Ansprechpartner like '%" + suchtext + "%'";
                dtFirmen = dvToSearch.ToTable();
            }
            foreach (DataRow dr in dtFirmen.Rows)
            {
                ListViewItem lvItem = new ListViewItem();
                // Column order here must match the column headers in the designer:
                // Kreditorennummer first, then Name, Niederlassung, PLZ, Telefon, Ansprechpartner.
                lvItem.Text = dr["Kreditorennummer"].ToString();
                lvItem.SubItems.Add(dr["Name"].ToString());
                lvItem.SubItems.Add(dr["Niederlassung"].ToString());
                lvItem.SubItems.Add(dr["PLZ"].ToString());
                lvItem.SubItems.Add(dr["Telefon"].ToString());
                lvItem.SubItems.Add(dr["Ansprechpartner"].ToString());
                // The row is kept so the edit and delete handlers can pass it on or read its ID
                // without another query.
                lvItem.Tag = dr;
                this.lvFirmen.Items.Add(lvItem);
            }
            Global.frmWait.setMessage("");
            Global.frmWait.Hide();
        }
        private void vFirmen_Load(object sender, EventArgs e)
        {
            fillListview();
        }

        private void tsbtnFirmaAnlegen_Click(object sender, EventArgs e)
        {
            FirmaNeuBearbeiten frm = new FirmaNeuBearbeiten(Global.Formtyp.Neu, null, null);
            // The list is reloaded only when the dialog returns OK; a cancelled dialog leaves it
            // as it is.
            if (frm.ShowDialog() == DialogResult.OK)
                fillListview();
        }

        private void lvFirmen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is off in the designer, so there is at most one selected item.
            if (lvFirmen.SelectedItems.Count > 0)
            {
                tsbtnFirmaBearbeiten.Enabled = true;
                tsbtnFirmaLoeschen.Enabled = true;
            }
            else
            {
                tsbtnFirmaBearbeiten.Enabled = false;
                tsbtnFirmaLoeschen.Enabled = false;
            }
        }

        private void tsbtnFirmaBearbeiten_Click(object sender, EventArgs e)
        {
            if(lvFirmen.SelectedItems.Count > 0)
            {
                FirmaNeuBearbeiten frm = new FirmaNeuBearbeiten(Global.Formtyp.Bearbeiten, (DataRow)lvFirmen.SelectedItems[0].Tag, null);
                if (frm.ShowDialog() == DialogResult.OK)
                    fillListview();
            }
        }

        private void lvFirmen_DoubleClick(object sender, EventArgs e)
        {
            if (lvFirmen.SelectedItems.Count > 0)
            {
                FirmaNeuBearbeiten frm = new FirmaNeuBearbeiten(Global.Formtyp.Bearbeiten, (DataRow)lvFirmen.SelectedItems[0].Tag, null);
                if (frm.ShowDialog() == DialogResult.OK)
                    fillListview();
            }
        }

        private void tstxtSuchen_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The search runs only on Enter, not on every keystroke.
            if (e.KeyChar == (char)Keys.Enter)
            {
                string searchText = "";
                if (this.tstxtSuchen.Text.Trim().Length > 0)
                {
                    // Apostrophes are removed here, and escapeLikeValue then escapes the remaining
                    // special characters when the filter is built.
                    searchText = this.tstxtSuchen.Text.Replace("'", "").Trim();
                    this.tstxtSuchen.BackColor = Color.Yellow;
                }
                else
                {
                    // An empty or blank box clears the search, so the next reload shows all rows
                    // of the current view again.
                    this.tstxtSuchen.BackColor = Color.White;
                }
                this.psuchtext = searchText;
                this.fillListview();
            }
        }

        private void alleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clicking the item that is already checked does nothing, so no needless reload
            // happens.
            if (alleToolStripMenuItem.Checked == false)
            {
                alleToolStripMenuItem.Checked = true;
                alleOhneKreditorennummerToolStripMenuItem.Checked = false;
                fillListview();
            }
        }

        private void alleOhneKreditorennummerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (alleOhneKreditorennummerToolStripMenuItem.Checked == false)
            {
                alleOhneKreditorennummerToolStripMenuItem.Checked = true;
                alleToolStripMenuItem.Checked = false;
                fillListview();
            }
        }

        private void tsbtnFirmaLoeschen_Click(object sender, EventArgs e)
        {
            if (lvFirmen.SelectedItems.Count > 0)
            {
                // The ID is read before the confirmation, from the row stored in the item's Tag by
                // fillListview.
                object iID = ((DataRow)lvFirmen.SelectedItems[0].Tag)["ID"];
                if (MessageBox.Show("Soll die Firma wirklich gelöscht werden?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    try
                    {
                        // Any exception from DeleteFirma is shown with the fixed message below,
                        // and the list is not reloaded.
                        Global.DB.DeleteFirma(iID);
                        this.fillListview();
                    }
                    catch
                    { MessageBox.Show("Die Firma konnte nicht gelöscht werden, da diese bereits in Bestellungen verwendet wird.", "Hinweis"); }
                }
            }
        }

        

        private void tsbImport_Click(object sender, EventArgs e)
        {
            //PritaLio_KreditorenImport:
            //Name
            //Niederlassung
            //Kreditorennummer
            //Ansprechpartner
            //Strasse
            //PLZ
            //Ort
            //Telefon
            //Telefax
            //eMail

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "csv Dateien (*.csv)|*.csv";
            if(dlg.ShowDialog() == DialogResult.OK)
            {
                Global.frmWait.setMessage("Importiere Firmen ...");
                Global.frmWait.Show();
                Application.DoEvents();
                try
                {
                    // Column positions found in the header line; -1 means the file has no such
                    // column and that field is left untouched.
                    int iname = -1;
                    int iniederlassung = -1;
                    int ikr = -1;
                    int iansprechpartner = -1;
                    int istrasse = -1;
                    int iplz = -1;
                    int iort = -1;
                    int itelefon = -1;
                    int itelefax = -1;
                    int iemail = -1;
                    // Counts lines to tell the header (j == 1) from data lines; once past 1 it is
                    // only tested for being greater than 1.
                    int j = 1;

                    string line = "";
                    // Reads with the system's default encoding, so the file has to be saved in
                    // that code page for umlauts to come through.
                    StreamReader sr = new StreamReader(dlg.FileName, System.Text.Encoding.Default);
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (j > 1)
                        {
                            string[] sa = line.Split(new char[] { ';' });
                            // Lines with three or fewer fields are skipped without a message.
                            if (sa.Length > 3)
                            {
                                string skr = sa[ikr];
                                if (skr.Trim().Length > 0)
                                {
                                    // The Kreditorennummer is the key: a company found with this
                                    // number is updated, otherwise a new one is added.
                                    DataTable dt = Global.DB.GetFirmaByKreditorennummer(skr);
                                    if (dt != null && dt.Rows.Count > 0)
                                    {
                                        // Starts from the stored record, so fields whose columns
                                        // are missing from the file keep their database values.
                                        clsFirma f = new clsFirma(dt.Rows[0]);
                                        if (iname >= 0)
                                        { f._Name = sa[iname]; }
                                        if (iniederlassung >= 0)
                                        { f._Niederlassung = sa[iniederlassung]; }
                                        if (iansprechpartner >= 0)
                                        { f._Ansprechpartner = sa[iansprechpartner]; }
                                        if (istrasse >= 0)
                                        { f._Strasse = sa[istrasse]; }
                                        if (iplz >= 0)
                                        { f._PLZ = sa[iplz]; }
                                        if (iort >= 0)
                                        { f._Ort = sa[iort]; }
                                        if (itelefon >= 0)
                                        { f._Telefon = sa[itelefon]; }
                                        if (itelefax >= 0)
                                        { f._Telefax = sa[itelefax]; }
                                        if (iemail >= 0)
                                        { f._Email = sa[iemail]; }

                                        // Each line is written as soon as it is read, so lines
                                        // before a failing one remain saved.
                                        Global.DB.UpdateFirma(f);
                                    }
                                    else
                                    {
                                        // Only the Kreditorennummer is set for sure; the other
                                        // fields are filled only from columns the header named.
                                        clsFirma f = new clsFirma();
                                        f._Kreditorennummer = skr;
                                        if (iname >= 0)
                                        { f._Name = sa[iname]; }
                                        if (iniederlassung >= 0)
                                        { f._Niederlassung = sa[iniederlassung]; }
                                        if (iansprechpartner >= 0)
                                        { f._Ansprechpartner = sa[iansprechpartner]; }
                                        if (istrasse >= 0)
                                        { f._Strasse = sa[istrasse]; }
                                        if (iplz >= 0)
                                        { f._PLZ = sa[iplz]; }
                                        if (iort >= 0)
                                        { f._Ort = sa[iort]; }
                                        if (itelefon >= 0)
                                        { f._Telefon = sa[itelefon]; }
                                        if (itelefax >= 0)
                                        { f._Telefax = sa[itelefax]; }
                                        if (iemail >= 0)
                                        { f._Email = sa[iemail]; }

                                        Global.DB.AddFirma(f);
                                    }
                                }
                                j++;
                            }
                        }
                        else
                        {
                            //Kopfzeile auswerten
                            int i=0;
                            // Header names are compared trimmed and without regard to case; if a
                            // name occurs twice, the later column wins. Example:
                            // "Kreditorennummer;Name;Ort;PLZ" gives ikr = 0, iname = 1, iort = 2,
                            // iplz = 3, and all other indexes stay -1.
                            string[] saKopf = line.Split(new char[] { ';' });
                            foreach (string s in saKopf)
                            {
                                if (s.ToLower().Trim().Equals("name"))
                                { iname = i; }
                                if (s.ToLower().Trim().Equals("niederlassung"))
                                { iniederlassung = i; }
                                if (s.ToLower().Trim().Equals("kreditorennummer"))
                                { ikr = i; }
                                if (s.ToLower().Trim().Equals("ansprechpartner"))
                                { iansprechpartner = i; }
                                if (s.ToLower().Trim().Equals("strasse"))
                                { istrasse = i; }
                                if (s.ToLower().Trim().Equals("plz"))
                                { iplz = i; }
                                if (s.ToLower().Trim().Equals("ort"))
                                { iort = i; }
                                if (s.ToLower().Trim().Equals("telefon"))
                                { itelefon = i; }
                                if (s.ToLower().Trim().Equals("telefax"))
                                { itelefax = i; }
                                if (s.ToLower().Trim().Equals("email"))
                                { iemail = i; }
                                i++;
                            }
                            // Without a Kreditorennummer column no line can be matched or created,
                            // so the import ends before any data line is read.
                            if (ikr < 0)
                            {
                                Global.frmWait.Hide();
                                MessageBox.Show("Kreditorennummer wurde als Spalte nicht gefunden!");
                                sr.Close();
                                return;
                            }
                            j++;
                        }
                    }
                    sr.Close();
                }
                catch (Exception ex)
                {
                    // Hides the wait form before the message box so the box is not covered.
                    Global.frmWait.Hide();
                    MessageBox.Show("Der Import wurde abgebrochen. Bereits importierte Zeilen wurden gespeichert.\n" + ex.Message, "Hinweis");
                }
                // This runs after success, after an aborted import and after a reported
                // exception, so the list always shows the current database state.
                Global.frmWait.Hide();
                fillListview();
                
            }
        }
    }
}
