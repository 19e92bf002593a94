using System;
using System.Collections.Generic;
using System.Data;
using ZenraVo.DAL;

namespace ZenraVo.BLL
{
    public partial class PersonalDB
    {
        #region Personalgruppen-Felder

        /// <summary>
        /// Die Felddefinitionen auf den Masken der gegebenen Personalgruppen (jede einmal), nach
        /// Bezeichnung; leer ohne Gruppen.
        /// </summary>
        public DataTable getFelderByPersonalgruppen(PersonalgruppeDictionary pGruppen)
        {
            DataAccessParameterCollection paramCollection = new DataAccessParameterCollection();
            List<string> ids = new List<string>();
            foreach (object key in pGruppen.Keys)
            {
                string name = "@PG" + ids.Count;
                paramCollection.Add(name, Convert.ToInt32(key), SqlDbType.Int);
                ids.Add(name);
            }
            if (ids.Count == 0) ids.Add("NULL");
            string sqlString = "SELECT DISTINCT TBL_FELDDEFINITIONEN.ID, TBL_FELDDEFINITIONEN.Name, TBL_FELDDEFINITIONEN.Bezeichnung, TBL_FELDDEFINITIONEN.DatenTypCode " +
                "FROM TBL_FELDDEFINITIONEN INNER JOIN TBL_MASKEN_FELDER ON TBL_MASKEN_FELDER.FeldDefinitionenID = TBL_FELDDEFINITIONEN.ID " +
                "INNER JOIN pTBL_PERSONALGRUPPEN_MASKEN ON pTBL_PERSONALGRUPPEN_MASKEN.MaskenID = TBL_MASKEN_FELDER.MaskenID " +
                "WHERE pTBL_PERSONALGRUPPEN_MASKEN.PersonalgruppenID IN (" + string.Join(",", ids.ToArray()) + ") ORDER BY TBL_FELDDEFINITIONEN.Bezeichnung";
            return dal.getDataTable(sqlString, paramCollection);
        }

        #endregion

        #region Planstellen

        /// <summary>Alle Planstellen, mit ihren Funktionen, nach Planstellennummer.</summary>
        public PlanstellenDictionary GetPlanstellen()
        {
            return getPlanstellen("SELECT ID, Planstellennummer, Bezeichnung FROM pTBL_PLANSTELLEN ORDER BY Planstellennummer", new DataAccessParameterCollection());
        }

        /// <summary>Die Planstellen einer Abteilung (für das Organigramm).</summary>
        public PlanstellenDictionary getPlanstellen_forAbteilung(int AbteilungsID)
        {
            DataAccessParameterCollection paramCollection = new DataAccessParameterCollection();
            paramCollection.Add("@AbteilungsID", AbteilungsID, SqlDbType.Int);
            return getPlanstellen("SELECT ID, Planstellennummer, Bezeichnung FROM pTBL_PLANSTELLEN WHERE AbteilungsID = @AbteilungsID ORDER BY Planstellennummer", paramCollection);
        }

        private PlanstellenDictionary getPlanstellen(string sqlString, DataAccessParameterCollection paramCollection)
        {
            DataTable dt = dal.getDataTable(sqlString, paramCollection);
            PlanstellenDictionary planstellen = new PlanstellenDictionary();
            foreach (DataRow row in dt.Rows)
            {
                int id = Convert.ToInt32(row["ID"]);
                planstellen.Add(id, new Planstelle(id, row["Planstellennummer"].ToString(), row["Bezeichnung"].ToString(), getFunktionen_for_Planstelle(id)));
            }
            return planstellen;
        }

        /// <summary>Die Stellenbeschreibung der Planstelle, "" wenn keine hinterlegt ist.</summary>
        public string GetPlanstellenBeschreibung(int PlanstellenID)
        {
            DataAccessParameterCollection paramCollection = new DataAccessParameterCollection();
            paramCollection.Add("@ID", PlanstellenID, SqlDbType.Int);
            object o = dal.getScalarObject("SELECT Stellenbeschreibung FROM pTBL_PLANSTELLEN WHERE ID = @ID", paramCollection);
            return (o == null || o == DBNull.Value) ? "" : o.ToString();
        }

        /// <summary>Der Zeitstempel der zuletzt geänderten Planstelle, wie GetFunktionenTimeStamp.</summary>
        public string GetPlanstellenTimeStamp()
        {
            DataAccessParameterCollection paramCollection = new DataAccessParameterCollection();
            object scalarObject = dal.getScalarObject("SELECT TOP 1 LastChanged FROM pTBL_PLANSTELLEN ORDER BY LastChanged DESC", paramCollection);
            if (scalarObject == null || scalarObject == DBNull.Value) return "";
            byte[] barr = (byte[])scalarObject;
            return barr[0].ToString() + barr[1].ToString() + barr[2].ToString() + barr[3].ToString() + barr[4].ToString() +
                barr[5].ToString() + barr[6].ToString() + barr[7].ToString();
        }

        /// <summary>Auf wie vielen Planstellen die Funktion vorkommt.</summary>
        public int getCount_OnPlanstellenByFunktionsID(int FunktionsID)
        {
            DataAccessParameterCollection paramCollection = new DataAccessParameterCollection();
            paramCollection.Add("@FunktionsID", FunktionsID, SqlDbType.Int);
            return Convert.ToInt32(dal.getScalarObject("SELECT COUNT(*) FROM pTBL_PLANSTELLEN_FUNKTIONEN WHERE FunktionsID = @FunktionsID", paramCollection));
        }

        #endregion
    }
}
