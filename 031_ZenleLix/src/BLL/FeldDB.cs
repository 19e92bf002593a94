/*
 * Runs parameterized SQL through GlobalData.DAL against the mask, field-definition, Warengruppe,
 * regex and selection tables, and returns the raw DataTable or DataRow. A single shared instance
 * is reached through getInstance. Each query method builds its SQL text and parameter collection
 * and runs the query inside try. On any exception it reports a GarbeRa error carrying the SQL, the
 * parameters and the arguments to GarbeRaHandler, then returns null. The group-based queries
 * restrict masks to the Warengruppen that lorlalin_fnGetWarengruppen yields for the user with
 * 'open'. getMaskeName builds on getMaskeByMaskenID.
 */
using System;
using System.Data;
using ZenraVo.DAL;
using GarbeRa;
using ZenraVo.BLL;


namespace ZenleLix.BLL
{
    /// <summary>
    /// Klasse um mit den Felddefinitionen zu arbeiten.
    /// </summary>
    internal class FeldDB
    {
		/// <summary>
		/// Created when the class is first used. The private constructor below leaves getInstance
		/// as the only way to get an object.
		/// </summary>
		private static FeldDB myInstance = new FeldDB();

		private FeldDB()
		{
		}

		internal static FeldDB getInstance()
		{
			return myInstance;
		}

        /// <summary>
        /// Gibt die Felder aller Masken der für den Benutzer offenen Warengruppen zurück
        /// </summary>
        /// <param name="pBenutzerID">BenutzerID</param>
        /// <returns>Datatable</returns>
        public DataTable GetSpecialMaskeByFeld(int pBenutzerID)
        {
            DataAccessParameterCollection DBParameter = new DataAccessParameterCollection();

            // Gives one row per mask-to-field link, with MaskeID, the field's Name, the field
            // definition ID and MaskenNamen, sorted by mask name. Masks without any field drop out
            // even though TBL_MASKEN is right-joined, because the WHERE tests the link table's
            // MaskenID, which is null for them. A link without a matching definition still
            // appears, with a null Name.
            string SQL = " SELECT  dbo.TBL_MASKEN_FELDER.MaskenID AS MaskeID, dbo.TBL_FELDDEFINITIONEN.Name AS Name, "
                            + "dbo.TBL_MASKEN_FELDER.FeldDefinitionenID AS ID, dbo.TBL_MASKEN.Name AS MaskenNamen  FROM  dbo.TBL_MASKEN_FELDER RIGHT OUTER JOIN dbo.TBL_MASKEN ON dbo.TBL_MASKEN_FELDER.MaskenID = dbo.TBL_MASKEN.ID "
                            + "LEFT OUTER JOIN dbo.TBL_FELDDEFINITIONEN ON dbo.TBL_MASKEN_FELDER.FeldDefinitionenID = dbo.TBL_FELDDEFINITIONEN.ID  WHERE  "
                            + "dbo.TBL_MASKEN_FELDER.MaskenID  IN  ( SELECT   dbo.TBL_MASKEN.ID   FROM dbo.TBL_WARENGRUPPEN_MASKEN "
                            + "INNER JOIN dbo.TBL_MASKEN ON dbo.TBL_WARENGRUPPEN_MASKEN.MaskenID = dbo.TBL_MASKEN.ID WHERE     "
                            + "(dbo.TBL_WARENGRUPPEN_MASKEN.WarengruppenID IN (SELECT ID FROM  dbo.lorlalin_fnGetWarengruppen(@pBenutzerID, 'open')) )) "
                            + "ORDER BY dbo.TBL_MASKEN.Name";

            try
            {
                // The user ID is bound as an Int parameter, so the SQL text stays the same for
                // every call.
                DBParameter.Add("@pBenutzerID", pBenutzerID, System.Data.SqlDbType.Int);

                return GlobalData.DAL.getDataTable(SQL, DBParameter);

            }
            catch (Exception ExceptionDetail)
            {
                // The error is not rethrown. It is wrapped at Error level with the original
                // exception attached and handed to GarbeRaHandler, and the method then yields
                // null, so callers must check for null before reading rows.
                GarbeRa.GarbeRa myException = new GarbeRa.GarbeRa(ExceptionDetail.Message, GarbeRaLevel.Error, ExceptionDetail);

                // The Data keys must stay distinct, since IDictionary.Add throws on a repeated key
                // and would do so inside this catch.
                myException.Data.Add("SQL", SQL);
                myException.Data.Add("Parameter", DBParameter);
                myException.Data.Add("pBenutzerID", pBenutzerID);

                GarbeRaHandler myEH = new GarbeRaHandler();
                myEH.Handle(myException);
                return null;
            }
        }

        /// <summary>
        /// Gibt die Felddefinitionen einer Maske zurück
        /// </summary>
        /// <param name="MaskenID">Maskeninformationen</param>
        /// <returns>Datatable</returns>
        public DataTable getFelderByMaskenIDOrderByName(int MaskenID)
        {

            DataAccessParameterCollection DBParameter = new DataAccessParameterCollection();

            // The inner joins keep only fields linked to this mask. The two left joins keep fields
            // that have no regex or selection, leaving Regex, Hint and SelektionenID null. Rows
            // are sorted by field name; REIHENFOLGE is only returned as a column. RelationID is
            // the ID of the link row.
            string SQL = "SELECT TBL_FELDDEFINITIONEN.ID,  TBL_MASKEN_FELDER.ID as RelationID, " 
                + " TBL_MASKEN_FELDER.REIHENFOLGE, TBL_FELDDEFINITIONEN.MaskenUebergreifend, TBL_FELDDEFINITIONEN.RegexID, TBL_FELDDEFINITIONEN.DatenTypCode," 
                + "TBL_FELDDEFINITIONEN.AnzahlZeilen,TBL_FELDDEFINITIONEN.maximalebreite ,TBL_FELDDEFINITIONEN.SelectionBox, TBL_FELDDEFINITIONEN.Name, "
                + "TBL_FELDDEFINITIONEN.EDITIERBAR, TBL_FELDDEFINITIONEN.Script, "
                + "TBL_REGEX.Regex, TBL_REGEX.Hint, TBL_MASKEN_FELDER.Pflichtfeld, TBL_SELEKTIONEN.ID AS SelektionenID, " 
                + "TBL_MASKEN_FELDER.MASKENID AS MaskeID "
                + "FROM TBL_FELDDEFINITIONEN " 
                + "INNER JOIN TBL_MASKEN_FELDER ON TBL_FELDDEFINITIONEN.ID = TBL_MASKEN_FELDER.FeldDefinitionenID " 
                + "INNER JOIN TBL_MASKEN ON TBL_MASKEN_FELDER.MaskenID = TBL_MASKEN.ID "
                + "LEFT OUTER JOIN TBL_REGEX ON TBL_FELDDEFINITIONEN.RegexID = TBL_REGEX.ID "
                + "LEFT OUTER JOIN TBL_SELEKTIONEN ON TBL_FELDDEFINITIONEN.SelectionID = TBL_SELEKTIONEN.ID "
                + "WHERE (TBL_MASKEN_FELDER.MASKENID = @MASKENID) "
                + "ORDER BY TBL_FELDDEFINITIONEN.Name";

            try
            {
                DBParameter.Add("@MASKENID", MaskenID, System.Data.SqlDbType.Int);
                return GlobalData.DAL.getDataTable(SQL, DBParameter);

            }
            catch (Exception ExceptionDetail)
            {
                GarbeRa.GarbeRa myException = new GarbeRa.GarbeRa(ExceptionDetail.Message, GarbeRaLevel.Error, ExceptionDetail);

                myException.Data.Add("SQL", SQL);
                myException.Data.Add("Parameter", DBParameter);
                myException.Data.Add("MaskenID", MaskenID);
                
                GarbeRaHandler myEH = new GarbeRaHandler();
                myEH.Handle(myException);
                return null;
            }
        }

        /// <summary>
        /// Gibt die Felder der gegebenen Maske aus den in der Warengruppe dazugehörigenen Masken zurück
        /// </summary>
        /// <param name="pWID">WarengruppenID</param>
        /// <returns>Datatable</returns>
        public DataTable GetFeldByMaskenFromWarengruppe(int pBenutzerID, int pWID)
        {
            DataAccessParameterCollection DBParameter = new DataAccessParameterCollection();

            // Same columns and joins as GetSpecialMaskeByFeld, with the extra condition
            // WarengruppenID = @pWID. A group that the function does not return for this user
            // yields an empty table, not null.
            string SQL = " SELECT  dbo.TBL_MASKEN_FELDER.MaskenID AS MaskeID, dbo.TBL_FELDDEFINITIONEN.Name AS Name , dbo.TBL_MASKEN_FELDER.FeldDefinitionenID AS ID, "
                            + "dbo.TBL_MASKEN.Name AS MaskenNamen  FROM  dbo.TBL_MASKEN_FELDER RIGHT OUTER JOIN dbo.TBL_MASKEN ON dbo.TBL_MASKEN_FELDER.MaskenID = dbo.TBL_MASKEN.ID LEFT OUTER "
                            + "JOIN dbo.TBL_FELDDEFINITIONEN ON dbo.TBL_MASKEN_FELDER.FeldDefinitionenID = dbo.TBL_FELDDEFINITIONEN.ID  WHERE  dbo.TBL_MASKEN_FELDER.MaskenID  IN  ( SELECT   "
                            + "dbo.TBL_MASKEN.ID   FROM dbo.TBL_WARENGRUPPEN_MASKEN INNER JOIN dbo.TBL_MASKEN ON dbo.TBL_WARENGRUPPEN_MASKEN.MaskenID = dbo.TBL_MASKEN.ID WHERE     "
                            + "(dbo.TBL_WARENGRUPPEN_MASKEN.WarengruppenID IN (SELECT ID FROM  dbo.lorlalin_fnGetWarengruppen(@pBenutzerID, 'open')) AND   (dbo.TBL_WARENGRUPPEN_MASKEN.WarengruppenID = @pWID) )) "
                            + "ORDER BY dbo.TBL_MASKEN.Name ";


            try
            {
                DBParameter.Add("@pBenutzerID", pBenutzerID, System.Data.SqlDbType.Int);
                DBParameter.Add("@pWID", pWID, System.Data.SqlDbType.Int);

                return GlobalData.DAL.getDataTable(SQL, DBParameter);

            }
            catch (Exception ExceptionDetail)
            {
                GarbeRa.GarbeRa myException = new GarbeRa.GarbeRa(ExceptionDetail.Message, GarbeRaLevel.Error, ExceptionDetail);

                myException.Data.Add("SQL", SQL);
                myException.Data.Add("Parameter", DBParameter);
                myException.Data.Add("pBenutzerID", pBenutzerID);
                myException.Data.Add("pWID", pWID);

                GarbeRaHandler myEH = new GarbeRaHandler();
                myEH.Handle(myException);
                return null;
            }
        }

        /// <summary>
        /// Gibt das Datarow der Maske zurück
        /// </summary>
        /// <param name="MaskenID">uebergebene ID</param>
        /// <returns>Datarow</returns>
        public DataRow getMaskeByMaskenID(int MaskenID)
        {

            DataAccessParameterCollection DBParameter = new DataAccessParameterCollection();

            // Because of SELECT *, the column order of TBL_MASKEN decides what index 1 means in
            // getMaskeName.
            string SQL = "Select * from TBL_MASKEN WHERE ID = @MASKENID";

            try
            {
                DBParameter.Add("@MaskenID", MaskenID, System.Data.SqlDbType.Int);
                DataTable myDT = GlobalData.DAL.getDataTable(SQL, DBParameter);
                // An unknown ID gives an empty table, so Rows[0] throws IndexOutOfRangeException.
                // The catch below turns that into a reported error and a null result.
                return myDT.Rows[0];

            }
            catch (Exception ExceptionDetail)
            {
                GarbeRa.GarbeRa myException = new GarbeRa.GarbeRa(ExceptionDetail.Message, GarbeRaLevel.Error, ExceptionDetail);

                myException.Data.Add("SQL", SQL);
                myException.Data.Add("Parameter", DBParameter);
                myException.Data.Add("MaskenID", MaskenID);
                GarbeRaHandler myEH = new GarbeRaHandler();
                myEH.Handle(myException);
                return null;
            }
        }

        /// <summary>
        /// gibt den Namen der Maske zurück an Hand der MaskenID
        /// </summary>
        /// <param name="MaskeID">MaskeID</param>
        /// <returns>Name der Maske</returns>
        public string getMaskeName(int MaskeID)
        {
            string Name = null;

            // Only positive IDs are looked up. For 0, or any negative value such as -1, the method
            // returns the fixed text "Stammdaten" without a database call.
            if (MaskeID > 0)
            {
                DataRow drMaske = getMaskeByMaskenID(MaskeID);
                // Reads the second column of the mask row by position. If the lookup returned
                // null, this indexing throws a NullReferenceException that reaches the caller.
                Name = drMaske[1].ToString();
            }
            else
            {
                Name = "Stammdaten";
            }
            return Name;
        }

        /// <summary>
        /// liefert alle Masken der Warengruppe
        /// </summary>
        /// <returns>Datatable</returns>
        public DataTable GetspecialMaske(int pBenutzerID)
        {
            DataAccessParameterCollection DBParameter = new DataAccessParameterCollection();

            // Returns ID, Name, LayoutXML and Bezeichnung of each mask linked to at least one of
            // the user's open Warengruppen, sorted by Name. The IN subquery makes a mask shared by
            // several groups appear only once.
            string SQL = " SELECT     ID, Name, LayoutXML, Bezeichnung FROM dbo.TBL_MASKEN WHERE (ID IN "
                            + "(SELECT     dbo.TBL_WARENGRUPPEN_MASKEN.MaskenID  "
                         + "FROM dbo.TBL_WARENGRUPPEN_MASKEN INNER JOIN dbo.TBL_MASKEN AS TBL_MASKEN_1 ON dbo.TBL_WARENGRUPPEN_MASKEN.MaskenID = TBL_MASKEN_1.ID "
                         + "WHERE      (dbo.TBL_WARENGRUPPEN_MASKEN.WarengruppenID IN "
                         + " (SELECT ID FROM  dbo.lorlalin_fnGetWarengruppen(@pBenutzerID, 'open') AS lorlalin_fnGetWarengruppen_1)))) "
                         + "ORDER BY dbo.TBL_MASKEN.Name ";

            try
            {
                DBParameter.Add("@pBenutzerID", pBenutzerID, System.Data.SqlDbType.Int);

                return GlobalData.DAL.getDataTable(SQL, DBParameter);

            }
            catch (Exception ExceptionDetail)
            {
                GarbeRa.GarbeRa myException = new GarbeRa.GarbeRa(ExceptionDetail.Message, GarbeRaLevel.Error, ExceptionDetail);

                myException.Data.Add("SQL", SQL);
                myException.Data.Add("Parameter", DBParameter);
                myException.Data.Add("pBenutzerID", pBenutzerID);

                GarbeRaHandler myEH = new GarbeRaHandler();
                myEH.Handle(myException);
                return null;
            }
        }
    }
}
