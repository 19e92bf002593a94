/*
 * Table and column names for the VerbrauchsbuchungEinsaetze DataTable, kept in one place so that
 * code which builds or reads that table uses one spelling. The values are static readonly fields
 * and are set once when the type is initialized.
 */
namespace VellaRen.BLL
{
    using ZenraVo.BLL.Bestandsveraenderung;

    internal static class DataTableDefinitionNames
    {
        #region Fields
        internal static readonly string VerbrauchTableName = "VerbrauchsbuchungEinsaetze";
        internal static readonly string VerbrauchDatumColumn = "Datum";
        internal static readonly string VerbrauchBenutzerColumn = "Benutzer";
        internal static readonly string VerbrauchInvBezeichnungColumn = "InventarBezeichnung";
        internal static readonly string VerbrauchMengeColumn = "Menge";
        internal static readonly string VerbrauchKstBezeichnungColumn = "KostenstellenBezeichnung";
        internal static readonly string VerbrauchBemerkungColumn = "Bemerkung";
        #endregion
    }
}
