/*
 * Reads, writes and deletes Begehung rows through the shared Global.DAL object, using SQL text
 * held in clsSQLBefehle or written inline. GetAllBegehungen asks getObjekte_WhereClause for a
 * filter built from the chosen Standorte, Nutzungsarten and search text. It runs the list query
 * newest first and then adds a computed column with the date of the next Brandschau for each row.
 * Insert and update bind every field as a typed parameter and turn missing optional values into
 * DBNull. Deleting a Begehung also deletes its Mängel through Maengel, and two helpers read an
 * application setting and check whether a Brandschau number is already used.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using ZenraVo.DAL;

namespace NordeTro.BLL.Zugriff
{
    /// <summary>
    /// All members are static and keep no state; each call builds its own parameter collection and
    /// goes straight to Global.DAL.
    /// </summary>
    public class Begehungen
    {
        /// <summary>
        ///  Get all Begehungen
        /// </summary>
        /// <returns>DataTable</returns>
        public static DataTable GetAllBegehungen(ZenraVo.BLL.StandortDictionary pStandorte, ZenraVo.BLL.NutzungsartDictionary pNutzungsarten, string sSuchtext)
        {
            // The filter is plain SQL text and is never empty. With nothing chosen it is " 1 = 1
            // ", so the WHERE keyword appended below always has a condition after it.
            string sWhereClause = getObjekte_WhereClause(pStandorte, pNutzungsarten, sSuchtext);

            DataTable dt = new DataTable();
            // The clause carries its values as literals, so this collection goes to the DAL empty.
            DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();

            string strStatement = NordeTro.BLL.Zugriff.clsSQLBefehle.SelectAllBegehungen + " WHERE " + sWhereClause + " ORDER by Datum DESC ";
            dt = Global.DAL.getDataTable(strStatement, aParameterCollection);

            // The extra column is added only when rows came back. A null or empty result is
            // returned as it is, without the "Nächste Brandschau" column.
            if (dt != null && dt.Rows.Count > 0)
            {
                // SetOrdinal(3) moves the new column to the fourth position. It stays DBNull in
                // every row whose interval does not end up greater than 0.
                dt.Columns.Add("Nächste Brandschau", typeof(System.DateTime)).SetOrdinal(3);
                foreach (DataRow dr in dt.Rows)
                {
                    // Datum goes through its string form and back with the current culture. A
                    // DBNull Datum gives an empty string, which Convert.ToDateTime rejects with a
                    // FormatException, so every row needs a Datum.
                    DateTime dtDatum = Convert.ToDateTime(dr["Datum"].ToString());
                    
                    int iIntervall = 0;
                    // A row's own Intervall is used first. When it is empty, not an integer or 0,
                    // the interval of the row's Nutzungsart is read from TBL_NUTZUNGSARTEN
                    // instead, which costs one extra query per such row.
                    if (!Int32.TryParse(dr["Intervall"].ToString(), out iIntervall) || iIntervall == 0)
                    {
                        DataAccessParameterCollection aParameters = new DataAccessParameterCollection();
                        aParameters.Add("@ID", dr["NutzungsartID"], SqlDbType.Int);
                        string sSQL = "SELECT Intervall FROM TBL_NUTZUNGSARTEN WHERE ID = @ID";
                        string sIntervall = Global.DAL.getScalar(sSQL, aParameters);
                        // If that lookup yields nothing parsable, TryParse leaves iIntervall at 0
                        // and the row gets no next date.
                        Int32.TryParse(sIntervall, out iIntervall);
                    }
                    DateTime dtNextDatum = dtDatum;

                    // The day branch divides by 1440, so the interval is counted in units of 1440
                    // per day; 43200 is 30 such days and 518400 is 12 times 43200.
                    if (iIntervall > 0)
                    {
                        int iYears = 0;
                        int iMonth = 0;
                        int iDays = 0;

                        // Whole multiples of 518400 become calendar years, e.g. 1036800 gives
                        // AddYears(2). A value such as 777600 (1.5 times 518400) fails the modulo
                        // test and falls to the month branch as 18 months.
                        if (iIntervall >= 518400 && iIntervall % 518400 == 0)
                        {
                            iYears = Convert.ToInt32(iIntervall / 518400);
                            dtNextDatum = dtNextDatum.AddYears(Convert.ToInt32(iYears));
                        }
                        else if (iIntervall >= 43200 && iIntervall % 43200 == 0)
                        {
                            // Whole multiples of 43200 become calendar months, e.g. 129600 gives 3
                            // months. AddMonths clamps to the last day of the month, so 31 January
                            // plus one month lands on 28 or 29 February.
                            iMonth = Convert.ToInt32(iIntervall / 43200);
                            dtNextDatum = dtNextDatum.AddMonths(iMonth);
                        }

                        else
                        {
                            // Everything else is counted in whole days by integer division: 2880
                            // gives 2 days and 2000 gives 1 day. Any value from 1 to 1439 gives 0
                            // days, which writes Datum itself as the next date.
                            iDays = Convert.ToInt32(iIntervall / 1440);
                            dtNextDatum = dtNextDatum.AddDays(iDays);
                        }
                        dr["Nächste Brandschau"] = dtNextDatum;
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Builds the condition text without the WHERE keyword, from up to three parts joined by
        /// AND: the search text, the Standort ids and the Nutzungsart ids. Both dictionaries must
        /// be non-null, as Count is read without a check. Only their keys are used and are written
        /// as literals, e.g. Standorte {3, 7} with no search text and no Nutzungsarten gives "
        /// STANDORTID IN (3,7) ".
        /// </summary>
        public static string getObjekte_WhereClause(ZenraVo.BLL.StandortDictionary pStandorte, ZenraVo.BLL.NutzungsartDictionary pNutzungsarten, string sSuchtext)
        {
            DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();
            string sb = "";
            string sStandorte = "";
            string sNutzungsarten = "";
            
            // wurde eine Suchtext eingegeben?
            if (!string.IsNullOrEmpty(sSuchtext))
            {
                // Single quotes are doubled so the text can sit inside the SQL string literal,
                // e.g. O'Brien becomes O''Brien.
                string sSuchtextSql = sSuchtext.Replace("'", "''");
                // The Standort pattern has a space after the leading % so it only matches where
                // the text follows a space; the Bezeichnung pattern has none. The two conditions
                // are joined by OR inside brackets, so a following AND applies to both tests.
                sb = " (Standort like '% " + sSuchtextSql + "%' OR Bezeichnung Like '%" + sSuchtextSql + "%') ";
            }

            // gibt es Standorte
            if (pStandorte.Count > 0)
            {
                System.Text.StringBuilder sStandortCodes = new System.Text.StringBuilder();
                // Each key is followed by a comma, so {3, 7} yields "3,7," before the trim below.
                foreach (int iKey in pStandorte.Keys)
                {
                    sStandortCodes.Append(iKey.ToString());
                    sStandortCodes.Append(",");
                }
                sStandorte = sStandortCodes.ToString();
            }

            // Drops the trailing comma. A non-empty list always has at least two characters, e.g.
            // "5," becomes "5".
            if (sStandorte.Length > 1) sStandorte = sStandorte.Substring(0, sStandorte.Length - 1);
            if (sStandorte.Length > 0)
            {
                // sb.Trim() tells whether an earlier part exists, and so whether this part needs a
                // leading AND.
                if (sb.Trim().Length > 0)
                {
                    sb = sb + " AND STANDORTID IN (" + sStandorte + ") ";
                }
                else
                {
                    sb = sb + " STANDORTID IN (" + sStandorte + ") ";
                }
            }

            // gibt es Nutzungsarten?
            if (pNutzungsarten.Count > 0)
            {
                System.Text.StringBuilder sNutzungsartCodes = new System.Text.StringBuilder();
                foreach (int iKey in pNutzungsarten.Keys)
                {
                    sNutzungsartCodes.Append(iKey.ToString());
                    sNutzungsartCodes.Append(",");
                }
                sNutzungsarten = sNutzungsartCodes.ToString();
            }

            // Same trailing-comma trim as for the Standort list.
            if (sNutzungsarten.Length > 1) sNutzungsarten = sNutzungsarten.Substring(0, sNutzungsarten.Length - 1);
            if (sNutzungsarten.Length > 0)
            {
                // AND is needed if either the search text or the Standort part came first.
                if (sb.Trim().Length > 0)
                {
                    sb = sb + " AND NUTZUNGSARTID IN (" + sNutzungsarten + ") ";
                }
                else
                {
                    sb = sb + " NUTZUNGSARTID IN (" + sNutzungsarten + ") ";
                }
            }
            // fehler abfangen wenn kein Standort gewählt wurde
            if (sStandorte.Length == 0 && sNutzungsarten.Length == 0 &&
                string.IsNullOrEmpty(sSuchtext))
            {
                sb = " 1 = 1 ";
            }


            return sb.ToString();
        }

        /// <summary>
        ///  Get Begehung by ID
        /// </summary>
        /// <returns>DataTable</returns>
        public static DataTable GetBegehungenbyID(string ID)
        {
            // The id arrives as a string and is bound with SqlDbType.Int; any conversion of the
            // text is left to the data layer.
            DataTable dt = new DataTable();
            DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();

            aParameterCollection.Add("@ID", ID, SqlDbType.Int);

            dt = Global.DAL.getDataTable(NordeTro.BLL.Zugriff.clsSQLBefehle.SelectBegehungbyID, aParameterCollection);
            return dt;
        }

        /// <summary>
        ///  Get Begehungen by ObjektID
        /// </summary>
        /// <returns>DataTable</returns>
        public static DataTable GetBegehungenbyObjektID(string ObjektID)
        {
            // Returns every Begehung linked to one Objekt as a table, with the ObjektID string
            // bound as an Int parameter.
            DataTable dt = new DataTable();
            DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();

            aParameterCollection.Add("@ObjektID", ObjektID, SqlDbType.Int);

            dt = Global.DAL.getDataTable(NordeTro.BLL.Zugriff.clsSQLBefehle.SelectBegehungbyObjektID, aParameterCollection);
            return dt;
        }


        /// <summary>
        ///  Add Begehung and return new ID
        /// </summary>
        /// <returns>Long</returns>
        public static long AddBegehung(object Datum, object Erinnerung, object ObjektID, string Beginn, string Ende, object Nummer, object NachschauNoetig, object aufwand, object ausstellerID, object pkwKilometer, object pkwAnzahl)
        {
            // Returns the id the insert returns for its own row; -1 if it returns nothing.
            long returnID = 0;

            // A missing reminder date is sent as DBNull so the Date parameter becomes SQL NULL;
            // Datum gets no such conversion.
            if (Erinnerung == null)
            { Erinnerung = DBNull.Value; }
            DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();
            aParameterCollection.Add("@Datum", Datum, SqlDbType.Date);
            aParameterCollection.Add("@Erinnerung", Erinnerung, SqlDbType.Date);
            aParameterCollection.Add("@ObjektID", ObjektID, SqlDbType.Int);
            // Beginn and Ende come in as strings but are bound as DateTime.
            aParameterCollection.Add("@Beginn", Beginn, SqlDbType.DateTime);
            aParameterCollection.Add("@Ende", Ende, SqlDbType.DateTime);
            aParameterCollection.Add("@Nummer", Nummer, SqlDbType.VarChar);
            aParameterCollection.Add("@NachschauNoetig", NachschauNoetig, SqlDbType.Bit);

            // seit V1.0.10.8
            if (aufwand != null && aufwand.ToString().Trim() != string.Empty)
                aParameterCollection.Add("@Aufwand", aufwand, SqlDbType.Int);
            else
                aParameterCollection.Add("@Aufwand", DBNull.Value, SqlDbType.Int);
            // Like Aufwand above, each optional Int field is sent as DBNull when it is null or its
            // text form is blank after trimming, e.g. "" or "  ". Any other value is passed on
            // unchanged.
            if (ausstellerID != null && ausstellerID.ToString().Trim() != string.Empty)
                aParameterCollection.Add("@AusstellerID", ausstellerID, SqlDbType.Int);
            else
                aParameterCollection.Add("@AusstellerID", DBNull.Value, SqlDbType.Int);
            // seit 2.0.0.5
            if (pkwKilometer != null && pkwKilometer.ToString().Trim() != string.Empty)
                aParameterCollection.Add("@PKWKilometer", pkwKilometer, SqlDbType.Int);
            else
                aParameterCollection.Add("@PKWKilometer", DBNull.Value, SqlDbType.Int);
            if (pkwAnzahl != null && pkwAnzahl.ToString().Trim() != string.Empty)
                aParameterCollection.Add("@PKWAnzahl", pkwAnzahl, SqlDbType.Int);
            else
                aParameterCollection.Add("@PKWAnzahl", DBNull.Value, SqlDbType.Int);

            // The insert returns the ID of its own row, not the newest ID of the table.
            string sNewID = Global.DAL.getScalarAllowNullParams(NordeTro.BLL.Zugriff.clsSQLBefehle.InsertBegehung, aParameterCollection);
            // A non-numeric result makes Convert.ToInt64 throw a FormatException rather than
            // return -1.
            returnID = string.IsNullOrEmpty(sNewID) ? -1 : Convert.ToInt64(sNewID);

            return returnID;
        }

        /// <summary>
        /// Delete Begehung by ID
        /// </summary>
        /// <returns></returns>
        public static void DeleteBegehungbyID(string BegehungsID)
        {
            // The Begehung row is deleted first, then its Mängel through
            // Maengel.DeleteMangelbyBegehungsID with the same id. These are two separate DAL
            // calls, so an exception in the first stops the second.
            DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();

            aParameterCollection.Add("@ID", BegehungsID, SqlDbType.Int);

            Global.DAL.sendStatement(NordeTro.BLL.Zugriff.clsSQLBefehle.DeleteBegehungbyID, aParameterCollection);

            //Delete Mängel
            Maengel.DeleteMangelbyBegehungsID(BegehungsID);
        }

        /// <summary>
        ///  Update Begehung by BegehungsID
        /// </summary>
        /// <returns></returns>
        public static void UpdateBegehungbyID(string ID, object Erinnerung, object Datum, object ObjektID, string Beginn, string Ende, object Nummer, object NachschauNoetig, object aufwand, object ausstellerID,object pkwKilometer, object pkwAnzahl)
        {
            // The parameter order differs from AddBegehung: here Erinnerung comes before Datum.
            // Both are objects, so a swapped call still compiles.
            if (Erinnerung == null)
            { Erinnerung = DBNull.Value; }

            DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();

            // ID selects the row to change. The remaining parameters and their null handling match
            // AddBegehung.
            aParameterCollection.Add("@ID", ID, SqlDbType.Int);
            aParameterCollection.Add("@Datum", Datum, SqlDbType.Date);
            aParameterCollection.Add("@Erinnerung", Erinnerung, SqlDbType.Date);
            aParameterCollection.Add("@ObjektID", ObjektID, SqlDbType.Int);
            aParameterCollection.Add("@Beginn", Beginn, SqlDbType.DateTime);
            aParameterCollection.Add("@Ende", Ende, SqlDbType.DateTime);
            aParameterCollection.Add("@Nummer", Nummer, SqlDbType.VarChar);
            aParameterCollection.Add("@NachschauNoetig", NachschauNoetig, SqlDbType.Bit);

            // seit V1.0.10.8
            if(aufwand != null && aufwand.ToString().Trim() != string.Empty)
                aParameterCollection.Add("@Aufwand", aufwand, SqlDbType.Int);
            else
                aParameterCollection.Add("@Aufwand", DBNull.Value, SqlDbType.Int);
            if (ausstellerID != null && ausstellerID.ToString().Trim() != string.Empty)
                aParameterCollection.Add("@AusstellerID", ausstellerID, SqlDbType.Int);
            else
                aParameterCollection.Add("@AusstellerID", DBNull.Value, SqlDbType.Int);
            // seit 2.0.0.5
            if (pkwKilometer != null && pkwKilometer.ToString().Trim() != string.Empty)
                aParameterCollection.Add("@PKWKilometer", pkwKilometer, SqlDbType.Int);
            else
                aParameterCollection.Add("@PKWKilometer", DBNull.Value, SqlDbType.Int);

            if (pkwAnzahl != null && pkwAnzahl.ToString().Trim() != string.Empty)
                aParameterCollection.Add("@PKWAnzahl", pkwAnzahl, SqlDbType.Int);
            else
                aParameterCollection.Add("@PKWAnzahl", DBNull.Value, SqlDbType.Int);

            Global.DAL.sendStatement(NordeTro.BLL.Zugriff.clsSQLBefehle.UpdateBegehungbyID, aParameterCollection);
        }

        /// <summary>
        /// Returns whatever strBegehungenGetLastID yields, as a long, or -1 when the scalar is null
        /// or empty. It is a separate query from the one that gives AddBegehung its id.
        /// </summary>
        public static long GetLastRowID()
        {
            long iLastID = -1;
            DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();
            string sLastID = Global.DAL.getScalar(clsSQLBefehle.strBegehungenGetLastID, aParameterCollection);
            if (!string.IsNullOrEmpty(sLastID))
            {
                iLastID = Convert.ToInt64(sLastID);
            }
            return iLastID;
        }
        /// <summary>
        /// prüft ob das Automatische erstellen der Brandschaunummern aktiv ist
        /// </summary>
        /// <returns></returns>
        public static bool isAutoBVSNummer()
        {
            // The setting is read from TBL_Anwendung under a fixed key and converted to varchar in
            // SQL, so getScalar returns text.
            DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();
            string sSQL = "SELECT CONVERT(varchar(500), Wert) As Wert FROM TBL_Anwendung WHERE Schluessel = 'AutomatischeBrandschaunummernvergabe'";
            string sAutoNummer = Global.DAL.getScalar(sSQL, aParameterCollection);
            // bool.TryParse accepts only "True" or "False" in any letter case, with surrounding
            // spaces. Any other text such as "1", or a missing row, gives false.
            if (!string.IsNullOrEmpty(sAutoNummer))
            {
                bool bAutoNummer = false;
                bool.TryParse(sAutoNummer, out bAutoNummer);
                return bAutoNummer;
            }
            else
                return false;
        }

        /// <summary>
        /// Counts the Begehungen whose Nummer equals the trimmed number. The argument must not be
        /// null, since Trim is called on it.
        /// </summary>
        public static bool existsBrandschauNummer(string BrandschauNummer)
        {
            DataAccessParameterCollection aParameterCollection = new DataAccessParameterCollection();
            
            string sSQL = "SELECT COUNT(ID) FROM MOD_VB_Begehungen WHERE Nummer = @NUMMER";
            aParameterCollection.Add("@NUMMER", BrandschauNummer.Trim(), SqlDbType.VarChar);
            
            string sHasValue = Global.DAL.getScalar(sSQL, aParameterCollection);

            // A result that is null, empty or not an integer counts as not used and gives false.
            // Only a count above 0 gives true.
            if (sHasValue != null)
            {
                if (sHasValue.Length > 0)
                {
                    try
                    {
                        int iHasValue = Convert.ToInt32(sHasValue);
                        if (iHasValue > 0)
                            return true;
                        else
                            return false;
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
                return false;


        }
    }
}
