/*
 * Holds an object's fire inspections and statements, together with their notes, in two in-memory
 * tables tied by the string column FK. Rows of the first table are keyed by FK alone. Notes point
 * to their parent through the same FK value, and the relation between the tables lets code walk
 * from a row to its notes.
 */
using System;
using System.Data;

namespace ZenraVo.Forms.Objekt.Controls
{
    /// <summary>
    /// Typisiertes DataSet der Brandschauliste eines Objekts (ObjektBrandschau): Brandschauen und
    /// Stellungnahmen (Schlüssel FK, "B…" oder "S…") und ihre Notizen, verbunden über FK.
    /// </summary>
    public class DataSet1 : DataSet
    {
        public class TBL_BRANDSCHAUDataTable : DataTable
        {
            public DataColumn IDColumn, ObjektIDColumn, BrandschauDefinitionIDColumn, AnlassColumn, DatumColumn, BenutzerColumn,
                AbgeschlossenAmColumn, BrandschaunummerColumn, FKColumn, NotizColumn, ErgebnisColumn;

            public TBL_BRANDSCHAUDataTable() : base("TBL_BRANDSCHAU")
            {
                IDColumn = Columns.Add("ID", typeof(int));
                ObjektIDColumn = Columns.Add("ObjektID", typeof(int));
                BrandschauDefinitionIDColumn = Columns.Add("BrandschauDefinitionID", typeof(int));
                AnlassColumn = Columns.Add("Anlass", typeof(string));
                DatumColumn = Columns.Add("Datum", typeof(DateTime));
                BenutzerColumn = Columns.Add("Benutzer", typeof(string));
                AbgeschlossenAmColumn = Columns.Add("AbgeschlossenAm", typeof(DateTime));
                BrandschaunummerColumn = Columns.Add("Brandschaunummer", typeof(string));
                FKColumn = Columns.Add("FK", typeof(string));
                NotizColumn = Columns.Add("Notiz", typeof(string));
                ErgebnisColumn = Columns.Add("Ergebnis", typeof(int));
                // FK is the primary key, so it may not be null, and a second row with the same FK
                // is rejected with a ConstraintException. ID may repeat.
                PrimaryKey = new DataColumn[] { FKColumn };
            }
        }

        public class TBL_BRANDSCHAU_NOTIZENDataTable : DataTable
        {
            /// <summary>
            /// This table has no key, so any number of notes may share one FK.
            /// </summary>
            public DataColumn IDColumn, BrandschauIDColumn, DatumColumn, NotizColumn, BenutzerColumn, TypColumn, FKColumn;

            public TBL_BRANDSCHAU_NOTIZENDataTable() : base("TBL_BRANDSCHAU_NOTIZEN")
            {
                IDColumn = Columns.Add("ID", typeof(int));
                BrandschauIDColumn = Columns.Add("BrandschauID", typeof(int));
                DatumColumn = Columns.Add("Datum", typeof(DateTime));
                NotizColumn = Columns.Add("Notiz", typeof(string));
                BenutzerColumn = Columns.Add("Benutzer", typeof(string));
                TypColumn = Columns.Add("Typ", typeof(string));
                FKColumn = Columns.Add("FK", typeof(string));
            }
        }

        public readonly TBL_BRANDSCHAUDataTable TBL_BRANDSCHAU = new TBL_BRANDSCHAUDataTable();
        public readonly TBL_BRANDSCHAU_NOTIZENDataTable TBL_BRANDSCHAU_NOTIZEN = new TBL_BRANDSCHAU_NOTIZENDataTable();

        public DataSet1()
        {
            DataSetName = "DataSet1";
            // Both tables must be in this DataSet before the relation is added, because
            // Relations.Add rejects tables that belong to another set.
            Tables.Add(TBL_BRANDSCHAU);
            Tables.Add(TBL_BRANDSCHAU_NOTIZEN);
            // With createConstraints set to false, no foreign key constraint is built. A note
            // whose FK has no parent row is accepted, and deleting a parent leaves its notes in
            // place.
            Relations.Add(new DataRelation("TBL_BRANDSCHAU_TBL_BRANDSCHAU_NOTIZEN", TBL_BRANDSCHAU.FKColumn, TBL_BRANDSCHAU_NOTIZEN.FKColumn, false));
        }
    }
}
