/*
 * Data-access methods for three areas: the required-field flag on links between dynamic lists and
 * fields, companies (MOD_FIRMEN) with their goods-group costs, and relations between booking types
 * (Buchungsart) and goods groups (Warengruppe) with per-company costs. Each method builds a
 * DAL.DataAccessParameterCollection and pairs it with SQL text or a stored procedure name for the
 * da calls. Most methods catch exceptions and wrap them in a GarbeRa that carries the SQL, the
 * parameters and the arguments in Data. They pass it to GarbeRaHandler and return a fallback:
 * false, null, -1 or nothing. Methods without a try block let exceptions reach the caller.
 * getWarengruppenBezeichnungen_Kosten_ByBuchungsarten_Firmen combines two of the lookups here with
 * getWarenGruppeByBuchungsart_WGID to join costs with goods-group names in memory.
 */
using System;
using System.Data;

namespace ZenraVo.Database
{
    public partial class DB
    {
        #region dynFeldverwaltung

        /// <summary>
        /// Sets the Pflichtfeld
        /// If true, the User is forced to choose an value for this field
        /// The DataType "checkbox" is not affected by this property.
        /// </summary>
        public bool alterPflichtfeldOnDynListen_FelderByID(int DynListenID, int FeldID, bool Pflichtfeld)
        {
            // Sets Pflichtfeld on the link rows matching the list and field pair. Returns true
            // when the statement was sent without an exception, and false after the error has been
            // reported. A pair that matches no row still returns true, because an UPDATE that
            // touches zero rows raises no error.
            DAL.DataAccessParameterCollection param = new DAL.DataAccessParameterCollection();

            string sql = "Update TBL_DYNLISTEN_FELDDEFINITIONEN SET PFLICHTFELD = @PFLICHTFELD WHERE DynListenID = @DynListenID AND FeldDefinitionsID = @FeldID";

            // The parameter adds are inside the try, so a failure while building them is also
            // reported and turns into false.
            try
            {
                param.Add("@DynListenID", DynListenID, SqlDbType.Int);
                param.Add("@FeldID", FeldID, SqlDbType.Int);
                param.Add("@Pflichtfeld", Pflichtfeld, SqlDbType.Bit);

                da.sendStatement(sql, param);
                // Reached only when sendStatement did not throw.
                return true;
            }
            catch (Exception err)
            {
                // Error-level report whose Data holds the SQL text, the parameter collection and
                // every argument, so the handler sees exactly what was sent.
                GarbeRa.GarbeRa err2 = new GarbeRa.GarbeRa(err.Message, GarbeRa.GarbeRaLevel.Error, err);
                err2.Data.Add("SQL", sql);
                err2.Data.Add("Parameter", param);
                err2.Data.Add("DynListenID", DynListenID);
                err2.Data.Add("FeldID", FeldID);
                err2.Data.Add("Pflichtfeld", Pflichtfeld);
                new GarbeRa.GarbeRaHandler().Handle(err2);
                return false;
            }
        }

        /// <summary>
        /// Returns the unique identificator of the relation between DynListen and the field (as defined in TBL_DYNLISTEN_FELDDEFINITIONEN)
        /// </summary>
        /// <returns>Unique indentificator of the relation</returns>
        public int getDynListen_Feld_RelationID(int DynListenID, int FeldID)
        {
            // No try block here, so any exception from the query or from the conversion reaches
            // the caller unreported.
            DAL.DataAccessParameterCollection param = new DAL.DataAccessParameterCollection();
            string sql = "Select ID from TBL_DYNLISTEN_FELDDEFINITIONEN where DynListenID = @DYNLISTENID AND FeldDefinitionsID = @FELDID";
            param.Add("@DYNLISTENID", DynListenID, SqlDbType.Int);
            param.Add("@FELDID", FeldID, SqlDbType.Int);
            // Convert.ToInt32 turns a null scalar into 0, so a pair with no link row yields 0
            // rather than an ID. Text that is not a number throws a FormatException.
            return Convert.ToInt32(da.getScalar(sql, param));
        }

        /// <summary>
        /// Returns all dynamic lists where a certain field is assigned to
        /// </summary>
        /// <returns>Datatable with the columns needed to link the table TBL_DYNLISTEN_FELDDEFINITIONEN</returns>
        public DataTable getDynListenByFeldID(int FeldID)
        {
            // Returns all columns of each link row for the field, one row per list the field
            // belongs to. Null means the query failed and was reported, so callers must tell null
            // apart from a table with no rows.
            DAL.DataAccessParameterCollection param = new DAL.DataAccessParameterCollection();
            string sql = "Select * from TBL_DYNLISTEN_FELDDEFINITIONEN where FeldDefinitionsID = @FELDDEFINITIONENID";

            try
            {
                param.Add("@FELDDEFINITIONENID", FeldID, SqlDbType.Int);
                DataTable dt = da.getDataTable(sql, param);
                return dt;
            }
            catch (Exception err)
            {
                GarbeRa.GarbeRa err2 = new GarbeRa.GarbeRa(err.Message, GarbeRa.GarbeRaLevel.Error, err);
                err2.Data.Add("SQL", sql);
                err2.Data.Add("Parameter", param);
                err2.Data.Add("FeldID", FeldID);
                new GarbeRa.GarbeRaHandler().Handle(err2);
                return null;
            }
        }

        /// <summary>
        /// Returns all fields (columns) that belongs to a certain list
        /// </summary>
        public DataTable getFelderByDynListenID(int DynListenID)
        {
            DAL.DataAccessParameterCollection param = new DAL.DataAccessParameterCollection();
            // Reads from the INFORMATION_SCHEMA.COLUMNS catalog view for the table named in the
            // SQL text. The result has a single column, column_name, with one row per column of
            // that table.
            string sql = "SELECT column_name FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'dynTBL_INVENTAR_TANKDATEN'";

            try
            {
                param.Add("@DYNLISTENID", DynListenID, SqlDbType.Int);
                DataTable dt = da.getDataTable(sql, param);
                return dt;
            }
            catch (Exception err)
            {
                // On failure the list ID goes into the report and null is returned.
                GarbeRa.GarbeRa err2 = new GarbeRa.GarbeRa(err.Message, GarbeRa.GarbeRaLevel.Error, err);
                err2.Data.Add("SQL", sql);
                err2.Data.Add("Parameter", param);
                err2.Data.Add("DYNLISTENID", DynListenID);
                new GarbeRa.GarbeRaHandler().Handle(err2);
                return null;
            }
        }

        /// <summary>
        /// Gets the value of "pflichtfeld" (see func. alter...) of a certain field in a certain list
        /// </summary>
        public bool getPflichtfeldByDynListenID(int DynListenID, int FeldID)
        {
            // No try block here either, so exceptions from the query or the conversion reach the
            // caller.
            DAL.DataAccessParameterCollection param = new DAL.DataAccessParameterCollection();
            string sql = "Select Pflichtfeld from TBL_DYNLISTEN_FELDDEFINITIONEN WHERE DynListenID = @DYNLISTENID AND FeldDefinitionsID = @FELDID";
            param.Add("@DYNLISTENID", DynListenID, SqlDbType.Int);
            param.Add("@FELDID", FeldID, SqlDbType.Int);

            // If the scalar arrives as text, Convert.ToBoolean accepts only "True" or "False" in
            // any case and throws on other text such as "1". A missing row gives null and
            // therefore false, the same answer as a field that is not required.
            return Convert.ToBoolean(da.getScalar(sql, param));
        }
        #endregion

        #region dynListenverwaltung

        #endregion

        #region modDynListenverwaltungFirma

        /// <summary>
        /// Gets all the firma
        /// </summary>
        public DataTable getFirmen()
        {
            // The parameter collection stays empty. It is still passed to the query and added to
            // the report on failure.
            DAL.DataAccessParameterCollection param = new DAL.DataAccessParameterCollection();

            string sql = "Select * from MOD_FIRMEN";

            try
            {
                // Returns every company row with all its columns, or null after a reported
                // failure.
                return da.getDataTable(sql, param);

            }
            catch (Exception err)
            {
                GarbeRa.GarbeRa err2 = new GarbeRa.GarbeRa(err.Message, GarbeRa.GarbeRaLevel.Error, err);
                err2.Data.Add("SQL", sql);
                err2.Data.Add("Parameter", param);
                new GarbeRa.GarbeRaHandler().Handle(err2);
                return null;
            }
        }

        /// <summary>
        /// Adds a new Firma
        /// </summary>
        public void addFirma(string Name, string barcode)
        {
            // Inserts one company. Nothing here checks the barcode for duplicates;
            // existsFirma_Barcode is the method that performs that check.
            DAL.DataAccessParameterCollection param = new DAL.DataAccessParameterCollection();

            string sql = "Insert into MOD_FIRMEN (Name, Barcodenummer) VALUES (@NAME,@BARCODE)";

            try
            {
                param.Add("@NAME", Name, SqlDbType.VarChar);
                param.Add("@BARCODE", barcode, SqlDbType.VarChar);

                // The method returns nothing, so a caller cannot tell from the return value
                // whether the insert succeeded.
                da.sendStatement(sql, param);

            }
            catch (Exception err)
            {
                // Critical-level report. Name and barcode go into Data only when they are
                // non-null, while the integer arguments in these reports are always added.
                GarbeRa.GarbeRa err2 = new GarbeRa.GarbeRa(err.Message, GarbeRa.GarbeRaLevel.Critical, err);
                err2.Data.Add("SQL", sql);
                err2.Data.Add("Parameter", param);
                if (Name != null)
                    err2.Data.Add("Name", Name);
                if (barcode != null)
                    err2.Data.Add("barcode", barcode);

                new GarbeRa.GarbeRaHandler().Handle(err2);
            }
        }

        /// <summary>
        /// Adds Waregroupe as defined in TBL_WARENGRUPPEN to the company
        /// </summary>
        public void addWarenGruppetoFirma(int FirmaID, int WGID, string Kosten)
        {
            // Kosten is sent as VarChar text, not as a numeric type, so its format is whatever
            // string the caller supplies.
            DAL.DataAccessParameterCollection param = new DAL.DataAccessParameterCollection();

            // Adds one cost row for the company and goods-group pair. A second call with the same
            // pair tries to insert another row. AlterKostenOnWarenGruppen_Firmen then updates
            // every row for that pair.
            string sql = "Insert into MOD_FIRMEN_WARENGRUPPEN_KOSTEN (FirmenID, WarengruppeID, Kosten) Values (@FirmaID, @WGID, @Kosten)";

            try
            {
                param.Add("@FirmaID", FirmaID, SqlDbType.Int);
                param.Add("@WGID", WGID, SqlDbType.Int);
                param.Add("@Kosten", Kosten, SqlDbType.VarChar);

                da.sendStatement(sql, param);

            }
            catch (Exception err)
            {
                GarbeRa.GarbeRa err2 = new GarbeRa.GarbeRa(err.Message, GarbeRa.GarbeRaLevel.Critical, err);
                err2.Data.Add("SQL", sql);
                err2.Data.Add("Parameter", param);
                err2.Data.Add("FirmaID", FirmaID);
                err2.Data.Add("WGID", WGID);
                if (Kosten != null)
                    err2.Data.Add("Kosten", Kosten);

                new GarbeRa.GarbeRaHandler().Handle(err2);
            }
        }

        /// <summary>
        /// Deletes Warengruppe for the company
        /// </summary>
        public void RemoveWarenGruppeFromFirma(int FirmaID, int WGID)
        {
            DAL.DataAccessParameterCollection param = new DAL.DataAccessParameterCollection();

            // Removes every cost row for the company and goods-group pair, however many exist.
            string sql = "Delete from MOD_FIRMEN_WARENGRUPPEN_KOSTEN where FirmenID = @FirmaID AND WarengruppeID = @WGID";


            try
            {
                param.Add("@FirmaID", FirmaID, SqlDbType.Int);
                param.Add("@WGID", WGID, SqlDbType.Int);

                // A pair with no rows deletes nothing and raises no error.
                da.sendStatement(sql, param);
            }
            catch (Exception err)
            {
                GarbeRa.GarbeRa err2 = new GarbeRa.GarbeRa(err.Message, GarbeRa.GarbeRaLevel.Critical, err);
                err2.Data.Add("SQL", sql);
                err2.Data.Add("Parameter", param);
                err2.Data.Add("FirmaID", FirmaID);
                err2.Data.Add("WGID", WGID);

                new GarbeRa.GarbeRaHandler().Handle(err2);
            }
        }

        /// <summary>
        /// Updates data for a certain company
        /// </summary>
        public void updateFirma(int ID, string Name, string barcode)
        {
            DAL.DataAccessParameterCollection param = new DAL.DataAccessParameterCollection();

            // Both columns are always set, so a caller that changes only the name must still pass
            // the current barcode.
            string sql = "Update MOD_FIRMEN set Name = @NAME, Barcodenummer = @BARCODE where ID = @ID";

            try
            {
                param.Add("@ID", ID, SqlDbType.Int);
                param.Add("@NAME", Name, SqlDbType.VarChar);
                param.Add("@BARCODE", barcode, SqlDbType.VarChar);


                da.sendStatement(sql, param);

            }
            catch (Exception err)
            {
                GarbeRa.GarbeRa err2 = new GarbeRa.GarbeRa(err.Message, GarbeRa.GarbeRaLevel.Critical, err);
                err2.Data.Add("SQL", sql);
                err2.Data.Add("Parameter", param);
                err2.Data.Add("ID", ID);
                if (Name != null)
                    err2.Data.Add("Name", Name);
                if (barcode != null)
                    err2.Data.Add("barcode", barcode);

                new GarbeRa.GarbeRaHandler().Handle(err2);
            }
        }

        /// <summary>
        /// Deletes a certain company (with given ID)
        /// </summary>
        public void deleteFirma(int ID)
        {
            DAL.DataAccessParameterCollection param = new DAL.DataAccessParameterCollection();

            // Deletes only the MOD_FIRMEN row. This statement leaves untouched the cost rows in
            // MOD_FIRMEN_WARENGRUPPEN_KOSTEN and MOD_BUCHUNGSARTEN_WG_FIRMEN_KOSTEN that carry
            // this company's ID.
            string sql = "Delete from MOD_FIRMEN where ID = @ID";

            try
            {
                param.Add("@ID", ID, SqlDbType.Int);

                da.sendStatement(sql, param);

            }
            catch (Exception err)
            {
                GarbeRa.GarbeRa err2 = new GarbeRa.GarbeRa(err.Message, GarbeRa.GarbeRaLevel.Critical, err);
                err2.Data.Add("SQL", sql);
                err2.Data.Add("Parameter", param);
                err2.Data.Add("ID", ID);

                new GarbeRa.GarbeRaHandler().Handle(err2);
            }
        }

        /// <summary>
        /// Returns true if the certain barcode is in use with a different ID
        /// </summary>
        /// <param name="nichtzuBeachtendeID">ID to compare with</param>
        /// <returns>True if barcode is in use by a different company</returns>
        public bool existsFirma_Barcode(string barcode, int nichtzuBeachtendeID)
        {
            // Counts companies with the barcode while excluding the row with the given ID, so an
            // edited company never collides with itself. Example: a barcode is used only by
            // company 5. Passing ID 5 gives a count of 0 and false. Passing an ID that no row has
            // gives a count of 1 and true.
            DAL.DataAccessParameterCollection param = new DAL.DataAccessParameterCollection();
            string count = null;
            string sql = "SELECT COUNT(ID) FROM MOD_FIRMEN WHERE barcodenummer = @BARCODE and ID != @ID";


            // These adds and the query run outside the try, so a failing query throws to the
            // caller. Only the conversion below is reported.
            param.Add("@BARCODE", barcode, SqlDbType.VarChar);
            param.Add("@ID", nichtzuBeachtendeID, SqlDbType.Int);

            count = da.getScalar(sql, param);

            // An empty result string is read as "not in use" without any conversion.
            if (count.Length > 0)
            {
                try
                {
                    // Any count above zero means at least one other company holds the barcode.
                    int anzahl = Convert.ToInt32(count);
                    if (anzahl > 0)
                        return true;
                    else
                        return false;
                }
                catch (Exception err)
                {
                    GarbeRa.GarbeRa err2 = new GarbeRa.GarbeRa(err.Message, GarbeRa.GarbeRaLevel.Critical, err);
                    err2.Data.Add("SQL", sql);
                    err2.Data.Add("Parameter", param);
                    if (barcode != null)
                        err2.Data.Add("barcode", barcode);
                    err2.Data.Add("nichtzuBeachtendeID", nichtzuBeachtendeID);

                    new GarbeRa.GarbeRaHandler().Handle(err2);
                    // A count that cannot be converted is reported as Critical and treated as "not
                    // in use".
                    return false;
                }

            }
            else
                return false;
        }

        /// <summary>
        /// Gets the Costs+Warengruppen for a certain company and a buchungsart_WG (e.g. all article costs)
        /// </summary>
        /// <param name="Buchungsart_Wg_ID">the relation id TBL_BUCHUNGSARTEN_WARENGRUPPEN</param>
        public DataTable getBuchungsarten_WG_Firmen_KostenByFirma_AND_Buchungsart_WG_ID(int FirmaID, int Buchungsart_Wg_ID)
        {
            DAL.DataAccessParameterCollection param = new DAL.DataAccessParameterCollection();

            // Filters cost rows on both the company and the relation ID, giving one company's
            // costs for one booking-type/goods-group relation. Returns null after a reported
            // failure.
            string sql = "Select * from MOD_BUCHUNGSARTEN_WG_FIRMEN_KOSTEN where FirmenID = @FIRMENID AND Buchungsart_WG_ID = @Buchungsart_Wg_ID";

            try
            {
                param.Add("@FIRMENID", FirmaID, SqlDbType.Int);
                param.Add("@Buchungsart_Wg_ID", Buchungsart_Wg_ID, SqlDbType.Int);
                DataTable dt = da.getDataTable(sql, param);

                return dt;
            }
            catch (Exception err)
            {
                GarbeRa.GarbeRa err2 = new GarbeRa.GarbeRa(err.Message, GarbeRa.GarbeRaLevel.Critical, err);
                err2.Data.Add("SQL", sql);
                err2.Data.Add("Parameter", param);
                err2.Data.Add("FirmaID", FirmaID);
                err2.Data.Add("Buchungsart_Wg_ID", Buchungsart_Wg_ID);

                new GarbeRa.GarbeRaHandler().Handle(err2);
                return null;
            }
        }

        /// <summary>
        /// Gets all the ArticleCosts and warengruppen for a certain company
        /// </summary>
        public DataTable getBuchungsarten_WG_Firmen_KostenByFirma(int FirmenID)
        {
            DAL.DataAccessParameterCollection param = new DAL.DataAccessParameterCollection();

            // Returns all cost rows of one company across every relation.
            // getWarengruppenBezeichnungen_Kosten_ByBuchungsarten_Firmen later filters these rows
            // in memory.
            string sql = "Select * from MOD_BUCHUNGSARTEN_WG_FIRMEN_KOSTEN where FirmenID = @FIRMENID";

            try
            {
                param.Add("@FIRMENID", FirmenID, SqlDbType.Int);
                DataTable dt = da.getDataTable(sql, param);

                return dt;
            }
            catch (Exception err)
            {
                GarbeRa.GarbeRa err2 = new GarbeRa.GarbeRa(err.Message, GarbeRa.GarbeRaLevel.Error, err);
                err2.Data.Add("SQL", sql);
                err2.Data.Add("Parameter", param);
                err2.Data.Add("FirmenID", FirmenID);

                new GarbeRa.GarbeRaHandler().Handle(err2);
                return null;
            }
        }

        #endregion

        #region modDynListenverwaltungBuchungsarten_WarenGruppen

        /// <summary>
        /// Adds a new relation between a buchungsart and waregroupe (each buchungsart is just related to an certain type of waregroupe)
        /// </summary>
        /// <returns>returns unique id of the new relation</returns>
        public int addBuchungsart_Warengruppe(int BuchungsartID, int WgID)
        {
            // Runs hudiv_addBuchungsart_Warengruppe with the two IDs and converts its result to
            // the new relation ID.
            DAL.DataAccessParameterCollection param = new DAL.DataAccessParameterCollection();

            try
            {
                param.Add("@BUCHUNGSARTID", BuchungsartID, SqlDbType.Int);
                param.Add("@WARENGRUPPEID", WgID, SqlDbType.Int);

                return Convert.ToInt32(da.excecuteStoredProcedure("hudiv_addBuchungsart_Warengruppe", param));
            }
            catch (Exception err)
            {
                GarbeRa.GarbeRa err2 = new GarbeRa.GarbeRa(err.Message, GarbeRa.GarbeRaLevel.Critical, err);
                err2.Data.Add("StoredProcedure", "hudiv_addBuchungsart_Warengruppe");
                err2.Data.Add("Parameter", param);
                err2.Data.Add("BuchungsartID", BuchungsartID);
                err2.Data.Add("WgID", WgID);

                new GarbeRa.GarbeRaHandler().Handle(err2);
                // -1 marks a reported failure, so callers must check for it before using the value
                // as an ID.
                return -1;
            }
        }

        /// <summary>
        /// Deletes the relationship between a waregroupe and a buchungsart
        /// </summary>
        public void removeBuchungsart_Warengruppe(int BuchungsartID, int WgID)
        {
            DAL.DataAccessParameterCollection param = new DAL.DataAccessParameterCollection();

            // Deletes by the pair of IDs rather than by relation ID, so every relation row with
            // this booking type and goods group is removed. Cost rows that point at those relation
            // IDs are not removed by this statement.
            string sql = "DELETE from MOD_BUCHUNGSARTEN_WARENGRUPPEN WHERE BuchungsartID = @BUCHUNGSARTID AND WarengruppeID = @WARENGRUPPEID";


            try
            {
                param.Add("@BUCHUNGSARTID", BuchungsartID, SqlDbType.Int);
                param.Add("@WARENGRUPPEID", WgID, SqlDbType.Int);

                da.sendStatement(sql, param);
            }
            catch (Exception err)
            {
                GarbeRa.GarbeRa err2 = new GarbeRa.GarbeRa(err.Message, GarbeRa.GarbeRaLevel.Critical, err);
                err2.Data.Add("SQL", sql);
                err2.Data.Add("Parameter", param);
                err2.Data.Add("BuchungsartID", BuchungsartID);
                err2.Data.Add("WgID", WgID);

                new GarbeRa.GarbeRaHandler().Handle(err2);
            }
        }

        /// <summary>
        /// Updates a relation between a buchungsart and a waregroupe
        /// </summary>
        public void updateBuchungsart_Warengruppe(int Buchungsart_WG_ID, int BuchungsartID, int WgID)
        {
            DAL.DataAccessParameterCollection param = new DAL.DataAccessParameterCollection();

            // Rewrites both keys of the one relation row found by its ID. The ID itself stays the
            // same, so cost rows that reference it now belong to the new pair.
            string sql = "Update MOD_BUCHUNGSARTEN_WARENGRUPPEN set BuchungsartID = @BUCHUNGSARTID, WarengruppeID = @WARENGRUPPEID where ID = @Buchungsart_WG_ID";


            try
            {
                param.Add("@BUCHUNGSARTID", BuchungsartID, SqlDbType.Int);
                param.Add("@WARENGRUPPEID", WgID, SqlDbType.Int);
                param.Add("@Buchungsart_WG_ID", Buchungsart_WG_ID, SqlDbType.Int);
                da.sendStatement(sql, param);
            }
            catch (Exception err)
            {
                GarbeRa.GarbeRa err2 = new GarbeRa.GarbeRa(err.Message, GarbeRa.GarbeRaLevel.Critical, err);
                err2.Data.Add("SQL", sql);
                err2.Data.Add("Parameter", param);
                err2.Data.Add("Buchungsart_WG_ID", Buchungsart_WG_ID);
                err2.Data.Add("BuchungsartID", BuchungsartID);
                err2.Data.Add("WgID", WgID);

                new GarbeRa.GarbeRaHandler().Handle(err2);
            }
        }

        /// <summary>
        /// Updates the costs of a company
        /// </summary>
        public void updateBuchungsart_WG_Firma_Kosten(int Buchungsart_WG_Firma_Kosten_ID, int BuchungsartWG_ID, int FirmenID, string Kosten)
        {
            DAL.DataAccessParameterCollection param = new DAL.DataAccessParameterCollection();

            // Rewrites all three columns of the cost row found by its ID. The relation, the
            // company and the cost must all be passed, even when only the cost changes.
            string sql = "Update MOD_BUCHUNGSARTEN_WG_FIRMEN_KOSTEN set Buchungsart_WG_ID = @BUCHUNGSART_WG_ID, FirmenID = @FIRMENID, Kosten = @KOSTEN where ID = @Buchungsart_WG_Firma_Kosten_ID";


            try
            {
                param.Add("@BUCHUNGSART_WG_ID", BuchungsartWG_ID, SqlDbType.Int);
                param.Add("@FIRMENID", FirmenID, SqlDbType.Int);
                param.Add("@KOSTEN", Kosten, SqlDbType.VarChar);
                param.Add("@Buchungsart_WG_Firma_Kosten_ID", Buchungsart_WG_Firma_Kosten_ID, SqlDbType.Int);

                da.sendStatement(sql, param);
            }
            catch (Exception err)
            {
                GarbeRa.GarbeRa err2 = new GarbeRa.GarbeRa(err.Message, GarbeRa.GarbeRaLevel.Critical, err);
                err2.Data.Add("SQL", sql);
                err2.Data.Add("Parameter", param);
                err2.Data.Add("Buchungsart_WG_Firma_Kosten_ID", Buchungsart_WG_Firma_Kosten_ID);
                err2.Data.Add("BuchungsartWG_ID", BuchungsartWG_ID);
                err2.Data.Add("FirmaId", FirmenID);
                if (Kosten != null)
                    err2.Data.Add("Kosten", Kosten);

                new GarbeRa.GarbeRaHandler().Handle(err2);
            }
        }

        /// <summary>
        /// Adds a new relation between a company and article costs
        /// </summary>
        public int addBuchungsart_WG_Firma_Kosten(int BuchungsartWG_ID, int FirmenID, string Kosten)
        {
            DAL.DataAccessParameterCollection param = new DAL.DataAccessParameterCollection();

            try
            {
                param.Add("@BUCHUNGSARTWG_ID", BuchungsartWG_ID, SqlDbType.Int);
                param.Add("@FIRMENID", FirmenID, SqlDbType.Int);
                // A null cost is sent as DBNull.Value, the ADO.NET value for SQL NULL, rather than
                // as a C# null.
                if (Kosten != null)
                {
                    param.Add("@KOSTEN", Kosten, SqlDbType.VarChar);
                }
                else {
                    param.Add("@KOSTEN", DBNull.Value, SqlDbType.VarChar);
                }

                // Runs hudiv_addBuchungsart_WG_Firma_Kosten and converts its result to the new
                // row's ID.
                return Convert.ToInt32(da.excecuteStoredProcedure("hudiv_addBuchungsart_WG_Firma_Kosten", param));
            }
            catch (Exception err)
            {
                GarbeRa.GarbeRa err2 = new GarbeRa.GarbeRa(err.Message, GarbeRa.GarbeRaLevel.Critical, err);
                err2.Data.Add("StoredProcedure", "hudiv_addBuchungsart_WG_Firma_Kosten");
                err2.Data.Add("Parameter", param);
                err2.Data.Add("BuchungsartWG_ID", BuchungsartWG_ID);
                err2.Data.Add("FirmaId", FirmenID);
                if (Kosten != null)
                    err2.Data.Add("Kosten", Kosten);

                new GarbeRa.GarbeRaHandler().Handle(err2);
                // As with the relation insert, -1 after a reported failure is not a valid ID.
                return -1;
            }
        }

        /// <summary>
        /// Deletes the relation between article costs and company
        /// </summary>
        public void deleteBuchungsart_WG_Firma_Kosten(int Buchungsart_WG_FIRMA_KOSTEN_ID)
        {
            DAL.DataAccessParameterCollection param = new DAL.DataAccessParameterCollection();

            // Deletes exactly one cost row by its own ID, unlike the pair-based deletes above.
            string sql = "Delete from MOD_BUCHUNGSARTEN_WG_FIRMEN_KOSTEN where ID = @Buchungsart_WG_FIRMA_KOSTEN_ID";


            try
            {
                param.Add("@Buchungsart_WG_FIRMA_KOSTEN_ID", Buchungsart_WG_FIRMA_KOSTEN_ID, SqlDbType.Int);

                da.sendStatement(sql, param);

            }
            catch (Exception err)
            {
                GarbeRa.GarbeRa err2 = new GarbeRa.GarbeRa(err.Message, GarbeRa.GarbeRaLevel.Critical, err);
                err2.Data.Add("SQL", sql);
                err2.Data.Add("Parameter", param);
                err2.Data.Add("Buchungsart_WG_FIRMA_KOSTEN_ID", Buchungsart_WG_FIRMA_KOSTEN_ID);
                new GarbeRa.GarbeRaHandler().Handle(err2);
            }
        }

        /// <summary>
        /// Gets the complete relation between a certain buchungsart and a certain waregroupe
        /// </summary>
        public DataTable getBuchungsart_WGByBuchungsartID_AND_WarengruppenID(int BchID, int WgID)
        {
            DAL.DataAccessParameterCollection param = new DAL.DataAccessParameterCollection();

            // The table may have no rows when the pair is not related. Null means a reported
            // failure.
            string sql = "Select * from MOD_BUCHUNGSARTEN_WARENGRUPPEN where BuchungsartID = @BchID AND WarengruppeID = @WgID";

            try
            {
                param.Add("@BchID", BchID, SqlDbType.Int);
                param.Add("@WgID", WgID, SqlDbType.Int);
                return da.getDataTable(sql, param);
            }
            catch (Exception err)
            {
                GarbeRa.GarbeRa err2 = new GarbeRa.GarbeRa(err.Message, GarbeRa.GarbeRaLevel.Error, err);
                err2.Data.Add("SQL", sql);
                err2.Data.Add("Parameter", param);
                err2.Data.Add("BchID", BchID);
                err2.Data.Add("WgID", WgID);
                new GarbeRa.GarbeRaHandler().Handle(err2);
                // Error-level report with both IDs in Data.
                return null;
            }
        }

        /// <summary>
        /// Gets the relation betwenn buchungsarten and waregroupen for a certain buchungsart
        /// </summary>
        public DataTable getBuchungsarten_WarenGruppenByBuchungsart(int BchID)
        {
            DAL.DataAccessParameterCollection param = new DAL.DataAccessParameterCollection();

            // Returns all relation rows of one booking type, one per linked goods group. Their ID
            // column is the value that cost rows hold in Buchungsart_WG_ID.
            string sql = "Select * from MOD_BUCHUNGSARTEN_WARENGRUPPEN where BuchungsartID = @BCHID";

            try
            {
                param.Add("@BCHID", BchID, SqlDbType.Int);
                DataTable dt = da.getDataTable(sql, param);

                return dt;
            }
            catch (Exception err)
            {
                GarbeRa.GarbeRa err2 = new GarbeRa.GarbeRa(err.Message, GarbeRa.GarbeRaLevel.Error, err);
                err2.Data.Add("SQL", sql);
                err2.Data.Add("Parameter", param);
                err2.Data.Add("BchID", BchID);
                new GarbeRa.GarbeRaHandler().Handle(err2);
                return null;
            }
        }

        /// <summary>
        /// Gets the waregroupe for a certain buchungsart-waregroupe object (e.g. waregroupe "lecture" for the buchungsart "Raus")
        /// </summary>
        public DataRow getWarenGruppeByBuchungsart_WGID(int Buchungsart_WG_ID)
        {
            DAL.DataAccessParameterCollection param = new DAL.DataAccessParameterCollection();
            // No try block here, so a failing query throws to the caller.
            string sql = "Select WarengruppeID from MOD_BUCHUNGSARTEN_WARENGRUPPEN where ID = @ID";
            param.Add("@ID", Buchungsart_WG_ID, SqlDbType.Int);

            string strWarengruppeID = (da.getScalar(sql, param));

            // A null or empty scalar means no relation row has this ID. Otherwise the goods-group
            // ID is converted and resolved to its full row by getWarengruppeByID.
            if (strWarengruppeID != "" && strWarengruppeID != null)
            {
                int WarengruppeID = Convert.ToInt32(strWarengruppeID);

                return getWarengruppeByID(WarengruppeID);
            }
            else {
                // Callers must handle this null before reading columns from the result.
                return null;
            }
        }

        /// <summary>
        /// Gets a buchungsart-waregroupe - company - costs (e.g. lecture for the buchungsart "raus" has the costs "x")
        /// </summary>
        public DataTable getWarengruppenBezeichnungen_Kosten_ByBuchungsarten_Firmen(int BuchungsartID, int FirmenID)
        {
            // Joins one company's cost rows with one booking type's relations and names each goods
            // group. The result has one row per matching cost row, with the goods-group ID, its
            // Name and the cost text.
            DAL.DataAccessParameterCollection param = new DAL.DataAccessParameterCollection();

            // Each source table is loaded once and the two are compared in nested loops, so the
            // work grows with relation rows times cost rows.
            DataTable firma_BuchungsartId_Kosten = getBuchungsarten_WG_Firmen_KostenByFirma(FirmenID);
            DataTable buchungsart_WG_Relationen = getBuchungsarten_WarenGruppenByBuchungsart(BuchungsartID);
            DataTable match_FirmaID_Buchungsart = new DataTable();

            match_FirmaID_Buchungsart.Rows.Clear();
            // Copies the cost table's columns in the same order, so a cost row's ItemArray can be
            // added unchanged and each value lands in the column of the same name.
            foreach (DataColumn col in firma_BuchungsartId_Kosten.Columns)
            {
                match_FirmaID_Buchungsart.Columns.Add(col.ColumnName, col.DataType, col.Expression);
            }

            // For each relation row, every cost row is scanned, and a cost row is kept when its
            // Buchungsart_WG_ID equals the relation's ID. Example: relations 10 and 11 with cost
            // rows on 10 and 12 keep one row, the one on 10.
            foreach (DataRow rowWG in buchungsart_WG_Relationen.Rows)
            {
                // IDs are read through ToString and Convert.ToInt32, so a DBNull ID becomes "" and
                // throws a FormatException.
                int Buchungsart_WG_ID = Convert.ToInt32(rowWG["ID"].ToString());

                foreach (DataRow rowArt in firma_BuchungsartId_Kosten.Rows)
                {
                    int kostenBuchungsart_WG_ID = Convert.ToInt32(rowArt["Buchungsart_WG_ID"].ToString());

                    if (kostenBuchungsart_WG_ID == Buchungsart_WG_ID)
                    {
                        // Rows.Add with an object array fills the columns by position, which
                        // matches because the schema was copied in order.
                        object[] werte = new object[rowArt.ItemArray.Length];
                        werte = rowArt.ItemArray;

                        match_FirmaID_Buchungsart.Rows.Add(werte);
                    }
                }
            }

            DataTable buchungsarten_Bezeichnung_kosten = new DataTable();
            buchungsarten_Bezeichnung_kosten.Rows.Clear();

            // Columns added by name only are typed as string, so the goods-group ID and the cost
            // are held as text in the result.
            buchungsarten_Bezeichnung_kosten.Columns.Add("ID");
            buchungsarten_Bezeichnung_kosten.Columns.Add("Name");
            buchungsarten_Bezeichnung_kosten.Columns.Add("Kosten");

            foreach (DataRow rowMatch in match_FirmaID_Buchungsart.Rows)
            {
                int BuchungsartID_WG = Convert.ToInt32(rowMatch["Buchungsart_WG_ID"].ToString());
                // DataRow lookup by name falls back to a case-insensitive match, so "kosten" finds
                // the Kosten column copied from the cost table.
                string Kosten = rowMatch["kosten"].ToString();

                // A null row here means the relation no longer exists, and reading warengruppe["Name"] would
                // then throw.
                DataRow warengruppe = getWarenGruppeByBuchungsart_WGID(BuchungsartID_WG);
                string WGName = warengruppe["Name"].ToString();
                int WGID = Convert.ToInt32(warengruppe["ID"].ToString());

                // Values are in the order ID, Name, Kosten to match the three columns above. Two
                // cost rows on one relation produce two rows with the same goods group.
                object[] werte = new object[3];
                werte[0] = WGID;
                werte[1] = WGName;
                werte[2] = Kosten;

                buchungsarten_Bezeichnung_kosten.Rows.Add(werte);
            }

            // The table is built here. When nothing matches it has the three columns and no rows.
            return buchungsarten_Bezeichnung_kosten;
        }

        #endregion

        #region modFirmenverwaltung       
        /// <summary>
        /// Overwrites the cost text on every MOD_FIRMEN_WARENGRUPPEN_KOSTEN row for the company and
        /// goods-group pair. If no such row exists, nothing is inserted and no error is raised, so
        /// addWarenGruppetoFirma must create the row first.
        /// </summary>
        public void AlterKostenOnWarenGruppen_Firmen(int FirmaID, int WgId, string kosten)
        {
            DAL.DataAccessParameterCollection param = new DAL.DataAccessParameterCollection();

            string sql = "Update MOD_FIRMEN_WARENGRUPPEN_KOSTEN set Kosten = @KOSTEN where FirmenID = @FIRMENID AND WarenGruppeID = @WGID";

            try
            {
                param.Add("@FIRMENID", FirmaID, SqlDbType.Int);
                param.Add("@WGID", WgId, SqlDbType.Int);
                param.Add("@KOSTEN", kosten, SqlDbType.VarChar);
                da.sendStatement(sql, param);

            }
            catch (Exception err)
            {
                // Critical-level report with both IDs. kosten is added only when it is non-null.
                GarbeRa.GarbeRa err2 = new GarbeRa.GarbeRa(err.Message, GarbeRa.GarbeRaLevel.Critical, err);
                err2.Data.Add("SQL", sql);
                err2.Data.Add("Parameter", param);
                err2.Data.Add("FirmaID", FirmaID);
                err2.Data.Add("WgId", WgId);
                if (kosten != null)
                    err2.Data.Add("kosten", kosten);
                new GarbeRa.GarbeRaHandler().Handle(err2);
            }
        }
        #endregion

    }
}
