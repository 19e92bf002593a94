/*
 * Runs SQL Server queries and statements through one DataAccessSQLClient that the constructor
 * builds from a connection string. Database credentials are decrypted from Base64 and put in place
 * of placeholders in that string. Each data method builds its own DataAccessParameterCollection,
 * runs one query, or one query per listed table, and returns a DataTable, DataSet, DataRow, scalar
 * or flag. Most methods catch failures, wrap them in a GarbeRa with the SQL and parameters
 * attached, hand that to a GarbeRaHandler and return null, false, -1 or nothing. A few let
 * exceptions reach the caller instead.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using ZenraVo.DAL;
using GarbeRa;

namespace ZenraVo.Database
{
    public partial class DB
    {
        /// <summary>
        /// The single data-access object that every query in the class goes through; both
        /// constructors assign it, so it is set once construction finishes.
        /// </summary>
        private DataAccessSQLClient da = null;
        /// <summary>
        /// Exposes the underlying connection of the data-access object, so callers can work on the
        /// same connection this class uses.
        /// </summary>
        public IDbConnection Connection
        {
            get { return da.Connection; }
        }
        /// <summary>
        /// Gives callers direct access to the data-access object for queries this class does not
        /// wrap; getDynListen_Warengruppen_ByWarengruppenID also goes through this property rather
        /// than the field.
        /// </summary>
        public DataAccessSQLClient DAL
        {
            get { return da; }
        }
        /// <summary>
        /// Builds the data-access object from a connection string that may hold the placeholders
        /// %DBPASSWD% and %DBUSER%; the matching values are read from the DatabasePassword and
        /// DatabaseUser app settings and decrypted with CryptTools.
        /// </summary>
        public DB(string DBConnectionString, string pDBProviderType)
        {
            DBProviderType = pDBProviderType;
            // Decryption happens only when the placeholder is present, so a connection string with
            // literal credentials never touches these app settings.
            if (DBConnectionString.Contains("%DBPASSWD%"))
                DBPassword = CryptTools.DecryptFromBase64String(ConfigurationSettings.AppSettings.Get("DatabasePassword"), "<crypt-key>");
            if (DBConnectionString.Contains("%DBUSER%"))
                DBUser = CryptTools.DecryptFromBase64String(ConfigurationSettings.AppSettings.Get("DatabaseUser"), "<crypt-key>");
            // Both placeholders are replaced before the client is created, because the client is
            // built from the final string only; a placeholder absent from the string makes its
            // Replace call a no-op.
            da = new DataAccessSQLClient(DBConnectionString.Replace("%DBPASSWD%", DBPassword).Replace("%DBUSER%", DBUser));

        }
        /// <summary>
        /// Unlike the first constructor, this one takes the encrypted username and password as
        /// arguments and always decrypts both, whether or not the connection string holds the
        /// placeholders.
        /// </summary>
        public DB(string DBConnectionString, string pDBProviderType, string username, string password)
        {
            DBPassword = CryptTools.DecryptFromBase64String(password, "<crypt-key>");
            DBUser = CryptTools.DecryptFromBase64String(username, "<crypt-key>");
            // Same substitution as in the first constructor: for example "User
            // ID=%DBUSER%;Password=%DBPASSWD%" receives the decrypted values in place of the two
            // markers.
            da = new DataAccessSQLClient(DBConnectionString.Replace("%DBPASSWD%", DBPassword).Replace("%DBUSER%", DBUser));
        }

        /// <summary>
        /// Setzt einen (ggf. mehrteiligen) Tabellennamen in eckige Klammern.
        /// </summary>
        private static string QuoteTableName(String tablename)
        {
            // Wraps each dot-separated part of a name in square brackets, so names built into SQL
            // text become bracketed identifiers; null yields an empty string, which makes callers
            // produce a statement with no table name.
            if (tablename == null) return string.Empty;
            // Splitting on every dot means a schema-qualified name such as "dbo.Kunden" becomes
            // two parts; a name like "a..b" yields an empty middle part that ends up as "[]".
            string[] parts = tablename.Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i].Trim();
                // An already bracketed part is first unwrapped and its doubled "]]" turned back
                // into "]", so quoting an already quoted name does not add a second layer of
                // brackets.
                if (part.StartsWith("[") && part.EndsWith("]") && part.Length >= 2)
                    part = part.Substring(1, part.Length - 2).Replace("]]", "]");
                // Any remaining "]" is doubled before wrapping, as SQL Server requires inside
                // bracketed identifiers: "[a]]b]" unwraps to "a]b" and comes back out as "[a]]b]",
                // and " Kunden " is trimmed to "[Kunden]".
                parts[i] = "[" + part.Replace("]", "]]") + "]";
            }
            // Rejoins the parts with dots, so "dbo.Kunden" returns "[dbo].[Kunden]".
            return string.Join(".", parts);
        }

        /// <summary>
        /// Passes straight through to the data-access object's connection test and returns its
        /// result unchanged.
        /// </summary>
        public bool testConnection()
        {
            return da.TestConnection();
        }

        /// <summary>
        /// Loads the whole TBL_GLOBALCONFIGS table; failures are not caught here and reach the
        /// caller.
        /// </summary>
        public DataTable getTBL_GLOBALCONFIGS()
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            String SQL = "SELECT * FROM TBL_GLOBALCONFIGS";
            DataTable missionTable = da.getDataTable(SQL, p);
            // Making the first column the primary key lets callers look up rows with Rows.Find;
            // this requires the first column to hold unique, non-null values, or assigning the key
            // throws.
            missionTable.PrimaryKey = new DataColumn[] { missionTable.Columns[0] };

            return missionTable;
        }

        /// <summary>
        /// Runs any caller-supplied SQL text with an empty parameter collection, so whatever values
        /// it needs must already be in the text; exceptions propagate.
        /// </summary>
        public DataTable getTableBySQL(String SQL)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            return da.getDataTable(SQL, p);
        }

        /// <summary>
        /// Lists the names of user tables in the connected database by reading the SQL Server
        /// system view sysobjects, where xtype 'U' marks user tables.
        /// </summary>
        public DataTable getUserTables()
        {

            DataAccessParameterCollection p = new DataAccessParameterCollection();
            String SQL = "SELECT name FROM sysobjects WHERE (xtype = 'U')";
            try
            {
                DataTable returnTable = da.getDataTable(SQL, p);
                return returnTable;
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa newEx = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.Critical, e);
                newEx.Data.Add("SQL", SQL);
                newEx.Data.Add("Parameter", p);
                GarbeRa.GarbeRaHandler handler = new GarbeRaHandler();
                handler.Handle(newEx);
                // A failed query is reported as Critical with its SQL attached, and callers then
                // receive null rather than an exception, so they must check for null.
                return null;
            }
        }

      

        /// <summary>
        /// Deletes every row of the named table in one statement without a WHERE clause; the name
        /// goes through QuoteTableName because table names cannot be passed as SQL parameters.
        /// Exceptions propagate.
        /// </summary>
        public void clearTable(String tablename)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            String SQL = "DELETE FROM " + QuoteTableName(tablename);
            da.sendStatement(SQL, p);
        }
        /// <summary>
        /// Holt eine Tabelle anhand ihres Namens
        /// </summary>
        /// <param name="tablename">Name der Tabelle</param>
        /// <returns>DataTable</returns>
        public DataTable getTable(String tablename)
        {
            // Reads all rows and columns of the named table; the name is bracketed by
            // QuoteTableName before being placed into the SQL text, and failures reach the caller.
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            String SQL = "SELECT * FROM " + QuoteTableName(tablename);
            return da.getDataTable(SQL, p);
        }

        /// <summary>
        /// Runs caller-supplied SQL text that returns no result set, with no parameters and no
        /// exception handling.
        /// </summary>
        public void sendStatement(String SQL)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            da.sendStatement(SQL, p);
        }

        /// <summary>
        /// Returns the scalar of a COUNT query against the named table, converted to int.
        /// </summary>
        public int getFieldCountByTableName(String tablename, String pk)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            String SQL = "SELECT COUNT(@PRK) FROM " + QuoteTableName(tablename);
            p.Add("@PRK", pk, SqlDbType.VarChar);
            // Starts at -1 and keeps that value when the query or conversion throws, so callers
            // can tell a failure (-1) from an empty table (0).
            int anzahl = -1;
            try
            {
                // getScalar yields a string here; Convert.ToInt32 turns a null string into 0 and
                // throws FormatException for non-numeric text, which the catch below reports.
                anzahl = Convert.ToInt32(da.getScalar(SQL, p));
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa newEx = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.Critical, e);
                newEx.Data.Add("SQL", SQL);
                newEx.Data.Add("Parameter", p);
                if (tablename != null) newEx.Data.Add("tablename", tablename);
                if (pk != null) newEx.Data.Add("pk", pk);
                GarbeRa.GarbeRaHandler handler = new GarbeRaHandler();
                handler.Handle(newEx);
            }
            return anzahl;
        }

        /// <summary>
        /// Writes one row of inventory number and error text into TBL_INVENTAR_ERROR; returns true
        /// when the insert ran and false after the failure has been reported as Critical.
        /// </summary>
        public bool insertError(String InventarNummer, String ErrorMessage)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            String SQL = "INSERT INTO TBL_INVENTAR_ERROR (Inventarnummer,Fehler) VALUES (@INVENTARNUMMER,@FEHLER)";
            p.Add("@INVENTARNUMMER", InventarNummer, SqlDbType.VarChar);
            p.Add("@FEHLER", ErrorMessage, SqlDbType.VarChar);
            try
            {
                da.sendStatement(SQL, p);
                return true;
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa newEx = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.Critical, e);
                newEx.Data.Add("SQL", SQL);
                newEx.Data.Add("Parameter", p);
                GarbeRa.GarbeRaHandler handler = new GarbeRaHandler();
                handler.Handle(newEx);
                return false;
            }
        }

        /// <summary>
        /// Returns every row of TBL_INVENTAR_ERROR with no filter, so the result grows with each
        /// insertError call; exceptions propagate.
        /// </summary>
        public DataTable getErrors()
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            String SQL = "SELECT * FROM TBL_INVENTAR_ERROR";
            return da.getDataTable(SQL, p);

        }

        // DYNLISTEN/WARENGRUPPEN
        public DataSet getDynListen_InventarTabellen_ByWarengruppe(int WarengruppeID)
        {
            // Builds a DataSet with one DataTable per list table assigned to the product group, in
            // the order given by Reihenfolge; nothing here is caught, so one failing table query
            // aborts the whole call.
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            DataSet listentables = new DataSet();

            // The registry query yields, per linked list, its ID (aliased DynlistenID), the name
            // of the physical table holding its entries, its PK column name and its display label.
            String SQL = "SELECT TOP 100 PERCENT TBL_DYNLISTEN.ID as DynlistenID, TBL_DYNLISTEN.Tabelle,TBL_DYNLISTEN.PK, TBL_DYNLISTEN.Bezeichnung " +
                "FROM TBL_WARENGRUPPEN_DYNLISTEN INNER JOIN TBL_DYNLISTEN ON TBL_WARENGRUPPEN_DYNLISTEN.DynlistenID = TBL_DYNLISTEN.ID WHERE     " +
                "(TBL_WARENGRUPPEN_DYNLISTEN.WarengruppenID = @WGID)" +
                "ORDER BY TBL_WARENGRUPPEN_DYNLISTEN.Reihenfolge";
            p.Add("@WGID", WarengruppeID, SqlDbType.Int);
            DataTable dtTables = new DataTable();
            dtTables.Rows.Clear();
            dtTables = da.getDataTable(SQL, p);

            // One extra round trip per registry row: a group linked to three lists causes four
            // queries in total.
            foreach (DataRow r in dtTables.Rows)
            {
                DataTable TOCOPY = new DataTable();
                // The table name comes from registry data, not from the caller, and is still
                // bracketed because it is spliced into the SQL text.
                string SQL2 = "Select * from " + QuoteTableName(r["Tabelle"].ToString());

                TOCOPY = da.getDataTable(SQL2, p);
                // The added column has the default string type, and each row of the loaded table
                // gets the registry ID so rows from merged lists can be traced back to their list;
                // for example, registry ID 7 makes every row read "7".
                TOCOPY.Columns.Add("DynlistenID");
                foreach (DataRow r2 in TOCOPY.Rows)
                {
                    r2["DynlistenID"] = r["DynlistenID"].ToString();
                }

                // The DataSet table is named after the physical table, so two registry rows
                // pointing at the same table would collide on Tables.Add, which throws
                // DuplicateNameException for a repeated name.
                TOCOPY.TableName = r["Tabelle"].ToString();
                // The registry ID and label travel with the table as extended properties, so
                // consumers can read them without repeating the registry query.
                TOCOPY.ExtendedProperties.Add("DYNTABLEID", r["DynlistenID"].ToString());
                TOCOPY.ExtendedProperties.Add("Bezeichnung", r["Bezeichnung"].ToString());
                // A copy of the prepared table, including its extra column and extended
                // properties, is what goes into the DataSet.
                listentables.Tables.Add(TOCOPY.Copy());
            }

            return listentables;

        }

        /// <summary>
        /// Returns the list registry rows joined to their product-group links for the given group,
        /// ordered by Reihenfolge, with both the link columns and the list columns.
        /// </summary>
        public DataTable getDynListen_Warengruppen_ByWarengruppenID(int pWarengruppenID)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            String SQL = " SELECT    dbo.TBL_DYNLISTEN.ID, dbo.TBL_DYNLISTEN.Tabelle, dbo.TBL_DYNLISTEN.PK, dbo.TBL_DYNLISTEN.Bezeichnung, " +
                " dbo.TBL_WARENGRUPPEN_DYNLISTEN.WarengruppenID, dbo.TBL_WARENGRUPPEN_DYNLISTEN.DynlistenID, dbo.TBL_WARENGRUPPEN_DYNLISTEN.Reihenfolge " +
                " FROM   dbo.TBL_DYNLISTEN INNER JOIN dbo.TBL_WARENGRUPPEN_DYNLISTEN ON dbo.TBL_DYNLISTEN.ID = dbo.TBL_WARENGRUPPEN_DYNLISTEN.DynlistenID " +
                " WHERE (dbo.TBL_WARENGRUPPEN_DYNLISTEN.WarengruppenID = @WID) ORDER BY dbo.TBL_WARENGRUPPEN_DYNLISTEN.Reihenfolge";
            try
            {
                p.Add("@WID", pWarengruppenID, SqlDbType.Int);
                DataTable missionTable = new DataTable();
                missionTable.Rows.Clear();
                // Runs through the DAL property rather than the field, but both refer to the same
                // data-access object.
                return missionTable = this.DAL.getDataTable(SQL, p);
            }
            catch (Exception e)
            {
                // Failures here are wrapped at level Error rather than Critical, and the method
                // returns null on failure, so callers need a null check.
                GarbeRa.GarbeRa newEx = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.Error, e);
                newEx.Data.Add("SQL", SQL);
                newEx.Data.Add("Parameter", p);
                newEx.Data.Add("WID", pWarengruppenID);
                return null;
            }
        }

        /// <summary>
        /// Holt eine DataSet mit weitere Tabellen die die Objekt_Tabelle erweitern anhand der Nutzungsart ein.
        /// </summary>
        /// <param name="NutzungsartID">ID der Nutzungsart</param>
        /// <returns>DataSet</returns>
        public DataSet getDynListen_ObjekteTabellen_ByNutzungsart(int NutzungsartID)
        {
            // Same pattern as getDynListen_InventarTabellen_ByWarengruppe, but the registry is
            // filtered by usage type through TBL_NUTZUNGSARTEN_DYNLISTEN; each linked table is
            // loaded whole, tagged with DynlistenID, named and added to the DataSet.
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            DataSet listentables = new DataSet();

            String SQL = "SELECT TOP 100 PERCENT TBL_DYNLISTEN.ID as DynlistenID, TBL_DYNLISTEN.Tabelle,TBL_DYNLISTEN.PK, TBL_DYNLISTEN.Bezeichnung " +
                "FROM TBL_NUTZUNGSARTEN_DYNLISTEN INNER JOIN TBL_DYNLISTEN ON TBL_NUTZUNGSARTEN_DYNLISTEN.DynlistenID = TBL_DYNLISTEN.ID WHERE     " +
                "(TBL_NUTZUNGSARTEN_DYNLISTEN.NutzungsartID = @NUID)" +
                "ORDER BY TBL_NUTZUNGSARTEN_DYNLISTEN.Reihenfolge";
            p.Add("@NUID", NutzungsartID, SqlDbType.Int);
            DataTable dtTables = new DataTable();
            dtTables.Rows.Clear();
            dtTables = da.getDataTable(SQL, p);

            // Each registry row leads to one extra full-table query; a repeated Tabelle value
            // makes Tables.Add throw, and nothing in this method catches it.
            foreach (DataRow r in dtTables.Rows)
            {
                DataTable TOCOPY = new DataTable();
                string SQL2 = "Select * from " + QuoteTableName(r["Tabelle"].ToString());

                TOCOPY = da.getDataTable(SQL2, p);
                TOCOPY.Columns.Add("DynlistenID");
                foreach (DataRow r2 in TOCOPY.Rows)
                {
                    r2["DynlistenID"] = r["DynlistenID"].ToString();
                }

                TOCOPY.TableName = r["Tabelle"].ToString();
                TOCOPY.ExtendedProperties.Add("DYNTABLEID", r["DynlistenID"].ToString());
                TOCOPY.ExtendedProperties.Add("Bezeichnung", r["Bezeichnung"].ToString());
                listentables.Tables.Add(TOCOPY.Copy());
            }

            return listentables;
        }

        /// <summary>
        /// Returns the first row of TBL_DOKUMENTE with the given ID, or null.
        /// </summary>
        public DataRow getDokumentByID(int ID)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            string SQL = "Select * from TBL_DOKUMENTE where ID = @ID";

            try
            {
                p.Add("@ID", ID, SqlDbType.Int);
                DataTable dt = da.getDataTable(SQL, p);
                // When no document has this ID the table is empty and Rows[0] throws; that is
                // caught below, so a missing ID both returns null and is reported as a Critical
                // error.
                return dt.Rows[0];
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa newEx = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.Critical, e);
                newEx.Data.Add("SQL", SQL);
                newEx.Data.Add("Parameter", p);
                GarbeRa.GarbeRaHandler handler = new GarbeRaHandler();
                handler.Handle(newEx);
                // The returned row still belongs to its DataTable, so callers can reach that table
                // through the row's Table property.
                return null;
            }

        }

        /// <summary>
        /// Tells whether the document is marked as start image for the object, from the Startbild
        /// column of the link row.
        /// </summary>
        public bool checkDokumentOnStartbild_Objekte(int DokumentID, int ObjektID)
        {

            DataAccessParameterCollection p = new DataAccessParameterCollection();
            string SQL = "Select Startbild from TBL_OBJEKTE_DOKUMENTE where ObjektID = @OBJEKTID AND DokumentID = @DOKUMENTID";
            p.Add("@OBJEKTID", ObjektID, SqlDbType.Int);
            p.Add("@DOKUMENTID", DokumentID, SqlDbType.Int);
            // getScalar returns a string; a missing link row or an empty value is treated as "not
            // the start image".
            string str = da.getScalar(SQL, p);
            // Blank or null means false; any other text must parse as a boolean.
            if (str != null && str.Trim().Length > 0)
            {
                // Convert.ToBoolean on a string accepts only "True" or "False", ignoring case and
                // surrounding whitespace; other text throws FormatException, which is not caught
                // here.
                return Convert.ToBoolean(str);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same check as checkDokumentOnStartbild_Objekte, but against the inventory link table
        /// TBL_INVENTAR_DOKUMENTE and an inventory ID.
        /// </summary>
        public bool checkDokumentOnStartbild_Inventar(int DokumentID, int InventarID)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            string SQL = "Select Startbild from TBL_INVENTAR_DOKUMENTE where InventarID = @InventarID AND DokumentID = @DOKUMENTID";
            p.Add("@InventarID", InventarID, SqlDbType.Int);
            p.Add("@DOKUMENTID", DokumentID, SqlDbType.Int);
            string str = da.getScalar(SQL, p);
            if (str != null && str.Trim().Length > 0)
            {
                return Convert.ToBoolean(str);
            }
            else
            {
                return false;
            }
        }

        #region Dokumentarten Methoden
        /// <summary>
        /// Returns every document type without filtering by area; on failure the error is reported
        /// as Critical and null is returned.
        /// </summary>
        public DataTable getDokumentarten()
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            string SQL = "Select * from TBL_DOKUMENTE_ARTEN";
            try
            {
                DataTable dt = da.getDataTable(SQL, p);

                return dt;
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa newEx = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.Critical, e);
                newEx.Data.Add("SQL", SQL);
                newEx.Data.Add("Parameter", p);

                GarbeRa.GarbeRaHandler handler = new GarbeRaHandler();
                handler.Handle(newEx);
                return null;
            }
        }

        /// <summary>
        /// Filters document types by area code: "O" selects those with Objektart = 1, "I" those
        /// with Inventarart = 1 and "L" those with Lehrgangart = 1, ignoring case.
        /// </summary>
        public DataTable getDokumentarten(string Objekte_Inventare)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            string SQL = string.Empty;
            try
            {
                // This unfiltered query is the fallback, so any other code, including an empty
                // string, returns all document types.
                SQL = "Select * from TBL_DOKUMENTE_ARTEN";
                // A null argument makes ToUpper throw; the catch reports it and the method returns
                // null.
                if (Objekte_Inventare.ToUpper() == "O")
                {
                    SQL = "Select * from TBL_DOKUMENTE_ARTEN WHERE Objektart = 1";
                }
                else if (Objekte_Inventare.ToUpper() == "I")
                {
                    SQL = "Select * from TBL_DOKUMENTE_ARTEN WHERE Inventarart = 1";
                }
                else if (Objekte_Inventare.ToUpper() == "L")
                {
                    SQL = "Select * from TBL_DOKUMENTE_ARTEN WHERE Lehrgangart = 1";
                }
                DataTable dt = da.getDataTable(SQL, p);
                return dt;

            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa newEx = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.Critical, e);
                newEx.Data.Add("SQL", SQL);
                newEx.Data.Add("Parameter", p);

                GarbeRa.GarbeRaHandler handler = new GarbeRaHandler();
                handler.Handle(newEx);
                return null;
            }
        }

        /// <summary>
        /// Reports whether a document type with exactly this name exists in TBL_DOKUMENTE_ARTEN.
        /// </summary>
        public bool ExistDokumentar(string pDokumentar)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            string SQL = string.Empty;
            // Starting at true means a failed query leaves the result true, so after an error the
            // name counts as already existing.
            bool hasResult = true;
            try
            {
                SQL = "Select * from TBL_DOKUMENTE_ARTEN WHERE Dokumentenart = @DOKUMENTART";
                p.Add("@DOKUMENTART", pDokumentar,SqlDbType.VarChar);
                DataTable dt = da.getDataTable(SQL, p);
                // Only an empty result set turns the answer to false; one or more matching rows
                // keep it true.
                if (dt.Rows.Count<1) hasResult = false;
 
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa newEx = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.Critical, e);
                newEx.Data.Add("SQL", SQL);
                newEx.Data.Add("Parameter", p);

                GarbeRa.GarbeRaHandler handler = new GarbeRaHandler();
                handler.Handle(newEx);
            }
            return hasResult;
        }

        /// <summary>
        /// Inserts a document type with its name and four area flags stored as bits; it returns
        /// nothing, and a failure is reported as Critical without reaching the caller.
        /// </summary>
        public void addDokumentart(string Dokumentart, bool inventarArt, bool objektArt, bool lehrgangArt, bool dienstbuchArt)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            string SQL = "Insert into tbl_Dokumente_arten (Dokumentenart, Inventarart, Objektart, Lehrgangart, Dienstbuchart) Values (@DOKUMENTART, @INVENTARART, @OBJEKTART, @LEHRGANGART, @DIENSTBUCHART)";
            try
            {
                p.Add("@DOKUMENTART", Dokumentart, SqlDbType.VarChar);
                p.Add("@INVENTARART", inventarArt, SqlDbType.Bit);
                p.Add("@OBJEKTART", objektArt, SqlDbType.Bit);
                p.Add("@LEHRGANGART", lehrgangArt, SqlDbType.Bit);
                p.Add("@DIENSTBUCHART", dienstbuchArt, SqlDbType.Bit);

                da.sendStatement(SQL, p);

            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa newEx = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.Critical, e);
                newEx.Data.Add("SQL", SQL);
                newEx.Data.Add("Parameter", p);

                GarbeRa.GarbeRaHandler handler = new GarbeRaHandler();
                handler.Handle(newEx);
            }
        }

        /// <summary>
        /// Overwrites the name and all four area flags of the document type with the given ID; if
        /// no row has that ID, the update changes nothing and no error arises.
        /// </summary>
        public void updateDokumentart(int ID, string Dokumentart, bool inventarArt, bool objektArt, bool lehrgangArt, bool dienstbuchArt)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            string SQL = "Update tbl_Dokumente_arten set Dokumentenart = @DOKUMENTART, Inventarart = @INVENTARART, Objektart =  @OBJEKTART, Lehrgangart = @LEHRGANGART, Dienstbuchart = @DIENSTBUCHART where ID = @ID";
            try
            {
                p.Add("@ID", ID, SqlDbType.Int);
                p.Add("@DOKUMENTART", Dokumentart, SqlDbType.VarChar);
                p.Add("@INVENTARART", inventarArt, SqlDbType.Bit);
                p.Add("@OBJEKTART", objektArt, SqlDbType.Bit);
                p.Add("@LEHRGANGART", lehrgangArt, SqlDbType.Bit);
                p.Add("@DIENSTBUCHART", dienstbuchArt, SqlDbType.Bit);
                da.sendStatement(SQL, p);

            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa newEx = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.Critical, e);
                newEx.Data.Add("SQL", SQL);
                newEx.Data.Add("Parameter", p);
                if (Dokumentart != null) newEx.Data.Add("Dokumentart", Dokumentart);
                newEx.Data.Add("inventarArt", inventarArt);
                newEx.Data.Add("objektArt", objektArt);
                GarbeRa.GarbeRaHandler handler = new GarbeRaHandler();
                handler.Handle(newEx);
            }
        }

        /// <summary>
        /// Returns true only when the COUNT over the object-document links for this type is 0; any
        /// count above zero, or any failure, yields false.
        /// </summary>
        public bool DokumentartDeletableReferOnObjekte(int Dokumentartid)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            string SQL = "Select count (*) from tbl_objekte_Dokumente where DokumentenartID = @DOKUMENTARTID";
            try
            {
                p.Add("@DOKUMENTARTID", Dokumentartid, SqlDbType.Int);
                int anzahl = 0;
                // A failing query or conversion lands in the catch and returns false, so an error
                // reads as "not deletable".
                anzahl = Convert.ToInt32(da.getScalar(SQL, p));
                if (anzahl > 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa newEx = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.Critical, e);
                newEx.Data.Add("SQL", SQL);
                newEx.Data.Add("Parameter", p);
                GarbeRa.GarbeRaHandler handler = new GarbeRaHandler();
                handler.Handle(newEx);
                return false;
            }
        }

        /// <summary>
        /// Same check as DokumentartDeletableReferOnObjekte, against course document links in
        /// MOD_LV_LEHRGANG_DOKUMENTE: true only for a count of 0, false on references or failure.
        /// </summary>
        public bool DokumentartDeletableReferOnLehrgaenge(int Dokumentartid)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            string SQL = "Select count (*) from MOD_LV_LEHRGANG_DOKUMENTE where DokumentenartID = @DOKUMENTARTID";
            try
            {
                p.Add("@DOKUMENTARTID", Dokumentartid, SqlDbType.Int);
                int anzahl = 0;
                anzahl = Convert.ToInt32(da.getScalar(SQL, p));
                if (anzahl > 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa newEx = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.Critical, e);
                newEx.Data.Add("SQL", SQL);
                newEx.Data.Add("Parameter", p);
                GarbeRa.GarbeRaHandler handler = new GarbeRaHandler();
                handler.Handle(newEx);
                return false;
            }
        }

        /// <summary>
        /// Same check against the duty-book document links in MOD_DB_DIENSTBUCH_DOKUMENTE: true
        /// only for a count of 0, false on references or failure.
        /// </summary>
        public bool DokumentartDeletableReferOnDienstbuch(int Dokumentartid)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            string SQL = "Select count (*) from MOD_DB_DIENSTBUCH_DOKUMENTE where DokumentenartID = @DOKUMENTARTID";
            try
            {
                p.Add("@DOKUMENTARTID", Dokumentartid, SqlDbType.Int);
                int anzahl = 0;
                anzahl = Convert.ToInt32(da.getScalar(SQL, p));
                if (anzahl > 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa newEx = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.Critical, e);
                newEx.Data.Add("SQL", SQL);
                newEx.Data.Add("Parameter", p);
                GarbeRa.GarbeRaHandler handler = new GarbeRaHandler();
                handler.Handle(newEx);
                return false;
            }
        }

        /// <summary>
        /// Same check against the inventory document links in tbl_Inventar_Dokumente: true only for
        /// a count of 0, false on references or failure.
        /// </summary>
        public bool DokumentartDeletableReferOnInventar(int Dokumentartid)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            string SQL = "Select count (*) from tbl_Inventar_Dokumente where DokumentenartID = @DOKUMENTARTID";
            try
            {
                p.Add("@DOKUMENTARTID", Dokumentartid, SqlDbType.Int);
                int anzahl = 0;
                anzahl = Convert.ToInt32(da.getScalar(SQL, p));
                if (anzahl > 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa newEx = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.Critical, e);
                newEx.Data.Add("SQL", SQL);
                newEx.Data.Add("Parameter", p);
                GarbeRa.GarbeRaHandler handler = new GarbeRaHandler();
                handler.Handle(newEx);
                return false;
            }
        }


        /// <summary>
        /// Deletes the document type row by ID without checking references itself; the
        /// DokumentartDeletableReferOn methods are separate calls, and a database error raised by
        /// this statement is reported rather than thrown.
        /// </summary>
        public void deleteDokumentart(int ID)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            string SQL = "Delete from tbl_Dokumente_Arten where ID = @ID";
            try
            {
                p.Add("@ID", ID, SqlDbType.Int);
                da.sendStatement(SQL, p);

            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa newEx = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.Critical, e);
                newEx.Data.Add("SQL", SQL);
                newEx.Data.Add("Parameter", p);
                newEx.Data.Add("ID", ID);

                GarbeRa.GarbeRaHandler handler = new GarbeRaHandler();
                handler.Handle(newEx);
            }
        }

        /// <summary>
        /// Changes only the Inventarart flag of one document type and leaves its name and the other
        /// flags as they are.
        /// </summary>
        public void alterInventarartOnDokumentart(int DokumentartID, bool Inventarart)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            string SQL = "Update tbl_Dokumente_arten set " +
            " Inventarart = @INVENTARART " +
            " where ID = @ID";
            try
            {
                p.Add("@ID", DokumentartID, SqlDbType.Int);
                p.Add("@INVENTARART", Inventarart, SqlDbType.Bit);
                da.sendStatement(SQL, p);
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa newEx = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.Critical, e);
                newEx.Data.Add("SQL", SQL);
                newEx.Data.Add("Parameter", p);
                newEx.Data.Add("DokumentartID", DokumentartID);
                newEx.Data.Add("Inventarart", Inventarart);
                GarbeRa.GarbeRaHandler handler = new GarbeRaHandler();
                handler.Handle(newEx);
            }
        }

        /// <summary>
        /// Changes only the Objektart flag of one document type.
        /// </summary>
        public void alterObjektartOnDokumentart(int ID, bool objektArt)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            string SQL = "Update tbl_Dokumente_arten set " +
            " Objektart =  @OBJEKTART where ID = @ID";
            try
            {
                p.Add("@ID", ID, SqlDbType.Int);
                p.Add("@OBJEKTART", objektArt, SqlDbType.Bit);
                da.sendStatement(SQL, p);
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa newEx = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.Critical, e);
                newEx.Data.Add("SQL", SQL);
                newEx.Data.Add("Parameter", p);
                newEx.Data.Add("ID", ID);
                newEx.Data.Add("objektArt", objektArt);
                GarbeRa.GarbeRaHandler handler = new GarbeRaHandler();
                handler.Handle(newEx);
            }
        }

        /// <summary>
        /// Changes only the Lehrgangart flag of one document type.
        /// </summary>
        public void alterLehrgangartOnDokumentart(int ID, bool lehrgangArt)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            string SQL = "Update tbl_Dokumente_arten set " +
            " Lehrgangart =  @LEHRGANGART where ID = @ID";
            try
            {
                p.Add("@ID", ID, SqlDbType.Int);
                p.Add("@LEHRGANGART", lehrgangArt, SqlDbType.Bit);
                da.sendStatement(SQL, p);
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa newEx = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.Critical, e);
                newEx.Data.Add("SQL", SQL);
                newEx.Data.Add("Parameter", p);
                newEx.Data.Add("ID", ID);
                newEx.Data.Add("lehrgangArt", lehrgangArt);
                GarbeRa.GarbeRaHandler handler = new GarbeRaHandler();
                handler.Handle(newEx);
            }
        }

        /// <summary>
        /// Changes only the Dienstbuchart flag of one document type; as with the other alter
        /// methods, a failure is reported as Critical and the caller gets no signal.
        /// </summary>
        public void alterDienstbuchartOnDokumentart(int ID, bool dienstbuchArt)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            string SQL = "Update tbl_Dokumente_arten set " +
            " Dienstbuchart =  @DIENSTBUCHART where ID = @ID";
            try
            {
                p.Add("@ID", ID, SqlDbType.Int);
                p.Add("@DIENSTBUCHART", dienstbuchArt, SqlDbType.Bit);
                da.sendStatement(SQL, p);
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa newEx = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.Critical, e);
                newEx.Data.Add("SQL", SQL);
                newEx.Data.Add("Parameter", p);
                newEx.Data.Add("ID", ID);
                newEx.Data.Add("lehrgangArt", dienstbuchArt);
                GarbeRa.GarbeRaHandler handler = new GarbeRaHandler();
                handler.Handle(newEx);
            }
        }
        #endregion

        #region KontaktfeldMethoden
        /// <summary>
        /// Returns all contact field types stored in TBL_TELEFON_TYPEN, or null after reporting a
        /// failure.
        /// </summary>
        public DataTable getKontaktfelder()
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            string SQL = "SELECT * FROM TBL_TELEFON_TYPEN";
            try
            {
                DataTable dt = da.getDataTable(SQL, p);

                return dt;
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa newEx = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.Critical, e);
                newEx.Data.Add("SQL", SQL);
                newEx.Data.Add("Parameter", p);

                GarbeRa.GarbeRaHandler handler = new GarbeRaHandler();
                handler.Handle(newEx);
                return null;
            }
        }

        /// <summary>
        /// Adds one contact field type using the given text as TypBezeichnung; failures are
        /// reported as Critical and not passed on.
        /// </summary>
        public void addKontaktfeld(string Kontaktfeld)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            string SQL = "INSERT INTO TBL_TELEFON_TYPEN (TypBezeichnung) Values (@TypBezeichnung)";
            try
            {
                p.Add("@TypBezeichnung", Kontaktfeld, SqlDbType.VarChar);

                da.sendStatement(SQL, p);

            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa newEx = new GarbeRa.GarbeRa(e.Message, GarbeRaLevel.Critical, e);
                newEx.Data.Add("SQL", SQL);
                newEx.Data.Add("Parameter", p);

                GarbeRa.GarbeRaHandler handler = new GarbeRaHandler();
                handler.Handle(newEx);
            }
        }
        #endregion

    }
}
