/*
 * Maintains texts grouped under headers. The left list shows headers and the right list shows the
 * texts of all selected headers. One search box filters whichever list last received focus. Both
 * loaders fetch the whole table from GlobalData.DB on every call and filter it in memory. After a
 * new, edit or delete action, the header list is reloaded and the affected header is selected
 * again, which reloads its texts through the selection handler. Edit and delete act on selected
 * texts and are enabled only while a text is selected.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace ZenraVo.Forms.Verwaltung2.Brandschau
{
    public partial class BrandschauVerwaltung : UserControl
    {
        #region Enumerationen

        #region lastfocused

        /// <summary>
        /// Records which list the search box applies to.
        /// </summary>
        private enum lastfocused
        {
            Header = 0,
            Texte
        };

        #endregion

        #endregion

        #region Variablen

        #region Listen

        /// <summary>
        /// Headers currently selected in lvHeader; lade_Texte shows only texts whose HEADER is in
        /// this list. It is replaced only while at least one header is selected, so after a full
        /// deselection it still holds the previous headers.
        /// </summary>
        private List<string> HeaderText;

        #endregion

        /// <summary>
        /// Starts as Header (value 0), so the search filters headers until the text list has been
        /// entered.
        /// </summary>
        private lastfocused myLastfocused;
        
        #endregion

        #region Konstruktor

        public BrandschauVerwaltung()
        {
            this.InitializeComponent();
            // Makes each single column as wide as its pane; this is repeated on every SizeChanged.
            lvHeader.Columns[0].Width = splitContainer1.Panel1.Width;
            lvTexte.Columns[0].Width = splitContainer1.Panel2.Width;
            HeaderText = new List<string>();
            lade_Header("");

            GlobalData.Feldformat.Format(this);
        }

        #endregion

        #region Methoden


        /// <summary>
        /// A filter starting with % keeps headers that contain the rest anywhere; any other filter
        /// keeps headers that start with it. For example, "%ab" keeps "Xab" and "abY", while "ab"
        /// keeps only "abY". Matching is case-sensitive, and an empty filter or a lone % keeps
        /// every header.
        /// </summary>
        private void lade_Header(string filter)
        {
            lvHeader.Items.Clear();
            // Texts are cleared as well because they belong to the old header selection; they
            // return once a header is selected.
            lvTexte.Items.Clear();

            if (filter == null)
            {
                filter = "";
            }

            DataTable dtHeader = GlobalData.DB.getBrandschauHeader();
            foreach (DataRow drHeader in dtHeader.Rows)
            {
                bool blHinzufuegen = false;
                string header = drHeader["Header"].ToString();
                if (filter.StartsWith("%"))
                {
                    if (header.Contains(filter.Substring(1)))
                    {
                        blHinzufuegen = true;
                    }
                }
                else
                {
                    if (header.StartsWith(filter))
                    {
                        blHinzufuegen = true;
                    }
                }
                if (blHinzufuegen)
                {
                    ListViewItem lvi = new ListViewItem(header);
                    lvHeader.Items.Add(lvi);
                }
            }
        }

        /// <summary>
        /// Uses the same prefix or % matching as lade_Header, applied to the TEXT column and
        /// limited to rows whose HEADER is in HeaderText. filter must not be null; callers pass ""
        /// or the search box text.
        /// </summary>
        private void lade_Texte(string filter)
        {
            lvTexte.Items.Clear();
            DataTable dtTexte = GlobalData.DB.getBrandschauTexte();
            foreach (DataRow drTexte in dtTexte.Rows)
            {
                if (HeaderText.Contains(drTexte["HEADER"].ToString()))
                {
                    bool blHinzufuegen = false;
                    string text = drTexte["TEXT"].ToString();
                    if (filter.StartsWith("%"))
                    {
                        if (text.Contains(filter.Substring(1)))
                        {
                            blHinzufuegen = true;
                        }
                    }
                    else
                    {
                        if (text.StartsWith(filter))
                        {
                            blHinzufuegen = true;
                        }
                    }
                    if (blHinzufuegen)
                    {
                        ListViewItem lvi = new ListViewItem(text);
                        // The row is kept so that edit and delete can read its ID and HEADER.
                        lvi.Tag = drTexte;
                        lvTexte.Items.Add(lvi);
                    }
                }
            }
        }

        #endregion

        #region Eventhandling

        #region UserControl-Ereignisse 

        #region BrandschauVerwaltung_SizeChanged

        private void BrandschauVerwaltung_SizeChanged(object sender, EventArgs e)
        {
            lvHeader.Columns[0].Width = splitContainer1.Panel1.Width;
            lvTexte.Columns[0].Width = splitContainer1.Panel2.Width;
        }

        #endregion

        #endregion

        #region Ereignisse

        #region lvHeader_Enter

        /// <summary>
        /// Entering a list redirects the search box to it; the text already in the box is not
        /// applied again.
        /// </summary>
        private void lvHeader_Enter(object sender, EventArgs e)
        {
            myLastfocused = lastfocused.Header;
        }

        #endregion

        #region lvTexte_Enter

        private void lvTexte_Enter(object sender, EventArgs e)
        {
            myLastfocused = lastfocused.Texte;
        }

        #endregion

        #region lvHeader_SelectedIndexChanged

        /// <summary>
        /// Reloads the texts of all selected headers with no text filter; with nothing selected,
        /// the old texts stay. Edit and delete are disabled in every case, so a text must be
        /// selected again first.
        /// </summary>
        private void lvHeader_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvHeader.SelectedItems.Count > 0)
            {
                HeaderText.Clear();
                foreach (ListViewItem lvi in lvHeader.SelectedItems)
                {
                    HeaderText.Add(lvi.Text);
                }
                lade_Texte("");
            }
            #region Aktualisiere Buttons

            tsbtnHeaderAendern.Enabled = false;
            tsbtnHeaderLoeschen.Enabled = false;

            #endregion
        }

        #endregion

        #region lvTexte_SelectedIndexChanged

        private void lvTexte_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvTexte.SelectedItems.Count > 0)
            {
                #region Aktualisiere Buttons

                tsbtnHeaderAendern.Enabled = true;
                tsbtnHeaderLoeschen.Enabled = true;

                #endregion
            }
            else
            {
                #region Aktualisiere Buttons

                tsbtnHeaderAendern.Enabled = false;
                tsbtnHeaderLoeschen.Enabled = false;

                #endregion
            }
        }

        #endregion

        #region tsbtnNeuerHeader_Click

        /// <summary>
        /// On OK, headers are reloaded with the current search text and the new header is selected.
        /// That selection loads its texts through lvHeader_SelectedIndexChanged, so the second loop
        /// can then find and select the new text. If the search text hides the new header, nothing
        /// is selected, and in each list only the first match is selected.
        /// </summary>
        private void tsbtnNeuerHeader_Click(object sender, EventArgs e)
        {
            BrandschauVerwalten frmBrandschauverwalten = new BrandschauVerwalten(BrandschauVerwalten.Status.neu, null, null, null);
            frmBrandschauverwalten.ShowDialog();
            if (frmBrandschauverwalten.DialogResult == DialogResult.OK)
            {
                lade_Header(tstxtSuchen.Text);
                foreach (ListViewItem lvi in lvHeader.Items)
                {
                    if (lvi.Text == frmBrandschauverwalten.Header)
                    {
                        lvi.Selected = true;
                        break;
                    }
                }

                foreach (ListViewItem lvi in lvTexte.Items)
                {
                    if (lvi.Text == frmBrandschauverwalten.BrandschauText)
                    {
                        lvi.Selected = true;
                        break;
                    }
                }
            }
        }

        #endregion

        #region tsbtnHeaderAendern_Click

        /// <summary>
        /// Edits the first selected text. When a header is selected, the header comes from the
        /// text's row; otherwise it is read from the database by the text's ID. This covers texts
        /// still listed after their headers were deselected. After OK, reloading and reselecting
        /// work as in tsbtnNeuerHeader_Click.
        /// </summary>
        private void tsbtnHeaderAendern_Click(object sender, EventArgs e)
        {
            if (lvTexte.SelectedItems.Count > 0)
            {
                DataRow drTexte = (DataRow)lvTexte.SelectedItems[0].Tag;
                BrandschauVerwalten frmBrandschauverwalten;
                // The header stored with the selected text is passed.
                if (lvHeader.SelectedItems.Count > 0)
                {
                    frmBrandschauverwalten = new BrandschauVerwalten(BrandschauVerwalten.Status.aktualisieren, drTexte["ID"].ToString(), drTexte["HEADER"].ToString(), lvTexte.SelectedItems[0].Text);
                }
                else
                {
                    String sHeader = GlobalData.DB.getBrandschauHeader(Convert.ToInt32( drTexte["ID"].ToString()));
                    frmBrandschauverwalten = new BrandschauVerwalten(BrandschauVerwalten.Status.aktualisieren, drTexte["ID"].ToString(),sHeader, lvTexte.SelectedItems[0].Text);
                }
                frmBrandschauverwalten.ShowDialog();
                if (frmBrandschauverwalten.DialogResult == DialogResult.OK)
                {
                    lade_Header(tstxtSuchen.Text);
                    foreach (ListViewItem lviHeader in lvHeader.Items)
                    {
                        if (lviHeader.Text == frmBrandschauverwalten.Header)
                        {
                            lviHeader.Selected = true;
                            break;
                        }
                    }

                    foreach (ListViewItem lviText in lvTexte.Items)
                    {
                        if (lviText.Text == frmBrandschauverwalten.BrandschauText)
                        {
                            lviText.Selected = true;
                            break;
                        }
                    }
                }
            }
        }

        #endregion

        #region tsbtnHeaderLoeschen_Click

        /// <summary>
        /// Deletes every selected text after a yes/no confirmation. Each text is first checked with
        /// checkBrandschauTextOnUse; texts in use are kept, and one message is shown for a single
        /// such text and another for several.
        /// </summary>
        private void tsbtnHeaderLoeschen_Click(object sender, EventArgs e)
        {
            // Position of the first selected header, taken before the reload clears the list.
            int headerIndex = -1;
            if (lvHeader.SelectedIndices.Count > 0)
            {
                headerIndex = lvHeader.SelectedIndices[0];
            }
            if (lvTexte.SelectedItems.Count > 0)
            {
                if (MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen365", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen366", GlobalData.CultureInfo), MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    List<int> textIDnichtgeloescht = new List<int>();
                    textIDnichtgeloescht.Clear();
                    foreach (ListViewItem lviTexte in lvTexte.SelectedItems)
                    {
                        DataRow drTexte = (DataRow)lviTexte.Tag;
                        int textID = Convert.ToInt32(drTexte["ID"].ToString());

                        if (!(GlobalData.DB.checkBrandschauTextOnUse(textID)))
                            GlobalData.DB.deleteBrandschauText(textID);
                        else
                            textIDnichtgeloescht.Add(textID);
                    }

                    if (textIDnichtgeloescht.Count > 0)
                    {
                        if (textIDnichtgeloescht.Count > 1)
                        {
                            MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen367", GlobalData.CultureInfo));
                        }
                        else
                        {
                            MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen368", GlobalData.CultureInfo));
                        }
                    }
                    // Reloads with an empty filter rather than the search box text. The header is
                    // reselected by position only: with index 3 and three headers left, none is
                    // selected, and if the order changed, a different header may be selected.
                    lade_Header("");
                    if (headerIndex != -1 && lvHeader.Items.Count > headerIndex)
                    {
                        lvHeader.Items[headerIndex].Selected = true;
                    }
                }
            }
        }

        #endregion

        #region tstxtSuchenHeader_TextChanged

        /// <summary>
        /// Applies the search text to the list named by myLastfocused. The regex [^'] succeeds
        /// whenever the text has any character other than an apostrophe. So only text made up
        /// entirely of apostrophes, such as "''", is refused: the box gets the second selection
        /// colour and the list stays as it was.
        /// </summary>
        private void tstxtSuchenHeader_TextChanged(object sender, EventArgs e)
        {
            if (myLastfocused == lastfocused.Header)
            {
                Regex rx = new Regex("[^']");


                if (tstxtSuchen.Text.Trim().Length > 0)
                {
                    if (rx.Match(tstxtSuchen.Text).Success)
                    {
                        tstxtSuchen.BackColor = GlobalData.ColorSelection_1;
                        lade_Header(tstxtSuchen.Text);
                    }
                    else
                    {
                        tstxtSuchen.BackColor = GlobalData.ColorSelection_2;
                    }
                }
                else
                {
                    // Empty or whitespace-only text resets the colour and reloads with the
                    // untrimmed text; for example, "  " keeps only headers that start with two
                    // spaces.
                    tstxtSuchen.BackColor = Color.White;
                    lade_Header(tstxtSuchen.Text);
                }
            }
            else if (myLastfocused == lastfocused.Texte)
            {
                // Follows the same rules as the header branch, applied to the texts of the headers
                // held in HeaderText.
                Regex rx = new Regex("[^']");


                if (tstxtSuchen.Text.Trim().Length > 0)
                {
                    if (rx.Match(tstxtSuchen.Text).Success)
                    {
                        tstxtSuchen.BackColor = GlobalData.ColorSelection_1;
                        lade_Texte(tstxtSuchen.Text);
                    }
                    else
                    {
                        tstxtSuchen.BackColor = GlobalData.ColorSelection_2;
                    }
                }
                else
                {
                    tstxtSuchen.BackColor = Color.White;
                    lade_Texte(tstxtSuchen.Text);
                }
            }
        }

        #endregion

        #endregion

        #endregion
    }
}
