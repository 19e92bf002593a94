/*
 * Sets up the columns and data bindings of an Infralution VirtualTree for inventory views.
 * setColumnsLagermengenLiniear rebuilds a tree for the linear stock table TBL_LINEAR. It picks a
 * column factory for each requested ColumnName, or uses a fixed default set when none is given. It
 * then stores the quantity columns in Tag, sets the main column, and only at the end reports names
 * it could not match. The createColumn_Flat_* and createColumn_Grouped_* factories each build one
 * Column. Each takes its width from the ColumnDefinition, or a default when that is null, and adds
 * a DataRowCellBinding to the row binding it is given, so the column only shows data once the
 * caller adds that row binding to the tree.
 */
using ZenraVo.BLL;
using ZenraVo.DAL;
using ARMSoft.FlexibleTreeView;
using Infralution.Controls.VirtualTree;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;


namespace ZenraVo.CTR
{
    public partial class VirtualTreeBuilderInventar : VirtualTreeBuilder
    {
        /// <summary>
        /// Rebuilds the whole column layout of oVirtualTree for TBL_LINEAR, in the order given by
        /// oColumns. Unmatched names do not stop the loop; they are collected and raised as a
        /// VirtualTreeBuilderException after the tree is fully configured.
        /// </summary>
        protected void setColumnsLagermengenLiniear(VirtualTree oVirtualTree, List<ColumnDefinition> oColumns)
        {
            // Collects every ColumnName that yields no column. The names are appended with no
            // separator, so the unknown names "Foo" and "Bar" end up as "FooBar" in the error
            // message.
            string strSpalten_NichtBeruecksichtigt = "";
            // Fetched on every call, but it is only used by createColumn_FeldDef for column names
            // that contain a semicolon.
            Dictionary<string, string> oDictionaryFeldName = getDictionaryFeldIdMaskIdToFeldName();
            
            //-------------- VirtualTree aktualisieren -------------------
            oVirtualTree.RowBindings.Clear();
            // Existing columns and row bindings are removed first, so a repeated call replaces the
            // previous layout instead of appending to it.
            oVirtualTree.Columns.Clear();

            oVirtualTree.RowBindings.Clear();

            List<Column> oMenge_Column_List = new List<Column>();// enthält alle Spalten, die der Eingabe benötigen
            // Both bindings target the table "TBL_LINEAR". Every factory below adds its cell
            // binding to oRowBindingTBL_LINEAR, which is why that object is passed to each of
            // them.
            DataViewRowBinding oViewBindingTBL_LINEAR = new DataViewRowBinding();
            DataRowRowBinding oRowBindingTBL_LINEAR = new DataRowRowBinding();

            oRowBindingTBL_LINEAR.CellBindings.Clear();
            oVirtualTree.Columns.Clear();

            oViewBindingTBL_LINEAR.Name = "viewBindingTBL_LINEAR";
            oViewBindingTBL_LINEAR.Table =   "TBL_LINEAR";
            oRowBindingTBL_LINEAR.Name = "rowBindingTBL_LINEAR";
            oRowBindingTBL_LINEAR.Table = "TBL_LINEAR";

            // A null or empty definition list falls back to a fixed layout of eleven columns in
            // this order. Each factory gets a null ColumnDefinition, so it has to use its own
            // default width. AbteilungsID, KostenstellenID, WarengruppenName and AbteilungsName
            // are not part of this default.
            if (oColumns == null || !(oColumns.Count > 0))
            {
                oVirtualTree.Columns.Add(createColumn_LagerLinear_WarengruppenID(null, oRowBindingTBL_LINEAR));
                oVirtualTree.Columns.Add(createColumn_LagerLinear_Inventarnummer(null, oRowBindingTBL_LINEAR));
                oVirtualTree.Columns.Add(createColumn_LagerLinear_Bezeichnung(null, oRowBindingTBL_LINEAR));
                oVirtualTree.Columns.Add(createColumn_LagerLinear_StandortID(null, oRowBindingTBL_LINEAR));
                oVirtualTree.Columns.Add(createColumn_LagerLinear_IstMenge(null, oRowBindingTBL_LINEAR));
                oVirtualTree.Columns.Add(createColumn_LagerLinear_MengeneinheitBezeichnung(null, oRowBindingTBL_LINEAR));
                oVirtualTree.Columns.Add(createColumn_LagerLinear_Mindestmenge(null, oRowBindingTBL_LINEAR));
                oVirtualTree.Columns.Add(createColumn_LagerLinear_Warnmenge(null, oRowBindingTBL_LINEAR));
                oVirtualTree.Columns.Add(createColumn_LagerLinear_Sollmenge(null, oRowBindingTBL_LINEAR));
                oVirtualTree.Columns.Add(createColumn_LagerLinear_Fehlmenge(null, oRowBindingTBL_LINEAR));
                oVirtualTree.Columns.Add(createColumn_LagerLinear_BestandProzentual(null, oRowBindingTBL_LINEAR));
            }
            else
            {
                // The order of the definitions becomes the column order. Names are compared with
                // exact, case-sensitive string equality, and the percentage column must be
                // requested as "vcolBestandProzentual", not "BestandProzentual".
                foreach (ColumnDefinition oColDef in oColumns)
                {
                    if (oColDef.ColumnName == "WarengruppenID")
                    {
                        oVirtualTree.Columns.Add(createColumn_LagerLinear_WarengruppenID(oColDef, oRowBindingTBL_LINEAR));
                    }
                    else if (oColDef.ColumnName == "Inventarnummer")
                    {
                        oVirtualTree.Columns.Add(createColumn_LagerLinear_Inventarnummer(oColDef, oRowBindingTBL_LINEAR));
                    }
                    else if (oColDef.ColumnName == "Bezeichnung")
                    {
                        oVirtualTree.Columns.Add(createColumn_LagerLinear_Bezeichnung(oColDef, oRowBindingTBL_LINEAR));
                    }

                    else if (oColDef.ColumnName == "AbteilungsID")
                    {
                        oVirtualTree.Columns.Add(createColumn_LagerLinear_AbteilungsID(oColDef, oRowBindingTBL_LINEAR));
                    }

                    else if (oColDef.ColumnName == "KostenstellenID")
                    {
                        oVirtualTree.Columns.Add(createColumn_LagerLinear_KostenstellenID(oColDef, oRowBindingTBL_LINEAR));
                    }
                    else if (oColDef.ColumnName == "StandortID")
                    {
                        oVirtualTree.Columns.Add(createColumn_LagerLinear_StandortID(oColDef, oRowBindingTBL_LINEAR));
                    }
                    else if (oColDef.ColumnName == "IstMenge")
                    {
                        oVirtualTree.Columns.Add(createColumn_LagerLinear_IstMenge(oColDef, oRowBindingTBL_LINEAR));
                    }
                    else if (oColDef.ColumnName == "Mindestmenge")
                    {
                        oVirtualTree.Columns.Add(createColumn_LagerLinear_Mindestmenge(oColDef, oRowBindingTBL_LINEAR));
                    }
                    else if (oColDef.ColumnName == "Warnmenge")
                    {
                        oVirtualTree.Columns.Add(createColumn_LagerLinear_Warnmenge(oColDef, oRowBindingTBL_LINEAR));
                    }

                    else if (oColDef.ColumnName == "Sollmenge")
                    {
                        oVirtualTree.Columns.Add(createColumn_LagerLinear_Sollmenge(oColDef, oRowBindingTBL_LINEAR));
                    }
                    else if (oColDef.ColumnName == "Fehlmenge")
                    {
                        oVirtualTree.Columns.Add(createColumn_LagerLinear_Fehlmenge(oColDef, oRowBindingTBL_LINEAR));
                    }
                    else if (oColDef.ColumnName == "vcolBestandProzentual")
                    {
                        oVirtualTree.Columns.Add(createColumn_LagerLinear_BestandProzentual(oColDef, oRowBindingTBL_LINEAR));
                    }
                    else if (oColDef.ColumnName == "WarengruppenName")
                    {
                        oVirtualTree.Columns.Add(createColumn_LagerLinear_WarengruppenName(oColDef, oRowBindingTBL_LINEAR));
                    }

                    else if (oColDef.ColumnName == "AbteilungsName")
                    {
                        oVirtualTree.Columns.Add(createColumn_LagerLinear_AbteilungsName(oColDef, oRowBindingTBL_LINEAR));
                    }

                    else if (oColDef.ColumnName == "MengeneinheitBezeichnung")
                    {
                        oVirtualTree.Columns.Add(createColumn_LagerLinear_MengeneinheitBezeichnung(oColDef, oRowBindingTBL_LINEAR));
                    }
                    else if (oColDef.ColumnName.Contains(";"))
                    {
                        Column c = createColumn_FeldDef(oColDef, oRowBindingTBL_LINEAR, oDictionaryFeldName);
                        if (c != null)
                            oVirtualTree.Columns.Add(c);
                        else
                            strSpalten_NichtBeruecksichtigt += oColDef.ColumnName;
                    }
                    else
                    {
                        // Unknown names are only recorded here. The loop goes on, so later valid
                        // definitions still become columns before the exception is thrown.
                        strSpalten_NichtBeruecksichtigt += oColDef.ColumnName;
                    }
                }
            }
            // The quantity columns are looked up by name after all columns are built. The list
            // therefore only holds the columns the factories created under exactly "Mindestmenge",
            // "Warnmenge" and "Sollmenge".
            oMenge_Column_List.Add(oVirtualTree.Columns["Mindestmenge"]);
            oMenge_Column_List.Add(oVirtualTree.Columns["Warnmenge"]);
            oMenge_Column_List.Add(oVirtualTree.Columns["Sollmenge"]);


            // The bindings are registered after the column loop, so the row binding already
            // carries every cell binding the factories added.
            oVirtualTree.RowBindings.Add(oViewBindingTBL_LINEAR);
            oVirtualTree.RowBindings.Add(oRowBindingTBL_LINEAR);

            // Tag is overwritten on each call, so the list always describes the layout that was
            // just built.
            oVirtualTree.Tag = oMenge_Column_List;

            // An empty column set leaves the tree with no main column. Otherwise the main column
            // is looked up by the name "WarengruppenID", which is present whenever the default
            // layout or a definition with that name was used.
            if (oVirtualTree.Columns.Count > 0)
            {
                oVirtualTree.MainColumn = oVirtualTree.Columns["WarengruppenID"];
            }
            else
            {
                oVirtualTree.MainColumn = null;
            }
            // The check comes last on purpose, so the tree already holds the recognized columns
            // when the exception is thrown. For example, the definitions [Bezeichnung, Foo] leave
            // a Bezeichnung column and produce the message "...ColumnName ungültig: Foo!".
            if (strSpalten_NichtBeruecksichtigt.Length > 0)
            {
                string strErrMess = "VirtualTreeBuilder.setColumnsLagermengenLiniear: ColumnName ungültig: " + strSpalten_NichtBeruecksichtigt + "!";
                throw new VirtualTreeBuilderException(strErrMess);
            }
        }

        /// <summary>
        /// Builds the inventory-number column for flat views, with its caption taken from the field
        /// mSTDInventarnummer. The column has a light system background and cannot be moved, unlike
        /// most other columns. Its default width is 120 when no definition is passed.
        /// </summary>
        protected Column createColumn_Flat_Inventarnummer(ColumnDefinition oColDef, DataRowRowBinding pRowBindingTBL_INVENTAR)
        {
            Column oVCol = new Column();
            oVCol.AutoSizePolicy = ColumnAutoSizePolicy.ResizeToFit;
            oVCol.Caption = this.mSTDInventarnummer;
            oVCol.DataField = "Inventarnummer";
            oVCol.Name = "Inventarnummer";
            // The alpha blend of 55 tints cells with the back colour instead of painting them
            // solid. Every factory in this file uses the same value.
            oVCol.CellStyle.AlphaBlend = 55;
            oVCol.CellStyle.BackColor = SystemColors.ControlLight;
            
            // Only the width is taken from the definition; caption, field and style are always
            // fixed by this method.
            if (oColDef != null)
                oVCol.Width = oColDef.Width;
            else
                oVCol.Width = 120;

            oVCol.Movable = false;
            oVCol.Resizable = true;
            oVCol.HeaderStyle.HorzAlignment = StringAlignment.Near;

            // The cell binding ties this column to the field of the same name in the given row
            // binding. Without it, the column header appears but its cells stay empty.
            DataRowCellBinding cellBindingTAT_NR = new DataRowCellBinding();
            cellBindingTAT_NR.Column = oVCol;
            // Field is copied from DataField, so editing DataField above also changes the bound
            // field, and the two can never drift apart.
            cellBindingTAT_NR.Field = oVCol.DataField;
            cellBindingTAT_NR.LookupField = null;
            pRowBindingTBL_INVENTAR.CellBindings.Add(cellBindingTAT_NR);

            return oVCol;
        }

        /// <summary>
        /// Status column for flat views. No back colour is set, so it keeps the default cell
        /// background, and it is fixed in place (Movable false). The grouped variant is movable.
        /// </summary>
        protected Column createColumn_Flat_StatusBezeichnung(ColumnDefinition oColDef, DataRowRowBinding pRowBindingTBL_INVENTAR)
        {
            Column oVCol = new Column();
            oVCol.AutoSizePolicy = ColumnAutoSizePolicy.ResizeToFit;
            oVCol.Caption = "Status";
            oVCol.DataField = "StatusBezeichnung";
            oVCol.Name = "StatusBezeichnung";
            oVCol.CellStyle.AlphaBlend = 55;

            
            if (oColDef != null)
                oVCol.Width = oColDef.Width;
            else
                oVCol.Width = 120;

            oVCol.Movable = false;
            oVCol.Resizable = true;
            oVCol.HeaderStyle.HorzAlignment = StringAlignment.Near;

            DataRowCellBinding cellBindingTAT_NR = new DataRowCellBinding();
            cellBindingTAT_NR.Column = oVCol;
            cellBindingTAT_NR.Field = oVCol.DataField;
            cellBindingTAT_NR.LookupField = null;
            pRowBindingTBL_INVENTAR.CellBindings.Add(cellBindingTAT_NR);

            return oVCol;
        }

        /// <summary>
        /// Uses Manual auto-sizing, so the width stays at the definition value or 120 rather than
        /// following the content. The column can be dragged to another position.
        /// </summary>
        protected Column createColumn_Flat_Bezeichnung(ColumnDefinition oColDef, DataRowRowBinding pRowBindingTBL_INVENTAR)
        {
            Column oVCol = new Column();
            oVCol.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            oVCol.Caption = "Bezeichnung";
            oVCol.DataField = "Bezeichnung";
            oVCol.Name = "Bezeichnung";
            oVCol.CellStyle.AlphaBlend = 55;
            if ( oColDef != null)
                oVCol.Width = oColDef.Width;
            else
                oVCol.Width = 120;

            oVCol.Movable = true;
            oVCol.Resizable = true;
            oVCol.HeaderStyle.HorzAlignment = StringAlignment.Near;

            DataRowCellBinding cellBindingTBL_INVENTAR = new DataRowCellBinding();
            cellBindingTBL_INVENTAR.Column = oVCol;
            cellBindingTBL_INVENTAR.Field = oVCol.DataField;
            cellBindingTBL_INVENTAR.LookupField = null;
            pRowBindingTBL_INVENTAR.CellBindings.Add(cellBindingTBL_INVENTAR);
            return oVCol;
        }

        /// <summary>
        /// Product-group name column with the caption "Warengruppe"; it otherwise has the same
        /// settings as the Bezeichnung column.
        /// </summary>
        protected Column createColumn_Flat_WarengruppenBezeichnung(ColumnDefinition oColDef, DataRowRowBinding pRowBindingTBL_INVENTAR)
        {
            Column oVCol = new Column();
            oVCol.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            oVCol.Caption = "Warengruppe";
            oVCol.DataField = "WarengruppenBezeichnung";
            oVCol.Name = "WarengruppenBezeichnung";
            oVCol.CellStyle.AlphaBlend = 55;
            
            if ( oColDef != null)
                oVCol.Width = oColDef.Width;
            else
                oVCol.Width = 120;

            oVCol.Movable = true;
            oVCol.Resizable = true;
            oVCol.HeaderStyle.HorzAlignment = StringAlignment.Near;

            DataRowCellBinding cellBindingTBL_INVENTAR = new DataRowCellBinding();
            cellBindingTBL_INVENTAR.Column = oVCol;
            cellBindingTBL_INVENTAR.Field = oVCol.DataField;
            cellBindingTBL_INVENTAR.LookupField = null;
            pRowBindingTBL_INVENTAR.CellBindings.Add(cellBindingTBL_INVENTAR);
            return oVCol;
        }

        /// <summary>
        /// Department name column, with a default width of 100 instead of 120.
        /// </summary>
        protected Column createColumn_Flat_AbteilungsBezeichnung(ColumnDefinition oColDef, DataRowRowBinding pRowBindingTBL_INVENTAR)
        {
            Column oVCol = new Column();
            oVCol.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            oVCol.Caption = "Abteilung";
            oVCol.DataField = "AbteilungsBezeichnung";
            oVCol.Name = "AbteilungsBezeichnung";
            oVCol.CellStyle.AlphaBlend = 55;

            if (oColDef != null)
                oVCol.Width = oColDef.Width;
            else
                oVCol.Width = 100;

            oVCol.Movable = true;
            oVCol.Resizable = true;
            oVCol.HeaderStyle.HorzAlignment = StringAlignment.Near;

            DataRowCellBinding cellBindingTAT_ID = new DataRowCellBinding();
            cellBindingTAT_ID.Column = oVCol;
            cellBindingTAT_ID.Field = oVCol.DataField;
            cellBindingTAT_ID.LookupField = null;
            pRowBindingTBL_INVENTAR.CellBindings.Add(cellBindingTAT_ID);

            return oVCol;
        }


        /// <summary>
        /// Cost-centre name column, also with a default width of 100.
        /// </summary>
        protected Column createColumn_Flat_KostenstellenBezeichnung(ColumnDefinition oColDef, DataRowRowBinding pRowBindingTBL_INVENTAR)
        {
            Column oVCol = new Column();
            oVCol.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            oVCol.Caption = "Kostenstelle";
            oVCol.DataField = "KostenstellenBezeichnung";
            oVCol.Name = "KostenstellenBezeichnung";
            oVCol.CellStyle.AlphaBlend = 55;
            
            if (oColDef != null)
                oVCol.Width = oColDef.Width;
            else
                oVCol.Width = 100;

            oVCol.Movable = true;
            oVCol.Resizable = true;
            oVCol.HeaderStyle.HorzAlignment = StringAlignment.Near;

            DataRowCellBinding cellBindingTAT_ID = new DataRowCellBinding();
            cellBindingTAT_ID.Column = oVCol;
            cellBindingTAT_ID.Field = oVCol.DataField;
            cellBindingTAT_ID.LookupField = null;
            pRowBindingTBL_INVENTAR.CellBindings.Add(cellBindingTAT_ID);

            return oVCol;
        }

        /// <summary>
        /// Unit column with a SteelBlue tint. Sortable is false, so clicking its header does not
        /// sort by this column.
        /// </summary>
        protected Column createColumn_Flat_MengeneinheitBezeichnung(ColumnDefinition oColDef, DataRowRowBinding pRowBindingTBL_INVENTAR)
        {
            Column oVCol = new Column();
            oVCol.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            oVCol.Caption = "Mengeneinheit";
            oVCol.DataField = "MengeneinheitBezeichnung";
            oVCol.Name = "MengeneinheitBezeichnung";
            oVCol.CellStyle.BackColor = Color.SteelBlue;
            oVCol.CellStyle.AlphaBlend = 55;
            if (oColDef != null)
                oVCol.Width = oColDef.Width;
            else
                oVCol.Width = 100;

            oVCol.Movable = true;
            oVCol.Sortable = false;
            oVCol.Resizable = true;
            oVCol.HeaderStyle.HorzAlignment = StringAlignment.Near;

            DataRowCellBinding cellBindingTAT_ID = new DataRowCellBinding();
            cellBindingTAT_ID.Column = oVCol;
            cellBindingTAT_ID.Field = oVCol.DataField;
            cellBindingTAT_ID.LookupField = null;
            pRowBindingTBL_INVENTAR.CellBindings.Add(cellBindingTAT_ID);

            return oVCol;
        }

        /// <summary>
        /// Location name column for flat views, tinted SteelBlue and not sortable like the other
        /// quantity-related columns.
        /// </summary>
        protected Column createColumn_Flat_StandortBezeichnung(ColumnDefinition oColDef, DataRowRowBinding pRowBindingTBL_INVENTAR)
        {
            Column oVCol = new Column();
            oVCol.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            oVCol.Caption = "Standort";
            oVCol.DataField = "StandortBezeichnung";
            oVCol.Name = "StandortBezeichnung";
            oVCol.CellStyle.BackColor = Color.SteelBlue;
            oVCol.CellStyle.AlphaBlend = 55;
            
            if (oColDef != null)
                oVCol.Width = oColDef.Width;
            else
                oVCol.Width = 120;

            oVCol.Movable = true;
            oVCol.Resizable = true;
            oVCol.Sortable = false;
            oVCol.HeaderStyle.HorzAlignment = StringAlignment.Near;

            DataRowCellBinding cellBindingTBL_INVENTAR = new DataRowCellBinding();
            cellBindingTBL_INVENTAR.Column = oVCol;
            cellBindingTBL_INVENTAR.Field = oVCol.DataField;
            cellBindingTBL_INVENTAR.LookupField = null;
            pRowBindingTBL_INVENTAR.CellBindings.Add(cellBindingTBL_INVENTAR);
            return oVCol;
        }

        /// <summary>
        /// Quantity column for flat views. Unlike the columns above, it has no default width:
        /// without a definition the width is left to the Column default and the ResizeToFit policy.
        /// </summary>
        protected Column createColumn_Flat_Menge(ColumnDefinition oColDef, DataRowRowBinding pRowBindingTBL_INVENTAR)
        {
            Column oVCol = new Column();
            oVCol.AutoSizePolicy = ColumnAutoSizePolicy.ResizeToFit;
            oVCol.Caption = "Menge";
            oVCol.DataField = "Menge";
            oVCol.Name = "Menge";
            oVCol.Sortable = false;
            oVCol.Resizable = true;
            oVCol.CellStyle.BackColor = Color.SteelBlue;
            oVCol.CellStyle.AlphaBlend = 55;
            
            if (oColDef != null)
                oVCol.Width = oColDef.Width;

            oVCol.Movable = true;
            oVCol.Resizable = true;
            oVCol.HeaderStyle.HorzAlignment = StringAlignment.Near;

            DataRowCellBinding cellBindingTBL_INVENTAR = new DataRowCellBinding();
            cellBindingTBL_INVENTAR.Column = oVCol;
            cellBindingTBL_INVENTAR.Field = oVCol.DataField;
            cellBindingTBL_INVENTAR.LookupField = null;
            pRowBindingTBL_INVENTAR.CellBindings.Add(cellBindingTBL_INVENTAR);
            return oVCol;
        }

        /// <summary>
        /// Location name column for grouped views. Its cell binding goes into the row binding
        /// passed as the second argument, which the caller supplies separately from the item
        /// binding. Like the flat quantity column, it has no default width.
        /// </summary>
        protected Column createColumn_Grouped_StandortBezeichnung(ColumnDefinition oColDef, DataRowRowBinding pRowBindingTBL_INVENTAR_STANDORTE)
        {
            Column oVCol = new Column();
            oVCol.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            oVCol.Caption = "Standort";
            oVCol.DataField = "StandortBezeichnung";
            oVCol.Name = "StandortBezeichnung";
            oVCol.Resizable = true;
            oVCol.CellStyle.BackColor = Color.SteelBlue;
            oVCol.CellStyle.AlphaBlend = 55;
            
            if (oColDef != null)
                oVCol.Width = oColDef.Width;

            oVCol.Movable = true;
            oVCol.Resizable = true;
            oVCol.Sortable = false;
            oVCol.HeaderStyle.HorzAlignment = StringAlignment.Near;

            DataRowCellBinding cellBindingTBL_INVENTAR_STANDORTE = new DataRowCellBinding();
            cellBindingTBL_INVENTAR_STANDORTE.Column = oVCol;
            cellBindingTBL_INVENTAR_STANDORTE.Field = oVCol.DataField;
            cellBindingTBL_INVENTAR_STANDORTE.LookupField = null;
            pRowBindingTBL_INVENTAR_STANDORTE.CellBindings.Add(cellBindingTBL_INVENTAR_STANDORTE);
            return oVCol;
        }
        
        /// <summary>
        /// Quantity column for grouped views, captioned "Bestand" but still named and bound as
        /// "Menge". Code that looks columns up by name cannot tell it apart from the flat quantity
        /// column.
        /// </summary>
        protected Column createColumn_Grouped_Menge(ColumnDefinition oColDef, DataRowRowBinding pRowBindingTBL_INVENTAR_STANDORTE)
        {
            Column oVCol = new Column();
            oVCol.AutoSizePolicy = ColumnAutoSizePolicy.ResizeToFit;
            oVCol.Caption = "Bestand";
            oVCol.DataField = "Menge";
            oVCol.Name = "Menge";
            oVCol.Sortable = false;
            oVCol.Resizable = true;
            oVCol.CellStyle.BackColor = Color.SteelBlue;
            oVCol.CellStyle.AlphaBlend = 55;
            
            if (oColDef != null)
                oVCol.Width = oColDef.Width;

            oVCol.Movable = true;
            oVCol.Resizable = true;
            oVCol.HeaderStyle.HorzAlignment = StringAlignment.Near;

            DataRowCellBinding cellBindingTBL_INVENTAR_STANDORTE = new DataRowCellBinding();
            cellBindingTBL_INVENTAR_STANDORTE.Column = oVCol;
            cellBindingTBL_INVENTAR_STANDORTE.Field = oVCol.DataField;
            cellBindingTBL_INVENTAR_STANDORTE.LookupField = null;
            pRowBindingTBL_INVENTAR_STANDORTE.CellBindings.Add(cellBindingTBL_INVENTAR_STANDORTE);
            return oVCol;
        }

        /// <summary>
        /// Grouped-view inventory-number column, with the same settings as
        /// createColumn_Flat_Inventarnummer: the mSTDInventarnummer caption, a light background and
        /// a fixed position.
        /// </summary>
        protected Column createColumn_Grouped_Inventarnummer(ColumnDefinition oColDef, DataRowRowBinding pRowBindingTBL_INVENTAR)
        {
            Column oVCol = new Column();
            oVCol.AutoSizePolicy = ColumnAutoSizePolicy.ResizeToFit;
            oVCol.Caption = this.mSTDInventarnummer;
            oVCol.DataField = "Inventarnummer";
            oVCol.Name = "Inventarnummer";
            oVCol.CellStyle.AlphaBlend = 55;
            oVCol.CellStyle.BackColor = SystemColors.ControlLight;

            if (oColDef != null)
                oVCol.Width = oColDef.Width;
            else
                oVCol.Width = 120;

            oVCol.Movable = false;
            oVCol.Resizable = true;
            oVCol.HeaderStyle.HorzAlignment = StringAlignment.Near;

            DataRowCellBinding cellBinding = new DataRowCellBinding();
            cellBinding.Column = oVCol;
            cellBinding.Field = oVCol.DataField;
            cellBinding.LookupField = null;
            pRowBindingTBL_INVENTAR.CellBindings.Add(cellBinding);

            return oVCol;
        }

        /// <summary>
        /// Asset-number column for grouped views. It is fixed in place and has a light background,
        /// like the inventory-number column, so both read as key columns.
        /// </summary>
        protected Column createColumn_Grouped_Anlagennummer(ColumnDefinition oColDef, DataRowRowBinding pRowBindingTBL_INVENTAR)
        {
            Column oVCol = new Column();
            oVCol.AutoSizePolicy = ColumnAutoSizePolicy.ResizeToFit;
            oVCol.Caption = "Anlagennummer";
            oVCol.DataField = "Anlagennummer";
            oVCol.Name = "Anlagennummer";
            oVCol.CellStyle.AlphaBlend = 55;
            oVCol.CellStyle.BackColor = SystemColors.ControlLight;

            if (oColDef != null)
                oVCol.Width = oColDef.Width;
            else
                oVCol.Width = 120;

            oVCol.Movable = false;
            oVCol.Resizable = true;
            oVCol.HeaderStyle.HorzAlignment = StringAlignment.Near;

            DataRowCellBinding cellBinding = new DataRowCellBinding();
            cellBinding.Column = oVCol;
            cellBinding.Field = oVCol.DataField;
            cellBinding.LookupField = null;
            pRowBindingTBL_INVENTAR.CellBindings.Add(cellBinding);

            return oVCol;
        }


        /// <summary>
        /// Status column for grouped views; unlike the flat version it can be moved.
        /// </summary>
        protected Column createColumn_Grouped_StatusBezeichnung(ColumnDefinition oColDef, DataRowRowBinding pRowBindingTBL_INVENTAR)
        {
            Column oVCol = new Column();
            oVCol.AutoSizePolicy = ColumnAutoSizePolicy.ResizeToFit;
            oVCol.Caption = "Status";
            oVCol.DataField = "StatusBezeichnung";
            oVCol.Name = "StatusBezeichnung";
            oVCol.CellStyle.AlphaBlend = 55;

            if (oColDef != null)
                oVCol.Width = oColDef.Width;
            else
                oVCol.Width = 120;

            oVCol.Movable = true;
            oVCol.Resizable = true;
            oVCol.HeaderStyle.HorzAlignment = StringAlignment.Near;

            DataRowCellBinding cellBindingTAT_NR = new DataRowCellBinding();
            cellBindingTAT_NR.Column = oVCol;
            cellBindingTAT_NR.Field = oVCol.DataField;
            cellBindingTAT_NR.LookupField = null;
            pRowBindingTBL_INVENTAR.CellBindings.Add(cellBindingTAT_NR);

            return oVCol;
        }


        /// <summary>
        /// Description column for grouped views, with Manual sizing and a default width of 120.
        /// </summary>
        protected Column createColumn_Grouped_Bezeichnung(ColumnDefinition oColDef, DataRowRowBinding pRowBindingTBL_INVENTAR)
        {
            Column oVCol = new Column();
            oVCol.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            oVCol.Caption = "Bezeichnung";
            oVCol.DataField = "Bezeichnung";
            oVCol.Name = "Bezeichnung";
            oVCol.CellStyle.AlphaBlend = 55;

            if (oColDef != null)
                oVCol.Width = oColDef.Width;
            else
                oVCol.Width = 120;

            oVCol.Movable = true;
            oVCol.Resizable = true;
            oVCol.HeaderStyle.HorzAlignment = StringAlignment.Near;

            DataRowCellBinding cellBindingTAT_NR = new DataRowCellBinding();
            cellBindingTAT_NR.Column = oVCol;
            cellBindingTAT_NR.Field = oVCol.DataField;
            cellBindingTAT_NR.LookupField = null;
            pRowBindingTBL_INVENTAR.CellBindings.Add(cellBindingTAT_NR);

            return oVCol;

        }

        /// <summary>
        /// Product-group name column for grouped views, with the same settings as the flat variant.
        /// </summary>
        protected Column createColumn_Grouped_WarengruppenBezeichnung(ColumnDefinition oColDef, DataRowRowBinding pRowBindingTBL_INVENTAR)
        {
            Column oVCol = new Column();
            oVCol.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            oVCol.Caption = "Warengruppe";
            oVCol.DataField = "WarengruppenBezeichnung";
            oVCol.Name = "WarengruppenBezeichnung";
            oVCol.CellStyle.AlphaBlend = 55;

            if (oColDef != null)
                oVCol.Width = oColDef.Width;
            else
                oVCol.Width = 120;

            oVCol.Movable = true;
            oVCol.Resizable = true;
            oVCol.HeaderStyle.HorzAlignment = StringAlignment.Near;

            DataRowCellBinding cellBindingTBL_INVENTAR = new DataRowCellBinding();
            cellBindingTBL_INVENTAR.Column = oVCol;
            cellBindingTBL_INVENTAR.Field = oVCol.DataField;
            cellBindingTBL_INVENTAR.LookupField = null;
            pRowBindingTBL_INVENTAR.CellBindings.Add(cellBindingTBL_INVENTAR);
            return oVCol;
        }

        /// <summary>
        /// Shows the raw department ID, with the field name itself as the caption. Its default
        /// width is 100, matching the department name columns.
        /// </summary>
        protected Column createColumn_Grouped_AbteilungsID(ColumnDefinition oColDef, DataRowRowBinding pRowBindingTBL_INVENTAR)
        {
            Column oVCol = new Column();
            oVCol.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            oVCol.Caption = "AbteilungsID";
            oVCol.DataField = "AbteilungsID";
            oVCol.Name = "AbteilungsID";
            oVCol.CellStyle.AlphaBlend = 55;

            if (oColDef != null)
                oVCol.Width = oColDef.Width;
            else
                oVCol.Width = 100;

            oVCol.Movable = true;
            oVCol.Resizable = true;
            oVCol.HeaderStyle.HorzAlignment = StringAlignment.Near;

            DataRowCellBinding cellBindingTAT_ID = new DataRowCellBinding();
            cellBindingTAT_ID.Column = oVCol;
            cellBindingTAT_ID.Field = oVCol.DataField;
            cellBindingTAT_ID.LookupField = null;
            pRowBindingTBL_INVENTAR.CellBindings.Add(cellBindingTAT_ID);

            return oVCol;
        }

      
    }
}
