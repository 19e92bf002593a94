/*
 * Builds a work-report table for one user. It resolves the user's rights and asks
 * ArbeitsberichteDB for reports limited to the locations, departments, product groups and cost
 * centres those rights allow, across all booking types. From the result it keeps only reports due
 * by today plus iTage days, or with no due date. It then strips internal, audit and cost columns
 * before returning the table. The method returns null only when the data set holds no table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using TalviTec.BLL;

namespace ZenraZo.BLL
{
    /// <summary>
    /// Klasse für Datenabfragen per SQL.
    /// </summary>
    public class Arbeitsberichte
    {
        /// <summary>
        /// Reassigned at the start of every loadData call, so after a call these fields hold the
        /// instances from that call.
        /// </summary>
        public static TalviTec.BLL.ArbeitsberichteDB ArbeitsberichteDB = null;
        public static TalviTec.BLL.BuchungsartDB BuchungsartDB = null;
        public static ZenraVo.BLL.BenutzerDB BenutzerDB = null;

		/// <summary>
		/// iTage is added to today to form the due-date cutoff, and a negative value moves it into
		/// the past; iBenutzerID selects the user whose rights restrict the query.
		/// </summary>
		public static DataTable loadData(int iTage, int iBenutzerID)
		{
            // Each call builds fresh helpers on the host's shared data access layer.
            ArbeitsberichteDB = new TalviTec.BLL.ArbeitsberichteDB(Global.Host.DAL);
            BuchungsartDB = new TalviTec.BLL.BuchungsartDB(Global.Host.DAL);
            BenutzerDB = new ZenraVo.BLL.BenutzerDB(Global.Host.DAL);
            
            BuchungsartDictionary bearten = BuchungsartDB.GetBuchungsarten();
            ZenraVo.BLL.Benutzer benutzer = BenutzerDB.GetBenutzer(iBenutzerID);
            // The rights object built from this user drives every restriction below.
            ZenraVo.BLL.Rights rights = new ZenraVo.BLL.Rights(benutzer, Global.Host.DAL);
            DataTable dt = null;
            
            ZenraVo.DAL.DataAccessParameterCollection dapcParameter =
                new ZenraVo.DAL.DataAccessParameterCollection();

            // These are the rights-filtered collections themselves, handed to the query as objects
            // rather than as joined strings.
            ZenraVo.BLL.StandortDictionary berechtigteStandorteCSV = Global.Host.Standorte.get_Values_Berechtigt(rights);
            ZenraVo.BLL.AbteilungCollection berechtigteAbteilungenCSV = Global.Host.Abteilungen.ValuesBerechtigt(rights);
            ZenraVo.BLL.WarengruppeDictionary berechtigteWarengruppenCSV = Global.Host.Warengruppen.ValuesBerechtigt(rights);
            ZenraVo.BLL.KostenstelleDictionary berechtigteKostenstellenCSV = Global.Host.Kostenstellen.ValuesBerechtigt(rights);

            // The row cap of 150 applies inside the query, before the due-date filter below, so
            // the result can hold fewer than 150 rows even when more reports are due.
            DataSet ds = ArbeitsberichteDB.getArbeitsberichteDS(
                "",												//Bezeichnung
                null,	//Buchungsdatum (von)
                null,	//Buchungsdatum (bis)
                berechtigteAbteilungenCSV,						//Abteilungen (CSV)
                berechtigteKostenstellenCSV,					//Kostenstellen (CSV)
                null,											//Personal
                null,											//Standort
                berechtigteWarengruppenCSV,						//Warengruppen (CSV)
                bearten,											//Bearten (CSV)
                berechtigteStandorteCSV,                         //Standorte (CSV)
                true,											//Mit nicht aktiven Inventaren
                false,											//Nur abzuschließende Berichte
                150,												//Maximale Zeilenanzahl (0 = unbegrenzt)
                1);												//Timeout
    
			// If the data set has no table, dt stays null and the method returns null.
			if (ds.Tables.Count > 0)
			{
                DateTime? nextDate; // Nächstes Datum
                // Example: iTage 7 called at 15:00 gives a point seven days ahead at 15:00; Date
                // below drops the time, so the cutoff becomes midnight of that day.
                nextDate = System.DateTime.Now.AddDays(iTage);
                DateTime dt2 = System.Convert.ToDateTime(nextDate.Value.Date);

				dt = ds.Tables["T_ARBEITSBERICHTE"];
                // Clone copies the schema, including columns and constraints, but no rows, so the
                // due rows can be collected in a standalone table.
                DataTable filtereddata = dt.Clone();
                // The cutoff is written as a date literal in the current culture's short-date
                // form, and the filter keeps rows due on or before it; rows with no due date are
                // always kept.
                DataRow[] rows = dt.Select("DurchzufuehrenDatum <= '" + dt2.ToShortDateString() + "' OR DurchzufuehrenDatum IS NULL");

                if (rows.Length > 0)
                {
                    foreach (DataRow dr in rows)
                    {
                        // ImportRow copies the row's values and state into the clone.
                        filtereddata.ImportRow(dr);
                    }
                }
                // Also without a due report: the data set's own table keeps its relation to
                // T_KOSTEN, whose key cannot be dropped below.
                dt = filtereddata;
			}

            if (dt != null)
            {
                // The key must be cleared first, because a column that belongs to the primary key
                // cannot be removed.
                dt.PrimaryKey = null;
                // Each removal is guarded by Contains, so a column absent from the query result is
                // skipped instead of raising an error.
                if (dt.Columns.Contains("BuchungsID"))
                    dt.Columns.Remove("BuchungsID");
                if (dt.Columns.Contains("InventarID"))
                    dt.Columns.Remove("InventarID");
                if (dt.Columns.Contains("BuchungsartID"))
                    dt.Columns.Remove("BuchungsartID");
                if (dt.Columns.Contains("ErstelltVon"))
                    dt.Columns.Remove("ErstelltVon");
                if (dt.Columns.Contains("ErstelltDatum"))
                    dt.Columns.Remove("ErstelltDatum");
                if (dt.Columns.Contains("GemeldetVon"))
                    dt.Columns.Remove("GemeldetVon");
                if (dt.Columns.Contains("GemeldetDatum"))
                    dt.Columns.Remove("GemeldetDatum");
                if (dt.Columns.Contains("DurchzufuehrenVonID"))
                    dt.Columns.Remove("DurchzufuehrenVonID");
                if (dt.Columns.Contains("DurchgefuehrtVon"))
                    dt.Columns.Remove("DurchgefuehrtVon");
                if (dt.Columns.Contains("DurchgefuehrtDatum"))
                    dt.Columns.Remove("DurchgefuehrtDatum");
                if (dt.Columns.Contains("AbgenommenVon"))
                    dt.Columns.Remove("AbgenommenVon");
                if (dt.Columns.Contains("AbgenommenDatum"))
                    dt.Columns.Remove("AbgenommenDatum");
                if (dt.Columns.Contains("AbgeschlossenVon"))
                    dt.Columns.Remove("AbgeschlossenVon");
                if (dt.Columns.Contains("AbgeschlossenDatum"))
                    dt.Columns.Remove("AbgeschlossenDatum");
                if (dt.Columns.Contains("Art"))
                    dt.Columns.Remove("Art");
                if (dt.Columns.Contains("Buchungsnummer"))
                    dt.Columns.Remove("Buchungsnummer");
                if (dt.Columns.Contains("Firma"))
                    dt.Columns.Remove("Firma");
                if (dt.Columns.Contains("Status"))
                    dt.Columns.Remove("Status");
                if (dt.Columns.Contains("Gesamtkosten"))
                    dt.Columns.Remove("Gesamtkosten");
                if (dt.Columns.Contains("SummePreis"))
                    dt.Columns.Remove("SummePreis");
                if (dt.Columns.Contains("Buchungsnummer"))
                    dt.Columns.Remove("Buchungsnummer");
                if (dt.Columns.Contains("Materialkosten"))
                    dt.Columns.Remove("Materialkosten");
                if (dt.Columns.Contains("Personalkosten"))
                    dt.Columns.Remove("Personalkosten");
                
                // The returned table holds only the columns not listed above, in their query
                // order.
                return dt;
            }
            else
            {
                return null;
            }
		}
	}
}
