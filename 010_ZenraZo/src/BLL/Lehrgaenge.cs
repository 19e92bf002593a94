/*
 * Lists staff courses whose validity ends within the next 7, 14 or 30 days, or has already ended.
 * As with the birthday list, it is restricted to departments the user may open or to staff with no
 * department. The expiry date comes from the database function dbo.fn_addMinutesBasis30, applied
 * to the course's Gueltigkeit and the pass date. Courses without Gueltigkeit yield NULL, and NULL
 * never matches either date condition. Other iTage values return null, and all queried columns are
 * returned unchanged.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

using ZenraVo.DAL;
using ZenraVo.BLL;

namespace ZenraZo.BLL
{
    /// <summary>
    /// Klasse für Datenabfragen per SQL.
    /// </summary>
    public class Lehrgaenge
    {
        /// <summary>
        /// Replaced with a new instance on every loadData call.
        /// </summary>
        public static BenutzerDB BenutzerDB = null;
		/// <summary>
		/// iTage must be exactly 7, 14 or 30; iBenutzerID names the user whose rights decide the
		/// visible departments.
		/// </summary>
		public static DataTable loadData(int iTage, int iBenutzerID)
		{
            BenutzerDB = new BenutzerDB(Global.Host.DAL);
            Benutzer benutzer = BenutzerDB.GetBenutzer(iBenutzerID);
            ZenraVo.BLL.Rights rights = new ZenraVo.BLL.Rights(benutzer, Global.Host.DAL);
            
            string objektTyp = "ZenraVo.BLL.Abteilung";
            DataTable dt = null;
            
            DataAccessParameterCollection dapcParameter =
                new DataAccessParameterCollection();
            // Alle Abteilungsids holen, für welche der Akt. Benutzer das Recht "Öffnen" besitzt.
            // Wenn ein User absolut keine Rechte hat und diese rausfiltern will, setzt er einen Filter in welchem es nur "false" gibt.
            // Somit kann diese ID niemals in der Liste vorkommen
            List<int> abwIDs = null;
            abwIDs = rights.getObjectIDsAsInt(objektTyp, "open");
            string abtString = "";
            // Example: IDs 2 and 5 give "2,5," and the trailing comma is cut to "2,5".
            foreach (int abt in abwIDs)
            {
                abtString = abtString + abt.ToString() + ",";
            }
            if (abtString.EndsWith(","))
                abtString = abtString.Substring(0, abtString.Length - 1);

            // Staff with no department pass this filter for every user.
            string statement = "and (AbteilungsID is null or AbteilungsID in (" + abtString + "))";

            if (iTage == 7)
            {
				
                // The outer query filters on [läuft ab am], because the alias cannot be referenced
                // in the inner WHERE. The OR brings in already expired courses regardless of the
                // span, and the ORDER BY lists them first. Every pass record is its own row, so a
                // course passed several times shows once per record.
                string sql = @"SELECT * FROM (SELECT
                            TBL_PERSONAL.Personalnummer, 
                            TBL_PERSONAL.Vorname,
                            TBL_PERSONAL.Nachname,
                            pTBL_LEHRGAENGE.Bezeichnung as Lehrgang, 
                            pTBL_PERSONAL_LEHRGAENGE.Datum as [bestanden am], 
                            (Case when pTBL_LEHRGAENGE.Gueltigkeit is not null then (select dbo.fn_addMinutesBasis30(pTBL_LEHRGAENGE.Gueltigkeit,pTBL_PERSONAL_LEHRGAENGE.Datum)) else null END) as [läuft ab am]
                            FROM pTBL_LEHRGAENGE 
                            INNER JOIN pTBL_PERSONAL_LEHRGAENGE ON pTBL_LEHRGAENGE.ID = pTBL_PERSONAL_LEHRGAENGE.LehrgangsID
                            INNER JOIN TBL_PERSONAL ON TBL_PERSONAL.ID = pTBL_PERSONAL_LEHRGAENGE.PersonalID
                            where Personalnummer is not null " + statement + @"
                            ) as tmp 
                            where [läuft ab am] BETWEEN CONVERT (DATE, GETDATE()) and DATEADD(day, 7, CONVERT (DATE, GETDATE()))
                            OR [läuft ab am] < CONVERT (DATE, GETDATE())
                            order by [läuft ab am]";

                dt = Global.Host.DAL.getDataTable(sql, dapcParameter);				
            }
            if (iTage == 14)
            {
                // Same query with a 14-day upper bound.
                string sql = @"SELECT * FROM (SELECT
                            TBL_PERSONAL.Personalnummer, 
                            TBL_PERSONAL.Vorname,
                            TBL_PERSONAL.Nachname,
                            pTBL_LEHRGAENGE.Bezeichnung as Lehrgang, 
                            pTBL_PERSONAL_LEHRGAENGE.Datum as [bestanden am], 
                            (Case when pTBL_LEHRGAENGE.Gueltigkeit is not null then (select dbo.fn_addMinutesBasis30(pTBL_LEHRGAENGE.Gueltigkeit,pTBL_PERSONAL_LEHRGAENGE.Datum)) else null END) as [läuft ab am]
                            FROM pTBL_LEHRGAENGE 
                            INNER JOIN pTBL_PERSONAL_LEHRGAENGE ON pTBL_LEHRGAENGE.ID = pTBL_PERSONAL_LEHRGAENGE.LehrgangsID
                            INNER JOIN TBL_PERSONAL ON TBL_PERSONAL.ID = pTBL_PERSONAL_LEHRGAENGE.PersonalID
                            where Personalnummer is not null " + statement + @"
                            ) as tmp 
                            where [läuft ab am] BETWEEN CONVERT (DATE, GETDATE()) and DATEADD(day, 14, CONVERT (DATE, GETDATE()))
                            OR [läuft ab am] < CONVERT (DATE, GETDATE())
                            order by [läuft ab am]";

                dt = Global.Host.DAL.getDataTable(sql, dapcParameter);				
            }
            if (iTage == 30)
            {
                // Same query with a 30-day upper bound.
                string sql = @"SELECT * FROM (SELECT
                            TBL_PERSONAL.Personalnummer, 
                            TBL_PERSONAL.Vorname,
                            TBL_PERSONAL.Nachname,
                            pTBL_LEHRGAENGE.Bezeichnung as Lehrgang, 
                            pTBL_PERSONAL_LEHRGAENGE.Datum as [bestanden am], 
                            (Case when pTBL_LEHRGAENGE.Gueltigkeit is not null then (select dbo.fn_addMinutesBasis30(pTBL_LEHRGAENGE.Gueltigkeit,pTBL_PERSONAL_LEHRGAENGE.Datum)) else null END) as [läuft ab am]
                            FROM pTBL_LEHRGAENGE 
                            INNER JOIN pTBL_PERSONAL_LEHRGAENGE ON pTBL_LEHRGAENGE.ID = pTBL_PERSONAL_LEHRGAENGE.LehrgangsID
                            INNER JOIN TBL_PERSONAL ON TBL_PERSONAL.ID = pTBL_PERSONAL_LEHRGAENGE.PersonalID
                            where Personalnummer is not null " + statement + @"
                            ) as tmp 
                            where [läuft ab am] BETWEEN CONVERT (DATE, GETDATE()) and DATEADD(day, 30, CONVERT (DATE, GETDATE()))
                            OR [läuft ab am] < CONVERT (DATE, GETDATE())
                            order by [läuft ab am]";

                dt = Global.Host.DAL.getDataTable(sql, dapcParameter);				
            }
            // Both branches return dt as it is, so the result is null exactly when no iTage branch
            // ran.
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
