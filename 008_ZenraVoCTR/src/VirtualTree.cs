/*
 * Extends the Infralution virtual tree with four features: a header context-menu entry that raises
 * SpaltenOptionenClicked, Ctrl+C copying of the selection to the clipboard, export of selected or
 * all rows into a DataTable, and turning the selected cell into a search parameter. Copying,
 * export of the selection and the search all depend on clipboardInsertActive. The
 * ClipboardInsertActive setter also attaches or detaches the KeyDown handler. The search also
 * needs SelektionsSuche to be on and a subscriber to OnSelectedSearchParameterStart. Cell text
 * comes from the widget's DrawnText when the cell widget implements ICellWidget, otherwise from
 * the bound DataRow, and in some cases from the rows of a child relation.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using Infralution.Controls.VirtualTree;
using ZenraVo.BLL;

namespace ZenraVo.CTR
{
    /// <summary>
    /// Every copy, export and search path casts tree items to DataRow, so this control expects rows
    /// of a DataTable as its items.
    /// </summary>
    public class VirtualTree : Infralution.Controls.VirtualTree.VirtualTree
    {
        #region Konstruktoren
        public VirtualTree()
        {

        }
        #endregion

        #region Props

        /// <summary>
        /// Starts as the English caption. ShowHeaderContextMenu overwrites it with the text the
        /// options item carries each time the header menu opens with options enabled.
        /// </summary>
        private string spalteOptionenName = "Column Options";

        public string SpalteOptionenName
        {
            get { return spalteOptionenName; }
        }

        /// <summary>
        /// Off by default. While false, ShowHeaderContextMenu never adds the column options item.
        /// </summary>
        private bool showColumnOptions = false;

        public bool ShowColumnOptions
        {
            get { return showColumnOptions; }
            set { showColumnOptions = value; }
        }

        private Form columnOptions;

        public Form ColumnOptionsForm
        {
            set { columnOptions = value; }
        }
        

        /// <summary>
        /// Grows by one entry for each parameter SelektionsSuche_Start produces. The whole list,
        /// with all earlier entries, is handed to OnSelectedSearchParameterStart, so it keeps
        /// growing until someone outside clears it.
        /// </summary>
        List<SelectedSearchParameter> selectedSuchparameter;
        public List<SelectedSearchParameter> SelectedSuchparameter
        {
            get 
            {
                // At run time the list is created on first access and the same instance is
                // returned after that. In design mode the getter returns null instead.
                if (!DesignMode)
                {
                    if (selectedSuchparameter == null)
                        selectedSuchparameter = new List<SelectedSearchParameter>();
                    return selectedSuchparameter;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Same lazy pattern as SelectedSuchparameter, but nothing in this class adds entries to
        /// this list.
        /// </summary>
        List<SelectedSearchParameter> suchparameter;
        public List<SelectedSearchParameter> Suchparameter
        {
            get
            {
                if (!DesignMode)
                {
                    if (suchparameter == null)
                        suchparameter = new List<SelectedSearchParameter>();
                    return suchparameter;
                }
                else
                    return null;
            }
        }
        #endregion
       
        #region Context Menu

        /// <summary>
        /// Created once, the first time the header menu is shown with options enabled, and reused
        /// after that. Its Click handler is therefore attached only once.
        /// </summary>
        private ToolStripMenuItem tsSpaltenOptions = null;

        #region Kontextmenu auf Header

        /// <summary>
        /// Adds the column options item to the header menu, then lets the base class show the menu.
        /// column is null when the click lands on an empty tree area.
        /// </summary>
        public override void ShowHeaderContextMenu(Column column)
        {
            // Stays true unless the header menu already holds an item whose text is exactly "Sort
            // Ascending". When true, the options item is renamed to the German caption; otherwise
            // it keeps the English caption it was created with.
            bool sortieren = true;
            if (column != null)
            {
                // This scan runs before a null column is replaced by the first column. A click on
                // an empty area therefore never finds the sort item, and the German caption is
                // always used.
                if (column.Tree.HeaderContextMenu.Items.Count > 0)
                {
                    for (int i = 0; i < column.Tree.HeaderContextMenu.Items.Count; i++)
                    {
                        if (column.Tree.HeaderContextMenu.Items[i].Text.Equals("Sort Ascending"))
                        {
                            sortieren = false;
                        }
                    }
                }
            }

            ////Nachträgliche Aktion um auch auf leeren Treebereichen das Kontextmenu anzeigen zu lassen
            if (column == null && Columns.Count > 0)
            {
                // Falls back to the first column so the menu can also open over empty tree areas.
                // With no columns at all, column stays null and no options item is added.
                column = Columns[0];
            }

            if (showColumnOptions && column != null)
            {
                if (tsSpaltenOptions == null)
                    tsSpaltenOptions = getTSSpaltenOptionen();

                // Because the item is reused, once it has been renamed to German it keeps that
                // caption, even if a later menu contains the English sort items.
                if (sortieren)
                    tsSpaltenOptions.Text = "Spaltenoptionen";

                // Exposes the caption actually shown, so SpalteOptionenName matches the current
                // menu text rather than the initial value.
                spalteOptionenName = tsSpaltenOptions.Text;

                // The Contains check stops the same item from being added again on every opening
                // of the menu.
                if (!column.Tree.HeaderContextMenu.Items.Contains(tsSpaltenOptions))
                    column.Tree.HeaderContextMenu.Items.Add(tsSpaltenOptions);
            }
            base.ShowHeaderContextMenu(column);
        }

        /// <summary>
        /// Builds the item with the English caption and a fixed size, and wires its click to raise
        /// SpaltenOptionenClicked.
        /// </summary>
        private ToolStripMenuItem getTSSpaltenOptionen()
        {
            ToolStripMenuItem ts = new ToolStripMenuItem();
            ts.Name = "tspSpaltenOptionen";
            ts.Size = new System.Drawing.Size(152, 22);
            ts.Text = "Column Options";
            ts.Click += new EventHandler(tspSpaltenoptionen_Click);
            return ts;
        }

        public delegate void SpaltenOptionenEventHandler(object sender, EventArgs e);
        public event SpaltenOptionenEventHandler SpaltenOptionenClicked;

        /// <summary>
        /// Raises SpaltenOptionenClicked with the tree, not the menu item, as sender and empty
        /// event args. Nothing happens when there are no subscribers.
        /// </summary>
        void tspSpaltenoptionen_Click(object sender, EventArgs e)
        {
            if (SpaltenOptionenClicked != null)
                SpaltenOptionenClicked(this, EventArgs.Empty);
        }

        #endregion
        #endregion

        #region In Zwischenablage kopieren
        /// <summary>
        /// Methoden, um Inhalte der VirtualTree per STRG+C in die Zwischenablage zu kopieren.
        /// </summary>
        #region Eventhandling
        private bool clipboardInsertActive;

        /// <summary>
        /// Only Ctrl+C starts copying. The handler does not mark the key event as handled.
        /// </summary>
        void virtualTree1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.C)
            {
                kopiereWerteInZwischenablage();
            }
        }
        public bool ClipboardInsertActive
        {
            get { return clipboardInsertActive; }
            // Each true assignment adds one KeyDown subscription and each false removes one. The
            // flag also gates the copy, export-of-selection and search methods, even when they are
            // called directly.
            set
            {
                clipboardInsertActive = value;
                if (value)
                {
                    this.KeyDown += new KeyEventHandler(virtualTree1_KeyDown);
                }
                else if (!value)
                {
                    this.KeyDown -= new KeyEventHandler(virtualTree1_KeyDown);
                }
            }
        }
        #endregion

        #region In Zwischenablage kopieren

        /// <summary>
        /// Picks what to copy from the shape of the selection. One row with a selected column
        /// copies one value. One row without a column copies the full row with a header line.
        /// Several rows with a column copy one line per row. Several rows without a column copy
        /// full rows. With the flag off or nothing selected, the clipboard is left as it was.
        /// </summary>
        public void kopiereWerteInZwischenablage()
        {
            if (clipboardInsertActive)
            {
                #region One Row selected
                if (SelectedItem != null && SelectedItems.Count == 1)
                {
                    // The single selected item must be a DataRow; the cast throws for any other
                    // item type.
                    DataRow row = (DataRow)SelectedItem;

                    #region One Column selected
                    if (SelectedColumn != null)
                    {                      
                        CellWidget cell = GetCellWidget(SelectedRow, SelectedColumn);

                        // The drawn text is preferred, so the value is copied as it is displayed,
                        // including any formatting the widget applies.
                        if (cell is ICellWidget)
                        {
                            ICellWidget icell = (ICellWidget)cell;
                            string text = icell.DrawnText;
                            ToClipboard(text);
                        }
                        else if (row.Table.Columns.Contains(SelectedColumn.Name))
                        {
                            // Otherwise the raw value is taken from the data column whose name
                            // equals the tree column's Name.
                            string text = row[SelectedColumn.Name].ToString();
                            ToClipboard(text);
                        }
                        else
                        {
                            // When the column is not in the row's own table, the value is built
                            // from the selected row's child rows. The first field of each child is
                            // joined with commas: children with first fields 12 and 15 give
                            // ",12,15", and removing the first character leaves "12,15".
                            RowBinding binding = GetBindingForItem(SelectedItem);
                            DataViewList childs = (DataViewList)binding.GetChildrenForRow(SelectedRow);
                            // With no child rows nothing is written, so the clipboard keeps its
                            // previous content.
                            if (childs != null && childs.Count > 0)
                            {
                                StringBuilder b = new StringBuilder();
                                foreach (DataRow child in childs)
                                {
                                    b.Append("," + child[0]);
                                }
                                if (b.Length > 0)
                                    b = b.Remove(0, 1);
                                ToClipboard(b.ToString());
                            }
                        }
                    }
                    #endregion

                    #region no Column selected
                    else
                    {
                        copyToClipBoardFullRows();
                    }
                    #endregion
                }
                #endregion

                #region Multiple Rows selected
                else if (SelectedItem != null && SelectedItems.Count > 1)
                {
                    // Collects one line per selected row, each ending in CR LF, and writes the
                    // whole block to the clipboard once, after the loop.
                    StringBuilder b = new StringBuilder("");
                    #region Single Cells
                    if (SelectedColumn != null)
                    {
                        // Rows are copied in the order SelectedRows enumerates them, with the same
                        // source priority as the single-row case.
                        foreach (Row row in SelectedRows)
                        {
                            DataRow item = (DataRow)row.Item;
                            CellWidget cell = GetCellWidget(row, SelectedColumn);

                            string text = null;

                            if (cell is ICellWidget)
                            {
                                ICellWidget icell = (ICellWidget)cell;
                                text = icell.DrawnText;
                                b.Append(text + "\r\n");
                            }
                            else if (item.Table.Columns.Contains(SelectedColumn.Name))
                            {
                                text = item[SelectedColumn.Name].ToString();
                                b.Append(text + "\r\n");

                            }
                            else
                            {
                                // Unlike the single-row branch, child values that are DBNull or
                                // empty are skipped. Children "A", null and "B" give "A,B" plus CR
                                // LF. A row whose children are all null or empty still adds an
                                // empty line, while a row with no children adds no line at all.
                                RowBinding binding = GetBindingForRow(row);
                                DataViewList childs = (DataViewList)binding.GetChildrenForRow(row);
                                if (childs != null && childs.Count > 0)
                                {
                                    StringBuilder childText = new StringBuilder();
                                    foreach (DataRow child in childs)
                                    {
                                        if (child[0] != System.DBNull.Value && child[0].ToString().Length > 0)
                                            childText.Append("," + child[0]);
                                    }
                                    if (childText.Length > 0)
                                        childText = childText.Remove(0, 1);
                                    b.Append(childText.ToString() + "\r\n");

                                }
                            }
                        }
                        ToClipboard(b.ToString());
                    }
                    #endregion
                    #region Full Rows
                    else
                    {
                        copyToClipBoardFullRows();
                    }
                    #endregion
                }
                #endregion
            }
        }

        /// <summary>
        /// Builds tab-separated text: a header line of the visible columns' captions, then one line
        /// per selected row in the same column order. Every field, including the last, is followed
        /// by a tab. Columns Name and Qty with one row give "Name\tQty\t\r\n" followed by
        /// "Pump\t3\t\r\n". Any exception is caught and reported in a message box instead of being
        /// passed on.
        /// </summary>
        private void copyToClipBoardFullRows()
        {
            try
            {
                StringBuilder headerText = new StringBuilder();
                foreach (Column c in Columns.GetVisibleColumns())
                {
                    headerText.Append(c.Caption + "\t");
                }
                headerText.Append("\r\n");

                StringBuilder allValues;
                allValues = new StringBuilder();
                foreach (Row row in SelectedRows.GetRows())
                {
                    foreach (Column c in Columns.GetVisibleColumns())
                    {
                        CellWidget cell = GetCellWidget(row, c);

                        // Cells without a drawn-text widget read the bound row's value for the
                        // column's DataField. If that field is missing, the cell stays empty but
                        // its tab is still written, so the columns stay aligned.
                        if (cell is ICellWidget)
                        {
                            ICellWidget icell = (ICellWidget)cell;
                            allValues.Append(icell.DrawnText);
                        }
                        else
                        {
                            DataRow r = (DataRow)row.Item;
                            if (r != null)
                            {
                                if (r.Table.Columns.Contains(c.DataField))
                                {
                                    allValues.Append(Convert.ToString(r[c.DataField]));
                                }
                            }
                        }
                        allValues.Append("\t");
                    }
                    allValues.Append("\r\n");
                }
                // The header line comes first and the row block is appended after it.
                headerText.Append(allValues);
                ToClipboard(headerText.ToString());
            }
            catch
            {
                MessageBox.Show("Es ist ein Fehler aufgetreten. Die Daten konnten nicht in die Zwischenablage kopiert werden.");
            }
        }

        /// <summary>
        /// The DataTable counterpart of copyToClipBoardFullRows. It builds a table named Inventar
        /// with one string column per distinct visible caption and one row per selected row. Two
        /// visible columns with the same caption share one table column, so in each row the later
        /// column's value replaces the earlier one.
        /// </summary>
        private DataTable copyToExcelExportFullRow()
        {
            DataTable export = new DataTable();
            export.TableName = "Inventar";

            foreach (Column c in Columns.GetVisibleColumns())
            {
                // Column names come from the captions, not from the data fields, so the exported
                // headers match what the user sees.
                if (!export.Columns.Contains(c.Caption))
                    export.Columns.Add(c.Caption);
            }

            foreach (Row row in SelectedRows.GetRows())
            {
                DataRow allValues = export.NewRow();
                foreach (Column c in Columns.GetVisibleColumns())
                {
                    CellWidget cell = GetCellWidget(row, c);

                    // A drawn-text value is written only if its caption column exists, which the
                    // first loop has already ensured.
                    if (cell is ICellWidget)
                    {
                        ICellWidget icell = (ICellWidget)cell;
                        if (export.Columns.Contains(c.Caption))
                        {
                            allValues[c.Caption] = icell.DrawnText;
                        }
                    }
                    else
                    {
                        DataRow r = (DataRow)row.Item;
                        if (r != null)
                        {
                            // Raw values are converted with Convert.ToString, which turns DBNull
                            // into an empty string. A DataField missing from the row's table
                            // leaves that cell empty.
                            if (r.Table.Columns.Contains(c.DataField))
                            {
                                if (export.Columns.Contains(c.Caption))
                                {
                                    allValues[c.Caption] = Convert.ToString(r[c.DataField]);
                                }
                                else
                                {
                                    export.Columns.Add(c.Caption);
                                    allValues[c.Caption] = Convert.ToString(r[c.DataField]);
                                }
                            }
                        }
                    }
                }
                // Every selected row is added, even when none of its cells received a value.
                export.Rows.Add(allValues);
            }
            return export;
        }

        private void ToClipboard(string text)
        {
            
            // Passing true asks Windows Forms to keep the text on the clipboard after the
            // application exits.
            Clipboard.SetDataObject(text, true);
        }
        #endregion

        /// <summary>
        /// Wandelt eine Datarow in einen String um, um diese in die Zwischenablage kopieren zu können.
        /// </summary>
        private string dataRowToString(DataRow row)
        {
            // Goes through the row's table columns in DataTable order, not tree order. It keeps
            // only the values whose column caption looks up a column in the tree's Columns, and
            // appends each one followed by a tab.
            StringBuilder sb = new StringBuilder();

            foreach (DataColumn c in row.Table.Columns)
            {
                if (Columns.Contains(Columns[c.Caption]))
                    sb.Append(row[c].ToString() + "\t");
            }
            return sb.ToString();

        }
        /// <summary>
        /// Methode um die markierten Werte einer VirtualTree in ein DataTable zu überführen.
        /// </summary>
        public DataTable MarkierenWerteExportieren()
        {
            // Returns data for the same selection shapes the clipboard copy handles; full-row
            // cases go through copyToExcelExportFullRow. The single-column cases read only the
            // DataRow's own column whose name matches the selected column's Name, never the drawn
            // text or child rows. If that column is not in the bound table, the result has no
            // columns. With the flag off or nothing selected, an empty table named Inventar is
            // returned.
            DataTable export = new DataTable();
            export.TableName = "Inventar";

            if (clipboardInsertActive)
            {
                #region One Row selected
                if (SelectedItem != null && SelectedItems.Count == 1)
                {
                    DataRow row = (DataRow)SelectedItem;

                    #region One Column selected
                    if (SelectedColumn != null)
                    {
                        if (row.Table.Columns.Contains(SelectedColumn.Name))
                        {
                            if (!export.Columns.Contains(SelectedColumn.Name))
                            {
                                export.Columns.Add(SelectedColumn.Name);
                            }
                            // The one-element array fills the single column created just above,
                            // named after the tree column.
                            export.Rows.Add(new object[] { row[SelectedColumn.Name].ToString() });
                        }

                        return export;
                    }
                    #endregion
                    #region no Column selected
                    else
                    {
                        return copyToExcelExportFullRow();
                    }
                    #endregion
                }
                #endregion
                #region Multiple Rows selected
                else if (SelectedItem != null && SelectedItems.Count > 1)
                {
                    #region Single Cells
                    if (SelectedColumn != null)
                    {
                        // Rows whose table lacks the column are skipped. The export column is
                        // created when the first matching row is found, so if no row matches, the
                        // returned table is empty.
                        foreach (Row r in SelectedRows)
                        {
                            DataRow row = (DataRow)r.Item;
                            if (row.Table.Columns.Contains(SelectedColumn.Name))
                            {
                                if (!export.Columns.Contains(SelectedColumn.Name))
                                    export.Columns.Add(SelectedColumn.Name);

                                DataRow values = export.NewRow();

                                values[SelectedColumn.Name] = row[SelectedColumn.Name].ToString();
                                export.Rows.Add(values);

                            }

                        }
                        
                        return export;
                    }
                    #endregion
                    #region Full Rows
                    else
                    {
                        return copyToExcelExportFullRow();
                    }
                    #endregion
                }
                #endregion
            }
            return export;
        }
        #endregion

        #region STRG+F Selectedsearchparameter

        /// <summary>
        /// Raised with the accumulated parameter list as sender. SelektionsSuche_Start only runs
        /// its logic when this event has a subscriber.
        /// </summary>
        public event EventHandler OnSelectedSearchParameterStart;
        
        /// <summary>
        /// Together with ClipboardInsertActive and a subscriber to OnSelectedSearchParameterStart,
        /// this flag enables the selection-based search.
        /// </summary>
        private bool selektionsSuche = false;

        /// <summary>
        /// Aktuell Markierter Eintrag in der Ansicht soll als Suchparameter genutzt werden.
        /// </summary>
        public bool SelektionsSuche
        {
            get { return selektionsSuche; }
            set { selektionsSuche = value; }
        }

        /// <summary>
        /// Predicts, without changing anything, whether the current single-cell selection can serve
        /// as a search value. It is true when the row's own table has the column's DataField; a
        /// DBNull value there still counts. Otherwise the first child relation decides. With one
        /// child, its field must exist and not be null. With several children, all children must
        /// carry the field with non-null values, and either all values are equal or the cell draws
        /// its own text. Multi-row selections always give false.
        /// </summary>
        public bool CheckSelektionsSucheWorking()
        {
            bool istAktiv = false;

            if (clipboardInsertActive && selektionsSuche && OnSelectedSearchParameterStart != null)
            {

                #region One Row selected
                if (SelectedItem != null && SelectedItems.Count == 1)
                {
                    #region One Column selected
                    if (SelectedColumn != null)
                    {
                        string fieldName = SelectedColumn.DataField;
                        DataRow row = (DataRow)SelectedItem;
                        if (row.Table.Columns.Contains(fieldName))
                        {
                            istAktiv = true;
                        }
                        else
                        {
                            if (row.Table.DataSet != null && row.Table.DataSet.Relations.Count > 0)
                            {
                                DataRelation childRelation = null;
                                foreach (DataRelation relation in row.Table.DataSet.Relations)
                                {
                                    // Only the first relation whose parent table name matches the
                                    // row's table is used, even if the dataset defines several
                                    // relations from this table.
                                    if (row.Table.TableName == relation.ParentTable.TableName)
                                    {
                                        childRelation = relation;
                                        break;
                                    }
                                }

                                if (childRelation != null)
                                {
                                    // One child: the result is true only when the child table has
                                    // the field and its value is not DBNull. With zero children
                                    // the result stays false.
                                    if (row.GetChildRows(childRelation).Length == 1)
                                    {
                                        DataRow childRow = row.GetChildRows(childRelation)[0];
                                        if (childRow.Table.Columns.Contains(fieldName))
                                            if (childRow[fieldName] == System.DBNull.Value)
                                                return false;
                                            else
                                                istAktiv = true;
                                    }
                                    else if (row.GetChildRows(childRelation).Length > 1)
                                    {
                                        // Several children: serials "S1" and "S1" keep the result
                                        // true. Serials "S1" and "S2" give true only when the
                                        // selected cell is an ICellWidget. A null or missing field
                                        // in any child gives false.
                                        istAktiv = true;
                                        if (row.GetChildRows(childRelation)[0].Table.Columns.Contains(fieldName) &&
                                            !(row.GetChildRows(childRelation)[0][fieldName] == System.DBNull.Value))
                                        {
                                            string vorhanden = row.GetChildRows(childRelation)[0][fieldName].ToString();
                                            foreach (DataRow childRow in row.GetChildRows(childRelation))
                                            {
                                                if (childRow.Table.Columns.Contains(fieldName))
                                                {
                                                    if (!(childRow[fieldName] == System.DBNull.Value))
                                                    {
                                                        string neu = childRow[fieldName].ToString();
                                                        if (neu != vorhanden)
                                                        {
                                                            //um zwischen Serial Number und Job unterscheiden zu können, wenn mehrere markiert sind.
                                                            CellWidget cell = GetCellWidget(SelectedRow, SelectedColumn);

                                                            // A drawn-text cell can show one value for differing
                                                            // child values, so differing values are accepted
                                                            // only in that case.
                                                            if (cell is ICellWidget)
                                                            {
                                                                istAktiv = true;
                                                                break;
                                                            }
                                                            istAktiv = false;
                                                            break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        istAktiv = false;
                                                        break;
                                                    }
                                                }
                                                else
                                                {
                                                    istAktiv = false;
                                                    break;
                                                }
                                            }
                                        }
                                        else
                                            istAktiv = false;
                                    }
                                }
                                else
                                    istAktiv = false;
                            }
                        }
                    }
                    #endregion
                }
                #endregion
            }
            return istAktiv;
        }

        /// <summary>
        /// Runs the search with the value from the cell or data, with no override.
        /// </summary>
        public void SelektionsSuche_Start()
        {
            this.SelektionsSuche_Start(null);
        }
        /// <summary>
        /// Methode um die markierte Zelle als Suchparameter an die Liste aktuell markierte Parameter anzuhängen
        /// Es wird immer nur ein Suchparameter herausgegeben, da immer nur ein Wert in eine ActiveTextBox
        /// eingeben wird. Das Event wird dann in der Form abgefangen und der Suchparameter dann in die ATB geschrieben
        /// </summary>
        /// <param name="FilternNach">Wenn dieser Parameter gesetzt wird, dann wird nur der hier vorhandene Wert als Suchparameter
        /// an das Event übergeben. Ansonsten wird der Wert genommen, welcher in der Gridansicht steht.</param>
        public void SelektionsSuche_Start(string FilternNach)
        {
            // Creates the list directly, without the design-mode check the SelectedSuchparameter
            // getter applies.
            if (selectedSuchparameter == null)
                selectedSuchparameter = new List<SelectedSearchParameter>();

            // Same gate as CheckSelektionsSucheWorking. Only a single selected row with a selected
            // column can produce a parameter.
            if (clipboardInsertActive && selektionsSuche && OnSelectedSearchParameterStart != null)
            {
                #region One Row selected
                if (SelectedItem != null && SelectedItems.Count == 1)
                {
                    #region One Column selected
                    if (SelectedColumn != null)
                    {
                        string fieldName = SelectedColumn.DataField;
                        DataRow row = (DataRow)SelectedItem;

                        // First case: the row's own table has the field and the value is not null.
                        if (row.Table.Columns.Contains(fieldName) &&
                            row[fieldName] != System.DBNull.Value)
                        {
                            if (row[fieldName] != System.DBNull.Value)
                            {
                                string value = row[fieldName].ToString();
                                // FilternNach replaces the value only once a non-null value has
                                // been found, so an override alone does not create a parameter in
                                // this branch.
                                if (!string.IsNullOrEmpty(FilternNach))
                                    value = FilternNach;

                                // Copy keeps the row order, so the index found in the original
                                // table picks the matching row in the copy. The copy is a full
                                // table copy, made on every call.
                                int rowIndex = row.Table.Rows.IndexOf(row); // Herausfinden Index Wert der markierten row
                                DataTable clone = row.Table.Copy();  // Erzeugen eines Clones, da ansonsten die selectedInventar nicht mehr funktioniert
                                SelectedSearchParameter sp = new SelectedSearchParameter(row.Table.TableName, fieldName, value, clone.Rows[rowIndex]);
                                sp.Caption = SelectedColumn.Caption;
                                selectedSuchparameter.Add(sp);
                                // The sender is the whole list, including parameters from earlier
                                // calls, not just the new one.
                                OnSelectedSearchParameterStart(selectedSuchparameter, new EventArgs());
                            }
                        }
                        else if (row.Table.DataSet != null && row.Table.DataSet.Relations.Count > 0)
                        {
                            // Second case: the field is missing or null in the row itself, so the
                            // first child relation of the row's table is tried.
                            DataRelation childRelation = null;
                            foreach (DataRelation relation in row.Table.DataSet.Relations)
                            {
                                if (row.Table.TableName == relation.ParentTable.TableName)
                                {
                                    childRelation = relation;
                                    break;
                                }
                            }
                            if (childRelation != null)
                            {
                                CellWidget cell = GetCellWidget(SelectedRow, SelectedColumn);

                                // A drawn-text cell supplies the value as displayed, paired with
                                // the first child row even when several children exist. With no
                                // children the method returns without raising the event.
                                if (cell is ICellWidget)
                                {
                                    DataRow[] childRows = row.GetChildRows(childRelation);
                                    if (childRows.Length == 0) return;
                                    DataRow firstChildRow = childRows[0]; ;
                                    ICellWidget icell = (ICellWidget)cell;
                                    string value = icell.DrawnText;
                                    if (!string.IsNullOrEmpty(FilternNach))
                                        value = FilternNach;

                                    SelectedSearchParameter sp = new SelectedSearchParameter(firstChildRow.Table.TableName, fieldName, value, firstChildRow);
                                    sp.Caption = SelectedColumn.Caption;
                                    selectedSuchparameter.Add(sp);
                                    OnSelectedSearchParameterStart(selectedSuchparameter, new EventArgs());
                                }
                                else
                                {
                                    // Otherwise the first child's stored value is used, provided
                                    // the child table has the field and its value is not null.
                                    // Values in later children are ignored.
                                    if (!(row.GetChildRows(childRelation).Length < 1))
                                    {
                                        DataRow firstChildRow = row.GetChildRows(childRelation)[0];
                                        if (firstChildRow.Table.Columns.Contains(fieldName))
                                        {
                                            if (firstChildRow[fieldName] != System.DBNull.Value)
                                            {
                                                string value = firstChildRow[fieldName].ToString();
                                                if (!string.IsNullOrEmpty(FilternNach))
                                                    value = FilternNach;

                                                SelectedSearchParameter sp = new SelectedSearchParameter(firstChildRow.Table.TableName, fieldName, value, firstChildRow);
                                                sp.Caption = SelectedColumn.Caption;
                                                selectedSuchparameter.Add(sp);
                                                OnSelectedSearchParameterStart(selectedSuchparameter, new EventArgs());
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With no child rows, a parameter is created only when
                                        // FilternNach is given. Like the first case, it then
                                        // points at the matching row in a copy of the parent
                                        // table.
                                        if (!row.Table.Columns.Contains(fieldName) || row[fieldName] == System.DBNull.Value)
                                        {
                                            if (!string.IsNullOrEmpty(FilternNach))
                                            {
                                                string value = FilternNach;

                                                int rowIndex = row.Table.Rows.IndexOf(row); // Herausfinden Index Wert der markierten row
                                                DataTable clone = row.Table.Copy();  // Erzeugen eines Clones, da ansonsten die selectedInventar nicht mehr funktioniert
                                                SelectedSearchParameter sp = new SelectedSearchParameter(row.Table.TableName, fieldName, value, clone.Rows[rowIndex]);
                                                sp.Caption = SelectedColumn.Caption;
                                                selectedSuchparameter.Add(sp);
                                                OnSelectedSearchParameterStart(selectedSuchparameter, new EventArgs());
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }
                    #endregion
                }
                #endregion
            }
        }

        #endregion STRG+C selektionssuche

        #region In Excel exportieren

        /// <summary>
        /// Calls SelectAllRows, which replaces the user's selection, then exports every row with
        /// its visible columns' values, drawn text first. Export columns are created by caption the
        /// first time a value arrives, so columns are in first-write order, and a column no row
        /// ever fills is left out. Unlike the other export paths, this one does not check
        /// clipboardInsertActive.
        /// </summary>
        public DataTable AktuelleAnsichtExportieren()
        {
            DataTable export = new DataTable();
            export.TableName = "Inventar";

            // After the export returns, the selection stays on all rows.
            SelectAllRows();

            foreach (Row r in SelectedRows.GetRows())
            {
                DataRow values = export.NewRow();
                foreach (Column c in Columns.GetVisibleColumns())
                {
                    CellWidget cell = GetCellWidget(r, c);

                    if (cell is ICellWidget)
                    {
                        ICellWidget icell = (ICellWidget)cell;
                        if (export.Columns.Contains(c.Caption))
                        {
                            values[c.Caption] = icell.DrawnText;
                        }
                        else
                        {
                            export.Columns.Add(c.Caption);
                            values[c.Caption] = icell.DrawnText;
                        }
                    }
                    else
                    {
                        DataRow row = (DataRow)r.Item;
                        if (row != null)
                        {
                            if (row.Table.Columns.Contains(c.DataField))
                            {
                                if (export.Columns.Contains(c.Caption))
                                {
                                    values[c.Caption] = Convert.ToString(row[c.DataField]);
                                }
                                else
                                {
                                    export.Columns.Add(c.Caption);
                                    values[c.Caption] = Convert.ToString(row[c.DataField]);
                                }
                            }
                        }
                    }
                }
                // Every row is added, even one that received no values.
                export.Rows.Add(values);
            }
            return export;
        }

        #endregion
    }
}
