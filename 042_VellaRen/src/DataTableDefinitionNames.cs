namespace VellaRen
{
    /// <summary>
    /// These names must match both the columns the history table is filled with and the DataField
    /// values in TreeBuilder; the storno name is also read by VerbrauchHistorieTree, so renaming
    /// one without the others leaves cells empty or breaks the strike-through.
    /// </summary>
    internal static class DataTableDefinitionNames
    {
        /// <summary>
        /// Name der Tabelle mit den Verbrauchsdaten.
        /// </summary>
        internal static readonly string VerbrauchTableName = "Verbrauchsbuchung";

        /// <summary>
        /// Name der Spalte VerbrauchId in den Tabellen VerbrauchTableName und VerbrauchDetailTable.
        /// </summary>
        internal static readonly string VerbrauchVerbrauchIdColumn = "VerbrauchId";

        /// <summary>
        /// Name der Spalte storniert der Tabelle mit VerbrauchTableName.
        /// </summary>
        internal static readonly string VerbrauchStornoColumn = "Storniert";

        /// <summary>
        /// Name der Spalte Datum der Tabelle mit VerbrauchTableName.
        /// </summary>
        internal static readonly string VerbrauchDatumColumn = "Datum";

        /// <summary>
        /// Name der Spalte Benutzer der Tabelle mit VerbrauchTableName.
        /// </summary>
        internal static readonly string VerbrauchBenutzerColumn = "Benutzer";

        /// <summary>
        /// Name der Spalte InventarBezeichnung der Tabelle mit VerbrauchTableName.
        /// </summary>
        internal static readonly string VerbrauchInvBezeichnungColumn = "InventarBezeichnung";

        /// <summary>
        /// Name der Spalte StandortName der Tabelle mit VerbrauchTableName.
        /// </summary>
        internal static readonly string VerbrauchStandortNameColumn = "StandortName";

        /// <summary>
        /// Name der Spalte Menge der Tabelle mit VerbrauchTableName.
        /// </summary>
        internal static readonly string VerbrauchMengeColumn = "Menge";

        /// <summary>
        /// Name der Spalte KostenstellenBezeichnung der Tabelle mit VerbrauchTableName.
        /// </summary>
        internal static readonly string VerbrauchKstBezeichnungColumn = "KostenstellenBezeichnung";

        /// <summary>
        /// Name der Spalte AbteilungsBezeichnung der Tabelle mit VerbrauchTableName.
        /// </summary>
        internal static readonly string VerbrauchAbtBezeichnungColumn = "AbteilungsBezeichnung";

        /// <summary>
        /// Name der Spalte Bemerkung der Tabelle mit VerbrauchTableName.
        /// </summary>
        internal static readonly string VerbrauchBemerkungColumn = "Bemerkung";
    }
}
