/*
 * Reads and writes report metadata in the Berichte database: stored statements keyed by
 * SCHLUESSEL, datasets of a given TYP with an optional binary layout, the tables (SQL texts in
 * WERT) linked to a dataset, and report names. Each method builds a fresh
 * DataAccessParameterCollection, hands one SQL text from clsSQLBefehle to Global.BerichteDB and
 * converts the result, so no state is shared between calls and they can run in any order. Every
 * method except GetIDENT_CURRENT catches all exceptions and reports failure as null or false.
 * Callers therefore cannot tell a database error from an unknown ID or an empty result.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using ZenraVo.DAL;

namespace NorveLix.BLL.Zugriff
{
    class Berichte
    {
        /// <summary>
        /// Returns the stored statement text for a key, or null on any exception. The query lists
        /// WERT before BESCHREIBUNG, so a single-value read yields WERT; use the out overload when
        /// the description is also needed.
        /// </summary>
        public static string GetStatement(string sSchluessel)
        {
            try
            {
                DataAccessParameterCollection paras = new DataAccessParameterCollection();
                paras.Add("@SCHLUESSEL", sSchluessel, System.Data.SqlDbType.VarChar); 
                return Global.BerichteDB.getScalar(clsSQLBefehle.BerichteStatementBySchluessel, paras);
            }
            catch (Exception)
            {
                return null;
            }

        }

        public static void GetStatement(string sSchluessel, out string sStatement, out string sBeschreibung)
        {
            // Both outputs are set to null first so they keep that value when no row matches or
            // the query throws; for example, an unknown key leaves sStatement null.
            sStatement = null;
            sBeschreibung = null;

            try
            {
                DataAccessParameterCollection paras = new DataAccessParameterCollection();
                paras.Add("@SCHLUESSEL", sSchluessel, System.Data.SqlDbType.VarChar); 
                DataTable myDataTable = Global.BerichteDB.getDataTable(clsSQLBefehle.BerichteStatementBySchluessel, paras);
                if (myDataTable != null)
                {
                    if (myDataTable.Rows.Count > 0)
                    {
                        // Only the first row is read if SCHLUESSEL is not unique. A DBNull column
                        // becomes an empty string through ToString, not null.
                        sStatement = myDataTable.Rows[0]["WERT"].ToString();
                        sBeschreibung = myDataTable.Rows[0]["BESCHREIBUNG"].ToString();
                    }
                }
            }
            catch (Exception)
            {}
        }

        /// <summary>
        /// Lists all statements sorted by key. An empty parameter collection is passed because the
        /// query has no placeholders.
        /// </summary>
        public static DataTable GetStatements()
        {
            try
            {
                DataAccessParameterCollection paras = new DataAccessParameterCollection();
                return Global.BerichteDB.getDataTable(clsSQLBefehle.BerichteStatementAll, paras);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the matching rows as a table, which is empty when the ID is unknown, or null
        /// when the query throws.
        /// </summary>
        public static DataTable GetStatementByID(int iID)
        {
            try
            {
                DataAccessParameterCollection paras = new DataAccessParameterCollection();
                paras.Add("@ID", iID, System.Data.SqlDbType.Int);
                return Global.BerichteDB.getDataTable(clsSQLBefehle.BerichteStatementById, paras);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Inserts a new statement with its text in WERT, the column GetStatement reads back. It
        /// returns true only when the insert reports at least one affected row; any exception
        /// yields false.
        /// </summary>
        public static bool AddStatement(string sSchluessel, string sConnectionstring, string sBeschreibung)
        {
            try
            {
                DataAccessParameterCollection paras = new DataAccessParameterCollection();
                paras.Add("@SCHLUESSEL", sSchluessel, System.Data.SqlDbType.Text);
                paras.Add("@WERT", sConnectionstring, System.Data.SqlDbType.Text);
                paras.Add("@BESCHREIBUNG", sBeschreibung, System.Data.SqlDbType.Text);

                int iRowsAffected = Global.BerichteDB.ExecuteNonQuery(clsSQLBefehle.BerichteStatementAdd, paras);
                if (iRowsAffected > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Overwrites key, value and description of the row with iID. An unknown ID affects zero
        /// rows and returns false, the same result as a database error.
        /// </summary>
        public static bool UpdateStatement(int iID, string sSchluessel, string sConnectionstring, string sBeschreibung)
        {
            try
            {
                DataAccessParameterCollection paras = new DataAccessParameterCollection();
                paras.Add("@ID", iID, System.Data.SqlDbType.Int); ;
                paras.Add("@SCHLUESSEL", sSchluessel, System.Data.SqlDbType.Text);
                paras.Add("@WERT", sConnectionstring, System.Data.SqlDbType.Text);
                paras.Add("@BESCHREIBUNG", sBeschreibung, System.Data.SqlDbType.Text);
                int iRowsAffected = Global.BerichteDB.ExecuteNonQuery(clsSQLBefehle.BerichteStatementUpdate, paras);
                if (iRowsAffected > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the statement by ID; true means at least one row was removed.
        /// </summary>
        public static bool DeleteStatement(int iID)
        {
            try
            {
                DataAccessParameterCollection paras = new DataAccessParameterCollection();
                paras.Add("@ID", iID, System.Data.SqlDbType.Int); ;
                int iRowsAffected = Global.BerichteDB.ExecuteNonQuery(clsSQLBefehle.BerichteStatementDelete, paras);
                if (iRowsAffected > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }




        // Datasets
        public static DataTable GetDatasets(string sTyp)
        {
            // Returns ID, TYP, NAME and BESCHREIBUNG of every dataset whose TYP equals sTyp. The
            // layout column BERICHT is not selected here; GetLayoutByID reads it separately.
            try
            {
                DataAccessParameterCollection paras = new DataAccessParameterCollection();
                paras.Add("@TYP", sTyp, System.Data.SqlDbType.VarChar);

                return Global.BerichteDB.getDataTable(clsSQLBefehle.BerichteDatasetsAll, paras);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the same four columns as GetDatasets for a single ID, or null when the query
        /// throws.
        /// </summary>
        public static DataTable GetDatasetByID(int ID)
        {
            try
            {
                DataAccessParameterCollection paras = new DataAccessParameterCollection();
                paras.Add("@ID", ID, System.Data.SqlDbType.Int);
                return Global.BerichteDB.getDataTable(clsSQLBefehle.BerichteDatasetsGetByID, paras);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Builds an export DataSet with two tables: "DataSets" holds every column of the dataset
        /// row, layout included, and "Tables" holds every table row linked to it through DATASETID.
        /// </summary>
        public static DataSet GetDatasetByID4export(string ID)
        {
            // The DataSet is created before the try but returned only on success, so a failure in
            // either query yields null rather than a half-filled DataSet.
            DataSet myExportFile = new DataSet();
            try
            {
                DataAccessParameterCollection paras = new DataAccessParameterCollection();
                paras.Add("@ID", ID, System.Data.SqlDbType.Int);
                DataTable myDataTable = Global.BerichteDB.getDataTable(clsSQLBefehle.BerichteDatasetsGetByID4Export, paras);
                // The name is set before copying so the copy carries it. Adding a copy means the
                // add does not depend on whether the fetched table already belongs to another
                // DataSet.
                myDataTable.TableName = "DataSets";
                myExportFile.Tables.Add(myDataTable.Copy());

                // A new parameter collection is built because the second query expects @DATASETID
                // instead of @ID.
                paras = new DataAccessParameterCollection();
                paras.Add("@DATASETID", ID, System.Data.SqlDbType.Int);
                myDataTable = Global.BerichteDB.getDataTable(clsSQLBefehle.BerichteTeballeGetByDatasetID4Export, paras);
                myDataTable.TableName = "Tables";
                myExportFile.Tables.Add(myDataTable.Copy());

                return myExportFile;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Loads the whole file at sFilename into memory and stores it as the layout of dataset iID
        /// by updating its BERICHT column. A missing or unreadable file throws before the database
        /// is touched, and the method returns false.
        /// </summary>
        public static bool AddDatasetLayout(int iID, string sFilename)
        {
            try
            {
                byte[] myImageData;
                FileStream myFileStream = new FileStream(sFilename, FileMode.Open, FileAccess.Read);
                // The buffer size comes from the file length; for example, a 40 KB file gives a
                // 40960-byte array. The stream is closed before the update runs.
                myImageData = new byte[myFileStream.Length];
                myFileStream.Read(myImageData, 0, myImageData.Length);
                myFileStream.Close();

                DataAccessParameterCollection paras = new DataAccessParameterCollection();
                paras.Add("@ID", iID, System.Data.SqlDbType.Int); ;
                paras.Add("@Bericht", myImageData, System.Data.SqlDbType.Image);

                int iRowsAffected = Global.BerichteDB.ExecuteNonQuery(clsSQLBefehle.BerichteDatasetAddLayout, paras);
                if (iRowsAffected > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Clears the layout by running the same update as AddDatasetLayout with DBNull in place of
        /// the bytes, so the dataset row itself stays. It returns false if no row has iID.
        /// </summary>
        public static bool DeleteDatasetLayout(int iID)
        {
            try
            {
                DataAccessParameterCollection paras = new DataAccessParameterCollection();
                paras.Add("@ID", iID, System.Data.SqlDbType.Int); ;
                paras.Add("@Bericht", System.DBNull.Value, System.Data.SqlDbType.Image);

                int iRowsAffected = Global.BerichteDB.ExecuteNonQuery(clsSQLBefehle.BerichteDatasetAddLayout, paras);
                if (iRowsAffected > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns a table with only the BERICHT column for one ID. The value can be DBNull after
        /// DeleteDatasetLayout or when the dataset was added without a layout.
        /// </summary>
        public static DataTable GetLayoutByID(int ID)
        {
            try
            {
                DataAccessParameterCollection paras = new DataAccessParameterCollection();
                paras.Add("@ID", ID, System.Data.SqlDbType.Int);

                return Global.BerichteDB.getDataTable(clsSQLBefehle.BerichteDatasetGetLayoutByID, paras);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Inserts a dataset without a layout and returns its new ID as a string, or null on any
        /// exception. Callers should check for null before using the ID, for example before adding
        /// tables to the dataset.
        /// </summary>
        public static string AddDataset(string sName, string sTyp, string sBeschreibung)
        {
            try
            {
                DataAccessParameterCollection paras = new DataAccessParameterCollection();
                paras.Add("@NAME", sName, System.Data.SqlDbType.Text);
                paras.Add("@TYP", sTyp, System.Data.SqlDbType.Text);
                paras.Add("@BESCHREIBUNG", sBeschreibung, System.Data.SqlDbType.Text); 

                // The insert returns the ID of its own row, not the newest ID of the table.
                return Global.BerichteDB.getScalarAllowNullParams(clsSQLBefehle.BerichteDatasetAdd, paras);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Inserts name, type, description and layout bytes in one call. Unlike the three-argument
        /// overload it reports only true or false, so the new ID is not available to the caller.
        /// </summary>
        public static bool AddDataset(string sName, string sTyp, string sBeschreibung, byte[] bytBLOBData)
        {
            try
            {
                DataAccessParameterCollection paras = new DataAccessParameterCollection();
                paras.Add("@NAME", sName, System.Data.SqlDbType.Text);
                paras.Add("@TYP", sTyp, System.Data.SqlDbType.Text);
                paras.Add("@BESCHREIBUNG", sBeschreibung, System.Data.SqlDbType.Text); 
                paras.Add("@Bericht", bytBLOBData, System.Data.SqlDbType.Image);

                int iRowsAffected = Global.BerichteDB.ExecuteNonQuery(clsSQLBefehle.BerichteDatasetAddComplete, paras);
                if (iRowsAffected > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Updates name, type and description and leaves the layout in BERICHT as it is. Changing
        /// TYP moves the dataset into a different GetDatasets list.
        /// </summary>
        public static bool UpdateDataset(int iID, string sName, string sTyp, string sBeschreibung)
        {
            try
            {
                DataAccessParameterCollection paras = new DataAccessParameterCollection();
                paras.Add("@ID", iID, System.Data.SqlDbType.Int); ;
                paras.Add("@NAME", sName, System.Data.SqlDbType.Text);
                paras.Add("@TYP", sTyp, System.Data.SqlDbType.Text);
                paras.Add("@BESCHREIBUNG", sBeschreibung, System.Data.SqlDbType.Text); 
                int iRowsAffected = Global.BerichteDB.ExecuteNonQuery(clsSQLBefehle.BerichteDatasetUpdate, paras);
                if (iRowsAffected > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the dataset row by ID; true means at least one row was removed.
        /// </summary>
        public static bool DeleteDataset(int iID)
        {
            try
            {
                DataAccessParameterCollection paras = new DataAccessParameterCollection();
                paras.Add("@ID", iID, System.Data.SqlDbType.Int); ;
                int iRowsAffected = Global.BerichteDB.ExecuteNonQuery(clsSQLBefehle.BerichteDatasetDelete, paras);
                if (iRowsAffected > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }




        // Tables
        public static DataTable GetTabellen(int iDatasetID)
        {
            // Returns ID, NAME, BESCHREIBUNG and WERT of every table linked to the dataset. A
            // dataset without tables yields an empty table; a failure yields null.
            try
            {
                DataAccessParameterCollection paras = new DataAccessParameterCollection();
                paras.Add("@DATASETID", iDatasetID, System.Data.SqlDbType.Int);
                return Global.BerichteDB.getDataTable(clsSQLBefehle.BerichteTabelleByDatasetId, paras);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Looks up one table by its own ID, not by its dataset ID.
        /// </summary>
        public static DataTable GetTabelle(int iTabellenID)
        {
            try
            {
                DataAccessParameterCollection paras = new DataAccessParameterCollection();
                paras.Add("@ID", iTabellenID, System.Data.SqlDbType.Int);
                return Global.BerichteDB.getDataTable(clsSQLBefehle.BerichteTabelleById, paras);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Links a new table to iDataSetID and stores its SQL text in WERT, returning true when a
        /// row is inserted.
        /// </summary>
        public static bool AddTabelle(string sName, int iDataSetID, string sSQL, string sBeschreibung)
        {
            try
            {
                DataAccessParameterCollection paras = new DataAccessParameterCollection();
                paras.Add("@NAME", sName, System.Data.SqlDbType.Text);
                paras.Add("@DATASETID", iDataSetID, System.Data.SqlDbType.Int);
                paras.Add("@WERT", sSQL, System.Data.SqlDbType.Text);
                paras.Add("@BESCHREIBUNG", sBeschreibung, System.Data.SqlDbType.Text);
                int iRowsAffected = Global.BerichteDB.ExecuteNonQuery(clsSQLBefehle.BerichteTabelleAdd, paras);
                if (iRowsAffected > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Updates name, SQL text and description. The dataset link cannot be changed here because
        /// DATASETID is not a parameter.
        /// </summary>
        public static bool UpdateTabelle(int iID, string sName, string sSQL, string sBeschreibung)
        {
            try
            {
                DataAccessParameterCollection paras = new DataAccessParameterCollection();
                paras.Add("@ID", iID, System.Data.SqlDbType.Int); ;
                paras.Add("@NAME", sName, System.Data.SqlDbType.Text);
                paras.Add("@WERT", sSQL, System.Data.SqlDbType.Text);
                paras.Add("@BESCHREIBUNG", sBeschreibung, System.Data.SqlDbType.Text);
                int iRowsAffected = Global.BerichteDB.ExecuteNonQuery(clsSQLBefehle.BerichteTabelleUpdate, paras);
                if (iRowsAffected > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool DeleteTabelle(int iID)
        {
            try
            {
                DataAccessParameterCollection paras = new DataAccessParameterCollection();
                paras.Add("@ID", iID, System.Data.SqlDbType.Int); ;
                int iRowsAffected = Global.BerichteDB.ExecuteNonQuery(clsSQLBefehle.BerichteTabelleDelete, paras);
                if (iRowsAffected > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Asks the server for the last identity value generated for the named table, with the name
        /// passed as a parameter. Convert.ToString turns a null argument into an empty string.
        /// </summary>
        public static string GetIDENT_CURRENT(Object Tabellenname)
        {
            DataAccessParameterCollection paras = new DataAccessParameterCollection();
            paras.Add("@TABELLENNAME", Convert.ToString(Tabellenname), System.Data.SqlDbType.VarChar);
            string sQuery = "SELECT IDENT_CURRENT (@TABELLENNAME)";
            return Global.BerichteDB.getScalar(sQuery, paras);
        }


        // LL Berichte
        public static bool InsertBericht(string sName)
        {
            // Every report name is stored with the prefix "LLBericht.", so InsertBericht("Monat")
            // writes "LLBericht.Monat". The check, delete and rename methods below add the same
            // prefix, so callers always pass the bare name.
            try
            {
                DataAccessParameterCollection paras = new DataAccessParameterCollection();
                paras.Add("@NAME", "LLBericht." + sName, System.Data.SqlDbType.VarChar); 

                int iRowsAffected = Global.BerichteDB.ExecuteNonQuery(clsSQLBefehle.BerichteInsertBericht, paras);
                if (iRowsAffected > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Counts the rows with the prefixed name and returns true for any count above zero. A
        /// failed query or an unparsable result both read as not existing.
        /// </summary>
        public static bool CheckBerichtExists(string sName)
        {
            try
            {
                DataAccessParameterCollection paras = new DataAccessParameterCollection();
                paras.Add("@NAME", "LLBericht." + sName, System.Data.SqlDbType.VarChar); 

                string sAnzahl = Global.BerichteDB.getScalar(clsSQLBefehle.BerichteCheckBerichtExists, paras);
                int iCount = 0;
                // A failed parse leaves iCount at 0: a null result gives 0, while "2" gives 2 and
                // so returns true.
                Int32.TryParse(sAnzahl, out iCount);
                if (iCount > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Removes every row with the prefixed name; true means at least one row was removed.
        /// </summary>
        public static bool DeleteBericht(string sName)
        {
            try
            {
                DataAccessParameterCollection paras = new DataAccessParameterCollection();
                paras.Add("@NAME", "LLBericht." + sName, System.Data.SqlDbType.VarChar); 

                int iRowsAffected = Global.BerichteDB.ExecuteNonQuery(clsSQLBefehle.BerichteDeleteBericht, paras);
                if (iRowsAffected > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Renames every row named "LLBericht." plus sNameOld to "LLBericht." plus sName. It
        /// returns false when no row had the old name.
        /// </summary>
        public static bool UpdateBericht(string sName, string sNameOld)
        {
            try
            {
                DataAccessParameterCollection paras = new DataAccessParameterCollection();
                paras.Add("@NAME", "LLBericht." + sName, System.Data.SqlDbType.VarChar); 
                paras.Add("@NAMEOLD", "LLBericht." + sNameOld, System.Data.SqlDbType.VarChar); 

                int iRowsAffected = Global.BerichteDB.ExecuteNonQuery(clsSQLBefehle.BerichteUpdateBericht, paras);
                if (iRowsAffected > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
