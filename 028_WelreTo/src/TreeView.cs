/*
 * Shows a DataTable as a flat sortable grid with one column per table column not listed in
 * Exclusion. Setting DataSource rebuilds bindings and columns before handing the table to the base
 * control, so StatusColumn, TooltipColumn, WriteColumn and Exclusion should be set first.
 * Status-column cells get a status widget fed by the tooltip column, write-column cells a combobox
 * widget tied to the status column, and all others the default widget.
 */
using System;
using System.Collections.Generic;
using Infralution.Controls.VirtualTree;
using System.Data;
using System.Drawing;

namespace WelreTo
{
    class TreeView : VirtualTree
    {
        string sStatusColumn = "";
        string sTooltipColumn = "";
        string sWriteColumn = "";
        DataTable dtData;

        List<string> lstExclusion = new List<string>();

        public DataTable DataSource
        {
            get { return dtData; }
            set
            {
                // The field must be assigned before setColumns, which reads dtData to build the
                // bindings.
                dtData = value;
                // setColumns() has to run first; it sets up the bindings needed for further processing.
                setColumns();

                // Now set DataSource
                base.DataSource = dtData;
            }
        }
        public string StatusColumn
        {
            get { return sStatusColumn; }
            set { sStatusColumn = value; }
        }
        public string TooltipColumn
        {
            get { return sTooltipColumn; }
            set { sTooltipColumn = value; }
        }
        public string WriteColumn
        {
            get { return sWriteColumn; }
            set { sWriteColumn = value; }
        }
        public List<string> Exclusion
        {
            get { return lstExclusion; }
            set { lstExclusion = value; }
        }


        protected override CellWidget CreateCellWidget(RowWidget rowWidget, Column column)
        {
            // Column names equal the table's column names because CreateColumn uses the data field
            // as the name.
            if (column.Name.Equals(StatusColumn))
            {
                return new CellWidgetStatus(rowWidget, column, TooltipColumn);
            }
            else if (column.Name.Equals(WriteColumn))
            {
                return new CellWidgetCombobox(rowWidget, column, StatusColumn);
            }
            else
            {
                return base.CreateCellWidget(rowWidget, column);
            }
        }

        void setColumns()
        {
            // No root row and no indent make the tree look like a flat list.
            ShowRootRow = false;
            IndentWidth = 0;

            // Clearing first keeps repeated DataSource assignments from stacking old bindings and
            // columns.
            RowBindings.Clear();
            Columns.Clear();

            // One binding covers the table view and one its rows; only the row binding receives
            // cell bindings.
            DataViewRowBinding rbRootRows = new DataViewRowBinding();
            rbRootRows.Name = "viewBinding";
            if (dtData != null) rbRootRows.Table = dtData.TableName;

            DataRowRowBinding rbRowRows = new DataRowRowBinding();
            rbRowRows.Name = "rowBinding";
            if (dtData != null) rbRowRows.Table = dtData.TableName;

                if (dtData != null)
                {
                    foreach (DataColumn col in dtData.Columns)
                        if (!lstExclusion.Contains(col.ColumnName))
                            rbRowRows.CellBindings.Add(CreateColumn(col.ColumnName));
                }

            RowBindings.Add(rbRootRows);
            RowBindings.Add(rbRowRows);

            // With a null table or every column excluded there are no columns, so sorting is left
            // unset.
            if (Columns.Count > 0)
            {
                SortColumn = Columns[0];
                MainColumn = Columns[0];
                // Sorts descending on the first non-excluded table column.
                SortColumn.SortDirection = System.ComponentModel.ListSortDirection.Descending;
            }
        }

        private DataRowCellBinding CreateColumn(string sCol)
        {
            // Every generated column gets a minimum width of 90 and no auto-sizing.
            int nMinWidth = 90;
            ColumnAutoSizePolicy eColumnAutoSizePolicy = ColumnAutoSizePolicy.None;

            return CreateColumn(map(sCol), sCol, nMinWidth, eColumnAutoSizePolicy);
        }

        private DataRowCellBinding CreateColumn(string sCaption, string sDataField, int nMinWidth, ColumnAutoSizePolicy eColumnAutoSizePolicy)
        {
            Column col = new Column();
            col.AutoSizePolicy = eColumnAutoSizePolicy;
            col.Caption = sCaption;
            col.DataField = sDataField;
            col.Name = sDataField;
            col.Resizable = true;
            col.Movable = true;
            col.Sortable = true;
            col.Resizable = true;
            col.MinWidth = nMinWidth;
            col.HeaderStyle.HorzAlignment = StringAlignment.Near;

            // create the cell binding
            DataRowCellBinding cbZelle = new DataRowCellBinding();
            cbZelle.Column = col;
            cbZelle.Field = col.DataField;
            cbZelle.LookupField = null;

            // Adding the column here is what fills Columns, which setColumns later checks to pick
            // the sort column.
            Columns.Add(col);

            return cbZelle;
        }

        private string map(string sCol)
        {
            // Mapped columns take the mapped name as caption, unless that name begins with a
            // double quote, in which case the caption is the column name followed by (konst);
            // unmapped columns keep their own name.
            if (configReader.Mapping_rev.ContainsKey(sCol))
                if(configReader.Mapping_rev[sCol].StartsWith("\""))
                    return sCol + " (konst)";
                else
                    return configReader.Mapping_rev[sCol];
            else
                return sCol;
        }
    }
}
