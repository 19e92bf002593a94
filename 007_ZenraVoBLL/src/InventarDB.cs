/*
 * Reads and writes inventory items through one DataAccessSQLClient: the item rows in TBL_INVENTAR,
 * their per-field values, the quantities held at locations and by personnel, status, parent/child
 * relations, containers and images, and it assembles the paged search SQL. Loading one item fans
 * out into status, container and child queries, and children load recursively through
 * getInventar(int). Lookup collections given to the second constructor replace per-item queries,
 * and the public underscore collections have to be filled before a search with text is built.
 * getInventarStatus() and getInventarStatusNew refill Global.dtStatus, which
 * getInventarStatus(int) reads first. Writes go mostly through stored procedures, and many of
 * these methods report failures through GarbeRaHandler and return false instead of throwing.
 */
#region Includes
using System;
using System.Data;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using ZenraVo.DAL;
using GarbeRa;

#endregion Includes

namespace ZenraVo.BLL
{
    /// <summary>
    /// Zugriff auf die Inventardatenbank
    /// </summary>
    public class InventarDB
    {
        #region Methods|
        #region Basemethods|
        #region set|get|delete Properties
        /// <summary>
        /// Exposes the client that every query in this class runs through. Assigning it redirects
        /// all later calls, including those made by the helper DB objects that methods create on
        /// demand, since those receive this.dal when they are created.
        /// </summary>
        public DataAccessSQLClient Dal
        {
            set { this.dal = value; }
            get { return this.dal; }
        }

        
        #endregion set|get Properties
        #region Public Function(s)

        /// <summary>
        /// Shorthand for the overload below with no reserved numbers, so only numbers already
        /// stored in TBL_INVENTAR count as taken.
        /// </summary>
        public string getLastInventarnummer()
        {
            return this.getLastInventarnummer(new List<string>());
        }
        /// <summary>
        /// Proposes the next free inventory number. It gathers all stored numbers plus the caller's
        /// reserved ones, walks them in ascending order and returns the first successor that is not
        /// itself taken, so gaps above existing numbers are filled before the series is extended.
        /// It returns "" when no numbers exist at all, and it throws when the fallback finds that
        /// the highest stored number is made only of 'Z'.
        /// </summary>
        public string getLastInventarnummer(List<string> preDefinedInventarnummern)
        {
            // One empty collection serves both queries of this method, neither of which takes
            // parameters.
            DataAccessParameterCollection parColl = new DataAccessParameterCollection();
            // The ORDER BY only shapes the loaded rows. The order actually used comes from the
            // DataTable sort below, because the reserved numbers are appended after loading.
            string sql = "Select Inventarnummer from TBL_INVENTAR ORDER BY Inventarnummer";
            string neueInventarnummer = "";

            // All numbers are loaded, including empty ones; the filter below removes those.
            DataTable dt = dal.getDataTable(sql, parColl);
            // Each reserved number becomes an extra row. The single-element array fills the first
            // and only column, so reserved numbers count as taken and also serve as starting
            // points for a successor.
            foreach (string preDefinedInventarnummer in preDefinedInventarnummern)
            {
                dt.Rows.Add(new object[]{ preDefinedInventarnummer});
            }
            // The copy is sorted so that the original table can be emptied and refilled in order,
            // and rows with an empty number are dropped. The sort compares strings, so "10" comes
            // before "9" and the walk follows that character order, not numeric order.
            DataRow[] sortedList = dt.Copy().Select("len(Inventarnummer) > 0", "Inventarnummer ASC");
            // ImportRow copies each sorted row back, so dt ends up holding the filtered rows in
            // ascending order for both the walk and the lookup below.
            dt.Rows.Clear();
            foreach (DataRow sortedRow in sortedList)
            {
                dt.ImportRow(sortedRow);
            }



            // With no usable number the method returns "" rather than making up a first number.
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    
                    // Each pass treats this row's number as a candidate base. Rows are visited in
                    // ascending order, so the first free successor found is the lowest one.
                    string lastnumber = dr["Inventarnummer"].ToString();
                    
                    // Inkrementieren
                    string incrementalupdate = "";
                    char[] lastID = lastnumber.ToCharArray();
                    // The successor is found by bumping the rightmost character that is below 'Z';
                    // characters to its right stay as they are. Examples: in "A09" the last '9'
                    // becomes ':' and is lifted to 'A', giving "A0A"; "AZ" keeps its 'Z' and bumps
                    // the 'A', giving "BZ"; "ZZ" stays "ZZ".
                    for (int idx = lastID.Length - 1; idx >= 0; idx--)
                    {
                        if (lastID[idx] < 'Z')
                        {
                            // Alphabetischer Anfangswert.
                            lastID[idx]++;
                            // The ASCII characters between '9' and 'A' (':' through '@') are
                            // skipped, so digits roll straight into capital letters: '9' plus one
                            // becomes 'A'.
                            if (lastID[idx] > '9' && lastID[idx] < 'A')
                            {
                                lastID[idx] = 'A';
                            }
                            break;
                        }
                    }
                    foreach (char sign in lastID)
                    {
                        incrementalupdate += sign.ToString();
                    }
                    // Check, ob es die inkrementierte Inventarnummer gibt, wenn nicht und die vorliegende vernünftig ist, diese anzeigen
                    DataRow[] drs = dt.Select("Inventarnummer = '" + incrementalupdate + "'");
                    // A successor that is absent from the merged, sorted set is free, and the walk
                    // stops at the first one. A number that could not be bumped yields itself,
                    // finds itself in the table and so moves the walk on to the next row.
                    if (drs.Length == 0)
                    {
                        neueInventarnummer = incrementalupdate;
                        break;
                    }
                }
                // Reached only when each row's successor is already in the set. For example, if
                // the only stored number is "ZZ", its successor is itself.
                if (neueInventarnummer == "")
                {
                    // The fallback looks only at TBL_INVENTAR, so reserved numbers passed in by
                    // the caller play no part here.
                    string strIDSql = "Select MAX(Inventarnummer) from TBL_INVENTAR";
                    // The highest stored number, returned as text according to the database's
                    // string comparison.
                    string lastInventarnummer = dal.getScalar(strIDSql, parColl);

                    string incrementalupdate = "";
                    char[] lastIDInChar = lastInventarnummer.ToCharArray();

                    // bNoMoreNumbers stays true only when every character is 'Z'. In that case no
                    // character can be bumped and the number series is exhausted.
                    bool bNoMoreNumbers = true;
                    foreach (char buchstabe in lastIDInChar)
                    {
                        if (buchstabe != 'Z')
                        {
                            bNoMoreNumbers = false;
                            break;
                        }
                    }
                    // Same bump as in the walk above: the rightmost character below 'Z' is
                    // increased, and ':' through '@' is lifted to 'A'. Example: a maximum of "B7Z"
                    // becomes "B8Z".
                    if (!bNoMoreNumbers)
                    {
                        // Inkrementieren
                        for (int idx = lastIDInChar.Length - 1; idx >= 0; idx--)
                        {
                            if (lastIDInChar[idx] < 'Z')
                            {
                                // Alphabetischer Anfangswert.
                                lastIDInChar[idx]++;
                                if (lastIDInChar[idx] > '9' && lastIDInChar[idx] < 'A')
                                {
                                    lastIDInChar[idx] = 'A';
                                }
                                break;
                            }
                        }
                        foreach (char sign in lastIDInChar)
                        {
                            incrementalupdate += sign.ToString();
                        }

                        neueInventarnummer = incrementalupdate;

                    }
                    else
                    {
                        // Thrown instead of returning a value, so callers cannot go on with a
                        // number that already exists.
                        throw new Exception("Die maximale Länge des gegebenen Nummernkreises ist erreicht.");
                    } 
                }
              
                // Holds either the first free successor from the walk or the bumped maximum from
                // the fallback.
                return neueInventarnummer;
            }
            else
            {
                return "";
            }
        }

        #region addInventar|addFeld|addstandort
        /// <summary>
        /// The data-access client shared by every query and stored-procedure call in this class.
        /// </summary>
        private DataAccessSQLClient dal = null;
        /// <summary>
        /// Optional lookup caches filled by the second constructor. getInventar(int) reads
        /// department, commodity group and cost centre from them by ID. When a cache is null, that
        /// method queries the matching DB class for the one item instead.
        /// </summary>
        private WarengruppeDictionary warengruppen = null;
        private AbteilungCollection abteilungen = null;
        private KostenstelleDictionary kostenstellen = null;
        private Rights userRights = null;
        /// <summary>
        /// Public lookups read only by the search-text branch of the location sub-query. That
        /// branch iterates _warengruppen, _standorte, _kostenstellen, _abteilungen and _personal
        /// directly, so all five need to be assigned before a search with text is built.
        /// </summary>
        public PersonalDictionary _personal = null;
        public StandortDictionary _standorte = null;
        /// <summary>
        /// _abteilungen is separate from the private abteilungen set by the constructor; filling
        /// one does not fill the other.
        /// </summary>
        public AbteilungCollection _abteilungen = null;
        public KostenstelleDictionary _kostenstellen = null;
        public WarengruppeDictionary _warengruppen = null;

        /// <summary>
        /// Creates an instance without lookup caches, so every getInventar(int) call fetches
        /// department, commodity group and cost centre through their DB classes.
        /// </summary>
        public InventarDB(DataAccessSQLClient pDAL, Rights UserRights)
        {
            // warengruppen, abteilungen and kostenstellen stay null with this constructor.
            this.dal = pDAL;
            this.userRights = UserRights;
        }

        /// <summary>
        /// Creates an instance with lookup caches. getInventar(int) then indexes these caches
        /// directly, so it relies on every referenced ID being present in them.
        /// </summary>
        public InventarDB(DataAccessSQLClient pDAL, WarengruppeDictionary pWarengruppen, AbteilungCollection pAbteilungen, KostenstelleDictionary pKostenstellen, Rights UserRights)
        {
            this.dal = pDAL;
            this.warengruppen = pWarengruppen;
            this.abteilungen = pAbteilungen;
            this.kostenstellen = pKostenstellen;
            this.userRights = UserRights;
        }

        /// <summary>
        /// Stores one field value for an item through lorlalin_addInventar_Daten. Any exception
        /// becomes a GarbeRa entry carrying the procedure name, the parameters and the inputs; it
        /// is handed to GarbeRaHandler and reported to the caller as false.
        /// </summary>
        public bool addInventar_Daten(int inventarID, int felddefinitionenID, string wert, int benutzerID)
        {
            // The collection is created outside the try block so that the catch block can attach
            // it to the report. The same pattern recurs in the other reporting methods.
            DataAccessParameterCollection Params = new DataAccessParameterCollection();
            try
            {
                Params.Add("@InventarID", inventarID, SqlDbType.Int);
                Params.Add("@FelddefinitionenID", felddefinitionenID, SqlDbType.Int);
                Params.Add("@Wert", wert, SqlDbType.VarChar);
                Params.Add("@BenutzerID", benutzerID, SqlDbType.Int);
                dal.excecuteStoredProcedure("lorlalin_addInventar_Daten", Params);

                return true;
            }
            catch (Exception Exc)
            {

                // The GarbeRa entry wraps the original exception and its message at Error level,
                // and its Data dictionary carries the context for the handler.
                GarbeRa.GarbeRa he = new GarbeRa.GarbeRa(Exc.Message, GarbeRa.GarbeRaLevel.Error, Exc);
                he.Data.Add("StoredProcedure", "lorlalin_addInventar_Daten");
                he.Data.Add("Parameter", Params);
                he.Data.Add("inventarID", inventarID);
                he.Data.Add("felddefinitionenID", felddefinitionenID);
                // wert is attached only when it is set, while the ID values are always attached.
                if (wert != null) he.Data.Add("wert", wert);
                he.Data.Add("benutzerID", benutzerID);
                new GarbeRa.GarbeRaHandler().Handle(he);
                
                // false tells the caller that the value was not stored.
                return false;
            }
        }
        /// <summary>
        /// Methode fuegt einen Inventarsatz in die Datenbank ein mit Status EINSATZBEREIT
        /// </summary>
        /// <param name="Inventarnummer"></param>
        /// <param name="pParentID"></param>
        /// <param name="Bezeichnung"></param>
        /// <param name="WarengruppenID"></param>
        /// <param name="AbteilungsID"></param>
        /// <param name="KostenstellenID"></param>
        /// <param name="Anlagennummer"></param>
        /// <param name="MengeneinheitID"></param>
        /// <param name="pBenutzerID"></param>
        /// <returns></returns>
        public int? addInventar(string pInventarnummer, int? pParentID, string pBezeichnung, int pWarengruppenID, int pAbteilungsID, int? pKostenstellenID, string pAnlagennummer, int pMengeneinheitID, int pBenutzerID)
        {
            // The status is looked up by code flag on every call. If no status has that flag but
            // other statuses exist, the lookup returns -1 and the overload below then returns null
            // without inserting anything. If no status exists at all, the lookup throws.
            int status = this.getInventarStatusBycodeFlag("EINSATZBEREIT");
            return this.addInventar(pInventarnummer, pParentID, pBezeichnung, pWarengruppenID, pAbteilungsID, pKostenstellenID, status, pAnlagennummer, pMengeneinheitID, pBenutzerID);
        }
        /// <summary>
        /// Inserts an item through lorlalin_addInventar with an explicit status ID. A negative
        /// status ID returns null at once, without touching the database.
        /// </summary>
        public int? addInventar(string pInventarnummer, int? pParentID, string pBezeichnung, int pWarengruppenID, int pAbteilungsID, int? pKostenstellenID, int pStatusID, string pAnlagennummer, int pMengeneinheitID, int pBenutzerID)
        {
            DataAccessParameterCollection parColl = new DataAccessParameterCollection();
            if (pStatusID >= 0)
            {
                // The number is trimmed at both ends before it is saved, so " 0042 " is stored as
                // "0042".
                parColl.Add("@Inventarnummer", pInventarnummer.TrimStart().TrimEnd(), SqlDbType.VarChar);
                // A null parent and a null cost centre are sent as DBNull, so those columns are
                // stored as SQL NULL rather than as a number.
                if (!pParentID.HasValue)
                    parColl.Add("@ParentID", System.DBNull.Value, SqlDbType.Int);
                else
                    parColl.Add("@ParentID", pParentID, SqlDbType.Int);
                parColl.Add("@Bezeichnung", pBezeichnung, SqlDbType.VarChar);
                parColl.Add("@WarengruppenID", pWarengruppenID, SqlDbType.Int);
                parColl.Add("@AbteilungsID", pAbteilungsID, SqlDbType.Int);
                if (!pKostenstellenID.HasValue)
                    parColl.Add("@KostenstellenID", System.DBNull.Value, SqlDbType.Int);
                else
                    parColl.Add("@KostenstellenID", pKostenstellenID, SqlDbType.Int);
                // This overload requires a status; the other overload fills it from the code flag
                // EINSATZBEREIT.
                parColl.Add("@STATUSID", pStatusID, SqlDbType.Int);
                parColl.Add("@MengeneinheitID", pMengeneinheitID, SqlDbType.Int);
                parColl.Add("@Anlagennummer", pAnlagennummer, SqlDbType.VarChar);
                parColl.Add("@BenutzerID", pBenutzerID, SqlDbType.Int);

                // Whatever the procedure returns is converted to int and handed back; a null
                // result gives null.
                object ret = dal.excecuteStoredProcedure("lorlalin_addInventar", parColl);
                if (ret != null)
                    return Convert.ToInt32(ret);
                else
                    return null;
            }
            else
                return null;
        }


        #endregion addInventar|addFeld|addstandort
            #region getInventar|getFeld|getInventarBezeichnung|getParentID
            /// <summary>
            /// Liefert InventarBezeichnung anahnd der InventarID
            /// </summary>
            /// <param name="InventarID"></param>
            /// <returns></returns>
            public string getInventarBezeichnung(int InventarID)
            {
                // Reads the name of one item. The scalar helper's result for an unknown ID is
                // passed through unchanged.
                DataAccessParameterCollection parColl = new DataAccessParameterCollection();
                string sql = "Select TBL_INVENTAR.Bezeichnung from TBL_INVENTAR where ID = @ID";
                parColl.Add("@ID", InventarID, SqlDbType.Int);
                return dal.getScalar(sql, parColl);
            }

            /// <summary>
            /// Liefert ein komplette Inventarklasse zurück
            /// </summary>
            /// <param name="pInventarnummer"></param>
            /// <returns></returns>
            public Inventar getInventar(string pInventarnummer)
            {
                // Resolves the number to an ID first and then loads the full object through
                // getInventar(int), so the constructor's lookup caches and the child and container
                // loading apply. Returns null when no item has that number.
                DataAccessParameterCollection parColl = new DataAccessParameterCollection();

                string sql = "SELECT TBL_INVENTAR.ID FROM TBL_INVENTAR " +
                              "WHERE INVENTARNUMMER = @INVENTARNUMMER";
                parColl.Add("@INVENTARNUMMER", pInventarnummer, SqlDbType.VarChar);
                string iID = dal.getScalar(sql, parColl);

                // Both null and an empty string from the scalar helper mean that no item was
                // found.
                if (iID != null)
                {
                    if (iID.Length > 0)
                    {
                        return this.getInventar(Convert.ToInt32(iID));
                    }
                }
                return null;
            }

            /// <summary>
            /// Liefert eine komplette Inventarklasse anhand der Anlagennummer zurück.
            /// </summary>
            /// <param name="pAnlagennummer">Anlagennummer</param>
            /// <returns>Inventarobjekt oder null.</returns>
            public Inventar getInventarByAnlagennummer(string pAnlagennummer, WarengruppeDictionary pWarengruppen, AbteilungCollection pAbteilungen, KostenstelleDictionary pKostenstellen)
            {
                // Loads the item whose Anlagennummer matches, using the lookup collections passed
                // as arguments rather than the instance caches. The LEFT JOIN to TBL_CONTAINER can
                // return several rows; only the first row is used.
                DataAccessParameterCollection parColl = new DataAccessParameterCollection();
                Inventar retInventar = null;

                string sql = "SELECT TBL_INVENTAR.ID, TBL_INVENTAR.ParentID, TBL_INVENTAR.Inventarnummer, TBL_INVENTAR.Bezeichnung, TBL_INVENTAR.AbteilungsID, TBL_INVENTAR.WarengruppenID, TBL_INVENTAR.KostenstellenID, TBL_INVENTAR.Status, TBL_CONTAINER.ID AS ContainerID, TBL_INVENTAR.Anlagennummer, TBL_INVENTAR.MengeneinheitID, TBL_INVENTAR_MENGENEINHEITEN.Bezeichnung AS Mengeneinheit " +
                             " FROM TBL_INVENTAR LEFT OUTER JOIN TBL_CONTAINER ON TBL_INVENTAR.ID = TBL_CONTAINER.INVENTARID " +
                             "      LEFT OUTER JOIN TBL_INVENTAR_MENGENEINHEITEN ON TBL_INVENTAR.MENGENEINHEITID = TBL_INVENTAR_MENGENEINHEITEN.ID " +
                             "WHERE TBL_INVENTAR.ANLAGENNUMMER = @ANLAGENNUMMER";
                parColl.Add("@ANLAGENNUMMER", pAnlagennummer, SqlDbType.VarChar);
                DataTable dt = dal.getDataTable(sql, parColl);
                if (dt.Rows.Count > 0)
                {
                    Abteilung curAbteilung = null;
                    Kostenstelle curKostenstelle = null;
                    Warengruppe curWarengruppe = null;

                    // A department ID missing from pAbteilungen leaves the department null instead
                    // of failing. The cost centre gets the same treatment plus a DBNull check. The
                    // commodity group is indexed directly, without a Contains check.
                    if (pAbteilungen.Contains(Convert.ToInt32(dt.Rows[0]["AbteilungsID"])))
                        curAbteilung = pAbteilungen[Convert.ToInt32(dt.Rows[0]["AbteilungsID"])];
                    
                    if (dt.Rows[0]["KostenstellenID"] != System.DBNull.Value)
                        if (pKostenstellen.Contains(Convert.ToInt32(dt.Rows[0]["KostenstellenID"])))
                            curKostenstelle = pKostenstellen[Convert.ToInt32(dt.Rows[0]["KostenstellenID"])];
                    
                    if (dt.Rows[0]["WarengruppenID"] != System.DBNull.Value)
                        curWarengruppe = pWarengruppen[Convert.ToInt32(dt.Rows[0]["WarengruppenID"])];
                    
                    // The status comes from a separate join query rather than from this row's
                    // Status column. It is null when the item's status has no TBL_STATUS entry.
                    InventarStatus curStatus = getInventarStatus_ByInventarID(Convert.ToInt32(dt.Rows[0]["ID"]));

                    // int.TryParse sets its out value to 0 on failure, so the -1 initializer never
                    // survives: a NULL MengeneinheitID reads as "" and ends up as 0.
                    int mengeneinheitID = -1;
                    int.TryParse(dt.Rows[0]["MengeneinheitID"].ToString(), out mengeneinheitID);
                    
                    string mengeneinheit = "";
                    // A NULL unit name from the LEFT JOIN becomes "", because DBNull.ToString()
                    // returns an empty string.
                    mengeneinheit = dt.Rows[0]["Mengeneinheit"].ToString();

                    // NULL values in the number, name or Anlagennummer columns also arrive as ""
                    // through ToString.
                    retInventar = new Inventar(Convert.ToInt32(dt.Rows[0]["ID"]),
                                                dt.Rows[0]["Inventarnummer"].ToString(),
                                                dt.Rows[0]["Bezeichnung"].ToString(),
                                                curAbteilung,
                                                curWarengruppe,
                                                curKostenstelle,
                                                curStatus,
                                                dt.Rows[0]["Anlagennummer"].ToString(),
                                                mengeneinheit, 
                                                mengeneinheitID);
                    // Containers and children are loaded eagerly. Each child is a full
                    // getInventar(int) load, so a deep tree costs several queries per node.
                    retInventar.Container = this.getInventarContainer(retInventar);

                    List<InventarRelation> lIR = this.getInventarChilds(retInventar);
                    retInventar.Childs = lIR;
                }
                return retInventar;                
            }


            /// <summary>
            /// Returns the first row describing an item for assignment work. Columns: ID, number,
            /// name, commodity group name and ID, and istEinzelInventar (count of EINZEL attributes
            /// on the group, 0 meaning none). Also LagerstandortID (one LAGER location, picked by
            /// TOP 1 without an order), LagerstandortAnzahl (number of LAGER locations) and Menge
            /// (sum at LAGER locations, NULL when there are none). The INNER JOIN to
            /// TBL_WARENGRUPPEN means items without a matching commodity group are not found.
            /// </summary>
            public DataRow getInventarDatenForZuweisungID(string pInventarnummer)
            {
                DataAccessParameterCollection parColl = new DataAccessParameterCollection();
                string strSql = "SELECT dbo.TBL_INVENTAR.ID, dbo.TBL_INVENTAR.Inventarnummer, dbo.TBL_INVENTAR.Bezeichnung, dbo.TBL_WARENGRUPPEN.Name, dbo.TBL_WARENGRUPPEN.ID AS WarengruppenID, (SELECT     COUNT(WarengruppenID) AS Expr1 FROM          dbo.TBL_WARENGRUPPEN_ATTRIBUTE    WHERE      (WarengruppenID = dbo.TBL_INVENTAR.WarengruppenID) AND (AttributID IN                              (SELECT     ID                              FROM          dbo.TBL_ATTRIBUTE                               WHERE      (Code = 'EINZEL')))) AS istEinzelInventar, " +
                                " (SELECT     TOP (1) dbo.TBL_INVENTAR_STANDORTE.StandortID AS LagerstandortID   FROM          dbo.TBL_STANDORTE_ATTRIBUTE INNER JOIN                        dbo.TBL_ATTRIBUTE AS TBL_ATTRIBUTE_1 ON dbo.TBL_STANDORTE_ATTRIBUTE.AttributID = TBL_ATTRIBUTE_1.ID INNER JOIN                         dbo.TBL_INVENTAR_STANDORTE ON dbo.TBL_STANDORTE_ATTRIBUTE.StandortID = dbo.TBL_INVENTAR_STANDORTE.StandortID " +
                                " WHERE      (dbo.TBL_INVENTAR_STANDORTE.InventarID = dbo.TBL_INVENTAR.ID) AND (TBL_ATTRIBUTE_1.Code = 'LAGER')) AS LagerstandortID, " +
                                " (SELECT     COUNT(TBL_INVENTAR_STANDORTE_1.StandortID) AS LagerstandortIDAnzahl " +
                                "  FROM          dbo.TBL_STANDORTE_ATTRIBUTE AS TBL_STANDORTE_ATTRIBUTE_1 INNER JOIN                        dbo.TBL_ATTRIBUTE AS TBL_ATTRIBUTE_1 ON TBL_STANDORTE_ATTRIBUTE_1.AttributID = TBL_ATTRIBUTE_1.ID INNER JOIN                       dbo.TBL_INVENTAR_STANDORTE AS TBL_INVENTAR_STANDORTE_1 ON                       TBL_STANDORTE_ATTRIBUTE_1.StandortID = TBL_INVENTAR_STANDORTE_1.StandortID " +
                                "  WHERE      (TBL_INVENTAR_STANDORTE_1.InventarID = dbo.TBL_INVENTAR.ID) AND (TBL_ATTRIBUTE_1.Code = 'LAGER')) AS LagerstandortAnzahl, " +
                                "  (SELECT     SUM(TBL_INVENTAR_STANDORTE_1.Menge) AS LagerstandortMenge " +
                                "   FROM          dbo.TBL_STANDORTE_ATTRIBUTE AS TBL_STANDORTE_ATTRIBUTE_1 INNER JOIN                         dbo.TBL_ATTRIBUTE AS TBL_ATTRIBUTE_1 ON TBL_STANDORTE_ATTRIBUTE_1.AttributID = TBL_ATTRIBUTE_1.ID INNER JOIN                        dbo.TBL_INVENTAR_STANDORTE AS TBL_INVENTAR_STANDORTE_1 ON                        TBL_STANDORTE_ATTRIBUTE_1.StandortID = TBL_INVENTAR_STANDORTE_1.StandortID " +
                                "  WHERE      (TBL_INVENTAR_STANDORTE_1.InventarID = dbo.TBL_INVENTAR.ID) AND (TBL_ATTRIBUTE_1.Code = 'LAGER')) AS Menge " +
                                "  FROM         dbo.TBL_INVENTAR INNER JOIN                     dbo.TBL_WARENGRUPPEN ON dbo.TBL_INVENTAR.WarengruppenID = dbo.TBL_WARENGRUPPEN.ID " +
                                "  WHERE     (dbo.TBL_INVENTAR.Inventarnummer = @INVENTARNUMMER)";
                parColl.Add("@INVENTARNUMMER", pInventarnummer, System.Data.SqlDbType.VarChar);
                DataTable dtInventar = dal.getDataTable(strSql, parColl);

                // A null table and an empty table both yield null, so callers need only one check.
                if (dtInventar != null && dtInventar.Rows.Count > 0)
                {
                    DataRow drRow = dtInventar.Rows[0];
                    return drRow;

                }
                else
                {
                    return null;
                }

            }


            /// <summary>
            /// Liefert die Inventardaten als Inventarobjekt zurück
            /// </summary>
            /// <param name="pInventarID"></param>
            /// <returns></returns>
            public Inventar getInventar(int pInventarID)
            {
                // Loads the full object for an ID. Department, commodity group and cost centre
                // come from the constructor caches when present, and otherwise from AbteilungDB,
                // WarengruppeDB and KostenstellenDB for this one item. Returns null when the ID
                // does not exist.
                DataAccessParameterCollection parColl = new DataAccessParameterCollection();
                Inventar retInventar = null;

                string sql = "SELECT TBL_INVENTAR.ID, TBL_INVENTAR.ParentID, TBL_INVENTAR.Inventarnummer, TBL_INVENTAR.Bezeichnung, TBL_INVENTAR.AbteilungsID, TBL_INVENTAR.WarengruppenID, TBL_INVENTAR.KostenstellenID, TBL_INVENTAR.Status, TBL_CONTAINER.ID AS ContainerID, TBL_INVENTAR.Anlagennummer, TBL_INVENTAR.MengeneinheitID, TBL_INVENTAR_MENGENEINHEITEN.Bezeichnung AS Mengeneinheit " +
                             "FROM TBL_INVENTAR LEFT OUTER JOIN TBL_CONTAINER ON TBL_INVENTAR.ID = TBL_CONTAINER.INVENTARID " +
                             "    LEFT OUTER JOIN TBL_INVENTAR_MENGENEINHEITEN ON TBL_INVENTAR.MENGENEINHEITID = TBL_INVENTAR_MENGENEINHEITEN.ID WHERE TBL_INVENTAR.ID = @ID";
                parColl.Add("@ID", pInventarID, SqlDbType.Int);
                DataTable dt = dal.getDataTable(sql, parColl);
                if (dt.Rows.Count > 0)
                {
                    Abteilung curAbteilung = null;
                    // Each cache is checked on its own, so an instance may hold some caches and
                    // query for the rest.
                    if (abteilungen == null)
                    {
                        AbteilungDB abtDB = new AbteilungDB(this.dal);
                        // AbteilungsID and WarengruppenID are converted without a DBNull check, so
                        // these columns must be filled for this load to succeed.
                        curAbteilung = abtDB.GetAbteilung(Convert.ToInt32(dt.Rows[0]["AbteilungsID"]));
                    }
                    else
                    {
                        // The cached collection is indexed directly with the row's ID, without the
                        // Contains check used by the lookups by number.
                        curAbteilung = abteilungen[Convert.ToInt32(dt.Rows[0]["AbteilungsID"])];
                    }
                    Warengruppe curWarengruppe = null;
                    
                    if (warengruppen == null)
                    {
                        WarengruppeDB wrgDB = new WarengruppeDB(this.dal);
                        curWarengruppe = wrgDB.GetWarengruppe(Convert.ToInt32(dt.Rows[0]["WarengruppenID"]));
                    }
                    else
                    {
                        curWarengruppe = warengruppen[Convert.ToInt32(dt.Rows[0]["WarengruppenID"])];
                    }

                    Kostenstelle curKostenstelle = null;
                    
                    // Only the cost centre is optional here: NULL leaves it null and skips both
                    // lookup paths.
                    if (dt.Rows[0]["KostenstellenID"] != System.DBNull.Value)
                    {
                        if (kostenstellen == null)
                        {
                            KostenstellenDB kstDB = new KostenstellenDB(this.dal);
                            curKostenstelle = kstDB.GetKostenstelle(Convert.ToInt32(dt.Rows[0]["KostenstellenID"]));
                        }
                        else
                        {
                            curKostenstelle = kostenstellen[Convert.ToInt32(dt.Rows[0]["KostenstellenID"])];
                        }
                    }
                    
                    InventarStatus curStatus = null;
                    // Unlike the lookups by number, the status here comes from this row's Status
                    // column through getInventarStatus(int), which reads Global.dtStatus first.
                    if (dt.Rows[0]["Status"] != System.DBNull.Value)
                    {
                        curStatus = this.getInventarStatus(Convert.ToInt32(dt.Rows[0]["Status"]));
                    }

                    // Same TryParse behaviour as above: a NULL unit ID ends as 0, not -1.
                    int mengeneinheitID = -1;
                    int.TryParse(dt.Rows[0]["MengeneinheitID"].ToString(), out mengeneinheitID);
                    
                    string mengeneinheit = "";
                    mengeneinheit = dt.Rows[0]["Mengeneinheit"].ToString();
                    
                    retInventar = new Inventar(Convert.ToInt32(dt.Rows[0]["ID"]),
                                                dt.Rows[0]["Inventarnummer"].ToString(),
                                                dt.Rows[0]["Bezeichnung"].ToString(),
                                                curAbteilung,
                                                curWarengruppe,
                                                curKostenstelle,
                                                curStatus,
                                                dt.Rows[0]["Anlagennummer"].ToString(),
                                                mengeneinheit,
                                                mengeneinheitID);
                    // Each call also loads the item's containers and, recursively, all its
                    // children. getInventarChilds calls back into this method for every child, so
                    // the relations must form a tree; a link back to an ancestor would recurse
                    // without end.
                    retInventar.Container = this.getInventarContainer(retInventar);

                    List<InventarRelation> lIR = this.getInventarChilds(retInventar);
                    retInventar.Childs = lIR;                    
 
                }
                return retInventar;
            }

            /// <summary>
            /// Datarow mit getFeldDefinitionsByWarengruppe_ShortData
            /// </summary>
            /// <param name="WarengruppenID"></param>
            /// <returns></returns>
            public DataTable getFelderByWarengruppeShort(int WarengruppenID)
            {
                // Lists every field defined on the masks linked to a commodity group, with ID,
                // data type code, name and the mask's mandatory flag. A field that sits on two
                // linked masks appears twice.
                DataAccessParameterCollection parColl = new DataAccessParameterCollection();

                string sql = "SELECT TBL_FELDDEFINITIONEN.ID, TBL_FELDDEFINITIONEN.DatenTypCode, TBL_FELDDEFINITIONEN.Name, TBL_MASKEN_FELDER.PFLICHTFELD "+
                             "FROM TBL_FELDDEFINITIONEN INNER JOIN TBL_MASKEN_FELDER ON TBL_FELDDEFINITIONEN.ID = TBL_MASKEN_FELDER.FeldDefinitionenID " +
                             "    INNER JOIN TBL_MASKEN ON TBL_MASKEN_FELDER.MaskenID = TBL_MASKEN.ID INNER JOIN TBL_WARENGRUPPEN_MASKEN ON TBL_MASKEN.ID = TBL_WARENGRUPPEN_MASKEN.MaskenID " +
                             "WHERE (TBL_WARENGRUPPEN_MASKEN.WarengruppenID = @WGID)";

                parColl.Add("@WGID", WarengruppenID, SqlDbType.Int);

                return dal.getDataTable(sql, parColl);

            }

            /// <summary>
            /// Liefert ein einzelnes  Inventar  zurück  im Datatable Format    in dem Gegensatz zu der  bottom Funktion für infopage
            /// </summary>
            /// <param name="InventarID"></param>
            /// <returns></returns>
            public DataTable GetInventar(int pInventarID)
            {
                // Builds a one-row table for an item. Its columns are the base columns plus one
                // text column per field of the item's commodity group, filled with the stored
                // values.
                DataAccessParameterCollection parColl = new DataAccessParameterCollection();

                string sql = "SELECT ID, INVENTARNUMMER, BEZEICHNUNG, WARENGRUPPENID, ABTEILUNGSID, KOSTENSTELLENID, STATUS FROM TBL_INVENTAR WHERE ID = @ID";
                parColl.Add("@ID", pInventarID, SqlDbType.Int);
                DataTable dtInventar = dal.getDataTable(sql, parColl);


                // An unknown ID returns null, not an empty table.
                if (dtInventar.Rows.Count < 1) return null;
                else
                {
                    // The SQL returns WARENGRUPPENID, but the code reads "WarengruppenID".
                    // DataTable column lookups ignore case, so both spellings reach the same
                    // column.
                    DataTable dtFelder = this.getFelderByWarengruppeShort(Convert.ToInt32(dtInventar.Rows[0]["WarengruppenID"]));
                    if (dtFelder != null)
                    {
                        foreach (DataRow drFeld in dtFelder.Rows)
                        {
                            // Contains also ignores case, so a field named like a base column (for
                            // example "Bezeichnung") reuses that column, and its stored value
                            // later replaces the base value. Duplicate field names produce only
                            // one column.
                            if (!dtInventar.Columns.Contains(drFeld["Name"].ToString()))
                                dtInventar.Columns.Add(new DataColumn(drFeld["Name"].ToString()));
                        }
                    }

                    //Werte den Columns zuweisen
                    foreach (DataRow drInventarWerte in dtInventar.Rows)
                    {
                        //Alle Inventarfelder mit zugehörigen Werten holen
                        DataTable dtWerte = this.getInventar20Werte(Convert.ToInt32(drInventarWerte["ID"].ToString()));
                        // Values are matched to columns by field name. Values whose field has no
                        // column here, because the field is not on the group's masks, are ignored.
                        if (dtWerte != null)
                        {
                            if (dtWerte.Rows.Count > 0)
                            {
                                for (int i = 0; i < dtWerte.Rows.Count; i++)
                                {
                                    // A failed assignment is reported at Warn level and the loop
                                    // continues with the next value, so one bad value does not
                                    // drop the others.
                                    try
                                    {
                                        if (dtInventar.Columns.Contains(dtWerte.Rows[i]["Name"].ToString()))
                                            drInventarWerte[dtInventar.Columns.IndexOf(dtWerte.Rows[i]["Name"].ToString())] = dtWerte.Rows[i]["WERT"];
                                    }
                                    catch (Exception e)
                                    {
                                        GarbeRa.GarbeRa he = new GarbeRa.GarbeRa("Warengruppenzuordnung konnte nicht durchgeführt werden", GarbeRa.GarbeRaLevel.Warn, e);
                                        he.Data.Add("SQL", sql);
                                        he.Data.Add("Parameter", parColl);
                                        he.Data.Add("pInventarID", pInventarID);
                                        new GarbeRa.GarbeRaHandler().Handle(he);
                                    }
                                }
                            }                            
                        }                            
                    }
                    // The returned table keeps its base columns in SQL casing (ID, INVENTARNUMMER,
                    // and so on), followed by the field columns.
                    return dtInventar;
                }
            }


            /// <summary>
            /// Liefert die Felddefinitionsdaten mit den aktuellen Daten für das angegebene Inventar zurück inkl. welche Felder Pflichtfelder sind/ angezeigt werden sollen ect...
            /// </summary>
            /// <param name="InventarID"></param>
            /// <returns></returns>
            public DataTable getInventar20Werte(int InventarID)
            {
                // Returns an item's stored values with their field ID and name. Fields without a
                // stored value are simply absent, not returned as NULL.
                DataAccessParameterCollection parColl = new DataAccessParameterCollection();

                string sql = "SELECT TBL_INVENTAR_DATEN.WERT, TBL_FELDDEFINITIONEN.ID, TBL_FELDDEFINITIONEN.Name " +
                             "FROM TBL_INVENTAR INNER JOIN TBL_INVENTAR_DATEN ON TBL_INVENTAR.ID = TBL_INVENTAR_DATEN.InventarID " +
                             "    INNER JOIN TBL_FELDDEFINITIONEN ON TBL_INVENTAR_DATEN.FeldDefinitionenID = TBL_FELDDEFINITIONEN.ID " +
                             "WHERE TBL_INVENTAR.ID = @INVENTARID";

                parColl.Add("@INVENTARID", InventarID, SqlDbType.Int);

                return dal.getDataTable(sql, parColl);
            }

            /// <summary>
            /// Use this Methode for getting a specific Inventardata
            /// </summary>
            /// <param name="inventarId"></param>
            /// <param name="felddefinitionId"></param>
            /// <returns></returns>
            public DataTable GetInventarWert(Int32 inventarId, Int32 felddefinitionId)
            {
                // Returns the stored row for one item and field; an empty table means no value has
                // been stored.
                DataAccessParameterCollection parColl = new DataAccessParameterCollection();

                string strSql = @"SELECT TBL_INVENTAR_DATEN.[InventarId],
	                              TBL_INVENTAR_DATEN.[FeldDefinitionenId],
	                              TBL_INVENTAR_DATEN.[WERT]
	                         FROM TBL_INVENTAR_DATEN
	                         WHERE InventarId = @INVENTARID AND 
                               FeldDefinitionenId = @FELDDEFID";

                parColl.Add("@INVENTARID", inventarId, SqlDbType.Int);
                parColl.Add("@FELDDEFID", felddefinitionId, SqlDbType.Int);

                return this.dal.getDataTable(strSql, parColl);
            }




            /// <summary>
            /// Returns the latest history entry for a record before a given time. Spalte is placed
            /// into the SQL text as a column name, so it is limited to letters, digits,
            /// underscores, dots and brackets; anything else returns null without a query.
            /// Wert_abzurufen selects rows by their Spalte column, TS &lt; datum keeps earlier
            /// entries only, and TOP 1 with ORDER BY TS DESC picks the newest of them.
            /// </summary>
            public string getHistorischenWert(int PK, DateTime datum, string Spalte, string Wert_abzurufen)
            {
                if (Spalte == null || !System.Text.RegularExpressions.Regex.IsMatch(Spalte, @"^[\w\.\[\]]+$")) return null;
                DataAccessParameterCollection parColl = new DataAccessParameterCollection();

                string sql = "Select TOP 1 " + Spalte + " from TBL_HISTORIE where PK = @PK AND TS < @datum AND Spalte=@Wert order by TS desc";
                parColl.Add("@PK", PK, SqlDbType.Int);
                parColl.Add("@datum", datum, SqlDbType.DateTime);
                parColl.Add("@Wert", Wert_abzurufen, SqlDbType.VarChar);

                // A null result from the scalar helper is passed straight through.
                string result = dal.getScalar(sql, parColl);
                return result;
            }


            /// <summary>
            /// Get an Inventarstatus by a statusID.
            /// </summary>
            /// <param name="pStatusID">Status id</param>
            /// <returns>Inventarstatus in a structured class</returns>
            public InventarStatus getInventarStatus(int pStatusID)
            {
                // Builds one status object by ID. It prefers the cached Global.dtStatus table and
                // queries TBL_STATUS only when that cache is null. An ID missing from a filled
                // cache returns null without falling back to the database.
                InventarStatus retInventarStatus = null;
                if (Global.dtStatus != null)
                {
                    // The filter string is built from an int, so it is always a plain numeric
                    // comparison.
                    DataRow[] results = Global.dtStatus.Select("ID = " + pStatusID);
                    // Only the first matching cached row is used.
                    if (results.Length != 0)
                    {
                        retInventarStatus = new InventarStatus(Convert.ToInt32(results[0]["ID"]),
                                                    results[0]["Status"].ToString(),
                                                    results[0]["CodeFlag"].ToString(),
                                                    Convert.ToBoolean(results[0]["AKTIV"]));
                    }
                }
                else
                {
                    // Database path: the row values are converted through strings, so Aktiv must
                    // read as "True" or "False"; a NULL there would fail the conversion.
                    DataAccessParameterCollection parColl = new DataAccessParameterCollection();
                    string sql = "Select * from TBL_STATUS where ID = @ID";
                    parColl.Add("@ID", pStatusID, System.Data.SqlDbType.Int);
                    System.Data.DataTable dtInventar = new System.Data.DataTable();
                    dtInventar = dal.getDataTable(sql, parColl);
                    if (dtInventar.Rows.Count > 0)
                    {
                        DataRow drData = dtInventar.Rows[0];
                        retInventarStatus = new InventarStatus(Convert.ToInt32(drData["ID"].ToString()),
                                                    drData["Status"].ToString(),
                                                    drData["CodeFlag"].ToString(),
                                                    Convert.ToBoolean(drData["Aktiv"].ToString()));
                    }
                }
                // Null when the ID matches nothing on either path.
                return retInventarStatus;

            }






            /// <summary>
            /// Gibt die Statusid, die in der Datenbank hinterlegt ist zurück
            /// Falls keine hinterlegt sind und es sind überhaupt nur keine Status-Informationen hinterlegt, dann Ausnahmehandling 
            /// wenn Statusinformationen hinterlegt sind, kein Fehler, es wird -1 zurück gegeben
            /// es wird keine ausnahme generiert, wenn es mehrere Statuseinträge mit dem selben Codeflag gibt, aber dann wird der erste zurück gegeben
            /// </summary>
            /// <param name="CodeFlag"></param>
            /// <returns>Statusid</returns>
            public int getInventarStatusBycodeFlag(string CodeFlag)
            {
                // Maps a code flag to a status ID. If found, it returns that ID. If not found
                // while other statuses exist, it returns -1. If TBL_STATUS is empty, it throws,
                // because no status can be valid then.
                DataAccessParameterCollection parColl = new DataAccessParameterCollection();
                string sql = "Select ID from TBL_STATUS where Codeflag = @Codeflag";
                parColl.Add("@CodeFlag", CodeFlag, System.Data.SqlDbType.VarChar);
                // When several statuses share the flag, the first ID the scalar helper returns
                // wins.
                string statusID = dal.getScalar(sql, parColl);

                if (statusID != null)
                    return Convert.ToInt32(statusID);
                else
                {
                    // The second query only decides between -1 and the exception; it loads the
                    // whole table just to see whether any rows exist.
                    sql = "Select * from TBL_STATUS";
                    DataTable dt = dal.getDataTable(sql, new DataAccessParameterCollection());
                    if (dt.Rows.Count > 0)
                    {
                        return -1;
                    }
                    else
                    {
                        throw new System.Exception("Es sind keine Inventarstatus hinterlegt.");
                    }
                }
            }
                

            /// <summary>
            /// Liefert das Inventarstatusobjekt zurück.
            /// </summary>
            /// <returns></returns>
            public Dictionary<string, InventarStatus> getInventarStatus()
            {
                // Loads all statuses keyed by code flag and refreshes Global.dtStatus with the
                // same table, so later getInventarStatus(int) calls read from memory. An empty
                // code flag throws a GarbeRa at Warn level. When two rows share a flag, the first
                // one read is kept.
                Dictionary<string, InventarStatus> retStatus = new Dictionary<string, InventarStatus>();
                DataAccessParameterCollection prColl = new DataAccessParameterCollection();

                String strSql = "select * From TBL_Status";
                DataTable dtStatus = new DataTable();
                dtStatus = dal.getDataTable(strSql, prColl);
                
                // The cache is replaced before validation, so even when the loop throws,
                // Global.dtStatus already holds the new table.
                Global.dtStatus = dtStatus;
                // An empty table returns an empty dictionary without an error.
                if (dtStatus.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtStatus.Rows)
                    {
                        InventarStatus curStatus = new InventarStatus(Convert.ToInt32(dr["ID"].ToString()),
                                                dr["Status"].ToString(),
                                                dr["CodeFlag"].ToString(),
                                                Convert.ToBoolean(dr["Aktiv"].ToString()));
                        // CodeKey is checked after the object is built; InventarStatus decides
                        // which row value feeds it.
                        if (curStatus.CodeKey == null || curStatus.CodeKey.ToString().Length == 0)
                        {
                            throw new GarbeRa.GarbeRa("Es sind ungültige Einträge in der Inventar-Status-Tabelle vorhanden.", GarbeRa.GarbeRaLevel.Warn);
                        }
                        else
                        {
                            // Later rows with a code flag already used are skipped without notice.
                            if (!retStatus.ContainsKey(curStatus.CodeKey))
                                retStatus.Add(curStatus.CodeKey, curStatus);
                        } 
                    }
                }


                return retStatus;
            }

            /// <summary>
            /// Same load as getInventarStatus(), but into an InventarStatusDictionary and without a
            /// ContainsKey check before Add. How a repeated code flag is handled depends on that
            /// dictionary's Add.
            /// </summary>
            public InventarStatusDictionary getInventarStatusNew()
            {
                InventarStatusDictionary retStatus = new InventarStatusDictionary();
                DataAccessParameterCollection prColl = new DataAccessParameterCollection();

                String strSql = "select * From TBL_Status";
                DataTable dtStatus = new DataTable();
                dtStatus = dal.getDataTable(strSql, prColl);

                // Refreshes Global.dtStatus in the same way as getInventarStatus().
                Global.dtStatus = dtStatus;
                if (dtStatus.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtStatus.Rows)
                    {
                        InventarStatus curStatus = new InventarStatus(Convert.ToInt32(dr["ID"].ToString()),
                                                dr["Status"].ToString(),
                                                dr["CodeFlag"].ToString(),
                                                Convert.ToBoolean(dr["Aktiv"].ToString()));
                        if (curStatus.CodeKey == null || curStatus.CodeKey.ToString().Length == 0)
                        {
                            throw new GarbeRa.GarbeRa("Es sind ungültige Einträge in der Inventar-Status-Tabelle vorhanden.", GarbeRa.GarbeRaLevel.Warn);
                        }
                        else
                        {
                            retStatus.Add(curStatus.CodeKey, curStatus);
                        }
                    }
                }


                return retStatus;
            }

            /// <summary>
            ///  Liefert den Inventarstatus für die angegebene InventarID.
            /// </summary>
            /// <param name="pInventarID"></param>
            /// <returns></returns>
            public InventarStatus getInventarStatus_ByInventarID(int pInventarID)
            {
                // Looks up the item's status through its Status column, then builds the object
                // with getInventarStatus(int), so the cache is used when it is filled.
                DataAccessParameterCollection parColl = new DataAccessParameterCollection();
                String strSql = "SELECT TBL_STATUS.ID, TBL_STATUS.Status, TBL_STATUS.CodeFlag FROM dbo.TBL_INVENTAR INNER JOIN dbo.TBL_STATUS ON  TBL_INVENTAR.Status =  TBL_STATUS.ID WHERE (TBL_INVENTAR.ID = @INVENTARID)";
                parColl.Add("@INVENTARID", pInventarID, SqlDbType.Int);

                DataTable dtStatus = new DataTable();
                dtStatus = dal.getDataTable(strSql, parColl);

                // No rows means either no such item or a Status value without a matching
                // TBL_STATUS row, because the join is an INNER JOIN; both cases return null.
                if (dtStatus.Rows.Count > 0)
                {
                    DataRow drRow = dtStatus.Rows[0];
                    InventarStatus retInvStatus = this.getInventarStatus(Convert.ToInt32(drRow["ID"].ToString()));
                    return retInvStatus;
                }
                else
                    return null;
            }

            /// <summary>
            /// Liefert eine komplette Inventarklasse zurück.
            /// </summary>
            /// <param name="pInventarNummer"></param>
            /// <param name="pWarengruppen"></param>
            /// <param name="pAbteilungen"></param>
            /// <param name="pKostenstellen"></param>
            /// <returns></returns>
            public Inventar getInventar(string pInventarNummer, WarengruppeDictionary pWarengruppen, AbteilungCollection pAbteilungen, KostenstelleDictionary pKostenstellen)
            {
                // Loads an item by number using the collections passed in. It works like
                // getInventarByAnlagennummer except for the WHERE column, and returns null when no
                // item has the number.
                DataAccessParameterCollection parColl = new DataAccessParameterCollection();
                Inventar retInventar = null;

                string sql = "SELECT TBL_INVENTAR.ID, TBL_INVENTAR.ParentID, TBL_INVENTAR.Inventarnummer, TBL_INVENTAR.Bezeichnung, TBL_INVENTAR.AbteilungsID, TBL_INVENTAR.WarengruppenID, TBL_INVENTAR.KostenstellenID, TBL_INVENTAR.Status, TBL_CONTAINER.ID AS ContainerID, TBL_INVENTAR.Anlagennummer, TBL_INVENTAR.MengeneinheitID, TBL_INVENTAR_MENGENEINHEITEN.Bezeichnung AS Mengeneinheit " +
                             " FROM TBL_INVENTAR LEFT OUTER JOIN TBL_CONTAINER ON TBL_INVENTAR.ID = TBL_CONTAINER.INVENTARID " +
                             "      LEFT OUTER JOIN TBL_INVENTAR_MENGENEINHEITEN ON TBL_INVENTAR.MENGENEINHEITID = TBL_INVENTAR_MENGENEINHEITEN.ID " +
                             "WHERE TBL_INVENTAR.INVENTARNUMMER = @INVENTARNUMMER";
                parColl.Add("@INVENTARNUMMER", pInventarNummer, SqlDbType.VarChar);
                DataTable dt = dal.getDataTable(sql, parColl);
                if (dt.Rows.Count > 0)
                {
                    Abteilung curAbteilung = null;
                    Kostenstelle curKostenstelle = null;
                    Warengruppe curWarengruppe = null;

                    if (pAbteilungen.Contains(Convert.ToInt32(dt.Rows[0]["AbteilungsID"])))
                        curAbteilung = pAbteilungen[Convert.ToInt32(dt.Rows[0]["AbteilungsID"])];
                   
                    if (dt.Rows[0]["KostenstellenID"] != System.DBNull.Value)
                        if (pKostenstellen.Contains(Convert.ToInt32(dt.Rows[0]["KostenstellenID"])))
                            curKostenstelle = pKostenstellen[Convert.ToInt32(dt.Rows[0]["KostenstellenID"])];
                    
                    if (dt.Rows[0]["WarengruppenID"] != System.DBNull.Value)
                        curWarengruppe = pWarengruppen[Convert.ToInt32(dt.Rows[0]["WarengruppenID"])];
                    
                    // The status is resolved through the item ID, as in
                    // getInventarByAnlagennummer.
                    InventarStatus curStatus = getInventarStatus_ByInventarID(Convert.ToInt32(dt.Rows[0]["ID"]));

                    int mengeneinheitID = -1;
                    int.TryParse(dt.Rows[0]["MengeneinheitID"].ToString(), out mengeneinheitID);
                    
                    string mengeneinheit = "";
                    mengeneinheit = dt.Rows[0]["Mengeneinheit"].ToString();

                    retInventar = new Inventar(Convert.ToInt32(dt.Rows[0]["ID"]),
                                                dt.Rows[0]["Inventarnummer"].ToString(),
                                                dt.Rows[0]["Bezeichnung"].ToString(),
                                                curAbteilung,
                                                curWarengruppe,
                                                curKostenstelle,
                                                curStatus,
                                                dt.Rows[0]["Anlagennummer"].ToString(),
                                                mengeneinheit,
                                                mengeneinheitID);
                    // Containers and children are loaded here as well, with children fully loaded
                    // through getInventar(int).
                    retInventar.Container = this.getInventarContainer(retInventar);

                    List<InventarRelation> lIR = this.getInventarChilds(retInventar);
                    retInventar.Childs = lIR;
                }
                return retInventar;
            }

            /// <summary>
            /// Liefert die Standorte in denen der Container steht.
            /// </summary>
            /// <param name="pInventar"></param>
            /// <returns></returns>
            public List<Container> getInventarContainer(Inventar pInventar)
            {
                // Builds the container entries of an item. The joins bring in the item's status,
                // and the location and personnel joins yield one row per location or person
                // holding the item, so one container can appear several times.
                DataAccessParameterCollection parColl = new DataAccessParameterCollection();
                
                string sql = "SELECT dbo.TBL_CONTAINER.ID, dbo.TBL_CONTAINER.StandortID AS ContainerStandortID, dbo.TBL_CONTAINER.InventarID, dbo.TBL_INVENTAR.Bezeichnung, " +
                            " dbo.TBL_INVENTAR_PERSONAL.PersonalID, dbo.TBL_INVENTAR_STANDORTE.StandortID, dbo.TBL_STATUS.Aktiv  FROM dbo.TBL_CONTAINER RIGHT OUTER JOIN " +
                            " dbo.TBL_STATUS INNER JOIN " +
                            " dbo.TBL_INVENTAR ON dbo.TBL_STATUS.ID = dbo.TBL_INVENTAR.Status ON dbo.TBL_CONTAINER.InventarID = dbo.TBL_INVENTAR.ID LEFT OUTER JOIN " +
                            " dbo.TBL_INVENTAR_STANDORTE ON dbo.TBL_INVENTAR.ID = dbo.TBL_INVENTAR_STANDORTE.InventarID LEFT OUTER JOIN " +
                            " dbo.TBL_INVENTAR_PERSONAL ON dbo.TBL_INVENTAR.ID = dbo.TBL_INVENTAR_PERSONAL.InventarID " +
                            "WHERE (dbo.TBL_CONTAINER.InventarID = @INVENTARID)";
                // The item object is used only for its ID.
                parColl.Add("@INVENTARID",pInventar.ID, SqlDbType.Int);
                DataTable dt = dal.getDataTable(sql, parColl);
                // An item that is not a container returns an empty list.
                List<Container> lRetContainer = new List<Container>();
                foreach (DataRow dr in dt.Rows)
                {
                    Container curContainer = null;
                    // Location rows take precedence over personnel rows, and the StandortArt flag
                    // tells callers which kind of ID sits in the fifth argument. A row with
                    // neither ID adds a null entry to the list.
                    if (dr["StandortID"] != System.DBNull.Value)
                    {
                        curContainer = new Container(Convert.ToInt32(dr["ID"]), Convert.ToInt32(dr["INVENTARID"]), Convert.ToInt32(dr["ContainerSTANDORTID"]), dr["BEZEICHNUNG"].ToString(), Convert.ToInt32(dr["StandortID"].ToString()), Container.StandortArt.istStandort, Convert.ToBoolean(dr["Aktiv"].ToString()));
                    }
                    else if (dr["PersonalID"] != System.DBNull.Value)
                    {
                        curContainer = new Container(Convert.ToInt32(dr["ID"]), Convert.ToInt32(dr["INVENTARID"]), Convert.ToInt32(dr["ContainerSTANDORTID"]), dr["BEZEICHNUNG"].ToString(), Convert.ToInt32(dr["PersonalID"].ToString()), Container.StandortArt.istPersonal, Convert.ToBoolean(dr["Aktiv"].ToString()));
                    }
                    // Entries are added in result order, including any null ones.
                    lRetContainer.Add(curContainer);
                }
                return lRetContainer;
            }

            /// <summary>
            /// Liefert die Kindsinventare eines Inventars.
            /// </summary>
            /// <param name="pInventarParent"></param>
            /// <returns></returns>
            public List<InventarRelation> getInventarChilds(Inventar pInventarParent)
            {
                // Lists the direct children recorded in TBL_INVENTAR_RELATIONEN, each with its
                // quantity and a fully loaded child object. MENGE is converted to int, which
                // rounds to even, so 2.5 gives 2.
                DataAccessParameterCollection parColl = new DataAccessParameterCollection();
                List<InventarRelation> retListInvRel = new List<InventarRelation>();
                string sql = "SELECT TBL_INVENTAR_RELATIONEN.ID, TBL_INVENTAR_RELATIONEN.INVENTARID, TBL_INVENTAR_RELATIONEN.MENGE " +
                             "FROM TBL_INVENTAR_RELATIONEN " +
                             "WHERE TBL_INVENTAR_RELATIONEN.PARENTID = @PARENTID";
                parColl.Add("@PARENTID", pInventarParent.ID, SqlDbType.Int);

                DataTable dt = dal.getDataTable(sql, parColl);
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Each child load is a full getInventar(int) call, which loads that
                        // child's own children in turn.
                        InventarRelation curInvRel = new InventarRelation(Convert.ToInt32(dr["ID"]), this.getInventar(Convert.ToInt32(dr["INVENTARID"])), pInventarParent, Convert.ToInt32(dr["MENGE"]));
                        retListInvRel.Add(curInvRel);
                    }
                }
                // Returns an empty list when the item has no children.
                return retListInvRel;
            }

            /// <summary>
            /// Liefert das bzw. die Root Inventar(e).
            /// </summary>
            /// <param name="pInventar"></param>
            /// <returns></returns>
            public Inventar getParentRoot(Inventar pInventar)
            {
                // Follows parent links upward until an item has no parent and returns that topmost
                // ancestor. Example: with links 5→3, 3→1 and item 1 having none, the loop records
                // 3, then 1, stops, and item 1 is loaded. An item without a parent returns null,
                // not itself.
                DataAccessParameterCollection parColl = new DataAccessParameterCollection();

                int? ParentID = this.getParentID(pInventar.ID);
                int retParentID = -1;
                if (ParentID.HasValue)
                {
                    // Relies on the parent links ending; a chain that returns to an earlier item
                    // would keep the loop running.
                    while (ParentID != null)
                    {
                        retParentID = Convert.ToInt32(ParentID);
                        // Each step is one query, so the cost grows with the depth of the tree.
                        ParentID = this.getParentID(Convert.ToInt32(ParentID));
                    }
                }
                Inventar retInventar = null;
                // Any recorded parent ID above -1 is loaded, including 0; -1 means no parent was
                // found.
                if (retParentID > -1)
                {
                    retInventar = this.getInventar(retParentID);                    
                }                
                return retInventar;
            }

            /// <summary>
            /// Liefert die ParentID aus der InventarRelationstabelle.
            /// </summary>
            /// <param name="pInventarID"></param>
            /// <returns></returns>
            public int? getParentID(int pInventarID)
            {
                // Reads the parent of an item. If there are several relation rows, only the first
                // value from the scalar helper is used. A null or empty result means no parent.
                DataAccessParameterCollection parColl = new DataAccessParameterCollection();

                string sql = "SELECT TBL_INVENTAR_RELATIONEN.PARENTID FROM TBL_INVENTAR_RELATIONEN WHERE TBL_INVENTAR_RELATIONEN.INVENTARID = @INVENTARID";
                parColl.Add("@INVENTARID", pInventarID, SqlDbType.Int);

                string retStr = dal.getScalar(sql, parColl);
                if (retStr != null)
                {
                    if (retStr.Length > 0)
                        return Convert.ToInt32(retStr);
                    else
                        return null;
                }
                else return null;
            }


        #endregion getInventar|getFeld|getInventarBezeichnung|getParentID
            #region setInventar/setFeld
                 /// <summary>
                /// Liefert eine Liste von InventarStandorten die zu dem entsprechenden Stadort gehören.
                /// </summary>
                /// <param name="pStandortID"></param>
                /// <returns></returns>
                public List<InventarStandort> getInventarOnStandort(int pStandortID)
                {
                    // Lists the items at one location with their quantities. MENGE is converted to
                    // int, so fractional quantities are rounded.
                    DataAccessParameterCollection parColl = new DataAccessParameterCollection();
                    List<InventarStandort> retList = new List<InventarStandort>();

                    string sql = "SELECT TBL_INVENTAR_STANDORTE.INVENTARID, TBL_INVENTAR_STANDORTE.MENGE FROM TBL_INVENTAR_STANDORTE WHERE TBL_INVENTAR_STANDORTE.STANDORTID = @STANDORTID";
                    parColl.Add("@STANDORTID", pStandortID, SqlDbType.Int);

                    DataTable dt = dal.getDataTable(sql, parColl);
                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            // Each row becomes one entry; duplicate rows give duplicate entries.
                            InventarStandort curIS = new InventarStandort(Convert.ToInt32(dr["INVENTARID"]), pStandortID, Convert.ToInt32(dr["Menge"]));
                            retList.Add(curIS);
                        }
                    }
                    return retList;
                }

                /// <summary>
                /// Lists item quantities for a comma-separated list of location IDs, optionally
                /// limited to one commodity group. toIdList turns the list into plain integers or
                /// throws ArgumentException. An empty or null list passes through unchanged and
                /// leaves IN () empty, so callers must pass at least one ID.
                /// </summary>
                public List<InventarStandort> GetInventarOnStandorte(string pStandortIds, int? pWarengruppenId)
                {
                    DataAccessParameterCollection parColl = new DataAccessParameterCollection();
                    List<InventarStandort> retList = new List<InventarStandort>();

                    string sql = string.Format("SELECT TBL_INVENTAR_STANDORTE.INVENTARID, TBL_INVENTAR_STANDORTE.StandortID, TBL_INVENTAR_STANDORTE.MENGE FROM TBL_INVENTAR_STANDORTE " +
                                               "INNER JOIN TBL_INVENTAR ON TBL_INVENTAR_STANDORTE.INVENTARID = TBL_INVENTAR.ID " +
                                               "WHERE TBL_INVENTAR_STANDORTE.STANDORTID IN ({0})", toIdList(pStandortIds));
                    if (pWarengruppenId.HasValue)
                    {
                        
                        // The group ID is an int, so only digits are appended.
                        sql += " AND TBL_INVENTAR.WarengruppenID = " + pWarengruppenId.Value;
                    }

                    DataTable dt = dal.getDataTable(sql, parColl);
                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            int nStandortID = -1;
                            // Rows whose StandortID does not parse are skipped instead of failing
                            // the call.
                            if (int.TryParse(dr["StandortID"].ToString(), out nStandortID))
                            {
                                InventarStandort curIS = new InventarStandort(Convert.ToInt32(dr["INVENTARID"]), nStandortID, Convert.ToInt32(dr["Menge"]));
                                retList.Add(curIS);
                            }
                        }
                    }
                    return retList;
                }

                /// <summary>
                /// Same selection as GetInventarOnStandorte, but it also returns the item name, the
                /// location name and the full location name built by dbo.fnGetStandortName. The
                /// extra INNER JOIN on TBL_STANDORTE drops rows whose location row is missing.
                /// </summary>
                public List<InventarStandortEx> GetInventarOnStandorteEx(string pStandortIds, int? pWarengruppenId)
                {
                    DataAccessParameterCollection parColl = new DataAccessParameterCollection();
                    List<InventarStandortEx> retList = new List<InventarStandortEx>();

                    string sql = string.Format(@"SELECT TBL_INVENTAR_STANDORTE.INVENTARID,
	                                       TBL_INVENTAR.BEZEICHNUNG as InventarBezeichnung,
	                                       TBL_INVENTAR_STANDORTE.StandortID,
	                                       TBL_STANDORTE.Name as StandortBezeichnung,
	                                       dbo.fnGetStandortName ('', TBL_INVENTAR_STANDORTE.StandortID) as StandortBezeichnungKomplett,
	                                       TBL_INVENTAR_STANDORTE.MENGE
                                         FROM TBL_INVENTAR_STANDORTE
	                                        INNER JOIN TBL_INVENTAR ON TBL_INVENTAR_STANDORTE.INVENTARID = TBL_INVENTAR.ID
	                                        INNER JOIN TBL_STANDORTE ON TBL_INVENTAR_STANDORTE.STANDORTID = TBL_STANDORTE.ID
                                        WHERE TBL_INVENTAR_STANDORTE.STANDORTID IN ({0})", toIdList(pStandortIds));
                    if (pWarengruppenId.HasValue)
                    {

                        sql += " AND TBL_INVENTAR.WarengruppenID = " + pWarengruppenId.Value;
                    }

                    DataTable dt = dal.getDataTable(sql, parColl);
                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            int nStandortID = -1;
                            if (int.TryParse(dr["StandortID"].ToString(), out nStandortID))
                            {
                                // The three names are copied as text; NULL names become "".
                                InventarStandortEx curIS = new InventarStandortEx(Convert.ToInt32(dr["INVENTARID"])
                                                                                  , nStandortID
                                                                                  , Convert.ToInt32(dr["Menge"])
                                                                                  , dr["InventarBezeichnung"].ToString()
                                                                                  , dr["StandortBezeichnung"].ToString()
                                                                                  , dr["StandortBezeichnungKomplett"].ToString());
                                retList.Add(curIS);
                            }
                        }
                    }
                    return retList;
                }


                /// <summary>
                /// überprüft ob ein  bei einem Einzelinventar nur an einem Standort  eine Menge größer 1 steht
                /// </summary>
                /// <param name="pInventarID"></param>
                /// <returns></returns>
                public bool checkInventarOnReallyIsEinzel(int pInventarID)
                {
                    // True when the item sits at no location, or at exactly one location with
                    // quantity exactly 1. Two or more locations, or one location with any other
                    // quantity such as 2 or 0.5, give false. Personnel holdings are not
                    // considered.
                    List<InventarStandort> lIStand = this.getStandorteByInventar(pInventarID);
                    if (lIStand.Count < 2)
                    {
                        if (lIStand.Count == 1)
                        {
                            // decimal.One compares by value, so 1.00 from the database counts as
                            // 1.
                            if (lIStand[0].Menge == decimal.One) return true;
                        }
                        else
                        {
                            return true;
                        }
                    }
                    return false;
                }

                /// <summary>
                /// Liefert eine Liste von Standorten, die zu einem Inventar gehören.
                /// </summary>
                /// <param name="pInventarID"></param>
                /// <returns></returns>
                public List<InventarStandort> getStandorteByInventar(int pInventarID)
                {
                    // Lists every location holding an item, keeping the quantity as a decimal,
                    // unlike most list methods here.
                    DataAccessParameterCollection parColl = new DataAccessParameterCollection();
                    List<InventarStandort> retList = new List<InventarStandort>();

                    string sql = "SELECT TBL_INVENTAR_STANDORTE.STANDORTID, TBL_INVENTAR_STANDORTE.MENGE FROM TBL_INVENTAR_STANDORTE WHERE TBL_INVENTAR_STANDORTE.INVENTARID = @INVENTARID";
                    parColl.Add("@INVENTARID", pInventarID, SqlDbType.Int);

                    DataTable dt = dal.getDataTable(sql, parColl);
                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            InventarStandort curIS = new InventarStandort(pInventarID, Convert.ToInt32(dr["StandortID"]), Convert.ToDecimal(dr["Menge"]));
                            retList.Add(curIS);
                        }
                    }
                    return retList;
                }

                /// <summary>
                /// Sums the item's quantities over all locations. decimal.TryParse sets the result
                /// to 0 on failure, so an item without rows (SUM is NULL) gives 0, not -1.
                /// </summary>
                public decimal getGesamtmengeByInventarID(int inventarID)
                {
                    DataAccessParameterCollection parColl = new DataAccessParameterCollection();
                    string sql = "SELECT SUM(Menge) FROM TBL_INVENTAR_STANDORTE WHERE InventarID = @InventarID";
                    parColl.Add("@InventarID", inventarID, SqlDbType.Int);
                    string retStr = dal.getScalar(sql, parColl);
                    decimal retInt = -1; 
                    decimal.TryParse(retStr, out retInt);
                    return retInt;
                }

                /// <summary>
                /// Liefert die Standorte anhand des StandortAttribut es.
                /// </summary>
                /// <param name="pInventarID"></param>
                /// <param name="pStandortAttribute"></param>
                /// <returns></returns>
                public List<InventarStandort> getStandorteByInventarID(int pInventarID, List<string> pStandortAttribute)
                {
                    DataAccessParameterCollection parColl = new DataAccessParameterCollection();
                    List<InventarStandort> retList = new List<InventarStandort>();
                    StringBuilder sb = new StringBuilder();
                    foreach (string sValue in pStandortAttribute)
                    {
                        sb.Append("'");
                        sb.Append(sValue == null ? sValue : sValue.Replace("'", "''"));
                        sb.Append("',");
                    }
                    string sAttribute = null;
                    // Drops the trailing comma left by the loop.
                    if (sb.Length > 0)
                        sAttribute = sb.ToString(0, sb.Length - 1);

                    // The attribute list is placed into the SQL text; only the item ID is a
                    // parameter.
                    string sql = "SELECT TBL_INVENTAR_STANDORTE.StandortID, TBL_INVENTAR_STANDORTE.Menge FROM TBL_STANDORTE_ATTRIBUTE INNER JOIN " +
                                 "TBL_ATTRIBUTE ON TBL_STANDORTE_ATTRIBUTE.AttributID = TBL_ATTRIBUTE.ID INNER JOIN TBL_INVENTAR_STANDORTE ON " +
                                 "TBL_STANDORTE_ATTRIBUTE.StandortID = TBL_INVENTAR_STANDORTE.StandortID WHERE (TBL_INVENTAR_STANDORTE.InventarID = @INVENTARID) " +
                                 "AND (TBL_ATTRIBUTE.Code IN (" + sAttribute + "))";

                    parColl.Add("@INVENTARID", pInventarID, SqlDbType.Int);
                    DataTable dt = dal.getDataTable(sql, parColl);
                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            InventarStandort retIS = new InventarStandort(pInventarID, Convert.ToInt32(dr["StandortID"]), Convert.ToInt32(dr["Menge"]));
                            retList.Add(retIS);
                        }
                    }         
                    return retList;
                }


                /// <summary>
                /// Liefert Standorte die Lager-Flag haben die mit der übergeben InventarID verknüpft sind zurück.
                /// Falls kein Lagerstandort mit dem InventarID verknüpft ist, so wird eine leere Liste zurück gegeben.
                /// </summary>
                /// <param name="pInventarID"></param>
                /// <returns></returns>
                public List<InventarStandort> getLagerstandorteByInventarID(int pInventarID)
                {
                    // Same as getStandorteByInventarID with the single code LAGER. Quantities are
                    // converted to int and so rounded, and the list is empty when there is no
                    // LAGER location.
                    DataAccessParameterCollection parColl = new DataAccessParameterCollection();
                    List<InventarStandort> retList = new List<InventarStandort>();

                    string sql = "SELECT TBL_INVENTAR_STANDORTE.StandortID, TBL_INVENTAR_STANDORTE.Menge FROM TBL_STANDORTE_ATTRIBUTE INNER JOIN " +
                                 "TBL_ATTRIBUTE ON TBL_STANDORTE_ATTRIBUTE.AttributID = TBL_ATTRIBUTE.ID INNER JOIN TBL_INVENTAR_STANDORTE ON " +
                                 "TBL_STANDORTE_ATTRIBUTE.StandortID = TBL_INVENTAR_STANDORTE.StandortID WHERE (TBL_INVENTAR_STANDORTE.InventarID = @INVENTARID) " +
                                 "AND (TBL_ATTRIBUTE.Code = 'LAGER')";

                    parColl.Add("@INVENTARID", pInventarID, SqlDbType.Int);
                    DataTable dt = dal.getDataTable(sql, parColl);
                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            InventarStandort retIS = new InventarStandort(pInventarID, Convert.ToInt32(dr["StandortID"]), Convert.ToInt32(dr["Menge"]));
                            retList.Add(retIS);
                        }
                    }
                    return retList;
                }


                /// <summary>
                /// überprüfung ob das Inventar mit der  richtigen Mnge am Person ist  
                /// </summary>
                /// <param name="PersonalID"></param>
                /// <param name="InventarID"></param>
                /// <param name="menge"></param>
                /// <returns></returns>
                public bool check_Personal_OnIventar(int PersonalID, int InventarID, decimal menge)
                {
                    // True when the person holds at least menge of the item; a larger holding also
                    // passes, so holding 5 when asked for 3 gives true.
                    DataAccessParameterCollection Params = new DataAccessParameterCollection();
                    // SELECT * is used only to test whether a row exists; its contents are not
                    // read.
                    string sql = "Select * from TBL_INVENTAR_PERSONAL where PersonalID = @PERSONALID AND INVENTARID= @INVENTARID AND MENGE >= @MENGE";
                    Params.Add("@INVENTARID", InventarID, SqlDbType.Int);
                    Params.Add("@PERSONALID", PersonalID, SqlDbType.Int);
                    Params.Add("@MENGE", menge, SqlDbType.Decimal);

                    DataTable dt = dal.getDataTable(sql, Params);
                    if (dt.Rows.Count > 0)
                    {
                        return true;
                    }
                    else
                    {

                        return false;
                    }
                }

                /// <summary>
                /// Überprüfung ob das Inventar mit der  richtigen Mnge am Standort ist 
                /// </summary>
                /// <param name="StandortID"></param>
                /// <param name="InventarID"></param>
                /// <param name="menge"></param>
                /// <returns></returns>
                public bool check_Standort_OnIventar(int StandortID, int InventarID, decimal menge)
                {
                    // Same test for a location: true when that location holds at least menge.
                    DataAccessParameterCollection Params = new DataAccessParameterCollection();
                    string sql = "Select * from TBL_INVENTAR_STANDORTE where StandortID = @STANDORTID AND INVENTARID= @INVENTARID AND MENGE >= @MENGE";
                    Params.Add("@INVENTARID", InventarID, SqlDbType.Int);
                    Params.Add("@STANDORTID", StandortID, SqlDbType.Int);
                    Params.Add("@MENGE", menge, SqlDbType.Decimal);
                    DataTable dtCheckStandorte = dal.getDataTable(sql, Params);
                    if (dtCheckStandorte.Rows.Count > 0)
                    {
                        return true;

                    }
                    else
                    {

                        return false;
                    }



                }

                /// <summary>
                /// ÜPrüfung ob Inventar sich schon in Verleihung befindet!
                /// </summary>
                /// <param name="pInventarID"></param>
                /// <returns></returns>

                public bool CheckInventar_istInFirma(int pInventarID)
                {
                    // True when any booking position for the item has neither a return date nor a
                    // returned-by entry, regardless of company.
                    DataAccessParameterCollection parColl = new DataAccessParameterCollection();
                    // The INNER JOIN also requires the booking header row to exist for a position
                    // to count.
                    string sql = "SELECT " +
                                   "bTBL_BUCHUNGEN_POSITIONEN.InventarID " +
                                 "FROM " +
                                    "bTBL_Buchungen INNER JOIN bTBL_BUCHUNGEN_POSITIONEN " +
                                 "ON " +
                                    "bTBL_Buchungen.ID = bTBL_BUCHUNGEN_POSITIONEN.BuchungsID " +
                                 "WHERE " +
                                    "(bTBL_BUCHUNGEN_POSITIONEN.Ruecknahmedatum IS NULL) AND " +
                                    "(bTBL_BUCHUNGEN_POSITIONEN.RuecknahmeVon IS NULL) AND (InventarID = @INVENTARID)";

                    parColl.Add("@INVENTARID", pInventarID, SqlDbType.Int);
                    DataTable dt = dal.getDataTable(sql, parColl);
                    if (dt.Rows.Count > 0)
                    {
                        return true;

                    }
                    else
                    {

                        return false;
                    }
                }



                /// <summary>
                /// Liefert Standorte, die noch nicht verliehen sind.
                /// </summary>
                /// <param name="pInventarID"></param>
                /// <returns></returns>
                public List<InventarStandort> getStandorteByInventar_nicht_inFirma(int pInventarID,int FirmenID)
                {
                    // Returns the item's locations only when the item has no open booking position
                    // for that company. The NOT IN tests the item ID itself, so the result is
                    // either all locations or none. Quantities are converted to int.
                    DataAccessParameterCollection parColl = new DataAccessParameterCollection();
                    List<InventarStandort> retList = new List<InventarStandort>();

                    string sql = "SELECT " +
                                  "StandortID, Menge FROM TBL_INVENTAR_STANDORTE " +
                                  "WHERE (InventarID = @INVENTARID)" +
                                  " AND (InventarID NOT IN (SELECT " +
                                        "bTBL_BUCHUNGEN_POSITIONEN.InventarID" +
                                        " FROM" +
                                        " bTBL_Buchungen INNER JOIN bTBL_BUCHUNGEN_POSITIONEN" +
                                        " ON" +
                                        " bTBL_Buchungen.ID = bTBL_BUCHUNGEN_POSITIONEN.BuchungsID" +
                                        " WHERE " +
                                        " (bTBL_Buchungen.FirmaID = @FirmaID) " +
                                        " AND (bTBL_BUCHUNGEN_POSITIONEN.Ruecknahmedatum IS NULL) " +
                                        " AND (bTBL_BUCHUNGEN_POSITIONEN.RuecknahmeVon IS NULL) " +
                                        "))";
       
                    parColl.Add("@INVENTARID", pInventarID, SqlDbType.Int);
                    parColl.Add("@FirmaID", FirmenID, SqlDbType.Int);


                    DataTable dt = dal.getDataTable(sql, parColl);
                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            InventarStandort curIS = new InventarStandort(pInventarID, Convert.ToInt32(dr["StandortID"]), Convert.ToInt32(dr["Menge"]));
                            retList.Add(curIS);
                        }
                    }
                    return retList;
                }

                /// <summary>
                /// Liefert Personal, das noch nicht verliehen ist!
                /// </summary>
                /// <param name="pInventarID"></param>
                /// <param name="FirmenID"></param>
                /// <returns></returns>

                public List<InventarPersonal> getPersonalByInventar_nicht_inFirma(int pInventarID, int FirmenID)
                {
                    // Personnel counterpart of the method above: it returns all personnel holdings
                    // or none, depending on open booking positions for the company.
                    DataAccessParameterCollection parColl = new DataAccessParameterCollection();
                    List<InventarPersonal> retList = new List<InventarPersonal>();

                    string sql = "SELECT " +
                                  "PersonalID, Menge FROM TBL_INVENTAR_PERSONAL " +
                                  "WHERE (InventarID = @INVENTARID)" +
                                  " AND (InventarID NOT IN (SELECT " +
                                        "bTBL_BUCHUNGEN_POSITIONEN.InventarID" +
                                        " FROM" +
                                        " bTBL_Buchungen INNER JOIN bTBL_BUCHUNGEN_POSITIONEN" +
                                        " ON" +
                                        " bTBL_Buchungen.ID = bTBL_BUCHUNGEN_POSITIONEN.BuchungsID" +
                                        " WHERE " +
                                        " (bTBL_Buchungen.FirmaID = @FirmaID) " +
                                        " AND (bTBL_BUCHUNGEN_POSITIONEN.Ruecknahmedatum IS NULL) " +
                                        " AND (bTBL_BUCHUNGEN_POSITIONEN.RuecknahmeVon IS NULL) " +
                                        "))";

                    parColl.Add("@INVENTARID", pInventarID, SqlDbType.Int);
                    parColl.Add("@FirmaID", FirmenID, SqlDbType.Int);


                    DataTable dt = dal.getDataTable(sql, parColl);
                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            // The same item is fully loaded again for every row, including its
                            // containers and children.
                            InventarPersonal curIS = new InventarPersonal(this.getInventar(pInventarID), Convert.ToInt32(dr["PersonalID"]),Convert.ToInt32(dr["Menge"]));
                            retList.Add(curIS);
                        }
                    }
                    return retList;
                }


                /// <summary>
                /// Liefert alle Personal Objekte die an einen bestimmten Inventar haben, wird aber nur bei nachfrage verwendet 
                /// </summary>
                /// <param name="pInventarID"></param>
                /// <returns></returns>
                public List<Personal> getPersonalStandorteByInventar(int pInventarID)
                {
                    // Loads the full person for every holder of the item through PersonalDB. The
                    // held quantity is read but not returned.
                    DataAccessParameterCollection parColl = new DataAccessParameterCollection();
                    List<Personal> retList = new List<Personal>();

                    string sql = "SELECT TBL_INVENTAR_PERSONAL.PERSONALID, TBL_INVENTAR_PERSONAL.MENGE FROM TBL_INVENTAR_PERSONAL WHERE TBL_INVENTAR_PERSONAL.INVENTARID = @INVENTARID";
                    
                    parColl.Add("@INVENTARID", pInventarID, SqlDbType.Int);

                    DataTable dt = dal.getDataTable(sql, parColl);
                    if (dt.Rows.Count > 0)
                    {
                        // One PersonalDB instance serves all rows and shares this class's client.
                        PersonalDB mpDB = new PersonalDB(this.dal);
                        foreach (DataRow dr in dt.Rows)
                        {
                            // Each holder costs one more query, and the same person appears once
                            // per holding row.
                            Personal pers = mpDB.GetPersonal(Convert.ToInt32(dr["PERSONALID"].ToString()));
                            retList.Add(pers);
                        }
                    }
                    return retList;
                }



                /// <summary>
                /// Verknüpfung eines Inventar mit einem Standort mit Menge, bsp wenn  mitarbeiter und inventar in einem Raum liegen
                /// </summary>
                /// <param name="pInventarID"></param>
                /// <param name="pStandortID"></param>
                /// <param name="pMenge"></param>
                /// <param name="pBenutzerID"></param>
                /// <returns></returns>
                public bool assignStandort(int pInventarID, int pStandortID, int pMenge, int pBenutzerID)
                {
                    // Adds a location holding through lorlalin_addInventar_Standort, the same
                    // procedure that addInventar_Standort uses. This overload takes an int
                    // quantity, which is sent as Decimal. Failures are reported and return false.
                    DataAccessParameterCollection Params = new DataAccessParameterCollection();
                    try
                    {
                        Params.Add("@InventarID", pInventarID, SqlDbType.Int);
                        Params.Add("@StandortID", pStandortID, SqlDbType.Int);
                        Params.Add("@Menge", pMenge, SqlDbType.Decimal);
                        Params.Add("@BenutzerID", pBenutzerID, SqlDbType.Int);

                        dal.excecuteStoredProcedure("lorlalin_addInventar_Standort", Params);
                        return true;
                    }
                    catch (Exception Exc)
                    {
                        GarbeRa.GarbeRa he = new GarbeRa.GarbeRa(Exc.Message, GarbeRa.GarbeRaLevel.Error, Exc);
                        he.Data.Add("SQL-Procedure", "lorlalin_addInventar_Standort");
                        he.Data.Add("Parameter", Params);
                        he.Data.Add("InventarID", pInventarID);
                        he.Data.Add("StandortID", pStandortID);
                        he.Data.Add("Menge", pMenge);
                        he.Data.Add("BenutzerID", pBenutzerID);
                        new GarbeRa.GarbeRaHandler().Handle(he);
                        return false;
                    }
                }

                /// <summary>
                /// Zuweisung eines Inventares zu einer Kostenstelle
                /// </summary>
                /// <param name="pInventar"></param>
                /// <param name="pKostenstelle"></param>
                /// <param name="pGrund"></param>
                /// <param name="pBenutzerID"></param>
                public void assignKostenstelle(Inventar pInventar, Kostenstelle pKostenstelle, Grund pGrund, int pBenutzerID)
                {
                    // Sets the item's cost centre through lorlalin_updateInventar_Kostenstelle and
                    // then mirrors it on the object. There is no catch block, so a failing
                    // procedure throws and the object stays unchanged.
                    DataAccessParameterCollection Params = new DataAccessParameterCollection();
                    Params.Add("@InventarID", pInventar.ID, SqlDbType.Int);
                    // A null cost centre is sent as DBNull, which clears it; a null reason is sent
                    // as -1.
                    if (pKostenstelle != null)
                        Params.Add("@KostenstellenID", pKostenstelle.ID, SqlDbType.Int);
                    else
                        Params.Add("@KostenstellenID", System.DBNull.Value, SqlDbType.Int);

                    if (pGrund != null)
                        Params.Add("@GrundID", pGrund.ID, SqlDbType.Int);
                    else
                        Params.Add("@GrundID", -1, SqlDbType.Int);


                    Params.Add("@BenutzerID", pBenutzerID, SqlDbType.Int);
                    dal.excecuteStoredProcedure("lorlalin_updateInventar_Kostenstelle", Params);
                    // The object is updated only after the procedure has returned, so it matches
                    // the stored state.
                    pInventar.Kostenstelle = pKostenstelle;
                }
                /// <summary>
                /// Zuweisung eines Inventares zu einer Abteilung
                /// </summary>
                /// <param name="pInventar"></param>
                /// <param name="pAbteilung"></param>
                /// <param name="pBenutzer"></param>
                public void assignAbteilung(Inventar pInventar, Abteilung pAbteilung, Benutzer pBenutzer)
                {
                    // Updates the department in the database and then on the object. The
                    // department and the user must both be non-null.
                    DataAccessParameterCollection Params = new DataAccessParameterCollection();
                    Params.Add("@InventarID", pInventar.ID, SqlDbType.Int);
                    Params.Add("@AbteilungsID", pAbteilung.ID, SqlDbType.Int);
                    Params.Add("@BenutzerID", pBenutzer.ID, SqlDbType.Int);

                    dal.excecuteStoredProcedure("lorlalin_updateInventar_Abteilung", Params);
                    pInventar.Abteilung = pAbteilung;
                }
                /// <summary>
                /// ZUweisung eines Inventarstatus zu einem Inventarobjekt
                /// </summary>
                /// <param name="pInventar"></param>
                /// <param name="pStatus"></param>
                /// <param name="pBenutzer"></param>
                public void assignStatus(Inventar pInventar, InventarStatus pStatus, Benutzer pBenutzer)
                {
                    // Status update: database first, object second, so an exception leaves the
                    // object on its old status. The status and the user must both be non-null.
                    DataAccessParameterCollection Params = new DataAccessParameterCollection();
                    Params.Add("@InventarID", pInventar.ID, SqlDbType.Int);
                    Params.Add("@Status", pStatus.ID, SqlDbType.Int);
                    Params.Add("@BenutzerID", pBenutzer.ID, SqlDbType.Int);

                    dal.excecuteStoredProcedure("lorlalin_updateInventar_Status", Params);
                    pInventar.Status = pStatus;
                }
                /// <summary>
                /// Zuweisung eines Eigenschaftsfeldes(value) zu einem Inventar
                /// </summary>
                /// <param name="pInventarID"></param>
                /// <param name="pFeldID"></param>
                /// <param name="pWert"></param>
                /// <param name="pBenutzerID"></param>
                public bool assignFeld(int pInventarID, int pFeldID, string pWert, int pBenutzerID)
                {
                    // Stores a field value through the same procedure as addInventar_Daten, with
                    // parameter names in a different casing. Returns false after reporting a
                    // failure.
                    DataAccessParameterCollection Params = new DataAccessParameterCollection();

                    string strSQL = "lorlalin_addInventar_Daten";
                    Params.Add("@INVENTARID", pInventarID, SqlDbType.Int);
                    Params.Add("@FelddefinitionenID", pFeldID, SqlDbType.Int);
                    Params.Add("@WERT", pWert, SqlDbType.VarChar);
                    Params.Add("@BenutzerID", pBenutzerID, SqlDbType.Int);
                    try
                    {
                        dal.excecuteStoredProcedure(strSQL, Params);
                        
                        return true;
                    }
                    catch (Exception Exc)
                    {
                        
                        GarbeRa.GarbeRa he = new GarbeRa.GarbeRa(Exc.Message, GarbeRa.GarbeRaLevel.Error, Exc);
                        he.Data.Add("SQL-Procedure", "lorlalin_addInventar_Daten");
                        he.Data.Add("Parameter", Params);
                        he.Data.Add("InventarID", pInventarID);
                        he.Data.Add("FeldID", pFeldID);
                        if (pWert != null) he.Data.Add("Wert", pWert);
                        he.Data.Add("BenutzerID", pBenutzerID);
                        new GarbeRa.GarbeRaHandler().Handle(he);
                        return false;
                    }
                }

                /// <summary>
                /// Zuweisung eines Inventares zu einer Warengruppe
                /// </summary>
                /// <param name="pInventar"></param>
                /// <param name="pWarengruppe"></param>
                /// <param name="pBenutzer"></param>
                public void assignWarengruppe(Inventar pInventar, Warengruppe pWarengruppe, Benutzer pBenutzer)
                {
                    // Commodity group update: the procedure runs first, then the object's
                    // Warengruppe is set. The item's field values are not touched here.
                    DataAccessParameterCollection Params = new DataAccessParameterCollection();
                    Params.Add("@InventarID", pInventar.ID, SqlDbType.Int);
                    Params.Add("@WarengruppenID", pWarengruppe.ID, SqlDbType.Int);
                    Params.Add("@BenutzerID", pBenutzer.ID, SqlDbType.Int);

                    dal.excecuteStoredProcedure("lorlalin_updateInventar_Warengruppe", Params);
                    pInventar.Warengruppe = pWarengruppe;
                }
                /// <summary>
                /// verknüpft ein Inventar mit einem tragenden Inventar
                /// </summary>
                /// <param name="pInventar"></param>
                /// <param name="pInventarID"></param>
                /// <param name="pBenutzer"></param>
                public void assignVerknuepfung(Inventar pInventar, int pInventarID, Benutzer pBenutzer)
                {
                    // Links pInventar, sent as @InventarID, with the item pInventarID, sent as
                    // @InventarIDV, through lorlalin_addInventar_Verknuepfung. The object's Childs
                    // list is not updated, so the link shows only after a reload.
                    DataAccessParameterCollection Params = new DataAccessParameterCollection();
                    Params.Add("@InventarID", pInventar.ID, SqlDbType.Int);
                    Params.Add("@InventarIDV", pInventarID, SqlDbType.Int);
                    Params.Add("@BenutzerID", pBenutzer.ID, SqlDbType.Int);

                    // Any return value is ignored; failures surface as exceptions.
                    dal.excecuteStoredProcedure("lorlalin_addInventar_Verknuepfung", Params);
                }
                /// <summary>
                /// Erzeugt einen Container
                /// </summary>
                /// <param name="pInventar"></param>
                /// <param name="pStandort"></param>
                /// <returns></returns>
                public Inventar convertToContainer(Inventar pInventar, Standort pStandort)
                {
                    // Turns an item into a container at a location through
                    // lorlalin_addInventar_Container. It then reloads the container lists of both
                    // the item and the location, so the passed objects match the database, and
                    // returns the same item object.
                    DataAccessParameterCollection Params = new DataAccessParameterCollection();
                    Params.Add("@INVENTARID", pInventar.ID, SqlDbType.Int);
                    Params.Add("@STANDORTID", pStandort.ID, SqlDbType.Int);
                    int retCont = Convert.ToInt32(dal.excecuteStoredProcedure("lorlalin_addInventar_Container", Params));
                    // Reloads the item's containers from the database so the new container is
                    // included.
                    pInventar.Container = this.getInventarContainer(pInventar);
                    ContainerDB cDB = new ContainerDB(dal);
                    // Reloads the location's containers through ContainerDB, using the same
                    // client.
                    pStandort.Container = cDB.GetContainer(pStandort.ID);

                    return pInventar;
                }

                /// <summary>
                /// Entfernen einer Verknüpfung
                /// </summary>
                /// <param name="pInventar"></param>
                /// <param name="pInventarRelation"></param>
                /// <param name="pBenutzer"></param>
                public void removeVerknuepfung(Inventar pInventar, InventarRelation pInventarRelation, Benutzer pBenutzer)
                {
                    // Removes a parent/child link: the relation's child goes in as @InventarID and
                    // the parent pInventar as @InventarIDV. The relation is then removed from
                    // pInventar.Childs; that step runs only if the procedure did not throw.
                    DataAccessParameterCollection Params = new DataAccessParameterCollection();
                    Params.Add("@InventarID", pInventarRelation.Inventar.ID, SqlDbType.Int);
                    Params.Add("@InventarIDV", pInventar.ID, SqlDbType.Int);
                    Params.Add("@BenutzerID", pBenutzer.ID, SqlDbType.Int);

                    dal.excecuteStoredProcedure("lorlalin_removeInventar_Verknuepfung", Params);
                    pInventar.Childs.Remove(pInventarRelation);
                }


                /// <summary>
                /// Zuweisung der Inventarnummer, der Bezeichnung, der Kostenstelle, der Warengruppe und der Abteilung an ein Inventarobjekt
                /// </summary>
                /// <param name="pInventar"></param>
                /// <param name="pInventarnummer"></param>
                /// <param name="pBezeichnung"></param>
                /// <param name="pKostenstelle"></param>
                /// <param name="pAbteilung"></param>
                public void assignInventarnummerBezeichnungKostenstelleWarengruppeAbteilung(Inventar pInventar, string pInventarnummer, string pBezeichnung, Kostenstelle pKostenstelle, Abteilung pAbteilung)
                {
                    // Unwraps the cost centre and department to their IDs; both objects must be
                    // non-null.
                    this.assignInventarnummerBezeichnungKostenstelleWarengruppeAbteilung(pInventar, pInventarnummer, pBezeichnung, pKostenstelle.ID, pAbteilung.ID);
                }
        
                /// <summary>
                /// Updates number, name, cost centre and department in one plain UPDATE through
                /// sendStatement. Unlike the procedure-based setters, it passes no user ID, does
                /// not trim the number, leaves the commodity group unchanged and does not update
                /// the object.
                /// </summary>
                public void assignInventarnummerBezeichnungKostenstelleWarengruppeAbteilung(Inventar pInventar, string pInventarnummer, string pBezeichnung, int pKostenstelle, int pAbteilung)
                {
                    DataAccessParameterCollection Params = new DataAccessParameterCollection();
                    string sql = "UPDATE TBL_INVENTAR SET Inventarnummer = @Inventarnummer, Bezeichnung = @Bezeichnung, KostenstellenID = @KostenstellenID, AbteilungsID = @AbteilungsID WHERE ID = @ID";
                    Params.Add("@Inventarnummer", pInventarnummer, SqlDbType.VarChar);
                    Params.Add("@Bezeichnung", pBezeichnung, SqlDbType.VarChar);
                    Params.Add("@KostenstellenID", pKostenstelle, SqlDbType.Int);
                    Params.Add("@AbteilungsID", pAbteilung, SqlDbType.Int);
                    Params.Add("@ID", pInventar.ID, SqlDbType.Int);
                    dal.sendStatement(sql, Params);
                }


                public void assignBezeichnungKostenstelleWarengruppeAbteilung(Inventar pInventar, string pBezeichnung, Kostenstelle pKostenstelle, Abteilung pAbteilung)
                {
                    // Unwraps the cost centre and department to their IDs; both objects must be
                    // non-null.
                    this.assignBezeichnungKostenstelleWarengruppeAbteilung(pInventar, pBezeichnung, pKostenstelle.ID, pAbteilung.ID);
                }
        
                /// <summary>
                /// Same UPDATE without the number column; the passed object is not updated.
                /// </summary>
                public void assignBezeichnungKostenstelleWarengruppeAbteilung(Inventar pInventar, string pBezeichnung, int pKostenstelle, int pAbteilung)
                {
                    DataAccessParameterCollection Params = new DataAccessParameterCollection();
                    string sql = "UPDATE TBL_INVENTAR SET Bezeichnung = @Bezeichnung, KostenstellenID = @KostenstellenID, AbteilungsID = @AbteilungsID WHERE ID = @ID";

                    Params.Add("@Bezeichnung", pBezeichnung, SqlDbType.VarChar);
                    Params.Add("@KostenstellenID", pKostenstelle, SqlDbType.Int);
                    Params.Add("@AbteilungsID", pAbteilung, SqlDbType.Int);
                    Params.Add("@ID", pInventar.ID, SqlDbType.Int);
                    dal.sendStatement(sql, Params);
                }

                public void assignBezeichnung(Inventar pInventar, string pBezeichnung, Benutzer pBenutzer)
                {
                    // Overload taking the user object; only its ID is used.
                    assignBezeichnung(pInventar, pBezeichnung, pBenutzer.ID);
                }

                /// <summary>
                /// Zuweisung einer Bezeichnung an ein Inventarobjekt
                /// </summary>
                /// <param name="pInventar"></param>
                /// <param name="pBezeichnung"></param>
                public void assignBezeichnung(Inventar pInventar, string pBezeichnung,int  pBenutzerID )
                {
                    // Renames the item through lorlalin_updateInventar_Bezeichnung, then mirrors
                    // the name on the object.
                    DataAccessParameterCollection Params = new DataAccessParameterCollection();
                    Params.Add("@InventarID", pInventar.ID, SqlDbType.Int);
                    Params.Add("@Bezeichnung", pBezeichnung, SqlDbType.VarChar);
                    Params.Add("@BenutzerID", pBenutzerID, SqlDbType.Int);
                    dal.excecuteStoredProcedure("lorlalin_updateInventar_Bezeichnung", Params);
                    pInventar.Bezeichnung = pBezeichnung;
                }

                /// <summary>
                /// Zuweisung einer Anlagennummer an ein Inventarobjekt
                /// </summary>
                /// <param name="pInventar"></param>
                /// <param name="pAnlagennummer"></param>
                public void assignAnlagennummer(Inventar pInventar, string pAnlagennummer, Benutzer pBenutzer)
                {
                    assignAnlagennummer(pInventar, pAnlagennummer, pBenutzer.ID);
                }

                /// <summary>
                /// Sets the Anlagennummer through its procedure and then on the object; from then
                /// on getInventarByAnlagennummer finds the item by this value.
                /// </summary>
                public void assignAnlagennummer(Inventar pInventar, string pAnlagennummer, int pBenutzerID)
                {
                    DataAccessParameterCollection Params = new DataAccessParameterCollection();
                    Params.Add("@InventarID", pInventar.ID, SqlDbType.Int);
                    Params.Add("@Anlagennummer", pAnlagennummer, SqlDbType.VarChar);
                    Params.Add("@BenutzerID", pBenutzerID, SqlDbType.Int);
                    dal.excecuteStoredProcedure("lorlalin_updateInventar_Anlagennummer", Params);
                    pInventar.Anlagennummer = pAnlagennummer;

                }
                public void assignMengeneinheit(Inventar pInventar, int pMengeneinheitID, string pMengeneinheit, Benutzer pBenutzer)
                {
                    this.assignMengeneinheit(pInventar, pMengeneinheitID, pMengeneinheit, pBenutzer.ID);
                }

                /// <summary>
                /// The unit name is not sent to the database; it only updates the object to match
                /// the ID just stored, so callers should pass the name that belongs to
                /// pMengeneinheitID.
                /// </summary>
                public void assignMengeneinheit(Inventar pInventar, int pMengeneinheitID, string pMengeneinheit, int pBenutzerID)
                {
                    DataAccessParameterCollection Params = new DataAccessParameterCollection();
                    Params.Add("@InventarID", pInventar.ID, System.Data.SqlDbType.Int);
                    Params.Add("@MengeneinheitID", pMengeneinheitID, SqlDbType.Int);
                    Params.Add("@BenutzerID", pBenutzerID, SqlDbType.Int);
                    dal.excecuteStoredProcedure("lorlalin_updateInventar_Mengeneinheit", Params);
                    pInventar.MengeneinheitID = pMengeneinheitID;
                    pInventar.Mengeneinheit = pMengeneinheit;
                }

                /// <summary>
                /// Ex. eine Inventarnummer.
                /// </summary>
                /// <param name="pInventarNummer"></param>
                /// <returns></returns>
                public bool existsInventarnummer(string pInventarNummer)
                {
                    // True when at least one item has exactly this number, compared according to
                    // the database collation.
                    DataAccessParameterCollection Params = new DataAccessParameterCollection();
                    string sql = "SELECT COUNT(ID) FROM TBL_INVENTAR WHERE INVENTARNUMMER = @INVENTARNUMMER";
                    Params.Add("@INVENTARNUMMER", pInventarNummer, System.Data.SqlDbType.VarChar);
                    string sRetVal = dal.getScalar(sql, Params);
                    // The count arrives as text and is parsed; Convert.ToInt32 turns a null string
                    // into 0, which reads as false.
                    if (Convert.ToInt32(sRetVal) > 0) return true;
                    else return false;

                }

                /// <summary>
                /// Ex. ein Inventar mit der angegebenen ID.
                /// </summary>
                /// <param name="InventarID"></param>
                /// <returns></returns>
                public bool existsInventar(int InventarID)
                {
                    // The query returns the text 'TRUE' or 'FALSE', which Convert.ToBoolean parses
                    // without regard to case.
                    DataAccessParameterCollection parColl = new DataAccessParameterCollection();
                    string sql = @"IF EXISTS (SELECT 1 FROM         TBL_INVENTAR  
                                        WHERE     ID = @ID) SELECT     'TRUE' ELSE SELECT     'FALSE'";
                    parColl.Add("@ID", InventarID, System.Data.SqlDbType.Int);
                    string retStr = dal.getScalar(sql, parColl);
                    return Convert.ToBoolean(retStr);
                }

                /// <summary>
                /// Löschung eines Inventarobjekts
                /// </summary>
                /// <param name="pInventarID"></param>
                /// <param name="pBenutzer"></param>
                public bool deleteInventar(int pInventarID, Benutzer pBenutzer)
                {
                    // Deletes an item through lorlalin_deleteInventar. A SqlException gets a
                    // message extended by a hint that the item may still be linked to other data;
                    // other exceptions are reported with their own message. Both paths return
                    // false.
                    DataAccessParameterCollection Params = new DataAccessParameterCollection();
                    Params.Add("@InventarID", pInventarID, SqlDbType.Int);
                    Params.Add("@BenutzerID", pBenutzer.ID, SqlDbType.Int);
                    try
                    {
                        dal.excecuteStoredProcedure("lorlalin_deleteInventar", Params);
                        return true;
                    }
                    catch (System.Data.SqlClient.SqlException sqlExc)
                    {
                        // The hint is separated from the database message by two line breaks.
                        string strMessage = string.Format("{0}{1}{1}Möglicherweise steht das Inventar in Verbindung mit anderen Daten. Bitte vergewissern Sie sich, dass das Inventar in keinerlei Verbindung zu anderen Daten steht.", sqlExc.Message, System.Environment.NewLine);
                        GarbeRa.GarbeRa he = new GarbeRa.GarbeRa(strMessage, GarbeRa.GarbeRaLevel.Error, sqlExc);
                        he.Data.Add("StoredProcedure", "lorlalin_deleteInventarSave");
                        he.Data.Add("Parameter", Params);
                        he.Data.Add("Fehlermeldung", "Möglicherweise steht die Warengruppe in Verbindung mit anderen Daten. Bitte vergewissern Sie sich, dass die Warengruppe in keinerlei Verbindung zu anderen Daten steht.");
                        new GarbeRa.GarbeRaHandler().Handle(he);

                        return false;
                    }
                    catch (Exception Exc)
                    {
        
                        GarbeRa.GarbeRa he = new GarbeRa.GarbeRa(Exc.Message, GarbeRa.GarbeRaLevel.Error, Exc);
                        he.Data.Add("StoredProcedure", "lorlalin_deleteInventarSave");
                        he.Data.Add("Parameter", Params);
                        new GarbeRa.GarbeRaHandler().Handle(he);
                        return false;
                    }                    
                }
        
                public void assignInventarnummer(Inventar pInventar, string pInventarnummer, Benutzer pBenutzer)
                {
                    DataAccessParameterCollection Params = new DataAccessParameterCollection();
                    // The existence check runs on the value as passed, before trimming. An
                    // existing number throws instead of being assigned a second time.
                    if (this.existsInventarnummer(pInventarnummer)) throw new Exception("InventarDB.assignInventarnummer: Diese Inventarnummer ist bereits im System vorhanden.");
                    Params.Add("@InventarID", pInventar.ID, SqlDbType.Int);

                    //Leerzeichen vorne und hinten abschneiden
                    Params.Add("@Inventarnummer", pInventarnummer.TrimStart().TrimEnd(), SqlDbType.VarChar);
                    Params.Add("@BenutzerID", pBenutzer.ID, SqlDbType.Int);
                    dal.excecuteStoredProcedure("lorlalin_updateInventar_Inventarnummer", Params);
                    pInventar.Nummer = pInventarnummer;
                }

                /// <summary>
                /// Aktualisierung der Daten der Inventartabelle und der Inventardatentabelle
                /// </summary>
                /// <param name="inventarID"></param>
                /// <param name="FelddefintionsCodeflag"></param>
                /// <param name="wert"></param>
                /// <param name="benutzerID"></param>
                public bool updateInventar_Daten(int inventarID, string FelddefintionsCodeflag, string wert, int benutzerID)
                {
                    // Stores a value for the field whose code flag matches. An unknown code flag
                    // writes nothing and returns false without a report. Query and procedure
                    // errors are reported and return false.
                    DataAccessParameterCollection Params = new DataAccessParameterCollection();
                    bool retVal = false;
                    try
                    {
                        // The field definition is resolved by its code flag in
                        // TBL_FELDDEFINITIONEN before any write.
                        string sql = "Select ID from TBL_FELDDEFINITIONEN where Codeflag = @Codeflag";
                        Params.Add("@Codeflag", FelddefintionsCodeflag, SqlDbType.VarChar);
                        string feldDefID = dal.getScalar(sql, Params);
                        if (feldDefID != null && feldDefID.Length > 0)
                        {
                            Params.Add("@InventarID", inventarID, SqlDbType.Int);
                            Params.Add("@FelddefinitionenID", Convert.ToInt32(feldDefID), SqlDbType.Int);
                            Params.Add("@Wert", wert, SqlDbType.VarChar);
                            Params.Add("@BenutzerID", benutzerID, SqlDbType.Int);
                            dal.excecuteStoredProcedure("lorlalin_updateInventar_Daten", Params);
                            retVal = true;
                        }
                    }
                    catch (Exception Exc)
                    {
                        GarbeRa.GarbeRa he = new GarbeRa.GarbeRa(Exc.Message, GarbeRa.GarbeRaLevel.Error, Exc);
                        he.Data.Add("SQL-Procedure", "lorlalin_updateInventar_Daten");
                        he.Data.Add("Parameter", Params);
                        he.Data.Add("InventarID", inventarID);
                        if(FelddefintionsCodeflag!=null) he.Data.Add("FeldDefCodeFlag", FelddefintionsCodeflag);
                        if (wert != null) he.Data.Add("Wert", wert);
                        he.Data.Add("BenutzerID", benutzerID);
                        new GarbeRa.GarbeRaHandler().Handle(he);
                        retVal = false;
                    }

                    return retVal;
                }
        
        
                /// <summary>
                /// Writes a field value by code flag, updating an existing row or creating a new
                /// one. An unknown code flag returns false without writing.
                /// </summary>
                public bool update_Or_Assign_Inventar_Daten(int inventarID, string FelddefintionsCodeflag, string wert, int benutzerID)
                {
                    DataAccessParameterCollection Params = new DataAccessParameterCollection();
                    bool retVal = false;
                    try
                    {
                        string sql = "Select ID from TBL_FELDDEFINITIONEN where Codeflag = @Codeflag";
                        Params.Add("@Codeflag", FelddefintionsCodeflag, SqlDbType.VarChar);
                        string feldDefID = dal.getScalar(sql, Params);
                        if (feldDefID != null && feldDefID.Length > 0)
                        {
                            //Nun prüfen ob der Eintrag dafür vorhanden ist.
                            //Falls vorhanden nur ein Update machen, ansonsten neuen anlegen.
                            string sql2 = "Select count (*) from TBL_INVENTAR_DATEN where InventarID = @InvID AND FeldDefinitionenID = @FELDID";
                            Params.Add("@InvID", inventarID, SqlDbType.Int);
                            Params.Add("@FELDID", feldDefID, SqlDbType.Int);
                            // The number of rows for this item and field decides the path: above 0
                            // updates through lorlalin_updateInventar_Daten, 0 inserts through
                            // assignFeld.
                            int count = Convert.ToInt32(dal.getScalar(sql2, Params));
                            if (count > 0)
                            {
                                Params.Add("@InventarID", inventarID, SqlDbType.Int);
                                Params.Add("@FelddefinitionenID", Convert.ToInt32(feldDefID), SqlDbType.Int);
                                Params.Add("@Wert", wert, SqlDbType.VarChar);
                                Params.Add("@BenutzerID", benutzerID, SqlDbType.Int);
                                dal.excecuteStoredProcedure("lorlalin_updateInventar_Daten", Params);
                                retVal = true;
                            }
                            else
                            {
                                // assignFeld reports its own failures, so this branch returns its
                                // result directly.
                                retVal = this.assignFeld(inventarID, Convert.ToInt32(feldDefID), wert, benutzerID);
                            }
                        }
                    }
                    catch (Exception Exc)
                    {
                        GarbeRa.GarbeRa he = new GarbeRa.GarbeRa(Exc.Message, GarbeRa.GarbeRaLevel.Error, Exc);
                        he.Data.Add("SQL-Procedure", "lorlalin_updateInventar_Daten");
                        he.Data.Add("Parameter", Params);
                        he.Data.Add("InventarID", inventarID);
                        if (FelddefintionsCodeflag != null) he.Data.Add("FeldDefCodeFlag", FelddefintionsCodeflag);
                        if (wert != null) he.Data.Add("Wert", wert);
                        he.Data.Add("BenutzerID", benutzerID);
                        new GarbeRa.GarbeRaHandler().Handle(he);
                        retVal = false;
                    }

                    return retVal;
                }


                /// <summary>
                /// Zumindest theoretisch kann hier nichts geändert werden, hier kann nur eine Mengenänderung geändert werden.
                /// Um wirklich einen Standort zu ändern, müssen vorher alle Standorte gelöscht, und danach als aktuell gültige Standorte neu angelegt werden.
                /// </summary>
                /// <param name="InventarID"></param>
                /// <param name="StandortID"></param>
                /// <param name="Menge"></param>
                /// <param name="BenutzerID"></param>
                /// <returns></returns>
                public bool updateInventarStandort(int InventarID, int StandortID, decimal Menge, int BenutzerID)
                {
                    // Changes the quantity at a location that already holds the item, through
                    // lorlalin_updateInventar_Standort. Returns false after reporting any failure.
                    DataAccessParameterCollection Params = new DataAccessParameterCollection();
                    try
                    {
                        Params.Add("@INVENTARID", InventarID, SqlDbType.Int);
                        Params.Add("@STANDORTID", StandortID, SqlDbType.Int);
                        Params.Add("@MENGE", Menge, SqlDbType.Decimal);
                        Params.Add("@BenutzerID", BenutzerID, SqlDbType.Int);
                        dal.excecuteStoredProcedure("lorlalin_updateInventar_Standort", Params);
                        return true;
                    }
                    catch (Exception Exc)
                    {
                        GarbeRa.GarbeRa he = new GarbeRa.GarbeRa(Exc.Message, GarbeRa.GarbeRaLevel.Error, Exc);
                        he.Data.Add("SQL-Procedure", "lorlalin_updateInventar_Standort");
                        he.Data.Add("Parameter", Params);
                        he.Data.Add("InventarID", InventarID);
                        he.Data.Add("StandortID", StandortID);
                        he.Data.Add("Menge", Menge);
                        he.Data.Add("BenutzerID", BenutzerID);
                        new GarbeRa.GarbeRaHandler().Handle(he);
                        return false;
                    }
                }



                /// <summary>
                /// aktualisiert die Menge von InventarPersonal
                /// </summary>
                /// <param name="InventarID"></param>
                /// <param name="PersonalID"></param>
                /// <param name="Menge"></param>
                /// <param name="BenutzerID"></param>
                /// <returns></returns>
                public bool UpdateInventarPersonal(int InventarID, int PersonalID, decimal Menge, int BenutzerID)
                {
                    // Personnel counterpart: changes the quantity one person holds, through
                    // lorlalin_updateInventar_Personal. Returns false after reporting any failure.
                    DataAccessParameterCollection Params = new DataAccessParameterCollection();
                    try
                    {
                        Params.Add("@INVENTARID", InventarID, SqlDbType.Int);
                        Params.Add("@PERSONALID", PersonalID, SqlDbType.Int);
                        Params.Add("@MENGE", Menge, SqlDbType.Decimal);
                        Params.Add("@BenutzerID", BenutzerID, SqlDbType.Int);
                        dal.excecuteStoredProcedure("lorlalin_updateInventar_Personal", Params);
                        return true;
                    }
                    catch (Exception Exc)
                    {
                        GarbeRa.GarbeRa he = new GarbeRa.GarbeRa(Exc.Message, GarbeRa.GarbeRaLevel.Error, Exc);
                        he.Data.Add("SQL-Procedure", "lorlalin_updateInventar_Personal");
                        he.Data.Add("Parameter", Params);
                        he.Data.Add("InventarID", InventarID);
                        he.Data.Add("PersonalID", PersonalID);
                        he.Data.Add("Menge", Menge);
                        he.Data.Add("BenutzerID", BenutzerID);
                        new GarbeRa.GarbeRaHandler().Handle(he);
                        return false;
                    }
                }


                /// <summary>
                /// übergebende Ständortinformation =  Standort MENGE
                /// </summary>
                /// <param name="InventarID"></param>
                /// <param name="QuellID"></param>
                /// <param name="ZielID"></param>
                /// <param name="Menge"></param>
                /// <param name="BenutzerID"></param>
                /// <param name="Typ">Verlegung</param>
                /// <param name="Bemerkung"></param>
                public void StandortWechsel(int InventarID, int QuellID, int ZielID, decimal Menge, int BenutzerID, string Typ, string Bemerkung)
                {
                    // Moves a quantity between two locations through lorlalin_Standortwechsel. The
                    // procedure's return code is compared with
                    // DBReturnValue.StandortwechselReturnValueStatus: NichtGenugInventarVorhanden
                    // and NichtGenugStandortvorhanden throw with a German message, and any other
                    // code is accepted without notice.
                    DataAccessParameterCollection Params = new DataAccessParameterCollection();
            
                    Params.Add("@InventarID", InventarID, SqlDbType.Int);
            
                    Params.Add("@StandortID_quelle", QuellID, SqlDbType.Int);
                    Params.Add("@StandortID_ziel", ZielID, SqlDbType.Int);
                    Params.Add("@Menge", Menge, SqlDbType.Decimal);
                    Params.Add("@BenutzerID", BenutzerID, SqlDbType.Int);
                    Params.Add("@TYP", Typ, SqlDbType.VarChar);
                    Params.Add("@Bemerkung", Bemerkung, SqlDbType.VarChar);
            
                    // Convert.ToString turns a null result into "", which the check below skips.
                    string retVal = Convert.ToString(dal.excecuteStoredProcedure("lorlalin_Standortwechsel", Params));
                    if(retVal != null && retVal.Length>0)
                    {
                        int value = Convert.ToInt32(retVal);
                        // Codes are compared as ints against the enum values.
                        switch (value)
                        {
                            case (int)DBReturnValue.StandortwechselReturnValueStatus.NichtGenugInventarVorhanden:
                                {
                                    throw new Exception("Am Quellort ist nicht genug Inventar für den Standortwechsel vorhanden.");
                                }
                            case (int)DBReturnValue.StandortwechselReturnValueStatus.NichtGenugStandortvorhanden:
                                {
                                    throw new Exception("Das Inventar ist am Quellort nicht vorhanden.");
                                }
                        }
                    }
                }


                /// <summary>
                /// Same move plus a cost centre and an optional reason, through
                /// lorlalin_StandortwechselMitKST. The two error codes throw the same messages as
                /// in StandortWechsel, and a null GrundID is handed to the parameter collection as
                /// it is.
                /// </summary>
                public void StandortWechselMitKST(int InventarID, int QuellID, int ZielID, decimal Menge, int BenutzerID, string Typ, string Bemerkung, int KostenstelleID, int? GrundID)
                {
                    DataAccessParameterCollection Params = new DataAccessParameterCollection();

                    Params.Add("@InventarID", InventarID, SqlDbType.Int);
                    Params.Add("@StandortID_quelle", QuellID, SqlDbType.Int);
                    Params.Add("@StandortID_ziel", ZielID, SqlDbType.Int);
                    Params.Add("@Menge", Menge, SqlDbType.Decimal);
                    Params.Add("@BenutzerID", BenutzerID, SqlDbType.Int);
                    Params.Add("@TYP", Typ, SqlDbType.VarChar);
                    Params.Add("@Bemerkung", Bemerkung, SqlDbType.VarChar);
                    Params.Add("@KostenstelleID", KostenstelleID, SqlDbType.Int);
                    Params.Add("@KostenstellenGrundID", GrundID, SqlDbType.Int);

                    string retVal = Convert.ToString(dal.excecuteStoredProcedure("lorlalin_StandortwechselMitKST", Params));
                    int value = Convert.ToInt32(retVal);
                    switch (value)
                    {
                        case (int)DBReturnValue.StandortwechselReturnValueStatus.NichtGenugInventarVorhanden:
                            {
                                throw new Exception("Am Quellort ist nicht genug Inventar für den Standortwechsel vorhanden.");
                            }
                        case (int)DBReturnValue.StandortwechselReturnValueStatus.NichtGenugStandortvorhanden:
                            {
                                throw new Exception("Das Inventar ist am Quellort nicht vorhanden.");
                            }
                    }
                }     

                /// <summary>
                /// Hohlt die aktuelle am Standort abgelegte Menge ab
                /// </summary>
                /// <param name="InventarID"></param>
                /// <param name="StandortID"></param>
                /// <returns></returns>
                public decimal getInventarMengeStandort(int InventarID, int StandortID)
                {
                    // Returns the quantity of an item at one location. A null result from
                    // getScalarObject means there is no row and gives 0.
                    DataAccessParameterCollection Params = new DataAccessParameterCollection();
                    string sql = "Select Menge from TBL_INVENTAR_STANDORTE where INVENTARID = @InventarID AND StandortID = @StandortID";
                    Params.Add("@InventarID", InventarID, SqlDbType.Int);
                    Params.Add("@StandortID", StandortID, SqlDbType.Int);


                    // getScalarObject returns the raw value, so the decimal conversion needs no
                    // text parsing.
                    object query = dal.getScalarObject(sql, Params);


                    if (query != null)
                        return Convert.ToDecimal(query);

                    else
                        return decimal.Zero;
                }


                /// <summary>
                /// Hohlt die aktuelle beim Personal abgelegte Menge ab
                /// </summary>
                /// <param name="pInventarId"></param>
                /// <param name="pPersonalId"></param>
                /// <returns></returns>
                public decimal GetInventarMengePersonal(int pInventarId, int pPersonalId)
                {
                    // Personnel counterpart: the quantity one person holds, or 0 when the scalar
                    // helper returns null.
                    DataAccessParameterCollection Params = new DataAccessParameterCollection();
                    string sql = "Select Menge from TBL_INVENTAR_PERSONAL where INVENTARID = @InventarID AND PersonalID = @PersonalID";
                    Params.Add("@InventarID", pInventarId, SqlDbType.Int);
                    Params.Add("@PersonalID", pPersonalId, SqlDbType.Int);

                    // Here getScalar returns text, which Convert.ToDecimal parses with the current
                    // culture.
                    object query = dal.getScalar(sql, Params);

                    if (query != null)
                        return Convert.ToDecimal(query);
                    else
                        return decimal.Zero;
                }


                /// <summary>
                /// Verknüpfung eines Inventarobjektes mit einem Standortobjekt mit Mengenangabe
                /// </summary>
                /// <param name="pInventarID"></param>
                /// <param name="pStandortID"></param>
                /// <param name="pMenge"></param>
                /// <param name="pBenutzerID"></param>
                /// <returns></returns>
                public bool addInventar_Standort(int pInventarID, int pStandortID, decimal pMenge, int pBenutzerID)
                {
                    // Adds a location holding with a decimal quantity through
                    // lorlalin_addInventar_Standort. Failures are reported and return false.
                    DataAccessParameterCollection Params = new DataAccessParameterCollection();
                    try
                    {
                        Params.Add("@InventarID", pInventarID, SqlDbType.Int);
                        Params.Add("@StandortID", pStandortID, SqlDbType.Int);
                        Params.Add("@Menge", pMenge, SqlDbType.Decimal);
                        Params.Add("@BenutzerID", pBenutzerID, SqlDbType.Int);

                        dal.excecuteStoredProcedure("lorlalin_addInventar_Standort", Params);
                        return true;
                    }
                    catch (Exception Exc)
                    {
                        GarbeRa.GarbeRa he = new GarbeRa.GarbeRa(Exc.Message, GarbeRa.GarbeRaLevel.Error, Exc);
                        he.Data.Add("SQL-Procedure", "lorlalin_addInventar_Standort");
                        he.Data.Add("Parameter", Params);
                        he.Data.Add("InventarID", pInventarID);
                        he.Data.Add("StandortID", pStandortID);
                        he.Data.Add("Menge", pMenge);
                        he.Data.Add("BenutzerID", pBenutzerID);
                        new GarbeRa.GarbeRaHandler().Handle(he);
                        return false;
                    }
                }

                /// <summary>
                /// Verknüpfung eines Inventarobjektes mit einem Personalobjekt mit Mengenangabe
                /// </summary>
                /// <param name="pInventarID"></param>
                /// <param name="pPersonalID"></param>
                /// <param name="pMenge"></param>
                /// <param name="pBenutzerID"></param>
                /// <returns></returns>
                public bool AddInventar_Personal(int pInventarID, int pPersonalID, decimal pMenge, int pBenutzerID)
                {
                    // Adds a personnel holding through lorlalin_addInventar_Personal. Failures are
                    // reported and return false.
                    DataAccessParameterCollection Params = new DataAccessParameterCollection();
                    try
                    {
                        Params.Add("@InventarID", pInventarID, SqlDbType.Int);
                        Params.Add("@PersonalID", pPersonalID, SqlDbType.Int);
                        Params.Add("@Menge", pMenge, SqlDbType.Decimal);
                        Params.Add("@BenutzerID", pBenutzerID, SqlDbType.Int);

                        dal.excecuteStoredProcedure("lorlalin_addInventar_Personal", Params);
                        return true;
                    }
                    catch (Exception Exc)
                    {
                        GarbeRa.GarbeRa he = new GarbeRa.GarbeRa(Exc.Message, GarbeRa.GarbeRaLevel.Error, Exc);
                        he.Data.Add("SQL-Procedure", "lorlalin_addInventar_Personal");
                        he.Data.Add("Parameter", Params);
                        he.Data.Add("InventarID", pInventarID);
                        he.Data.Add("PersonalID", pPersonalID);
                        he.Data.Add("Menge", pMenge);
                        he.Data.Add("BenutzerID", pBenutzerID);
                        new GarbeRa.GarbeRaHandler().Handle(he);
                        return false;
                    }
                }

                /// <summary>
                /// Löschung der Verknüpfung eines Inventarobjektes mit einem Standort
                /// </summary>
                /// <param name="InventarID"></param>
                /// <param name="StandortID"></param>
                /// <param name="BenutzerID"></param>
                /// <returns></returns>
                public bool deleteInventarStandort(int InventarID, int StandortID, int BenutzerID)
                {
                    // Removes the item's holding at one location; no quantity is needed. Failures
                    // are reported and return false.
                    DataAccessParameterCollection Params = new DataAccessParameterCollection();
                    try
                    {

                        Params.Add("@INVENTARID", InventarID, SqlDbType.Int);
                        Params.Add("@STANDORTID", StandortID, SqlDbType.Int);
                        Params.Add("@BenutzerID", BenutzerID, SqlDbType.Int);

                        dal.excecuteStoredProcedure("lorlalin_deleteInventar_Standort", Params);
                        return true;
                    }
                    catch (Exception Exc)
                    {

                        GarbeRa.GarbeRa he = new GarbeRa.GarbeRa(Exc.Message, GarbeRa.GarbeRaLevel.Error, Exc);
                        he.Data.Add("SQL-Procedure", "lorlalin_deleteInventar_Standort");
                        he.Data.Add("Parameter", Params);
                        he.Data.Add("InventarID", InventarID);
                        he.Data.Add("StandortID", StandortID);
                        he.Data.Add("BenutzerID", BenutzerID);
                        new GarbeRa.GarbeRaHandler().Handle(he);
                        return false;
                    }
                }

                /// <summary>
                /// Löschung eines Inventarobjektes mit der Bemerkung
                /// </summary>
                /// <param name="InventarID"></param>
                /// <param name="PersonalID"></param>
                /// <param name="BenutzerID"></param>
                /// <param name="Bemerkung"></param>
                /// <returns></returns>
                public bool DeleteInventarPersonal(int InventarID, int PersonalID, int BenutzerID, string Bemerkung)
                {
                    // Removes a personnel holding and passes a remark to the procedure; the remark
                    // is attached to a failure report only when it is set.
                    DataAccessParameterCollection Params = new DataAccessParameterCollection();
                    try
                    {

                        Params.Add("@INVENTARID", InventarID, SqlDbType.Int);
                        Params.Add("@PERSONALID", PersonalID, SqlDbType.Int);
                        Params.Add("@BenutzerID", BenutzerID, SqlDbType.Int);
                        Params.Add("@Bemerkung", Bemerkung, SqlDbType.VarChar);

                        dal.excecuteStoredProcedure("lorlalin_deleteInventar_Personal", Params);
                        return true;
                    }
                    catch (Exception Exc)
                    {

                        GarbeRa.GarbeRa he = new GarbeRa.GarbeRa(Exc.Message, GarbeRa.GarbeRaLevel.Error, Exc);
                        he.Data.Add("SQL-Procedure", "lorlalin_deleteInventar_Personal");
                        he.Data.Add("Parameter", Params);
                        he.Data.Add("InventarID", InventarID);
                        he.Data.Add("PersonalID", PersonalID);
                        he.Data.Add("BenutzerID", BenutzerID);
                        if (Bemerkung != null) he.Data.Add("Bemerkung", Bemerkung);
                        new GarbeRa.GarbeRaHandler().Handle(he);
                        return false;
                    }
                }
        #endregion setInventar/setFeld
        #endregion Public Function(s)
        #region Private Function(s)
        #endregion Private Function(s)
        #endregion Basemethods|
        #region Advanced Methods|
        #region Public Functions


            /// <summary>
            /// Returns an item's stored value for the field with this code flag. An empty value and
            /// a missing value both give null.
            /// </summary>
            public string getinventarDatenByCodeFlag(int pInventarID, string CodeFlag)
            {
                DataAccessParameterCollection Params = new DataAccessParameterCollection();
                string strSql = "SELECT dbo.TBL_INVENTAR_DATEN.Wert FROM dbo.TBL_INVENTAR_DATEN INNER JOIN dbo.TBL_FELDDEFINITIONEN ON dbo.TBL_INVENTAR_DATEN.FeldDefinitionenID = dbo.TBL_FELDDEFINITIONEN.ID " +
                                 " WHERE (dbo.TBL_FELDDEFINITIONEN.CodeFlag = @Codeflag )AND (dbo.TBL_INVENTAR_DATEN.InventarID = @InventarID)";
                Params.Add("@Codeflag", CodeFlag, System.Data.SqlDbType.VarChar);
                Params.Add("@InventarID", pInventarID, System.Data.SqlDbType.Int);

                string strReturn = dal.getScalar(strSql, Params);
                if (strReturn != null && strReturn.Length > 0)
                {
                    return strReturn;
                }
                else
                {
                    return null;
                }
            }

            /// <summary>
            /// Die Daten für einen Reportdatensatz die benötigt werden
            /// </summary>
            /// <param name="nWarengruppeID">-1=keine Eingrenzung</param>
            /// <param name="sStandortCodeFlag">null = Keine Eingrenzung, codeflag=Eingrenzunp</param>
            /// <returns>Dictionary(WarengruppenID, Count)</returns>
            public Dictionary<int, int> getWarengruppenMengeGesamt(int nWarengruppeID, string sStandortCodeFlag)
            {
                // Sums location quantities per commodity group, optionally limited to one group
                // (when nWarengruppeID >= 0) and to locations with one attribute code. Example:
                // (-1, null) sums all holdings grouped by group; (7, "LAGER") returns at most the
                // sum for group 7 at LAGER locations.
                DataAccessParameterCollection Params = new DataAccessParameterCollection();
                string sWhereStatement = "";
                if (nWarengruppeID >= 0)
                {
                    // Each condition gets an AND prefix only when another condition comes before
                    // it, and WHERE is added only if any condition exists.
                    if (sWhereStatement.Length > 0) sWhereStatement += " AND ";
                    sWhereStatement += " (TBL_INVENTAR.WarengruppenID = @WarengruppeID) ";
                }

                if (sStandortCodeFlag != null && sStandortCodeFlag.Length > 0)
                {
                    if (sWhereStatement.Length > 0) sWhereStatement += " AND ";
                    sWhereStatement += " (TBL_ATTRIBUTE.Code = @StandortCodeFlag)";
                }

                if (sWhereStatement.Length > 0)
                    sWhereStatement = " WHERE " + sWhereStatement;

                string sAdditionalJoin = "";
                // The attribute joins are added only with a code flag. As INNER JOINs they drop
                // holdings at locations without attributes and repeat rows for locations with
                // several attributes.
                if (sStandortCodeFlag != null && sStandortCodeFlag.Length > 0)
                {
                    sAdditionalJoin = "INNER JOIN TBL_STANDORTE ON TBL_INVENTAR_STANDORTE.StandortID = TBL_STANDORTE.ID "+
                                        "INNER JOIN TBL_WARENGRUPPEN ON TBL_INVENTAR.WarengruppenID = TBL_WARENGRUPPEN.ID "+
                                        "INNER JOIN TBL_STANDORTE_ATTRIBUTE ON TBL_STANDORTE.ID = TBL_STANDORTE_ATTRIBUTE.StandortID " +
                                        "INNER JOIN TBL_ATTRIBUTE ON TBL_STANDORTE_ATTRIBUTE.AttributID = TBL_ATTRIBUTE.ID ";
                }

                // Returns the group ID and the summed quantity per group, ordered by group ID.
                string sql = "SELECT     TBL_INVENTAR.WarengruppenID, SUM(TBL_INVENTAR_STANDORTE.Menge) AS CNT " +
                             "FROM         TBL_INVENTAR_STANDORTE INNER JOIN TBL_INVENTAR ON TBL_INVENTAR_STANDORTE.InventarID = TBL_INVENTAR.ID " + sAdditionalJoin+
                             sWhereStatement +
                             "GROUP BY TBL_INVENTAR.WarengruppenID ORDER BY TBL_INVENTAR.WarengruppenID ";

                // @WarengruppeID is always added, even when the SQL does not reference it.
                Params.Add("@WarengruppeID", nWarengruppeID, SqlDbType.Int);
                if (sStandortCodeFlag != null && sStandortCodeFlag.Length > 0)
                    Params.Add("@StandortCodeFlag", sStandortCodeFlag, SqlDbType.VarChar);

                DataTable dt = dal.getDataTable(sql, Params);
                Dictionary<int, int> retValue = new Dictionary<int, int>();
                // A null or empty table returns an empty dictionary.
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow drRow in dt.Rows)
                    {
                            // The sum is converted to int, so fractional totals are rounded. The
                            // key cast requires the group ID column to come back as an int.
                            retValue[(int)drRow[0]] = Convert.ToInt32(drRow[1]);
                    }
                }
                return retValue;
            }

            /// <summary>
            /// Liefert Die Warengruppenkennung zur Inventar-ID
            /// Falls unter der ID kein Inventar gefunden wird, dann wird ein leerer String "" zurück gegeben
            /// IsNothing = False in jedem Fall.
            /// </summary>
            /// <param name="nInventarID"></param>
            /// <returns></returns>
            public string getWarengruppenKennungByInventarID(int nInventarID)
            {
                DataAccessParameterCollection Params = new DataAccessParameterCollection();
                string sql = "SELECT TBL_WARENGRUPPEN.Kennung FROM TBL_WARENGRUPPEN " +
                                "INNER JOIN TBL_INVENTAR ON TBL_WARENGRUPPEN.ID = TBL_INVENTAR.WarengruppenID " +
                                "WHERE TBL_INVENTAR.ID = @InventarID ";
            
                Params.Add("@InventarID", nInventarID, SqlDbType.Int);
                
                string retStr = dal.getScalar(sql, Params);
                if (retStr != null && retStr.Length > 0)
                {
                    return retStr;
                }
                else
                {
                    return "";
                }

            }

            /// <summary>
            /// Returns the commodity group IDs of the given items; since the IDs are ints, the IN
            /// list holds only numbers. An empty input returns an empty list without a query. Items
            /// that do not exist contribute nothing, and an ID given twice still yields one row.
            /// </summary>
            public List<int> getWarengruppenIDsByInventarIDs(List<int> pInventarIDs)
            {
                DataAccessParameterCollection parColl = new DataAccessParameterCollection();
                StringBuilder sb = new StringBuilder();
                List<int> warengruppen = new List<int>();

                // Builds ",1,2,3" from the IDs; the leading comma is removed below.
                foreach (int i in pInventarIDs)
                {
                    sb.Append("," + i);
                }



                if (sb.Length > 0)
                {
                    sb = sb.Remove(0, 1);
                    string sql = String.Format("SELECT WarengruppenID from TBL_INVENTAR WHERE ID in ({0})", sb.ToString());
                    DataTable dt = dal.getDataTable(sql, new DataAccessParameterCollection());
                    if (dt != null)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            int value = Convert.ToInt32(dr["WarengruppenID"].ToString());
                            warengruppen.Add(value);
                        }
                    }

                }
                return warengruppen;
            }

            /// <summary>
            /// Überprüft ob die angegebene InventarID zu einer Warengruppe gehört die einen Zusatz "EINZEL" hat
            /// </summary>
            /// <param name="nInventarID"></param>
            /// <returns>true falls  der Inventar zu einem Einzel-Warengruppe gehört</returns>
            public bool getWarengruppeIsEinzelByInventarID(int nInventarID)
            {
                DataAccessParameterCollection Params = new DataAccessParameterCollection();
                string sql = "SELECT COUNT(*) AS Count FROM TBL_INVENTAR " +
                             "INNER JOIN TBL_WARENGRUPPEN ON TBL_INVENTAR.WarengruppenID = TBL_WARENGRUPPEN.ID " +
                             "INNER JOIN TBL_WARENGRUPPEN_ATTRIBUTE ON TBL_WARENGRUPPEN.ID = TBL_WARENGRUPPEN_ATTRIBUTE.WarengruppenID " +
                             "INNER JOIN TBL_ATTRIBUTE ON TBL_WARENGRUPPEN_ATTRIBUTE.AttributID = TBL_ATTRIBUTE.ID " +
                             "WHERE Code = 'EINZEL' AND TBL_INVENTAR.ID = @InventarID ";
            
                Params.Add("@InventarID", nInventarID, SqlDbType.Int);
                // Counts the EINZEL attributes on the item's commodity group.
                string retStr = dal.getScalar(sql, Params);
            
                // null, "" and "0" all give false; any other count gives true.
                bool bRetVal = retStr != null && retStr.Length > 0 && !retStr.Equals("0");

                return bRetVal;
            }
            /// <summary>
            /// Bestimmung der Suchfelder für den angemeldeten Benutzern anhand einer Seitengröße mit der Dynamik. (n Felder die
            /// Warengruppenübergreifend auswählbar sind.
            ///</summary>
            /// <param name="pInvsearchParams">Parameter für die Einschränkung des angezeigten Ergebnisses</param>
            /// <returns>Ergebnistabelle an Inventaren mit Standortmenge</returns>
            public DataSet GetInventarPaged(InventarSearchParameter pInvsearchParams, int pBenutzerID)
            {
                // Wraps SearchText in % on the passed object itself, so reusing the same parameter
                // object adds another pair on each call: "x" becomes "%x%", then "%%x%%". Grouped
                // results come from getInventarPaged_GROUPED, flat ones from
                // getInventarPaged_FLAT.
                pInvsearchParams.SearchText = "%" + pInvsearchParams.SearchText + "%";
                DataSet retDS = null;
                if (pInvsearchParams.GruppierteDaten)
                    retDS = this.getInventarPaged_GROUPED(pInvsearchParams, pBenutzerID);
                else
                    retDS = this.getInventarPaged_FLAT(pInvsearchParams, pBenutzerID);
                return retDS;
            }
        
            /// <summary>
            /// Counts matching rows with the same filters as the paged search by building the
            /// statement in count mode, without a single-item filter. Grouped mode counts items;
            /// flat mode counts item/location rows. pSearchText is used as given, without the %
            /// wrapping that GetInventarPaged adds.
            /// </summary>
            public int GetInventarCount(bool pGruppierteDaten, string pOrderBy, string pOrderDirection, string pStandorte, bool pUserSelectedStandorte, string pPersonal, bool pUserSelectedPersonal, string pAbteilungen, string pWarengruppen, string pKostenstellen, bool pUserSelectedKostenstelle, string pStatus, string pSearchText, bool pNurAktiveInventare, bool pShow0MengenInventare, Dictionary<int, string> pDynamicFeldDefSelect, List<SelectedSearchParameter> pSelectedsearchParamter, List<DynamicSearchParameter> pSearchFields, int pBenutzerID)

            {
                StringBuilder sb = new StringBuilder();
                sb.Append(this.buildSQLStatement(true, pGruppierteDaten, pOrderBy, pOrderDirection, pStandorte, pUserSelectedStandorte, pPersonal, pUserSelectedPersonal, pAbteilungen, pWarengruppen, pKostenstellen, pUserSelectedKostenstelle, pStatus, pSearchText, pNurAktiveInventare, pShow0MengenInventare, pDynamicFeldDefSelect, pSearchFields, pSelectedsearchParamter, null, pBenutzerID));
                // The query text carries all values inline, so an empty parameter collection is
                // passed.
                return Convert.ToInt32(dal.getScalar(sb.ToString(), new DataAccessParameterCollection()));
            }









            /// <summary>
            /// Adds one sub-select column per entry: the key is the field ID and the value is the
            /// column alias, with single quotes doubled. TableNameID is the alias whose ID the
            /// sub-select refers to (tbl or innertbl). A null dictionary adds nothing.
            /// </summary>
            private string buildDynamicSELECTStatements(Dictionary<int, string> dynamicFeldDefSelect, string TableNameID)
            {
                if (dynamicFeldDefSelect == null) return string.Empty;
                StringBuilder sb = new StringBuilder();
                foreach (KeyValuePair<int, string> kvp in dynamicFeldDefSelect)
                {
                    // {2} is the alias passed in, so the same dictionary builds matching columns
                    // at the innertbl and tbl levels.
                    string subSelect =  string.Format(@", (SELECT TBL_INVENTAR_DATEN.Wert
                                    FROM TBL_FELDDEFINITIONEN INNER JOIN TBL_INVENTAR_DATEN ON TBL_FELDDEFINITIONEN.ID = TBL_INVENTAR_DATEN.FeldDefinitionenID
                                    WHERE (TBL_FELDDEFINITIONEN.ID = {0}) AND (TBL_INVENTAR_DATEN.InventarID = {2}.ID)) as '{1}' ", kvp.Key, kvp.Value == null ? kvp.Value : kvp.Value.Replace("'", "''"), TableNameID);
                    sb.Append(subSelect);
                }
                return sb.ToString();
            }


            /// <summary>
            /// Bauen der Inneren Order By Klausel 
            /// </summary>
            /// <param name="dynamicFeldDefId"></param>
            /// <returns>Select Statement for Order By</returns>
            private string buildDynamicOrderByStatement(string dynamicFeldDefId, string TableName)
            {
                // Returns a correlated sub-select that yields the item's value for one field, for
                // use as a sort or filter expression. dynamicFeldDefId is placed into the SQL as
                // text, so callers pass a parsed integer.
                string SelectStatement = string.Format(@" (SELECT TBL_INVENTAR_DATEN.Wert
                                FROM TBL_FELDDEFINITIONEN INNER JOIN TBL_INVENTAR_DATEN ON TBL_FELDDEFINITIONEN.ID = TBL_INVENTAR_DATEN.FeldDefinitionenID
                                WHERE (TBL_FELDDEFINITIONEN.ID = {0}) AND (TBL_INVENTAR_DATEN.InventarID = {1}.ID)) ", dynamicFeldDefId, TableName);
                return SelectStatement;
            }


            /// <summary>
            /// Bauen der Order By Klausel
            /// </summary>
            /// <param name="orderBy"></param>
            /// <returns>Select Statement for Order By</returns>
            private string buildOrderByStatement(string orderBy, string pTableName)
            {
                // Turns an order-by name into an SQL expression on pTableName. "12;Seriennummer"
                // (anything with ';') becomes the value sub-select for field 12; the four
                // *BEZEICHNUNG names become the matching dbo name function; any other name becomes
                // "table.column". Table names and plain column names are limited to identifier
                // characters and the field ID must parse as an integer, otherwise
                // ArgumentException. buildSelectedSearchParameterStatements also uses this for
                // filter expressions.
                if (pTableName != null && !System.Text.RegularExpressions.Regex.IsMatch(pTableName, @"^[\w\.\[\]]*$"))
                    throw new ArgumentException("Ungültiger Tabellenname: " + pTableName);
                if (orderBy.Contains(";"))
                {
                    // dynamische spaltendefinition wird erwartet. durch das ';'
                    string[] splitData = orderBy.Split(';');

                    if (splitData.Length > 0)
                    {
                        int feldDefId;
                        // The field ID is parsed with the invariant culture and written back, so
                        // only digits reach the SQL.
                        if (!int.TryParse(splitData[0].Trim(), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out feldDefId))
                            throw new ArgumentException("Ungültige Sortierspalte: " + orderBy);
                        return buildDynamicOrderByStatement(feldDefId.ToString(System.Globalization.CultureInfo.InvariantCulture), pTableName);
                    }
                    else
                        return "Inventarnummer";
                }
                else
                {
                    // ToUpper makes the four special names case-insensitive; the default branch
                    // keeps the original casing.
                    switch (orderBy.ToUpper())
                    {
                        case "WARENGRUPPENBEZEICHNUNG":
                            return "dbo.fnGetWarengruppenName(''," + pTableName+".WarengruppenID)";
                        case "STATUSBEZEICHNUNG":
                            return "dbo.fnGetStatusName(" + pTableName + ".Status)";
                        case "ABTEILUNGSBEZEICHNUNG":
                            return "dbo.fnGetAbteilungsName(" + pTableName + ".AbteilungsID)";
                        case "KOSTENSTELLENBEZEICHNUNG":
                            return "dbo.fnGetKostenstellenName(" + pTableName + ".KostenstellenID)";
                        default:
                            // Plain column names may include dots and brackets, such as a
                            // qualified name.
                            if (!System.Text.RegularExpressions.Regex.IsMatch(orderBy, @"^[\w\.\[\]]+$"))
                                throw new ArgumentException("Ungültige Sortierspalte: " + orderBy);
                            return pTableName+"." + orderBy;
                    }
                }
            }

            /// <summary>
            /// Normalises a comma-separated ID list before it is placed into IN (...). Example: "
            /// 3, 7 ,12" becomes "3,7,12", while "3,x" throws ArgumentException. Null and "" are
            /// returned unchanged.
            /// </summary>
            private static string toIdList(string pCSValues)
            {
                if (string.IsNullOrEmpty(pCSValues)) return pCSValues;
                string[] ids = pCSValues.Split(',');
                for (int i = 0; i < ids.Length; i++)
                {
                    int id;
                    if (!int.TryParse(ids[i].Trim(), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out id))
                        throw new ArgumentException("Ungültige ID-Liste: " + pCSValues);
                    // Writing each ID back with the invariant culture drops spaces, a leading '+'
                    // and leading zeros, so "+007" becomes "7".
                    ids[i] = id.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
                return string.Join(",", ids);
            }

            /// <summary>
            /// Accepts only ASC or DESC, in any case and with surrounding spaces: " desc " becomes
            /// "DESC". Null or blank input is returned unchanged and adds no direction after the
            /// sort expression; anything else throws.
            /// </summary>
            private static string checkOrderDirection(string pOrderDirection)
            {
                if (pOrderDirection == null || pOrderDirection.Trim().Length == 0) return pOrderDirection;
                string direction = pOrderDirection.Trim().ToUpperInvariant();
                if (direction != "ASC" && direction != "DESC")
                    throw new ArgumentException("Ungültige Sortierrichtung: " + pOrderDirection);
                return direction;
            }
            /// <summary>
            /// Selects which query the selected-search filters are built for: the item sub-queries,
            /// the location detail query or the personnel detail query.
            /// </summary>
            private enum SelectedSearchParamter_Table {Inventar, Standorte,Personal}
            /// <summary>
            /// where bedingung für die Suche nach Inventaren
            /// </summary>
            /// <param name="pSelectedsearchparameter"></param>
            /// <param name="Tabelle">Wheder inventar search or standorte</param>
            /// <returns></returns>
            private string buildSelectedSearchParameterStatements(List<SelectedSearchParameter> pSelectedsearchparameter, SelectedSearchParamter_Table Tabelle)
            {
                // Turns the selected filters into " AND ..." fragments for one target query.
                // Values are matched with LIKE after their single quotes are doubled, and the
                // doubled value is written back into the caller's SelectedSearchParameter objects.
                // Combinations not handled below add nothing.
                if (pSelectedsearchparameter == null || pSelectedsearchparameter.Count == 0) return string.Empty;

                StringBuilder sb = new StringBuilder();
                
                foreach (SelectedSearchParameter ssp in pSelectedsearchparameter)
                {
                    // Only values that contain a quote are rewritten.
                    if (ssp.Wert.Contains("'"))
                    {
                        ssp.Wert = ssp.Wert.Replace("'", "''");
                    }
                

                    // Konfiguration der jeweiligen Listen... Erklaerung des Tabellenaufbaus. 
                    // In inventar search version steht eine index table als column header und in standorte stehen Tabellenbezeichnung wie z.B.  TBL_INVENTAR_STANDORTE
                    //      
                    // In standorteingrenzung muss enweder die Abteilungsbezeichnung, statusBezeichnung, KostenstellenBezeichnung, Warengruppenbezeichnung o.ä. bezeichnung in ssp.spalte stehen
                    // damit eine normale eingrenzung incl dynamischer Felder stattfindet, wenn StandortID steht  löst das standorte auflisten/eingrenzen aus


                    string sbWert = "";
                    // Filters on item columns: "ID;Name" columns go to the stored field values,
                    // and other columns go through buildOrderByStatement on the parameter's own
                    // table name.
                    if (ssp.Tabelle != "TBL_INVENTAR_STANDORTE" && Tabelle == SelectedSearchParamter_Table.Inventar)
                    {
                        if (ssp.Spalte.Contains(";"))
                        {
                            // Only the part before ';' is used, and the field ID is compared with
                            // LIKE as text.
                            string feldDefID = ssp.Spalte.Split(';')[0].Replace("'", "''");
                            // Wert is compared with LIKE, so it may carry % or _ wildcards from
                            // the caller.
                            sbWert = " AND (v_inventar.ID in (Select InventarID from TBL_INVENTAR_DATEN where TBL_INVENTAR_DATEN.Wert like '" + ssp.Wert + "' AND TBL_INVENTAR_DATEN.FelddefinitionenID like '" + feldDefID + "'  )) ";
                        }
                        else
                            sbWert = " AND (" + this.buildOrderByStatement(ssp.Spalte, ssp.Tabelle) + " like '" + ssp.Wert + "' ) ";
                    }
                    else if (ssp.Tabelle == "TBL_INVENTAR_STANDORTE" && Tabelle == SelectedSearchParamter_Table.Inventar)
                    {
                        switch (ssp.Spalte)
                        {
                            // StandortTyp S or M means a location, anything else a person. The ID
                            // comes from the row's StandortID column, not from Wert.
                            case "StandortBezeichnung":
                                // der Wert steht in einer eigenen Spalte in datarow und ist so nicht übersetzt    
                                if (ssp.Datarow["StandortTyp"].ToString()=="S" || ssp.Datarow["StandortTyp"].ToString()=="M")
                                    sbWert = " AND v_inventar.ID in (Select InventarID from TBL_INVENTAR_Standorte where StandortID = " + Convert.ToInt32(ssp.Datarow["StandortID"].ToString());
                                else
                                    sbWert = " AND v_inventar.ID in  (Select InventarID from TBL_INVENTAR_Personal where  PersonalID  = " + Convert.ToInt32(ssp.Datarow["StandortID"].ToString());

                                sbWert += " ) ";
                                break;
                            // A quantity filter matches items held in that quantity either at a
                            // location or by a person.
                            case "Menge":
                                sbWert = " AND (v_inventar.ID in  (Select InventarID from TBL_INVENTAR_Standorte where Menge like  '" + ssp.Wert + "' ) ";
                                sbWert += " OR v_inventar.ID in (Select InventarID from TBL_INVENTAR_Personal where Menge like  '" + ssp.Wert + "' )) ";
                                break;
                        }
                    }
                    else if (ssp.Tabelle =="TBL_INVENTAR_STANDORTE" && Tabelle == SelectedSearchParamter_Table.Standorte)
                    {
                        // Location detail query: name and quantity filters apply to its own
                        // columns, and other columns go through buildOrderByStatement.
                        switch (ssp.Spalte)
                        {
                            case "StandortBezeichnung":
                                // der Wert steht in einer eigenen Spalte in datarow und ist so nicht übersetzt    
                                sbWert = "AND (StandortId = " + Convert.ToInt32(ssp.Datarow["StandortID"].ToString()) + ")";
                                break;
                            case "Menge":
                                // Quantities are compared as text with LIKE.
                                sbWert = "AND ( TBL_INVENTAR_STANDORTE.Menge like  '" + ssp.Wert + "' ) ";
                                break;
                            default:
                                sbWert = "AND (" + this.buildOrderByStatement(ssp.Spalte, ssp.Tabelle) + " like '" + ssp.Wert + "' ) ";
                                break;
                        }
                    }
                    else if (ssp.Tabelle == "TBL_INVENTAR_STANDORTE" && Tabelle == SelectedSearchParamter_Table.Personal)
                    {
                        // Personnel detail query: the same filters mapped to
                        // TBL_INVENTAR_PERSONAL. A location-name filter here compares PersonalId
                        // with the row's StandortID.
                        switch (ssp.Spalte)
                        {
                            case "StandortBezeichnung":
                                // der Wert steht in einer eigenen Spalte in datarow und ist so nicht übersetzt    
                                sbWert = "AND (PersonalId  = " + Convert.ToInt32(ssp.Datarow["StandortID"].ToString()) + ")";
                                break;
                            case "Menge":
                                sbWert = "AND ( TBL_INVENTAR_PERSONAL.Menge like  '" + ssp.Wert + "' ) ";
                                break;
                            default:
                                sbWert = "AND (" + this.buildOrderByStatement(ssp.Spalte, ssp.Tabelle) + " like '" + ssp.Wert + "' ) ";
                                break;
                        }
                    }

                    sb.Append(sbWert);
                }
                return sb.ToString();
            }



            /// <summary>
            /// Builds the field-value conditions. A parameter with an empty SearchText matches
            /// items that have no stored value for that field; otherwise the field's value must
            /// match SearchText with LIKE. Example: {4,"ab%"} followed by {7,"",OR} gives AND (
            /// (value of 4) LIKE 'ab%' OR (ID not in items with field 7) ). Operators after the
            /// first come from the parameters. The list must be non-null, because its Count is
            /// read.
            /// </summary>
            private string buildDynamicWHEREStatements(List<DynamicSearchParameter> dynamicParams)
            {
                StringBuilder SelectStatement = new StringBuilder();
                if (dynamicParams.Count > 0)
                {
                    // Overwrites the first parameter's operator on the caller's object, so all
                    // conditions form one group joined by AND to the rest of the query.
                    dynamicParams[0].LogicalOperator = "AND (";
                    foreach (DynamicSearchParameter dp in dynamicParams)
                    {
                        string bedingung = "";
                        if (dp.SearchText == null || dp.SearchText.Length == 0)
                        {
                            // Inventarobjekte mit noch nicht belegt werden verwendet die dem Eigenschaftsfeld nicht zugewiesen sind.
                            bedingung = string.Format(@" {0} (v_inventar.ID not in (SELECT dbo.TBL_INVENTAR_DATEN.InventarID
                                            FROM dbo.TBL_INVENTAR_DATEN
                                            WHERE (dbo.TBL_INVENTAR_DATEN.FeldDefinitionenID = {1}) ) ) "
                                            , dp.LogicalOperator, dp.FeldDefIdentifier);
                        }
                        else
                        {
                            // Quotes in SearchText are doubled, while its wildcards are kept.
                            bedingung = string.Format(@" {0} (SELECT TBL_INVENTAR_DATEN.Wert
                                    FROM TBL_FELDDEFINITIONEN INNER JOIN TBL_INVENTAR_DATEN ON TBL_FELDDEFINITIONEN.ID = TBL_INVENTAR_DATEN.FeldDefinitionenID
                                    WHERE (TBL_FELDDEFINITIONEN.ID = {1}) AND (TBL_INVENTAR_DATEN.InventarID = v_inventar.ID)) LIKE '{2}' ", dp.LogicalOperator, dp.FeldDefIdentifier, dp.SearchText.Replace("'", "''"));
                        }
                        SelectStatement.Append(bedingung);
                    }
                    // Closes the group opened by "AND (".
                    SelectStatement.Append(" ) ");
                }
                return SelectStatement.ToString();
            }


            private string getSelectStatement(bool selectCount)
            {
                // Count mode counts the rows of the derived table. List mode selects the stored
                // columns, names from the dbo lookup functions and the Anzahl total.
                if (selectCount)
                    return "SELECT COUNT (ID) ";
                else
                return @"SELECT tbl.ID, tbl.Inventarnummer, tbl.Anlagennummer, tbl.Bezeichnung, tbl.AbteilungsId, dbo.fnGetAbteilungsName(tbl.AbteilungsId) as AbteilungsBezeichnung, tbl.WarengruppenId, dbo.fnGetWarengruppenName('',tbl.WarengruppenId) as  WarengruppenBezeichnung, tbl.KostenstellenId, dbo.fnGetKostenstellenName(tbl.KostenstellenId) as KostenstellenBezeichnung, dbo.fnIsContainer(tbl.id) as Container, tbl.Status, (SELECT Status FROM TBL_STATUS WHERE TBL_STATUS.ID = tbl.Status) as StatusBezeichnung, tbl.MengeneinheitID, (SELECT Bezeichnung FROM TBL_INVENTAR_MENGENEINHEITEN WHERE ID = tbl.MengeneinheitID) as MengeneinheitBezeichnung, Anzahl ";
            }


            /// <summary>
            /// Erzeuge den SQL Statement Teil für die Suche
            /// </summary>
            /// <param name="selectCount">wenn true, wird nur die menge der daten zurück geliefert ohne die Eigentlichen Daten</param>
            /// <param name="gruppierteDaten">wenn true, dann wird nicht nach Standorten gruppiert, ansonsten wird die Standortinformation mitgegeben.</param>
            /// <param name="pOrderBy">OrderBy Spaltenname. Bei den Spalten Warengruppe, Bezeichnung, Kostenstell... eien kleine Umsetzung.</param>
            /// <param name="pOrderDirection">OrderDirection</param>
            /// <param name="pStandorte">StandorteId liste mit angezeigt werden sollen.</param>
            /// <param name="pAbteilungen">Abteilungsliste die angezeigt werden soll.</param>
            /// <param name="pWarengruppen">Warengruppenliste die angezeigt werden soll.</param>
            /// <param name="pKostenstellen">Kostenstellenliste die angezeigt werden soll.</param>
            /// <param name="pStatus">Statusliste die angezeigt werden soll.</param>
            /// <param name="pSearchText">Es werden wo immer möglich folgende Eigenschaftsfelder durchsucht: Bezeichnung, Inventarnummer</param>
            /// <param name="pNurAktiveInventare">Kennzeichnet Ob inaktive Inventare gewünscht sind.</param>
            /// <returns></returns>
            private string buildSQLStatement(bool selectCount, bool gruppierteDaten, string pOrderBy, string pOrderDirection, string pStandorte, bool pUserSelectedStandorte, string pPersonal, bool pUserSelectedPersonal, string pAbteilungen, string pWarengruppen, string pKostenstellen, bool pUserSelectedKostenstelle, string pStatus, string pSearchText, bool pNurAktiveInventare, bool pShow0MengenInventare, Dictionary<int, string> pDynamicFeldDefSelect, List<DynamicSearchParameter> pSearchFields, List<SelectedSearchParameter> pSelectedsearchparameter, int? pInventarId, int pBenutzerID)
        
            {
                // Assembles the full search query. The outer SELECT reads from tbl; the middle
                // SELECT adds rownum in the requested order and Anzahl as the total row count via
                // COUNT(*) OVER (). The inner part is a UNION of up to three sub-queries: location
                // holdings, personnel holdings and items with neither. The ID lists are normalised
                // and the sort direction checked first; the caller appends the paging WHERE and
                // the ORDER BY.
                pAbteilungen = toIdList(pAbteilungen);
                pWarengruppen = toIdList(pWarengruppen);
                pKostenstellen = toIdList(pKostenstellen);
                pStatus = toIdList(pStatus);
                pOrderDirection = checkOrderDirection(pOrderDirection);
                StringBuilder sb = new StringBuilder();
                sb.Append(this.getSelectStatement(selectCount));
                // Dynamic field columns are selected only when rows are returned, not when
                // counting.
                if (!selectCount)
                    sb.Append(this.buildDynamicSELECTStatements(pDynamicFeldDefSelect, "tbl"));

                // Flat mode carries the location columns through every level; grouped mode omits
                // them, so each item appears once.
                if (!gruppierteDaten && !selectCount)
                    sb.Append(", tbl.StandortID, tbl.StandortTyp, tbl.Menge, tbl.StandortBezeichnung, tbl.StandortIsObjekt as Objekt");

                sb.Append(" FROM ( ");
                // The row number is computed at the middle level, so the order expression refers
                // to the innertbl alias.
                string sOrder = this.buildOrderByStatement(pOrderBy, "innertbl") + " " + pOrderDirection;
                #region ROW_NUMBER

                // The ORDER BY inside OVER fixes the numbering that paging relies on.
                sb.Append("SELECT ROW_NUMBER() OVER(ORDER BY " + sOrder + " ) AS rownum, ");
                // Anzahl is the total number of matching rows before paging, repeated on every
                // row.
                sb.Append("count(*) OVER () as Anzahl, ");
                sb.Append("innertbl.ID, innertbl.Inventarnummer, innertbl.Anlagennummer, innertbl.Bezeichnung, innertbl.AbteilungsId, innertbl.WarengruppenId, innertbl.KostenstellenId, innertbl.Status, innertbl.MengeneinheitID ");
                if (!gruppierteDaten && !selectCount)
                {
                    sb.Append(",innertbl.StandortID, innertbl.StandortTyp, innertbl.Menge, dbo.fnGetStandortName('', innertbl.StandortID) as StandortBezeichnung, dbo.fnIsObjekt(innertbl.StandortID) as StandortIsObjekt");
                }
                // The dynamic columns are computed at this level as well, against innertbl, so the
                // outer level can select them.
                sb.Append(this.buildDynamicSELECTStatements(pDynamicFeldDefSelect, "innertbl"));// Table Alias innertbl not v_inventar
                sb.Append(" from (");

                            #region Bestimmung der InventarSQL  für Standorte
                            // Which parts are included: with nothing selected, the location and
                            // personnel parts; with only locations selected, the location part;
                            // with only personnel selected, the personnel part; with both
                            // selected, both parts. UNION removes rows that appear in more than
                            // one part.
                            if ((pUserSelectedPersonal && pUserSelectedStandorte) || !pUserSelectedPersonal)
                            {
                                sb.Append(this.getInventarInnerSELECTStatement_Standorte(pInventarId, gruppierteDaten, pAbteilungen, pWarengruppen, pKostenstellen, pUserSelectedKostenstelle, pStatus, pNurAktiveInventare, pSearchText,pSearchFields, pSelectedsearchparameter,pStandorte, pUserSelectedStandorte, pBenutzerID));
                                #endregion
                            }

                            if ((pUserSelectedPersonal && pUserSelectedStandorte) || !pUserSelectedStandorte)
                            {

                                #region Bestimmung der InventarSQL  für Personal
                                // UNION is written only when the location part was written before
                                // it.
                                if ((pUserSelectedPersonal && pUserSelectedStandorte) || !pUserSelectedPersonal)
                                {
                                    sb.Append(" UNION ");
                                }
                                sb.Append(this.getInventarInnerSELECTStatement_Personal(pInventarId, gruppierteDaten, pAbteilungen, pWarengruppen, pKostenstellen, pUserSelectedKostenstelle, pStatus, pNurAktiveInventare, pSearchText,pSearchFields, pSelectedsearchparameter, pPersonal, pUserSelectedPersonal, pUserSelectedStandorte, pBenutzerID));
                                #endregion

                            }
                            // Items with no holdings are added only on request.
                            if (pShow0MengenInventare)
                            {
                                sb.Append(" UNION ");
                                #region Bestimung der InventarSQL  für Inventare mit Menge 0
                                sb.Append(this.getInventarInnerSELECTStatement_0Mengen(pInventarId, gruppierteDaten, pAbteilungen, pWarengruppen, pKostenstellen, pUserSelectedKostenstelle, pStatus, pNurAktiveInventare, pSearchText, pSearchFields, pSelectedsearchparameter,pBenutzerID));
                                #endregion
                            }
                                // The combined parts are aliased innertbl for the middle level.
                                sb.Append(") as innertbl ");
                sb.Append(" ) as tbl");

                #endregion


                return sb.ToString();
            }
            /// <summary>
            /// Bestimmung der Auswahl für den InventarStandort und den aktuellen Mengen.
            /// </summary>
            /// <param name="gruppierteDaten"></param>
            /// <param name="pAbteilungen">Angeforderte Abteilungen</param>
            /// <param name="pWarengruppen">Angeforderte Warenruppen</param>
            /// <param name="pKostenstellen">Angeforderte Kostenstellen</param>
            /// <param name="pStatus">Angeforderte Status</param>
            /// <param name="pNurAktiveInventare">Liefert nur aktive Inventare mit Standort/Menge > 0</param>
            /// <param name="pSearchText">Suchtext für die Suche im Eigenschaftsfeld? bzw. Inventarnummer</param>
            /// <param name="pStandorte">Kommagetrennte StandortIDs</param>
            /// <param name="pUserSelectedStandorte">Wenn user durch Sitemap oder z.B. Suchfunktion links  Standorte/Personal auswählen wird </param>
            /// <returns></returns>
            private string getInventarInnerSELECTStatement_Standorte(int? pInventarID, bool gruppierteDaten, string pAbteilungen, string pWarengruppen, string pKostenstellen, bool pUserSelectedKostenstelle, string pStatus, bool pNurAktiveInventare, string pSearchText, List<DynamicSearchParameter> pSearchFields, List<SelectedSearchParameter> pSelectedsearchparameter, string pStandorte, bool pUserSelectedStandorte, int pBenutzerID)
            {
                // Location part: items held at locations (StandortTyp 'S') with the common
                // filters, grouped to one row per item, or per item and location in flat mode.
                StringBuilder sb = new StringBuilder();

                sb.Append("(");
                // Every part selects the same base columns, in the same order, so the parts can be
                // combined by UNION.
                sb.Append("SELECT tbl_inventar.ID, tbl_inventar.Inventarnummer, tbl_inventar.Anlagennummer, tbl_inventar.Bezeichnung, tbl_inventar.AbteilungsId, tbl_inventar.WarengruppenId, tbl_inventar.KostenstellenId, tbl_inventar.Status, tbl_inventar.MengeneinheitID ");

                #region Wenn man InventarStandorte hohlt    v_inventar_standort bezeichnung(v_inventar) zeigt an je nach Standorttyp  Menge ob an einen standort ist
                if ( !gruppierteDaten)
                {
                    // Flat mode adds the holding columns and also groups on them below, so each
                    // holding stays its own row.
                    sb.Append(", v_inventar.StandortID, v_inventar.StandortTyp, v_inventar.Menge ");
                }
                #endregion
                sb.Append("FROM tbl_inventar inner join v_inventar on tbl_inventar.id = v_inventar.ID ");

                sb.Append("WHERE ");
                // if there is not standorte selected...
                if (pStandorte == null || (pStandorte != null && pStandorte.Length < 1)) pStandorte = "-1";


                // Without a location list the IN list uses -1, set just above. User-chosen
                // locations are used as given; otherwise they are also limited to those returned
                // by dbo.lorlalin_fnGetStandorte for this user with 'open'.
                if (pUserSelectedStandorte)
                    sb.Append( string.Format("(v_inventar.standortid in ({0}) AND v_inventar.StandortTyp = 'S')", toIdList(pStandorte)));
                else
                    sb.Append(string.Format("(v_inventar.standortid in  ({0}) AND  v_inventar.standortid in (select ID from dbo.lorlalin_fnGetStandorte({1},'open')) AND v_inventar.StandortTyp = 'S')", toIdList(pStandorte), pBenutzerID));

                // An empty list does not mean "all": with no departments, only items without a
                // department match. The same holds for commodity groups below.
                if (pAbteilungen != null && pAbteilungen.Length > 0)
                    sb.Append(" AND (v_inventar.AbteilungsId in ( " + pAbteilungen + " )) ");
                else
                    sb.Append(" AND (v_inventar.AbteilungsId is null) ");

                if (pWarengruppen != null && pWarengruppen.Length > 0)
                    sb.Append(" AND (v_inventar.WarengruppenId in ( " + pWarengruppen + " )) ");
                else
                    sb.Append(" AND (v_inventar.WarengruppenId is null) ");
                // When the cost centres were not picked by the user, items without a cost centre
                // are included too; a user pick matches only the listed ones.
                if (pUserSelectedKostenstelle == false)
                {
                    if (pKostenstellen != null && pKostenstellen.Length > 0)
                        sb.Append(" AND (v_inventar.KostenstellenId in ( " + pKostenstellen + " ) OR v_inventar.KostenstellenId IS NULL)");
                    else
                        sb.Append(" AND v_inventar.KostenstellenId is null ");

                }
                else
                {
                    if (pKostenstellen != null && pKostenstellen.Length > 0)
                        sb.Append(" AND (v_inventar.KostenstellenId in ( " + pKostenstellen + " ))");
                    else
                        sb.Append(" AND v_inventar.KostenstellenId is null ");
                }


                // A null status list adds no status filter.
                if (pStatus != null)
                    sb.Append(" AND v_inventar.Status IN ( " + pStatus + " ) ");

                // The active filter is added on top of any status list, so an item must match
                // both. The active IDs are read from TBL_STATUS on every build.
                if (pNurAktiveInventare)
                {
                    // Im Status sind noch bezeichnungen hinterlegt die den  Status bestimmen. wer nicht aktiv ist kommt hier auch nicht rein.
                    DataTable dt = dal.getDataTable("SELECT ID FROM TBL_STATUS WHERE AKTIV = 1", new DataAccessParameterCollection());
                    StringBuilder sbStatusIDs = new StringBuilder();
                    foreach (DataRow dr in dt.Rows)
                    {
                        sbStatusIDs.Append(Convert.ToString(dr[0]));
                        sbStatusIDs.Append(",");
                    }
                    // The trailing comma is removed before the IDs are placed into IN ().
                    sb.Append(" AND v_inventar.Status IN (" + sbStatusIDs.ToString().Remove(sbStatusIDs.Length - 1) + ")");
                }


                // wenn es einen suchen bzw. eingrenzungstext gibt, wird neben Bezeichnung, Inventarnummer und Anlagennummer
                // auch in den Bezeichnungen von Kostenstellen, Warengruppen, Standorten, Abteilungen und Personal gesucht
                #region Suche
                    if (pSearchText != null && pSearchText.TrimStart('%').Length > 0)
                    {
                        // hole alle Warengruppen wo The Warengruppenbezeichnung the searchText wiederspiegelt...
                        string Warengruppen = "";
                        // The search text also matches by name: the lookup dictionaries are
                        // scanned in memory for names that contain the text, ignoring case and
                        // with % removed, and the matching IDs are joined by OR to the text
                        // conditions. Example: SearchText "%pump%" looks for "PUMP" in each
                        // BezeichnungKomplett.
                        foreach (Warengruppe wrg in _warengruppen.Values)
                        {
                            if (wrg.BezeichnungKomplett.ToUpper().Contains(pSearchText.ToUpper().Replace("%", "")))
                            {
                                Warengruppen = Warengruppen + wrg.ID + ",";
                            }
                        }
                        // Trims the trailing comma left by the loop; the other lists below do the
                        // same.
                        if (Warengruppen.EndsWith(",")) Warengruppen = Warengruppen.Substring(0, Warengruppen.Length - 1);


                        // Standorte
                        string Standorte = "";
                        foreach (Standort wrg in _standorte.Values)
                        {
                            if (wrg.BezeichnungKomplett.ToUpper().Contains(pSearchText.ToUpper().Replace("%", "")))
                            {
                                Standorte = Standorte + wrg.ID + ",";
                            }
                        }
                        if (Standorte.EndsWith(",")) Standorte = Standorte.Substring(0, Standorte.Length - 1);

                        // Kostenstelle
                        string Kostenstelle="";
                        foreach (var wrg in _kostenstellen.Values)
                        {
                            if (wrg.BezeichnungKomplett.ToUpper().Contains(pSearchText.ToUpper().Replace("%", "")))
                            {
                                Kostenstelle = Kostenstelle + wrg.ID + ",";
                            }
                        }
                        if (Kostenstelle.EndsWith(",")) Kostenstelle = Kostenstelle.Substring(0, Kostenstelle.Length - 1);

                        // abteilungen
                        string Abteilungen="";
                        foreach (Abteilung wrg in _abteilungen.Values)
                        {
                            if (wrg.BezeichnungKomplett.ToUpper().Contains(pSearchText.ToUpper().Replace("%", "")))
                            {
                                Abteilungen = Abteilungen + wrg.ID + ",";
                            }
                        }
                        if (Abteilungen.EndsWith(",")) Abteilungen = Abteilungen.Substring(0, Abteilungen.Length - 1);


                        string pers = "";
                        foreach (Personal pers1 in _personal.Values)
                        {
                            if (pers1.BezeichnungKomplett.ToUpper().Contains(pSearchText.ToUpper().Replace("%", "")))
                            {
                                pers = pers + pers1.ID + ",";
                            }
                        }
                        if (pers.EndsWith(",")) pers = pers.Substring(0, pers.Length - 1);

                        // Single quotes are doubled, then one more % is appended: "%pump%" becomes
                        // "%pump%%", which LIKE treats the same as "%pump%".
                        pSearchText = pSearchText.Replace("'", "''");
                        pSearchText = pSearchText + "%";
                        sb.Append(" AND ((BEZEICHNUNG LIKE '" + pSearchText + "') OR (INVENTARNUMMER LIKE '" + pSearchText + "') ");
                                    // Each ID list is added only when non-empty, so no empty IN ()
                                    // reaches the SQL.
                                    if (!string.IsNullOrEmpty(Kostenstelle))    sb.Append(" OR tbl_inventar.KostenstellenId IN (" + Kostenstelle + ") ");
                                    if (!string.IsNullOrEmpty(Warengruppen))    sb.Append(" OR tbl_inventar.WarengruppenId IN (" + Warengruppen + ") ");
                                    if (!string.IsNullOrEmpty(Standorte)) sb.Append(" OR v_inventar.standortid IN (" + Standorte + ") ");
                                    if (!string.IsNullOrEmpty(Abteilungen))     sb.Append(" OR tbl_inventar.AbteilungsId IN (" + Abteilungen + ") ");
                                    if (!string.IsNullOrEmpty(pers)) sb.Append(" OR v_inventar.standortid IN (" + pers + ") ");
                                    // Anlagennummer is the last alternative and closes the OR
                                    // group.
                                    sb.Append(" OR (ANLAGENNUMMER LIKE '" + pSearchText + "')) ");
                    }
                #endregion

                #region WHERE Bedingungen ergänzen

                    // bei mehrmaliger verwendung ....
                    if (pInventarID.HasValue) sb.Append(" AND tbl_inventar.Id = " + pInventarID);


                    // pSearchFields must be non-null, because buildDynamicWHEREStatements reads
                    // its Count.
                    sb.Append(this.buildDynamicWHEREStatements(pSearchFields));

                    // The selected filters are built for the item sub-query shape.
                    sb.Append(this.buildSelectedSearchParameterStatements(pSelectedsearchparameter, SelectedSearchParamter_Table.Inventar));

                #endregion

                #region GROUPBY Bedingung ergänzen

                    // GROUP BY collapses duplicate view rows: to one row per item in grouped mode,
                    // and to one row per item and location in flat mode.
                    if (gruppierteDaten)
                        sb.Append(" GROUP BY tbl_inventar.Id, tbl_inventar.Inventarnummer, tbl_inventar.Anlagennummer, tbl_inventar.BEZEICHNUNG, tbl_inventar.AbteilungsId, tbl_inventar.WarengruppenId, tbl_inventar.KostenstellenId, tbl_inventar.Status, tbl_inventar.MengeneinheitID ");
                    else
                        sb.Append(" GROUP BY tbl_inventar.Id, tbl_inventar.Inventarnummer, tbl_inventar.Anlagennummer, tbl_inventar.BEZEICHNUNG, tbl_inventar.AbteilungsId, tbl_inventar.WarengruppenId, tbl_inventar.KostenstellenId, tbl_inventar.Status, tbl_inventar.MengeneinheitID, v_inventar.StandortID, v_inventar.StandortTyp, v_inventar.Menge ");


                #endregion

                // The closing parenthesis pairs with the opening one at the start, so the part can
                // be combined by UNION.
                sb.Append(")");
                return sb.ToString();
            }


            /// <summary>
            /// Bestimmung der Auswahl für den InventarPersonal und den aktuellen Mengen.
            /// </summary>
            /// <param name="gruppierteDaten"></param>
            /// <param name="pAbteilungen">Angeforderte Abteilungen</param>
            /// <param name="pWarengruppen">Angeforderte Warenruppen</param>
            /// <param name="pKostenstellen">Angeforderte Kostenstellen</param>
            /// <param name="pStatus">Angeforderte Status</param>
            /// <param name="pNurAktiveInventare">Liefert nur aktive Inventare mit Standort/Menge > 0</param>
            /// <param name="pSearchText">Suchtext für die Suche in Bezeichnung bzw. Inventarnummer</param>
            /// <param name="pPersonal">Personals</param>
            /// <returns></returns>
            private string getInventarInnerSELECTStatement_Personal(int? pInventarID, bool gruppierteDaten, string pAbteilungen, string pWarengruppen, string pKostenstellen, bool pUserSelectedKostenstelle, string pStatus, bool pNurAktiveInventare, string pSearchText, List<DynamicSearchParameter> pSearchFields, List<SelectedSearchParameter> pSelectedsearchparameter, string pPersonal, bool pUserSelectedPersonal, bool pUserSelectedStandorte, int pBenutzerID)
            {
                // Personnel part: items held by people (StandortTyp 'P'). Unlike the location
                // part, it has no per-user restriction, and the search text matches only name and
                // number.
                StringBuilder sb = new StringBuilder();

                sb.Append("(");
                sb.Append("SELECT tbl_inventar.ID, tbl_inventar.Inventarnummer, tbl_inventar.Anlagennummer, tbl_inventar.Bezeichnung, tbl_inventar.AbteilungsId, tbl_inventar.WarengruppenId, tbl_inventar.KostenstellenId, tbl_inventar.Status, tbl_inventar.MengeneinheitID ");

                #region Wenn man InventarPersonal hohlt    v_inventar_standort bezeichnung(v_inventar) zeigt an je nach Standorttyp  Menge ob an einen standort ist
                if ( !gruppierteDaten)
                {
                    sb.Append(", v_inventar.StandortID, v_inventar.StandortTyp, v_inventar.Menge ");
                }
                #endregion
                sb.Append("FROM tbl_inventar inner join v_inventar on tbl_inventar.id = v_inventar.ID ");

                sb.Append("WHERE ");
                // With a user pick, only those people count. Without one, the type filter is added
                // only when no locations were picked either; when locations were picked, this part
                // has no type condition of its own.
                if (pUserSelectedPersonal)
                    sb.Append( string.Format("(v_inventar.standortid in ({0}) AND v_inventar.StandortTyp = 'P')", toIdList(pPersonal)));
               else
               {
                    if (!pUserSelectedStandorte)
                         sb.Append(string.Format("(v_inventar.StandortTyp = 'P')"));
               }
                // AND is added only if a condition already follows WHERE; otherwise the department
                // condition comes directly after WHERE.
                if (!sb.ToString().EndsWith("WHERE ")) sb.Append(" AND ");
                if (pAbteilungen != null && pAbteilungen.Length > 0)
                    sb.Append("(v_inventar.AbteilungsId in ( " + pAbteilungen + " )) ");
                else
                    sb.Append("(v_inventar.AbteilungsId is null) ");

                if (pWarengruppen != null && pWarengruppen.Length > 0)
                    sb.Append(" AND (v_inventar.WarengruppenId in ( " + pWarengruppen + " )) ");
                else
                    sb.Append(" AND (v_inventar.WarengruppenId is null) ");
                if (pUserSelectedKostenstelle == false)
                {
                    if (pKostenstellen != null && pKostenstellen.Length > 0)
                        sb.Append(" AND (v_inventar.KostenstellenId in ( " + pKostenstellen + " ) OR v_inventar.KostenstellenId IS NULL)");
                    else
                        sb.Append(" AND v_inventar.KostenstellenId is null ");

                }
                else
                {
                    if (pKostenstellen != null && pKostenstellen.Length > 0)
                        sb.Append(" AND (v_inventar.KostenstellenId in ( " + pKostenstellen + " ))");
                    else
                        sb.Append(" AND v_inventar.KostenstellenId is null ");
                }


                if (pStatus != null)
                    sb.Append(" AND v_inventar.Status IN ( " + pStatus + " ) ");

                if (pNurAktiveInventare)
                {
                    // Im Status sind noch bezeichnungen hinterlegt die den  Status bestimmen. wer nicht aktiv ist kommt hier auch nicht rein.
                    DataTable dt = dal.getDataTable("SELECT ID FROM TBL_STATUS WHERE AKTIV = 1", new DataAccessParameterCollection());
                    StringBuilder sbStatusIDs = new StringBuilder();
                    foreach (DataRow dr in dt.Rows)
                    {
                        sbStatusIDs.Append(Convert.ToString(dr[0]));
                        sbStatusIDs.Append(",");
                    }
                    sb.Append(" AND v_inventar.Status IN (" + sbStatusIDs.ToString().Remove(sbStatusIDs.Length - 1) + ")");
                }


                #region Suche
                if (pSearchText != null && pSearchText.TrimStart('%').Length > 0)
                    {
                        pSearchText = pSearchText.Replace("'", "''");
                        pSearchText = pSearchText + "%";
                        // Search in this part covers only name and number, not the lookup names.
                        sb.Append(" AND ((BEZEICHNUNG LIKE '" + pSearchText + "') OR (INVENTARNUMMER LIKE '" + pSearchText + "'))");
                    }
                #endregion

                #region WHERE Bedingungen ergänzen

                // bei mehrmaliger verwendung ....
                if (pInventarID.HasValue) sb.Append(" AND tbl_inventar.Id = " + pInventarID);


                sb.Append(this.buildDynamicWHEREStatements(pSearchFields));

                sb.Append(this.buildSelectedSearchParameterStatements(pSelectedsearchparameter, SelectedSearchParamter_Table.Inventar));

                #endregion

                #region GROUPBY Bedingung ergänzen

                if (gruppierteDaten)
                    sb.Append(" GROUP BY tbl_inventar.Id, tbl_inventar.Inventarnummer, tbl_inventar.Anlagennummer, tbl_inventar.BEZEICHNUNG, tbl_inventar.AbteilungsId, tbl_inventar.WarengruppenId, tbl_inventar.KostenstellenId, tbl_inventar.Status, tbl_inventar.MengeneinheitID ");
                else
                    sb.Append(" GROUP BY tbl_inventar.Id, tbl_inventar.Inventarnummer, tbl_inventar.Anlagennummer, tbl_inventar.BEZEICHNUNG, tbl_inventar.AbteilungsId, tbl_inventar.WarengruppenId, tbl_inventar.KostenstellenId, tbl_inventar.Status, tbl_inventar.MengeneinheitID, v_inventar.StandortID, v_inventar.StandortTyp, v_inventar.Menge ");


                #endregion

                sb.Append(")");
                return sb.ToString();
            }

            /// <summary>
            /// Bestimmung der Auswahl für Inventare ohne Standort bzw. Personal.
            /// </summary>
            /// <param name="gruppierteDaten"></param>
            /// <param name="pAbteilungen">Angeforderte Abteilungen</param>
            /// <param name="pWarengruppen">Angeforderte Warenruppen</param>
            /// <param name="pKostenstellen">Angeforderte Kostenstellen</param>
            /// <param name="pStatus">Angeforderte Status</param>
            /// <param name="pNurAktiveInventare">Liefert nur aktive Inventare</param>
            /// <param name="pSearchText">Suchtext für die Suche in Bezeichnung bzw. Inventarnummer</param>
            /// <returns></returns>
            private string getInventarInnerSELECTStatement_0Mengen(int? pInventarID, bool gruppierteDaten, string pAbteilungen, string pWarengruppen, string pKostenstellen, bool pUserSelectedKostenstelle, string pStatus, bool pNurAktiveInventare, string pSearchText, List<DynamicSearchParameter> pSearchFields, List<SelectedSearchParameter> pSelectedsearchparameter, int pBenutzerID)
            {
                // Items whose v_inventar row has no StandortTyp. Apart from that, the filters and
                // the search are the same as in the personnel part.
                StringBuilder sb = new StringBuilder();

                sb.Append("(");
                sb.Append("SELECT tbl_inventar.ID, tbl_inventar.Inventarnummer, tbl_inventar.Anlagennummer, tbl_inventar.Bezeichnung, tbl_inventar.AbteilungsId, tbl_inventar.WarengruppenId, tbl_inventar.KostenstellenId, tbl_inventar.Status, tbl_inventar.MengeneinheitID ");

                #region Wenn man InventarStandorte hohlt    v_inventar_standort bezeichnung(v_inventar) zeigt an je nach Standorttyp  Menge ob an einen standort ist
                if (!gruppierteDaten)
                {
                    sb.Append(", v_inventar.StandortID, v_inventar.StandortTyp, v_inventar.Menge ");
                }
                #endregion
                sb.Append("FROM tbl_inventar inner join v_inventar on tbl_inventar.id = v_inventar.ID ");

                sb.Append("WHERE ");
                // Only rows with a NULL StandortTyp qualify.
                sb.Append(string.Format("(v_inventar.StandortTyp is null)"));

                if (pAbteilungen != null && pAbteilungen.Length > 0)
                    sb.Append(" AND (v_inventar.AbteilungsId in ( " + pAbteilungen + " )) ");
                else
                    sb.Append(" AND (v_inventar.AbteilungsId is null) ");

                if (pWarengruppen != null && pWarengruppen.Length > 0)
                    sb.Append(" AND (v_inventar.WarengruppenId in ( " + pWarengruppen + " )) ");
                else
                    sb.Append(" AND (v_inventar.WarengruppenId is null) ");
                if (pUserSelectedKostenstelle == false)
                {
                    if (pKostenstellen != null && pKostenstellen.Length > 0)
                        sb.Append(" AND (v_inventar.KostenstellenId in ( " + pKostenstellen + " ) OR v_inventar.KostenstellenId IS NULL)");
                    else
                        sb.Append(" AND v_inventar.KostenstellenId is null ");

                }
                else
                {
                    if (pKostenstellen != null && pKostenstellen.Length > 0)
                        sb.Append(" AND (v_inventar.KostenstellenId in ( " + pKostenstellen + " ))");
                    else
                        sb.Append(" AND v_inventar.KostenstellenId is null ");
                }


                if (pStatus != null)
                    sb.Append(" AND v_inventar.STATUS IN ( " + pStatus + " ) ");

                if (pNurAktiveInventare)
                {
                    // Im Status sind noch bezeichnungen hinterlegt die den  Status bestimmen. wer nicht aktiv ist kommt hier auch nicht rein.
                    DataTable dt = dal.getDataTable("SELECT ID FROM TBL_STATUS WHERE AKTIV = 1", new DataAccessParameterCollection());
                    StringBuilder sbStatusIDs = new StringBuilder();
                    foreach (DataRow dr in dt.Rows)
                    {
                        sbStatusIDs.Append(Convert.ToString(dr[0]));
                        sbStatusIDs.Append(",");
                    }
                    sb.Append(" AND v_inventar.Status IN (" + sbStatusIDs.ToString().Remove(sbStatusIDs.Length - 1) + ")");
                }


                #region Suche
                    if (pSearchText != null && pSearchText.TrimStart('%').Length > 0)
                    {
                        pSearchText = pSearchText.Replace("'", "''");
                        pSearchText = pSearchText + "%";
                        sb.Append(" AND ((BEZEICHNUNG LIKE '" + pSearchText + "') OR (INVENTARNUMMER LIKE '" + pSearchText + "'))");
                    }
                #endregion

                #region WHERE Bedingungen ergänzen

                // bei mehrmaliger verwendung ....
                if (pInventarID.HasValue) sb.Append(" AND tbl_inventar.Id = " + pInventarID);


                sb.Append(this.buildDynamicWHEREStatements(pSearchFields));

                sb.Append(this.buildSelectedSearchParameterStatements(pSelectedsearchparameter, SelectedSearchParamter_Table.Inventar));

                #endregion

                #region GROUPBY Bedingung ergänzen

                if (gruppierteDaten)
                    sb.Append(" GROUP BY tbl_inventar.Id, tbl_inventar.Inventarnummer, tbl_inventar.Anlagennummer, tbl_inventar.BEZEICHNUNG, tbl_inventar.AbteilungsId, tbl_inventar.WarengruppenId, tbl_inventar.KostenstellenId, tbl_inventar.Status, tbl_inventar.MengeneinheitID ");
                else
                    sb.Append(" GROUP BY tbl_inventar.Id, tbl_inventar.Inventarnummer, tbl_inventar.Anlagennummer, tbl_inventar.BEZEICHNUNG, tbl_inventar.AbteilungsId, tbl_inventar.WarengruppenId, tbl_inventar.KostenstellenId, tbl_inventar.Status, tbl_inventar.MengeneinheitID, v_inventar.StandortID, v_inventar.StandortTyp, v_inventar.Menge ");
                

                #endregion

                sb.Append(")");
                return sb.ToString();
            }

            private DataTable getInventarPagedDataTable(InventarSearchParameter pInvsearchParams, int pBenutzerID)
            {
                DataAccessParameterCollection Params = new DataAccessParameterCollection();
                #region SQL_SETUP

                // get Numbers of Items to show
                #region Auswertung der min und max Zeilenzahl

                int minRows = ((pInvsearchParams.CurrentPage - 1) * pInvsearchParams.PageSize) + 1;
                // Page bounds are inclusive: CurrentPage 3 with PageSize 20 gives rownum 41 to 60,
                // and page 1 gives 1 to 20.
                int maxRows = ((pInvsearchParams.CurrentPage) * pInvsearchParams.PageSize);

                #endregion


                StringBuilder sb = new StringBuilder();
                // All search options from the parameter object are passed on, including the
                // single-item filter InventarId.
                sb.Append(this.buildSQLStatement(false, pInvsearchParams.GruppierteDaten, pInvsearchParams.OrderByCol, pInvsearchParams.OrderDirection, pInvsearchParams.StandorteCSValues, pInvsearchParams.UserSelectedStandorte, pInvsearchParams.PersonalCSValues, pInvsearchParams.UserSelectedPersonal, pInvsearchParams.AbteilungenCSValues, pInvsearchParams.WarengruppenCSValues, pInvsearchParams.KostenstellenCSValues, pInvsearchParams.UserSelectedKostenstelle, pInvsearchParams.SelectedStatus, pInvsearchParams.SearchText, pInvsearchParams.NurAktiveInventare, pInvsearchParams.Show0MengenInventare, pInvsearchParams.DynamicFeldDefinitionsSelect, pInvsearchParams.SearchDynamicFields, pInvsearchParams.SelectedSearchParams, pInvsearchParams.InventarId, pBenutzerID));
                // rownum comes from the middle level, so paging follows the requested order.
                sb.Append(string.Format(" WHERE rownum BETWEEN {0} AND {1} ", minRows, maxRows));

                // Rows within the page are ordered again by the same expression on the outer tbl
                // alias, because the outer result has no order of its own.
                string sOrder = this.buildOrderByStatement(pInvsearchParams.OrderByCol, "tbl") + " " + checkOrderDirection(pInvsearchParams.OrderDirection);
                sb.Append("ORDER BY " + sOrder + " ");


                string strSQL = sb.ToString();
                #endregion

                // The SQL carries all values inline, so no parameters are passed.
                System.Data.DataTable resultSet = dal.getDataTable(sb.ToString(), new DataAccessParameterCollection());
                // Named TBL_INVENTAR; the detail loaders add this table to their DataSets.
                resultSet.TableName = "TBL_INVENTAR";
                // In grouped mode ID becomes the primary key. A failure to set the key, such as
                // duplicate IDs, is reported at Warn level and the table is returned without a
                // key.
                try
                {
                    if (pInvsearchParams.GruppierteDaten)
                        resultSet.PrimaryKey = new DataColumn[1] { resultSet.Columns["ID"] };
                }
                catch (Exception Exc)
                {
                    GarbeRa.GarbeRa he = new GarbeRa.GarbeRa(Exc.Message, GarbeRa.GarbeRaLevel.Warn, Exc);
                    he.Data.Add("sqlStatement", sb.ToString());
                    new GarbeRa.GarbeRaHandler().Handle(he);
                }
                // Returns a copy of the loaded table.
                return resultSet.Copy();
            }


            /// <summary>
            /// Flat result: the page table plus a Personal_Standort table with every personnel
            /// holding of the items on the page, related by item ID. The second table is added only
            /// when the page has rows.
            /// </summary>
            private DataSet getInventarPaged_FLAT(InventarSearchParameter pInvSearchParams, int pBenutzerID)
            {
                DataTable dtInventar = this.getInventarPagedDataTable(pInvSearchParams, pBenutzerID);
                
                DataSet ds = new DataSet("FlacheInventarAnsicht");
                // The page table is added first, because the relation below needs both tables in
                // the same DataSet.
                ds.Tables.Add(dtInventar);

                #region Personal  Standorte
                StringBuilder sb = new StringBuilder();
                foreach (DataRow row in dtInventar.Rows)
                {
                    string strID = row["ID"].ToString();
                    sb.Append(strID);
                    sb.Append(",");
                }

                #region get Personal Informationen
                // The IDs come from the int ID column, so the list holds only numbers.
                string strIDs = sb.ToString().TrimEnd(new char[] { ',' });
                if (strIDs.Length > 0)
                {

                    // Person names come from dbo.fnGetPersonalName, and the constant 'P' fills
                    // STANDORTTYP.
                    string sql = @"SELECT dbo.fnGetPersonalName(PersonalId) AS StandortBezeichnung, 'P' AS STANDORTTYP, InventarId, Menge
                                    FROM TBL_INVENTAR_PERSONAL
                                    WHERE InventarId in (" + strIDs + ")";

                    DataTable dtSO = dal.getDataTable(sql, new DataAccessParameterCollection());
                    dtSO.TableName = "Personal_Standort";

                    DataTable dtSO_copy = dtSO.Copy();

                    ds.Tables.Add(dtSO_copy);

                    // The relation is created without constraints, so child rows need no matching
                    // parent row and the parent column need not be unique.
                    DataRelation dtRelationInvPers = new DataRelation("TBL_INVENTARTBL_INVENTAR_STANDORT", dtInventar.Columns["Id"], dtSO_copy.Columns["InventarId"], false);
                    ds.Relations.Add(dtRelationInvPers);
                }
                #endregion
                #endregion


                return ds;

            }
                
            /// <summary>
            /// Grouped result: the page table plus TBL_INVENTAR_STANDORTE, holding both location
            /// rows and personnel rows for the page's items, related by item ID. Location rows are
            /// limited to StandorteCSValues (-1 when empty) and the location-side selected filters;
            /// personnel rows are limited to PersonalCSValues and the personnel-side filters.
            /// </summary>
            private DataSet getInventarPaged_GROUPED(InventarSearchParameter pInvSearchParams, int pBenutzerID)
            {
                DataTable dtInventar = this.getInventarPagedDataTable(pInvSearchParams, pBenutzerID);


                DataSet ds = new DataSet("GruppierteInventarAnsicht");
                ds.Tables.Add(dtInventar);
                #region Personal  Standorte
                StringBuilder sb = new StringBuilder();
                foreach (DataRow row in dtInventar.Rows)
                {
                    string strID = row["ID"].ToString();
                    sb.Append(strID);
                    sb.Append(",");
                }
                #region get Personal Informationen
                string strIDs = sb.ToString().TrimEnd(new char[] { ',' });
                if (strIDs.Length > 0)
                {
                    #region Standortinformationen
                    pInvSearchParams.StandorteCSValues = pInvSearchParams.StandorteCSValues;
                    DataTable dtSO = new DataTable();

                    string sql = @"SELECT dbo.fnGetStandortName('', StandortId) as StandortBezeichnung, TBL_STANDORTTYPEN.CodeFlag as Standorttyp, StandortId, dbo.fnIsStandortContainer(StandortId) as IsContainer, dbo.fnIsObjekt(StandortId) as Objekt, InventarId,
                                        (SELECT InventarId FROM TBL_CONTAINER WHERE TBL_CONTAINER.StandortId = dbo.fnGetSOParent(TBL_INVENTAR_STANDORTE.StandortId)) as ContainerInventarId,
                                        Menge, Aktiv as StandortAktiv
                                    FROM TBL_INVENTAR_STANDORTE INNER JOIN
                                        TBL_STANDORTE on TBL_INVENTAR_STANDORTE.StandortID = TBL_STANDORTE.ID  INNER JOIN
                                        TBL_STANDORTTYPEN ON dbo.TBL_STANDORTE.TypID = dbo.TBL_STANDORTTYPEN.ID
                                    WHERE InventarId in (" + strIDs + ") AND StandortID in (" + (string.IsNullOrEmpty(pInvSearchParams.StandorteCSValues) ? "-1" : toIdList(pInvSearchParams.StandorteCSValues)) + ") ";
                    // The location-side selected filters are appended to the location query.
                    sql += this.buildSelectedSearchParameterStatements(pInvSearchParams.SelectedSearchParams, SelectedSearchParamter_Table.Standorte);

                    dtSO = dal.getDataTable(sql, new DataAccessParameterCollection());
                    dtSO.TableName = "TBL_INVENTAR_STANDORTE";
                    // Personnel rows use the same column names as the location rows (StandortId,
                    // StandortBezeichnung, STANDORTTYP), so they fit into the location table.
                    string sql2 = @"SELECT PersonalId as StandortId, dbo.fnGetPersonalName(PersonalId) AS StandortBezeichnung, 'P' AS STANDORTTYP, InventarId, Menge
                                FROM TBL_INVENTAR_PERSONAL
                                WHERE InventarId in (" + strIDs + ")";

                    // PersonalCSValues may be empty (no filter), may contain "IS NOT NULL" (no
                    // filter), may be an IN or NOT IN clause of integers such as "NOT IN (4, 9)",
                    // or may be a plain list such as "4,9", which becomes IN (4,9).
                    if (pInvSearchParams.PersonalCSValues != null && pInvSearchParams.PersonalCSValues.Length > 0 && !pInvSearchParams.PersonalCSValues.Contains("IS NOT NULL"))
                    {
                        if (pInvSearchParams.PersonalCSValues.Contains("in") || pInvSearchParams.PersonalCSValues.Contains("IN"))
                        {
                            // A clause is accepted only if it is IN or NOT IN followed by a
                            // parenthesised list of integers; otherwise ArgumentException.
                            if (!System.Text.RegularExpressions.Regex.IsMatch(pInvSearchParams.PersonalCSValues, @"^\s*(NOT\s+)?IN\s*\(\s*-?\d+(\s*,\s*-?\d+)*\s*\)\s*$", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                                throw new ArgumentException("Ungültige Personalauswahl: " + pInvSearchParams.PersonalCSValues);
                            sql2 += " AND PersonalId " + pInvSearchParams.PersonalCSValues;
                        }
                        else
                        {
                            sql2 = sql2 + " AND PersonalId IN (" + toIdList(pInvSearchParams.PersonalCSValues) + ")";
                        }
                    }
                    #endregion
                    // The personnel-side selected filters are appended to the personnel query.
                    sql2 += this.buildSelectedSearchParameterStatements(pInvSearchParams.SelectedSearchParams, SelectedSearchParamter_Table.Personal);

                    DataTable dtPersonal = dal.getDataTable(sql2, new DataAccessParameterCollection());
                    foreach (DataRow drPersRow in dtPersonal.Rows)
                    {
                        // ImportRow matches columns by name, ignoring case. Columns that only the
                        // location query has (IsContainer, Objekt, ContainerInventarId,
                        // StandortAktiv) stay empty on personnel rows, which carry 'P' as their
                        // type.
                        dtSO.ImportRow(drPersRow);
                    }

                    // The key combines item, location or person ID, and type, so a location and a
                    // person with the same numeric ID stay distinct. Setting the key fails if two
                    // rows still share all three values.
                    dtSO.PrimaryKey = new DataColumn[3] { dtSO.Columns["InventarID"], dtSO.Columns["StandortID"],dtSO.Columns["StandortTyp"] };
                    DataTable dtSO_copy = dtSO.Copy();
                    ds.Tables.Add(dtSO_copy);
                    DataRelation dtRelationInvPers = new DataRelation("TBL_INVENTARTBL_INVENTAR_STANDORT", dtInventar.Columns["Id"], dtSO_copy.Columns["InventarId"], false);
                    ds.Relations.Add(dtRelationInvPers);
                }
                #endregion
                #endregion
                return ds;
            }

            /// <summary>
            /// Like the grouped result, but the detail table is not limited to the page: it loads
            /// every location holding that passes the location-side filters and every personnel
            /// holding, then relates them by item ID. Details are loaded only when the page has
            /// rows.
            /// </summary>
            public DataSet getInventarPaged_GROUPED_without_ContainerInventarId(InventarSearchParameter pInvSearchParams, int pBenutzerID)
            {
                DataTable dtInventar = this.getInventarPagedDataTable(pInvSearchParams, pBenutzerID);


                DataSet ds = new DataSet("GruppierteInventarAnsicht");
                ds.Tables.Add(dtInventar);
                #region Personal  Standorte
                if (dtInventar.Rows.Count > 0)
                {
                    #region Standortinformationen
                    pInvSearchParams.StandorteCSValues = pInvSearchParams.StandorteCSValues;
                    DataTable dtSO = new DataTable();

                    // WHERE 1 = 1 lets each generated filter start with AND.
                    string sql = @"SELECT dbo.fnGetStandortName('', StandortId) as StandortBezeichnung, 
                                 StandortId, 
                                 dbo.fnIsStandortContainer(StandortId) as IsContainer, 
                                 dbo.fnIsObjekt(StandortId) as Objekt, InventarId,
                                 (SELECT InventarId FROM TBL_CONTAINER WHERE TBL_CONTAINER.StandortId = dbo.fnGetSOParent(TBL_INVENTAR_STANDORTE.StandortId)) as ContainerInventarId,
                                 Menge, 
                                 Aktiv as StandortAktiv,
                                 TBL_STANDORTTYPEN.CodeFlag as Standorttyp
                                 FROM TBL_INVENTAR_STANDORTE 
                                 INNER JOIN TBL_STANDORTE on TBL_INVENTAR_STANDORTE.StandortID = TBL_STANDORTE.ID
                                 INNER JOIN TBL_STANDORTTYPEN ON dbo.TBL_STANDORTE.TypID = dbo.TBL_STANDORTTYPEN.ID
                                 WHERE 1 = 1 ";
                    sql += this.buildSelectedSearchParameterStatements(pInvSearchParams.SelectedSearchParams, SelectedSearchParamter_Table.Standorte);

                    dtSO = dal.getDataTable(sql, new DataAccessParameterCollection());
                    dtSO.TableName = "TBL_INVENTAR_STANDORTE";
                    string sql2 = @"SELECT PersonalId as StandortId, dbo.fnGetPersonalName(PersonalId) AS StandortBezeichnung, 'P' AS STANDORTTYP, InventarId, Menge
                                FROM TBL_INVENTAR_PERSONAL
                              ";

                    // All personnel holdings are loaded, with no page or personnel filter.
                    DataTable dtPersonal = dal.getDataTable(sql2, new DataAccessParameterCollection());
                    foreach (DataRow drPersRow in dtPersonal.Rows)
                    {
                        dtSO.ImportRow(drPersRow);
                    }

                    // Same three-column key as in getInventarPaged_GROUPED, for the same reason.
                    dtSO.PrimaryKey = new DataColumn[3] { dtSO.Columns["InventarID"], dtSO.Columns["StandortID"], dtSO.Columns["StandortTyp"] };
                    DataTable dtSO_copy = dtSO.Copy();
                    ds.Tables.Add(dtSO_copy);
                    // With no constraints, detail rows of items outside the page stay in the table
                    // without a parent row.
                    DataRelation dtRelationInvPers = new DataRelation("TBL_INVENTARTBL_INVENTAR_STANDORT", dtInventar.Columns["Id"], dtSO_copy.Columns["InventarId"], false);
                    ds.Relations.Add(dtRelationInvPers);
                    #endregion
                }
                #endregion
                return ds;
            }

            /// <summary>
            /// Liefert eine DataTable mit den Standorten zu der übergebenen Inventarnummer
            /// </summary>
            /// <param name="InventarID"></param>
            /// <returns></returns>
            public DataTable OBJEKTE_getInventarStandorte(int InventarID)
            {
                // Location holdings of one item with their type code; the INNER JOINs drop
                // holdings whose location or type row is missing.
                DataAccessParameterCollection Params = new DataAccessParameterCollection();

                string sql = @"SELECT InventarID, StandortId, Menge, TBL_STANDORTTYPEN.CodeFlag as Standorttyp
                                   FROM TBL_INVENTAR_STANDORTE INNER JOIN
                                    TBL_STANDORTE on TBL_INVENTAR_STANDORTE.StandortID = TBL_STANDORTE.ID  INNER JOIN
                                    TBL_STANDORTTYPEN ON dbo.TBL_STANDORTE.TypID = dbo.TBL_STANDORTTYPEN.ID
                                   WHERE INVENTARID = @INVENTARID";
                Params.Add("@INVENTARID", InventarID, System.Data.SqlDbType.Int);
                System.Data.DataTable dt = null;
                dt = dal.getDataTable(sql, Params);
                return dt;
            }
            public DataTable OBJEKTE_getInventarPersonal(int InventarID)
            {
                // All personnel-holding columns for one item.
                DataAccessParameterCollection Params = new DataAccessParameterCollection();

                string sql = "SELECT * FROM TBL_INVENTAR_PERSONAL WHERE INVENTARID = @INVENTARID";
                Params.Add("@INVENTARID", InventarID, System.Data.SqlDbType.Int);
                return dal.getDataTable(sql, Params);
            }

            /// <summary>
            /// Liefert den übergebenen Selektion zurück
            /// das Datatable enthält: TableName, SQLStatement und ColumnName
            /// </summary>
            /// <param name="SelektionID"></param>
            /// <returns></returns>
            public DataTable OBJEKTE_getSelektion(int SelektionID)
            {
                // Returns the selection row's name, SQL statement, ID and value column names, and
                // visible column names; an unknown ID gives an empty table.
                DataAccessParameterCollection Params = new DataAccessParameterCollection();

                string sql = "SELECT Name,SQLStatement, ColumnNameID, ColumnNameValue, VisibleColumnNames FROM TBL_SELEKTIONEN WHERE ID = @ID";
                Params.Add("@ID", SelektionID, System.Data.SqlDbType.Int);
                return dal.getDataTable(sql, Params);
            }


            /// <summary>
        /// überprüft ob bereits ein Eintrag des übergebenen Eigenschaftsfeldes für das angegebene Inventar vorhanden ist.
        /// </summary>
        /// <param name="InventarID"></param>
        /// <param name="FeldDefinitionenID"></param>
        /// <returns>ja/nein</returns>
        public bool existsInventarFeld(int InventarID, int FeldDefinitionenID)
        {
            // True when the item has at least one value for the field. A null count gives false; a
            // count that cannot be converted is reported at Warn level and also gives false.
            DataAccessParameterCollection Params = new DataAccessParameterCollection();
            string sql = "SELECT COUNT(INVENTARID) FROM TBL_INVENTAR_DATEN WHERE INVENTARID = @INVENTARID AND FELDDEFINITIONENID = @FELDID";
            Params.Add("@INVENTARID", InventarID, System.Data.SqlDbType.Int);
            Params.Add("@FELDID", FeldDefinitionenID, System.Data.SqlDbType.Int);
            string sRetVal = dal.getScalar(sql, Params);
            if (sRetVal != null)
            {
                try
                {
                    if (System.Convert.ToInt32(sRetVal) > 0) return true;
                    else return false;    
                }
                catch (Exception e)
                {
                    GarbeRa.GarbeRa he = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Warn, e);
                    he.Data.Add("SQL", sql);
                    he.Data.Add("Parameter", Params);
                    he.Data.Add("InventarID", InventarID);
                    he.Data.Add("FeldDefinitionenID", FeldDefinitionenID);
                    new GarbeRa.GarbeRaHandler().Handle(he);
                    return false;
                }
            }
            else
                return false;
        }

        /// <summary>
        /// Löschung des Eigenschaftsfeldes
        /// </summary>
        /// <param name="inventarID"></param>
        /// <param name="felddefinitionenID"></param>
        /// <param name="benutzerID"></param>
        public bool deleteInventar_Daten(int inventarID, int felddefinitionenID, int benutzerID)
        {
            // Removes one field value through lorlalin_deleteInventar_Daten; failures are reported
            // and return false.
            DataAccessParameterCollection Params = new DataAccessParameterCollection();
            try
            {
                Params.Add("@InventarID", inventarID, SqlDbType.Int);
                Params.Add("@FelddefinitionenID", felddefinitionenID, SqlDbType.Int);
                Params.Add("@BenutzerID", benutzerID, SqlDbType.Int);
                dal.excecuteStoredProcedure("lorlalin_deleteInventar_Daten", Params);
                return true;
            }
            catch (Exception Exc)
            {
                GarbeRa.GarbeRa he = new GarbeRa.GarbeRa(Exc.Message, GarbeRa.GarbeRaLevel.Error, Exc);
                he.Data.Add("StoredProcedure", "lorlalin_deleteInventar_Daten");
                he.Data.Add("Parameter", Params);
                he.Data.Add("inventarID", inventarID);
                he.Data.Add("felddefinitionenID", felddefinitionenID);
                he.Data.Add("benutzerID", benutzerID);
                new GarbeRa.GarbeRaHandler().Handle(he);
                return false;
            }
        }

        /// <summary>
        /// Überarbeitung eines Eigenschaftswertes
        /// </summary>
        /// <param name="inventarID"></param>
        /// <param name="felddefinitionenID"></param>
        /// <param name="wert"></param>
        /// <param name="benutzerID"></param>
        public bool updateInventar_Daten(int inventarID, int felddefinitionenID, string wert, int benutzerID)
        {
            // Updates a field value by field ID, without the code-flag lookup or existence check
            // of the other overloads. Failures are reported and return false.
            DataAccessParameterCollection Params = new DataAccessParameterCollection();
            try
            {
                Params.Add("@InventarID", inventarID, SqlDbType.Int);
                Params.Add("@FelddefinitionenID", felddefinitionenID, SqlDbType.Int);
                Params.Add("@Wert", wert, SqlDbType.VarChar);
                Params.Add("@BenutzerID", benutzerID, SqlDbType.Int);
                dal.excecuteStoredProcedure("lorlalin_updateInventar_Daten", Params);
                return true;
            }
            catch (Exception Exc)
            {
                GarbeRa.GarbeRa he = new GarbeRa.GarbeRa(Exc.Message, GarbeRa.GarbeRaLevel.Error, Exc);
                he.Data.Add("StoredProcedure", "lorlalin_updateInventar_Daten");
                he.Data.Add("Parameter", Params);
                he.Data.Add("inventarID", inventarID);
                he.Data.Add("felddefinitionenID", felddefinitionenID);
                if (wert != null) he.Data.Add("wert", wert);
                he.Data.Add("benutzerID", benutzerID);
                new GarbeRa.GarbeRaHandler().Handle(he);
                return false;
            }
        }

        /// <summary>
        /// One name/quantity list of all people and places holding the item. Person names are first
        /// name, two spaces and last name; location names come from TBL_STANDORTE.Name only. UNION
        /// removes identical name/quantity pairs. On error the method reports at Warn level and
        /// returns null.
        /// </summary>
        public DataTable getStandortBezeichnungANDMengeByInventar(int InventarID)
        {        
        DataAccessParameterCollection Params = new DataAccessParameterCollection();

            string sql = "SELECT  TBL_PERSONAL.Vorname + '  ' + TBL_PERSONAL.Nachname AS Name, TBL_INVENTAR_PERSONAL.Menge FROM TBL_INVENTAR "+
                         "INNER JOIN TBL_INVENTAR_PERSONAL ON TBL_INVENTAR.ID = TBL_INVENTAR_PERSONAL.InventarID "+
                         "INNER JOIN TBL_PERSONAL ON TBL_INVENTAR_PERSONAL.PersonalID = TBL_PERSONAL.ID "+
                         "WHERE(TBL_INVENTAR.ID = @ID) "+
                         "UNION " +
                         "SELECT TBL_STANDORTE.Name, TBL_INVENTAR_STANDORTE.Menge FROM TBL_INVENTAR "+
                         "INNER JOIN TBL_INVENTAR_STANDORTE ON TBL_INVENTAR.ID = TBL_INVENTAR_STANDORTE.InventarID "+
                         "INNER JOIN TBL_STANDORTE ON TBL_INVENTAR_STANDORTE.StandortID = TBL_STANDORTE.ID "+
                         "WHERE (TBL_INVENTAR.ID = @ID)";
            try
            {
                Params.Add("@ID", InventarID, System.Data.SqlDbType.Int);
                DataTable dt = dal.getDataTable(sql, Params);
                return dt;
            }
            catch (Exception Exc)
            {
                GarbeRa.GarbeRa he = new GarbeRa.GarbeRa(Exc.Message, GarbeRa.GarbeRaLevel.Warn, Exc);
                he.Data.Add("SQL", sql);
                he.Data.Add("Parameter", Params);
                he.Data.Add("InventarID", InventarID);
                new GarbeRa.GarbeRaHandler().Handle(he);
                return null;
            }
        }


    
    /// <summary>
    /// Checks recorded for the item, with definition, status, date and tester name; checks whose
    /// definition or user row is missing are dropped by the INNER JOINs.
    /// </summary>
    public DataTable getPruefdefinitionsDataForReportByInventarID(int INVENTARID)
    {
        DataAccessParameterCollection Params = new DataAccessParameterCollection();
        string sql = "SELECT TBL_PRUEFDEFINITIONEN.ID, TBL_PRUEFDEFINITIONEN.Beschreibung, TBL_PRUEFUNGEN.Status, TBL_PRUEFUNGEN.Datum, TBL_BENUTZER.Vorname + ' ' + TBL_BENUTZER.Nachname AS Pruefer FROM TBL_PRUEFDEFINITIONEN INNER JOIN TBL_PRUEFUNGEN ON TBL_PRUEFDEFINITIONEN.ID = TBL_PRUEFUNGEN.PruefdefinitionenID INNER JOIN TBL_BENUTZER ON TBL_PRUEFUNGEN.BenutzerID = TBL_BENUTZER.ID WHERE (TBL_PRUEFUNGEN.InventarID = @INVENTARID)";
        Params.Add("@INVENTARID", INVENTARID, SqlDbType.Int);

        DataTable dtReturn = dal.getDataTable(sql, Params);
        return dtReturn;
    }
    
    
    
    /// <summary>
    /// Returns the field list of the item's commodity group (without SPLITTER fields) with an extra
    /// Wert column holding the item's stored value. Requires an existing item, since the group ID
    /// is read from the first detail row.
    /// </summary>
    public DataTable getFeldDefinitionen_DatenByInventar(int InventarID)
    {
        DataAccessParameterCollection Params = new DataAccessParameterCollection();

        // The item's base row supplies the commodity group.
        DataTable dtInventarDetails = this.getInventarDetail(InventarID);

        //Alle Inventarwerte ziehen
        string sql = "Select * from TBL_INVENTAR_DATEN where InventarID = @INVENTARID";
        Params.Add("@INVENTARID", InventarID, SqlDbType.Int);
        DataTable dtWerte = dal.getDataTable(sql, Params);

        //Alle Felddefinitionen einer separaten Maske (im normalfall jedes Felds) einer Warengruppe ziehen.
        DataTable dtFelder = this.getFelderByWarengruppeShort_without_Splitter(Convert.ToInt32(dtInventarDetails.Rows[0]["WarengruppenID"]));
        // The copy leaves the table returned by the helper untouched while the Wert column is
        // added.
        DataTable dtFelder_withDatavalues = dtFelder.Copy();
        dtFelder_withDatavalues.Columns.Add("Wert");

        //nun müssen die alle Werte an der dazu gehörigen Eigenschaftsfeld zugeordnet werden.
        if (dtFelder_withDatavalues != null)
        {
            // Values are matched by field definition ID. A field without a stored value keeps an
            // empty Wert, and if one field has several values, the last one wins.
            foreach (DataRow drFeld in dtFelder_withDatavalues.Rows)
            {
                foreach (DataRow drWert in dtWerte.Rows)
                {
                    if (System.Convert.ToInt32(drWert["FeldDefinitionenID"]) == System.Convert.ToInt32(drFeld["ID"]))
                    {
                        drFeld["Wert"] = drWert["Wert"];
                    }
                }
            }
        }

        return dtFelder_withDatavalues;
    }

    /// <summary>
    /// Liefer die Anzhal der Inventar an einem bestimmten Standort
    /// </summary>
    /// <param name="pStandortID"></param>
    /// <returns></returns>
    public int getInventarCount(int pStandortID)
    {
        // Counts holding rows at a location, one per item held there, not quantities.
        DataAccessParameterCollection Params = new DataAccessParameterCollection();
        string sql = "SELECT COUNT(InventarID) FROM TBL_INVENTAR_STANDORTE WHERE STANDORTID = @STANDORTID";
        Params.Add("@STANDORTID", pStandortID, System.Data.SqlDbType.Int);
        string sRetVal = dal.getScalar(sql, Params);
        // A null result converts to 0.
        return System.Convert.ToInt32(sRetVal);
    }


    
    /// <summary>
    /// Liefert die Felder für die Detaildarstellung der angegebenen InventarID
    /// </summary>
    /// <param name="pInventarID"></param>
    /// <returns></returns>
    public DataTable getInventarDetail(int pInventarID)
    {
        // Base columns of one item; an unknown ID gives an empty table.
        DataAccessParameterCollection Params = new DataAccessParameterCollection();


        string sql = "Select ID, INVENTARNUMMER, BEZEICHNUNG, WARENGRUPPENID, ABTEILUNGSID, KOSTENSTELLENID, STATUS FROM TBL_INVENTAR WHERE ID = @ID";
        Params.Add("@ID", pInventarID, SqlDbType.Int);
        DataTable dtInventar = dal.getDataTable(sql, Params);
        return dtInventar;
    }


    /// <summary>
    /// Wie getFelderByWarengruppe_...  aber ohne das Spilitter-Steuerelement. Dies liefert die Splitter nicht mit.
    /// </summary>
    /// <param name="WarengruppenID"></param>
    /// <returns></returns>
    public DataTable getFelderByWarengruppeShort_without_Splitter(int WarengruppenID)
    {
        // Same as getFelderByWarengruppeShort, but leaves out fields whose DatenTypCode is
        // 'SPLITTER'.
        DataAccessParameterCollection Params = new DataAccessParameterCollection();

        string sql = "SELECT TBL_FELDDEFINITIONEN.ID, TBL_FELDDEFINITIONEN.DatenTypCode, TBL_FELDDEFINITIONEN.Name, TBL_MASKEN_FELDER.PFLICHTFELD " +
                     "FROM TBL_FELDDEFINITIONEN INNER JOIN TBL_MASKEN_FELDER ON TBL_FELDDEFINITIONEN.ID = TBL_MASKEN_FELDER.FeldDefinitionenID " +
                     "    INNER JOIN TBL_MASKEN ON TBL_MASKEN_FELDER.MaskenID = TBL_MASKEN.ID INNER JOIN TBL_WARENGRUPPEN_MASKEN ON TBL_MASKEN.ID = TBL_WARENGRUPPEN_MASKEN.MaskenID " +
                     "WHERE (TBL_WARENGRUPPEN_MASKEN.WarengruppenID = @WGID AND TBL_FELDDEFINITIONEN.DatenTypCode != 'SPLITTER')";

        Params.Add("@WGID", WarengruppenID, SqlDbType.Int);

        return dal.getDataTable(sql, Params);


    }

    /// <summary>
    /// Holt die Felddefinition des für die gewünschte Maske.
    /// </summary>
    /// <param name="maskenId"></param>
    /// <returns></returns>
    public List<MaskenFeld> GetFelddefinitionen(int maskenId)
    {
        // Builds the field list of one mask. Each row gives a MaskenFeld with the mask-specific
        // settings (mandatory flag, position, default value) and its Felddefinition, built from
        // the same row.
        DataAccessParameterCollection Params = new DataAccessParameterCollection();

        string strSql = @"SELECT TBL_FELDDEFINITIONEN.[ID]
                                  ,TBL_FELDDEFINITIONEN.[DatenTypCode]
                                  ,TBL_FELDDEFINITIONEN.[Name]
                                  ,TBL_FELDDEFINITIONEN.[Editierbar]
                                  ,TBL_FELDDEFINITIONEN.[RegexID]
                                  ,TBL_FELDDEFINITIONEN.[SelectionBox]
                                  ,TBL_FELDDEFINITIONEN.[SelectionID]
                                  ,TBL_FELDDEFINITIONEN.[MaskenUebergreifend]
                                  ,TBL_FELDDEFINITIONEN.[Script]
                                  ,TBL_FELDDEFINITIONEN.[AnzahlZeilen]
                                  ,TBL_FELDDEFINITIONEN.[maximalebreite]
                                  ,TBL_FELDDEFINITIONEN.[CodeFlag]
								  ,TBL_MASKEN_FELDER.[ID] as MaskenFelderId
								  ,TBL_MASKEN_FELDER.[MaskenID] as MaskenId
								  ,TBL_MASKEN_FELDER.[FeldDefinitionenId]
								  ,TBL_MASKEN_FELDER.[Pflichtfeld] as MaskenPflichtfeld
								  ,TBL_MASKEN_FELDER.[Reihenfolge] as MaskenReihenfolge
								  ,TBL_MASKEN_FELDER.[Defaultwert] as MaskenDefaultwert
                            FROM TBL_MASKEN_FELDER
	                            INNER JOIN TBL_FELDDEFINITIONEN ON TBL_MASKEN_FELDER.FeldDefinitionenId = TBL_FELDDEFINITIONEN.Id
                            WHERE MaskenId = @MASKENID";

        Params.Add("@MASKENID", maskenId, SqlDbType.Int);
        DataTable dtMaskenfelder = dal.getDataTable(strSql, Params);

        List<MaskenFeld> retListaMaskenfelder = new List<MaskenFeld>();
        if (dtMaskenfelder != null && dtMaskenfelder.Rows != null)
        {
            foreach (DataRow drMaskenFeld in dtMaskenfelder.Rows)
            {
                MaskenFeld curMaskenFeld = new MaskenFeld();
                // Id is the mask-field row's own ID; MaskenId is taken from the parameter.
                curMaskenFeld.Id = Convert.ToInt32(drMaskenFeld["MaskenFelderId"].ToString());
                curMaskenFeld.MaskenId = maskenId;
                curMaskenFeld.FelddefinitionId = Convert.ToInt32(drMaskenFeld["FeldDefinitionenId"].ToString());
				// Pflichtfeld and Reihenfolge are parsed from text, so NULL in either column makes
				// the conversion throw.
				curMaskenFeld.Pflichtfeld = Convert.ToBoolean(drMaskenFeld["MaskenPflichtfeld"].ToString());
				curMaskenFeld.Reihenfolge = Convert.ToInt32(drMaskenFeld["MaskenReihenfolge"].ToString());
                curMaskenFeld.DefaultWert = drMaskenFeld["MaskenDefaultwert"].ToString();

                // The same row holds the field-definition columns, so BuildFeldDefObject reads
                // them directly.
                Felddefinition curFelddefinition = this.BuildFeldDefObject(drMaskenFeld);
                if (curFelddefinition != null)
                    curMaskenFeld.Felddefinition = curFelddefinition;

                retListaMaskenfelder.Add(curMaskenFeld);
            }
        }
        return retListaMaskenfelder;
    }

    /// <summary>
    /// Zuordnungen aus der View Kostenstellengrund.
    /// </summary>
    /// <returns></returns>
    public List<KostenstelleGrund> GetKostenstellenGruende()
    {
        // Reasons allowed per cost centre: one entry per TBL_KOSTENSTELLEN_GRUENDE row, with the
        // reason's Kennung and Bezeichnung.
        DataAccessParameterCollection Params = new DataAccessParameterCollection();
        string strSql = @"SELECT     dbo.TBL_KOSTENSTELLEN_GRUENDE.KostenstelleID AS KostenstelleID  , dbo.TBL_GRUENDE.Kennung AS Kennung, dbo.TBL_GRUENDE.Bezeichnung AS Bezeichnung, dbo.TBL_KOSTENSTELLEN_GRUENDE.GrundID AS GrundID FROM  dbo.TBL_KOSTENSTELLEN_GRUENDE INNER JOIN  dbo.TBL_GRUENDE ON dbo.TBL_KOSTENSTELLEN_GRUENDE.GrundID = dbo.TBL_GRUENDE.ID ";
        DataTable dt = dal.getDataTable(strSql, Params);

        List<KostenstelleGrund> retListaKSTGrg = new List<KostenstelleGrund>();
        if (dt.Rows.Count > 0)
        {
            foreach (DataRow dr in dt.Rows)
            {
                // GrundID is read once for the Grund object and again for the entry itself.
                int curGrundID = Convert.ToInt32(dr["GrundID"]);
                string curKennung = Convert.ToString(dr["Kennung"]);
                string curBezeichnung = Convert.ToString(dr["Bezeichnung"]);

                Grund curGrund = new Grund(curGrundID, curKennung, curBezeichnung);

                KostenstelleGrund curKSTGRG = new KostenstelleGrund();

                curKSTGRG.Grund = curGrund;
                curKSTGRG.GrundID = Convert.ToInt32(dr["GrundID"]);
                curKSTGRG.KostenstelleID = Convert.ToInt32(dr["KostenstelleID"]);

                retListaKSTGrg.Add(curKSTGRG);
            }
        }
        return retListaKSTGrg;
    }



    /// <summary>
    /// Felddefinition anhand des Codeflags bestimmen
    /// </summary>
    /// <param name="codeflag"></param>
    /// <returns></returns>
    public Felddefinition GetFelddefinition(string codeflag)
    {
        // Finds the field definition with this code flag. TOP 2 fetches just enough rows to tell
        // exactly one match from several: 0 rows and 2 rows both return null. Errors are reported
        // at Info level and also return null.
        DataAccessParameterCollection Params = new DataAccessParameterCollection();

        string strSql = @"SELECT TOP 2    TBL_FELDDEFINITIONEN.[ID]
                                          ,TBL_FELDDEFINITIONEN.[DatenTypCode]
                                          ,TBL_FELDDEFINITIONEN.[Name]
                                          ,TBL_FELDDEFINITIONEN.[Editierbar]
                                          ,TBL_FELDDEFINITIONEN.[RegexID]
                                          ,TBL_FELDDEFINITIONEN.[SelectionBox]
                                          ,TBL_FELDDEFINITIONEN.[SelectionID]
                                          ,TBL_FELDDEFINITIONEN.[MaskenUebergreifend]
                                          ,TBL_FELDDEFINITIONEN.[Script]
                                          ,TBL_FELDDEFINITIONEN.[AnzahlZeilen]
                                          ,TBL_FELDDEFINITIONEN.[maximalebreite]
                                          ,TBL_FELDDEFINITIONEN.[CodeFlag]
                            FROM TBL_FELDDEFINITIONEN
                            WHERE TBL_FELDDEFINITIONEN.[CodeFlag] = @CODEFLAG";

        Params.Add("@CODEFLAG", codeflag, SqlDbType.VarChar);
        try
        {
            Felddefinition retFelddefinition = null;

            DataTable dtFeldDefiniton = dal.getDataTable(strSql, Params);
            if (dtFeldDefiniton != null && dtFeldDefiniton.Rows != null && dtFeldDefiniton.Rows.Count == 1)
            {
                retFelddefinition = this.BuildFeldDefObject(dtFeldDefiniton.Rows[0]);
            }
            return retFelddefinition;
        }
        catch (Exception Exc)
        {
            GarbeRa.GarbeRa he = new GarbeRa.GarbeRa(Exc.Message, GarbeRa.GarbeRaLevel.Info, Exc);
            he.Data.Add("SQL", strSql);
            he.Data.Add("Codeflag", codeflag);
            new GarbeRa.GarbeRaHandler().Handle(he);  
        }
        return null;
    }

    /// <summary>
    /// Hilfsmethode zum erstellen eines Felddefinitionsobjekts.
    /// </summary>
    /// <param name="drFeldDef">Felddefinitions Datarow.</param>
    /// <returns>Felddefinitionsobjekt</returns>
    private Felddefinition BuildFeldDefObject(DataRow drFeldDef)
    {
        // Copies a field-definition row into an object. RegexId and SelectionId become null when
        // they are NULL or not numeric. The boolean columns and AnzahlZeilen are parsed from text
        // and need a value. Column lookups ignore case, so "Id" and "RegexId" match ID and
        // RegexID.
        Felddefinition retFelddef = null;
        if (drFeldDef != null)
        {
            retFelddef = new Felddefinition();
            retFelddef.Id = Convert.ToInt32(drFeldDef["Id"].ToString());
            retFelddef.Name = drFeldDef["Name"].ToString();
            retFelddef.Editierbar = Convert.ToBoolean(drFeldDef["Editierbar"].ToString());
            int intValueCheck;
            if (int.TryParse(drFeldDef["RegexId"].ToString(), out intValueCheck))
                retFelddef.RegexId = intValueCheck;
            else
                retFelddef.RegexId = null;
            retFelddef.SelectionBox = Convert.ToBoolean(drFeldDef["SelectionBox"].ToString());
            if (int.TryParse(drFeldDef["SelectionId"].ToString(), out intValueCheck))
                retFelddef.SelectionId = intValueCheck;
            else
                retFelddef.SelectionId = null;
            retFelddef.MaskenUebergreifend = Convert.ToBoolean(drFeldDef["MaskenUebergreifend"].ToString());
            retFelddef.Script = drFeldDef["Script"].ToString();
            retFelddef.AnzahlZeilen = Convert.ToInt32(drFeldDef["AnzahlZeilen"].ToString());
            retFelddef.MaximaleBreite = Convert.ToBoolean(drFeldDef["maximalebreite"].ToString());
            retFelddef.CodeFlag = drFeldDef["CodeFlag"].ToString();
        }
        return retFelddef;
    }


    /// <summary>
    /// Methode fügt das Image an der Inventarposition ein.
    /// </summary>
    /// <param name="pInventarID">nummer des Inventarobjektes</param>
    /// <param name="strDateiName">Dateiname z.B. bild.jpg</param>
    /// <param name="strDateiPfad">Dateipfad für das zu ladene Bild.</param>
    public bool insertInventarBild(int pInventarID, string strDateiName, string strDateiPfad, Bitmap bmpThump)
        {
            // Stores an image and an optional thumbnail for an item through
            // lorlalin_addInventar_Bild. The file at strDateiPfad is read into memory in one Read
            // call. The thumbnail is encoded as PNG and disposed here, so callers must not use the
            // bitmap afterwards. Exceptions propagate; otherwise the method returns true.
            DataAccessParameterCollection Params = new DataAccessParameterCollection();
            Params.Add("@InventarID", pInventarID, System.Data.SqlDbType.Int);
            
            // The file is opened read-only; FileStream throws if it does not exist.
            FileStream fs = new FileStream(strDateiPfad, FileMode.Open, FileAccess.Read);
            byte[] ImgBytes = new byte[fs.Length];
            fs.Read(ImgBytes, 0, ImgBytes.Length);
            fs.Close();
            
            // setzen der Parameter
            Params.Add("@Daten", ImgBytes, System.Data.SqlDbType.Image);
            
            if (bmpThump != null)
            {
                System.IO.MemoryStream ms2 = new System.IO.MemoryStream();
                // The thumbnail is stored as PNG, whatever format the bitmap came from.
                bmpThump.Save(ms2, System.Drawing.Imaging.ImageFormat.Png);
                byte[] ThumbBytes = ms2.GetBuffer();
                bmpThump.Dispose();
                ms2.Close();

                Params.Add("@Thumbdaten", ThumbBytes, System.Data.SqlDbType.Image);
                 
            }
            else
            {
                // Without a thumbnail, the thumbnail column is set to NULL.
                Params.Add("@Thumbdaten", System.DBNull.Value, System.Data.SqlDbType.Image);
            }

            this.dal.excecuteStoredProcedure("lorlalin_addInventar_Bild", Params);


            return true;
        }
        
        
        /// <summary>
        /// Löschung des Inventarbildes
        /// </summary>
        /// <param name="pInventarID"></param>
        public bool deleteInventarBild(int pInventarID)
    {

        // Clears the image and thumbnail columns with a plain UPDATE and returns true without
        // checking that a row changed.
        DataAccessParameterCollection Params = new DataAccessParameterCollection();
        string sql = "UPDATE TBL_INVENTAR SET Bild = null, ThumbDaten = null where ID = @InventarID";
        Params.Add("@InventarID", pInventarID, System.Data.SqlDbType.Int);

        this.dal.ExecuteNonQuery(sql, Params);

        return true;
    }
        



        /// <summary>
        /// Hohlt einen Datensatz für die Inventar-tabelle mit einem bestimmten Inventar
        /// </summary>
        /// <param name="pInventarID"></param>
        /// <returns></returns>
        public DataRow getInventar_Datarow(int pInventarID)
        {
            // Returns the whole TBL_INVENTAR row of one item, or null.
            DataAccessParameterCollection Params = new DataAccessParameterCollection();
            string sql = "Select * from TBL_INVENTAR where ID = @ID";
            Params.Add("@ID", pInventarID, System.Data.SqlDbType.Int);
            DataTable dt = dal.getDataTable(sql, Params);

            if (dt.Rows.Count > 0) return dt.Rows[0]; else return null;
        }

        /// <summary>
        /// Reads the named columns of one item. sFieldname is placed into the SQL text, so it must
        /// be a comma-separated list of names made of letters, digits, underscores, dots and
        /// brackets; otherwise the method returns null without a query.
        /// </summary>
        public DataRow getInventar_DatarowField(int pInventarID, string sFieldname)
        {
            if (sFieldname == null || !System.Text.RegularExpressions.Regex.IsMatch(sFieldname, @"^\s*[\w\.\[\]]+(\s*,\s*[\w\.\[\]]+)*\s*$")) return null;
            DataAccessParameterCollection Params = new DataAccessParameterCollection();
            string sql = "Select "+sFieldname+" from TBL_INVENTAR where ID = @ID";
            Params.Add("@ID", pInventarID, System.Data.SqlDbType.Int);
            DataTable dt = dal.getDataTable(sql, Params);

            if (dt.Rows.Count > 0) return dt.Rows[0]; else return null;
        }
        #endregion Public Functions
        #region Private Functions
        #endregion Private Functions
        #endregion Advanced Methods|
        #endregion Methods|
    }
}
