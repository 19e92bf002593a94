/*
 * Reads location-change data from SQL Server through the DataAccessSQLClient passed to the
 * constructor, using parameterized queries throughout. GetHistorie builds a filtered list of
 * location moves and cost-center changes. The smaller methods fetch a user name, a history row, an
 * Inventar's quantities per location or per person, or the Inventar registered as a Standort's
 * container. Several methods read GlobalDataStandortwechsel.Host, so it must be set before they
 * run.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using ZenraVo;
using ZenraVo.BLL;
using ZenraVo.DAL;

namespace DrareVo
{
    internal class DBStandortwechsel
    {
        private DataAccessSQLClient m_dal;
        private Rights m_UserRights;

        internal DBStandortwechsel(DataAccessSQLClient pDAL)
        {
            m_dal = pDAL;
        }

        internal DBStandortwechsel(DataAccessSQLClient pDAL, Rights pUserRights)
        {
            m_dal = pDAL;
            m_UserRights = pUserRights;
        }

        /// <summary>
        /// Returns the history as table T_STANDORTWECHSEL, newest first, with Aktion descending for
        /// equal times. A null pBenutzer, pVon or pBis drops that filter.
        /// </summary>
        internal DataTable GetHistorie(string pBenutzer, DateTime? pVon, DateTime? pBis, string pTextSuchen)
        {
            StringBuilder lsSQL = new StringBuilder();
            DataAccessParameterCollection lParams = new DataAccessParameterCollection();

            // Two kinds of row are merged. Actions starting with SW are location moves, and their
            // Spalte holds the moved quantity. KostenstellenID updates on TBL_INVENTAR are
            // cost-center changes, and their old and new IDs are resolved to names. The LEFT JOIN
            // keeps history rows without an inventory row. The checks below fill or blank %1% to
            // %3%.
            string lsSelect = @"SELECT TS AS Zeit, Benutzer, PK AS InvID, TBL_INVENTAR.Inventarnummer AS Inventarnummer, 
                TBL_INVENTAR.Anlagennummer AS Anlagennummer, TBL_INVENTAR.Bezeichnung AS Inventar,
                CASE WHEN Aktion <> 'U' THEN AlterWert END AS [Von-Standort], 
                CASE WHEN Aktion <> 'U' THEN NeuerWert END AS [Zu-Standort], 
                CASE WHEN Aktion <> 'U' THEN Spalte END AS Menge, 
                CASE WHEN Aktion = 'U' THEN (SELECT Name FROM TBL_KOSTENSTELLEN WHERE ID = AlterWert) END AS [Von-Kostenstelle], 
                CASE WHEN Aktion = 'U' THEN (SELECT Name FROM TBL_KOSTENSTELLEN WHERE ID = NeuerWert) END AS [Zu-Kostenstelle], 
                TBL_HISTORIE.ID AS HistorieID
                FROM TBL_HISTORIE LEFT OUTER JOIN TBL_INVENTAR ON TBL_HISTORIE.PK = TBL_INVENTAR.ID
                WHERE ((Aktion LIKE 'SW%') OR ((Tabelle = 'TBL_INVENTAR') AND (Aktion = 'U') AND (Spalte = 'KostenstellenID')))                 
                %1%%2%%3%";

            if (pBenutzer != null)
            {
                lsSelect = lsSelect.Replace("%1%", "AND (Benutzer = @Benutzer) ");
                lParams.Add("@Benutzer", pBenutzer, SqlDbType.VarChar);
            }
            else
                lsSelect = lsSelect.Replace("%1%", "");

            if (pVon.HasValue)
            {
                lsSelect = lsSelect.Replace("%2%", "AND (TS >= @von) ");
                // Only the date part is used, so the range starts at midnight of pVon.
                lParams.Add("@von", pVon.Value.Date, SqlDbType.DateTime);
            }
            else
                lsSelect = lsSelect.Replace("%2%", "");

            if (pBis.HasValue)
            {
                // On SQL Server, subtracting 1 from a datetime moves it back one day. So this
                // keeps rows with TS before midnight after pBis, and an entry in the evening of
                // the pBis day is still included.
                lsSelect = lsSelect.Replace("%3%", "AND (TS-1 < @bis) ");
                lParams.Add("@bis", pBis.Value.Date, SqlDbType.DateTime);
            }
            else
                lsSelect = lsSelect.Replace("%3%", "");

            lsSQL.Append(lsSelect);

            // Only string.Empty skips the filter. A null value gives the pattern "%", which
            // matches every non-null inventory number. This condition on TBL_INVENTAR also drops
            // history rows without an inventory row.
            if (pTextSuchen != string.Empty)
            {
                lsSQL.Append("  AND TBL_INVENTAR.Inventarnummer Like @TextSuchen ");
                lParams.Add("@TextSuchen", pTextSuchen + "%", SqlDbType.VarChar);
            }

            lsSQL.Append(" ORDER BY Zeit DESC, Aktion DESC ");
            DataTable lTable = m_dal.getDataTable(lsSQL.ToString(), lParams);
            lTable.TableName = "T_STANDORTWECHSEL";
            return lTable;
        }

        internal string getBenutzername()
        {
            string lSQL = "SELECT Vorname + ' ' + Nachname FROM tbl_benutzer WHERE ID = @ID";
            DataAccessParameterCollection lParams = new DataAccessParameterCollection();
            lParams.Add("@ID", GlobalDataStandortwechsel.Host.BenutzerID, SqlDbType.Int);
            return m_dal.getScalar(lSQL, lParams);
        }

        internal DataTable getInventarStandorte(Inventar pInventar)
        {
            string lSQL = "SELECT StandortID, Menge FROM tbl_inventar_standorte WHERE InventarID = @InventarID ORDER BY 1";
            DataAccessParameterCollection lParams = new DataAccessParameterCollection();
            lParams.Add("@InventarID", pInventar.ID, SqlDbType.Int);
            return m_dal.getDataTable(lSQL, lParams);
        }

        internal DataTable getInventarPersonal(Inventar pInventar)
        {
            string lSQL = "SELECT PersonalID, Menge FROM tbl_inventar_personal WHERE InventarID = @InventarID ORDER BY 1";
            DataAccessParameterCollection lParams = new DataAccessParameterCollection();
            lParams.Add("@InventarID", pInventar.ID, SqlDbType.Int);
            return m_dal.getDataTable(lSQL, lParams);
        }

        internal Inventar getContainerInventar(Standort pSO)
        {
            string lSQL = "SELECT InventarID FROM tbl_container WHERE StandortID = @StandortID";
            DataAccessParameterCollection lParams = new DataAccessParameterCollection();
            lParams.Add("@StandortID", pSO.ID, SqlDbType.Int);
            string lsContainerInventarID = m_dal.getScalar(lSQL, lParams);
            // No tbl_container row for the location means it is not a container, so null is
            // returned.
            if (lsContainerInventarID == null) return null;
            InventarDB lInvDB = new InventarDB(m_dal, GlobalDataStandortwechsel.Host.UserRights);
            // The scalar arrives as a string, and a non-numeric value makes Convert.ToInt32 throw.
            int InventarID = Convert.ToInt32(lsContainerInventarID);
            return lInvDB.getInventar(InventarID);
        }

        /// <summary>
        /// Returns the first matching row, or null when no table or no row comes back.
        /// </summary>
        internal DataRow getHistorieItem(int pHistorieID)
        {
            string lSQL = "SELECT * FROM tbl_historie WHERE ID = @ID";
            DataAccessParameterCollection lParams = new DataAccessParameterCollection();
            lParams.Add("@ID", pHistorieID, SqlDbType.Int);
            DataTable lDaTa = m_dal.getDataTable(lSQL, lParams);
            if (lDaTa == null) return null;
            if (lDaTa.Rows.Count < 1) return null;
            return lDaTa.Rows[0];
        }

        /// <summary>
        /// Resolved from the host's Standorte collection, not from the database.
        /// </summary>
        internal Standort getStandort(int neueStandortID)
        {
          return  GlobalDataStandortwechsel.Host.Standorte[neueStandortID];
        }
    }
}
