/*
 * Shows the fire inspections (Brandschau) and fire-protection statements (Stellungnahme) of one
 * object as a two-level tree. Parent rows live in TBL_BRANDSCHAU, and their notes in
 * TBL_BRANDSCHAU_NOTIZEN appear as children through a named relation. The constructor and
 * aktualisiere build the bindings, fill a fresh DataSet1 from the database and bind a DataView of
 * the parent table to the tree. A row's FK text, starting with "B" or "S", decides its type, its
 * context menu and which database calls the handlers use. Editing handlers write to the database,
 * then patch and re-sort the in-memory rows newest first; child forms that report changes trigger
 * a full reload through aktualisiere.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Infralution.Controls.VirtualTree;

namespace ZenraVo.Forms.Objekt.Controls
{
    public partial class ObjektBrandschau : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Object whose entries are shown; set once in the constructor, its ID is passed to every
        /// database query and insert in this control.
        /// </summary>
        private ZenraVo.BLL.Objekt objekt = null;
        /// <summary>
        /// Local copy of the entries and notes; getRealData fills it, and aktualisiere replaces it
        /// with a new DataSet1, dropping any rows patched in memory.
        /// </summary>
        private DataSet1 dsSource = null;
        /// <summary>
        /// View over TBL_BRANDSCHAU used as the tree's data source; note rows are not in this view
        /// but are reached as children through the relation named in setColumns.
        /// </summary>
        private DataView viewSource = null;

        /// <summary>
        /// Order matters: setColumns must register the row bindings before DataSource is assigned,
        /// and getRealData must have filled the tables so the first bind already sees all rows.
        /// </summary>
        public ObjektBrandschau(ZenraVo.BLL.Objekt pObjekt)
        {
            InitializeComponent();
            objekt = pObjekt;
            this.setColumns(ref this.virtualTree1);

            this.dsSource = new DataSet1();
            this.getRealData(this.objekt);

            this.viewSource = new DataView(this.dsSource.TBL_BRANDSCHAU);
            this.virtualTree1.DataSource = this.viewSource;

            // Applies the application's shared field formatting to this control and its children
            // once everything is built.
            GlobalData.Feldformat.Format(this);
        }

        /// <summary>
        /// Raised only by tsbtnClose_Click, and only when a handler is attached.
        /// </summary>
        public event ObjektDetailsClosedEventHandler ObjektDetailsClosed;
        public delegate void ObjektDetailsClosedEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Opens the definition form for this object; subscribing aktualisiere to
        /// On_NeueStellungname makes the tree reload from the database when that form reports a new
        /// statement.
        /// </summary>
        private void tsbtnBrandschauDefinieren_Click(object sender, EventArgs e)
        {
            ZenraVo.Forms.Brandschau.BrandschauDefinition oBrandschauDefinition = new ZenraVo.Forms.Brandschau.BrandschauDefinition(this.objekt);
            oBrandschauDefinition.On_NeueStellungname += new ZenraVo.Forms.Brandschau.BrandschauDefinition.neueStellungname(aktualisiere);
            GlobalData.createContent_Custom(oBrandschauDefinition, true);
        }

        /// <summary>
        /// Rebuilds the tree's columns and its four row bindings from scratch, so calling it again,
        /// as aktualisiere does, does not duplicate them. Parent rows bind ID, number, Anlass,
        /// Datum, Benutzer, Notiz, FK and Typ; note rows reuse the Datum, Benutzer and Notiz cell
        /// bindings, so both levels line up in the same columns.
        /// </summary>
        private void setColumns(ref ZenraVo.CTR.ElnoNoBrandschauTree pVirtTree)
        {
            // Both collections are cleared first because the tree keeps them between calls.
            pVirtTree.RowBindings.Clear();
            pVirtTree.Columns.Clear();

            // The DataView bindings let the tree read the view at the top level; the DataRow
            // bindings then describe how each row of a given table is shown and where its children
            // come from.
            DataViewRowBinding binding = new DataViewRowBinding();
            binding.Name = "viewBindingTBL_BRANDSCHAU";
            binding.Table = "TBL_BRANDSCHAU";

            DataViewRowBinding bindingNotizen = new DataViewRowBinding();
            bindingNotizen.Name = "viewBindingTBL_BRANDSCHAU_NOTIZEN";
            bindingNotizen.Table = "TBL_BRANDSCHAU_NOTIZEN";

            DataRowRowBinding rowBinding = new DataRowRowBinding();
            rowBinding.Name = "rowBindingTBL_BRANDSCHAU";
            rowBinding.Table = "TBL_BRANDSCHAU";

            DataRowRowBinding rowBindingNotizen = new DataRowRowBinding();
            rowBindingNotizen.Name = "rowBindingTBL_BRANDSCHAU_NOTIZEN";
            rowBindingNotizen.Table = "TBL_BRANDSCHAU_NOTIZEN";

            // Spalte "ID"
            Column columnID = new Column();
            columnID.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            columnID.Caption = GlobalData.ResourceManager.GetString("Autogen247", GlobalData.CultureInfo);
            columnID.DataField = "ID";
            columnID.Name = "ID";
            columnID.CellStyle.AlphaBlend = 55;
            columnID.Width = 80;
            columnID.Movable = false;
            columnID.Sortable = false;
            columnID.Resizable = true;
            DataRowCellBinding rowBindingIDBrandschau = new DataRowCellBinding();
            rowBindingIDBrandschau.Column = columnID;
            rowBindingIDBrandschau.Field = columnID.DataField;
            rowBindingIDBrandschau.LookupField = null;
            rowBinding.CellBindings.Add(rowBindingIDBrandschau);

            // Spalte "Brandschaunummer"
            Column columnBsnr = new Column();
            columnBsnr.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            columnBsnr.Caption = GlobalData.ResourceManager.GetString("Autogen241", GlobalData.CultureInfo);
            columnBsnr.DataField = "Brandschaunummer";
            columnBsnr.Name = "Brandschaunummer";
            columnBsnr.CellStyle.AlphaBlend = 55;
            columnBsnr.Width = 80;
            columnBsnr.Movable = false;
            columnBsnr.Sortable = false;
            columnBsnr.Resizable = true;
            DataRowCellBinding rowBindingBsnr = new DataRowCellBinding();
            rowBindingBsnr.Column = columnBsnr;
            rowBindingBsnr.Field = columnBsnr.DataField;
            rowBindingBsnr.LookupField = null;
            rowBinding.CellBindings.Add(rowBindingBsnr);

            // Spalte "Anlass"
            Column columnAnlass = new Column();
            columnAnlass.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            columnAnlass.Caption = GlobalData.ResourceManager.GetString("Autogen242", GlobalData.CultureInfo);
            columnAnlass.DataField = "Anlass";
            columnAnlass.Name = "Anlass";
            columnAnlass.CellStyle.AlphaBlend = 55;
            columnAnlass.Width = 160;
            columnAnlass.Movable = false;
            columnAnlass.Sortable = false;
            columnAnlass.Resizable = true;
            DataRowCellBinding rowBindingAnlass = new DataRowCellBinding();
            rowBindingAnlass.Column = columnAnlass;
            rowBindingAnlass.Field = columnAnlass.DataField;
            rowBindingAnlass.LookupField = null;
            rowBinding.CellBindings.Add(rowBindingAnlass);

            // Spalte "Datum" (Mainspalte - korrespondiert mit TBL_BRANDSCHAU)
            Column columnDatum = new Column();
            columnDatum.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            columnDatum.Caption = GlobalData.ResourceManager.GetString("Autogen243", GlobalData.CultureInfo);
            columnDatum.DataField = "Datum";
            columnDatum.Name = "Datum";
            columnDatum.Sortable = true;
            columnDatum.Width = 120;
            columnDatum.Resizable = true;
            columnDatum.CellStyle.AlphaBlend = 55;
            DataRowCellBinding rowBindingDatum = new DataRowCellBinding();
            rowBindingDatum.Column = columnDatum;
            rowBindingDatum.Field = columnDatum.DataField;
            rowBindingDatum.LookupField = null;
            rowBinding.CellBindings.Add(rowBindingDatum);
            // The same cell binding is added to the note binding, so a note's date appears in the
            // same column as its parent's date.
            rowBindingNotizen.CellBindings.Add(rowBindingDatum);

            // Spalte Benutzer
            Column columnBenutzer = new Column();
            columnBenutzer.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            columnBenutzer.Caption = GlobalData.ResourceManager.GetString("Autogen244", GlobalData.CultureInfo);
            columnBenutzer.DataField = "Benutzer";
            columnBenutzer.Name = "Benutzer";
            columnBenutzer.CellStyle.AlphaBlend = 55;
            columnBenutzer.Movable = true;
            columnBenutzer.Sortable = false;
            columnBenutzer.Resizable = true;
            DataRowCellBinding rowBindingBenutzer = new DataRowCellBinding();
            rowBindingBenutzer.Column = columnBenutzer;
            rowBindingBenutzer.Field = columnBenutzer.DataField;
            rowBindingBenutzer.LookupField = null;
            rowBinding.CellBindings.Add(rowBindingBenutzer);
            // For parent rows this column holds the DurchgefuehrtVon value (see newRowBrandschau);
            // for notes it holds the author.
            rowBindingNotizen.CellBindings.Add(rowBindingBenutzer);

            // Spalte "Notiz"
            Column columnNotiz = new Column();
            columnNotiz.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            columnNotiz.Caption = GlobalData.ResourceManager.GetString("Autogen245", GlobalData.CultureInfo);
            columnNotiz.DataField = "Notiz";
            columnNotiz.Name = "Notiz";
            columnNotiz.CellStyle.AlphaBlend = 55;
            columnNotiz.Width = 500;
            columnNotiz.Movable = true;
            columnNotiz.Sortable = false;
            columnNotiz.Resizable = true;
            DataRowCellBinding rowBindingNotiz = new DataRowCellBinding();
            rowBindingNotiz.Column = columnNotiz;
            rowBindingNotiz.Field = columnNotiz.DataField;
            rowBindingNotiz.LookupField = null;
            rowBinding.CellBindings.Add(rowBindingNotiz);
            // For parent rows Notiz carries the status text built in newRowBrandschau, such as
            // "offen"; for notes it holds the note text itself.
            rowBindingNotizen.CellBindings.Add(rowBindingNotiz);

            // Spalte "FK" (Fremdschl., üb. Brandschaunr. In TBL_NOTIZEN gibt's einen FK-Constraint)
            Column columnFK = new Column();
            columnFK.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            columnFK.Caption = GlobalData.ResourceManager.GetString("Autogen246", GlobalData.CultureInfo);
            columnFK.DataField = "FK";
            columnFK.Name = "FK";
            columnFK.CellStyle.AlphaBlend = 55;
            columnFK.Width = 500;
            columnFK.Movable = true;
            columnFK.Sortable = false;
            columnFK.Resizable = true;
            DataRowCellBinding rowBindingFK = new DataRowCellBinding();
            rowBindingFK.Column = columnFK;
            rowBindingFK.Field = columnFK.DataField;
            rowBindingFK.LookupField = null;
            rowBinding.CellBindings.Add(rowBindingFK);

            // Spalte Typ
            Column columntyp = new Column();
            columntyp.AutoSizePolicy = ColumnAutoSizePolicy.AutoIncrease;
            columntyp.Caption = "Typ";
            columntyp.DataField = "Typ";
            columntyp.Name = "Typ";
            columntyp.CellStyle.AlphaBlend = 55;
            columntyp.Width = 160;
            columntyp.Movable = false;
            columntyp.Sortable = false;
            columntyp.Resizable = true;
            DataRowCellBinding rowBindingTyp = new DataRowCellBinding();
            rowBindingTyp.Column = columntyp;
            rowBindingTyp.Field = columntyp.DataField;
            rowBindingTyp.LookupField = null;
            rowBinding.CellBindings.Add(rowBindingTyp);

            // Only these six columns are added, in this display order; ID and FK have cell
            // bindings but are not in the tree's column list.
            pVirtTree.Columns.Add(columnBsnr);
            pVirtTree.Columns.Add(columnDatum);
            pVirtTree.Columns.Add(columntyp);
            pVirtTree.Columns.Add(columnAnlass);
            pVirtTree.Columns.Add(columnNotiz);
            pVirtTree.Columns.Add(columnBenutzer);

            // Both bindings must name the same relation of DataSet1: it is the parent's child
            // relation and the note's parent relation, which is how notes appear under their
            // entry.
            rowBinding.ChildRelation = "TBL_BRANDSCHAU_TBL_BRANDSCHAU_NOTIZEN";
            rowBindingNotizen.ParentRelation = "TBL_BRANDSCHAU_TBL_BRANDSCHAU_NOTIZEN";

            pVirtTree.RowBindings.Add(binding);
            pVirtTree.RowBindings.Add(rowBinding);
            pVirtTree.RowBindings.Add(bindingNotizen);
            pVirtTree.RowBindings.Add(rowBindingNotizen);

            // Six columns were added just above, so Datum becomes the main column.
            if (pVirtTree.Columns.Count > 0)
            {
                pVirtTree.MainColumn = columnDatum;
            }
            else
            {
                pVirtTree.MainColumn = null;
            }
        }

        /// <summary>
        /// Brandschaudatumstabelle aus der DB holen.
        /// </summary>
        private void getRealData(ZenraVo.BLL.Objekt pObjekt)
        {
            // Layout stays suspended while both tables are refilled, and is resumed at the end.
            this.virtualTree1.SuspendLayout();
            // Clears the parent table, so calling getRealData on a filled dataset reloads it
            // instead of appending.
            this.dsSource.TBL_BRANDSCHAU.Rows.Clear();
            // Typ is not part of TBL_BRANDSCHAU's own columns, so it is added at run time; the
            // Contains check keeps a second call from adding it twice.
            if (!this.dsSource.TBL_BRANDSCHAU.Columns.Contains("Typ")) this.dsSource.TBL_BRANDSCHAU.Columns.Add("Typ");
            // One query returns both inspections and statements for the object, told apart only by
            // the first letter of FK.
            DataTable tempBrandschauNrs = GlobalData.DB.getBrandschauen_AND_Stellungnamen(pObjekt.ID);
            foreach (DataRow row in tempBrandschauNrs.Rows)
            {
                DateTime datum = Convert.ToDateTime(row["Datum"]);
                DateTime? abgeschlossenAm = null;
                int? brandschauDefID = null;
                string durchgefuehrtVon = null;
                // Nullable columns are mapped from DBNull to null here; newRowBrandschau maps them
                // back to DBNull when it writes the row.
                if (row["DurchgefuehrtAm"] != System.DBNull.Value) abgeschlossenAm=(Convert.ToDateTime(row["DurchgefuehrtAm"]));
                if (row["DurchgefuehrtVon"] != System.DBNull.Value) durchgefuehrtVon = row["DurchgefuehrtVon"].ToString();
                if (row["BrandschauDefinitionID"] != System.DBNull.Value) brandschauDefID = (Convert.ToInt32(row["BrandschauDefinitionID"]));                    

                int? ergebnis=null;
                // Ergebnis goes through ToString before conversion, so any numeric database type
                // is accepted.
                if (row["Ergebnis"] != System.DBNull.Value) ergebnis = Convert.ToInt32(row["Ergebnis"].ToString());
                string bsnr = null;
                if (row["Brandschaunummer"] != System.DBNull.Value) bsnr = row["Brandschaunummer"].ToString();

                string typ = "";
                // The Typ text comes from the FK prefix: "B12" gives "Brandschau", "S7" gives
                // "Brandschutztechnische Stellungnahme", and any other prefix leaves it empty.
                if (row["FK"].ToString().StartsWith("B")) typ = "Brandschau";
                if (row["FK"].ToString().StartsWith("S")) typ = "Brandschutztechnische Stellungnahme";

                // DurchgefuehrtVon is passed in the parameter that newRowBrandschau stores in the
                // Benutzer column.
                newRowBrandschau(Convert.ToInt32(row["ID"]), Convert.ToInt32(row["ObjektID"]), brandschauDefID, row["Anlass"].ToString(), datum, durchgefuehrtVon, abgeschlossenAm, ergebnis, bsnr, typ, row["FK"].ToString());
            }

            // PrimaryKey muss auf ID und FK gesetzt werden.
            this.dsSource.TBL_BRANDSCHAU_NOTIZEN.Rows.Clear();
            // The key is (FK, ID) in this order; tsmiNotizLoeschen builds its Find array in the
            // same order. The table is cleared just above because a primary key cannot be set
            // while duplicate values are present.
            this.dsSource.TBL_BRANDSCHAU_NOTIZEN.PrimaryKey = new DataColumn[] { this.dsSource.TBL_BRANDSCHAU_NOTIZEN.Columns["FK"],
                                                                                 this.dsSource.TBL_BRANDSCHAU_NOTIZEN.Columns["ID"] };
            // Notes for inspections and statements of the object arrive in one table; each carries
            // the parent's ID in BrandschauID and a type letter in Typ.
            DataTable tempBrandschauNotiz = GlobalData.DB.getBrandschau_AND_STELLUNGNAME_Notizen(pObjekt.ID);
            foreach (DataRow row in tempBrandschauNotiz.Rows)
            {
                // A note that cannot be added, for example because its (FK, ID) pair already
                // exists, is dropped silently by newRowNotiz.
                newRowNotiz(Convert.ToInt32(row["ID"]), Convert.ToInt32(row["BrandschauID"]), row["Typ"].ToString(),
                             Convert.ToDateTime(row["Datum"]), row["Notiz"].ToString(), row["Benutzer"].ToString(), row["FK"].ToString());
            }
            this.virtualTree1.ResumeLayout();
        }

        /// <summary>
        /// Neue Datenzeile für die Brandschaudatumstabelle im Dataset
        /// </summary>
        private void newRowBrandschau(int pID, int pObjektID, int? pBrandschauDefinitionID, string pAnlass, DateTime pDatum, string pDurchgefuehrtVon, DateTime? pDurchgefuehrtAm, int? pErgebnis, string pBrandschaunummer, string pTyp, string pFK)
        {
            // Builds one parent row without touching the database; callers pass either values read
            // in getRealData or the results of their own inserts.
            System.Data.DataRow dr = this.dsSource.TBL_BRANDSCHAU.NewRow();

            dr[this.dsSource.TBL_BRANDSCHAU.IDColumn] = pID;
            dr[this.dsSource.TBL_BRANDSCHAU.ObjektIDColumn] = pObjektID;
            // A null nullable is boxed to null, so the ?? operator stores DBNull instead.
            dr[this.dsSource.TBL_BRANDSCHAU.BrandschauDefinitionIDColumn] = (object)pBrandschauDefinitionID ?? DBNull.Value;
            dr[this.dsSource.TBL_BRANDSCHAU.AnlassColumn] = pAnlass;
            dr[this.dsSource.TBL_BRANDSCHAU.DatumColumn] = pDatum;
            // DurchgefuehrtVon lands in Benutzer, which is the column shown in the tree.
            dr[this.dsSource.TBL_BRANDSCHAU.BenutzerColumn] = pDurchgefuehrtVon;
            dr[this.dsSource.TBL_BRANDSCHAU.AbgeschlossenAmColumn] = (object)pDurchgefuehrtAm ?? DBNull.Value;
            dr[this.dsSource.TBL_BRANDSCHAU.BrandschaunummerColumn] = pBrandschaunummer;
            dr["Typ"] = pTyp;
            dr[this.dsSource.TBL_BRANDSCHAU.FKColumn] = pFK;
            
            // The status text shown in the Notiz column follows Ergebnis: 0 gives "offen"; 1 gives
            // "Abgeschlossen am: '<date> <time>' ohne Auflagen"; 2 gives the same prefix with "mit
            // unerfüllten Auflagen". A null Ergebnis makes Equals(0) false, matches neither 1 nor
            // 2, and leaves Notiz unset.
            if (pErgebnis.Equals(0)) dr[this.dsSource.TBL_BRANDSCHAU.NotizColumn] = "offen";
            else
            {
                // If no completion date was passed, Convert.ToDateTime of null yields
                // DateTime.MinValue, and that value is printed.
                System.DateTime datum = Convert.ToDateTime(pDurchgefuehrtAm);
                if (pErgebnis.Equals(1))
                {
                    dr[this.dsSource.TBL_BRANDSCHAU.NotizColumn] = "Abgeschlossen am: '" + datum.ToShortDateString() + " " + datum.ToShortTimeString() + "' ohne Auflagen";
                }
                else if (pErgebnis.Equals(2))
                {
                    dr[this.dsSource.TBL_BRANDSCHAU.NotizColumn] = "Abgeschlossen am: '" + datum.ToShortDateString() + " " + datum.ToShortTimeString() + "' " + "mit unerfüllten Auflagen";
                }
            }

            // Ergebnis is stored as DBNull when null; the context menu then sees an empty string
            // rather than "0" and treats the row as completed.
            dr[this.dsSource.TBL_BRANDSCHAU.ErgebnisColumn] = (object)pErgebnis ?? DBNull.Value;
            this.dsSource.TBL_BRANDSCHAU.Rows.Add(dr);
        }

        /// <summary>
        /// Neue Datenzeile für die Notiztabelle im Dataset
        /// </summary>
        private void newRowNotiz(int pID, int pBrandschauID, string pTyp, DateTime pDatum, string pNotiz, string pBenutzer, string pFK)
        {
            // Every exception from building or adding the row is swallowed, including key
            // violations, so the caller never learns that the note was left out.
            try
            {
                System.Data.DataRow dr = this.dsSource.TBL_BRANDSCHAU_NOTIZEN.NewRow();
                dr[this.dsSource.TBL_BRANDSCHAU_NOTIZEN.IDColumn] = pID;
                dr[this.dsSource.TBL_BRANDSCHAU_NOTIZEN.BrandschauIDColumn] = pBrandschauID;
                dr[this.dsSource.TBL_BRANDSCHAU_NOTIZEN.DatumColumn] = pDatum;
                dr[this.dsSource.TBL_BRANDSCHAU_NOTIZEN.NotizColumn] = pNotiz;
                dr[this.dsSource.TBL_BRANDSCHAU_NOTIZEN.BenutzerColumn] = pBenutzer;
                // The Typ letter is "N" for user notes and "H" for history entries that this
                // control writes on changes; only "N" notes get an editing menu.
                dr[this.dsSource.TBL_BRANDSCHAU_NOTIZEN.TypColumn] = pTyp;
                dr[this.dsSource.TBL_BRANDSCHAU_NOTIZEN.FKColumn] = pFK;
                this.dsSource.TBL_BRANDSCHAU_NOTIZEN.Rows.Add(dr);
            }
            catch { }
        }

        /// <summary>
        /// Picks the context menu from the selected row. Parent "B" rows with Anlass "Termin" get
        /// the appointment menu; other "B" rows get the open-inspection menu when Ergebnis is "0"
        /// and the history menu otherwise; "S" rows get the statement menu. Note rows get a menu
        /// only when their type is "N", and no selection gives no menu.
        /// </summary>
        private void virtualTree1_GetContextMenuStrip(object sender, GetContextMenuStripEventArgs e)
        {
            System.Data.DataRow actRow = (System.Data.DataRow)this.virtualTree1.SelectedItem;
            if (actRow == null) return;
            if (actRow.Table.TableName.Equals("TBL_BRANDSCHAU"))
            {
                if (actRow["FK"].ToString().StartsWith("B"))
                {
                    if (actRow["Anlass"].ToString().Equals("Termin"))
                    {
                        //nur termin
                        e.ContextMenuStrip = this.cmStripTermin;
                    }
                    else
                    {
                        // DBNull.ToString() is an empty string, so rows without an Ergebnis also
                        // fall through to the history menu.
                        if (actRow["Ergebnis"].ToString().Equals("0"))
                        {
                            // brandschau aber noch nicht durchgeführt                   
                            e.ContextMenuStrip = this.cmStripBrandschau;
                        }
                        else
                        {
                            // brandschau und durchgefüht
                            e.ContextMenuStrip = this.cmStripBrandschauHistorie;
                        }
                    }
                }
                else if (actRow["FK"].ToString().StartsWith("S"))
                {
                    e.ContextMenuStrip = this.cmStellungname;
                }
            }
            else if (actRow.Table.TableName.Equals("TBL_BRANDSCHAU_NOTIZEN"))
            {
                // DataColumnCollection looks up names case-insensitively, so "TYP" finds the Typ
                // column.
                if (actRow["TYP"].ToString().Equals("N"))
                    e.ContextMenuStrip = this.cmStripNotiz;
            }
        }

        /// <summary>
        /// Adds a user note to the selected entry. The note is first inserted in the database,
        /// whose returned ID is used for the local row, and then added under its parent with a
        /// matching "B" or "S" FK prefix. The statement branch calls insertStellungnameNotiz, which
        /// takes the entry ID as its first argument.
        /// </summary>
        private void tsmiNeueNotiz_Click(object sender, EventArgs e)
        {
            System.Data.DataRow actRow = (System.Data.DataRow)this.virtualTree1.SelectedItem;
            if (actRow["FK"].ToString().StartsWith("B"))
            {
                int pBrandschauID = Convert.ToInt32(actRow["ID"]);
                // The inspection number is read from the database rather than from the row, and is
                // passed along with the note insert.
                string pBrandschauBsnr = GlobalData.DB.getBrandschaunummerByID(pBrandschauID);
                frmNeueNotiz frmNeueNotiz = new frmNeueNotiz();
                if (frmNeueNotiz.ShowDialog() == DialogResult.OK)
                {
                    int afterID = GlobalData.DB.insertBrandschauNotiz(objekt.ID, pBrandschauBsnr,  pBrandschauID, frmNeueNotiz.Datum, 'N', frmNeueNotiz.Notiz, GlobalData.CurrentUser);
                    this.virtualTree1.SuspendLayout();
                    this.newRowNotiz(afterID, pBrandschauID, "N", frmNeueNotiz.Datum, frmNeueNotiz.Notiz, GlobalData.CurrentUser.ToString(), "B" + pBrandschauID.ToString());
                    // Re-sorting puts the new note among its siblings by date, newest first.
                    this.sortNotizen(pBrandschauID);
                    this.virtualTree1.ResumeLayout();
                }
            }
            else
            {
                int pStellungnameID = Convert.ToInt32(actRow["ID"]);
                frmNeueNotiz frmNeueNotiz = new frmNeueNotiz();
                if (frmNeueNotiz.ShowDialog() == DialogResult.OK)
                {
                    int afterID = GlobalData.DB.insertStellungnameNotiz(pStellungnameID, objekt.ID, frmNeueNotiz.Datum, 'N', frmNeueNotiz.Notiz, GlobalData.CurrentUser);
                    this.virtualTree1.SuspendLayout();
                    this.newRowNotiz(afterID, pStellungnameID, "N", frmNeueNotiz.Datum, frmNeueNotiz.Notiz, GlobalData.CurrentUser.ToString(), "S" + pStellungnameID.ToString());
                    this.sortNotizen(pStellungnameID);
                    this.virtualTree1.ResumeLayout();
                }
            }
            // Raised after either branch, whether or not the dialog was confirmed.
            OnBrandschauDetailChanged(this, new System.EventArgs());
        }

        /// <summary>
        /// Deletes the selected note after a confirmation dialog: first in the database, then in
        /// the local table.
        /// </summary>
        private void tsmiNotizLoeschen_Click(object sender, EventArgs e)
        {
            System.Data.DataRow actRow = (System.Data.DataRow)this.virtualTree1.SelectedItem;
            int pNotizID = Convert.ToInt32(actRow["ID"]);
            int pBrandschauID = Convert.ToInt32(actRow["BrandschauID"]);
            string pBrandschauBsnr = GlobalData.DB.getBrandschaunummerByID(pBrandschauID);
            // Remove(1) keeps only the first character of FK, so "B17" becomes "B" and "S4"
            // becomes "S"; this letter tells deleteBrandschauNotiz which kind of parent the note
            // has.
            string pTyp = actRow["FK"].ToString().Remove(1);

            if (MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen196", GlobalData.CultureInfo), GlobalData.ResourceManager.GetString("Autogen199", GlobalData.CultureInfo), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                GlobalData.DB.deleteBrandschauNotiz(objekt.ID, pBrandschauBsnr,  pNotizID, GlobalData.CurrentUser.ToString(), pTyp);
                // Find takes the key values in the (FK, ID) order set in getRealData; Delete marks
                // the row, and the view stops showing it.
                this.dsSource.TBL_BRANDSCHAU_NOTIZEN.Rows.Find(new object[] { actRow["FK"], pNotizID }).Delete();
                OnBrandschauDetailChanged(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Reorders the notes of one parent by date, newest first. The tree shows rows in table
        /// order, so those notes are removed and imported again in the new order, behind all other
        /// notes. For example, notes of parent 5 dated D1 &lt; D2 &lt; D3 come back as D3, D2, D1.
        /// </summary>
        private void sortNotizen(int pBrandschauID)
        {
            DataTable cpy = this.dsSource.TBL_BRANDSCHAU_NOTIZEN.Copy();    // source will be modified
            // The rows are selected from the copy so that they stay readable after their originals
            // are deleted below.
            DataRow[] rows = cpy.Select("BRANDSCHAUID = " + pBrandschauID, "DATUM DESC");
            // The loop runs from the last index down, so rows removed by Delete do not shift the
            // ones still to be visited.
            for (int i = this.dsSource.TBL_BRANDSCHAU_NOTIZEN.Rows.Count - 1; i >= 0; i--)
            {
                if (this.dsSource.TBL_BRANDSCHAU_NOTIZEN.Rows[i]["BrandschauID"].ToString().Equals(pBrandschauID.ToString()))
                {
                    this.dsSource.TBL_BRANDSCHAU_NOTIZEN.Rows[i].Delete();
                }
            }
            foreach (DataRow row in rows)
            {
                // ImportRow copies values and row state into the live table; rows that break its
                // constraints are not added.
                this.dsSource.TBL_BRANDSCHAU_NOTIZEN.ImportRow(row);
            }
        }

        /// <summary>
        /// Rebuilds TBL_BRANDSCHAU in date order, newest first, by clearing it and importing every
        /// row from a sorted copy; "1=1" is a filter that matches all rows.
        /// </summary>
        private void sortBrandschauen()
        {
            DataTable cpy = this.dsSource.TBL_BRANDSCHAU.Copy();    // source will be modified
            DataRow[] rows = cpy.Select("1=1", "DATUM DESC");
            this.dsSource.TBL_BRANDSCHAU.Rows.Clear();
            foreach (DataRow row in rows)
            {
                this.dsSource.TBL_BRANDSCHAU.ImportRow(row);
            }
        }

        /// <summary>
        /// Changes the Anlass of an inspection; statements get a message instead.
        /// </summary>
        private void tsmiBrandschauAnlassAendern_Click(object sender, EventArgs e)
        {
            System.Data.DataRow actRow = (System.Data.DataRow)this.virtualTree1.SelectedItem;
            if (actRow["FK"].ToString().StartsWith("B"))
            {
                int id = Convert.ToInt32(actRow["ID"]);
                frmAnlassAendern frmAnlassAendern = new frmAnlassAendern(actRow["Anlass"].ToString());
                if (frmAnlassAendern.ShowDialog() == DialogResult.OK)
                {
                    System.DateTime wechselDatum = System.DateTime.Now;
                    // The history text is built before actRow is updated, so it still holds the
                    // old Anlass, e.g. "Anlass wurde geändert von 'A' auf 'B'".
                    string notiz = "Anlass wurde geändert von '" + actRow["Anlass"].ToString() + "' auf '" + frmAnlassAendern.Anlass + "'";
                    GlobalData.DB.updateBrandschauAnlass(id, frmAnlassAendern.Anlass);
                    string pBrandschauNr = GlobalData.DB.getBrandschaunummerByID(id);
                    // The change is recorded as an 'H' history note, which gets no context menu
                    // and so cannot be edited from the tree.
                    int afterID = GlobalData.DB.insertBrandschauNotiz(objekt.ID, pBrandschauNr, id, wechselDatum, 'H', notiz, GlobalData.CurrentUser);

                    this.virtualTree1.SuspendLayout();
                    // Updates the visible row in place instead of reloading, so the tree keeps its
                    // current state.
                    actRow["Anlass"] = (frmAnlassAendern.Anlass);
                    this.newRowNotiz(afterID, id, "H", wechselDatum, notiz, GlobalData.CurrentUser.ToString(), "B" + id.ToString()); ;
                    this.sortNotizen(id);
                    this.virtualTree1.ResumeLayout();

                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen197", GlobalData.CultureInfo));
            }
        }

        private void tsmiAuflagenBearbeiten_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Creates a new inspection from the dialog. With freieBrandschau set, a new definition
        /// with the chosen interval is inserted first. Otherwise the object's existing definition
        /// is used, with its interval overwritten by the dialog value. Both paths then insert the
        /// inspection and an 'H' creation note and mirror both rows locally.
        /// </summary>
        private void tsbtnNeueBrandschau_Click(object sender, EventArgs e)
        {
            frmNeueBrandschau oFrmBrandschau = new frmNeueBrandschau(objekt);
            if (oFrmBrandschau.ShowDialog() == DialogResult.OK)
            {
                ZenraVo.BLL.BrandschauDefinitionDB definitionsdb = new ZenraVo.BLL.BrandschauDefinitionDB(GlobalData.DB.DAL);
                ZenraVo.BLL.BrandschauDefinition oDefinition;

                //neue Brandschaudefinition mit der Nummer 1 + Intervalle wird angelegt
                if (oFrmBrandschau.freieBrandschau == true)
                {
                    // When InsertDefinition returns null, nothing is inserted and the tree stays
                    // unchanged.
                    oDefinition = definitionsdb.InsertDefinition(objekt.ID, null, GlobalData.CurrentUser, false, oFrmBrandschau.Intervall);

                    if (oDefinition != null)
                    {
                        Brandschaunummer_Generator bsng = new Brandschaunummer_Generator(objekt.ID);
                        // The inspection number is generated from the object and the chosen date
                        // before the insert, and is then stored with the row.
                        string pBrandschauBsnr = bsng.generate_Nummer_NewBrandschau(oFrmBrandschau.Datum);
                        int id = GlobalData.DB.insertBrandschau(objekt.ID, oDefinition.ID, oFrmBrandschau.Datum, oFrmBrandschau.Anlass, pBrandschauBsnr);

                        string notiz = "Brandschau wurde angelegt.";
                        int afterID = GlobalData.DB.insertBrandschauNotiz(objekt.ID, null, id, System.DateTime.Now, 'H', notiz, GlobalData.CurrentUser);

                        this.virtualTree1.SuspendLayout();
                        
                        // Ergebnis 0 marks the new row as open, so it shows "offen" and gets the
                        // open-inspection menu.
                        this.newRowBrandschau(id, objekt.ID, oDefinition.ID, oFrmBrandschau.Anlass, oFrmBrandschau.Datum, null, null, 0, pBrandschauBsnr, "Brandschau", "B" + id.ToString());
                        this.sortBrandschauen();

                        // The note is added only after sortBrandschauen has rebuilt
                        // TBL_BRANDSCHAU, so its parent row is already in the table.
                        this.newRowNotiz(afterID, id, "H", System.DateTime.Now, notiz, GlobalData.CurrentUser.ToString(), "B" + id.ToString());
                        
                        this.virtualTree1.ResumeLayout();
                    }
                }
                //keine neue Brandschaudefinition -> bestehende Brandschaudefinition wird verwendet inkl. der Brandschau Intervallanpassung
                else
                {
                    Brandschaunummer_Generator bsng = new Brandschaunummer_Generator(objekt.ID);
                    string pBrandschauBsnr = bsng.generate_Nummer_NewBrandschau(oFrmBrandschau.Datum);

                    // This path relies on the object already having a definition; its ID is then
                    // read without a null check.
                    oDefinition = definitionsdb.GetDefinition(objekt);

                    // änderung des Intervalls in der Brandschaudefinition falls jemand einen Tippfehler eingegeben hat
                    oDefinition = definitionsdb.AlterIntervall_OnBrandschaudefinition(oDefinition.ID, oFrmBrandschau.Intervall);

                    // neue Brandschau wird in der Datenbank angelegt.
                    int id = GlobalData.DB.insertBrandschau(objekt.ID, oDefinition.ID, oFrmBrandschau.Datum, oFrmBrandschau.Anlass, pBrandschauBsnr);

                        // der Objektverlauf wird erstellt, dass die Brandschau vom Benutzer x angelegt wurde.
                        string notiz = "Brandschau wurde angelegt.";
                        // The creation note is written with a null inspection number, unlike the
                        // other note inserts in this control.
                        int afterID = GlobalData.DB.insertBrandschauNotiz(objekt.ID, null, id, System.DateTime.Now, 'H', notiz, GlobalData.CurrentUser);

                    this.virtualTree1.SuspendLayout();

                    this.newRowBrandschau(id, objekt.ID, oDefinition.ID,oFrmBrandschau.Anlass, oFrmBrandschau.Datum, null, null, 0, pBrandschauBsnr, "Brandschau", "B" + id.ToString());
                    this.sortBrandschauen();

                    this.newRowNotiz(afterID, id, "H", System.DateTime.Now, notiz, GlobalData.CurrentUser.ToString(), "B" + id.ToString());

                    this.virtualTree1.ResumeLayout();
                }                
            }
        }

        /// <summary>
        /// Deletes an open inspection after confirmation; rows whose Ergebnis is not "0" are left
        /// alone without any message.
        /// </summary>
        private void tsmiBrandschauLoeschen_Click(object sender, EventArgs e)
        {
            System.Data.DataRow actRow = (System.Data.DataRow)this.virtualTree1.SelectedItem;
            if (actRow["Ergebnis"].ToString().Equals("0"))  // Nur offene Brandschauen sind löschbar
            {
                if (System.Windows.Forms.MessageBox.Show("Möchten Sie die gewählte Brandschau wirklich löschen?", "Frage", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question)
                    == System.Windows.Forms.DialogResult.Yes)
                {
                    GlobalData.DB.deleteBrandschau(Convert.ToInt32(actRow["ID"]));
                    this.virtualTree1.SuspendLayout();
                    // The parent is found by its FK value alone, which relies on FK being
                    // TBL_BRANDSCHAU's key; its notes come from the dataset's first relation.
                    System.Data.DataRow[] childRows = this.dsSource.TBL_BRANDSCHAU.Rows.Find(actRow["FK"]).GetChildRows(this.dsSource.Relations[0]);
                    foreach (DataRow childRow in childRows)
                    {
                        // The notes are marked deleted before their parent, so no visible note is
                        // left under a removed entry.
                        childRow.Delete();
                    }
                    this.dsSource.TBL_BRANDSCHAU.Rows.Find(actRow["FK"]).Delete();
                    this.virtualTree1.ResumeLayout();
                }
            }
        }

        /// <summary>
        /// Opens the inspection form in Modus.Neu for the selected open inspection;
        /// OnBrandSchauChanged is wired to aktualisiere, so results saved there reload the whole
        /// tree.
        /// </summary>
        private void tsmiBrandschauDurchfuehren_Click(object sender, EventArgs e)
        {
            System.Data.DataRow actRow = (System.Data.DataRow)this.virtualTree1.SelectedItem;
            ZenraVo.BLL.BrandschauDB brandschaudb = new ZenraVo.BLL.BrandschauDB(GlobalData.DB.DAL);
            ZenraVo.BLL.Brandschau oBrandschau = brandschaudb.GetBrandschau(Convert.ToInt32(actRow["ID"]));

            ZenraVo.Forms.Brandschau.Brandschau fBrandschau = new ZenraVo.Forms.Brandschau.Brandschau(this.objekt, oBrandschau, ZenraVo.Forms.Brandschau.Brandschau.Modus.Neu);
            fBrandschau.OnBrandSchauChanged += new ZenraVo.Forms.Brandschau.Brandschau.BrandschauChanged(aktualisiere);
            GlobalData.createContent_Custom(fBrandschau, true);
        }

        /// <summary>
        /// Opens the same form in Modus.ReadOnly; no change event is subscribed, since nothing can
        /// change.
        /// </summary>
        private void tsmiBrandschauAnsehen_Click(object sender, EventArgs e)
        {
            System.Data.DataRow actRow = (System.Data.DataRow)this.virtualTree1.SelectedItem;
            ZenraVo.BLL.BrandschauDB brandschaudb = new ZenraVo.BLL.BrandschauDB(GlobalData.DB.DAL);
            ZenraVo.BLL.Brandschau oBrandschau = brandschaudb.GetBrandschau(Convert.ToInt32(actRow["ID"]));

            ZenraVo.Forms.Brandschau.Brandschau fBrandschau = new ZenraVo.Forms.Brandschau.Brandschau(this.objekt, oBrandschau, ZenraVo.Forms.Brandschau.Brandschau.Modus.ReadOnly);
            GlobalData.createContent_Custom(fBrandschau, true);
        }

        /// <summary>
        /// Moves an open inspection's date. The dialog receives the ID and the current date; here
        /// only the history note goes to the database, and the row's Datum is then set to
        /// NewTermin.
        /// </summary>
        private void tsmiBrandschauterminAendern_Click(object sender, EventArgs e)
        {
            System.Data.DataRow actRow = (System.Data.DataRow)this.virtualTree1.SelectedItem;
            int id = Convert.ToInt32(actRow["ID"]);
            frmTerminAendern frmTerminAendern = new frmTerminAendern(id, Convert.ToDateTime(actRow["Datum"].ToString()));
            if (frmTerminAendern.ShowDialog() == DialogResult.OK)
            {
                System.DateTime wechselDatum = System.DateTime.Now;
                // Built before actRow["Datum"] is overwritten, so the note keeps the old date
                // text.
                string notiz = "Termin wurde geändert von '" + actRow["Datum"].ToString() + "' auf '" + frmTerminAendern.NewTermin.ToString() + "'";
                string pBrandschauBsnr = GlobalData.DB.getBrandschaunummerByID(id);
                int afterID = GlobalData.DB.insertBrandschauNotiz(objekt.ID,pBrandschauBsnr,  id, wechselDatum, 'H', notiz, GlobalData.CurrentUser);
                this.virtualTree1.SuspendLayout();
                actRow["Datum"] = (frmTerminAendern.NewTermin);
                this.newRowNotiz(afterID, id, "H", wechselDatum, notiz, GlobalData.CurrentUser.ToString(),"B"+id.ToString());
                this.sortNotizen(id);
                this.virtualTree1.ResumeLayout();
            }
        }


        /// <summary>
        /// Full reload that matches the event signatures of the child forms: rebuilds the bindings,
        /// fills a brand-new DataSet1 and rebinds the tree through a new DataView. Any in-memory
        /// edits not stored in the database are dropped.
        /// </summary>
        private void aktualisiere(object sender, System.EventArgs e)
        {
            this.setColumns(ref this.virtualTree1);

            this.dsSource = new DataSet1();
            this.getRealData(this.objekt);

            this.viewSource = new DataView(this.dsSource.TBL_BRANDSCHAU);
            this.virtualTree1.DataSource = this.viewSource;
        }

        /// <summary>
        /// Generates the inspection report for the selected completed inspection, loaded fresh from
        /// the database by ID.
        /// </summary>
        private void menuItem8_Click(object sender, EventArgs e)
        {
            System.Data.DataRow actRow = (System.Data.DataRow)this.virtualTree1.SelectedItem;
            ZenraVo.BLL.BrandschauDB DB = new ZenraVo.BLL.BrandschauDB(GlobalData.DB.DAL);
            int brandschauID = Convert.ToInt32(actRow["ID"]);

            ZenraVo.BLL.Brandschau oBrandschau = DB.GetBrandschau(brandschauID);

            ZenraVo.Forms.Brandschau.Bericht_generator report = new ZenraVo.Forms.Brandschau.Bericht_generator();
            report.generate_report_Brandschau(oBrandschau, objekt);
        }

        /// <summary>
        /// Edits the text and date of a user note: it writes the change to the database, patches
        /// the row and re-sorts, because a new date can move the note.
        /// </summary>
        private void tsmiNotizBearbeiten_Click(object sender, EventArgs e)
        {
            System.Data.DataRow actRow = (System.Data.DataRow)this.virtualTree1.SelectedItem;
            if (actRow["FK"].ToString().StartsWith("B"))
            {
                int id = Convert.ToInt32(actRow["ID"]);
                string notiz = actRow["Notiz"].ToString();
                int brandschauID = Convert.ToInt32(actRow["BrandschauID"].ToString());
                // The parent number is looked up through the note's BrandschauID, not through the
                // note's own ID.
                string pBrandschauBsnr = GlobalData.DB.getBrandschaunummerByID(brandschauID);
                frmNeueNotiz frmNeueNotiz = new frmNeueNotiz(notiz);
                if (frmNeueNotiz.ShowDialog() == DialogResult.OK)
                {
                    GlobalData.DB.updateBrandschauNotiz(objekt.ID, pBrandschauBsnr,  id, frmNeueNotiz.Datum, 'N', frmNeueNotiz.Notiz, GlobalData.CurrentUser);
                    this.virtualTree1.SuspendLayout();
                    // "NOTIZ" resolves to the Notiz column through the case-insensitive column
                    // lookup.
                    actRow["NOTIZ"] = (frmNeueNotiz.Notiz);
                    actRow["Datum"] = (frmNeueNotiz.Datum);
                    this.sortNotizen(Convert.ToInt32(actRow["BrandschauID"]));
                    this.virtualTree1.ResumeLayout();
                }
            }
            else
            {
                int id = Convert.ToInt32(actRow["ID"]);
                string notiz = actRow["Notiz"].ToString();

                frmNeueNotiz frmNeueNotiz = new frmNeueNotiz(notiz);
                if (frmNeueNotiz.ShowDialog() == DialogResult.OK)
                {
                    // For statement notes only the object ID and note ID are passed; no inspection
                    // number is involved.
                    GlobalData.DB.updateStellungnameNotiz(objekt.ID, id, frmNeueNotiz.Datum, 'N', frmNeueNotiz.Notiz, GlobalData.CurrentUser);
                    this.virtualTree1.SuspendLayout();
                    actRow["NOTIZ"] = (frmNeueNotiz.Notiz);
                    actRow["Datum"] = (frmNeueNotiz.Datum);
                    this.sortNotizen(Convert.ToInt32(actRow["BrandschauID"]));
                    this.virtualTree1.ResumeLayout();
                }
            }
            OnBrandschauDetailChanged(this, new System.EventArgs());
        }

        /// <summary>
        /// Raised after a note is added, edited or deleted, so the hosting form can react to
        /// changed details.
        /// </summary>
        public delegate void BrandschauDetailChanged(object sender, System.EventArgs e);
        public event BrandschauDetailChanged OnBrandschauDetailChanged;

        private void tsbtnClose_Click(object sender, EventArgs e)
        {
            if (this.ObjektDetailsClosed != null) this.ObjektDetailsClosed(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Generates the statement report for the object's current definition; nothing happens if
        /// either the inspection or the definition cannot be loaded.
        /// </summary>
        private void menuItem3_Click(object sender, EventArgs e)
        {
            System.Data.DataRow actRow = (System.Data.DataRow)this.virtualTree1.SelectedItem;

            int brandschauID = Convert.ToInt32(actRow["ID"]);
            ZenraVo.BLL.BrandschauDB DB = new ZenraVo.BLL.BrandschauDB(GlobalData.DB.DAL);
            ZenraVo.BLL.Brandschau oBrandschau = DB.GetBrandschau(brandschauID);

            if (oBrandschau != null)
            {
                ZenraVo.BLL.BrandschauDefinitionDB bsddb = new ZenraVo.BLL.BrandschauDefinitionDB(GlobalData.DB.DAL);
                ZenraVo.BLL.BrandschauDefinition oDefinition = bsddb.GetDefinition(objekt);

                ZenraVo.Forms.Brandschau.Bericht_generator report = new ZenraVo.Forms.Brandschau.Bericht_generator();
                if (oDefinition != null) report.generate_report_Stellungname(objekt, oDefinition);
            }
        }

        /// <summary>
        /// Adds a user note from the statement menu, with the same steps as tsmiNeueNotiz_Click;
        /// here the inspection number is fetched only after the dialog is confirmed, and no change
        /// event is raised.
        /// </summary>
        private void menuItem10_Click(object sender, EventArgs e)
        {
            System.Data.DataRow actRow = (System.Data.DataRow)this.virtualTree1.SelectedItem;
            if (actRow["FK"].ToString().StartsWith("B"))
            {
                int pBrandschauID = Convert.ToInt32(actRow["ID"]);
                frmNeueNotiz frmNeueNotiz = new frmNeueNotiz();
                if (frmNeueNotiz.ShowDialog() == DialogResult.OK)
                {
                    string pBrandschauBsnr = GlobalData.DB.getBrandschaunummerByID(pBrandschauID);
                    int afterID = GlobalData.DB.insertBrandschauNotiz(objekt.ID, pBrandschauBsnr, pBrandschauID, frmNeueNotiz.Datum, 'N', frmNeueNotiz.Notiz, GlobalData.CurrentUser);
                    this.virtualTree1.SuspendLayout();
                    this.newRowNotiz(afterID, pBrandschauID, "N", frmNeueNotiz.Datum, frmNeueNotiz.Notiz, GlobalData.CurrentUser.ToString(), "B" + pBrandschauID.ToString());
                    this.sortNotizen(pBrandschauID);
                    this.virtualTree1.ResumeLayout();
                }
            }
            else
            {
                int pStellungnameID = Convert.ToInt32(actRow["ID"]);
                frmNeueNotiz frmNeueNotiz = new frmNeueNotiz();
                if (frmNeueNotiz.ShowDialog() == DialogResult.OK)
                {
                    int afterID = GlobalData.DB.insertStellungnameNotiz(pStellungnameID, objekt.ID, frmNeueNotiz.Datum, 'N', frmNeueNotiz.Notiz, GlobalData.CurrentUser);
                    this.virtualTree1.SuspendLayout();
                    this.newRowNotiz(afterID, pStellungnameID, "N", frmNeueNotiz.Datum, frmNeueNotiz.Notiz, GlobalData.CurrentUser.ToString(), "S" + pStellungnameID.ToString());
                    this.sortNotizen(pStellungnameID);
                    this.virtualTree1.ResumeLayout();
                }
            }
        }

        /// <summary>
        /// Creates the announcement letter for the selected inspection; date and time are passed as
        /// separate strings in the current culture's short formats.
        /// </summary>
        private void item_Ankuendigung_Brandschau_Click(object sender, EventArgs e)
        {
            System.Data.DataRow actRow = (System.Data.DataRow)this.virtualTree1.SelectedItem;
            string pDatum = Convert.ToDateTime(actRow["Datum"]).ToShortDateString();
            string pZeit = Convert.ToDateTime(actRow["Datum"]).ToShortTimeString();

            ZenraVo.Forms.Brandschau.Bericht_generator report = new ZenraVo.Forms.Brandschau.Bericht_generator();
            report.generate_report_Brandschau_Ankuendigung(pDatum, pZeit, objekt);
        }

        /// <summary>
        /// For a statement row, opens the existing statement when
        /// checkStellungnahme_onAbgeschlossen reports it as completed; otherwise opens an empty
        /// definition form that reloads the tree on On_NeueStellungname.
        /// </summary>
        private void menuItem14_Click(object sender, EventArgs e)
        {
            System.Data.DataRow actRow = (System.Data.DataRow)this.virtualTree1.SelectedItem;

            int brandschauID = Convert.ToInt32(actRow["ID"]);
            //prüfen ob bereits einmal eine Brandschaütstellungname angelegt wurde
            ZenraVo.BLL.BrandschauDefinitionDB bsdb = new ZenraVo.BLL.BrandschauDefinitionDB(GlobalData.DB.DAL);
            // The row's ID is passed as the ID to check; the same value then selects the stored
            // statement row.
            bool istAbgeschlossen = bsdb.checkStellungnahme_onAbgeschlossen(brandschauID);
            if (istAbgeschlossen)
            {
                //neue Übersichtsseite laden aber vorher die Brandschaudefinition in BLL holen              
                int brandschaudefinitionsID = Convert.ToInt32(actRow["BrandschaudefinitionID"]);
                // The definition is taken from the row's own BrandschauDefinitionID rather than
                // from the object's current definition.
                ZenraVo.BLL.BrandschauDefinition oBrandschauDefinition = bsdb.GetDefinitionByID(brandschaudefinitionsID);

                //holt die Stellungname aus der Datenbank
                DataRow stellungname_row = GlobalData.DB.getSellungname_row(brandschauID);

                ZenraVo.Forms.Brandschau.BrandschauDefinition fBrandschauDefinition = new ZenraVo.Forms.Brandschau.BrandschauDefinition(this.objekt, oBrandschauDefinition, stellungname_row);
                GlobalData.createContent_Custom(fBrandschauDefinition, true);
            }
            else
            {
                //neue Stellungname anlegen
                ZenraVo.Forms.Brandschau.BrandschauDefinition oBrandschauDefinition = new ZenraVo.Forms.Brandschau.BrandschauDefinition(this.objekt);
                oBrandschauDefinition.On_NeueStellungname += new ZenraVo.Forms.Brandschau.BrandschauDefinition.neueStellungname(aktualisiere);
                GlobalData.createContent_Custom(oBrandschauDefinition, true);
            }            
        }

        /// <summary>
        /// Runs each time the history menu opens and reloads the inspection from the database to
        /// decide which report items are enabled.
        /// </summary>
        private void cmStripBrandschauHistorie_Popup(object sender, System.ComponentModel.CancelEventArgs e)
        {
         System.Data.DataRow actRow = (System.Data.DataRow)this.virtualTree1.SelectedItem;
         int brandschauID = Convert.ToInt32(actRow["ID"]);

            //Brandschau holen, die gerade geöffnet ist
            ZenraVo.BLL.BrandschauDB bsdb = new ZenraVo.BLL.BrandschauDB(GlobalData.DB.DAL);
            ZenraVo.BLL.Brandschau oBrandschau = bsdb.GetBrandschau(brandschauID);

            // Anordnungs & Festellungsberichte deaktivieren, zuerst werden sie als deaktiviert angezeigt
            mItem_AnordnungBVM.Enabled = false;
            mItem_AnordnungBVM_Erinnerung.Enabled = false;
            menuItem7.Enabled = false;

            // The order items are enabled for any Ergebnis other than 1; for example, 2
            // (unfulfilled requirements) enables both.
            if (oBrandschau.Ergebnis != 1)
            {
                mItem_AnordnungBVM.Enabled = true;
                mItem_AnordnungBVM_Erinnerung.Enabled = true;
            }

            // alle BS-Schritte der entsprechenden Brandschau durchgehen.
            foreach (ZenraVo.BLL.BrandschauSchritt oBrandschauSchritt in oBrandschau.Schritte)
            {                
                //wenn es ein baulicher Schritt ist und das Ergebnis false ist (fall unvollständiger Brandschau) -> Festelungsbericht kann verwendet werden
                if (oBrandschauSchritt.Baulich == true && oBrandschauSchritt.Ergebnis == false)
                {
                    menuItem7.Enabled = true;
                    break;
                }
            }
            
  
        }

        /// <summary>
        /// Produces the order report; the popup enables this item only when the inspection's
        /// Ergebnis is not 1.
        /// </summary>
        private void mItem_AnordnungBVM_Click(object sender, EventArgs e)
        {
            System.Data.DataRow actRow = (System.Data.DataRow)this.virtualTree1.SelectedItem;
            ZenraVo.BLL.BrandschauDB DB = new ZenraVo.BLL.BrandschauDB(GlobalData.DB.DAL);
            int brandschauID = Convert.ToInt32(actRow["ID"]);

            ZenraVo.BLL.Brandschau oBrandschau = DB.GetBrandschau(brandschauID);


            ZenraVo.Forms.Brandschau.Bericht_generator report = new ZenraVo.Forms.Brandschau.Bericht_generator();
            report.generate_report_Brandschau_AnordnungBVM(oBrandschau, objekt);
        }

        /// <summary>
        /// Produces the report on structural defects; the popup enables it only when a structural
        /// step has failed.
        /// </summary>
        private void menuItem7_Click(object sender, EventArgs e)
        {
            System.Data.DataRow actRow = (System.Data.DataRow)this.virtualTree1.SelectedItem;
            
            ZenraVo.BLL.BrandschauDB DB = new ZenraVo.BLL.BrandschauDB(GlobalData.DB.DAL);
            int brandschauID = Convert.ToInt32(actRow["ID"]);

            ZenraVo.BLL.Brandschau oBrandschau = DB.GetBrandschau(brandschauID);

            ZenraVo.Forms.Brandschau.Bericht_generator report = new ZenraVo.Forms.Brandschau.Bericht_generator();
            report.generate_report_Brandschau_FestellungBaulicheMaengel(oBrandschau, objekt);
        }

        private void cmStripNotiz_Popup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            System.Data.DataRow actRow = (System.Data.DataRow)this.virtualTree1.SelectedItem;
        }

        /// <summary>
        /// Produces the reminder for the order, passing the row's date and time as short-format
        /// strings, like the announcement.
        /// </summary>
        private void mItem_AnordnungBVM_Erinnerung_Click(object sender, EventArgs e)
        {
            System.Data.DataRow actRow = (System.Data.DataRow)this.virtualTree1.SelectedItem;
            string pDatum = Convert.ToDateTime(actRow["Datum"]).ToShortDateString();
            string pZeit = Convert.ToDateTime(actRow["Datum"]).ToShortTimeString();

            ZenraVo.Forms.Brandschau.Bericht_generator report = new ZenraVo.Forms.Brandschau.Bericht_generator();
            report.generate_report_Brandschau_AnordnungBVM_Erinnerung(pDatum, pZeit, objekt);
        }

        /// <summary>
        /// Chooses the definition for the statement report: the object's current one if it exists,
        /// otherwise the one referenced by the selected row. With neither a definition nor a
        /// selected row, no report is produced.
        /// </summary>
        private void berichtBrandschutztechnischeStellungnameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // hier holen bei welcher Brandschau man drückt --> entweder die letzte Stellungname der Brandschau, auf die man geklickt hat oder auf der man drückt
            // oder -- es gibt noch keine Brandschau --> dann dies
            ZenraVo.BLL.BrandschauDefinitionDB bs = new BLL.BrandschauDefinitionDB(GlobalData.DB.DAL);
            ZenraVo.BLL.BrandschauDefinition pBrandschauDefinition = bs.GetDefinition(objekt);

            ZenraVo.Forms.Brandschau.Bericht_generator report = new Forms.Brandschau.Bericht_generator();            

            if (pBrandschauDefinition != null)
                report.generate_report_Stellungname(objekt, pBrandschauDefinition);
            else
            {
                System.Data.DataRow actRow = (System.Data.DataRow)this.virtualTree1.SelectedItem;
                if (actRow != null)
                {
                    ZenraVo.BLL.BrandschauDefinitionDB bsdb = new BLL.BrandschauDefinitionDB(GlobalData.DB.DAL);
                    ZenraVo.BLL.BrandschauDefinition oBrandschauDefinition = bsdb.GetDefinitionByID(Convert.ToInt32(actRow["BrandschauDefinitionID"].ToString()));
                    report.generate_report_Stellungname(objekt, oBrandschauDefinition);
                }
            }
        }
    }
}
