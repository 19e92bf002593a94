/*
 * Reads inspection, container, location and inventory data from SQL Server tables through the
 * data-access object and turns it into statuses, dates, counts, location ID lists and a paged
 * DataSet. The inspection status and next-date methods both read the newest TBL_PRUEFUNGEN row for
 * an item and an inspection definition, then compare it with the current time.
 * getStandorteBerechtigt filters location IDs by the user's rights and then, through the recursive
 * GetChildrenWithContainer, adds the children of container locations. getInventar builds one paged
 * inventory query and a matching placement query, adds inspection flags and field values to each
 * row, and links both tables in one DataSet.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using ZenraVo.BLL;
using ZenraVo.BLL.Enum;
using ZenraVo.DAL;
using GarbeRa;

namespace ZenraVo.Database
{
	#region Klasse DB

	/// <summary>
	/// Datenbankmodul von ZenraVo Prototyp
	/// </summary>
	public partial class DB
	{
		#region interne Methoden
		/// <summary>
		/// Funktion zum testen des Prüfungsstatus
		/// </summary>
		private int? getInventarPruefungsStatus(int pInventarID, int pPruefDefID, int pIntervall, int pWarnIntervall, DateTime pGueltigVon)
		{
			// Returns a PruefungsStatus value cast to int, or null when nothing is due yet.
			// getInventar turns these values into green, yellow and red flags for each item.
			DataAccessParameterCollection parameters	= new DataAccessParameterCollection();
			int? result									= null;
			
			// Only the newest inspection counts. The query sorts by DATUM descending and keeps a
			// single row.
			string SQL	= "SELECT TOP 1 STATUS, DATUM FROM TBL_PRUEFUNGEN WHERE INVENTARID = @INVENTARID AND PRUEFDEFINITIONENID = @PDID ORDER BY DATUM DESC";
			
			parameters.Add("@INVENTARID", pInventarID, SqlDbType.Int);
			parameters.Add("@PDID", pPruefDefID, SqlDbType.Int);

			DataTable dtResult = da.getDataTable(SQL, parameters);

			if (dtResult.Rows.Count > 0)
			{
				int iStatus		= Convert.ToInt32(dtResult.Rows[0]["Status"]); 
				DateTime dtDate	= Convert.ToDateTime(dtResult.Rows[0]["Datum"]);

				// A stored status of 0 yields InArbeit without looking at any date. A stored
				// status other than 0, 1 or 2 leaves the result null.
				if (iStatus == 0)
					result = (int)PruefungsStatus.InArbeit;
				else if (iStatus == 1 || iStatus == 2)
				{
					// Intervall and WarnIntervall are minutes after the last inspection date.
					// Example: inspected at 08:00, interval 600, warning 480: at 14:00 the result
					// is null, at 17:00 1, after 18:00 it is 2.
					if (dtDate.AddMinutes(pIntervall) > DateTime.Now)
					{
						if (dtDate.AddMinutes(pWarnIntervall) <= DateTime.Now)
							result = (int)PruefungsStatus.Anstehend;
					}
					else
					{
						result = (int)PruefungsStatus.Ueberfaellig;
					}
				}
			}
			else
			{
				// With no inspection on record, the validity start takes the place of a due date.
				// Example: now 10:00, warning window 120 minutes. A start of 09:00 gives
				// Ueberfaellig, 11:00 gives Anstehend because it is before 12:00, and 13:00 gives
				// null.
				if (pGueltigVon < DateTime.Now)
					result = (int)PruefungsStatus.Ueberfaellig;
				else
				{
					if (pGueltigVon < DateTime.Now.AddMinutes(pWarnIntervall))
					{
						result = (int)PruefungsStatus.Anstehend;
					}
					else
					{
						result = null;
					}
				}
			}
			
			return result;
		}
		#endregion
		#region Methoden

		/// <summary>
		/// Uses the same newest-row query as getInventarPruefungsStatus, but returns the next due
		/// date instead of a status. Example: status 1 inspected at 08:00 with interval 600 minutes
		/// returns 18:00 that day. The warning interval is not used here.
		/// </summary>
		public DateTime? getInventarPruefung_NaechsterPrueftermin(int pInventarID, int pPruefDefID, int pIntervall, int pWarnIntervall, DateTime pGueltigVon)
		{
			DataAccessParameterCollection parameters	= new DataAccessParameterCollection();
			DateTime? result							= null;
			
			string SQL	= "SELECT TOP 1 STATUS, DATUM FROM TBL_PRUEFUNGEN WHERE INVENTARID = @INVENTARID AND PRUEFDEFINITIONENID = @PDID ORDER BY DATUM DESC";
			
			parameters.Add("@INVENTARID", pInventarID, SqlDbType.Int);
			parameters.Add("@PDID", pPruefDefID, SqlDbType.Int);

			DataTable dtResult = da.getDataTable(SQL, parameters);

			if (dtResult.Rows.Count > 0)
			{
				int iStatus		= Convert.ToInt32(dtResult.Rows[0]["Status"]); 
				DateTime dtDate	= Convert.ToDateTime(dtResult.Rows[0]["Datum"]);

				// A status of 0, meaning the inspection is still in progress, has no next date.
				if (iStatus == 0)
					result = null;
				else
				{
					// Only status 1 produces a date, so status 2 or any other value also returns
					// null.
					if (iStatus == 1)
					{
						result = dtDate.AddMinutes(pIntervall);
					}
				}
			}
			else
			{
				// An item never inspected is due at its validity start, even when that start lies
				// in the past.
				result = pGueltigVon;
			}
			
			return result;
		}

		public bool isContainer(int pInventarID)
		{
			DataAccessParameterCollection parameters	= new DataAccessParameterCollection();
			bool result									= false;
			
			string SQL	= "SELECT COUNT(ID) FROM TBL_CONTAINER WHERE INVENTARID = @INVENTARID";
			
			parameters.Add("@INVENTARID", pInventarID, SqlDbType.Int);

			// The count comes back as a string. A null scalar leaves the result false, the same as
			// a count of zero.
			string iAnzahlContainer = da.getScalar(SQL, parameters);

			if (iAnzahlContainer != null)
			{
				if (Convert.ToInt32(iAnzahlContainer) > 0)
					result = true;
				else
					result = false;
			}

			return result;
		}


		/// <summary>
		/// Gibt die Datendefinitionen anhand der ID zurück
		/// </summary>
		/// <param name="FelddefinitionenID">ID der Felddefinition, die gesucht wird</param>
		/// <returns>Datasets</returns>
		public DataTable getInventarDatenByFeldID(int FelddefinitionenID)
		{
			DataAccessParameterCollection parameters = new DataAccessParameterCollection();
			string SQL = "Select * from TBL_INVENTAR_DATEN where FeldDefinitionenID = @FeldID";

			parameters.Add("@FeldID", FelddefinitionenID, SqlDbType.Int);

			// Returns every stored value for the field definition across all inventory items.
			return da.getDataTable(SQL, parameters);
		}

		/// <summary>
		/// Gibt wahr zurück, wenn ein Eintrag im Datensatz eines bestimmten Inventarstückes existiert.
		/// </summary>
		/// <param name="inventarID">ID des Inventars</param>
		/// <param name="felddefinitionenID">ID der gesuchten Feldinformtion</param>
		/// <returns>bool ob Eintrag existiert</returns>
		public bool existsInventarDaten(int inventarID, int felddefinitionenID)
		{
			DataAccessParameterCollection parameters = new DataAccessParameterCollection();
			string SQL = "Select * from TBL_INVENTAR_DATEN where InventarID = @INVID AND FelddefinitionenID = @FeldID";

			parameters.Add("@INVID", inventarID, SqlDbType.Int);
			parameters.Add("@FeldID", felddefinitionenID, SqlDbType.Int);

			// The full matching rows are loaded only to test whether at least one exists.
			DataTable dt = da.getDataTable(SQL, parameters);

			if (dt.Rows.Count > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Aktuallisiert aktualisiert die Werte für alle Selectfelder auf NULL
		/// </summary>
		/// <param name="FeldID">FelldefinitionID</param>
		public void UpdateInventarDatenByFeldID_SetNull(int FeldID)
		{
			DataAccessParameterCollection parameters = new DataAccessParameterCollection();
			// Clears WERT for every inventory item that uses this field definition, not for a
			// single item.
			string SQL = "Update TBL_INVENTAR_DATEN set WERT = @NeuWERT WHERE FeldDefinitionenID = @FeldID ";

			parameters.Add("@NeuWert", DBNull.Value, SqlDbType.VarChar);
			parameters.Add("@FeldID", FeldID, SqlDbType.Int);
			da.sendStatement(SQL, parameters);
		}


		/// <summary>
		/// Liefert die Standortids, für die der Benutzer berechtigt ist
		/// </summary>
		/// <param name="pStandort">Standort, zu dem die Childs geholt werden sollen</param>
		/// <param name="pStandorte">Standorte (Objekte)</param>
		/// <param name="pRights">Benutzerberechtigungen</param>
		/// <returns>Berechtigte StandortIDs als Liste</returns>
		public List<string> getStandorteBerechtigt(Standort pStandort, StandortDictionary pStandorte, Rights pRights)
		{
			DataAccessParameterCollection parameters	= new DataAccessParameterCollection();
			List<string> standortIDs					= null;

			// Locking on the Rights object makes concurrent calls that share one Rights instance
			// take turns while its ID lists are read.
			lock (pRights)
			{
				if (pStandort == null)
				{
					// Without a starting location, the list starts with the IDs the user may open.
					// Then every location in pStandorte.Mobile and each of its comma-separated
					// child IDs is added, with duplicates skipped.
					standortIDs = pRights.getObjectIDs("ZenraVo.BLL.Standort", "open");		//alle freigegebenen Standorte

					//Liste durchgehen und alle Childs, die nicht in der Benutzerlist stehen, hinzufügen
					foreach (Standort s in pStandorte.Mobile.Values)
					{
						if (s.ChildIDs != null)
						{
							string[] childIDs = s.ChildIDs.Split(',');

							if (childIDs.Length > 0)
							{
								foreach (string childid in childIDs)
								{
									if (!standortIDs.Contains(childid))
										standortIDs.Add(childid);
								}
							}
						}

						if (!standortIDs.Contains(s.ID.ToString()))
							standortIDs.Add(s.ID.ToString());
					}
				}
				else
				{
					// With a starting location, only its direct children and itself are collected
					// here.
					standortIDs = new List<string>();

					//ID zur Liste hinzufügen
					if (pStandort.ChildIDs != null)
					{
						string[] childIDs = pStandort.ChildIDs.Split(',');

						//Es wird in den kommenden Code ggf eine korrekte Childlist für Containerstandorte benötigt, beim Erstellen kann diese aber nicht mitgegeben werden
						//Testen, ob jeweiliges ChildStandort in der freigegebenen Standortliste ist und ggf hinzufügen
						foreach (string childid in childIDs)
						{
							// Each child ID must be numeric. A child missing from the dictionary
							// falls into the else branch and is added without a rights check.
							Standort childstandort = pStandorte[Convert.ToInt32(childid)];
							if (childstandort!= null && !childstandort.IstContainer)
							{
								//Eine Berechtigungsprüfung wird bei Containern übersprungen
								if (pRights.hasObjectRight("ZenraVo.BLL.Standort", "open", childid))
									standortIDs.Add(childid);
							}
							else
							{
								//ein Container immer zu den Standortobjekten hinzufügen
								standortIDs.Add(childid);
							}
						}
					}
					// The starting location is added after its children, so the list always has at
					// least one entry.
					standortIDs.Add(pStandort.ID.ToString());			//aktuellen Standort hinzufügen
					
					//Testen, ob in dieser Liste ein Container ist. Wenn ja, müssen dessen Childs rekursiv hinzugefügt werden. Wenn aber noch nicht,
					//stehen diese generell drin, da nur Container mit Childlist in die Standorte geladen werden.
					string sContainer = "";
					foreach (string s in standortIDs)
					{
						// Example: children 7 and 9 plus start 5 become "7,9,5". Because the list
						// is never empty at this point, cutting off the last comma cannot fail.
						sContainer += s + ",";
					}
					sContainer = sContainer.Substring(0, sContainer.Length - 1);

					// Container children are appended as they are found. IDs already in the list
					// are not removed again, so duplicates can occur.
					standortIDs.AddRange(GetChildrenWithContainer(sContainer, pStandorte));
				}
			}
			return standortIDs;
		}

		/// <summary>
		/// Holt Children Rekursiv, wo ein Container aufgetaucht ist. Nur dort wird nach Containern gesucht.
		/// </summary>
		/// <param name="standortIds">Standortids kommasepariert</param>
		/// <returns>Liste mit Childs</returns>
		private List<string> GetChildrenWithContainer(string standortIds, StandortDictionary pStandorte)
		{
			List<string> standortchilds = new List<string>();

			DataAccessParameterCollection parameters = new DataAccessParameterCollection();
			List<string> checkedIds = new List<string>();
			if (standortIds != null)
			{
				foreach (string id in standortIds.Split(','))
				{
					int standortId;
					// Entries that do not parse as integers are dropped. Parsed values are written
					// back in normal form, so " 07" becomes "7" before being joined into the IN
					// list.
					if (int.TryParse(id.Trim(), out standortId))
						checkedIds.Add(standortId.ToString());
				}
			}
			// Finds the location IDs of containers whose inventory item is placed on one of the
			// given locations. DISTINCT returns each container location once.
			string SQL = "select distinct a.StandortID from tbl_container a, tbl_inventar_standorte b, tbl_inventar c where " +
												"b.inventarid = a.InventarID and b.StandortID in (" + string.Join(",", checkedIds) + ")";
			DataTable dt = this.DAL.getDataTable(SQL, parameters);

			if (dt != null)
			{
				foreach (DataRow dr in dt.Rows)
				{
					// Each row is a container location. Its own ID is added at the end of the loop
					// even when it is not in the dictionary.
					int containerid = Convert.ToInt32(dr["StandortID"].ToString());
					if (pStandorte[containerid] != null)
					{
						if (pStandorte[containerid].ChildIDs != null)
						{

							string[] standorte = pStandorte[containerid].ChildIDs.Split(',');
							foreach (string child in standorte)
							{
								// A container's child IDs are added as raw strings from ChildIDs,
								// without parsing.
								standortchilds.Add(child);
							}
							Standort currentStandort = pStandorte[Convert.ToInt32(containerid)];
							if (currentStandort != null)
							{
								if (currentStandort.IstContainer)
								{
									// The recursion follows only children of locations flagged
									// IstContainer, using the CSV of their Childs collection.
									standortchilds.AddRange(GetChildrenWithContainer(currentStandort.Childs.GetCSV(), pStandorte));
								}
							}
						}
					}
					standortchilds.Add(containerid.ToString());
				}
			}
			return standortchilds;
		}

		/// <summary>
		/// Gibt die Anzahl der zugeordneten Inventarstücken zurück
		/// </summary>
		public int getInventar_CountOnStandort(int StandortID)
		{
			DataAccessParameterCollection parameters = new DataAccessParameterCollection();
			string SQL = "Select count (*) from TBL_INVENTAR_Standorte where StandortID = @ID";
			parameters.Add("@ID", StandortID, SqlDbType.Int);
			// A null or blank scalar counts as zero.
			string sresult = this.da.getScalar(SQL, parameters);
			if (sresult != null && sresult.Trim().Length > 0)
			{
				return Convert.ToInt32(sresult);
			}
			else
				return 0;
		}

		/// <summary>
		/// Gibt die Anzahl wichtiger Inventare am Container zurück
		/// </summary>
		public int getInventar_CountOnStandort_Objektrelevant(int StandortID)
		{
			DataAccessParameterCollection parameters = new DataAccessParameterCollection();
			// Counts only items whose Warengruppe carries an attribute with Code 'OBJEKT'. Other
			// items on the location are not counted.
			string SQL =	"SELECT     COUNT(*) AS Anzahl " +
							"FROM dbo.TBL_INVENTAR_STANDORTE INNER JOIN " +
							"dbo.TBL_INVENTAR ON dbo.TBL_INVENTAR_STANDORTE.InventarID = dbo.TBL_INVENTAR.ID INNER JOIN " +
							"dbo.TBL_WARENGRUPPEN_ATTRIBUTE ON dbo.TBL_INVENTAR.WarengruppenID = dbo.TBL_WARENGRUPPEN_ATTRIBUTE.WarengruppenID "+
							"INNER JOIN dbo.TBL_ATTRIBUTE ON dbo.TBL_WARENGRUPPEN_ATTRIBUTE.AttributID = dbo.TBL_ATTRIBUTE.ID " +
							"WHERE (dbo.TBL_INVENTAR_STANDORTE.StandortID = @ID) AND (dbo.TBL_ATTRIBUTE.Code = 'OBJEKT')";

			parameters.Add("@ID", StandortID, SqlDbType.Int);
			string sresult = this.da.getScalar(SQL, parameters);
			if (sresult != null && sresult.Trim().Length > 0)
			{
				return Convert.ToInt32(sresult);
			}
			else
				return 0;
		}

		/// <summary>
		/// Lädt alle Inventar mit den jeweiligen Attributen.
		/// </summary>
		/// <returns>Der Datensatz</returns>
		public DataSet getInventar(AbteilungCollection pAbteilungen, WarengruppeDictionary pWarengruppen, Standort pStandort, StandortDictionary pStandorte, KostenstelleDictionary pKostenstellen, Personal pPersonal, string pSearchstring, int pPageSize, int pPageIndex, string pOrderBy, bool pShowPrueftermine, bool pShowBuchungen, bool bWithContainer, bool pAktiveOnly,Rights pRights)
		{
			try
			{
				Stopwatch watch = new Stopwatch();
				watch.Start();

				DataAccessParameterCollection parameters = new DataAccessParameterCollection();

				string SQL = null;
				string sWhereClause = getInventar_WhereClause(pAbteilungen, pWarengruppen, pKostenstellen, pStandort, pPersonal, pSearchstring, bWithContainer, pStandorte, pAktiveOnly,pRights);
				// An empty filter becomes a condition that matches no row, so the pages come back
				// empty instead of listing all inventory.
				if (sWhereClause.Trim().Length == 0)
					sWhereClause = " (1=2) ";

				// ist Warengruppenname/ID => erweitern, da Stringsort in SQL auf Ziffern schlecht klappt.
				string OrderBy = pOrderBy;
				// The prefix check ignores case. Any other sort column falls back to the inventory
				// number.
				if (!pOrderBy.ToUpper().StartsWith("WARENGRUPPENID") &&
						!pOrderBy.ToUpper().StartsWith("ABTEILUNGSID") &&
						!pOrderBy.ToUpper().StartsWith("KOSTENSTELLENID") &&
						!pOrderBy.ToUpper().StartsWith("INVENTARNUMMER") &&
						!pOrderBy.ToUpper().StartsWith("BEZEICHNUNG"))
					OrderBy = "TBL_INVENTAR.INVENTARNUMMER";
				else
					if (pOrderBy.StartsWith("WarengruppenID"))
					{
						// Only the exact text "WarengruppenID ASC" sorts ascending by the group
						// name from the database function. Every other value with this prefix
						// sorts descending.
						if (pOrderBy.Equals("WarengruppenID ASC"))
							OrderBy = "dbo.fnGetWarengruppenName('', TBL_INVENTAR.WARENGRUPPENID) ASC";
						else
							OrderBy = "dbo.fnGetWarengruppenName('', TBL_INVENTAR.WARENGRUPPENID) DESC";
					}
					else if (pOrderBy.StartsWith("AbteilungsID"))
					{
						if (pOrderBy.Equals("AbteilungsID ASC"))
							OrderBy = "dbo.fnGetAbteilungsName(TBL_INVENTAR.ABTEILUNGSID) ASC";
						else
							OrderBy = "dbo.fnGetAbteilungsName(TBL_INVENTAR.ABTEILUNGSID) DESC";
					}
					else if (pOrderBy.StartsWith("KostenstellenID"))
					{
						if (pOrderBy.Equals("KostenstellenID ASC"))
							OrderBy = "dbo.fnGetKostenstellenName(TBL_INVENTAR.KOSTENSTELLENID) ASC";
						else
							OrderBy = "dbo.fnGetKostenstellenName(TBL_INVENTAR.KOSTENSTELLENID) DESC";
					}
					else if (!Regex.IsMatch(pOrderBy, @"^\s*\w+(\s+(ASC|DESC))?\s*$", RegexOptions.IgnoreCase))
						OrderBy = "TBL_INVENTAR.INVENTARNUMMER";

				string sFrom = " TBL_INVENTAR LEFT OUTER JOIN TBL_INVENTAR_STANDORTE ON TBL_INVENTAR.ID = TBL_INVENTAR_STANDORTE.INVENTARID "+
					"LEFT OUTER JOIN TBL_INVENTAR_PERSONAL ON TBL_INVENTAR.ID = TBL_INVENTAR_PERSONAL.INVENTARID ";
				string sSelect = " TBL_INVENTAR.ID, TBL_INVENTAR.INVENTARNUMMER, TBL_INVENTAR.BEZEICHNUNG, TBL_INVENTAR.WARENGRUPPENID, TBL_INVENTAR.ABTEILUNGSID, TBL_INVENTAR.KOSTENSTELLENID, TBL_INVENTAR.STATUS ";
				string sDistinctSelect = "";
				string sGroupBy = " TBL_INVENTAR.ID, TBL_INVENTAR.INVENTARNUMMER, TBL_INVENTAR.BEZEICHNUNG, TBL_INVENTAR.WARENGRUPPENID, TBL_INVENTAR.ABTEILUNGSID, TBL_INVENTAR.KOSTENSTELLENID, TBL_INVENTAR.STATUS";
				string sOrderBy = " TBL_INVENTAR.ID ";
				string sBuchungsIDselect = pShowBuchungen ? " ,(Select BuchungsID from bTBL_BUCHUNGEN_POSITIONEN where bTBL_BUCHUNGEN_POSITIONEN.INVENTARID = TBL_INVENTAR.ID AND Ruecknahmedatum is null) as 'BuchungsID' " : "";
				string sIsContainerSelect = " ,(CASE WHEN (SELECT COUNT(ID) FROM TBL_CONTAINER WHERE INVENTARID = TBL_INVENTAR.ID) > 0 THEN 'True' ELSE 'False' END) AS 'Container' ";
				string sStandortSelect = ", dbo.fn_getInventarMenge(TBL_INVENTAR.ID) As 'Menge', dbo.fn_getInventarStandortID(TBL_INVENTAR.ID) as 'StandortID',dbo.fn_getInventarStandortTyp(TBL_INVENTAR.ID) as 'StandortTyp'";

				DataTable dtStandorteInventar = null;

				// SQL stays null for a page index of zero or below.
				if (pPageIndex > 1)
				{
					// Example: page size 50 and page 3 give 100. The NOT IN subquery skips the
					// first 100 IDs in the same order and TOP 50 takes the next ones.
					string sPA = Convert.ToInt32(pPageSize * (pPageIndex - 1)).ToString();

					
					SQL =	"SELECT TOP " + pPageSize + " " + sSelect + sDistinctSelect + sIsContainerSelect + sStandortSelect + sBuchungsIDselect + " FROM " + sFrom +
								" WHERE " + sOrderBy + " NOT IN (SELECT TOP " + sPA + " " + sOrderBy + " FROM " + sFrom + " WHERE " + sWhereClause +
								" GROUP BY " + sGroupBy + " ORDER BY " + OrderBy + " )  AND " + sWhereClause + " GROUP BY " + sGroupBy + " ORDER BY " + OrderBy;
				}
				else if (pPageIndex == 1)
				{
					SQL = "SELECT TOP " + pPageSize + " " + sSelect + sDistinctSelect + sIsContainerSelect + sStandortSelect + sBuchungsIDselect + " FROM " + sFrom +
									" WHERE " + sWhereClause + " GROUP BY " + sGroupBy + " ORDER BY " + OrderBy;
				}
				// The reversed order lets the placement query select the last rows of a block.
				// Example: "TBL_INVENTAR.INVENTARNUMMER" becomes "TBL_INVENTAR.INVENTARNUMMER
				// DESC", and "… ASC" becomes "… DESC".
				string OrderByFoo = ((OrderBy.EndsWith("ASC")) ? OrderBy.Replace("ASC", "DESC") : (OrderBy.EndsWith("DESC") ? OrderBy.Replace("DESC", "ASC") : OrderBy + " DESC"));

				// Table prefixes are stripped so the same filter applies to the unprefixed columns
				// of the derived table foo.
				string fooPaging = sWhereClause.Replace("TBL_INVENTAR_PERSONAL.", "").Replace("TBL_INVENTAR.", "").Replace("TBL_INVENTAR_STANDORTE.", "");
				// The inner query takes the top pageSize times pageIndex rows in the requested
				// order, and the outer top pageSize in reversed order leaves the current page.
				// Example: 50 and 3 give 150 rows, then the last 50 of them. Of those IDs, only
				// items with more than one placement row are kept. All their placements are
				// returned, with type 'P' for personnel and 'S' for locations.
				string SQLStandorte = string.Format("select wayne.ID, wayne.standortid as 'StandortID',wayne.menge as 'Menge', wayne.standorttyp as 'StandortTyp' from (" +
																							"select inventarID as id,personalid as 'StandortID','P' as 'Standorttyp', menge from TBL_INVENTAR_PERSONAL UNION " +
																							"select inventarID as id,standortid as 'StandortID','S' as 'Standorttyp',menge from TBL_INVENTAR_STANDORTE) " +
																							"as wayne where wayne.ID IN (select top 100 percent foo.id from " +
																							" (select InventarID as ID, PersonalID as Standortid, PersonalID from tbl_inventar_personal union select inventarid as ID, standortid, null as PersonalID from tbl_inventar_standorte) as foo "+
																							"LEFT JOIN TBL_INVENTAR on foo.ID = TBL_INVENTAR.ID " +
																							" where {0} AND foo.id in (Select top {1} id FROM (select top {2} {5} from {6} where {7} group by {8} order by {3})as magic order by {4}) " +
																							" group by foo.ID having count(foo.id) > 1 order by foo.id) " +
																							" order by wayne.id", fooPaging, pPageSize, pPageSize * pPageIndex, OrderBy, OrderByFoo.Replace("TBL_INVENTAR.", "magic."), sSelect, sFrom, sWhereClause, sGroupBy);



				// An exception from this query is not caught by the inner handler, so it reaches
				// the outer catch and the method returns null.
				dtStandorteInventar = this.DAL.getDataTable(SQLStandorte, new DataAccessParameterCollection());
				dtStandorteInventar.TableName = "TBL_INVENTAR_STANDORTE";

				// build SqlDataset
				DataSet result = new DataSet("INVENTAR");

				DataTable dtInventar = null;
				try
				{
					// A SQL failure on the main query is reported together with the statement and
					// parameters, and the method returns null.
					dtInventar = da.getDataTable(SQL, parameters);
				}
				catch (SqlException ex)
				{
					string str = string.Format("{0}{1}{1}Der Bericht konnte nicht erstellt werden.", ex.Message, Environment.NewLine);
					GarbeRa.GarbeRa ex1 = new GarbeRa.GarbeRa(str, GarbeRa.GarbeRaLevel.CRITICAL_SQL, ex);
					ex1.Data.Add("SQL", SQL);
					ex1.Data.Add("Parameter", parameters);
					new GarbeRa.GarbeRaHandler().Handle(ex1);
					return null;
				}
				dtInventar.TableName = "TBL_INVENTAR";

				// The flags column is a string. Its three values always come in the order green,
				// yellow, red.
				if (pShowPrueftermine)
					dtInventar.Columns.Add(new DataColumn("Pruefungen", Type.GetType("System.String")));

				// add Prueftermine
				if (pShowPrueftermine)
				{
					foreach (DataRow dr in dtInventar.Rows)
					{
						DataTable dt = getInventarPruefungen(Convert.ToInt32(dr["ID"]));
						bool bRot = false;
						bool bGelb = false;
						bool bGruen = false;
						if (dt.Rows.Count > 0)
						{
							foreach (DataRow drPruef in dt.Rows)
							{
								// Each inspection definition of the item is checked on its own.
								// Any definition in a state sets the matching flag.
								int? iStatus = getInventarPruefungsStatus(Convert.ToInt32(dr["ID"]), Convert.ToInt32(drPruef["ID"]), Convert.ToInt32(drPruef["Intervall"]), Convert.ToInt32(drPruef["Warnintervall"]), Convert.ToDateTime(drPruef["GueltigVon"]));
								if (iStatus != null)
								{
									if (iStatus == 0)
										bGruen = true;
									if (iStatus == 1)
										bGelb = true;
									if (iStatus == 2)
										bRot = true;
								}
							}
						}

						string sSearchstring = "";
						if (bGruen)
							sSearchstring += "1,";
						else
							sSearchstring += "0,";

						if (bGelb)
							sSearchstring += "1,";
						else
							sSearchstring += "0,";

						if (bRot)
							sSearchstring += "1";
						else
							sSearchstring += "0";

						// Example: one inspection due and another overdue give "0,1,1". An item
						// with no inspections gives "0,0,0".
						dr["Pruefungen"] = sSearchstring;
					}
				}

				//add selects
				List<string> stdlist = getStandorteBerechtigt(pStandort, pStandorte, pRights);
				string standortIDs = "";
				if (stdlist != null)
				{

					StringBuilder csv = new StringBuilder();
					foreach (string element in stdlist)
					{
						csv.Append(element);
						csv.Append(",");
					}
					standortIDs = csv.ToString();
					if (standortIDs.Length > 1)
					{
						standortIDs = standortIDs.Substring(0, standortIDs.Length - 1);
					}
				}

				DataTable dtFelder = null;

				if (pWarengruppen != null && pWarengruppen.Count > 0)
				{
					dtFelder = getFelderByWarengruppeShort(pWarengruppen);

					if (dtFelder != null)
					{
						// Adds one column for each field name not yet present. INTEGER and DOUBLE
						// get numeric types, and every other type stays a string column.
						foreach (DataRow dr in dtFelder.Rows)
						{
							if (!dtInventar.Columns.Contains(dr["Name"].ToString()))
							{
								DataColumn dc = new DataColumn(dr["Name"].ToString());
								if (dr["DatenTypCode"].ToString().ToUpper() == "INTEGER")
									dc.DataType = typeof(Int32);
								else if (dr["DatenTypCode"].ToString().ToUpper() == "DOUBLE")
									dc.DataType = typeof(double);

								dtInventar.Columns.Add(dc);
							}
						}
					}
					foreach (DataRow dr in dtInventar.Rows)
					{
						// Values are loaded item by item. Names without a matching column are
						// ignored.
						DataTable dt = getInventar20Werte(Convert.ToInt32(dr["ID"].ToString()));
						if (dt != null)
						{
							if (dt.Rows.Count > 0)
							{
								for (int i = 0; i < dt.Rows.Count ; i++)
								{
									try
									{
										if (dr.Table.Columns.Contains(dt.Rows[i]["Name"].ToString()))
										{

											// A value that does not fit the column type fails
											// here, for example text in an Int32 column.
											dr[dtInventar.Columns.IndexOf(dt.Rows[i]["Name"].ToString())] = dt.Rows[i]["WERT"];
										}
									}
									catch (Exception ex)
									{
										
										// That failure is reported and the loop goes on with the
										// next value, so one bad value does not stop the page.
										GarbeRa.GarbeRa ex1 = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.CRITICAL_SQL, ex);
										ex1.Data.Add("SQL", SQL);
										ex1.Data.Add("Parameter", parameters);
										new GarbeRa.GarbeRaHandler().Handle(ex1);
										
									}
								}
							}
						}
					}
				}

				// set primary keys
				dtInventar.PrimaryKey = new DataColumn[] { dtInventar.Columns["ID"] };

				// The placement key combines item, location or person, and type, so one item may
				// have several placements.
				dtStandorteInventar.PrimaryKey = new DataColumn[] { dtStandorteInventar.Columns["ID"], dtStandorteInventar.Columns["StandortID"], dtStandorteInventar.Columns["StandortTyp"] };

				// Copy keeps the schema, including the keys just set.
				result.Tables.Add(dtInventar.Copy());
				result.Tables.Add(dtStandorteInventar.Copy());

				//add relations
				try
				{
					// Creating the relation also checks the existing rows. Placements whose item
					// is not in the inventory table make it fail. The error is reported, and the
					// DataSet is returned without the relation.
					DataRelation dr = new DataRelation("TBL_INVENTARTBL_INVENTAR_STANDORT", result.Tables["TBL_INVENTAR"].Columns["ID"], result.Tables["TBL_INVENTAR_STANDORTE"].Columns["ID"]);
					result.Relations.Add(dr);
				}
				catch (Exception ex)
				{
					GarbeRa.GarbeRa ex1 = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.CRITICAL_SQL, ex);
					ex1.Data.Add("SQL", SQL);
					ex1.Data.Add("Parameter", parameters);
					new GarbeRa.GarbeRaHandler().Handle(ex1);
					
				}

				watch.Stop();
				// The elapsed time for the whole build is written to the console.
				Console.WriteLine("Watch" + watch.Elapsed);

				return result;
			}
			catch (Exception ex)
			{
				// Any other failure is reported without the SQL text, and the caller receives
				// null.
				GarbeRa.GarbeRa ex1 = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.CRITICAL_SQL, ex);
				new GarbeRa.GarbeRaHandler().Handle(ex1);
				return null;
			}
		}
		#endregion
	}
	#endregion
}
