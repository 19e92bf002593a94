/*
 * Reads TBL_FELDDEFINITIONEN, TBL_MASKEN and TBL_MASKEN_FELDER, plus the stored values for
 * inventory items and objects, and updates the Reihenfolge of an assignment. Most methods follow
 * one pattern: bind typed parameters, run the SQL through da, and on an exception log the message,
 * SQL, parameters and inputs via GarbeRaHandler, then return null. getFeldByCodeFlag,
 * getPflichtfeldByMaskenID, updateMasken_Feld_Reihenfolge and getMasken_Feld_RelationID have no
 * try block, so their database errors reach the caller. The field-listing queries share most
 * columns: definition attributes, Regex and Hint, Pflichtfeld and SelektionenID. They differ in
 * filter, sort order and a few extra columns.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ZenraVo.BLL;
using ZenraVo.DAL;
using GarbeRa;
using System.Data;
using System.Data.SqlClient;
using ZenraVo.DAL;

namespace ZenraVo.Database
{
    public partial class DB
    {

        /// <summary>
        /// Looks up one stored value. The subquery maps CodeFlag to its definition ID, and the
        /// outer query picks that field's Wert for the inventory item. It returns "" when no row
        /// matches and null when the query fails. If CodeFlag matched several definitions, SQL
        /// Server would reject the scalar subquery and the null path would be taken.
        /// </summary>
        public string getInventarDatenByIDAndFelddefinition(int InventarID, string CodeFlag)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            String sql = "SELECT Wert FROM TBL_INVENTAR_DATEN WHERE (FeldDefinitionenID = (SELECT ID FROM TBL_FELDDEFINITIONEN WHERE (CodeFlag = @CodeFlag))) AND (InventarID = @InventarID) ";

            try
            {
                dapc.Add("@CodeFlag", CodeFlag, SqlDbType.VarChar);
                dapc.Add("@InventarID", InventarID, SqlDbType.Int);

                DataTable dt = da.getDataTable(sql, dapc);
                if (dt.Rows.Count > 0)
                {
                    // Convert.ToString turns a database NULL in Wert into "", so a NULL value and
                    // a missing row both come back empty. Only the first row is read.
                    return System.Convert.ToString(dt.Rows[0]["Wert"]);
                }
                else
                {
                    return "";
                }

            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa ohe = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                ohe.Data.Add("SQL", sql);
                ohe.Data.Add("Parameter", dapc);
                ohe.Data.Add("CodeFlag", CodeFlag);
                ohe.Data.Add("InventarID", InventarID);

                GarbeRaHandler ehe = new GarbeRaHandler();
                ehe.Handle(ohe);
                return null;
            }

        }

        #region "AUSWAHL FELD - BL"

        /// <summary>
        /// Returns the definition row with the given ID. When no row exists, Rows[0] throws, the
        /// catch logs it at Error level, and the method returns null. A missing ID and a failed
        /// query therefore look the same to the caller.
        /// </summary>
        public System.Data.DataRow getFeldByFeldID(int FeldID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();

            String sql = "Select * from TBL_FELDDEFINITIONEN WHERE ID = @FELDID";


            try
            {
                dapc.Add("@FELDID", FeldID, SqlDbType.Int);
                System.Data.DataTable dt = da.getDataTable(sql, dapc);

                return dt.Rows[0];
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa ohe = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                ohe.Data.Add("SQL", sql);
                ohe.Data.Add("Parameter", dapc);
                ohe.Data.Add("FeldID", FeldID);


                GarbeRaHandler ehe = new GarbeRaHandler();
                ehe.Handle(ohe);
                return null;
            }
        }

        /// <summary>
        /// Queries through this.DAL rather than da and has no error handling. A CodeFlag with no
        /// row returns null, while a query failure propagates to the caller.
        /// </summary>
        public System.Data.DataRow getFeldByCodeFlag(string codeFlag)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();

            String sql = "Select * from TBL_FELDDEFINITIONEN WHERE CodeFlag = @CODEFLAG";

            dapc.Add("@CODEFLAG", codeFlag, SqlDbType.VarChar);
            System.Data.DataTable dt = this.DAL.getDataTable(sql, dapc);

            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0];
            }
            else
            { 
                return null;
            }
        }
        /// <summary>
        ///  getPflichtfeldByMaskenID
        /// </summary>
        public bool getPflichtfeldByMaskenID(int MaskenID, int FeldID)
        {
            // Reads the Pflichtfeld flag for one MaskenID/FeldID pair from the scalar text.
            // Convert.ToBoolean returns false for a null string, accepts "True" or "False" in any
            // case, and throws FormatException for other text such as "". With no try block, that
            // exception reaches the caller.
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();

            String sql = "Select Pflichtfeld from TBL_MASKEN_FELDER WHERE MaskenID = @MASKENID AND FeldDefinitionenID = @FELDID";

            dapc.Add("@MASKENID", MaskenID, SqlDbType.Int);
            dapc.Add("@FELDID", FeldID, SqlDbType.Int);
            return System.Convert.ToBoolean(da.getScalar(sql, dapc));

        }


        /// <summary>
        /// Lists every field assignment across all masks, with MASKENID as the first column. Only
        /// Reihenfolge is sorted, so rows of different masks interleave; per-mask order needs
        /// grouping by MASKENID.
        /// </summary>
        public System.Data.DataTable getAllMaskenFelder()
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();

            // The inner joins drop definitions that are assigned to no mask, and assignments whose
            // TBL_MASKEN row is missing. The left joins keep fields with no regex or selection,
            // leaving Regex, Hint and SelektionenID null.
            String sql = "SELECT TBL_MASKEN_FELDER.MASKENID, TBL_FELDDEFINITIONEN.ID, TBL_MASKEN_FELDER.ID as RelationID,  TBL_MASKEN_FELDER.REIHENFOLGE, TBL_FELDDEFINITIONEN.MaskenUebergreifend, TBL_FELDDEFINITIONEN.RegexID, TBL_FELDDEFINITIONEN.DatenTypCode,TBL_FELDDEFINITIONEN.AnzahlZeilen,TBL_FELDDEFINITIONEN.maximalebreite ,TBL_FELDDEFINITIONEN.SelectionBox, TBL_FELDDEFINITIONEN.Name, TBL_FELDDEFINITIONEN.EDITIERBAR, TBL_FELDDEFINITIONEN.Script, TBL_REGEX.Regex, TBL_REGEX.Hint, TBL_MASKEN_FELDER.Pflichtfeld, TBL_SELEKTIONEN.ID AS SelektionenID FROM TBL_FELDDEFINITIONEN INNER JOIN TBL_MASKEN_FELDER ON TBL_FELDDEFINITIONEN.ID = TBL_MASKEN_FELDER.FeldDefinitionenID INNER JOIN TBL_MASKEN ON TBL_MASKEN_FELDER.MaskenID = TBL_MASKEN.ID LEFT OUTER JOIN TBL_REGEX ON TBL_FELDDEFINITIONEN.RegexID = TBL_REGEX.ID LEFT OUTER JOIN TBL_SELEKTIONEN ON TBL_FELDDEFINITIONEN.SelectionID = TBL_SELEKTIONEN.ID ORDER BY TBL_MASKEN_FELDER.Reihenfolge";

            try
            {
                System.Data.DataTable dt = da.getDataTable(sql, dapc);

                return dt;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa ohe = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Warning, ex);
                ohe.Data.Add("SQL", sql);
                ohe.Data.Add("Parameter", dapc);

                GarbeRaHandler ehe = new GarbeRaHandler();
                ehe.Handle(ohe);
                return null;
            }
        }

        /// <summary>
        /// Uses the same joins as getAllMaskenFelder, restricted to one mask and ordered by
        /// Reihenfolge. It adds CodeFlag, which none of the other listing queries return. An
        /// unknown MaskenID yields an empty table, not null.
        /// </summary>
        public System.Data.DataTable getFelderByMaskenID(int MaskenID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();

            String sql = "SELECT TBL_FELDDEFINITIONEN.ID, TBL_MASKEN_FELDER.ID as RelationID,  TBL_MASKEN_FELDER.REIHENFOLGE, TBL_FELDDEFINITIONEN.MaskenUebergreifend, TBL_FELDDEFINITIONEN.RegexID, TBL_FELDDEFINITIONEN.DatenTypCode,TBL_FELDDEFINITIONEN.AnzahlZeilen,TBL_FELDDEFINITIONEN.maximalebreite ,TBL_FELDDEFINITIONEN.SelectionBox, TBL_FELDDEFINITIONEN.Name, TBL_FELDDEFINITIONEN.EDITIERBAR, TBL_FELDDEFINITIONEN.Script, TBL_FELDDEFINITIONEN.CodeFlag AS CodeFlag, TBL_REGEX.Regex, TBL_REGEX.Hint, TBL_MASKEN_FELDER.Pflichtfeld, TBL_SELEKTIONEN.ID AS SelektionenID FROM TBL_FELDDEFINITIONEN INNER JOIN TBL_MASKEN_FELDER ON TBL_FELDDEFINITIONEN.ID = TBL_MASKEN_FELDER.FeldDefinitionenID INNER JOIN TBL_MASKEN ON TBL_MASKEN_FELDER.MaskenID = TBL_MASKEN.ID LEFT OUTER JOIN TBL_REGEX ON TBL_FELDDEFINITIONEN.RegexID = TBL_REGEX.ID LEFT OUTER JOIN TBL_SELEKTIONEN ON TBL_FELDDEFINITIONEN.SelectionID = TBL_SELEKTIONEN.ID WHERE (TBL_MASKEN_FELDER.MASKENID = @MASKENID) ORDER BY TBL_MASKEN_FELDER.Reihenfolge";

            try
            {
                dapc.Add("@MASKENID", MaskenID, SqlDbType.Int);
                System.Data.DataTable dt = da.getDataTable(sql, dapc);

                return dt;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa ohe = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Warning, ex);
                ohe.Data.Add("SQL", sql);
                ohe.Data.Add("Parameter", dapc);
                ohe.Data.Add("MaskenID", MaskenID);

                GarbeRaHandler ehe = new GarbeRaHandler();
                ehe.Handle(ohe);
                return null;
            }



        }


        /// <summary>
        /// Uses the same filter as getFelderByMaskenID but sorts by field name. It returns the mask
        /// ID as MaskeID instead of CodeFlag.
        /// </summary>
        public System.Data.DataTable getFelderByMaskenIDOrderByName(int MaskenID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();

            String sql = "SELECT TBL_FELDDEFINITIONEN.ID,  TBL_MASKEN_FELDER.ID as RelationID,  TBL_MASKEN_FELDER.REIHENFOLGE, TBL_FELDDEFINITIONEN.MaskenUebergreifend, TBL_FELDDEFINITIONEN.RegexID, TBL_FELDDEFINITIONEN.DatenTypCode,TBL_FELDDEFINITIONEN.AnzahlZeilen,TBL_FELDDEFINITIONEN.maximalebreite ,TBL_FELDDEFINITIONEN.SelectionBox, TBL_FELDDEFINITIONEN.Name, TBL_FELDDEFINITIONEN.EDITIERBAR, TBL_FELDDEFINITIONEN.Script, TBL_REGEX.Regex, TBL_REGEX.Hint, TBL_MASKEN_FELDER.Pflichtfeld, TBL_SELEKTIONEN.ID AS SelektionenID, TBL_MASKEN_FELDER.MASKENID AS MaskeID FROM TBL_FELDDEFINITIONEN INNER JOIN TBL_MASKEN_FELDER ON TBL_FELDDEFINITIONEN.ID = TBL_MASKEN_FELDER.FeldDefinitionenID INNER JOIN TBL_MASKEN ON TBL_MASKEN_FELDER.MaskenID = TBL_MASKEN.ID LEFT OUTER JOIN TBL_REGEX ON TBL_FELDDEFINITIONEN.RegexID = TBL_REGEX.ID LEFT OUTER JOIN TBL_SELEKTIONEN ON TBL_FELDDEFINITIONEN.SelectionID = TBL_SELEKTIONEN.ID WHERE (TBL_MASKEN_FELDER.MASKENID = @MASKENID) ORDER BY TBL_FELDDEFINITIONEN.Name";

            try
            {
                dapc.Add("@MASKENID", MaskenID, SqlDbType.Int);
                System.Data.DataTable dt = da.getDataTable(sql, dapc);

                return dt;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa ohe = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Warning, ex);
                ohe.Data.Add("SQL", sql);
                ohe.Data.Add("Parameter", dapc);
                ohe.Data.Add("MaskenID", MaskenID);

                GarbeRaHandler ehe = new GarbeRaHandler();
                ehe.Handle(ohe);
                return null;
            }



        }



















        /// <summary>
        /// Collects the fields of every mask that TBL_NUTZUNGSARTEN_MASKEN links to the
        /// Nutzungsart, sorted by field name. There is no DISTINCT, so a field assigned to two such
        /// masks appears twice, told apart by MaskeID and RelationID.
        /// </summary>
        public System.Data.DataTable getFelderByMaskenFromNutzungsartOrderByName(int NutzungsartID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();

            String sql = "SELECT TBL_FELDDEFINITIONEN.ID, TBL_MASKEN_FELDER.ID as RelationID,  TBL_MASKEN_FELDER.REIHENFOLGE, TBL_FELDDEFINITIONEN.MaskenUebergreifend, TBL_FELDDEFINITIONEN.RegexID, TBL_FELDDEFINITIONEN.DatenTypCode,TBL_FELDDEFINITIONEN.AnzahlZeilen,TBL_FELDDEFINITIONEN.maximalebreite ,TBL_FELDDEFINITIONEN.SelectionBox, TBL_FELDDEFINITIONEN.Name, TBL_FELDDEFINITIONEN.EDITIERBAR, TBL_FELDDEFINITIONEN.Script, TBL_REGEX.Regex, TBL_REGEX.Hint, TBL_MASKEN_FELDER.Pflichtfeld, TBL_SELEKTIONEN.ID AS SelektionenID, TBL_MASKEN_FELDER.MASKENID AS MaskeID FROM TBL_FELDDEFINITIONEN INNER JOIN TBL_MASKEN_FELDER ON TBL_FELDDEFINITIONEN.ID = TBL_MASKEN_FELDER.FeldDefinitionenID INNER JOIN TBL_MASKEN ON TBL_MASKEN_FELDER.MaskenID = TBL_MASKEN.ID LEFT OUTER JOIN TBL_REGEX ON TBL_FELDDEFINITIONEN.RegexID = TBL_REGEX.ID LEFT OUTER JOIN TBL_SELEKTIONEN ON TBL_FELDDEFINITIONEN.SelectionID = TBL_SELEKTIONEN.ID WHERE  (TBL_MASKEN_FELDER.MASKENID IN ( SELECT TBL_MASKEN.ID  FROM TBL_MASKEN INNER JOIN TBL_NUTZUNGSARTEN_MASKEN ON TBL_NUTZUNGSARTEN_MASKEN.MaskenID = TBL_MASKEN.ID WHERE (TBL_NUTZUNGSARTEN_MASKEN.NutzungsartID = @NUTZUNGSARTID ))) ORDER BY TBL_FELDDEFINITIONEN.Name";

            try
            {
                dapc.Add("@NUTZUNGSARTID", NutzungsartID, SqlDbType.Int);
                System.Data.DataTable dt = da.getDataTable(sql, dapc);

                return dt;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa ohe = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Warning, ex);
                ohe.Data.Add("SQL", sql);
                ohe.Data.Add("Parameter", dapc);
                ohe.Data.Add("NutzungsartID", NutzungsartID);

                GarbeRaHandler ehe = new GarbeRaHandler();
                ehe.Handle(ohe);
                return null;
            }



        }


        /// <summary>
        /// Sets Reihenfolge on one TBL_MASKEN_FELDER row, identified by that row's own ID rather
        /// than by mask or field ID. This is the RelationID returned by the listing queries and by
        /// getMasken_Feld_RelationID. No other rows are shifted, and errors are not caught.
        /// </summary>
        public void updateMasken_Feld_Reihenfolge(int MaskenFeldID, int Reihenfolge)
        {



            DataAccessParameterCollection dapc = new DataAccessParameterCollection();
            String sql = "Update TBL_Masken_Felder set Reihenfolge = @REIHENFOLGE where ID = @ID";

            dapc.Add("@ID", MaskenFeldID, SqlDbType.Int);
            dapc.Add("@REIHENFOLGE", Reihenfolge, SqlDbType.Int);
            da.sendStatement(sql, dapc);


        }

        /// <summary>
        /// getFelderDatenByObjektID
        /// </summary>
        /// <returns>DataTable with Columns: Name, Wert, FELDDEFINITIONSID</returns>
        public System.Data.DataTable getFelderDatenByObjektID(int ObjektID)
        {
            // The inner join returns only fields that have a value row for this object. An object
            // with no stored values gives an empty table, and a failed query gives null.
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();

            String sql = "SELECT TBL_FELDDEFINITIONEN.Name, TBL_OBJEKTE_DATEN.Wert, TBL_FELDDEFINITIONEN.ID AS FELDDEFINITIONSID FROM TBL_FELDDEFINITIONEN INNER JOIN TBL_OBJEKTE_DATEN ON TBL_FELDDEFINITIONEN.ID = TBL_OBJEKTE_DATEN.FeldDefinitionenID where TBL_OBJEKTE_DATEN.OBJEKTID = @OBJEKTID";


            try
            {
                dapc.Add("@OBJEKTID", ObjektID, SqlDbType.Int);
                System.Data.DataTable dt = da.getDataTable(sql, dapc);

                return dt;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa ohe = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Warning, ex);
                ohe.Data.Add("SQL", sql);
                ohe.Data.Add("Parameter", dapc);
                ohe.Data.Add("ObjektID", ObjektID);

                GarbeRaHandler ehe = new GarbeRaHandler();
                ehe.Handle(ohe);
                return null;
            }
        }

        /// <summary>
        /// Does the same as getFelderDatenByObjektID but reads TBL_INVENTAR_DATEN. It returns the
        /// same three columns, an empty table for an item with no values, and null on failure.
        /// </summary>
        public System.Data.DataTable getFelderDatenByInventarID(int pInventarID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();

            String sql = "SELECT TBL_FELDDEFINITIONEN.Name, TBL_INVENTAR_DATEN.Wert, TBL_FELDDEFINITIONEN.ID AS FELDDEFINITIONSID FROM TBL_FELDDEFINITIONEN INNER JOIN TBL_INVENTAR_DATEN ON TBL_FELDDEFINITIONEN.ID = TBL_INVENTAR_DATEN.FeldDefinitionenID where TBL_INVENTAR_DATEN.INVENTARID = @INVENTARID";

            try
            {
                dapc.Add("@INVENTARID", pInventarID, SqlDbType.Int);
                DataTable dt = da.getDataTable(sql, dapc);

                return dt;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa ohe = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Warning, ex);
                ohe.Data.Add("SQL", sql);
                ohe.Data.Add("Parameter", dapc);
                ohe.Data.Add("pInventarID", pInventarID);

                GarbeRaHandler ehe = new GarbeRaHandler();
                ehe.Handle(ohe);
                return null;
            }
        }


        /// <summary>
        /// Takes a user ID and returns TBL_MASKEN rows for masks linked to any Warengruppe that
        /// dbo.hudiv_fnGetWarengruppen yields for that user with the 'open' argument, sorted by
        /// mask name. Because the filter is an IN subquery, a mask linked to several such groups
        /// still appears once.
        /// </summary>
        public System.Data.DataTable GetSpecialMaskeByFeld(int pBenutzerID)
        { 
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();

            String sql = " SELECT     ID, Name, LayoutXML, Bezeichnung FROM dbo.TBL_MASKEN WHERE (ID IN (SELECT     dbo.TBL_WARENGRUPPEN_MASKEN.MaskenID " +
                                        " FROM dbo.TBL_WARENGRUPPEN_MASKEN INNER JOIN dbo.TBL_MASKEN AS TBL_MASKEN_1 ON dbo.TBL_WARENGRUPPEN_MASKEN.MaskenID = TBL_MASKEN_1.ID WHERE      " +
                                        "  (dbo.TBL_WARENGRUPPEN_MASKEN.WarengruppenID IN " +
                                        " (SELECT ID FROM  dbo.hudiv_fnGetWarengruppen(@pBenutzerID, 'open') AS hudiv_fnGetWarengruppen_1)))) ORDER BY dbo.TBL_MASKEN.Name ";

            try
            {
                dapc.Add("@pBenutzerID", pBenutzerID, SqlDbType.Int);
                DataTable dt = da.getDataTable(sql, dapc);

                return dt;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa ohe = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Warning, ex);
                ohe.Data.Add("SQL", sql);
                ohe.Data.Add("Parameter", dapc);
                ohe.Data.Add("pBenutzerID", pBenutzerID);

                GarbeRaHandler ehe = new GarbeRaHandler();
                ehe.Handle(ohe);
                return null;
            }
        }

        /// <summary>
        /// Takes Warengruppe objects instead of a user ID. It returns one DISTINCT row per
        /// mask/field pair (MaskeID, field Name, field ID, MaskenNamen) for masks linked to any of
        /// the groups. Unlike the other overload, it returns fields rather than mask rows.
        /// </summary>
        public System.Data.DataTable GetSpecialMaskeByFeld(System.Collections.Generic.List<ZenraVo.BLL.Warengruppe> pAvailableWarengruppen)
        {
            System.Text.StringBuilder sWarengruppen = new System.Text.StringBuilder();
            foreach (ZenraVo.BLL.Warengruppe war in pAvailableWarengruppen)
            {
                // Each ID is prefixed with a comma, so IDs 3, 7 and 12 build ",3,7,12".
                sWarengruppen.Append("," + war.ID);
            }
            if(sWarengruppen.Length>0)
            {
                // Removing the first character turns ",3,7,12" into "3,7,12" for the IN clause. An
                // empty list skips the query and returns null, because IN () is not valid SQL.
                sWarengruppen.Remove(0, 1);

            DataAccessParameterCollection dapc = new DataAccessParameterCollection();

            // The ID list is inserted into the SQL text, so dapc stays empty and the IDs appear
            // only inside the logged SQL.
            String sql = string.Format(" SELECT DISTINCT " +
                      " dbo.TBL_MASKEN_FELDER.MaskenID  AS MaskeID, dbo.TBL_FELDDEFINITIONEN.Name, dbo.TBL_FELDDEFINITIONEN.ID, dbo.TBL_MASKEN.Name AS MaskenNamen" +
                      " FROM dbo.TBL_MASKEN INNER JOIN " +
                      " dbo.TBL_FELDDEFINITIONEN INNER JOIN " +
                      " dbo.TBL_MASKEN_FELDER ON dbo.TBL_FELDDEFINITIONEN.ID = dbo.TBL_MASKEN_FELDER.FeldDefinitionenID ON " +
                      " dbo.TBL_MASKEN.ID = dbo.TBL_MASKEN_FELDER.MaskenID INNER JOIN" +
                      " dbo.TBL_WARENGRUPPEN_MASKEN ON dbo.TBL_MASKEN.ID = dbo.TBL_WARENGRUPPEN_MASKEN.MaskenID" +
                      " WHERE (dbo.TBL_WARENGRUPPEN_MASKEN.WarengruppenID IN ({0})) ",sWarengruppen.ToString());

            try
            {
                DataTable dt = da.getDataTable(sql, dapc);

                return dt;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa ohe = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Warning, ex);
                ohe.Data.Add("SQL", sql);
                ohe.Data.Add("Parameter", dapc);

                GarbeRaHandler ehe = new GarbeRaHandler();
                ehe.Handle(ohe);
                return null;
            }
            }
            else
                return null;
        }


        /// <summary>
        /// Returns MaskeID, field Name, field ID and MaskenNamen for masks linked to group pWID.
        /// Rows come back only when pWID is also among the groups dbo.hudiv_fnGetWarengruppen
        /// returns for the user; otherwise the result is empty.
        /// </summary>
        public System.Data.DataTable GetFeldByMaskenFromWarengruppe(int pBenutzerID, int pWID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();

            // The WHERE on TBL_MASKEN_FELDER.MaskenID removes the null rows that the RIGHT OUTER
            // JOIN adds for masks without fields. Each row is therefore one assignment, and Name
            // is null only when its definition row is missing.
            String sql = " SELECT  dbo.TBL_MASKEN_FELDER.MaskenID AS MaskeID, dbo.TBL_FELDDEFINITIONEN.Name AS Name " +
                            " , dbo.TBL_MASKEN_FELDER.FeldDefinitionenID AS ID, dbo.TBL_MASKEN.Name AS MaskenNamen " +
                            "  FROM  dbo.TBL_MASKEN_FELDER RIGHT OUTER JOIN dbo.TBL_MASKEN ON " +
                            "      dbo.TBL_MASKEN_FELDER.MaskenID = dbo.TBL_MASKEN.ID  " +
                            "      LEFT OUTER JOIN dbo.TBL_FELDDEFINITIONEN ON dbo.TBL_MASKEN_FELDER.FeldDefinitionenID = dbo.TBL_FELDDEFINITIONEN.ID " +
                            "  WHERE  dbo.TBL_MASKEN_FELDER.MaskenID  IN  ( SELECT   dbo.TBL_MASKEN.ID " +
                            "   FROM dbo.TBL_WARENGRUPPEN_MASKEN INNER JOIN dbo.TBL_MASKEN ON dbo.TBL_WARENGRUPPEN_MASKEN.MaskenID = dbo.TBL_MASKEN.ID WHERE " +
                            "     (dbo.TBL_WARENGRUPPEN_MASKEN.WarengruppenID IN (SELECT ID FROM  dbo.hudiv_fnGetWarengruppen(@pBenutzerID, 'open')) AND " +
                            "   (dbo.TBL_WARENGRUPPEN_MASKEN.WarengruppenID = @pWID) )) ORDER BY dbo.TBL_MASKEN.Name ";

            try
            {
                dapc.Add("@pBenutzerID", pBenutzerID, SqlDbType.Int);
                dapc.Add("@pWID", pWID, SqlDbType.Int);
                DataTable dt = da.getDataTable(sql, dapc);

                return dt;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa ohe = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Warning, ex);
                ohe.Data.Add("SQL", sql);
                ohe.Data.Add("Parameter", dapc);
                ohe.Data.Add("pBenutzerID", pBenutzerID);
                ohe.Data.Add("pWID", pWID);

                GarbeRaHandler ehe = new GarbeRaHandler();
                ehe.Handle(ohe);
                return null;
            }

        }



        /// <summary>
        /// Returns the raw TBL_MASKEN_FELDER rows that use the field definition, one per
        /// assignment. An empty table means the field is on no mask.
        /// </summary>
        public System.Data.DataTable getMaskenByFeldID(int FeldID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();

            String sql = "Select * from TBL_MASKEN_FELDER where FeldDefinitionenID = @FELDDEFINITIONENID";

            try
            {
                dapc.Add("@FELDDEFINITIONENID", FeldID, SqlDbType.Int);
                System.Data.DataTable dt = da.getDataTable(sql, dapc);

                return dt;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa ohe = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Warning, ex);
                ohe.Data.Add("SQL", sql);
                ohe.Data.Add("Parameter", dapc);
                ohe.Data.Add("FeldID", FeldID);


                GarbeRaHandler ehe = new GarbeRaHandler();
                ehe.Handle(ohe);
                return null;
            }

        }


        /// <summary>
        /// Returns the TBL_MASKEN_FELDER ID for the pair, which is the value
        /// updateMasken_Feld_Reihenfolge expects. Convert.ToInt32 maps a null string to 0 and
        /// throws on non-numeric text. With no try block, that exception reaches the caller.
        /// </summary>
        public int getMasken_Feld_RelationID(int MaskenID, int FeldID)
        {
            DataAccessParameterCollection dapc = new DataAccessParameterCollection();

            String sql = "Select ID from TBL_MASKEN_FELDER where MaskenID = @MASKENID AND FeldDefinitionenID = @FELDID";

            dapc.Add("@MASKENID", MaskenID, SqlDbType.Int);
            dapc.Add("FELDID", FeldID, SqlDbType.Int);

            return System.Convert.ToInt32(da.getScalar(sql, dapc));

        }
        #endregion
    }
}
