/*
 * Data-access methods on DB for test definitions, test steps, their links to goods groups
 * (Warengruppen), tests (Pruefungen) and recorded test values (Pruefwerte). Each method puts typed
 * parameters into a new DataAccessParameterCollection, pairs them with a parameterised SQL text or
 * a stored procedure name, and hands both to the shared field da through sendStatement, getScalar,
 * getDataTable or excecuteStoredProcedure. Methods with a try block catch any failure, wrap it in
 * a GarbeRa carrying the SQL and arguments in its Data, pass it to a new GarbeRaHandler and return
 * false or null; the others let exceptions reach the caller. Apart from da, no state is shared, so
 * the methods can be called in any order.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using ZenraVo.DAL;
using GarbeRa;

namespace ZenraVo.Database
{
    public partial class DB
    {
        /// <summary>
        /// Links a test definition to a goods group by inserting one row into
        /// TBL_WARENGRUPPEN_PRUEFDEFINITIONEN with its warning interval and status flag. Returns
        /// true once da.sendStatement returns without throwing, and false after any exception has
        /// been logged. Whether a second link for the same pair is rejected depends on the table's
        /// constraints; if it is, the error takes the logged false path.
        /// </summary>
        public bool addPruefDefinitionToWarenGruppe(int PruefDefID, int WgID, int WARNINTERVALL, bool STATUSAUSWIRKUNG)
        {
            DataAccessParameterCollection paras = new DataAccessParameterCollection();
            string sql = "INSERT INTO TBL_WARENGRUPPEN_PRUEFDEFINITIONEN (WARENGRUPPENID, PRUEFDEFINITIONENID, WARNINTERVALL, STATUSAUSWIRKUNG) VALUES(@WARENGRUPPENID, @PRUEFDEFINITIONENID, @WARNINTERVALL, @STATUSAUSWIRKUNG)"; //SQL Statement für den Datenbankzugriff

            try
            {
                // Parameters are matched by name, not position, so their order here need not
                // follow the column list in the statement.
                paras.Add("@WARENGRUPPENID", WgID, SqlDbType.Int);
                paras.Add("@PRUEFDEFINITIONENID", PruefDefID, SqlDbType.Int);
                paras.Add("@WARNINTERVALL", WARNINTERVALL, SqlDbType.Int);
                paras.Add("@STATUSAUSWIRKUNG", STATUSAUSWIRKUNG, SqlDbType.Bit);

                da.sendStatement(sql, paras);

                // The statement's own outcome, such as the number of affected rows, is not
                // inspected; true only means nothing threw.
                return true;
            }
            catch (Exception ex)
            {
                //Logging - Exception an den Exceptionhandler übergeben
                GarbeRa.GarbeRa exLorlaLin = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.WARNING, ex);
                // The log entry carries the SQL, the whole parameter collection and each raw
                // argument so the failing call can be reconstructed. Write failures in this file
                // are reported at WARNING level, while failed reads and count checks further down
                // use FATAL.
                exLorlaLin.Data.Add("SQL", sql);
                exLorlaLin.Data.Add("Parameter", paras);
                exLorlaLin.Data.Add("PruefDefID", PruefDefID);
                exLorlaLin.Data.Add("WgID", WgID);
                exLorlaLin.Data.Add("WARNINTERVALL", WARNINTERVALL);
                exLorlaLin.Data.Add("STATUSAUSWIRKUNG", STATUSAUSWIRKUNG);
                GarbeRa.GarbeRaHandler exceptionHandler = new GarbeRa.GarbeRaHandler();
                exceptionHandler.Handle(exLorlaLin);
                return false;
            }   
        }

        /// <summary>
        /// Overwrites every editable column of one TBL_PRUEFDEFINITIONEN row, selected by ID. A
        /// missing ID updates zero rows and still returns true; any exception is logged and yields
        /// false.
        /// </summary>
        public bool updatePruefDefinition(int ID, string Beschreibung, string Norm, DateTime? GueltigVon, DateTime? GueltigBis, int Intervall, bool Aktiv)
        {
            DataAccessParameterCollection paras = new DataAccessParameterCollection();
            string sql = "Update TBL_PRUEFDEFINITIONEN set Beschreibung = @BESCHREIBUNG, Norm = @NORM, GueltigVon = @GUELTIGVON, GueltigBis=@GUELTIGBIS, Intervall = @INTERVALL, Aktiv = @AKTIV where ID = @ID"; //SQL Statement für den Datenbankzugriff
            
            try
            {    
                paras.Add("@ID", ID, SqlDbType.Int);
                paras.Add("@BESCHREIBUNG", Beschreibung, SqlDbType.VarChar);
                
                // A null Norm is sent as DBNull.Value so the column is written as SQL NULL;
                // Beschreibung above is passed as given, without this substitution.
                if (Norm != null)
                {
                    paras.Add("@NORM",Norm, SqlDbType.VarChar);
                }
                else
                {
                    paras.Add("@NORM", DBNull.Value, SqlDbType.VarChar);
                }

                // For the nullable dates, a missing value becomes DBNull.Value; otherwise the
                // DateTime? itself is passed. The same holds for GueltigBis below.
                if (GueltigVon == null)
                    paras.Add("@GUELTIGVON", DBNull.Value, SqlDbType.DateTime);
                else
                    paras.Add("@GUELTIGVON", GueltigVon, SqlDbType.DateTime);
                
                if (GueltigBis == null)
                    paras.Add("@GUELTIGBIS", DBNull.Value, SqlDbType.DateTime);
                else
                    paras.Add("@GUELTIGBIS", GueltigBis, SqlDbType.DateTime);

                paras.Add("@INTERVALL", Intervall, SqlDbType.Int);
                paras.Add("@AKTIV", Aktiv, SqlDbType.Bit);

                da.sendStatement(sql, paras);

                return true;
            }
            catch (Exception ex)
            {
                //Logging - Exception an den Exceptionhandler übergeben
                GarbeRa.GarbeRa exLorlaLin = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.WARNING, ex);
                exLorlaLin.Data.Add("SQL", sql);
                exLorlaLin.Data.Add("Parameter", paras);
                exLorlaLin.Data.Add("ID", ID);
                // Only non-null strings are attached to the log entry, so a null description or
                // norm leaves that key absent; the nullable dates are attached either way.
                if (Beschreibung != null)
                    exLorlaLin.Data.Add("Beschreibung", Beschreibung);
                if (Norm != null)
                    exLorlaLin.Data.Add("Norm", Norm);
                exLorlaLin.Data.Add("GueltigVon", GueltigVon);
                exLorlaLin.Data.Add("GueltigBis", GueltigBis);
                exLorlaLin.Data.Add("Intervall", Intervall);
                exLorlaLin.Data.Add("Aktiv", Aktiv);
                GarbeRa.GarbeRaHandler exceptionHandler = new GarbeRa.GarbeRaHandler();
                exceptionHandler.Handle(exLorlaLin);
                return false;
            }
        }

        /// <summary>
        /// Rewrites one TBL_PRUEFSCHRITTE row by ID: name, instruction, field definition and the
        /// min/max bounds. The bounds are strings and stored as VarChar, so any numeric meaning is
        /// left to whoever reads them. Each null string argument is written as SQL NULL.
        /// </summary>
        public bool updatePruefSchritt(int ID, string Name, string Anweisung, int FeldDefinitionenID, string min, string max)
        {
            DataAccessParameterCollection paras = new DataAccessParameterCollection();
            string sql = "Update TBL_PRUEFSCHRITTE set Name = @NAME, Anweisung = @ANWEISUNG, FeldDefinitionenID = @FELDDEFINITIONENID, minWert = @MIN, maxWert = @MAX where ID = @ID"; //SQL Statement für den Datenbankzugriff

            try
            {
                paras.Add("@ID", ID, SqlDbType.Int);
                // Every nullable string follows the same rule: a real value is sent as VarChar,
                // null becomes DBNull.Value. For example min = "5" and max = null stores minWert
                // "5" and clears maxWert.
                if (Name != null)
                {
                    paras.Add("@NAME", Name, SqlDbType.VarChar);
                }
                else
                {
                    paras.Add("@NAME", DBNull.Value, SqlDbType.VarChar);
                }
                if (Anweisung != null)
                {
                    paras.Add("@ANWEISUNG", Anweisung, SqlDbType.VarChar);
                }
                else
                {
                    paras.Add("@ANWEISUNG", DBNull.Value, SqlDbType.VarChar);
                }
                paras.Add("@FELDDEFINITIONENID", FeldDefinitionenID, SqlDbType.Int);
                if (min != null)
                {
                    paras.Add("@MIN", min, SqlDbType.VarChar);
                }
                else
                {
                    paras.Add("@MIN", DBNull.Value, SqlDbType.VarChar);
                }
                if (max != null)
                {
                    paras.Add("@MAX", max, SqlDbType.VarChar);
                }
                else
                {
                    paras.Add("@MAX", DBNull.Value, SqlDbType.VarChar);
                }

                // Returns true after the statement runs without an exception, even if no row
                // carries the given ID.
                da.sendStatement(sql, paras);

                return true;
            }
            catch (Exception ex)
            {
                //Logging - Exception an den Exceptionhandler übergeben
                GarbeRa.GarbeRa exLorlaLin = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.WARNING, ex);
                exLorlaLin.Data.Add("SQL", sql);
                exLorlaLin.Data.Add("Parameter", paras);
                exLorlaLin.Data.Add("ID", ID);
                if (Name != null)
                    exLorlaLin.Data.Add("Name", Name);
                if (Anweisung != null)
                    exLorlaLin.Data.Add("Anweisung", Anweisung);
                exLorlaLin.Data.Add("FelddefinitionsID", FeldDefinitionenID);
                if (min != null)
                    exLorlaLin.Data.Add("min", min);
                if (max != null)
                    exLorlaLin.Data.Add("max", max);
                GarbeRa.GarbeRaHandler exceptionHandler = new GarbeRa.GarbeRaHandler();
                exceptionHandler.Handle(exLorlaLin);
                return false;
            }
        }

        /// <summary>
        /// Changes the position, method and optional flag of one step inside one definition. The
        /// row in TBL_PRUEFDEFINITIONEN_SCHRITTE is identified by the pair of definition ID and
        /// step ID; the step's own row in TBL_PRUEFSCHRITTE is untouched. A pair with no row
        /// updates nothing and still returns true.
        /// </summary>
        public bool updatePruefSchrittToPruefDefinition_Schritte(int PruefDefinitionenID, int PruefSchrittID, int Reihenfolge, string Pruefverfahren, bool optional)
        {
            DataAccessParameterCollection paras = new DataAccessParameterCollection();
            string sql = "Update TBL_PRUEFDEFINITIONEN_SCHRITTE SET Reihenfolge = @Reihenfolge, Pruefverfahren = @Pruefverfahren, Optional = @optional where PruefDefinitionenID = @PruefDefinitionenID and SchrittID = @PruefSchrittID"; //SQL Statement für den Datenbankzugriff

            try
            {
                paras.Add("@PruefDefinitionenID", PruefDefinitionenID, SqlDbType.Int);
                paras.Add("@PruefSchrittID", PruefSchrittID, SqlDbType.Int);
                paras.Add("@Reihenfolge", Reihenfolge, SqlDbType.Int);
                // Pruefverfahren is passed without a null check, unlike the string arguments in
                // updatePruefSchritt.
                paras.Add("@Pruefverfahren", Pruefverfahren, SqlDbType.VarChar);
                paras.Add("@optional", optional, SqlDbType.Bit);
                da.sendStatement(sql, paras);

                return true;
            }
            catch (Exception ex)
            {
                //Logging - Exception an den Exceptionhandler übergeben
                GarbeRa.GarbeRa exLorlaLin = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.WARNING, ex);
                exLorlaLin.Data.Add("SQL", sql);
                exLorlaLin.Data.Add("Parameter", paras);
                exLorlaLin.Data.Add("PruefDefinitionenID", PruefDefinitionenID);
                exLorlaLin.Data.Add("PruefSchrittID", PruefSchrittID);
                exLorlaLin.Data.Add("Reihenfolge", Reihenfolge);
                if (Pruefverfahren != null)
                    exLorlaLin.Data.Add("Pruefverfahren", Pruefverfahren);
                exLorlaLin.Data.Add("optional", optional);
                GarbeRa.GarbeRaHandler exceptionHandler = new GarbeRa.GarbeRaHandler();
                exceptionHandler.Handle(exLorlaLin);
                return false;
            }
        }

        /// <summary>
        /// Delegates reordering of steps to the stored procedure
        /// lorlalin_ChangePruefschrittReihenfolge, giving it the definition, a starting position
        /// and a method name. What the procedure shifts is decided in the database; this method
        /// only reports true when the call does not throw and false after logging an exception.
        /// </summary>
        public bool updatePruefSchrittReihenfolgeByVerfahrenAndStartID(int PruefDefinitionenID, int iReihenfolgeStartID, string Pruefverfahren)
        {
            DataAccessParameterCollection _paras = new DataAccessParameterCollection();

            try
            {
                // These parameter names must match the procedure's declared parameters, which is
                // why they differ from the method's argument names.
                _paras.Add("@PruefDefinition", PruefDefinitionenID, SqlDbType.Int);
                _paras.Add("@ReihenfolgeStart", iReihenfolgeStartID, SqlDbType.Int);
                _paras.Add("@Verfahren", Pruefverfahren, SqlDbType.VarChar);

                da.excecuteStoredProcedure("lorlalin_ChangePruefschrittReihenfolge", _paras);

                return true;
            }
            catch (Exception ex)
            {
                // Stored-procedure failures log the procedure name under "StoredProcedure" in
                // place of SQL text.
                GarbeRa.GarbeRa _ex = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.WARNING, ex);
                _ex.Data.Add("StoredProcedure", "lorlalin_ChangePruefschrittReihenfolge");
                _ex.Data.Add("Parameter", _paras);
                _ex.Data.Add("PruefDefinitionenID", PruefDefinitionenID);
                _ex.Data.Add("iReihenfolgeStartID", iReihenfolgeStartID);
                if (Pruefverfahren != null)
                    _ex.Data.Add("Pruefverfahren", Pruefverfahren);
                GarbeRa.GarbeRaHandler exceptionHandler = new GarbeRa.GarbeRaHandler();
                exceptionHandler.Handle(_ex);
                return false;
            }
        }

        /// <summary>
        /// Removes the link between one goods group and one test definition; the definition itself
        /// and any other groups linked to it are left alone. Deleting a link that does not exist
        /// affects zero rows and still returns true.
        /// </summary>
        public bool deletePruefDefinitionFromWarenGruppen(int WGID, int PruefDefID)
        {
            DataAccessParameterCollection _paras = new DataAccessParameterCollection();
            string sql = "Delete from TBL_WARENGRUPPEN_PRUEFDEFINITIONEN where WarengruppenID = @WGID and PruefDefinitionenID = @PRUEFDEFID"; //SQL Statement für den Datenbankzugriff

            try
            {
                _paras.Add("@WGID", WGID, SqlDbType.Int);
                _paras.Add("@PRUEFDEFID", PruefDefID, SqlDbType.Int);

                da.sendStatement(sql, _paras);

                return true;
            }
            catch (Exception ex)
            {
                //Logging - Exception an den Exceptionhandler übergeben
                GarbeRa.GarbeRa exLorlaLin = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.WARNING, ex);
                exLorlaLin.Data.Add("SQL", sql);
                exLorlaLin.Data.Add("Parameter", _paras);
                exLorlaLin.Data.Add("WGID", WGID);
                exLorlaLin.Data.Add("PruefDefID", PruefDefID);
                GarbeRa.GarbeRaHandler exceptionHandler = new GarbeRa.GarbeRaHandler();
                exceptionHandler.Handle(exLorlaLin);
                return false;
            }
        }

        /// <summary>
        /// Reports whether any recorded test value references the given step, by counting its
        /// TBL_PRUEFWERTE rows. False covers three cases a caller cannot tell apart: no values
        /// found, a null scalar, and a failure that was logged at FATAL level.
        /// </summary>
        public bool isPruefschrittUsed(int PruefSchrittID)
        {
            DataAccessParameterCollection _paras = new DataAccessParameterCollection();
            string sql = "SELECT COUNT(*) FROM TBL_PRUEFWERTE WHERE SchrittID = @ID";

            try
            {
                _paras.Add("@ID", PruefSchrittID, SqlDbType.Int);

                // getScalar hands back the count as a string, so it has to be converted before it
                // can be compared.
                string sResult = da.getScalar(sql, _paras);

                // A null scalar is treated as "not used" without logging.
                if (sResult != null)
                {
                    try
                    {
                        // Any count above zero means used; for example "3" converts to 3 and gives
                        // true, "0" gives false.
                        if (Convert.ToInt32(sResult) > 0)
                            return true;
                        else
                            return false;
                    }
                    catch (Exception ex)
                    {
                        // A scalar that is not a valid integer lands here, is logged and reported
                        // as unused.
                        GarbeRa.GarbeRa exLorlaLin = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.FATAL, ex);
                        exLorlaLin.Data.Add("SQL", sql);
                        exLorlaLin.Data.Add("Parameter", _paras);
                        exLorlaLin.Data.Add("PruefSchrittID", PruefSchrittID);
                        GarbeRa.GarbeRaHandler exceptionHandler = new GarbeRa.GarbeRaHandler();
                        exceptionHandler.Handle(exLorlaLin);
                        return false;
                    }
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                // This outer handler catches failures of the query itself, such as connection or
                // SQL errors, and also answers false.
                GarbeRa.GarbeRa exLorlaLin = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.FATAL, ex);
                exLorlaLin.Data.Add("SQL", sql);
                exLorlaLin.Data.Add("Parameter", _paras);
                exLorlaLin.Data.Add("WGID", PruefSchrittID);
                GarbeRa.GarbeRaHandler exceptionHandler = new GarbeRa.GarbeRaHandler();
                exceptionHandler.Handle(exLorlaLin);
                return false;
            }
        }

        /// <summary>
        /// Reports whether any test value has been recorded for a step that belongs to the given
        /// definition. It follows the same result rules as isPruefschrittUsed: true only for a
        /// positive count, false for zero, a null scalar or a logged failure.
        /// </summary>
        public bool isPruefDefinitionUsed(int PruefDefinitionID)
        {
            DataAccessParameterCollection _paras = new DataAccessParameterCollection();
            // The nested join links each value row to its step and, through
            // TBL_PRUEFDEFINITIONEN_SCHRITTE, to the definitions that contain the step. The WHERE
            // on the definition ID then drops value rows without such a link.
            // COUNT(TBL_PRUEFSCHRITTE.Name) skips rows whose step name is NULL, so only values of
            // named steps are counted.
            string sql = "SELECT COUNT(TBL_PRUEFSCHRITTE.Name) FROM TBL_PRUEFWERTE LEFT OUTER JOIN TBL_PRUEFSCHRITTE INNER JOIN TBL_PRUEFDEFINITIONEN_SCHRITTE ON TBL_PRUEFSCHRITTE.ID = TBL_PRUEFDEFINITIONEN_SCHRITTE.SchrittID INNER JOIN TBL_PRUEFDEFINITIONEN ON TBL_PRUEFDEFINITIONEN_SCHRITTE.PruefDefinitionenID = TBL_PRUEFDEFINITIONEN.ID ON TBL_PRUEFWERTE.SchrittID = TBL_PRUEFDEFINITIONEN_SCHRITTE.SchrittID WHERE TBL_PRUEFDEFINITIONEN.ID = @ID";

            try
            {
                _paras.Add("@ID", PruefDefinitionID, SqlDbType.Int);

                string sResult = da.getScalar(sql, _paras);

                if (sResult != null)
                {
                    try
                    {
                        // Same conversion as in isPruefschrittUsed: a positive count string means
                        // the definition has recorded values.
                        if (Convert.ToInt32(sResult) > 0)
                            return true;
                        else
                            return false;
                    }
                    catch (Exception ex)
                    {
                        GarbeRa.GarbeRa exLorlaLin = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.FATAL, ex);
                        exLorlaLin.Data.Add("SQL", sql);
                        exLorlaLin.Data.Add("Parameter", _paras);
                        exLorlaLin.Data.Add("PruefDefinitionID", PruefDefinitionID);
                        GarbeRa.GarbeRaHandler exceptionHandler = new GarbeRa.GarbeRaHandler();
                        exceptionHandler.Handle(exLorlaLin);
                        return false;
                    }
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa exLorlaLin = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.FATAL, ex);
                exLorlaLin.Data.Add("SQL", sql);
                exLorlaLin.Data.Add("Parameter", _paras);
                exLorlaLin.Data.Add("PruefDefinitionID", PruefDefinitionID);
                GarbeRa.GarbeRaHandler exceptionHandler = new GarbeRa.GarbeRaHandler();
                exceptionHandler.Handle(exLorlaLin);
                return false;
            }
        }

        /// <summary>
        /// Returns all columns of the test row with the given ID, or an empty table if none
        /// matches. On failure it returns null after logging, so callers must check for null before
        /// reading Rows.
        /// </summary>
        public DataTable getPruefungenByID(int ID)
        {
            DataAccessParameterCollection paras = new DataAccessParameterCollection();
            string sql = "Select * from TBL_PRUEFUNGEN WHERE  ID = @ID"; //SQL Statement für den Datenbankzugriff

            try
            {
                paras.Add("@ID", ID, SqlDbType.Int);

                DataTable result = da.getDataTable(sql, paras);
                return result;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa exLorlaLin = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.FATAL, ex);
                exLorlaLin.Data.Add("SQL", sql);
                exLorlaLin.Data.Add("Parameter", paras);
                exLorlaLin.Data.Add("ID", ID);
                GarbeRa.GarbeRaHandler exceptionHandler = new GarbeRa.GarbeRaHandler();
                exceptionHandler.Handle(exLorlaLin);
                return null;
            }
        }

        /// <summary>
        /// Returns every test in TBL_PRUEFUNGEN that uses the given definition. On failure it logs
        /// at FATAL level and returns null.
        /// </summary>
        public DataTable getPruefungenByPruefDefinition(int PruefDefID)
        {
            DataAccessParameterCollection paras = new DataAccessParameterCollection();
            string sql = "Select * from TBL_PRUEFUNGEN WHERE  PruefDefinitionenID = @PRUEFDEFID"; //SQL Statement für den Datenbankzugriff

            try
            {
                paras.Add("@PRUEFDEFID", PruefDefID, SqlDbType.Int);

                DataTable result = da.getDataTable(sql, paras);
                return result;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa exLorlaLin = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.FATAL, ex);
                exLorlaLin.Data.Add("SQL", sql);
                exLorlaLin.Data.Add("Parameter", paras);
                exLorlaLin.Data.Add("PruefDefID", PruefDefID);
                GarbeRa.GarbeRaHandler exceptionHandler = new GarbeRa.GarbeRaHandler();
                exceptionHandler.Handle(exLorlaLin);
                return null;
            }
        }

        /// <summary>
        /// Methode liefert zu jedem Inventarteil der betreffenden Warengruppe die erste Prüfung (TBL_PRUEFUNGEN) der angegebenen Prüfdefinition zurück.
        /// </summary>
        /// <param name="PruefDefID">ID der Prüfdefinition</param>
        /// <param name="WarengruppenID">ID der Warengruppe welche gefiltert werden soll</param>
        /// <returns>DataTable mit den Prüfungen</returns>
        public DataTable getPruefdefinitionenByWarengruppenID_InUse(int PruefDefID, int WarengruppenID)
        {
            // This collection is replaced on every loop pass below, so the first instance is never
            // filled.
            DataAccessParameterCollection paras = new DataAccessParameterCollection();
            // getInventarByWarengruppe supplies the inventory rows of the group, and each row's ID
            // column drives one query. No exception is caught anywhere in this method, so a
            // failure there or in any per-item query propagates to the caller.
            DataTable InventarTable = getInventarByWarengruppe(WarengruppenID);
            DataTable dt = new DataTable();
            // The same SQL text is reused for every inventory item; only the parameter values
            // change between runs.
            string sql = "Select * from TBL_PRUEFUNGEN where InventarID = @InventarID and PruefDefinitionenID = @PruefDefID"; //SQL Statement für den Datenbankzugriff
            
            // One database round trip is made per inventory item; for example a group with 40
            // items issues 40 queries.
            foreach (DataRow rowInventar in InventarTable.Rows)
            {
                // The ID value goes through ToString before conversion, so a null or non-numeric
                // ID makes Convert.ToInt32 throw.
                int InventarID = Convert.ToInt32(rowInventar["ID"].ToString()); // InventarID aus InventarTabelle holen
                // A fresh collection per item keeps each query to exactly one @InventarID and one
                // @PruefDefID.
                paras = new DataAccessParameterCollection();
                paras.Add("@InventarID", InventarID, SqlDbType.Int); //InventarID setzen
                paras.Add("@PruefDefID", PruefDefID, SqlDbType.Int); //PrüfdefinitiosID setzen

                DataTable pruefungen = da.getDataTable(sql, paras);

                // Items with no test for this definition add nothing to the result.
                if (pruefungen.Rows.Count > 0)
                {
                    // The result's columns are copied from the first non-empty result set only.
                    // Columns added by name alone take the DataTable default type of string, so
                    // values copied in later are held as their string forms.
                    if (dt.Columns.Count == 0)
                    {
                        foreach (DataColumn column in pruefungen.Columns)
                        {
                            dt.Columns.Add(column.ColumnName);
                        }
                    }
                    // Only row 0 of each item's tests is taken. The query has no ORDER BY, so
                    // which test counts as first is whatever order the server returns.
                    dt.Rows.Add(pruefungen.Rows[0].ItemArray);    //pruefungen-Tabelle mit der Ergebnistabelle vereinen
                }
            }
            // If no item has a matching test, the result is an empty table with no columns at all.
            return dt;
        }

        /// <summary>
        /// Returns every test step without filtering; the empty parameter collection is passed
        /// because the query has no placeholders. On failure it logs and returns null.
        /// </summary>
        public DataTable getPruefschritte()
        {
            DataAccessParameterCollection paras = new DataAccessParameterCollection();
            string sql = "Select * from TBL_Pruefschritte"; //SQL Statement für den Datenbankzugriff
            
            try
            {
                DataTable result = da.getDataTable(sql, paras);
                return result;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa exLorlaLin = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.FATAL, ex);
                exLorlaLin.Data.Add("SQL", sql);
                exLorlaLin.Data.Add("Parameter", paras);
                GarbeRa.GarbeRaHandler exceptionHandler = new GarbeRa.GarbeRaHandler();
                exceptionHandler.Handle(exLorlaLin);
                return null;
            }
        }

        /// <summary>
        /// Returns all columns of the goods-group links for one definition, not just the group IDs,
        /// including warning interval and status flag. On failure it logs and returns null.
        /// </summary>
        public DataTable getWgIDsZurPruefdefinition(int PruefDefID)
        {
            DataAccessParameterCollection paras = new DataAccessParameterCollection();
            string sql = "Select * from TBL_WARENGRUPPEN_PRUEFDEFINITIONEN WHERE PRUEFDEFINITIONENID = @PRUEFDEFINITIONENID"; //SQL Statement für den Datenbankzugriff
            
            try
            {
                paras.Add("@PRUEFDEFINITIONENID", PruefDefID, SqlDbType.Int);

                DataTable result = da.getDataTable(sql, paras);
                return result;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa exLorlaLin = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.FATAL, ex);
                exLorlaLin.Data.Add("SQL", sql);
                exLorlaLin.Data.Add("Parameter", paras);
                exLorlaLin.Data.Add("PruefDefID", PruefDefID);
                GarbeRa.GarbeRaHandler exceptionHandler = new GarbeRa.GarbeRaHandler();
                exceptionHandler.Handle(exLorlaLin);
                return null;
            }
        }

        /// <summary>
        /// Searches steps whose name or instruction contains the filter text anywhere. On failure
        /// it logs and returns null.
        /// </summary>
        public DataTable getFilteredPruefschritte(string filter)
        {
            DataAccessParameterCollection paras = new DataAccessParameterCollection();
            string sql = "Select * from TBL_Pruefschritte where Name like @FILTER OR Anweisung like @FILTER"; //SQL Statement für den Datenbankzugriff
            
            try
            {
                // The filter is wrapped in % for a contains match; for example "Sicht" becomes
                // "%Sicht%". A null filter concatenates as an empty string, giving "%%", which
                // matches every non-null name or instruction. Any % or _ typed by the user keeps
                // its LIKE wildcard meaning.
                paras.Add("@FILTER", "%" + filter + "%", SqlDbType.VarChar);

                DataTable result = da.getDataTable(sql, paras);
                return result;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa exLorlaLin = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.FATAL, ex);
                exLorlaLin.Data.Add("SQL", sql);
                exLorlaLin.Data.Add("Parameter", paras);
                // A null filter is left out of the log entry.
                if (filter != null)
                    exLorlaLin.Data.Add("filter", filter);
                GarbeRa.GarbeRaHandler exceptionHandler = new GarbeRa.GarbeRaHandler();
                exceptionHandler.Handle(exLorlaLin);
                return null;
            }
        }

        /// <summary>
        /// Liefert BasisPruefdefinitionen. Sind die Spalten der Tabelle geändert, muss auch im Add Methode geändert werden!
        /// </summary>
        /// <param name="WarengruppenID">ID der WG</param>
        public DataTable OBJEKTE_getPruefDefinitionen(int WarengruppenID)
        {
            // No try block here: database errors reach the caller instead of producing null.
            DataAccessParameterCollection paras = new DataAccessParameterCollection();
            // The comma join with the WHERE condition acts as an inner join, yielding one row per
            // definition linked to the given goods group.
            string sql = "SELECT PD.ID, PD.BESCHREIBUNG, PD.NORM, PD.INTERVALL, PD.GUELTIGVON, PD.GUELTIGBIS, PD.AKTIV FROM TBL_PRUEFDEFINITIONEN PD, TBL_WARENGRUPPEN_PRUEFDEFINITIONEN WPD WHERE WPD.PRUEFDEFINITIONENID = PD.ID AND WPD.WARENGRUPPENID = @WGID"; //SQL Statement für den Datenbankzugriff

            paras.Add("@WGID", WarengruppenID, SqlDbType.Int);

            return da.getDataTable(sql, paras);
        }

        /// <summary>
        /// liefert die Prüfschritte einer bestimmten Prüfdefinition
        /// </summary>
        /// <param name="PruefDefinitionenID">ID der Prüfdefinition</param>
        /// <returns>DataTable mit den Prüfschritten</returns>
        public DataTable OBJEKTE_getPruefSchritte(int PruefDefinitionenID)
        {
            // Errors from the query propagate to the caller, as in OBJEKTE_getPruefDefinitionen.
            DataAccessParameterCollection paras = new DataAccessParameterCollection();
            // Each row combines a step's position, method and optional flag from the link table
            // with the step's own ID, name, instruction and field definition. Sorting by
            // REIHENFOLGE returns the steps in the order they are to be performed.
            string sql = "SELECT PDS.REIHENFOLGE, PDS.PRUEFVERFAHREN, PDS.OPTIONAL, PS.ID, PS.NAME, PS.ANWEISUNG, PS.FELDDEFINITIONENID FROM TBL_PRUEFDEFINITIONEN_SCHRITTE PDS, TBL_PRUEFSCHRITTE PS WHERE PDS.SCHRITTID = PS.ID AND PDS.PRUEFDEFINITIONENID = @PRUEFDEFINITIONENID ORDER BY PDS.REIHENFOLGE"; //SQL Statement für den Datenbankzugriff

            paras.Add("@PRUEFDEFINITIONENID", PruefDefinitionenID, SqlDbType.Int);

            return da.getDataTable(sql, paras);
        }

        /// <summary>
        /// Returns the recorded values of one test: step, value, remarks, date and user for each
        /// TBL_PRUEFWERTE row with that PruefungsID. No exception handling, so failures propagate.
        /// </summary>
        public DataTable getPruefWerte(int pPruefungID)
        {
            DataAccessParameterCollection paras = new DataAccessParameterCollection();
            string sql = "SELECT SchrittID, Wert, Bemerkungen, Datum, BenutzerID FROM TBL_PRUEFWERTE WHERE PruefungsID = @ID";

            paras.Add("@ID", pPruefungID, SqlDbType.Int);

            return da.getDataTable(sql, paras);
        }

        /// <summary>
        /// Aktualisiert den betreffend Prüfschritt.
        /// </summary>
        /// <param name="pPruefungsID">ID der Prüfung</param>
        /// <param name="pSchrittID">ID des entsprechenden Schritts</param>
        /// <param name="pValue">Wert des Schritts</param>
        /// <param name="pBemerkungen">Bemerkungen des Pruefers bzgl Schritts</param>
        public void updatePruefWert(int pPruefungsID, int pSchrittID, object pValue, string pBemerkungen, int pBenutzerID)
        {
            DataAccessParameterCollection paras = new DataAccessParameterCollection();
            // The value row is found by the pair of test ID and step ID. DATUM is set by the
            // database's getDate(), so the stored timestamp follows the server clock, not the
            // client. If no row exists for the pair, nothing is changed and no error is raised.
            string sql = "UPDATE TBL_PRUEFWERTE SET WERT = @WERT, BEMERKUNGEN = @BEMERKUNGEN, BENUTZERID = @BENUTZERID, DATUM = getDate() WHERE PRUEFUNGSID = @PRUEFUNGSID AND SCHRITTID = @SCHRITTID"; //SQL Statement für den Datenbankzugriff

            // pValue is an object but is always sent as VarChar, so whatever it holds is stored in
            // text form.
            paras.Add("@WERT", pValue, SqlDbType.VarChar);
            if (pBemerkungen == null)
                paras.Add("@BEMERKUNGEN", DBNull.Value, SqlDbType.VarChar);
            else
                paras.Add("@BEMERKUNGEN", pBemerkungen, SqlDbType.VarChar);
            paras.Add("@BENUTZERID", pBenutzerID, SqlDbType.Int);
            paras.Add("@PRUEFUNGSID", pPruefungsID, SqlDbType.Int);
            paras.Add("@SCHRITTID", pSchrittID, SqlDbType.Int);
            
            // Nothing is caught here; any database error reaches the caller.
            da.sendStatement(sql, paras);
        }

        /// <summary>
        /// Checks whether a definition with exactly this description exists, by counting matching
        /// rows. Whether the comparison ignores case depends on the column's collation.
        /// </summary>
        public bool existsPruefDefinition(string Beschreibung)
        {
            DataAccessParameterCollection paras = new DataAccessParameterCollection();
            string sResult = null;
            string sql = "SELECT COUNT(ID) FROM TBL_PRUEFDEFINITIONEN WHERE BESCHREIBUNG = @Beschreibung";

            // Only the conversion below is guarded; failures in this call or in getScalar reach
            // the caller unlogged.
            paras.Add("@Beschreibung", Beschreibung, SqlDbType.VarChar);

            sResult = da.getScalar(sql, paras);

            // An empty scalar string counts as "no such definition".
            if (sResult.Length > 0)
            {
                try
                {
                    // A count such as "2" gives true, "0" gives false; text that is not an integer
                    // is logged at FATAL level and also gives false.
                    int result = Convert.ToInt32(sResult);
                    if (result > 0)
                        return true;
                    else
                        return false;
                }
                catch (Exception ex)
                {
                    //Logging - Exception an den Exceptionhandler übergeben
                    GarbeRa.GarbeRa exLorlaLin = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.FATAL, ex);
                    exLorlaLin.Data.Add("SQL", sql);
                    exLorlaLin.Data.Add("Parameter", paras);
                    if (Beschreibung != null)
                        exLorlaLin.Data.Add("Beschreibung", Beschreibung);
                    GarbeRa.GarbeRaHandler exceptionHandler = new GarbeRa.GarbeRaHandler();
                    exceptionHandler.Handle(exLorlaLin);
                    return false;
                }
            }
            else
                return false;
        }

        /// <summary>
        /// Methode fügt einen neuen Prüfwert ein
        /// </summary>
        /// <param name="pPruefungsID">FK auf die Prüfung</param>
        /// <param name="pSchrittID">FK auf den betreffenden Schritt</param>
        /// <param name="pValue">Wert des Schritts</param>
        /// <param name="pBemerkungen">Bemerkung des Prüfers</param>
        /// <param name="pBenutzerID">ID des betreffenden Prüfers</param>
        public void insertPruefWert(int pPruefungsID, int pSchrittID, object pValue, string pBemerkungen, int pBenutzerID)
        {

            DataAccessParameterCollection paras = new DataAccessParameterCollection();
            // Creates the value row that updatePruefWert later finds by the same PruefungsID and
            // SchrittID pair. Datum is stamped with getDate() on the server, as in the update.
            string sql = "INSERT INTO TBL_PRUEFWERTE (PruefungsID,SchrittID,Wert,Bemerkungen,Datum,BenutzerID) VALUES (@PRUEFUNGSID,@SCHRITTID,@WERT,@BEMERKUNGEN,getDate(),@BENUTZERID)"; //SQL Statement für den Datenbankzugriff

            paras.Add("@PRUEFUNGSID", pPruefungsID, SqlDbType.Int);
            paras.Add("@SCHRITTID", pSchrittID, SqlDbType.Int);
            paras.Add("@WERT", pValue, SqlDbType.VarChar);
            if (pBemerkungen == null)
                paras.Add("@BEMERKUNGEN", DBNull.Value, SqlDbType.VarChar);
            else
                paras.Add("@BEMERKUNGEN", pBemerkungen, SqlDbType.VarChar);
            paras.Add("@BENUTZERID", pBenutzerID, SqlDbType.Int);

            // Nothing is caught; a failed insert, for example on a constraint, throws to the
            // caller.
            da.sendStatement(sql, paras);
        }

        /// <summary>
        /// Reads the warning interval stored on the link between a goods group and a definition. No
        /// exception handling, so database errors propagate.
        /// </summary>
        public int getWarnIntervall(int pWarengruppenID, int pPruefDefinitionID)
        {
            DataAccessParameterCollection paras = new DataAccessParameterCollection();
            string sql = "SELECT WarnIntervall FROM TBL_WARENGRUPPEN_PRUEFDEFINITIONEN WHERE WarengruppenID = @WARENGRUPPENID AND PruefDefinitionenID = @PRUEFDEFINITIONENID"; //SQL Statement für den Datenbankzugriff

            paras.Add("@WARENGRUPPENID", pWarengruppenID, SqlDbType.Int);
            paras.Add("@PRUEFDEFINITIONENID", pPruefDefinitionID, SqlDbType.Int);

            // Convert.ToInt32 on a null string returns 0, so if getScalar yields null this method
            // answers 0; non-numeric text throws FormatException.
            return Convert.ToInt32(da.getScalar(sql, paras));
        }

        /// <summary>
        /// Reads the status flag of one group/definition link, mirroring getWarnIntervall.
        /// </summary>
        public bool getStatusAuswirkung(int pWarengruppenID, int pPruefDefinitionID)
        {
            DataAccessParameterCollection paras = new DataAccessParameterCollection();
            string sql = "SELECT StatusAuswirkung FROM TBL_WARENGRUPPEN_PRUEFDEFINITIONEN WHERE WarengruppenID = @WARENGRUPPENID AND PruefDefinitionenID = @PRUEFDEFINITIONENID"; //SQL Statement für den Datenbankzugriff

            paras.Add("@WARENGRUPPENID", pWarengruppenID, SqlDbType.Int);
            paras.Add("@PRUEFDEFINITIONENID", pPruefDefinitionID, SqlDbType.Int);

            // Convert.ToBoolean on a null string returns false; otherwise it accepts only "True"
            // or "False" in any letter case and throws on other text such as "1".
            return Convert.ToBoolean(da.getScalar(sql, paras));
        }

        /// <summary>
        /// Sets the status flag on one group/definition link; a missing link updates nothing and
        /// raises no error.
        /// </summary>
        public void updateStatusAuswirkung(int pWarengruppenID, int pPruefDefinitionID, bool StatusAuswirkung)
        {
            DataAccessParameterCollection paras = new DataAccessParameterCollection();
            string sql = "Update TBL_WARENGRUPPEN_PRUEFDEFINITIONEN set StatusAuswirkung = @STATUSSAUSWIRKUNG where WarengruppenID = @WARENGRUPPENID AND PruefDefinitionenID = @PRUEFDEFINITIONENID"; //SQL Statement für den Datenbankzugriff

            paras.Add("@WARENGRUPPENID", pWarengruppenID, SqlDbType.Int);
            paras.Add("@PRUEFDEFINITIONENID", pPruefDefinitionID, SqlDbType.Int);
            paras.Add("@STATUSSAUSWIRKUNG", StatusAuswirkung, SqlDbType.Bit);

            // No return value and no handler: success is silent and any failure surfaces as an
            // exception.
            da.sendStatement(sql, paras);
            
        }

        /// <summary>
        /// Sets the warning interval on one group/definition link, with the same matching rules as
        /// updateStatusAuswirkung.
        /// </summary>
        public void updateWarnintervall(int pWarengruppenID, int pPruefDefinitionID, int Warnintervall)
        {
            DataAccessParameterCollection paras = new DataAccessParameterCollection();
            string sql = "Update TBL_WARENGRUPPEN_PRUEFDEFINITIONEN set WarnIntervall = @WARNINTERVALLL where WarengruppenID = @WARENGRUPPENID AND PruefDefinitionenID = @PRUEFDEFINITIONENID"; //SQL Statement für den Datenbankzugriff

            paras.Add("@WARENGRUPPENID", pWarengruppenID, SqlDbType.Int);
            paras.Add("@PRUEFDEFINITIONENID", pPruefDefinitionID, SqlDbType.Int);
            paras.Add("@WARNINTERVALLL", Warnintervall, SqlDbType.Int);

            // As with the other unguarded writes, database errors are left for the caller to
            // handle.
            da.sendStatement(sql, paras);
        }
    }
}
