/*
 * Lists inventory items, per booking type, that have reached their booking limit (mode 0) or have
 * exactly one booking left (mode 1). The counts come from window counts over all booking
 * positions. Any other mode runs no query and returns null. InventarID and RestBuchungen serve
 * only the query and are dropped from the returned table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

using ZenraVo.DAL;
using ZenraVo.BLL;
using WeifenLuo.WinFormsUI.Docking;

using TalviTec.BLL;
using LanvaFen.BLL;

namespace ZenraZo.BLL
{
    /// <summary>
    /// Klasse für Datenabfragen per SQL.
    /// </summary>
    public class Buchungen
    {

		/// <summary>
		/// iMode selects the query; values other than 0 and 1 leave dt null.
		/// </summary>
		public static DataTable loadData(int iMode)
		{
            DataTable dt = null;
            
            DataAccessParameterCollection dapcParameter =
                new DataAccessParameterCollection();

            if (iMode == 0) 
            {
                // COUNT OVER partitions by item and booking type, so every position row carries
                // the total for its pair, and DISTINCT collapses those identical rows to one per
                // pair. Example: limit 3 with 3 positions gives 3 current and 0 remaining, so the
                // pair is listed; 4 positions give -1 and are listed as well.
                string sql = @"SELECT distinct * from (
                            select 
                            c.InventarID,
                            d.Inventarnummer,
                            d.Bezeichnung,
                            a.Buchungstyp, 
                            a.MaximalePositionen AS [maximale Buchungen],
                            COUNT (*) OVER(PARTITION BY c.inventarid, a.ID) as [Buchungen aktuell],
                            a.MaximalePositionen - COUNT (*) OVER(PARTITION BY c.inventarid, a.ID) as RestBuchungen
                            from bTBL_BUCHUNGSTYPEN a
                            inner join bTBL_Buchungen b on b.BuchungstypID = a.ID
                            inner join bTBL_BUCHUNGEN_POSITIONEN c on c.BuchungsID = b.ID
                            inner join TBL_INVENTAR d on d.ID = c.InventarID
                            ) as tmp where RestBuchungen <= 0
                            order by InventarID, Buchungstyp";

                dt = Global.Host.DAL.getDataTable(sql, dapcParameter);
            }
            if (iMode == 1)
            {
                // Same query as mode 0, but it keeps only pairs with exactly one booking left, for
                // example limit 5 with 4 positions.
                string sql = @"SELECT distinct * from (
                            select 
                            c.InventarID,
                            d.Inventarnummer,
                            d.Bezeichnung,
                            a.Buchungstyp, 
                            a.MaximalePositionen AS [maximale Buchungen],
                            COUNT (*) OVER(PARTITION BY c.inventarid, a.ID) as [Buchungen aktuell],
                            a.MaximalePositionen - COUNT (*) OVER(PARTITION BY c.inventarid, a.ID) as RestBuchungen
                            from bTBL_BUCHUNGSTYPEN a
                            inner join bTBL_Buchungen b on b.BuchungstypID = a.ID
                            inner join bTBL_BUCHUNGEN_POSITIONEN c on c.BuchungsID = b.ID
                            inner join TBL_INVENTAR d on d.ID = c.InventarID
                            ) as tmp where RestBuchungen in (1)  
                            order by InventarID, Buchungstyp";

                dt = Global.Host.DAL.getDataTable(sql, dapcParameter);
            }
            

            if (dt != null)
            {
                // Clearing any key first keeps the column removals below from failing.
                dt.PrimaryKey = null;
                if (dt.Columns.Contains("InventarID"))
                    dt.Columns.Remove("InventarID");
                if (dt.Columns.Contains("RestBuchungen"))
                    dt.Columns.Remove("RestBuchungen");
                
                return dt;
            }
            else
            {
                return null;
            }
		}
	}
}
