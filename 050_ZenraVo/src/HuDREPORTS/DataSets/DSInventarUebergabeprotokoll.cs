using System.Data;

namespace HuDREPORTS.DataSets
{
    /// <summary>
    /// Data set of the hand-over protocol report. TBL_INVENTAR_DATEN holds one column per field
    /// definition the report prints; those columns belong to the report definition, which is not
    /// shipped, so the table starts without columns.
    /// </summary>
    public class DSInventarUebergabeprotokoll : DataSet
    {
        public DSInventarUebergabeprotokoll()
        {
            DataSetName = "DSInventarUebergabeprotokoll";
            Tables.Add(new TBL_INVENTAR_DATENDataTable());
        }

        public class TBL_INVENTAR_DATENDataTable : DataTable
        {
            public TBL_INVENTAR_DATENDataTable()
            {
                TableName = "TBL_INVENTAR_DATEN";
            }
        }
    }
}
