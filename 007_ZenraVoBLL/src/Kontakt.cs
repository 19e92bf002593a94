/*
 * Contacts and their contact entries, stored in TBL_KONTAKTE and TBL_KONTAKTE_NUMMERN. KontaktDB
 * reads contacts through one private query helper that builds Kontakt objects into a
 * KontaktDictionary keyed by ID. It loads the entries only for a single contact in GetKontakt, and
 * it updates one column at a time, copying each write onto the passed Kontakt. KontaktNummerDB
 * inserts and deletes single entries. KontaktArt and KontaktNummer cannot be changed after
 * construction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZenraVo.DAL;

namespace ZenraVo.BLL
{
    /// <summary>
    /// Ein Kontakt (TBL_KONTAKTE) mit seinen Kontaktmöglichkeiten. Ein Kontakt mit ModulName gehört nur
    /// zu diesem Modul, einer ohne zu allen.
    /// </summary>
    public class Kontakt
    {
        private int id;
        private string anrede;
        private string vorname;
        private string nachname;
        private string firma;
        private bool aktiv;
        private string modulName;
        /// <summary>
        /// Filled only by GetKontakt; contacts returned by the list queries keep this empty.
        /// </summary>
        private Dictionary<int, KontaktNummer> nummern = new Dictionary<int, KontaktNummer>();

        public Kontakt(int pID, string pAnrede, string pVorname, string pNachname, string pFirma, bool pAktiv, string pModulName)
        {
            id = pID;
            anrede = pAnrede;
            vorname = pVorname;
            nachname = pNachname;
            firma = pFirma;
            aktiv = pAktiv;
            modulName = pModulName;
        }

        public int ID { get { return id; } }
        public string Anrede { get { return anrede; } set { anrede = value; } }
        public string Vorname { get { return vorname; } set { vorname = value; } }
        public string Nachname { get { return nachname; } set { nachname = value; } }
        public string Firma { get { return firma; } set { firma = value; } }
        public bool Aktiv { get { return aktiv; } set { aktiv = value; } }
        public string ModulName { get { return modulName; } set { modulName = value; } }
        /// <summary>Die Kontaktmöglichkeiten nach ihrer ID.</summary>
        public Dictionary<int, KontaktNummer> Nummern { get { return nummern; } }

        public override string ToString()
        {
            // Vorname and a space are added only when Vorname is non-empty. Vorname "A" with
            // Nachname "B" gives "A B"; an empty Vorname gives just "B".
            return (string.IsNullOrEmpty(vorname) ? "" : vorname + " ") + nachname;
        }
    }

    public class KontaktDictionary : StammdatenDictionary<KontaktDictionary, Kontakt, KontaktDictionary.KontaktEventArgs>
    {
        public class KontaktEventArgs : EventArgs
        {
            private Kontakt kontakt;
            public Kontakt Kontakt { get { return kontakt; } }
            public KontaktEventArgs(Kontakt pKontakt) { kontakt = pKontakt; }
        }

        protected override KontaktEventArgs CreateArgs(Kontakt item) { return new KontaktEventArgs(item); }
        /// <summary>
        /// Kontakt declares no Changed event, so there is nothing to hook.
        /// </summary>
        protected override int KeyOf(Kontakt item) { return item.ID; }
    }

    /// <summary>Eine Art der Kontaktmöglichkeit (Telefon, E-Mail ...; TBL_TELEFON_TYPEN).</summary>
    public class KontaktArt
    {
        private int id;
        private string bezeichnung;

        public KontaktArt(int pID, string pBezeichnung)
        {
            id = pID;
            bezeichnung = pBezeichnung;
        }

        public int ID { get { return id; } }
        public string Bezeichnung { get { return bezeichnung; } }

        public override string ToString() { return bezeichnung; }
    }

    /// <summary>Eine Kontaktmöglichkeit eines Kontakts (TBL_KONTAKTE_NUMMERN).</summary>
    public class KontaktNummer
    {
        private int id;
        private KontaktArt kontaktart;
        private string daten;
        private string bemerkungen;

        /// <summary>
        /// Fields are set only here and the class has no setters; KontaktNummerDB only inserts and
        /// deletes entries.
        /// </summary>
        public KontaktNummer(int pID, KontaktArt pKontaktart, string pDaten, string pBemerkungen)
        {
            id = pID;
            kontaktart = pKontaktart;
            daten = pDaten;
            bemerkungen = pBemerkungen;
        }

        public int ID { get { return id; } }
        public KontaktArt Kontaktart { get { return kontaktart; } }
        public string Daten { get { return daten; } }
        public string Bemerkungen { get { return bemerkungen; } }
    }

    public class KontaktNummerDB
    {
        private DataAccessSQLClient dal = null;

        public KontaktNummerDB(DataAccessSQLClient pDAL)
        {
            dal = pDAL;
        }

        public KontaktNummer insertKontaktNummer(int pKontaktID, KontaktArt pKontaktart, string pDaten, string pBemerkungen)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@KontaktID", pKontaktID, SqlDbType.Int);
            param.Add("@KontaktArtID", pKontaktart.ID, SqlDbType.Int);
            param.Add("@Daten", pDaten, SqlDbType.VarChar);
            param.Add("@Bemerkungen", pBemerkungen, SqlDbType.VarChar);
            // OUTPUT INSERTED.ID returns the new row's ID as the scalar, and that becomes the
            // returned object's ID. The other values come from the arguments and are not read
            // back.
            int id = Convert.ToInt32(dal.getScalarAllowNullParams("INSERT INTO TBL_KONTAKTE_NUMMERN (KontaktID, KontaktArtID, Daten, Bemerkungen) OUTPUT INSERTED.ID VALUES (@KontaktID, @KontaktArtID, @Daten, @Bemerkungen)", param));
            return new KontaktNummer(id, pKontaktart, pDaten, pBemerkungen);
        }

        public void deleteKontaktNummer(int pID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pID, SqlDbType.Int);
            // Deletes by ID only. A KontaktNummer already held in some Kontakt.Nummern stays there
            // until the contact is loaded again.
            dal.sendStatement("DELETE FROM TBL_KONTAKTE_NUMMERN WHERE ID = @ID", param);
        }
    }

    public class KontaktDB
    {
        private DataAccessSQLClient dal = null;

        public KontaktDB(DataAccessSQLClient pDAL)
        {
            dal = pDAL;
        }

        private KontaktDictionary getKontakte(string pWhere, DataAccessParameterCollection pParam)
        {
            KontaktDictionary result = new KontaktDictionary();
            // pWhere goes between FROM and ORDER BY, so it must be empty or a WHERE clause. Every
            // caller here passes a fixed string and sends values as parameters. Results are sorted
            // by Nachname, then Vorname.
            foreach (DataRow row in dal.getDataTable("SELECT * FROM TBL_KONTAKTE " + pWhere + " ORDER BY Nachname, Vorname", pParam).Rows)
            {
                // Text columns go through ToString, so NULL becomes an empty string. ModulName is
                // the exception: it stays null, because a contact without a module belongs to
                // every module. Aktiv must not be NULL, since Convert.ToBoolean throws on DBNull.
                Kontakt k = new Kontakt(Convert.ToInt32(row["ID"]), row["Anrede"].ToString(), row["Vorname"].ToString(), row["Nachname"].ToString(), row["Firma"].ToString(),
                    Convert.ToBoolean(row["Aktiv"]), row["ModulName"] == DBNull.Value ? null : row["ModulName"].ToString());
                result.Add(k.ID, k);
            }
            return result;
        }

        /// <summary>Der Kontakt mit seinen Kontaktmöglichkeiten, null wenn es ihn nicht gibt.</summary>
        public Kontakt GetKontakt(int pID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pID, SqlDbType.Int);
            // The lookup by pID gives the single matching contact, and the entries are loaded only
            // when one was found.
            Kontakt k = getKontakte("WHERE ID = @ID", param)[pID];
            if (k == null) return null;
            param.Add("@ID", pID, SqlDbType.Int);
            // The inner join with TBL_TELEFON_TYPEN drops entries whose KontaktArtID has no type
            // row. Each entry gets its own new KontaktArt instance, so two entries of the same
            // type do not share one.
            foreach (DataRow row in dal.getDataTable("SELECT TBL_KONTAKTE_NUMMERN.ID, TBL_KONTAKTE_NUMMERN.KontaktArtID, TBL_TELEFON_TYPEN.TypBezeichnung, TBL_KONTAKTE_NUMMERN.Daten, TBL_KONTAKTE_NUMMERN.Bemerkungen FROM TBL_KONTAKTE_NUMMERN INNER JOIN TBL_TELEFON_TYPEN ON TBL_KONTAKTE_NUMMERN.KontaktArtID = TBL_TELEFON_TYPEN.ID WHERE TBL_KONTAKTE_NUMMERN.KontaktID = @ID", param).Rows)
            {
                KontaktNummer n = new KontaktNummer(Convert.ToInt32(row["ID"]), new KontaktArt(Convert.ToInt32(row["KontaktArtID"]), row["TypBezeichnung"].ToString()), row["Daten"].ToString(), row["Bemerkungen"].ToString());
                k.Nummern.Add(n.ID, n);
            }
            return k;
        }

        /// <summary>Die aktiven Kontakte des Moduls und die ohne Modul.</summary>
        public KontaktDictionary GetKontakte(string pModulName)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@MODULNAME", pModulName, SqlDbType.VarChar);
            // Inactive contacts and contacts belonging to other modules are excluded.
            return getKontakte("WHERE Aktiv = 1 AND (ModulName IS NULL OR ModulName = @MODULNAME)", param);
        }

        /// <summary>Die aktiven Kontakte des Moduls und die ohne Modul, ohne die schon Teilnehmer der Begehung
        /// (MOD_VB_BEGEHUNGENTEILNEHMER) sind.</summary>
        public KontaktDictionary GetKontakteBrandschau(string pModulName, string pBegehungID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@MODULNAME", pModulName, SqlDbType.VarChar);
            // A null or empty pBegehungID is sent as -1, and the NOT IN subquery then excludes
            // only participants recorded under that ID.
            param.Add("@BegehungID", string.IsNullOrEmpty(pBegehungID) ? "-1" : pBegehungID, SqlDbType.Int);
            return getKontakte("WHERE Aktiv = 1 AND (ModulName IS NULL OR ModulName = @MODULNAME) AND ID NOT IN (SELECT TeilnehmerID FROM MOD_VB_BEGEHUNGENTEILNEHMER WHERE BegehungID = @BegehungID)", param);
        }

        /// <summary>Alle Kontakte, deren Nachname, Vorname oder Firma mit dem Suchtext beginnt.</summary>
        public KontaktDictionary GetAllKontakte(string pSuchtext)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            // Prefix match, so "Ab" becomes "Ab%". A null or empty text gives just "%", which
            // matches every contact with a non-NULL value in one of the three columns. No Aktiv or
            // ModulName filter applies, and any % or _ in the text acts as a wildcard.
            param.Add("@SUCHTEXT", (pSuchtext ?? "") + "%", SqlDbType.VarChar);
            return getKontakte("WHERE Nachname LIKE @SUCHTEXT OR Vorname LIKE @SUCHTEXT OR Firma LIKE @SUCHTEXT", param);
        }

        public Kontakt insertKontakt(string pAnrede, string pVorname, string pNachname, string pFirma, string pModulName)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@Anrede", pAnrede, SqlDbType.VarChar);
            param.Add("@Vorname", pVorname, SqlDbType.VarChar);
            param.Add("@Nachname", pNachname, SqlDbType.VarChar);
            param.Add("@Firma", pFirma, SqlDbType.VarChar);
            param.Add("@ModulName", pModulName, SqlDbType.VarChar);
            // Aktiv is always stored as 1, so every new contact starts active. The returned object
            // is built from the arguments plus the ID from OUTPUT INSERTED.ID.
            int id = Convert.ToInt32(dal.getScalarAllowNullParams("INSERT INTO TBL_KONTAKTE (Anrede, Vorname, Nachname, Firma, Aktiv, ModulName) OUTPUT INSERTED.ID VALUES (@Anrede, @Vorname, @Nachname, @Firma, 1, @ModulName)", param));
            return new Kontakt(id, pAnrede, pVorname, pNachname, pFirma, true, pModulName);
        }

        private void update(Kontakt pKontakt, string pSpalte, object pWert, SqlDbType pTyp)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@ID", pKontakt.ID, SqlDbType.Int);
            param.Add("@WERT", pWert, pTyp);
            // pSpalte is concatenated into the statement, so it must be a column name. Only the
            // fixed names used by the update methods below are passed.
            dal.sendStatement("UPDATE TBL_KONTAKTE SET " + pSpalte + " = @WERT WHERE ID = @ID", param);
        }

        /// <summary>
        /// Each method writes the column first and changes the object only after sendStatement
        /// returns, so an exception leaves the in-memory Kontakt unchanged.
        /// </summary>
        public void updateAnrede(Kontakt pKontakt, string pWert) { update(pKontakt, "Anrede", pWert, SqlDbType.VarChar); pKontakt.Anrede = pWert; }
        public void updateVorname(Kontakt pKontakt, string pWert) { update(pKontakt, "Vorname", pWert, SqlDbType.VarChar); pKontakt.Vorname = pWert; }
        public void updateNachname(Kontakt pKontakt, string pWert) { update(pKontakt, "Nachname", pWert, SqlDbType.VarChar); pKontakt.Nachname = pWert; }
        public void updateFirma(Kontakt pKontakt, string pWert) { update(pKontakt, "Firma", pWert, SqlDbType.VarChar); pKontakt.Firma = pWert; }
        public void updateModulName(Kontakt pKontakt, string pWert) { update(pKontakt, "ModulName", pWert, SqlDbType.VarChar); pKontakt.ModulName = pWert; }
        /// <summary>
        /// Aktiv is sent as Bit. Setting it to false hides the contact from GetKontakte and
        /// GetKontakteBrandschau, but not from GetAllKontakte or GetKontakt.
        /// </summary>
        public void updateAktiv(Kontakt pKontakt, bool pWert) { update(pKontakt, "Aktiv", pWert, SqlDbType.Bit); pKontakt.Aktiv = pWert; }
    }
}
