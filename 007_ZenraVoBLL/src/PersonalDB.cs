/*
 * Provides the data access behind personnel records. It reads, creates, updates and deletes rows
 * of TBL_PERSONAL, their extra field values in pTBL_PERSONAL_DATEN (keyed by TBL_FELDDEFINITIONEN
 * code flags), the status list in pTBL_STATUS and history entries through stored procedures. Every
 * method builds a fresh DataAccessParameterCollection and sends one or more statements through the
 * shared dal object. Raw rows are turned into Personal objects with DBNull mapped to null.
 * Departments are resolved from the optional Abteilungen collection when one was supplied,
 * otherwise one by one through AbteilungDB. Create and update both finish by reloading the row
 * through GetPersonal(int), so callers get back what the database actually stored.
 */
using System;
using System.Collections.Generic;
using ZenraVo.DAL;
using System.Data;

namespace ZenraVo.BLL
{
    public partial class PersonalDB
    {
        /// <summary>
        /// Optional department cache used by both GetPersonal overloads; when it is null those
        /// methods fall back to one AbteilungDB query per person, so passing a preloaded collection
        /// saves a round trip per row when loading many records.
        /// </summary>
        private AbteilungCollection Abteilungen;

        /// <summary>
        /// Exposes the same data access object this class uses, so callers can run further
        /// statements on the same connection settings.
        /// </summary>
        public DataAccessSQLClient Dal { get { return dal; } }
        private DataAccessSQLClient dal = null;

        /// <summary>
        /// Use this constructor when a department collection is already loaded; the collection is
        /// kept by reference and indexed by AbteilungsID while personnel rows are converted.
        /// </summary>
        public PersonalDB(DataAccessSQLClient pDAL, AbteilungCollection pabteilungen)
        {
            dal = pDAL;

            Abteilungen = pabteilungen;
        }

        /// <summary>
        /// Without a department collection every personnel row with an AbteilungsID triggers its
        /// own AbteilungDB lookup in GetPersonal.
        /// </summary>
        public PersonalDB(DataAccessSQLClient pDAL)
        {
            dal = pDAL;

            Abteilungen = null;
        }

        /// <summary>
        /// Returns a change marker built from the newest LastChanged value in TBL_PERSONAL, or an
        /// empty string when the table has no rows, so callers can compare two results to detect
        /// whether personnel data changed.
        /// </summary>
        public string GetPersonalTimeStamp()
        {

            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string statement = "SELECT TOP 1 LastChanged FROM TBL_PERSONAL ORDER BY LastChanged DESC";
            

            // The scalar is expected to be an eight-byte array; the cast below assumes that shape
            // and indexes bytes 0 to 7 directly.
            object rtn = dal.getScalarObject(statement, parameters);
            
            if (rtn != null)
            {
                byte[] tstamp = (byte[])rtn;
                // Each byte is written as its decimal text with no separator, so bytes
                // {0,0,0,0,0,0,7,209} become "0000007209"; the result is only meant to be compared
                // for equality, not parsed back.
                return tstamp[0].ToString() + tstamp[1].ToString() + tstamp[2].ToString() + tstamp[3].ToString() + tstamp[4].ToString() + tstamp[5].ToString() + tstamp[6].ToString() + tstamp[7].ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Looks up one extra field value for a person by the field definition's CodeFlag, joining
        /// the value table to the definitions table so the caller does not need the numeric field
        /// ID.
        /// </summary>
        public string GetPersonalFeld(int pPersonalID,string pCodeFlag)
        {

            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string statement = "SELECT "+
                                    "dbo.pTBL_PERSONAL_DATEN.Wert "+
                                "FROM "+
                                    "dbo.pTBL_PERSONAL_DATEN INNER JOIN "+
                                    "dbo.TBL_FELDDEFINITIONEN ON dbo.pTBL_PERSONAL_DATEN.FeldDefinitionenID = dbo.TBL_FELDDEFINITIONEN.ID "+
                                    "WHERE "+
                                        "(dbo.TBL_FELDDEFINITIONEN.CodeFlag = @Codeflag)"+
                                        "AND (dbo.pTBL_PERSONAL_DATEN.PersonalID = @PersonalID)";


            parameters.Add("@Codeflag", pCodeFlag, SqlDbType.VarChar);
            parameters.Add("@PersonalID",pPersonalID, SqlDbType.Int);

            string rtn = dal.getScalar(statement,parameters);

            // An empty string from the scalar call is treated like a missing value, so callers
            // only ever see null or a non-empty string.
            if((rtn!=null)&&(rtn.Length > 0))
            {
                return rtn;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns true when at least one TBL_INVENTAR_PERSONAL row references the person, which
        /// callers can use to see whether the person still has inventory assigned.
        /// </summary>
        public bool check_Personal_OnIventar(int PersonalID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string sql = "Select * from TBL_INVENTAR_PERSONAL where PersonalID = @PERSONALID";
            parameters.Add("@PERSONALID",PersonalID,SqlDbType.Int);

            DataTable tbl = dal.getDataTable(sql,parameters);

            if(tbl.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            } 
        }


        public Personal addPersonal(string Personalnummer, string Anrede, string Vorname, string Nachname, string Geschlecht, DateTime? Geburtsdatum, string Geburtsort, string Familienstand, DateTime? Eintrittsdatum, DateTime? Austrittsdatum, int CurrentUserID, int? StatusID, int? AbteilungsID, string Mitgliedsnummer)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            
            // A blank or whitespace-only Anrede is stored as null rather than as an empty string,
            // keeping "no title" in one form in the table.
            if((Anrede==null)||(Anrede.Trim().Length==0))
                Anrede = null;

            parameters.Add("@PERSONALNUMMER", Personalnummer, SqlDbType.VarChar);
            parameters.Add("@MITGLIEDSNUMMER", Mitgliedsnummer, SqlDbType.VarChar);
            parameters.Add("@ANREDE", Anrede, SqlDbType.VarChar);
            parameters.Add("@VORNAME", Vorname, SqlDbType.VarChar);
            parameters.Add("@NACHNAME", Nachname, SqlDbType.VarChar);
            parameters.Add("@GESCHLECHT", Geschlecht, SqlDbType.VarChar);
            // Nullable dates, StatusID and AbteilungsID are sent as DBNull.Value when unset, so
            // the procedure receives SQL NULL instead of a default DateTime or zero.
            if (Geburtsdatum.HasValue)
                parameters.Add("@GEBURTSDATUM", Geburtsdatum, SqlDbType.DateTime);
            else
                parameters.Add("@GEBURTSDATUM", DBNull.Value, SqlDbType.DateTime);

            parameters.Add("@GEBURTSORT", Geburtsort, SqlDbType.VarChar);
            parameters.Add("@FAMILIENSTAND", Familienstand, SqlDbType.VarChar);
            if (Eintrittsdatum.HasValue)
            {
                parameters.Add("@EINTRITTSDATUM", Eintrittsdatum, SqlDbType.DateTime);
            }
            else
            {
                parameters.Add("@EINTRITTSDATUM", DBNull.Value, SqlDbType.DateTime);
            }
            if (Austrittsdatum.HasValue)
            {
                parameters.Add("@AUSTRITTSDATUM", Austrittsdatum, SqlDbType.DateTime);
            }
            else
            {
                parameters.Add("@AUSTRITTSDATUM", DBNull.Value, SqlDbType.DateTime);
            }

            if (StatusID.HasValue)
                parameters.Add("@Status", StatusID.Value, SqlDbType.Int);
            else
                parameters.Add("@Status", DBNull.Value, SqlDbType.Int);

            if(AbteilungsID.HasValue)
                parameters.Add("@AbteilungsID", AbteilungsID, SqlDbType.Int);
            else
                parameters.Add("@AbteilungsID", DBNull.Value, SqlDbType.Int);
                
            parameters.Add("@BenutzerID",CurrentUserID, SqlDbType.Int);



            // The procedure's return value is the new person ID; it is turned into text and
            // parsed, so a non-numeric or null result throws here before any record is loaded.
            int newPersonalID = Convert.ToInt32(dal.excecuteStoredProcedure("hudiv_addPersonal", parameters).ToString());
           
            // Reloading by ID makes the returned object carry the resolved status text, status
            // code flag and department rather than just the input values.
            Personal returnPersonal = GetPersonal(newPersonalID);
            
            return returnPersonal;
        }

        /// <summary>
        /// Deletes a person via hudiv_deletePersonalSave, passing the acting user ID along; the
        /// outcome is reported as a bool instead of an exception.
        /// </summary>
        public bool deletePersonal(int PersonalID, int BenutzerID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string storedProcedure = "hudiv_deletePersonalSave";

            parameters.Add("@PersonalID",PersonalID,SqlDbType.Int);
            parameters.Add("@BenutzerID",BenutzerID,SqlDbType.Int);

            try
            {
                dal.excecuteStoredProcedure(storedProcedure,parameters);
                
                return true;
            }
            catch
            {
                // Any exception from the procedure, whatever its cause, ends up here and only
                // yields false, so the caller gets no error details.
                return false;
            }
        }


        /// <summary>
        /// Änderung der Personaldaten eines Mitarbeiters
        /// </summary>
        /// <param name="Personal">Personendatensatz, der geändert werden soll</param>
        /// <param name="Personalnummer">Personalnummer</param>
        /// <param name="Anrede">Anrede</param>
        /// <param name="Vorname">Vorname</param>
        /// <param name="Nachname">Nachname</param>
        /// <param name="Geschlecht">Geschlecht</param>
        /// <param name="Geburtsdatum">Geburtsdatum</param>
        /// <param name="Geburtsort">Geburtsort</param>
        /// <param name="Familienstand">Familienstand</param>
        /// <param name="Eintrittsdatum">Eintrittsdatum</param>
        /// <param name="Austrittsdatum">Austrittsdatum</param>
        /// <param name="StatusID">Datenbankreferenz auf den Status des Mitarbeiters</param>
        /// <param name="AbteilungsID">Datenbankreferenz auf die Abteilung des Mitarbeiters</param>
        /// <returns>Datensatz des geänderten Mitarbeiters</returns>
        public Personal UpdatePersonal(Personal Personal, string Personalnummer, string Anrede, string Vorname, string Nachname, string Geschlecht, DateTime? Geburtsdatum, string Geburtsort, string Familienstand, DateTime? Eintrittsdatum, DateTime? Austrittsdatum, int? StatusID, int? AbteilungsID, AbteilungCollection pAbteilungen, string Mitgliedsnummer)
        {
            // Writes all core columns of one person with a single UPDATE keyed by Personal.ID and
            // then reloads the row; only Personal.ID is read from the passed object and
            // pAbteilungen is not used in this method.
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            // Same normalisation as in addPersonal: a blank title is stored as NULL.
            if ((Anrede == null) || (Anrede.Trim().Length == 0))
                Anrede = null;

            string Statement = "Update TBL_PERSONAL set Personalnummer = @PERSONALNUMMER, Anrede = @ANREDE, Vorname = @VORNAME, Nachname =" +
                               " @NACHNAME, Geschlecht = @GESCHLECHT, Geburtsdatum = @GEBURTSDATUM, Geburtsort = @GEBURTSORT, Familienstand = " +
                               "@FAMILIENSTAND, Eintrittsdatum = @EINTRITTSDATUM, Austrittsdatum = @AUSTRITTSDATUM, Status = @STATUSID, " +
                               "AbteilungsID = @ABTEILUNGSID, Mitgliedsnummer = @MITGLIEDSNUMMER where ID = @ID";


            parameters.Add("@PERSONALNUMMER", Personalnummer, SqlDbType.VarChar);
            parameters.Add("@MITGLIEDSNUMMER", Mitgliedsnummer, SqlDbType.VarChar);
            parameters.Add("@ANREDE", Anrede, SqlDbType.VarChar);
            parameters.Add("@VORNAME", Vorname, SqlDbType.VarChar);
            parameters.Add("@NACHNAME", Nachname, SqlDbType.VarChar);
            parameters.Add("@GESCHLECHT", Geschlecht, SqlDbType.VarChar);
            if (Geburtsdatum.HasValue)
                parameters.Add("@GEBURTSDATUM", Geburtsdatum, SqlDbType.DateTime);
            else
                parameters.Add("@GEBURTSDATUM", DBNull.Value, SqlDbType.DateTime);

            parameters.Add("@GEBURTSORT", Geburtsort, SqlDbType.VarChar);
            parameters.Add("@FAMILIENSTAND", Familienstand, SqlDbType.VarChar);
            if (Eintrittsdatum.HasValue)
            {
                parameters.Add("@EINTRITTSDATUM", Eintrittsdatum, SqlDbType.DateTime);
            }
            else
            {
                parameters.Add("@EINTRITTSDATUM", DBNull.Value, SqlDbType.DateTime);
            }
            if (Austrittsdatum.HasValue)
            {
                parameters.Add("@AUSTRITTSDATUM", Austrittsdatum, SqlDbType.DateTime);
            }
            else
            {
                parameters.Add("@AUSTRITTSDATUM", DBNull.Value, SqlDbType.DateTime);
            }
                
            if (StatusID.HasValue)
                parameters.Add("STATUSID", StatusID, SqlDbType.Int);
            else
                parameters.Add("STATUSID", DBNull.Value, SqlDbType.Int);

            if(AbteilungsID.HasValue)
                parameters.Add("@ABTEILUNGSID", AbteilungsID, SqlDbType.Int);
            else
                parameters.Add("@ABTEILUNGSID", DBNull.Value, SqlDbType.Int);

            parameters.Add("@ID", Personal.ID, SqlDbType.Int);

            // Plain statement rather than a stored procedure, so no history entry is written here;
            // history is handled separately by update_Personal_Historie.
            dal.sendStatement(Statement, parameters);

            // Returns the record as now stored, with status text, code flag and department
            // resolved, or null if no row with that ID exists.
            return GetPersonal(Personal.ID);
        }

        /// <summary>
        /// Fügt den Historieneintrag zu dem Eintrag hinzu oder löscht diesen bei entfernen.
        /// Ruft die entsprechenden Stored-Procedure auf
        /// </summary>
        /// <param name="Feldname">zu bearbeitendes Feld</param>
        /// <param name="BenutzerID">ID de Benutzer der die Änderung durchführt</param>
        public void update_Personal_Historie(int PersonalID, object wert, string Feldname, int BenutzerID)
        {
            // Records a change of one TBL_PERSONAL column in the history by choosing between the
            // add, update and delete history procedures based on the current and the new value.
            // The old value is read from the table at call time, so the caller decides by call
            // order whether it sees the value before or after UpdatePersonal.
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            // test falls Abteilung
            AbteilungDB Abteilungdb = new AbteilungDB(dal);

            // The column name cannot be a SQL parameter, so it is bracket-quoted with any closing
            // bracket doubled; the ID is an int and is appended as a number.
            string oldValuesQuery = "Select [" + Feldname.Replace("]", "]]") + "] from TBL_PERSONAL where ID = " + PersonalID;
            string oldValue = dal.getScalar(oldValuesQuery,parameters);

            // An empty scalar means the column is currently empty or the row has no value; it is
            // normalised to null so the checks further down only need to test for null.
            if (oldValue.Length == 0)
                oldValue = null;

            // Department changes are stored under the field name "Abteilung" with the department's
            // Bezeichnung as old value, e.g. stored ID 3 becomes that department's name; an ID
            // with no matching department is recorded as "[unbekannt]".
            if (Feldname == "AbteilungsID")
            {
                if (oldValue != null)
                {
                    Abteilung abt = Abteilungdb.GetAbteilung(Convert.ToInt32(oldValue));
                    if (abt != null)
                    {
                        oldValue = abt.Bezeichnung;
                    }
                    else
                    {
                        oldValue = "[unbekannt]";
                    }
                }
                Feldname = "Abteilung";
            }
            // For the status column the numeric ID is replaced by its status text from
            // pTBL_STATUS; the field name stays "Status".
            if (Feldname == "Status")
            {
                if (oldValue != null)
                {
                    oldValue = getPersonalStatus(Convert.ToInt32(oldValue));
                }

            }
            // The Anrede column is recorded in the history under the field name "Titel".
            if (Feldname == "Anrede") Feldname = "Titel";

            parameters.Add("@PersonalID", PersonalID, SqlDbType.Int);

            // @Wert and @OldValue are only added when they hold text, so the procedures receive no
            // such parameter at all for empty values instead of an empty string.
            if ((wert != null) && (wert.ToString().Length > 0)) parameters.Add("@Wert", wert.ToString(), SqlDbType.VarChar);
            parameters.Add("@Feldname", Feldname, SqlDbType.VarChar);
            if ((oldValue != null) && (oldValue.Length > 0)) parameters.Add("@OldValue", oldValue, SqlDbType.VarChar);
            parameters.Add("@BenutzerID", BenutzerID, SqlDbType.VarChar);

            // No old value means the field is being filled for the first time, so a new history
            // entry is added regardless of the new value.
            if( (oldValue == null) || (oldValue.Length == 0) )  
            {    
                dal.excecuteStoredProcedure("hudiv_addPersonal_Historie", parameters); 
            }
            else
            {
                // With an old value present, a non-empty new value updates the history entry and
                // an empty or null new value deletes it; for example old "Ledig" with new "" calls
                // hudiv_deletePersonal_Historie.
                if ((wert != null) && (wert.ToString().Length > 0))
                    dal.excecuteStoredProcedure("hudiv_updatePersonal_Historie", parameters);
                else
                    dal.excecuteStoredProcedure("hudiv_deletePersonal_Historie", parameters);
            }

        }

        /// <summary>
        /// Returns every stored extra field of one person as rows of value, field definition ID and
        /// field name; persons without extra values yield an empty table.
        /// </summary>
        public DataTable getPersonalWerte(int PersonalID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string sql = "SELECT pTBL_PERSONAL_DATEN.WERT, TBL_FELDDEFINITIONEN.ID, TBL_FELDDEFINITIONEN.Name " +
                         "FROM TBL_PERSONAL " +
                         "INNER JOIN pTBL_PERSONAL_DATEN " +
                         "ON TBL_PERSONAL.ID = pTBL_PERSONAL_DATEN.PERSONALID " +
                         "INNER JOIN TBL_FELDDEFINITIONEN " +
                         "ON pTBL_PERSONAL_DATEN.FeldDefinitionenID = TBL_FELDDEFINITIONEN.ID " +
                         "WHERE TBL_PERSONAL.ID = @PERSONALID";

            parameters.Add("@PERSONALID", PersonalID, SqlDbType.Int);

            return dal.getDataTable(sql, parameters);
        }

        /// <summary>
        /// Überprüft ob die Personalnummer, treu der übergebenen personalnummer existert
        /// </summary>
        /// <param name="Personalnummer"></param>
        /// <returns>Personalnummer true = exisitiert, false = existiert nicht</returns>
        public bool Check_PersonalNummer_Exists(string Personalnummer)
        {
            // Returns true when any person already uses this Personalnummer, for checking a number
            // before creating a new person.
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string sql = "Select ID from TBL_PERSONAL where Personalnummer = @Personalnummer";

            parameters.Add("@Personalnummer",Personalnummer,SqlDbType.VarChar);

            DataTable tbl = dal.getDataTable(sql,parameters);

            if((tbl != null) && (tbl.Rows.Count>0))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Überprüft ob die Personalnummer, treu der übergebenen personalnummer exisitiert, 
        /// unterdrück jedoch den eigenen Datensatz. Wird verwendent um neue Personalnummer bei Änderung 
        /// zu überprüfen.
        /// </summary>
        /// <param name="Personalnummer"></param>
        /// <param name="ID_to_supress">der Datensatz mit der ID wird bei der überprüfung nicht betrachtet</param>
        /// <returns>Personalnummer true = exisitiert, false = existiert nicht</returns>
        public bool Check_PersonalNummer_Exists(string Personalnummer, int ID_to_supress)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            // Same check as the overload above but excludes the record being edited, so saving a
            // person with an unchanged number does not report a clash with itself.
            string sql = "Select ID from TBL_PERSONAL where Personalnummer = @Personalnummer AND ID != @ID_TO_SUPRESS";

            parameters.Add("@Personalnummer", Personalnummer, SqlDbType.VarChar);
            parameters.Add("@ID_TO_SUPRESS", ID_to_supress, SqlDbType.Int);

            DataTable tbl = dal.getDataTable(sql, parameters);

            if ((tbl != null) && (tbl.Rows.Count > 0))
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Holt aus der Tabelle TBL_REGEX den Datensatz, mit der übergebenen ID (wie FIFO)
        /// </summary>
        /// <param name="RegelID">ID der Regel</param>
        /// <returns>eine DataRow mit den Informationen der Regel</returns>
        public DataRow getRegelByID(int RegelID)
        {
            // Reads one rule row from TBL_REGEX by ID; the caller must pass an existing ID.
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string sql = "Select * from TBL_REGEX where ID = @REGELID";

            parameters.Add("@REGELID", RegelID, SqlDbType.Int);

            DataTable tbl = dal.getDataTable(sql, parameters);
            // Only the first row is returned; with no matching row, Rows[0] throws because the
            // table is empty.
            return tbl.Rows[0];
        }

        /// <summary>
        /// Holt den Stundensatz anhand der übergebenen Person ID
        /// </summary>
        /// <param name="PersonalID"></param>
        public string getStundensatzByPersonalID(int PersonalID)
        {
            // Returns the Stundensatz value of a person as stored text, or null when the field
            // definition with the flag elnono2_P_Stundensatz does not exist.
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            // The numeric field ID differs per database, so it is resolved from the code flag on
            // every call instead of being fixed in code.
            DataRow felddef = getFeldByCodeFlag("elnono2_P_Stundensatz");

            if (felddef != null)
            {
                int FELDID = Convert.ToInt32(felddef["ID"].ToString());

                string sql = "Select Wert from pTBL_PERSONAL_DATEN where PersonalID = @PERSONALID AND FelddefinitionenID = @FELDID";

                parameters.Add("@PERSONALID",PersonalID,SqlDbType.Int);
                parameters.Add("@FELDID",FELDID,SqlDbType.Int);

                // Whatever the scalar helper returns for a person without a stored value is passed
                // on unchanged.
                return dal.getScalar(sql, parameters);

            }
            else
                return null;
        }

        /// <summary>
        /// Inserts a new Stundensatz row for the person; nothing happens when the field definition
        /// is missing. It does not check for an existing row, which AlterStundensatzByPersonalID
        /// does before calling it.
        /// </summary>
        public void addStundenSatz(int PersonalID, string Stundensatz)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            DataRow felddef = getFeldByCodeFlag("elnono2_P_Stundensatz");

            if (felddef != null)
            {
                int FELDID = Convert.ToInt32(felddef["ID"].ToString());

                string sql = "Insert into pTBL_PERSONAL_DATEN (PersonalID,FelddefinitionenID, Wert) Values(@PERSONALID,@FELDID,@WERT)";

                parameters.Add("@PERSONALID",PersonalID,SqlDbType.Int);
                parameters.Add("@FELDID", FELDID, SqlDbType.Int);

                // A null Stundensatz is stored as SQL NULL so the row still exists but holds no
                // value.
                if (Stundensatz != null)
                    parameters.Add("@WERT", Stundensatz, SqlDbType.VarChar);
                else
                    parameters.Add("@WERT", DBNull.Value, SqlDbType.VarChar);
                

                dal.sendStatement(sql, parameters);
            }
        }

        public void DeleteStundensatzByPersonalID(int PersonalID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            // Removes the Stundensatz row or rows of one person; other extra fields of that person
            // stay untouched because the delete is limited to the Stundensatz field ID.
            string sqlDelete = "Delete from pTBL_PERSONAL_DATEN where PersonalID = @PERSONALID AND FelddefinitionenID = @FELDID";

            // hier wird die FELD ID für den Stundensatz geholt
            DataRow felddef = getFeldByCodeFlag("elnono2_P_Stundensatz");
            // The field definition is looked up by code flag just like in the other Stundensatz
            // methods, and its ID column is parsed as an int.
            int FELDID = Convert.ToInt32(felddef["ID"].ToString());

            parameters.Add("@FELDID", FELDID, SqlDbType.Int);
            parameters.Add("@PERSONALID", PersonalID, SqlDbType.Int);

            dal.sendStatement(sqlDelete, parameters);
        }


        /// <summary>
        /// Upsert for the Stundensatz: updates the existing row when one exists, otherwise inserts
        /// via addStundenSatz; does nothing when the field definition is missing.
        /// </summary>
        public void AlterStundensatzByPersonalID(int PersonalID, string Stundensatz)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            DataRow felddef = getFeldByCodeFlag("elnono2_P_Stundensatz");

            if (felddef != null)
            {
                int FELDID = Convert.ToInt32(felddef["ID"].ToString());
                // Despite its name this statement is a SELECT used only to test whether a row
                // already exists.
                string sqlUpdate = "Select * from pTBL_PERSONAL_DATEN where PersonalID = @PERSONALID AND FelddefinitionenID = @FELDID";

                parameters.Add("@PERSONALID", PersonalID, SqlDbType.Int);
                parameters.Add("@FELDID", FELDID, SqlDbType.Int);

                DataTable stundensatztbl = dal.getDataTable(sqlUpdate, parameters);

                // The parameter collection from the existence check already holds @PERSONALID and
                // @FELDID, and the UPDATE below reuses it after only @WERT is added.
                if (stundensatztbl.Rows.Count > 0)
                {
                    string sql = "Update pTBL_PERSONAL_DATEN set Wert = @WERT where PersonalID = @PERSONALID AND FelddefinitionenID = @FELDID";

                    if (Stundensatz != null)
                        parameters.Add("@WERT", Stundensatz, SqlDbType.VarChar);
                    else
                        parameters.Add("@WERT", DBNull.Value, SqlDbType.VarChar);

                    dal.sendStatement(sql, parameters);

                }
                else
                {
                    // No existing row, so a new one is inserted; addStundenSatz resolves the field
                    // definition again and builds its own parameters.
                    addStundenSatz(PersonalID, Stundensatz);
                }
            }
        }

        /// <summary>
        /// Returns the first TBL_FELDDEFINITIONEN row with the given code flag, or null when none
        /// exists; the Stundensatz methods rely on this null to skip their work.
        /// </summary>
        public DataRow getFeldByCodeFlag(string codeFlag)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string sql = "Select * from TBL_FELDDEFINITIONEN WHERE CodeFlag = @CODEFLAG";

            parameters.Add("@CODEFLAG", codeFlag, SqlDbType.VarChar);

            DataTable felddef = dal.getDataTable(sql, parameters);
            
            // If several definitions share a code flag, the first row the database returns is
            // used.
            if (felddef.Rows.Count > 0)
            {
                return felddef.Rows[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the short person list (ID, number, title, names, gender, department ID) for all
        /// persons, sorted by last name.
        /// </summary>
        public DataTable GetPersonal_Datatable()
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string sql = "SELECT ID, Personalnummer,Anrede, Nachname, Vorname, Geschlecht, AbteilungsID FROM dbo.TBL_PERSONAL order by Nachname";

            DataTable tbl = dal.getDataTable(sql,parameters);

            return tbl;
        }

        /// <summary>
        /// Filtered variant of the short list that matches by prefix on last name, first name or
        /// Personalnummer.
        /// </summary>
        public DataTable GetPersonal_Datatable(string filter)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            // The wildcard turns the input into a prefix match, e.g. "Mü" becomes "Mü%"; an empty
            // or null filter becomes "%" alone and so lists all persons with at least one of those
            // columns filled.
            filter += "%";

            //Alle, bei denen der Nachname oder der Vorname oder die Personalnummer dem Filter entspricht

            //filter braucht da den String aus der Filterbox, der auch leer sein kann

            string sql = "SELECT ID, Personalnummer,Anrede, Nachname, Vorname, Geschlecht, AbteilungsID " +
                         "FROM dbo.TBL_PERSONAL WHERE (Nachname LIKE @Filter) " +
                         "OR  (Vorname LIKE @Filter) OR  (Personalnummer LIKE @Filter) order by Nachname ";

            parameters.Add("@Filter", filter, SqlDbType.VarChar);

            DataTable tbl = dal.getDataTable(sql,parameters);

            return tbl;
        }



        /// <summary>
        /// Loads all persons regardless of status.
        /// </summary>
        public PersonalDictionary GetPersonal()
        {
           PersonalDictionary rtn = GetPersonal(false);
           return rtn;
        }


        /// <summary>
        /// Holt alle Datensätze für die Personaldaten bestimmt von nurAktiv
        /// </summary>
        /// <param name="nurAktiv"></param>
        public PersonalDictionary GetPersonal(bool nurAktiv)
        {
            // Builds a PersonalDictionary keyed by person ID from one query that joins the status
            // table, so status text and code flag come with each row instead of extra lookups per
            // person.
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            PersonalDictionary rtn = new PersonalDictionary();

            string sql = "SELECT TBL_PERSONAL.ID, PERSONALNUMMER, Mitgliedsnummer, ANREDE, VORNAME, NACHNAME, GESCHLECHT, "+
                         "GEBURTSDATUM, GEBURTSORT, FAMILIENSTAND, EINTRITTSDATUM, AUSTRITTSDATUM, AbteilungsID "+
                         ",pTBL_STATUS.ID AS StatusID "+
                         ",pTBL_STATUS.Status AS Status "+
                         ",pTBL_STATUS.CodeFlag AS CodeFlag "+
                         "FROM TBL_PERSONAL LEFT OUTER JOIN pTBL_STATUS ON TBL_PERSONAL.Status = pTBL_STATUS.ID";
            // The filter keeps only rows whose joined status has the code flag ptbl_status_aktiv;
            // persons without a status have a NULL CodeFlag after the outer join and are therefore
            // left out as well.
            if (nurAktiv)
            {
                sql = sql + " WHERE CodeFlag = 'ptbl_status_aktiv'";
            }
            DataTable tbl = dal.getDataTable(sql, parameters);
            foreach (DataRow dr in tbl.Rows)
            {
                //diese variablen sind die Informationen, die dem personal übergeben werden
                int ID;
                string Personalnummer, Mitgliedsnummer, Anrede, Vorname, Nachname, Geschlecht, Geburtsort, Familienstand, Status, StatusFlag;
                DateTime? Geburtsdatum, Eintrittsdatum, Austrittsdatum;
                
                //alle Datenbankfelder nehmen. Status kann Null sein (NULL => Person ist deaktiviert)
                ID = Convert.ToInt32(dr["ID"].ToString());
                Personalnummer = dr["PERSONALNUMMER"].ToString();
                //Mitgliedsnummer kann auch null sein
                Mitgliedsnummer = dr["Mitgliedsnummer"].ToString();
                Anrede = dr["ANREDE"].ToString();
                Vorname = dr["Vorname"].ToString();
                Nachname = dr["Nachname"].ToString();
                //getrimmt um die Space-Chars zu entfernen (DB meldet char(1) und übergibt space)
                Geschlecht = dr["GESCHLECHT"].ToString().Trim();
                // DBNull dates become null; other values are converted through their text form
                // with Convert.ToDateTime.
                if (!(dr["GEBURTSDATUM"] == DBNull.Value))
                {
                    Geburtsdatum = Convert.ToDateTime(dr["GEBURTSDATUM"].ToString());
                }
                else
                {
                    Geburtsdatum = null;
                }
                Geburtsort = dr["GEBURTSORT"].ToString();
                Familienstand = dr["FAMILIENSTAND"].ToString();
                if (!(dr["EINTRITTSDATUM"] == DBNull.Value))
                {
                    Eintrittsdatum = Convert.ToDateTime(dr["EINTRITTSDATUM"].ToString());
                }
                else
                {
                    Eintrittsdatum = null;
                }
                if (!(dr["AUSTRITTSDATUM"] == DBNull.Value))
                {
                    Austrittsdatum = Convert.ToDateTime(dr["AUSTRITTSDATUM"].ToString());
                }
                else
                {
                    Austrittsdatum = null;
                }
               
                int? StatusID=null;
                Status = null;
                StatusFlag = null;
                // StatusID stays null for persons whose Status column has no match in pTBL_STATUS
                // or is NULL.
                if( !(dr["StatusID"] == DBNull.Value) )
                {
                    StatusID =  Convert.ToInt32(dr["StatusID"].ToString());
                }
                
                // Unlike GetPersonal(int), missing status text and code flag end up as empty
                // strings here, because DBNull.ToString() yields "" and overwrites the null set
                // just above.
                Status = dr["Status"].ToString();

                StatusFlag = dr["CodeFlag"].ToString();

                // The department stays null when the row has no AbteilungsID.
                Abteilung aktAbteilung = null;
                if (!(dr["AbteilungsID"] == DBNull.Value))
                { 
                    // With a preloaded collection the department is taken from it by ID; what the
                    // indexer returns for an ID it does not hold depends on AbteilungCollection.
                    if( Abteilungen != null)
                    {
                        aktAbteilung = Abteilungen[Convert.ToInt32(dr["AbteilungsID"].ToString())];
                    }
                    else
                    {
                        // Without a collection each person costs one extra department query, so
                        // loading many persons this way multiplies round trips.
                        AbteilungDB dbab = new AbteilungDB(dal);
                        int id = Convert.ToInt32(dr["AbteilungsID"].ToString());
                        aktAbteilung = dbab.GetAbteilung(id);
                    }
                }

                //neues Personalobjekt wird eingefügt
                Personal aktPersonal = new Personal(ID, Personalnummer, Anrede, Vorname, Nachname, Geschlecht, Geburtsdatum, Geburtsort, Familienstand, Eintrittsdatum, Austrittsdatum, StatusID, Status, StatusFlag, aktAbteilung, Mitgliedsnummer);
                // The dictionary is keyed by the person's ID, so callers can look up a loaded
                // person directly.
                rtn.Add(aktPersonal.ID, aktPersonal);
            }
            return rtn;
        }

        /// <summary>
        /// Substituiert die alte GetPersonal
        /// holt 1 Datensatz an Hand der übergebenen ID ( wie FIFO )
        /// </summary>
        /// <param name="PersonalID"></param>
        public Personal GetPersonal(int PersonalID)
        {
            // Loads one person by ID and returns null when no row matches; addPersonal and
            // UpdatePersonal use it to return the stored state.
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string sql = "SELECT ID, PERSONALNUMMER, Mitgliedsnummer, ANREDE, VORNAME, NACHNAME, GESCHLECHT, GEBURTSDATUM, GEBURTSORT, FAMILIENSTAND" +
                         ", EINTRITTSDATUM, AUSTRITTSDATUM, Status, AbteilungsID FROM TBL_PERSONAL where ID = @ID";
            parameters.Add("@ID", PersonalID, SqlDbType.Int);

            DataTable tbl = dal.getDataTable(sql,parameters);

            // Only the first row is used; ID is the lookup key, so at most one row is expected.
            if (tbl.Rows.Count > 0)
            {
                DataRow dr = tbl.Rows[0];
                int ID;
                string Personalnummer, Mitgliedsnummer, Anrede, Vorname, Nachname, Geschlecht, Geburtsort, Familienstand, Status;
                DateTime? Geburtsdatum, Eintrittsdatum, Austrittsdatum;

                ID = Convert.ToInt32(dr["ID"].ToString());
                Personalnummer = dr["PERSONALNUMMER"].ToString();
                Mitgliedsnummer = dr["Mitgliedsnummer"].ToString();
                Anrede = dr["ANREDE"].ToString();
                Vorname = dr["Vorname"].ToString();
                Nachname = dr["Nachname"].ToString();
                Geschlecht = dr["GESCHLECHT"].ToString().Trim();//getrimmt um die Space-Chars zu entfernen (DB meldet char(1) und übergibt space)
                if (!(dr["GEBURTSDATUM"] == DBNull.Value))
                {
                    Geburtsdatum = Convert.ToDateTime(dr["GEBURTSDATUM"].ToString());
                }
                else
                {
                    Geburtsdatum = null;
                }
                Geburtsort = dr["GEBURTSORT"].ToString();
                Familienstand = dr["FAMILIENSTAND"].ToString();
                if (!(dr["EINTRITTSDATUM"] == DBNull.Value))
                {
                    Eintrittsdatum = Convert.ToDateTime(dr["EINTRITTSDATUM"].ToString());
                }
                else
                {
                    Eintrittsdatum = null;
                }
                if (!(dr["AUSTRITTSDATUM"] == DBNull.Value))
                {
                    Austrittsdatum = Convert.ToDateTime(dr["AUSTRITTSDATUM"].ToString());
                }
                else
                {
                    Austrittsdatum = null;
                }

                int? StatusID = null;
                Status = null;
                string StatusCodeFlag = null;
                // Here the status row is not joined, so text and code flag are fetched with two
                // extra scalar queries; both stay null when the person has no status.
                if (!(dr["Status"] == DBNull.Value))
                {
                    StatusID = Convert.ToInt32(dr["Status"].ToString());
                    // If the status ID has no row in pTBL_STATUS, the text and code flag are
                    // whatever the scalar helper returns for an empty result.
                    Status = getPersonalStatus(StatusID.Value);
                    StatusCodeFlag = getPersonalStatusCodeFlag(StatusID.Value);
                }

                // Department resolution works the same way as in GetPersonal(bool): cached
                // collection first, otherwise a single AbteilungDB lookup.
                Abteilung aktAbteilung = null;
                if (!(dr["AbteilungsID"] == DBNull.Value))
                {
                    if (Abteilungen != null)
                    {
                        aktAbteilung = Abteilungen[Convert.ToInt32(dr["AbteilungsID"].ToString())];
                    }
                    else
                    {
                        AbteilungDB dbab = new AbteilungDB(dal);
                        int id = Convert.ToInt32(dr["AbteilungsID"].ToString());
                        aktAbteilung = dbab.GetAbteilung(id);
                    }
                }

                Personal newPersonal = new Personal(ID, Personalnummer, Anrede, Vorname, Nachname, Geschlecht, Geburtsdatum, Geburtsort, Familienstand, Eintrittsdatum, Austrittsdatum, StatusID, Status, StatusCodeFlag, aktAbteilung, Mitgliedsnummer);

                
                return newPersonal;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns a map from person ID to "Vorname Nachname" for all persons, e.g. for name lists
        /// without loading full Personal objects.
        /// </summary>
        public Dictionary<int, string> getPersonalNamen()
        {
            // The name is concatenated in SQL; under SQL Server's default null handling a NULL
            // first or last name makes the whole expression NULL, which then appears as an empty
            // string.
            string sql = "SELECT ID, (Vorname+' '+Nachname) as Name FROM TBL_PERSONAL";

            DataTable tbl = dal.getDataTable(sql, new DataAccessParameterCollection());
            Dictionary<int, string> rtn = new Dictionary<int, string>();

            foreach (DataRow dr in tbl.Rows)
            {
                // Convert.ToInt32 is applied to the column value directly here rather than to its
                // text as elsewhere in this class.
                rtn.Add(Convert.ToInt32(dr["ID"]), dr["Name"].ToString());
            }

            return rtn;
        }

        /// <summary>
        /// Finds a status ID by its display text, or null when no status has that text.
        /// </summary>
        public int? getPersonalStatusID_byStatusBezeichnung(string Statusbezeichnung)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            // TOP 1 without ORDER BY means that if several statuses share the text, which ID comes
            // back is not defined.
            string sql = "Select TOP 1 ID from pTBL_STATUS where Status = @STATUSBEZEICHNUNG";

            parameters.Add("@STATUSBEZEICHNUNG", Statusbezeichnung, SqlDbType.VarChar);

            DataTable tbl = dal.getDataTable(sql,parameters);

            if (tbl.Rows.Count > 0)
            {
                return Convert.ToInt32(tbl.Rows[0]["ID"].ToString());
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns all statuses as ID to text pairs; the ORDER BY sets the row order read here, but
        /// the returned Dictionary is keyed by ID.
        /// </summary>
        public Dictionary<int, string> getPersonalStati()
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string sql = "Select ID,Status from pTBL_STATUS ORDER BY Status";
            
            DataTable tbl = dal.getDataTable(sql , parameters);

            //Dictionary Objekt für die Rückgabe
            Dictionary<int, string> rtn = new Dictionary<int, string>();

            foreach (DataRow dr in tbl.Rows)
            {
                //jeden schritt in jede Variable schreiben.
                int ID = Convert.ToInt32(dr["ID"].ToString());
                string Bezeichnung = dr["Status"].ToString();

                // Adding a second entry with the same key would throw, so this relies on the IDs
                // in pTBL_STATUS being distinct.
                rtn.Add(ID, Bezeichnung);
            }
            return rtn;
        }

        /// <summary>
        /// Holt PersonalStati von der DB und speichert sie in einem PersonalstatusDictionary
        /// </summary>
        public PersonalStatusDictionary getPersonalStatiDictionary()
        {
            // Same status list as getPersonalStati but including the code flag, wrapped in
            // PersonalStatus objects so callers can tell statuses apart by flag such as
            // ptbl_status_aktiv.
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string sql = "Select ID, Status, CodeFlag from pTBL_STATUS ORDER BY Status";

            DataTable tbl = dal.getDataTable(sql, parameters);

            PersonalStatusDictionary rtn = new PersonalStatusDictionary();

            foreach (DataRow dr in tbl.Rows)
            {
                // A NULL CodeFlag becomes an empty string through ToString before it reaches the
                // PersonalStatus constructor.
                PersonalStatus stat = new PersonalStatus(Convert.ToInt32(dr["ID"].ToString()), dr["Status"].ToString(), dr["CodeFlag"].ToString());
                rtn.Add(stat);
            }
            return rtn;
        }


        /// <summary>
        /// Returns the display text of one status ID; the query filters to that single ID, so its
        /// ORDER BY has no effect on the result.
        /// </summary>
        public string getPersonalStatus(int StatusID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            // Used by GetPersonal(int) and by the status branch in update_Personal_Historie to
            // turn a stored status ID into readable text.
            string sql = "Select Status from pTBL_STATUS where ID = @ID ORDER BY Status";

            parameters.Add("@ID", StatusID, SqlDbType.Int);

            string rtn = dal.getScalar(sql, parameters);
            return rtn;
        }
        public string getPersonalStatusCodeFlag(int StatusID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string sql = "Select CodeFlag from pTBL_STATUS where ID = @ID ORDER BY Status";

            parameters.Add("@ID", StatusID, SqlDbType.Int);

            string rtn = dal.getScalar(sql, parameters);

            return rtn;
        }

        /// <summary>
        /// Creates a status through hudiv_addPersonalStatus and returns the new ID parsed from the
        /// procedure's return value; a non-numeric result makes the parse throw.
        /// </summary>
        public int InsertPersonalStatus(string Status_Bezeichnung)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string storedProcedure = "hudiv_addPersonalStatus";

            parameters.Add("@StatusBezeichnung",Status_Bezeichnung,SqlDbType.VarChar);
            
            // The return value goes through ToString before parsing, the same pattern addPersonal
            // uses for new person IDs.
            int neueID = Convert.ToInt32(dal.excecuteStoredProcedure(storedProcedure,parameters).ToString());

            return neueID;
        }

        /// <summary>
        /// Deletes one status row by ID with a plain DELETE; persons still pointing to it are not
        /// changed by this method.
        /// </summary>
        public void DeleteStatus(int pStatus)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string statement = "DELETE FROM pTBL_STATUS WHERE ID = @ID";

            parameters.Add("@ID",pStatus,SqlDbType.Int);

            // Whether the delete succeeds while persons still reference the status depends on
            // constraints in the database, not on this code.
            dal.sendStatement(statement,parameters);
        }

    }
}
