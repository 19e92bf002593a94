/*
 * Lists the order positions of one company and opens a chosen position for editing. Choosing a
 * company in feldFirma loads its positions from Global.DB into dtPositionen. LoadPositionen then
 * builds a filtered copy from the search text and the status menu choice, binds it to the grid and
 * hides the internal columns. Any change of search, status or company runs LoadPositionen again,
 * and after a confirmed edit the positions are fetched again for the same company.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ZenraVo.CTR;
using System.Drawing;

namespace DalveDor.Verwaltung
{

    public partial class ctrlArtikel : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// Unfiltered positions of the current company. It starts with no columns, so
        /// LoadPositionen shows nothing until a company has been chosen.
        /// </summary>
        DataTable dtPositionen = new DataTable();
        /// <summary>
        /// Rights handed to the edit dialog; it is reset on every edit so a value from an earlier
        /// row is never reused.
        /// </summary>
        ZenraVo.BLL.Rights ActRechte;

        public void LoadData()
        {
        }

        #region Funktionen

        public ctrlArtikel()
        {

            InitializeComponent();
        }

        /// <summary>
        /// Quotes are stripped on every key press, from the text as it stands before the new key is
        /// added. On Enter the box turns yellow while a search term is active and the list is
        /// filtered again.
        /// </summary>
        private void tstxtSuchen_KeyPress(object sender, KeyPressEventArgs e)
        {
            tstxtSuchen.Text = tstxtSuchen.Text.Replace("'", "");

            if (e.KeyChar == (char)Keys.Enter)
            {
                if (tstxtSuchen.Text.Trim().Length > 0)
                {
                    tstxtSuchen.BackColor = Color.Yellow;
                }
                else
                {
                    tstxtSuchen.BackColor = Color.White;
                }

                LoadPositionen();
            }
        }

        /// <summary>
        /// The company list and data access are given to feldFirma only at run time, since the
        /// designer has no Global.DB.
        /// </summary>
        private void ctrlArtikel_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                feldFirma.AuswahlboxDatatable = Global.DB.GetFirmen();
                feldFirma.DAL = Global.DAL;
            }

            tstxtSuchen.KeyPress += new KeyPressEventHandler(tstxtSuchen_KeyPress);
        }

        /// <summary>
        /// Clears the grid first, so a reload never keeps columns or rows from the last binding.
        /// </summary>
        private void LoadPositionen()
        {
            gvPositionen.DataSource = null;
            gvPositionen.Columns.Clear();

            if (dtPositionen.Columns.Count < 1)
                return;

            if (dtPositionen != null)
            {
                // The columns were just cleared, so the image column is added again on each reload
                // and stays unbound; CellFormatting fills it.
                ExtendImageColumns();

                // Empty table with the same schema, which collects the rows that match the search.
                DataTable dtTemp = dtPositionen.Clone();

                if (dtPositionen.Rows.Count > 0)
                {
                    if (tstxtSuchen.Text.Trim().Length > 0)
                    {
                        // The term is escaped before it goes into the filter expression. Searching
                        // "4711" keeps rows whose Bezeichnung, Katalognummer or BestellungsID
                        // contains 4711.
                        string cSuche = Global.EscapeLikeValue(tstxtSuchen.Text);
                        string Filter = "Bezeichnung LIKE '%" + cSuche + "%' OR Katalognummer LIKE '%" + cSuche + "%' OR BestellungsID LIKE '%" + cSuche + "%'";
                        DataRow[] Ergebnis = dtPositionen.Select(Filter);
                        if (Ergebnis.Length > 0)
                        {
                            foreach (DataRow row in Ergebnis)
                            {
                                dtTemp.ImportRow(row);
                            }
                        }
                    }
                    else
                        dtTemp = dtPositionen.Copy();

                    // The status filter runs on the search result. With "Alle" checked dtTemp is
                    // left unchanged.
                    if (aktivToolStripMenuItem.Checked)
                    {
                        DataRow[] gefundeneZeilen = dtTemp.Select("Aktiv = 1");
                        DataTable dtGefiltert = dtPositionen.Clone();
                        if (gefundeneZeilen.Length > 0)
                        {
                            foreach (DataRow row in gefundeneZeilen)
                            {
                                dtGefiltert.ImportRow(row);
                            }
                        }

                        dtTemp = dtGefiltert;
                    }
                    else if (inaktivToolStripMenuItem.Checked)
                    {
                        DataRow[] gefundeneZeilen = dtTemp.Select("Aktiv = 0");
                        DataTable dtGefiltert = dtPositionen.Clone();
                        if (gefundeneZeilen.Length > 0)
                        {
                            foreach (DataRow row in gefundeneZeilen)
                            {
                                dtGefiltert.ImportRow(row);
                            }
                        }

                        dtTemp = dtGefiltert;
                    }

                }
                else
                    dtTemp = dtPositionen;


                // BestellungsID is switched to Int32 on the empty clone, because a column's type
                // can only be changed while it holds no data. The grid then sorts it as numbers,
                // so 9 comes before 10, not after it as with text. If the column is missing or the
                // change fails, the old type is kept.
                DataTable newTable = dtTemp.Clone();

                try
                {
                    newTable.Columns["BestellungsID"].DataType = typeof(System.Int32);
                }
                catch (Exception)
                {
                }

                // ImportRow converts each value to the new column type while copying.
                foreach (DataRow row in dtTemp.Rows)
                {
                    newTable.ImportRow(row);
                }

                gvPositionen.DataSource = newTable;

                // The loaded table must contain every column named here, or the lookup finds no
                // column and the reload fails.
                gvPositionen.Columns["ID"].Visible = false;
                gvPositionen.Columns["BestellungID"].Visible = false;
                gvPositionen.Columns["FirmaID"].Visible = false;
                gvPositionen.Columns["AnzahlGeliefert"].Visible = false;
                gvPositionen.Columns["AnzahlStoriert"].Visible = false;
                gvPositionen.Columns["MwStSatz"].Visible = false;
                gvPositionen.Columns["MengeneinheitID"].Visible = false;
                gvPositionen.Columns["MaterialtypID"].Visible = false;

                gvPositionen.Columns["Vereinzeln"].Visible = false;
                gvPositionen.Columns["PreisProEinheit"].Visible = false;

                gvPositionen.Columns["Kurztext"].Visible = false;
                gvPositionen.Columns["KurztextRTF"].Visible = false;
                gvPositionen.Columns["PSPElementID"].Visible = false;
                gvPositionen.Columns["COAuftragID"].Visible = false;

                gvPositionen.Columns["KostenstelleAbweichend"].Visible = false;
                gvPositionen.Columns["KostenstellenID"].Visible = false;

                gvPositionen.Columns["WareneingansstandortID"].Visible = false;
                gvPositionen.Columns["WarengruppenID"].Visible = false;

                gvPositionen.Columns["IstAnlage"].Visible = false;
                gvPositionen.Columns["Liefertermin"].Visible = false;
                gvPositionen.Columns["OhneRechnung"].Visible = false;
                gvPositionen.Columns["WareneingangErfolgt"].Visible = false;
                gvPositionen.Columns["Aktiv"].Visible = false;
                gvPositionen.Columns["BenutzerID"].Visible = false;

                // Bezeichnung takes up the width the other visible columns leave free.
                gvPositionen.Columns["Bezeichnung"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            }
            // After each reload the edit button starts disabled until the selection changes again.
            tsbtnPositionBearbeiten.Enabled = false;
        }

        /// <summary>
        /// Adds the status image column once per binding, 30 pixels wide and with a blank header.
        /// </summary>
        private void ExtendImageColumns()
        {
            if (!gvPositionen.Columns.Contains("imgAktiv"))
            {
                DataGridViewImageColumn col = new DataGridViewImageColumn();
                col.Name = "imgAktiv";
                col.HeaderText = "   ";
                col.Width = 30;
                gvPositionen.Columns.Add(col);
            }
        }

        /// <summary>
        /// Works only on the current row and ignores what was clicked, so a double click in the
        /// grid runs the same code.
        /// </summary>
        private void tsbtnArtikelBearbeiten_Click(object sender, EventArgs e)
        {
            if (gvPositionen.Rows.GetRowCount(DataGridViewElementStates.Selected) > 0)
            {
                // The bound item is a DataRowView of the filtered table, so its Row carries every
                // column, hidden ones included.
                DataRowView row = (DataRowView)gvPositionen.CurrentRow.DataBoundItem;
                DataRow dr = row.Row;
                string cBenutzerID = Global.BenutzerID.ToString();

                // For an item owned by another user, the rights object is built for that owner and
                // the owner's ID goes to the dialog. For an own item no rights object goes, so the
                // dialog uses the user's own rights.
                ActRechte = null;
                if (dr["BenutzerID"].ToString() != Global.BenutzerID.ToString())
                {
                    ZenraVo.BLL.Benutzer bEigentuemer = new ZenraVo.BLL.Benutzer(Convert.ToInt32(dr["BenutzerID"].ToString()), "", "", "", "", false, "", 0);
                    ActRechte = new ZenraVo.BLL.Rights(bEigentuemer, Global.DB.Dal);
                    cBenutzerID = dr["BenutzerID"].ToString();
                }

                DalveDor.BLL.clsBestellposition pos = new BLL.clsBestellposition(dr);
                // Opens the dialog in edit mode with the rights and user ID chosen above.
                DalveDor.Forms.BestellpositionNeuBearbeiten fmPosBearbeiten = new Forms.BestellpositionNeuBearbeiten(DalveDor.Global.Formtyp.Bearbeiten, pos, false, ActRechte, cBenutzerID, -1);

                // Only a confirmed dialog reloads from the database; the search and status filters
                // are applied again afterwards.
                if (fmPosBearbeiten.ShowDialog() == DialogResult.OK)
                {
                    dtPositionen = Global.DB.GetBestellpositionenByFirmenID(feldFirma.WertID);
                    LoadPositionen();
                }
            }
        }

        /// <summary>
        /// The three status items act as one choice: clicking the checked item does nothing, and
        /// any other click checks only that item and reloads.
        /// </summary>
        private void alleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!alleToolStripMenuItem.Checked)
            {
                alleToolStripMenuItem.Checked = true;
                aktivToolStripMenuItem.Checked = false;
                inaktivToolStripMenuItem.Checked = false;

                LoadPositionen();
            }
        }

        /// <summary>
        /// Shows only rows with Aktiv = 1.
        /// </summary>
        private void aktivToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!aktivToolStripMenuItem.Checked)
            {
                alleToolStripMenuItem.Checked = false;
                aktivToolStripMenuItem.Checked = true;
                inaktivToolStripMenuItem.Checked = false;

                LoadPositionen();
            }
        }

        /// <summary>
        /// Shows only rows with Aktiv = 0.
        /// </summary>
        private void inaktivToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!inaktivToolStripMenuItem.Checked)
            {
                alleToolStripMenuItem.Checked = false;
                aktivToolStripMenuItem.Checked = false;
                inaktivToolStripMenuItem.Checked = true;

                LoadPositionen();
            }
        }


        #endregion

        /// <summary>
        /// Reloads only when the company field holds a valid and changed value, so an incomplete
        /// entry leaves the list as it is.
        /// </summary>
        private void feldFirma_HasChanged(object sender, EventArgs e)
        {
            if (feldFirma.IstKorrekt && feldFirma.WurdeGeaendert)
            {
                dtPositionen = Global.DB.GetBestellpositionenByFirmenID(feldFirma.WertID);
                LoadPositionen();
            }
        }

        /// <summary>
        /// Paints the imgAktiv column from the hidden Aktiv column, which therefore must stay in
        /// the bound table.
        /// </summary>
        private void gvPositionen_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

            DataGridViewCell cell = gvPositionen.Rows[e.RowIndex].Cells[e.ColumnIndex];

            if (gvPositionen.Columns[e.ColumnIndex].Name == "imgAktiv")
            {
                if (gvPositionen.Rows[e.RowIndex].Cells["Aktiv"].Value != DBNull.Value)
                {
                    if (Convert.ToBoolean(gvPositionen.Rows[e.RowIndex].Cells["Aktiv"].Value))
                    {
                        cell.ToolTipText = "Aktiv";
                        e.Value = DalveDor.Properties.Resources.bullet_green;
                    }
                    else
                    {
                        cell.ToolTipText = "Inaktiv";
                        e.Value = DalveDor.Properties.Resources.bullet_red;
                    }
                }
                else
                {
                    // A missing Aktiv value counts as inactive and shows the red bullet.
                    cell.ToolTipText = "Inaktiv";
                    e.Value = DalveDor.Properties.Resources.bullet_red;
                }
            }
        }

        private void gvPositionen_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            tsbtnArtikelBearbeiten_Click(sender, e);
        }

        /// <summary>
        /// The edit button is enabled just while a row is selected; with MultiSelect off that is at
        /// most one row.
        /// </summary>
        private void gvPositionen_SelectionChanged(object sender, EventArgs e)
        {
            if (gvPositionen.SelectedRows.Count > 0)
            {
                tsbtnPositionBearbeiten.Enabled = true;
            }
            else
            {
                tsbtnPositionBearbeiten.Enabled = false;
            }
        }


    }
}
