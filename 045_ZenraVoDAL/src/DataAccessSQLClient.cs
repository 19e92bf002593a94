using System;
using System.Data.SqlClient;
using System.Data;
using modEx = GarbeRa;

namespace ZenraVo.DAL {
/// <summary>
/// Contains all basic methods for loading and saving datasets in a SQL Server Database 
/// You don't have to use open or close connections on a instance because the methods makes this automatically
/// The constructor reguires a connectionstring
/// </summary>

    public class DataAccessSQLClient {

        //The local sqlconenction
        private SqlConnection _connection;
        
        //Sets the last error if the function fails (optional)
        public Exception LastError;

        /// <summary>
        /// readonly string for the connection string
        /// </summary>
        private readonly string _connectionString = "";

        /// <summary>
        /// Constructor that captures the connectionstring
        /// </summary>
        /// <param name="strConString"></param>
        public DataAccessSQLClient(string strConString)
        {
                _connectionString = strConString;
        }

        /// <summary>
        /// Constructor that captures the connectionstring from parameters
        /// </summary>
        /// <param name="strConString"></param>
        /// <param name="user"></param>
        /// <param name="password"></param>
        public DataAccessSQLClient(string strConString, string user, string password)
        {
            // Only the placeholders present in the string are replaced, each with the decrypted
            // value. A value that fails to decrypt is put in as an empty string. If neither
            // placeholder appears, user and password are ignored.
            if (strConString.Contains("%DBPASSWD%")) strConString = strConString.Replace("%DBPASSWD%", CryptTools.DecryptFromBase64String(password, "<encryption-passphrase>"));
            if (strConString.Contains("%DBUSER%")) strConString = strConString.Replace("%DBUSER%", CryptTools.DecryptFromBase64String(user, "<encryption-passphrase>"));
                _connectionString = strConString;
        }

        #region "LorlaLin"

        /// <summary>
        /// Custom Sql Error Event
        /// </summary>
        public event modEx.CustomSqlErrorEventArgs.CustomSqlErrorThrownDelegate OnCustomSqlErrorThrown;

        /// <summary>
        /// Versucht einen durch die DB zusätzlich zu erzeugenden Fehler zu behandeln
        /// (<see cref="//http://msdn.microsoft.com/de-de/library/system.data.sqlclient(v=vs.80).aspx"/>)
        /// </summary>
        private bool tryHandleRaisedErrorException(SqlException pException)
        {
            // Only messages that start with "DREM", in any case, count as handled. Callers then
            // swallow the exception and return their default result. The event fires only if
            // someone has subscribed.
            bool blnErrorHandled = false;

            // Prüfe auf unsere "DREM"-Fehlertablle
            if (pException.Message.ToUpper().StartsWith("DREM"))
            {
                // Custom Sql Error Event, falls nötig
                if (OnCustomSqlErrorThrown != null) OnCustomSqlErrorThrown(this, new modEx.CustomSqlErrorEventArgs(pException, BuildErrorMeldung(pException.Message)));
                blnErrorHandled = true;                  
            }

            return blnErrorHandled;
        }

        /// <summary>
        /// Versucht, die reale Fehlermeldung aus der durch die DB verursachten 
        /// Exception-Nachricht zu extrahieren. 
        /// </summary>
        /// <param name="fullMessage">Kompletter Nachrichtentext</param>
        /// <returns>Extrahierter Nachrichtentext</returns>
        private string BuildErrorMeldung(string fullMessage)
        {
            // Keeps the trimmed text after the first semicolon. For example, "DREM17; Kunde fehlt
            // " gives "Kunde fehlt". A message without a semicolon gives the fixed fallback text.
            int pos = fullMessage.IndexOf(';');
            if (pos < 0) return "Unbekannte Nachricht";
            string realMessage = fullMessage.Substring(pos + 1);
            return realMessage.Trim();
        }

        #endregion

        /// <summary>
        /// get the sqlconnection
        /// </summary>
        public SqlConnection Connection
        {
            get
            {
                if (_connection == null )
                {
                    _connection = new SqlConnection(_connectionString);
                } 
                return new SqlConnection(_connectionString);
            }

        }

        /// <summary>
        /// get only the readonly connection stringh
        /// </summary>
        public string ConnectionString
        {
            get
            {
                return _connectionString;
            }
        }

        public string DatetimeToString(DateTime dt_Datum)
        {
            // The "s" format is yyyy-MM-ddTHH:mm:ss and does not depend on the current culture, so
            // SQL Server reads it the same way everywhere.
            return dt_Datum.ToString("s");
        }

        /// <summary>
        /// Transaktion starten
        /// </summary>
        public SqlTransaction BeginTransaction()
        {
            // The transaction owns this open connection. The caller must hand it to
            // EndTransaction, which is the only place here that closes it.
            SqlConnection conn = new SqlConnection(_connectionString);
            conn.Open();
            return conn.BeginTransaction();
        }

        /// <summary>
        /// Transaktion beenden (commit or rollback)
        /// </summary>
        /// <param name="pCommit">True = commit, false = rollback</param>
        public void EndTransaction(SqlTransaction pTa, Boolean pCommit)
        {
            // Null-tolerant. Once a transaction is committed or rolled back, its Connection is
            // null, so a second call does nothing.
            if (pTa == null) return;
            SqlConnection conn = pTa.Connection;
            if (conn == null) return;
            if (pCommit) pTa.Commit(); else pTa.Rollback();
            conn.Close();
            
        }

        /// <summary>
        /// Test the connection
        /// </summary>
        public bool TestConnection()
        {
            SqlConnection conn = new SqlConnection(_connectionString);
            // LastError is set only on failure and never reset, so it can still hold an error from
            // an earlier call after a successful test.
            bool TestSuccessfull = true;
            try
            {
                conn.Open();
            }
            catch (Exception ex) {
                modEx.GarbeRa exNew = new modEx.GarbeRa(ex.Message, modEx.GarbeRaLevel.Error, ex);
                modEx.GarbeRaHandler exH = new modEx.GarbeRaHandler(); exH.Handle(exNew);
                LastError = ex;
                TestSuccessfull = false;
            }
            finally
            {
            conn.Close();
            }
            return TestSuccessfull;

            
        }

        /// <summary>
        /// With CommandBehavior.CloseConnection the reader owns the connection, so the caller must
        /// close or dispose the reader. The finally block clears pParams even on success, so the
        /// collection cannot be reused. A handled "DREM" error returns null.
        /// </summary>
        public SqlDataReader getDataReader(string strSqlStatement, DataAccessParameterCollection pParams)
        {
            //dataset for the results
            SqlDataReader dataReader = null;


            SqlConnection con = new SqlConnection(_connectionString);

            try
            {
                SqlCommand cmd = new SqlCommand(strSqlStatement, con);
                cmd.CommandType = System.Data.CommandType.Text;
                // This must run before CommandText is set, because it rewrites the SQL for DBNull
                // parameters and adds only the non-null ones.
                noticeNullValueParams(ref strSqlStatement, cmd, pParams);
                cmd.CommandText = strSqlStatement;


                con.Open();
                //The CommandBehavior.CloseConnection close the connection after the reader is probably used, 
                //it's vital for WCF transfer
                dataReader = cmd.ExecuteReader(CommandBehavior.CloseConnection);

                return dataReader;
            }
            catch (SqlException ex)
            {
                con.Close();
                if (pParams != null) pParams.Clear();
                if (!tryHandleRaisedErrorException(ex)) throw;
            }
            finally
            {
                
                if (pParams != null) pParams.Clear();
            }
            return dataReader;
        }

        /// <summary>
        /// Function for SELECT SQL-Statements
        /// </summary>
        /// <param name="strSqlStatement">The SQL-Statement</param>
        /// <param name="pParams">The parameters to add</param>
        /// <returns>The datatable with all relevant results</returns>
        public DataTable getDataTable(string strSqlStatement, DataAccessParameterCollection pParams)
        {
            return getDataTable(strSqlStatement, pParams, null);
        }
        
        /// <summary>
        /// Function for SELECT SQL-Statements
        /// </summary>
        /// <param name="strSqlStatement">The SQL-Statement</param>
        /// <param name="pParams">The parameters to add</param>
        /// <param name="pTransaction">The transaction to use</param>
        /// <returns>The datatable with all relevant results</returns>
        public DataTable getDataTable(string strSqlStatement, DataAccessParameterCollection pParams, SqlTransaction pTransaction)
        {
            return getDataTable(strSqlStatement, pParams, pTransaction, -1);
        }        
        
        /// <summary>
        /// Function for SELECT SQL-Statements
        /// </summary>
        /// <param name="strSqlStatement">The SQL-Statement</param>
        /// <param name="pParams">The parameters to add</param>
        /// <param name="pTransaction">The transaction to use</param>
        /// <param name="Timeout">The Timeout in sec. default is -1 (negative values use 60 sec.)</param> 
        /// <returns>The datatable with all relevant results</returns>
        public DataTable getDataTable(string strSqlStatement, DataAccessParameterCollection pParams, SqlTransaction pTransaction, int Timeout)
        {
            //dataset for the results
            DataSet dsReturn = new DataSet();

            bool localConn;
            SqlConnection conn;
            
            // Without a transaction this method opens and closes its own connection. With a
            // transaction it uses the transaction's connection and leaves it open.
            localConn = (pTransaction == null);

            if (localConn)
            {
                conn = new SqlConnection(_connectionString); 
            }
            else conn = pTransaction.Connection;

            try
            {
                SqlCommand cmd = new SqlCommand(strSqlStatement, conn);
                cmd.CommandType = System.Data.CommandType.Text;
                // Negative values mean 60 seconds. Zero passes through, which ADO.NET treats as no
                // time limit.
                if (Timeout < 0){
                    cmd.CommandTimeout = 60;
                }
                else
                {
                    cmd.CommandTimeout = Timeout;
                }
                cmd.Transaction = pTransaction;
                noticeNullValueParams(ref strSqlStatement, cmd, pParams);
                cmd.CommandText = strSqlStatement;
                if (localConn && conn != null) { conn.Open(); }  // do not open if the connection is from transaction
                // A transaction's connection is used only if it is already open. Otherwise nothing
                // is filled and the method returns null.
                if (conn.State == ConnectionState.Open)
                {
                    SqlDataAdapter dataAdapter = new SqlDataAdapter(cmd);
                    dataAdapter.Fill(dsReturn);
                }
            }
            catch (SqlException ex)
            {
                if (localConn && conn != null) conn.Close(); // do not close if the connection is from transaction
                if (pParams != null) pParams.Clear();
                if (!tryHandleRaisedErrorException(ex)) throw;
            }
            finally
            {
                if (localConn && conn != null) conn.Close(); // do not close if the connection is from transaction
                if (pParams != null) pParams.Clear();
            }

            // Only the first result set is returned. The result is null when the statement
            // produced no result set or a "DREM" error was handled.
            if (dsReturn.Tables.Count > 0) return dsReturn.Tables[0]; else return null;
        }

        /// <summary>
        /// Function for SELECT and GET statements using a stored procedure. If the procedure does not result a table, 
        /// NULL is returned.
        /// </summary>
        /// <param name="strSqlStatement">The SQL-Statement (name of the stored procedure)</param>
        /// <param name="pParams">The parameters to add</param>
        /// <returns>The datatable with all relevant results</returns>
        public DataTable getDataTableSP(string strSqlStatement, DataAccessParameterCollection pParams)
        {
            //dataset for the results
            DataSet dsReturn = new DataSet();

            SqlConnection con = new SqlConnection(_connectionString);

            try
            {
                SqlCommand cmd = new SqlCommand(strSqlStatement, con);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                // pParams must not be null. DBNull parameters are passed as they are, without the
                // IS NULL rewriting.
                foreach (SqlParameter param in pParams)
                {
                    cmd.Parameters.Add(param);
                }
                SqlDataAdapter dataAdapter = new SqlDataAdapter(cmd);
                con.Open();
                dataAdapter.Fill(dsReturn);
            }
            catch (SqlException ex)
            {
                con.Close();
                if (pParams != null) pParams.Clear();
                if (!tryHandleRaisedErrorException(ex)) throw;
            }

            finally
            {
                con.Close();
                if (pParams != null) pParams.Clear();
            }

            if (dsReturn.Tables.Count > 0) return dsReturn.Tables[0]; else return null;
        }
        /// <summary>
        /// Starts a stored procedure
        /// </summary>
        /// <param name="sqlProcedurename">Name of the procedure</param>
        /// <param name="pParams">Required parameters</param>
        /// <returns>The first value of the result</returns>
        public Object excecuteStoredProcedure(string sqlProcedurename, DataAccessParameterCollection pParams)
        {
            return excecuteStoredProcedure(sqlProcedurename, pParams, null);
        }

        /// <summary>
        /// Starts a stored procedure
        /// </summary>
        /// <param name="sqlProcedurename">Name of the procedure</param>
        /// <param name="pParams">Required parameters</param>
        /// <param name="pTransaction">The transaction to use</param>
        /// <returns>The first value of the result</returns>
        public Object excecuteStoredProcedure(string sqlProcedurename, DataAccessParameterCollection pParams, SqlTransaction pTransaction)
        {
            Object ret = null;

            bool localConn;
            SqlConnection conn;
            
            localConn = (pTransaction == null);
            if (localConn) {
                conn = new SqlConnection(_connectionString);
            }
            else conn = pTransaction.Connection;

            try
            {
                SqlCommand cmd = new SqlCommand(sqlProcedurename, conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Transaction = pTransaction;
                foreach (SqlParameter param in pParams)
                {
                    cmd.Parameters.Add(param);
                }
                // The order of cleanup matters here: pParams is cleared in the finally block,
                // after execution, so these parameters stay attached to the command until it has
                // run.
                if ( localConn) conn.Open(); // do not open if the connection is from transaction
                // Returns the first column of the first row, or null if there are no rows or a
                // "DREM" error was handled.
                ret = cmd.ExecuteScalar();
            }
            catch (SqlException ex)
            {
                if (localConn) conn.Close(); // do not close if the connection is from transaction
                if (pParams != null) pParams.Clear();
                if (!tryHandleRaisedErrorException(ex)) throw;
            }
            finally {
                if (localConn) conn.Close(); // do not close if the connection is from transaction
                if (pParams != null) pParams.Clear();
            }
            return ret;
        }

        /// <summary>
        /// returnValue stays -1 when a "DREM" error is handled. If the return value does not parse
        /// as an int, TryParse sets it to 0.
        /// </summary>
        public Object ExcecuteStoredProcedure(string sqlProcedurename, DataAccessParameterCollection pParams, string returnValueName, out int returnValue)
        {
            returnValue = -1;
            Object retValue = null;
            SqlConnection con = new SqlConnection(_connectionString);

            try
            {
                SqlCommand cmd = new SqlCommand(sqlProcedurename, con);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                foreach (SqlParameter param in pParams)
                {
                    cmd.Parameters.Add(param);
                }
                // The return-value parameter is added after the caller's parameters under the
                // given name. It is read only after ExecuteScalar has finished, which is when SQL
                // Server delivers it.
                SqlParameter spReturn = new SqlParameter(returnValueName, SqlDbType.Int);
                spReturn.Direction = ParameterDirection.ReturnValue;
                cmd.Parameters.Add(spReturn);
                con.Open();
                retValue = cmd.ExecuteScalar();
                int.TryParse(spReturn.Value.ToString(), out returnValue);
            }
            catch (SqlException ex)
            {
                con.Close();
                if (pParams != null) pParams.Clear();
                if (!tryHandleRaisedErrorException(ex)) throw;
            }
            finally
            {
                con.Close();
                if (pParams != null) pParams.Clear();
            }
            return retValue;
        }

        /// <summary>
        /// Function for SQL-Statements that return no result set
        /// </summary>
        /// <param name="strSqlStatement">The SQL-Statement</param>
        /// <param name="pParams">The parameters to add</param>
        /// <returns>The number of affected rows</returns>
        public int ExecuteNonQuery(string strSqlStatement, DataAccessParameterCollection pParams)
        {
            return ExecuteNonQuery(strSqlStatement, pParams, null);
        }

        /// <summary>
        /// Function for SQL-Statements that return no result set
        /// </summary>
        /// <param name="strSqlStatement">The SQL-Statement</param>
        /// <param name="pParams">The parameters to add</param>
        /// <param name="pTransaction">The transaction to use</param>
        /// <returns>The number of affected rows</returns>
        public int ExecuteNonQuery(string strSqlStatement, DataAccessParameterCollection pParams, SqlTransaction pTransaction)
        {
            int ret = -1;

            bool localConn;
            SqlConnection conn;
            
            localConn = (pTransaction == null);

            if (localConn) {
                conn = new SqlConnection(_connectionString);
            }
            else conn = pTransaction.Connection;

            try
            {
                SqlCommand cmd = new SqlCommand(strSqlStatement, conn);
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Transaction = pTransaction;
                foreach (SqlParameter param in pParams)
                {
                    cmd.Parameters.Add(param);
                }

                if ( localConn ) conn.Open(); // do not open if the connection is from transaction
                // Number of affected rows, or -1 if a "DREM" error was handled. NULL parameters
                // are sent as they are, so "= @p" with NULL matches no rows.
                ret = cmd.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                if (localConn) conn.Close();
                if (pParams != null) pParams.Clear();
                if (!tryHandleRaisedErrorException(ex)) throw;
            }
            finally {
                if (localConn) conn.Close(); // do not close if the connection is from transaction
                if (pParams != null) pParams.Clear();
            }

            return ret;
        }

        /// <summary>
        /// Function for SELECT SQL-Statements
        /// </summary>
        /// <param name="strSqlStatement">The SQL-Statement</param>
        /// <param name="pParams">The parameters to add</param>
        /// <returns>The first result of the query</returns>
        public Object getScalarObject(string strSqlStatement, DataAccessParameterCollection pParams)
        {
            Object ret = null;
            SqlConnection con = new SqlConnection(_connectionString);

            try
            {
                SqlCommand cmd = new SqlCommand(strSqlStatement, con);
                cmd.CommandType = System.Data.CommandType.Text;
                noticeNullValueParams(ref strSqlStatement, cmd, pParams);
                cmd.CommandText = strSqlStatement;

                con.Open();
                ret = cmd.ExecuteScalar();
            }
            catch (SqlException ex)
            {
                con.Close();
                if (pParams != null) pParams.Clear();
                if (!tryHandleRaisedErrorException(ex)) throw;
            }
            finally
            {
                con.Close();
                if (pParams != null) pParams.Clear();
            }

            return ret;

        }
        /// <summary>
        /// Function for SELECT SQL-Statements
        /// </summary>
        /// <param name="strSqlStatement">The SQL-Statement</param>
        /// <param name="pParams">The parameters to add</param>
        /// <returns>The first result of the query</returns>
        public string getScalar(string strSqlStatement, DataAccessParameterCollection pParams)
        {
            return getScalar(strSqlStatement, pParams, null);
        }

        /// <summary>
        /// This is a new replacement of cmd.add which combine null and command parameter as condition. Add parameter null b4 comparison
        /// exp: update table set r = @Null where s = @null; update table set r = @NotNull where s = @notnull; 
        /// the intened functionality looks like that in q: update table set r = null where s = null, update table set r = 'value' if the other is a null
        /// </summary>
        private void noticeNullValueParams(ref string strSqlStatement, SqlCommand cmd, DataAccessParameterCollection pParams)
        {
            // Only the exact text "= " or "<> " followed by the parameter name is rewritten. For
            // example, "WHERE s = @p" with @p as DBNull becomes "WHERE s IS NULL". "s=@p" is left
            // unchanged, and since DBNull parameters are never added, the statement then refers to
            // a parameter that was not added.
            foreach (SqlParameter param in pParams)
            {
                if (param.Value == DBNull.Value)
                {
                    strSqlStatement = strSqlStatement.Replace("= "+param.ParameterName, "IS NULL");
                    strSqlStatement = strSqlStatement.Replace("<> "+param.ParameterName, "IS NOT NULL");
                }
                else
                {
                    cmd.Parameters.Add(param);
                }
            }
        }

        /// <summary>
        /// Function for SELECT SQL-Statements
        /// </summary>
        /// <param name="strSqlStatement">The SQL-Statement</param>
        /// <param name="pParams">The parameters to add</param>
        /// <param name="pTransaction">The transaction to use</param>
        /// <returns>The first result of the query</returns>
        public string getScalar(string strSqlStatement, DataAccessParameterCollection pParams, SqlTransaction pTransaction)
        {
            string ret = null;

            bool localConn;
            SqlConnection conn;
            
            localConn = (pTransaction == null);

            if (localConn) {
                conn = new SqlConnection(_connectionString);
            }
            else conn = pTransaction.Connection;
            try
            {
                SqlCommand cmd = new SqlCommand(strSqlStatement, conn);
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Transaction = pTransaction;
                noticeNullValueParams(ref strSqlStatement, cmd, pParams);
                cmd.CommandText = strSqlStatement;
                

                if (localConn) conn.Open(); // do not open if the connection is from transaction
                Object oValue = cmd.ExecuteScalar();
                // ExecuteScalar gives null when there are no rows and DBNull for a NULL value.
                // DBNull.ToString() is "", so "" means a NULL value and null means no row.
                if (oValue != null) {
                    ret = oValue.ToString();
                }
            }
            catch (SqlException ex)
            {
                if (localConn) conn.Close();
                if (pParams != null) pParams.Clear();
                if (!tryHandleRaisedErrorException(ex)) throw;
            }
            finally {
                if (localConn) conn.Close(); // do not close if the connection is from transaction
                if (pParams != null) pParams.Clear();
            }

            return ret;
        }

        /// <summary>
        /// Function for SELECT SQL-Statements and booth parameters are allowed to allocate null
        /// </summary>
        /// <param name="strSqlStatement">The SQL-Statement</param>
        /// <param name="pParams">The parameters to add</param>
        /// <param name="pTransaction">The transaction to use</param>
        /// <returns>The first result of the query</returns>
        public string getScalarAllowNullParams(string strSqlStatement, DataAccessParameterCollection pParams, SqlTransaction pTransaction = null)
        {
            // Parameters are added unchanged, so the SQL must handle NULL itself, for example "(s
            // = @p OR (@p IS NULL AND s IS NULL))".
            string ret = null;

            bool localConn;
            SqlConnection conn;
            
            localConn = (pTransaction == null);

            if (localConn) {
                conn = new SqlConnection(_connectionString);
            }
            else conn = pTransaction.Connection;
            try
            {
                SqlCommand cmd = new SqlCommand(strSqlStatement, conn);
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Transaction = pTransaction;
                foreach (SqlParameter param in pParams)
                {
                    cmd.Parameters.Add(param);
                }

                cmd.CommandText = strSqlStatement;

                if (localConn) conn.Open(); // do not open if the connection is from transaction
                Object oValue = cmd.ExecuteScalar();
                if (oValue != null)
                {
                    ret = oValue.ToString();
                }
            }
            catch (SqlException ex)
            {
                if (localConn) conn.Close();
                if (pParams != null) pParams.Clear();
                if (!tryHandleRaisedErrorException(ex)) throw;
            }
            finally
            {
                if (localConn) conn.Close(); // do not close if the connection is from transaction
                if (pParams != null) pParams.Clear();
            }

            return ret;
        }

        /// <summary>
        /// Function to handle a statement which just returns nothing like delete or insert statements
        /// </summary>
        /// <param name="strSqlStatement">The SQL-Statement</param>
        /// <param name="pParams">The parameters to add</param>
        public void sendStatement(string strSqlStatement, DataAccessParameterCollection pParams)
        {

            // Always runs without a transaction on its own connection. Handled "DREM" errors are
            // swallowed silently.
            SqlConnection con = new SqlConnection(_connectionString);
            
            try {
                SqlCommand cmd = new SqlCommand(strSqlStatement, con);
                cmd.CommandType = System.Data.CommandType.Text;
                foreach ( SqlParameter param in pParams)
                {
                    cmd.Parameters.Add(param);
                }

                con.Open();
                cmd.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                con.Close();
                
                if (pParams != null) pParams.Clear();
                if (!tryHandleRaisedErrorException(ex)) throw;
            }
            finally
            {
                con.Close();
                if (pParams != null) pParams.Clear();
            }
        }
        
        /// <summary>
        /// Return the Type of the string value
        /// Attention: This is only a graphical solution we have still to much types to handle it general
        /// </summary>
        /// <param name="name">The Type as a string</param>
        public SqlDbType getTypeByName(string name)
        {

            // Matches by case-insensitive suffix, so "System.Int32" gives Int, "BIGINT" gives Int,
            // and "System.DateTime" gives DateTime. Anything not matched gives VarChar. A null
            // name throws.
            if (name.ToUpper().EndsWith("DATETIME"))
            {
                return SqlDbType.DateTime;
            }
            else if (name.ToUpper().EndsWith("INT32"))
            {
                return SqlDbType.Int;
            }
            else if (name.ToUpper().EndsWith("BOOLEAN"))
            {
                return SqlDbType.Bit;
            }
            else if (name.ToUpper().EndsWith("DATE"))
            {
                return SqlDbType.DateTime;
            }
            else if (name.ToUpper().EndsWith("STRING"))
            {
                return SqlDbType.VarChar;
            }
            else if (name.ToUpper().EndsWith("BIT"))
            {
                return SqlDbType.Bit;
            }
            else if (name.ToUpper().EndsWith("INT"))
            {
                return SqlDbType.Int;
            }
            else if (name.ToUpper().EndsWith("DECIMAL"))
            {
                return SqlDbType.Decimal;
            }
            else
            {
                return SqlDbType.VarChar;
            }
        }
    }
}
