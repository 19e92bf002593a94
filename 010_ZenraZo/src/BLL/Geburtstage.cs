/*
 * Lists active staff whose next birthday falls within the next 7, 14 or 30 days, with the age they
 * reach on that day. The list is restricted to people in departments the user may open, or with no
 * department. Department IDs come from the user's rights and are spliced into the WHERE clause as
 * a comma list. The three iTage branches differ only in the day span; any other iTage runs nothing
 * and returns null. The computed next-birthday column drives filtering and ordering in SQL and is
 * then dropped from the table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

using ZenraVo.DAL;
using ZenraVo.BLL;
using WeifenLuo.WinFormsUI.Docking;

using TalviTec.BLL;

namespace ZenraZo.BLL
{
    /// <summary>
    /// Klasse für Datenabfragen per SQL.
    /// </summary>
    public class Geburtstage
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
            // The object type and right name are passed as strings, and the result is the list of
            // department IDs the rights allow.
            abwIDs = rights.getObjectIDsAsInt(objektTyp, "open");
            string abtString = "";
            // Example: IDs 3, 8 and 12 produce "3,8,12," and the trailing comma is then cut to
            // "3,8,12".
            foreach (int abt in abwIDs)
            {
                abtString = abtString + abt.ToString() + ",";
            }
            if (abtString.EndsWith(","))
                abtString = abtString.Substring(0, abtString.Length - 1);

            // The AbteilungsID IS NULL branch lets staff without a department through for every
            // user.
            string statement = "and (AbteilungsID is null or AbteilungsID in (" + abtString + "))";

            // Each branch embeds the same birthday calculation; only the number of days in the
            // final BETWEEN differs.
            if (iTage == 7)
            {
                // NaechsterGeburtstag is the birthday placed in the current year, or in the next year
                // once it has passed (except 29 February). A 29 February
                // birthday maps to 28 February outside leap years. Alter is the year difference.
                // Example: born 05.03.1990 with a next birthday of 05.03.2025 gives 35. The
                // BETWEEN range includes both ends, so today and the last day both count.
                string sql = @"select Personalnummer, Vorname, Nachname, Geburtsdatum, NaechsterGeburtstag,
                            datediff(YEAR, Geburtsdatum, NaechsterGeburtstag) as [Alter] 
                            from (
                            select Personalnummer, Vorname, Nachname, Geburtsdatum, 
                            -- Wenn der Geburtstag am 29.02 ist ist das nur an einem Schaltjahr möglich
                            CASE WHEN rtrim(ltrim(str(DATEPART(DAY, Geburtsdatum)))) + '.' + rtrim(ltrim(str(DATEPART(MONTH, Geburtsdatum)))) +'.' = '29.2.' THEN
	                            CASE WHEN DATEPART(YEAR, getdate()) %400 = 0 THEN -- Schaltjahr
		                            CONVERT(datetime, str(DATEPART(DAY, Geburtsdatum)) + '.' + str(DATEPART(MONTH, Geburtsdatum)) +'.' + str(DATEPART(YEAR, getdate())))   
		                            --'Schaltjahr'
	                            ELSE
		                            CASE WHEN DATEPART(YEAR, getdate()) %4 = 0 AND DATEPART(YEAR, getdate()) % 100  <> 0 THEN -- Schaltjahr
			                            CONVERT(datetime, str(DATEPART(DAY, Geburtsdatum)) + '.' + str(DATEPART(MONTH, Geburtsdatum)) +'.' + str(DATEPART(YEAR, getdate())))   
			                            --'Schaltjahr'
		                            ELSE
			                            -- 'Kein Schaltjahr'
			                            CONVERT(datetime, '28.2.' + str(DATEPART(YEAR, getdate())))  
		                            END
	                            END
                            ELSE
	                            DATEADD(YEAR, CASE WHEN CONVERT(datetime, str(DATEPART(DAY, Geburtsdatum)) + '.' + str(DATEPART(MONTH, Geburtsdatum)) +'.' + str(DATEPART(YEAR, getdate()))) < CONVERT (DATE, GETDATE()) THEN 1 ELSE 0 END, CONVERT(datetime, str(DATEPART(DAY, Geburtsdatum)) + '.' + str(DATEPART(MONTH, Geburtsdatum)) +'.' + str(DATEPART(YEAR, getdate()))))  
                            END as NaechsterGeburtstag 
                            from TBL_PERSONAL 
                            left join pTBL_STATUS on ptbl_status.ID = tbl_personal.status
                            where pTBL_STATUS.CodeFlag != 'PERSONAL_INAKTIV' AND (Austrittsdatum is null or Austrittsdatum > GETDATE()) AND Geburtsdatum is not null " + statement + @"
                            ) as tmp 
                            where NaechsterGeburtstag BETWEEN CONVERT (DATE, GETDATE()) and DATEADD(day, 7, CONVERT (DATE, GETDATE()))
                            order by NaechsterGeburtstag";
                
                // The parameter collection stays empty, because every filter value is already part
                // of the SQL text.
                dt = Global.Host.DAL.getDataTable(sql, dapcParameter);
            }
            // Identical to the 7-day query except for the 14-day upper bound.
            if (iTage == 14)
            {

                string sql = @"select Personalnummer, Vorname, Nachname, Geburtsdatum, NaechsterGeburtstag, 
                            datediff(YEAR, Geburtsdatum, NaechsterGeburtstag) as [Alter] 
                            from (
                            select Personalnummer, Vorname, Nachname, Geburtsdatum, 
                            -- Wenn der Geburtstag am 29.02 ist ist das nur an einem Schaltjahr möglich
                            CASE WHEN rtrim(ltrim(str(DATEPART(DAY, Geburtsdatum)))) + '.' + rtrim(ltrim(str(DATEPART(MONTH, Geburtsdatum)))) +'.' = '29.2.' THEN
	                            CASE WHEN DATEPART(YEAR, getdate()) %400 = 0 THEN -- Schaltjahr
		                            CONVERT(datetime, str(DATEPART(DAY, Geburtsdatum)) + '.' + str(DATEPART(MONTH, Geburtsdatum)) +'.' + str(DATEPART(YEAR, getdate())))   
		                            --'Schaltjahr'
	                            ELSE
		                            CASE WHEN DATEPART(YEAR, getdate()) %4 = 0 AND DATEPART(YEAR, getdate()) % 100  <> 0 THEN -- Schaltjahr
			                            CONVERT(datetime, str(DATEPART(DAY, Geburtsdatum)) + '.' + str(DATEPART(MONTH, Geburtsdatum)) +'.' + str(DATEPART(YEAR, getdate())))   
			                            --'Schaltjahr'
		                            ELSE
			                            -- 'Kein Schaltjahr'
			                            CONVERT(datetime, '28.2.' + str(DATEPART(YEAR, getdate())))  
		                            END
	                            END
                            ELSE
	                            DATEADD(YEAR, CASE WHEN CONVERT(datetime, str(DATEPART(DAY, Geburtsdatum)) + '.' + str(DATEPART(MONTH, Geburtsdatum)) +'.' + str(DATEPART(YEAR, getdate()))) < CONVERT (DATE, GETDATE()) THEN 1 ELSE 0 END, CONVERT(datetime, str(DATEPART(DAY, Geburtsdatum)) + '.' + str(DATEPART(MONTH, Geburtsdatum)) +'.' + str(DATEPART(YEAR, getdate()))))  
                            END as NaechsterGeburtstag 
                            from TBL_PERSONAL 
                            left join pTBL_STATUS on ptbl_status.ID = tbl_personal.status
                            where pTBL_STATUS.CodeFlag != 'PERSONAL_INAKTIV' AND (Austrittsdatum is null or Austrittsdatum > GETDATE()) AND Geburtsdatum is not null " + statement + @"
                            ) as tmp 
                            where NaechsterGeburtstag BETWEEN CONVERT (DATE, GETDATE()) and DATEADD(day, 14, CONVERT (DATE, GETDATE()))
                            order by NaechsterGeburtstag";
                
                dt = Global.Host.DAL.getDataTable(sql, dapcParameter);

            }
            // Identical again, with the upper bound set to today plus 30 days.
            if (iTage == 30)
            {
                string sql = @"select Personalnummer, Vorname, Nachname, Geburtsdatum, NaechsterGeburtstag,
                            datediff(YEAR, Geburtsdatum, NaechsterGeburtstag) as [Alter] 
                            from (
                            select Personalnummer, Vorname, Nachname, Geburtsdatum, 
                            -- Wenn der Geburtstag am 29.02 ist ist das nur an einem Schaltjahr möglich
                            CASE WHEN rtrim(ltrim(str(DATEPART(DAY, Geburtsdatum)))) + '.' + rtrim(ltrim(str(DATEPART(MONTH, Geburtsdatum)))) +'.' = '29.2.' THEN
	                            CASE WHEN DATEPART(YEAR, getdate()) %400 = 0 THEN -- Schaltjahr
		                            CONVERT(datetime, str(DATEPART(DAY, Geburtsdatum)) + '.' + str(DATEPART(MONTH, Geburtsdatum)) +'.' + str(DATEPART(YEAR, getdate())))   
		                            --'Schaltjahr'
	                            ELSE
		                            CASE WHEN DATEPART(YEAR, getdate()) %4 = 0 AND DATEPART(YEAR, getdate()) % 100  <> 0 THEN -- Schaltjahr
			                            CONVERT(datetime, str(DATEPART(DAY, Geburtsdatum)) + '.' + str(DATEPART(MONTH, Geburtsdatum)) +'.' + str(DATEPART(YEAR, getdate())))   
			                            --'Schaltjahr'
		                            ELSE
			                            -- 'Kein Schaltjahr'
			                            CONVERT(datetime, '28.2.' + str(DATEPART(YEAR, getdate())))  
		                            END
	                            END
                            ELSE
	                            DATEADD(YEAR, CASE WHEN CONVERT(datetime, str(DATEPART(DAY, Geburtsdatum)) + '.' + str(DATEPART(MONTH, Geburtsdatum)) +'.' + str(DATEPART(YEAR, getdate()))) < CONVERT (DATE, GETDATE()) THEN 1 ELSE 0 END, CONVERT(datetime, str(DATEPART(DAY, Geburtsdatum)) + '.' + str(DATEPART(MONTH, Geburtsdatum)) +'.' + str(DATEPART(YEAR, getdate()))))  
                            END as NaechsterGeburtstag 
                            from TBL_PERSONAL 
                            left join pTBL_STATUS on ptbl_status.ID = tbl_personal.status
                            where pTBL_STATUS.CodeFlag != 'PERSONAL_INAKTIV' AND (Austrittsdatum is null or Austrittsdatum > GETDATE()) AND Geburtsdatum is not null " + statement + @"
                            ) as tmp 
                            where NaechsterGeburtstag BETWEEN CONVERT (DATE, GETDATE()) and DATEADD(day, 30, CONVERT (DATE, GETDATE()))
                            order by NaechsterGeburtstag";

                dt = Global.Host.DAL.getDataTable(sql, dapcParameter);

            }

            if (dt != null)
            {
                dt.PrimaryKey = null;
                // The rows keep the order they were loaded in, so the list remains sorted by next
                // birthday after this column is removed.
                if (dt.Columns.Contains("NaechsterGeburtstag"))
				    dt.Columns.Remove("NaechsterGeburtstag");
                
                return dt;
            }
            else
            {
                return null;
            }
		}
	}
}
