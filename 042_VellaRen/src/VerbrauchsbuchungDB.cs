/*
 * Database access for consumption bookings, built on the DAL and user rights given to the
 * constructor and passed unchanged to the BLL classes it creates. GetVerbrauchsartenAuswahl lists
 * the consumption types flagged as GUI-relevant. Buchen books a stock change and then stores extra
 * field values against the new booking ID. GetInventar maps a booking ID back to its inventory
 * item. Buchen reads the current user from GlobalData, so the host must be initialized first.
 */
using ZenraVo.DAL;
using VellaRen.VirtualTree;
using System.Collections.Generic;
using System.Data;

namespace VellaRen
{
    /// <summary>
    /// Datenbankklasse für Verbrauchsbuchungen.
    /// </summary>
    internal class VerbrauchsbuchungDB
    {
        #region private Felder

        private ZenraVo.DAL.DataAccessSQLClient _dal;
        private ZenraVo.BLL.Rights _userRights;

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Initialisiert eine neue Instanz der VerbrauchsbuchungDB-Klasse.
        /// </summary>
        internal VerbrauchsbuchungDB(ZenraVo.DAL.DataAccessSQLClient dal, ZenraVo.BLL.Rights userRights)
        {
            // DB-Verbindung setzen
            _dal = dal;

            // DB-Rechte setzen
            _userRights = userRights;
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Holt die für den Nutzer sichtbaren Verbrauchsarten.
        /// </summary>
        /// <returns>DataTable der für den Nutzer sichtbaren Verbrauchsarten.</returns>
        internal DataTable GetVerbrauchsartenAuswahl()
        {
            // Parameter-Listen anlegen
            DataAccessParameterCollection parameterCollection = new DataAccessParameterCollection();

            // Abfrage definieren
            string commandText = @"SELECT Bezeichnung, CODEFLAG
                            FROM TBL_VERBRAUCHSARTEN
                            WHERE GUIrelevant = 1";

            // Tabelle mit allen Verbrauchsarten holen
            DataTable accessTable = _dal.getDataTable(commandText, parameterCollection);
            // A null table from the DAL is returned as is, without a name.
            if (accessTable != null)
                accessTable.TableName = "VerbrauchsartenAuswahl";
            return accessTable;
        }

        /// <summary>
        /// Returns true only when the stock change yields a booking ID. parameterWerte maps field
        /// IDs to values; it must not be null, and it is read only after the stock change has
        /// already run.
        /// </summary>
        internal bool Buchen(int verbrauchsartId, int inventarId, int? standortId, int? personalId, int? kostenstellenId, int? abteilungsId, int menge, string bemerkung, Dictionary<int, object> parameterWerte)
        {
            bool buchungerfolgt = false;

            ZenraVo.BLL.Bestandsveraenderung.BestandsveraenderungDB bestandsDB = new ZenraVo.BLL.Bestandsveraenderung.BestandsveraenderungDB(_dal, _userRights);

            int? verbrauchId = bestandsDB.Bestandsveraenderung(verbrauchsartId, inventarId, standortId, personalId, kostenstellenId, abteilungsId, menge, GlobalData.Benutzer.ID, bemerkung);

            if (verbrauchId.HasValue)
            {
                foreach (int feldId in parameterWerte.Keys)
                {
                    // Null values are skipped and the others are stored as their ToString text.
                    // They can only be written once the booking ID exists.
                    if (parameterWerte[feldId] != null)
                        bestandsDB.InsertVerbrauchsDaten(verbrauchId.Value, feldId, parameterWerte[feldId].ToString());
                }

                // Success does not depend on how many field values were stored, so an empty
                // dictionary still gives true.
                buchungerfolgt = true;
            }

            return buchungerfolgt;
        }

        internal ZenraVo.BLL.Inventar GetInventar(int verbrauchId)
        {
            ZenraVo.BLL.Inventar inventar = null;

            // Parameter-Listen anlegen
            DataAccessParameterCollection parameterCollection = new DataAccessParameterCollection();

            // Abfrage definieren
            string commandText = @"SELECT InventarId
                            FROM TBL_VERBRAUCH
                            WHERE Id = @VERBRAUCHID";
            parameterCollection.Add("VERBRAUCHID", verbrauchId, SqlDbType.Int);

            // No matching row gives null. If the value arrives as DBNull, its empty ToString fails
            // TryParse, so that case also returns null.
            object invId = _dal.getScalarObject(commandText, parameterCollection);
            if (invId != null)
            {
                int inventarId;
                if (int.TryParse(invId.ToString(), out inventarId))
                {
                    inventar = new ZenraVo.BLL.InventarDB(_dal, _userRights).getInventar(inventarId);
                }
            }

            return inventar;
        }
        #endregion
    }
}
