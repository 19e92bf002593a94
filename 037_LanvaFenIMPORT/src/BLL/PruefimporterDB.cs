/*
 * Reads test definitions, cell mappings, users and import history from the test database, and
 * writes mapping definitions and imported tests back to it. Most reads run one parameterised query
 * through the shared DataAccessSQLClient and turn each DataRow into a domain object or return the
 * DataTable. Import writes share one SqlTransaction kept in a field. The expected order is
 * BeginnImport, then InsertNewImport, then InsertImportPruefung with InsertImportPruefWert and
 * UpdatePruefstatus per test, and finally EndImport, which commits or rolls back and clears the
 * field. Most methods catch exceptions, pass them to the GarbeRa handler and return null, 0, -1 or
 * false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using ZenraVo.DAL;
using System.Data;
using LanvaFen.BLL;
using GarbeRa;
using ZenraVo.BLL;
using System.Data.SqlClient;
using LanvaFen.IMPORT.BLL.Mapping;

namespace LanvaFen.IMPORT.BLL
{
    /// <summary>
    /// Kapsselt die Methoden um die Datenbankspezifischen Abfragen aus dem Importer der HuDIv-Datenbank abzufragen.
    /// </summary>
    public class PruefimporterDB
    {
        /// <summary>
        /// Data access layer used by every query and stored procedure call in this class; it is
        /// supplied by the caller and also creates and ends the import transaction.
        /// </summary>
        private DataAccessSQLClient _dal;
        /// <summary>
        /// Import transaction set by BeginnImport and reset to null by EndImport; the insert and
        /// update methods for the import pass it to the data access layer, so they all commit or
        /// roll back together.
        /// </summary>
        private SqlTransaction transaction;
        public PruefimporterDB(DataAccessSQLClient dal)
        {
            this._dal = dal;
        }
        /// <summary>
        /// Loads the definitions whose Beschreibung matches one of the given strings, with their
        /// steps, keyed by definition ID. As a side effect, beschreibungDB is cleared and refilled
        /// with Beschreibung to ID, so callers can map file texts to database IDs. Returns null if
        /// any query or conversion fails; a second row with the same Beschreibung also makes the
        /// dictionary Add throw and so leads to null.
        /// </summary>
        public PruefDefinitionDictionary GetPruefDefinition(string[] beschreibungenFile, Dictionary<string, int> beschreibungDB)
        {
            PruefDefinitionDictionary pruefDefinitions = new PruefDefinitionDictionary();

            StringBuilder sb = new StringBuilder();
            DataAccessParameterCollection paras = new DataAccessParameterCollection();

            // Builds an OR chain with one numbered parameter per entry. For three entries the
            // clause is "Beschreibung=@Beschreibung0 OR Beschreibung=@Beschreibung1 OR
            // Beschreibung=@Beschreibung2"; the last entry gets no trailing OR.
            for (int i = 0; i < beschreibungenFile.Length; i++)
            {   
                if (i < beschreibungenFile.Length-1)
                    sb.Append(string.Format("Beschreibung=@Beschreibung{0} OR ", i));
                else
                    sb.Append(string.Format("Beschreibung=@Beschreibung{0}", i));
                // A null entry is sent as an empty string so that the parameter always has a
                // value.
                paras.Add("@Beschreibung" + i, beschreibungenFile[i] ?? string.Empty, SqlDbType.VarChar);
            }
            string sql = string.Format("Select * FROM TBL_PRUEFDEFINITIONEN WHERE {0}", sb.ToString());
                try
                {
                    DataTable dtPruefDefinition = _dal.getDataTable(sql, paras);

                    // Cleared only after the first query has succeeded, so a failure in that query
                    // leaves the caller's dictionary unchanged.
                    beschreibungDB.Clear();

                    
                    foreach (DataRow row in dtPruefDefinition.Rows)
                    {
                        int id = (int)row["ID"];
                        string beschreibung = (string)row["Beschreibung"];
                        // A missing Norm becomes a single space rather than null.
                        string norm =( row["Norm"] is DBNull )? " " : (string)row["Norm"]; 
                        DateTime? gueltigVon = null;
                        if (!(row["GueltigVon"] is DBNull))
                            gueltigVon = Convert.ToDateTime(row["GueltigVon"]);

                        DateTime? gueltigBis = null;
                        if (!(row["GueltigBis"] is DBNull))
                            gueltigBis = Convert.ToDateTime(row["GueltigBis"]);

                        // A missing Intervall becomes 0.
                        int intervall = (!(row["Intervall"] is DBNull))? (int)row["Intervall"]:0;

                        bool aktiv = (bool)row["aktiv"];

                        PruefDefinitionSchrittCollection pruefSchritte = new PruefDefinitionSchrittCollection();
                        // The steps come sorted by REIHENFOLGE in descending order. The sql
                        // variable is reused, so if an error occurs the logged SQL is the last
                        // statement that ran.
                        sql = "SELECT TBL_PRUEFDEFINITIONEN_SCHRITTE.SCHRITTID, TBL_PRUEFDEFINITIONEN_SCHRITTE.REIHENFOLGE, TBL_PRUEFDEFINITIONEN_SCHRITTE.PRUEFVERFAHREN, TBL_PRUEFDEFINITIONEN_SCHRITTE.OPTIONAL, TBL_PRUEFSCHRITTE.NAME, TBL_PRUEFSCHRITTE.ANWEISUNG,TBL_PRUEFSCHRITTE.MINWERT, TBL_PRUEFSCHRITTE.MAXWERT, TBL_PRUEFSCHRITTE.FELDDEFINITIONENID FROM TBL_PRUEFDEFINITIONEN_SCHRITTE, TBL_PRUEFSCHRITTE WHERE TBL_PRUEFDEFINITIONEN_SCHRITTE.SCHRITTID = TBL_PRUEFSCHRITTE.ID AND TBL_PRUEFDEFINITIONEN_SCHRITTE.PRUEFDEFINITIONENID = @PRUEFDEFINITIONENID ORDER BY TBL_PRUEFDEFINITIONEN_SCHRITTE.REIHENFOLGE DESC";
                        // The parameter collection is shared with the outer query. It is cleared
                        // here, after the outer query has already run, and then holds only the
                        // definition ID.
                        paras.Clear();
                        paras.Add("@PRUEFDEFINITIONENID", id, SqlDbType.Int);

                        DataTable dtPruefschritte = _dal.getDataTable(sql,paras);
                        foreach (DataRow rPruefSchritt in dtPruefschritte.Rows)
                        {
                            double? minwert = null;
                            double? maxwert = null;
                            if (!(rPruefSchritt["MINWERT"] == DBNull.Value))
                            {
                                // Limit values come back as text. A leading '$' is removed and a
                                // comma becomes a decimal point before parsing with the invariant
                                // culture, so "$12,5" becomes "12.5", which is 12.5.
                                minwert = Convert.ToDouble(rPruefSchritt["MINWERT"].ToString().TrimStart('$').Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
                            }
                            if (!(rPruefSchritt["MAXWERT"] == DBNull.Value))
                            {
                                maxwert = Convert.ToDouble(rPruefSchritt["MAXWERT"].ToString().TrimStart('$').Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
                            }
                            PruefDefinitionSchritt pSchritt = new PruefDefinitionSchritt(Convert.ToInt32 (rPruefSchritt["SCHRITTID"]), rPruefSchritt["NAME"].ToString(), rPruefSchritt["ANWEISUNG"].ToString(), Convert.ToInt32(rPruefSchritt["FELDDEFINITIONENID"]), Convert.ToInt32(rPruefSchritt["REIHENFOLGE"]), rPruefSchritt["PRUEFVERFAHREN"].ToString(), Convert.ToBoolean (rPruefSchritt["OPTIONAL"]), minwert, maxwert );
                
                            // Steps are keyed by their step ID, so each step can appear only once
                            // per definition.
                            pruefSchritte.Add(pSchritt.ID, pSchritt);
                        }
               
                        PruefDefinition pruefDefinition = new PruefDefinition(
                                                            id, beschreibung, norm,
                                                            gueltigVon, gueltigBis, intervall,
                                                            aktiv);
                        pruefDefinition.PruefSchritte = pruefSchritte;


                        pruefDefinitions.Add(id, pruefDefinition);
                        beschreibungDB.Add(beschreibung, pruefDefinition.ID);

                    }
                    return pruefDefinitions;
                }
                catch (Exception ex)
                {
                    // Errors are passed to the handler together with the SQL text, and the method
                    // returns null instead of a partial dictionary.
                    GarbeRa.GarbeRa hEx = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                    hEx.Data.Add("SQL", sql);
                    new GarbeRa.GarbeRaHandler().Handle(hEx);
                    return null;
                }
                
        }

        /// <summary>
        /// Fills the given mapping definition with its cells through def.addZelle. Each cell is
        /// linked to the mapping through the relation table. The outer joins keep cells that have
        /// no test step, and for those the step columns are NULL.
        /// </summary>
        public void GetDefinitionZellen(LanvaFen.IMPORT.Mapping.MappingDefinition def)
        {
            DataAccessParameterCollection paras = new DataAccessParameterCollection();
            paras.Add("@MappingID", def.ID, SqlDbType.Int);
            string sql = "SELECT DISTINCT z.Spalte, z.Zeile, e.Eigenschaft, e.CodeFlag,e.Parameter ,e.Pflicht, s.Name AS Schrittname, s.MinWert, s.MaxWert, s.Anweisung, z.PruefschrittID, defschr.Optional, s.FeldDefinitionenID, defschr.Reihenfolge, defschr.Pruefverfahren, def.Beschreibung FROM " +
" dbo.TBL_PRUEFUNG_IMPORT_EIGENSCHAFT AS e LEFT OUTER JOIN dbo.TBL_PRUEFDEFINITIONEN_SCHRITTE AS defschr INNER JOIN " +
" dbo.TBL_PRUEFDEFINITIONEN AS def ON defschr.PruefDefinitionenID = def.ID INNER JOIN " +
" dbo.TBL_PRUEFSCHRITTE AS s ON defschr.SchrittID = s.ID RIGHT OUTER JOIN " +
" dbo.TBL_PRUEFUNG_IMPORT_ZELLE AS z ON s.ID = z.PruefschrittID LEFT OUTER JOIN " +
" dbo.TBL_PRUEFUNG_IMPORT_REL_MAPPING_ZELLE AS r ON z.ID = r.ZelleID ON e.CodeFlag = z.EigenschaftCodeFlag " +
"WHERE (r.MappingID = @MappingID)";


            DataTable dt = _dal.getDataTable(sql, paras);
            foreach (DataRow dr in dt.Rows)
            {
                int spalte = Convert.ToInt32(dr["Spalte"]);
                int zeile = Convert.ToInt32(dr["Zeile"]);
                // A position stores the column in X and the row in Y.
                Point pos = new Point(spalte, zeile);
                string eigenschaft = Convert.ToString(dr["Eigenschaft"]).Trim();
                string codeFlag = Convert.ToString(dr["CodeFlag"]).Trim();
                bool pflicht = Convert.ToBoolean(dr["Pflicht"]);
                string parameter = null;
                if (!(dr["Parameter"] is System.DBNull))
                {
                    parameter = Convert.ToString(dr["Parameter"]);
                }
                // A non-null PruefschrittID decides whether the row becomes a test step cell or a
                // plain property cell.
                int? pruefschrittID = (dr["PruefschrittID"] is System.DBNull) ? (int?)null : Convert.ToInt32(dr["PruefschrittID"]);
                if (pruefschrittID != null)
                {
                    string Schrittname = Convert.ToString(dr["Schrittname"]);
                    string anweisung = Convert.ToString(dr["Anweisung"]);
                    int feldefId = Convert.ToInt32(dr["FeldDefinitionenID"]);
                    int reihenfolge = Convert.ToInt32(dr["Reihenfolge"]);
                    string pruefver = Convert.ToString(dr["Pruefverfahren"]);
                    bool optional = Convert.ToBoolean(dr["Optional"]);
                    // Limits are parsed the same way as in GetPruefDefinition: a leading '$' is
                    // removed, a comma becomes a point, and the text is read with the invariant
                    // culture.
                    double? min = (dr["MinWert"] is System.DBNull) ? (double?)null : Convert.ToDouble(dr["MinWert"].ToString().TrimStart('$').Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
                    double? max = (dr["MaxWert"] is System.DBNull) ? (double?)null : Convert.ToDouble(dr["MaxWert"].ToString().TrimStart('$').Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
                    PruefDefinitionSchritt pruefschritt = new PruefDefinitionSchritt(pruefschrittID.Value, Schrittname, anweisung, feldefId, reihenfolge, pruefver, optional, min, max);
                    LanvaFen.IMPORT.Mapping.Zelle zelle = new LanvaFen.IMPORT.Mapping.Zelle(pruefschritt, codeFlag);
                    zelle.Parameter = parameter;
                    // Step cells also carry the Beschreibung of the definition the step belongs
                    // to.
                    zelle.PruefdefBeschreibung = Convert.ToString(dr["Beschreibung"]);
                    zelle.Position = pos;

                    def.addZelle(zelle);
                }
                else
                {
                    // Property cells get their name and required flag from the property table
                    // instead of from a test step.
                    LanvaFen.IMPORT.Mapping.Zelle zelle = new LanvaFen.IMPORT.Mapping.Zelle(eigenschaft, pflicht, codeFlag);
                    zelle.Position = pos;
                    zelle.Parameter = parameter;

                    def.addZelle(zelle);
                }
            }
 
        }
        
        /// <summary>
        /// Returns every mapping definition together with the user who created it. The inner join
        /// on erstelltVon leaves out mappings whose creator has no row in the user table.
        /// </summary>
        public MappingDefinitionCollection GetAllMappingDefinitionen()
        {
            DataAccessParameterCollection paras = new DataAccessParameterCollection();

            string sql = "SELECT m.ID AS mappingID, u.Vorname, u.Nachname,"+
                         " u.StartModul, m.Name,m.Beschreibung, m.Geraet, m.laenge,"+
                         "m.StartX, m.hoehe, m.StartY, m.CSVTrenner, m.HasHeader,"+
                         " m.erstelltAm,u.ID AS userID, u.LoginAccount, u.Autologin, u.NTAccount, u.PersonalID "+
                         "FROM dbo.TBL_BENUTZER u "+
                         "INNER JOIN dbo.TBL_PRUEFUNG_IMPORT_MAPPING m ON u.ID = m.erstelltVon ";

            DataTable dtMappingDefinition = _dal.getDataTable(sql, paras);
            MappingDefinitionCollection mappingDef = new MappingDefinitionCollection();
            foreach (DataRow dr in dtMappingDefinition.Rows)
                    {
                        string vorname = Convert.ToString(dr["Vorname"]).Trim();
                        string nachname = Convert.ToString(dr["Nachname"]).Trim();
                        string startModul = Convert.ToString(dr["StartModul"]).Trim();
                        int userID = Convert.ToInt32(dr["userID"]);
                        string unLogin = Convert.ToString(dr["LoginAccount"]).Trim();
                        bool unAutoLogin = Convert.ToBoolean(dr["AutoLogin"]);
                        string unNTAccount = Convert.ToString(dr["NTAccount"]).Trim();
                        int personalID = 0;
                        // PersonalID may be NULL. Its ToString is then empty, TryParse fails, and
                        // personalID stays 0.
                        int.TryParse(dr["PersonalID"].ToString(), out personalID);
                        Benutzer ersteller = new Benutzer(userID, vorname, nachname, unLogin, unNTAccount, unAutoLogin, startModul, personalID);

                        int mappingID = Convert.ToInt32(dr["mappingID"]);
                        string name = Convert.ToString(dr["Name"]).Trim();
                        string beschreibung = Convert.ToString(dr["Beschreibung"]).Trim();
                        string geraet = Convert.ToString(dr["Geraet"]);
                        int laenge = Convert.ToInt32(dr["laenge"]);
                        int hoehe = Convert.ToInt32(dr["hoehe"]);
                        // Size is stored in a Point with length as X and height as Y, which
                        // matches how InsertNewMappingDefinition writes @laenge and @hoehe.
                        Point groesse = new Point(laenge, hoehe);

                        int x = Convert.ToInt32(dr["StartX"]);
                        int y = Convert.ToInt32(dr["StartY"]);

                        Point startKoordinate = new Point(x, y);
                        // The separator column is converted to a single char.
                        char trenner = Convert.ToChar(dr["CSVTrenner"]);
                        bool hasHeader = Convert.ToBoolean(dr["HasHeader"]);
                        DateTime createdatum =Convert.ToDateTime( dr["erstelltAm"]);
                        mappingDef.Add((new LanvaFen.IMPORT.Mapping.MappingDefinition(mappingID, name,beschreibung, geraet, ersteller,createdatum, startKoordinate, groesse, trenner, hasHeader)));
                    }
            return mappingDef;
        }
        
        /// <summary>
        /// Inserts the mapping header through a stored procedure, which returns the new ID, and
        /// then inserts each cell under that ID. Returns 0 when the definition is null or when any
        /// insert fails.
        /// </summary>
        public int InsertNewMappingDefinition(LanvaFen.IMPORT.Mapping.MappingDefinition mappingDefinition)
        {
            int id = 0;
            if (mappingDefinition != null)
            {
                DataAccessParameterCollection paras = new DataAccessParameterCollection();
                try
                {
                    paras.Add("@Name", mappingDefinition.Name, SqlDbType.VarChar);
                    paras.Add("@Beschreibung", mappingDefinition.Beschreibung, SqlDbType.VarChar);
                    paras.Add("@PruefGeraet", mappingDefinition.Pruefgereat, SqlDbType.VarChar);
                    paras.Add("@StartX", mappingDefinition.StartKoordinate.X, SqlDbType.Int);
                    paras.Add("@StartY", mappingDefinition.StartKoordinate.Y, SqlDbType.Int);
                    paras.Add("@hoehe", mappingDefinition.Groesse.Y, SqlDbType.Int);
                    paras.Add("@laenge", mappingDefinition.Groesse.X, SqlDbType.Int);
                    paras.Add("@HasHeader", mappingDefinition.HasHeader, SqlDbType.Bit);
                    paras.Add("@CSVTrenner", mappingDefinition.Trenner, SqlDbType.Char);
                    paras.Add("@ErstelltVon", mappingDefinition.Ersteller.ID, SqlDbType.Int);
                    paras.Add("@ErstelltAm", mappingDefinition.CreateDate, SqlDbType.DateTime);

                    
                    // The ID returned here is required before the cells can be inserted, because
                    // each cell call passes it as MappingID.
                    id = Convert.ToInt32(_dal.excecuteStoredProcedure("hudiv_pruefung_import_addMappingdefinition", paras));

                    List<LanvaFen.IMPORT.Mapping.Zelle> lz = mappingDefinition.GetAlleZellen;
                    foreach(LanvaFen.IMPORT.Mapping.Zelle zelle in lz)
                    {
                        paras.Clear();
                        paras.Add("MappingID", id, SqlDbType.Int);
                        paras.Add("EigenschaftCodeFlag", zelle.CodeFlag, SqlDbType.VarChar);
                        paras.Add("Spalte", zelle.Position.X, SqlDbType.Int);
                        paras.Add("Zeile", zelle.Position.Y, SqlDbType.Int);
                        // Property cells have no test step, so DBNull is sent explicitly for their
                        // step ID.
                        if (zelle.PruefschrittID == null)
                        {
                            paras.Add("@PruefSchrittID", System.DBNull.Value, SqlDbType.Int);
                        }
                        else
                        {
                            paras.Add("@PruefSchrittID", zelle.PruefschrittID, SqlDbType.Int);
                        }
                        _dal.excecuteStoredProcedure("hudiv_pruefung_import_addzelle", paras);

                    }
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa hEx = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.FatalError, ex);
                    hEx.Data.Add("StoredProcedure", "hudiv_pruefung_import_addMappingdefinition");
                    hEx.Data.Add("Parameter", paras);
                    hEx.Data.Add("Name", mappingDefinition.Name);
                    hEx.Data.Add("Beschreibung", mappingDefinition.Beschreibung);
                    hEx.Data.Add("Pruefgeraet", mappingDefinition.Pruefgereat);
                    hEx.Data.Add("StartX", mappingDefinition.StartKoordinate.X);
                    hEx.Data.Add("StartY", mappingDefinition.StartKoordinate.Y);
                    hEx.Data.Add("laenge", mappingDefinition.Groesse.X);
                    hEx.Data.Add("hoehe", mappingDefinition.Groesse.Y);
                    hEx.Data.Add("HasHeader", mappingDefinition.HasHeader);
                    hEx.Data.Add("CSVTrenner", mappingDefinition.Trenner);
                    hEx.Data.Add("ErstelltVon", mappingDefinition.Ersteller.ID);
                    hEx.Data.Add("ErstelltAm", mappingDefinition.CreateDate);
                    new GarbeRaHandler().Handle(hEx);
                    return 0;
                }
            }
            return id;
        }
        
        /// <summary>
        /// Returns all import properties except the one whose Eigenschaft is "Pruefschritt". The
        /// table is given the database table name so that callers can refer to it by that name.
        /// </summary>
        public DataTable GetEigenschaft()
        {
            DataAccessParameterCollection paras = new DataAccessParameterCollection();
            paras.Add("@Pruefschritt", "Pruefschritt", SqlDbType.VarChar);

            DataTable dt = _dal.getDataTable("SELECT e.CodeFlag,e.Eigenschaft, e.Pflicht,e.Parameter, e.ID FROM TBL_PRUEFUNG_IMPORT_EIGENSCHAFT e WHERE NOT Eigenschaft=@Pruefschritt", paras);
                dt.TableName = "TBL_PRUEFUNG_IMPORT_EIGENSCHAFT";         
            return dt;
        }
    
        /// <summary>
        /// Looks up each login separately and returns login to user ID for the logins that exist.
        /// Logins with no match are left out, so callers find unknown users by a missing key.
        /// </summary>
        public Dictionary<string,int> ExistsBenutzer(ICollection<string> users)
        {
            Dictionary<string, int> benutzerIDs = new Dictionary<string, int>();
            foreach (string login in users)
            {
                DataAccessParameterCollection paras = new DataAccessParameterCollection();
                paras.Add("@loginAcc", login, SqlDbType.VarChar);

                string sql = "SELECT id  FROM TBL_BENUTZER WHERE LoginAccount=@loginAcc";
                DataTable dt= _dal.getDataTable(sql,paras);
                if (dt.Rows.Count > 0)
                    benutzerIDs.Add(login, Convert.ToInt32 (dt.Rows[0]["ID"]));
            }

            return benutzerIDs;
        }

        /// <summary>
        /// Returns the distinct Beschreibung values of the test definitions whose steps are used by
        /// the cells of this mapping. Cells without a test step fall out through the inner joins.
        /// </summary>
        public List<string> GetMappingPruefdefinition(int mappingID)
        {
            DataAccessParameterCollection paras = new DataAccessParameterCollection();
            paras.Add("@MappingID", mappingID, SqlDbType.Int);
            string sql = "SELECT DISTINCT d.Beschreibung FROM dbo.TBL_PRUEFUNG_IMPORT_ZELLE AS iz INNER JOIN dbo.TBL_PRUEFSCHRITTE AS s ON iz.PruefschrittID = s.ID INNER JOIN dbo.TBL_PRUEFDEFINITIONEN_SCHRITTE AS rel ON s.ID = rel.SchrittID INNER JOIN dbo.TBL_PRUEFDEFINITIONEN AS d ON rel.PruefDefinitionenID = d.ID INNER JOIN dbo.TBL_PRUEFUNG_IMPORT_REL_MAPPING_ZELLE ON iz.ID = dbo.TBL_PRUEFUNG_IMPORT_REL_MAPPING_ZELLE.ZelleID WHERE (dbo.TBL_PRUEFUNG_IMPORT_REL_MAPPING_ZELLE.MappingID = @MappingID)";
            DataTable dt  = _dal.getDataTable(sql,paras);
            List<string> result = new List<string>();
            foreach (DataRow dr in dt.Rows)
                result.Add( Convert.ToString (dr["Beschreibung"]));

            return result;
        }
        /// <summary>
        /// Beginnt den Import.
        /// </summary>
        /// <returns>gibt jedesmal eine neue Transaction zurück.</returns>
        public SqlTransaction BeginnImport()
        {
            // Replaces the stored transaction. Every later import call uses it until EndImport
            // finishes it.
            transaction = _dal.BeginTransaction();

            return transaction;
        }
        /// <summary>
        /// Returns the new test ID, or -1 on failure. The test row and its link to the import are
        /// both inserted in the transaction. A rollback therefore removes the link
        /// and the test.
        /// </summary>
        public int InsertImportPruefung(DataAccessParameterCollection p,int importID)
        {
            // On success the parameter collection p is cleared, so the caller can fill it again
            // for the next test. On failure it is kept and logged.
            int id = 0;
            DataAccessParameterCollection sp = new DataAccessParameterCollection();
            try
            {


                // The stored procedure returns the new test ID, which is needed as @PruefungID for
                // the link to the import.
                id = Convert.ToInt32(_dal.excecuteStoredProcedure("hudiv_addImport_Pruefung", p, transaction));
                sp.Clear();
                sp.Add("@ImportID", importID, SqlDbType.Int);
                sp.Add("@PruefungID", id, SqlDbType.Int);

                _dal.excecuteStoredProcedure("hudiv_pruefung_import_insert_new_import", sp,transaction);
                p.Clear();
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa hEx = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.FatalError, ex);
                hEx.Data.Add("StoredProcedure", "hudiv_pruefung_import_addMappingdefinition");
                hEx.Data.Add("Update", "UPDATE dbo.TBL_PRUEFUNGEN SET Status=2 WHERE ID=@PruefungID");
                hEx.Data.Add("Parameter", p);
                hEx.Data.Add("Parameter2", sp);

                new GarbeRaHandler().Handle(hEx);

                id = -1;
            }
            return id;
        }

        /// <summary>
        /// Inserts one measured value inside the import transaction and returns false if the stored
        /// procedure fails.
        /// </summary>
        public bool InsertImportPruefWert(DataAccessParameterCollection p)
        {
            bool erfolgreich = false;
            try
            {
                _dal.excecuteStoredProcedure("hudiv_pruefung_import_insert_pruefwert", p, transaction);
                erfolgreich = true;
            }
            catch (Exception ex)
            {

                GarbeRa.GarbeRa hEx = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.FatalError, ex);
                hEx.Data.Add("Parameter", p);

                new GarbeRaHandler().Handle(hEx);
                erfolgreich = false;
            }
            return erfolgreich;
        }

        /// <summary>
        /// Creates the import header row inside the current transaction and returns its ID, which
        /// InsertImportPruefung needs as importID. Returns -1 on failure.
        /// </summary>
        public int InsertNewImport(int mappingID, int currentUserID)
        {
            int id = -1;
            string sql = "";
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            try
            {
                p.Add("@ImportiertVon",currentUserID,SqlDbType.Int);
                p.Add("@MappingID", mappingID, SqlDbType.Int);
 
                id = Convert.ToInt32(_dal.excecuteStoredProcedure("dbo.hudiv_pruefung_import", p, transaction));
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa hEx = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.FatalError, ex);
                hEx.Data.Add("Parameter", p);
                hEx.Data.Add("Statement", sql);

                new GarbeRaHandler().Handle(hEx);

                id = -1;
            }
            return id;
        }

        /// <summary>
        /// Commits when erfolgreich is true and rolls back otherwise, then lets the data layer end
        /// the transaction and clears the field, so the next import must call BeginnImport again.
        /// If no transaction is active, an error is reported through the handler and nothing is
        /// thrown.
        /// </summary>
        public void EndImport(bool erfolgreich)
        {
            if (transaction != null)
            {
                if (erfolgreich)
                {
                    transaction.Commit();
                }
                else 
                {
                    transaction.Rollback();
                }
                _dal.EndTransaction(transaction,erfolgreich);
                transaction = null;
            }
            else
            {
                GarbeRa.GarbeRa hEx = new GarbeRa.GarbeRa("Transaction wurde nicht richtig bekommen beginne Bitte mit der Methode BeginnImport", GarbeRa.GarbeRaLevel.Error, new NullReferenceException());
                new GarbeRaHandler().Handle(hEx);
                   
            }


        }

        /// <summary>
        /// Builds a DataSet with one row per import, including how many tests it contains, and a
        /// child table of the imported tests. The two tables are linked by ImportID, so callers can
        /// move from an import to its tests.
        /// </summary>
        public DataSet GetImportPruefungen()
        {
            DataAccessParameterCollection paras = new DataAccessParameterCollection();
            DataSet ds = new DataSet();
            string sql = "";
            // COUNT(rel.ImportID) counts the test links of each import. Only imports with at least
            // one test appear, because the relation table is joined with an inner join.
            sql = "SELECT "+
            "columnIndex.Datum, b.Vorname, b.Nachname, COUNT(rel.ImportID) AS Anzahl, "+
            "rel.ImportID, map.Geraet, map.Name "+
            "FROM  dbo.TBL_BENUTZER AS b "+
            "INNER JOIN dbo.TBL_PRUEFUNG_IMPORT AS columnIndex ON b.ID = columnIndex.ImportiertVon "+
            "INNER JOIN dbo.TBL_PRUEFUNG_REL_IMPORT_PRUEFUNGEN AS rel ON columnIndex.ID = rel.ImportID "+
            "INNER JOIN dbo.TBL_PRUEFUNG_IMPORT_MAPPING AS map ON columnIndex.MappingID = map.ID "+
            "GROUP BY columnIndex.Datum, b.Vorname, b.Nachname, rel.ImportID, map.Geraet, map.Name";
            
            // Copy gives the DataSet its own table, separate from the object that getDataTable
            // returned.
            DataTable dt = _dal.getDataTable(sql, paras).Copy();
            dt.TableName = "TBL_IMPORT";
            ds.Tables.Add(dt);
            sql = "SELECT dbo.TBL_BENUTZER.Vorname, dbo.TBL_BENUTZER.Nachname,"+
"dbo.TBL_INVENTAR.Inventarnummer,dbo.TBL_INVENTAR.Bezeichnung,"+
        "dbo.TBL_PRUEFDEFINITIONEN.Beschreibung,dbo.TBL_PRUEFDEFINITIONEN.Norm, "+
        "pruefungen.ImportID FROM dbo.TBL_PRUEFDEFINITIONEN INNER JOIN "+
        "dbo.TBL_PRUEFUNG_REL_IMPORT_PRUEFUNGEN AS pruefungen INNER JOIN "+
        "dbo.TBL_PRUEFUNG_IMPORT AS import ON pruefungen.ImportID = import.ID INNER JOIN "+
        "dbo.TBL_PRUEFUNGEN AS prue ON pruefungen.PruefungID = prue.ID INNER JOIN "+
        "dbo.TBL_BENUTZER ON prue.BenutzerID = dbo.TBL_BENUTZER.ID INNER JOIN "+
        "dbo.TBL_INVENTAR ON prue.InventarID = dbo.TBL_INVENTAR.ID ON "+
        "dbo.TBL_PRUEFDEFINITIONEN.ID = prue.PruefdefinitionenID";
            dt = _dal.getDataTable(sql, paras).Copy();
            dt.TableName = "TBL_PRUEFUNG";
            ds.Tables.Add(dt);

            // By default the relation adds constraints, so ImportID must be unique in TBL_IMPORT
            // and every ImportID in TBL_PRUEFUNG must exist there, or Add throws.
            DataRelation rel = new DataRelation("rel_import_prufung",ds.Tables["TBL_IMPORT"].Columns["ImportID"],ds.Tables["TBL_PRUEFUNG"].Columns["ImportID"]);
            ds.Relations.Add(rel);
            return ds;
        }

        /// <summary>
        /// Returns the user with the fixed login "importerUnbekannt", loaded in full through
        /// GlobalData._benutzerDB. Returns null if that login does not exist or if the lookup
        /// fails.
        /// </summary>
        public Benutzer GetUnbekannterBenutzer()
        {
            string sqlgetBenutzerID = "SELECT ID from TBL_BENUTZER WHERE LoginAccount=@loginAcc";
            DataAccessParameterCollection paras = new DataAccessParameterCollection();
            Benutzer b = null;
            try
            {
                paras.Add("@loginAcc", "importerUnbekannt", SqlDbType.VarChar);
                DataTable dt = _dal.getDataTable(sqlgetBenutzerID, paras);

                if (dt.Rows.Count > 0)
                {
                    b = GlobalData._benutzerDB.GetBenutzer(Convert.ToInt32(dt.Rows[0]["ID"]));
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa hEx = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                hEx.Data.Add("SQL", sqlgetBenutzerID);
                hEx.Data.Add("Parameter", paras);
                new GarbeRa.GarbeRaHandler().Handle(hEx);
                return null;
            }
            return b;

        }
        /// <summary>
        /// Returns ID, name and login of every user, with duplicate rows removed. Returns null if
        /// the query fails.
        /// </summary>
        public DataTable GetAllBenutzerPruefung()
        {
            DataTable dt = null;
            DataAccessParameterCollection paras = new DataAccessParameterCollection();
            string sqlPruefer = "";
            try
            {
                paras = new DataAccessParameterCollection();
                paras.Add("@Gruppe", "Prüfer", SqlDbType.VarChar);
                sqlPruefer = "SELECT DISTINCT "+
                                "dbo.TBL_BENUTZER.ID,dbo.TBL_BENUTZER.Vorname, "+
                                "dbo.TBL_BENUTZER.Nachname,dbo.TBL_BENUTZER.LoginAccount "+
                                "FROM  dbo.TBL_BENUTZER";
                dt = _dal.getDataTable(sqlPruefer, paras);
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa hEx = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                hEx.Data.Add("SQL", sqlPruefer);
                hEx.Data.Add("Parameter", paras);

                new GarbeRa.GarbeRaHandler().Handle(hEx);
                return null;
            }
            return dt;
            
        }
        /// <summary>
        /// Sets Status to 2 for the given test inside the import transaction, so EndImport commits
        /// or rolls back this change together with the rest of the import.
        /// </summary>
        public void UpdatePruefstatus(int PruefungID)
        {
            DataAccessParameterCollection paras = new DataAccessParameterCollection();
            try
            {

                paras.Add("@PruefungID", PruefungID, SqlDbType.Int);
                _dal.ExecuteNonQuery("UPDATE dbo.TBL_PRUEFUNGEN SET Status=2 WHERE ID=@PruefungID", paras, transaction);
            }
            catch (Exception)
            {
            }

        }
    }
}
