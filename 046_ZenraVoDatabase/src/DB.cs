/*
 * Reads and changes rows in TBL_TELEFON_TYPEN, TBL_KONTAKTE_NUMMERN, TBL_ABTEILUNGEN,
 * tbl_Bezeichnungen, TBL_STANDORTE, the attribute link tables and TBL_WARENGRUPPEN, with one SQL
 * statement or stored procedure per call. Each method writes its command text with @-named
 * placeholders and fills a new DataAccessParameterCollection with typed values. It then passes
 * both to da.sendStatement, da.getScalar, da.getDataTable or da.excecuteStoredProcedure, so input
 * values are not spliced into the SQL text. Methods with a try block wrap any exception in a
 * GarbeRa, put the SQL, the parameter collection and the inputs in its Data, and hand it to a new
 * GarbeRaHandler. They then return false, null, 0 or -1 instead of throwing. Methods without a try
 * block let exceptions reach the caller.
 */
using ZenraVo.DAL;
using System;
using System.Data;

namespace ZenraVo.Database
{
    public partial class DB
    {
        #region Old Methoden DB

        #region Kontaktfelder
        /// <summary>
        /// Ändert ein Feld in Kontakttabelle.
        /// </summary>
        /// <param name="ID">ID vom Kontaktfeld das geändert werden soll.</param>
        /// <param name="Kontaktfeld">Der neue Bezeichner des Kontaktfeldes.</param>
        public void updateKontaktfeld(int ID, string Kontaktfeld)
        {
            DataAccessParameterCollection myP = new DataAccessParameterCollection();

            // Only TypBezeichnung changes. Rows in TBL_KONTAKTE_NUMMERN refer to a type by its ID
            // through KontaktArtID, as deleteKontaktfeld shows, so they keep pointing at the
            // renamed entry.
            string str = @"UPDATE TBL_TELEFON_TYPEN SET TypBezeichnung = @TypBezeichnung WHERE ID = @ID";

            try
            {
                myP.Add("@ID", ID, SqlDbType.Int);
                myP.Add("@TypBezeichnung", Kontaktfeld, SqlDbType.VarChar);

                this.da.sendStatement(str, myP);
            }
            catch (Exception e)
            {
                // The exception is handed to GarbeRaHandler and not rethrown, and the method is
                // void, so a caller cannot tell a failed rename from a successful one.
                GarbeRa.GarbeRa newE = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Error, e);
                newE.Data.Add("SQL", str);
                newE.Data.Add("Parameter", myP);
                new GarbeRa.GarbeRaHandler().Handle(newE);
            }
        }
        /// <summary>
        /// Removes a type together with the contact numbers that use it, in two separate
        /// statements. The numbers go first, so no TBL_KONTAKTE_NUMMERN row is left with a
        /// KontaktArtID naming a deleted type. Each step has its own try block, so the second
        /// DELETE still runs when the first one threw.
        /// </summary>
        public void deleteKontaktfeld(int ID)
        {
            DataAccessParameterCollection myP = new DataAccessParameterCollection();
            string cmdText;

            cmdText = "DELETE FROM TBL_KONTAKTE_NUMMERN WHERE KontaktArtID = @ID";
            try
            {
                myP.Add("@ID", ID, SqlDbType.Int);
                this.da.sendStatement(cmdText, myP);
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa newE = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Error, e);
                newE.Data.Add("SQL", cmdText);
                newE.Data.Add("Parameter", myP);
                newE.Data.Add("ID", ID);
                new GarbeRa.GarbeRaHandler().Handle(newE);
            }

            // A fresh collection is built so the second statement receives only its own single @ID
            // entry, not a collection that already holds one from the first step.
            myP = new DataAccessParameterCollection();
            cmdText = "DELETE FROM TBL_TELEFON_TYPEN WHERE ID = @ID";
            try
            {
                myP.Add("@ID", ID, SqlDbType.Int);
                this.da.sendStatement(cmdText, myP);
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa newE = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Error, e);
                newE.Data.Add("SQL", cmdText);
                newE.Data.Add("Parameter", myP);
                newE.Data.Add("ID", ID);
                new GarbeRa.GarbeRaHandler().Handle(newE);
            }
        }

        /// <summary>
        /// Counts the TBL_KONTAKTE_NUMMERN rows whose KontaktArtID equals id. The scalar string
        /// goes through Int32.Parse with no try block, so a null or non-numeric result throws
        /// straight to the caller.
        /// </summary>
        public int getCountKontakteNummernByKontaktfeldID(int id)
        {
            DataAccessParameterCollection myP = new DataAccessParameterCollection();

            string cmdText = @"SELECT COUNT(*) FROM TBL_KONTAKTE_NUMMERN WHERE KontaktArtID = @ID";
            myP.Add("@ID", id, SqlDbType.Int);
            string retValue = this.da.getScalar(cmdText, myP);

            return Int32.Parse(retValue);
        }

        /// <summary>
        /// Any returned row means the name exists, matched by plain equality on TypBezeichnung.
        /// Unlike existsAbteilungsName, no ID is excluded, so the current name of the row being
        /// edited also counts as existing.
        /// </summary>
        public bool existsKontaktfeld(string Kontaktfeld)
        {
            DataAccessParameterCollection myP = new DataAccessParameterCollection();

            string str = @"SELECT * FROM TBL_TELEFON_TYPEN WHERE TypBezeichnung = @TypBezeichnung";
            myP.Add("@TypBezeichnung", Kontaktfeld, SqlDbType.VarChar);

            DataTable retValue = da.getDataTable(str, myP);

            if (retValue.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
        #region Abteilung
        public DataTable getAbteilungen2(bool aktiv)
        {
            DataAccessParameterCollection myP = new DataAccessParameterCollection();
            string cmdText = "";
            DataTable retValue = new DataTable("TBL_ABTEILUNGEN");

            // false returns every department, active or not; true filters to the active ones
            // (aktiv = 1).
            if (aktiv == false)
            {
                cmdText = @"SELECT ID, Name, aktiv FROM TBL_ABTEILUNGEN ORDER BY NAME";
            }
            else
            {
                cmdText = @"SELECT ID, Name, aktiv FROM TBL_ABTEILUNGEN where aktiv = @aktiv ORDER BY NAME";
                myP.Add("@aktiv", aktiv, SqlDbType.Bit);
            }

            retValue = da.getDataTable(cmdText, myP);
            if (retValue != null)
            {
                // Column 0 is ID, so making it the primary key lets callers look rows up with
                // Rows.Find(id). The null check skips this step when no table came back.
                retValue.PrimaryKey = new DataColumn[1] { (retValue.Columns[0]) };
            }
            return retValue;
        }

        /// <summary>
        /// Returns true when a department other than ID already carries this name. Passing the
        /// department's own ID lets an edit keep its name: renaming department 5 to the name it
        /// already has counts only rows with ID != 5 and yields false. An ID that matches no row
        /// checks the name against all departments.
        /// </summary>
        public bool existsAbteilungsName(String AbteilungsName, int ID)
        {
            DataAccessParameterCollection myP = new DataAccessParameterCollection();
            string retValue = null;

            string cmdText = "SELECT COUNT(ID) FROM TBL_ABTEILUNGEN WHERE Name = @ABTEILUNGSNAME AND ID != @ID";
            myP.Add("@ABTEILUNGSNAME", AbteilungsName, SqlDbType.VarChar);
            myP.Add("@ID", ID, SqlDbType.Int);

            retValue = da.getScalar(cmdText, myP);
            // An empty scalar string is read as no match. A value Convert.ToInt32 cannot parse
            // goes to GarbeRaHandler at level Warning, and the method also answers false.
            if (retValue.Length > 0)
            {
                try
                {
                    int check = Convert.ToInt32(retValue);
                    if (check > 0)
                        return true;
                    return false;
                }
                catch (Exception e)
                {
                    GarbeRa.GarbeRa newE = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Warning, e);
                    newE.Data.Add("SQL", cmdText);
                    newE.Data.Add("Parameter", myP);
                    if (AbteilungsName != null) newE.Data.Add("AbteilungsName", AbteilungsName);
                    newE.Data.Add("ID", ID);

                    new GarbeRa.GarbeRaHandler().Handle(newE);
                    return false;
                }
            }
            else
                return false;
        }

        /// <summary>
        /// Overwrites both Name and aktiv of one row in a single statement. A true result only
        /// means that no exception reached this method; the code does not look at how many rows
        /// were changed.
        /// </summary>
        public bool updateAbteilung(int AbteilungsID, String AbteilungsName, bool aktiv)
        {
            DataAccessParameterCollection myP = new DataAccessParameterCollection();

            string cmdText = "UPDATE TBL_ABTEILUNGEN SET Name = @NAME, AKTIV = @aktiv WHERE ID = @ID";

            try
            {
                myP.Add("@NAME", AbteilungsName, SqlDbType.VarChar);
                myP.Add("@aktiv", aktiv, SqlDbType.Bit);
                myP.Add("@ID", AbteilungsID, SqlDbType.Int);
                da.sendStatement(cmdText, myP);

                return true;
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa newE = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Error, e);
                newE.Data.Add("SQL", cmdText);
                newE.Data.Add("Parameter", myP);
                newE.Data.Add("AbteilungsID", AbteilungsID);
                // String inputs are added to Data only when not null, while int and bool inputs
                // are always added; the other catch blocks here follow the same pattern.
                if (AbteilungsName != null) newE.Data.Add("AbteilungsName", AbteilungsName);
                newE.Data.Add("aktiv", aktiv);

                new GarbeRa.GarbeRaHandler().Handle(newE);
                return false;
            }
        }

        /// <summary>
        /// Deletes only the department row itself and does not call checkAbteilungOnInventory,
        /// which counts TBL_INVENTAR rows still naming this AbteilungsID. Any exception from the
        /// statement is handed on and turned into false.
        /// </summary>
        public bool deleteAbteilung(int AbteilungsID)
        {
            DataAccessParameterCollection myP = new DataAccessParameterCollection();

            string cmdText = "DELETE FROM TBL_ABTEILUNGEN WHERE ID = @ID";

            try
            {
                myP.Add("@ID", AbteilungsID, SqlDbType.Int);
                da.sendStatement(cmdText, myP);

                return true;
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa newE = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Error, e);
                newE.Data.Add("SQL", cmdText);
                newE.Data.Add("Parameter", myP);
                newE.Data.Add("AbteilungsID", AbteilungsID);

                new GarbeRa.GarbeRaHandler().Handle(newE);
                return false;
            }
        }

        /// <summary>
        /// Returns how many TBL_INVENTAR rows carry this AbteilungsID. retValue starts at 0 and is
        /// replaced only after a successful conversion, so a failed query also returns 0 once the
        /// GarbeRa handling is done.
        /// </summary>
        public int checkAbteilungOnInventory(int AbteilungsID)
        {
            DataAccessParameterCollection myP = new DataAccessParameterCollection();

            string cmdText = "SELECT COUNT (*) from TBL_INVENTAR WHERE AbteilungsID = @ID ";
            int retValue = 0;

            try
            {
                myP.Add("@ID", AbteilungsID, SqlDbType.Int);
                retValue = Convert.ToInt32(da.getScalar(cmdText, myP));
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa newE = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Error, e);
                newE.Data.Add("SQL", cmdText);
                newE.Data.Add("Parameter", myP);
                newE.Data.Add("AbteilungsID", AbteilungsID);

                new GarbeRa.GarbeRaHandler().Handle(newE);
            }

            return retValue;
        }

        public bool insertAbteilung(String AbteilungsName, bool Aktiv)
        {
            DataAccessParameterCollection myP = new DataAccessParameterCollection();
            string cmdText = "INSERT INTO TBL_ABTEILUNGEN (Name,Aktiv) VALUES (@NAME,@AKTIV)";

            try
            {
                myP.Add("@NAME", AbteilungsName, SqlDbType.VarChar);
                myP.Add("@AKTIV", Aktiv, SqlDbType.Bit);
                da.sendStatement(cmdText, myP);

                return true;
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa newE = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Error, e);
                newE.Data.Add("SQL", cmdText);
                newE.Data.Add("Parameter", myP);
                if (AbteilungsName != null) newE.Data.Add("AbteilungsName", AbteilungsName);
                newE.Data.Add("Aktiv", Aktiv);

                new GarbeRa.GarbeRaHandler().Handle(newE);
                return false;
            }
        }

        /// <summary>
        /// Changes only the aktiv flag and leaves Name untouched. After a call with false,
        /// getAbteilungen2(true) no longer returns the row, since it filters on aktiv = 1.
        /// </summary>
        public bool activateAbteilung(int AbteilungID, bool Aktiv)
        {
            DataAccessParameterCollection myP = new DataAccessParameterCollection();
            string cmdText = "UPDATE TBL_ABTEILUNGEN SET AKTIV=@Aktiv where ID = @AbteilungID";
            try
            {
                myP.Add("@AbteilungID", AbteilungID, SqlDbType.Int);
                myP.Add("@Aktiv", Aktiv, SqlDbType.Bit);
                da.sendStatement(cmdText, myP);

                return true;
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa newE = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Error, e);
                newE.Data.Add("SQL", cmdText);
                newE.Data.Add("Parameter", myP);
                newE.Data.Add("AbteilungsID", AbteilungID);
                newE.Data.Add("Aktiv", Aktiv);

                new GarbeRa.GarbeRaHandler().Handle(newE);
                return false;

            }
        }//activateAbteilung

        /// <summary>
        /// Reads one department by ID. When no row matches, Rows[0] throws
        /// IndexOutOfRangeException. The catch turns this into a Warning and a null return, so
        /// callers must test for null.
        /// </summary>
        public DataRow getAbteilungenByID(int ID)
        {
            DataAccessParameterCollection myP = new DataAccessParameterCollection();
            string cmdText = "Select * from tbl_Abteilungen where ID = @ID";
            try
            {
                myP.Add("@ID", ID, SqlDbType.Int);
                DataTable dtResult = da.getDataTable(cmdText, myP);
                return dtResult.Rows[0];
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa newE = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Warning, e);
                newE.Data.Add("SQL", cmdText);
                newE.Data.Add("Parameter", myP);
                newE.Data.Add("ID", ID);

                new GarbeRa.GarbeRaHandler().Handle(newE);
                return null;
            }//try
        }//getAbteilungenByID

        #endregion
        #region Felder
        /// <summary>
        /// Calls the stored procedure hudiv_addBezeichnung and returns its result converted with
        /// Convert.ToInt32. A return of -1 marks a caught exception, including a result that cannot
        /// be converted.
        /// </summary>
        public int addBezeichnung(int SprachID, String Text, String Beschreibung)
        {
            DataAccessParameterCollection myP = new DataAccessParameterCollection();

            try
            {
                myP.Add("@SPRACHID", SprachID, SqlDbType.Int);
                myP.Add("@TEXT", Text, SqlDbType.VarChar);
                myP.Add("@BESCHREIBUNG", Beschreibung, SqlDbType.VarChar);
                return Convert.ToInt32(da.excecuteStoredProcedure("hudiv_addBezeichnung", myP));
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa newE = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Error, e);
                newE.Data.Add("StoredProcedure", "hudiv_addBezeichnung");
                newE.Data.Add("Parameter", myP);
                newE.Data.Add("SprachID", SprachID);
                if (Text != null) newE.Data.Add("Text", Text);
                if (Beschreibung != null) newE.Data.Add("Beschreibung", Beschreibung);

                new GarbeRa.GarbeRaHandler().Handle(newE);
                return -1;
            }
        }

        /// <summary>
        /// Changes the Text of one tbl_Bezeichnungen row. Unlike the other methods in this file,
        /// the statement goes through the DAL member rather than da. Being void with a swallowing
        /// catch, it gives the caller no sign of failure.
        /// </summary>
        public void updateBezeichnung(int BezID, string Text)
        {
            DataAccessParameterCollection myP = new DataAccessParameterCollection();
            string str = "Update tbl_Bezeichnungen set Text = @TEXT where ID = @ID";
            try
            {
                myP.Add("@TEXT", Text, SqlDbType.VarChar);
                myP.Add("@ID", BezID, SqlDbType.Int);
                this.DAL.sendStatement(str, myP);
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa newE = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Error, e);
                newE.Data.Add("SQL", str);
                newE.Data.Add("Parameter", myP);
                newE.Data.Add("BezID", BezID);
                if (Text != null) newE.Data.Add("Text", Text);

                new GarbeRa.GarbeRaHandler().Handle(newE);
            }
        }
        #endregion
        #region Standorte
        /// <summary>
        /// Lists TBL_STANDORTDEFINITIONEN_TYPEN rows with the given CODEFLAG, each joined to its
        /// label text in TBL_FELDBEZEICHNUNGEN. SprachID = 1 is fixed in the SQL, and the join is
        /// an inner one, so a type with no label under that SprachID is left out.
        /// </summary>
        public DataTable getStandortDefinitionenTypen(string codeflag)
        {
            DataAccessParameterCollection myP = new DataAccessParameterCollection();
            string cmdText = "SELECT A.ID, A.ERKENNUNGSZEICHEN, A.CODEFLAG, B.TEXT AS BEZEICHNUNG FROM TBL_STANDORTDEFINITIONEN_TYPEN A, TBL_FELDBEZEICHNUNGEN B WHERE A.FELDBEZEICHNUNGID = B.ID AND B.SPRACHID = 1 AND A.CODEFLAG = @CODEFLAG";
            myP.Add("@CODEFLAG", codeflag, SqlDbType.VarChar);

            return da.getDataTable(cmdText, myP);
        }

        /// <summary>
        /// Returns the fields linked to one StandortTypID. TBL_STANDORTDEFINITIONEN_TYPENFELDER
        /// pairs the type with StandortFeldID, each TBL_STANDORTDEFINITIONEN_FELDER row supplies
        /// FeldIndexStart and FeldIndexLaenge, and its label comes from TBL_FELDBEZEICHNUNGEN under
        /// SprachID 1.
        /// </summary>
        public DataTable getStandortDefinitionenFelder(int StandortTypID)
        {
            DataAccessParameterCollection myP = new DataAccessParameterCollection();
            string cmdText = "SELECT B.ID, B.FeldIndexStart, B.FeldIndexLaenge, C.Text As Bezeichnung FROM TBL_STANDORTDEFINITIONEN_TYPENFELDER A, TBL_STANDORTDEFINITIONEN_FELDER B, TBL_FELDBEZEICHNUNGEN C WHERE A.StandortFeldID = B.ID AND B.FeldBezeichnungID = C.ID AND C.SprachID = 1 AND A.StandortTypID = @TYPID";
            myP.Add("@TYPID", StandortTypID, SqlDbType.Int);

            return da.getDataTable(cmdText, myP);
        }
        /// <summary>
        /// Rewrites Name, TypID, FeldID and Code of one TBL_STANDORTE row together, so every value
        /// must be supplied even if unchanged. ParentID is left as is; in this file only
        /// alterParentonStandort writes it.
        /// </summary>
        public  bool updateStandort(String Name, int TypID, int FeldID, string Code, int ID)
        {
            DataAccessParameterCollection myP = new DataAccessParameterCollection();

            string cmdText = "UPDATE TBL_STANDORTE set Name = @Name, TypID = @TypID, FeldID = @FeldID, Code = @Code where ID = @ID";

            try
            {
                myP.Add("@Name", Name, SqlDbType.VarChar);
                myP.Add("@TypID", TypID, SqlDbType.Int);
                myP.Add("@FeldID", FeldID, SqlDbType.Int);
                myP.Add("@Code", Code, SqlDbType.VarChar);
                myP.Add("@ID", ID, SqlDbType.Int);
                da.sendStatement(cmdText, myP);

                return true;
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa newE = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Error, e);
                newE.Data.Add("SQL", cmdText);
                newE.Data.Add("Parameter", myP);
                if (Name != null) newE.Data.Add("Name", Name);
                newE.Data.Add("TypID", TypID);
                newE.Data.Add("FeldID", FeldID);
                if (Code != null) newE.Data.Add("Code", Code);
                newE.Data.Add("ID", ID);

                new GarbeRa.GarbeRaHandler().Handle(newE);
                return false;
            }
        }

        /// <summary>
        /// Sets ParentID of row ID to newparentID. The SQL does not compare newparentID with ID and
        /// does not check that such a row exists.
        /// </summary>
        public bool alterParentonStandort(int ID, int newparentID)
        {
            DataAccessParameterCollection myP = new DataAccessParameterCollection();

            string cmdText = "UPDATE TBL_STANDORTE set ParentID = @parentID where ID=@ID";
            try
            {
                myP.Add("@ID", ID, SqlDbType.Int);
                myP.Add("@parentID", newparentID, SqlDbType.Int);
                da.sendStatement(cmdText, myP);

                return true;
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa newE = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Error, e);
                newE.Data.Add("SQL", cmdText);
                newE.Data.Add("Parameter", myP);
                newE.Data.Add("ID", ID);
                newE.Data.Add("newparentID", newparentID);

                new GarbeRa.GarbeRaHandler().Handle(newE);
                return false;
            }
        }

        public bool alterParentonStandort(int ID)
        {
            DataAccessParameterCollection myP = new DataAccessParameterCollection();
            string cmdText = "UPDATE TBL_STANDORTE set ParentID = null where ID=@ID";

            try
            {
                myP.Add("@ID", ID, SqlDbType.Int);
                da.sendStatement(cmdText, myP);
                return true;
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa newE = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Error, e);
                newE.Data.Add("SQL", cmdText);
                newE.Data.Add("Parameter", myP);
                newE.Data.Add("ID", ID);

                new GarbeRa.GarbeRaHandler().Handle(newE);
                return false;
            }
        }
        #endregion
        #region Attribute
        /// <summary>
        /// Returns every TBL_ATTRIBUTE row with all columns. An empty parameter collection is still
        /// passed because getDataTable takes one. There is no try block, so errors reach the
        /// caller, as in all the attribute methods below.
        /// </summary>
        public DataTable getAttribute_All()
        {
            DataAccessParameterCollection myP = new DataAccessParameterCollection();
            string cmdText = "Select * from TBL_ATTRIBUTE";
            return da.getDataTable(cmdText, myP);
        }//getAttribute_All

        /// <summary>
        /// Returns the attributes whose Type column equals pType by plain SQL equality.
        /// </summary>
        public DataTable getAttribute_onType(string pType)
        {
            DataAccessParameterCollection myP = new DataAccessParameterCollection();
            string cmdText = "Select * from TBL_ATTRIBUTE WHERE Type = @pType";
            myP.Add("@pType", pType, SqlDbType.VarChar);
            return da.getDataTable(cmdText, myP);
        }//getAttribute_onType

        /// <summary>
        /// Follows the link table TBL_STANDORTE_ATTRIBUTE from one location to its attributes. It
        /// returns only the TBL_ATTRIBUTE columns, one row per link row.
        /// </summary>
        public DataTable getAttribute_onStandortID(int StandortID)
        {
            DataAccessParameterCollection myP = new DataAccessParameterCollection();
            string cmdText = "SELECT TBL_ATTRIBUTE.* "
                    + "FROM TBL_STANDORTE_ATTRIBUTE INNER JOIN "
                    + "TBL_ATTRIBUTE ON TBL_STANDORTE_ATTRIBUTE.AttributID = TBL_ATTRIBUTE.ID "
                    + "WHERE (TBL_STANDORTE_ATTRIBUTE.StandortID = @STID) ";
            myP.Add("@STID", StandortID, SqlDbType.Int);
            return da.getDataTable(cmdText, myP);
        }

        /// <summary>
        /// Does the same join as getAttribute_onStandortID, but goes through
        /// TBL_WARENGRUPPEN_ATTRIBUTE for one WarengruppenID.
        /// </summary>
        public DataTable getAttribute_onWarengruppenID(int WGID)
        {
            DataAccessParameterCollection myP = new DataAccessParameterCollection();
            string cmdText = "SELECT TBL_ATTRIBUTE.* FROM TBL_WARENGRUPPEN_ATTRIBUTE INNER JOIN TBL_ATTRIBUTE ON TBL_WARENGRUPPEN_ATTRIBUTE.AttributID = TBL_ATTRIBUTE.ID WHERE (TBL_WARENGRUPPEN_ATTRIBUTE.WarengruppenID = @WGID) ";
            myP.Add("@WGID", WGID, SqlDbType.Int);
            return da.getDataTable(cmdText, myP);
        }

        /// <summary>
        /// Queries the database for the number of link rows that pair WGID with AttributID; any
        /// count above 0 means linked. Convert.ToInt32 turns a null string into 0, so that case
        /// also reads as false.
        /// </summary>
        public bool hasAttribut_Warengruppe(int WGID, int AttributID)
        {
            DataAccessParameterCollection myP = new DataAccessParameterCollection();
            string cmdText = "Select count(WarengruppenID) from TBL_WARENGRUPPEN_ATTRIBUTE where WarengruppenID = @WGID AND ATTRIBUTID = @ATTRIBUTID";
            myP.Add("@WGID", WGID, SqlDbType.Int);
            myP.Add("@ATTRIBUTID", AttributID, SqlDbType.Int);
            int retValue = Convert.ToInt32(da.getScalar(cmdText, myP));
            if (retValue > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// This overload counts in the database. The two overloads below answer the same question
        /// from a DataTable the caller has already loaded, without a query.
        /// </summary>
        public bool hasAttribut_Standort(int STID, int AttributID)
        {
            DataAccessParameterCollection myP = new DataAccessParameterCollection();
            string cmdText = "Select count(StandortID) from TBL_STANDORTE_ATTRIBUTE where StandortID = @STID AND ATTRIBUTID = @ATTRIBUTID";
            myP.Add("@STID", STID, SqlDbType.Int);
            myP.Add("@ATTRIBUTID", AttributID, SqlDbType.Int);
            int retValue = Convert.ToInt32(da.getScalar(cmdText, myP));
            if (retValue > 0)
                return true;
            else
                return false;
        }//hasAttribut_Standort

        /// <summary>
        /// Filters the caller's table in memory with DataTable.Select, so the table needs
        /// StandortID and ATTRIBUTID columns. For example, STID 7 and AttributID 3 build the filter
        /// StandortID = 7 AND ATTRIBUTID = 3.
        /// </summary>
        public bool hasAttribut_Standort(DataTable dtStandortAttribute, int STID, int AttributID)
        {
            DataRow[] retValue = dtStandortAttribute.Select("StandortID = " + STID + " AND ATTRIBUTID = " + AttributID);
            
            
            if (retValue.Length > 0)
                return true;
            else
                return false;
        }

        public bool hasAttribut_Standort(DataTable dtStandortAttribute, int STID, string CodeFlag)
        {
            // Matches on the CODE column instead of the attribute ID. The code is quoted for the
            // filter expression: null becomes an empty string and each apostrophe is doubled. So a
            // code O'K becomes CODE= 'O''K' and stays one literal in the filter.
            DataRow[] retValue = dtStandortAttribute.Select("StandortID = " + STID + " AND CODE= '" + (CodeFlag ?? "").Replace("'", "''") + "'");

            if (retValue.Length > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Inserts a link row without looking for an existing one. hasAttribut_Warengruppe is the
        /// separate check, so a repeated call tries to add the same pair again.
        /// </summary>
        public void addAttribute_ToWarengruppe(int WGID, int AttributID)
        {
            DataAccessParameterCollection myP = new DataAccessParameterCollection();
            string cmdText = "Insert into TBL_WARENGRUPPEN_ATTRIBUTE (WarengruppenID, AttributID) VALUES (@WGID,@ATTRIBUTID)";
            myP.Add("@WGID", WGID, SqlDbType.Int);
            myP.Add("@ATTRIBUTID", AttributID, SqlDbType.Int);
            da.sendStatement(cmdText, myP);
        }

        /// <summary>
        /// Also inserts without any existence check; hasAttribut_Standort is the matching check.
        /// </summary>
        public void addAttribute_ToStandort(int StandortID, int AttributID)
        {
            DataAccessParameterCollection myP = new DataAccessParameterCollection();
            string cmdText = "Insert into TBL_STANDORTE_ATTRIBUTE (StandortID, AttributID) VALUES (@STID,@ATTRIBUTID)";
            myP.Add("@STID", StandortID, SqlDbType.Int);
            myP.Add("@ATTRIBUTID", AttributID, SqlDbType.Int);
            da.sendStatement(cmdText, myP);
        }

        /// <summary>
        /// Removes every link row for this pair in one statement, however many there are.
        /// </summary>
        public void removeAttribute_FromWarengruppe(int WGID, int AttributID)
        {
            DataAccessParameterCollection myP = new DataAccessParameterCollection();
            string cmdText = "Delete from TBL_WARENGRUPPEN_ATTRIBUTE where WarengruppenID = @WGID AND AttributID = @ATTRIBUTID";
            myP.Add("@WGID", WGID, SqlDbType.Int);
            myP.Add("@ATTRIBUTID", AttributID, SqlDbType.Int);
            da.sendStatement(cmdText, myP);
        }

        public void removeAttribute_FromStandort(int StantortID, int AttributID)
        {
            DataAccessParameterCollection myP = new DataAccessParameterCollection();
            string cmdText = "Delete from TBL_STANDORTE_ATTRIBUTE where StandortID = @STID AND AttributID = @ATTRIBUTID";
            myP.Add("@STID", StantortID, SqlDbType.Int);
            myP.Add("@ATTRIBUTID", AttributID, SqlDbType.Int);
            da.sendStatement(cmdText, myP);
        }
        
        /// <summary>
        /// Returns the Code of one attribute as the string getScalar yields, with no conversion and
        /// no try block.
        /// </summary>
        public string getCodeFromAttribute(int AttributID)
        {
            DataAccessParameterCollection myp = new DataAccessParameterCollection();
            string cmdText = "Select Code from TBL_ATTRIBUTE where ID = @AttributID";
            myp.Add("@AttributID", AttributID, SqlDbType.Int);

            return da.getScalar(cmdText, myp);
        }
        #endregion
        #region Warengruppen
        /// <summary>
        /// Returns all rows of TBL_WARENGRUPPEN, or null after a handled failure.
        /// </summary>
        public DataTable getWarenGruppen()
        {
            DataAccessParameterCollection myP = new DataAccessParameterCollection();
            string cmdText = "Select * from TBL_WARENGRUPPEN";
            try
            {
                DataTable dtResult = da.getDataTable(cmdText, myP);
                return dtResult;
            }
            catch (Exception e)
            {
                // The Warengruppen readers raise failures at level Fatal, unlike the Error and
                // Warning levels used elsewhere in this file.
                GarbeRa.GarbeRa newE = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Fatal, e);
                newE.Data.Add("SQL", cmdText);
                newE.Data.Add("Parameter", myP);

                new GarbeRa.GarbeRaHandler().Handle(newE);
                return null;
            }
        }

        public DataTable getWarenGruppenByFeldID(int FeldID)
        {
            DataAccessParameterCollection myP = new DataAccessParameterCollection();
            // Works through three levels. It finds masks whose TBL_MASKEN_FELDER rows name
            // FeldDefinitionenID, then groups linked to those masks in TBL_WARENGRUPPEN_MASKEN.
            // Because the outer query uses IN, a group reached through several masks still appears
            // once.
            string cmdText = "Select * from TBL_WARENGRUPPEN where ID in (Select WARENGRUPPENID from TBL_WARENGRUPPEN_MASKEN "
                            + "WHERE MASKENID in (Select MaskenID from TBL_MASKEN_FELDER WHERE FeldDefinitionenID = @FeldID ) )";
            try
            {
                myP.Add("@FeldID", FeldID, SqlDbType.Int);
                DataTable dtResult = da.getDataTable(cmdText, myP);
                return dtResult;
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa newE = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Fatal, e);
                newE.Data.Add("SQL", cmdText);
                newE.Data.Add("Parameter", myP);
                newE.Data.Add("FeldID", FeldID);

                new GarbeRa.GarbeRaHandler().Handle(newE);
                return null;
            }
        }

        /// <summary>
        /// Returns the groups that have a row for FirmenID in MOD_FIRMEN_WARENGRUPPEN_KOSTEN,
        /// matched through that table's WARENGRUPPEID column.
        /// </summary>
        public DataTable getWarengruppenByFirmenID(int FirmenID)
        {
            DataAccessParameterCollection myp = new DataAccessParameterCollection();
            string cmdText = "Select * from TBL_WARENGRUPPEN where ID in (Select WARENGRUPPEID from MOD_FIRMEN_WARENGRUPPEN_KOSTEN WHERE FIRMENID = @FIRMENID)";

            try
            {
                myp.Add("@FIRMENID", FirmenID, SqlDbType.Int);
                return da.getDataTable(cmdText, myp);
            }

            catch (Exception e)
            {
                GarbeRa.GarbeRa newE = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Fatal, e);
                newE.Data.Add("SQL", cmdText);
                newE.Data.Add("Parameter", myp);
                newE.Data.Add("FirmenID", FirmenID);

                new GarbeRa.GarbeRaHandler().Handle(newE);
                return null;
            }
        }

        /// <summary>
        /// Reads one group by ID. An empty result makes Rows[0] throw, which leads to the Fatal
        /// handling and a null return, the same as a failed query.
        /// </summary>
        public DataRow getWarengruppeByID(int WGID)
        {
            DataAccessParameterCollection myp = new DataAccessParameterCollection();
            string cmdText = "Select * from TBL_WARENGRUPPEN where ID = @ID";

            try
            {
                myp.Add("@ID", WGID, SqlDbType.Int);
                return da.getDataTable(cmdText, myp).Rows[0];
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa newE = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Fatal, e);
                newE.Data.Add("SQL", cmdText);
                newE.Data.Add("Parameter", myp);
                newE.Data.Add("WGID", WGID);

                new GarbeRa.GarbeRaHandler().Handle(newE);
                return null;
            }
        }
        #endregion
        
        #endregion Old Methoden DB

    }
}
