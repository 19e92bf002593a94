/*
 * Reads consumption types (Verbrauchsart) from TBL_VERBRAUCHSARTEN, with their mask fields and
 * mappings if asked. It books stock changes, cancellations and per-field values through stored
 * procedures, and builds one report query over TBL_VERBRAUCH. All database work goes through the
 * single DataAccessSQLClient given to the constructor; InventarDB instances built from it and the
 * stored rights resolve field definitions. GetVerbrauchsdaten joins a fixed column list, one
 * sub-select per mask field, and AND fragments for type, user, date range and a field criterion
 * into one parameterised statement. Every other public method catches its exceptions, passes them
 * with the SQL or procedure parameters to a GarbeRaHandler, and reports failure as null or false.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using ZenraVo.DAL;

using GarbeRa;

namespace ZenraVo.BLL.Bestandsveraenderung
{
    /// <summary>
    /// Datenbank-Klasse für alle Bestandsveränderungen
    /// </summary>
    public class BestandsveraenderungDB
    {
        /// <summary>
        /// Every query in the class uses this connection, and it is also handed to each InventarDB
        /// created for field-definition lookups. The constructor stores it without a null check. A
        /// null here therefore fails inside a method: it surfaces as that method's failure value,
        /// or as an exception from GetVerbrauchsdaten, which has no catch.
        /// </summary>
        private DataAccessSQLClient _dal;
        /// <summary>
        /// This class never reads the rights itself; they are only passed on to the InventarDB
        /// instances it creates.
        /// </summary>
        private Rights _userRights;
        
        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="BestandsveraenderungDB"/> Klasse.
        /// </summary>
        /// <param name="dal">The dal.</param>
        /// <param name="userRights">The user rights.</param>
        public BestandsveraenderungDB(ZenraVo.DAL.DataAccessSQLClient dal, Rights userRights)
        {
                _dal = dal;
            _userRights = userRights;
        }

        /// <summary>
        /// Gets the verbrauchsart.
        /// </summary>
        /// <param name="codeflag">The codeflag.</param>
        /// <param name="lazyLoad">if set to <c>true</c> [lazy load].</param>
        /// <returns>Verbrauchsart</returns>
        public Verbrauchsart GetVerbrauchsart(string codeflag, bool lazyLoad)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            // The column names read from the row below must match this select list exactly; a
            // renamed column throws in the indexer and the catch turns the lookup into null.
            string query = @"SELECT Id, Bezeichnung, CODEFLAG, TYPECODE, MaskenId, GUIrelevant
                                FROM TBL_VERBRAUCHSARTEN
                           WHERE CODEFLAG = @Codeflag";

            try
            {
                parameters.Add("@CodeFlag", codeflag, SqlDbType.VarChar);
                
                DataTable dataTable = _dal.getDataTable(query, parameters);

                // Exactly one row must match the code flag; zero rows or several rows both give
                // null, so CODEFLAG is treated as a unique key.
                if (dataTable != null && dataTable.Rows != null && dataTable.Rows.Count == 1)
                {
                    int id;
                    // If Id is not numeric, TryParse leaves id at 0 and the object is built with
                    // Id 0 instead of failing.
                    int.TryParse(dataTable.Rows[0]["Id"].ToString(), out id);
                    Verbrauchsart verbrauchsart = new Verbrauchsart(id);
                    verbrauchsart.Bezeichnung = dataTable.Rows[0]["Bezeichnung"].ToString();
                    verbrauchsart.CODEFLAG = dataTable.Rows[0]["CODEFLAG"].ToString();
                    // Convert.ToChar(string) needs a string of exactly one character. An empty
                    // value (a NULL column prints as empty) or a longer one throws, and the catch
                    // then returns null for the whole lookup.
                    verbrauchsart.TYPECODE = Convert.ToChar(dataTable.Rows[0]["TYPECODE"].ToString());

                    //Maskendefinition
                    int maskenId;
                    // A NULL MaskenId prints as an empty string, so TryParse fails and MaskenId
                    // becomes null. maskenId is then 0, and that 0 is what the non-lazy branch
                    // passes to GetFelddefinitionen.
                    if (int.TryParse(dataTable.Rows[0]["MaskenId"].ToString(), out maskenId))
                        verbrauchsart.MaskenId = maskenId;
                    else
                        verbrauchsart.MaskenId = null;

                    // With lazyLoad true both extra lookups are skipped and MaskenFelder and
                    // Mappings stay null. Callers that later build report columns from
                    // MaskenFelder need the full load.
                    if (!lazyLoad)
                    {
                        //Maskenfelder initialisieren
                        InventarDB invdb = new InventarDB(_dal, _userRights);
                        if (invdb != null)
                            verbrauchsart.MaskenFelder = invdb.GetFelddefinitionen(maskenId);

                        //Mappings
                        verbrauchsart.Mappings = this.GetMappings(verbrauchsart.Id);
                    }

                    //Relevanz für GUI
                    bool guiRelevant = false;
                    // A bit column prints as "True" or "False", which bool.TryParse accepts. NULL
                    // prints as an empty string and leaves guiRelevant false.
                    bool.TryParse(dataTable.Rows[0]["GUIrelevant"].ToString(), out guiRelevant);
                    verbrauchsart.GuiRelevant = guiRelevant;

                    return verbrauchsart;
                }
                else
                    return null;

            }
            catch (Exception ex)
            {
                // The exception is given the SQL and handled; to the caller, null is the only
                // signal of failure.
                GarbeRa.GarbeRa hudiv = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Medium, ex);
                hudiv.Data.Add("SQL", query);
                new GarbeRa.GarbeRaHandler().Handle(hudiv);
                return null;
            }
        }

        /// <summary>
        /// Gets the verbrauchsarten.
        /// </summary>
        /// <param name="lazyLoad">if set to <c>true</c> [lazyload].</param>
        /// <returns>List<Verbrauchsart></returns>
        public List<Verbrauchsart> GetVerbrauchsarten(bool lazyLoad)
        {
            List<Verbrauchsart> verbrauchsarten = new List<Verbrauchsart>();
         
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            // Unlike GetVerbrauchsart this reads every row without a filter, and it never fills
            // Mappings, even when lazyLoad is false.
            string query = @"SELECT Id, Bezeichnung, CODEFLAG, TYPECODE, MaskenId, GUIrelevant
                                FROM TBL_VERBRAUCHSARTEN";

            try
            {
        
                DataTable dataTable = _dal.getDataTable(query, parameters);

                // With no rows the list is returned empty. An empty list therefore means nothing
                // was found, while null (from the catch) means an error.
                if (dataTable != null && dataTable.Rows != null && dataTable.Rows.Count > 0)
                {
                    foreach(DataRow row in dataTable.Rows)
                    {
                        int id;
                        int.TryParse(row["Id"].ToString(), out id);
                        Verbrauchsart verbrauchsart = new Verbrauchsart(id);
                        verbrauchsart.Bezeichnung = row["Bezeichnung"].ToString();
                        verbrauchsart.CODEFLAG = row["CODEFLAG"].ToString();
                        verbrauchsart.TYPECODE = Convert.ToChar(row["TYPECODE"].ToString());

                        //Maskendefinition
                        int maskenId;
                        // Parsed as in GetVerbrauchsart: an unparsable MaskenId gives null, and a
                        // maskenId of 0 then goes to GetFelddefinitionen.
                        if (int.TryParse(row["MaskenId"].ToString(), out maskenId))
                            verbrauchsart.MaskenId = maskenId;
                        else
                            verbrauchsart.MaskenId = null;

                        //Maskenfelder initialisieren
                        if (!lazyLoad)
                        {
                            // A new InventarDB is created for each row, from the shared connection
                            // and rights.
                            InventarDB invdb = new InventarDB(_dal, _userRights);
                            verbrauchsart.MaskenFelder = invdb.GetFelddefinitionen(maskenId);
                        }

                        //Relevanz für GUI
                        bool guiRelevant = false;
                        bool.TryParse(row["GUIrelevant"].ToString(), out guiRelevant);
                        verbrauchsart.GuiRelevant = guiRelevant;

                        verbrauchsarten.Add(verbrauchsart);
                    }
                }
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa hudiv = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Medium, ex);
                hudiv.Data.Add("SQL", query);
                new GarbeRa.GarbeRaHandler().Handle(hudiv);
                // One bad row, such as a TYPECODE that is not one character, discards the rows
                // already read, and the whole call returns null.
                return null;
            }
            return verbrauchsarten;
        }

        /// <summary>
        /// Fügt einen Verbrauchsdatenfeldeintrag für einen Verbrauch ein
        /// </summary>
        /// <param name="verbrauchId">The verbrauch id.</param>
        /// <param name="felddefinitionsId">The felddefinitions id.</param>
        /// <param name="wert">The wert.</param>
        /// <returns></returns>
        public bool InsertVerbrauchsDaten(int verbrauchId, int felddefinitionsId, String wert)
        {
            bool result = false;

            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            try
            {
                parameters.Add("@VerbrauchId", verbrauchId, SqlDbType.Int);
                parameters.Add("@FeldDefinitionId", felddefinitionsId, SqlDbType.Int);
                parameters.Add("@Wert", wert, SqlDbType.VarChar);

                // Success is judged only by the procedure returning a non-null value; the value
                // itself is not inspected. An exception also gives false, after all three
                // parameter values have been passed to the handler.
                Object returnValue = _dal.excecuteStoredProcedure("hudiv_addVerbrauch_Daten", parameters);

                if (returnValue != null)
                    result = true;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa hudiv = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Medium, ex);
                hudiv.Data.Add("SQL-Procedure", "hudiv_addVerbrauch_Daten");
                hudiv.Data.Add("@VerbrauchId", verbrauchId);
                hudiv.Data.Add("@FeldDefinitionId", felddefinitionsId);
                hudiv.Data.Add("@Wert", wert);
                new GarbeRa.GarbeRaHandler().Handle(hudiv);

                result = false;
                
            }
            return result;
        }

        /// <summary>
        /// Bestandsveraenderungs the specified verbrauchsart id.
        /// </summary>
        /// <param name="verbrauchsartId">The verbrauchsart id.</param>
        /// <param name="inventarId">The inventar id.</param>
        /// <param name="standortId">The standort id.</param>
        /// <param name="personalId">The personal id.</param>
        /// <param name="kostenstellenId">The kostenstellen id.</param>
        /// <param name="abteilungsId">The abteilungs id.</param>
        /// <param name="menge">The menge.</param>
        /// <param name="benutzerId">The benutzer id.</param>
        /// <param name="bemerkung">The bemerkung.</param>
        /// <returns></returns>
        public int? Bestandsveraenderung(int verbrauchsartId, int inventarId, int? standortId, int? personalId, int? kostenstellenId, int? abteilungsId, decimal menge, int benutzerId, string bemerkung)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            try
            {
                // The nullable ids are passed through as given. Which of location, person, cost
                // centre or department must be set is left to the procedure.
                parameters.Add("@VerbrauchsartId", verbrauchsartId, SqlDbType.Int);
                parameters.Add("@InventarId", inventarId, SqlDbType.Int);
                parameters.Add("@StandortId", standortId, SqlDbType.Int);
                parameters.Add("@PersonalId", personalId, SqlDbType.Int);
                parameters.Add("@KostenstellenId", kostenstellenId, SqlDbType.Int);
                parameters.Add("@AbteilungsId", abteilungsId, SqlDbType.Int);
                parameters.Add("@Menge", menge, SqlDbType.Decimal);
                parameters.Add("@BenutzerId", benutzerId, SqlDbType.Int);
                parameters.Add("@Bemerkung", bemerkung, SqlDbType.VarChar);

                Object returnValue = _dal.excecuteStoredProcedure("hudiv_Bestandsveraenderung", parameters);

                // The procedure's scalar result is unboxed as int. A result boxed as another type,
                // for example decimal, throws InvalidCastException, which the catch turns into
                // null just like a null result.
                if (returnValue != null)
                    return (int)returnValue;
                else
                    return null;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa hudiv = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Medium, ex);
                hudiv.Data.Add("SQL-Procedure", "hudiv_Bestandsveraenderung");
                hudiv.Data.Add("@VerbrauchsartId", verbrauchsartId);
                hudiv.Data.Add("@InventarId", inventarId);
                hudiv.Data.Add("@StandortId", standortId);
                hudiv.Data.Add("@PersonalId", personalId);
                hudiv.Data.Add("@KostenstellenId", kostenstellenId);
                hudiv.Data.Add("@AbteilungsId", abteilungsId);
                hudiv.Data.Add("@Menge", menge);
                hudiv.Data.Add("@BenutzerId", benutzerId);
                hudiv.Data.Add("@Bemerkung", bemerkung);
                new GarbeRa.GarbeRaHandler().Handle(hudiv);

                return null;
            }
        }

        /// <summary>
        /// Stellt den Bestand vor einer Bestandsveränderung wieder her.
        /// </summary>
        /// <param name="verbrauchId">The verbrauch id.</param>
        /// <param name="benutzerId">The benutzer id.</param>
        /// <param name="bemerkung">The bemerkung.</param>
        /// <returns></returns>
        public bool VerbrauchStornieren(int verbrauchId, int benutzerId, string bemerkung)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            try
            {
                parameters.Add("@VerbrauchId", verbrauchId, SqlDbType.Int);
                parameters.Add("@BenutzerId", benutzerId, SqlDbType.Int);
                parameters.Add("@Bemerkung", bemerkung, SqlDbType.VarChar);

                // Returns true only when the procedure returns a non-null value. On an exception
                // only the VerbrauchId is passed to the handler, not the user or the remark.
                Object returnValue = _dal.excecuteStoredProcedure("hudiv_Bestandsveraenderung_Storno", parameters);

                if (returnValue != null)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa hudiv = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Medium, ex);
                hudiv.Data.Add("SQL-Procedure", "hudiv_Bestandsveraenderung_Storno");
                hudiv.Data.Add("@VerbrauchId", verbrauchId);
                new GarbeRa.GarbeRaHandler().Handle(hudiv);

                return false;
            }
        }

        /// <summary>
        /// Gets the verbrauchsdaten.
        /// </summary>
        /// <param name="pVerbrauchsarten">The p verbrauchsarten.</param>
        /// <param name="pBenutzername">The p benutzername.</param>
        /// <param name="pFrom">The p from.</param>
        /// <param name="pTo">The p to.</param>
        /// <param name="dataTableName">Name of the data table.</param>
        /// <param name="criterion">The criterion.</param>
        /// <param name="criterionValue">The criterion value.</param>
        /// <returns>DataTable</returns>
        public DataTable GetVerbrauchsdaten(List<Verbrauchsart> pVerbrauchsarten, string pBenutzername, DateTime? pFrom, DateTime? pTo, string dataTableName, object criterion, string criterionValue)
        {
            // In the fixed select list, the CASE column shows the location name when only
            // StandortId is set, the person name when only PersonalId is set, and 'unbekannt' when
            // both or neither are set. The raw ids and each resolved name are also returned as
            // their own columns.
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            //SELECT-Statement
            string querySelect = @"SELECT
                            TBL_VERBRAUCH.Id as VerbrauchId,
		                    TBL_VERBRAUCH.Datum as Datum,
		                    TBL_VERBRAUCH.Benutzername as Benutzer,
		                    TBL_INVENTAR.Bezeichnung as InventarBezeichnung,
		                    TBL_VERBRAUCH.Menge as Menge,
							CASE
								WHEN TBL_VERBRAUCH.StandortId IS NOT NULL AND TBL_VERBRAUCH.PersonalId IS NULL
									THEN dbo.fnGetStandortName('', TBL_VERBRAUCH.StandortId)
								WHEN TBL_VERBRAUCH.PersonalId IS NOT NULL AND TBL_VERBRAUCH.StandortId IS NULL
									THEN dbo.fnGetPersonalName(TBL_VERBRAUCH.PersonalId)
								ELSE 'unbekannt'
							END as StandortName,
		                    TBL_VERBRAUCH.StandortId as StandortId,
		                    dbo.fnGetStandortName('', TBL_VERBRAUCH.StandortId) as StandortBezeichnung,
		                    TBL_VERBRAUCH.PersonalId as PersonalId,
		                    dbo.fnGetPersonalName(TBL_VERBRAUCH.PersonalId) as PersonalBezeichnung,
		                    TBL_VERBRAUCH.KostenstellenId as KostenstellenId,
		                    dbo.fnGetKostenstellenName(TBL_VERBRAUCH.KostenstellenId) as KostenstellenBezeichnung,
							TBL_VERBRAUCH.AbteilungsId as AbteilungsId,
		                    dbo.fnGetAbteilungsName(TBL_VERBRAUCH.AbteilungsId) as AbteilungsBezeichnung,
		                    TBL_VERBRAUCH.Storniert as Storniert,
		                    TBL_VERBRAUCH.Bemerkung as Bemerkung ";

            //SELECT Felddefinitionen
            querySelect += BuildDynamicSELECTStatements(pVerbrauchsarten);

            //FROM Inventar, Verbrauchsart
            string queryFrom = @" FROM TBL_VERBRAUCH
		                    INNER JOIN TBL_INVENTAR ON TBL_VERBRAUCH.InventarId = TBL_INVENTAR.Id
		                    INNER JOIN TBL_VERBRAUCHSARTEN ON TBL_VERBRAUCH.VerbrauchsartId = TBL_VERBRAUCHSARTEN.Id ";

            //WHERE 
            string queryWhere = string.Empty;
            // No WHERE keyword is ever emitted. Each fragment starts with AND and so extends the
            // ON condition of the last INNER JOIN, which for an inner join removes the same rows a
            // WHERE would. A null or empty type list adds no type filter.
            if (pVerbrauchsarten != null)
                queryWhere = BuildVerbrauchsartWhereSQL(pVerbrauchsarten);
            if (!string.IsNullOrEmpty(pBenutzername))
            {
                // This is an exact match on the stored user name; null or empty means all users.
                queryWhere += " AND TBL_VERBRAUCH.Benutzername = @Benutzername ";
                parameters.Add("@Benutzername", pBenutzername, SqlDbType.VarChar);
            }
            // The date range applies only when both bounds are given; a single bound is ignored.
            if (pFrom.HasValue && pTo.HasValue)
            {
                // pTo is moved forward one day and used as an exclusive bound. So a pTo at
                // midnight of day D keeps every time on day D: Datum >= pFrom and Datum < midnight
                // of day D+1. A pTo that carries a time of day shifts the bound by that time.
                if (pTo.HasValue)
                    pTo = pTo.Value.AddDays(1);
                queryWhere += " AND (Datum >= @DatumVon AND Datum < @DatumBis) ";
                parameters.Add("@DatumVon", pFrom.Value, SqlDbType.DateTime);
                parameters.Add("@DatumBis", pTo.Value, SqlDbType.DateTime);
            }
            // Adds a prefix match on one field's stored value when criterion is a Felddefinition.
            // The parameter collection is passed in so that @CriterionValue joins the parameters
            // added above.
            queryWhere += BuildDynamicWhereCriterion(criterion, criterionValue, parameters);

            //ORDERBY
            string queryOrder = " ORDER BY Datum DESC ";

            string query = querySelect + queryFrom + queryWhere + queryOrder;

            // This method has no try/catch, so database errors reach the caller as exceptions
            // instead of null.
            DataTable table = _dal.getDataTable(query, parameters);
            // TableName is set only for a non-empty name; a null table is returned as it is.
            if (table != null && !string.IsNullOrEmpty(dataTableName))
                table.TableName = dataTableName;

            return table;
        }

        /// <summary>
        /// Gets the mappings.
        /// </summary>
        /// <param name="verbrauchsartId">The verbrauchsart id.</param>
        /// <returns>List<Verbrauchsmapping></returns>
        public List<Verbrauchsmapping> GetMappings(int verbrauchsartId)
        {
            // Returns an empty list when the type has no mapping rows, and null only when an
            // exception occurs.
            List<Verbrauchsmapping> mappings = new List<Verbrauchsmapping>();
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            String query = @"SELECT Bezeichnung, CODEFLAG_SOURCE, CODEFLAG_TARGET
                            FROM TBL_VERBRAUCHSMAPPING
                            WHERE VerbrauchsartId = @VerbrauchsartId";
            try
            {
                parameter.Add("@VerbrauchsartId", verbrauchsartId, SqlDbType.Int);
                
                DataTable dataTable = _dal.getDataTable(query, parameter);

                if (dataTable != null && dataTable.Rows != null)
                {
                    Verbrauchsmapping mapping;
                    // One InventarDB serves every row of this query.
                    InventarDB invdb = new InventarDB(_dal, _userRights);

                    foreach (DataRow row in dataTable.Rows)
                    {
                        mapping = new Verbrauchsmapping();
                        mapping.Bezeichnung = row["Bezeichnung"].ToString();
                        mapping.CODEFLAG_SOURCE = row["CODEFLAG_SOURCE"].ToString();
                        mapping.CODEFLAG_TARGET = row["CODEFLAG_TARGET"].ToString();
                        mapping.VerbrauchsartId = verbrauchsartId;

                        //Felddefinitionen laden
                        if (invdb != null)
                        {
                            // Definitions are looked up only for non-empty code flags, so a
                            // mapping with a blank side keeps null as that side's Felddefinition.
                            if (!string.IsNullOrEmpty(mapping.CODEFLAG_SOURCE))
                                mapping.Felddefinition_SOURCE = invdb.GetFelddefinition(mapping.CODEFLAG_SOURCE);
                            if (!string.IsNullOrEmpty(mapping.CODEFLAG_TARGET))
                                mapping.Felddefinition_TARGET = invdb.GetFelddefinition(mapping.CODEFLAG_TARGET);
                        }

                        mappings.Add(mapping);
                    }

                }
                return mappings;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa hudiv = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Medium, ex);
                hudiv.Data.Add("SQL", query);
                hudiv.Data.Add("@VerbrauchsartId", verbrauchsartId);
                new GarbeRa.GarbeRaHandler().Handle(hudiv);
                return null;
            }
        }

        /// <summary>
        /// Features building dynamic SQL statements based on User selected SearchTypes. 
        /// The method scans all Felddefinitions for the given Verbrauchsarten and combines
        /// their SELECT statements.
        /// </summary>
        /// <param name="pVerbrauchsarten">Verbrauchsarten to search for</param>
        /// <returns>SQL SELECT part of the search statement</returns>
        private string BuildDynamicSELECTStatements(List<Verbrauchsart> pVerbrauchsarten)
        {
            // For each type, and each of its mask fields that has a definition and an id, one
            // correlated sub-select returns the Wert stored for that field on the current
            // TBL_VERBRAUCH row. The loop reads art.MaskenFelder directly, so the types passed in
            // need their mask fields loaded (lazyLoad false).
            if (pVerbrauchsarten == null)
                return string.Empty;
            
            StringBuilder queryBuilder = new StringBuilder();

            foreach (Verbrauchsart art in pVerbrauchsarten)
            {
                foreach (MaskenFeld maskenFeld in art.MaskenFelder)
                {
                    // A field that lacks either its definition object or its definition id
                    // produces no column.
                    if (maskenFeld.Felddefinition == null || maskenFeld.FelddefinitionId == null)
                        continue;

                    // Fields with no name are all aliased 'unbenannt', so two such fields, or two
                    // fields with the same name, give result columns of the same name.
                    string name = "unbenannt";
                    if (!string.IsNullOrEmpty(maskenFeld.Felddefinition.Name))
                        name = maskenFeld.Felddefinition.Name;

                    // The id is a number formatted into the SQL. The name becomes a quoted alias
                    // with its single quotes doubled, so a name Typ'A becomes 'Typ''A'. A booking
                    // with no value for the field gets NULL in that column.
                    string subQuery = string.Format(@", (SELECT TBL_VERBRAUCH_DATEN.Wert
                                    FROM TBL_FELDDEFINITIONEN INNER JOIN TBL_VERBRAUCH_DATEN ON TBL_FELDDEFINITIONEN.ID = TBL_VERBRAUCH_DATEN.FeldDefinitionId
                                    WHERE (TBL_FELDDEFINITIONEN.ID = {0}) AND (TBL_VERBRAUCH_DATEN.VerbrauchId = TBL_VERBRAUCH.Id)) as '{1}' ", maskenFeld.FelddefinitionId, name.Replace("'", "''"));

                    queryBuilder.Append(subQuery);

                }
            }


            return queryBuilder.ToString();
        }

        /// <summary>
        /// Builds the dynamic WHERE criterion.
        /// </summary>
        /// <param name="criterion">criterion object.</param>
        /// <param name="criterionValue">The criterion value.</param>
        /// <param name="parameters">The query parameters.</param>
        /// <returns>SQL WHERE part of the search statement</returns>
        private string BuildDynamicWhereCriterion(object criterion, string criterionValue, DataAccessParameterCollection parameters)
        {
            // Only a Felddefinition criterion produces SQL; null or any other type adds nothing
            // and no parameter.
            if (criterion == null)
                return string.Empty;

            string subQuery = string.Empty;

            if (criterion is Felddefinition)
            {
                Felddefinition felddefinition = (Felddefinition)criterion;
                if (felddefinition == null)
                    return string.Empty;
                
                // The trailing % makes this a prefix match, so "AB" matches values starting with
                // AB. A null criterionValue becomes "%" and matches any non-null value. A booking
                // with no value for the field gets NULL from the sub-select and is left out.
                criterionValue += "%";
                // The parameter name is fixed, so the criterion can appear only once per query.
                parameters.Add("@CriterionValue", criterionValue, SqlDbType.VarChar);

                subQuery = string.Format(@" AND (SELECT TBL_VERBRAUCH_DATEN.Wert
                                    FROM TBL_FELDDEFINITIONEN INNER JOIN TBL_VERBRAUCH_DATEN ON TBL_FELDDEFINITIONEN.ID = TBL_VERBRAUCH_DATEN.FeldDefinitionID
                                    WHERE (TBL_FELDDEFINITIONEN.ID = {0}) AND (TBL_VERBRAUCH_DATEN.VerbrauchId = TBL_VERBRAUCH.Id)) LIKE @CriterionValue ", felddefinition.Id);

            }
            

            return subQuery;
        }

        /// <summary>
        /// Baut anhand der übergebenen Verbrauchsarten die entsprechende SQL-Einschränkung auf
        /// </summary>
        /// <param name="verbrauchsarten">Verbrauchsarten, auf die eingeschränkt wird</param>
        /// <returns>Gültigen SQL-String</returns>
        private string BuildVerbrauchsartWhereSQL(List<Verbrauchsart> verbrauchsarten)
        {
            // Null or empty returns an empty string, meaning no restriction on the type.
            if (verbrauchsarten == null || verbrauchsarten.Count < 1)
                return string.Empty;

            StringBuilder sql = new StringBuilder();

            sql.Append(" AND VerbrauchsartId IN ( ");

            foreach (Verbrauchsart art in verbrauchsarten)
            {
                // Ids are written into the SQL as plain integers. For ids 3 and 7 the loop builds
                // "( 3,7," and TrimEnd removes the last comma, giving " AND VerbrauchsartId IN (
                // 3,7) ".
                sql.Append(art.Id + ",");
            }
            string retVal = sql.ToString().TrimEnd(',') + ") ";

            return retVal;

        }
        
        

    }

    //#################################
    /// <summary>
    /// Klasse für ein Verbuchungsmapping
    /// </summary>
    public class Verbrauchsmapping
    {
        private string _bezeichnung;
        private string _codeflag_SOURCE;
        /// <summary>
        /// Filled by GetMappings from CODEFLAG_SOURCE; it stays null when that flag is empty.
        /// </summary>
        private Felddefinition _def_SOURCE;
        private string _codeflag_TARGET;
        private Felddefinition _def_TARGET;
        /// <summary>
        /// GetMappings copies this from its argument; it is not read from the mapping row.
        /// </summary>
        private int _verbrauchsartId;

        /// <summary>
        /// Initializes a new instance of the <see cref="Verbrauchsmapping"/> class.
        /// </summary>
        public Verbrauchsmapping()
        {}

        /// <summary>
        /// Gets or sets the bezeichnung.
        /// </summary>
        /// <value>The bezeichnung.</value>
        public string Bezeichnung
        {
            get { return _bezeichnung; }
            set { _bezeichnung = value; }
        }

        /// <summary>
        /// Gets or sets the CODEFLA g_ SOURCE.
        /// </summary>
        /// <value>The CODEFLA g_ SOURCE.</value>
        public string CODEFLAG_SOURCE
        {
            get { return _codeflag_SOURCE; }
            set { _codeflag_SOURCE = value; }
        }

        /// <summary>
        /// Gets or sets the felddefinition_ SOURCE.
        /// </summary>
        /// <value>The felddefinition_ SOURCE.</value>
        public Felddefinition Felddefinition_SOURCE
        {
            get { return _def_SOURCE; }
            set { _def_SOURCE = value; }
        }

        /// <summary>
        /// Gets or sets the CODEFLA g_ TARGET.
        /// </summary>
        /// <value>The CODEFLA g_ TARGET.</value>
        public string CODEFLAG_TARGET
        {
            get { return _codeflag_TARGET; }
            set { _codeflag_TARGET = value; }
        }

        /// <summary>
        /// Gets or sets the felddefinition_ TARGET.
        /// </summary>
        /// <value>The felddefinition_ TARGET.</value>
        public Felddefinition Felddefinition_TARGET
        {
            get { return _def_TARGET; }
            set { _def_TARGET = value; }
        }

        /// <summary>
        /// Gets or sets the verbrauchsart id.
        /// </summary>
        /// <value>The verbrauchsart id.</value>
        public int VerbrauchsartId
        {
            get { return _verbrauchsartId; }
            set { _verbrauchsartId = value; }
        }

    }

    //############################
    /// <summary>
    /// Klasse für eine Verbrauchsart
    /// </summary>
    public class Verbrauchsart
    {
        /// <summary>
        /// Read-only through Id and set only by the int constructor; the parameterless constructor
        /// leaves it at 0.
        /// </summary>
        private int _id;
        private string _bezeichnung;
        private string _codeflag;
        /// <summary>
        /// Taken from the first character of TYPECODE; loading fails unless the column holds
        /// exactly one character.
        /// </summary>
        private Char _typecode;
        /// <summary>
        /// Null when TBL_VERBRAUCHSARTEN.MaskenId is not a number.
        /// </summary>
        private int? _maskenId;
        /// <summary>
        /// Null after a lazy load; BuildDynamicSELECTStatements iterates it without a null check.
        /// </summary>
        private List<MaskenFeld> _maskenFelder;
        private bool _guiRelevant;
        /// <summary>
        /// Filled only by GetVerbrauchsart with lazyLoad false; GetVerbrauchsarten leaves it null.
        /// </summary>
        private List<Verbrauchsmapping> _mappings;

        /// <summary>
        /// Initializes a new instance of the <see cref="Verbrauchsart"/> class.
        /// </summary>
        public Verbrauchsart()
        {
 

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Verbrauchsart"/> class.
        /// </summary>
        /// <param name="id">The id.</param>
        public Verbrauchsart(int id)
        {
            _id = id;
        }
        /// <summary>
        /// Gets the id.
        /// </summary>
        /// <value>The id.</value>
        public int Id
        {
            get { return _id; }
        }

        /// <summary>
        /// Gets or sets the bezeichnung.
        /// </summary>
        /// <value>The bezeichnung.</value>
        public string Bezeichnung
        {
            get { return _bezeichnung; }
            set { _bezeichnung = value; }
        }

        /// <summary>
        /// Gets or sets the CODEFLAG.
        /// </summary>
        /// <value>The CODEFLAG.</value>
        public string CODEFLAG
        {
            get { return _codeflag; }
            set { _codeflag = value; }
        }

        /// <summary>
        /// Gets or sets the type of the TYPECODE.
        /// </summary>
        /// <value>The type of the TYPECODE.</value>
        public Char TYPECODE
        {
            get { return _typecode; }
            set { _typecode = value; }
        }

        /// <summary>
        /// Gets or sets the masken id.
        /// </summary>
        /// <value>The masken id.</value>
        public int? MaskenId
        {
            get { return _maskenId; }
            set { _maskenId = value; }
        }

        /// <summary>
        /// Gets or sets the masken felder.
        /// </summary>
        /// <value>The masken felder.</value>
        public List<MaskenFeld> MaskenFelder
        {
            get { return _maskenFelder; }
            set { _maskenFelder = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [GUI relevant].
        /// </summary>
        /// <value><c>true</c> if [GUI relevant]; otherwise, <c>false</c>.</value>
        public bool GuiRelevant
        {
            get { return _guiRelevant; }
            set { _guiRelevant = value; }
        }

        /// <summary>
        /// Gets or sets the mappings.
        /// </summary>
        /// <value>The mappings.</value>
        public List<Verbrauchsmapping> Mappings
        {
            get { return _mappings; }
            set { _mappings = value; }
        }

    }


}
