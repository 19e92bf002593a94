/*
 * Reads and books the data of one mission through a shared DataAccessSQLClient. Most readers pass
 * the mission ID as @EINSATZID to GetByEinsatz, which runs the query and names the resulting
 * table. Paging of the mission overview is built into the SQL text. Cancelling, adding and
 * accepting consumption are left to stored procedures that receive the IDs and the acting user.
 * The product group lookup and the status definitions are plain reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZenraVo.DAL;

namespace MiroVex.BLL.Einsatz
{
    /// <summary>
    /// Data access of the missions (eTBL_*): vehicles, times, crew and data of one mission, its booked
    /// consumption and the booking itself.
    /// </summary>
    public class EinsatzDB
    {
        /// <summary>
        /// Every query and stored procedure call of this class goes through this one client handed
        /// in by the caller.
        /// </summary>
        private DataAccessSQLClient _dal;

        public EinsatzDB(DataAccessSQLClient pDAL)
        {
            _dal = pDAL;
        }

        /// <summary>
        /// Binds the mission ID as an int parameter and names the table so callers can find it in a
        /// DataSet; a null table from the client is returned as null without naming.
        /// </summary>
        private DataTable GetByEinsatz(string pSql, int pEinsatzId, string pTableName)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            p.Add("@EINSATZID", pEinsatzId, SqlDbType.Int);
            DataTable dt = _dal.getDataTable(pSql, p);
            if (dt != null) dt.TableName = pTableName;
            return dt;
        }

        /// <summary>The trips of a mission: Id (FahrtId), FahrzeugId (vehicle location), KFZKennzeichen.</summary>
        public DataTable GetFahrzeugInformation(int pEinsatzId, string pTableName)
        {
            // Sorted by number plate so the vehicles appear in a stable order.
            return GetByEinsatz(@"SELECT Id, EinsatzId, FahrzeugId, KFZKennzeichen FROM eTBL_FAHRTEN
                                  WHERE EinsatzId = @EINSATZID ORDER BY KFZKennzeichen", pEinsatzId, pTableName);
        }

        public DataTable GetEinsatzZeiten(int pEinsatzId)
        {
            // The inner join keeps only times whose trip belongs to the mission; each row carries
            // the trip's number plate for display.
            return GetByEinsatz(@"SELECT eTBL_FAHRT_ZEITEN.Id, eTBL_FAHRT_ZEITEN.FahrtId, eTBL_FAHRT_ZEITEN.FmsTyp, eTBL_FAHRT_ZEITEN.Wert, eTBL_FAHRTEN.KFZKennzeichen
                                  FROM eTBL_FAHRTEN INNER JOIN eTBL_FAHRT_ZEITEN ON eTBL_FAHRTEN.Id = eTBL_FAHRT_ZEITEN.FahrtId
                                  WHERE eTBL_FAHRTEN.EinsatzId = @EINSATZID", pEinsatzId, "EinsatzZeiten");
        }

        public DataTable GetEinsatzPersonal(int pEinsatzId)
        {
            // Same join as the times: crew rows reach the mission only through their trip.
            return GetByEinsatz(@"SELECT eTBL_FAHRT_PERSONAL.Id, eTBL_FAHRT_PERSONAL.FahrtId, eTBL_FAHRT_PERSONAL.Nummer, eTBL_FAHRT_PERSONAL.Funktion
                                  FROM eTBL_FAHRTEN INNER JOIN eTBL_FAHRT_PERSONAL ON eTBL_FAHRTEN.Id = eTBL_FAHRT_PERSONAL.FahrtId
                                  WHERE eTBL_FAHRTEN.EinsatzId = @EINSATZID", pEinsatzId, "EinsatzPersonal");
        }

        public DataTable GetDynamicEinsatzData(int pEinsatzId)
        {
            // Free name/value pairs stored per mission rather than as fixed columns.
            return GetByEinsatz(@"SELECT Id, Name, Wert FROM eTBL_EINSATZ_DATEN WHERE EinsatzId = @EINSATZID", pEinsatzId, "DynamischeEinsatzDaten");
        }

        /// <summary>The booked consumption of a mission, one row per booking, cancelled ones marked by VerbrauchStorniert.</summary>
        public DataTable GetEinsatzDetails(int pEinsatzId, string pTableName)
        {
            // The inner join drops trips without consumption; the left joins keep a consumption
            // row even when its inventory item or booking row is missing, leaving
            // InventarBezeichnung or VerbrauchStorniert null.
            return GetByEinsatz(@"SELECT eTBL_FAHRTEN.EinsatzId, eTBL_FAHRTEN.Id as FahrtId, eTBL_FAHRTEN.KFZKennzeichen, eTBL_FAHRTEN.FahrzeugId,
                                         eTBL_MATERIALVERBRAUCH.Id as MaterialVerbrauchId, eTBL_MATERIALVERBRAUCH.InventarId,
                                         TBL_INVENTAR.Bezeichnung as InventarBezeichnung, TBL_INVENTAR.Inventarnummer as InventarNummer,
                                         eTBL_MATERIALVERBRAUCH.StandortId, dbo.fnGetStandortName('', eTBL_MATERIALVERBRAUCH.StandortId) as Standortname,
                                         eTBL_MATERIALVERBRAUCH.Menge as Verbrauchsmenge, eTBL_MATERIALVERBRAUCH.Einheit, eTBL_MATERIALVERBRAUCH.PreisEinheit,
                                         eTBL_MATERIALVERBRAUCH.Verbrauchsart, eTBL_MATERIALVERBRAUCH.ZugewiesenAm, eTBL_MATERIALVERBRAUCH.ZugewiesenVon,
                                         TBL_VERBRAUCH.Storniert as VerbrauchStorniert
                                  FROM eTBL_FAHRTEN
                                         INNER JOIN eTBL_MATERIALVERBRAUCH ON eTBL_FAHRTEN.Id = eTBL_MATERIALVERBRAUCH.FahrtId
                                         LEFT JOIN TBL_INVENTAR ON eTBL_MATERIALVERBRAUCH.InventarId = TBL_INVENTAR.Id
                                         LEFT JOIN TBL_VERBRAUCH ON eTBL_MATERIALVERBRAUCH.VerbrauchId = TBL_VERBRAUCH.Id
                                  WHERE eTBL_FAHRTEN.EinsatzId = @EINSATZID", pEinsatzId, pTableName);
        }

        /// <summary>One page (from 0) of the missions for the overview, newest first, pAnzahl rows a page.</summary>
        public DataTable GetEinsaetze(int pSeite, int pAnzahl)
        {
            // The offset is page times page size, so page 2 with 25 rows skips 50 and returns rows
            // 51 to 75; EinsatzID DESC breaks ties between missions on the same date so paging
            // stays stable.
            DataTable dt = _dal.getDataTable(string.Format(
                @"SELECT EinsatzID, Einsatznummer, Einsatzdatum, VON, BIS, DAUER, Status, StatusFlag, Benutzername, AcceptDate
                  FROM eVW_EINSAETZE ORDER BY Einsatzdatum DESC, EinsatzID DESC OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", pSeite * pAnzahl, pAnzahl),
                new DataAccessParameterCollection());
            if (dt != null) dt.TableName = "Einsaetze";
            return dt;
        }

        /// <summary>Cancels a booked consumption: the stock is given back, the row stays marked as cancelled.</summary>
        public void DeleteGebuchtenVerbrauch(int pMaterialVerbrauchId, int pBenutzerId)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            p.Add("@MaterialVerbrauchId", pMaterialVerbrauchId, SqlDbType.Int);
            p.Add("@BenutzerId", pBenutzerId, SqlDbType.Int);
            // The stored procedure gives the stock back and marks the row; this method only passes
            // the IDs.
            _dal.excecuteStoredProcedure("hudiv_Einsatz_DeleteGebuchtenVerbrauch", p);
        }

        /// <summary>Adds a consumption to an accepted mission and books it at once.</summary>
        public void InsertNewVerbrauch(int pFahrtId, int pInventarId, int pStandortId, int pMenge, double? pPreisEinheit, string pVerbrauchsart, int pBenutzerId)
        {
            DataAccessParameterCollection p = VerbrauchParameter(pFahrtId, pInventarId, pStandortId, pMenge, pPreisEinheit, pVerbrauchsart, pBenutzerId);
            _dal.excecuteStoredProcedure("hudiv_Einsatz_InsertNewVerbrauch", p);
        }

        /// <summary>
        /// Shared parameter builder for a consumption row; the whole quantity is sent as Decimal,
        /// and a missing unit price is sent as DBNull so the database stores NULL.
        /// </summary>
        internal static DataAccessParameterCollection VerbrauchParameter(int pFahrtId, int pInventarId, int pStandortId, int pMenge, double? pPreisEinheit, string pVerbrauchsart, int pBenutzerId)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            p.Add("@FahrtId", pFahrtId, SqlDbType.Int);
            p.Add("@InventarId", pInventarId, SqlDbType.Int);
            p.Add("@StandortId", pStandortId, SqlDbType.Int);
            p.Add("@Menge", pMenge, SqlDbType.Decimal);
            p.Add("@PreisEinheit", pPreisEinheit.HasValue ? (object)pPreisEinheit.Value : DBNull.Value, SqlDbType.Float);
            p.Add("@Verbrauchsart", pVerbrauchsart, SqlDbType.VarChar);
            p.Add("@BenutzerId", pBenutzerId, SqlDbType.Int);
            return p;
        }

        /// <summary>Books every assigned consumption of the mission on its location and marks the mission completed.</summary>
        public void AcceptVerbrauch(int pEinsatzId, int pBenutzerId)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            p.Add("@EinsatzId", pEinsatzId, SqlDbType.Int);
            p.Add("@BenutzerId", pBenutzerId, SqlDbType.Int);
            // The status is sent as the enum member's name text, not its number.
            p.Add("@StatusFlag", CodeFlags.EinsatzStatus.Completed.ToString(), SqlDbType.VarChar);
            _dal.excecuteStoredProcedure("hudiv_Einsatz_AcceptVerbrauch", p);
        }

        /// <summary>
        /// The value of the field (code flag pCodeFlag, else name pName) in the product group of the
        /// inventory item; an empty string when there is none.
        /// </summary>
        public object GetWarengruppenValue(string pCodeFlag, string pName, int pInventarId)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            p.Add("@CODEFLAG", pCodeFlag, SqlDbType.VarChar);
            p.Add("@NAME", pName, SqlDbType.VarChar);
            p.Add("@INVENTARID", pInventarId, SqlDbType.Int);
            // The ORDER BY puts a match on the code flag before a match on the name, so when both
            // exist the code flag field wins; a null scalar becomes an empty string.
            return _dal.getScalar(@"SELECT TOP 1 TBL_WARENGRUPPEN_DATEN.Wert
                                    FROM TBL_INVENTAR
                                        INNER JOIN TBL_WARENGRUPPEN_DATEN ON TBL_INVENTAR.WarengruppenID = TBL_WARENGRUPPEN_DATEN.WarengruppenID
                                        INNER JOIN TBL_FELDDEFINITIONEN ON TBL_WARENGRUPPEN_DATEN.FeldDefinitionenID = TBL_FELDDEFINITIONEN.ID
                                    WHERE TBL_INVENTAR.ID = @INVENTARID AND (TBL_FELDDEFINITIONEN.CodeFlag = @CODEFLAG OR TBL_FELDDEFINITIONEN.Name = @NAME)
                                    ORDER BY CASE WHEN TBL_FELDDEFINITIONEN.CodeFlag = @CODEFLAG THEN 0 ELSE 1 END", p) ?? string.Empty;
        }

        public StatusDefinitionDictionary GetAllStatusDefinitionen()
        {
            StatusDefinitionDictionary result = new StatusDefinitionDictionary();
            DataTable dt = _dal.getDataTable("SELECT Id, Beschreibung, CodeFlag FROM eTBL_STATUSDEFINITIONEN ORDER BY Id", new DataAccessParameterCollection());
            if (dt != null)
                foreach (DataRow row in dt.Rows)
                    result.Add((int)row["Id"], new StatusDefinition((int)row["Id"], row["Beschreibung"].ToString(), row["CodeFlag"].ToString()));
            return result;
        }
    }

    /// <summary>The status definitions of the missions by ID.</summary>
    public class StatusDefinitionDictionary : Dictionary<int, StatusDefinition>
    {
    }
}
