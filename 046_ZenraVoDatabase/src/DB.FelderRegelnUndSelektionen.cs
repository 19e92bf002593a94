/*
 * Reads and writes field definitions, their links to masks, validation rules and stored selections
 * through the shared data-access object. Almost every method builds a fresh parameter collection,
 * adds typed SQL parameters and runs one parameterized statement or query through da, so argument
 * values are bound instead of pasted into the SQL. Only the two selection tests run SQL text that
 * the caller supplies. A failure inside a try block is wrapped in a GarbeRa that carries the SQL,
 * the parameter collection and the arguments, passed to GarbeRaHandler, and turned into a fixed
 * result: false, null or -1. Methods without a try block let exceptions reach the caller. The
 * check methods give plain yes/no answers that callers can consult before they link, delete or
 * rename.
 */
using System;
using System.Data;
using GarbeRa;
using ZenraVo;
using ZenraVo.DAL;
using ZenraVo.BLL;

namespace ZenraVo.Database
{
    public partial class DB
    {
        /// <summary>
        /// Answers whether a mask already links the field definition. It returns true as soon as at
        /// least one TBL_MASKEN_FELDER row pairs the two IDs, so duplicate link rows still give
        /// true. A failed query also yields false, and a caller cannot tell that apart from "no
        /// link".
        /// </summary>
        public bool checkMaskeOnFeldID(int MaskenID, int FeldID)
        {

            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string sql = "Select * from TBL_MASKEN_FELDER where MaskenID = @MASKENID AND FeldDefinitionenID = @FELDDEFINITIONENID";
            try
            {
                parameters.Add("@MASKENID", MaskenID, System.Data.SqlDbType.Int);
                parameters.Add("@FELDDEFINITIONENID", FeldID, System.Data.SqlDbType.Int);

                DataTable TblMaskenFelder = da.getDataTable(sql, parameters);
                if (TblMaskenFelder.Rows.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception exc)
            {
                // Failed reads in this file are mostly reported at Fataler_Fehler, while the write
                // methods below use Schwerer_Fehler.
                GarbeRa.GarbeRa hexc = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.Fataler_Fehler, exc);
                // The report carries the SQL text, the whole parameter collection and each
                // argument under its own key, so the failing call can be rebuilt from the report
                // alone.
                hexc.Data.Add("SQL", sql);
                hexc.Data.Add("Parameter", parameters);
                hexc.Data.Add("MaskenID", MaskenID);
                hexc.Data.Add("FeldID", FeldID);

                (new GarbeRa.GarbeRaHandler()).Handle(hexc);
                return false;
            }


        }

        /// <summary>
        /// Lists the fields flagged as cross-mask (Maskenuebergreifend compared with '1') that the
        /// given mask does not link yet, sorted by name. These are the candidates still open for
        /// that mask. It returns null after a handled failure.
        /// </summary>
        public DataTable getExtraUebergreifendeFelderByMaskenID(int MaskenID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string sql = "Select * from TBL_FELDDEFINITIONEN WHERE Maskenuebergreifend = '1' and ID NOT IN (SELECT FELDDEFINITIONENID FROM TBL_MASKEN_FELDER WHERE MASKENID = @MASKENID) ORDER BY NAME";
            try
            {
                parameters.Add("@MASKENID", MaskenID, System.Data.SqlDbType.Int);
                DataTable FelderUenbergreifend = da.getDataTable(sql, parameters);
                return FelderUenbergreifend;

            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa hexc = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.Fataler_Fehler, exc);
                hexc.Data.Add("SQL", sql);
                hexc.Data.Add("Parameter", parameters);
                hexc.Data.Add("MaskenID", MaskenID);

                (new GarbeRa.GarbeRaHandler()).Handle(hexc);
                return null;
            }

        }


        /// <summary>
        /// Uses the same exclusion as getExtraUebergreifendeFelderByMaskenID, but over all field
        /// definitions whatever their cross-mask flag. There is no ORDER BY, so the database
        /// decides the row order.
        /// </summary>
        public DataTable getExtraFelderByMaskenID(int MaskenID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string sql = "Select * from TBL_FELDDEFINITIONEN WHERE ID NOT IN (SELECT FELDDEFINITIONENID FROM TBL_MASKEN_FELDER WHERE MASKENID = @MASKENID)";
            try
            {
                parameters.Add("@MASKENID", MaskenID, System.Data.SqlDbType.Int);
                DataTable Felder = da.getDataTable(sql, parameters);
                return Felder;

            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa hexc = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.Fataler_Fehler, exc);
                hexc.Data.Add("SQL", sql);
                hexc.Data.Add("Parameter", parameters);
                hexc.Data.Add("MaskenID", MaskenID);

                (new GarbeRa.GarbeRaHandler()).Handle(hexc);
                return null;
            }

        }

     
        /// <summary>
        /// Returns every field definition sorted by Name. The parameter collection stays empty and
        /// is passed only because getDataTable takes one.
        /// </summary>
        public DataTable getFelder()
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string sql = "Select * from TBL_FELDDEFINITIONEN order by Name";
            try
            {
                DataTable Felder = da.getDataTable(sql, parameters);
                return Felder;

            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa hexc = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.Fataler_Fehler, exc);
                hexc.Data.Add("SQL", sql);
                hexc.Data.Add("Parameter", parameters);

                (new GarbeRa.GarbeRaHandler()).Handle(hexc);
                return null;
            }

        }
        /// <summary>
        /// Returns the first TBL_KONTAKTE row with the given ID. An ID with no row makes Rows[0]
        /// throw; that lands in the catch block, is reported at Fataler_Fehler and gives null, so
        /// callers must check for null.
        /// </summary>
        public DataRow getKontakt(int ID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string sql = "Select * from TBL_KONTAKTE where ID = @ID";
            try
            {
                parameters.Add("@ID", ID, System.Data.SqlDbType.Int);
                DataTable Kunde = da.getDataTable(sql, parameters);
                return Kunde.Rows[0];

            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa hexc = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.Fataler_Fehler, exc);
                hexc.Data.Add("SQL", sql);
                hexc.Data.Add("Parameter", parameters);
                hexc.Data.Add("ID", ID);

                (new GarbeRa.GarbeRaHandler()).Handle(hexc);
                return null;
            }

        }
        /// <summary>
        /// Links a field definition to a mask with its mandatory flag and its position Reihenfolge,
        /// and always writes Defaultwert as NULL. This method does not look for an existing link,
        /// so checkMaskeOnFeldID can be asked first. It returns true once sendStatement returns
        /// without throwing.
        /// </summary>
        public bool addFeldertoMaske(int FeldID, int MaskenID, bool isPflichtfeld, int reihenfolge)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string sql = "INSERT INTO TBL_MASKEN_FELDER (MaskenID,FeldDefinitionenID,Pflichtfeld, Reihenfolge, Defaultwert) VALUES (@MASKENID,@FELDID,@isPflichtfeld,@REIHENFOLGE, null)";
            try
            {
                parameters.Add("@MASKENID", MaskenID, System.Data.SqlDbType.Int);
                parameters.Add("@FELDID", FeldID, System.Data.SqlDbType.Int);
                parameters.Add("@isPflichtfeld", isPflichtfeld, System.Data.SqlDbType.Bit);
                parameters.Add("@REIHENFOLGE", reihenfolge, System.Data.SqlDbType.Int);
                da.sendStatement(sql, parameters);

                return true;
            }
            catch (Exception exc)
            {
                // A failed insert is reported at Schwerer_Fehler, a different level from the
                // failed reads above.
                GarbeRa.GarbeRa hexc = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.Schwerer_Fehler, exc);
                hexc.Data.Add("SQL", sql);
                hexc.Data.Add("Parameter", parameters);
                hexc.Data.Add("ParamFeldIDeter", FeldID);
                hexc.Data.Add("MaskenID", MaskenID);
                hexc.Data.Add("isPflichtfeld", isPflichtfeld);
                hexc.Data.Add("reihenfolge", reihenfolge);

                (new GarbeRa.GarbeRaHandler()).Handle(hexc);
                return false;
            }
        }

        /// <summary>
        /// Reads the largest Reihenfolge among the mask's linked fields and returns it as a string,
        /// so parsing is left to the caller. MAX over no rows yields SQL NULL, not zero. There is
        /// no try block, so a failing query reaches the caller as an exception and is not reported
        /// here.
        /// </summary>
        public string getHoechsteReihenfolgeOn_MaskenFelder(int MaskenID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            parameters.Add("@MASKENID", MaskenID, System.Data.SqlDbType.Int);
            string sql = "Select max(Reihenfolge) from TBL_MASKEN_FELDER where MaskenID = @MASKENID";
            string ergebnis = da.getScalar(sql, parameters);
            return ergebnis;
        }

        /// <summary>
        /// Creates a field definition through the stored procedure hudiv_addFeld and returns the
        /// procedure's result converted to int, or -1 after a handled failure. The ten arguments
        /// map one to one onto the procedure's parameters. The procedure itself decides what the
        /// returned number means.
        /// </summary>
        public int addFeld(string DatenTypCode, string Name, bool Editierbar, Nullable<int> RegexID, bool SelectionBox, Nullable<int> SelectionID, bool maskenuebergreifend, string codeFlag, int anzahlZeilen, bool maximalebreite)
        {
            DataAccessParameterCollection Param = new DataAccessParameterCollection();
            try
            {
                Param.Add("@DATENTYPCODE", DatenTypCode, SqlDbType.VarChar);
                Param.Add("@Name", Name, SqlDbType.VarChar);
                Param.Add("@Editierbar", Editierbar, SqlDbType.Bit);
                // A RegexID without a value is sent as DBNull.Value, the ADO.NET value for SQL
                // NULL. SelectionID gets the same treatment below.
                if (RegexID.HasValue)
                {
                    Param.Add("@REGEXID", RegexID, SqlDbType.Int);
                }
                else
                {
                    Param.Add("@REGEXID", DBNull.Value, SqlDbType.Int);
                }
                Param.Add("@SELECTIONBOX", SelectionBox, SqlDbType.Bit);
                if (SelectionID.HasValue)
                {
                    Param.Add("@SELECTIONID", SelectionID, SqlDbType.Int);
                }
                else
                {
                    Param.Add("@SELECTIONID", DBNull.Value, SqlDbType.Int);
                }
                Param.Add("@MASKENUEBERGREIFEND", maskenuebergreifend, SqlDbType.Bit);
                Param.Add("@CodeFlag", codeFlag, SqlDbType.VarChar);
                Param.Add("@ANZAHLZEILEN", anzahlZeilen, SqlDbType.Int);
                Param.Add("@MAXIMALEBREITE", maximalebreite, SqlDbType.Bit);
                // Convert.ToInt32 takes the returned object whatever its numeric type, so a caller
                // always gets a plain int.
                return Convert.ToInt32(da.excecuteStoredProcedure("hudiv_addFeld", Param));
            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa hexc = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.Schwerer_Fehler, exc);
                hexc.Data.Add("StoredProcedure", "hudiv_addFeld");
                hexc.Data.Add("Parameter", Param);
                // Text arguments are attached to the report only when they are not null. The
                // nullable IDs and the flags are attached as they are.
                if (DatenTypCode != null)
                    hexc.Data.Add("DatenTypCode", DatenTypCode);
                if (Name != null)
                    hexc.Data.Add("Name", Name);
                hexc.Data.Add("RegexID", RegexID);
                hexc.Data.Add("SelectionBox", SelectionBox);
                hexc.Data.Add("SelectionID", SelectionID);
                hexc.Data.Add("maskenuebergreifend", maskenuebergreifend);
                hexc.Data.Add("anzahlZeilen", anzahlZeilen);
                hexc.Data.Add("maximalebreite", maximalebreite);

                (new GarbeRa.GarbeRaHandler()).Handle(hexc);
                return -1;
            }
        }

        /// <summary>
        /// Changes only the cross-mask flag of one field definition and leaves the rest of the row
        /// alone. That flag decides whether getExtraUebergreifendeFelderByMaskenID offers the field
        /// for masks that do not link it yet.
        /// </summary>
        public bool updateFeldMaskenuebergreifendById(int pID, bool pMaskenuebergreifend)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string sql = "UPDATE TBL_FELDDEFINITIONEN SET Maskenuebergreifend = @MASKENUEBERGREIFEND WHERE ID = @ID";
            try
            {
                parameters.Add("@ID", pID, System.Data.SqlDbType.Int);
                parameters.Add("@MASKENUEBERGREIFEND", pMaskenuebergreifend, System.Data.SqlDbType.Bit);

                da.sendStatement(sql,parameters);

                return true;
            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa hexc = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.Schwerer_Fehler, exc);
                hexc.Data.Add("SQL", sql);
                hexc.Data.Add("Parameter", parameters);
                

                hexc.Data.Add("Maskenuebergreifend", pMaskenuebergreifend);

                (new GarbeRa.GarbeRaHandler()).Handle(hexc);
                return false;   
            }
        
        
        
        
        }
        /// <summary>
        /// Overwrites all ten editable columns of one field definition in a single UPDATE. Callers
        /// must therefore pass the current values for anything they don't mean to change. A RegexID
        /// or SelectionID without a value clears that column to NULL, the same way addFeld stores
        /// it.
        /// </summary>
        public bool updateFeldById(int ID, string DatenTypCode, string Name, bool Editierbar, Nullable<int> RegexID, bool SelectionBox, Nullable<int> SelectionID, bool Maskenuebergreifend,string codeFlag,int anzahlZeilen,bool maximalebreite)
        {

            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string sql = "UPDATE TBL_FELDDEFINITIONEN SET DATENTYPCODE = @DATENTYPCODE, NAME = @NAME, EDITIERBAR = @EDITIERBAR, REGEXID = @REGEXID, SELECTIONBOX = @SELECTIONBOX, SELECTIONID = @SELECTIONID, Maskenuebergreifend = @MASKENUEBERGREIFEND, CodeFlag = @CODEFLAG, AnzahlZeilen = @ANZAHLZEILEN, MaximaleBreite = @MAXIMALEBREITE WHERE ID = @ID";
            try
            {
                parameters.Add("@ID", ID, System.Data.SqlDbType.Int);
                parameters.Add("@DATENTYPCODE", DatenTypCode, System.Data.SqlDbType.VarChar);
                parameters.Add("@Name", Name, System.Data.SqlDbType.VarChar);
                parameters.Add("@Editierbar", Editierbar, System.Data.SqlDbType.Bit);

                // Without this branch a missing rule could not be stored as NULL; the same holds
                // for SelectionID further down.
                if (RegexID.HasValue)
                {
                    parameters.Add("@REGEXID", RegexID, System.Data.SqlDbType.Int);
                }
                else
                {
                    parameters.Add("@REGEXID", DBNull.Value, System.Data.SqlDbType.Int);
                }
                
                parameters.Add("@SELECTIONBOX", SelectionBox, System.Data.SqlDbType.Bit);

                if (SelectionID.HasValue)
                {
                    parameters.Add("@SELECTIONID", SelectionID, System.Data.SqlDbType.Int);
                }
                else
                {
                    parameters.Add("@SELECTIONID", DBNull.Value, System.Data.SqlDbType.Int);
                }

                parameters.Add("@MASKENUEBERGREIFEND", Maskenuebergreifend, System.Data.SqlDbType.Bit);
                parameters.Add("@CODEFLAG", codeFlag, System.Data.SqlDbType.VarChar);
                parameters.Add("@ANZAHLZEILEN", anzahlZeilen, System.Data.SqlDbType.Int);
                parameters.Add("@MAXIMALEBREITE", maximalebreite, System.Data.SqlDbType.Bit);

                da.sendStatement(sql, parameters);

                return true;
            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa hexc = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.Schwerer_Fehler, exc);
                hexc.Data.Add("SQL", sql);
                hexc.Data.Add("Parameter", parameters);
               
                if (DatenTypCode != null)
                    hexc.Data.Add("DatenTypCode", DatenTypCode);
                if (Name != null)
                    hexc.Data.Add("Name", Name);
                hexc.Data.Add("RegexID", RegexID);
                hexc.Data.Add("SelectionBox", SelectionBox);
                hexc.Data.Add("SelectionID", SelectionID);
                hexc.Data.Add("Maskenuebergreifend", Maskenuebergreifend);
                hexc.Data.Add("anzahlZeilen", anzahlZeilen);
                hexc.Data.Add("maximalebreite", maximalebreite);


                (new GarbeRa.GarbeRaHandler()).Handle(hexc);
                return false;
            }

        }
        /// <summary>
        /// Removes the link between one field and one mask; the field definition itself stays in
        /// TBL_FELDDEFINITIONEN. If duplicate link rows exist, all of them are deleted.
        /// </summary>
        public bool deleteFelderfromMaske(int FeldID, int MaskenID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string sql = "Delete from TBL_MASKEN_FELDER WHERE MaskenID = @MASKENID AND FeldDefinitionenID = @FeldID";
            try
            {
                parameters.Add("@MASKENID", MaskenID, System.Data.SqlDbType.Int);
                parameters.Add("@FeldID", FeldID, System.Data.SqlDbType.Int);
                da.sendStatement(sql, parameters);

                return true;
            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa hexc = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.Schwerer_Fehler, exc);
                hexc.Data.Add("SQL", sql);
                hexc.Data.Add("Parameter", parameters);
                hexc.Data.Add("FeldID", FeldID);
                hexc.Data.Add("MaskenID", MaskenID);

                (new GarbeRa.GarbeRaHandler()).Handle(hexc);
                return false;
            }
        }

        /// <summary>
        /// Deletes the field definition row itself. This method checks neither mask links nor
        /// stored values, so checkFeldOnUseByInventar and checkFeldOnUseByObjekte are the way to
        /// learn beforehand whether any data refers to the field.
        /// </summary>
        public bool deleteFeld(int FeldID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string sql = "Delete from TBL_FELDDEFINITIONEN WHERE ID = @FeldID";
            try
            {
                parameters.Add("@FeldID", FeldID, System.Data.SqlDbType.Int);

                da.sendStatement(sql, parameters);
                return true;
            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa hexc = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.Schwerer_Fehler, exc);
                hexc.Data.Add("SQL", sql);
                hexc.Data.Add("Parameter", parameters);
                hexc.Data.Add("FeldID", FeldID);

                (new GarbeRa.GarbeRaHandler()).Handle(hexc);
                return false;
            }
        }
        /// <summary>
        /// Reports whether any inventory data row for the field holds a non-empty Wert. It reads
        /// through this.DAL rather than da and has no try block, so query failures reach the
        /// caller.
        /// </summary>
        public bool checkFeldOnUseByInventar(int FeldID)
        {

            //die Datenbank auf die Benutzung der mitgeschickten FeldDefinitionenID Prüfen. Sobald eine Wert Feld > 0 so wird das Feld als benutzt markiert...
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string sql = "Select * from TBL_INVENTAR_DATEN where FeldDefinitionenID = @FELDID";
            parameters.Add("@FELDID", FeldID, System.Data.SqlDbType.Int);
            DataTable dt = this.DAL.getDataTable(sql, parameters);
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // ToString turns a database NULL (DBNull) into an empty string, so NULL and
                    // empty values both count as unused. Example: rows with Wert NULL and '' give
                    // false, while a single row with '0' has length 1 and gives true.
                    string wert = dr["Wert"].ToString();
                    if (wert != null)
                    {
                        if (wert.Length > 0)
                        {
                            return true;

                        }
                    }

                }
                // Every matching row was empty, so the field counts as unused even though rows
                // exist.
                return false;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Runs the same test as checkFeldOnUseByInventar against TBL_OBJEKTE_DATEN. A caller needs
        /// both answers to be false to know that neither inventory nor object data fills the field.
        /// </summary>
        public bool checkFeldOnUseByObjekte(int FeldID)
        {

            //die Datenbank auf die Benutzung der mitgeschickten FeldDefinitionenID Prüfen. Sobald eine Wert Feld > 0 so wird das Feld als benutzt markiert...
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string sql = "Select * from TBL_OBJEKTE_DATEN where FeldDefinitionenID = @FELDID";
            parameters.Add("@FELDID", FeldID, System.Data.SqlDbType.Int);
            DataTable dt = this.DAL.getDataTable(sql, parameters);
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // As above, a NULL Wert becomes an empty string here and does not count as
                    // use.
                    string wert = dr["Wert"].ToString();
                    if (wert != null)
                    {
                        if (wert.Length > 0)
                        {
                            return true;

                        }
                    }

                }
                return false;
            }
            else
            {
                return false;
            }

        }


        /// <summary>
        /// Sets only the EDITIERBAR flag of one field definition. It returns nothing and has no try
        /// block, so a caller learns of a failure only through the exception that sendStatement
        /// throws.
        /// </summary>
        public void alterEditierbarOnFeld(int FeldID, bool editierbar)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string sql;
            sql = "UPDATE TBL_FELDDEFINITIONEN SET EDITIERBAR = @EDITIERBAR where ID = @FELDID";

            parameters.Add("@FELDID", FeldID, System.Data.SqlDbType.Int);
            parameters.Add("@EDITIERBAR", editierbar, System.Data.SqlDbType.Bit);


            da.sendStatement(sql, parameters);

        }
        /// <summary>
        /// Returns true when any group already has exactly this name; matching follows the database
        /// column's comparison rules. There is no try block, so query errors reach the caller.
        /// </summary>
        public bool existsGruppe(string Gruppenname)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            parameters.Add("@Name", Gruppenname, System.Data.SqlDbType.VarChar);
            string sql = "Select * from tbl_gruppen where Name = @Name";
            DataTable Gruppendaten = da.getDataTable(sql, parameters);
            if (Gruppendaten.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool existsGruppe(string Gruppenname, int ID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            parameters.Add("@Name", Gruppenname, System.Data.SqlDbType.VarChar);
            parameters.Add("@ID", ID, System.Data.SqlDbType.Int);
            string sql = "Select * from tbl_gruppen where Name = @Name AND ID != @ID";
            DataTable Gruppendaten = da.getDataTable(sql, parameters);
            if (Gruppendaten.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Fetches one validation rule from TBL_REGEX. An unknown ID makes Rows[0] throw; it is
        /// reported at Schwerer_Fehler and the method returns null.
        /// </summary>
        public DataRow getRegelByID(int RegelID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string sql = "Select * from TBL_REGEX where ID = @REGELID";
            try
            {
                parameters.Add("@REGELID", RegelID, System.Data.SqlDbType.Int);
                DataTable Regex = da.getDataTable(sql, parameters);
                return Regex.Rows[0];
            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa hexc = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.Schwerer_Fehler, exc);
                hexc.Data.Add("SQL", sql);
                hexc.Data.Add("Parameter", parameters);
                hexc.Data.Add("RegelID", RegelID);

                (new GarbeRa.GarbeRaHandler()).Handle(hexc);
                return null;
            }

        }

        /// <summary>
        /// Returns all rules without sorting. On failure only the SQL text is attached to the
        /// report before null is returned.
        /// </summary>
        public DataTable getRegeln()
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string sql = "Select * from TBL_REGEX";
            try
            {
                DataTable Regeln = da.getDataTable(sql, parameters);
                return Regeln;

            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa hexc = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.Fataler_Fehler, exc);
                hexc.Data.Add("SQL", sql);

                (new GarbeRa.GarbeRaHandler()).Handle(hexc);
                return null;
            }
        }
        /// <summary>
        /// Rewrites the pattern, hint and description of one rule together. Fields refer to a rule
        /// only through RegexID, so their own rows need no change.
        /// </summary>
        public bool updateRegel(int ID, string Regex, string Hint, string Beschreibung)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string sql = "Update TBL_REGEX SET REGEX = @REGEX, HINT = @HINT, Beschreibung = @Beschreibung WHERE ID = @ID";
            try
            {
                parameters.Add("@ID", ID, System.Data.SqlDbType.Int);
                parameters.Add("@REGEX", Regex, System.Data.SqlDbType.VarChar);
                parameters.Add("@Hint", Hint, System.Data.SqlDbType.VarChar);
                parameters.Add("@Beschreibung", Beschreibung, System.Data.SqlDbType.VarChar);
                da.sendStatement(sql, parameters);

                return true;
            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa hexc = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.Schwerer_Fehler, exc);
                hexc.Data.Add("SQL", sql);
                hexc.Data.Add("Parameter", parameters);
                if (Regex != null)
                    hexc.Data.Add("Regex", Regex);
                if (Hint != null)
                    hexc.Data.Add("Hint", Hint);
                if (Beschreibung != null)
                    hexc.Data.Add("Beschreibung", Beschreibung);


                (new GarbeRa.GarbeRaHandler()).Handle(hexc);
                return false;
            }

        }
        /// <summary>
        /// Inserts a rule. The parameters are added in a different order from the column list, but
        /// each value is bound by name. The new rule's ID is not returned, so a caller that needs
        /// it must read it back, for example through getRegeln.
        /// </summary>
        public bool addRegel(string Beschreibung, string Hint, string Regex)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string sql = "Insert into TBL_REGEX (Regex,Hint,Beschreibung) Values (@REGEX,@HINT,@BESCHREIBUNG)";
            try
            {
                parameters.Add("@HINT", Hint, System.Data.SqlDbType.VarChar);
                parameters.Add("@REGEX", Regex, System.Data.SqlDbType.VarChar);
                parameters.Add("@BESCHREIBUNG", Beschreibung, System.Data.SqlDbType.VarChar);
                da.sendStatement(sql, parameters);

                return true;
            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa hexc = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.Schwerer_Fehler, exc);
                hexc.Data.Add("SQL", sql);
                hexc.Data.Add("Parameter", parameters);
                if (Regex != null)
                    hexc.Data.Add("Regex", Regex);
                if (Hint != null)
                    hexc.Data.Add("Hint", Hint);
                if (Beschreibung != null)
                    hexc.Data.Add("Beschreibung", Beschreibung);


                (new GarbeRa.GarbeRaHandler()).Handle(hexc);
                return false;
            }



        }
        /// <summary>
        /// Deletes a rule by ID without looking at field definitions that still reference it.
        /// checkRegelOnFelder answers that question and can be run first.
        /// </summary>
        public bool deleteRegel(int ID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string sql = "Delete from TBL_REGEX where ID = @ID";
            try
            {
                parameters.Add("@ID", ID, System.Data.SqlDbType.Int);
                da.sendStatement(sql, parameters);
                return true;
            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa hexc = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.Schwerer_Fehler, exc);
                hexc.Data.Add("SQL", sql);
                hexc.Data.Add("Parameter", parameters);
                hexc.Data.Add("ID", ID);

                (new GarbeRa.GarbeRaHandler()).Handle(hexc);
                return false;
            }
        }
        /// <summary>
        /// Returns true when at least one field definition references the rule through RegexID. A
        /// failed query is reported only as Warnung and returns false, the same answer as "not in
        /// use".
        /// </summary>
        public bool checkRegelOnFelder(int RegelID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string sql = "select * from TBL_FELDDEFINITIONEN WHERE RegexID = @ID";
            try
            {
                parameters.Add("@ID", RegelID, System.Data.SqlDbType.Int);

                DataTable Felder = da.getDataTable(sql, parameters);
                if (Felder.Rows.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa hexc = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.Warnung, exc);
                hexc.Data.Add("SQL", sql);
                hexc.Data.Add("Parameter", parameters);
                hexc.Data.Add("RegelID", RegelID);

                (new GarbeRa.GarbeRaHandler()).Handle(hexc);
                return false;
            }

        }
        /// <summary>
        /// Checks a selection statement for syntax only. parseOnlyBatch wraps the text so the
        /// server parses it without running it, and success means sendStatement did not throw.
        /// Errors are reported at Fataler_Fehler; getErrorMessageOnSelektion makes the same check
        /// but hands back the message.
        /// </summary>
        public bool testSelektion(string SQL)
        {

            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            try
            {

                da.sendStatement(parseOnlyBatch(SQL), parameters);
                return true;
            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa hexc = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.Fataler_Fehler, exc);
                if (SQL != null)
                    hexc.Data.Add("SQL", SQL);
                hexc.Data.Add("Parameter", parameters);

                (new GarbeRa.GarbeRaHandler()).Handle(hexc);
                return false;
            }
        }

        /// <summary>
        /// Runs the same parse-only check as testSelektion and returns an empty string on success
        /// or the exception's message on failure, so the caller can show why a statement was
        /// rejected. Here the report level is only Warnung.
        /// </summary>
        public string getErrorMessageOnSelektion(string SQL)
        {

            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            try
            {
                da.sendStatement(parseOnlyBatch(SQL), parameters);

                return "";
            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa hexc = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.Warnung, exc);
                if (SQL != null)
                    hexc.Data.Add("SQL", SQL);
                hexc.Data.Add("Parameter", parameters);

                (new GarbeRa.GarbeRaHandler()).Handle(hexc);
                return exc.Message;
            }
        }

        /// <summary>
        /// Wraps the caller's text in SQL Server's SET PARSEONLY ON and OFF, so the statements are
        /// parsed but neither compiled nor executed, and the setting is switched off again at the
        /// end. Example: 'SELECT 1' becomes 'SET PARSEONLY ON;', CRLF, 'SELECT 1', CRLF, 'SET
        /// PARSEONLY OFF;'. A null SQL concatenates as empty and leaves only the two SET
        /// statements.
        /// </summary>
        private static string parseOnlyBatch(string SQL)
        {
            return "SET PARSEONLY ON;\r\n" + SQL + "\r\nSET PARSEONLY OFF;";
        }

        /// <summary>
        /// Stores a named selection: its SQL text plus the three column-name strings ColumnNameID,
        /// ColumnNameValue and VisibleColumnNames. Values are saved exactly as given; testSelektion
        /// or getErrorMessageOnSelektion can check the statement beforehand.
        /// </summary>
        public bool addSelektion(string Name, string SQLStatement, string ColumnNameID, string ColumnNameValue, string VisibleColumnNames)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string sql = "Insert into TBL_SELEKTIONEN (Name, SQLStatement, ColumnNameID, ColumnNameValue, VisibleColumnNames) VALUES (@Name, @SQLStatement, @ColumnNameID, @ColumnNameValue, @VisibleColumnNames)";
            try
            {
                parameters.Add("@Name", Name, System.Data.SqlDbType.VarChar);
                parameters.Add("@SQLStatement", SQLStatement, System.Data.SqlDbType.VarChar);
                parameters.Add("@ColumnNameID", ColumnNameID, System.Data.SqlDbType.VarChar);
                parameters.Add("@ColumnNameValue", ColumnNameValue, System.Data.SqlDbType.VarChar);
                parameters.Add("@VisibleColumnNames", VisibleColumnNames, System.Data.SqlDbType.VarChar);

                da.sendStatement(sql, parameters);

                return true;
            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa hexc = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.Schwerer_Fehler, exc);
                hexc.Data.Add("SQL", sql);
                hexc.Data.Add("Parameter", parameters);
                if (Name != null)
                    hexc.Data.Add("Name", Name);
                if (SQLStatement != null)
                    hexc.Data.Add("SQLStatement", SQLStatement);
                if (ColumnNameID != null)
                    hexc.Data.Add("ColumnNameID", ColumnNameID);
                if (ColumnNameValue != null)
                    hexc.Data.Add("ColumnNameValue", ColumnNameValue);
                if (VisibleColumnNames != null)
                    hexc.Data.Add("VisibleColumnNames", VisibleColumnNames);

                (new GarbeRa.GarbeRaHandler()).Handle(hexc);
                return false;
            }
        }

        /// <summary>
        /// Returns all stored selections without sorting, or null after a failure reported at
        /// Fataler_Fehler.
        /// </summary>
        public DataTable getSelektionen()
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            string sql = "SELECT * FROM TBL_SELEKTIONEN";
            try
            {
                DataTable selektionen = da.getDataTable(sql, parameters);
                return selektionen;

            }
            catch (Exception exc)
            {
                GarbeRa.GarbeRa hexc = new GarbeRa.GarbeRa(exc.Message, GarbeRa.GarbeRaLevel.Fataler_Fehler, exc);
                hexc.Data.Add("SQL", sql);
                hexc.Data.Add("Parameter", parameters);

                (new GarbeRa.GarbeRaHandler()).Handle(hexc);
                return null;
            }

        }


    }
}
