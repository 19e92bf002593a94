/*
 * Reads and writes permissions and their assignment to groups through parameterised SQL on the
 * DataAccessSQLClient passed in. A permission is identified by object ID, right type and right,
 * and type and right are matched by CodeKey through joins on TBL_RECHTETYPEN and TBL_RECHTE.
 * checkGruppeOnBerechtigungsID and addBerechtigung_toGruppe work on a permission ID, such as the
 * ID column that getBerechtigungen_byObjektID_RechteTyp_RechteID returns.
 * DeleteBerechtigung_Complete removes both levels for one object.
 */
using System;
using System.Data;
using ZenraVo.DAL;

namespace ZenraVo.BLL.Rechte
{
    /// <summary>
    /// Berechtigungen (TBL_BERECHTIGUNGEN: Rechtetyp, Recht, ObjektID) und ihre Vergabe an Gruppen
    /// (TBL_GRUPPEN_BERECHTIGUNGEN), wie sie Rights liest.
    /// </summary>
    public class RechteDB
    {
        private DataAccessSQLClient dal = null;

        public RechteDB(DataAccessSQLClient pDAL)
        {
            // Set once here and used by every method.
            dal = pDAL;
        }

        /// <summary>Die ID des Rechtetyps zum CodeKey, -1 wenn es ihn nicht gibt.</summary>
        public int getRechteTypID_by_CodeKey(string pCodeKey)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@CODEKEY", pCodeKey, SqlDbType.VarChar);
            int id;
            // The scalar result is parsed with int.TryParse, so any value that does not parse as
            // an integer, including a null or empty result, gives -1 instead of an exception.
            return int.TryParse(dal.getScalar("SELECT ID FROM TBL_RECHTETYPEN WHERE CodeKey = @CODEKEY", param), out id) ? id : -1;
        }

        /// <summary>Die Berechtigungen (ID, RechteTypID, RechteID, ObjektID) auf das Objekt für Rechtetyp und Recht.</summary>
        public DataTable getBerechtigungen_byObjektID_RechteTyp_RechteID(string pObjektID, string pRechteTypCodeKey, string pRechtCodeKey)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@OBJECTID", pObjektID, SqlDbType.VarChar);
            param.Add("@RIGHTTYPECODEKEY", pRechteTypCodeKey, SqlDbType.VarChar);
            param.Add("@RIGHTCODEKEY", pRechtCodeKey, SqlDbType.VarChar);
            // Filters by CodeKey through the two joins. An unknown type or right code key yields
            // an empty table, not an error, and the same permission stored twice comes back as two
            // rows.
            return dal.getDataTable("SELECT TBL_BERECHTIGUNGEN.ID, TBL_BERECHTIGUNGEN.RechteTypID, TBL_BERECHTIGUNGEN.RechteID, TBL_BERECHTIGUNGEN.ObjektID FROM TBL_BERECHTIGUNGEN INNER JOIN TBL_RECHTETYPEN ON TBL_BERECHTIGUNGEN.RechteTypID = TBL_RECHTETYPEN.ID INNER JOIN TBL_RECHTE ON TBL_BERECHTIGUNGEN.RechteID = TBL_RECHTE.ID WHERE TBL_BERECHTIGUNGEN.ObjektID = @OBJECTID AND TBL_RECHTETYPEN.CodeKey = @RIGHTTYPECODEKEY AND TBL_RECHTE.CodeKey = @RIGHTCODEKEY", param);
        }

        /// <summary>Legt die Berechtigung an; false, wenn Rechtetyp oder Recht unbekannt sind.</summary>
        public bool addBerechtigung(string pObjektID, string pRechteTypCodeKey, string pRechtCodeKey)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@OBJECTID", pObjektID, SqlDbType.VarChar);
            param.Add("@RIGHTTYPECODEKEY", pRechteTypCodeKey, SqlDbType.VarChar);
            param.Add("@RIGHTCODEKEY", pRechtCodeKey, SqlDbType.VarChar);
            // Uses INSERT ... SELECT over the cross product of the two tables. One matching type
            // and one matching right insert one row and return true. If either code key matches
            // nothing, the SELECT is empty, 0 rows are affected and the result is false. No
            // existing identical permission is looked for.
            return dal.ExecuteNonQuery("INSERT INTO TBL_BERECHTIGUNGEN (RechteTypID, RechteID, ObjektID) SELECT TBL_RECHTETYPEN.ID, TBL_RECHTE.ID, @OBJECTID FROM TBL_RECHTETYPEN, TBL_RECHTE WHERE TBL_RECHTETYPEN.CodeKey = @RIGHTTYPECODEKEY AND TBL_RECHTE.CodeKey = @RIGHTCODEKEY", param) > 0;
        }

        /// <summary>Hat die Gruppe die Berechtigung schon?</summary>
        public bool checkGruppeOnBerechtigungsID(int pGruppenID, int pBerechtigungsID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@GRUPPENID", pGruppenID, SqlDbType.Int);
            param.Add("@BERECHTIGUNGSID", pBerechtigungsID, SqlDbType.Int);
            // COUNT(*) always returns one row, so Convert.ToInt32 gets a number, and any count
            // above 0, including duplicates, means true.
            return Convert.ToInt32(dal.getScalar("SELECT COUNT(*) FROM TBL_GRUPPEN_BERECHTIGUNGEN WHERE GruppenID = @GRUPPENID AND BerechtigungsID = @BERECHTIGUNGSID", param)) > 0;
        }

        public void addBerechtigung_toGruppe(int pGruppenID, int pBerechtigungsID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@GRUPPENID", pGruppenID, SqlDbType.Int);
            param.Add("@BERECHTIGUNGSID", pBerechtigungsID, SqlDbType.Int);
            // Inserts without checking; checkGruppeOnBerechtigungsID tells beforehand whether the
            // pair already exists.
            dal.sendStatement("INSERT INTO TBL_GRUPPEN_BERECHTIGUNGEN (GruppenID, BerechtigungsID) VALUES (@GRUPPENID, @BERECHTIGUNGSID)", param);
        }

        /// <summary>Löscht alle Berechtigungen des Rechtetyps auf das (gelöschte) Objekt samt ihrer Vergabe an Gruppen.</summary>
        public void DeleteBerechtigung_Complete(int pObjektID, string pRechteTypCodeKey)
        {
            // Shared subquery that selects the IDs of the object's permissions of this type, for
            // any right.
            string auswahl = "SELECT TBL_BERECHTIGUNGEN.ID FROM TBL_BERECHTIGUNGEN INNER JOIN TBL_RECHTETYPEN ON TBL_BERECHTIGUNGEN.RechteTypID = TBL_RECHTETYPEN.ID WHERE TBL_BERECHTIGUNGEN.ObjektID = @OBJECTID AND TBL_RECHTETYPEN.CodeKey = @RIGHTTYPECODEKEY";
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            // ObjektID is compared as text, so the int is passed in its string form, for example
            // 42 as "42".
            param.Add("@OBJECTID", pObjektID.ToString(), SqlDbType.VarChar);
            param.Add("@RIGHTTYPECODEKEY", pRechteTypCodeKey, SqlDbType.VarChar);
            // Assignments must be deleted first: once the permissions are gone, this subquery
            // would find no IDs and the group rows pointing at them would stay behind.
            dal.sendStatement("DELETE FROM TBL_GRUPPEN_BERECHTIGUNGEN WHERE BerechtigungsID IN (" + auswahl + ")", param);
            param.Add("@OBJECTID", pObjektID.ToString(), SqlDbType.VarChar);
            param.Add("@RIGHTTYPECODEKEY", pRechteTypCodeKey, SqlDbType.VarChar);
            dal.sendStatement("DELETE FROM TBL_BERECHTIGUNGEN WHERE ID IN (" + auswahl + ")", param);
        }
    }
}
