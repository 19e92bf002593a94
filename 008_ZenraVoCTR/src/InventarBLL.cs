namespace ZenraVo.CTR
{
    /// <summary>
    /// Inventory facts the cell widgets read from the rows.
    /// </summary>
    internal static class InventarBLL
    {
        /// <summary>
        /// The IDs of the readiness rows of TBL_STATUS (CodeFlag EINSATZBEREIT, NICHTEINSATZBEREIT,
        /// BEDINGTEINSATZBEREIT), as the inventory rows' Status column holds them.
        /// </summary>
        internal enum Status
        {
            Einsatzbereit = 1,
            Nicht_Einsatzbereit = 2,
            Bedingt_Einsatzbereit = 3
        }
    }
}
