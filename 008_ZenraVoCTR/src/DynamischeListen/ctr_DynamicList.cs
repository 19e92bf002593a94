/*
 * Shows the rows of one dynamic-list table for a single owner key in a Virtual Tree grid and lets
 * the user add, edit, delete, export and report on them. The constructor first builds the grid
 * columns from field definitions stored in the database (setColumns). It then numbers the rows
 * with a RowID column and binds a display copy through the shared viewTable (fillListView); in
 * that copy, boolean-like values read "Ja" or "Nein". New, edit and delete go through a dialog or
 * a direct statement, and each completed one calls updateDatatable, which reloads Table_ToShow for
 * PKey and rebinds only the rows. Rights passed to the second constructor decide whether the edit
 * and export handlers act at all, and the report menu hands a trimmed copy of the data to
 * subscribers of On_wishTogenerateReport.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infralution.Controls.VirtualTree;

namespace ZenraVo.CTR.DynamischeListen
{
	public partial class ctr_DynamicList : UserControl
	{
        /// <summary>
        /// Owner key: compared with the table's second column when reloading, passed to every edit
        /// dialog and used to load the person for the report.
        /// </summary>
        private int PKey;
        /// <summary>
        /// Source table with the database values; column 0 is its primary key, and updateDatatable
        /// replaces the whole instance on each reload, while the grid only ever shows a converted
        /// copy.
        /// </summary>
        private System.Data.DataTable Table_ToShow;
        private ZenraVo.DAL.DataAccessSQLClient Dal;
        /// <summary>
        /// Shared view whose Table is swapped to the newest display copy on every fillListView; the
        /// grid's DataSource points at it, and export and report read from it.
        /// </summary>
        private System.Data.DataView viewTable;
        /// <summary>
        /// Set only by the rights constructor; when the three-parameter constructor is used alone
        /// it stays false, so the add, edit and delete handlers do nothing.
        /// </summary>
        private readonly bool _editingEntriesAllowed;
        private readonly bool _createExcelReportAllowed;

        /// <summary>
        /// Request for the host to produce a report: the report name, fixed parameters such as the
        /// person's name, and the data wrapped in a DataSet.
        /// </summary>
        public delegate void Wish_togenerateReport(string ReportName, System.Collections.Hashtable Predefinedparameters, System.Data.DataSet DS_forReport);
        public event Wish_togenerateReport On_wishTogenerateReport;
        public event EventHandler On_wish_toClose;

        private int TotalNumberRows = 0;

        public ctr_DynamicList(int pPKey,  System.Data.DataTable pTable_toShow, ZenraVo.DAL.DataAccessSQLClient pDal)
        {
            InitializeComponent();
            PKey = pPKey;
            Table_ToShow = pTable_toShow;
            // Makes column 0 the primary key; the delete handler later uses that same column as
            // the row identifier in its WHERE clause.
            Table_ToShow.PrimaryKey = new DataColumn[] { Table_ToShow.Columns[0] };
            Dal = pDal;
            viewTable = new DataView();
            // setColumns reads the table's columns at this point, so the RowID column added next
            // is not among them.
            setColumns();
            Table_ToShow.Columns.Add("RowID");
            // Numbers rows 1, 2, 3 … in table order; RowID is copied into the display table and
            // lets the edit handler find the source row behind a selected display row.
            int RowID = 1;
            foreach (DataRow Dr in Table_ToShow.Rows)
            {
                Dr["RowID"] = RowID;
                RowID++;
            }

            fillListView();

        }

        /// <summary>
        /// Chains to the three-parameter constructor first, so the grid is already built and filled
        /// before the rights are checked.
        /// </summary>
        public ctr_DynamicList(int pPKey, System.Data.DataTable pTable_toShow, ZenraVo.DAL.DataAccessSQLClient pDal, ZenraVo.BLL.Rights pUserRights) : this(pPKey,pTable_toShow,pDal)
        {
            //Editieren einzelner Einträge in der Dynamischen Liste
            if (pUserRights.hasObjectRight("Function", "open", "EditDynamischeListe"))
            {
                // With the edit right the three buttons are switched on and the flag is kept,
                // because SelectionChanged later toggles edit and delete only while it is true.
                tsbtn_NeuerEintrag.Enabled = true;
                tsbtn_Eintrag_bearbeiten.Enabled = true;
                tsbtn_Eintrag_loeschen.Enabled = true;
                _editingEntriesAllowed = true;
            }
            else
            {
                tsbtn_NeuerEintrag.Enabled = false;
                tsbtn_Eintrag_bearbeiten.Enabled = false;
                tsbtn_Eintrag_loeschen.Enabled = false;
                _editingEntriesAllowed = false;
            }


            //Export der Dynamischen Liste in eine Excel Datei

            if (pUserRights.hasObjectRight("Function", "open", "CreateDLExcelReport"))
            {
                // Enables the button and records the right, which tsbtn_Excel_Click checks again
                // before exporting.
                tsbtn_Excel.Enabled = true;
                _createExcelReportAllowed = true;
            }
            else
            {
                tsbtn_Excel.Enabled = false;
                _createExcelReportAllowed = false;
            }
        }

        //übergebene Tabelle erneut aus der Datenbank holen
        private void updateDatatable()
        {
            // One parameter collection serves both queries; @TABELLE is still in it when @PKEY is
            // added for the second statement.
            ZenraVo.DAL.DataAccessParameterCollection cParas = new ZenraVo.DAL.DataAccessParameterCollection();  //Parameterklasse
            string sNameOfTable = Table_ToShow.TableName;
            string sSql_getDynlistenID = "Select ID from TBL_DYNLISTEN where Tabelle = @TABELLE";
            cParas.Add("@TABELLE", sNameOfTable, System.Data.SqlDbType.NVarChar);
            // Looks up the list ID by table name; it is written into every reloaded row and into
            // the DYNTABLEID extended property that the new and edit handlers read.
            string DynListenID = Dal.getScalar(sSql_getDynlistenID, cParas);
            // The filter column is the second column of the current table, read before the table
            // is replaced, so only rows whose value equals PKey are loaded.
            string sSql = "Select * from " + sNameOfTable + " where " + quoteIdentifier(Table_ToShow.Columns[1].ColumnName) + " = @PKEY";
            cParas.Add("@PKEY", PKey, System.Data.SqlDbType.Int);
            // The fresh table replaces the old instance, so a DataRow held from the previous table
            // no longer belongs to Table_ToShow.
            Table_ToShow = Dal.getDataTable(sSql, cParas);
            // DynlistenID and RowID are added after loading, so they are not database columns, and
            // RowID restarts at 1 on every reload.
            Table_ToShow.Columns.Add("DynlistenID", typeof(int));
            Table_ToShow.Columns.Add("RowID");
            int RowID = 1;
            foreach (DataRow Dr in Table_ToShow.Rows)
            {
                Dr["DynlistenID"] = DynListenID;
                Dr["RowID"] = RowID;
                RowID++;
            }
            // Restores the database table name so the next reload and the delete statement still
            // build their SQL against the right table.
            Table_ToShow.TableName = sNameOfTable;
            Table_ToShow.ExtendedProperties.Add("DYNTABLEID", DynListenID);
            // Only the rows are rebound; the columns built by setColumns in the constructor stay
            // as they are.
            fillListView();
        }

        //Spaltenname für die Verwendung in SQL-Anweisungen in eckige Klammern setzen
        private static string quoteIdentifier(string name)
        {
            // Wraps the name in brackets and doubles any closing bracket, e.g. Preis]alt becomes
            // [Preis]]alt], so the name cannot end the quoted identifier early.
            return "[" + name.Replace("]", "]]") + "]";
        }

        //Datatable mit werten in die CTR fillen
        private void fillListView()
        {
            // Builds a new display table on each call; its schema matches Table_ToShow except that
            // bool columns become string so they can hold "Ja" or "Nein".
            DataTable Table_Umwandlung = new DataTable();
            Table_Umwandlung.TableName = Table_ToShow.TableName;
            foreach (DataColumn pColumn in Table_ToShow.Columns)
            {
                if (pColumn.DataType == typeof(bool))
                {
                    Table_Umwandlung.Columns.Add(new DataColumn(pColumn.ColumnName, typeof(string)));
                }
                else
                {
                    Table_Umwandlung.Columns.Add(pColumn.ColumnName, pColumn.DataType);
                }
            }

            foreach (DataRow pRow in Table_ToShow.Rows)
            {
                object[] Items = new object[pRow.ItemArray.Length];
                for (int v = 0; v < pRow.ItemArray.Length; v++)
                {
                    // Checks the text of every value, not just bool columns: a true bool, "True"
                    // or a string "false" in a text column all become "Ja" or "Nein"; other
                    // values, including DBNull, are copied unchanged.
                    if (pRow.ItemArray[v].ToString().ToUpper() == "TRUE" || pRow.ItemArray[v].ToString().ToUpper() == "FALSE")
                    {
                        if (pRow.ItemArray[v].ToString().ToUpper() == "TRUE") { Items[v] = "Ja"; }
                        else if (pRow.ItemArray[v].ToString().ToUpper() == "FALSE") { Items[v] = "Nein"; }
                    }
                    else
                    {
                        Items[v] = pRow.ItemArray[v];
                    }
                }
                // Values are added by position, which relies on the display table having the same
                // column order as Table_ToShow.
                Table_Umwandlung.Rows.Add(Items);
            }

            // Swapping the view's table and resetting DataSource rebinds the grid to the new copy.
            viewTable.Table = Table_Umwandlung;
            this.miroVex1.DataSource = viewTable;

            //ausgewählte Zeile hat sich verändert, überprüfung ob Buttons für Datensätze klickbar gesetzt werden sollen
            if (viewTable.Table.Rows.Count < 1 || this.miroVex1.SelectedRows.Count < 1)
            {
                // This step only disables: with no rows or no selection, edit and delete go off,
                // and turning them back on is left to miroVex1_SelectionChanged.
                tsbtn_Eintrag_bearbeiten.Enabled = false;
                tsbtn_Eintrag_loeschen.Enabled = false;
            }
        }
        //Spalten von der Tabelle an die VirtualTree übergeben
        private void setColumns()
        {
            // Detaches the view and clears the bindings and columns so the grid is rebuilt from
            // scratch.
            viewTable.Table = null;
            this.miroVex1.RowBindings.Clear();
            this.miroVex1.Columns.Clear();
            // Two row bindings are registered under the same name for the same table: one for the
            // DataView and one for its rows, and the second carries a cell binding per column.
            DataViewRowBinding viewRowBinding = new DataViewRowBinding();
            viewRowBinding.Name = "viewBinding" + Table_ToShow.TableName;
            viewRowBinding.Table = Table_ToShow.TableName;
            DataRowRowBinding rowRowBinding = new DataRowRowBinding();
            rowRowBinding.Name = "viewBinding" + Table_ToShow.TableName;
            rowRowBinding.Table = Table_ToShow.TableName;
            ZenraVo.DAL.DataAccessParameterCollection cPara = new ZenraVo.DAL.DataAccessParameterCollection();
            string sSql_Felddefinitionen = "Select FeldDefinitionsID, Spalte, Pflichtfeld from TBL_DYNLISTEN_FELDDEFINITIONEN where DynListenID = @DYNLISTENID";
            // The list ID is looked up by table name, since PKey is the owner key.
            ZenraVo.DAL.DataAccessParameterCollection cParaListe = new ZenraVo.DAL.DataAccessParameterCollection();
            cParaListe.Add("@TABELLE", Table_ToShow.TableName, System.Data.SqlDbType.NVarChar);
            // Resolves the list ID from TBL_DYNLISTEN by table name; Convert.ToInt32 throws if the
            // returned text is not numeric.
            string sDynListenID = Dal.getScalar("Select ID from TBL_DYNLISTEN where Tabelle = @TABELLE", cParaListe);
            cPara.Add("@DYNLISTENID", Convert.ToInt32(sDynListenID), System.Data.SqlDbType.Int);
            // The field definitions of this list map column names (Spalte) to field definition
            // IDs.
            System.Data.DataTable Dt_Feldefinitionen = Dal.getDataTable(sSql_Felddefinitionen, cPara);
            foreach (DataColumn pColumn in Table_ToShow.Columns)
            {
                DataRow[] founds;
                // Single quotes in the column name are doubled for the DataTable filter
                // expression, e.g. O'Neil becomes 'O''Neil'.
                founds = Dt_Feldefinitionen.Select("Spalte = '" + pColumn.ColumnName.Replace("'", "''") + "'");
                // A caption from TBL_FELDDEFINITIONEN is used when a field definition matches
                // this column; otherwise the raw column name is shown.
                if (founds.Length > 0)
                {
                    DataRow row = founds[0];
                    string sSql_Feddefinition = "Select * from TBL_FELDDEFINITIONEN WHERE ID = @FELDID";
                    // A fresh parameter collection is used for each column that reaches this branch.
                    ZenraVo.DAL.DataAccessParameterCollection cParaFeld = new ZenraVo.DAL.DataAccessParameterCollection();
                    // row[0] is FeldDefinitionsID, the first column selected above.
                    cParaFeld.Add("@FELDID", Convert.ToInt32(row[0].ToString()), System.Data.SqlDbType.Int);
                    System.Data.DataTable Dt_Feldefinition = Dal.getDataTable(sSql_Feddefinition, cParaFeld);
                    // If no definition row is found, this column gets neither a cell binding nor a
                    // grid column.
                    if (Dt_Feldefinition.Rows.Count > 0)
                    {
                        System.Data.DataRow Dr_Feldefinition = Dt_Feldefinition.Rows[0];
                        Column c = new Column();
                        c.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
                        c.Caption = Dr_Feldefinition["Name"].ToString();
                        c.DataField = pColumn.ColumnName;
                        c.Name = pColumn.ColumnName;
                        c.CellStyle.AlphaBlend = 55;
                        c.Width = 120;
                        c.Movable = false;
                        c.Resizable = true;
                        DataRowCellBinding Cell = new DataRowCellBinding();
                        Cell.Column = c;
                        Cell.Field = c.DataField;
                        Cell.LookupField = null;
                        rowRowBinding.CellBindings.Add(Cell);
                        // Every column that reaches this point gets a cell binding, but
                        // DynlistenID, rowguid and RowID are kept out of the visible columns.
                        if (pColumn.ColumnName != "DynlistenID" && pColumn.ColumnName != "rowguid"  && pColumn.ColumnName != "RowID") this.miroVex1.Columns.Add(c);
                    }
                }
                else
                {
                    // Without a matching definition, the raw column name becomes the caption;
                    // everything else matches the branch above.
                    Column c = new Column();
                    c.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
                    c.Caption =  pColumn.ColumnName;
                    c.DataField = pColumn.ColumnName;
                    c.Name = pColumn.ColumnName;
                    c.CellStyle.AlphaBlend = 55;
                    c.Width = 120;
                    c.Movable = false;
                    c.Resizable = true;
                    DataRowCellBinding Cell = new DataRowCellBinding();
                    Cell.Column = c;
                    Cell.Field = c.DataField;
                    Cell.LookupField = null;
                    rowRowBinding.CellBindings.Add(Cell);
                    if (pColumn.ColumnName != "DynlistenID" && pColumn.ColumnName != "rowguid"  && pColumn.ColumnName != "RowID") this.miroVex1.Columns.Add(c);
                }
            }
            // Removes the two leading grid columns, which are the table's first two columns
            // (primary key and the column compared with PKey) as long as both were added above;
            // with fewer than three grid columns, this or the MainColumn line below fails.
            this.miroVex1.Columns.Remove(this.miroVex1.Columns[0]);
            this.miroVex1.Columns.Remove(this.miroVex1.Columns[0]);
            this.miroVex1.RowBindings.Add(viewRowBinding);
            this.miroVex1.RowBindings.Add(rowRowBinding);
            // The first remaining column becomes both the main column and the sort column.
            this.miroVex1.MainColumn = this.miroVex1.Columns[0];
            this.miroVex1.SortColumn = this.miroVex1.Columns[0];
            foreach (Column c in this.miroVex1.Columns)
            {
                // Splits the width evenly with integer division, e.g. 768 px over 5 columns gives
                // 153 px each, with 3 px left over.
                c.Width = this.miroVex1.Width / this.miroVex1.Columns.Count;
            }
            // The view is still empty here because its Table was set to null at the start;
            // fillListView fills it afterwards.
            this.miroVex1.DataSource = viewTable;
        }
        //besitering Button für Neuer Datensatz
		private void tsbtn_NeuerEintrag_Click(object sender, EventArgs e)
		{
            if (_editingEntriesAllowed == true)
            {
                // Reads the list ID that updateDatatable stores as an extended property of the
                // table.
                int DynTableID = Convert.ToInt32(Table_ToShow.ExtendedProperties["DYNTABLEID"]);
                

                // NewRow gives a detached row with Table_ToShow's schema, and the dialog receives
                // it in New mode.
                Dyn_Liste_Edit EditListe = new Dyn_Liste_Edit(DynTableID, PKey, Dal, Table_ToShow.NewRow(), Dyn_Liste_Edit.ModeEnum.New);
                // Only an OK result reloads; a cancelled dialog leaves the grid unchanged.
                if (EditListe.ShowDialog() == DialogResult.OK)
                {
                    //erneute Ausführung des Datatableload und ersetzen der alten Tabelle
                    updateDatatable();
                }
            }
		}
        //Änderungen in der Selection bei Auswahl von Zeilen überprüfen
        private void miroVex1_SelectionChanged(object sender, EventArgs e)
        {
            if (_editingEntriesAllowed == true)
            {
                if (this.miroVex1.SelectedRows.Count > 0)
                {
                    // Edit and delete need exactly one selected row with an item behind it; a
                    // multi-selection or an empty selection turns both off.
                    if (this.miroVex1.SelectedRows.Count == 1 && this.miroVex1.SelectedItem != null)
                    {
                        tsbtn_Eintrag_bearbeiten.Enabled = true;
                        tsbtn_Eintrag_loeschen.Enabled = true;
                    }
                    else
                    {
                        tsbtn_Eintrag_bearbeiten.Enabled = false;
                        tsbtn_Eintrag_loeschen.Enabled = false;
                    }
                }
                else
                {
                    tsbtn_Eintrag_bearbeiten.Enabled = false;
                    tsbtn_Eintrag_loeschen.Enabled = false;
                }
            }
        }
        //beim drücken auf bearbeiten wird die Edit Klasse mit den Daten vom ausgewälten Eintrag an die Edit Klasse übergeben und im Edit Mode geöffnet
        private void tsbtn_Eintrag_bearbeiten_Click(object sender, EventArgs e)
        {
            // This handler is also bound to the grid's CellDoubleClick, so a double-click runs the
            // same checks.
            if (_editingEntriesAllowed == true)
            {
                if (this.miroVex1.SelectedRows.Count > 0)
                {
                    if (this.miroVex1.SelectedRow != null)
                    {
                        if (this.miroVex1.SelectedRow.Item != null)
                        {
                            int DynTableID = Convert.ToInt32(Table_ToShow.ExtendedProperties["DYNTABLEID"]);
                            // The selected item is a row of the display copy, where bool values
                            // read Ja/Nein, so the loop below finds the matching source row in
                            // Table_ToShow by RowID and hands that one to the dialog.
                            DataRow data = this.miroVex1.SelectedRow.Item as DataRow;
                            if (data != null)
                            {
                                if (data["RowID"].ToString() != null)
                                {
                                    foreach (DataRow Dr in Table_ToShow.Rows)
                                    {
                                        // Compares the RowID values as text, e.g. "7" with "7";
                                        // the first match opens the dialog, and break ends the
                                        // search whether or not the dialog was confirmed.
                                        if (Dr["RowID"].ToString() != null && Dr["RowID"].ToString().Equals(data["RowID"].ToString()))
                                        {
                                            Dyn_Liste_Edit EdList = new Dyn_Liste_Edit(DynTableID, PKey, Dal, Dr, Dyn_Liste_Edit.ModeEnum.Edit);
                                            if (EdList.ShowDialog() == DialogResult.OK)
                                            {
                                                //erneute Ausführung des Datatableload und ersetzen der alten Tabelle
                                                updateDatatable();
                                            }
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        //beim drücken auf löschen werden der ausgewälte Eintrag gelöscht
        private void tsbtn_Eintrag_loeschen_Click(object sender, EventArgs e)
        {
            if (_editingEntriesAllowed == true)
            {
                ZenraVo.DAL.DataAccessParameterCollection cParas = new ZenraVo.DAL.DataAccessParameterCollection();  //Parameterklasse
                if (this.miroVex1.SelectedRow != null)
                {
                    if (MessageBox.Show("Soll der gewählte Eintrag wirklich gelöscht werden ? ", "Eintrag löschen", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // The selected display row; its column 0 holds the primary key, copied
                        // unchanged from Table_ToShow unless that column is boolean.
                        DataRow CurrentRow = (DataRow)this.miroVex1.SelectedItem;
                        // Deletes by the primary key column (column 0), whose name is
                        // bracket-quoted; the ID goes in as an int parameter, so column 0 must
                        // hold integers.
                        string sSql_DeleteEntry = "Delete from " + Table_ToShow.TableName + " where " + quoteIdentifier(Table_ToShow.Columns[0].ColumnName) + " = @ID";
                        cParas.Add("@ID", Convert.ToInt32(CurrentRow[0]), System.Data.SqlDbType.Int);
                        // After the statement runs, the table is reloaded so the grid no longer
                        // shows the deleted row.
                        Dal.sendStatement(sSql_DeleteEntry, cParas);
                        //erneute Ausführung des Datatableload und ersetzen der alten Tabelle
                        updateDatatable();
                    }
                }
            }
        }
        //ändert die Size der Spalten der Listenansicht bei Größenänderung der CTR
        private void ctr_DynamicList_SizeChanged(object sender, EventArgs e)
        {
            foreach (Column c in this.miroVex1.Columns)
            {
                // Repeats the even width split from setColumns whenever the control's size
                // changes.
                c.Width = this.miroVex1.Width / this.miroVex1.Columns.Count;
            }
        }
        //Datatable an Excelklasse übergeben
        private void tsbtn_Excel_Click(object sender, EventArgs e)
        {
            if (this._createExcelReportAllowed == true)
            {
                // Exports a copy of the displayed table, so booleans appear as Ja/Nein and the
                // grid's own data stays untouched.
                DataTable Dt = viewTable.Table.Copy();
                // An optional TableName_Excel extended property overrides the name of the exported
                // table.
                if (viewTable.Table.ExtendedProperties.Contains("TableName_Excel")) Dt.TableName = viewTable.Table.ExtendedProperties["TableName_Excel"].ToString();
                // A DataTable does not allow removing a column that belongs to its primary key, so
                // any key is cleared before the internal columns are dropped.
                Dt.PrimaryKey = null;
                // Removes ID, PersonalID, rowguid, RowID and DynlistenID when present and skips
                // any that are missing.
                if (Dt.Columns.Contains("ID"))
                {
                    Dt.Columns.Remove("ID");
                }
                if (Dt.Columns.Contains("PersonalID"))
                {
                    Dt.Columns.Remove("PersonalID");
                }
                if (Dt.Columns.Contains("rowguid"))
                {
                    Dt.Columns.Remove("rowguid");
                }
                if (Dt.Columns.Contains("RowID"))
                {
                    Dt.Columns.Remove("RowID");
                }
                if (Dt.Columns.Contains("DynlistenID"))
                {
                    Dt.Columns.Remove("DynlistenID");
                }
                try
                {
                    if (Dt != null)
                    {
                        // Hands the trimmed table to the export routine.
                        ZenraVo.BLL.Export.Export.DataTabletoExcel(Dt);
                    }
                }

                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        private void ctr_DynamicList_Load(object sender, EventArgs e)
        {

            // The report button is hidden by default and shown, together with its single menu
            // item, only for the table named below.
            tsbtn_Berichte.Visible = false;
            if (Table_ToShow.TableName == "dynTBL_PERSONAL_BEKLEIDUNGSANFORDERUNGEN")
            {
                tsbtn_Berichte.Visible = true;
                bekleidungsanforderungenToolStripMenuItem.Visible = true;
            }
        }
        //Event wird ausgelöst wenn Bericht Bekleidungsanforderungen gedrückt worden ist.
        //Daten zusammenstellen und an den Bericht übergeben
        private void bekleidungsanforderungenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ZenraVo.BLL.PersonalDB db = new ZenraVo.BLL.PersonalDB(Dal);
            // PKey serves as the person key here, used to load the surname, first name and number.
            ZenraVo.BLL.Personal pers = db.GetPersonal(PKey);
            // Trims a copy of the displayed table the same way as the export does.
            DataTable Dt = viewTable.Table.Copy();
            Dt.TableName = "tbl_Bekleidungsanforderungen";
            if (Dt.Columns.Contains("ID"))
            {
                Dt.Columns.Remove("ID");
            }
            if (Dt.Columns.Contains("PersonalID"))
            {
                Dt.Columns.Remove("PersonalID");
            }
            if (Dt.Columns.Contains("rowguid"))
            {
                Dt.Columns.Remove("rowguid");
            }
            if (Dt.Columns.Contains("RowID"))
            {
                Dt.Columns.Remove("RowID");
            }
            if (Dt.Columns.Contains("DynlistenID"))
            {
                Dt.Columns.Remove("DynlistenID");
            }
            Hashtable htPredefinedParas = new Hashtable();
            // The name is built as surname, then first name, separated by a space.
            htPredefinedParas.Add("Name", pers.Nachname + " " + pers.Vorname);
            htPredefinedParas.Add("Dienstgrad", "Dienstgrad");
            htPredefinedParas.Add("Personalnummer", pers.Nummer);
          
            // Nothing happens without a subscriber; the copy can go into a new DataSet because a
            // DataTable may belong to only one DataSet, and the copy belongs to none.
            if (On_wishTogenerateReport != null )
            {
                System.Data.DataSet DtS = new System.Data.DataSet();   // Übergabe muss als DataSet übergeben werden 
                DtS.Tables.Add(Dt);
                On_wishTogenerateReport("Personal.Personal.Bekleidungsanforderung", htPredefinedParas, DtS);
            }
        }

        private void tsbtnClose_Click(object sender, EventArgs e)
        {
            // Raises the close request with this control as sender, but only when someone has
            // subscribed.
            if (this.On_wish_toClose != null) this.On_wish_toClose.Invoke(this, new EventArgs());
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                if (this.miroVex1 != null)
                {
                    // Detaches the data source before the grid is disposed, then nulls the field
                    // so a later call skips this block.
                    this.miroVex1.DataSource = null;
                    this.miroVex1.Dispose();
                    this.miroVex1 = null;
                }
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
