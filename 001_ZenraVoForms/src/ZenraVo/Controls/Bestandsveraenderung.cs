/*
 * Keeps the in-memory inventory overview data in step after a stock change, without a reload. The
 * three public entry points all go through setzeMenge. It updates, or adds, the matching row in
 * TBL_INVENTAR_STANDORTE and then shifts the inventory's Anzahl in TBL_INVENTAR by the same
 * difference. A DataSet must be assigned, through the constructor or DSInventar, before any call
 * has an effect.
 */
using System;
using System.Data;

namespace ZenraVo.Controls
{
    /// <summary>
    /// Trägt eine Bestandsänderung in die geladenen Daten der Inventarübersicht ein, ohne neu zu
    /// laden: die Menge der Zeile für Inventar, Standort und Standorttyp in TBL_INVENTAR_STANDORTE
    /// und die Gesamtmenge (Anzahl) des Inventars in TBL_INVENTAR. Erhöhen und Verringern bringen
    /// die neue Menge am Standort, ein Wareneingang die hinzugekommene Menge.
    /// </summary>
    public class Bestandsveraenderung
    {
        /// <summary>
        /// Shared by every update; while it is null, setzeMenge returns without doing anything.
        /// </summary>
        private DataSet dsInventar;

        public Bestandsveraenderung() { }

        public Bestandsveraenderung(DataSet pDSInventar)
        {
            dsInventar = pDSInventar;
        }

        public DataSet DSInventar
        {
            get { return dsInventar; }
            set { dsInventar = value; }
        }

        /// <summary>
        /// Both this method and neu_BestandVerringert pass the new absolute quantity at the
        /// location (pZugang false), so the same code path handles raising and lowering.
        /// </summary>
        public void neu_BestandErhoeht(int pInventarID, int pStandortID, decimal pMenge, string pStandortTyp)
        {
            setzeMenge(pInventarID, pStandortID, pStandortTyp, pMenge, false);
        }

        public void neu_BestandVerringert(int pInventarID, int pStandortID, decimal pMenge, string pStandortTyp)
        {
            setzeMenge(pInventarID, pStandortID, pStandortTyp, pMenge, false);
        }

        public void neu_WarenEingang(int pInventarID, int pStandortID, decimal pMenge, string pStandortTyp)
        {
            // pZugang true: pMenge is an amount that arrived, so it is added to the existing
            // quantity instead of replacing it.
            setzeMenge(pInventarID, pStandortID, pStandortTyp, pMenge, true);
        }

        /// <summary>
        /// For an existing row, differenz starts as pMenge and is turned into new minus old unless
        /// pZugang is set. A new location row gets pMenge directly. The same differenz is then
        /// added to Anzahl.
        /// </summary>
        private void setzeMenge(int pInventarID, int pStandortID, string pStandortTyp, decimal pMenge, bool pZugang)
        {
            if (dsInventar == null) return;
            decimal differenz = pMenge;
            DataTable standorte = dsInventar.Tables["TBL_INVENTAR_STANDORTE"];
            if (standorte != null)
            {
                // The filter is built by string concatenation, so pStandortTyp goes into the
                // expression as text inside single quotes. Only the first matching row is updated.
                DataRow[] rows = standorte.Select("InventarId = " + pInventarID + " AND StandortId = " + pStandortID + " AND StandortTyp = '" + pStandortTyp + "'");
                if (rows.Length > 0)
                {
                    // A DBNull quantity counts as 0. With old value 10: a new quantity of 7 gives
                    // differenz -3 and Menge 7; a receipt of 5 gives differenz 5 and Menge 15.
                    decimal alt = rows[0]["Menge"] == DBNull.Value ? 0 : Convert.ToDecimal(rows[0]["Menge"]);
                    if (!pZugang) differenz = pMenge - alt;
                    rows[0]["Menge"] = alt + differenz;
                }
                else
                {
                    // No row yet for this inventory, location and type, so one is added with
                    // pMenge. differenz stays pMenge, because the old quantity is effectively 0.
                    DataRow row = standorte.NewRow();
                    row["InventarId"] = pInventarID;
                    row["StandortId"] = pStandortID;
                    row["StandortTyp"] = pStandortTyp;
                    row["Menge"] = pMenge;
                    standorte.Rows.Add(row);
                }
            }
            // If TBL_INVENTAR_STANDORTE is missing, differenz was never reduced by an old value,
            // so Anzahl grows by the full pMenge even for an increase or decrease call.
            DataTable inventar = dsInventar.Tables["TBL_INVENTAR"];
            if (inventar != null && inventar.Columns.Contains("Anzahl"))
                foreach (DataRow row in inventar.Select("ID = " + pInventarID))
                    row["Anzahl"] = (row["Anzahl"] == DBNull.Value ? 0 : Convert.ToDecimal(row["Anzahl"])) + differenz;
        }
    }
}
