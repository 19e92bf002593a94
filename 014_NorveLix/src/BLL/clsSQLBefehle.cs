/*
 * Holds the SQL texts that Berichte passes to Global.BerichteDB, one static string per operation,
 * grouped into statements, report names, datasets and dataset tables. Values enter only through
 * the @-placeholders in each text. A renamed placeholder must therefore also be renamed where the
 * matching Berichte method adds its parameter.
 */
using System.Data.SqlClient;

namespace NorveLix.BLL
{
    class clsSQLBefehle
    {
        // Statements
        public static string BerichteStatementBySchluessel = "SELECT WERT, BESCHREIBUNG FROM MOD_BERICHTE_STATEMENTS WITH (NOLOCK) WHERE SCHLUESSEL = @SCHLUESSEL";
        /// <summary>
        /// WITH (NOLOCK) makes SQL Server read without shared locks, so these reads can see rows
        /// that another transaction has not yet committed.
        /// </summary>
        public static string BerichteStatementAll = "SELECT * FROM MOD_BERICHTE_STATEMENTS WITH (NOLOCK) ORDER BY SCHLUESSEL";
        public static string BerichteStatementById = "SELECT * FROM MOD_BERICHTE_STATEMENTS WITH (NOLOCK) WHERE ID = @ID";
        public static string BerichteStatementAdd = "INSERT INTO MOD_BERICHTE_STATEMENTS (SCHLUESSEL, WERT, BESCHREIBUNG) VALUES (@SCHLUESSEL, @WERT, @BESCHREIBUNG)";
        public static string BerichteStatementUpdate = "UPDATE MOD_BERICHTE_STATEMENTS SET SCHLUESSEL = @SCHLUESSEL, WERT = @WERT, BESCHREIBUNG = @BESCHREIBUNG WHERE ID = @ID";
        public static string BerichteStatementDelete = "DELETE FROM MOD_BERICHTE_STATEMENTS WHERE ID = @ID";

        //LLBerichte.....
        public static string BerichteInsertBericht = "INSERT INTO TBL_BERICHTE (NAME) VALUES (@NAME)";
        /// <summary>
        /// Yields a single number, which CheckBerichtExists parses as an integer.
        /// </summary>
        public static string BerichteCheckBerichtExists = "SELECT COUNT(*) FROM TBL_BERICHTE WHERE Name = @NAME";
        public static string BerichteDeleteBericht = "DELETE FROM TBL_BERICHTE WHERE NAME = @NAME";
        public static string BerichteUpdateBericht = "UPDATE TBL_BERICHTE SET NAME=@NAME WHERE NAME=@NAMEOLD";

        // Datasets
        public static string BerichteDatasetsAll = "SELECT ID, TYP, NAME, BESCHREIBUNG FROM MOD_BERICHTE_DATASETS WITH (NOLOCK) WHERE TYP = @TYP";
        /// <summary>
        /// OUTPUT INSERTED.ID returns the new row's ID as a result, which AddDataset reads as a
        /// scalar.
        /// </summary>
        public static string BerichteDatasetAdd = "INSERT INTO MOD_BERICHTE_DATASETS (NAME, TYP, BESCHREIBUNG) OUTPUT INSERTED.ID VALUES (@NAME, @TYP, @BESCHREIBUNG)";
        /// <summary>
        /// Same as BerichteDatasetAdd but also stores the layout file in BERICHT in one insert, and returns no ID.
        /// </summary>
        public static string BerichteDatasetAddComplete = "INSERT INTO MOD_BERICHTE_DATASETS (NAME, TYP, BESCHREIBUNG, BERICHT) VALUES (@NAME, @TYP, @BESCHREIBUNG, @BERICHT)";
        public static string BerichteDatasetUpdate = "UPDATE MOD_BERICHTE_DATASETS SET NAME = @NAME, TYP = @TYP, BESCHREIBUNG = @BESCHREIBUNG WHERE ID = @ID";
        public static string BerichteDatasetDelete = "DELETE FROM MOD_BERICHTE_DATASETS WHERE ID = @ID";
        public static string BerichteDatasetsGetByID = "SELECT ID, TYP, NAME, BESCHREIBUNG FROM MOD_BERICHTE_DATASETS WITH (NOLOCK) WHERE ID = @ID";
        /// <summary>
        /// DeleteDatasetLayout also uses this update, passing DBNull to clear the layout.
        /// </summary>
        public static string BerichteDatasetAddLayout = "UPDATE MOD_BERICHTE_DATASETS SET BERICHT=@BERICHT WHERE ID=@ID";
        public static string BerichteDatasetGetLayoutByID = "SELECT BERICHT FROM MOD_BERICHTE_DATASETS WITH (NOLOCK) WHERE ID = @ID";
        /// <summary>
        /// Selects every column, BERICHT included, so an export carries the layout bytes.
        /// </summary>
        public static string BerichteDatasetsGetByID4Export = "SELECT * FROM MOD_BERICHTE_DATASETS WITH (NOLOCK) WHERE ID = @ID";
        

        // Tables
        public static string BerichteTabelleById = "SELECT ID, NAME, BESCHREIBUNG, WERT FROM MOD_BERICHTE_TABELLEN WITH (NOLOCK) WHERE ID = @ID";
        public static string BerichteTabelleByDatasetId = "SELECT ID, NAME, BESCHREIBUNG, WERT FROM MOD_BERICHTE_TABELLEN WITH (NOLOCK) WHERE DATASETID = @DATASETID";
        public static string BerichteTabelleAdd = "INSERT INTO MOD_BERICHTE_TABELLEN (NAME, DATASETID, BESCHREIBUNG, WERT) VALUES (@NAME, @DATASETID, @BESCHREIBUNG, @WERT)";
        public static string BerichteTabelleUpdate = "UPDATE MOD_BERICHTE_TABELLEN SET NAME = @NAME, WERT = @WERT, BESCHREIBUNG = @BESCHREIBUNG WHERE ID = @ID";
        public static string BerichteTabelleDelete = "DELETE FROM MOD_BERICHTE_TABELLEN WHERE ID = @ID";
        /// <summary>
        /// Uses the same filter as BerichteTabelleByDatasetId but returns all columns, for the
        /// "Tables" part of an export.
        /// </summary>
        public static string BerichteTeballeGetByDatasetID4Export = "SELECT * FROM MOD_BERICHTE_TABELLEN WITH (NOLOCK) WHERE DATASETID = @DATASETID";
    }
}
