/*
 * Gives the DB class its data access for Gefahrstoff entries of an Objekt (ADR, custom, and NFPA
 * removal), for Brandschau definitions, catalogue texts, Brandschau records and their notes, and
 * for Stellungname records and their notes. Each method builds its own
 * DataAccessParameterCollection and adds typed parameters. It then passes a stored procedure name
 * or an inline parameterized SQL string to the shared da member, so no state is carried between
 * calls apart from that member. Writes go through excecuteStoredProcedure or sendStatement, and
 * reads go through getDataTable, getScalar or getScalarObject. Two readers merge Brandschau and
 * Stellungname data into one DataTable and tag each row with an FK string of "B" or "S" plus its
 * ID, so rows from the two sources stay apart.
 */
using System;
using System.Linq;
using System.Data;

using ZenraVo.BLL;
using ZenraVo.DAL;

namespace ZenraVo.Database
{
    public partial class DB
    {
        /// <summary>
        /// Hands all eight values, including the acting BenutzerID, to
        /// hudiv_addGefahrstoffADRToObjekt; the method returns nothing, so the caller gets no new
        /// ID from it.
        /// </summary>
        public void addGefahrstoffADRToObjekt(int pObjektID, int pStandortID, string pBezeichnung, string pHinweise, int pGefahrgutklasse, string pUNNummer, int pPrio, int BenutzerID)
        {
            DataAccessParameterCollection DAParams = new DataAccessParameterCollection();

            DAParams.Add("@ObjektID", pObjektID, SqlDbType.Int);
            DAParams.Add("@StandortID", pStandortID, SqlDbType.Int);
            DAParams.Add("@Bezeichnung", pBezeichnung, SqlDbType.VarChar);
            DAParams.Add("@Hinweise", pHinweise, SqlDbType.VarChar);
            DAParams.Add("@Gefahrgutklasse", pGefahrgutklasse, SqlDbType.Int);
            DAParams.Add("@UNNummer", pUNNummer, SqlDbType.VarChar);
            DAParams.Add("@Prio", pPrio, SqlDbType.Int);
            DAParams.Add("@BenutzerID", BenutzerID, SqlDbType.Int);

            da.excecuteStoredProcedure("hudiv_addGefahrstoffADRToObjekt", DAParams);
        }

        public void updateGefahrstoffADRToObjekt(int ID, int pObjectID, int pStandortID, string pBezeichnung, string pHinweise, int pGefahrgutklasse, string pUNNummer, int pPrio, int BenutzerID)
        {
            DataAccessParameterCollection DAParams = new DataAccessParameterCollection();

            DAParams.Add("@ObjektID", pObjectID, SqlDbType.Int);
            DAParams.Add("@StandortID", pStandortID, SqlDbType.Int);
            DAParams.Add("@Bezeichnung", pBezeichnung, SqlDbType.VarChar);
            DAParams.Add("@Hinweise", pHinweise, SqlDbType.VarChar);
            DAParams.Add("@Gefahrgutklasse", pGefahrgutklasse, SqlDbType.Int);
            DAParams.Add("@UNNummer", pUNNummer, SqlDbType.VarChar);
            DAParams.Add("@Prio", pPrio, SqlDbType.Int);
            DAParams.Add("@ID", ID, SqlDbType.Int);
            DAParams.Add("@BenutzerID", BenutzerID, SqlDbType.Int);
            da.excecuteStoredProcedure("hudiv_updateGefahrstoffADRToObjekt", DAParams);
        }

        /// <summary>
        /// Writes only StandortID on the ADR row with the given ID, through inline SQL and without
        /// a BenutzerID. It moves an entry to another Standort and leaves its other fields as they
        /// are; an ID with no row changes nothing.
        /// </summary>
        public void updateStandortAtGefahrstoffADR(int ID, int pStandortID)
        {
            DataAccessParameterCollection DAParams = new DataAccessParameterCollection();
            DAParams.Add("@ID", ID, SqlDbType.Int);
            DAParams.Add("@StandortID", pStandortID, SqlDbType.Int);

            string sql = "Update TBL_OBJEKTE_GEFAHRSTOFFE_ADR set StandortID = @StandortID where ID = @ID";

            da.sendStatement(sql, DAParams);
        }

        /// <summary>
        /// Same shape as the ADR add but without Gefahrgutklasse and UNNummer, sent to
        /// hudiv_addGefahrstoffCustomToObjekt.
        /// </summary>
        public void addGefahrstoffCustomToObjekt(int pObjektID, int pStandortID, string pBezeichnung, string pHinweise, int pPrio, int BenutzerID)
        {
            DataAccessParameterCollection DAParams = new DataAccessParameterCollection();

            DAParams.Add("@ObjektID", pObjektID, SqlDbType.Int);
            DAParams.Add("@StandortID", pStandortID, SqlDbType.Int);
            DAParams.Add("@Bezeichnung", pBezeichnung, SqlDbType.VarChar);
            DAParams.Add("@Hinweise", pHinweise, SqlDbType.VarChar);
            DAParams.Add("@Prio", pPrio, SqlDbType.Int);
            DAParams.Add("@BenutzerID", BenutzerID, SqlDbType.Int);

            da.excecuteStoredProcedure("hudiv_addGefahrstoffCustomToObjekt", DAParams);
        }

        /// <summary>
        /// Updates the custom entry identified by ID through hudiv_updateGefahrstoffCustomToObjekt,
        /// sending the Objekt, the Standort and the acting BenutzerID along with the editable
        /// fields.
        /// </summary>
        public void updateGefahrstoffCustomToObjekt(int ID, int ObjectID, int standortID, string pBezeichnung, string pHinweise, int pPrio, int BenutzerID)
        {
            DataAccessParameterCollection DAParams = new DataAccessParameterCollection();

            DAParams.Add("@ObjektID", ObjectID, SqlDbType.Int);
            DAParams.Add("@StandortID", standortID, SqlDbType.Int);
            DAParams.Add("@Bezeichnung", pBezeichnung, SqlDbType.VarChar);
            DAParams.Add("@Hinweise", pHinweise, SqlDbType.VarChar);
            DAParams.Add("@Prio", pPrio, SqlDbType.Int);
            DAParams.Add("@ID", ID, SqlDbType.Int);
            DAParams.Add("@BenutzerID", BenutzerID, SqlDbType.Int);

            da.excecuteStoredProcedure("hudiv_updateGefahrstoffCustomToObjekt", DAParams);
        }

        /// <summary>
        /// Counterpart of updateStandortAtGefahrstoffADR for TBL_OBJEKTE_GEFAHRSTOFFE_CUSTOM; the
        /// ID must come from the custom table, since each of the two methods touches only its own
        /// table.
        /// </summary>
        public void updateStandortAtGefahrstoffCUSTOM(int ID, int pStandortID)
        {
            DataAccessParameterCollection DAParams = new DataAccessParameterCollection();
            DAParams.Add("@ID", ID, SqlDbType.Int);
            DAParams.Add("@StandortID", pStandortID, SqlDbType.Int);

            string sql = "Update TBL_OBJEKTE_GEFAHRSTOFFE_CUSTOM set StandortID = @StandortID where ID = @ID";

            da.sendStatement(sql, DAParams);
        }

        /// <summary>
        /// The three remove methods share one signature and differ only in the procedure they name;
        /// each sends the Objekt, the entry ID and the acting BenutzerID.
        /// </summary>
        public void removeGefahrstoffADRFromObjekt(int ObjectID, int pID, int BenutzerID)
        {
            DataAccessParameterCollection DAParams = new DataAccessParameterCollection();
            DAParams.Add("@ObjektID", ObjectID, SqlDbType.Int);
            DAParams.Add("@ID", pID, SqlDbType.Int);
            DAParams.Add("@BenutzerID", BenutzerID, SqlDbType.Int);

            da.excecuteStoredProcedure("hudiv_removeGefahrstoffADRFromObjekt", DAParams);
        }

        /// <summary>
        /// NFPA entries are removed through their own procedure,
        /// hudiv_removeGefahrstoffNFPAFromObjekt, with the same three parameters as the ADR and
        /// custom removals.
        /// </summary>
        public void removeGefahrstoffNFPAFromObjekt(int ObjectID, int pID, int BenutzerID)
        {
            DataAccessParameterCollection DAParams = new DataAccessParameterCollection();
            DAParams.Add("@ObjektID", ObjectID, SqlDbType.Int);
            DAParams.Add("@ID",pID, SqlDbType.Int);
            DAParams.Add("@BenutzerID", BenutzerID, SqlDbType.Int);

            da.excecuteStoredProcedure("hudiv_removeGefahrstoffNFPAFromObjekt", DAParams);
        }

        public void removeGefahrstoffCustomFromObjekt(int ObjectID, int pID, int BenutzerID)
        {
            DataAccessParameterCollection DAParams = new DataAccessParameterCollection();
            DAParams.Add("@ObjektID", ObjectID, SqlDbType.Int);
            DAParams.Add("@ID", pID, SqlDbType.Int);
            DAParams.Add("@BenutzerID", BenutzerID, SqlDbType.Int);

            da.excecuteStoredProcedure("hudiv_removeGefahrstoffCustomFromObjekt", DAParams);
        }

        /// <summary>
        /// Returns every catalogue text row sorted by Header; the parameter collection stays empty
        /// because the query has no placeholders.
        /// </summary>
        public DataTable getBrandschauTexte()
        {
            DataAccessParameterCollection DAParams = new DataAccessParameterCollection();

            string sql = "SELECT * FROM TBL_BRANDSCHAUTEXTE ORDER BY Header";

            return da.getDataTable(sql, DAParams);
        }

        /// <summary>
        /// Returns the matching TBL_BRANDSCHAUDEFINITION rows as a table, empty when no row has
        /// that ID, rather than as a single DataRow like the Stellungname readers below.
        /// </summary>
        public DataTable getBrandschauDefinition(int pBrandschauDefinitionID)
        {
            DataAccessParameterCollection DAParams = new DataAccessParameterCollection();

            string sql = "SELECT * FROM TBL_BRANDSCHAUDEFINITION WHERE ID = @ID";
            DAParams.Add("@ID", pBrandschauDefinitionID, SqlDbType.Int);

            return da.getDataTable(sql, DAParams);
        }

        /// <summary>
        /// The comma join acts as an inner join, so a definition text whose BRANDSCHAUTEXTID has no
        /// row in TBL_BRANDSCHAUTEXTE is left out. Only the definition-text columns come back,
        /// ordered by the catalogue Header they point to.
        /// </summary>
        public DataTable getBrandschauTexte(int pBrandschauDefinitionID)
        {
            DataAccessParameterCollection DAParams = new DataAccessParameterCollection();

            string sql = "SELECT TBL_BRANDSCHAUDEFINITION_TEXTE.* FROM TBL_BRANDSCHAUDEFINITION_TEXTE, TBL_BRANDSCHAUTEXTE WHERE TBL_BRANDSCHAUDEFINITION_TEXTE.BRANDSCHAUTEXTID = TBL_BRANDSCHAUTEXTE.ID AND TBL_BRANDSCHAUDEFINITION_TEXTE.BRANDSCHAUDEFINITIONID = @BRANDSCHAUDEFINITIONID ORDER BY TBL_BRANDSCHAUTEXTE.HEADER";
            DAParams.Add("@BRANDSCHAUDEFINITIONID", pBrandschauDefinitionID, SqlDbType.Int);
            return da.getDataTable(sql, DAParams);
        }

        /// <summary>
        /// DISTINCT leaves one row per Header, so a header shared by several catalogue texts
        /// appears once, in sorted order.
        /// </summary>
        public DataTable getBrandschauHeader()
        {
            DataAccessParameterCollection DAParams = new DataAccessParameterCollection();

            string sql = "SELECT DISTINCT (Header) FROM TBL_BRANDSCHAUTEXTE ORDER BY Header";

            return da.getDataTable(sql, DAParams);
        }

        /// <summary>
        /// Overload that reads the Header of a single catalogue text and returns the string given
        /// by getScalar.
        /// </summary>
        public string getBrandschauHeader(int ID)
        {
            DataAccessParameterCollection DAParams = new DataAccessParameterCollection();

            string sql = "SELECT Header FROM TBL_BRANDSCHAUTEXTE where ID = @ID";
            DAParams.Add("@ID", ID, SqlDbType.Int);

            return da.getScalar(sql, DAParams);
        }

        /// <summary>
        /// Reads the Brandschaunummer of one Brandschau through this.DAL rather than da and returns
        /// that string result unchanged.
        /// </summary>
        public string getBrandschaunummerByID(int BrandschauID)
        {
            DataAccessParameterCollection DAParams = new DataAccessParameterCollection();

            string sql = "Select Brandschaunummer from TBL_BRANDSCHAU where ID = @ID";
            DAParams.Add("ID", BrandschauID, SqlDbType.Int);

            string result = this.DAL.getScalar(sql, DAParams);

            return result;
        }

        /// <summary>
        /// Returns all columns of every Brandschau of the Objekt, newest Datum first.
        /// </summary>
        public DataTable getBrandschauen(int pObjektID)
        {
            DataAccessParameterCollection DAParams = new DataAccessParameterCollection();

            string sql = "SELECT * FROM TBL_BRANDSCHAU WHERE ObjektID = @OBJEKTID ORDER BY Datum DESC";
            DAParams.Add("@OBJEKTID", pObjektID, SqlDbType.Int);

            DataTable dtBrand = new DataTable();
            dtBrand = da.getDataTable(sql, DAParams);

            return dtBrand;
        }

        /// <summary>
        /// TOP 1 with ORDER BY Datum DESC picks the row with the latest Datum; if two rows share
        /// that Datum, the query does not fix which one comes back. Returns null rather than
        /// throwing when the Objekt has no Stellungname, so callers must check for null.
        /// </summary>
        public DataRow getStellungname_latest(int ObjektID)
        {
            DataAccessParameterCollection DAParams = new DataAccessParameterCollection();

            string sql = "Select TOP 1 * from TBL_STELLUNGNAME where ObjektID = @OBJEKTID ORDER BY Datum DESC";
            DAParams.Add("@OBJEKTID", ObjektID, SqlDbType.Int);

            DataTable rows = da.getDataTable(sql,DAParams);

            if (rows.Rows.Count > 0)
                return rows.Rows[0];
            else
                return null;
        }

        /// <summary>
        /// Looks up one Stellungname by its ID and returns the first row, or null when no row has
        /// that ID.
        /// </summary>
        public DataRow getSellungname_row(int ID)
        {
            DataAccessParameterCollection DAParams = new DataAccessParameterCollection();

            string sql = "Select  * from TBL_STELLUNGNAME where ID = @ID";
            DAParams.Add("@ID", ID, SqlDbType.Int);

            DataTable rows = da.getDataTable(sql, DAParams);

            if (rows.Rows.Count > 0)
                return rows.Rows[0];
            else
                return null;
        }

        /// <summary>
        /// Same as the one-argument overload but limited to rows whose abgeschlossen flag equals
        /// the given value. Passing false yields the latest open Stellungname, and null once all of
        /// them are closed.
        /// </summary>
        public DataRow getStellungname_latest(int ObjektID, bool abgeschlossen)
        {
            DataAccessParameterCollection DAParams = new DataAccessParameterCollection();

            string sql = "Select TOP 1 * from TBL_STELLUNGNAME where ObjektID = @OBJEKTID AND abgeschlossen = @abgeschlossen ORDER BY Datum DESC";
            DAParams.Add("@OBJEKTID", ObjektID, SqlDbType.Int);
            DAParams.Add("@abgeschlossen", abgeschlossen, SqlDbType.Bit);

            DataTable rows = da.getDataTable(sql, DAParams);

            if (rows.Rows.Count > 0)
                return rows.Rows[0];
            else
                return null;
        }

        /// <summary>
        /// Inserts one Stellungname row with the given flag; the method returns nothing, so no new
        /// ID comes back from it.
        /// </summary>
        public void addStellungname(DateTime Datum, string Anlass,int ObjektID, int BrandschaudefinitonID, bool abgeschlossen)
        {
            DataAccessParameterCollection DAParams = new DataAccessParameterCollection();

            string sql = "Insert into TBL_STELLUNGNAME (Anlass,Datum,ObjektID,BrandschaudefinitionID,Abgeschlossen) VALUES(@ANLASS,@DATUM,@OBJEKTID,@DEFINITIONID,@ABGESCHLOSSEN)";
            DAParams.Add("@ANLASS", Anlass, SqlDbType.VarChar);
            DAParams.Add("@DATUM", Datum, SqlDbType.DateTime);
            DAParams.Add("@OBJEKTID", ObjektID, SqlDbType.Int);
            DAParams.Add("@DEFINITIONID", BrandschaudefinitonID, SqlDbType.Int);
            DAParams.Add("@ABGESCHLOSSEN", abgeschlossen, SqlDbType.Bit);

            da.sendStatement(sql, DAParams);
        }

        /// <summary>
        /// Sets only the abgeschlossen flag of the row with StellungnameID; no other column
        /// changes.
        /// </summary>
        public void UpdateStellungname_abgeschlossen(int StellungnameID, bool abgeschlossen)
        {
            DataAccessParameterCollection DAParams = new DataAccessParameterCollection();

            string sql = "Update TBL_STELLUNGNAME set abgeschlossen = @ABGESCHLOSSEN where ID = @ID";
            DAParams.Add("@ID", StellungnameID, SqlDbType.Int);
            DAParams.Add("@ABGESCHLOSSEN", abgeschlossen, SqlDbType.Int);

            da.sendStatement(sql, DAParams);
        }

        /// <summary>
        /// The WHERE clause matches on ObjektID and BrandschaudefinitionID rather than on a row ID.
        /// Every Stellungname of that Objekt linked to that definition gets the new Datum and
        /// Anlass; no match changes nothing.
        /// </summary>
        public void updateStellungname(DateTime Datum, string Anlass, int ObjektID, int BrandschaudefinitonID)
        {
            DataAccessParameterCollection DAParams = new DataAccessParameterCollection();

            string sql = "Update TBL_STELLUNGNAME set Datum = @DATUM, Anlass = @Anlass where ObjektID = @OBJEKTID AND BrandschaudefinitionID = @DEFINITIONID";
            DAParams.Add("@DATUM", Datum, SqlDbType.DateTime);
            DAParams.Add("@Anlass", Anlass, SqlDbType.VarChar);
            DAParams.Add("@OBJEKTID", ObjektID, SqlDbType.Int);
            DAParams.Add("@DEFINITIONID", BrandschaudefinitonID, SqlDbType.Int);

            da.sendStatement(sql, DAParams);
        }
        /// <summary>
        /// Returns the Objekt's Brandschau rows followed by its Stellungname rows, in one table
        /// shaped like the Brandschau query plus an FK column.
        /// </summary>
        public DataTable getBrandschauen_AND_Stellungnamen(int pObjektID)
        {
            DataAccessParameterCollection DAParams = new DataAccessParameterCollection();

            string sql = "SELECT ID,ObjektID,BrandschauDefinitionID,Datum,Anlass,Ergebnis,DurchgefuehrtAm,DurchgefuehrtVon,Brandschaunummer FROM TBL_BRANDSCHAU WHERE ObjektID = @OBJEKTID ORDER BY Datum DESC";
            DAParams.Add("@OBJEKTID", pObjektID, SqlDbType.Int);

            DataTable dtBrand = new DataTable();
            dtBrand = da.getDataTable(sql, DAParams);

            // FK gives each row a key that stays unique across both sources: Brandschau ID 7
            // becomes "B7", while a Stellungname that also has ID 7 becomes "S7".
            dtBrand.Columns.Add("FK");

            foreach (DataRow r in dtBrand.Rows)
            {
                r["FK"] = "B" + r["ID"].ToString();
            }

            // Stellungname rows are read after the Brandschau rows and appended below them, so the
            // result is two Datum-descending runs, not one merged date order.
            string sqlS = "SELECT ID,Anlass,Datum,ObjektID,BrandschaudefinitionID,abgeschlossen FROM TBL_STELLUNGNAME WHERE ObjektID = @OBJEKTID ORDER BY Datum DESC";
            DAParams.Add("@OBJEKTID", pObjektID, SqlDbType.Int);
            DataTable dtStellung = new DataTable();
            dtStellung = da.getDataTable(sqlS, DAParams);

            // Copy brings over both schema and rows, including the FK values set above, so
            // Stellungname rows can be appended to dt.
            DataTable dt = dtBrand.Copy();

            foreach (DataRow r in dtStellung.Rows)
            {
                // The array is filled by position and must match the Brandschau column order: ID,
                // ObjektID, BrandschauDefinitionID, Datum, Anlass, Ergebnis, DurchgefuehrtAm,
                // DurchgefuehrtVon, Brandschaunummer, then FK at index 9. Changing the first
                // SELECT's column list means changing these indexes too.
                object[] objects = new object[dtBrand.Columns.Count];
                // Each value goes through ToString and back. A Stellungname with a null ID,
                // ObjektID, BrandschaudefinitionID or Datum turns into an empty string here, and
                // the Convert call then throws.
                objects[0] = Convert.ToInt32(r["ID"].ToString());
                objects[1] = Convert.ToInt32(r["ObjektID"].ToString());
                objects[2] = Convert.ToInt32(r["BrandschaudefinitionID"].ToString());
                objects[3] = Convert.ToDateTime(r["Datum"].ToString());
                objects[4] = r["Anlass"].ToString();
                // Ergebnis, DurchgefuehrtAm, DurchgefuehrtVon and Brandschaunummer have no
                // Stellungname counterpart and stay empty; the abgeschlossen flag is read but not
                // carried over.
                objects[5] = null;
                objects[6] = null;
                objects[7] = null;
                objects[8] = null;
                objects[9] = "S"+ r["ID"].ToString();

                dt.Rows.Add(objects);
            }

            return dt;
        }

        /// <summary>
        /// Changes only the Anlass of one Brandschau; an unknown ID changes nothing.
        /// </summary>
        public void updateBrandschauAnlass(int pBrandschauID, string pAnlass)
        {
            DataAccessParameterCollection DAParams = new DataAccessParameterCollection();

            string sql = "UPDATE TBL_BRANDSCHAU SET ANLASS = @ANLASS WHERE ID = @ID";
            DAParams.Add("@ANLASS", pAnlass, SqlDbType.VarChar);
            DAParams.Add("@ID", pBrandschauID, SqlDbType.Int);

            da.sendStatement(sql, DAParams);
        }

        /// <summary>
        /// Changes only the Datum of one Brandschau, leaving Anlass and the other columns as they
        /// are.
        /// </summary>
        public void updateBrandschauTermin(int pBrandschauID, DateTime pDatum)
        {
            DataAccessParameterCollection DAParams = new DataAccessParameterCollection();

            string sql = "UPDATE TBL_BRANDSCHAU SET DATUM = @DATUM WHERE ID = @ID";
            DAParams.Add("@DATUM", pDatum, SqlDbType.DateTime);
            DAParams.Add("@ID", pBrandschauID, SqlDbType.Int);

            da.sendStatement(sql, DAParams);
        }

        /// <summary>
        /// Joins notes to their Brandschau only to filter by Objekt and returns just the note
        /// columns. Rows are grouped by BrandschauID, with the newest note first inside each group.
        /// </summary>
        public DataTable getBrandschauNotizen(int pObjektID)
        {
            DataAccessParameterCollection DAParams = new DataAccessParameterCollection();

            string sql = "SELECT TBL_BRANDSCHAU_NOTIZEN.* FROM TBL_BRANDSCHAU_NOTIZEN, TBL_BRANDSCHAU WHERE TBL_BRANDSCHAU_NOTIZEN.BRANDSCHAUID = TBL_BRANDSCHAU.ID AND TBL_BRANDSCHAU.OBJEKTID = @OBJEKTID ORDER BY TBL_BRANDSCHAU_NOTIZEN.BrandschauID, TBL_BRANDSCHAU_NOTIZEN.Datum DESC";
            DAParams.Add("@OBJEKTID", pObjektID, SqlDbType.Int);
            return da.getDataTable(sql, DAParams);

        }

        /// <summary>
        /// SELECT * over the join returns the note's columns together with those of its Brandschau
        /// in one row; an unknown NotizID gives an empty table.
        /// </summary>
        public DataTable getBrandschauNotiz(int NotizID)
        {
            DataAccessParameterCollection DAParams = new DataAccessParameterCollection();

            string sql = "SELECT * FROM TBL_BRANDSCHAU_NOTIZEN, TBL_BRANDSCHAU WHERE TBL_BRANDSCHAU_NOTIZEN.BRANDSCHAUID = TBL_BRANDSCHAU.ID AND TBL_BRANDSCHAU_NOTIZEN.ID = @ID";
            DAParams.Add("@ID", NotizID, SqlDbType.Int);

            DataTable dt = da.getDataTable(sql, DAParams);

            return dt;
        }

        /// <summary>
        /// Builds one table of the Objekt's notes: Brandschau notes first, then Stellungname notes.
        /// Each row is tagged with FK, "B" plus BrandschauID or "S" plus StellungnameID, in the
        /// same format as getBrandschauen_AND_Stellungnamen, so a note's FK equals the FK of its
        /// parent row there.
        /// </summary>
        public DataTable getBrandschau_AND_STELLUNGNAME_Notizen(int pObjektID)
        {
            DataAccessParameterCollection DAParams = new DataAccessParameterCollection();

            string sql = "SELECT TBL_BRANDSCHAU_NOTIZEN.* FROM TBL_BRANDSCHAU_NOTIZEN, TBL_BRANDSCHAU WHERE TBL_BRANDSCHAU_NOTIZEN.BRANDSCHAUID = TBL_BRANDSCHAU.ID AND TBL_BRANDSCHAU.OBJEKTID = @OBJEKTID ORDER BY TBL_BRANDSCHAU_NOTIZEN.BrandschauID, TBL_BRANDSCHAU_NOTIZEN.Datum DESC";
            DAParams.Add("@OBJEKTID", pObjektID, SqlDbType.Int);

            DataTable dtBrand = da.getDataTable(sql, DAParams);

            string sqlS = "SELECT TBL_STELLUNGNAME_NOTIZEN.* FROM TBL_STELLUNGNAME_NOTIZEN, TBL_STELLUNGNAME WHERE TBL_STELLUNGNAME_NOTIZEN.STELLUNGNAMEID = TBL_STELLUNGNAME.ID AND TBL_STELLUNGNAME.OBJEKTID = @OBJEKTID ORDER BY TBL_STELLUNGNAME_NOTIZEN.StellungnameID, TBL_STELLUNGNAME_NOTIZEN.Datum DESC";
            DAParams.Add("@OBJEKTID", pObjektID, SqlDbType.Int);

            DataTable dtStellung = da.getDataTable(sqlS, DAParams);

            // FK is added to both the Stellungname table and the copy so that each ends with one
            // extra trailing column in the same place.
            dtStellung.Columns.Add("FK");

            DataTable dt = dtBrand.Copy();
            dt.Columns.Add("FK");
            foreach (DataRow r in dt.Rows)
            {
                r["FK"] = "B" + r["BrandschauID"].ToString();

            }
            // ItemArray is added by position, so this works only while TBL_STELLUNGNAME_NOTIZEN's
            // columns line up in count, order and type with TBL_BRANDSCHAU_NOTIZEN's.
            foreach (DataRow r in dtStellung.Rows)
            {
                r["FK"] = "S" + r["StellungnameID"].ToString();
                dt.Rows.Add(r.ItemArray);
            }

            return dt;
        }

        /// <summary>
        /// Sends the note together with the Objekt and the Brandschaunummer to
        /// hudiv_addBrandschauNotiz and converts the value returned by excecuteStoredProcedure to
        /// int for the caller.
        /// </summary>
        public int insertBrandschauNotiz(int ObjektID, string Brandschaunummer, int pBrandschauID, DateTime pDatum, char pTyp, string pNotiz, Benutzer pBenutzer)
        {
            DataAccessParameterCollection DAParams = new DataAccessParameterCollection();
            DAParams.Add("@OBJEKTID", ObjektID, SqlDbType.Int);
            DAParams.Add("@BRANDSCHAUNUMMER",Brandschaunummer,SqlDbType.VarChar);
            DAParams.Add("@BRANDSCHAUID", pBrandschauID, SqlDbType.Int);
            DAParams.Add("@DATUM", pDatum, SqlDbType.DateTime);
            // The single char pTyp is sent as VarChar. The user is stored through
            // pBenutzer.ToString(), not its ID, and a null pBenutzer throws before anything is
            // sent.
            DAParams.Add("@TYP", pTyp, SqlDbType.VarChar);
            DAParams.Add("@NOTIZ", pNotiz, SqlDbType.VarChar);
            DAParams.Add("@BENUTZER", pBenutzer.ToString(), SqlDbType.VarChar);
            
            return Convert.ToInt32(da.excecuteStoredProcedure("hudiv_addBrandschauNotiz", DAParams));
        }

        /// <summary>
        /// Stellungname counterpart of insertBrandschauNotiz: it has no Brandschaunummer and names
        /// hudiv_addStellungnameNotiz.
        /// </summary>
        public int insertStellungnameNotiz(int pStellungnameID, int ObjektID, DateTime pDatum, char pTyp, string pNotiz, Benutzer pBenutzer)
        {
            DataAccessParameterCollection DAParams = new DataAccessParameterCollection();
            DAParams.Add("@STELLUNGNAMEID", pStellungnameID, SqlDbType.Int);
            DAParams.Add("@DATUM", pDatum, SqlDbType.DateTime);
            DAParams.Add("@TYP", pTyp, SqlDbType.VarChar);
            DAParams.Add("@NOTIZ", pNotiz, SqlDbType.VarChar);
            DAParams.Add("@OBJEKTID", ObjektID, SqlDbType.Int);
            DAParams.Add("@BENUTZER", pBenutzer.ToString(), SqlDbType.VarChar);

            return Convert.ToInt32(da.excecuteStoredProcedure("hudiv_addStellungnameNotiz", DAParams));
        }

        /// <summary>
        /// NotizID picks the note to change; as in the insert, the user goes out as
        /// pBenutzer.ToString().
        /// </summary>
        public void updateBrandschauNotiz(int ObjektID,string Brandschaunummer, int NotizID, DateTime pDatum,  char pTyp, string pNotiz, Benutzer pBenutzer)
        {
            DataAccessParameterCollection DAParams = new DataAccessParameterCollection();
            // Any date before 1 January 1800 is replaced with the current time, for example an
            // unset DateTime whose value is 1 January of year 1. SQL Server datetime cannot hold
            // dates before 1753, so such a value could not be stored as it is.
            DateTime mindate = new DateTime(1800, 1, 1);

            if (pDatum < mindate)
            {
                pDatum = DateTime.Now;
            }
            DAParams.Add("@OBJEKTID", ObjektID, SqlDbType.Int);
            DAParams.Add("@BRANDSCHAUNUMMER",Brandschaunummer,SqlDbType.VarChar);
            DAParams.Add("@NOTIZID", NotizID, SqlDbType.Int);
            DAParams.Add("@DATUM", pDatum, SqlDbType.DateTime);
            DAParams.Add("@TYP", pTyp, SqlDbType.VarChar);
            DAParams.Add("@NOTIZ", pNotiz, SqlDbType.VarChar);
            DAParams.Add("@BENUTZER", pBenutzer.ToString(), SqlDbType.VarChar);

            da.excecuteStoredProcedure("hudiv_updateBrandschauNotiz", DAParams);
        }

        /// <summary>
        /// Same date fallback and parameter handling as updateBrandschauNotiz, without the
        /// Brandschaunummer.
        /// </summary>
        public void updateStellungnameNotiz(int objektID,int NotizID, DateTime pDatum, char pTyp, string pNotiz, Benutzer pBenutzer)
        {
            DataAccessParameterCollection DAParams = new DataAccessParameterCollection();
            DateTime mindate = new DateTime(1800, 1, 1);

            if (pDatum < mindate)
            {
                pDatum = DateTime.Now;
            }
            DAParams.Add("@NOTIZID", NotizID, SqlDbType.Int);
            DAParams.Add("@DATUM", pDatum, SqlDbType.DateTime);
            DAParams.Add("@TYP", pTyp, SqlDbType.VarChar);
            DAParams.Add("@NOTIZ", pNotiz, SqlDbType.VarChar);
            DAParams.Add("@OBJEKTID", objektID, SqlDbType.Int);
            DAParams.Add("@BENUTZER", pBenutzer.ToString(), SqlDbType.VarChar);

            da.excecuteStoredProcedure("hudiv_updateStellungnameNotiz", DAParams);
        }

        /// <summary>
        /// Creates a definition for the Objekt and sends the user's numeric ID here, unlike the
        /// ToString form the note methods use; the procedure's return value is converted to int.
        /// </summary>
        public int insertBrandschauDefinition(int pObjektID, string pHinweise, Benutzer pBenutzer)
        {
            DataAccessParameterCollection DAParams = new DataAccessParameterCollection();
            DAParams.Add("@OBJEKTID", pObjektID, SqlDbType.Int);
            DAParams.Add("@HINWEISE", pHinweise, SqlDbType.VarChar);
            DAParams.Add("@BENUTZERID", pBenutzer.ID, SqlDbType.Int);
            return Convert.ToInt32(da.excecuteStoredProcedure("hudiv_addBrandschauDefinition", DAParams));

            
        }


        /// <summary>
        /// pBrandschauDefinitionID may be null, so a Brandschau can be stored without a definition;
        /// the procedure's return value comes back as int.
        /// </summary>
        public int insertBrandschau(int pObjektID, int? pBrandschauDefinitionID, DateTime pDatum, string pAnlass, string Brandschaunummer)
        {
            DataAccessParameterCollection DAParams = new DataAccessParameterCollection();
            DAParams.Add("@OBJEKTID", pObjektID, SqlDbType.Int);

            // A null ID is sent as DBNull.Value so that the parameter carries SQL NULL instead of
            // a number.
            if (pBrandschauDefinitionID.HasValue)
                DAParams.Add("@BRANDSCHAUDEFINITIONID", pBrandschauDefinitionID, SqlDbType.Int);
            else
                DAParams.Add("@BRANDSCHAUDEFINITIONID", DBNull.Value, SqlDbType.Int);
            
            DAParams.Add("@DATUM", pDatum, SqlDbType.DateTime);
            DAParams.Add("@ANLASS", pAnlass, SqlDbType.VarChar);
            DAParams.Add("@Brandschaunummer", Brandschaunummer, SqlDbType.VarChar);

            int result = Convert.ToInt32(da.excecuteStoredProcedure("hudiv_addBrandschau", DAParams));
            return result;
        }

        /// <summary>
        /// Inserts without checking for an existing row. Together with
        /// existsBrandschauDefinition_Text and updateBrandschauDefinition_Text, a caller can insert
        /// only when no row exists for the definition and text pair, and update otherwise.
        /// </summary>
        public void insertBrandschauDefinition_Text(int pBrandschauDefinitionID, int pBrandschauTextID, string pText)
        {
            DataAccessParameterCollection DAParams = new DataAccessParameterCollection();

            string sql = "INSERT INTO TBL_BRANDSCHAUDEFINITION_TEXTE (BRANDSCHAUDEFINITIONID,BRANDSCHAUTEXTID,TEXT) VALUES (@BRANDSCHAUDEFINITIONID,@BRANDSCHAUTEXTID,@TEXT)";
            DAParams.Add("@BRANDSCHAUDEFINITIONID", pBrandschauDefinitionID, SqlDbType.Int);
            DAParams.Add("@BRANDSCHAUTEXTID", pBrandschauTextID, SqlDbType.Int);
            DAParams.Add("@TEXT", pText, SqlDbType.VarChar);

            da.sendStatement(sql, DAParams);
        }

        /// <summary>
        /// Adds one catalogue entry to TBL_BRANDSCHAUTEXTE without checking whether the Header
        /// already exists; getBrandschauHeader() folds repeated headers into one row with DISTINCT.
        /// </summary>
        public void insertBrandschauHeaderAndText(string Header, string Text)
        {
            DataAccessParameterCollection DAParams = new DataAccessParameterCollection();

            string sql = "Insert into TBL_BRANDSCHAUTEXTE (HEADER, TEXT) VALUES (@HEADER, @TEXT)";
            DAParams.Add("@HEADER", Header, SqlDbType.VarChar);
            DAParams.Add("@TEXT", Text, SqlDbType.VarChar);

            da.sendStatement(sql, DAParams);
        }

        /// <summary>
        /// COUNT(TEXT) counts only rows whose TEXT is not NULL, so a pair stored with a NULL TEXT
        /// reports false. Any count above zero, including duplicates, reports true.
        /// </summary>
        public bool existsBrandschauDefinition_Text(int pBrandschauDefinitionID, int pBrandschauTextID)
        {
            DataAccessParameterCollection DAParams = new DataAccessParameterCollection();

            string sql = "SELECT COUNT(TEXT) FROM TBL_BRANDSCHAUDEFINITION_TEXTE WHERE BRANDSCHAUDEFINITIONID = @BRANDSCHAUDEFINITIONID AND BRANDSCHAUTEXTID = @BRANDSCHAUTEXTID";
            DAParams.Add("@BRANDSCHAUDEFINITIONID", pBrandschauDefinitionID, SqlDbType.Int);
            DAParams.Add("@BRANDSCHAUTEXTID", pBrandschauTextID, SqlDbType.Int);

            if (Convert.ToInt32(da.getScalarObject(sql, DAParams)) > 0) 
                return true;
            else 
                return false;
        }

        /// <summary>
        /// Overwrites TEXT on every row with the given definition and text IDs. When no such row
        /// exists nothing is inserted, so the text would be lost unless the caller checks first and
        /// inserts instead.
        /// </summary>
        public void updateBrandschauDefinition_Text(int pBrandschauDefinitionID, int pBrandschauTextID, string pText)
        {
            DataAccessParameterCollection DAParams = new DataAccessParameterCollection();

            string sql = "UPDATE TBL_BRANDSCHAUDEFINITION_TEXTE SET TEXT = @TEXT WHERE BRANDSCHAUDEFINITIONID = @BRANDSCHAUDEFINITIONID AND BRANDSCHAUTEXTID = @BRANDSCHAUTEXTID";
            DAParams.Add("@TEXT", pText, SqlDbType.VarChar);
            DAParams.Add("@BRANDSCHAUDEFINITIONID", pBrandschauDefinitionID, SqlDbType.Int);
            DAParams.Add("@BRANDSCHAUTEXTID", pBrandschauTextID, SqlDbType.Int);

            da.sendStatement(sql, DAParams);
        }
    }
}
