/*
 * Lists the masks from the database in dgMasken, one row per mask with a hidden ID and four check
 * boxes for the type codes WG, PG, NA and AT, and shows a preview of the selected mask's fields.
 * The preview appears both as rows in elnoNoDataGridView and as controls that
 * InventarDetailsBinder builds inside inventarDetails. Ticking or clearing a check box writes the
 * matching type record to the database at once. MaskenID holds the mask whose preview is on
 * screen. Selection changes, reloads and the wizard compare against it, so the preview is only
 * rebuilt when the mask changes. The grid columns must exist before ZeigeVorschau adds rows, which
 * is why Load builds them first.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ZenraVo.Forms.Details.Controls;
using ZenraVo.Forms.Verwaltung2.Wizards.Masken;

namespace ZenraVo.Forms.Verwaltung2.Masken
{
    public partial class MaskenVerwaltung : UserControl
    {
        /// <summary>
        /// ID of the mask whose preview is currently shown; 0 means none, which makes the next
        /// comparison in reloadMasken or dgMasken_CellClick rebuild the preview.
        /// </summary>
        private int MaskenID = 0;

        #region KONSTRUKTOR

        public MaskenVerwaltung()
        {
            InitializeComponent();
            // DoubleBuffered is protected on DataGridView, so it is set through reflection with
            // NonPublic; this reduces flicker when the grids are cleared and refilled.
            typeof(DataGridView).InvokeMember(
                "DoubleBuffered",
                System.Reflection.BindingFlags.SetProperty |
                System.Reflection.BindingFlags.Instance |
                System.Reflection.BindingFlags.NonPublic,
                null,
                this.dgMasken,
                new object[] { true });
            // Same reflective double buffering for the field grid, which is rebuilt each time the
            // preview changes.
            typeof(DataGridView).InvokeMember(
                "DoubleBuffered",
                System.Reflection.BindingFlags.SetProperty |
                System.Reflection.BindingFlags.Instance |
                System.Reflection.BindingFlags.NonPublic,
                null,
                this.elnoNoDataGridView,
                new object[] { true });
            // Runs after InitializeComponent because the language change works on the controls
            // that already exist.
            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
        }

        #endregion KONSTRUKTOR

        #region EVENTMETHODEN

        /// <summary>
        /// Methode für Load-Event des Steuerelementes 
        /// (Steuerung von Ladevorgänge, Datasourceänderungen, usw.)
        /// </summary>
        private void MaskenVerwaltung_Load(object sender, EventArgs e)
        {
            // Application.DoEvents lets the wait form paint before the database loads below block
            // the UI thread.
            GlobalData.frmWait.setMessage("Lade Masken...");
            GlobalData.frmWait.Show();
            Application.DoEvents();

            //Vorschau wird unsichtbar gemacht bis eine Maske ausgewählt wird
            this.inventarDetails.setToolbarVisible(false);
            this.inventarDetails.setStammdatenVisible(false);

            // reloadMasken creates the mask columns on its first call, and reloadFeldDefinition
            // adds the field grid columns; both must run before ZeigeVorschau, which only adds
            // rows when the field grid has columns.
            this.reloadMasken();
            this.reloadFeldDefinition();
            if (this.dgMasken.Rows.Count > 0)
            {
                DataGridViewRow row = this.dgMasken.Rows[0];
                if (row != null)
                {
                    this.dgMasken.Rows[0].Selected = true;
                    // MaskenID is stored before the preview so that a later click on this same row
                    // does not rebuild it.
                    MaskenID = Convert.ToInt32(row.Cells["ID"].Value);
                    ZeigeVorschau(Convert.ToInt32(row.Cells["ID"].Value));
                }
            }
            // Formatting runs last so that it also covers the columns created above.
            GlobalData.Feldformat.Format(this);
            GlobalData.frmWait.setMessage("");
            GlobalData.frmWait.Hide();
        }

        #endregion

        #region SONSTIGE METHODEN

        /// <summary>
        /// Fügt dem DataGridView "dgMaske" die benötigten Felder hinzu
        /// </summary>
        private void setDataGridViewMasken()
        {
            // The column order must match the order in which reloadMasken adds cells: name, ID,
            // then WG, PG, NA, AT. ID is hidden but is looked up by name in every handler.
            this.dgMasken.Columns.Add(this.column("Masken", true));
            this.dgMasken.Columns.Add(this.column("ID", false));
            this.dgMasken.Columns.Add(this.column("Warengruppen", true));
            this.dgMasken.Columns.Add(this.column("Personalgruppen", true));
            this.dgMasken.Columns.Add(this.column("Nutzungsarten", true));
            this.dgMasken.Columns.Add(this.column("Adressentyp", true));
        }

        /// <summary>
        /// Liefert für gegebenen Spaltenname eine Spalte für den DataGridView
        /// </summary>
        public DataGridViewTextBoxColumn column(String pColumnName, bool isVisible)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.Name = pColumnName;
            col.Visible = isVisible;
            col.HeaderText = pColumnName;
            // Only the name column is read-only, with a width of 200; the other columns stay
            // editable so that their check boxes can be toggled.
            if (pColumnName.Equals("Masken"))
            {
                col.ReadOnly = true;
                col.Width = 200;
            }

            return col;
        }

        /// <summary>
        /// Liefert für das gegebene bool die entsprechenden Zelle für den DataGridView
        /// </summary>
        private DataGridViewCheckBoxCell buildCellCheckBox(Boolean pIsChecked)
        {
            // Although column() creates text box columns, each row gets check box cells from here,
            // and dgMasken_CellContentClick_1 tests for exactly this cell type.
            DataGridViewCheckBoxCell cell = new DataGridViewCheckBoxCell();
            cell.Value = pIsChecked;
            cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            return cell;
        }

        /// <summary>
        /// Liefert für den gegebenen String die DataGridViewCelle.
        /// </summary>
        private DataGridViewCell buildCell(String pValue)
        {
            DataGridViewCell cell = new DataGridViewTextBoxCell();
            cell.Value = pValue;

            return cell;
        }

        /// <summary>
        /// Lädt die Liste der Masken und füllt den Datagridview damit
        /// </summary>
        private void reloadMasken()
        {
            // On the first call the columns are built; on later calls only the rows are cleared,
            // so the columns are never duplicated.
            DataTable dt = GlobalData.DB.getMasken();
            if (this.dgMasken.Columns.Count == 0)
            {
                this.setDataGridViewMasken();
            }
            else
            {
                if (this.dgMasken.Rows.Count != 0)
                {
                    this.dgMasken.Rows.Clear();
                }
            }
            foreach (DataRow dr in dt.Rows)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.Cells.Add(this.buildCell(dr["Name"].ToString()));
                row.Cells.Add(this.buildCell(dr["ID"].ToString()));

                // Each mask needs a second query for its type codes, so a reload runs one query
                // per mask in addition to the list query.
                DataTable dtMaskentypen = GlobalData.DB.getMaskenByMaskentyp(System.Convert.ToInt32(dr["ID"]));

                if (dtMaskentypen.Rows.Count > 0)
                {
                    bool WG = false;
                    bool PG = false;
                    bool NA = false;
                    bool AT = false;

                    foreach (DataRow drMaskentyp in dtMaskentypen.Rows)
                    {
                        // A DBNull value passes this check but becomes an empty string, which
                        // matches no code. Unknown codes are ignored, and a code that appears
                        // twice simply sets its flag again.
                        if (drMaskentyp["Typ"] != null)
                        {
                            if (drMaskentyp["Typ"].ToString().Trim().Equals("WG"))
                                WG = true;
                            if (drMaskentyp["Typ"].ToString().Trim().Equals("PG"))
                                PG = true;
                            if (drMaskentyp["Typ"].ToString().Trim().Equals("NA"))
                                NA = true;
                            if (drMaskentyp["Typ"].ToString().Trim().Equals("AT"))
                                AT = true;
                        }
                    }
                    row.Cells.Add(this.buildCellCheckBox(WG));
                    row.Cells.Add(this.buildCellCheckBox(PG));
                    row.Cells.Add(this.buildCellCheckBox(NA));
                    row.Cells.Add(this.buildCellCheckBox(AT));
                }
                else
                {
                    // A mask without type records still gets four unchecked cells, so every row
                    // has six cells to match the six columns.
                    row.Cells.Add(this.buildCellCheckBox(false));
                    row.Cells.Add(this.buildCellCheckBox(false));
                    row.Cells.Add(this.buildCellCheckBox(false));
                    row.Cells.Add(this.buildCellCheckBox(false));
                }
                this.dgMasken.Rows.Add(row);
            }
            // After a refill, the preview is rebuilt only if the selected row differs from
            // MaskenID. For example, with MaskenID 0 after the wizard and the selected row having
            // ID 5, the preview is rebuilt for mask 5.
            if (this.dgMasken.SelectedRows.Count > 0)
            {
                DataGridViewRow row = this.dgMasken.Rows[this.dgMasken.SelectedRows[0].Index];

                if (row != null)
                {
                    if (!MaskenID.Equals(Convert.ToInt32(row.Cells["ID"].Value)))
                    {
                        MaskenID = Convert.ToInt32(row.Cells["ID"].Value);
                        this.ZeigeVorschau(MaskenID);
                    }
                }
            }
        }

        /// <summary>
        /// Fügt dem elnoNoDataGridView die nötigen Felder hinzu
        /// </summary>
        private void reloadFeldDefinition()
        {
            // Seven columns that match the cells ZeigeVorschau adds: ID, then Name shown as Text,
            // DatentypCode as Feldtyp, Regex as Regel, then the three flag check boxes.
            this.elnoNoDataGridView.Columns.Add(this.column("ID", false));
            this.elnoNoDataGridView.Columns.Add(this.column("Text", true));
            this.elnoNoDataGridView.Columns.Add(this.column("Feldtyp", true));
            this.elnoNoDataGridView.Columns.Add(this.column("Regel", true));
            this.elnoNoDataGridView.Columns.Add(this.column("Editierbar", true));
            this.elnoNoDataGridView.Columns.Add(this.column("Maskenübergrefend", true));
            this.elnoNoDataGridView.Columns.Add(this.column("Pflichtfeld", true));
            // The whole grid is read-only, so the flag check boxes in the preview only display
            // values and cannot be toggled.
            this.elnoNoDataGridView.ReadOnly = true;
        }

        /// <summary>
        /// Lädt zu der gegebenen MaskenID die entsprechenden Felder
        /// Und bildet anhand dieser Felder mit der InventarDetailsBinder
        /// die Vorschau im elnoNoDataGridView
        /// </summary>
        public void ZeigeVorschau(int pMaskenID)
        {
            // The stored field data is hidden and the additional data is shown, since the preview
            // only concerns the mask's own fields.
            this.inventarDetails.Visible = true;
            this.inventarDetails.hideStammdaten();
            this.inventarDetails.showZusatzdaten();

            // Old rows are removed first, so switching masks replaces the preview rather than
            // appending to it.
            this.elnoNoDataGridView.Rows.Clear();
            DataTable dt = GlobalData.DB.getFelderByMaskenID(pMaskenID);

            foreach (DataRow dr in dt.Rows)
            {
                DataGridViewRow row = new DataGridViewRow();
                DataGridViewCell cell;
                bool editierbar = false;
                bool pflichtfeld = false;
                bool maskenuebergreifend = false;


                cell = new DataGridViewTextBoxCell();
                cell.Value = dr["ID"].ToString();
                row.Cells.Add(cell);

                cell = new DataGridViewTextBoxCell();
                cell.Value = dr["Name"].ToString();
                row.Cells.Add(cell);

                cell = new DataGridViewTextBoxCell();
                cell.Value = dr["DatentypCode"].ToString();
                row.Cells.Add(cell);

                cell = new DataGridViewTextBoxCell();
                cell.Value = dr["Regex"].ToString();
                row.Cells.Add(cell);

                if (Convert.ToBoolean(dr["Editierbar"]))
                {
                    editierbar = true;
                }

                if (Convert.ToBoolean(dr["Maskenuebergreifend"]))
                {
                    maskenuebergreifend = true;
                }
                if (Convert.ToBoolean(dr["Pflichtfeld"]))
                {
                    pflichtfeld = true;
                }


                // A field named "Splitter" always shows all three flags cleared, whatever the
                // database holds.
                if (dr["Name"].ToString() == "Splitter")
                {
                    editierbar = false;
                    maskenuebergreifend = false;
                    pflichtfeld = false;
                }
                row.Cells.Add(this.buildCellCheckBox(editierbar));
                row.Cells.Add(this.buildCellCheckBox(maskenuebergreifend));
                row.Cells.Add(this.buildCellCheckBox(pflichtfeld));


                // The source DataRow is kept in Tag so that a row can be traced back to its field
                // record.
                row.Tag = dr;
                // Rows are only added once the field grid has columns, which is true after
                // reloadFeldDefinition has run.
                if (this.elnoNoDataGridView.ColumnCount >= 1) this.elnoNoDataGridView.Rows.Add(row);
            }
            // The binder builds the preview controls in inventarDetails from the same table that
            // filled the grid, with IgnoreRights set before setControl.
            InventarDetailsBinder binder = new InventarDetailsBinder(this.inventarDetails, dt);
            binder.IgnoreRights = true;
            binder.setControl(true);
            this.inventarDetails.Show();
        }

        /// <summary>
        /// Öffnet den Wizard von MaskenWiz
        /// </summary>
        private void tsbShowWizard_Click(object sender, EventArgs e)
        {
            // If no row is current, the wizard receives whatever MaskenID held before, which may
            // be the previewed mask or 0.
            DataGridViewRow row = this.dgMasken.CurrentRow;
            if (row != null)
            {
                MaskenID = Convert.ToInt32(row.Cells["ID"].Value);
            }
            MaskenWiz frm = new MaskenWiz(MaskenID);
            // The WizardClosed handler reloads the list and selects the mask the wizard worked on.
            frm.WizardClosed += new HuDIvWizard.WizardSheet.WizardClosedEventHandler(mWiz_WizardClosed);
            DialogResult res = frm.ShowDialog();
            // A result of OK triggers another full reload of the mask list.
            if (res == DialogResult.OK)
            {
                this.reloadMasken();
            }
            // The reset to 0 forces the next reload or click to rebuild the preview, even for the
            // same mask.
            MaskenID = 0;
        }

        /// <summary>
        /// Methode für das Schließen des Wizards
        /// </summary>
        private void mWiz_WizardClosed(object sender, EventArgs e)
        {
            MaskenWiz wiz = (MaskenWiz)sender;
            // The wizard's mask object supplies the ID of the mask that was created or edited, and
            // that mask is selected after the reload.
            MaskenObjekt obj = wiz.getMaskenObjekt();
            this.reloadMasken();
            this.MaskenIDChange(obj.MaskenID);
        }

        /// <summary>
        /// Methode zum ändern der MaskenID
        /// </summary>
        private void MaskenIDChange(int Masken_ID)
        {
            foreach (DataGridViewRow row in this.dgMasken.Rows)
            {
                // ID cells hold strings, because buildCell stores ToString results, so the ID is
                // converted to a string before comparing; for example, 7 matches only a cell
                // holding "7". Every other row is deselected.
                if (row.Cells["ID"].Value.Equals(System.Convert.ToString(Masken_ID)))
                {
                    row.Selected = true;
                    MaskenID = Masken_ID;
                    this.ZeigeVorschau(MaskenID);
                }
                else
                {
                    row.Selected = false;
                }
            }
        }

        private void tsbtnRegelVerwaltung_Click(object sender, EventArgs e)
        {
            RegelHinzufuegen regelHinzu = new RegelHinzufuegen();
            regelHinzu.ShowDialog();
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            StatementHinzufuegen stmtHinzu = new StatementHinzufuegen();
            stmtHinzu.ShowDialog();
        }
        #endregion SONSTIGE METHODEN

        /// <summary>
        /// Maps a type code to a display name, for example "BIT" to "Ja/Nein" or "DATETIME" to
        /// "Datum"; any code not listed yields an empty string.
        /// </summary>
        private string getDatentyp(string Code)
        {
            string Datentyp = "";

            switch (Code)
            {
                case "VARCHAR":
                    Datentyp = "Text";
                    break;
                case "BIT":
                    Datentyp = "Ja/Nein";
                    break;
                case "DATETIME":
                    Datentyp = "Datum";
                    break;
                case "Kontakt":
                    Datentyp = "Kontakt";
                    break;
                case "Script":
                    Datentyp = "Script";
                    break;
            }

            return Datentyp;
        }

        private void dgMasken_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void dgMasken_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the column header have RowIndex -1 and are ignored.
            if (e.RowIndex != -1)
            {
                DataGridViewRow row = this.dgMasken.Rows[e.RowIndex];

                if (row != null)
                {
                    // The preview is only rebuilt when a different mask is clicked; clicking the
                    // row of mask 3 while MaskenID is 3 does nothing.
                    if (!MaskenID.Equals(Convert.ToInt32(row.Cells["ID"].Value)))
                    {
                        MaskenID = Convert.ToInt32(row.Cells["ID"].Value);
                        this.ZeigeVorschau(MaskenID);
                    }
                }
            }
        }


        private void dgMasken_CellContentClick_1(object sender, DataGridViewCellEventArgs e)
        {
            // CellContentClick fires as soon as a check box is clicked, before the value is
            // committed, so every click writes directly to the database.
            DataGridViewRow CurrentRow = dgMasken.CurrentRow;
            DataGridViewCell CurrentCell = CurrentRow.Cells[e.ColumnIndex];
            DataGridViewColumn CurrentDataGridViewColumn = this.dgMasken.Columns[e.ColumnIndex];

            // Rows without an ID value are skipped, because no type record can be written for
            // them.
            if (CurrentRow.Cells["ID"].Value == null) return;

            if (CurrentRow.Cells["ID"] != null)
            {
                if (CurrentCell is DataGridViewCheckBoxCell)
                {
                    // EditedFormattedValue returns the state after this click, not the committed
                    // value, so true means the box has just been ticked.
                    bool newInteger = (bool)CurrentCell.EditedFormattedValue;
                    // The column name selects the type code, following the same mapping that
                    // reloadMasken uses to fill the boxes: Warengruppen is WG, Personalgruppen PG,
                    // Nutzungsarten NA and Adressentyp AT.
                    switch (CurrentDataGridViewColumn.Name)
                    {
                        case "Personalgruppen":
                            if (newInteger == true)
                                GlobalData.DB.InsertMaskentyp(Convert.ToInt32(CurrentRow.Cells["ID"].Value), "PG");
                            else
                                GlobalData.DB.DeleteMaskentyp(Convert.ToInt32(CurrentRow.Cells["ID"].Value), "PG");
                            break;
                        case "Warengruppen":
                            if (newInteger == true)
                                GlobalData.DB.InsertMaskentyp(Convert.ToInt32(CurrentRow.Cells["ID"].Value), "WG");
                            else
                                GlobalData.DB.DeleteMaskentyp(Convert.ToInt32(CurrentRow.Cells["ID"].Value), "WG");
                            break;
                        case "Nutzungsarten":
                            if (newInteger == true)
                                GlobalData.DB.InsertMaskentyp(Convert.ToInt32(CurrentRow.Cells["ID"].Value), "NA");
                            else
                                GlobalData.DB.DeleteMaskentyp(Convert.ToInt32(CurrentRow.Cells["ID"].Value), "NA");
                            break;
                        case "Adressentyp":
                            if (newInteger == true)
                                GlobalData.DB.InsertMaskentyp(Convert.ToInt32(CurrentRow.Cells["ID"].Value), "AT");
                            else
                                GlobalData.DB.DeleteMaskentyp(Convert.ToInt32(CurrentRow.Cells["ID"].Value), "AT");
                            break;
                    }
                }
            }
        }
    }
}
