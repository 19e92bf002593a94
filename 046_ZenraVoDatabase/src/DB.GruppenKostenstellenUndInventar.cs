/*
 * Reads and writes groups (TBL_GRUPPEN), cost centres (TBL_KOSTENSTELLEN) and inventory items
 * (TBL_INVENTAR) with their mask field definitions. Each method builds a parameterized SQL string
 * or a stored procedure name, fills a fresh DataAccessParameterCollection with typed values, and
 * hands both to da; the only state the methods share is that field. Most methods catch every
 * exception, wrap it in a GarbeRa with the SQL, the parameters and the arguments in its Data, pass
 * it to a new GarbeRaHandler, and return false, -1 or null instead of throwing. DeleteGruppe ends
 * by running deleteGruppeBerechtigungen, and addInventar goes through addInventarMitStatus, which
 * must turn a status code flag into a status ID before anything is written.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZenraVo.DAL;
using GarbeRa;

namespace ZenraVo.Database
{
	public partial class DB
	{
		/// <summary>
		/// Sets the AKTIV bit of the group row with the given ID. The result only reports whether
		/// an exception was thrown: true means da.sendStatement returned normally, and false means
		/// the error was logged and swallowed.
		/// </summary>
		public bool activateGruppe(int GruppenID, bool Aktiv)
		{
			DataAccessParameterCollection parameter = new DataAccessParameterCollection();
			string sql = "UPDATE TBL_GRUPPEN SET AKTIV=@Aktiv where ID = @GruppenID";
			
			try
			{
				parameter.Add("@GruppenID", GruppenID, SqlDbType.Int);
				parameter.Add("@Aktiv", Aktiv, SqlDbType.Bit);
				da.sendStatement(sql, parameter);
				return true;
				
			}
			catch (Exception ex)
			{
				// Failures here are reported at level Error, while adding, updating and deleting a
				// group use Fatal. The parameter collection goes into Data as well, so the log
				// shows whatever parameters were added before the failure.
				GarbeRa.GarbeRa hex = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
				hex.Data.Add("SQL", sql);
				hex.Data.Add("Parameter", parameter);
				hex.Data.Add("Aktiv", Aktiv);
				hex.Data.Add("GruppenID", GruppenID);
				GarbeRa.GarbeRaHandler hexh = new GarbeRa.GarbeRaHandler();
				hexh.Handle(hex);
				return false;
			}
		}

        /// <summary>
        /// Inserts one group row with name, description and active flag. It does not check for a
        /// duplicate name first. Returns true when no exception occurred and false after logging
        /// one.
        /// </summary>
        public bool addGruppe(string Name, string Beschreibung, bool aktiv)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            string sql = "INSERT INTO TBL_GRUPPEN (Name, Beschreibung, aktiv) VALUES (@NAME, @BESCHREIBUNG, @AKTIV)";

            try
            {
                parameter.Add("@NAME", Name, SqlDbType.VarChar);
                parameter.Add("@BESCHREIBUNG", Beschreibung, SqlDbType.VarChar);
                parameter.Add("@AKTIV", aktiv, SqlDbType.Bit);
                da.sendStatement(sql, parameter);
                return true;
            }
            catch (Exception ex)
            {
                // Name and Beschreibung go into Data only when they are non-null. The bool is
                // always added, because it can never be null.
                GarbeRa.GarbeRa hex = new GarbeRa.GarbeRa(ex.Message,GarbeRa.GarbeRaLevel.Fatal, ex);
                hex.Data.Add("SQL", sql);
                hex.Data.Add("Parameter", parameter);
                hex.Data.Add("aktiv", aktiv);
                if (Beschreibung != null) hex.Data.Add("Beschreibung", Beschreibung);
                if (Name != null) hex.Data.Add("Name", Name);
                GarbeRa.GarbeRaHandler hexh = new GarbeRa.GarbeRaHandler();
                hexh.Handle(hex);
                return false;
            }
        }

        /// <summary>
        /// Overwrites all three columns of the group with the given ID in one statement, so a
        /// caller that only wants to change one column must pass the current values of the other
        /// two.
        /// </summary>
        public bool updateGruppe(int ID, string Name, string Beschreibung, bool aktiv)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            string sql = "Update TBL_GRUPPEN set Name = @NAME, Beschreibung =  @BESCHREIBUNG, aktiv = @AKTIV where ID = @ID";
            try
            {
                parameter.Add("@NAME", Name, SqlDbType.VarChar);
                parameter.Add("@BESCHREIBUNG", Beschreibung, SqlDbType.VarChar);
                parameter.Add("@AKTIV", aktiv, SqlDbType.Bit);
                parameter.Add("@ID", ID, SqlDbType.Int);
                da.sendStatement(sql, parameter);
                return true;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa hex = new GarbeRa.GarbeRa(ex.Message,GarbeRa.GarbeRaLevel.Fatal, ex);
                hex.Data.Add("SQL", sql);
                hex.Data.Add("Parameter", parameter);
                hex.Data.Add("aktiv", aktiv);
                if (Beschreibung != null) hex.Data.Add("Beschreibung", Beschreibung);
                if (Name != null) hex.Data.Add("Name", Name);
                GarbeRa.GarbeRaHandler hexh = new GarbeRa.GarbeRaHandler();
                hexh.Handle(hex);
                return false;
            }
        }

        /// <summary>
        /// Deletes the group row and then runs the permission clean-up. The clean-up only starts
        /// after the delete has returned normally, because an exception from the delete jumps
        /// straight to the catch.
        /// </summary>
        public bool DeleteGruppe(int ID)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            string sql = "Delete from TBL_GRUPPEN where ID = @ID";
            try
            {
                parameter.Add("@ID", ID, SqlDbType.Int);
                da.sendStatement(sql, parameter);
                // The clean-up handles its own errors and its result is ignored. A failure there
                // is logged by deleteGruppeBerechtigungen, and DeleteGruppe still returns true.
                deleteGruppeBerechtigungen();
                return true;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa hex = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Fatal, ex);
                hex.Data.Add("SQL", sql);
                hex.Data.Add("Parameter", parameter);
                hex.Data.Add("ID", ID);
                GarbeRa.GarbeRaHandler hexh = new GarbeRa.GarbeRaHandler();
                hexh.Handle(hex);
                return false;
            }
        }

        /// <summary>
        /// Deletes every permission row whose ID is not used as a BerechtigungsID in
        /// TBL_GRUPPEN_BERECHTIGUNGEN. That covers all unlinked permissions in the table, not only
        /// those of one group. No group ID is involved, so the parameter collection stays empty.
        /// </summary>
        public bool deleteGruppeBerechtigungen()
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            string sql = "Delete From dbo.TBL_BERECHTIGUNGEN where ID NOT IN ( SELECT BerechtigungsID  FROM dbo.TBL_GRUPPEN_BERECHTIGUNGEN)";
            try
            {
                da.sendStatement(sql, parameter);
                return true;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa hex = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Fatal, ex);
                hex.Data.Add("SQL", sql);
                hex.Data.Add("Parameter", parameter);
                GarbeRa.GarbeRaHandler hexh = new GarbeRa.GarbeRaHandler();
                hexh.Handle(hex);
                return false;
            }
        }

        /// <summary>
        /// Counts the user links of a group. It returns -1 after a logged error, so callers can
        /// tell a failure apart from an empty group, which yields 0.
        /// </summary>
        public int getCountOnBenutzerInGruppe(int ID)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();

            string sql = "Select count(BenutzerID) from TBL_BENUTZER_GRUPPEN where GruppenID = @ID";
            try
            {
                parameter.Add("@ID", ID, SqlDbType.Int);
                // COUNT(BenutzerID) counts only non-null user IDs. For example, three link rows
                // for the group come back as 3 after Convert.ToInt32.
                int anzahl = Convert.ToInt32(da.getScalar(sql, parameter));
                return anzahl;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa hex = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                hex.Data.Add("SQL", sql);
                hex.Data.Add("Parameter", parameter);
                hex.Data.Add("ID", ID);
                GarbeRa.GarbeRaHandler hexh = new GarbeRa.GarbeRaHandler();
                hexh.Handle(hex);
                return -1;
            }
        }		
		#region Kostenstellen
        /// <summary>
        /// Returns either the active or the inactive cost centres, in no guaranteed order. There is
        /// no try block here, so any exception goes straight to the caller instead of being logged.
        /// </summary>
        public DataTable getKostenstellen(bool Aktiv)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            string sql = "SELECT * FROM TBL_KOSTENSTELLEN WHERE AKTIV = @AKTIV";

            parameter.Add("@AKTIV", Aktiv, SqlDbType.Bit);

            DataTable ds = da.getDataTable(sql, parameter);

            return ds;
        }

        /// <summary>
        /// Returns every cost centre, active or not, sorted by NAME. An empty parameter collection
        /// is passed because the query has no placeholders. Like the filtered overload, it lets
        /// exceptions propagate to the caller.
        /// </summary>
        public DataTable getKostenstellen()
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            string sql = "SELECT * FROM TBL_KOSTENSTELLEN ORDER BY NAME";

            DataTable ds = da.getDataTable(sql, parameter);

            return ds;
        }

        /// <summary>
        /// Overwrites the name, number and active flag of one cost centre. A failure is logged at
        /// level Error and returns false.
        /// </summary>
        public bool updateKostenstelle(int id, string Name, string Nummer, bool aktiv)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            string sql = "UPDATE TBL_KOSTENSTELLEN SET Name = @Name, Nummer = @Nummer, aktiv = @aktiv WHERE ID = @ID";
            try
            {
                parameter.Add("@ID", id, SqlDbType.Int);
                parameter.Add("@Name", Name, SqlDbType.VarChar);
                parameter.Add("@Nummer", Nummer, SqlDbType.VarChar);
                parameter.Add("@aktiv", aktiv, SqlDbType.Bit);
                da.sendStatement(sql, parameter);
                return true;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa hex = new GarbeRa.GarbeRa(ex.Message,GarbeRa.GarbeRaLevel.Error, ex);
                hex.Data.Add("SQL", sql);
                hex.Data.Add("Parameter", parameter);
                hex.Data.Add("id", id);
                if (Name != null) hex.Data.Add("Name", Name);
                if (Nummer != null) hex.Data.Add("Nummer", Nummer);
                hex.Data.Add("aktiv", aktiv);
                GarbeRa.GarbeRaHandler hexh = new GarbeRa.GarbeRaHandler();
                hexh.Handle(hex);
                return false;
            }
        }

        /// <summary>
        /// Inserts a cost centre without checking for duplicates itself; existsKostenstelle and
        /// exitsKostenstelleByNummer are separate calls a caller can make first. A failure is
        /// logged at level Fatal and returns false.
        /// </summary>
        public bool addKostenstelle(string KostenstellenName,string Nummer, bool aktiv)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            string sql = "INSERT INTO TBL_KOSTENSTELLEN(NAME,Nummer,aktiv) VALUES (@KostenstellenName, @Nummer, @AKTIV)";

            try
            {
                parameter.Add("@KostenstellenName", KostenstellenName, SqlDbType.VarChar);
                parameter.Add("@Nummer", Nummer, SqlDbType.VarChar);
                parameter.Add("@AKTIV", aktiv, SqlDbType.Bit);


                da.sendStatement(sql, parameter);

                return true;

            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa hex = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Fatal, ex);
                hex.Data.Add("SQL", sql);
                hex.Data.Add("Parameter", parameter);
                if (KostenstellenName != null) hex.Data.Add("KostenstellenName", KostenstellenName);
                hex.Data.Add("aktiv", aktiv);
                if (Nummer != null) hex.Data.Add("Nummer", Nummer);
                GarbeRa.GarbeRaHandler hexh = new GarbeRa.GarbeRaHandler();
                hexh.Handle(hex);
                return false;
            }
        }

        /// <summary>
        /// Returns the first row for the ID. For an unknown ID, Rows[0] throws on the empty table,
        /// and the catch turns that into a logged Error and a null result, so callers must check
        /// for null.
        /// </summary>
        public DataRow getKostenstelleByID(int ID)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            string sql = "Select * from TBL_KOSTENSTELLEN where ID = @ID";

            try
            {
                parameter.Add("@ID", ID, SqlDbType.Int);
                return da.getDataTable(sql, parameter).Rows[0];
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa hex = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                hex.Data.Add("SQL", sql);
                hex.Data.Add("Parameter", parameter);
                hex.Data.Add("ID", ID);
                GarbeRa.GarbeRaHandler hexh = new GarbeRa.GarbeRaHandler();
                hexh.Handle(hex);
                return null;
            }
        }

        /// <summary>
        /// Checks by exact name. COUNT always yields one row, so the scalar is the number of
        /// matching cost centres as text.
        /// </summary>
        public bool existsKostenstelle(string Name)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            string retVal = null;

            string sql = "SELECT COUNT(ID) FROM TBL_KOSTENSTELLEN WHERE Name = @Name";

            parameter.Add("@Name", Name, SqlDbType.VarChar);

            retVal = da.getScalar(sql, parameter);


            // Only non-empty text is converted. For example, "2" becomes 2 and gives true, while
            // "0" gives false. Text that cannot be converted is logged and also gives false, so
            // false can mean either "not found" or "failed".
            if (retVal.Length > 0)
            {
                try
                {
                    int anzahl = System.Convert.ToInt32(retVal);

                    if (anzahl > 0) return true;
                    else return false;
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa hex = new GarbeRa.GarbeRa(ex.Message,GarbeRa.GarbeRaLevel.Error, ex);
                    hex.Data.Add("SQL", sql);
                    hex.Data.Add("Parameter", parameter);
                    if (Name != null) hex.Data.Add("Name", Name);
                    GarbeRa.GarbeRaHandler hexh = new GarbeRa.GarbeRaHandler();
                    hexh.Handle(hex);
                    return false;
                }
            }
            else return false;
        }

        /// <summary>
        /// Works the same way as existsKostenstelle, but matches on Nummer instead of Name.
        /// </summary>
        public bool exitsKostenstelleByNummer(string Nummer)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            string retVal = null;

            string sql = "SELECT COUNT(ID) FROM TBL_KOSTENSTELLEN WHERE Nummer = @Nummer";

            parameter.Add("@Nummer", Nummer, SqlDbType.VarChar);

            retVal = da.getScalar(sql, parameter);


            if (retVal.Length > 0)
            {
                try
                {
                    int anzahl = System.Convert.ToInt32(retVal);

                    if (anzahl > 0) return true;
                    else return false;
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa hex = new GarbeRa.GarbeRa(ex.Message,GarbeRa.GarbeRaLevel.Error, ex);
                    hex.Data.Add("SQL", sql);
                    hex.Data.Add("Parameter", parameter);
                    if (Nummer != null) hex.Data.Add("Nummer", Nummer);
                    GarbeRa.GarbeRaHandler hexh = new GarbeRa.GarbeRaHandler();
                    hexh.Handle(hex);
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the cost centre row without looking at inventory that references it.
        /// checkKstOnInventory supplies that count separately.
        /// </summary>
        public bool deleteKostenstelle(int ID)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();

            string sql = "Delete from TBL_KOSTENSTELLEN WHERE ID = @ID";
            try
            {
                parameter.Add("@ID", ID, SqlDbType.Int);
                da.sendStatement(sql, parameter);
                return true;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa hex = new GarbeRa.GarbeRa(ex.Message,GarbeRa.GarbeRaLevel.Fatal, ex);
                hex.Data.Add("SQL", sql);
                hex.Data.Add("Parameter", parameter);
                hex.Data.Add("ID", ID);
                GarbeRa.GarbeRaHandler hexh = new GarbeRa.GarbeRaHandler();
                hexh.Handle(hex);
                return false;
            }
        }

        /// <summary>
        /// Counts the inventory rows whose KostenstellenID is the given ID. A failure returns -1,
        /// so only a result of 0 means no rows reference the cost centre.
        /// </summary>
        public int checkKstOnInventory(int ID)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            string sql = "select count (*) from TBL_INVENTAR where KostenstellenID = @ID";

            parameter.Add("@ID", ID, SqlDbType.Int);

            try
            {
                // The parameter is added before the try, so only the query and the conversion are
                // covered by the catch.
                int anzahl = System.Convert.ToInt32(da.getScalar(sql, parameter));

                return anzahl;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa hex = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                hex.Data.Add("SQL", sql);
                hex.Data.Add("Parameter", parameter);
                hex.Data.Add("ID", ID);
                GarbeRa.GarbeRaHandler hexh = new GarbeRa.GarbeRaHandler();
                hexh.Handle(hex);
                return -1;
            }
        }

        /// <summary>
        /// The cost-centre version of activateGruppe. Its failures are logged at level Fatal, while
        /// activateGruppe uses Error.
        /// </summary>
        public bool activateKostenstelle(int KostenstelleID, bool Aktiv)
		{
			DataAccessParameterCollection parameter = new DataAccessParameterCollection();
			string sql = "UPDATE TBL_KOSTENSTELLEN SET AKTIV=@Aktiv where ID = @KostenstelleID";
			
			try
			{
				parameter.Add("@KostenstelleID", KostenstelleID, SqlDbType.Int);
				parameter.Add("@Aktiv", Aktiv, SqlDbType.Bit);
				da.sendStatement(sql, parameter);
				return true;
				
			}
			catch (Exception ex)
			{
				GarbeRa.GarbeRa hex = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Fatal, ex);
				hex.Data.Add("SQL", sql);
				hex.Data.Add("Parameter", parameter);
				hex.Data.Add("KostenstellenID", KostenstelleID);
				hex.Data.Add("Aktiv", Aktiv);
				GarbeRa.GarbeRaHandler hexh = new GarbeRa.GarbeRaHandler();
				hexh.Handle(hex);
				return false;
			}
		}

		#endregion

		#region Inventar



        /// <summary>
        /// Creates an inventory item with the status whose code flag is "EINSATZBEREIT" and returns
        /// whatever addInventarMitStatus returns.
        /// </summary>
        public int? addInventar(string pInventarnummer, int? pParentID, string pBezeichnung, int pWarengruppenID,
            int? pAbteilungsID, int? pKostenstellenID, string pAnlagennummer, int pMengeneinheitID, int pBenutzerID)
        {
            return addInventarMitStatus(pInventarnummer, pParentID, pBezeichnung, pWarengruppenID, pAbteilungsID, pKostenstellenID, pAnlagennummer, pMengeneinheitID, pBenutzerID, "EINSATZBEREIT");
        }

        /// <summary>
        /// Fügt ein Inventar mit Status hinzu.
        /// </summary>
        /// <param name="pInventarnummer">Die Inventarnummer.</param>
        /// <param name="pParentID">Das Parent-Inventar.</param>
        /// <param name="pBezeichnung">Die Bezeichnung.</param>
        /// <param name="pWarengruppenID">Die Warengruppe.</param>
        /// <param name="pAbteilungsID">Die Abteilung.</param>
        /// <param name="pKostenstellenID">Die Kostenstelle.</param>
        /// <param name="pAnlagennummer">Die Anlagennummer.</param>
        /// <param name="pMengeneinheitID">Die Mengeneinheit.</param>
        /// <param name="pBenutzerID">Der Erstellende Benutzer.</param>
        /// <param name="StatusCodeFlag">Codeflag des Inventarstatus.</param>
		public int? addInventarMitStatus(string pInventarnummer, int? pParentID, string pBezeichnung, int pWarengruppenID,
            int? pAbteilungsID, int? pKostenstellenID, string pAnlagennummer, int pMengeneinheitID, int pBenutzerID, string StatusCodeFlag)
		{
			// The status lookup runs before any parameter is built. If TBL_STATUS has no rows at
			// all, getInventarStatusBycodeFlag throws, and this method lets that exception reach
			// the caller.
			DataAccessParameterCollection parameter = new DataAccessParameterCollection();

			int status = getInventarStatusBycodeFlag(StatusCodeFlag);

            // A result of -1 means the code flag is unknown while other statuses exist. In that
            // case the method returns null and writes nothing.
            if (status != -1)
            {

                // Leading and trailing whitespace is stripped from the inventory number before it
                // is stored. A null inventory number throws here, because nothing in this method
                // catches the exception.
                parameter.Add("@Inventarnummer", pInventarnummer.TrimStart().TrimEnd(), SqlDbType.VarChar);
                // A null int? is sent as DBNull so the column gets SQL NULL for items with no
                // parent. The same rule applies to the department and the cost centre below.
                if (!pParentID.HasValue)
                    parameter.Add("@ParentID", DBNull.Value, SqlDbType.Int);
                else
                    parameter.Add("@ParentID", pParentID, SqlDbType.Int);
                parameter.Add("@Bezeichnung", pBezeichnung, SqlDbType.VarChar);
                parameter.Add("@WarengruppenID", pWarengruppenID, SqlDbType.Int);
                if (!pAbteilungsID.HasValue)
                    parameter.Add("@AbteilungsID", DBNull.Value, SqlDbType.Int);
                else
                    parameter.Add("@AbteilungsID", pAbteilungsID, SqlDbType.Int);
                if (!pKostenstellenID.HasValue)
                    parameter.Add("@KostenstellenID", DBNull.Value, SqlDbType.Int);
                else
                    parameter.Add("@KostenstellenID", pKostenstellenID, SqlDbType.Int);
                parameter.Add("@STATUSID", status, SqlDbType.Int);
                parameter.Add("@MengeneinheitID", pMengeneinheitID, SqlDbType.Int);
                parameter.Add("@Anlagennummer", pAnlagennummer, SqlDbType.VarChar);
                parameter.Add("@BenutzerID", pBenutzerID, SqlDbType.Int);


                // The object returned by hudiv_addInventar is converted to int. Callers get null
                // both for an unknown status and for a null return, so null alone does not say
                // which of the two happened.
                object retVal = da.excecuteStoredProcedure("hudiv_addInventar", parameter);

                if (retVal != null)
                {
                    return Convert.ToInt32(retVal);
                }
                else return null;
            }
            else return null;
		}

        /// <summary>
        /// Resolves a status code flag to its ID and has three outcomes: the ID when the flag
        /// exists, -1 when the flag is missing but the table has other rows, and an exception when
        /// TBL_STATUS is empty.
        /// </summary>
        public int getInventarStatusBycodeFlag(string CodeFlag)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();

            string sql = "Select ID from TBL_STATUS where Codeflag = @Codeflag";
            parameter.Add("@Codeflag", CodeFlag, SqlDbType.VarChar);

            // This lookup is called on DAL, while the fallback query below uses da. A null result
            // is treated as "no status with this flag".
            string statusID = DAL.getScalar(sql, parameter);

            if (statusID != null) return Convert.ToInt32(statusID);
            else
            {
                // The whole table is read only to tell an unknown flag apart from an empty table.
                sql = "Select * from TBL_STATUS";
                DataTable dt = da.getDataTable(sql, new DataAccessParameterCollection());
                if (dt.Rows.Count > 0)
                {
                    return -1;
                }
                else
                {
                    // Hat noch keine Inventarstati oder ist nicht verbunden
                    throw new Exception("Es sind keine Inventarstati hinterlegt.");
                }
            }
        }

        /// <summary>
        /// Looks up the ID for an exact, untrimmed inventory number. Convert.ToInt32 turns a null
        /// string into 0, so if no row matches and the scalar comes back null, the result is 0
        /// rather than an exception. Errors are not caught here.
        /// </summary>
        public int getInventarIDByInventarnummer20(string InventarNummer)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();

            string sql = "SELECT ID FROM TBL_INVENTAR WHERE INVENTARNUMMER = @INVENTARNR";

            parameter.Add("@INVENTARNR", InventarNummer, SqlDbType.VarChar);

            return Convert.ToInt32(da.getScalar(sql, parameter));
        }

        /// <summary>
        /// Counts items with this inventory number whose STATUS is not the first status carrying
        /// the CodeFlag GELOESCHT. A number used only by such items is therefore reported as not
        /// existing.
        /// </summary>
        public bool existsInventarNummer20(string InventarNummer)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            string retVal = null;

            string sql = "SELECT COUNT(ID) FROM TBL_INVENTAR WHERE Inventarnummer = @INVENTARNR AND STATUS != (SELECT Top 1 ID FROM TBL_STATUS WHERE CodeFlag = 'GELOESCHT')";
            parameter.Add("@INVENTARNR", InventarNummer, SqlDbType.VarChar);

            retVal = da.getScalar(sql, parameter);


            // A null or empty scalar both give false. A conversion failure is logged at level
            // Fatal, not Error.
            if (retVal != null)
            {

                if (retVal.Length > 0)
                {
                    try
                    {
                        int anzahl = System.Convert.ToInt32(retVal);

                        if (anzahl > 0) return true;
                        else return false;
                    }
                    catch (Exception ex)
                    {
                        GarbeRa.GarbeRa hex = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Fatal, ex);
                        hex.Data.Add("SQL", sql);
                        hex.Data.Add("Parameter", parameter);
                        if (InventarNummer != null) hex.Data.Add("InventarNummer", InventarNummer);
                        GarbeRa.GarbeRaHandler hexh = new GarbeRa.GarbeRaHandler();
                        hexh.Handle(hex);
                        return false;
                    }
                }
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// Works the same way as existsInventarNummer20 and applies the same GELOESCHT exclusion,
        /// but matches on ANLAGENNUMMER.
        /// </summary>
        public bool existsAnlagennummer(string Anlagennummer)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            string retVal = null;

            string sql = "SELECT COUNT(ID) FROM TBL_INVENTAR WHERE ANLAGENNUMMER = @ANLAGENNUMMER AND STATUS != (SELECT Top 1 ID FROM TBL_STATUS WHERE CodeFlag = 'GELOESCHT')";

            parameter.Add("@ANLAGENNUMMER", Anlagennummer, SqlDbType.VarChar);

            retVal = da.getScalar(sql, parameter);


            if (retVal != null)
            {

                if (retVal.Length > 0)
                {
                    try
                    {
                        int anzahl = System.Convert.ToInt32(retVal);

                        if (anzahl > 0) return true;
                        else return false;
                    }
                    catch (Exception ex)
                    {
                        GarbeRa.GarbeRa hex = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Fatal, ex);
                        hex.Data.Add("SQL", sql);
                        hex.Data.Add("Parameter", parameter);
                        if (Anlagennummer != null) hex.Data.Add("Anlagennummer", Anlagennummer);
                        GarbeRa.GarbeRaHandler hexh = new GarbeRa.GarbeRaHandler();
                        hexh.Handle(hex);
                        return false;
                    }
                }
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// Reports whether TBL_INVENTAR_DATEN already has a row for this item and field definition.
        /// Only null is checked before converting, so an empty string makes Convert.ToInt32 throw,
        /// and the catch logs it and returns false.
        /// </summary>
        public bool existsInventarFeld(int InventarID, int FeldDefinitionenID)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            string retVal = null;

            string sql = "SELECT COUNT(INVENTARID) FROM TBL_INVENTAR_DATEN WHERE INVENTARID = @INVENTARID AND FELDDEFINITIONENID = @FELDID";

            parameter.Add("@INVENTARID", InventarID, SqlDbType.Int);
            parameter.Add("@FELDID", FeldDefinitionenID, SqlDbType.Int);

            retVal = da.getScalar(sql, parameter);

            if (retVal != null)
            {
                try
                {
                    int anzahl = System.Convert.ToInt32(retVal);

                    if (anzahl > 0) return true;
                    else return false;
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa hex = new GarbeRa.GarbeRa(ex.Message,GarbeRa.GarbeRaLevel.Error, ex);
                    hex.Data.Add("SQL", sql);
                    hex.Data.Add("Parameter", parameter);
                    hex.Data.Add("InventarID", InventarID);
                    hex.Data.Add("FeldDefinitionenID", FeldDefinitionenID);
                    GarbeRa.GarbeRaHandler hexh = new GarbeRa.GarbeRaHandler();
                    hexh.Handle(hex);
                    return false;
                }
            }
            else return false;
        }

        /// <summary>
        /// The object counterpart of existsInventarFeld, reading TBL_OBJEKTE_DATEN by OBJEKTID and
        /// field definition, with the same null handling and logging.
        /// </summary>
        public bool existsObjektFeld(int ObjektID, int FeldDefinitionenID)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            string retVal = null;

            string sql = "SELECT COUNT(OBJEKTID) FROM TBL_OBJEKTE_DATEN WHERE OBJEKTID = @OBJEKTID AND FELDDEFINITIONENID = @FELDID";

            parameter.Add("@OBJEKTID", ObjektID, SqlDbType.Int);
            parameter.Add("@FELDID", FeldDefinitionenID, SqlDbType.Int);

            retVal = da.getScalar(sql, parameter);

            if (retVal != null)
            {
                try
                {
                    int anzahl = System.Convert.ToInt32(retVal);

                    if (anzahl > 0) return true;
                    else return false;
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa hex = new GarbeRa.GarbeRa(ex.Message,GarbeRa.GarbeRaLevel.Error, ex);
                    hex.Data.Add("SQL", sql);
                    hex.Data.Add("Parameter", parameter);
                    hex.Data.Add("ObjektID", ObjektID);
                    hex.Data.Add("FeldDefinitionenID", FeldDefinitionenID);
                    GarbeRa.GarbeRaHandler hexh = new GarbeRa.GarbeRaHandler();
                    hexh.Handle(hex);
                    return false;
                }
            }
            else return false;
        }

        /// <summary>
        /// Returns the ID, data type code, name and mandatory flag of every field on every mask
        /// linked to the product group, leaving out fields whose DatenTypCode is SPLITTER. Because
        /// of the inner joins, a field placed on two linked masks appears twice. Errors are not
        /// caught.
        /// </summary>
        public DataTable getFelderByWarengruppeShort_without_Splitter(int WarengruppenID)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();

            string sql = "SELECT TBL_FELDDEFINITIONEN.ID, TBL_FELDDEFINITIONEN.DatenTypCode, TBL_FELDDEFINITIONEN.Name, TBL_MASKEN_FELDER.PFLICHTFELD " +
                "FROM TBL_FELDDEFINITIONEN " +
                "INNER JOIN TBL_MASKEN_FELDER ON TBL_FELDDEFINITIONEN.ID = TBL_MASKEN_FELDER.FeldDefinitionenID " +
                "INNER JOIN TBL_MASKEN ON TBL_MASKEN_FELDER.MaskenID = TBL_MASKEN.ID " +
                "INNER JOIN TBL_WARENGRUPPEN_MASKEN ON TBL_MASKEN.ID = TBL_WARENGRUPPEN_MASKEN.MaskenID " +
                "WHERE (TBL_WARENGRUPPEN_MASKEN.WarengruppenID = @WGID AND TBL_FELDDEFINITIONEN.DatenTypCode != 'SPLITTER')";




            parameter.Add("@WGID", WarengruppenID, SqlDbType.Int);

            return da.getDataTable(sql, parameter);
        }
        /// <summary>
        /// Returns only the mandatory fields (Pflichtfeld = 1) of the product group's masks, with
        /// layout and editing attributes. The left joins keep fields that have no regex or
        /// selection, with NULL in Regex, Hint and SelektionenID. The rows are not sorted;
        /// Reihenfolge is returned so callers can order them.
        /// </summary>
        public DataTable getFelderByWarengruppenID(int WarengruppenID)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();

            string sql = " SELECT TBL_FELDDEFINITIONEN.ID, TBL_MASKEN_FELDER.ID AS RelationID, TBL_MASKEN_FELDER.Reihenfolge," +
                "TBL_MASKEN_FELDER.Pflichtfeld, TBL_FELDDEFINITIONEN.MaskenUebergreifend, " +
	            "dbo.TBL_FELDDEFINITIONEN.RegexID, dbo.TBL_FELDDEFINITIONEN.DatenTypCode, TBL_FELDDEFINITIONEN.AnzahlZeilen, dbo.TBL_FELDDEFINITIONEN.maximalebreite, " + 
	            "dbo.TBL_FELDDEFINITIONEN.SelectionBox, dbo.TBL_FELDDEFINITIONEN.Name, dbo.TBL_FELDDEFINITIONEN.Editierbar, " +
                "dbo.TBL_FELDDEFINITIONEN.Script," +
                "TBL_REGEX.Regex, TBL_REGEX.Hint, TBL_SELEKTIONEN.ID AS SelektionenID " +
			"FROM         dbo.TBL_WARENGRUPPEN INNER JOIN " +
			"dbo.TBL_WARENGRUPPEN_MASKEN ON dbo.TBL_WARENGRUPPEN.ID = dbo.TBL_WARENGRUPPEN_MASKEN.WarengruppenID INNER JOIN " +
			"dbo.TBL_MASKEN ON dbo.TBL_WARENGRUPPEN_MASKEN.MaskenID = dbo.TBL_MASKEN.ID INNER JOIN " +
			"dbo.TBL_MASKEN_FELDER ON dbo.TBL_MASKEN.ID = dbo.TBL_MASKEN_FELDER.MaskenID INNER JOIN " +
			"dbo.TBL_FELDDEFINITIONEN ON dbo.TBL_MASKEN_FELDER.FeldDefinitionenID = dbo.TBL_FELDDEFINITIONEN.ID " +
            "LEFT OUTER JOIN " +
            "TBL_REGEX ON TBL_FELDDEFINITIONEN.RegexID = TBL_REGEX.ID " +
            "LEFT OUTER JOIN " +
            "TBL_SELEKTIONEN ON TBL_FELDDEFINITIONEN.SelectionID = TBL_SELEKTIONEN.ID " +
            "WHERE     (dbo.TBL_WARENGRUPPEN.ID = @WGID) AND (TBL_MASKEN_FELDER.Pflichtfeld = 1) ";


            parameter.Add("@WGID", WarengruppenID, SqlDbType.Int);

            return da.getDataTable(sql, parameter);
        }

        /// <summary>
        /// Same query as getFelderByWarengruppeShort_without_Splitter, but SPLITTER fields are
        /// included. A field on several linked masks still appears once per mask.
        /// </summary>
        public DataTable getFelderByWarengruppeShort(int WarengruppenID)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();

            string sql = "SELECT TBL_FELDDEFINITIONEN.ID, TBL_FELDDEFINITIONEN.DatenTypCode, TBL_FELDDEFINITIONEN.Name, TBL_MASKEN_FELDER.PFLICHTFELD " +
                "FROM TBL_FELDDEFINITIONEN " +
                "INNER JOIN TBL_MASKEN_FELDER ON TBL_FELDDEFINITIONEN.ID = TBL_MASKEN_FELDER.FeldDefinitionenID " +
                "INNER JOIN TBL_MASKEN ON TBL_MASKEN_FELDER.MaskenID = TBL_MASKEN.ID " +
                "INNER JOIN TBL_WARENGRUPPEN_MASKEN ON TBL_MASKEN.ID = TBL_WARENGRUPPEN_MASKEN.MaskenID " +
                "WHERE (TBL_WARENGRUPPEN_MASKEN.WarengruppenID = @WGID)";




            parameter.Add("@WGID", WarengruppenID, SqlDbType.Int);

            return da.getDataTable(sql, parameter);
        }

		#endregion
	}
}
