/*
 * Reads and writes address types, addresses, masks, field values and dynamic lists through one
 * shared DataAccessSQLClient. Most methods build a SQL string and a DataAccessParameterCollection
 * and pass both to that client. Address types form a tree: GetAdressentyp and GetAdressentypByID
 * load the whole type table once, and getAdressentypChilds walks it recursively to link each
 * Adressentyp to its parent and children. AssignParentAdressentyp keeps that in-memory tree in
 * step with the database. Address lists are counted and paged over one ROW_NUMBER query built by
 * buildSQLStatementAdressen. Many methods catch exceptions, hand a GarbeRa object with the SQL and
 * parameters to GarbeRaHandler, and return false, null or 0; the rest let data-layer exceptions
 * reach the caller.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using ZenraVo.DAL;
using GarbeRa;

namespace ZenraVo.BLL
{
    /// <summary>
    /// Summary-Adressentypbeschreibung für AdressentypDB
    /// </summary>
    public class AdressentypDB
    {
        #region Member

        /// <summary>
        /// Address type passed to the two-argument constructor; it stays null when the one-argument
        /// constructor is used.
        /// </summary>
        private Adressentyp mAdresstyp;
        /// <summary>
        /// Exposes the same client object held in mDal, so methods that go through Dal and methods
        /// that use mDal directly hit the same connection layer.
        /// </summary>
        public ZenraVo.DAL.DataAccessSQLClient Dal
        {
            get { return mDal; }
        }
        /// <summary>
        /// Set once by either constructor and never reassigned here. If it is null, methods without
        /// a try block throw at their first data call, and methods with one log the error and
        /// return their fallback value.
        /// </summary>
        private ZenraVo.DAL.DataAccessSQLClient mDal = null;

        #endregion

        #region Constructor

        /// <summary>
        /// Creates the accessor with no current address type.
        /// </summary>
        public AdressentypDB(ZenraVo.DAL.DataAccessSQLClient pDAL)
        {
            mDal = pDAL;
            mAdresstyp = null;
        }

        /// <summary>
        /// Creates the accessor and keeps the given address type alongside the client.
        /// </summary>
        public AdressentypDB(ZenraVo.DAL.DataAccessSQLClient pDAL, Adressentyp pAdressentyp) {
            mDal = pDAL;
            mAdresstyp = pAdressentyp;
            
        }
        #endregion

        #region Adressentyp

        /// <summary>
        /// Renames one address type by ID. The name is bound as a VarChar parameter, so it is sent
        /// as a value and not as SQL text. The method returns nothing, so a caller cannot tell from
        /// it whether any row matched.
        /// </summary>
        public void UpdateAdresstyp(int pID, String pBezeichnung)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();
            String stmt = "UPDATE aTBL_ADRESSENTYP SET Bezeichnung = @Bezeichnung WHERE ID = @ID";
            pc.Add("@Bezeichnung", pBezeichnung, SqlDbType.VarChar);
            pc.Add("@ID", pID, SqlDbType.Int);
            mDal.sendStatement(stmt, pc);

        }

        /// <summary>
        /// Inserts a new address type and returns true once sendStatement returns without throwing.
        /// If sendStatement throws, the exception is logged with the SQL, the parameters and both
        /// inputs, and the method returns false, so callers see only the bool.
        /// </summary>
        public bool AddAdresstyp(int? pParentID, String pBezeichnung) {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();
            String stmt = "Insert into aTBL_ADRESSENTYP (Bezeichnung, ParentID) Values (@BEZEICHNUNG, @ParentID)";
            try
            {
                pc.Add("@Bezeichnung", pBezeichnung, SqlDbType.VarChar);
                // A missing parent is stored as DBNull, which makes the new row a top-level type
                // that GetAdressentyp picks up with its "ParentID IS NULL" filter.
                if (pParentID.HasValue) pc.Add("@ParentID", pParentID, SqlDbType.Int);
                else pc.Add("@ParentID", DBNull.Value, SqlDbType.Int);

                mDal.sendStatement(stmt, pc);
                return true;
            }
            catch(Exception e)
            {
                // Collects the statement, parameter collection and raw inputs in the error's Data
                // dictionary before handing it to the handler, so the log shows what was sent.
                GarbeRa.GarbeRa error = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Exception, e);
                error.Data.Add("SQL", stmt);
                error.Data.Add("Parameter", pc);
                error.Data.Add("parentID", pParentID);
                error.Data.Add("Bezeichnung", pBezeichnung);                
                new GarbeRaHandler().Handle(error);
                return false;
            }
        }

        /// <summary>
        /// Reads one row of TBL_SELEKTIONEN by ID. It returns the name, the stored SQL statement
        /// and the ID, value and visible column names, exactly as the data layer delivers them.
        /// </summary>
        public DataTable getSelektion(int SelektionID) {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            String stmt = "SELECT Name,SQLStatement, ColumnNameID, ColumnNameValue, VisibleColumnNames FROM TBL_SELEKTIONEN WHERE ID = @ID";
            pc.Add("@ID", SelektionID, SqlDbType.Int);

            return mDal.getDataTable(stmt, pc);
        }

        /// <summary>
        /// Deletes one address type row by ID. It does not touch the ParentID of rows that pointed
        /// to it, and it does not change any Adressentyp objects already in memory.
        /// </summary>
        public void deleteAdresstyp(int pID)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();
            String stmt = "DELETE FROM aTBL_ADRESSENTYP WHERE ID = @ID";
            pc.Add("@ID", pID, SqlDbType.Int);
            mDal.sendStatement(stmt, pc);
        }

        /// <summary>
        /// Moves an address type under a new parent, or to top level when pParent is null. The
        /// database is updated first and the in-memory tree second, so if sendStatement throws, the
        /// objects keep their old links. pAdressentyp must not be null, because its ID is read
        /// before anything else. Example: type 7 under 3 moved to 5 sets ParentID = 5, removes key
        /// 7 from type 3's Childs, sets Parent to 5 and adds 7 to type 5's Childs.
        /// </summary>
        public void AssignParentAdressentyp(Adressentyp pAdressentyp, Adressentyp pParent)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();
            pc.Add("@AdresstypID", pAdressentyp.ID, SqlDbType.Int);
            if (pParent != null)
                pc.Add("@ParentID", pParent.ID, SqlDbType.Int);
            else pc.Add("@ParentID", DBNull.Value, SqlDbType.Int);
            mDal.sendStatement("UPDATE aTBL_ADRESSENTYP SET PARENTID = @ParentID WHERE ID = @AdresstypID", pc);

            // Detaching from the old parent before attaching to the new one keeps a type from
            // being listed under two parents in memory.
            if (pAdressentyp.Parent != null) pAdressentyp.Parent.Childs.Remove(pAdressentyp.ID);
            pAdressentyp.Parent = pParent;
            if (pParent != null)
            {
                pParent.Childs.Add(pAdressentyp.ID, pAdressentyp);
            }
        }

        /// <summary>
        /// Returns the types linked to one address through aTBL_ADRESSEN_ADRESSENTYP, with the
        /// aliases atBezeichnung and atID plus ParentID. An address with no links yields no rows.
        /// On an exception it logs and returns null, so callers must handle both cases.
        /// </summary>
        public DataTable GetAdressentypbyAdressenID(int pAdresseID)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            String stmt = "  SELECT dbo.aTBL_ADRESSENTYP.Bezeichnung AS atBezeichnung, dbo.aTBL_ADRESSENTYP.ID AS atID, dbo.aTBL_ADRESSENTYP.ParentID "
                                + "  FROM  dbo.aTBL_ADRESSEN_ADRESSENTYP INNER JOIN dbo.aTBL_ADRESSENTYP ON dbo.aTBL_ADRESSEN_ADRESSENTYP.AdresstypID = dbo.aTBL_ADRESSENTYP.ID "
                                + "  WHERE ( dbo.aTBL_ADRESSEN_ADRESSENTYP.AdresseID = @ADRESSEID) ";

            try
            {
                pc.Add("@ADRESSEID", pAdresseID, SqlDbType.Int);
                DataTable lResult = Dal.getDataTable(stmt, pc);

                return lResult;
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa error = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Exception, e);
                error.Data.Add("SQL", stmt);
                error.Data.Add("Parameter", pc);

                new GarbeRaHandler().Handle(error);
                return null;
            }
        }

        /// <summary>
        /// Builds the subtree that starts at one type. The whole type table is loaded, then
        /// DataTable.Select picks the requested row in memory. Because pID is an int, the filter
        /// text is always a plain number. The returned dictionary holds the start type and all its
        /// descendants, keyed by ID. The start type gets a null Parent even if it has a parent in
        /// the database. Example: rows 1 (root), 2 (parent 1) and 3 (parent 2) give {2, 3} for pID
        /// 2, with 3.Parent pointing to 2. An unknown ID gives an empty dictionary.
        /// </summary>
        public AdressentypDictionary GetAdressentypByID(int pID) {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            String stmt = "SELECT * FROM aTBL_ADRESSENTYP";
            pc.Add("@ID", pID, SqlDbType.Int);
            DataTable tblAllAdressentyp = Dal.getDataTable(stmt, pc);
            AdressentypDictionary lResult = new AdressentypDictionary();

            //Der angeforderte Adressentyp ist der Einstiegspunkt
            DataRow[] topAdressentypen = tblAllAdressentyp.Select("ID = " + pID);
            // ID normally matches at most one row; zero matches skip the loop and leave the result
            // empty.
            foreach (DataRow row in topAdressentypen)
            {
                AdressentypDictionary childs = new AdressentypDictionary();
                Adressentyp p = new Adressentyp(Convert.ToInt32(row["ID"]), row["Bezeichnung"].ToString(), null, childs);
                p.Bezeichnung = row["Bezeichnung"].ToString();
                lResult.Add(p.ID, p);
                // Fills both the flat result and p.Childs with every descendant, depth first.
                getAdressentypChilds(lResult, p, tblAllAdressentyp);
            }

            return lResult;
        }
        #endregion

        #region Maskenverwaltung

        /// <summary>
        /// Loads every address type, sorted by Bezeichnung in SQL, and returns them as one flat
        /// dictionary keyed by ID. The Parent and Childs links rebuild the tree from all roots. A
        /// row is included only if its chain of parents reaches a row with null ParentID. A row
        /// whose ParentID points to a missing ID, along with all its descendants, does not appear.
        /// </summary>
        public AdressentypDictionary GetAdressentyp()
        {
            // Alle Adresstypen
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            String stmt = "SELECT * FROM aTBL_ADRESSENTYP ORDER BY Bezeichnung";

            DataTable tblAllAdressentyp = Dal.getDataTable(stmt, pc);
            AdressentypDictionary lResult = new AdressentypDictionary();

            //Adressentypen, die keine Parent haben, sind Top-Adressentypen
            DataRow[] topAdressentypen = tblAllAdressentyp.Select("ParentID IS NULL");
            foreach (DataRow row in topAdressentypen)
            {
                AdressentypDictionary childs = new AdressentypDictionary();
                Adressentyp p = new Adressentyp(Convert.ToInt32(row["ID"]), row["Bezeichnung"].ToString(), null, childs);
                p.Bezeichnung = row["Bezeichnung"].ToString();
                lResult.Add(p.ID, p);
                getAdressentypChilds(lResult, p, tblAllAdressentyp);
            }

            return lResult;
        }

        /// <summary>
        /// Returns mask assignment rows (MaskenID, Reihenfolge, AdresstypID and the type ID) from
        /// the join of aTBL_ADRESSENTYP_MASKEN with aTBL_ADRESSENTYP. On failure it logs the
        /// statement and parameters and returns null.
        /// </summary>
        private DataTable getMaskenByAdressentypID(int pAdressentypID)
        {

            DataAccessParameterCollection pc = new DataAccessParameterCollection();
            String stmt = " SELECT  dbo.aTBL_ADRESSENTYP_MASKEN.MaskenID, dbo.aTBL_ADRESSENTYP_MASKEN.Reihenfolge, dbo.aTBL_ADRESSENTYP_MASKEN.AdresstypID, "
                                + " dbo.aTBL_ADRESSENTYP.ID FROM  dbo.aTBL_ADRESSENTYP_MASKEN INNER JOIN "
                                + " dbo.aTBL_ADRESSENTYP ON dbo.aTBL_ADRESSENTYP_MASKEN.AdresstypID = dbo.aTBL_ADRESSENTYP.ID ";
            try
            {
                pc.Add("@ADRESSENTYPID", pAdressentypID, SqlDbType.Int);
                DataTable lResult = Dal.getDataTable(stmt, pc);
                
                return lResult;
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa error = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Exception, e);
                error.Data.Add("SQL", stmt);
                error.Data.Add("Parameter", pc);               

                new GarbeRaHandler().Handle(error);
                return null;
            }
        }

        /// <summary>
        /// Recursively attaches the children of pAT, found in the already loaded table, so the
        /// whole tree costs one database query. For each row whose PARENTID equals pAT.ID, it
        /// creates an Adressentyp with pAT as parent and an empty child dictionary, adds it to
        /// pAT.Childs and to the flat collection, then recurses into it. Recursion depth equals
        /// tree depth. Example: root 1 with child 2 and grandchild 3 leads to calls for 1, 2 and 3,
        /// and the last call finds no rows.
        /// </summary>
        private void getAdressentypChilds(AdressentypDictionary pATCol, Adressentyp pAT, DataTable tblATs)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();
            // The filter is built from an int ID, so it holds only digits and sign.
            DataRow[] childs = tblATs.Select("PARENTID = " + pAT.ID);
            foreach (DataRow row in childs)
            {
                AdressentypDictionary childTypen = new AdressentypDictionary();
                Adressentyp adressentyp = new Adressentyp(Convert.ToInt32(row["ID"]), row["Bezeichnung"].ToString(), pAT, childTypen);
                adressentyp.Bezeichnung = row["Bezeichnung"].ToString();
                pAT.Childs.Add(adressentyp.ID, adressentyp);
                pATCol.Add(adressentyp.ID, adressentyp);
                getAdressentypChilds(pATCol, adressentyp, tblATs);
            }
        }
        #endregion

        #region Adressen

        /// <summary>
        /// Creates an address and links it to the given types. If either argument is null, nothing
        /// is written and null is returned. The stored procedure lorlalin_addAdresse gets only the
        /// name, and its return value is converted to int and used as the new ID. The address is
        /// then read back through GetAdresseByID, which can itself return null if no row is found.
        /// An empty ID list creates the address with no type links.
        /// </summary>
        public Adresse addAdresse(String pBezeichnung, List<int> pAdresstypIDs)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();
            Adresse lResult = null;

            if ( pAdresstypIDs != null && pBezeichnung != null)
            {
                String procName = "lorlalin_addAdresse";
                pc.Add("@Bezeichnung", pBezeichnung, SqlDbType.VarChar);

               int newAdresseID = Convert.ToInt32(mDal.excecuteStoredProcedure(procName, pc));
                lResult = GetAdresseByID(newAdresseID);

                // The links are written after the read-back. The returned Adresse carries only ID
                // and Bezeichnung, so this order does not change what is returned.
                addAdresse_Adresstypen(newAdresseID, pAdresstypIDs);
            }
            return lResult;
        }

        /// <summary>
        /// Deletes one or more addresses given as a comma-separated string. Each part is trimmed of
        /// spaces and single quotes and parsed as int; parts that do not parse are dropped. The
        /// survivors are written back as integers, so only numbers reach the IN list. Example: "12,
        /// '15',abc" becomes DELETE FROM aTBL_ADRESSEN WHERE ID IN(12,15);.
        /// </summary>
        public void DeleteAdresse(String pAdresseID)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();
            List<String> lIDs = new List<String>();
            foreach (String lPart in pAdresseID.Split(','))
            {
                int lID;
                if (int.TryParse(lPart.Trim().Trim('\''), out lID)) lIDs.Add(lID.ToString());
            }
            String stmt = "DELETE FROM aTBL_ADRESSEN WHERE ID IN(" + String.Join(",", lIDs) + ");";
            pc.Add("@ADRESSEID", pAdresseID, SqlDbType.VarChar);
            mDal.sendStatement(stmt, pc);
         
        }

        /// <summary>
        /// Calls lorlalin_addAdresse_Adresstyp once per ID, in list order, each with a fresh
        /// parameter collection. A duplicate ID causes a second call. No transaction is opened
        /// here, so if one call throws, the links written before it stay in place.
        /// </summary>
        private void addAdresse_Adresstypen(int pNewAdresseID, List<int> pAdresstypIDs)
        {
            if (pAdresstypIDs.Count > 0)
            {
                foreach (int lID in pAdresstypIDs)
                {
                    DataAccessParameterCollection pc = new DataAccessParameterCollection();
                    String procName = "lorlalin_addAdresse_Adresstyp";
                    pc.Add("@AdresseID", pNewAdresseID, SqlDbType.Int);
                    pc.Add("@AdresstypID", lID, SqlDbType.Int);
                    mDal.excecuteStoredProcedure(procName, pc);
                }
            }
        }

        /// <summary>
        /// Renames an address by ID with a bound VarChar value. It writes the same column as
        /// assignAdresseBezeichnung.
        /// </summary>
        public void UpdateAdresse(int pID, String pBezeichnung)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();
            String stmt = "UPDATE aTBL_ADRESSEN SET Bezeichnung = @BEZEICHNUNG where ID = @ID";
            pc.Add("@ID", pID, SqlDbType.Int);
            pc.Add("@BEZEICHNUNG", pBezeichnung, SqlDbType.VarChar);
            mDal.sendStatement(stmt, pc);
        }

        /// <summary>
        /// Loads one address by ID and wraps its ID and Bezeichnung in an Adresse. It uses only the
        /// first row and returns null when there is none. The ID goes through ToString before
        /// Convert.ToInt32.
        /// </summary>
        public Adresse GetAdresseByID(int pID)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();
            String stmt = "Select ID, Bezeichnung from aTBL_ADRESSEN where ID = @ID";
            pc.Add("@ID", pID, SqlDbType.Int);
            DataTable lResult = mDal.getDataTable(stmt, pc);
            if (lResult.Rows.Count > 0)
            {
                DataRow row = lResult.Rows[0];
                int id = Convert.ToInt32(row["ID"].ToString());
                String bezeichnung = row["Bezeichnung"].ToString();
                Adresse a = new Adresse(id, bezeichnung);
                return a;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Builds the paged address query shared by GetAdressen and GetAdressenCount. The inner
        /// select numbers every address-to-type row with ROW_NUMBER and exposes the aliases rownum,
        /// aBezeichnung, aID, atBezeichnung, atID and atParentID. The outer select over tbl is left
        /// open, so callers can append a WHERE on those aliases. Because of the inner joins, an
        /// address appears once per linked type, and addresses without a type do not appear at all.
        /// </summary>
        private String buildSQLStatementAdressen(String pOrderBy, String pOrderByDirection, bool pCount)
        {
            StringBuilder build = new StringBuilder();

            // Only fixed column names ever reach ORDER BY. Tracing both ifs: "atBezeichnung" sorts
            // by the type name; "aBezeichnung", null and any other text sort by the address name.
            if (pOrderBy != null && pOrderBy.Equals("aBezeichnung")) pOrderBy = " dbo.aTBL_ADRESSEN.Bezeichnung ";
            if (pOrderBy != null && pOrderBy.Equals("atBezeichnung")) pOrderBy = " dbo.aTBL_ADRESSENTYP.Bezeichnung ";
            else pOrderBy = " dbo.aTBL_ADRESSEN.Bezeichnung ";
            // The direction is kept only if it trims to ASC or DESC, ignoring case; anything else
            // becomes empty. A null stays null and concatenates as an empty string. Example:
            // ("atBezeichnung", " desc ") gives ORDER BY " dbo.aTBL_ADRESSENTYP.Bezeichnung   desc
            // ".
            if (pOrderByDirection != null && !pOrderByDirection.Trim().Equals("ASC", StringComparison.OrdinalIgnoreCase)
                && !pOrderByDirection.Trim().Equals("DESC", StringComparison.OrdinalIgnoreCase)) pOrderByDirection = "";

            String ordedBy = pOrderBy + " " + pOrderByDirection;

            build.Append(" SELECT ");
            if (!pCount)
            {
                build.Append(" * ");
            }
            else
            {
                // In count mode it counts joined address-type rows, not distinct addresses, so an
                // address with two types counts twice.
                build.Append(" Count(tbl.aID) ");
            }

            // rownum is assigned inside the derived table, before any condition that callers
            // append outside it.
            build.Append(" FROM (SELECT ROW_NUMBER() OVER (ORDER BY " + ordedBy + ") AS rownum,  dbo.aTBL_ADRESSEN.Bezeichnung AS aBezeichnung, dbo.aTBL_ADRESSENTYP.ParentID AS atParentID, ");
            build.Append(" dbo.aTBL_ADRESSEN.ID AS aID, dbo.aTBL_ADRESSENTYP.Bezeichnung AS atBezeichnung, dbo.aTBL_ADRESSENTYP.ID AS atID ");
            build.Append(" FROM dbo.aTBL_ADRESSEN INNER JOIN dbo.aTBL_ADRESSEN_ADRESSENTYP ON dbo.aTBL_ADRESSEN.ID = dbo.aTBL_ADRESSEN_ADRESSENTYP.AdresseID INNER JOIN ");
            build.Append(" dbo.aTBL_ADRESSENTYP ON dbo.aTBL_ADRESSEN_ADRESSENTYP.AdresstypID = dbo.aTBL_ADRESSENTYP.ID ) AS tbl ");

            return build.ToString();
        }

        public int GetAdressenCount(String pSuchstring, String pOrderBy, String pOrderByDirection, String pSelectedAdressentypID)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();
            StringBuilder lStmt = new StringBuilder();
            lStmt.Append(buildSQLStatementAdressen( pOrderBy, pOrderByDirection, true));

            if (pSuchstring.Length > 0 || (pSelectedAdressentypID!=null && pSelectedAdressentypID.Length > 0))
            {
                lStmt.Append(" WHERE ");
            }
            if (pSuchstring.Length > 0)
            {
                lStmt.Append(" aBezeichnung LIKE @SUCHSTRING");
                // A trailing % makes this a prefix match: "Mül" is sent as "Mül%".
                pc.Add("@SUCHSTRING", pSuchstring + "%", SqlDbType.VarChar);
            }

            if (pSuchstring.Length > 0 && (pSelectedAdressentypID != null && pSelectedAdressentypID.Length > 0))
            {
                lStmt.Append(" AND ");
            }
            if (pSelectedAdressentypID != null && pSelectedAdressentypID.Length > 0)
            {
                lStmt.Append(" atID = @ATID");
                pc.Add("@ATID", pSelectedAdressentypID, SqlDbType.Int);
            }

            return Convert.ToInt32(mDal.getScalar(lStmt.ToString(), pc));
        }

        /// <summary>
        /// Returns one page of address-type rows. Page numbers start at 1: page 3 with size 20
        /// gives startPos 41 and endPos 60. The search and type conditions are appended with AND
        /// after the rownum range, so they filter within the numbered rows. pSelectedSuchparameter
        /// is not read. pSuchstring must not be null.
        /// </summary>
        public DataTable GetAdressen(String pSuchstring, int pPageIndex, int pPagingSize, String pOrderBy, String pOrderByDirection, List<SelectedSearchParameter> pSelectedSuchparameter, String pSelectedAdressentypID)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();
            int startPos = (pPageIndex-1) * pPagingSize + 1;
            int endPos = (pPageIndex) * pPagingSize;
            StringBuilder lStmt = new StringBuilder();
            lStmt.Append(buildSQLStatementAdressen( pOrderBy, pOrderByDirection, false));

            // A page index of zero or less leaves out the rownum range.
            if (pPageIndex > 0)
            {
                lStmt.Append(String.Format(" WHERE rownum BETWEEN {0} AND {1} ", startPos, endPos));
            }
            if (pSuchstring.Length > 0)
            {
                lStmt.Append(" AND aBezeichnung LIKE @SUCHSTRING");
                pc.Add("@SUCHSTRING", pSuchstring + "%", SqlDbType.VarChar);
            }
            
            if (pSelectedAdressentypID != null && pSelectedAdressentypID.Length > 0)
            {
                lStmt.Append(" AND atID = @ATID");
                pc.Add("@ATID", pSelectedAdressentypID, SqlDbType.Int);
            }

            // Copies the five columns the caller needs into a fresh table named
            // TBL_ADRESSENVERWALTUNG. Columns added by name alone are string columns, so IDs come
            // back as text and database nulls stay DBNull.
            DataTable result = new DataTable("TBL_ADRESSENVERWALTUNG");
            result.Columns.Add("aID");
            result.Columns.Add("atID");
            result.Columns.Add("atParentID");
            result.Columns.Add("aBezeichnung");
            result.Columns.Add("atBezeichnung");


            DataTable dataValues = Dal.getDataTable(lStmt.ToString(), pc);

            //Ergebnis muss noch umgeformt werden, da wir nicht alle Spalten zurück bekommen
            if( dataValues.Rows.Count > 0)
            {
                foreach (DataRow r in dataValues.Rows)
	            {
                    DataRow tblRow = result.NewRow();
                    tblRow["aID"] = r["aID"];
                    tblRow["atParentID"] = r["atParentID"];
                    tblRow["atID"] = r["atID"];
		            tblRow["aBezeichnung"] = r["aBezeichnung"]; 
                    tblRow["atBezeichnung"] = r["atBezeichnung"];                  
                    result.Rows.Add(tblRow);
	            }
            }
            // Returns a copy of the filled table rather than the table itself.
            return result.Copy();
        }

        #endregion
        #region Maskenverwaltung nach MaskenArten

        /// <summary>
        /// Lists the masks assigned to one address type, with the name, LayoutXML and Bezeichnung
        /// of each and its Reihenfolge from the link row, in ascending order of that value.
        /// </summary>
        public DataTable getMasken_forAdresstyp(int pAdresstypID)
        {
            //Alle Masken, die dem Adresstyp zugeordnet sind
            DataAccessParameterCollection pc = new DataAccessParameterCollection();
            String stmt = "SELECT TBL_MASKEN.ID, TBL_MASKEN.Name, TBL_MASKEN.LayoutXML, TBL_MASKEN.Bezeichnung, aTBL_ADRESSENTYP_MASKEN.Reihenfolge " +
                                "FROM aTBL_ADRESSENTYP_MASKEN INNER JOIN " +
                                "TBL_MASKEN ON aTBL_ADRESSENTYP_MASKEN.MaskenID = dbo.TBL_MASKEN.ID " +
                                "WHERE (dbo.aTBL_ADRESSENTYP_MASKEN.AdresstypID = @ADRESSTYPID) " +
                                " Order by aTBL_ADRESSENTYP_MASKEN.Reihenfolge";
            pc.Add("@ADRESSTYPID", pAdresstypID, SqlDbType.Int);
            return mDal.getDataTable(stmt, pc);

        }

        /// <summary>
        /// Removes one mask from one address type. It returns true when sendStatement does not
        /// throw, even if no link row matched, and false after logging when it throws.
        /// </summary>
        public bool deleteMaskeFromAdressentyp_Masken(int pAdresstypID, int pMaskenID)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();
            String stmt = "Delete from aTBL_ADRESSENTYP_MASKEN where AdresstypID = @ADRESSTYPID and MaskenID = @MASKENID";
            try
            {
                pc.Add("@ADRESSTYPID", pAdresstypID, SqlDbType.Int);
                pc.Add("@MASKENID", pMaskenID, SqlDbType.Int);
                mDal.sendStatement(stmt, pc);

                return true;
               
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa error = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Exception, e);
                error.Data.Add("SQL", stmt);
                error.Data.Add("Parameter", pc);               
                
                error.Data.Add("MaskenID", pMaskenID);
                error.Data.Add("AdresstypID", pAdresstypID);
                new GarbeRaHandler().Handle(error);
                return false;    
                      
            }
        }

         /// <summary>
         /// Sets the position of one mask within one address type and leaves the positions of other
         /// masks unchanged. Swapping two masks therefore takes two calls, and the neighbour can be
         /// found with getNiedrigereReihenfolgeOnMasken_Personalgruppen or
         /// getHoehereReihenfolgeOnMasken_Adressentyp. Failures are logged and not reported to the
         /// caller.
         /// </summary>
         public void alterReihenfolgeOnAdressentyp_Masken(int pAdresstypID, int pMaskenID, int pNeueReihenfolge)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();
            String stmt = "Update aTBL_ADRESSENTYP_MASKEN set Reihenfolge = @REIHENFOLGE WHERE  AdresstypID = @ADRESSTYPID AND MaskenID = @MASKENID";
            try
            {
                pc.Add("@ADRESSTYPID", pAdresstypID, SqlDbType.Int);
                pc.Add("@MASKENID", pMaskenID, SqlDbType.Int);
                pc.Add("@REIHENFOLGE", pNeueReihenfolge, SqlDbType.Int);
                mDal.sendStatement(stmt, pc);

                
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa error = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Exception, e);
                error.Data.Add("SQL", stmt);
                error.Data.Add("Parameter", pc);
                
                error.Data.Add("AdresstypID", pAdresstypID);
                error.Data.Add("MaskenID", pMaskenID);
                error.Data.Add("neueReihenfolge", pNeueReihenfolge);
                new GarbeRaHandler().Handle(error);
            }
        }

        /// <summary>
        /// Lists the field definitions placed on one mask, in their order on that mask. It includes
        /// the link ID as RelationID and the per-mask Pflichtfeld flag. The outer joins keep fields
        /// that have no regex or selection, with null Regex, Hint and SelektionenID.
        /// </summary>
        public DataTable getFelderByMaskenID(int MaskenID)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();
            String stmt = "SELECT TBL_FELDDEFINITIONEN.ID, TBL_MASKEN_FELDER.ID as RelationID,  TBL_MASKEN_FELDER.REIHENFOLGE, TBL_FELDDEFINITIONEN.MaskenUebergreifend, " +
                            "TBL_FELDDEFINITIONEN.RegexID, TBL_FELDDEFINITIONEN.DatenTypCode,TBL_FELDDEFINITIONEN.AnzahlZeilen,TBL_FELDDEFINITIONEN.maximalebreite ," +
                            "TBL_FELDDEFINITIONEN.SelectionBox, TBL_FELDDEFINITIONEN.Name, TBL_FELDDEFINITIONEN.EDITIERBAR, TBL_FELDDEFINITIONEN.Script, TBL_REGEX.Regex, " +
                            "TBL_REGEX.Hint, TBL_MASKEN_FELDER.Pflichtfeld, TBL_SELEKTIONEN.ID AS SelektionenID FROM TBL_FELDDEFINITIONEN " +
                            "INNER JOIN TBL_MASKEN_FELDER ON TBL_FELDDEFINITIONEN.ID = TBL_MASKEN_FELDER.FeldDefinitionenID " +
                            "INNER JOIN TBL_MASKEN ON TBL_MASKEN_FELDER.MaskenID = TBL_MASKEN.ID " +
                            "LEFT OUTER JOIN TBL_REGEX ON TBL_FELDDEFINITIONEN.RegexID = TBL_REGEX.ID LEFT OUTER JOIN " +
                            "TBL_SELEKTIONEN ON TBL_FELDDEFINITIONEN.SelectionID = TBL_SELEKTIONEN.ID " +
                            "WHERE (TBL_MASKEN_FELDER.MASKENID = @MASKENID) " +
                            "ORDER BY TBL_MASKEN_FELDER.Reihenfolge";
            pc.Add("@MASKENID", MaskenID, SqlDbType.Int);
            DataTable lResult = mDal.getDataTable(stmt, pc);
            return lResult;
        }


        /// <summary>
        /// Lists the distinct field definitions (ID, DatenTypCode, Name) reachable through
        /// paTBL_ADRESSENTYPGRUPPEN_MASKEN for any of the given types, leaving out Splitter fields.
        /// Example with types 4 and 9: the loop yields "(…AdressentypID = 4) OR (…AdressentypID =
        /// 9) OR ", the trailing "OR " is cut and the rest is wrapped in parentheses, and then "AND
        /// …DatenTypCode &lt;&gt; 'Splitter'" follows. The IDs are ints, so only numbers are
        /// concatenated.
        /// </summary>
        public DataTable GetFelderByAdressentyp(AdressentypDictionary pAdressentypDict)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();
            String stmt = "SELECT DISTINCT TBL_FELDDEFINITIONEN.ID, TBL_FELDDEFINITIONEN.DatenTypCode, TBL_FELDDEFINITIONEN.Name " +
                            "FROM TBL_FELDDEFINITIONEN INNER JOIN TBL_MASKEN_FELDER ON TBL_FELDDEFINITIONEN.ID = TBL_MASKEN_FELDER.FeldDefinitionenID " +
                            "INNER JOIN TBL_MASKEN ON TBL_MASKEN_FELDER.MaskenID = TBL_MASKEN.ID " +
                            "INNER JOIN paTBL_ADRESSENTYPGRUPPEN_MASKEN ON TBL_MASKEN.ID = paTBL_ADRESSENTYPGRUPPEN_MASKEN.MaskenID WHERE ";
            
            String loop = "";
            foreach (var adressentyp in pAdressentypDict.Values)
            {
               loop = loop + "(paTBL_ADRESSENTYPGRUPPEN_MASKEN.AdressentypID = " + adressentyp.ID + ") OR ";
            }
            if (loop.EndsWith("OR "))
            {
               loop = "(" + loop.Substring(0, loop.Length -3) + ") ";
            }

            stmt += loop;

            // With an empty dictionary, the text still ends in "WHERE ". Those six characters are
            // cut and replaced with a WHERE that holds only the Splitter condition, so fields of
            // all types are returned.
            if(stmt.EndsWith("WHERE "))
                { 
                    stmt = stmt.Substring(0, stmt.Length-6);
                    stmt += "Where TBL_FELDDEFINITIONEN.DatenTypCode <> 'Splitter'";
                }
            else stmt += "AND TBL_FELDDEFINITIONEN.DatenTypCode <> 'Splitter'";
    
            return mDal.getDataTable(stmt, pc);
        }

        #endregion
        /// <summary>
        /// Links an existing address to an address type by inserting one join row. It returns true
        /// when sendStatement does not throw, and false after logging the IDs when it throws, for
        /// example when the database rejects the row.
        /// </summary>
        public bool AddAdresstyp_ToAdresse(int pAdresseID, int pAdresstypID)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();
            String stmt = "Insert into aTBL_ADRESSEN_ADRESSENTYP (AdresseID, AdresstypID) VALUES (@ADRESSEID,@ADRESSTYPID)";
            try
            {
                
                pc.Add("@ADRESSEID", pAdresseID, SqlDbType.Int);
                pc.Add("@ADRESSTYPID", pAdresstypID, SqlDbType.Int);
                mDal.sendStatement(stmt, pc);
                return true;
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa error = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Exception, e);
                error.Data.Add("SQL", stmt);
                error.Data.Add("Parameter", pc);
                error.Data.Add("ADRESSEID", pAdresseID);
                error.Data.Add("ADRESSTYPID", pAdresstypID);
                new GarbeRaHandler().Handle(error);
                return false;
            }
        }

        /// <summary>
        /// Removes the link between one address and one type. It returns true when no exception
        /// occurs, whether or not a row matched, and false after logging otherwise.
        /// </summary>
        public bool RemoveAdressentyp_FromAdresse(int pAdresseID, int pAdresstypID)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();
            String stmt = "DELETE FROM aTBL_ADRESSEN_ADRESSENTYP WHERE AdresseID = @ADRESSEID AND AdresstypID = @ADRESSTYPID";
            try
            {
                pc.Add("@ADRESSEID", pAdresseID, SqlDbType.Int);
                pc.Add("@ADRESSTYPID", pAdresstypID, SqlDbType.Int);
                mDal.sendStatement(stmt, pc);
                return true;
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa error = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Exception, e);
                error.Data.Add("SQL", stmt);
                error.Data.Add("Parameter", pc);
                error.Data.Add("ADRESSEID", pAdresseID);
                error.Data.Add("ADRESSTYPID", pAdresstypID);
                new GarbeRaHandler().Handle(error);
                return false;
            }
        }

        /// <summary>
        /// Assigns a mask to an address type at the position the caller chooses.
        /// gethoechsteReihenfolgeOnAdressentypartenMasken plus one gives the next position after
        /// the current highest. It returns false after logging if the insert throws.
        /// </summary>
        public bool AddMaskeToAdresstyp(int pAdresstypID, int pMaskenID, int pReihenfolge)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();
            String stmt = "Insert into aTBL_ADRESSENTYP_MASKEN (AdresstypID, MaskenID,Reihenfolge) VALUES (@ADRESSTYPID,@MASKENID,@REIHENFOLGE)";
            try
            {
                pc.Add("@ADRESSTYPID", pAdresstypID, SqlDbType.Int);
                pc.Add("@MASKENID", pMaskenID, SqlDbType.Int);
                pc.Add("@REIHENFOLGE", pReihenfolge, SqlDbType.Int);
                mDal.sendStatement(stmt, pc);

                return true;
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa error = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Exception, e);
                error.Data.Add("SQL", stmt);
                error.Data.Add("Parameter", pc);
                error.Data.Add("MaskenID", pMaskenID);
                error.Data.Add("AdresstypIDID", pAdresstypID);
                error.Data.Add("Reihenfolge", pReihenfolge);
                new GarbeRaHandler().Handle(error);
                return false;
            }
        }

        /// <summary>
        /// Lists the masks for an address. Masks linked with a null AdresstypID are always
        /// included, plus those linked to any of the comma-separated type IDs. The IDs are parsed
        /// as in DeleteAdresse, so "3,'8', x" adds OR (…AdresstypID in (3,8)). An empty string
        /// returns only the masks with a null type. There is no DISTINCT, so a mask linked to two
        /// listed types comes back twice. Rows are sorted by the link's Reihenfolge.
        /// </summary>
        public DataTable getMasken_forAdresse(string pAdressentypIDs)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();
            String stmt = " SELECT TBL_MASKEN.ID, TBL_MASKEN.Name, TBL_MASKEN.LayoutXML, TBL_MASKEN.Bezeichnung " +
                            " FROM aTBL_ADRESSENTYP_MASKEN INNER JOIN " +
                            " TBL_MASKEN ON aTBL_ADRESSENTYP_MASKEN.MaskenID = dbo.TBL_MASKEN.ID " +
                            " WHERE (aTBL_ADRESSENTYP_MASKEN.AdresstypID is Null)";
                            if(pAdressentypIDs.Length > 0 ){
                                List<String> lIDs = new List<String>();
                                foreach (String lPart in pAdressentypIDs.Split(','))
                                {
                                    int lID;
                                    if (int.TryParse(lPart.Trim().Trim('\''), out lID)) lIDs.Add(lID.ToString());
                                }
                                // If no part parses as an int, the OR clause is left out and only
                                // the masks with a null type remain.
                                if (lIDs.Count > 0)
                                    stmt = stmt + " OR (aTBL_ADRESSENTYP_MASKEN.AdresstypID in (" + String.Join(",", lIDs) + ")) ";
                            }
                            stmt += " order by aTBL_ADRESSENTYP_MASKEN.Reihenfolge ";
            return mDal.getDataTable(stmt, pc);
        }

        /// <summary>
        /// Returns one row per stored value of an address: the value (WERT) with the ID and Name of
        /// its field definition. Fields without a stored value do not appear, because the joins are
        /// inner joins.
        /// </summary>
        public DataTable getAdresseWerte(int pAdresseID)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();
            String stmt = " SELECT aTBL_ADRESSEN_DATEN.WERT, TBL_FELDDEFINITIONEN.ID, TBL_FELDDEFINITIONEN.Name " +
                            "FROM aTBL_ADRESSEN INNER " +
                            " JOIN aTBL_ADRESSEN_DATEN ON aTBL_ADRESSEN.ID = aTBL_ADRESSEN_DATEN.ADRESSEID " +
                            " INNER JOIN TBL_FELDDEFINITIONEN ON aTBL_ADRESSEN_DATEN.FeldDefinitionenID = TBL_FELDDEFINITIONEN.ID " +
                            "WHERE aTBL_ADRESSEN.ID = @ADRESSEID";
            pc.Add("@ADRESSEID", pAdresseID, SqlDbType.Int);
            return mDal.getDataTable(stmt, pc);
        }

        /// <summary>
        /// Lists the masks assigned to one type, with that type's ID as an extra column. On failure
        /// it logs at Warning level and returns null.
        /// </summary>
        public DataTable GetExtraMaskenByAdressentypID(int pAdresstypID)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            String stmt = " SELECT     dbo.TBL_MASKEN.Name, dbo.TBL_MASKEN.Bezeichnung, dbo.TBL_MASKEN.LayoutXML, dbo.TBL_MASKEN.ID, "
                                + " dbo.aTBL_ADRESSENTYP_MASKEN.AdresstypID "
                                + " FROM  aTBL_ADRESSENTYP_MASKEN INNER JOIN "
                                + "  dbo.TBL_MASKEN ON dbo.aTBL_ADRESSENTYP_MASKEN.MaskenID = dbo.TBL_MASKEN.ID "
                                + " WHERE dbo.aTBL_ADRESSENTYP_MASKEN.AdresstypID = @ADRESSTYPID ";

            try
            {
                pc.Add("@ADRESSTYPID", pAdresstypID, SqlDbType.Int);
                DataTable result = mDal.getDataTable(stmt, pc);
                
                return result;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa error = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Warning, ex);
                error.Data.Add("SQL", stmt);
                error.Data.Add("Parameter", pc);
                error.Data.Add("AdresstypID", pAdresstypID);               
                new GarbeRaHandler().Handle(error);
                return null;
            }
        }

        /// <summary>
        /// Lists the masks that can still be added to a type: those not yet linked to it and
        /// registered in TBL_MASKENTYPEN with Typ 'AT'. It returns null after logging on failure.
        /// </summary>
        public DataTable GetMaskenByAdressentypID(int pAdresstypID)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            String stmt = "Select * from TBL_MASKEN WHERE ID NOT IN (SELECT MASKENID FROM aTBL_ADRESSENTYP_MASKEN WHERE AdresstypID= @ADRESSTYPID)  AND ID IN( Select MaskenID FROM dbo.TBL_MASKENTYPEN WHERE Typ = 'AT') ";

            try
            {
                pc.Add("@ADRESSTYPID", pAdresstypID, SqlDbType.Int);
                DataTable result = mDal.getDataTable(stmt, pc);
                
                return result;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa error = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Warning, ex);
                error.Data.Add("SQL", stmt);
                error.Data.Add("Parameter", pc);
                error.Data.Add("AdresstypID", pAdresstypID);
                new GarbeRaHandler().Handle(error);
                return null;
            }
        }



        /// <summary>
        /// Sets the EDITIERBAR flag on a field definition, sent as a Bit. Because the flag sits on
        /// the definition and not on the mask link, it applies to every mask that uses the field.
        /// </summary>
        public void alterEditierbarOnFeld(int FeldID, bool editierbar)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            String stmt = "UPDATE TBL_FELDDEFINITIONEN SET EDITIERBAR = @EDITIERBAR where ID = @FELDID";
            pc.Add("@FELDID", FeldID, SqlDbType.Int);
            pc.Add("@EDITIERBAR", editierbar, SqlDbType.Bit);
            mDal.sendStatement(stmt, pc);
        }

        /// <summary>
        /// Sets the mandatory flag for one field on one mask only, through its TBL_MASKEN_FELDER
        /// row. It returns true unless sendStatement throws, in which case it logs at Warning level
        /// and returns false.
        /// </summary>
        public bool alterPflichtfeldOnMasken_FelderByID(int MaskenID, int FeldID, bool Pflichtfeld)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            String stmt = "Update TBL_MASKEN_FELDER SET PFLICHTFELD = @PFLICHTFELD WHERE MaskenID = @MaskenID AND FeldDefinitionenID = @FeldID";
            try
            {
                pc.Add("@MaskenID", MaskenID, SqlDbType.Int);
                pc.Add("@FeldID", FeldID, SqlDbType.Int);
                pc.Add("@Pflichtfeld", Pflichtfeld, SqlDbType.Bit);
                mDal.sendStatement(stmt, pc);
                return true;
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa error = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Warning, e);
                error.Data.Add("SQL", stmt);
                error.Data.Add("Parameter", pc);
                error.Data.Add("MaskenID", MaskenID);
                error.Data.Add("FeldID", FeldID);
                error.Data.Add("Pflichtfeld", Pflichtfeld);
                new GarbeRaHandler().Handle(error);
                return false;
            }

        }

        public void alterReihenfolgeOnPersonalgruppe_Masken(int pPersonalgruppeID, int pMaskenID, int pNeueReihenfolge)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();
            String stmt = "Update aTBL_ADRESSENTYP_MASKEN set Reihenfolge = @REIHENFOLGE WHERE AdresstypID = @ADRESSTYPID AND MaskenID = @MASKENID";
            try
            {
                pc.Add("@ADRESSTYPID", pPersonalgruppeID, SqlDbType.Int);
                pc.Add("@MASKENID", pMaskenID, SqlDbType.Int);
                pc.Add("@REIHENFOLGE", pNeueReihenfolge, SqlDbType.Int);
                mDal.sendStatement(stmt, pc);
                
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa error = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Exception, e);
                error.Data.Add("SQL", stmt);
                error.Data.Add("Parameter", pc);
                error.Data.Add("PersonalgruppeID", pPersonalgruppeID);
                error.Data.Add("MaskenID", pMaskenID);
                error.Data.Add("neueReihenfolge", pNeueReihenfolge);
                new GarbeRaHandler().Handle(error);
            }
        }


        /// <summary>
        /// Finds the mask link of a type whose position is exactly one below the given one, for
        /// example 3 when the current position is 4. It returns the first such row, or null when
        /// there is none, such as across a gap in the numbering or after a logged exception.
        /// </summary>
        public DataRow getNiedrigereReihenfolgeOnMasken_Personalgruppen(int pAdresstypID, int aktuelleReihenfolge)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();
            String stmt = "Select * from aTBL_ADRESSENTYP_MASKEN WHERE  AdresstypID = @ADRESSTYPID AND Reihenfolge = @VORHERIGEREIHENFOLGE";
            try
            {
                pc.Add("@ADRESSTYPID", pAdresstypID, SqlDbType.Int);
                pc.Add("@VORHERIGEREIHENFOLGE", (aktuelleReihenfolge - 1), SqlDbType.Int);
                DataTable result = mDal.getDataTable(stmt, pc);
                
                //Es gibt eine Reihenfolge
                if(result.Rows.Count > 0){
                    DataRow DataRow = result.Rows[0];
                    return DataRow;
                }
                else{
                    return null;
                }
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa error = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Warning, ex);
                error.Data.Add("SQL", stmt);
                error.Data.Add("Parameter", pc);
                error.Data.Add("PersonalgruppeID", pAdresstypID);
                error.Data.Add("aktuelleReihenfolge", aktuelleReihenfolge);
                new GarbeRaHandler().Handle(error);
                return null;
            }
        }


        /// <summary>
        /// Returns every TBL_MASKEN_FELDER row that uses the given field definition, which shows on
        /// how many masks a field is placed. On failure it logs at Warning level and returns null.
        /// </summary>
        public DataTable getMaskenByFeldID(int FeldID)
        {

            DataAccessParameterCollection pc = new DataAccessParameterCollection();
            String stmt = "Select * from TBL_MASKEN_FELDER where FeldDefinitionenID = @FELDDEFINITIONENID";
            try
            {
                pc.Add("@FELDDEFINITIONENID", FeldID, SqlDbType.Int);
                DataTable result = mDal.getDataTable(stmt, pc);
                return result;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa error = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Warning, ex);

                error.Data.Add("SQL", stmt);
                error.Data.Add("Parameter", pc);
                error.Data.Add("FeldID", FeldID);
                new GarbeRaHandler().Handle(error);
                return null;
            }
        }

        /// <summary>
        /// Returns the highest mask position of a type, so a new mask can go at the result plus
        /// one. An empty string from getScalar counts as 0. A null result throws inside the try and
        /// also ends as 0 after being logged.
        /// </summary>
        public int gethoechsteReihenfolgeOnAdressentypartenMasken(int pAdresstypID)
        {

            DataAccessParameterCollection pc = new DataAccessParameterCollection();
            String stmt = "Select max(Reihenfolge) from aTBL_ADRESSENTYP_MASKEN where AdresstypID = @ADRESSTYPID";


            try
            {
                pc.Add("@ADRESSTYPID", pAdresstypID, SqlDbType.Int);
                String result = mDal.getScalar(stmt, pc);
                if (!result.Equals(""))
                {
                    return Convert.ToInt32(result);
                }
                return 0;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa error = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Warning, ex);
                error.Data.Add("SQL", stmt);
                error.Data.Add("Parameter", pc);
                error.Data.Add("PAdresstypID", pAdresstypID);
                new GarbeRaHandler().Handle(error);
                return 0;
            }
        }


        /// <summary>
        /// Finds the mask link whose position is exactly one above the given one. When no row
        /// matches, Rows[0] throws, and the exception is logged at Warning level before null is
        /// returned. A missing neighbour and a real error therefore look the same to the caller.
        /// </summary>
        public DataRow getHoehereReihenfolgeOnMasken_Adressentyp(int pAdresstypID, int aktuelleReihenfolge)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();
            String stmt = "Select * from aTBL_ADRESSENTYP_MASKEN where AdresstypID = @ADRESSTYPID AND Reihenfolge = @NAECHSTEREIHENFOLGE";
            try
            {
                pc.Add("@ADRESSTYPID", pAdresstypID, SqlDbType.Int);
                pc.Add("@NAECHSTEREIHENFOLGE", (aktuelleReihenfolge + 1), SqlDbType.Int);
                DataRow result = mDal.getDataTable(stmt, pc).Rows[0];
                

                return result;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa error = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Warning, ex);
                error.Data.Add("SQL", stmt);
                error.Data.Add("Parameter", pc);
                error.Data.Add("AdresstypID", pAdresstypID);
                error.Data.Add("aktuelleReihenfolge", aktuelleReihenfolge);
                new GarbeRaHandler().Handle(error);
                return null;
            }
        }

        /// <summary>
        /// Collects the dynamic lists linked to a type into one DataSet, in link order. For each
        /// link it loads every row of the table named in Tabelle, adds a string DynlistenID column
        /// filled with the list's ID, and names the table after Tabelle. It also records DYNTABLEID
        /// and Bezeichnung as extended properties before adding a copy to the set. If two links
        /// named the same table, DataSet.Tables.Add would throw on the second one, because table
        /// names in a DataSet must be unique.
        /// </summary>
        public DataSet getDynListen_AdresseTabellen_ByAdressentypID(int AdressentypID)
        {

            DataAccessParameterCollection pc = new DataAccessParameterCollection();
            DataSet result = new DataSet();
            String stmt = "SELECT TBL_DYNLISTEN.ID as DynlistenID, TBL_DYNLISTEN.Tabelle,TBL_DYNLISTEN.PK, TBL_DYNLISTEN.Bezeichnung " +
                            "FROM aTBL_ADRESSENTYP_DYNLISTEN INNER JOIN " +
                            "TBL_DYNLISTEN ON aTBL_ADRESSENTYP_DYNLISTEN.DynlistenID = TBL_DYNLISTEN.ID " +
                            "WHERE     (aTBL_ADRESSENTYP_DYNLISTEN.AdresstypID = @PID)" +
                            "ORDER BY aTBL_ADRESSENTYP_DYNLISTEN.Reihenfolge";
                           
            pc.Add("@PID", AdressentypID, SqlDbType.Int);
            DataTable table = new DataTable();
            table.Rows.Clear();
            table = mDal.getDataTable(stmt, pc);

            foreach (DataRow row in table.Rows) // Loop over the rows.
            {
                //Alle Dynalistenwerte holen
                DataTable newTbl = new DataTable();
                String sqlStmt = "Select * from " + row["Tabelle"].ToString();
                newTbl = mDal.getDataTable(sqlStmt, pc);
                
                //Spalte mit DynlistenID hinzufügen

                newTbl.Columns.Add("DynlistenID");

                foreach (DataRow r in newTbl.Rows)
                {
                    r["DynlistenID"] = row["DynlistenID"].ToString();
                }
                
                //TabellenName = Tabelle setzen => für das Formular ist die Eigenschaft wichtig!
                newTbl.TableName = row["Tabelle"].ToString();
                newTbl.ExtendedProperties.Add("DYNTABLEID", row["DynlistenID"].ToString());
                newTbl.ExtendedProperties.Add("Bezeichnung", row["Bezeichnung"].ToString());
                result.Tables.Add(newTbl.Copy());
            }
            return result;
        }

        /// <summary>
        /// Lists the dynamic lists linked to a type, with the link columns AdresstypID, DynlistenID
        /// and Reihenfolge, ordered by position. On an exception it returns null.
        /// </summary>
        public DataTable getDynListen_Adresstyp_ByAdressentypID(int pAdresstypID) {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();
            String stmt = " SELECT    dbo.TBL_DYNLISTEN.ID, dbo.TBL_DYNLISTEN.Tabelle, dbo.TBL_DYNLISTEN.PK, dbo.TBL_DYNLISTEN.Bezeichnung, "
                          + " aTBL_ADRESSENTYP_DYNLISTEN.AdresstypID, aTBL_ADRESSENTYP_DYNLISTEN.DynlistenID, aTBL_ADRESSENTYP_DYNLISTEN.Reihenfolge "
                          + " FROM   dbo.TBL_DYNLISTEN INNER JOIN "
                          + " aTBL_ADRESSENTYP_DYNLISTEN ON dbo.TBL_DYNLISTEN.ID = aTBL_ADRESSENTYP_DYNLISTEN.DynlistenID "
                                + " WHERE (aTBL_ADRESSENTYP_DYNLISTEN.AdresstypID = @ATID) "
							    + " ORDER BY aTBL_ADRESSENTYP_DYNLISTEN.Reihenfolge";
                        
            try
            {
                pc.Add("@ATID", pAdresstypID, SqlDbType.Int);
                DataTable result = new DataTable();
                result.Rows.Clear();
                return result = mDal.getDataTable(stmt, pc);
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa error = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Info, e);
                error.Data.Add("SQL", stmt);
                error.Data.Add("Parameter", pc);               
                error.Data.Add("AdresstypID", pAdresstypID);
                return null;
            }
        }



        /// <summary>
        /// Removes one dynamic list from a type. It returns true when no exception occurs, and
        /// false after logging otherwise. The list's ID is logged under the key MaskenID.
        /// </summary>
        public bool deleteDynListenFromAdresstyp(int pAdresstypID, int pDynListenID)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();
            String stmt = "Delete from aTBL_ADRESSENTYP_DYNLISTEN where AdresstypID = @ADRESSTYPID and DynlistenID = @DYNLISTENID";
            try
            {
                pc.Add("@ADRESSTYPID", pAdresstypID, SqlDbType.Int);
                pc.Add("@DYNLISTENID", pDynListenID, SqlDbType.Int);
                mDal.sendStatement(stmt, pc);
                return true;

            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa error = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Exception, e);
                error.Data.Add("SQL", stmt);
                error.Data.Add("Parameter", pc);
                error.Data.Add("MaskenID", pDynListenID);
                error.Data.Add("AdresstypID", pAdresstypID);
                new GarbeRaHandler().Handle(error);
                return false;
            }
        }

        /// <summary>
        /// Sets the position of one dynamic list within a type and leaves the other lists
        /// unchanged. Failures are logged and not returned.
        /// </summary>
        public void alterReihenfolgeOnAdresstyp_DynListen(int pAdresstypID, int pDynListenID, int pNeueReihenfolge)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();
            String stmt = "Update  aTBL_ADRESSENTYP_DYNLISTEN set Reihenfolge = @REIHENFOLGE WHERE AdresstypID = @ADRESSTYPID AND "
                            + "  DynlistenID = @DynlistenID";
            try
            {
                pc.Add("@ADRESSTYPID", pAdresstypID, SqlDbType.Int);
                pc.Add("@DynlistenID", pDynListenID, SqlDbType.Int);
                pc.Add("@REIHENFOLGE", pNeueReihenfolge, SqlDbType.Int);
                mDal.sendStatement(stmt, pc);

            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa error = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Exception, e);
                error.Data.Add("SQL", stmt);
                error.Data.Add("Parameter", pc);
                error.Data.Add("AdresstypID", pAdresstypID);
                error.Data.Add("DynlistenID", pDynListenID);
                error.Data.Add("neueReihenfolge", pNeueReihenfolge);
                new GarbeRaHandler().Handle(error);
            }
        }

        /// <summary>
        /// Lists the dynamic lists whose PK is 'AdresstypID' and that are not yet linked to the
        /// given type, so they can be offered for adding. It returns null on an exception.
        /// </summary>
        public DataTable getExtraDynListenByAdresstypID(int pAdresstypID)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();
             String stmt = " SELECT  ID, Tabelle, PK, Bezeichnung "
                                + " FROM dbo.TBL_DYNLISTEN WHERE (PK =  'AdresstypID') AND (ID NOT IN "
                                + " (SELECT DynlistenID FROM  aTBL_ADRESSENTYP_DYNLISTEN WHERE (AdresstypID = @ATID)))";
                                
                               
            try
            {
                pc.Add("@ATID", pAdresstypID, SqlDbType.Int);
                DataTable result = new DataTable();
                result.Rows.Clear();
                return result = mDal.getDataTable(stmt, pc);
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa error = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Info, e);
                error.Data.Add("SQL", stmt);
                error.Data.Add("Parameter", pc);
                error.Data.Add("AdresstypID", pAdresstypID);
                return null;
            }
        }

        /// <summary>
        /// Links a dynamic list to a type at the given position. The caller supplies the position,
        /// for example gethoechsteReihenfolgeOnAdresstypDynamisscheListen plus one. It returns
        /// false after logging if the insert throws.
        /// </summary>
        public bool addDynListenToAdresstyp(int pAdresstypID, int pDynListenID, int pReihenfolge)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();
            String stmt = "Insert into   aTBL_ADRESSENTYP_DYNLISTEN (AdresstypID, DynlistenID, Reihenfolge) VALUES (@ADRESSTYPID,@DYNLISTENID, @REIHENFOLGE)";
            try
            {
                pc.Add("@ADRESSTYPID", pAdresstypID, SqlDbType.Int);
                pc.Add("@DYNLISTENID", pDynListenID, SqlDbType.Int);
                pc.Add("@REIHENFOLGE", pReihenfolge, SqlDbType.Int);
                mDal.sendStatement(stmt, pc);

                return true;
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa error = new GarbeRa.GarbeRa(e.Message, GarbeRa.GarbeRaLevel.Exception, e);
                error.Data.Add("SQL", stmt);
                error.Data.Add("Parameter", pc);
                error.Data.Add("MaskenID", pDynListenID);
                error.Data.Add("Reihenfolge", pReihenfolge);
                error.Data.Add("PersonalgruppeID", pAdresstypID);
                new GarbeRaHandler().Handle(error);
                return false;
            }
        }

        /// <summary>
        /// Returns the highest dynamic-list position of a type, with the same fallbacks as the mask
        /// version: an empty result, a null result or any exception gives 0.
        /// </summary>
        public int gethoechsteReihenfolgeOnAdresstypDynamisscheListen(int pAdresstypID)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();
            String stmt = "Select max(Reihenfolge) from aTBL_ADRESSENTYP_DYNLISTEN where AdresstypID = @AdresstypID";


            try
            {
                pc.Add("@AdresstypID", pAdresstypID, SqlDbType.Int);
                String result = mDal.getScalar(stmt, pc);

                if (!result.Equals(""))
                {
                    return Convert.ToInt32(result);
                }
                
                return 0;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa error = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Warning, ex);
                error.Data.Add("SQL", stmt);
                error.Data.Add("Parameter", pc);
                error.Data.Add("AdresstypID", pAdresstypID);
                new GarbeRaHandler().Handle(error);
                return 0;
            }
        }

        /// <summary>
        /// Sets the name of an address by ID. It writes the same column as UpdateAdresse, with the
        /// arguments in the opposite order.
        /// </summary>
        public void assignAdresseBezeichnung(String pBezeichnung, int pID)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();
            String stmt = "UPDATE aTBL_ADRESSEN SET Bezeichnung = @Bezeichnung WHERE ID = @ID";
            pc.Add("@Bezeichnung", pBezeichnung, SqlDbType.VarChar);
            pc.Add("@ID", pID, SqlDbType.Int);
            mDal.sendStatement(stmt, pc);
        }

        /// <summary>
        /// Sets AdresstypID on every link row of the address, so an address linked to three types
        /// ends up with three links to the same type. An address with no link rows is left
        /// unchanged, and no link is created.
        /// </summary>
        public void assignAdresseAdressentyp(int pAdressentypID, int pAdresseID)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();
            String stmt = "UPDATE  dbo.aTBL_ADRESSEN_ADRESSENTYP SET AdresstypID = @ADRESSSENTYPID WHERE AdresseID = @ADRESSEID";
            pc.Add("@ADRESSSENTYPID", pAdressentypID, SqlDbType.VarChar);
            pc.Add("@ADRESSEID", pAdresseID, SqlDbType.Int);
            mDal.sendStatement(stmt, pc);
        }

        /// <summary>
        /// Reports whether any address already has exactly this name, by counting matches.
        /// Convert.ToInt32 runs outside any try, so a result it cannot convert throws to the
        /// caller.
        /// </summary>
        public bool existsAdresseBezeichnung(String pBezeichnung)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();
            String stmt = "SELECT COUNT(ID) FROM aTBL_ADRESSEN WHERE Bezeichnung = @BEZEICHNUNG";
            pc.Add("@BEZEICHNUNG", pBezeichnung, SqlDbType.VarChar);

            String lResult = mDal.getScalar(stmt, pc);

            if (Convert.ToInt32(lResult) > 0) return true;
            else return false;
        }

        /// <summary>
        /// Reports whether a value is stored for this address and field, so a caller can choose
        /// between addAdresse_Daten and updateAdresse_Daten. A null scalar gives false, and a count
        /// that cannot be converted is logged and also gives false.
        /// </summary>
        public bool existsAdresseFeld(int AdresseID, int FeldDefinitionenID)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();
            String stmt = "SELECT COUNT(*) FROM aTBL_ADRESSEN_DATEN WHERE AdresseID = @ADRESSEID AND FELDDEFINITIONENID = @FELDID";
            pc.Add("@ADRESSEID", AdresseID, SqlDbType.Int);
            pc.Add("@FELDID", FeldDefinitionenID, SqlDbType.Int);
            String lResult = mDal.getScalar(stmt, pc);
            if (lResult != null)
            {
                try
                {
                    if (Convert.ToInt32(lResult) > 0) return true;
                    return false;
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa error = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Warning, ex);
                    error.Data.Add("SQL", stmt);
                    error.Data.Add("Parameter", pc);
                    error.Data.Add("AdresseID", AdresseID);
                    error.Data.Add("FeldDefinitionenID", FeldDefinitionenID);
                    new GarbeRaHandler().Handle(error);
                    return false;
                }
            }
            else return false;
        }

        public bool deleteAdresse_Daten(int AdresseID, int felddefinitionenID)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();
            String stmt = "DELETE FROM aTBL_ADRESSEN_DATEN WHERE AdresseID = @ADRESSEID AND FELDDEFINITIONENID = @FELDID; SELECT @@ROWCOUNT";
            pc.Add("@ADRESSEID", AdresseID, SqlDbType.Int);
            pc.Add("@FELDID", felddefinitionenID, SqlDbType.Int);
            String lResult = mDal.getScalar(stmt, pc);
            if (lResult != null)
            {
                try
                {
                    if (Convert.ToInt32(lResult) > 0) return true;
                    return false;
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa error = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Warning, ex);
                    error.Data.Add("SQL", stmt);
                    error.Data.Add("Parameter", pc);
                    error.Data.Add("AdresseID", AdresseID);
                    error.Data.Add("FeldDefinitionenID", felddefinitionenID);
                    new GarbeRaHandler().Handle(error);
                    return false;
                }
            }
            else return false;
        }

        public bool addAdresse_Daten(int AdresseID, int felddefinitionenID, String wert)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();
            String stmt = " INSERT INTO aTBL_ADRESSEN_DATEN (AdresseID, FelddefinitionenID, Wert) VALUES (@ADRESSEID, @FELDID,  @WERT); SELECT @@ROWCOUNT";

            pc.Add("@ADRESSEID", AdresseID, SqlDbType.Int);
            pc.Add("@WERT", wert, SqlDbType.VarChar);
            pc.Add("@FELDID", felddefinitionenID, SqlDbType.Int);
            String lResult = mDal.getScalar(stmt, pc);
            if (lResult != null)
            {
                try
                {
                    if (Convert.ToInt32(lResult) > 0) return true;
                    return false;
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa error = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Warning, ex);
                    error.Data.Add("SQL", stmt);
                    error.Data.Add("Parameter", pc);
                    error.Data.Add("AdresseID", AdresseID);
                    error.Data.Add("FeldDefinitionenID", felddefinitionenID);
                    new GarbeRaHandler().Handle(error);
                    return false;
                }
            }
            else return false;
        }

        /// <summary>
        /// Overwrites the stored value of one field of one address and always returns true. An
        /// UPDATE that matches no row creates nothing, so a missing value has to be added with
        /// addAdresse_Daten, which existsAdresseFeld can decide.
        /// </summary>
        public bool updateAdresse_Daten(int AdresseID, int FeldDefinitionenID, String Wert)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();
            String stmt = " UPDATE aTBL_ADRESSEN_DATEN "
                                    + " SET Wert = @WERT "
                                    + " WHERE AdresseID = @ADRESSEID AND FELDDEFINITIONENID = @FELDID ";
            pc.Add("@ADRESSEID", AdresseID, SqlDbType.Int);
            pc.Add("@WERT", Wert, SqlDbType.VarChar);
            pc.Add("@FELDID", FeldDefinitionenID, SqlDbType.Int);
            mDal.sendStatement(stmt, pc);
            return true;
        }
         
        /// <summary>
        /// Finds the dynamic-list link of a type whose position is exactly one below the given one.
        /// It returns the first such row, or null when none exists or after a logged exception.
        /// </summary>
        public DataRow getNiedrigereReihenfolgeOnDynListen_Adresstyp(int pAdresstypID, int aktuelleReihenfolge)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();
            String stmt = "Select * from  aTBL_ADRESSENTYP_DYNLISTEN WHERE  AdresstypID = @ADRESSTYPID AND Reihenfolge = @VORHERIGEREIHENFOLGE";
            try
            {
                pc.Add("@ADRESSTYPID", pAdresstypID, SqlDbType.Int);
                pc.Add("@VORHERIGEREIHENFOLGE", (aktuelleReihenfolge - 1), SqlDbType.Int);
                DataTable result = mDal.getDataTable(stmt, pc);

                //Es gibt eine Reihenfolge
                if (result.Rows.Count > 0)
                {
                    DataRow DataRow = result.Rows[0];
                    return DataRow;
                }
                else
                {
                    return null;
                }
                
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa error = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Warning, ex);
                error.Data.Add("SQL", stmt);
                error.Data.Add("Parameter", pc);
                error.Data.Add("AdresstypID", pAdresstypID);
                error.Data.Add("aktuelleReihenfolge", aktuelleReihenfolge);
                new GarbeRaHandler().Handle(error);
                return null;
            }
        }
    }
}
