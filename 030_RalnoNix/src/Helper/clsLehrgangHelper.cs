using System;
using System.Collections.Generic;
using System.Data;
using ZenraVo.BLL;
using ZenraVo.DAL;

namespace RalnoNix.Helper
{
    /// <summary>
    /// Shared lookups of the course views: the courses of a period, the staff of the trainer and
    /// course-leader groups (tbl_Anwendung LV_AUSBILDER_PGS / LV_LEHRGANGSLEITER_PGS) and the
    /// course types as a flat list.
    /// </summary>
    public static class clsLehrgangHelper
    {
        /// <summary>
        /// The rows of pLehrgaenge (columns Start, Ende) whose period touches the days from pVon to
        /// pBis; both bounds count whole days, so a course ending on pVon is still in.
        /// </summary>
        public static List<DataRow> LehrgaengeImZeitraum(DataTable pLehrgaenge, DateTime pVon, DateTime pBis)
        {
            List<DataRow> rtn = new List<DataRow>();
            if (pLehrgaenge == null) return rtn;
            foreach (DataRow row in pLehrgaenge.Rows)
            {
                if (row["Start"] == DBNull.Value || row["Ende"] == DBNull.Value) continue;
                DateTime start = Convert.ToDateTime(row["Start"]).Date;
                DateTime ende = Convert.ToDateTime(row["Ende"]).Date;
                if (start <= pBis.Date && ende >= pVon.Date) rtn.Add(row);
            }
            return rtn;
        }

        /// <summary>
        /// ID and "Nachname, Vorname" (column Name) of the staff in one of the given personnel
        /// groups, sorted by name. Entries that are no number are skipped; no group gives no row.
        /// </summary>
        public static DataTable GetPersonalInGruppen(List<string> pGruppenIDs)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();
            List<string> namen = new List<string>();
            foreach (string g in pGruppenIDs)
            {
                int id;
                if (int.TryParse(g.Trim(), out id))
                {
                    string name = "@G" + namen.Count;
                    parameters.Add(name, id, SqlDbType.Int);
                    namen.Add(name);
                }
            }
            if (namen.Count == 0) namen.Add("NULL");

            string command = "SELECT DISTINCT p.ID, p.Nachname, p.Vorname, LTRIM(RTRIM(ISNULL(p.Nachname, '') + ', ' + ISNULL(p.Vorname, ''))) AS Name " +
                             "FROM TBL_PERSONAL p INNER JOIN pTBL_PERSONAL_GRUPPEN g ON g.PersonalID = p.ID " +
                             "WHERE g.GruppenID IN (" + String.Join(", ", namen.ToArray()) + ") ORDER BY p.Nachname, p.Vorname";
            return Global.DAL.getDataTable(command, parameters);
        }

        /// <summary>ID and "Nachname, Vorname" (column Name) of all staff, sorted by name.</summary>
        public static DataTable GetPersonal()
        {
            string command = "SELECT ID, LTRIM(RTRIM(ISNULL(Nachname, '') + ', ' + ISNULL(Vorname, ''))) AS Name, AbteilungsID " +
                             "FROM TBL_PERSONAL ORDER BY Nachname, Vorname";
            return Global.DAL.getDataTable(command, new DataAccessParameterCollection());
        }

        /// <summary>All course types of Global.Lehrgaenge, children after their parent.</summary>
        public static List<Lehrgang> GetLehrgangstypen()
        {
            List<Lehrgang> rtn = new List<Lehrgang>();
            LehrgangDictionary typen = Global.Lehrgaenge;
            if (typen != null) addTypen(typen, rtn);
            return rtn;
        }

        private static void addTypen(LehrgangDictionary pTypen, List<Lehrgang> pListe)
        {
            foreach (Lehrgang l in pTypen.Values)
            {
                if (pListe.Contains(l)) continue;
                pListe.Add(l);
                if (l.Childs != null) addTypen(l.Childs, pListe);
            }
        }
    }
}
