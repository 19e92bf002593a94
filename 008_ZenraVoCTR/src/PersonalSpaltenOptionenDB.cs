using System.Data;
using ZenraVo.DAL;

namespace ZenraVo.CTR
{
    /// <summary>
    /// Liest die Eingabemasken der Personalgruppen und ihre Felder für die Spaltenauswahl der
    /// Personalübersicht.
    /// </summary>
    public class PersonalSpaltenOptionenDB
    {
        private DataAccessSQLClient dal;

        private const string MASKEN = "SELECT TBL_MASKEN.ID, TBL_MASKEN.Name FROM TBL_MASKEN INNER JOIN pTBL_PERSONALGRUPPEN_MASKEN ON pTBL_PERSONALGRUPPEN_MASKEN.MaskenID = TBL_MASKEN.ID";

        public PersonalSpaltenOptionenDB(DataAccessSQLClient pDAL)
        {
            dal = pDAL;
        }

        /// <summary>
        /// Die Masken der Personalgruppe (ID, Name) in ihrer Reihenfolge.
        /// </summary>
        public DataTable getMasken_forPersonal(int pPersonalgruppeID)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            p.Add("@PersonalgruppenID", pPersonalgruppeID, SqlDbType.Int);
            return dal.getDataTable(MASKEN + " WHERE pTBL_PERSONALGRUPPEN_MASKEN.PersonalgruppenID = @PersonalgruppenID ORDER BY pTBL_PERSONALGRUPPEN_MASKEN.Reihenfolge", p);
        }

        /// <summary>
        /// Die Masken aller Personalgruppen (ID, Name).
        /// </summary>
        public DataTable getMasken_forPersonal_withoutGruppen()
        {
            return dal.getDataTable(MASKEN + " ORDER BY TBL_MASKEN.Name", new DataAccessParameterCollection());
        }

        /// <summary>
        /// Die Felder (FeldID, MaskenID, FeldName) der Masken der Personalgruppe, mit pMaskeID größer 0
        /// nur die dieser Maske, mit pMaskeID kleiner 0 (Stammdaten) keine; ohne Personalgruppe die
        /// Masken aller Personalgruppen.
        /// </summary>
        public DataTable getFeldDefinitionIntersectionMaske(int pPersonalgruppeID, int pMaskeID)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            string sql = "SELECT DISTINCT TBL_FELDDEFINITIONEN.ID AS FeldID, TBL_MASKEN_FELDER.MaskenID AS MaskenID, TBL_FELDDEFINITIONEN.Name AS FeldName"
                + " FROM TBL_MASKEN_FELDER INNER JOIN TBL_FELDDEFINITIONEN ON TBL_FELDDEFINITIONEN.ID = TBL_MASKEN_FELDER.FeldDefinitionenID"
                + " INNER JOIN pTBL_PERSONALGRUPPEN_MASKEN ON pTBL_PERSONALGRUPPEN_MASKEN.MaskenID = TBL_MASKEN_FELDER.MaskenID WHERE 1 = 1";
            if (pPersonalgruppeID > 0)
            {
                sql += " AND pTBL_PERSONALGRUPPEN_MASKEN.PersonalgruppenID = @PersonalgruppenID";
                p.Add("@PersonalgruppenID", pPersonalgruppeID, SqlDbType.Int);
            }
            if (pMaskeID < 0)
                sql += " AND 1 = 0";
            if (pMaskeID > 0)
            {
                sql += " AND TBL_MASKEN_FELDER.MaskenID = @MaskenID";
                p.Add("@MaskenID", pMaskeID, SqlDbType.Int);
            }
            return dal.getDataTable(sql, p);
        }

        /// <summary>
        /// Die Maske (ID, Name).
        /// </summary>
        public DataTable getMaskeName(int pMaskeID)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            p.Add("@ID", pMaskeID, SqlDbType.Int);
            return dal.getDataTable("SELECT ID, Name FROM TBL_MASKEN WHERE ID = @ID", p);
        }
    }
}
