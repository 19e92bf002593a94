/*
 * Runs fixed queries against the field definition, inventory data and inventory-personnel tables
 * through a DataAccessSQLClient that the constructor supplies. Each query method builds a
 * parameter collection, passes the SQL and parameters to that client, and returns the client's
 * table or scalar. The three methods that have a try block do not rethrow on an exception: they
 * wrap it in a GarbeRa, pass it to a GarbeRaHandler and return a fallback value.
 */
using System;
using System.Data;
using ZenraVo.DAL;
using System.Windows.Forms;
using GarbeRa;

namespace ZenraVo.CTR
{
    public class CTRDB
    {
        /// <summary>
        /// Assigned only in the constructor, so every query in this class runs through the same
        /// client instance.
        /// </summary>
        private DataAccessSQLClient da;

        // Eigenschaft zum Datenbankzugriff
        public DataAccessSQLClient DAL
        {
            get { return da; }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CTRDB(DataAccessSQLClient pda)
        {
            this.da = pda;
        }
        /// <summary>
        /// returns a complete Datatable
        /// </summary>
        public DataTable getTableBySQL(string SQL)
        {
            // An empty collection is passed, so the statement runs with no parameters and the SQL
            // goes to the client exactly as given.
            DataAccessParameterCollection collParameter = new DataAccessParameterCollection();
            return da.getDataTable(SQL, collParameter);
        }
        /// <summary>
        /// Feldnamen zum CodeFlag ermitteln
        /// </summary>
        /// <returns>Feldnamen</returns>
        public string GetFeldName(string pCodeFlag)
        {
            String SQL = "SELECT TBL_FELDDEFINITIONEN.Name FROM TBL_FELDDEFINITIONEN WHERE CODEFLAG = @CODEFLAG";
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            try
            {
                param.Add("@CODEFLAG", pCodeFlag, SqlDbType.VarChar);
                return this.da.getScalar(SQL, param);

            }
            catch (Exception ex)
            {
                // The caught exception is kept as the inner exception and its message is reused.
                // The SQL text and the parameter collection are attached as data so the handler
                // sees which query failed.
                GarbeRa.GarbeRa ex2 = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Error, ex);
                ex2.Data.Add("SQL", SQL);
                ex2.Data.Add("Parameter", param);
                if (pCodeFlag != null)
                    ex2.Data.Add("pCodeFlag", pCodeFlag);
                GarbeRaHandler eh = new GarbeRaHandler();
                eh.Handle(ex2);
                // Callers get the literal "Unbekannt!" instead of an exception, so a failed lookup
                // looks the same as a field whose name really is that text.
                return "Unbekannt!";
            }


        }
        /// <summary>
        /// get Normailized Values from Database for Column in columnsname
        /// </summary>
        /// <param name="column">Columnsname</param>
        /// <returns>gruopped Recordset for Column</returns>
        public DataTable getInventarColumnValues(String column)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            // The column name is used twice: as the bracketed result-column alias and as the
            // BEZEICHNUNG filter value. In the alias each "]" is doubled so the name stays inside
            // the brackets, e.g. "a]b" becomes [a]]b]. A null name gives an empty alias and an
            // empty filter, and GROUP BY WERT returns one row per distinct value.
            String SQL = "SELECT WERT AS [" + (column ?? String.Empty).Replace("]", "]]") + "] FROM TBL_INVENTAR_DATEN, TBL_FELDDEFINITIONEN WHERE TBL_INVENTAR_DATEN.FELDDEFINITIONENID = TBL_FELDDEFINITIONEN.ID AND TBL_FELDDEFINITIONEN.BEZEICHNUNG = @BEZEICHNUNG GROUP BY WERT";
            try
            {
                param.Add("@BEZEICHNUNG", column ?? String.Empty, SqlDbType.VarChar);
                return this.da.getDataTable(SQL, param);

            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa ex2 = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Error, ex);
                ex2.Data.Add("SQL", SQL);
                ex2.Data.Add("Parameter", param);
                if (column != null)
                    ex2.Data.Add("column", column);
                GarbeRaHandler eh = new GarbeRaHandler();
                eh.Handle(ex2);
                // Null marks failure, so callers must check the result before using the table.
                return null;
            }
        }

        /// <summary>
        /// Methode gibt das dem Inventar zugeordnete Personal als DataTable zurück
        /// </summary>
        /// <param name="InventarID">ID des Inventars</param>
        /// <returns>Zugeordnetes Personal mit Menge</returns>
        public DataTable OBJEKTE_getInventarPersonal(int InventarID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            String SQL = @"SELECT InventarID, PersonalID, Menge, Vorname, Nachname 
	                            FROM TBL_INVENTAR_PERSONAL INNER JOIN TBL_PERSONAL
	                                ON TBL_INVENTAR_PERSONAL.PersonalID = TBL_PERSONAL.ID
                                WHERE INVENTARID = @INVENTARID";
            // This is added before the try, so an error while building the parameter reaches the
            // caller instead of the handler.
            param.Add("@INVENTARID", InventarID, System.Data.SqlDbType.Int);
            try
            {
                return this.da.getDataTable(SQL, param);
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa ex2 = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Error, ex);
                ex2.Data.Add("SQL", SQL);
                ex2.Data.Add("Parameter", param);
                ex2.Data.Add("InventarID", InventarID);
                GarbeRaHandler eh = new GarbeRaHandler();
                eh.Handle(ex2);
                return null;
            }
        }
    }
}
