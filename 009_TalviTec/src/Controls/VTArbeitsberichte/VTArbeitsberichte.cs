/*
 * Builds the column layout and row bindings of a VirtualTree at runtime, either as a flat list of
 * reports or as reports with expandable cost rows beneath them. setcontrol applies fixed styling,
 * clears all existing bindings and columns, then hands off to one of two builders. Each builder
 * reads a key/value configuration table once and asks GetBoolWertFromDataTable which optional
 * columns to include. createColumn both appends a Column to the tree and returns the cell binding
 * for it, so the order of createColumn calls is the column order. CreateCellWidget later chooses a
 * specialised cell widget by matching each column's name, which createColumn sets to the data
 * field name.
 */
using System;
using Infralution.Controls.VirtualTree;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

namespace TalviTec.Controls.VTArbeitsberichte
{
    /// <summary>
    /// Tree control whose columns are not designed statically but rebuilt by setcontrol each time
    /// the display mode is chosen.
    /// </summary>
    class VTArbeitsberichte : VirtualTree
    {
        /// <summary>
        /// Mode d'affichage
        /// flat : ceux des journaux
        /// group : avec des sous-groupes
        /// </summary>
        public enum Mode
        {
            /// <summary>
            /// flat produces a single level of report rows; group adds T_KOSTEN rows as children of
            /// each T_ARBEITSBERICHTE row.
            /// </summary>
            flat, group
        }

        /// <summary>
        /// Personnalisation de certaines colonnes
        /// </summary>
        /// <param name="rowWidget"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        protected override CellWidget CreateCellWidget(RowWidget rowWidget, Column column)
        {
            // Matching uses Column.Name, which createColumn sets to the data field, so renaming a
            // field in a builder requires the same rename here. string.Equals is ordinal and
            // case-sensitive, so "inventarnummer" would not match.
            if (column.Name.Equals("Inventarnummer"))
            {
                return new CellWidgetInventarnummer(rowWidget, column);
            }
            else if (column.Name.Equals("Gesamtkosten") ||
                     column.Name.Equals("Personalkosten") ||
                     column.Name.Equals("Materialkosten"))
            {
                // All three cost columns share one price widget in both modes, including the
                // Personalkosten and Materialkosten columns that group mode shows on child cost
                // rows.
                return new CellWidgetPreis(rowWidget, column);
            }
            else if (column.Name.Equals("GemeldetDatum") || column.Name.Equals("DurchzufuehrenDatum") ||
                     column.Name.Equals("DurchgefuehrtDatum") || column.Name.Equals("AbgenommenDatum"))
            {
                return new CellWidgetDatumDate(rowWidget, column);
            }
            else if (column.Name.Equals("Abrechenbar"))
            {
                return new CellWidgetBool(rowWidget, column);
            }
            else if (column.Name.Equals("KostenpflichtBestaetigt"))
            {
                return new CellWidgetKostenpflicht(rowWidget, column);
            }
            // Every other column, for example ErstelltDatum or Firma, gets the tree's default cell
            // widget.
            return base.CreateCellWidget(rowWidget, column);
        }


        /// <summary>
        /// Can be called again to switch modes, because bindings and columns are cleared before the
        /// chosen builder runs.
        /// </summary>
        public void setcontrol(Mode pMode)
        {
            this.IndentWidth = 0;
            this.ShowRootRow = false;
            base.RowSelectedStyle.AlphaBlend = 200;
            // The focused and unfocused selection styles use the same back colour, so a selected
            // row looks the same after the control loses focus; only the focused style sets
            // AlphaBlend.
            base.RowSelectedStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            base.RowSelectedStyle.BorderColor = SystemColors.ControlDark;
            base.RowSelectedStyle.ForeColor = this.ForeColor;
            base.RowSelectedUnfocusedStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            base.RowSelectedUnfocusedStyle.ForeColor = this.ForeColor;
            this.RowStyle.BorderColor = SystemColors.ControlDark;
            this.BackgroundImageLayout = ImageLayout.Center;
            this.BackgroundImageMode = Infralution.Controls.ImageDrawMode.CenterOnWatermark;
            this.RowStyle.BorderWidth = 1;
            this.LineColor = Color.Gray;
            this.BorderStyle = BorderStyle.FixedSingle;
            //first we need to clear all the binding and column definition
            this.RowBindings.Clear();
            this.Columns.Clear();
            // An enum value outside flat and group leaves the tree with no columns and no row
            // bindings.
            switch (pMode)
            {
                case Mode.flat:
                    builtFlatMode();
                    break;

                case Mode.group:
                    builtGroupMode();
                    break;
            }
        }

        /// <summary>
        /// Creation du mode group : avec des sous niveaux d'arbre
        /// </summary>
        private void builtGroupMode()
        {
            // Clearing again here means the builder starts from an empty column list even when it
            // is called without setcontrol.
            this.Columns.Clear();

            //definition of the rowBinding for the data of the DataSource
            DataViewRowBinding viewBindingParent = new DataViewRowBinding();
            DataRowRowBinding rowBindingParent = new DataRowRowBinding();

            // Despite its name, this view binding is for the T_KOSTEN table, not for the report
            // table.
            DataViewRowBinding parent = new Infralution.Controls.VirtualTree.DataViewRowBinding();
            DataRowRowBinding rowBindingKost = new Infralution.Controls.VirtualTree.DataRowRowBinding();

            // The configuration table is fetched once per build, and every flag below is looked up
            // in this same table.
            DataTable dt = GlobalData.DBArbeitsberichte.getArbeitsberichteAllgemeinKonfig();

            viewBindingParent.Name = "viewBindingTBL_ARBEITSBERICHTE";
            viewBindingParent.Table = "T_ARBEITSBERICHTE";

            rowBindingParent.Name = "rowBindingTBL_ARBEITSBERICHTE";
            rowBindingParent.Table = "T_ARBEITSBERICHTE";

            parent.Name = "viewBindingTBL_KOSTEN";
            parent.Table = "T_KOSTEN";

            rowBindingKost.Name = "rowBindingTBL_KOSTEN";
            rowBindingKost.Table = "T_KOSTEN";

            //add column associate with data from DataTable
            if (ZenraVo.BLL.Global.IsStoerungAktiv)
            {
                // With IsStoerungAktiv set, the number column shows ABID unless the
                // external-reference flag is on, in which case it shows BuchungsID followed by the
                // external reference; Status and Bearbeiter columns are added in both cases.
                if (!this.GetBoolWertFromDataTable(dt, "AB_FELD_EXREF_ANZEIGEN"))
                {
                    rowBindingParent.CellBindings.Add(createColumn(100, "Nummer", "ABID"));
                }
                else
                {
                    rowBindingParent.CellBindings.Add(createColumn(100, "Nummer", "BuchungsID"));
                    rowBindingParent.CellBindings.Add(createColumn(100, "Externe Referenz", "ExterneReferenz"));
                }
                rowBindingParent.CellBindings.Add(createColumn(100, "Status", "Berichtsstatus"));
                rowBindingParent.CellBindings.Add(createColumn(150, "Bearbeiter", "Bearbeiter"));
            }
            else
            {
                // Without IsStoerungAktiv the number column always shows BuchungsID, and the
                // external reference is only an optional extra column.
                rowBindingParent.CellBindings.Add(createColumn(100, "Nummer", "BuchungsID"));
                if (this.GetBoolWertFromDataTable(dt, "AB_FELD_EXREF_ANZEIGEN"))
                {
                    rowBindingParent.CellBindings.Add(createColumn(100, "Externe Referenz", "ExterneReferenz"));
                }
            }

            if (this.GetBoolWertFromDataTable(dt, "AB_FELD_DRINGLICHKEIT_ANZEIGEN"))
            {
                // Width 25 here, whereas flat mode gives the same column width 50.
                rowBindingParent.CellBindings.Add(createColumn(25, "Dringlichkeit", "Dringlichkeit"));
            }
            rowBindingParent.CellBindings.Add(createColumn(110, "Inventarnummer", "Inventarnummer"));
            // The same cell binding object is added to both row bindings, so cost child rows fill
            // the Inventarbezeichnung column from their own row.
            DataRowCellBinding column = createColumn(130, "Inventarbezeichnung", "Inventarbezeichnung");
            rowBindingKost.CellBindings.Add(column);
            rowBindingParent.CellBindings.Add(column);
            rowBindingParent.CellBindings.Add(createColumn(100, "Buchungsart", "Buchungsart"));
            rowBindingParent.CellBindings.Add(createColumn(150, "Erstellt von", "ErstelltVon"));
            rowBindingParent.CellBindings.Add(createColumn(115, "Erstellt am", "ErstelltDatum"));
            rowBindingParent.CellBindings.Add(createColumn(150, "Gemeldet von", "GemeldetVon"));
            rowBindingParent.CellBindings.Add(createColumn(115, "Gemeldet am", "GemeldetDatum"));
            rowBindingParent.CellBindings.Add(createColumn(150, "Durchzuführen von", "DurchzufuehrenVon"));
            rowBindingParent.CellBindings.Add(createColumn(115, "Durchzuführen am", "DurchzufuehrenDatum"));

            // Each of these flags adds a pair of columns, a person and a date, or nothing when the
            // flag is false or missing.
            if (this.GetBoolWertFromDataTable(dt, "AB_BEREICH_DURCHFUEHRUNG_ANZEIGEN"))
            {
                rowBindingParent.CellBindings.Add(createColumn(150, "Durchgeführt von", "DurchgefuehrtVon"));
                rowBindingParent.CellBindings.Add(createColumn(115, "Durchgeführt am", "DurchgefuehrtDatum"));
            }
            if (this.GetBoolWertFromDataTable(dt, "AB_BEREICH_ABSCHLUSS_ANZEIGEN"))
            {
                rowBindingParent.CellBindings.Add(createColumn(150, "Abgenommen von", "AbgenommenVon"));
                rowBindingParent.CellBindings.Add(createColumn(115, "Abgenommen am", "AbgenommenDatum"));
            }
            rowBindingParent.CellBindings.Add(createColumn(150, "Abgeschlossen von", "AbgeschlossenVon"));
            rowBindingParent.CellBindings.Add(createColumn(115, "Abgeschlossen am", "AbgeschlossenDatum"));

            if (this.GetBoolWertFromDataTable(dt, "AB_BEREICH_ALLGEMEIN_ANZEIGEN"))
            {
                rowBindingParent.CellBindings.Add(createColumn(100, "Art", "Art"));
                rowBindingParent.CellBindings.Add(createColumn(150, "Buchungsnummer", "Buchungsnummer"));
                rowBindingParent.CellBindings.Add(createColumn(150, "Firma", "Firma"));
                rowBindingParent.CellBindings.Add(createColumn(150, "Status", "Status"));
            }


            rowBindingParent.CellBindings.Add(createColumn(150, "Gesamtkosten", "Gesamtkosten"));

            // Both cost columns are created here, before the optional Abrechenbar columns, so they
            // precede those columns in Columns even though their bindings are added later. With
            // every flag on, the order becomes Gesamtkosten, Materialkosten, Personalkosten,
            // Abrechenbar, Kostenpflicht bestätigt, whereas flat mode puts Personalkosten before
            // Materialkosten and both directly after Gesamtkosten.
            DataRowCellBinding colMaterialkosten = createColumn(100, "Materialkosten", "Materialkosten");
            DataRowCellBinding colPersonalkosten = createColumn(100, "Personalkosten", "Personalkosten");

            if (this.GetBoolWertFromDataTable(dt, "AB_BEREICH_KOSTENPFLICHT_ANZEIGEN"))
            {
                rowBindingParent.CellBindings.Add(createColumn(150, "Abrechenbar", "Abrechenbar"));
                if (this.GetBoolWertFromDataTable(dt, "AB_FUNKTION_KOSTENPFLICHTBESTAETIGEN"))
                {
                    rowBindingParent.CellBindings.Add(createColumn(150, "Kostenpflicht bestätigt", "KostenpflichtBestaetigt"));
                }
            }

            // The parent bindings are added Personal then Material; only the column order above
            // fixes where they appear.
            rowBindingParent.CellBindings.Add(colPersonalkosten);
            rowBindingParent.CellBindings.Add(colMaterialkosten);

            // Shared with the cost row binding, so child rows show their own personnel and
            // material costs in the same columns as the report totals.
            rowBindingKost.CellBindings.Add(colPersonalkosten);
            rowBindingKost.CellBindings.Add(colMaterialkosten);

            //define relation ship between different dataRow
            rowBindingParent.ChildRelation = "T_ARBEITSBERICHTE_T_KOSTEN";
            // Both sides name the same DataRelation, which is how cost rows are attached as
            // children of their report row; a mismatch with the bound DataSet's relation name
            // would break that link.
            rowBindingKost.ParentRelation = "T_ARBEITSBERICHTE_T_KOSTEN";

            //add indentation
            this.RowBindings.Add(parent);
            // Two bindings per table: a view binding for the table's DataView and a row binding
            // for its DataRows, with the T_KOSTEN pair registered before the T_ARBEITSBERICHTE
            // pair.
            this.RowBindings.Add(rowBindingKost);
            this.RowBindings.Add(viewBindingParent);
            this.RowBindings.Add(rowBindingParent);

            // Columns[0] always exists and is always the Nummer column (ABID or BuchungsID),
            // because both configuration branches create it first.
            this.SortColumn = this.Columns[0];
            this.MainColumn = this.Columns[0];
        }

        /// <summary>
        /// Mode flat : quasi les ecrans des anciens journaux
        /// </summary>
        private void builtFlatMode()
        {
            // Flat mode uses one view binding and one row binding for T_ARBEITSBERICHTE with no
            // child relation, so rows never expand.
            this.Columns.Clear();

            //define the dataSource
            DataViewRowBinding viewBinding = new DataViewRowBinding();
            DataRowRowBinding rowBinding = new DataRowRowBinding();

            DataTable dt = GlobalData.DBArbeitsberichte.getArbeitsberichteAllgemeinKonfig();

            viewBinding.Name = "viewBindingTBL_ARBEITSBERICHTE";
            viewBinding.Table = "T_ARBEITSBERICHTE";
            rowBinding.Name = "rowBindingTBL_ARBEITSBERICHTE";
            rowBinding.Table = "T_ARBEITSBERICHTE";

            //add column associate with data from DataTable

            if (ZenraVo.BLL.Global.IsStoerungAktiv)
            {
                if (!this.GetBoolWertFromDataTable(dt, "AB_FELD_EXREF_ANZEIGEN"))
                {
                    rowBinding.CellBindings.Add(createColumn(100, "Nummer", "ABID"));
                }
                else
                {
                    rowBinding.CellBindings.Add(createColumn(100, "Nummer", "BuchungsID"));
                    rowBinding.CellBindings.Add(createColumn(100, "Externe Referenz", "ExterneReferenz"));
                }
                rowBinding.CellBindings.Add(createColumn(100, "Status", "Berichtsstatus"));
                rowBinding.CellBindings.Add(createColumn(150, "Bearbeiter", "Bearbeiter"));
            }
            else
            {
                rowBinding.CellBindings.Add(createColumn(100, "Nummer", "BuchungsID"));
                if (this.GetBoolWertFromDataTable(dt, "AB_FELD_EXREF_ANZEIGEN"))
                {
                    rowBinding.CellBindings.Add(createColumn(100, "Externe Referenz", "ExterneReferenz"));
                }

            }

            if (this.GetBoolWertFromDataTable(dt, "AB_FELD_DRINGLICHKEIT_ANZEIGEN"))
            {
                // Twice the width used for this column in group mode.
                rowBinding.CellBindings.Add(createColumn(50, "Dringlichkeit", "Dringlichkeit"));
            }
            rowBinding.CellBindings.Add(createColumn(110, "Inventarnummer", "Inventarnummer"));
            rowBinding.CellBindings.Add(createColumn(130, "Inventarbezeichnung", "Inventarbezeichnung"));
            rowBinding.CellBindings.Add(createColumn(100, "Buchungsart", "Buchungsart"));
            rowBinding.CellBindings.Add(createColumn(150, "Erstellt von", "ErstelltVon"));
            rowBinding.CellBindings.Add(createColumn(115, "Erstellt am", "ErstelltDatum"));
            rowBinding.CellBindings.Add(createColumn(150, "Gemeldet von", "GemeldetVon"));
            rowBinding.CellBindings.Add(createColumn(115, "Gemeldet am", "GemeldetDatum"));
            rowBinding.CellBindings.Add(createColumn(150, "Durchzuführen von", "DurchzufuehrenVon"));
            rowBinding.CellBindings.Add(createColumn(115, "Durchzuführen am", "DurchzufuehrenDatum"));
            if (this.GetBoolWertFromDataTable(dt, "AB_BEREICH_DURCHFUEHRUNG_ANZEIGEN"))
            {
                rowBinding.CellBindings.Add(createColumn(150, "Durchgeführt von", "DurchgefuehrtVon"));
                rowBinding.CellBindings.Add(createColumn(115, "Durchgeführt am", "DurchgefuehrtDatum"));
            }
            if (this.GetBoolWertFromDataTable(dt, "AB_BEREICH_ABSCHLUSS_ANZEIGEN"))
            {
                rowBinding.CellBindings.Add(createColumn(150, "Abgenommen von", "AbgenommenVon"));
                rowBinding.CellBindings.Add(createColumn(115, "Abgenommen am", "AbgenommenDatum"));
            }
            rowBinding.CellBindings.Add(createColumn(150, "Abgeschlossen von", "AbgeschlossenVon"));
            rowBinding.CellBindings.Add(createColumn(115, "Abgeschlossen am", "AbgeschlossenDatum"));

            if (this.GetBoolWertFromDataTable(dt, "AB_BEREICH_ALLGEMEIN_ANZEIGEN"))
            {
                rowBinding.CellBindings.Add(createColumn(100, "Art", "Art"));
                rowBinding.CellBindings.Add(createColumn(150, "Buchungsnummer", "Buchungsnummer"));
                rowBinding.CellBindings.Add(createColumn(150, "Firma", "Firma"));
                rowBinding.CellBindings.Add(createColumn(150, "Status", "Status"));
            }

            // Each cost column is created and bound in the same step here, so the order is
            // Gesamtkosten, Personalkosten, Materialkosten.
            rowBinding.CellBindings.Add(createColumn(100, "Gesamtkosten", "Gesamtkosten"));
            rowBinding.CellBindings.Add(createColumn(100, "Personalkosten", "Personalkosten"));
            rowBinding.CellBindings.Add(createColumn(100, "Materialkosten", "Materialkosten"));
            if (this.GetBoolWertFromDataTable(dt, "AB_BEREICH_KOSTENPFLICHT_ANZEIGEN"))
            {
                rowBinding.CellBindings.Add(createColumn(100, "Abrechenbar", "Abrechenbar"));
                if (this.GetBoolWertFromDataTable(dt, "AB_FUNKTION_KOSTENPFLICHTBESTAETIGEN"))
                {
                    rowBinding.CellBindings.Add(createColumn(150, "Kostenpflicht bestätigt", "KostenpflichtBestaetigt"));
                }
            }

            this.RowBindings.Add(viewBinding);
            this.RowBindings.Add(rowBinding);

            // Same rule as group mode: the first created column, the number column, becomes both
            // the sort column and the main column.
            this.SortColumn = this.Columns[0];
            this.MainColumn = this.Columns[0];
        }

        /// <summary>
        /// Creation d'une colonne
        /// </summary>
        /// <param name="nWidth">Largeur de la colonne</param>
        /// <param name="sCaption">Caption de la colonne</param>
        /// <param name="sDataField">Nom de la champ venant de la datasource</param>
        /// <returns></returns>
        private DataRowCellBinding createColumn(int nWidth, string sCaption, string sDataField)
        {
            //define column
            Column colPos = new Column();
            // Manual auto-size keeps the width passed in by the builder instead of letting the
            // tree resize the column.
            colPos.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            colPos.Caption = sCaption;
            colPos.DataField = sDataField;
            // The name equals the data field, which is the key CreateCellWidget matches on to pick
            // a widget.
            colPos.Name = sDataField;
            colPos.Resizable = true;
            colPos.Movable = true;
            colPos.Sortable = true;
            colPos.Resizable = true;
            colPos.Width = nWidth;
            colPos.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;

            DataRowCellBinding cellPos = new DataRowCellBinding();
            cellPos.Column = colPos;
            // The cell reads the same field the column declares, with no lookup field for
            // translating values.
            cellPos.Field = colPos.DataField;
            cellPos.LookupField = null;

            //add new column
            this.Columns.Add(colPos);

            // The column is already in Columns at this point; the caller still has to add the
            // returned binding to a row binding for cells to get data.
            return cellPos;
        }

        /// <summary>
        /// Recuperation d'un valeur d'un DataTable
        /// </summary>
        /// <param name="dt">DataTable que l'on analyse</param>
        /// <param name="schluessel">Clef correspondant a la recup</param>
        /// <returns></returns>
        private Boolean GetBoolWertFromDataTable(DataTable dt, string schluessel)
        {
            // A null table, no matching row, or only DBNull values all yield false, so any
            // optional column whose key is missing stays hidden.
            if (dt != null)
            {
                try
                {
                    // Single quotes are doubled so the key cannot break the filter expression, and
                    // a null key becomes an empty one; a key O'X is sent as 'O''X'. The table must
                    // have a Schluessel column, otherwise Select throws and the catch returns
                    // false.
                    DataRow[] rows = dt.Select("Schluessel = '" + (schluessel ?? string.Empty).Replace("'", "''") + "'");
                    if (rows != null)
                    {
                        foreach (DataRow drTemp in rows)
                        {
                            // Only the first row with a non-null Wert decides; any later rows with
                            // the same key are ignored.
                            if (!drTemp["Wert"].Equals(DBNull.Value))
                            {
                                // Convert.ToBoolean on a string accepts only "True" or "False" in
                                // any case, with surrounding whitespace ignored. A stored 1
                                // becomes "1", which throws FormatException and ends in the catch
                                // as false.
                                return Convert.ToBoolean(drTemp["Wert"].ToString());
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Every failure, whether a bad filter, a missing column or an unparsable
                    // value, reads as false rather than propagating to the builders.
                    return false;
                }
            }
            return false;
        }
    }
}
