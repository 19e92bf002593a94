/*
 * Holds data access for users in TBL_BENUTZER and for personnel groups. BenutzerDB reads one user,
 * adds a user and changes the start module, writing the database before it updates the object.
 * PersonalGruppeDB reaches groups through the user's PersonalID via pTBL_PERSONAL_GRUPPEN. For
 * each lookup it loads the full group tree from PersonalDB and picks the wanted entries from it.
 */
using System;
using System.Data;
using ZenraVo.DAL;

namespace ZenraVo.BLL
{
    /// <summary>Liest und schreibt Benutzer (TBL_BENUTZER).</summary>
    public class BenutzerDB
    {
        private DataAccessSQLClient dal = null;

        public BenutzerDB(DataAccessSQLClient pDAL)
        {
            dal = pDAL;
        }

        /// <summary>Der Benutzer zur ID, null wenn es ihn nicht gibt.</summary>
        public Benutzer GetBenutzer(int pID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pID, SqlDbType.Int);
            DataTable dt = dal.getDataTable("SELECT * FROM TBL_BENUTZER WHERE ID = @ID", param);
            if (dt.Rows.Count == 0) return null;
            DataRow row = dt.Rows[0];
            int personalID = 0;
            // TryParse on the text form covers DBNull and non-numeric values, both of which leave
            // personalID at 0.
            Int32.TryParse(row["PersonalID"].ToString(), out personalID);
            // Vorname, Nachname and the account fields go through Convert.ToString, while a DBNull
            // Startmodul becomes null.
            return new Benutzer(pID, Convert.ToString(row["Vorname"]), Convert.ToString(row["Nachname"]), Convert.ToString(row["LoginAccount"]), Convert.ToString(row["NTAccount"]),
                Convert.ToBoolean(row["Autologin"]), row["Startmodul"] == DBNull.Value ? null : row["Startmodul"].ToString(), personalID);
        }

        public Benutzer add_Benutzer(string pNTAccount, string pLoginAccount, string pVorname, string pNachname, bool pAutologin, string pPassword, string pEmail, string pTelefon, bool pAktiv, string pBarcode, bool pLdap)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@NTAccount", pNTAccount, SqlDbType.VarChar);
            param.Add("@LoginAccount", pLoginAccount, SqlDbType.VarChar);
            param.Add("@Vorname", pVorname, SqlDbType.VarChar);
            param.Add("@Nachname", pNachname, SqlDbType.VarChar);
            param.Add("@Autologin", pAutologin, SqlDbType.Bit);
            param.Add("@Password", pPassword, SqlDbType.VarChar);
            param.Add("@Email", pEmail, SqlDbType.VarChar);
            param.Add("@Telefon", pTelefon, SqlDbType.VarChar);
            param.Add("@Aktiv", pAktiv, SqlDbType.Bit);
            param.Add("@Barcode", pBarcode, SqlDbType.VarChar);
            param.Add("@Ldap", pLdap, SqlDbType.Bit);
            // OUTPUT INSERTED.ID returns the ID of the new row as the scalar result of the insert.
            int id = Convert.ToInt32(dal.getScalarAllowNullParams("INSERT INTO TBL_BENUTZER (NTAccount, LoginAccount, Vorname, Nachname, Autologin, Password, Email, Telefon, Aktiv, Barcode, Ldap) OUTPUT INSERTED.ID VALUES (@NTAccount, @LoginAccount, @Vorname, @Nachname, @Autologin, @Password, @Email, @Telefon, @Aktiv, @Barcode, @Ldap)", param));
            // The returned object holds only the name, account and autologin fields. Startmodul is
            // null and PersonalID is 0, and Email, Telefon, Aktiv, Barcode, Ldap and the password
            // are not part of it.
            return new Benutzer(id, pVorname, pNachname, pLoginAccount, pNTAccount, pAutologin, null, 0);
        }

        public void assignStartmodul(Benutzer pBenutzer, string pStartmodul)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pBenutzer.ID, SqlDbType.Int);
            param.Add("@Startmodul", pStartmodul, SqlDbType.VarChar);
            // The database is updated first; the object's Startmodul is changed only after the
            // statement has been sent.
            dal.sendStatement("UPDATE TBL_BENUTZER SET Startmodul = @Startmodul WHERE ID = @ID", param);
            pBenutzer.Startmodul = pStartmodul;
        }
    }

    /// <summary>Personalgruppen zu ID und Benutzer (pTBL_PERSONALGRUPPEN, pTBL_PERSONAL_GRUPPEN).</summary>
    public class PersonalGruppeDB
    {
        private DataAccessSQLClient dal = null;

        public PersonalGruppeDB(DataAccessSQLClient pDAL)
        {
            dal = pDAL;
        }

        /// <summary>Die Personalgruppe (mit ihrem Platz im Baum), null wenn es sie nicht gibt.</summary>
        public Personalgruppe GetPersonalGruppeByID(int pID)
        {
            // Loads the complete group tree on every call so that the returned group has its place
            // in it, then picks the ID.
            return new PersonalDB(dal).GetPersonalgruppen()[pID];
        }

        /// <summary>Die als globaler Dispatcher eingestellte Personalgruppe (TBL_ANWENDUNG AB_FUNKTION_GLOBALDISPATCHER), sonst null.</summary>
        public Personalgruppe GetGlobalDispatcher()
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@Schluessel", "AB_FUNKTION_GLOBALDISPATCHER", SqlDbType.VarChar);
            int id;
            // The setting is stored as text in Wert; a value that is missing or does not parse as
            // an int gives null.
            if (!int.TryParse(dal.getScalar("SELECT Wert FROM TBL_ANWENDUNG WHERE Schluessel = @Schluessel", param), out id)) return null;
            return GetPersonalGruppeByID(id);
        }

        /// <summary>Die Gruppen (Spalte GruppenID), in denen das Personal des Benutzers ist.</summary>
        public DataTable GetPersonalgruppenByBenutzer(int pBenutzerID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@BenutzerID", pBenutzerID, SqlDbType.Int);
            return dal.getDataTable("SELECT pTBL_PERSONAL_GRUPPEN.GruppenID FROM pTBL_PERSONAL_GRUPPEN INNER JOIN TBL_BENUTZER ON pTBL_PERSONAL_GRUPPEN.PersonalID = TBL_BENUTZER.PersonalID WHERE TBL_BENUTZER.ID = @BenutzerID", param);
        }

        public PersonalgruppeDictionary GetPersonalgruppenDictionaryByBenutzer(int pBenutzerID)
        {
            // One full tree is loaded, and each group ID of the user is looked up in it.
            PersonalgruppeDictionary alleGruppen = new PersonalDB(dal).GetPersonalgruppen();
            PersonalgruppeDictionary result = new PersonalgruppeDictionary();
            foreach (DataRow row in GetPersonalgruppenByBenutzer(pBenutzerID).Rows)
            {
                Personalgruppe pg = alleGruppen[Convert.ToInt32(row["GruppenID"])];
                // Skips IDs that are not in the tree and IDs already added, so a user linked to
                // one group several times gets it once.
                if (pg != null && !result.Contains(pg.ID)) result.Add(pg.ID, pg);
            }
            return result;
        }
    }
}
