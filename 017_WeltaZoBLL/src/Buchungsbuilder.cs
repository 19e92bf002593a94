using System;
using System.Data;
using System.Linq;
using ZenraVo.DAL;
using System.Text.RegularExpressions;

namespace WeltaZo.BLL
{
    public class Buchungsbuilder
    {
        #region "Membervariablen"
        private DataAccessSQLClient Dal = null;
        private string AktuellerUserName = null;
        #endregion

        #region "Konstruktoren"
		/// <summary>
		/// Initialisiert den Buchungsbuilder
		/// </summary>
		public Buchungsbuilder(DataAccessSQLClient Dal, string aktuellerUserName)
		{
			this.Dal = Dal;
            this.AktuellerUserName = aktuellerUserName;
		}	
        #endregion
        #region "Methoden"
        /// <summary>
        /// Fügt dem übergbeben Buchungssatz das übergebene Gerät hinzu. Sollte noch kein Satz
        /// existieren wird dieser automatisch angelegt
        /// </summary>
        /// <param name="pBuchungsID">Der Buchungssatz zu dem das Genrät hinzugefügt werden soll. Sollte noch kein Buchungssatz
        /// existieren wird dieser automatisch angelegt</param>
        /// <param name="FirmenID">Die Firmen ID zu der gebucht werden soll. WIrd ein BuchungsID angegeben wird dieser Parameter
        /// nicht ausgewertet</param>
        /// <param name="BuchungstypID">Der Buchungstyp der verwendet werden soll. WIrd ein BuchungsID angegeben wird dieser Parameter
        /// nicht ausgewertet</param>
        /// <param name="InventarID">Die InventarID die gebucht werden soll</param>
        /// <param name="Menge">Die Anzahl die gebucht werden soll</param>
        /// <param name="Preis">Der Mietpreis der verwendet werden soll. WIrd der Parameter auf null oder leer gesetzt dann wird
        /// der Preis 0 verwendet</param>
        /// <param name="Bemerkungen">Bemerkungen die mit zu dieser Buchung gespeichert werden sollen</param>
        /// <returns>Gibt die verwendete Buchungs-ID zurück. Sollte noch kein Buchungssatz dafür existieren wird die neue BuchungsID
        /// zurückgegeben. Ansonsten die vorhandene BuchungsID</returns>
        public int BucheInventar_zuFirma(int pBuchungsID, int FirmenID, int BuchungstypID, int InventarID,
            int Menge, String Preis, String Bemerkungen)
        {
            
            DataAccessParameterCollection ParaCol = new DataAccessParameterCollection();
            if(String.IsNullOrEmpty(Preis))
            {
                Preis = "0";
            }
            int BuchungsID;
            // A negative pBuchungsID means no booking exists yet, so the else branch creates one.
            // Zero or more adds the item to that booking, and then FirmenID and BuchungstypID are
            // not used here.
            if (pBuchungsID >= 0)
            {
                BuchungsID = pBuchungsID;
                //erst prüfen, ob das Inventar noch nicht IN der vorhandenen Buchung enthalten ist:
                string Sql = "Select BuchungsID,InventarID,Preis,Menge from bTBL_BUCHUNGEN_POSITIONEN where INVENTARID = @INVENTARID AND BUCHUNGSID = @BUCHUNGSID AND RUECKNAHMEDATUM IS NULL";
                ParaCol.Add("@INVENTARID", InventarID, System.Data.SqlDbType.Int);
                ParaCol.Add("@BUCHUNGSID", BuchungsID, System.Data.SqlDbType.Int);
                DataTable OffenePositionen = Dal.getDataTable(Sql, ParaCol);
                // With more than one open position for the item, every one of them gets the new
                // quantity added to its own.
                if (OffenePositionen.Rows.Count>0)
                {
                    //wenn es das schon gibt, dann addieren:
                    foreach (DataRow row in OffenePositionen.Rows)
	                { 
                        int ZeilenInventarID = Convert.ToInt32(row["InventarID"].ToString());
                        if(ZeilenInventarID == InventarID)
                        {
                            int ZeilenBuchungsID = Convert.ToInt32(row["BuchungsID"].ToString());
                            int BisherigeMenge = Convert.ToInt32(row["Menge"].ToString());
                            
                            // These parameters are added to the same collection that already holds
                            // @INVENTARID from the lookup, and each loop pass adds them again.
                            ParaCol.Add("@BuchungsID", ZeilenBuchungsID, System.Data.SqlDbType.Int);
                            ParaCol.Add("@INVENTARID", InventarID, System.Data.SqlDbType.Int);
                            // The new quantity is the requested amount plus what is already out,
                            // e.g. 3 already out plus Menge 2 gives 5.
                            ParaCol.Add("@NEUMENGE", (Menge + BisherigeMenge), System.Data.SqlDbType.Int);
                            Dal.excecuteStoredProcedure("hudiv_BU_updateBuchungsposition", ParaCol);
                        }
	                }
                }
                else
                {
                    //wenn es noch keine Buchung gab, dann neue anlegen:
                    //Buchung anlegen
                    ParaCol.Add("@BUCHUNGSID", BuchungsID, System.Data.SqlDbType.Int);
                    ParaCol.Add("@INVENTARID", InventarID, System.Data.SqlDbType.Int);
                    ParaCol.Add("@MENGE", Menge, System.Data.SqlDbType.Int);
                    // Preis stays a string and is passed as Float, so it has to be a number the
                    // data layer can convert. Null or empty has already become "0".
                    ParaCol.Add("@PREIS", Preis, System.Data.SqlDbType.Float);
                    Dal.excecuteStoredProcedure("hudiv_BU_insertBuchungsposition", ParaCol);
                }
            }
            else
            {
                String pStrFunktion = "hudiv_BU_addBuchung";
                //Neue Buchung anlegen
                ParaCol.Add("@FirmaID", FirmenID, System.Data.SqlDbType.Int);
                ParaCol.Add("@BuchungsTypID", BuchungstypID, System.Data.SqlDbType.Int);
                ParaCol.Add("@AusgabeDatum", System.DateTime.Now, System.Data.SqlDbType.DateTime);
                ParaCol.Add("@AusgabeVon", AktuellerUserName, System.Data.SqlDbType.VarChar);
                ParaCol.Add("@BEMERKUNG", Bemerkungen, System.Data.SqlDbType.VarChar);
                // The return value of hudiv_BU_addBuchung is read as the new booking ID and must
                // convert to int, otherwise Convert.ToInt32 throws before any position is written.
                String NeueBuchungsID = Dal.excecuteStoredProcedure(pStrFunktion, ParaCol).ToString();
                int intNeueBuchungsID = System.Convert.ToInt32(NeueBuchungsID);
                
                // The position parameters are added to the collection that was used to create the
                // booking, so the insert call also carries the booking parameters.
                ParaCol.Add("@BUCHUNGSID", intNeueBuchungsID, System.Data.SqlDbType.Int);
                ParaCol.Add("@INVENTARID", InventarID, System.Data.SqlDbType.Int);
                ParaCol.Add("@MENGE", Menge, System.Data.SqlDbType.Int);
                ParaCol.Add("@PREIS", Preis, System.Data.SqlDbType.Float);
                Dal.excecuteStoredProcedure("hudiv_BU_insertBuchungsposition", ParaCol);
                BuchungsID = intNeueBuchungsID;
            }

            //Buchungszähler erhöhen:
            ParaCol = new DataAccessParameterCollection();
            // Matches only plain non-negative integers with no leading zeros, e.g. "0" or "42" but
            // not "007", "-1" or "4.5". Counter values that fail the match are left unchanged
            // rather than failing the booking.
            Regex rex = new Regex(@"^(0|([1-9][0-9]*))$");
            string sql = "SELECT bTBL_BUCHUNGSTYPEN.FelddefinitionsID, TBL_INVENTAR_DATEN.Wert " +
                " FROM bTBL_BUCHUNGSTYPEN INNER JOIN " +
                " TBL_INVENTAR_DATEN ON bTBL_BUCHUNGSTYPEN.FelddefinitionsID = TBL_INVENTAR_DATEN.FeldDefinitionenID " +
                " WHERE (TBL_INVENTAR_DATEN.InventarID = @INVENTARID) " +
                " AND (bTBL_BUCHUNGSTYPEN.ID = @BUCHUNGSTYPID) ";
            ParaCol.Add("@INVENTARID", InventarID, System.Data.SqlDbType.Int);
            ParaCol.Add("@BUCHUNGSTYPID", BuchungstypID, System.Data.SqlDbType.Int);
            DataTable WertTab = Dal.getDataTable(sql, ParaCol);
            // The counter is raised only when exactly one field row matches the item and booking
            // type. No match or several matches leave it untouched.
            if (WertTab.Rows.Count == 1)
            {
                string WertAlt = WertTab.Rows[0]["Wert"].ToString();
                if (WertAlt != null && WertAlt.Length > 0 && rex.Match(WertAlt).Success)
                {
                    int intWertAlt = System.Convert.ToInt32(WertAlt);
                    int intFeldID = System.Convert.ToInt32(WertTab.Rows[0]["FelddefinitionsID"].ToString());
                    ParaCol = new DataAccessParameterCollection();
                    // The pre-increment sends the old value plus one, e.g. stored "7" is written
                    // as 8. The counter is raised on every call, including when only a quantity
                    // was added.
                    ParaCol.Add("@wert", ++intWertAlt, System.Data.SqlDbType.Int);
                    ParaCol.Add("@INVENTARID", InventarID, System.Data.SqlDbType.Int);
                    ParaCol.Add("@FeldID", intFeldID, System.Data.SqlDbType.Int);
                    Dal.excecuteStoredProcedure("hudiv_BU_updateBuchungsposition_Wert", ParaCol);
                }
            }
            return BuchungsID;
        }
		
		/// <summary>
		/// Entfernt dem übergebenen Buchungssatzes das Gerät
		/// </summary>
		/// <param name="FirmenID">Die Firmen-ID um die die Buchung erfolgen soll. Wird nicht ausgewertet</param>
		/// <param name="BuchungstypID">Der Buchungstyp-ID der die Buchung vorgenommen werden soll. Wird nicht ausgewertet</param>
		/// <param name="InventarID">Die Inventar-ID die zurückgebucht werden soll</param>
		/// <param name="Menge">Die Anzahl die gebucht werden soll. Wird nicht ausgewertet</param>
		/// <param name="BuchungsID">Der Buchungssatz bei dem die Rücknahme von diesem Gerät zu buchen ist.
		/// Ist danach keine offene Position mehr vorhanden, wird der Status des Buchungssatzes aktualisiert</param>
		public void BucheInventar_vonFirma(int FirmenID, int BuchungstypID, int InventarID, 
			int Menge, int BuchungsID)
		{

            DataAccessParameterCollection ParaCol = new DataAccessParameterCollection();

             // This query counts the open positions of the booking before the return is recorded.
             String sql = "SELECT * FROM bTBL_Buchungen_POSITIONEN WHERE (BuchungsID = @BUCHUNGSID) AND Ruecknahmedatum is null";
             ParaCol.Add("@BuchungsID", BuchungsID, System.Data.SqlDbType.Int);

             DataTable OffenePositionen = Dal.getDataTable(sql, ParaCol);
             // More than one open position means others stay out after this return, so only this
             // position is closed.
             if (OffenePositionen.Rows.Count >1)
             {
                 
                 ParaCol.Add("@RuecknahmeVon", AktuellerUserName, System.Data.SqlDbType.VarChar);
                 ParaCol.Add("@BuchungsID", BuchungsID, System.Data.SqlDbType.Int);
                 ParaCol.Add("@INVENTARID", InventarID, System.Data.SqlDbType.Int);
                 Dal.excecuteStoredProcedure("hudiv_BU_updateBuchungsposition_Ruecknahme", ParaCol);
             }
             else
             {
                 ParaCol.Add("@RuecknahmeVon", AktuellerUserName, System.Data.SqlDbType.VarChar);
                 ParaCol.Add("@BuchungsID", BuchungsID, System.Data.SqlDbType.Int);
                 ParaCol.Add("@INVENTARID", InventarID, System.Data.SqlDbType.Int);
                 Dal.excecuteStoredProcedure("hudiv_BU_updateBuchungsposition_Ruecknahme", ParaCol);

                 // These are added again to the same collection, so the status call also receives
                 // @INVENTARID and the earlier entries.
                 ParaCol.Add("@RuecknahmeVon", AktuellerUserName, System.Data.SqlDbType.VarChar);
                 ParaCol.Add("@BuchungsID", BuchungsID, System.Data.SqlDbType.Int);
                 Dal.excecuteStoredProcedure("hudiv_BU_updateBuchungsposition_Ruecknahme_Status", ParaCol);
             }

           
		}
        #endregion
    }
}
