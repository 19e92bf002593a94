/*
 * Reads and writes user rows in TBL_BENUTZER and group rows in TBL_GRUPPEN, and collects the field
 * definitions and stored values of an inventory item. Every method builds its own
 * DataAccessParameterCollection, fills it with named, typed parameters that match the placeholders
 * in its SQL string, and hands both to getDataTable, getScalar or sendStatement on da, so calls
 * share no state apart from da and can run in any order. The bool-returning writers and several
 * lookups catch exceptions, wrap the message, a level and the exception in a GarbeRa object with
 * the SQL, the parameters and the inputs under Data, pass it to GarbeRaHandler.Handle, and return
 * false or null. The single-column update methods and the plain table getters have no catch, so
 * their exceptions reach the caller. The Exists methods turn a COUNT or a row lookup into a bool,
 * and some overloads exclude one user ID so an edited user is not compared with itself.
 */
using System;
using System.Data;
using ZenraVo.DAL;
using ZenraVo.BLL;

using GarbeRa;


namespace ZenraVo.Database
{
    public partial class DB
    {
        /// <summary>
        /// Returns one Name row for each field definition that belongs to any mask linked to the
        /// Warengruppe of the given inventory item; the query has no DISTINCT, so a field placed on
        /// two such masks comes back twice.
        /// </summary>
        public DataTable getFeldDefinitionsBeschreibungenByInventar(int InventarID)
        {
            
            DataAccessParameterCollection coll = new DataAccessParameterCollection();
            
            
            // The parenthesis-free nested join first joins TBL_MASKEN_FELDER, TBL_MASKEN and
            // TBL_FELDDEFINITIONEN on their own ON clauses, and the trailing ON then attaches that
            // combined set to TBL_WARENGRUPPEN_MASKEN by MaskenID; moving that last ON clause
            // changes which tables it binds.
            string sql = "SELECT TBL_FELDDEFINITIONEN.Name " +
                "FROM TBL_WARENGRUPPEN INNER JOIN " +
                "TBL_INVENTAR ON TBL_WARENGRUPPEN.ID = TBL_INVENTAR.WarengruppenID INNER JOIN " +
                "TBL_WARENGRUPPEN_MASKEN ON TBL_WARENGRUPPEN.ID = TBL_WARENGRUPPEN_MASKEN.WarengruppenID INNER JOIN " +
                "TBL_MASKEN_FELDER INNER JOIN " +
                "TBL_MASKEN ON TBL_MASKEN_FELDER.MaskenID = TBL_MASKEN.ID INNER JOIN " +
                "TBL_FELDDEFINITIONEN ON TBL_MASKEN_FELDER.FeldDefinitionenID = TBL_FELDDEFINITIONEN.ID ON " +
                " TBL_WARENGRUPPEN_MASKEN.MaskenID = TBL_MASKEN.ID " +
                "WHERE (TBL_INVENTAR.ID = @ID)";
            // The inventory ID is bound as an Int parameter instead of being concatenated into the
            // SQL text.
            coll.Add("@ID", InventarID,SqlDbType.Int);

            DataTable dt_datan= da.getDataTable(sql, coll);
            return dt_datan;
        }

        
        /// <summary>
        /// Builds a table of all fields of the item's Warengruppe with an extra Wert column holding
        /// the item's stored value per field, matched by FeldDefinitionenID against the field row's
        /// ID.
        /// </summary>
        public DataTable getFeldDefinitionen_DatenByInventar(int InventarID)
        {
            DataAccessParameterCollection coll = new DataAccessParameterCollection();
            // Only the WarengruppenID of the first detail row is used; if getInventarDetail
            // returns no rows, Rows[0] throws and nothing here catches it.
            DataTable dtInventarDetail = getInventarDetail(InventarID);


            string sqlDaten = "Select * from TBL_INVENTAR_DATEN where InventarID = @INVENTARID";
            
            coll.Add("@INVENTARID", InventarID,SqlDbType.Int);

            DataTable dtDaten = da.getDataTable(sqlDaten, coll);
            // Convert.ToInt32 throws if WarengruppenID is DBNull, so an item without a Warengruppe
            // cannot reach the merge below.
            DataTable dtFields = getFelderByWarengruppeShort_without_Splitter(Convert.ToInt32(dtInventarDetail.Rows[0]["WarengruppenID"]));

            // Copy yields a new table, so adding the Wert column and filling it leaves the table
            // returned by getFelderByWarengruppeShort_without_Splitter unchanged.
            DataTable dt = dtFields.Copy();
            // The column is added without a type, which makes it a string column; rows whose field
            // has no stored value keep DBNull in it.
            dt.Columns.Add("Wert");

            // Every field row is compared with every data row; with 20 fields and 15 values that
            // is 300 comparisons, and if two data rows carry the same FeldDefinitionenID the one
            // read last wins.
            if (dt != null)
                foreach (DataRow RSett in dt.Rows)
                    foreach (DataRow rDaten in dtDaten.Rows)
                        if (Convert.ToInt32(rDaten["FeldDefinitionenID"]) == Convert.ToInt32(RSett["ID"]))
                        {
                            // Only the Wert column is copied; a data row whose FeldDefinitionenID
                            // matches no field row is dropped.
                            RSett["Wert"] = rDaten["Wert"];
                        }

            return dt;
        }








        #region BENUTZER

        /// <summary>
        /// With aktivOnly false no WHERE clause is added and active and inactive users are both
        /// returned; the result is keyed on its first column so callers can use Rows.Find.
        /// </summary>
        public DataTable getBenutzer(bool aktivOnly)
        {
            DataAccessParameterCollection coll = new DataAccessParameterCollection();

            DataTable dtBenutzer = new DataTable("TBL_BENUTZER");

            // The LEFT OUTER JOIN keeps users whose PersonalID matches no TBL_PERSONAL row, and
            // PersonalName is built from first and last name with a space between.
            string sql = "SELECT a.*, b.Vorname + ' ' + b.Nachname as PersonalName FROM TBL_Benutzer a LEFT OUTER JOIN TBL_PERSONAL b on a.PersonalID = b.ID ";

            // The filter is only added for true, so @AKTIV is always bound to true when present.
            if (aktivOnly)
            {
                sql += " WHERE a.aktiv = @AKTIV";
                coll.Add("@AKTIV", aktivOnly, SqlDbType.Bit);
            }

            dtBenutzer = da.getDataTable(sql, coll);

            if (dtBenutzer != null)
            {
                if (dtBenutzer.Columns.Count > 0)
                {
                    // The key column is whatever a.* delivers first; duplicate values in it would
                    // make setting the key throw.
                    dtBenutzer.PrimaryKey = new DataColumn[] { dtBenutzer.Columns[0] }; //Setzt Primärschlüssel
                }
            }
            return dtBenutzer;

        }
        /// <summary>
        /// Returns the first matching row; both a missing user and a failed query yield null, so
        /// callers cannot tell them apart from the result.
        /// </summary>
        public DataRow getBenutzerByID(int ID)
        {
            DataAccessParameterCollection coll = new DataAccessParameterCollection();

            string sql = "Select * from tbl_Benutzer where ID = @ID";
            
            try
            {
                //Festlegen der Parameterinhalte
                coll.Add("ID", ID, SqlDbType.Int);
                // Datanbankzugriff

                DataTable dt = da.getDataTable(sql, coll);
                // A null table and an empty table are treated alike as not found.
                if (dt != null && dt.Rows.Count > 0)
                {
                    return dt.Rows[0];
                }
                return null;
            }
            catch (Exception ex)
            {
                // The GarbeRa object carries the exception at Error level plus the SQL text, the
                // parameter collection and the requested ID for GarbeRaHandler.
                GarbeRa.GarbeRa garbeRa = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Error, ex);
                
                garbeRa.Data.Add("SQL", sql);
                garbeRa.Data.Add("Parameter", coll);
                garbeRa.Data.Add("ID", ID);
                new GarbeRaHandler().Handle(garbeRa);
                return null;
            }
        }

        /// <summary>
        /// Returns true when at least one TBL_PRUEFUNGEN row references the user, and false when
        /// none does or when the query fails.
        /// </summary>
        public Boolean getBenutzerHasPruefungenByID(int ID)
        {
            DataAccessParameterCollection coll = new DataAccessParameterCollection();

            // All matching rows are fetched and only their count is checked, so the cost grows
            // with the user's number of Pruefungen.
            string sql = "SELECT * FROM TBL_PRUEFUNGEN WHERE BenutzerID = @BenutzerID";
            Boolean blnPruef = false;
            try
            {
                //Festlegen der Parameterinhalte
                coll.Add("BenutzerID", ID, SqlDbType.Int);
                // Datanbankzugriff
                DataTable dt = da.getDataTable(sql, coll);
                if (dt != null && dt.Rows.Count > 0)
                {
                    blnPruef = true;
                }
                return blnPruef;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa garbeRa = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Error, ex);
                garbeRa.Data.Add("SQL", sql);
                garbeRa.Data.Add("Parameter", coll);
                garbeRa.Data.Add("ID", ID);
                new GarbeRaHandler().Handle(garbeRa);
                return false;
            }
        }

        /// <summary>
        /// Looks up active users by login account; the table can hold zero, one or several rows,
        /// and inactive users with the same account are never returned.
        /// </summary>
        public DataTable getBenutzer(String LoginAccount)
        {
            DataAccessParameterCollection coll = new DataAccessParameterCollection();

            // AKTIV is bound to true as a parameter, so this overload cannot return inactive
            // users.
            string sql = "SELECT * FROM TBL_BENUTZER WHERE LoginAccount = @LOGINACCOUNT AND AKTIV = @AKTIV";
            coll.Add("@LOGINACCOUNT", LoginAccount, SqlDbType.VarChar);
            coll.Add("@AKTIV", true, SqlDbType.Bit);
            return da.getDataTable(sql, coll);
        }

        /// <summary>
        /// Barcode lookup restricted to active users; an inactive user with the barcode gives an
        /// empty table, while ExistsBenutzerBarcode still counts that user.
        /// </summary>
        public DataTable getBenutzerByBarcode(string pBarcode)
        {
            DataAccessParameterCollection coll = new DataAccessParameterCollection();

            string sql = "SELECT * FROM TBL_BENUTZER WHERE Barcode = @BARCODE AND AKTIV = @AKTIV";
            coll.Add("@BARCODE", pBarcode, SqlDbType.VarChar);
            coll.Add("@AKTIV", true, SqlDbType.Bit);
            return da.getDataTable(sql, coll);
        }

        /// <summary>
        /// NTAccount lookup restricted to active users, returning every match with no catch around
        /// the query.
        /// </summary>
        public DataTable getBenutzerByNTAccount(string NTAccount)
        {
            DataAccessParameterCollection coll = new DataAccessParameterCollection();

            string sql = "SELECT * FROM TBL_BENUTZER WHERE NTAccount = @NTACCOUNT AND AKTIV = @AKTIV";
            coll.Add("@NTACCOUNT", NTAccount, SqlDbType.VarChar);
            coll.Add("@AKTIV", true, SqlDbType.Bit);
            // Datanbankzugriff
            return da.getDataTable(sql, coll);
        }

        /// <summary>
        /// Overwrites all nine editable columns of one user in a single statement, so a null or
        /// empty argument replaces the stored value; returns true when the statement runs without
        /// an exception and false after handing any exception to GarbeRaHandler.
        /// </summary>
        public bool updateBenutzer(string BenutzerID, string NTAccount, string LoginAccount, string Vorname, string Nachname, bool Autologin, bool Aktiv,
                                       string Password,    string Email,       string Telefon)
        {
            DataAccessParameterCollection coll = new DataAccessParameterCollection();

            // PersonalID, Barcode and the Ldap columns are not part of this statement and keep
            // their values; they have their own update methods.
            string sqlStat = "UPDATE TBL_BENUTZER " +
                                "SET NTAccount = @NTAccount " +
                                ", LoginAccount = @LoginAccount " +
                                ", Vorname = @Vorname " +
                                ", Nachname = @Nachname " +
                                ", Autologin = @Autologin, Aktiv = @Aktiv " +
                                ", [Password] = @Password " +
                                ", Email = @Email, Telefon = @Telefon " +
                                "WHERE ID = @BenutzerID";
            
            // A true result only means no exception occurred; a BenutzerID that matches no row
            // also returns true.
            try
            {
                //Festlegen der Parameterinhalte
                coll.Add("@NTAccount", NTAccount, SqlDbType.VarChar);
                coll.Add("@LoginAccount", LoginAccount, SqlDbType.VarChar);
                coll.Add("@Vorname", Vorname, SqlDbType.VarChar);
                coll.Add("@Nachname", Nachname, SqlDbType.VarChar);
                coll.Add("@Autologin", Autologin, SqlDbType.Bit);
                coll.Add("@aktiv", Aktiv, SqlDbType.Bit);
                coll.Add("@Password", Password, SqlDbType.VarChar);
                coll.Add("@Email", Email, SqlDbType.VarChar);
                coll.Add("@Telefon", Telefon, SqlDbType.VarChar);
                coll.Add("@BenutzerID", BenutzerID, SqlDbType.VarChar);
                // Datanbankzugriff
                da.sendStatement(sqlStat, coll);
                return true;
            }
            catch (Exception ex)
            {                
                // Failures here are reported at Critical level, higher than the Error level used
                // by the lookups.
                GarbeRa.GarbeRa garbeRa = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Critical, ex);
                garbeRa.Data.Add("SQL", sqlStat);
                garbeRa.Data.Add("Parameter", coll);

                // String inputs are added as separate Data entries only when they are not null,
                // while the two bools are always added.
                if (NTAccount != null) garbeRa.Data.Add("NTAccount", NTAccount);
                if (LoginAccount != null) garbeRa.Data.Add("LoginAccount", LoginAccount);
                if (Vorname != null) garbeRa.Data.Add("Vorname", Vorname);
                if (Nachname != null) garbeRa.Data.Add("Nachname", Nachname);
                garbeRa.Data.Add("Autologin", Autologin);
                garbeRa.Data.Add("Aktiv", Aktiv);
                if (Email != null) garbeRa.Data.Add("Email", Email);
                if (Telefon != null) garbeRa.Data.Add("Telefon", Telefon);
                if (BenutzerID != null) garbeRa.Data.Add("BenutzerID", BenutzerID);

                new GarbeRaHandler().Handle(garbeRa);
                return false;
            }
        }

        /// <summary>
        /// The single-column updaters below each change one column of one user by ID, with no
        /// try/catch and no result, so any exception from sendStatement reaches the caller.
        /// </summary>
        public void updateBenutzer_NTAccount(int BenutzerID, string NTAccount)
        {
            DataAccessParameterCollection coll = new DataAccessParameterCollection();
            coll.Add("@NTAccount", NTAccount, SqlDbType.VarChar);
            coll.Add("@BenutzerID", BenutzerID, SqlDbType.Int);

            string sqlStat = "UPDATE TBL_BENUTZER SET NTAccount = @NTAccount WHERE ID = @BenutzerID";

            // Datanbankzugriff
            da.sendStatement(sqlStat, coll);
        }
        public void updateBenutzer_LoginAccount(int BenutzerID, string LoginAccount)
        {
            DataAccessParameterCollection coll = new DataAccessParameterCollection();
            coll.Add("@LoginAccount", LoginAccount, SqlDbType.VarChar);
            coll.Add("@BenutzerID", BenutzerID, SqlDbType.Int);

            string sqlStat = "UPDATE TBL_BENUTZER SET LoginAccount = @LoginAccount WHERE ID = @BenutzerID";
            // Datanbankzugriff
            da.sendStatement(sqlStat, coll);
        }

        public void updateBenutzer_Vorname(int BenutzerID, string Vorname)
        {
            DataAccessParameterCollection coll = new DataAccessParameterCollection();
            coll.Add("@Vorname", Vorname, SqlDbType.VarChar);
            coll.Add("@BenutzerID", BenutzerID, SqlDbType.Int);

            string sqlStat = "UPDATE TBL_BENUTZER SET Vorname = @Vorname WHERE ID = @BenutzerID";
            // Datanbankzugriff
            da.sendStatement(sqlStat, coll);
        }

        /// <summary>
        /// PersonalID links the user to the TBL_PERSONAL row that getBenutzer(bool) joins to build
        /// PersonalName.
        /// </summary>
        public void updateBenutzer_PersonalID(int BenutzerID, int PersonalID)
        {
            DataAccessParameterCollection coll = new DataAccessParameterCollection();
            coll.Add("@PersonalID", PersonalID, SqlDbType.Int);
            coll.Add("@BenutzerID", BenutzerID, SqlDbType.Int);

            string sqlStat = "UPDATE TBL_BENUTZER SET PersonalID = @PersonalID WHERE ID = @BenutzerID";
            // Datanbankzugriff
            da.sendStatement(sqlStat, coll);
        }
        public void updateBenutzer_Nachname(int BenutzerID, string Nachname)
        {
            DataAccessParameterCollection coll = new DataAccessParameterCollection();
            coll.Add("@Nachname", Nachname, SqlDbType.VarChar);
            coll.Add("@BenutzerID", BenutzerID, SqlDbType.Int);

            string sqlStat = "UPDATE TBL_BENUTZER SET Nachname = @Nachname WHERE ID = @BenutzerID";
            // Datanbankzugriff
            da.sendStatement(sqlStat, coll);
        }

        /// <summary>
        /// Same effect as activateBenutzer, but without the catch and the bool result.
        /// </summary>
        public void updateBenutzer_Aktiv(int BenutzerID, bool aktiv)
        {
            DataAccessParameterCollection coll = new DataAccessParameterCollection();
            coll.Add("@aktiv", aktiv, SqlDbType.Bit);
            coll.Add("@BenutzerID", BenutzerID, SqlDbType.Int);

            string sqlStat = "UPDATE TBL_BENUTZER SET aktiv = @aktiv WHERE ID = @BenutzerID";
            // Datanbankzugriff
            da.sendStatement(sqlStat, coll);
        }
        public void updateBenutzer_Autologin(int BenutzerID, bool Autologin)
        {
            DataAccessParameterCollection coll = new DataAccessParameterCollection();
            coll.Add("@Autologin", Autologin, SqlDbType.Bit);
            coll.Add("@BenutzerID", BenutzerID, SqlDbType.Int);

            string sqlStat = "UPDATE TBL_BENUTZER SET Autologin = @Autologin WHERE ID = @BenutzerID";
            // Datanbankzugriff
            da.sendStatement(sqlStat, coll);
        }

        public void updateBenutzer_LDAP(int BenutzerID, bool Ldap)
        {
            DataAccessParameterCollection coll = new DataAccessParameterCollection();
            coll.Add("@Ldap", Ldap, SqlDbType.Bit);
            coll.Add("@BenutzerID", BenutzerID, SqlDbType.Int);

            string sqlStat = "UPDATE TBL_BENUTZER SET Ldap = @Ldap WHERE ID = @BenutzerID";
            // Datanbankzugriff
            da.sendStatement(sqlStat, coll);
        }

        /// <summary>
        /// Stores the given hash and stamps LdapLastLogon in the same statement, so both columns
        /// always change together.
        /// </summary>
        public void updateBenutzer_LDAPHash(int BenutzerID, string Hash)
        {
            DataAccessParameterCollection coll = new DataAccessParameterCollection();
            coll.Add("@LdapLastPwdHash", Hash, SqlDbType.VarChar);
            // DateTime.Now is the local clock of the machine running this code at the moment of
            // the call, not the database server's time.
            coll.Add("@LdapLastLogon", DateTime.Now, SqlDbType.DateTime);
            coll.Add("@BenutzerID", BenutzerID, SqlDbType.Int);

            string sqlStat = "UPDATE TBL_BENUTZER SET LdapLastPwdHash=@LdapLastPwdHash, LdapLastLogon=@LdapLastLogon WHERE ID = @BenutzerID";
            // Datanbankzugriff
            da.sendStatement(sqlStat, coll);
        }

        /// <summary>
        /// The string is written as given; nothing in this method transforms it.
        /// </summary>
        public void updateBenutzer_Password(int BenutzerID, string Password)
        {
            DataAccessParameterCollection coll = new DataAccessParameterCollection();
            coll.Add("@Password", Password, SqlDbType.VarChar);
            coll.Add("@BenutzerID", BenutzerID, SqlDbType.Int);

            string sqlStat = "UPDATE TBL_BENUTZER SET Password = @Password WHERE ID = @BenutzerID";
            // Datanbankzugriff
            da.sendStatement(sqlStat, coll);
        }
        /// <summary>
        /// Barcode values are not checked here; ExistsBenutzerBarcode is the check available before
        /// calling this.
        /// </summary>
        public void updateBenutzer_Barcode(int BenutzerID, string Barcode)
        {
            DataAccessParameterCollection coll = new DataAccessParameterCollection();
            coll.Add("@Barcode", Barcode, SqlDbType.VarChar);
            coll.Add("@BenutzerID", BenutzerID, SqlDbType.Int);
            string sqlStat = "Update TBL_BENUTZER set Barcode = @Barcode where ID = @BenutzerID";
            // Datanbankzugriff
            da.sendStatement(sqlStat, coll);

        }

        public void updateBenutzer_Email(int BenutzerID, string Email)
        {
            DataAccessParameterCollection coll = new DataAccessParameterCollection();
            coll.Add("@Email", Email, SqlDbType.VarChar);
            coll.Add("@BenutzerID", BenutzerID, SqlDbType.Int);
            string sqlStat = "UPDATE TBL_BENUTZER SET Email = @Email WHERE ID = @BenutzerID";
            // Datanbankzugriff
            da.sendStatement(sqlStat, coll);
        }

        public void updateBenutzer_Telefon(int BenutzerID, string Telefon)
        {
            DataAccessParameterCollection coll = new DataAccessParameterCollection();
            coll.Add("@Telefon", Telefon, SqlDbType.VarChar);
            coll.Add("@BenutzerID", BenutzerID, SqlDbType.Int);

            string sqlStat = "UPDATE TBL_BENUTZER SET Telefon = @Telefon WHERE ID = @BenutzerID";
            // Datanbankzugriff
            da.sendStatement(sqlStat, coll);
        }



        /// <summary>
        /// Counts every user, active or not, carrying the barcode; a user who already owns it makes
        /// this return true as well, which the overload with an ID avoids.
        /// </summary>
        public bool ExistsBenutzerBarcode(string barcode)
        {
            DataAccessParameterCollection coll = new DataAccessParameterCollection();
            coll.Add("@Barcode", barcode, SqlDbType.VarChar);
            
            string sql = "Select * from TBL_Benutzer where Barcode = @Barcode";
            DataTable dt = da.getDataTable(sql, coll);
            // dt is used without a null check, so a null result from getDataTable would throw
            // here.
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
        /// Excludes the given user, so re-saving user 7 with its own barcode X returns false, while
        /// another user holding X returns true.
        /// </summary>
        public bool ExistsBenutzerBarcode(int BenutzerID, string barcode)
        {
            DataAccessParameterCollection coll = new DataAccessParameterCollection();
            // Any row other than the excluded ID counts, regardless of the Aktiv flag.
            string sql = "Select * from TBL_Benutzer where Barcode = @Barcode AND ID <> @ID";
            coll.Add("@Barcode", barcode, SqlDbType.VarChar);
            coll.Add("@ID", BenutzerID, SqlDbType.Int);

            DataTable dt = da.getDataTable(sql, coll);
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
        /// Reads COUNT(ID) as a string: null gives false, "0" gives false, "2" gives true, and a
        /// failing query or conversion is reported and also gives false.
        /// </summary>
        public bool ExistsBenutzer(String NTAccount)
        {
            DataAccessParameterCollection coll = new DataAccessParameterCollection();
            String sql = "SELECT COUNT(ID) FROM TBL_BENUTZER WHERE NTAccount = @NTACCOUNT";
            try
            {
                coll.Add("@NTACCOUNT", NTAccount, SqlDbType.VarChar);
                
                // The inner try only guards the conversion; an exception from getScalar itself
                // falls through to the outer catch.
                string value = da.getScalar(sql, coll);
                
                if (value != null)
                {
                    
                    try
                    {
                        // Convert.ToInt32 parses the string, so a non-numeric value lands in the
                        // inner catch instead of the outer one.
                        if (Convert.ToInt32(value)>0)
                            return true;
                        return false;
                    }
                    catch (Exception ex)
                    {
                        // Conversion failures are reported at Warning level, query failures below
                        // at Error level.
                        GarbeRa.GarbeRa garbeRa = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Warning, ex);
                        garbeRa.Data.Add("SQL", sql);
                        garbeRa.Data.Add("Parameter", coll);

                        if (NTAccount != null) garbeRa.Data.Add("NTAccount", NTAccount);

                        new GarbeRaHandler().Handle(garbeRa);
                        return false;
                    }
                }
                else return false;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa garbeRa = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Error, ex);
                garbeRa.Data.Add("SQL", sql);
                garbeRa.Data.Add("Parameter", coll);
                if (NTAccount != null) garbeRa.Data.Add("NTAccount", NTAccount);
                new GarbeRaHandler().Handle(garbeRa);
                return false;
            }
        }
        /// <summary>
        /// Passing the edited user's ID keeps that user's own NTAccount from counting as a
        /// duplicate.
        /// </summary>
        public bool ExistsNTAccount(string NTAccount, Int32 BenutzerID_ToSuppress)
        {
            // sucht nach Mitbenutzer, der den selben NTAccount hat, wenn Benutzer2Exclude übergeben wird, dann nur wenn der andere nicht derselbe ist.
            // Der Fall tritt dann auf, wenn man den Mitbenutzer im edit-Modus aufruft.

            // Das Script schaut ob es Mitbenutzer gibt, deren NTAccount gleich dem der ist, der untersucht wird.
            // Starte ich das Script von "Neuen Mitabreiter anlegen" aus,kann nicht der untersuchte Benutzer ausgenommen werden, weil es keine
            // ID des untersuchten Benutzers gibt.

            // Gleichwohl ist das Script mit zwei Parametern besser, weil man sonst einfach die Benutzer-ID-Abfrage
            // rausschmeissen und sehen könnte ob schon vorhanden.

            DataAccessParameterCollection coll = new DataAccessParameterCollection();
            // COUNT(ID) always returns exactly one row, so a null value here only comes from
            // getScalar itself.
            String sql = "SELECT COUNT(ID) FROM TBL_BENUTZER WHERE NTACCOUNT = @NTACCOUNT AND ID <> @USERID";

            coll.Add("@NTACCOUNT", NTAccount, SqlDbType.VarChar);
            coll.Add("@USERID", BenutzerID_ToSuppress, SqlDbType.Int);


            // No try surrounds this call, so query exceptions propagate; only the number
            // conversion below is caught.
            string value = da.getScalar(sql, coll);

            if (value != null)
            {
                try
                {
                    if (Convert.ToInt32(value) > 0)
                        return true;
                    return false;
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa garbeRa = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Error, ex);
                    garbeRa.Data.Add("SQL", sql);
                    garbeRa.Data.Add("Parameter", coll);
                    if (NTAccount != null) garbeRa.Data.Add("NTACCOUNT", NTAccount);
                    new GarbeRaHandler().Handle(garbeRa);
                    return false;
                }
            }
            else return false;
        }
        /// <summary>
        /// Same count as ExistsBenutzer but without the outer try, so query exceptions reach the
        /// caller instead of yielding false.
        /// </summary>
        public bool ExistsNTAccount(string NTAccount)
        {
            DataAccessParameterCollection coll = new DataAccessParameterCollection();
            String sql = "SELECT COUNT(ID) FROM TBL_BENUTZER WHERE NTACCOUNT = @NTACCOUNT";
            
            coll.Add("@NTACCOUNT", NTAccount, SqlDbType.VarChar);
            // A count of 0 gives false and any positive count gives true, inactive users included.
            string value = da.getScalar(sql, coll);
            
            if (value != null)
            {
                try
                {
                    if (Convert.ToInt32(value) > 0)
                        return true;
                    return false;
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa garbeRa = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Error, ex);
                    garbeRa.Data.Add("SQL", sql);
                    garbeRa.Data.Add("Parameter", coll);
                    if (NTAccount != null) garbeRa.Data.Add("NTACCOUNT", NTAccount);
                    new GarbeRaHandler().Handle(garbeRa);
                    return false;
                }
            }
            else return false;
        }
        /// <summary>
        /// Login-name counterpart of ExistsNTAccount with an excluded user, used the same way when
        /// a user is edited.
        /// </summary>
        public bool ExistsLoginName(string LoginName, Int32 BenutzerID_ToSuppress)
        {
            DataAccessParameterCollection coll = new DataAccessParameterCollection();
            String sql = "SELECT COUNT(ID) FROM TBL_BENUTZER WHERE LoginAccount = @LOGINNAME AND ID <> @USERID";

            coll.Add("@LOGINNAME", LoginName, SqlDbType.VarChar);
            coll.Add("@USERID", BenutzerID_ToSuppress, SqlDbType.Int);

            string value = da.getScalar(sql, coll);

            if (value != null)
            {
                try
                {
                    if (Convert.ToInt32(value) > 0)
                        return true;
                    return false;
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa garbeRa = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Error, ex);
                    garbeRa.Data.Add("SQL", sql);
                    garbeRa.Data.Add("Parameter", coll);
                    if (LoginName != null) garbeRa.Data.Add("LoginName", LoginName);
                    new GarbeRaHandler().Handle(garbeRa);
                    return false;
                }
            }
            else return false;
        }
        /// <summary>
        /// Counts every user with the login name, including the caller's own row and inactive
        /// users.
        /// </summary>
        public bool ExistsLoginName(string LoginName)
        {

            DataAccessParameterCollection coll = new DataAccessParameterCollection();
            String sql = "SELECT COUNT(ID) FROM TBL_BENUTZER WHERE LoginAccount = @LOGINNAME";

            coll.Add("@LOGINNAME", LoginName, SqlDbType.VarChar);
            string value = da.getScalar(sql, coll);
            if (value != null)
            {
                try
                {
                    if (Convert.ToInt32(value) > 0)
                        return true;
                    return false;
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa garbeRa = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Error, ex);
                    garbeRa.Data.Add("SQL", sql);
                    garbeRa.Data.Add("Parameter", coll);
                    if (LoginName != null) garbeRa.Data.Add("LoginName", LoginName);
                    new GarbeRaHandler().Handle(garbeRa);
                    return false;
                }
            }
            else return false;
        }
        
        /// <summary>
        /// Removes the user row by ID; returns true whenever the statement runs, even if no row
        /// matched, and false after reporting an exception such as a failed delete.
        /// </summary>
        public bool deleteBenutzer(int BenutzerID)

        {
            DataAccessParameterCollection coll = new DataAccessParameterCollection();
            string sqlStat = "DELETE FROM TBL_BENUTZER where ID = @BenutzerID";
            try
            {
                //Festlegen der Parameterinhalte
                coll.Add("@BenutzerID", BenutzerID, SqlDbType.Int);
                // Datanbankzugriff

                da.sendStatement(sqlStat, coll);
                // Rows in other tables that reference this user are not touched by this method.
                return true;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa garbeRa = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Error, ex);
                garbeRa.Data.Add("SQL", sqlStat);
                garbeRa.Data.Add("Parameter", coll);
                garbeRa.Data.Add("BenutzerID", BenutzerID);
                new GarbeRaHandler().Handle(garbeRa);
                return false;
            }
        }

        /// <summary>
        /// Inserts a new user with nine columns; PersonalID, Barcode and the Ldap columns are left
        /// to their database defaults, and the new ID is not returned.
        /// </summary>
        public bool addBenutzer(string NTAccount, string LoginAccount, string Vorname, string Nachname, bool Autologin, string Password, string Email, string Telefon, bool Aktiv)
        {
            DataAccessParameterCollection coll = new DataAccessParameterCollection();


            // The column list and the VALUES list are in the same order; adding a column requires
            // a matching placeholder and coll.Add entry.
            string sqlStat = "INSERT INTO TBL_BENUTZER (NTAccount,LoginAccount,Vorname,Nachname,Autologin,[Password],Email, Telefon, Aktiv) VALUES (@NTAccount,@LoginAccount,@Vorname,@Nachname,@Autologin,@Password, @Email, @Telefon, @Aktiv)";

            try
            {
                //Festlegen der Parameterinhalte
                coll.Add("@NTAccount", NTAccount, SqlDbType.VarChar);
                coll.Add("@LoginAccount", LoginAccount, SqlDbType.VarChar);
                coll.Add("@Vorname", Vorname, SqlDbType.VarChar);
                coll.Add("@Nachname", Nachname, SqlDbType.VarChar);
                coll.Add("@Autologin", Autologin, SqlDbType.Bit);
                coll.Add("@Password", Password, SqlDbType.VarChar);
                coll.Add("@Email", Email, SqlDbType.VarChar);
                coll.Add("@Telefon", Telefon, SqlDbType.VarChar);
                coll.Add("@Aktiv", Aktiv, SqlDbType.Bit);
                // Datanbankzugriff
                da.sendStatement(sqlStat, coll);
                return true;
            }
            catch (Exception ex)
            {
                // BenutzerID is not logged because the row does not exist yet.
                GarbeRa.GarbeRa garbeRa = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Critical, ex);
                garbeRa.Data.Add("SQL", sqlStat);
                garbeRa.Data.Add("Parameter", coll);
                if (NTAccount != null) garbeRa.Data.Add("NTAccount", NTAccount);
                if (LoginAccount != null) garbeRa.Data.Add("LoginAccount", LoginAccount);
                if (Vorname != null) garbeRa.Data.Add("Vorname", Vorname);
                if (Nachname != null) garbeRa.Data.Add("Nachname", Nachname);
                garbeRa.Data.Add("Autologin", Autologin);
                garbeRa.Data.Add("Aktiv", Aktiv);
                if (Email != null) garbeRa.Data.Add("Email", Email);
                if (Telefon != null) garbeRa.Data.Add("Telefon", Telefon);
                new GarbeRaHandler().Handle(garbeRa);
                return false;
            }
        }

        /// <summary>
        /// Sets the Aktiv flag with the same true/false contract as updateBenutzer: true when no
        /// exception occurs, even if no row matched.
        /// </summary>
        public bool activateBenutzer(int BenutzerID, bool Aktiv)
        {
            DataAccessParameterCollection coll = new DataAccessParameterCollection();
            string sqlStat = "UPDATE TBL_BENUTZER SET AKTIV=@Aktiv where ID = @BenutzerID";

            try
            {
                //Festlegen der Parameterinhalte

                coll.Add("@BenutzerID", BenutzerID, SqlDbType.Int);
                coll.Add("@Aktiv", Aktiv, SqlDbType.Bit);

                // Datanbankzugriff

                da.sendStatement(sqlStat, coll);
                return true;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa garbeRa = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Error, ex);
                garbeRa.Data.Add("SQL", sqlStat);
                garbeRa.Data.Add("Parameter", coll);
                garbeRa.Data.Add("Aktiv", Aktiv);
                garbeRa.Data.Add("BenutzerID", BenutzerID);
                new GarbeRaHandler().Handle(garbeRa);
                return false;
            }
        }
        #endregion
        #region Gruppen
        /// <summary>
        /// Matches aktiv exactly, so false returns only the inactive groups, not all groups.
        /// </summary>
        public DataTable getGruppen(bool Aktiv)
        {
            DataAccessParameterCollection coll = new DataAccessParameterCollection();
            string sql = "SELECT * FROM TBL_GRUPPEN WHERE aktiv = @AKTIV ORDER BY Name";
            coll.Add("@AKTIV", Aktiv, SqlDbType.Bit);
            return da.getDataTable(sql, coll);
        }

        /// <summary>
        /// Returns every group, active and inactive, with four columns sorted by Name; the
        /// parameter collection is passed empty.
        /// </summary>
        public DataTable getGruppen()
        {

            DataAccessParameterCollection coll = new DataAccessParameterCollection();
            string sql = "SELECT ID, Name,Beschreibung,Aktiv FROM TBL_GRUPPEN ORDER BY Name";
            
            return da.getDataTable(sql, coll);
        }
        #endregion
    }
}
