/*
 * Resolves an inventory ID to a display text of the form "Inventarnummer Bezeichnung", caching
 * each hit in a dictionary for the object's lifetime. Contains does the lookup and caching, and
 * the indexer goes through it, so the first access for an ID always queries TBL_INVENTAR through
 * GlobalData.DB.
 */
using System.Collections.Generic;
using System.Data;
using ZenraVo.DAL;

namespace ZenraVo
{
    /// <summary>
    /// Inventarnummer und Bezeichnung eines Inventars nach seiner ID, beim ersten Zugriff aus
    /// TBL_INVENTAR gelesen (GlobalData.Inventar).
    /// </summary>
    public class InventarLookup
    {
        /// <summary>
        /// Holds only IDs that were found; entries are never removed, so later changes in the
        /// database are not seen.
        /// </summary>
        private Dictionary<int, string> inventare = new Dictionary<int, string>();

        public bool Contains(int pInventarID)
        {
            if (!inventare.ContainsKey(pInventarID))
            {
                DataAccessParameterCollection param = new DataAccessParameterCollection();
                param.Add("@ID", pInventarID, SqlDbType.Int);
                DataTable dt = GlobalData.DB.DAL.getDataTable("SELECT Inventarnummer, Bezeichnung FROM TBL_INVENTAR WHERE ID = @ID", param);
                // A missing ID is not cached, so every later Contains or indexer call for it runs
                // the query again.
                if (dt == null || dt.Rows.Count == 0) return false;
                // Trim removes the gap when one part is empty; for example, a DBNull Bezeichnung
                // and the number "A-1" concatenate to "A-1 ", which is stored as "A-1".
                inventare[pInventarID] = (dt.Rows[0]["Inventarnummer"] + " " + dt.Rows[0]["Bezeichnung"]).Trim();
            }
            return true;
        }

        public string this[int pInventarID]
        {
            // Returns null for an unknown ID instead of throwing.
            get { return Contains(pInventarID) ? inventare[pInventarID] : null; }
        }
    }
}
