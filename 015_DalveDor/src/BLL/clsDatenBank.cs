/*
 * Wraps the reads and writes for the ordering data in parameterized SQL statements run through one
 * data-access object. The data covers settings rows, payment terms, PSP elements, CO orders,
 * Sachkonten, goods-receipt locations, buyer groups, suppliers, orders, order lines and their
 * histories. Each method builds a fresh parameter collection, fills it and hands one statement to
 * Dal, so the Dal field is the only state the methods share; the two order-history methods go
 * through Global.DAL instead. Most list readers catch any exception and return null, so callers
 * must test for null. Inserts, updates and deletes let exceptions reach the caller. Only
 * DeleteEKGruppePlusBenutzerByID groups several statements in one transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZenraVo.DAL;

namespace DalveDor.BLL
{
    /// <summary>
    /// Holds no cached data: every call goes to the database, so each result reflects the moment of
    /// the call. Passing the data-access object through the constructor lets one instance serve all
    /// calls.
    /// </summary>
    public class clsDatenbank
    {
        /// <summary>
        /// Public and writable, so outside code can swap the data-access object after construction.
        /// Every method except the two order-history methods reads this field at call time, so a
        /// swap takes effect on the next call.
        /// </summary>
        public DataAccessSQLClient Dal;

        /// <summary>
        /// Stores the given object without checking it. A null here only surfaces as a
        /// NullReferenceException in the first method that uses Dal.
        /// </summary>
        public clsDatenbank(DataAccessSQLClient pDal)
        {
            this.Dal = pDal;
        }

        /// <summary>
        /// With aktivOnly false, the whole user table comes back. With true, a WHERE on aktiv is
        /// added and bound to true as a bit, so only rows with aktiv = 1 remain.
        /// </summary>
        public DataTable getBenutzer(bool aktivOnly)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            // The table created here is replaced by the result of getDataTable two steps later, so
            // its name does not carry over to the returned table.
            DataTable dtBenutzer = new DataTable("TBL_BENUTZER");

            string sql = "SELECT * FROM TBL_Benutzer";

            // The parameter is added only in the branch that adds the WHERE clause, so the
            // statement text and the collection always match.
            if (aktivOnly)
            {
                sql += " WHERE aktiv = @AKTIV";
                pc.Add("@AKTIV", aktivOnly, SqlDbType.Bit);
            }

            dtBenutzer = Dal.getDataTable(sql, pc);

            // Both checks guard the key assignment. A null result, or a table with no columns, is
            // returned as it is, without a primary key, instead of throwing on Columns[0].
            if (dtBenutzer != null)
            {
                if (dtBenutzer.Columns.Count > 0)
                {
                    // The first column of SELECT * becomes the key, which lets callers look rows
                    // up with Rows.Find. If two rows shared a value in that column, setting the
                    // key would throw.
                    dtBenutzer.PrimaryKey = new DataColumn[1] { dtBenutzer.Columns[0] };
                }
            }

            return dtBenutzer;
        }
        
        /// <summary>
        /// Returns the Telefon value of one user as the text getScalar yields. The ID is bound as
        /// int, so the caller must pass something convertible to an integer.
        /// </summary>
        public string getBenutzerTelefonnummer(object BenutzerID)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            DataTable t = new DataTable("TBL_BENUTZER");

            string sql = "SELECT Telefon FROM TBL_Benutzer WHERE ID = @ID";

            pc.Add("@ID", BenutzerID, SqlDbType.Int);

            return Dal.getScalar(sql, pc);  
        }

        #region MOD_BESTELLWESEN_KONFIG
        /// <summary>
        /// Reads the value of the settings row with the fixed configuration key. The statement has
        /// no parameters, so the empty collection is passed only to satisfy the call.
        /// </summary>
        public string GetKonfiguration()
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "SELECT WERT FROM TBL_ANWENDUNG WHERE Schluessel = 'Settings.ZENRAVO-Bestellwesen-Konfig.xml'";

            return Dal.getScalar(sql, pc);   //STANDARD Methode
        }

        /// <summary>
        /// Overwrites the value of the settings row with the same fixed key that GetKonfiguration
        /// reads. When no such row exists, the UPDATE changes nothing and no row is created.
        /// </summary>
        public void UpdateKonfiguration(object Wert)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "Update TBL_ANWENDUNG set Wert = @Wert WHERE Schluessel = 'Settings.ZENRAVO-Bestellwesen-Konfig.xml'";

            pc.Add("@Wert", Wert, SqlDbType.VarChar);

            Dal.sendStatement(sql, pc);	//STANDARD Methode

        }
        #endregion

        #region MOD_BESTELLWESEN_RECHTE
        /// <summary>
        /// Rights are stored per user in the same settings table as the configuration. All rights
        /// rows share one key, and the UserID column tells them apart.
        /// </summary>
        public string GetBenutzerRechte(object UserID)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "SELECT WERT FROM TBL_ANWENDUNG WHERE Schluessel = 'Settings.ZENRAVO-Bestellwesen-Rechte.xml' AND UserID = @UserID";

            pc.Add("@UserID", UserID, SqlDbType.Int);

            return Dal.getScalar(sql, pc);   //STANDARD Methode
        }

        /// <summary>
        /// Changes only the row of the given user. A user without a row gets no change and no error
        /// from the UPDATE, so the first save for a user has to go through InsertBenutzerRechte.
        /// </summary>
        public void UpdateBenutzerRechte(object UserID,object Wert)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "UPDATE TBL_ANWENDUNG SET Wert = @Wert WHERE Schluessel = 'Settings.ZENRAVO-Bestellwesen-Rechte.xml' AND UserID = @UserID";

            pc.Add("@Wert", Wert, SqlDbType.VarChar);
            pc.Add("@UserID", UserID, SqlDbType.Int);

            Dal.sendStatement(sql, pc);	//STANDARD Methode
        }

        /// <summary>
        /// Adds a rights row under the shared key without checking for an existing one. Calling it
        /// for a user who already has a row leaves two rows for that user unless the table forbids
        /// it.
        /// </summary>
        public void InsertBenutzerRechte(object UserID, object Wert)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "INSERT INTO TBL_ANWENDUNG (Wert, Schluessel, UserID) VALUES (@Wert, 'Settings.ZENRAVO-Bestellwesen-Rechte.xml', @UserID)";

            pc.Add("@Wert", Wert, SqlDbType.VarChar);
            pc.Add("@UserID", UserID, SqlDbType.Int);

            Dal.sendStatement(sql, pc);	//STANDARD Methode
        }
        #endregion

        #region Kostenstellen
        /// <summary>
        /// Reads the cost-centre list that UpdateKostenstellenBestellwesenrelevant writes. Both
        /// methods use the same fixed key, so a change to the key must be made in both.
        /// </summary>
        public string GetKostenstellenBestellwesenrelevant()
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "SELECT WERT FROM TBL_ANWENDUNG WHERE Schluessel = 'Settings.ZENRAVO-Bestellwesen-Kostenstellen'";

            return Dal.getScalar(sql, pc);   //STANDARD Methode
        }
        #endregion

        #region Tabellennamen IDENT_CURRENT
        /// <summary>
        /// IDENT_CURRENT gives the last identity value generated for the named table in any
        /// session, so with concurrent inserts it can belong to another session's row. For an
        /// unknown table the value is NULL. The name travels as a parameter and is not built into
        /// the SQL text.
        /// </summary>
        public string GetIDENT_CURRENT(object Tabellenname)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "SELECT IDENT_CURRENT (@Tabellenname)";

            pc.Add("@Tabellenname", Tabellenname, SqlDbType.VarChar);

            return Dal.getScalar(sql, pc);   //STANDARD Methode
        }
        #endregion

        #region Zahlungsbedingungen
        /// <summary>
        /// Returns every payment term in database order, since the query has no ORDER BY. A null
        /// result means the query threw, which callers can tell apart from an empty table.
        /// </summary>
        public DataTable GetZahlungsbedingungen()
        {
            try
            {
                DataAccessParameterCollection pc = new DataAccessParameterCollection();

                string sql = "SELECT * FROM MOD_BESTELLWESEN_ZAHLUNGSBEDINGUNGEN";

                return Dal.getDataTable(sql, pc);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// The ID is not in the column list, so the database supplies it. Prozent is bound as
        /// Decimal and Aktiv as Bit.
        /// </summary>
        public void AddZahlungsbedingung(object Ziffer, object Code, object Prozent, object Bezeichnung, object Aktiv)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "INSERT INTO MOD_BESTELLWESEN_ZAHLUNGSBEDINGUNGEN (Ziffer, Code, Prozent, Bezeichnung,Aktiv) VALUES(@Ziffer, @Code, @Prozent, @Bezeichnung, @Aktiv)";

            pc.Add("@Ziffer", Ziffer, SqlDbType.VarChar);
            pc.Add("@Code", Code, SqlDbType.VarChar);
            pc.Add("@Prozent", Prozent, SqlDbType.Decimal);
            pc.Add("@Bezeichnung", Bezeichnung, SqlDbType.VarChar);
            pc.Add("@Aktiv", Aktiv, SqlDbType.Bit);

            Dal.sendStatement(sql, pc);
        }
        /// <summary>
        /// Rewrites all five data columns of one payment term, selected by ID. An ID that matches
        /// no row changes nothing, and the UPDATE raises no error for it.
        /// </summary>
        public void UpdateZahlungsbedingung(int id, object Ziffer, object Code, object Prozent, object Bezeichnung, object Aktiv)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "Update MOD_BESTELLWESEN_ZAHLUNGSBEDINGUNGEN set Ziffer = @Ziffer, Code = @Code, Prozent = @Prozent, Bezeichnung = @Bezeichnung, Aktiv = @Aktiv where ID = @ID";


            pc.Add("@Ziffer", Ziffer, SqlDbType.VarChar);
            pc.Add("@Code", Code, SqlDbType.VarChar);
            pc.Add("@Prozent", Prozent, SqlDbType.Decimal);
            pc.Add("@Bezeichnung", Bezeichnung, SqlDbType.VarChar);
            pc.Add("@Aktiv", Aktiv, SqlDbType.Bit);
            pc.Add("@ID", id, SqlDbType.Int);

            Dal.sendStatement(sql, pc);
        }

        /// <summary>
        /// Removes the row outright. Orders that still hold this ZahlungsbedingungID load through a
        /// LEFT OUTER JOIN in GetBestellungenByBestellID and show a null Zahlungsbedingung.
        /// </summary>
        public void DeleteZahlungsbedingung(object ID)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "DELETE FROM MOD_BESTELLWESEN_ZAHLUNGSBEDINGUNGEN WHERE ID = @ID";

            pc.Add("@ID", ID, SqlDbType.Int);
            Dal.sendStatement(sql, pc);
        }
        #endregion

        #region PSPElement
        /// <summary>
        /// Returns every PSP element, active or not, with no ordering. GetPSPElementeAktiv is the
        /// filtered reader.
        /// </summary>
        public DataTable GetPSPElemente()
        {
            try
            {
                DataAccessParameterCollection pc = new DataAccessParameterCollection();

                string sql = "SELECT * FROM MOD_BESTELLWESEN_PSPELEMENTE";

                return Dal.getDataTable(sql, pc);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// With id null, only active elements come back. With an id, the element with that ID is
        /// added even if it is inactive. Example: element 4 active, element 9 inactive; id 9
        /// returns both rows, id null returns only element 4.
        /// </summary>
        public DataTable GetPSPElementeAktiv(object id = null)
        {

            try
            {
                DataAccessParameterCollection pc = new DataAccessParameterCollection();

                string sql = "";

                // The test is for null only, so passing DBNull.Value or 0 takes the second branch
                // and binds that value to @ID. A DBNull binding makes ID = NULL match nothing,
                // which leaves just the active rows.
                if (id == null)
                {
                    sql = "SELECT * FROM MOD_BESTELLWESEN_PSPELEMENTE WHERE Aktiv = 1";
                }
                else
                {
                    sql = "SELECT * FROM MOD_BESTELLWESEN_PSPELEMENTE WHERE Aktiv = 1 OR ID = @ID";
                    pc.Add("@ID", id, SqlDbType.Int);
                }
                    
                

                return Dal.getDataTable(sql, pc);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Adds an element without checking for an existing row with the same Element text. The ID
        /// comes from the database.
        /// </summary>
        public void AddPSPElement(object Element, object Text, object Nummer, object Investiv, object Aktiv)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "INSERT INTO MOD_BESTELLWESEN_PSPELEMENTE (Element, Text, Nummer, Investiv, Aktiv) VALUES(@Element, @Text, @Nummer, @Investiv, @Aktiv)";

            pc.Add("@Element", Element, SqlDbType.VarChar);
            pc.Add("@Text", Text, SqlDbType.VarChar);
            pc.Add("@Nummer", Nummer, SqlDbType.VarChar);
            pc.Add("@Investiv", Investiv, SqlDbType.VarChar);
            pc.Add("@Aktiv", Aktiv, SqlDbType.VarChar);

            Dal.sendStatement(sql, pc);
        }
        /// <summary>
        /// Rewrites all five columns of one element, selected by ID. The Aktiv set here is the same
        /// flag that DeaktivierePSPElementByID clears.
        /// </summary>
        public void UpdatePSPElement(int id, object Element, object Text, object Nummer, object Investiv, object Aktiv)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "Update MOD_BESTELLWESEN_PSPELEMENTE set Element = @Element, Text = @Text, Nummer = @Nummer, Investiv = @Investiv, Aktiv = @Aktiv where ID = @ID";


            pc.Add("@Element", Element, SqlDbType.VarChar);
            pc.Add("@Text", Text, SqlDbType.VarChar);
            pc.Add("@Nummer", Nummer, SqlDbType.VarChar);
            pc.Add("@Investiv", Investiv, SqlDbType.VarChar);
            pc.Add("@Aktiv", Aktiv, SqlDbType.Bit);
            pc.Add("@ID", id, SqlDbType.Int);

            Dal.sendStatement(sql, pc);
        }
        /// <summary>
        /// Soft removal: only Aktiv is set to 0 and the row stays. GetPSPElemente still returns it,
        /// and GetPSPElementeAktiv returns it when its ID is passed.
        /// </summary>
        public void DeaktivierePSPElementByID(object id)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "Update MOD_BESTELLWESEN_PSPELEMENTE set Aktiv = 0 where ID = @ID";

            pc.Add("@ID", id, SqlDbType.Int);

            Dal.sendStatement(sql, pc);
        }
        /// <summary>
        /// Hard removal, as opposed to DeaktivierePSPElementByID. If the delete succeeds, orders
        /// still holding this PSPElementID keep loading in GetBestellungenByBestellID, because that
        /// join is a LEFT OUTER JOIN, but their PSPElement column is null.
        /// </summary>
        public void DeletePSPElementByID(object ID)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "DELETE FROM MOD_BESTELLWESEN_PSPELEMENTE WHERE ID = @ID";

            pc.Add("@ID", ID, SqlDbType.Int);

            Dal.sendStatement(sql, pc);
        }
        #endregion

        #region COAuftraege
        /// <summary>
        /// Returns all CO orders in database order, since the query has no ORDER BY.
        /// </summary>
        public DataTable GetCOAuftraege()
        {
            try
            {
                DataAccessParameterCollection pc = new DataAccessParameterCollection();

                string sql = "SELECT * FROM MOD_BESTELLWESEN_COAUFTRAG";

                return Dal.getDataTable(sql, pc);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Writes only the two text columns; the database supplies the ID.
        /// </summary>
        public void AddCOAuftrag(object COAuftrag, object Auftragstext)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "INSERT INTO MOD_BESTELLWESEN_COAUFTRAG (COAuftrag, Auftragstext) VALUES(@COAuftrag, @Auftragstext)";

            pc.Add("@COAuftrag", COAuftrag, SqlDbType.VarChar);
            pc.Add("@Auftragstext", Auftragstext, SqlDbType.VarChar);

            Dal.sendStatement(sql, pc);
        }
        /// <summary>
        /// Updates both text columns of one CO order, selected by ID. Other rows are untouched even
        /// if they hold the same COAuftrag text.
        /// </summary>
        public void UpdateCOAuftrag(int id, object COAuftrag, object Auftragstext)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "Update MOD_BESTELLWESEN_COAUFTRAG set COAuftrag = @COAuftrag, Auftragstext = @Auftragstext where ID = @ID";


            pc.Add("@COAuftrag", COAuftrag, SqlDbType.VarChar);
            pc.Add("@Auftragstext", Auftragstext, SqlDbType.VarChar);
            pc.Add("@ID", id, SqlDbType.Int);

            Dal.sendStatement(sql, pc);
        }
        /// <summary>
        /// Deletes one CO order by ID. An order that points at the deleted ID still loads in
        /// GetBestellungenByBestellID through its LEFT OUTER JOIN, just with a null COAuftrag
        /// value.
        /// </summary>
        public void DeleteCOAuftragByID(object ID)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "DELETE FROM MOD_BESTELLWESEN_COAUFTRAG WHERE ID = @ID";

            pc.Add("@ID", ID, SqlDbType.Int);

            Dal.sendStatement(sql, pc);
        }
        #endregion

        #region Sachkonten
        /// <summary>
        /// Returns every row of the Sachkonten table without sorting.
        /// </summary>
        public DataTable GetSachkonten()
        {
            try
            {
                DataAccessParameterCollection pc = new DataAccessParameterCollection();

                string sql = "SELECT * FROM MOD_BESTELLWESEN_SACHKONTEN";

                return Dal.getDataTable(sql, pc);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Writes the account text and its description; the ID comes from the database.
        /// </summary>
        public void AddSachkonto(object Sachkonto, object Beschreibung)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "INSERT INTO MOD_BESTELLWESEN_SACHKONTEN (Sachkonto, Beschreibung) VALUES(@Sachkonto, @Beschreibung)";

            pc.Add("@Sachkonto", Sachkonto, SqlDbType.VarChar);
            pc.Add("@Beschreibung", Beschreibung, SqlDbType.VarChar);

            Dal.sendStatement(sql, pc);
        }
        /// <summary>
        /// Updates both text columns of the row with the given ID.
        /// </summary>
        public void UpdateSachkonto(int id, object Sachkonto, object Beschreibung)
        {

            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "Update MOD_BESTELLWESEN_SACHKONTEN set Sachkonto = @Sachkonto, Beschreibung = @Beschreibung where ID = @ID";


            pc.Add("@Sachkonto", Sachkonto, SqlDbType.VarChar);
            pc.Add("@Beschreibung", Beschreibung, SqlDbType.VarChar);
            pc.Add("@ID", id, SqlDbType.Int);

            Dal.sendStatement(sql, pc);
        }
        /// <summary>
        /// Deletes by ID. Orders holding this SachkontoID keep loading in
        /// GetBestellungenByBestellID, with a null Sachkonto column.
        /// </summary>
        public void DeleteSachkontoByID(object ID)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "DELETE FROM MOD_BESTELLWESEN_SACHKONTEN WHERE ID = @ID";

            pc.Add("@ID", ID, SqlDbType.Int);

            Dal.sendStatement(sql, pc);
        }
        #endregion

        #region Wareneingangsstandorte und Benutzer
        /// <summary>
        /// Lists every location that carries the goods-receipt attribute, with its name, ID and
        /// active flag.
        /// </summary>
        public DataTable GetWareneingangsstandorte()
        {
            try
            {
                DataAccessParameterCollection pc = new DataAccessParameterCollection();

                // The two RIGHT OUTER JOINs keep every attribute row, and the WHERE then keeps
                // only the WARENEINGANG attribute of type STANDORT. If that attribute is linked to
                // no existing location, one row with null Name, ID and Aktiv is returned.
                string sql = @"SELECT SO.Name, SO.ID, TBL_ATTRIBUTE.Code, SO.Aktiv
                    FROM TBL_STANDORTE SO RIGHT OUTER JOIN
                    TBL_STANDORTE_ATTRIBUTE ON SO.ID = TBL_STANDORTE_ATTRIBUTE.StandortID RIGHT OUTER JOIN
                    TBL_ATTRIBUTE ON TBL_STANDORTE_ATTRIBUTE.AttributID = TBL_ATTRIBUTE.ID
                    WHERE (TBL_ATTRIBUTE.Code = 'WARENEINGANG') AND (TBL_ATTRIBUTE.Type = 'STANDORT')";

                return Dal.getDataTable(sql, pc);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Gives the same location set as GetWareneingangsstandorte minus the locations already
        /// assigned to the given user. Example: locations 3, 5 and 8 carry the attribute and user
        /// 12 has location 5 assigned, so BenutzerID 12 yields 3 and 8.
        /// </summary>
        public DataTable GetWareneingangsstandorteNotInByBenutzerID(object BenutzerID)
        {
            try
            {
                DataAccessParameterCollection pc = new DataAccessParameterCollection();

                // NOT EXISTS compares against SO.ID. For the all-null row that the RIGHT JOINs can
                // produce, that comparison never matches, so such a row appears here as well.
                string sql = @"SELECT SO.Name, SO.ID, TBL_ATTRIBUTE.Code, SO.Aktiv
                    FROM TBL_STANDORTE SO RIGHT OUTER JOIN
                    TBL_STANDORTE_ATTRIBUTE ON SO.ID = TBL_STANDORTE_ATTRIBUTE.StandortID RIGHT OUTER JOIN
                    TBL_ATTRIBUTE ON TBL_STANDORTE_ATTRIBUTE.AttributID = TBL_ATTRIBUTE.ID
                    WHERE (TBL_ATTRIBUTE.Code = 'WARENEINGANG') AND (TBL_ATTRIBUTE.Type = 'STANDORT')
                    AND (NOT EXISTS (SELECT * FROM MOD_BESTELLWESEN_WARENEINGANGSSTANDORTE_BENUTZER
                    WHERE SO.ID = MOD_BESTELLWESEN_WARENEINGANGSSTANDORTE_BENUTZER.StandortID 
                    AND  MOD_BESTELLWESEN_WARENEINGANGSSTANDORTE_BENUTZER.BenutzerID  = @BenutzerID))";

                pc.Add("@BenutzerID", BenutzerID, SqlDbType.Int);

                return Dal.getDataTable(sql, pc);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Lists the user's assignment rows with their location names. The ID column is the
        /// assignment row's own key, which DeleteWareneingangsstandort expects; StandortID is the
        /// location. The INNER JOIN drops assignments whose location row no longer exists.
        /// </summary>
        public DataTable GetWareneingangsstandorteByBenutzerID(object BenutzerID)
        {
            try
            {
                DataAccessParameterCollection pc = new DataAccessParameterCollection();

                string sql = @"SELECT TBL_STANDORTE.Name, MOD_BESTELLWESEN_WARENEINGANGSSTANDORTE_BENUTZER.StandortID, 
                    MOD_BESTELLWESEN_WARENEINGANGSSTANDORTE_BENUTZER.BenutzerID, 
                    MOD_BESTELLWESEN_WARENEINGANGSSTANDORTE_BENUTZER.DefaultWert,
                    MOD_BESTELLWESEN_WARENEINGANGSSTANDORTE_BENUTZER.ID
                    FROM MOD_BESTELLWESEN_WARENEINGANGSSTANDORTE_BENUTZER INNER JOIN
                    TBL_STANDORTE ON MOD_BESTELLWESEN_WARENEINGANGSSTANDORTE_BENUTZER.StandortID = TBL_STANDORTE.ID
                    WHERE MOD_BESTELLWESEN_WARENEINGANGSSTANDORTE_BENUTZER.BenutzerID  = @BenutzerID";

                pc.Add("@BenutzerID", BenutzerID, SqlDbType.Int);

                return Dal.getDataTable(sql, pc);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Returns the StandortID of the user's flagged default as text. It returns an empty string
        /// when no row is flagged or the query throws, so callers never receive null from it.
        /// </summary>
        public string GetWareneingangsstandortDefaultByBenutzerID(object BenutzerID)
        {
            try
            {
                DataAccessParameterCollection pc = new DataAccessParameterCollection();

                string sql = @"SELECT StandortID FROM MOD_BESTELLWESEN_WARENEINGANGSSTANDORTE_BENUTZER WHERE BenutzerID  = @BenutzerID AND DefaultWert = 1";

                pc.Add("@BenutzerID", BenutzerID, SqlDbType.Int);

                var Result = Dal.getScalar(sql, pc);
                // A null scalar means no row had DefaultWert = 1. It becomes an empty string, so
                // callers only need to test for empty text.
                if (Result == null) Result = "";
                return Result;
            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// Adds one assignment without clearing other defaults. Passing DefaultWert true while
        /// another row of the user is flagged leaves two defaults until
        /// UpdateWareneingangsstandortResetDefaults runs.
        /// </summary>
        public void AddWareneingangsstandort(object StandortID, object BenutzerID, object DefaultWert)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "INSERT INTO MOD_BESTELLWESEN_WARENEINGANGSSTANDORTE_BENUTZER (StandortID, BenutzerID, DefaultWert) VALUES(@StandortID, @BenutzerID, @DefaultWert)";

            pc.Add("@StandortID", StandortID, SqlDbType.Int);
            pc.Add("@BenutzerID", BenutzerID, SqlDbType.Int);
            pc.Add("@DefaultWert", DefaultWert, SqlDbType.Bit);

            Dal.sendStatement(sql, pc);
        }
        /// <summary>
        /// Sets the flag on the assignment that matches both IDs. To keep one default per user,
        /// call UpdateWareneingangsstandortResetDefaults for the user first and this method second;
        /// in the reverse order, the reset clears the flag that was just set.
        /// </summary>
        public void UpdateWareneingangsstandortSetDefault(object StandortID, object BenutzerID, object DefaultWert)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "UPDATE MOD_BESTELLWESEN_WARENEINGANGSSTANDORTE_BENUTZER SET DefaultWert = @DefaultWert WHERE StandortID = @StandortID AND BenutzerID = @BenutzerID";

            pc.Add("@DefaultWert", DefaultWert, SqlDbType.Bit);
            pc.Add("@StandortID", StandortID, SqlDbType.Int);
            pc.Add("@BenutzerID", BenutzerID, SqlDbType.Int);

            Dal.sendStatement(sql, pc);	//STANDARD Methode
        }
        /// <summary>
        /// Clears DefaultWert on every assignment of the user. Afterwards
        /// GetWareneingangsstandortDefaultByBenutzerID returns an empty string for that user until
        /// a default is set again.
        /// </summary>
        public void UpdateWareneingangsstandortResetDefaults(object BenutzerID)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "UPDATE MOD_BESTELLWESEN_WARENEINGANGSSTANDORTE_BENUTZER SET DefaultWert = 0 WHERE BenutzerID = @BenutzerID";

            pc.Add("@BenutzerID", BenutzerID, SqlDbType.Int);

            Dal.sendStatement(sql, pc);	//STANDARD Methode
        }
        /// <summary>
        /// Deletes by the assignment row's ID, not by StandortID. Pass the ID column from
        /// GetWareneingangsstandorteByBenutzerID.
        /// </summary>
        public void DeleteWareneingangsstandort(object ID)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "DELETE FROM MOD_BESTELLWESEN_WARENEINGANGSSTANDORTE_BENUTZER WHERE ID = @ID";
            
            pc.Add("@ID", ID, SqlDbType.Int);
            Dal.sendStatement(sql, pc);
        }
        #endregion

        #region Materialtypen
        /// <summary>
        /// Dienstleistung and Aktiv are bound as bit flags. The reader for this table is
        /// GetMaterialtypen, and its delete is DeleteMaterialtypByID; both sit in later regions.
        /// </summary>
        public void AddMaterialtyp(object Bezeichnung, object Dienstleistung, object Aktiv)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "INSERT INTO MOD_BESTELLWESEN_MATERIALTYPEN (Bezeichnung, Dienstleistung, Aktiv) VALUES(@Bezeichnung, @Dienstleistung, @Aktiv)";

            pc.Add("@Bezeichnung", Bezeichnung, SqlDbType.VarChar);
            pc.Add("@Dienstleistung", Dienstleistung, SqlDbType.Bit);
            pc.Add("@Aktiv", Aktiv, SqlDbType.Bit);


            Dal.sendStatement(sql, pc);
        }
        /// <summary>
        /// Updates the name and both flags of one material type, selected by ID, in one statement.
        /// </summary>
        public void UpdateMaterialtyp(int id, object Bezeichnung, object Dienstleistung, object Aktiv)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "Update MOD_BESTELLWESEN_MATERIALTYPEN set Bezeichnung = @Bezeichnung, Dienstleistung = @Dienstleistung, Aktiv = @Aktiv where ID = @ID";


            pc.Add("@Bezeichnung", Bezeichnung, SqlDbType.VarChar);
            pc.Add("@Dienstleistung", Dienstleistung, SqlDbType.Bit);
            pc.Add("@Aktiv", Aktiv, SqlDbType.Bit);
            pc.Add("@ID", id, SqlDbType.Int);

            Dal.sendStatement(sql, pc);
        }
        #endregion

        #region Einkaufergruppen
        /// <summary>
        /// Adds a buyer group with its name and active flag. Members live in the
        /// MOD_BESTELLWESEN_EINKAUEFERGRUPPEN_BENUTZER table, which this method does not touch.
        /// </summary>
        public void AddEKGruppe(object Bezeichnung, object Aktiv)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "INSERT INTO MOD_BESTELLWESEN_EINKAUEFERGRUPPEN (Bezeichnung, Aktiv) VALUES(@Bezeichnung, @Aktiv)";

            pc.Add("@Bezeichnung", Bezeichnung, SqlDbType.VarChar);
            pc.Add("@Aktiv", Aktiv, SqlDbType.Bit);


            Dal.sendStatement(sql, pc);
        }
        /// <summary>
        /// Renames a group and sets its active flag, selected by ID. Membership rows stay as they
        /// are.
        /// </summary>
        public void UpdateEKGruppe(int id, object Bezeichnung, object Aktiv)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "Update MOD_BESTELLWESEN_EINKAUEFERGRUPPEN set Bezeichnung = @Bezeichnung, Aktiv = @Aktiv where ID = @ID";


            pc.Add("@Bezeichnung", Bezeichnung, SqlDbType.VarChar);
            pc.Add("@Aktiv", Aktiv, SqlDbType.Bit);
            pc.Add("@ID", id, SqlDbType.Int);

            Dal.sendStatement(sql, pc);
        }
        /// <summary>
        /// Returns every buyer group, active or not, in database order.
        /// </summary>
        public DataTable GetEinkaeuferGruppen()
        {
            try
            {
                DataAccessParameterCollection pc = new DataAccessParameterCollection();

                string sql = "SELECT * FROM MOD_BESTELLWESEN_EINKAUEFERGRUPPEN";

                return Dal.getDataTable(sql, pc);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// This statement deletes only the group row; it does not delete the member rows that
        /// reference the group. DeleteEKGruppePlusBenutzerByID removes both.
        /// </summary>
        public void DeleteEinkaufsgruppeByID(object ID)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "DELETE FROM MOD_BESTELLWESEN_EINKAUEFERGRUPPEN WHERE ID = @ID";

            pc.Add("@ID", ID, SqlDbType.Int);

            Dal.sendStatement(sql, pc);
        }
        /// <summary>
        /// Removes a group and its member rows as one unit. Both deletes share one transaction and
        /// its connection, so either both take effect or neither does.
        /// </summary>
        public void DeleteEKGruppePlusBenutzerByID(object ID)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            pc.Add("@ID", ID, SqlDbType.Int);

            // The transaction comes from the data-access object and supplies the connection the
            // two commands use. Each command must also be given the transaction, because SqlClient
            // refuses to run a command on a connection with a pending transaction unless the
            // command is enlisted in it.
            SqlTransaction tx = Dal.BeginTransaction();

            string sql_BenutzerDelete = "DELETE FROM MOD_BESTELLWESEN_EINKAUEFERGRUPPEN_BENUTZER WHERE EKGruppenID = @ID";

            string sql_EKGruppe = "DELETE FROM MOD_BESTELLWESEN_EINKAUEFERGRUPPEN WHERE ID = @ID";

            SqlCommand BenutzerDelete = new SqlCommand(sql_BenutzerDelete);
            BenutzerDelete.Transaction = tx;
            BenutzerDelete.Connection = tx.Connection;
            BenutzerDelete.Parameters.Add(new SqlParameter("ID", ID));

            SqlCommand EKGruppeDelete = new SqlCommand(sql_EKGruppe);
            EKGruppeDelete.Transaction = tx;
            EKGruppeDelete.Connection = tx.Connection;
            EKGruppeDelete.Parameters.Add(new SqlParameter("ID", ID));

            try
            {
                // Member rows go first, so no member row ever points at a group that no longer
                // exists. A foreign key from the member table to the group table would otherwise
                // reject the group delete.
                BenutzerDelete.ExecuteNonQuery();
                EKGruppeDelete.ExecuteNonQuery();
                tx.Commit();
            }
            catch
            {
                // If either delete or the commit fails, Rollback undoes whatever ran, and the
                // original exception is rethrown unchanged to the caller.
                tx.Rollback();
                throw;
            }
        }
        #endregion

        #region Firmen
        /// <summary>
        /// Returns all suppliers, active or not, sorted by Name.
        /// </summary>
        public DataTable GetFirmen()
        {
            try
            {
                DataAccessParameterCollection pc = new DataAccessParameterCollection();

                string sql = "SELECT * FROM MOD_BESTELLWESEN_FIRMEN ORDER BY Name";

                return Dal.getDataTable(sql, pc);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Works like GetPSPElementeAktiv. Null returns only active suppliers; an ID adds that
        /// supplier even when it is inactive, and the result stays sorted by Name. Example: FirmaID
        /// 7 for an inactive supplier 7 returns the active list plus supplier 7 at its alphabetical
        /// place.
        /// </summary>
        public DataTable GetAktiveFirmen(object FirmaID = null)
        {
            try
            {
                DataAccessParameterCollection pc = new DataAccessParameterCollection();

                string sql = "";

                if (FirmaID == null)
                {
                    sql = "SELECT * FROM MOD_BESTELLWESEN_FIRMEN WHERE Aktiv = '1' ORDER BY Name";
                }
                else
                {
                    pc.Add("@ID", FirmaID, SqlDbType.Int);
                    sql = "SELECT * FROM MOD_BESTELLWESEN_FIRMEN WHERE Aktiv = '1' OR ID = @ID ORDER BY Name";
                }
                    

                return Dal.getDataTable(sql, pc);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Returns a table rather than a row: zero rows for an unknown ID, otherwise the matching
        /// row, or null when the query throws.
        /// </summary>
        public DataTable GetFirmaByID(object ID)
        {
            try
            {
                DataAccessParameterCollection pc = new DataAccessParameterCollection();

                string sql = "SELECT * FROM MOD_BESTELLWESEN_FIRMEN WHERE ID = @ID";

                pc.Add("@ID", ID, SqlDbType.Int);

                return Dal.getDataTable(sql, pc);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Looks the supplier number up as text. Nothing in these statements keeps the number
        /// unique, so the result can hold several rows.
        /// </summary>
        public DataTable GetFirmaByKreditorennummer(object Kreditorennummer)
        {
            try
            {
                DataAccessParameterCollection pc = new DataAccessParameterCollection();

                string sql = "SELECT * FROM MOD_BESTELLWESEN_FIRMEN WHERE Kreditorennummer = @Kreditorennummer";

                pc.Add("@Kreditorennummer", Kreditorennummer, SqlDbType.VarChar);

                return Dal.getDataTable(sql, pc);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Deletes only the supplier row. Its history rows in MOD_BESTELLWESEN_FIRMEN_HISTORIE are
        /// not removed by this statement.
        /// </summary>
        public void DeleteFirma(object ID)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "DELETE FROM MOD_BESTELLWESEN_FIRMEN WHERE ID = @ID";

            pc.Add("@ID", ID, SqlDbType.Int);

            Dal.sendStatement(sql, pc);
        }
        /// <summary>
        /// Inserts a supplier from loose values. The clsFirma overload below runs the same
        /// statement, so a column added to one must be added to both.
        /// </summary>
        public void AddFirma(object Name, object Kreditorennummer, object Niederlassung, object Ansprechpartner, object Strasse, object PLZ, object Ort, object Telefon, object Telefax, object Email, object Aktiv)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "INSERT INTO MOD_BESTELLWESEN_FIRMEN (Name, Kreditorennummer, Niederlassung, Ansprechpartner, Strasse, PLZ, Ort, Telefon, Telefax, Email, Aktiv) VALUES(@Name, @Kreditorennummer, @Niederlassung, @Ansprechpartner, @Strasse, @PLZ, @Ort, @Telefon, @Telefax, @Email, @Aktiv)";

            pc.Add("@Name", Name, SqlDbType.VarChar);
            pc.Add("@Kreditorennummer", Kreditorennummer, SqlDbType.VarChar);
            pc.Add("@Niederlassung", Niederlassung, SqlDbType.VarChar);
            pc.Add("@Ansprechpartner", Ansprechpartner, SqlDbType.VarChar);
            pc.Add("@Strasse", Strasse, SqlDbType.VarChar);
            pc.Add("@PLZ", PLZ, SqlDbType.VarChar);
            pc.Add("@Ort", Ort, SqlDbType.VarChar);
            pc.Add("@Telefon", Telefon, SqlDbType.VarChar);
            pc.Add("@Telefax", Telefax, SqlDbType.VarChar);
            pc.Add("@Email", Email, SqlDbType.VarChar);
            pc.Add("@Aktiv", Aktiv, SqlDbType.Bit);


            Dal.sendStatement(sql, pc);
        }
        /// <summary>
        /// Reads the underscore fields of clsFirma. _ID is not written, because the ID is not in
        /// the column list and the database supplies it.
        /// </summary>
        public void AddFirma(clsFirma Firma)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "INSERT INTO MOD_BESTELLWESEN_FIRMEN (Name, Kreditorennummer, Niederlassung, Ansprechpartner, Strasse, PLZ, Ort, Telefon, Telefax, Email, Aktiv) VALUES(@Name, @Kreditorennummer, @Niederlassung, @Ansprechpartner, @Strasse, @PLZ, @Ort, @Telefon, @Telefax, @Email, @Aktiv)";

            pc.Add("@Name", Firma._Name, SqlDbType.VarChar);
            pc.Add("@Kreditorennummer", Firma._Kreditorennummer, SqlDbType.VarChar);
            pc.Add("@Niederlassung", Firma._Niederlassung, SqlDbType.VarChar);
            pc.Add("@Ansprechpartner", Firma._Ansprechpartner, SqlDbType.VarChar);
            pc.Add("@Strasse", Firma._Strasse, SqlDbType.VarChar);
            pc.Add("@PLZ", Firma._PLZ, SqlDbType.VarChar);
            pc.Add("@Ort", Firma._Ort, SqlDbType.VarChar);
            pc.Add("@Telefon", Firma._Telefon, SqlDbType.VarChar);
            pc.Add("@Telefax", Firma._Telefax, SqlDbType.VarChar);
            pc.Add("@Email", Firma._Email, SqlDbType.VarChar);
            pc.Add("@Aktiv", Firma._Aktiv, SqlDbType.Bit);


            Dal.sendStatement(sql, pc);
        }
        /// <summary>
        /// Appends one change record for a supplier: the field name, its value and who made the
        /// change. Nothing here reads the current supplier row, so the caller decides what gets
        /// logged.
        /// </summary>
        public void AddFirmenHistorie(object FirmenID, object Feld, object Wert, object BenutzerID, object Benutzername)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "INSERT INTO MOD_BESTELLWESEN_FIRMEN_HISTORIE (FirmenID, Feld, Wert, BenutzerID, Benutzername) VALUES(@FirmenID, @Feld, @Wert, @BenutzerID, @Benutzername)";

            pc.Add("@FirmenID", FirmenID, SqlDbType.Int);
            pc.Add("@Feld", Feld, SqlDbType.VarChar);
            pc.Add("@Wert", Wert, SqlDbType.VarChar);
            pc.Add("@BenutzerID", BenutzerID, SqlDbType.Int);
            pc.Add("@Benutzername", Benutzername, SqlDbType.VarChar);

            Dal.sendStatement(sql, pc);
        }
        /// <summary>
        /// Returns the history of one supplier with the highest ID first.
        /// </summary>
        public DataTable GetFirmenHistorieByID(object FirmenID)
        {
            try
            {
                DataAccessParameterCollection pc = new DataAccessParameterCollection();

                string sql = "SELECT * FROM MOD_BESTELLWESEN_FIRMEN_HISTORIE WHERE FirmenID = @FirmenID ORDER BY ID DESC";

                pc.Add("@FirmenID", FirmenID, SqlDbType.Int);

                return Dal.getDataTable(sql, pc);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Overwrites every column of one supplier. Fields that should keep their value must be
        /// passed with their current values, because all of them are set.
        /// </summary>
        public void UpdateFirma(object ID, object Name, object Kreditorennummer, object Niederlassung, object Ansprechpartner, object Strasse, object PLZ, object Ort, object Telefon, object Telefax, object Email, object Aktiv)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();


            string sql = "UPDATE MOD_BESTELLWESEN_FIRMEN " +
                "SET Name = @Name, Kreditorennummer = @Kreditorennummer, Niederlassung = @Niederlassung, Ansprechpartner = @Ansprechpartner, Strasse = @Strasse, PLZ =  @PLZ, Ort = @Ort, Telefon = @Telefon, Telefax = @Telefax, Email = @Email, Aktiv = @Aktiv " +
                "WHERE ID = @ID";

            pc.Add("@Name", Name, SqlDbType.VarChar);
            pc.Add("@Kreditorennummer", Kreditorennummer, SqlDbType.VarChar);
            pc.Add("@Niederlassung", Niederlassung, SqlDbType.VarChar);
            pc.Add("@Ansprechpartner", Ansprechpartner, SqlDbType.VarChar);
            pc.Add("@Strasse", Strasse, SqlDbType.VarChar);
            pc.Add("@PLZ", PLZ, SqlDbType.VarChar);
            pc.Add("@Ort", Ort, SqlDbType.VarChar);
            pc.Add("@Telefon", Telefon, SqlDbType.VarChar);
            pc.Add("@Telefax", Telefax, SqlDbType.VarChar);
            pc.Add("@Email", Email, SqlDbType.VarChar);
            pc.Add("@Aktiv", Aktiv, SqlDbType.Bit);
            pc.Add("@ID", ID, SqlDbType.Int);

            Dal.sendStatement(sql, pc);
        }
        /// <summary>
        /// Runs the same statement as the loose-value overload, taking _ID from the object for the
        /// WHERE clause.
        /// </summary>
        public void UpdateFirma(clsFirma Firma)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();


            string sql = "UPDATE MOD_BESTELLWESEN_FIRMEN " +
                "SET Name = @Name, Kreditorennummer = @Kreditorennummer, Niederlassung = @Niederlassung, Ansprechpartner = @Ansprechpartner, Strasse = @Strasse, PLZ =  @PLZ, Ort = @Ort, Telefon = @Telefon, Telefax = @Telefax, Email = @Email, Aktiv = @Aktiv " +
                "WHERE ID = @ID";

            pc.Add("@Name", Firma._Name, SqlDbType.VarChar);
            pc.Add("@Kreditorennummer", Firma._Kreditorennummer, SqlDbType.VarChar);
            pc.Add("@Niederlassung", Firma._Niederlassung, SqlDbType.VarChar);
            pc.Add("@Ansprechpartner", Firma._Ansprechpartner, SqlDbType.VarChar);
            pc.Add("@Strasse", Firma._Strasse, SqlDbType.VarChar);
            pc.Add("@PLZ", Firma._PLZ, SqlDbType.VarChar);
            pc.Add("@Ort", Firma._Ort, SqlDbType.VarChar);
            pc.Add("@Telefon", Firma._Telefon, SqlDbType.VarChar);
            pc.Add("@Telefax", Firma._Telefax, SqlDbType.VarChar);
            pc.Add("@Email", Firma._Email, SqlDbType.VarChar);
            pc.Add("@Aktiv", Firma._Aktiv, SqlDbType.Bit);
            pc.Add("@ID", Firma._ID, SqlDbType.Int);

            Dal.sendStatement(sql, pc);
        }
        #endregion

        #region Aktenzeichen
        /// <summary>
        /// Returns the Aktenzeichen rows owned by one user. Entries are kept per BenutzerID, so
        /// each user sees only their own.
        /// </summary>
        public DataTable GetAktenzeichenByBenutzerID(object BenutzerID)
        {
            try
            {
                DataAccessParameterCollection pc = new DataAccessParameterCollection();

                string sql = "SELECT * FROM MOD_BESTELLWESEN_AKTENZEICHEN WHERE BenutzerID=@BenutzerID";

                pc.Add("@BenutzerID", BenutzerID, SqlDbType.Int);


                return Dal.getDataTable(sql, pc);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Creates an entry tied to the given user; the ID comes from the database.
        /// </summary>
        public void AddAktenzeichen(object Bezeichnung, object BenutzerID)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "INSERT INTO MOD_BESTELLWESEN_AKTENZEICHEN (Bezeichnung, BenutzerID) VALUES(@Bezeichnung, @BenutzerID)";

            pc.Add("@Bezeichnung", Bezeichnung, SqlDbType.VarChar);
            pc.Add("@BenutzerID", BenutzerID, SqlDbType.Int);


            Dal.sendStatement(sql, pc);
        }
        /// <summary>
        /// Renames one entry, selected by ID. The argument order is Bezeichnung first and ID
        /// second, the reverse of most methods here.
        /// </summary>
        public void UpdateAktenzeichen(object Bezeichnung, object ID)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "UPDATE MOD_BESTELLWESEN_AKTENZEICHEN SET Bezeichnung = @Bezeichnung WHERE ID = @ID";

            pc.Add("@Bezeichnung", Bezeichnung, SqlDbType.VarChar);
            pc.Add("@ID", ID, SqlDbType.Int);

            Dal.sendStatement(sql, pc);	//STANDARD Methode
        }
        /// <summary>
        /// Deletes by ID. Orders that point at the entry still load through the LEFT OUTER JOIN in
        /// GetBestellungenByBestellID, with a null Aktenzeichen column.
        /// </summary>
        public void DeleteAktenzeichen(object ID)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "DELETE FROM MOD_BESTELLWESEN_AKTENZEICHEN WHERE ID = @ID";

            pc.Add("@ID", ID, SqlDbType.Int);

            Dal.sendStatement(sql, pc);
        }
        #endregion

        #region Mengeneinheiten
        /// <summary>
        /// Reads units from TBL_INVENTAR_MENGENEINHEITEN, sorted by Bezeichnung. The order-line
        /// queries join this same table for their Einheit column.
        /// </summary>
        public DataTable GetMengeneinheiten()
        {
            try
            {
                DataAccessParameterCollection pc = new DataAccessParameterCollection();

                string sql = "SELECT * FROM TBL_INVENTAR_MENGENEINHEITEN ORDER BY Bezeichnung";

                return Dal.getDataTable(sql, pc);
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion

        #region Kontierungstypen
        /// <summary>
        /// Returns all types sorted by the Kontierung code.
        /// </summary>
        public DataTable GetKontierungstypen()
        {
            try
            {
                DataAccessParameterCollection pc = new DataAccessParameterCollection();

                string sql = "SELECT * FROM MOD_BESTELLWESEN_KONTIERUNGSTYPEN ORDER BY Kontierung";

                return Dal.getDataTable(sql, pc);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Counts the rows whose Kontierung equals the given code, so a result above 0 means the
        /// code already exists. If the scalar cannot be parsed, for example when it comes back
        /// null, TryParse leaves Anzahl at 0.
        /// </summary>
        public int GetKontierungstypCountByKontierung(object kontierung)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "SELECT COUNT(*) FROM MOD_BESTELLWESEN_KONTIERUNGSTYPEN WHERE Kontierung = @Kontierung";

            pc.Add("@Kontierung", kontierung, SqlDbType.VarChar);

            string Result = Dal.getScalar(sql, pc);
            int Anzahl = 0;
            int.TryParse(Result, out Anzahl);

            return Anzahl;
        }
        /// <summary>
        /// Adds a type with its code and description. It does not check for duplicates;
        /// GetKontierungstypCountByKontierung can be asked first.
        /// </summary>
        public void AddKontierungstyp(object Kontierung, object Beschreibung)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "INSERT INTO MOD_BESTELLWESEN_KONTIERUNGSTYPEN (Kontierung, Beschreibung) VALUES(@Kontierung, @Beschreibung)";

            pc.Add("@Kontierung", Kontierung, SqlDbType.VarChar);
            pc.Add("@Beschreibung", Beschreibung, SqlDbType.VarChar);


            Dal.sendStatement(sql, pc);
        }
        /// <summary>
        /// Updates the code and description of the row with the given ID.
        /// </summary>
        public void UpdateKontierungstyp(int id, object Kontierung, object Beschreibung)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "Update MOD_BESTELLWESEN_KONTIERUNGSTYPEN SET Kontierung = @Kontierung, Beschreibung = @Beschreibung WHERE ID = @ID";


            pc.Add("@Kontierung", Kontierung, SqlDbType.VarChar);
            pc.Add("@Beschreibung", Beschreibung, SqlDbType.VarChar);
            pc.Add("@ID", id, SqlDbType.Int);

            Dal.sendStatement(sql, pc);
        }
        /// <summary>
        /// Deletes one type by ID. Order lines store the type as text in Kontierungstyp, not by
        /// this ID.
        /// </summary>
        public void DeleteKontierungstypByID(object ID)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "DELETE FROM MOD_BESTELLWESEN_KONTIERUNGSTYPEN WHERE ID = @ID";

            pc.Add("@ID", ID, SqlDbType.Int);

            Dal.sendStatement(sql, pc);
        }
        #endregion

        #region Materialtypen
        /// <summary>
        /// Returns all material types sorted by Bezeichnung. Add and update for this table sit in
        /// the earlier Materialtypen region.
        /// </summary>
        public DataTable GetMaterialtypen()
        {
            try
            {
                DataAccessParameterCollection pc = new DataAccessParameterCollection();

                string sql = "SELECT * FROM MOD_BESTELLWESEN_MATERIALTYPEN ORDER BY Bezeichnung";

                return Dal.getDataTable(sql, pc);
            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion

        #region Material
        /// <summary>
        /// The INNER JOIN leaves out material rows without a matching TBL_WARENGRUPPEN row. The
        /// group name arrives as an extra Name column after all material columns.
        /// </summary>
        public DataTable GetMaterial()
        {
            try
            {
                DataAccessParameterCollection pc = new DataAccessParameterCollection();

                string sql = @"SELECT MOD_BESTELLWESEN_MATERIAL.*, TBL_WARENGRUPPEN.Name
                    FROM MOD_BESTELLWESEN_MATERIAL INNER JOIN
                    TBL_WARENGRUPPEN ON MOD_BESTELLWESEN_MATERIAL.WarengruppenID = TBL_WARENGRUPPEN.ID";


                return Dal.getDataTable(sql, pc);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Reads one material row without the group join, so a row with no group is still found
        /// here, unlike in GetMaterial.
        /// </summary>
        public DataTable GetMaterialByID(object ID)
        {
            try
            {
                DataAccessParameterCollection pc = new DataAccessParameterCollection();

                string sql = @"SELECT *  FROM MOD_BESTELLWESEN_MATERIAL WHERE ID = @ID";

                pc.Add("@ID", ID, SqlDbType.Int);

                return Dal.getDataTable(sql, pc);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Deletes from MOD_BESTELLWESEN_MATERIALTYPEN, the material types table, even though it
        /// sits in the Material region.
        /// </summary>
        public void DeleteMaterialtypByID(object ID)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "DELETE FROM MOD_BESTELLWESEN_MATERIALTYPEN WHERE ID = @ID";

            pc.Add("@ID", ID, SqlDbType.Int);

            Dal.sendStatement(sql, pc);
        }
        #endregion

        #region Bestellpositionen
        /// <summary>
        /// Counts the lines of one order that have neither a product group nor an
        /// account-assignment type; an empty Kontierungstyp counts as missing. Example: lines
        /// (WarengruppenID null, Kontierungstyp empty), (null, K) and (3, null) give 1. The count
        /// comes back as text.
        /// </summary>
        public string GetCountMissingKontierungAndKSTbyBestellungID(object BestellungID)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = @"SELECT COUNT(*) FROM MOD_BESTELLWESEN_BESTELLPOSITIONEN
                            WHERE WarengruppenID IS NULL 
                            AND (Kontierungstyp = '' OR Kontierungstyp IS NULL) 
                            AND BestellungID = @BestellungID";

            pc.Add("@BestellungID", BestellungID, SqlDbType.Int);


            return Dal.getScalar(sql, pc);
        }
        /// <summary>
        /// Returns the active lines of one supplier, with only the newest row (highest ID) kept for
        /// each description, as a list of items ordered before. The MAX(ID) subquery is limited to
        /// active rows of the same supplier, so rows of another supplier or inactive rows with that
        /// description do not drop this supplier's item.
        /// </summary>
        public DataTable GetBestellpositionenByFirmenIDAktiv(object FirmaID)
        {
            try
            {
                DataAccessParameterCollection pc = new DataAccessParameterCollection();
                // The INNER JOIN on units runs before the MAX(ID) choice takes effect. If the
                // newest active line for a description has no unit row, the subquery still picks
                // its ID, the join drops it, and that description is missing from the result.
                string sql = @"SELECT 
                                 a.Katalognummer
                                ,a.Bezeichnung
                                ,a.Kontierungstyp
                                ,a.MengeneinheitID
                                ,TBL_INVENTAR_MENGENEINHEITEN.Bezeichnung AS Einheit
                                ,a.Preis
								,a.PreisProEinheit
                                ,a.WarengruppenID
                                ,a.MaterialtypID
                                ,a.MwStSatz
                                FROM MOD_BESTELLWESEN_BESTELLPOSITIONEN a
                                INNER JOIN
                                    TBL_INVENTAR_MENGENEINHEITEN ON a.MengeneinheitID = TBL_INVENTAR_MENGENEINHEITEN.ID
                                WHERE
                                    a.FirmaID = @FirmaID  AND a.Aktiv = 1
                                AND
                                    a.ID =
                                    (SELECT MAX(ID)
                                    FROM MOD_BESTELLWESEN_BESTELLPOSITIONEN
                                    WHERE Bezeichnung = a.Bezeichnung AND FirmaID = a.FirmaID AND Aktiv = 1)
                                ORDER BY a.Bezeichnung";


                pc.Add("@FirmaID", FirmaID, SqlDbType.Int);


                return Dal.getDataTable(sql, pc);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the result of the system procedure sp_fkeys for one table. Its FKTABLE_NAME and
        /// FKCOLUMN_NAME columns fit the tableName and columnName arguments of
        /// GetCountOfOccurrences.
        /// </summary>
        public DataTable GetAllReferencedTables(string tableName)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            // EXEC passes @TableName positionally to the procedure's first argument, the
            // primary-key table name. The rows therefore describe foreign keys in other tables
            // that point at the given table.
            string sql = "EXEC sp_fkeys @TableName";

            pc.Add("@TableName", tableName, SqlDbType.VarChar);


            return Dal.getDataTable(sql, pc);
        }

        /// <summary>
        /// Counts the rows of any table whose column equals the ID. Table and column names cannot
        /// be SQL parameters, so QuoteIdentifier brackets them and they are spliced into the text;
        /// only the ID is bound. int.Parse throws when the scalar is not numeric text.
        /// </summary>
        public int GetCountOfOccurrences(string tableName, string columnName, object ID)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "SELECT COUNT(*) FROM " + QuoteIdentifier(tableName) +
                " WHERE " + QuoteIdentifier(columnName) + " = @ID";

            pc.Add("@ID", ID, SqlDbType.Int);

            return int.Parse(Dal.getScalar(sql, pc));
        }

        /// <summary>
        /// Brackets a possibly schema-qualified name for use in SQL text. Example: dbo.Tbl becomes
        /// [dbo].[Tbl].
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            // A null or empty name is returned as given, without brackets.
            if (string.IsNullOrEmpty(name)) return name;
            // Each dot-separated part is bracketed on its own, so a schema-qualified name stays
            // two identifiers. A dot inside brackets is still treated as a separator.
            string[] parts = name.Split('.');
            // For each part, spaces are trimmed, outer brackets are stripped, any remaining ] is
            // doubled, and the result is wrapped in brackets. Examples: a part padded with spaces
            // around [Kunden] becomes [Kunden]; a]b becomes [a]]b]. Doubling ] is the T-SQL escape
            // inside brackets, so a part cannot end its bracket early.
            for (int i = 0; i < parts.Length; i++)
                parts[i] = "[" + parts[i].Trim().Trim('[', ']').Replace("]", "]]") + "]";
            return string.Join(".", parts);
        }

        /// <summary>
        /// Lists every line ever ordered from one supplier, across all orders, with the ordering
        /// user.
        /// </summary>
        public DataTable GetBestellpositionenByFirmenID(object FirmaID)
        {
            try
            {
                DataAccessParameterCollection pc = new DataAccessParameterCollection();

                // BestellungID appears twice, once converted to varchar(10) as BestellungsID and
                // once as the number. The join to orders adds the ordering user's BenutzerID, and
                // lines whose order or unit row is missing drop out. The newest line comes first
                // by ID.
                string sql = @"SELECT CONVERT(varchar(10), MOD_BESTELLWESEN_BESTELLPOSITIONEN.BestellungID)  AS BestellungsID, MOD_BESTELLWESEN_BESTELLPOSITIONEN.BestellungID,
                     MOD_BESTELLWESEN_BESTELLPOSITIONEN.Katalognummer,MOD_BESTELLWESEN_BESTELLPOSITIONEN.Bezeichnung,MOD_BESTELLWESEN_BESTELLPOSITIONEN.Kontierungstyp,
                    TBL_INVENTAR_MENGENEINHEITEN.Bezeichnung AS Einheit,MOD_BESTELLWESEN_BESTELLPOSITIONEN.Anzahl,MOD_BESTELLWESEN_BESTELLPOSITIONEN.Preis
	                ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.ID
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.FirmaID    
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.AnzahlGeliefert
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.AnzahlStoriert
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.MwStSatz     
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.MengeneinheitID
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.MaterialtypID
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.Vereinzeln
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.PreisProEinheit    
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.Kurztext     
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.KurztextRTF
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.PSPElementID
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.COAuftragID
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.KostenstelleAbweichend
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.KostenstellenID
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.WareneingansstandortID
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.WarengruppenID
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.IstAnlage
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.Liefertermin
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.OhneRechnung
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.WareneingangErfolgt
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.Aktiv
                    ,MOD_BESTELLWESEN_BESTELLUNGEN.BenutzerID
                    FROM MOD_BESTELLWESEN_BESTELLPOSITIONEN INNER JOIN
                    TBL_INVENTAR_MENGENEINHEITEN ON MOD_BESTELLWESEN_BESTELLPOSITIONEN.MengeneinheitID = TBL_INVENTAR_MENGENEINHEITEN.ID
                    INNER JOIN
                    MOD_BESTELLWESEN_BESTELLUNGEN ON MOD_BESTELLWESEN_BESTELLPOSITIONEN.BestellungID = MOD_BESTELLWESEN_BESTELLUNGEN.ID
                    WHERE MOD_BESTELLWESEN_BESTELLPOSITIONEN.FirmaID = @FirmaID
                    ORDER BY MOD_BESTELLWESEN_BESTELLPOSITIONEN.ID DESC";

                pc.Add("@FirmaID", FirmaID, SqlDbType.Int);

                return Dal.getDataTable(sql, pc);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Deletes one line by ID. The order's stored Summe is not recomputed here;
        /// UpdateBestellungSumme writes it separately.
        /// </summary>
        public void DeleteBestellposition(object ID)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "DELETE FROM MOD_BESTELLWESEN_BESTELLPOSITIONEN WHERE ID = @ID";

            pc.Add("@ID", ID, SqlDbType.Int);

            Dal.sendStatement(sql, pc);
        }
        /// <summary>
        /// Writes every column from clsBestellposition except _ID, which the database supplies. The
        /// column list and the VALUES list are matched by position, so a new column must go at the
        /// same place in both, and into UpdateBestellposition.
        /// </summary>
        public void AddBestellposition(clsBestellposition Position)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = @"INSERT INTO MOD_BESTELLWESEN_BESTELLPOSITIONEN (BestellungID ,FirmaID ,Anzahl ,AnzahlGeliefert ,AnzahlStoriert ,MwStSatz
                  ,Preis ,MengeneinheitID ,MaterialtypID ,Vereinzeln ,PreisProEinheit ,Bezeichnung, Katalognummer ,Kurztext ,KurztextRTF ,Kontierungstyp
                  ,PSPElementID, COAuftragID ,KostenstelleAbweichend ,KostenstellenID ,WareneingansstandortID
                  ,WarengruppenID ,IstAnlage ,Liefertermin ,OhneRechnung ,WareneingangErfolgt, Aktiv) 
                VALUES
                  (@BestellungID ,@FirmaID ,@Anzahl ,@AnzahlGeliefert ,@AnzahlStoriert ,@MwStSatz
                  ,@Preis ,@MengeneinheitID, @MaterialtypID ,@Vereinzeln ,@PreisProEinheit ,@Bezeichnung, @Katalognummer ,@Kurztext ,@KurztextRTF ,@Kontierungstyp
                  ,@PSPElementID, @COAuftragID ,@KostenstelleAbweichend ,@KostenstellenID ,@WareneingansstandortID
                  ,@WarengruppenID ,@IstAnlage ,@Liefertermin ,@OhneRechnung ,@WareneingangErfolgt ,@Aktiv)";


            
            pc.Add("@BestellungID",Position._BestellungID, SqlDbType.Int);
            pc.Add("@FirmaID",Position._FirmaID, SqlDbType.Int);
            pc.Add("@Anzahl",Position._Anzahl, SqlDbType.Int);
            pc.Add("@AnzahlGeliefert",Position._AnzahlGeliefert, SqlDbType.Int);
            pc.Add("@AnzahlStoriert",Position._AnzahlStoriert, SqlDbType.Int);
            pc.Add("@MwStSatz",Position._MwStSatz, SqlDbType.Int);
            pc.Add("@Preis",Position._Preis, SqlDbType.Decimal);
            pc.Add("@MengeneinheitID",Position._MengeneinheitID, SqlDbType.Int);
            pc.Add("@MaterialtypID",Position._MaterialtypID, SqlDbType.Int);
            pc.Add("@Vereinzeln",Position._Vereinzeln, SqlDbType.Bit);
            pc.Add("@PreisProEinheit",Position._PreisProEinheit, SqlDbType.Int);
            pc.Add("@Bezeichnung",Position._Bezeichnung, SqlDbType.VarChar);
            pc.Add("@Katalognummer", Position._Katalognummer, SqlDbType.VarChar);
            pc.Add("@Kurztext",Position._Kurztext, SqlDbType.VarChar);
            pc.Add("@KurztextRTF",Position._KurztextRTF, SqlDbType.VarChar);
            pc.Add("@Kontierungstyp",Position._Kontierungstyp, SqlDbType.VarChar);
            pc.Add("@PSPElementID",Position._PSPElementID, SqlDbType.Int);
            pc.Add("@COAuftragID",Position._COAuftragID, SqlDbType.Int);
            pc.Add("@KostenstelleAbweichend",Position._KostenstelleAbweichend, SqlDbType.Bit);
            pc.Add("@KostenstellenID",Position._KostenstellenID, SqlDbType.Int);
            pc.Add("@WareneingansstandortID",Position._WareneingansstandortID, SqlDbType.Int);
            pc.Add("@WarengruppenID",Position._WarengruppenID, SqlDbType.Int);
            pc.Add("@IstAnlage",Position._IstAnlage, SqlDbType.Bit);
            pc.Add("@Liefertermin",Position._Liefertermin, SqlDbType.VarChar);
            pc.Add("@OhneRechnung", Position._OhneRechnung, SqlDbType.Bit);
            pc.Add("@WareneingangErfolgt", Position._WareneingangErfolgt, SqlDbType.Bit);
            pc.Add("@Aktiv", Position._Aktiv, SqlDbType.Bit);

            Dal.sendStatement(sql, pc);
        }

        /// <summary>
        /// Saves the cost-centre list as text under the fixed key: it updates the row when one
        /// exists and inserts one otherwise. GetKostenstellenBestellwesenrelevant reads it back.
        /// </summary>
        public void UpdateKostenstellenBestellwesenrelevant(string IDs)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "SELECT Count(*) FROM TBL_ANWENDUNG WHERE Schluessel = 'Settings.ZENRAVO-Bestellwesen-Kostenstellen'";

            // COUNT(*) always produces one row, and its value decides between UPDATE and INSERT
            // below.
            int count = int.Parse(Dal.getScalar(sql, pc));

            // SqlParameter objects are built and added to the same collection the count used. The
            // count statement ignores them, and both later statements name both values.
            SqlParameter inputParam = new SqlParameter("@Schluessel", "Settings.ZENRAVO-Bestellwesen-Kostenstellen");
            inputParam.SqlDbType = SqlDbType.VarChar;
            SqlParameter inputParam1 = new SqlParameter("Wert", IDs);
            inputParam1.SqlDbType = SqlDbType.VarChar;

            pc.Add(inputParam);
            pc.Add(inputParam1);

            // A count above 0 updates every row with the key; a count of 0 inserts exactly one
            // row.
            if (count > 0)
            {
                sql = "UPDATE TBL_ANWENDUNG SET Wert = @Wert WHERE Schluessel = @Schluessel";
                Dal.ExecuteNonQuery(sql, pc);
            }
            else
            {
                sql = "INSERT INTO TBL_ANWENDUNG (Wert, Schluessel) VALUES (@Wert, @Schluessel)";
                Dal.ExecuteNonQuery(sql, pc);
            }
        }

        /// <summary>
        /// Overwrites every column of one line, including BestellungID and FirmaID, so changing
        /// those fields moves the line. _ID selects the row.
        /// </summary>
        public void UpdateBestellposition(clsBestellposition Position)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = @"UPDATE MOD_BESTELLWESEN_BESTELLPOSITIONEN SET BestellungID = @BestellungID ,FirmaID = @FirmaID ,Anzahl = @Anzahl ,AnzahlGeliefert = @AnzahlGeliefert,
                   AnzahlStoriert = @AnzahlStoriert ,MwStSatz = @MwStSatz ,Preis = @Preis ,MengeneinheitID = @MengeneinheitID ,MaterialtypID = @MaterialtypID ,Vereinzeln = @Vereinzeln ,PreisProEinheit = @PreisProEinheit ,Bezeichnung = @Bezeichnung,
                   Katalognummer = @Katalognummer, Kurztext = @Kurztext ,KurztextRTF = @KurztextRTF ,Kontierungstyp = @Kontierungstyp ,PSPElementID = @PSPElementID, COAuftragID = @COAuftragID ,KostenstelleAbweichend = @KostenstelleAbweichend ,KostenstellenID = @KostenstellenID,
                   WareneingansstandortID = @WareneingansstandortID ,WarengruppenID = @WarengruppenID ,IstAnlage = @IstAnlage ,Liefertermin = @Liefertermin ,OhneRechnung = @OhneRechnung,
                   WareneingangErfolgt = @WareneingangErfolgt ,Aktiv = @Aktiv WHERE ID = @ID";



            pc.Add("@BestellungID", Position._BestellungID, SqlDbType.Int);
            pc.Add("@FirmaID", Position._FirmaID, SqlDbType.Int);
            pc.Add("@Anzahl", Position._Anzahl, SqlDbType.Int);
            pc.Add("@AnzahlGeliefert", Position._AnzahlGeliefert, SqlDbType.Int);
            pc.Add("@AnzahlStoriert", Position._AnzahlStoriert, SqlDbType.Int);
            pc.Add("@MwStSatz", Position._MwStSatz, SqlDbType.Int);
            pc.Add("@Preis", Position._Preis, SqlDbType.Decimal);
            pc.Add("@MengeneinheitID", Position._MengeneinheitID, SqlDbType.Int);
            pc.Add("@MaterialtypID", Position._MaterialtypID, SqlDbType.Int);
            pc.Add("@Vereinzeln", Position._Vereinzeln, SqlDbType.Bit);
            pc.Add("@PreisProEinheit", Position._PreisProEinheit, SqlDbType.Int);
            pc.Add("@Bezeichnung", Position._Bezeichnung, SqlDbType.VarChar);
            pc.Add("@Katalognummer", Position._Katalognummer, SqlDbType.VarChar);
            pc.Add("@Kurztext", Position._Kurztext, SqlDbType.VarChar);
            pc.Add("@KurztextRTF", Position._KurztextRTF, SqlDbType.VarChar);
            pc.Add("@Kontierungstyp", Position._Kontierungstyp, SqlDbType.VarChar);
            pc.Add("@PSPElementID", Position._PSPElementID, SqlDbType.Int);
            pc.Add("@COAuftragID", Position._COAuftragID, SqlDbType.Int);
            pc.Add("@KostenstelleAbweichend", Position._KostenstelleAbweichend, SqlDbType.Bit);
            pc.Add("@KostenstellenID", Position._KostenstellenID, SqlDbType.Int);
            pc.Add("@WareneingansstandortID", Position._WareneingansstandortID, SqlDbType.Int);
            pc.Add("@WarengruppenID", Position._WarengruppenID, SqlDbType.Int);
            pc.Add("@IstAnlage", Position._IstAnlage, SqlDbType.Bit);
            pc.Add("@Liefertermin", Position._Liefertermin, SqlDbType.VarChar);
            pc.Add("@OhneRechnung", Position._OhneRechnung, SqlDbType.Bit);
            pc.Add("@WareneingangErfolgt", Position._WareneingangErfolgt, SqlDbType.Bit);
            pc.Add("@Aktiv", Position._Aktiv, SqlDbType.Bit);
            pc.Add("@ID", Position._ID, SqlDbType.Int);

            Dal.sendStatement(sql, pc);
        }
        #endregion

        #region Bestellungen
        /// <summary>
        /// Lists every order with display names for user, cost centre, status and supplier, newest
        /// first.
        /// </summary>
        public DataTable GetBestellungenAlle()
        {
            try
            {
                DataAccessParameterCollection pc = new DataAccessParameterCollection();

                // The four INNER JOINs list an order only if its user, supplier, status and
                // cost-centre rows all exist. Benutzer is built as Nachname, comma, Vorname; for
                // example, A and B give A, B. Under default SQL Server settings it is null if
                // either part is null.
                string sql = @"SELECT MOD_BESTELLWESEN_BESTELLUNGEN.*, TBL_BENUTZER.Nachname + ', ' + TBL_BENUTZER.Vorname AS Benutzer, 
                      TBL_KOSTENSTELLEN.Name AS Kostenstelle, MOD_BESTELLWESEN_STATUS.Bezeichnung AS Status, 
                      MOD_BESTELLWESEN_FIRMEN.Kreditorennummer, MOD_BESTELLWESEN_FIRMEN.Name AS Firma
                      FROM MOD_BESTELLWESEN_BESTELLUNGEN INNER JOIN
                      TBL_BENUTZER ON MOD_BESTELLWESEN_BESTELLUNGEN.BenutzerID = TBL_BENUTZER.ID INNER JOIN
                      MOD_BESTELLWESEN_FIRMEN ON MOD_BESTELLWESEN_BESTELLUNGEN.FirmaID = MOD_BESTELLWESEN_FIRMEN.ID INNER JOIN
                      MOD_BESTELLWESEN_STATUS ON MOD_BESTELLWESEN_BESTELLUNGEN.StatusID = MOD_BESTELLWESEN_STATUS.ID INNER JOIN
                      TBL_KOSTENSTELLEN ON MOD_BESTELLWESEN_BESTELLUNGEN.KostenstellenID = TBL_KOSTENSTELLEN.id ORDER BY MOD_BESTELLWESEN_BESTELLUNGEN.ID DESC";


                return Dal.getDataTable(sql, pc);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Uses the same columns and joins as GetBestellungenAlle, limited to the orders placed by
        /// one user.
        /// </summary>
        public DataTable GetBestellungenByBenutzerID(object BenutzerID)
        {
            try
            {
                DataAccessParameterCollection pc = new DataAccessParameterCollection();

                string sql = @"SELECT MOD_BESTELLWESEN_BESTELLUNGEN.*, TBL_BENUTZER.Nachname + ', ' + TBL_BENUTZER.Vorname AS Benutzer, 
                      TBL_KOSTENSTELLEN.Name AS Kostenstelle, MOD_BESTELLWESEN_STATUS.Bezeichnung AS Status, 
                      MOD_BESTELLWESEN_FIRMEN.Kreditorennummer, MOD_BESTELLWESEN_FIRMEN.Name AS Firma
                      FROM MOD_BESTELLWESEN_BESTELLUNGEN INNER JOIN
                      TBL_BENUTZER ON MOD_BESTELLWESEN_BESTELLUNGEN.BenutzerID = TBL_BENUTZER.ID INNER JOIN
                      MOD_BESTELLWESEN_FIRMEN ON MOD_BESTELLWESEN_BESTELLUNGEN.FirmaID = MOD_BESTELLWESEN_FIRMEN.ID INNER JOIN
                      MOD_BESTELLWESEN_STATUS ON MOD_BESTELLWESEN_BESTELLUNGEN.StatusID = MOD_BESTELLWESEN_STATUS.ID INNER JOIN
                      TBL_KOSTENSTELLEN ON MOD_BESTELLWESEN_BESTELLUNGEN.KostenstellenID = TBL_KOSTENSTELLEN.id
                       WHERE MOD_BESTELLWESEN_BESTELLUNGEN.BenutzerID = @BenutzerID ORDER BY MOD_BESTELLWESEN_BESTELLUNGEN.ID DESC";


                pc.Add("@BenutzerID", BenutzerID, SqlDbType.Int);


                

                return Dal.getDataTable(sql, pc);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Loads one order with all its lookup names, returning zero or one row.
        /// </summary>
        public DataTable GetBestellungenByBestellID(object ID)
        {
            try
            {
                DataAccessParameterCollection pc = new DataAccessParameterCollection();

                // User, supplier, status and cost centre are INNER joins and must exist. Payment
                // term, Aktenzeichen, PSP element, CO order and Sachkonto are LEFT OUTER joins, so
                // a null or dangling ID gives a null name but keeps the order.
                string sql = @"SELECT MOD_BESTELLWESEN_BESTELLUNGEN.*, TBL_BENUTZER.Nachname + ', ' + TBL_BENUTZER.Vorname AS Benutzer, 
                      TBL_KOSTENSTELLEN.Name AS Kostenstelle,TBL_KOSTENSTELLEN.Nummer AS KostenstellenNummer, MOD_BESTELLWESEN_STATUS.Bezeichnung AS Status, 
                      MOD_BESTELLWESEN_FIRMEN.Kreditorennummer, MOD_BESTELLWESEN_FIRMEN.Name AS Firma,
                      MOD_BESTELLWESEN_ZAHLUNGSBEDINGUNGEN.Bezeichnung AS Zahlungsbedingung,
                      MOD_BESTELLWESEN_AKTENZEICHEN.Bezeichnung AS Aktenzeichen,
                      MOD_BESTELLWESEN_PSPELEMENTE.Element AS PSPElement,
                      MOD_BESTELLWESEN_COAUFTRAG.COAuftrag,
                      MOD_BESTELLWESEN_SACHKONTEN.Sachkonto
                      FROM MOD_BESTELLWESEN_BESTELLUNGEN INNER JOIN
                      TBL_BENUTZER ON MOD_BESTELLWESEN_BESTELLUNGEN.BenutzerID = TBL_BENUTZER.ID INNER JOIN
                      MOD_BESTELLWESEN_FIRMEN ON MOD_BESTELLWESEN_BESTELLUNGEN.FirmaID = MOD_BESTELLWESEN_FIRMEN.ID INNER JOIN
                      MOD_BESTELLWESEN_STATUS ON MOD_BESTELLWESEN_BESTELLUNGEN.StatusID = MOD_BESTELLWESEN_STATUS.ID INNER JOIN
                      TBL_KOSTENSTELLEN ON MOD_BESTELLWESEN_BESTELLUNGEN.KostenstellenID = TBL_KOSTENSTELLEN.id LEFT OUTER JOIN
                      MOD_BESTELLWESEN_ZAHLUNGSBEDINGUNGEN ON 
                      MOD_BESTELLWESEN_BESTELLUNGEN.ZahlungsbedingungID = MOD_BESTELLWESEN_ZAHLUNGSBEDINGUNGEN.ID
                      LEFT OUTER JOIN  MOD_BESTELLWESEN_AKTENZEICHEN ON 
                      MOD_BESTELLWESEN_BESTELLUNGEN.AktenzeichenID = MOD_BESTELLWESEN_AKTENZEICHEN.ID
                       LEFT OUTER JOIN  MOD_BESTELLWESEN_PSPELEMENTE ON 
                      MOD_BESTELLWESEN_BESTELLUNGEN.PSPElementID = MOD_BESTELLWESEN_PSPELEMENTE.ID
                        LEFT OUTER JOIN  MOD_BESTELLWESEN_COAUFTRAG ON 
                      MOD_BESTELLWESEN_BESTELLUNGEN.COAuftragID = MOD_BESTELLWESEN_COAUFTRAG.ID
                        LEFT OUTER JOIN  MOD_BESTELLWESEN_SACHKONTEN ON 
                      MOD_BESTELLWESEN_BESTELLUNGEN.SachkontoID = MOD_BESTELLWESEN_SACHKONTEN.ID
                       WHERE MOD_BESTELLWESEN_BESTELLUNGEN.ID = @ID";

                pc.Add("@ID", ID, SqlDbType.Int);

                return Dal.getDataTable(sql, pc);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Returns the orders of every user who shares at least one buyer group with the given
        /// user, the user's own included. Example: user 5 is in group 2, and group 2 holds users 5
        /// and 7, so the orders of 5 and 7 come back. A user in no group gets an empty table.
        /// </summary>
        public DataTable GetBestellungenAlleEKGruppenByBenutzerID(object BenutzerID)
        {
            try
            {
                DataAccessParameterCollection pc = new DataAccessParameterCollection();

                // The innermost subquery finds the user's groups, the middle one finds every
                // member of those groups who exists in TBL_BENUTZER, and the outer query takes
                // their orders.
                string sql = @"SELECT MOD_BESTELLWESEN_BESTELLUNGEN.*, TBL_BENUTZER.Nachname + ', ' + TBL_BENUTZER.Vorname AS Benutzer, 
                      TBL_KOSTENSTELLEN.Name AS Kostenstelle, MOD_BESTELLWESEN_STATUS.Bezeichnung AS Status, 
                      MOD_BESTELLWESEN_FIRMEN.Kreditorennummer, MOD_BESTELLWESEN_FIRMEN.Name AS Firma
                      FROM MOD_BESTELLWESEN_BESTELLUNGEN INNER JOIN
                      TBL_BENUTZER ON MOD_BESTELLWESEN_BESTELLUNGEN.BenutzerID = TBL_BENUTZER.ID INNER JOIN
                      MOD_BESTELLWESEN_FIRMEN ON MOD_BESTELLWESEN_BESTELLUNGEN.FirmaID = MOD_BESTELLWESEN_FIRMEN.ID INNER JOIN
                      MOD_BESTELLWESEN_STATUS ON MOD_BESTELLWESEN_BESTELLUNGEN.StatusID = MOD_BESTELLWESEN_STATUS.ID INNER JOIN
                      TBL_KOSTENSTELLEN ON MOD_BESTELLWESEN_BESTELLUNGEN.KostenstellenID = TBL_KOSTENSTELLEN.id
                      WHERE MOD_BESTELLWESEN_BESTELLUNGEN.BenutzerID IN
                     (SELECT TBL_BENUTZER.ID FROM TBL_BENUTZER INNER JOIN 
                     MOD_BESTELLWESEN_EINKAUEFERGRUPPEN_BENUTZER ON TBL_BENUTZER.ID = MOD_BESTELLWESEN_EINKAUEFERGRUPPEN_BENUTZER.BenutzerID 
                     WHERE MOD_BESTELLWESEN_EINKAUEFERGRUPPEN_BENUTZER.EKGruppenID  IN 
                    (SELECT EKGruppenID FROM MOD_BESTELLWESEN_EINKAUEFERGRUPPEN_BENUTZER WHERE BenutzerID = @BenutzerID)) ORDER BY MOD_BESTELLWESEN_BESTELLUNGEN.ID DESC";


                pc.Add("@BenutzerID", BenutzerID, SqlDbType.Int);




                return Dal.getDataTable(sql, pc);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Inserts an order from loose values. The column list must stay in step with the
        /// clsBestellung overload below and with UpdateBestellung. The new ID is not returned; the
        /// clsBestellung overload returns it.
        /// </summary>
        public void AddBestellung(object BenutzerID, object Datum, object AngebotVom, object AngebotsNummer, object AktenzeichenID,
            object MwStNormal, object MwStReduziert, object Summe, object FirmaID, object KostenstellenID, object PSPElementID,
            object COAuftragID, object StatusID, object ZahlungsbedingungID, object Belegdatum, object Kopftext, object Fusstext,
            object Notiz, object RabattProzent, object Rabatt, object SendToSAP, object SendToSAPBenutzerID, object SendToSAPOk, object SAPError,
            object SAPErrorMessage, object Deleted, object WareneingangErfolgt, object SachkontoID)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = @"INSERT INTO MOD_BESTELLWESEN_BESTELLUNGEN (BenutzerID, Datum, AngebotVom, AngebotsNummer, AktenzeichenID, MwStNormal,
                MwStReduziert, Summe, FirmaID, KostenstellenID, PSPElementID, COAuftragID, StatusID,
                ZahlungsbedingungID, Belegdatum, Kopftext, Fusstext, Notiz, RabattProzent,	
                Rabatt, SendToSAP, SendToSAPBenutzerID, SendToSAPOk, SAPError, SAPErrorMessage, Deleted, WareneingangErfolgt, SachkontoID)
                VALUES
                (@BenutzerID, @Datum, @AngebotVom, @AngebotsNummer, @AktenzeichenID, @MwStNormal,
                @MwStReduziert, @Summe, @FirmaID, @KostenstellenID, @PSPElementID, @COAuftragID,	@StatusID,
                @ZahlungsbedingungID, @Belegdatum, @Kopftext, @Fusstext, @Notiz, @RabattProzent,	
                @Rabatt, @SendToSAP, @SendToSAPBenutzerID, @SendToSAPOk, @SAPError, @SAPErrorMessage, @Deleted, @WareneingangErfolgt, @SachkontoID)";






            pc.Add("@BenutzerID", BenutzerID, SqlDbType.Int);
            pc.Add("@Datum", Datum, SqlDbType.DateTime);
            pc.Add("@AngebotVom", AngebotVom, SqlDbType.DateTime);
            pc.Add("@AngebotsNummer", AngebotsNummer, SqlDbType.VarChar);
            pc.Add("@AktenzeichenID", AktenzeichenID, SqlDbType.Int);
            pc.Add("@MwStNormal", MwStNormal, SqlDbType.Decimal);
            pc.Add("@MwStReduziert", MwStReduziert, SqlDbType.Decimal);
            pc.Add("@Summe", Summe, SqlDbType.Decimal);
            pc.Add("@FirmaID", FirmaID, SqlDbType.Int);
            pc.Add("@KostenstellenID", KostenstellenID, SqlDbType.Int);
            pc.Add("@PSPElementID", PSPElementID, SqlDbType.Int);
            pc.Add("@COAuftragID", COAuftragID, SqlDbType.Int);
            pc.Add("@StatusID", StatusID, SqlDbType.Int);
            pc.Add("@ZahlungsbedingungID", ZahlungsbedingungID, SqlDbType.Int);
            pc.Add("@Belegdatum", Belegdatum, SqlDbType.DateTime);
            pc.Add("@Kopftext", Kopftext, SqlDbType.VarChar);
            pc.Add("@Fusstext", Fusstext, SqlDbType.VarChar);
            pc.Add("@Notiz", Notiz, SqlDbType.VarChar);
            pc.Add("@RabattProzent", RabattProzent, SqlDbType.Bit);
            pc.Add("@Rabatt", Rabatt, SqlDbType.Decimal);
            pc.Add("@SendToSAP", SendToSAP, SqlDbType.Bit);
            pc.Add("@SendToSAPBenutzerID", SendToSAPBenutzerID, SqlDbType.Int);
            pc.Add("@SendToSAPOk", SendToSAPOk, SqlDbType.Bit);
            pc.Add("@SAPError", SAPError, SqlDbType.Bit);
            pc.Add("@SAPErrorMessage", SAPErrorMessage, SqlDbType.VarChar);
            pc.Add("@Deleted", Deleted, SqlDbType.Bit);
            pc.Add("@WareneingangErfolgt", WareneingangErfolgt, SqlDbType.Bit);
            pc.Add("@SachkontoID", SachkontoID, SqlDbType.Int);

            Dal.sendStatement(sql, pc);
        }
        /// <summary>
        /// Inserts an order from the object. The _ID field is not written, because the database
        /// assigns the key; the insert returns the ID of its own row.
        /// </summary>
        public string AddBestellung(clsBestellung Bestellung)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            // OUTPUT INSERTED.ID sits between the column list and VALUES, as T-SQL requires. It
            // makes the insert produce a one-row result, which is why a scalar reader runs it
            // instead of sendStatement.
            string sql = @"INSERT INTO MOD_BESTELLWESEN_BESTELLUNGEN (BenutzerID, Datum, AngebotVom, AngebotsNummer, AktenzeichenID, MwStNormal,
                MwStReduziert, Summe, FirmaID, KostenstellenID, PSPElementID, COAuftragID, StatusID,
                ZahlungsbedingungID, Belegdatum, Kopftext, Fusstext, Notiz, RabattProzent,	
                Rabatt, SendToSAP, SendToSAPBenutzerID, SendToSAPOk, SAPError, SAPErrorMessage, Deleted, WareneingangErfolgt, SachkontoID)
                OUTPUT INSERTED.ID VALUES
                (@BenutzerID, @Datum, @AngebotVom, @AngebotsNummer, @AktenzeichenID, @MwStNormal,
                @MwStReduziert, @Summe, @FirmaID, @KostenstellenID, @PSPElementID, @COAuftragID, @StatusID,
                @ZahlungsbedingungID, @Belegdatum, @Kopftext, @Fusstext, @Notiz, @RabattProzent,	
                @Rabatt, @SendToSAP, @SendToSAPBenutzerID, @SendToSAPOk, @SAPError, @SAPErrorMessage, @Deleted, @WareneingangErfolgt, @SachkontoID)";


         pc.Add("@BenutzerID", Bestellung._BenutzerID, SqlDbType.Int);
         pc.Add("@Datum", Bestellung._Datum, SqlDbType.DateTime);
         pc.Add("@AngebotVom", Bestellung._AngebotVom, SqlDbType.DateTime);
         pc.Add("@AngebotsNummer", Bestellung._AngebotsNummer, SqlDbType.VarChar);
         pc.Add("@AktenzeichenID", Bestellung._AktenzeichenID, SqlDbType.Int);
         pc.Add("@MwStNormal", Bestellung._MwStNormal, SqlDbType.Decimal);
         pc.Add("@MwStReduziert", Bestellung._MwStReduziert, SqlDbType.Decimal);
         pc.Add("@Summe", Bestellung._Summe, SqlDbType.Decimal);
         pc.Add("@FirmaID", Bestellung._FirmaID, SqlDbType.Int);
         pc.Add("@KostenstellenID", Bestellung._KostenstellenID, SqlDbType.Int);
         pc.Add("@PSPElementID", Bestellung._PSPElementID, SqlDbType.Int);
         pc.Add("@COAuftragID", Bestellung._COAuftragID, SqlDbType.Int);
         pc.Add("@StatusID", Bestellung._StatusID, SqlDbType.Int);
         pc.Add("@ZahlungsbedingungID", Bestellung._ZahlungsbedingungID, SqlDbType.Int);
         pc.Add("@Belegdatum", Bestellung._Belegdatum, SqlDbType.DateTime);
         pc.Add("@Kopftext", Bestellung._Kopftext, SqlDbType.VarChar);
         pc.Add("@Fusstext", Bestellung._Fusstext, SqlDbType.VarChar);
         pc.Add("@Notiz", Bestellung._Notiz, SqlDbType.VarChar);
         pc.Add("@RabattProzent", Bestellung._RabattProzent, SqlDbType.Bit);
         pc.Add("@Rabatt", Bestellung._Rabatt, SqlDbType.Decimal);
         pc.Add("@SendToSAP", Bestellung._SendToSAP, SqlDbType.Bit);
         pc.Add("@SendToSAPBenutzerID", Bestellung._SendToSAPBenutzerID, SqlDbType.Int);
         pc.Add("@SendToSAPOk", Bestellung._SendToSAPOk, SqlDbType.Bit);
         pc.Add("@SAPError", Bestellung._SAPError, SqlDbType.Bit);
         pc.Add("@SAPErrorMessage", Bestellung._SAPErrorMessage, SqlDbType.VarChar);
         pc.Add("@Deleted", Bestellung._Deleted, SqlDbType.Bit);
         pc.Add("@WareneingangErfolgt", Bestellung._WareneingangErfolgt, SqlDbType.Bit);
         pc.Add("@SachkontoID", Bestellung._SachkontoID, SqlDbType.Int);



            return Dal.getScalarAllowNullParams(sql, pc);
        }
        /// <summary>
        /// Full overwrite of the order selected by _ID, including the SAP flags and Deleted. The
        /// narrower update methods below change one or a few columns, so they do not overwrite the
        /// rest with the object's values.
        /// </summary>
        public void UpdateBestellung(clsBestellung Bestellung)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = @"UPDATE MOD_BESTELLWESEN_BESTELLUNGEN SET BenutzerID = @BenutzerID, Datum = @Datum,
                AngebotVom = @AngebotVom, AngebotsNummer = @AngebotsNummer, AktenzeichenID = @AktenzeichenID,
                MwStNormal = @MwStNormal, MwStReduziert = @MwStReduziert, Summe = @Summe, FirmaID = @FirmaID,
                KostenstellenID = @KostenstellenID, PSPElementID = @PSPElementID, COAuftragID = @COAuftragID, StatusID = @StatusID,
                ZahlungsbedingungID = @ZahlungsbedingungID, Belegdatum = @Belegdatum, Kopftext = @Kopftext,
                Fusstext = @Fusstext, Notiz = @Notiz, RabattProzent = @RabattProzent, Rabatt = @Rabatt, SendToSAP = @SendToSAP,
                SendToSAPBenutzerID = @SendToSAPBenutzerID, SendToSAPOk = @SendToSAPOk, SAPError = @SAPError, SAPErrorMessage = @SAPErrorMessage,
                Deleted = @Deleted, WareneingangErfolgt = @WareneingangErfolgt , SachkontoID = @SachkontoID WHERE ID = @ID";



            pc.Add("@BenutzerID", Bestellung._BenutzerID, SqlDbType.Int);
            pc.Add("@Datum", Bestellung._Datum, SqlDbType.DateTime);
            pc.Add("@AngebotVom", Bestellung._AngebotVom, SqlDbType.DateTime);
            pc.Add("@AngebotsNummer", Bestellung._AngebotsNummer, SqlDbType.VarChar);
            pc.Add("@AktenzeichenID", Bestellung._AktenzeichenID, SqlDbType.Int);
            pc.Add("@MwStNormal", Bestellung._MwStNormal, SqlDbType.Decimal);
            pc.Add("@MwStReduziert", Bestellung._MwStReduziert, SqlDbType.Decimal);
            pc.Add("@Summe", Bestellung._Summe, SqlDbType.Decimal);
            pc.Add("@FirmaID", Bestellung._FirmaID, SqlDbType.Int);
            pc.Add("@KostenstellenID", Bestellung._KostenstellenID, SqlDbType.Int);
            pc.Add("@PSPElementID", Bestellung._PSPElementID, SqlDbType.Int);
            pc.Add("@COAuftragID", Bestellung._COAuftragID, SqlDbType.Int);
            pc.Add("@StatusID", Bestellung._StatusID, SqlDbType.Int);
            pc.Add("@ZahlungsbedingungID", Bestellung._ZahlungsbedingungID, SqlDbType.Int);
            pc.Add("@Belegdatum", Bestellung._Belegdatum, SqlDbType.DateTime);
            pc.Add("@Kopftext", Bestellung._Kopftext, SqlDbType.VarChar);
            pc.Add("@Fusstext", Bestellung._Fusstext, SqlDbType.VarChar);
            pc.Add("@Notiz", Bestellung._Notiz, SqlDbType.VarChar);
            pc.Add("@RabattProzent", Bestellung._RabattProzent, SqlDbType.Bit);
            pc.Add("@Rabatt", Bestellung._Rabatt, SqlDbType.Decimal);
            pc.Add("@SendToSAP", Bestellung._SendToSAP, SqlDbType.Bit);
            pc.Add("@SendToSAPBenutzerID", Bestellung._SendToSAPBenutzerID, SqlDbType.Int);
            pc.Add("@SendToSAPOk", Bestellung._SendToSAPOk, SqlDbType.Bit);
            pc.Add("@SAPError", Bestellung._SAPError, SqlDbType.Bit);
            pc.Add("@SAPErrorMessage", Bestellung._SAPErrorMessage, SqlDbType.VarChar);
            pc.Add("@Deleted", Bestellung._Deleted, SqlDbType.Bit);
            pc.Add("@WareneingangErfolgt", Bestellung._WareneingangErfolgt, SqlDbType.Bit);
            pc.Add("@SachkontoID", Bestellung._SachkontoID, SqlDbType.Int);
            pc.Add("@ID", Bestellung._ID, SqlDbType.Int);

            Dal.sendStatement(sql, pc);
        }
        /// <summary>
        /// Changes only the two discount columns of the order selected by _ID.
        /// </summary>
        public void UpdateBestellungRabatt(clsBestellung Bestellung)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "UPDATE MOD_BESTELLWESEN_BESTELLUNGEN SET  RabattProzent = @RabattProzent, Rabatt = @Rabatt WHERE ID = @ID";


            pc.Add("@RabattProzent", Bestellung._RabattProzent, SqlDbType.Bit);
            pc.Add("@Rabatt", Bestellung._Rabatt, SqlDbType.Decimal);
            pc.Add("@ID", Bestellung._ID, SqlDbType.Int);

            Dal.sendStatement(sql, pc);
        }
        /// <summary>
        /// Changes only StatusID of the order selected by _ID.
        /// </summary>
        public void UpdateBestellungStatus(clsBestellung Bestellung)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "UPDATE MOD_BESTELLWESEN_BESTELLUNGEN SET StatusID = @StatusID WHERE ID = @ID";


            pc.Add("@StatusID", Bestellung._StatusID, SqlDbType.Int);
            pc.Add("@ID", Bestellung._ID, SqlDbType.Int);

            Dal.sendStatement(sql, pc);
        }
        /// <summary>
        /// Changes only the stored Summe. The value comes from the object and is not computed from
        /// the lines here.
        /// </summary>
        public void UpdateBestellungSumme(clsBestellung Bestellung)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "UPDATE MOD_BESTELLWESEN_BESTELLUNGEN SET Summe = @Summe WHERE ID = @ID";


            pc.Add("@Summe", Bestellung._Summe, SqlDbType.Decimal);
            pc.Add("@ID", Bestellung._ID, SqlDbType.Int);

            Dal.sendStatement(sql, pc);
        }
        /// <summary>
        /// Marks the order for transfer and clears earlier error state. The user written is
        /// Global.BenutzerID, not a field of Bestellung, so only _ID is read from the object. The
        /// overload taking a BestellungID runs the same statement.
        /// </summary>
        public void UpdateBestellungSendToSAP(clsBestellung Bestellung)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "UPDATE MOD_BESTELLWESEN_BESTELLUNGEN SET SendToSAP = 1, SAPError = 0, SAPErrormessage = NULL, SendToSAPBenutzerID = @SendToSAPBenutzerID  WHERE ID = @ID";

            
            pc.Add("@SendToSAPBenutzerID", Global.BenutzerID, SqlDbType.Int);
            pc.Add("@ID", Bestellung._ID, SqlDbType.Int);

            Dal.sendStatement(sql, pc);
        }
        /// <summary>
        /// Beyond the flags that UpdateBestellungSendToSAP sets, this also sets StatusID to 2 and
        /// SendToSAPOk to 0. It leaves SendToSAPBenutzerID as stored.
        /// </summary>
        public void UpdateBestellungReSendToSAP(clsBestellung Bestellung)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "UPDATE MOD_BESTELLWESEN_BESTELLUNGEN SET StatusID = 2, SendToSAP = 1, SAPError = 0, SendToSAPOk = 0, SAPErrormessage = NULL WHERE ID = @ID";

            pc.Add("@ID", Bestellung._ID, SqlDbType.Int);

            Dal.sendStatement(sql, pc);
        }
        /// <summary>
        /// Runs the same statement as the clsBestellung overload for callers that hold only the
        /// order ID.
        /// </summary>
        public void UpdateBestellungSendToSAP(object BestellungID)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "UPDATE MOD_BESTELLWESEN_BESTELLUNGEN SET SendToSAP = 1, SAPError = 0, SAPErrormessage = NULL, SendToSAPBenutzerID = @SendToSAPBenutzerID  WHERE ID = @ID";

            pc.Add("@SendToSAPBenutzerID", Global.BenutzerID, SqlDbType.Int);
            pc.Add("@ID", BestellungID, SqlDbType.Int);

            Dal.sendStatement(sql, pc);
        }

        /// <summary>
        /// Lists the lines of one order with the unit name as Einheit.
        /// </summary>
        public DataTable GetBestellpositionenByBestellungID(object BestellungID)
        {
            try
            {
                DataAccessParameterCollection pc = new DataAccessParameterCollection();

                // '' AS Position gives each row an empty text column named Position. The query has
                // no ORDER BY, so the row order is up to the database, and the INNER JOIN drops
                // lines whose unit row is missing.
                string sql = @"SELECT '' as Position, MOD_BESTELLWESEN_BESTELLPOSITIONEN.Katalognummer,MOD_BESTELLWESEN_BESTELLPOSITIONEN.Bezeichnung,MOD_BESTELLWESEN_BESTELLPOSITIONEN.Kontierungstyp,
                    TBL_INVENTAR_MENGENEINHEITEN.Bezeichnung AS Einheit,MOD_BESTELLWESEN_BESTELLPOSITIONEN.Anzahl,MOD_BESTELLWESEN_BESTELLPOSITIONEN.Preis
	                ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.ID
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.BestellungID
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.FirmaID    
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.AnzahlGeliefert
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.AnzahlStoriert
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.MwStSatz     
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.MengeneinheitID
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.MaterialtypID
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.Vereinzeln
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.PreisProEinheit    
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.Kurztext     
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.KurztextRTF
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.PSPElementID
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.COAuftragID
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.KostenstelleAbweichend
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.KostenstellenID
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.WareneingansstandortID
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.WarengruppenID
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.IstAnlage
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.Liefertermin
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.OhneRechnung
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.WareneingangErfolgt
                    ,MOD_BESTELLWESEN_BESTELLPOSITIONEN.Aktiv
                    FROM MOD_BESTELLWESEN_BESTELLPOSITIONEN INNER JOIN
                    TBL_INVENTAR_MENGENEINHEITEN ON MOD_BESTELLWESEN_BESTELLPOSITIONEN.MengeneinheitID = TBL_INVENTAR_MENGENEINHEITEN.ID 
                    
                    WHERE MOD_BESTELLWESEN_BESTELLPOSITIONEN.BestellungID = @BestellungID";


                pc.Add("@BestellungID", BestellungID, SqlDbType.Int);


                return Dal.getDataTable(sql, pc);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Lists one order's lines with the text values of their lookups, taking all line columns
        /// plus the names.
        /// </summary>
        public DataTable GetBestellpositionenByBestellungIDForExport(object BestellungID)
        {
            try
            {
                DataAccessParameterCollection pc = new DataAccessParameterCollection();

                // Only the material-type join is INNER, so a line needs an existing material type;
                // the other lookups may be missing and give nulls. Warengruppe is built as Name
                // (Kennung); for example, Name X and Kennung 12 give X (12), and a null in either
                // part nulls the whole value under default settings.
                string sql = @"SELECT MOD_BESTELLWESEN_BESTELLPOSITIONEN.*, 
	                MOD_BESTELLWESEN_MATERIALTYPEN.Bezeichnung AS Materialtyp, 
	                MOD_BESTELLWESEN_COAUFTRAG.COAuftrag, 
	                TBL_KOSTENSTELLEN.Nummer AS Kostenstelle,
	                TBL_INVENTAR_MENGENEINHEITEN.Bezeichnung AS Mengeneinheit, 
	                MOD_BESTELLWESEN_PSPELEMENTE.Element AS PSPElement, 
	                TBL_STANDORTE.Name AS Wareneingansstandort, 
	                (TBL_WARENGRUPPEN.Name + ' (' + TBL_WARENGRUPPEN.Kennung + ')' ) AS Warengruppe
                    FROM MOD_BESTELLWESEN_BESTELLPOSITIONEN INNER JOIN
	                MOD_BESTELLWESEN_MATERIALTYPEN ON 
	                MOD_BESTELLWESEN_BESTELLPOSITIONEN.MaterialtypID = MOD_BESTELLWESEN_MATERIALTYPEN.ID LEFT OUTER JOIN
	                TBL_INVENTAR_MENGENEINHEITEN ON 
	                MOD_BESTELLWESEN_BESTELLPOSITIONEN.MengeneinheitID = TBL_INVENTAR_MENGENEINHEITEN.ID LEFT OUTER JOIN
	                TBL_STANDORTE ON MOD_BESTELLWESEN_BESTELLPOSITIONEN.WareneingansstandortID = TBL_STANDORTE.ID LEFT OUTER JOIN
	                TBL_WARENGRUPPEN ON MOD_BESTELLWESEN_BESTELLPOSITIONEN.WarengruppenID = TBL_WARENGRUPPEN.ID LEFT OUTER JOIN
	                TBL_KOSTENSTELLEN ON MOD_BESTELLWESEN_BESTELLPOSITIONEN.KostenstellenID = TBL_KOSTENSTELLEN.id LEFT OUTER JOIN
	                MOD_BESTELLWESEN_COAUFTRAG ON 
	                MOD_BESTELLWESEN_BESTELLPOSITIONEN.COAuftragID = MOD_BESTELLWESEN_COAUFTRAG.ID LEFT OUTER JOIN
	                MOD_BESTELLWESEN_PSPELEMENTE ON MOD_BESTELLWESEN_BESTELLPOSITIONEN.PSPElementID = MOD_BESTELLWESEN_PSPELEMENTE.ID
                    WHERE MOD_BESTELLWESEN_BESTELLPOSITIONEN.BestellungID = @BestellungID";


                pc.Add("@BestellungID", BestellungID, SqlDbType.Int);


                return Dal.getDataTable(sql, pc);
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion

        #region Status
        /// <summary>
        /// Returns all statuses sorted by their Reihenfolge column.
        /// </summary>
        public DataTable GetAllStaus()
        {
            try
            {
                DataAccessParameterCollection pc = new DataAccessParameterCollection();

                string sql = "SELECT * FROM MOD_BESTELLWESEN_STATUS ORDER BY Reihenfolge";

                return Dal.getDataTable(sql, pc);
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion

        #region Bestellungshistorie
        /// <summary>
        /// Appends one change record for an order, holding the field, its old and new values, and
        /// the user.
        /// </summary>
        public void AddBestellungHistorie(object BestellungID, object Feld, object WertAlt, object WertNeu, object BenutzerID, object Benutzername)
        {
            DataAccessParameterCollection pc = new DataAccessParameterCollection();

            string sql = "INSERT INTO MOD_BESTELLWESEN_HISTORIE (BestellungID, Feld, WertAlt, WertNeu, BenutzerID, Benutzername) VALUES(@BestellungID, @Feld, @WertAlt, @WertNeu, @BenutzerID, @Benutzername)";

            pc.Add("@BestellungID", BestellungID, SqlDbType.Int);
            pc.Add("@Feld", Feld, SqlDbType.VarChar);
            pc.Add("@WertAlt", WertAlt, SqlDbType.VarChar);
            pc.Add("@WertNeu", WertNeu, SqlDbType.VarChar);
            pc.Add("@BenutzerID", BenutzerID, SqlDbType.Int);
            pc.Add("@Benutzername", Benutzername, SqlDbType.VarChar);

            // Runs on Global.DAL, not on the Dal field, so this method and
            // GetBestellungsHistorieByID ignore the object passed to the constructor.
            Global.DAL.sendStatement(sql, pc);
        }
        /// <summary>
        /// Returns the history of one order with the highest ID first, or null when the query
        /// throws.
        /// </summary>
        public DataTable GetBestellungsHistorieByID(object BestellungID)
        {
            try
            {
                DataAccessParameterCollection pc = new DataAccessParameterCollection();

                string sql = "SELECT * FROM MOD_BESTELLWESEN_HISTORIE WHERE BestellungID = @BestellungID ORDER BY ID DESC";

                pc.Add("@BestellungID", BestellungID, SqlDbType.Int);

                return Global.DAL.getDataTable(sql, pc);
            }
            catch (Exception)
            {
                return null;
            }


        }
        #endregion
    }
}
