/*
 * Reads and writes the MOD_WACHE tables through one shared ZenraVo DataAccessSQLClient. These
 * tables hold a Dienstplan header per day, Wachzuordnung rows that place a person on a module
 * position for a day, Tagesbericht reports with their timed entries and templates, module types,
 * modules, positions and the qualification tree. Each querying method builds a fresh
 * DataAccessParameterCollection and binds its inputs as named parameters. It then passes either
 * inline SQL or a statement constant from clsSQLBefehle to getDataTable, getScalar or
 * sendStatement on Dal. Writing an assignment runs a check, then an update or an insert, then a
 * history row, and reading the archive flag creates the day's Dienstplan header when it is
 * missing. Error handling differs by method: many reads turn any exception into null or -1, some
 * writes swallow errors, and the rest let exceptions reach the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using ZenraVo.BLL;

namespace ElvaRia.BLL
{
    /// <summary>
    /// Holds no state besides Dal, so every method's behaviour depends only on its arguments, the
    /// database and the client in that field.
    /// </summary>
    public class WacheDB
    {
        /// <summary>
        /// Public and reassignable, so each call uses whatever client the field holds at that
        /// moment. If it is null, the first Dal call throws a NullReferenceException, which the
        /// try-wrapped methods turn into null or -1 and the others pass on.
        /// </summary>
        public ZenraVo.DAL.DataAccessSQLClient Dal;

        public WacheDB(ZenraVo.DAL.DataAccessSQLClient pDal)
        {
            // Stores the given client as it is, without a null check.
            Dal = pDal;
        }

        /// <summary>
        /// Prüft, ob ein Tabellen- oder Feldname nur erlaubte Zeichen enthält
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private static bool IsSqlName(string name)
        {
            // Null or empty names fail before the regex runs. Only ASCII letters, digits,
            // underscore and dot pass, so "Staerke1" or "dbo.MOD_WACHE_DIENSTPLAN" is accepted,
            // while any name containing a space, quote, bracket, dash or semicolon is rejected.
            // Callers splice the checked name directly into SQL text, because table and column
            // names cannot be bound as parameters.
            return !string.IsNullOrEmpty(name) && Regex.IsMatch(name, @"^[A-Za-z0-9_.]+$");
        }

        /// <summary>
        /// Ermitteln aller Daten aus der Dienstplantabelle
        /// </summary>
        /// <returns></returns>
        public DataTable GetMitarbeiterByDate(DateTime date)
        {
            // Any exception, including one raised inside the DAL, is caught and becomes a null
            // return, so callers must check the result for null before reading rows.
            try
            {

                ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();
                int year = date.Year;
                int month = date.Month;
                int day = date.Day;

                // The day is widened into a range from 00:00:00 to 23:59:59. A date carrying 14:30
                // therefore still selects the entries of its whole calendar day, because the time
                // part of the argument is discarded.
                DateTime tagesbeginn = new DateTime(year, month, day, 0, 0, 0);
                DateTime tagesende = new DateTime(year, month, day, 23, 59, 59);

                dpc.Add("@DATUM1", tagesbeginn, SqlDbType.DateTime);
                dpc.Add("@DATUM2", tagesende, SqlDbType.DateTime);

                // The statement text lives in clsSQLBefehle.WacheGetMitarbeiterByDatum, and its
                // parameter names must match @DATUM1 and @DATUM2 as bound above.
                return Dal.getDataTable(clsSQLBefehle.WacheGetMitarbeiterByDatum, dpc);

            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Ermitteln des Personals für die Wachverwaltung
        /// </summary>
        /// <param name="FeldDefinitionIDWachabteilung">ID aus dem PersonalFieldDefinition für Wachabteilung</param>
        /// <returns></returns>
        public DataTable GetAllHI2Personal(int FeldDefinitionIDWachabteilung)
        {
            try
            {

                ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

                // The caller supplies the PersonalFieldDefinition ID that identifies the
                // Wachabteilung field. It is bound as an int, and no other filter is added here.
                dpc.Add("@FeldDefinitionIDWachabteilung", FeldDefinitionIDWachabteilung, SqlDbType.Int);

                return Dal.getDataTable(clsSQLBefehle.WacheGetAllHI2Personal, dpc);

            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Ermitteln aller Daten aus der Dienstplantabelle für die Zuordnung
        /// </summary>
        /// <returns></returns>
        public DataTable GetMitarbeiterForZuordnung(DateTime date)
        {
            // Same error rule as the other reads: any failure yields null instead of an exception.
            try
            {

                ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();
                int year = date.Year;
                int month = date.Month;
                int day = date.Day;

                // Uses the same midnight to 23:59:59 day range as GetMitarbeiterByDate, but passes
                // it to the Zuordnung variant of the query.
                DateTime tagesbeginn = new DateTime(year, month, day, 0, 0, 0);
                DateTime tagesende = new DateTime(year, month, day, 23, 59, 59);

                dpc.Add("@DATUM1", tagesbeginn, SqlDbType.DateTime);
                dpc.Add("@DATUM2", tagesende, SqlDbType.DateTime);

                return Dal.getDataTable(clsSQLBefehle.WacheZuordnungGetMitarbieter, dpc);

            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Ermitteln aller Module
        /// </summary>
        /// <returns></returns>
        public DataTable GetModuleByDate(DateTime date)
        {
            try
            {

                ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();
                int year = date.Year;
                int month = date.Month;
                int day = date.Day;

                // Unlike the two Mitarbeiter reads, the whole DateTime is bound once as
                // SqlDbType.Date instead of as a start and end pair. The Date type carries no time
                // of day, so one parameter covers the whole day.
                dpc.Add("@DATUM", date, SqlDbType.Date);

                return Dal.getDataTable(clsSQLBefehle.WacheGetModuleByDatum, dpc);

            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Ermitteln der Modultypen
        /// </summary>
        /// <returns></returns>
        public DataTable GetModultypen()
        {
            try
            {

                ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();


                // No parameters are added, but an empty collection is still handed to
                // getDataTable.
                return Dal.getDataTable(clsSQLBefehle.WacheVerwaltungGetModultypen, dpc);

            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Ermitteln des Modultyps anhand seiner ID
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable GetModultypByID(int id)
        {
            try
            {

                ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();
                // The ID is bound as an int, so the lookup returns at most the rows whose ID
                // equals it. An unknown ID gives an empty table, not null.
                dpc.Add("@ID", id, SqlDbType.Int);

                return Dal.getDataTable(clsSQLBefehle.WacheGetModultypByID, dpc);

            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// ERtteln alle Module zu einem bestimmten Modultyp
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable GetModuleByModultyp(int id)
        {
            try
            {

                ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();
                // Lists the modules of one type. The same @MODULTYPID name is used by the position
                // lookup below, so both constants share that parameter name.
                dpc.Add("@MODULTYPID", id, SqlDbType.Int);

                return Dal.getDataTable(clsSQLBefehle.WacheGetModuleByModultyp, dpc);

            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Ermitteln aller Modulpositionen zu einem bestimmten Modultyp
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable GetModulePositionenByModultyp(int id)
        {
            try
            {

                ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();
                // Returns the positions defined for a module type, not the people assigned to
                // them. Assignments are read through GetWachzuordnungByPositionID.
                dpc.Add("@MODULTYPID", id, SqlDbType.Int);

                return Dal.getDataTable(clsSQLBefehle.WacheGetModulePositionenByModultyp, dpc);

            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Ermitteln eines Dienstplanheader anhand des Datum
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public DataTable GetDienstplanHeaderByDate(DateTime date)
        {
            try
            {

                ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();
                // Matches Datum exactly, so it finds only a row whose stored value equals the bare
                // day. AddDienstplan inserts the same short-date form, so rows it creates are
                // found here.
                string sql = @"SELECT * FROM MOD_WACHE_DIENSTPLAN WHERE Datum = @DATUM";
                // ToShortDateString drops the time but follows the current culture's date format,
                // so the layout of the string depends on the machine's regional settings when it
                // is bound as SmallDateTime.
                dpc.Add("@DATUM", date.ToShortDateString(), SqlDbType.SmallDateTime);

                return Dal.getDataTable(sql, dpc);

            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Hinzufügen eines Dienstplan
        /// </summary>
        /// <param name="datum"></param>
        /// <returns></returns>
        public int AddDienstplan(DateTime datum)
        {

            try
            {
                // Makes the header per day idempotent. The day is looked up first and inserted
                // only when the lookup returns null or an empty string, so two calls for the same
                // day return the same ID. The check and the insert are two separate round trips.
                ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

                dpc.Add("@DATUM", datum.ToShortDateString(), SqlDbType.SmallDateTime);

                string sqlCheck = @"SELECT ID FROM MOD_WACHE_DIENSTPLAN WHERE Datum = @DATUM";
                // OUTPUT INSERTED.ID makes the INSERT return the new identity, so a single
                // getScalar call both inserts the row and yields its ID.
                string sql = @"INSERT INTO MOD_WACHE_DIENSTPLAN (Datum) OUTPUT INSERTED.ID VALUES(@DATUM)";

                string scalar = Dal.getScalar(sqlCheck, dpc);

                if (string.IsNullOrEmpty(scalar))
                {
                    dpc.Add("@DATUM", datum.ToShortDateString(), SqlDbType.SmallDateTime);
                    scalar = Dal.getScalar(sql, dpc);
                }

                // Converts either the existing ID or the new one. A non-numeric string throws and
                // lands in the catch, which returns -1.
                return Convert.ToInt32(scalar);

            }
            catch (Exception ex)
            {
                // -1 signals any failure, whether it came from the DAL or from the conversion.
                return -1;
            }
        }
        /// <summary>
        /// Aktualisieren eines Eintrages im Dienstplan
        /// </summary>
        /// <param name="id"></param>
        /// <param name="feld"></param>
        /// <param name="wert"></param>
        public void UpdateDienstplanHeader(int id, string feld, string wert)
        {
            try
            {
                // The column name is spliced into the UPDATE text, so it must pass IsSqlName
                // first. A rejected name returns silently and nothing is written.
                if (!IsSqlName(feld))
                {
                    return;
                }

                ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

                dpc.Add("@ID", id, SqlDbType.Int);
                // The value is always bound as VarChar, whatever the target column's type, and SQL
                // Server converts it on assignment. For example, "12" written into an int column
                // becomes 12.
                dpc.Add("@WERT", wert, SqlDbType.VarChar);

                string sql = @"UPDATE MOD_WACHE_DIENSTPLAN SET " + feld + " = @WERT WHERE ID = @ID";

                // Any error in the statement is caught by the empty catch below, so the caller
                // cannot tell a failed update from a successful one.
                Dal.sendStatement(sql, dpc);

            }
            catch
            {

            }
        }
        /// <summary>
        /// Aktualisieren der Stärke für ein Dienstplan
        /// </summary>
        /// <param name="id"></param>
        /// <param name="wert1"></param>
        /// <param name="wert2"></param>
        /// <param name="wert3"></param>
        /// <param name="wert4"></param>
        public void UpdateDienstplanStaerke(int id, string wert1, string wert2, string wert3, string wert4)
        {
            try
            {
                ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

                dpc.Add("@ID", id, SqlDbType.Int);
                dpc.Add("@STAERKE1", wert1, SqlDbType.VarChar);
                dpc.Add("@STAERKE2", wert2, SqlDbType.VarChar);
                dpc.Add("@STAERKE3", wert3, SqlDbType.VarChar);
                dpc.Add("@STAERKE4", wert4, SqlDbType.VarChar);

                // All four strengths are written in one statement, so a caller that changes only
                // one of them must pass the current values of the other three.
                string sql = @"UPDATE MOD_WACHE_DIENSTPLAN SET Staerke1 = @STAERKE1, Staerke2 = @STAERKE2, Staerke3 = @STAERKE3, Staerke4 = @STAERKE4 WHERE ID = @ID";

                // Failures are swallowed by the empty catch, as in UpdateDienstplanHeader.
                Dal.sendStatement(sql, dpc);

            }
            catch
            {

            }
        }
        /// <summary>
        /// Aktualisieren der Wachabteilung für ein Dienstplan
        /// </summary>
        /// <param name="id"></param>
        /// <param name="wachabteilung"></param>
        public void UpdateDienstplanWachabteilung(int id, string wachabteilung)
        {
            try
            {
                ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

                dpc.Add("@ID", id, SqlDbType.Int);
                dpc.Add("@WACHABTEILUNG", wachabteilung, SqlDbType.VarChar);


                string sql = @"UPDATE MOD_WACHE_DIENSTPLAN SET Wachabteilung = @WACHABTEILUNG WHERE ID = @ID";

                // The row is located by its ID, and errors are swallowed as in the other header
                // updates.
                Dal.sendStatement(sql, dpc);

            }
            catch
            {

            }
        }

        /// <summary>
        /// Ermitteln der Wachzuordnung zur ModulpositionID
        /// </summary>
        /// <param name="posID"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public DataTable GetWachzuordnungByPositionID(int posID, DateTime date)
        {
            try
            {

                ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

                dpc.Add("@MODULPOSITIONID", posID, SqlDbType.Int);
                // The day is matched through the short-date string, as in the other Wachzuordnung
                // lookups, so any time in the argument is dropped.
                dpc.Add("@DATUM", date.ToShortDateString(), SqlDbType.SmallDateTime);

                return Dal.getDataTable(clsSQLBefehle.WacheGetWachzuordnungByPositionID, dpc);

            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Ermitteln der Wachzuordnung zum Datum
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public DataTable GetWachzuordnungByDatum(DateTime date)
        {
            try
            {

                ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

                // Returns every assignment of that day across all modules and positions. An error
                // yields null.
                dpc.Add("@DATUM", date.ToShortDateString(), SqlDbType.SmallDateTime);

                return Dal.getDataTable(clsSQLBefehle.WacheGetWachzuordnungByDatum, dpc);

            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Hinzufügen einer Wachzuordnung
        /// </summary>
        /// <param name="modulID"></param>
        /// <param name="positionId"></param>
        /// <param name="personalID"></param>
        /// <param name="datum"></param>
        public void AddWacheZuordnung(int modulID, int positionId, int personalID, DateTime datum, string qualiText, string kennung)
        {

            // The check matches on module, position, person and day and returns the row ID, or -1.
            // A hit, whose ID is 0 or more, routes to the update. A -1, which means either no
            // match or a failed check, leads to an insert.
            int id = CheckWacheZuordnung(modulID, positionId, personalID, datum, qualiText, kennung);
            if (id > -1)
            {
                // The update finds its row by module, position and day only, then rewrites
                // PersonalID and Kennung. qualiText is not passed on, so the stored QualiText
                // keeps its value.
                UpdateWacheZuordnung(modulID, positionId, personalID, datum, kennung);
            }
            else
            {

                // This branch has no try block, so a DAL exception or a non-numeric scalar
                // propagates to the caller.
                ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

                dpc.Add("@MODULID", modulID, SqlDbType.Int);
                dpc.Add("@MODULPOSITIONID", positionId, SqlDbType.Int);
                dpc.Add("@PERSONALID", personalID, SqlDbType.Int);
                dpc.Add("@DATUM", datum.ToShortDateString(), SqlDbType.SmallDateTime);
                dpc.Add("@KENNUNG", kennung, SqlDbType.VarChar);
                dpc.Add("@QUALITEXT", qualiText, SqlDbType.VarChar);

                // The scalar returned by the WacheAddZuordnung statement is read as the new row's
                // ID.
                string scalar = Dal.getScalar(clsSQLBefehle.WacheAddZuordnung, dpc);

                int wachzuordnungID = Convert.ToInt32(scalar);

                // A history row is written only for a positive ID. A null scalar converts to 0 and
                // skips the history.
                if (wachzuordnungID > 0)
                {
                    AddWachZuordnungHistorie(wachzuordnungID);
                }
            }

        }

        /// <summary>
        /// Prüfen ob bereits eie Wachzuordnung mit den Kriterien vorhanden ist
        /// </summary>
        /// <param name="modulID"></param>
        /// <param name="positionId"></param>
        /// <param name="personalID"></param>
        /// <param name="datum"></param>
        /// <returns></returns>
        public int CheckWacheZuordnung(int modulID, int positionId, int personalID, DateTime datum, string qualiText, string kennung)
        {
            try
            {
                // Any exception in building or running the lookup is caught below and reported as
                // -1.
                ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

                dpc.Add("@MODULID", modulID, SqlDbType.Int);
                dpc.Add("@MODULPOSITIONID", positionId, SqlDbType.Int);
                dpc.Add("@PERSONALID", personalID, SqlDbType.Int);
                dpc.Add("@DATUM", datum.ToShortDateString(), SqlDbType.SmallDateTime);
                dpc.Add("@KENNUNG", kennung, SqlDbType.VarChar);
                dpc.Add("@QUALITEXT", qualiText, SqlDbType.VarChar);

                // Kennung and QualiText play no part in finding a match, so an assignment that
                // differs only in those values counts as the same assignment.
                string sql = @"SELECT * FROM MOD_WACHE_WACHZUORDNUNG WHERE ModulID = @MODULID AND ModulpositionID = @MODULPOSITIONID AND PersonalID = @PERSONALID AND Datum = @DATUM";
                DataTable dt = Dal.getDataTable(sql, dpc);

                if (dt != null && dt.Rows.Count > 0)
                {
                    // When several rows match, the first returned row's ID is used, and no ORDER
                    // BY decides which row that is.
                    return Convert.ToInt32(dt.Rows[0]["ID"].ToString());
                }
                return -1;
            }
            catch (Exception ex)
            {
                // -1 means both "not found" and "query failed", and AddWacheZuordnung treats
                // either as a reason to insert.
                return -1;
            }

        }

        /// <summary>
        /// Aktualisieren einer Wachzuordnung
        /// </summary>
        /// <param name="modulID"></param>
        /// <param name="positionId"></param>
        /// <param name="personalID"></param>
        /// <param name="datum"></param>
        public void UpdateWacheZuordnung(int modulID, int positionId, int personalID, DateTime datum, string kennung)
        {
            ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

            // GetWachZuordnungID returns 0 when the module position has no entry for the day. The
            // UPDATE below still runs, with ID 0.
            int id = GetWachZuordnungID(modulID, positionId, datum);

            dpc.Add("@ID", id, SqlDbType.Int);
            dpc.Add("@PERSONALID", personalID, SqlDbType.Int);
            dpc.Add("@KENNUNG", kennung, SqlDbType.Text);


            string sql = @"UPDATE MOD_WACHE_WACHZUORDNUNG SET PersonalID = @PERSONALID, Kennung = @KENNUNG WHERE ID = @ID";

            // No try block: DAL errors reach the caller, and in that case no history row is
            // written.
            Dal.sendStatement(sql, dpc);

            // History is appended only when an existing row was found, that is, when the ID is
            // positive.
            if (id > 0)
            {
                AddWachZuordnungHistorie(id);
            }
        }

        /// <summary>
        /// Ermittlung der PersonalID aus der Wachzuordnung
        /// </summary>
        /// <param name="modulID"></param>
        /// <param name="positionId"></param>
        /// <param name="datum"></param>
        public int GetWachZuordnungPersonalID(int modulID, int positionId, DateTime datum)
        {
            // Returns the PersonalID from the first row's first column, or 0 when no one is
            // assigned to that module position on that day. There is no try block, and a DBNull
            // PersonalID becomes an empty string that Convert.ToInt32 rejects with a
            // FormatException.
            ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

            dpc.Add("@MODULID", modulID, SqlDbType.Int);
            dpc.Add("@MODULPOSITIONID", positionId, SqlDbType.Int);
            dpc.Add("@DATUM", datum.ToShortDateString(), SqlDbType.SmallDateTime);

            string sql = @"SELECT PersonalID FROM MOD_WACHE_WACHZUORDNUNG WHERE ModulID = @MODULID AND ModulpositionID = @MODULPOSITIONID AND Datum = @DATUM";
            DataTable dt = Dal.getDataTable(sql, dpc);

            if (dt != null && dt.Rows.Count > 0)
            {
                return Convert.ToInt32(dt.Rows[0][0].ToString());
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Ermittlung der ID aus der Wachzuordnung
        /// </summary>
        /// <param name="modulID"></param>
        /// <param name="positionId"></param>
        /// <param name="datum"></param>
        private int GetWachZuordnungID(int modulID, int positionId, DateTime datum)
        {
            // Same lookup as GetWachZuordnungPersonalID but reads the ID. The 0 returned for
            // "none" is what UpdateWacheZuordnung uses to skip the history row.
            ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

            dpc.Add("@MODULID", modulID, SqlDbType.Int);
            dpc.Add("@MODULPOSITIONID", positionId, SqlDbType.Int);
            dpc.Add("@DATUM", datum.ToShortDateString(), SqlDbType.SmallDateTime);

            string sql = @"SELECT ID FROM MOD_WACHE_WACHZUORDNUNG WHERE ModulID = @MODULID AND ModulpositionID = @MODULPOSITIONID AND Datum = @DATUM";
            DataTable dt = Dal.getDataTable(sql, dpc);

            if (dt != null && dt.Rows.Count > 0)
            {
                return Convert.ToInt32(dt.Rows[0][0].ToString());
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Löschen einer Wachzuordnung
        /// </summary>
        /// <param name="modulID"></param>
        /// <param name="positionID"></param>
        /// <param name="date"></param>
        public void DeleteWacheZuordnung(int modulID, int positionID, DateTime date)
        {
            // Removes every assignment for the module position on that day, whichever person held
            // it. No history row is written for the delete.
            ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

            string sql = @"DELETE FROM MOD_WACHE_WACHZUORDNUNG WHERE ModulID = @MODULID AND ModulpositionID = @MODULPOSITIONID AND Datum = @DATUM";

            dpc.Add("@MODULID", modulID, SqlDbType.Int);
            dpc.Add("@MODULPOSITIONID", positionID, SqlDbType.Int);
            dpc.Add("@DATUM", date.ToShortDateString(), SqlDbType.SmallDateTime);

            Dal.sendStatement(sql, dpc);
        }

        /// <summary>
        /// Hinzufügen eines Eintrages in die WachzuordnungsHistorie
        /// </summary>
        /// <param name="zuordnungID"></param>
        public void AddWachZuordnungHistorie(int zuordnungID)
        {
            ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

            // The user comes from EvriRo.GlobalData.CurrentUser, while SetWacheArchivierung reads
            // Global.BenutzerID. If CurrentUser is null, this line throws before any statement is
            // sent.
            int userID = EvriRo.GlobalData.CurrentUser.ID;

            dpc.Add("@WACHZUORDNUNGID", zuordnungID, SqlDbType.Int);
            // GeaendertAm takes DateTime.Now, the local clock of the machine running the code, not
            // the database server's time.
            dpc.Add("@GEAENDERTAM", DateTime.Now, SqlDbType.DateTime);
            dpc.Add("@GEAENDERTVON", userID, SqlDbType.Int);

            // The INSERT outputs the new ID, but because sendStatement is used, that ID is not
            // returned to the caller.
            Dal.sendStatement(@"INSERT INTO MOD_WACHE_WACHZUORDNUNG_HISTORIE (WachZuordnungID, GeaendertAm, GeaendertVon) OUTPUT INSERTED.ID VALUES(@WACHZUORDNUNGID, @GEAENDERTAM, @GEAENDERTVON)", dpc);
        }

        /// <summary>
        /// Ermitteln der ID für den Tagesbericht
        /// </summary>
        /// <param name="date"></param>
        public int GetTagesberichtIDByDatum(DateTime date)
        {
            ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

            // Truncates to midnight so that a value with a time part still matches a Datum stored
            // as the bare day. For example, 14:30 becomes 00:00 of the same day.
            date = new DateTime(date.Year, date.Month, date.Day);

            dpc.Add("@DATUM", date, SqlDbType.SmallDateTime);

            string sql = @"SELECT ID FROM MOD_WACHE_TAGESBERICHT WHERE Datum = @DATUM";
            DataTable dt = Dal.getDataTable(sql, dpc);

            // 0 means no report exists for the day, and callers can then create one with
            // AddTagesbericht.
            if (dt != null && dt.Rows.Count > 0)
            {
                return Convert.ToInt32(dt.Rows[0][0].ToString());
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Ermitteln eines Tagesberichtes
        /// </summary>
        /// <param name="tagesberichtID"></param>
        /// <returns></returns>
        public DataTable GetTagesberichtByID(int tagesberichtID)
        {
            // No try block, unlike most reads: DAL exceptions reach the caller instead of becoming
            // null.
            ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

            dpc.Add("@ID", tagesberichtID, SqlDbType.Int);

            string sql = @"SELECT * FROM MOD_WACHE_TAGESBERICHT WHERE ID = @ID";
            return Dal.getDataTable(sql, dpc);
        }

        /// <summary>
        /// Ermitteln der TäglichenBerichtseinträge
        /// </summary>
        /// <param name="tagesberichtID"></param>
        /// <returns></returns>
        public DataTable GetTagesberichtEintraegeByTagesberichtID(int tagesberichtID)
        {
            ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

            dpc.Add("@TAGESBERICHTID", tagesberichtID, SqlDbType.Int);

            // Entries come back ordered by start hour and minute, with the end hour and minute
            // breaking ties between entries that start together.
            string sql = @"SELECT * FROM MOD_WACHE_TAGESBERICHTEINTRAEGE WHERE TagesberichtID = @TAGESBERICHTID ORDER BY VonStd, VonMin, BisStd, BisMin";
            return Dal.getDataTable(sql, dpc);
        }

        /// <summary>
        /// Hinzufügen eines Tagesberichtes
        /// </summary>
        /// <param name="datum"></param>
        /// <param name="wachabteilung"></param>
        /// <param name="hbm"></param>
        /// <returns></returns>
        public int AddTagesbericht(DateTime datum, string wachabteilung, int hbm)
        {
            ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

            // The date is bound as given, including any time part. SmallDateTime keeps minutes, so
            // a date passed with 14:30 would not be found by GetTagesberichtIDByDatum, which looks
            // for 00:00 of that day.
            dpc.Add("@DATUM", datum, SqlDbType.SmallDateTime);
            dpc.Add("@WACHABTEILUNG", wachabteilung, SqlDbType.Text);
            dpc.Add("@HBM", hbm, SqlDbType.Int);

            string sql = @"INSERT INTO MOD_WACHE_TAGESBERICHT (Datum, Wachabteilung, HBM) OUTPUT INSERTED.ID VALUES(@DATUM, @WACHABTEILUNG, @HBM)";


            // OUTPUT INSERTED.ID returns the new report ID in the same round trip. It is converted
            // to int, and a null scalar would give 0.
            string scalar = Dal.getScalar(sql, dpc);

            return Convert.ToInt32(scalar);
        }

        /// <summary>
        /// Update eines Tagesberichtes
        /// </summary>
        /// <param name="id"></param>
        /// <param name="datum"></param>
        /// <param name="wachabteilung"></param>
        /// <param name="hbm"></param>
        public void UpdateTagesbericht(int id, DateTime datum, string wachabteilung, int hbm)
        {
            ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

            dpc.Add("@ID", id, SqlDbType.Int);
            // Wachabteilung is bound as Text, as it is in AddTagesbericht.
            dpc.Add("@WACHABTEILUNG", wachabteilung, SqlDbType.Text);


            string sql = @"UPDATE MOD_WACHE_TAGESBERICHT SET Wachabteilung = @WACHABTEILUNG WHERE ID = @ID";

            Dal.sendStatement(sql, dpc);
        }


        /// <summary>
        /// Hinzufügen eines Tagesberichteintrages
        /// </summary>
        /// <param name="tagesberichtID"></param>
        /// <param name="vonStd"></param>
        /// <param name="vonMin"></param>
        /// <param name="bisStd"></param>
        /// <param name="bisMin"></param>
        /// <param name="massnahme"></param>
        /// <param name="bemerkung"></param>
        public int AddTagesberichtEintrag(int tagesberichtID, string vonStd, string vonMin, string bisStd, string bisMin, string massnahme, string bemerkung)
        {
            // Start and end times arrive as separate hour and minute strings and are bound as Text
            // exactly as given. The new entry's ID comes back through OUTPUT INSERTED.ID.
            ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

            dpc.Add("@TAGESBERICHTID", tagesberichtID, SqlDbType.Int);
            dpc.Add("@VONSTD", vonStd, SqlDbType.Text);
            dpc.Add("@VONMIN", vonMin, SqlDbType.Text);
            dpc.Add("@BISSTD", bisStd, SqlDbType.Text);
            dpc.Add("@BISMIN", bisMin, SqlDbType.Text);
            dpc.Add("@MASSNAHME", massnahme, SqlDbType.Text);
            dpc.Add("@BEMERKUNG", bemerkung, SqlDbType.Text);

            string sql = @"INSERT INTO MOD_WACHE_TAGESBERICHTEINTRAEGE (TagesberichtID, VonStd, VonMin, BisStd, BisMin, Massnahme, Bemerkung) OUTPUT INSERTED.ID VALUES(@TAGESBERICHTID, @VONSTD, @VONMIN, @BISSTD, @BISMIN, @MASSNAHME, @BEMERKUNG)";

            string scalar = Dal.getScalar(sql, dpc);
            // No try block, so a failed insert throws to the caller instead of returning a
            // sentinel.
            int id = Convert.ToInt32(scalar);

            return id;
        }

        /// <summary>
        /// Aktualisieren eines Tagesberichtes
        /// </summary>
        /// <param name="id"></param>
        /// <param name="tagesberichtID"></param>
        /// <param name="vonStd"></param>
        /// <param name="vonMin"></param>
        /// <param name="bisStd"></param>
        /// <param name="bisMin"></param>
        /// <param name="massnahme"></param>
        /// <param name="bemerkung"></param>
        public void UpdateTagesberichtEintrag(int id, int tagesberichtID, string vonStd, string vonMin, string bisStd, string bisMin, string massnahme, string bemerkung)
        {
            ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

            // The entry is located only by its own ID.
            dpc.Add("@ID", id, SqlDbType.Int);
            dpc.Add("@TAGESBERICHTID", tagesberichtID, SqlDbType.Int);
            dpc.Add("@VONSTD", vonStd, SqlDbType.Text);
            dpc.Add("@VONMIN", vonMin, SqlDbType.Text);
            dpc.Add("@BISSTD", bisStd, SqlDbType.Text);
            dpc.Add("@BISMIN", bisMin, SqlDbType.Text);
            dpc.Add("@MASSNAHME", massnahme, SqlDbType.Text);
            dpc.Add("@BEMERKUNG", bemerkung, SqlDbType.Text);

            string sql = @"UPDATE MOD_WACHE_TAGESBERICHTEINTRAEGE SET VonStd = @VONSTD, VonMin = @VONMIN, BisStd = @BISSTD, BisMin = @BISMIN, Massnahme = @MASSNAHME, Bemerkung = @BEMERKUNG WHERE ID = @ID";

            // All six text fields are overwritten, so callers must pass the current values of any
            // fields that should stay unchanged.
            Dal.sendStatement(sql, dpc);
        }

        /// <summary>
        /// Löschen eines Tagesberichteintrages
        /// </summary>
        /// <param name="id"></param>
        public void DeleteTagesberichtEintrag(int id)
        {
            ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

            string sql = @"DELETE FROM MOD_WACHE_TAGESBERICHTEINTRAEGE WHERE ID = @ID";

            dpc.Add("@ID", id, SqlDbType.Int);
            // Deletes one entry by ID. The report row itself stays, even when this was its last
            // entry.
            Dal.sendStatement(sql, dpc);
        }

        /// <summary>
        /// Setzen des Archivierungsstatus
        /// </summary>
        /// <param name="isArchiviert"></param>
        public void SetWacheArchivierung(DateTime date, bool isArchiviert)
        {
            ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

            // Truncates to the bare day, so both the existence check and the UPDATE match the
            // Datum that AddDienstplan stores.
            date = new DateTime(date.Year, date.Month, date.Day);

            // GetWacheArchivierung inserts a Dienstplan header when none exists for the day. The
            // UPDATE below matches by Datum, so it then finds a row even for a day that was never
            // opened before.
            bool archiv = GetWacheArchivierung(date);

            dpc.Add("@DATUM", date, SqlDbType.SmallDateTime);
            dpc.Add("@ARCHIVIERT", isArchiviert, SqlDbType.Bit);
            // The archiving user and time are written on every call, also when the flag is
            // cleared, so ArchiviertVon and ArchiviertAm record the last change of the flag.
            dpc.Add("@ARCHIVIERTVON", Global.BenutzerID, SqlDbType.Int);
            dpc.Add("@ARCHIVIERTAM", DateTime.Now, SqlDbType.DateTime);

            // Updates every Dienstplan row of that day, not one row by ID.
            string sql = @"UPDATE MOD_WACHE_DIENSTPLAN SET Archiviert = @ARCHIVIERT, ArchiviertVon = @ARCHIVIERTVON, ArchiviertAm = @ARCHIVIERTAM WHERE Datum = @DATUM";

            Dal.sendStatement(sql, dpc);
        }

        /// <summary>
        /// Prüfen ob für ein bestimmtes Datum die Wache archiviert ist
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public bool GetWacheArchivierung(DateTime date)
        {
            ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

            date = new DateTime(date.Year, date.Month, date.Day);

            dpc.Add("@DATUM", date, SqlDbType.SmallDateTime);

            string sql = @"SELECT Archiviert FROM MOD_WACHE_DIENSTPLAN WHERE Datum = @DATUM";
            DataTable dt = Dal.getDataTable(sql, dpc);

            if (dt != null && dt.Rows.Count > 0)
            {
                // The first row decides when several headers share the day. A DBNull value in
                // Archiviert would make Convert.ToBoolean throw, and there is no try block here.
                return Convert.ToBoolean(dt.Rows[0]["Archiviert"]);
            }
            else
            {
                // A read with a side effect: a missing header for the day is created through
                // AddDienstplan, and the day counts as not archived.
                AddDienstplan(date);
                return false;
            }
        }

        /// <summary>
        /// Ermitteln der maximalen Reihenfolge einer Tabelle
        /// </summary>
        /// <param name="tabelle"></param>
        public int GetMaxReihenfolge(string tabelle, int modulTypID)
        {
            try
            {
                // The table name is spliced into the SQL, so it must pass IsSqlName. A rejected
                // name returns -1, the same value used for any other failure.
                if (!IsSqlName(tabelle))
                {
                    return -1;
                }

                ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();
                dpc.Add("@MODULTYPID", modulTypID, SqlDbType.Int);

                string sql = "";

                // A modulTypID of 0 or less drops the filter and takes the maximum over the whole
                // table. For example, 3 limits the maximum to rows of type 3. @MODULTYPID is bound
                // in both cases.
                if (modulTypID > 0)
                {
                    sql = "SELECT MAX(Reihenfolge) as 'MaxWert' FROM " + tabelle + " WHERE ModulTypID = @MODULTYPID";
                }
                else
                {
                    sql = "SELECT MAX(Reihenfolge) as 'MaxWert' FROM " + tabelle;
                }

                string scalar = Dal.getScalar(sql, dpc);

                // If getScalar yields null, Convert.ToInt32 returns 0. A non-numeric string
                // throws, and the catch returns -1.
                return Convert.ToInt32(scalar);
            }
            catch
            {
                return -1;
            }

        }
        /// <summary>
        /// Counterpart of GetMaxReihenfolge that uses MIN, with the same name check, the same rule
        /// that a positive type ID adds the filter, and -1 on failure.
        /// </summary>
        public int GetMinReihenfolge(string tabelle, int modulTypID)
        {
            try
            {
                if (!IsSqlName(tabelle))
                {
                    return -1;
                }

                ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();
                dpc.Add("@MODULTYPID", modulTypID, SqlDbType.Int);

                string sql = "";

                if (modulTypID > 0)
                {
                    sql = "SELECT MIN(Reihenfolge) as 'MinWert' FROM " + tabelle + " WHERE ModulTypID = @MODULTYPID";
                }
                else
                {
                    sql = "SELECT MIN(Reihenfolge) as 'MinWert' FROM " + tabelle;
                }

                // The same null-to-0 and failure-to-minus-one conversion rules apply as in
                // GetMaxReihenfolge.
                string scalar = Dal.getScalar(sql, dpc);

                return Convert.ToInt32(scalar);
            }
            catch
            {
                return -1;
            }

        }


        // ************************ //
        // WacheVerwaltung-Befehlen //
        // ************************ //

        /// <summary>
        /// Hinzufügen eines Modultyp
        /// </summary>
        /// <param name="name"></param>
        /// <param name="mitPosition"></param>
        /// <param name="felder"></param>
        /// <param name="reihenfolge"></param>
        public void AddModultyp(string name, bool mitPosition, int felder, int reihenfolge, string kennung)
        {
            bool isKennung = false;

            // Any non-empty kennung sets the flag, and an empty string is treated the same as
            // null.
            if (!string.IsNullOrEmpty(kennung))
            {
                isKennung = true;
            }

            ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

            dpc.Add("@NAME", name, SqlDbType.VarChar);
            dpc.Add("@MITPOSITION", mitPosition, SqlDbType.Bit);

            dpc.Add("@REIHENFOLGE", reihenfolge, SqlDbType.Int);

            // Felder is stored only for types without positions. With mitPosition true, the
            // parameter is bound as null whatever the felder argument holds.
            if (!mitPosition)
            {
                dpc.Add("@FELDER", felder, SqlDbType.Int);
            }
            else
            {
                dpc.Add("@FELDER", null, SqlDbType.Int);
            }

            // Without a kennung, KENNUNGEN is bound as DBNull.Value, the ADO.NET form of SQL NULL,
            // and ISKENNUNG is false.
            if (isKennung)
            {
                dpc.Add("@ISKENNUNG", isKennung, SqlDbType.Bit);
                dpc.Add("@KENNUNGEN", kennung, SqlDbType.Text);
            }
            else
            {
                dpc.Add("@ISKENNUNG", isKennung, SqlDbType.Bit);
                dpc.Add("@KENNUNGEN", DBNull.Value, SqlDbType.Text);
            }


            // The INSERT text lives in clsSQLBefehle.WacheVerwaltungAddModulTyp and must use the
            // parameter names bound above. There is no try block, so errors propagate.
            Dal.sendStatement(clsSQLBefehle.WacheVerwaltungAddModulTyp, dpc);
        }

        /// <summary>
        /// Ändern eines Modultyp
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <param name="mitPosition"></param>
        /// <param name="felder"></param>
        public void UpdateModultyp(int id, string name, bool mitPosition, int felder, int reihenfolge, string kennung)
        {
            bool isKennung = false;

            if (!string.IsNullOrEmpty(kennung))
            {
                isKennung = true;
            }

            // Builds the same parameters as AddModultyp, plus @ID to find the row.
            ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

            dpc.Add("@ID", id, SqlDbType.Int);
            dpc.Add("@NAME", name, SqlDbType.VarChar);
            dpc.Add("@MITPOSITION", mitPosition, SqlDbType.Bit);

            dpc.Add("@REIHENFOLGE", reihenfolge, SqlDbType.Int);

            if (!mitPosition)
            {
                dpc.Add("@FELDER", felder, SqlDbType.Int);
            }
            else
            {
                dpc.Add("@FELDER", null, SqlDbType.Int);
            }

            if (isKennung)
            {
                dpc.Add("@ISKENNUNG", isKennung, SqlDbType.Bit);
                dpc.Add("@KENNUNGEN", kennung, SqlDbType.Text);
            }
            else
            {
                dpc.Add("@ISKENNUNG", isKennung, SqlDbType.Bit);
                dpc.Add("@KENNUNGEN", DBNull.Value, SqlDbType.Text);
            }


            // Mirrors UpdateModul. A reihenfolge below 1, for example 0, picks the statement whose
            // name lacks MitReihenfolge, while 1 or more picks the variant carrying the order.
            // @REIHENFOLGE is bound in both cases.
            if (reihenfolge < 1)
            {
                Dal.sendStatement(clsSQLBefehle.WacheVerwaltungUpdateModulTyp, dpc);
            }
            else
            {
                Dal.sendStatement(clsSQLBefehle.WacheVerwaltungUpdateModulTypMitReihenfolge, dpc);
            }
        }

        /// <summary>
        /// Löschen des Modultyp
        /// </summary>
        /// <param name="id"></param>
        public void DeleteModulTyp(int id)
        {
            ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

            // Deletes only the type row and leaves the positions and modules that refer to it
            // untouched. IstInBenutzung with typ 1 counts those references. This is the same
            // statement as DeleteModultyp.
            string sql = @"DELETE FROM MOD_WACHE_MODULTYPEN WHERE ID = @ID";

            dpc.Add("@ID", id, SqlDbType.Int);
            Dal.sendStatement(sql, dpc);
        }

        /// <summary>
        /// Ermitteln aller Module
        /// </summary>
        /// <returns></returns>
        public DataTable GetModule()
        {
            try
            {

                ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();


                // Lists all modules regardless of date, unlike GetModuleByDate. Any error yields
                // null.
                return Dal.getDataTable(clsSQLBefehle.WacheVerwaltungGetModule, dpc);

            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Ermittlung eines Modul anhand seiner ID, liefert immer null
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable GetModulByID(int id)
        {
            return null;
        }

        /// <summary>
        /// Hinzufügen eines Modul
        /// </summary>
        /// <param name="modulName"></param>
        public void AddModul(int modulTypID, string modulName)
        {

            ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

            // No Reihenfolge is written here, and UpdateModul can set it later with a value of 1
            // or more.
            string sql = @"INSERT INTO MOD_WACHE_MODULE (Name, ModulTypID) VALUES(@NAME, @MODULTYPID)";

            dpc.Add("@NAME", modulName, SqlDbType.VarChar);
            dpc.Add("@MODULTYPID", modulTypID, SqlDbType.Int);

            Dal.sendStatement(sql, dpc);
        }

        /// <summary>
        /// Aktualisieren eines Modul
        /// </summary>
        /// <param name="id"></param>
        /// <param name="modulName"></param>
        public void UpdateModul(int id, int modulTypID, string modulName,int reihenfolge)
        {

            ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

            string sql = "";
            // A reihenfolge below 1, such as 0, uses the statement without the Reihenfolge column
            // and leaves the stored order as it is. A value of 1 or more overwrites it.
            // @REIHENFOLGE is bound either way.
            if (reihenfolge < 1)
            {
                sql = "Update MOD_WACHE_MODULE set Name = @NAME, ModulTypID = @MODULTYPID, GeaendertAm = @GEAENDERTAM where ID = @ID";
            }
            else
            {
                sql = "Update MOD_WACHE_MODULE set Name = @NAME, ModulTypID = @MODULTYPID, Reihenfolge = @REIHENFOLGE, GeaendertAm = @GEAENDERTAM where ID = @ID";
            }

            dpc.Add("@ID", id, SqlDbType.Int);
            dpc.Add("@NAME", modulName, SqlDbType.VarChar);
            dpc.Add("@MODULTYPID", modulTypID, SqlDbType.Int);
            dpc.Add("@REIHENFOLGE", reihenfolge, SqlDbType.Int);
            // GeaendertAm is stamped with the local time on every update.
            dpc.Add("@GEAENDERTAM", DateTime.Now, SqlDbType.DateTime);



            Dal.sendStatement(sql, dpc);
        }

        /// <summary>
        /// Löschen eines Modul
        /// </summary>
        /// <param name="id"></param>
        public void DeleteModul(int id)
        {
            ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

            string sql = @"DELETE FROM MOD_WACHE_MODULE WHERE ID = @ID";

            dpc.Add("@ID", id, SqlDbType.Int);

            // Only the module row is deleted. IstInBenutzung with typ 2 counts the assignments
            // that still refer to the module.
            Dal.sendStatement(sql, dpc);
        }

        /// <summary>
        /// Löschen eines Modultyp
        /// </summary>
        /// <param name="id"></param>
        public void DeleteModultyp(int id)
        {
            ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

            string sql = @"DELETE FROM MOD_WACHE_MODULTYPEN WHERE ID = @ID";

            dpc.Add("@ID", id, SqlDbType.Int);

            // Identical to DeleteModulTyp.
            Dal.sendStatement(sql, dpc);
        }

        /// <summary>
        /// Ermitteln aller Modulpositionen
        /// </summary>
        /// <returns></returns>
        public DataTable GetModulpositionen()
        {
            try
            {

                ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();


                // Any error yields null, as in the other list reads.
                return Dal.getDataTable(clsSQLBefehle.WacheVerwaltungGetModulpositionen, dpc);

            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Ermittlung einer Modulposition anhand ihrer ID
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable GetModulpositionByID(int id)
        {
            try
            {
                ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

                dpc.Add("@ID", id, SqlDbType.Int);

                // The statement constant decides which rows come back for the ID. A failure in the
                // lookup returns null from the catch.
                DataTable dt = Dal.getDataTable(clsSQLBefehle.WacheVerwaltungGetModulpositionenByID, dpc);

                return dt;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Hinzufügen einer Modulposition
        /// </summary>
        /// <param name="modulTypID"></param>
        /// <param name="positionName"></param>
        public string AddModulposition(int modulTypID, string positionName, bool pflicht, DataTable dtQualifikationen, int reihenfolge)
        {
            string scalar = "";
            try
            {
                ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

                // The batch inserts the position and then selects scope_identity(), the identity
                // created in this scope. getScalar returns it as the new ID string.
                string sql = @"INSERT INTO MOD_WACHE_MODULPOSITIONEN (Name, ModulTypID, Pflicht, Reihenfolge) VALUES(@NAME, @MODULTYPID, @PFLICHT, @REIHENFOLGE);SELECT scope_identity();";

                dpc.Add("@NAME", positionName, SqlDbType.VarChar);
                dpc.Add("@MODULTYPID", modulTypID, SqlDbType.Int);
                dpc.Add("@PFLICHT", pflicht, SqlDbType.Bit);
                dpc.Add("@REIHENFOLGE", reihenfolge, SqlDbType.Int);

                scalar = Dal.getScalar(sql, dpc);

                // Conversion happens inside the try, so a non-numeric scalar is swallowed by the
                // catch.
                int newModulpositionID = Convert.ToInt32(scalar);

                if (dtQualifikationen != null && dtQualifikationen.Rows.Count > 0 && newModulpositionID > 0)
                {
                    foreach (DataRow drQuali in dtQualifikationen.Rows)
                    {
                    }
                }
            }
            catch (Exception ex)
            {

            }

            // Returns the raw scalar string: the new ID on success, or whatever scalar held when
            // an exception was caught, which is an empty string if getScalar itself failed.
            return scalar;
        }

        /// <summary>
        /// Aktualisieren einer Modulposition
        /// </summary>
        /// <param name="id"></param>
        /// <param name="modulTypID"></param>
        /// <param name="positionName"></param>
        /// <param name="pflicht"></param>
        /// <param name="dtQualifikationen"></param>
        /// <param name="reihenfolge"></param>
        public void UpdateModulposition(int id, int modulTypID, string positionName, bool pflicht, DataTable dtQualifikationen, int reihenfolge)
        {

            ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();
            // Unlike UpdateModul, Reihenfolge is always written here, so a caller must pass the
            // current order even when it does not change.
            string sql = "Update MOD_WACHE_MODULPOSITIONEN set Name = @NAME, ModulTypID = @MODULTYPID, Pflicht = @PFLICHT, Reihenfolge = @REIHENFOLGE, GeaendertAm = @GEAENDERTAM where ID = @ID";

            dpc.Add("@ID", id, SqlDbType.Int);
            dpc.Add("@NAME", positionName, SqlDbType.VarChar);
            dpc.Add("@MODULTYPID", modulTypID, SqlDbType.Int);
            dpc.Add("@PFLICHT", pflicht, SqlDbType.Bit);
            dpc.Add("@REIHENFOLGE", reihenfolge, SqlDbType.Int);
            dpc.Add("@GEAENDERTAM", DateTime.Now, SqlDbType.DateTime);


            // There is no try block, so DAL errors reach the caller.
            Dal.sendStatement(sql, dpc);
        }

        /// <summary>
        /// Löschen einer Modulposition
        /// </summary>
        /// <param name="id"></param>
        public void DeleteModulposition(int id)
        {
            ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();
            ZenraVo.DAL.DataAccessParameterCollection dpc2 = new ZenraVo.DAL.DataAccessParameterCollection();

            // The position row is deleted before its qualification links. The two deletes run as
            // separate statements with separate parameter collections.
            string sql = @"DELETE FROM MOD_WACHE_MODULPOSITIONEN WHERE ID = @ID";

            dpc.Add("@ID", id, SqlDbType.Int);

            Dal.sendStatement(sql, dpc);

            string sql2 = @"DELETE FROM MOD_WACHE_QUALIFIKATIONEN WHERE ModulpositionID = @ID";

            dpc2.Add("@ID", id, SqlDbType.Int);

            // Removes every qualification link of the deleted position.
            Dal.sendStatement(sql2, dpc2);
        }

        /// <summary>
        /// Ermitteln der Tagesberichtsvorlagen
        /// </summary>
        /// <param name="nurAktiv"></param>
        /// <returns></returns>
        public DataTable GetTagesberichtVorlagen(bool nurAktiv, int vorlagenTyp)
        {
            try
            {
                string sql = "";

                // nurAktiv chooses between the two statement constants. @VORLAGENTYP is bound for
                // either, so both must use that parameter name.
                if (nurAktiv)
                {
                    sql = clsSQLBefehle.WacheGetTagesberichtVorlagen;
                }
                else
                {
                    sql = clsSQLBefehle.WacheVerwaltungGetTagesberichtVorlagen;
                }

                ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();
                dpc.Add("@VORLAGENTYP", vorlagenTyp, SqlDbType.Int);


                // Any error yields null.
                return Dal.getDataTable(sql, dpc);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Hinzufügen einer Tagesberichtsvorlage
        /// </summary>
        /// <param name="vorlagenName"></param>
        /// <param name="vorlagenText"></param>
        /// <param name="aktiv"></param>
        public void AddTagesberichtVorlage(string vorlagenName, string vorlagenText, bool aktiv, int vorlagenTyp)
        {
            ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

            // VorlagenText is bound as Text and VorlagenName as VarChar. There is no try block, so
            // errors propagate.
            string sql = @"INSERT INTO MOD_WACHE_TAGESBERICHTVORLAGEN (VorlagenName, VorlagenText, Aktiv, VorlagenTyp) VALUES(@VORLAGENNAME, @VORLAGENTEXT, @AKTIV, @VORLAGENTYP)";

            dpc.Add("@VORLAGENNAME", vorlagenName, SqlDbType.VarChar);
            dpc.Add("@VORLAGENTEXT", vorlagenText, SqlDbType.Text);
            dpc.Add("@AKTIV", aktiv, SqlDbType.Bit);
            dpc.Add("@VORLAGENTYP", vorlagenTyp, SqlDbType.Int);

            Dal.sendStatement(sql, dpc);
        }

        /// <summary>
        /// Aktualisieren einer Tagesberichtsvorlage
        /// </summary>
        /// <param name="id"></param>
        /// <param name="vorlagenName"></param>
        /// <param name="vorlagenText"></param>
        /// <param name="aktiv"></param>
        public void UpdateTagesberichtVorlage(int id, string vorlagenName, string vorlagenText, bool aktiv, int vorlagenTyp)
        {
            ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

            // All four fields are overwritten in one statement, found by ID.
            string sql = @"UPDATE MOD_WACHE_TAGESBERICHTVORLAGEN SET VorlagenName = @VORLAGENNAME, VorlagenText = @VORLAGENTEXT, Aktiv = @AKTIV, VorlagenTyp = @VORLAGENTYP WHERE ID = @ID";

            dpc.Add("@ID", id, SqlDbType.Int);
            dpc.Add("@VORLAGENNAME", vorlagenName, SqlDbType.VarChar);
            dpc.Add("@VORLAGENTEXT", vorlagenText, SqlDbType.Text);
            dpc.Add("@AKTIV", aktiv, SqlDbType.Bit);
            dpc.Add("@VORLAGENTYP", vorlagenTyp, SqlDbType.Int);

            Dal.sendStatement(sql, dpc);
        }

        /// <summary>
        /// Löschen einer Tagesberichtsvorlage
        /// </summary>
        /// <param name="id"></param>
        public void DeleteTagesberichtVorlage(int id)
        {
            ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

            string sql = @"DELETE FROM MOD_WACHE_TAGESBERICHTVORLAGEN WHERE ID = @ID";

            dpc.Add("@ID", id, SqlDbType.Int);

            // Deletes the template row by ID. Tagesbericht entries are stored with their own
            // Massnahme and Bemerkung text, not as references to this row.
            Dal.sendStatement(sql, dpc);
        }

        /// <summary>
        /// Prüfen ob ein Modultyp/Modul/Modulposition in Benutzung ist
        /// </summary>
        /// <param name="id"></param>
        /// <param name="typ"></param>
        /// <returns></returns>
        public bool IstInBenutzung(int id, int typ)
        {
            string sql = "";

            // Typ 1 counts the positions plus the modules of a module type, typ 2 counts the
            // assignments of a module, and typ 3 counts the assignments of a position. For
            // example, a type with 2 positions and 1 module gives 3, which means in use.
            if (typ == 1)
            {
                sql = @"SELECT (SELECT COUNT(ID) FROM MOD_WACHE_MODULPOSITIONEN WHERE ModulTypID = @ID) + (SELECT COUNT(ID) from MOD_WACHE_MODULE WHERE ModulTypID = @ID) AS Anzahl";
            }
            else if (typ == 2)
            {
                sql = @"SELECT COUNT(ID) AS Anzahl from MOD_WACHE_WACHZUORDNUNG WHERE ModulID = @ID";
            }
            else if (typ == 3)
            {
                sql = @"SELECT COUNT(ID) AS Anzahl from MOD_WACHE_WACHZUORDNUNG WHERE ModulpositionID = @ID";
            }


            ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();
            dpc.Add("@ID", id, SqlDbType.Int);

            string scalar = Dal.getScalar(sql, dpc);

            // The count is converted from the scalar string, and any value above 0 means in use.
            int anzahl = Convert.ToInt32(scalar);
            if (anzahl > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Liefert den vollständigen Namen des Users mit der UserID zurück
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public string GetFullUserName(int userId)
        {
            ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

            dpc.Add("@ID", userId, SqlDbType.Int);

            string sql = @"SELECT Vorname, Nachname FROM TBL_BENUTZER WHERE ID = @ID";
            DataTable dt = Dal.getDataTable(sql, dpc);

            string fullName = "";

            if (dt != null && dt.Rows.Count > 0)
            {
                // Formats the name as "Nachname, Vorname". An unknown user ID leaves the empty
                // string.
                fullName = dt.Rows[0]["Nachname"].ToString() + ", " + dt.Rows[0]["Vorname"].ToString();
            }

            return fullName;
        }

        /// <summary>
        /// Aktualisieren der Qualifikation in einem Modul
        /// </summary>
        /// <param name="modulPositionID"></param>
        /// <param name="drQuali"></param>
        public void UpdateQualifikation(int modulPositionID, DataRow drQuali)
        {
            try
            {
                ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

                // Always INSERTs a new link row for the position. Existing links for the position
                // are not removed or changed here.
                string sql = @"INSERT INTO MOD_WACHE_QUALIFIKATIONEN (ModulpositionID, QualifikationID, QualifikationPflicht) VALUES(@MODULPOSITIONID, @QUALIFIKATIONID, @QUALIFIKATIONPFLICHT)";

                // drQuali must have QualifikationID and Pflicht columns. A missing column or a
                // DBNull value throws, and the empty catch then skips the insert silently.
                int qualiID = Convert.ToInt32(drQuali["QualifikationID"]);
                bool pflicht = Convert.ToBoolean(drQuali["Pflicht"]);

                dpc.Add("@MODULPOSITIONID", modulPositionID, SqlDbType.Int);
                dpc.Add("@QUALIFIKATIONID", qualiID, SqlDbType.Int);
                dpc.Add("@QUALIFIKATIONPFLICHT", pflicht, SqlDbType.Bit);

                Dal.sendStatement(sql, dpc);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Ermitteln der Qualifikationen nach einer bestimmten ModulpositionID
        /// </summary>
        /// <returns></returns>
        public DataTable GetQualifikationenByModulpositionID(int positionID)
        {
            try
            {

                ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

                dpc.Add("@MODULPOSITIONID", positionID, SqlDbType.Int);

                // Any error yields null. GetQualifikationenByPositionID below differs only in the
                // statement constant it runs.
                DataTable dt = Dal.getDataTable(clsSQLBefehle.WacheGetQualifikationenByModulpositionID, dpc);

                return dt;
            }
            catch (Exception ex)
            {
                return null;
            }

        }

        /// <summary>
        /// Ermitteln der Qualifikationen nach einer bestimmten ModulpositionID
        /// </summary>
        /// <returns></returns>
        public DataTable GetQualifikationenByPositionID(int positionID)
        {
            try
            {

                ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

                dpc.Add("@MODULPOSITIONID", positionID, SqlDbType.Int);

                // Uses the same @MODULPOSITIONID parameter as the method above, but runs
                // WacheGetQualifikationenByPositionID.
                DataTable dt = Dal.getDataTable(clsSQLBefehle.WacheGetQualifikationenByPositionID, dpc);

                return dt;
            }
            catch (Exception ex)
            {
                return null;
            }

        }

        /// <summary>
        /// Prüfen der Qualifikation eines Mitarbeiters
        /// </summary>
        /// <param name="personalID"></param>
        /// <param name="qualifikationID"></param>
        /// <returns></returns>
        public bool CheckQualifikation(int personalID, int qualifikationID)
        {
            try
            {

                ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

                dpc.Add("@PERSONALID", personalID, SqlDbType.Int);
                dpc.Add("@QUALIFIKATIONSID", qualifikationID, SqlDbType.Int);

                // The WacheCheckQualifikation statement decides what a returned row means.
                DataTable dt = Dal.getDataTable(clsSQLBefehle.WacheCheckQualifikation, dpc);


                // Any row returned gives false, and only an empty result gives true. A failed
                // query also gives false.
                if (dt != null && dt.Rows.Count > 0)
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }

        }

        /// <summary>
        /// Ermitteln der Qualifikationen
        /// </summary>
        /// <returns></returns>
        public QualifikationsDictionary GetQualifikationen()
        {
            ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

            // Loads the whole qualification table in one query. The tree is then built in memory
            // from ParentID.
            string sql = "SELECT ID, ParentID, Bezeichnung FROM pTBL_QUALIFIKATIONEN ORDER BY Bezeichnung";

            DataTable dt = Dal.getDataTable(sql, dpc);

            QualifikationsDictionary klassen = new QualifikationsDictionary();

            // Rows without a ParentID are the roots. dt is used without a null check, so a null
            // result from getDataTable throws here.
            DataRow[] rows = dt.Select("ParentID IS NULL");

            foreach (DataRow rowKlasse in rows)
            {
                QualifikationsDictionary pChilds = new QualifikationsDictionary();
                Qualifikation row = new Qualifikation(Convert.ToInt32(rowKlasse["ID"]), rowKlasse["Bezeichnung"].ToString(), null, pChilds);

                row.Bezeichnung = rowKlasse["Bezeichnung"].ToString();
                // klassen is flat: the roots and, through the recursion, every descendant are
                // added under their own ID, while each node's Childs holds only its direct
                // children.
                klassen.Add(row.ID, row);

                // Uses the overload that walks the table already loaded, so building the whole
                // tree costs one database query.
                getQualifikationChilds(klassen, row, dt);
            }
            return klassen;
        }


        /// <summary>
        /// Rekursives Auslesen aller Qualifikationen
        /// </summary>
        /// <param name="pQucol"></param>
        /// <param name="pQu"></param>
        private void getQualifikationChilds(QualifikationsDictionary pQucol, Qualifikation pQu)
        {
            ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();
            // Builds the parent filter by concatenating the integer ID. Each visited node costs
            // one database query, plus one for every leaf that returns no rows.
            string sql = "SELECT ID, Bezeichnung FROM pTBL_QUALIFIKATIONEN WHERE PARENTID = " + pQu.ID + " GROUP BY ID, Bezeichnung ORDER BY Bezeichnung";
            DataTable dt = Dal.getDataTable(sql, dpc);
            foreach (DataRow dr in dt.Rows)
            {
                QualifikationsDictionary ty = new QualifikationsDictionary();
                Qualifikation row = new Qualifikation(Convert.ToInt32(dr["ID"]), dr["Bezeichnung"].ToString(), pQu, ty);

                row.Bezeichnung = dr["Bezeichnung"].ToString();
                pQu.Childs.Add(row.ID, row);
                pQucol.Add(row.ID, row);
                // Recursion depth equals the depth of the tree, and the ParentID links must form a
                // tree without loops, or the recursion never ends.
                getQualifikationChilds(pQucol, row);
            }

        }


        /// <summary>
        /// Rekursives Auslesen aller Qualifikationen
        /// </summary>
        /// <param name="pQuCol"></param>
        /// <param name="pQu"></param>
        private void getQualifikationChilds(QualifikationsDictionary pQuCol, Qualifikation pQu, DataTable tblQus)
        {
            ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

            // DataTable.Select filters the loaded rows by parent. For example, the node with ID 12
            // selects "PARENTID = 12", and its children are then processed the same way.
            DataRow[] rows = tblQus.Select("PARENTID = " + pQu.ID);
            foreach (DataRow dr in rows)
            {
                QualifikationsDictionary ty = new QualifikationsDictionary();
                Qualifikation row = new Qualifikation(Convert.ToInt32(dr["ID"]), dr["Bezeichnung"].ToString(), pQu, ty);

                row.Bezeichnung = dr["Bezeichnung"].ToString();
                pQu.Childs.Add(row.ID, row);
                pQuCol.Add(row.ID, row);
                // Depth-first: each child's whole subtree is added before its next sibling.
                getQualifikationChilds(pQuCol, row, tblQus);
            }


        }

        /// <summary>
        /// Returns one qualification with its full subtree of descendants, or null when the ID does
        /// not exist.
        /// </summary>
        public Qualifikation getQualifikation(int QualifikationID)
        {
            ZenraVo.DAL.DataAccessParameterCollection dpc = new ZenraVo.DAL.DataAccessParameterCollection();

            QualifikationsDictionary klassen = new QualifikationsDictionary();
            string sql = "SELECT ID, Bezeichnung FROM pTBL_QUALIFIKATIONEN where ID = @ID ORDER BY Bezeichnung";

            dpc.Add("@ID", QualifikationID, SqlDbType.Int);

            // No try block, and dt is used without a null check on the next line.
            DataTable dt = Dal.getDataTable(sql, dpc);

            if (dt.Rows.Count > 0)
            {

                DataRow rowKlasse = dt.Rows[0];

                QualifikationsDictionary pChilds = new QualifikationsDictionary();
                Qualifikation row = new Qualifikation(Convert.ToInt32(rowKlasse["ID"]), rowKlasse["Bezeichnung"].ToString(), null, pChilds);

                row.Bezeichnung = rowKlasse["Bezeichnung"].ToString();
                klassen.Add(row.ID, row);

                // Loads the descendants with the overload that runs one query per node, because
                // only this single row is loaded.
                getQualifikationChilds(klassen, row);


                // The node is returned from klassen by the requested ID. Its parent is null even
                // if the stored row has one, because no ancestors are loaded.
                if (klassen.Count > 0) return klassen[QualifikationID];
                else return null;
            }
            else
            {
                return null;
            }

        }
    }
}
