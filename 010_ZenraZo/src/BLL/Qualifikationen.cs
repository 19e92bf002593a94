/*
 * Loads staff qualifications that have already expired or will expire within a chosen number of
 * days, limited to departments the given user may open. The user is read through the static
 * BenutzerDB field, and their Rights object supplies the permitted department IDs. Those IDs are
 * joined into an SQL filter clause, and iTage selects one of three otherwise identical queries.
 * Global.Host.DAL runs that query and returns the DataTable. The static field is reassigned on
 * every call and is shared by all callers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ZenraVo.BLL;
using ZenraVo.DAL;
using LanvaFen.BLL;

namespace ZenraZo.BLL
{
    public class Qualifikationen
    {
        /// <summary>
        /// Holds the BenutzerDB created by the most recent loadData call; each call replaces it
        /// before reading the user.
        /// </summary>
        public static BenutzerDB BenutzerDB = null;
        /// <summary>
        /// Only iTage values of 7, 14 or 30 run a query; any other value falls through every branch
        /// and returns null.
        /// </summary>
        public static DataTable loadData(int iTage, int iBenutzerID)
        {
            BenutzerDB = new BenutzerDB(Global.Host.DAL);
            Benutzer benutzer = BenutzerDB.GetBenutzer(iBenutzerID);

            Rights rights = new Rights(benutzer, Global.Host.DAL);
            string objektKlasse = "ZenraVo.BLL.Abteilung";

            DataTable dt = null;
            DataAccessParameterCollection parColl = new DataAccessParameterCollection();
            List<int> IDs = null;
            // Collects the IDs of Abteilung objects for which the user holds the "open" right;
            // these bound the department filter below.
            IDs = rights.getObjectIDsAsInt(objektKlasse, "open");
            string result = "";
            // Builds a comma list, e.g. IDs 3, 5, 9 give "3,5,9," and the trailing comma is then
            // cut to "3,5,9".
            foreach (int id in IDs)
            {
                result = result + id.ToString() + ",";
            }
            if (result.EndsWith(","))
                result = result.Substring(0, result.Length - 1);

            // Rows without a department are always kept; an empty ID list would produce "in ()",
            // which is invalid SQL, so the next check replaces the filter with the null-only
            // condition.
            String abteilungFilter = "and (AbteilungsID is null or AbteilungsID in (" + result + "))";
            if (result == "")
                abteilungFilter = "and AbteilungsID is null";



            if (iTage == 7)
            {
                // The inner query yields one row per personnel qualification, using the renewal
                // date when present and otherwise the acquisition date. The right outer join keeps
                // assignments whose qualification ID has no match, with a null Qualifikation. The
                // outer filter keeps expiries from today through today plus 7 days inclusive, plus
                // all past expiries; rows with no expiry date drop out. Results are sorted by
                // expiry, earliest first.
                string SQL7 = @"SELECT * FROM (SELECT
                            TBL_PERSONAL.Personalnummer, 
                            TBL_PERSONAL.Vorname,
                            TBL_PERSONAL.Nachname,
                            dbo.pTBL_QUALIFIKATIONEN.Bezeichnung as Qualifikation, 
                            (Case when pTBL_PERSONAL_QUALIFIKATIONEN.ErneuertAm is not null then pTBL_PERSONAL_QUALIFIKATIONEN.ErneuertAm else pTBL_PERSONAL_QUALIFIKATIONEN.ErworbenAm END) as [erworben/erneuert am], 
                            pTBL_PERSONAL_QUALIFIKATIONEN.AblaufDatum as [läuft ab am]
                            FROM pTBL_QUALIFIKATIONEN 
                            Right Outer JOIN dbo.pTBL_PERSONAL_QUALIFIKATIONEN ON dbo.pTBL_QUALIFIKATIONEN.ID = dbo.pTBL_PERSONAL_QUALIFIKATIONEN.QualifikationsID
                            INNER JOIN TBL_PERSONAL ON TBL_PERSONAL.ID = pTBL_PERSONAL_QUALIFIKATIONEN.PersonalID
                            where Personalnummer is not null " + abteilungFilter + $@"
                            ) as tmp 
                            where [läuft ab am] BETWEEN CONVERT (DATE, GETDATE()) and DATEADD(day, 7, CONVERT (DATE, GETDATE()))
                            OR [läuft ab am] < CONVERT (DATE, GETDATE())
                            order by [läuft ab am]";

                dt = Global.Host.DAL.getDataTable(SQL7, parColl);

            }
            if (iTage == 14)
            {
                // Same query as the 7-day variant except that the upper bound is today plus 14
                // days.
                string SQL14 = @"SELECT * FROM (SELECT
                            TBL_PERSONAL.Personalnummer, 
                            TBL_PERSONAL.Vorname,
                            TBL_PERSONAL.Nachname,
                            dbo.pTBL_QUALIFIKATIONEN.Bezeichnung as Qualifikation, 
                            (Case when pTBL_PERSONAL_QUALIFIKATIONEN.ErneuertAm is not null then pTBL_PERSONAL_QUALIFIKATIONEN.ErneuertAm else pTBL_PERSONAL_QUALIFIKATIONEN.ErworbenAm END) as [erworben/erneuert am], 
                            pTBL_PERSONAL_QUALIFIKATIONEN.AblaufDatum as [läuft ab am]
                            FROM pTBL_QUALIFIKATIONEN 
                            Right Outer JOIN dbo.pTBL_PERSONAL_QUALIFIKATIONEN ON dbo.pTBL_QUALIFIKATIONEN.ID = dbo.pTBL_PERSONAL_QUALIFIKATIONEN.QualifikationsID
                            INNER JOIN TBL_PERSONAL ON TBL_PERSONAL.ID = pTBL_PERSONAL_QUALIFIKATIONEN.PersonalID
                            where Personalnummer is not null " + abteilungFilter + $@"
                            ) as tmp 
                            where [läuft ab am] BETWEEN CONVERT (DATE, GETDATE()) and DATEADD(day, 14, CONVERT (DATE, GETDATE()))
                            OR [läuft ab am] < CONVERT (DATE, GETDATE())
                            order by [läuft ab am]";

                dt = Global.Host.DAL.getDataTable(SQL14, parColl);
            }
            if (iTage == 30)
            {
                // Same query again with the upper bound at today plus 30 days.
                string SQL30 = @"SELECT * FROM (SELECT
                            TBL_PERSONAL.Personalnummer, 
                            TBL_PERSONAL.Vorname,
                            TBL_PERSONAL.Nachname,
                            dbo.pTBL_QUALIFIKATIONEN.Bezeichnung as Qualifikation, 
                            (Case when pTBL_PERSONAL_QUALIFIKATIONEN.ErneuertAm is not null then pTBL_PERSONAL_QUALIFIKATIONEN.ErneuertAm else pTBL_PERSONAL_QUALIFIKATIONEN.ErworbenAm END) as [erworben/erneuert am], 
                            pTBL_PERSONAL_QUALIFIKATIONEN.AblaufDatum as [läuft ab am]
                            FROM pTBL_QUALIFIKATIONEN 
                            Right Outer JOIN dbo.pTBL_PERSONAL_QUALIFIKATIONEN ON dbo.pTBL_QUALIFIKATIONEN.ID = dbo.pTBL_PERSONAL_QUALIFIKATIONEN.QualifikationsID
                            INNER JOIN TBL_PERSONAL ON TBL_PERSONAL.ID = pTBL_PERSONAL_QUALIFIKATIONEN.PersonalID
                            where Personalnummer is not null " + abteilungFilter + $@"
                            ) as tmp 
                            where [läuft ab am] BETWEEN CONVERT (DATE, GETDATE()) and DATEADD(day, 30, CONVERT (DATE, GETDATE()))
                            OR [läuft ab am] < CONVERT (DATE, GETDATE())
                            order by [läuft ab am]";

                dt = Global.Host.DAL.getDataTable(SQL30, parColl);
            }
            // dt is null when iTage matched no branch or the DAL returned null; either way the
            // value is passed through unchanged.
            if (dt != null)
            {
                return dt;
            }
            else
            {
                return null;
            }
        }
    }
}
