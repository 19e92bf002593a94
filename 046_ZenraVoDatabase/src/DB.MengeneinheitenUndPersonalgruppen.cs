/*
 * Reads and writes rows of TBL_Anwendung, TBL_INVENTAR_MENGENEINHEITEN and the link table
 * TBL_WARENGRUPPEN_PERSONALGRUPPEN, which ties a Personalgruppe to a Warengruppe together with a
 * contact, an e-mail address and Dispatcher and IsDefault flags. Each public method builds one
 * parameterized SQL statement, fills a fresh DataAccessParameterCollection and hands both to da or
 * DAL. Most methods catch failures, wrap them in a GarbeRa object with the SQL and parameters
 * attached, pass that to a GarbeRaHandler and return null, "" or false instead of throwing. The
 * static helper getIdParameterList turns a comma separated ID string into numbered Int parameters.
 * The collection used to build an IN clause must be the same collection that is later executed
 * with the SQL.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZenraVo.DAL;
 using GarbeRa;

namespace ZenraVo.Database
{
    public partial class DB
    {
        /// <summary>
        /// Database Password
        /// </summary>
        private static string DBPassword = null;
        /// <summary>
        /// Database User
        /// </summary>
        private static string DBUser = null;
        /// <summary>
        /// Database provider type
        /// </summary>
        public static string DBProviderType = null;

        /// <summary>
        /// Adds one Int parameter per ID of a comma separated list and returns the parameter names for an IN clause
        /// </summary>
        private static String getIdParameterList(String strIDs, DataAccessParameterCollection par, String strPrefix)
        {
            // Collects the generated parameter names in order, and its Count also serves as the
            // next free index.
            List<String> names = new List<String>();
            // A null list adds no parameters and falls through to the "NULL" result below.
            if (strIDs != null)
            {
                // Example: "3, x ,17" splits into "3", " x " and "17"; each part is trimmed before
                // parsing.
                foreach (String strPart in strIDs.Split(','))
                {
                    int intID;
                    // Parts that are not integers, such as "x" or an empty part from "3,,17", are
                    // skipped silently and get no parameter.
                    if (Int32.TryParse(strPart.Trim(), out intID))
                    {
                        // The suffix comes from names.Count rather than the loop position, so
                        // skipped parts leave no gaps. "3, x ,17" with prefix "WGChildID" yields
                        // @WGChildID0 = 3 and @WGChildID1 = 17.
                        String strName = "@" + strPrefix + names.Count;
                        par.Add(strName, intID, SqlDbType.Int);
                        names.Add(strName);
                    }
                }
            }
            // With no valid ID the clause becomes "IN (NULL)", which is valid SQL and matches no
            // row, so the calling statement affects nothing instead of failing on "IN ()".
            if (names.Count == 0) return "NULL";
            // For the example above this returns "@WGChildID0,@WGChildID1", ready to be placed
            // inside the parentheses of an IN clause.
            return String.Join(",", names.ToArray());
        }

        #region Anwendung
        /// <summary>
        /// Inserts or updates the TBL_Anwendung row whose Schluessel equals strFieldName, choosing
        /// between the two by first counting existing rows. There is no try block here, so errors
        /// from the scalar calls reach the caller.
        /// </summary>
        public void updateAnwendung(String strFieldName, String strValue)
        {
            DataAccessParameterCollection par = new DataAccessParameterCollection();
            String strSql = "SELECT COUNT (*) FROM TBL_Anwendung WHERE Schluessel = @Schluessel";
            par.Add("Schluessel", strFieldName, SqlDbType.VarChar);
            // If the count query yields null or an empty string, neither branch runs and nothing
            // is written.
            String strReturn = DAL.getScalar(strSql, par);
            if (strReturn != null && strReturn != "")
            {
                int intExists = Convert.ToInt32(strReturn);
                // A count of 0 means the key is new, so a row is inserted; any count of 1 or more
                // takes the UPDATE branch, which sets Wert on every row with that key.
                if (intExists < 1)
                {
                    // A new collection is needed because the previous one already holds
                    // Schluessel, and reusing it would add the name twice.
                    par = new DataAccessParameterCollection();
                    strSql = "INSERT INTO TBL_Anwendung (Schluessel,Wert) VALUES (@Schluessel,@Wert)";
                    par.Add("Schluessel", strFieldName, SqlDbType.VarChar);
                    par.Add("Wert", strValue, SqlDbType.VarChar);
                    // The write runs through getScalar and its return value is not used
                    // afterwards.
                    strReturn = DAL.getScalar(strSql, par);
                }
                else
                {
                    par = new DataAccessParameterCollection();
                    strSql = "UPDATE TBL_Anwendung SET Wert = @Wert WHERE Schluessel = @Schluessel";
                    par.Add("Schluessel", strFieldName, SqlDbType.VarChar);
                    par.Add("Wert", strValue, SqlDbType.VarChar);
                    strReturn = DAL.getScalar(strSql, par);
                }
            }
        }
        #endregion

        #region Inventar Mengeneinheiten
        /// <summary>
        /// Returns every unit row sorted by BEZEICHNUNG. On an error it returns null after the
        /// handler has run, so callers must check for null.
        /// </summary>
        public DataTable getMengeneinheiten()
        {
            DataAccessParameterCollection par = new DataAccessParameterCollection();
            String strSql = "Select * from TBL_INVENTAR_MENGENEINHEITEN ORDER BY BEZEICHNUNG ASC";

            try
            {
                return da.getDataTable(strSql, par);
            }
            catch (Exception ex)
            {
                // This method reports with level SYSTEM_CLOSING, while the other methods here use
                // DELETEERROR.
                GarbeRa.GarbeRa myex = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.SYSTEM_CLOSING, ex);
                myex.Data.Add("SQL", strSql);
                myex.Data.Add("Parameter", par);

                GarbeRaHandler exceptionhandler = new GarbeRaHandler();
                exceptionhandler.Handle(myex);

                return null;
            }
        }

        /// <summary>
        /// Inserts one unit row; IsDecimal is sent as a Bit and the SAP short form is optional.
        /// </summary>
        public void addMengeneinheit(String Bezeichnung, bool Dezimal, String Kurzform)
        {
            DataAccessParameterCollection par = new DataAccessParameterCollection();
            String strSql = "Insert into TBL_INVENTAR_MENGENEINHEITEN (Bezeichnung, IsDecimal, SAPKurzform) VALUES (@Bezeichnung,@IsDecimal,@SAPKURZFORM)";

            try
            {
                par.Add("@Bezeichnung", Bezeichnung, SqlDbType.VarChar);
                par.Add("@IsDecimal", Dezimal, SqlDbType.Bit);
                // A null Kurzform is sent as DBNull.Value so the SAPKurzform column is written as
                // SQL NULL.
                if (Kurzform != null)
                {
                    par.Add("@SAPKURZFORM", Kurzform, SqlDbType.VarChar);
                }
                else
                {
                    par.Add("@SAPKURZFORM", DBNull.Value, SqlDbType.VarChar);
                }

                da.sendStatement(strSql, par);
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa myex = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.DELETEERROR, ex);
                myex.Data.Add("SQL", strSql);
                myex.Data.Add("Parameter", par);
                // Bezeichnung is added to the exception data only when it is non-null, while
                // IsDecimal is always recorded.
                if (Bezeichnung != null) myex.Data.Add("Bezeichnung", Bezeichnung);
                myex.Data.Add("IsDecimal", Dezimal);

                GarbeRaHandler exceptionhandler = new GarbeRaHandler();
                exceptionhandler.Handle(myex);
            }
        }

        /// <summary>
        /// Overwrites Bezeichnung, IsDecimal and SAPKurzform of the row with the given ID. An ID
        /// that matches nothing updates no row and raises no error here.
        /// </summary>
        public void updateMengeneinheit(int ID, String Bezeichnung, bool Dezimal, String Kurzform)
        {
            DataAccessParameterCollection par = new DataAccessParameterCollection();
            String strSql = "Update TBL_INVENTAR_MENGENEINHEITEN set Bezeichnung = @Bezeichnung, IsDecimal = @IsDecimal, SAPKurzform = @SAPKURZFORM where ID = @ID";

            try
            {
                par.Add("@ID", ID, SqlDbType.Int);
                par.Add("@Bezeichnung", Bezeichnung, SqlDbType.VarChar);
                par.Add("@IsDecimal", Dezimal, SqlDbType.VarChar);
                // As in addMengeneinheit, a null Kurzform clears the stored short form by writing
                // SQL NULL.
                if (Kurzform != null)
                {
                    par.Add("@SAPKURZFORM", Kurzform, SqlDbType.VarChar);
                }
                else
                {
                    par.Add("@SAPKURZFORM", DBNull.Value, SqlDbType.VarChar);
                }

                da.sendStatement(strSql, par);
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa myex = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.DELETEERROR, ex);
                myex.Data.Add("SQL", strSql);
                myex.Data.Add("Parameter", par);
                myex.Data.Add("ID", ID);
                if (Bezeichnung != null) myex.Data.Add("Bezeichnung", Bezeichnung);
                myex.Data.Add("IsDecimal", Dezimal);

                GarbeRaHandler exceptionhandler = new GarbeRaHandler();
                exceptionhandler.Handle(myex);
            }
        }

        /// <summary>
        /// Deletes the unit row with the given ID; failures are reported through the handler and
        /// are not rethrown.
        /// </summary>
        public void deleteMengeneinheit(int ID)
        {
            DataAccessParameterCollection par = new DataAccessParameterCollection();
            String strSql = "Delete from TBL_INVENTAR_MENGENEINHEITEN where ID = @ID";

            try
            {
                par.Add("@ID", ID, SqlDbType.Int);

                da.sendStatement(strSql, par);
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa myex = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.DELETEERROR, ex);
                myex.Data.Add("SQL", strSql);
                myex.Data.Add("Parameter", par);
                myex.Data.Add("ID", ID);

                GarbeRaHandler exceptionhandler = new GarbeRaHandler();
                exceptionhandler.Handle(myex);
            }
        }
        #endregion



        #region Personalgruppen

        /// <summary>
        /// Lists the links of one Warengruppe, each with the Personalgruppe's Bezeichnung and a
        /// Kontakt column built as Nachname, a space, then Vorname. The LEFT OUTER JOIN keeps links
        /// whose KontaktID has no TBL_PERSONAL row; their Kontakt is NULL. The INNER JOIN drops
        /// links whose PersonalgruppenID has no pTBL_PERSONALGRUPPEN row.
        /// </summary>
        public DataTable getPersonalgruppenByWarengruppe(int WGid)
        {
            DataAccessParameterCollection par = new DataAccessParameterCollection(); String strSql =
            @"SELECT TBL_WARENGRUPPEN_PERSONALGRUPPEN.ID, TBL_PERSONAL.Nachname + ' ' + TBL_PERSONAL.Vorname as Kontakt, 
                            TBL_WARENGRUPPEN_PERSONALGRUPPEN.Email, 
                            TBL_WARENGRUPPEN_PERSONALGRUPPEN.PersonalgruppenID,
                            TBL_WARENGRUPPEN_PERSONALGRUPPEN.WarengruppenID,
                            TBL_WARENGRUPPEN_PERSONALGRUPPEN.Dispatcher,
                            TBL_WARENGRUPPEN_PERSONALGRUPPEN.IsDefault,
                            pTBL_PERSONALGRUPPEN.Bezeichnung as Personalgruppe                                  
                            FROM pTBL_PERSONALGRUPPEN 
                            INNER JOIN TBL_WARENGRUPPEN_PERSONALGRUPPEN ON TBL_WARENGRUPPEN_PERSONALGRUPPEN.PersonalgruppenID = pTBL_PERSONALGRUPPEN.ID 
                            LEFT OUTER JOIN TBL_PERSONAL ON TBL_PERSONAL.ID = TBL_WARENGRUPPEN_PERSONALGRUPPEN.KontaktID
                            WHERE (TBL_WARENGRUPPEN_PERSONALGRUPPEN.WarengruppenID = @WARENGRUPPENID) ";

            try
            {
                par.Add("@WARENGRUPPENID", WGid, SqlDbType.Int);
                DataTable dt = da.getDataTable(strSql, par);
                // An unknown WGid gives an empty table rather than null; null is returned only
                // from the catch block.
                return dt;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa myex = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.DELETEERROR, ex);
                myex.Data.Add("SQL", strSql);
                myex.Data.Add("Parameter", par);

                GarbeRaHandler exceptionhandler = new GarbeRaHandler();
                exceptionhandler.Handle(myex);

                return null;
            }

        }

        /// <summary>
        /// Returns the single link row with this ID as a table, which is empty when the ID does not
        /// exist.
        /// </summary>
        public DataTable getWarengruppePersonalgruppeByID(int ID)
        {
            DataAccessParameterCollection par = new DataAccessParameterCollection();
            String strSql = "SELECT * from TBL_WARENGRUPPEN_PERSONALGRUPPEN WHERE ID = @ID";
            try
            {
                par.Add("@ID", ID, SqlDbType.Int);
                DataTable dt = da.getDataTable(strSql, par);
                return dt;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa myex = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.DELETEERROR, ex);
                myex.Data.Add("SQL", strSql);
                myex.Data.Add("Parameter", par);
                GarbeRaHandler exceptionhandler = new GarbeRaHandler();
                exceptionhandler.Handle(myex);
                return null;
            }
        }

        /// <summary>
        /// Inserts a link row and returns its new ID as a string, read through the OUTPUT
        /// Inserted.ID clause by getScalar.
        /// </summary>
        public String addPersonalgruppenToWarengruppe(int PersonalgruppenID, int WgID, int KontaktID, 
            String EMail, bool Dispatcher, bool IsDefault
            ){
            DataAccessParameterCollection par = new DataAccessParameterCollection();
            String strSql = "Insert into TBL_WARENGRUPPEN_PERSONALGRUPPEN (WarengruppenID,PersonalgruppenID,KontaktID,EMail, Dispatcher,IsDefault) OUTPUT Inserted.ID  VALUES (@WarengruppenID,@PersonalgruppenID,@KontaktID,@EMail, @Dispatcher,@IsDefault)";

            try
            {
                par.Add("@WarengruppenID", WgID, SqlDbType.Int);
                par.Add("@PersonalgruppenID", PersonalgruppenID, SqlDbType.Int);
                par.Add("@KontaktID", KontaktID, SqlDbType.Int);
                par.Add("@EMail", EMail, SqlDbType.VarChar);
                par.Add("@Dispatcher", Dispatcher, SqlDbType.Bit);
                par.Add("@IsDefault", IsDefault, SqlDbType.Bit);

                // The returned string is the new key, so callers can use it directly in later
                // calls such as setPersonalgruppeToUnterwarengruppen.
                String NewClassifyItemBackID = da.getScalar(strSql, par);
                return NewClassifyItemBackID;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa myex = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.DELETEERROR, ex);
                myex.Data.Add("SQL", strSql);
                myex.Data.Add("Parameter", par);
                myex.Data.Add("PersonalgruppenID", PersonalgruppenID);
                myex.Data.Add("WgID", WgID);
                myex.Data.Add("KontaktID", KontaktID);
                myex.Data.Add("EMail", EMail);
                myex.Data.Add("Dispatcher", Dispatcher);
                myex.Data.Add("IsDefault", IsDefault);
                GarbeRaHandler exceptionhandler = new GarbeRaHandler();
                exceptionhandler.Handle(myex);
                // An empty string marks failure, letting callers tell it apart from a real ID.
                return "";
            }
        }


        /// <summary>
        /// Rewrites every column of the link row except WarengruppenID, so the link stays with its
        /// Warengruppe. It returns true when the statement ran without an exception, even if no row
        /// matched ID.
        /// </summary>
        public bool editPersonalgruppenToWarengruppe(int PersonalgruppenID, int KontaktID, String EMail, bool Dispatcher, bool IsDefault, int ID ) {
            DataAccessParameterCollection par = new DataAccessParameterCollection();
            String strSql = "UPDATE TBL_WARENGRUPPEN_PERSONALGRUPPEN SET PersonalgruppenID=@PersonalgruppenID,KontaktID=@KontaktID,EMail=@EMail,Dispatcher=@Dispatcher,IsDefault=@IsDefault WHERE ID=@ID";

            try
            {
                par.Add("@ID", ID, SqlDbType.Int);
                par.Add("@PersonalgruppenID", PersonalgruppenID, SqlDbType.Int);
                par.Add("@KontaktID", KontaktID, SqlDbType.Int);
                par.Add("@EMail", EMail, SqlDbType.VarChar);
                par.Add("@Dispatcher", Dispatcher, SqlDbType.Bit);
                par.Add("@IsDefault", IsDefault, SqlDbType.Bit);
                da.sendStatement(strSql, par);
                return true;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa myex = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.DELETEERROR, ex);
                myex.Data.Add("SQL", strSql);
                myex.Data.Add("Parameter", par);
                myex.Data.Add("PersonalgruppenID", PersonalgruppenID);
                myex.Data.Add("ID", ID);
                myex.Data.Add("KontaktID", KontaktID);
                myex.Data.Add("EMail", EMail);
                myex.Data.Add("Dispatcher", Dispatcher);
                myex.Data.Add("IsDefault", IsDefault);
                GarbeRaHandler exceptionhandler = new GarbeRaHandler();
                exceptionhandler.Handle(myex);
                return false;
            }
        
        }


        /// <summary>
        /// Clears IsDefault on all links of one Warengruppe whose Dispatcher flag equals the
        /// argument. Dispatcher and non-dispatcher defaults are therefore reset independently.
        /// Example: WgID 5 with Dispatcher false leaves the default dispatcher link of group 5
        /// untouched.
        /// </summary>
        public bool resetIsDefaultPersonalgruppe(int WgID, bool Dispatcher)
        {
            DataAccessParameterCollection par = new DataAccessParameterCollection();
            String strSql = "UPDATE TBL_WARENGRUPPEN_PERSONALGRUPPEN SET IsDefault = 0 WHERE WarengruppenID=@WarengruppenID AND Dispatcher=@Dispatcher";

            try
            {
                par.Add("@WarengruppenID", WgID, SqlDbType.Int);
                par.Add("@Dispatcher", Dispatcher, SqlDbType.Bit);
                da.sendStatement(strSql, par);
                return true;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa myex = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.DELETEERROR, ex);
                myex.Data.Add("SQL", strSql);
                myex.Data.Add("Parameter", par);
                myex.Data.Add("WarengruppenID", WgID);
                myex.Data.Add("Dispatcher", Dispatcher);
                GarbeRaHandler exceptionhandler = new GarbeRaHandler();
                exceptionhandler.Handle(myex);
                return false;
            }
        }





        /// <summary>
        /// Removes one link row by its own ID, not by Personalgruppe or Warengruppe.
        /// </summary>
        public bool deletePersonalgruppeFromWarenGruppen_Personalgruppen(int ID)
        {
            DataAccessParameterCollection par = new DataAccessParameterCollection();
            String strSql = "Delete from TBL_WARENGRUPPEN_PERSONALGRUPPEN where ID = @ID";

            try
            {
                par.Add("@ID", ID, SqlDbType.Int);

                da.sendStatement(strSql, par);
                return true;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa myex = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.DELETEERROR, ex);
                myex.Data.Add("SQL", strSql);
                myex.Data.Add("Parameter", par);
                myex.Data.Add("ID", ID);

                GarbeRaHandler exceptionhandler = new GarbeRaHandler();
                exceptionhandler.Handle(myex);
                return false;
            }

        }


        /// <summary>
        /// Deletes the links of one Personalgruppe in every Warengruppe listed in WGChildIDs.
        /// Example: "5,9" with PersonalgruppenID 3 removes the rows (5,3) and (9,3).
        /// </summary>
        public bool deletePersonalgruppeFromUnterwarengruppen(String WGChildIDs, int PersonalgruppenID)
        {
            DataAccessParameterCollection par = new DataAccessParameterCollection();
            // The ID parameters go into par while the SQL string is built, before the try block.
            // An empty or unparsable list produces "IN (NULL)", and then nothing is deleted.
            String strSql = "Delete from TBL_WARENGRUPPEN_PERSONALGRUPPEN where PersonalgruppenID = @PersonalgruppenID AND WarengruppenID IN (" + getIdParameterList(WGChildIDs, par, "WGChildID") + ")";

            try
            {
                par.Add("@PersonalgruppenID", PersonalgruppenID, SqlDbType.Int);

                da.sendStatement(strSql, par);
                return true;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa myex = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.DELETEERROR, ex);
                myex.Data.Add("SQL", strSql);
                myex.Data.Add("Parameter", par);
                myex.Data.Add("PersonalgruppenID", PersonalgruppenID);

                GarbeRaHandler exceptionhandler = new GarbeRaHandler();
                exceptionhandler.Handle(myex);
                return false;
            }

        }

        /// <summary>
        /// Copies the link row ID into each Warengruppe listed in WGChildIDs. It first reads the
        /// source row's Dispatcher and IsDefault flags; when the source is a default, it clears
        /// existing defaults of the same Dispatcher kind in the target groups. It then inserts one
        /// copy per target. Only the final insert is inside the try block, so errors in the first
        /// part reach the caller.
        /// </summary>
        public bool setPersonalgruppeToUnterwarengruppen(String WGChildIDs, int ID)
        {

            #region ermitteln, welche settings beim Elternknoten gesetzt sind

            DataAccessParameterCollection par = new DataAccessParameterCollection();
            string strSql = "SELECT Dispatcher, IsDefault FROM TBL_WARENGRUPPEN_PERSONALGRUPPEN WHERE ID = @ID";
            par.Add("@ID", ID, SqlDbType.Int);
            // Rows[0] requires the source row to exist; with an unknown ID the table is empty and
            // indexing throws.
            DataTable dt = da.getDataTable(strSql, par);
            DataRow dr = dt.Rows[0];

            // Bit columns arrive as Boolean values, whose ToString gives "True" or "False". A
            // DBNull IsDefault gives "", so no reset happens.
            if (dr["IsDefault"].ToString() == "True")
            {
                if (dr["Dispatcher"].ToString() == "True")
                {
                    DataAccessParameterCollection par2 = new DataAccessParameterCollection();
                    // For a default dispatcher source, only the target groups' dispatcher defaults
                    // are cleared, so the copied row becomes the sole dispatcher default there.
                    string strSql2 = "UPDATE TBL_WARENGRUPPEN_PERSONALGRUPPEN SET IsDefault = '0' WHERE WarengruppenID IN (" + getIdParameterList(WGChildIDs, par2, "WGChildID") + ") AND Dispatcher = '1' AND IsDefault = '1'";
                    da.sendStatement(strSql2, par2);
                }
                else if (dr["Dispatcher"].ToString() == "False")
                {
                    DataAccessParameterCollection par2 = new DataAccessParameterCollection();
                    // The non-dispatcher case mirrors the branch above and leaves the dispatcher
                    // defaults of the targets untouched.
                    string strSql2 = "UPDATE TBL_WARENGRUPPEN_PERSONALGRUPPEN SET IsDefault = '0' WHERE WarengruppenID IN (" + getIdParameterList(WGChildIDs, par2, "WGChildID") + ") AND Dispatcher = '0' AND IsDefault = '1'";
                    da.sendStatement(strSql2, par2);
                }
            }

            #endregion

            #region Wert setzen

            DataAccessParameterCollection ParRow = new DataAccessParameterCollection();
            // CROSS APPLY pairs each selected TBL_WARENGRUPPEN row with the single saved row, so
            // one row is inserted per target. Example: "4,7" and ID 12 insert two rows with
            // WarengruppenID 4 and 7 and all other columns taken from row 12. Listed IDs absent
            // from TBL_WARENGRUPPEN produce no row.
            String StatementRow =
                    @"INSERT INTO TBL_WARENGRUPPEN_PERSONALGRUPPEN(WarengruppenID, PersonalgruppenID, KontaktID, EMail, Dispatcher, IsDefault)
                    SELECT TBL_WARENGRUPPEN.ID as WarengruppenID, SavedData.PersonalgruppenID, SavedData.KontaktID, SavedData.EMail, SavedData.Dispatcher, SavedData.IsDefault
                    FROM TBL_WARENGRUPPEN
                    CROSS APPLY
                    (SELECT PersonalgruppenID, KontaktID, EMail, Dispatcher, IsDefault
                    FROM TBL_WARENGRUPPEN_PERSONALGRUPPEN WHERE ID = @ID) SavedData
                    WHERE TBL_WARENGRUPPEN.ID IN (" + getIdParameterList(WGChildIDs, ParRow, "WGChildID") + ")";

            try
            {

                // ParRow already holds the WGChildID parameters from building StatementRow, so
                // only @ID is still missing. Existing links in the targets are not checked, so
                // each call adds new rows.
                ParRow.Add("@ID", ID, SqlDbType.Int);
                da.sendStatement(StatementRow, ParRow);
                return true;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa myex = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.DELETEERROR, ex);
                myex.Data.Add("SQL", StatementRow);
                myex.Data.Add("Parameter", ParRow);
                myex.Data.Add("ID", ID);

                GarbeRaHandler exceptionhandler = new GarbeRaHandler();
                exceptionhandler.Handle(myex);
                // False is returned only when the insert fails; failures in the earlier read or
                // reset steps throw instead.
                return false;
            }

            #endregion

        }

        #endregion

    }
}
