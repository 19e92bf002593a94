/*
 * Builds the QUALARO consumption detail data and books changes to it. MaterialVerbrauch loads the
 * current mission's imported consumption and its booked consumption. It adds a synthetic
 * "[ZUSÄTZLICH]" import row per vehicle and trip for bookings that have no import, and links the
 * vehicle, import and booking tables in one DataSet through two relations. The booking methods
 * read the unit price under the shared setting key where needed, call VerbrauchDB or EinsatzDB,
 * and then call NotifyObservers so views rebuild from a fresh DataSet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using ZenraVo.DAL;

using MiroVex.BLL.Verbrauch;
using MiroVex.Basis.Models;

namespace MiroVex.Custom.QUALARO.Models
{
    /// <summary>
    /// QUALARO Anpassungen für das VerbrauchDetails-Model
    /// </summary>
    public class VerbrauchDetailsQUALARO : VerbrauchDetailsModel
    {
        /// <summary>
        /// Same price setting key as in EinsatzDetailsQUALARO; changing one without the other
        /// gives different prices for the same item.
        /// </summary>
        private const string PREISEINHEIT = "QUALARO_PREIS_EINHEIT";

        internal VerbrauchDetailsQUALARO(string pModelName)
            : base(pModelName)
        { }

        /// <summary>
        /// Name given to the table returned by GetImportVerbrauch, so the import table can be found
        /// under this name in the DataSet.
        /// </summary>
        public override string DataTableNameImportdaten
        {
            get
            {
                return "ImportVerbrauchDetailQUALARO";
            }
        }

        /// <summary>
        /// Each access queries the database again and builds a new DataSet; changes made to a
        /// previously returned set are not seen here.
        /// </summary>
        public override DataSet MaterialVerbrauch
        {
            get
            {
                //importierte Materialverbrauchsdaten
                DataTable import = GetImportVerbrauch(base.EinsatzDetails.EinsatzNo);

                //gebuchter Materialverbrauch
                DataTable verbrauch = base.GetMaterialVerbrauch(base.EinsatzDetails.EinsatzNo);

                // Fahrzeugdaten suchen
                DataTable kfz = this.FahrzeugInformationen;
                // Setting the key requires unique, non-null Id values in the vehicle table; Copy
                // later keeps this key.
                kfz.PrimaryKey = new DataColumn[] { kfz.Columns["Id"] };

                DataTable addVerbrauch = verbrauch.Clone();
                addVerbrauch.TableName = "Additionals";

                List<string> fahrzeuge = new List<string>();

                //nach nicht importierten Verbräuchen suchen
                foreach (DataRow row in verbrauch.Rows)
                {
                    int fahrtId = 0;
                    // A value that doesn't parse leaves 0, so the filter then looks for FahrtId 0.
                    int.TryParse(row["FahrtId"].ToString(), out fahrtId);

                    int inventarId = 0;
                    int.TryParse(row["InventarId"].ToString(), out inventarId);

                    // Both values are ints, so the formatted filter holds only numbers; an import
                    // row matches only if trip and item are both equal.
                    string filter = string.Format("FahrtId = {0} AND InventarId = {1}", fahrtId, inventarId);

                    DataRow[] rows = import.Select(filter);

                    // Select returns an empty array when nothing matches; such a booking has no
                    // imported counterpart.
                    if (rows == null || rows.Length < 1) // ist nicht importiert
                    {
                        // immer abspeichern ob zus. oder nicht
                        int fzgId = 0;
                        // Bookings without a numeric FahrzeugId stay unchanged and get no
                        // synthetic parent.
                        if (int.TryParse(row["FahrzeugId"].ToString(), out fzgId))
                        {
                            // Overwriting the booked row's InventarId with the negated vehicle id
                            // makes relVerbrauch attach it to the synthetic import row. For
                            // example, vehicle 17 on trip 5 gives InventarId -17, which matches
                            // the added row with FahrtId 5 and InventarId -17.
                            row["InventarId"] = fzgId * -1;

                            // One synthetic parent per vehicle and trip: a second unimported row of
                            // vehicle 17 on the same trip reuses the row already added.
                            string fzgKey = row["FahrtId"].ToString() + "|" + fzgId;
                            if (!fahrzeuge.Contains(fzgKey))
                            {
                                fahrzeuge.Add(fzgKey);

                                // The row comes from the import table's schema; columns not set
                                // below stay DBNull.
                                DataRow newRow = import.NewRow();
                                // The synthetic row takes its FahrtId from the unimported row of
                                // that vehicle on this trip.
                                newRow["Id"] = fzgId * -1; ;
                                newRow["FahrtId"] = row["FahrtId"];
                                newRow["InventarId"] = fzgId * -1; ;
                                newRow["InventarBezeichnung"] = "[ZUSÄTZLICH]";
                                import.Rows.Add(newRow);
                            }
                        }
                    }
                }

                // Copies are added because a DataTable that already belongs to one DataSet cannot
                // be added to another; the copies include the synthetic rows and the changed
                // InventarIds.
                DataTable importCopy = import.Copy();
                DataTable verbrauchCopy = verbrauch.Copy();
                DataTable kfzCopy = kfz.Copy();

                DataSet ds = new DataSet("KFZ_ImportVerbrauch");
                ds.Tables.Add(kfzCopy);
                ds.Tables.Add(verbrauchCopy);
                ds.Tables.Add(importCopy);

                // Links each vehicle row by its Id to the import rows with that FahrtId. Passing
                // false creates no constraints, so import rows without a matching parent are
                // allowed.
                DataRelation relKFZ = new DataRelation("relKFZ", kfzCopy.Columns["Id"], importCopy.Columns["FahrtId"], false);

                // The composite key (FahrtId, InventarId) ties each booking to its import row, or
                // to the synthetic row through the negative id.
                DataRelation relMatVerb = new DataRelation("relVerbrauch",
                    new DataColumn[] { importCopy.Columns["FahrtId"], importCopy.Columns["InventarId"] },
                    new DataColumn[] { verbrauchCopy.Columns["FahrtId"], verbrauchCopy.Columns["InventarId"] }, false);

                ds.Relations.Add(relKFZ);
                ds.Relations.Add(relMatVerb);

                return ds;
            }
        }
        public override DataTable MaterialVerbrauchParentTable
        {
            get
            {
                // Builds the whole DataSet again and returns the table named DataTableNameKFZ, or
                // null if no table has that name.
                return MaterialVerbrauch.Tables[this.DataTableNameKFZ];
            }

        }

        #region Datenzugriffsmethoden

        private DataTable GetImportVerbrauch(string pEinsatzNummer)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            p.Add("@EINSATZNUMMER", pEinsatzNummer, System.Data.SqlDbType.VarChar);

            // The LEFT JOIN keeps imported lines whose InventarId has no inventory row; the CASE
            // labels them "unbekanntes Inventar", while InventarNummer stays NULL.
            DataTable results = base.DAL.getDataTable(
                        @"SELECT 
		                                eTBL_EINSAETZE.Id,
		                                eTBL_EINSAETZE.Einsatznummer,
		                                eTBL_EINSAETZE.Einsatzdatum,
                                        eTBL_FAHRTEN.Id as FahrtId,
		                                eTBL_FAHRTEN.KFZKennzeichen,
										eTBL_FAHRTEN.FahrzeugId,
		                                eTBL_MATERIALVERBRAUCH_QUALARO.InventarId,
										CASE
											WHEN ((SELECT COUNT(*) FROM TBL_INVENTAR WHERE Id = eTBL_MATERIALVERBRAUCH_QUALARO.InventarId) > 0)
												THEN TBL_INVENTAR.Bezeichnung
											ELSE 'unbekanntes Inventar'
										END as InventarBezeichnung,
                                        TBL_INVENTAR.Inventarnummer as InventarNummer,
		                                eTBL_MATERIALVERBRAUCH_QUALARO.Menge as Verbrauchsmenge,
		                                eTBL_MATERIALVERBRAUCH_QUALARO.Einheit,
		                                eTBL_MATERIALVERBRAUCH_QUALARO.Transportziel,
		                                eTBL_MATERIALVERBRAUCH_QUALARO.Verbrauchsart,
		                                eTBL_MATERIALVERBRAUCH_QUALARO.ImportDatum,
		                                eTBL_MATERIALVERBRAUCH_QUALARO.Bemerkung as Importhinweis
                                FROM
		                                eTBL_EINSAETZE 
			                                INNER JOIN eTBL_FAHRTEN ON eTBL_Einsaetze.Id = eTBL_FAHRTEN.EinsatzId
			                                INNER JOIN eTBL_MATERIALVERBRAUCH_QUALARO ON eTBL_FAHRTEN.Id = eTBL_MATERIALVERBRAUCH_QUALARO.FahrtId
			                                LEFT JOIN TBL_INVENTAR ON eTBL_MATERIALVERBRAUCH_QUALARO.InventarId = TBL_INVENTAR.Id
                                WHERE
		                                eTBL_EINSAETZE.Einsatznummer = @EINSATZNUMMER"
                                    , p);

            // Only a non-null result is renamed; null is passed on to the caller as is.
            if (results != null)
                results.TableName = this.DataTableNameImportdaten;

            return results;
        }
        #endregion

        #region Pflegemethoden
        /// <summary>
        /// Verbrauchszuweisung hinzufügen
        /// </summary>
        public override void Zuweisen(int pFahrtId, int pInventarId, int pStandortId, int pVerbrauchsMenge, string pVerbrauchsart)
        {
            // The unit price is read under the key shared with EinsatzDetailsQUALARO and may be
            // null; it is passed on unchanged.
            double? preiseinheit = base.GetPreisEinheit(PREISEINHEIT, pInventarId);

            // Inventar auf Fahrzeug verbuchen
            VerbrauchDB db = new VerbrauchDB(base.DAL);
            db.AssignVerbrauch(pFahrtId, pInventarId, pStandortId, pVerbrauchsMenge, preiseinheit, pVerbrauchsart, this.Host.BenutzerID);

            // Observer informieren und View aktualisieren
            NotifyObservers();
        }
        /// <summary>
        /// Zuweisung löschen, damit wieder auf "nichts zuweisen" zeigt
        /// </summary>
        public override void ZuweisungLoeschen(int pDatensatzId)
        {
            // sucht die zu reversierenden Datensätze mittels Datensatz-ID
            VerbrauchDB db = new VerbrauchDB(base.DAL);
            // Calls ReverseVerbrauch, a different VerbrauchDB call from the DeleteVerbrauch used
            // by VerbrauchLoeschen.
            db.ReverseVerbrauch(pDatensatzId);

            // Observer informieren und View aktualisieren
            NotifyObservers();
        }

        /// <summary>
        /// Verbrauch hinzufügen
        /// </summary>
        public override void VerbrauchHinzufuegen(int pFahrtId, int pInventarId, int pStandortId, int pVerbrauchsMenge, string pVerbrauchsart)
        {
            double? preiseinheit = base.GetPreisEinheit(PREISEINHEIT, pInventarId);

            // Inventar auf Fahrzeug verbuchen
            VerbrauchDB db = new VerbrauchDB(base.DAL);
            // Prices the item the same way as Zuweisen, but books through AddVerbrauch instead of
            // AssignVerbrauch.
            db.AddVerbrauch(pFahrtId, pInventarId, pStandortId, pVerbrauchsMenge, preiseinheit, pVerbrauchsart, this.Host.BenutzerID);

            // Observer informieren und View aktualisieren
            NotifyObservers();
        }

        /// <summary>
        /// Verbrauch löschen
        /// </summary>
        public override void VerbrauchLoeschen(int pDatensatzId)
        {
            // sucht den zu löschenden Datensatz mittels Datensatz-ID
            VerbrauchDB db = new VerbrauchDB(this.DAL);
            db.DeleteVerbrauch(pDatensatzId);

            // Observer informieren und View aktualisieren
            NotifyObservers();
        }

        /// <summary>
        /// Accepts the consumption of the whole mission through EinsatzDB, using the mission's Id
        /// and the current user, then notifies observers.
        /// </summary>
        public override void Complete()
        {
            /* Verbrauch auf FZ-Inventar verbuchen */
            MiroVex.BLL.Einsatz.EinsatzDB db = new MiroVex.BLL.Einsatz.EinsatzDB(Host.DAL);
            int userid = Host.BenutzerID;
            int einsatzid = EinsatzDetails.Id;
            // FZ-Inventar ist gebucht -> Einsatz darf nicht mehr editiert werden
            db.AcceptVerbrauch(einsatzid, userid);
            // Observer informieren und View aktualisieren
            NotifyObservers();
        }

        #endregion

    }
}
