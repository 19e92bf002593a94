/*
 * Sets up a Controls.MiroVex tree to show Planstellen data from a DataSet in one of two layouts,
 * chosen by setColumns. Both layouts clear the control's row bindings and columns. They then build
 * the same eight columns, each paired with a DataRowCellBinding that copies the column's
 * DataField, and make the Planstellennummer column the main column. The grouped layout binds
 * Planstellen rows and their function rows through the relation TBL_PLANSTELLENTBL_FUNKTIONEN, so
 * function rows appear as children. The flat layout binds all eight fields on Planstellen rows
 * alone. Tables and the relation are referred to only by name, so the data given to the control
 * must use these names.
 */
namespace EvriRo.Forms.Planstellen
{
    /// <summary>
    /// Holds only static methods and keeps no state. Each call rebuilds the control's columns and
    /// bindings from scratch, so calling with the other layout replaces the previous one.
    /// </summary>
    class VirtualTreeBuilder
    {
        /// <summary>
        /// Alle bekannten Spalten werden zunächst entfernend, anschließend
        /// alle bekannten Spalten der Personaldetails zum Treeview hinzugefügt
        /// </summary>
       public static void setColumnsGruppiert(ref Controls.MiroVex pVirtTree)
        {
            //Clear
            pVirtTree.RowBindings.Clear();
            // The grouped layout uses four row bindings: a view binding and a row binding for each
            // of the two tables. The pair with the "Fun" suffix handles the function rows.
            Infralution.Controls.VirtualTree.DataViewRowBinding viewBinding = new Infralution.Controls.VirtualTree.DataViewRowBinding();
            Infralution.Controls.VirtualTree.DataRowRowBinding rowBinding = new Infralution.Controls.VirtualTree.DataRowRowBinding();
            Infralution.Controls.VirtualTree.DataViewRowBinding viewBindingFun = new Infralution.Controls.VirtualTree.DataViewRowBinding();
            Infralution.Controls.VirtualTree.DataRowRowBinding rowBindingFun = new Infralution.Controls.VirtualTree.DataRowRowBinding();


            //Clear
            rowBinding.CellBindings.Clear();
            // These clears only empty the freshly created binding lists; the control's old row
            // bindings were already removed above.
            rowBindingFun.CellBindings.Clear();
            //Clear
            pVirtTree.Columns.Clear();

            // The Name values label the bindings, and the Table values choose which DataSet table
            // each binding handles. The function view binding names TBL_INVENTAR_FUNKTIONEN, while
            // the function row binding names TBL_FUNKTIONEN.
            viewBinding.Name = "viewBindingTBL_PLANSTELLEN";
            viewBinding.Table = "TBL_PLANSTELLEN";
            viewBindingFun.Name = "viewBindingTBL_FUNKTIONEN";
            viewBindingFun.Table = "TBL_INVENTAR_FUNKTIONEN";
            rowBinding.Name = "rowBindingTBL_PLANSTELLEN";
            rowBinding.Table = "TBL_PLANSTELLEN";
            rowBindingFun.Name = "rowBindingTBL_FUNKTIONEN";
            rowBindingFun.Table = "TBL_FUNKTIONEN";


            // Every column below follows one pattern. Create the column, set its caption,
            // DataField, Name, style and sizing, then add a DataRowCellBinding whose Field copies
            // the DataField. A DataField must therefore be set before the binder reads it.
            Infralution.Controls.VirtualTree.Column column_PlanstellenNr = new Infralution.Controls.VirtualTree.Column();

            // Planstellennummer auto-sizes to fit. It is the only column with Movable set to
            // false, which keeps it in front as the column later made MainColumn.
            column_PlanstellenNr.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.AutoSizeToFit;
            column_PlanstellenNr.Caption = "Stellenplannummer";
            column_PlanstellenNr.DataField = "Planstellennummer";

            column_PlanstellenNr.Name = "Planstellennummer";
            column_PlanstellenNr.CellStyle.AlphaBlend = 55;
            column_PlanstellenNr.Width = 130;
            column_PlanstellenNr.Movable = false;
            column_PlanstellenNr.Resizable = true;
            column_PlanstellenNr.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;


            // The binder variable is set to a fresh DataRowCellBinding before each column.
            // Changing the object already added would rebind the earlier column, because the
            // collection holds that same object.
            Infralution.Controls.VirtualTree.DataRowCellBinding binder = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            binder.Column = column_PlanstellenNr;
            binder.Field = column_PlanstellenNr.DataField;
            binder.LookupField = null;
            // The first four fields go on rowBinding, so they are filled only on rows from
            // TBL_PLANSTELLEN.
            rowBinding.CellBindings.Add(binder);


            Infralution.Controls.VirtualTree.Column column_Bezeichung = new Infralution.Controls.VirtualTree.Column();
            // Bezeichnung keeps its set width of 130 and does not auto-size; the user can still
            // resize it.
            column_Bezeichung.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.None;
            column_Bezeichung.Caption = "Stellenbezeichnung";
            column_Bezeichung.DataField = "Bezeichnung";
            column_Bezeichung.Name = "Bezeichnung";
            column_Bezeichung.CellStyle.AlphaBlend = 55;
            column_Bezeichung.Width = 130;
            column_Bezeichung.Movable = true;
            column_Bezeichung.Resizable = true;
            column_Bezeichung.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;

            binder = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            binder.Column = column_Bezeichung;
            binder.Field = column_Bezeichung.DataField;
            binder.LookupField = null;
            rowBinding.CellBindings.Add(binder);


            Infralution.Controls.VirtualTree.Column column_Org = new Infralution.Controls.VirtualTree.Column();
            column_Org.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.None;
            column_Org.Caption = "Abteilung";
            column_Org.DataField = "Abteilung";
            column_Org.Name = "Abteilung";
            column_Org.CellStyle.AlphaBlend = 55;
            column_Org.Width = 110;
            column_Org.Movable = true;
            column_Org.Resizable = true;
            column_Org.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;

            binder = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            binder.Column = column_Org;
            binder.Field = column_Org.DataField;
            binder.LookupField = null;
            rowBinding.CellBindings.Add(binder);

            Infralution.Controls.VirtualTree.Column column_Anfang = new Infralution.Controls.VirtualTree.Column();
            column_Anfang.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.None;
            column_Anfang.Caption = "Zu besetzten ab";
            column_Anfang.DataField = "besetzenAb";
            column_Anfang.Name = "besetzenAb";
            column_Anfang.CellStyle.AlphaBlend = 55;
            column_Anfang.Width = 120;
            column_Anfang.Movable = true;
            column_Anfang.Resizable = true;
            column_Anfang.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;

            binder = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            binder.Column = column_Anfang;
            binder.Field = column_Anfang.DataField;
            binder.LookupField = null;
            rowBinding.CellBindings.Add(binder);

            // Angaben zu den Funktionen

            Infralution.Controls.VirtualTree.Column column_fi = new Infralution.Controls.VirtualTree.Column();
            // The four function columns are bound to rowBindingFun, so in this layout they get
            // values only on the child rows from TBL_FUNKTIONEN.
            column_fi.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.AutoSizeToFit;
            column_fi.Caption = "Funktionsbezeichnung";
            column_fi.DataField = "Bezeichnung_m";
            column_fi.Name = "Bezeichnung_m";
            // Only the function columns set Sortable; the Planstellen columns keep the library
            // default.
            column_fi.Sortable = true;
            column_fi.Resizable = true;
            column_fi.CellStyle.AlphaBlend = 55;
            column_fi.Width = 140;
            column_fi.Movable = true;
            column_fi.Resizable = true;
            column_fi.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;

            binder = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            binder.Column = column_fi;
            binder.Field = column_fi.DataField;
            binder.LookupField = null;
            rowBindingFun.CellBindings.Add(binder);

            // Name, ZugewiesenBis and Bemerkungen set no Width, so their size comes from the
            // default width and the AutoSizeToFit policy.
            Infralution.Controls.VirtualTree.Column column_Name = new Infralution.Controls.VirtualTree.Column();
            column_Name.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.AutoSizeToFit;
            column_Name.Caption = "Besetzt Von";
            column_Name.DataField = "Name";
            column_Name.Name = "Name";
            column_Name.Sortable = true;
            column_Name.Resizable = true;
            column_Name.CellStyle.AlphaBlend = 55;
            column_Name.Movable = true;
            column_Name.Resizable = true;
            column_Name.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;

            binder = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            binder.Column = column_Name;
            binder.Field = column_Name.DataField;
            binder.LookupField = null;
            rowBindingFun.CellBindings.Add(binder);

            Infralution.Controls.VirtualTree.Column column_Zugewiesen = new Infralution.Controls.VirtualTree.Column();
            column_Zugewiesen.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.AutoSizeToFit;
            column_Zugewiesen.Caption = "Zugewiesen Bis";
            column_Zugewiesen.DataField = "ZugewiesenBis";
            column_Zugewiesen.Name = "ZugewiesenBis";
            column_Zugewiesen.Sortable = true;
            column_Zugewiesen.Resizable = true;
            column_Zugewiesen.CellStyle.AlphaBlend = 55;
            column_Zugewiesen.Movable = true;
            column_Zugewiesen.Resizable = true;
            column_Zugewiesen.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;

            binder = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            binder.Column = column_Zugewiesen;
            binder.Field = column_Zugewiesen.DataField;
            binder.LookupField = null;
            rowBindingFun.CellBindings.Add(binder);

            Infralution.Controls.VirtualTree.Column column_B = new Infralution.Controls.VirtualTree.Column();
            column_B.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.AutoSizeToFit;
            column_B.Caption = "Bemerkungen";
            column_B.DataField = "Bemerkungen";
            column_B.Name = "Bemerkungen";
            column_B.Sortable = true;
            column_B.Resizable = true;
            column_B.CellStyle.AlphaBlend = 55;
            column_B.Movable = true;
            column_B.Resizable = true;
            column_B.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;

            binder = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            binder.Column = column_B;
            binder.Field = column_B.DataField;
            binder.LookupField = null;
            rowBindingFun.CellBindings.Add(binder);

            // Display order follows the order of Columns.Add, not the order the columns were
            // built. ZugewiesenBis therefore comes before Funktionsbezeichnung and Besetzt Von.
            pVirtTree.Columns.Add(column_PlanstellenNr);
            pVirtTree.Columns.Add(column_Bezeichung);
            pVirtTree.Columns.Add(column_Org);
            pVirtTree.Columns.Add(column_Anfang);
            pVirtTree.Columns.Add(column_Zugewiesen);
            pVirtTree.Columns.Add(column_fi);
            pVirtTree.Columns.Add(column_Name);
            pVirtTree.Columns.Add(column_B);

            // Row-Binder
            rowBinding.ChildRelation = "TBL_PLANSTELLENTBL_FUNKTIONEN";
            // Both bindings name the same DataRelation. Planstellen rows expand into their related
            // function rows through ChildRelation, and function rows reach their parent through
            // ParentRelation.
            rowBindingFun.ParentRelation = "TBL_PLANSTELLENTBL_FUNKTIONEN";

            // Each table gets a view binding for list-level items and a row binding for single
            // DataRows. All four must be registered so that both tables show at both levels.
            pVirtTree.RowBindings.Add(viewBinding);
            pVirtTree.RowBindings.Add(rowBinding);
            pVirtTree.RowBindings.Add(viewBindingFun);
            pVirtTree.RowBindings.Add(rowBindingFun);

            // The main column shows the tree's expand and indent display. Since eight columns were
            // just added, it becomes the Planstellennummer column.
            if (pVirtTree.Columns.Count > 0)
            {
                pVirtTree.MainColumn = column_PlanstellenNr;
            }
            else
            {
                pVirtTree.MainColumn = null;
            }
        }

        /// <summary>
        /// Flat layout: the same eight columns in the same display order, but every cell binding
        /// goes on one Planstellen row binding with no child relation. Rows are therefore not
        /// nested. The only column setting that differs is Abteilung, which auto-sizes to fit here
        /// but uses AutoSizePolicy None in the grouped layout.
        /// </summary>
        public static void setColumnsFlat(ref Controls.MiroVex pVirtTree)
        {
            //Clear
            pVirtTree.RowBindings.Clear();
            // Only one view binding and one row binding are built, both for TBL_PLANSTELLEN.
            Infralution.Controls.VirtualTree.DataViewRowBinding viewBinding = new Infralution.Controls.VirtualTree.DataViewRowBinding();
            Infralution.Controls.VirtualTree.DataRowRowBinding rowBinding = new Infralution.Controls.VirtualTree.DataRowRowBinding();

            //Clear
            rowBinding.CellBindings.Clear();
            //Clear
            pVirtTree.Columns.Clear();

            viewBinding.Name = "viewBindingTBL_PLANSTELLEN";
            viewBinding.Table = "TBL_PLANSTELLEN";
            rowBinding.Name = "rowBindingTBL_PLANSTELLEN";
            rowBinding.Table = "TBL_PLANSTELLEN";

            // The column setup from here on matches the grouped layout line for line, apart from
            // the Abteilung AutoSizePolicy.
            Infralution.Controls.VirtualTree.Column column_PlanstellenNr = new Infralution.Controls.VirtualTree.Column();

            column_PlanstellenNr.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.AutoSizeToFit;
            column_PlanstellenNr.Caption = "Stellenplannummer";
            column_PlanstellenNr.DataField = "Planstellennummer";

            column_PlanstellenNr.Name = "Planstellennummer";
            column_PlanstellenNr.CellStyle.AlphaBlend = 55;
            column_PlanstellenNr.Width = 130;
            column_PlanstellenNr.Movable = false;
            column_PlanstellenNr.Resizable = true;
            column_PlanstellenNr.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;


            Infralution.Controls.VirtualTree.DataRowCellBinding binder = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            binder.Column = column_PlanstellenNr;
            binder.Field = column_PlanstellenNr.DataField;
            binder.LookupField = null;
            rowBinding.CellBindings.Add(binder);


            Infralution.Controls.VirtualTree.Column column_Bezeichung = new Infralution.Controls.VirtualTree.Column();
            column_Bezeichung.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.None;
            column_Bezeichung.Caption = "Stellenbezeichnung";
            column_Bezeichung.DataField = "Bezeichnung";
            column_Bezeichung.Name = "Bezeichnung";
            column_Bezeichung.CellStyle.AlphaBlend = 55;
            column_Bezeichung.Width = 130;
            column_Bezeichung.Movable = true;
            column_Bezeichung.Resizable = true;
            column_Bezeichung.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;

            binder = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            binder.Column = column_Bezeichung;
            binder.Field = column_Bezeichung.DataField;
            binder.LookupField = null;
            rowBinding.CellBindings.Add(binder);


            Infralution.Controls.VirtualTree.Column column_Org = new Infralution.Controls.VirtualTree.Column();
            // AutoSizeToFit lets Abteilung grow or shrink with its content, unlike in the grouped
            // layout.
            column_Org.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.AutoSizeToFit;
            column_Org.Caption = "Abteilung";
            column_Org.DataField = "Abteilung";
            column_Org.Name = "Abteilung";
            column_Org.CellStyle.AlphaBlend = 55;
            column_Org.Width = 110;
            column_Org.Movable = true;
            column_Org.Resizable = true;
            column_Org.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;

            binder = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            binder.Column = column_Org;
            binder.Field = column_Org.DataField;
            binder.LookupField = null;
            rowBinding.CellBindings.Add(binder);

            Infralution.Controls.VirtualTree.Column column_Anfang = new Infralution.Controls.VirtualTree.Column();
            column_Anfang.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.None;
            column_Anfang.Caption = "Zu besetzten ab";
            column_Anfang.DataField = "besetzenAb";
            column_Anfang.Name = "besetzenAb";
            column_Anfang.CellStyle.AlphaBlend = 55;
            column_Anfang.Width = 120;
            column_Anfang.Movable = true;
            column_Anfang.Resizable = true;
            column_Anfang.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;

            binder = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            binder.Column = column_Anfang;
            binder.Field = column_Anfang.DataField;
            binder.LookupField = null;
            rowBinding.CellBindings.Add(binder);

            // Angaben zu den Funktionen

            Infralution.Controls.VirtualTree.Column column_fi = new Infralution.Controls.VirtualTree.Column();
            // Bezeichnung_m, Name, ZugewiesenBis and Bemerkungen are bound to the Planstellen row
            // binding. Their values are read from fields of those names on the Planstellen rows
            // themselves, not from child rows.
            column_fi.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.AutoSizeToFit;
            column_fi.Caption = "Funktionsbezeichnung";
            column_fi.DataField = "Bezeichnung_m";
            column_fi.Name = "Bezeichnung_m";
            column_fi.Sortable = true;
            column_fi.Resizable = true;
            column_fi.CellStyle.AlphaBlend = 55;
            column_fi.Width = 140;
            column_fi.Movable = true;
            column_fi.Resizable = true;
            column_fi.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;

            binder = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            binder.Column = column_fi;
            binder.Field = column_fi.DataField;
            binder.LookupField = null;
            // This binder goes on rowBinding, the single binding in this layout, where the grouped
            // layout uses rowBindingFun.
            rowBinding.CellBindings.Add(binder);

            Infralution.Controls.VirtualTree.Column column_Name = new Infralution.Controls.VirtualTree.Column();
            column_Name.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.AutoSizeToFit;
            column_Name.Caption = "Besetzt Von";
            column_Name.DataField = "Name";
            column_Name.Name = "Name";
            column_Name.Sortable = true;
            column_Name.Resizable = true;
            column_Name.CellStyle.AlphaBlend = 55;
            column_Name.Movable = true;
            column_Name.Resizable = true;
            column_Name.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;

            binder = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            binder.Column = column_Name;
            binder.Field = column_Name.DataField;
            binder.LookupField = null;
            rowBinding.CellBindings.Add(binder);

            Infralution.Controls.VirtualTree.Column column_Zugewiesen = new Infralution.Controls.VirtualTree.Column();
            column_Zugewiesen.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.AutoSizeToFit;
            column_Zugewiesen.Caption = "Zugewiesen Bis";
            column_Zugewiesen.DataField = "ZugewiesenBis";
            column_Zugewiesen.Name = "ZugewiesenBis";
            column_Zugewiesen.Sortable = true;
            column_Zugewiesen.Resizable = true;
            column_Zugewiesen.CellStyle.AlphaBlend = 55;
            column_Zugewiesen.Movable = true;
            column_Zugewiesen.Resizable = true;
            column_Zugewiesen.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;

            binder = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            binder.Column = column_Zugewiesen;
            binder.Field = column_Zugewiesen.DataField;
            binder.LookupField = null;
            rowBinding.CellBindings.Add(binder);

            Infralution.Controls.VirtualTree.Column column_B = new Infralution.Controls.VirtualTree.Column();
            column_B.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.AutoSizeToFit;
            column_B.Caption = "Bemerkungen";
            column_B.DataField = "Bemerkungen";
            column_B.Name = "Bemerkungen";
            column_B.Sortable = true;
            column_B.Resizable = true;
            column_B.CellStyle.AlphaBlend = 55;
            column_B.Movable = true;
            column_B.Resizable = true;
            column_B.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;

            binder = new Infralution.Controls.VirtualTree.DataRowCellBinding();
            binder.Column = column_B;
            binder.Field = column_B.DataField;
            binder.LookupField = null;
            rowBinding.CellBindings.Add(binder);

            // Same order as the grouped layout, so switching layouts keeps the on-screen column
            // sequence.
            pVirtTree.Columns.Add(column_PlanstellenNr);
            pVirtTree.Columns.Add(column_Bezeichung);
            pVirtTree.Columns.Add(column_Org);
            pVirtTree.Columns.Add(column_Anfang);
            pVirtTree.Columns.Add(column_Zugewiesen);
            pVirtTree.Columns.Add(column_fi);
            pVirtTree.Columns.Add(column_Name);
            pVirtTree.Columns.Add(column_B);

            // No ChildRelation is set on rowBinding, so this binding supplies no child rows.
            pVirtTree.RowBindings.Add(viewBinding);
            pVirtTree.RowBindings.Add(rowBinding);

            if (pVirtTree.Columns.Count > 0)
            {
                pVirtTree.MainColumn = column_PlanstellenNr;
            }
            else
            {
                pVirtTree.MainColumn = null;
            }
        }


        /// <summary>
        /// Die vorhandenen Spalten werden entsprechend des übergebenen Parameters gesetzt
        /// </summary>
        /// <param name="pVirtTree">Das Control, welches konfiguriert werden soll</param>
        /// <param name="gruppiert">Parameter, welcher bestimmt, wie das Control konfiguriert werden soll</param>
        public static void setColumns(ref Controls.MiroVex pVirtTree, bool gruppiert)
        {
            // true selects the grouped parent-and-child layout and false the flat one. Either way
            // the control's previous columns and row bindings are cleared first.
            if (gruppiert)
            {
                setColumnsGruppiert(ref pVirtTree);
            }
            else
            {
                setColumnsFlat(ref pVirtTree);
            }
        }
    }
}
