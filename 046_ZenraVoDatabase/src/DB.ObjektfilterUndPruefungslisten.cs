/*
 * Builds SQL WHERE fragments for object searches and runs the inventory count and inspection
 * (Prüfung) queries of the DB class, sending every query here through the data access object da.
 * The where-clause helpers turn selected search parameters or ID dictionaries into either an IN
 * list of IDs or the neutral " 1 = 1 ", so callers can join fragments with AND. The name-based
 * variants first query the matching IDs by name prefix. The inspection list methods load every
 * inventory item and walk the inspection definitions linked to its Warengruppe. They label each
 * result with a German status text, then filter the built table by that text and return it, mostly
 * as a single named table inside a new DataSet.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;

//	Klasse für PritaLio-vent
using ZenraVo.BLL;
using ZenraVo.BLL.Enum;
using ZenraVo.DAL;
using GarbeRa;

namespace ZenraVo.Database
{
	
	/// <summary>
	/// Enthält Methoden für den Zugriff auf die Datenbank.
	/// Die Datenbankfunktionen arbeiten auf der Klasse DAL, 
	/// die ihrerseits auf die SQL zugreift
	/// </summary>
	public partial class DB
	{
		//#############################################################################################
		//#####	Methoden für die Abfrage und Manipulation von Nutzungsarten
		#region Nutzungsarten

		/// <summary>
		/// Ermittelt die IDs der Nutzungsarten, die mit dem Suchstring beginnen.
		/// </summary>
		/// <param name="pNutzungsartBezeichnung"></param>
		/// <returns></returns>
		private string getSelectedNutzungsartenIDs(string pNutzungsartBezeichnung)
		{
			DataAccessParameterCollection parameter = new DataAccessParameterCollection();

			//Rückgabe
			string id = "";
			// Collects the IDs as a comma-separated list. For example, search "Bü" matching IDs 3
			// and 7 gives "3,7", and no match gives an empty string.
			StringBuilder ids = new StringBuilder("");

			try
			{
				//Alle IDs der Nutzungsarten holen, die mit dem Suchstring anfangen
				string sql = "SELECT ID FROM dbo.TBL_NUTZUNGSARTEN WHERE (Name LIKE @NUTZUNGSARTBEZEICHNUNG + '%')";
				// The text is passed as a parameter and the '%' is appended inside SQL, so this is
				// a prefix match; any % or _ inside the text keeps its LIKE meaning.
				parameter.Add("@NUTZUNGSARTBEZEICHNUNG", pNutzungsartBezeichnung, SqlDbType.NVarChar);

				DataTable dt = da.getDataTable(sql, parameter);

				// Für alle gefundenen Nutzungsarten Selektion vornehmen
				foreach (DataRow dr in dt.Rows)
				{
					// Eintrag einer gefundenen ID dem StringBuilder hinzufügen
					ids.Append(dr["ID"].ToString());
					ids.Append(",");
				}
				// Das letzte Komma abschneiden
				if (ids.Length > 0)
				{
					// The loop appends a comma after every ID, so only the final one is cut off
					// here.
					if (ids[ids.Length - 1].ToString().Trim().Equals(","))
						ids.Remove(ids.Length - 1, 1);
				}
			}
			catch (Exception fehler)
			{
				GarbeRa.GarbeRa e =
					new GarbeRa.GarbeRa(fehler.Message, GarbeRaLevel.Error, fehler);
				e.Data.Add("NutzungsartBezeichnung", pNutzungsartBezeichnung);
				e.Data.Add("Parameter", parameter);
			}

			return ids.ToString();
		}

		
		/// <summary>
		/// Combines every parameter whose Spalte is "NutzungsartName" into one IN list, so the
		/// values act as alternatives. For example, "Bü" giving "3,7" and "La" giving "9" builds
		/// "3,7,9,", which is trimmed to IN (3,7,9).
		/// </summary>
		private string getObjekte_WhereClause_Nutzungsarten(List<SelectedSearchParameter> pSelectedSuchparameter)
		{
			String strWhere = "";
			StringBuilder ids = new StringBuilder("");

			foreach (SelectedSearchParameter p in pSelectedSuchparameter)
			{
				if (p.Spalte.Equals("NutzungsartName"))
				{
					string gefundeneIDs = getSelectedNutzungsartenIDs(p.Wert);
					// A search value without matching names adds nothing, so it does not narrow
					// the result.
					if (gefundeneIDs.Length > 0)
					{
						ids.Append(gefundeneIDs);
						ids.Append(",");
					}
				}
			}

			// Das letzte Komma abschneiden
			if (ids.Length > 0)
			{
				if (ids[ids.Length - 1].ToString().Trim().Equals(","))
					ids.Remove(ids.Length - 1, 1);
			}

			if (ids.Length > 0)
			{
				strWhere = " TBL_OBJEKTE.NUTZUNGSARTID IN (" + ids.ToString() + ") ";
			}
			else
			{
				// A condition that is always true, so the fragment can be ANDed into a larger
				// WHERE without filtering anything.
				strWhere = " 1 = 1 ";
			}

			return strWhere.ToString();
		}

		/// <summary>
		/// Uses the dictionary keys directly as Nutzungsart IDs, with no name lookup. Keys 4 and 8
		/// give "4,8," and then IN (4,8).
		/// </summary>
		private string getObjekte_WhereClause_Nutzungsarten(NutzungsartDictionary pNutzungsarten, string pSearchstring)
		{
			DataAccessParameterCollection parameter = new DataAccessParameterCollection();
			string strWhere = "";
			string ids = "";

			if (pNutzungsarten.Count > 0)
			{
				StringBuilder sids = new StringBuilder();
				foreach (int id in pNutzungsarten.Keys)
				{
					sids.Append(id.ToString());
					sids.Append(",");
				}
				ids = sids.ToString();
				// A single key leaves "5,", which has length 2, so the trailing comma is still
				// removed and the result is "5".
				if (ids.Length > 1)
					ids = ids.Substring(0, ids.Length - 1);
			}

			if (ids.Length > 0)
				strWhere = " TBL_OBJEKTE.NUTZUNGSARTID IN (" + ids + ") ";
			else
				strWhere = " 1 = 1 ";
			
			return strWhere.ToString();
		}

		#endregion

		//#############################################################################################
		//#####	Methoden für die Abfrage und Manipulation von Standorten
		#region Standorte

		/// <summary>
		/// Ermittelt die IDs der Standorte, deren Name mit dem Namen des angegebenen Standorts beginnt.
		/// </summary>
		/// <param name="pStandortID"></param>
		/// <returns></returns>
		private string getSelectedStandorteIDs(int pStandortID)
		{
			DataAccessParameterCollection parameter = new DataAccessParameterCollection();
			StringBuilder ids = new StringBuilder("");
			
			try
			{
				//Alle IDs der Standorte holen, die mit dem Namen des Standorts anfangen
				string sql = " SELECT  ID FROM dbo.TBL_STANDORTE WHERE (Name LIKE " +
							 " (  SELECT  Name FROM dbo.TBL_STANDORTE  WHERE  ID = @STANDORTID)+ '%') ";
					
				// The subquery reads the name of the given location, and the outer query returns
				// every location whose name starts with it, including the location itself. For
				// example, "Haus A" with ID 2 plus "Haus A Keller" with ID 5 gives "2,5". For an
				// unknown ID the subquery yields NULL, NULL + '%' is NULL, and LIKE NULL matches
				// no row, so the result is empty.
				parameter.Add("@STANDORTID", pStandortID, SqlDbType.Int);
				DataTable dt = da.getDataTable(sql, parameter);

				// Für alle gefundenen Standorte Selektion vornehmen
				foreach (DataRow dr in dt.Rows)
				{
					ids.Append(dr["ID"].ToString());
					ids.Append(",");
				}

				// Das letzte Komma abschneiden
				if (ids.Length > 0)
				{
					if (ids[ids.Length - 1].ToString().Trim().Equals(","))
						ids.Remove(ids.Length - 1, 1);
				}
			}
			catch (Exception fehler)
			{
				GarbeRa.GarbeRa e =
					new GarbeRa.GarbeRa(fehler.Message, GarbeRaLevel.Error, fehler);
				e.Data.Add("StandortID", pStandortID);
				e.Data.Add("Parameter", parameter);
			}

			return ids.ToString();
		}

		
		/// <summary>
		/// Takes the StandortID from the DataRow of each "StandortName" parameter and expands it to
		/// that location and every location whose name begins with its name. All results end up in
		/// one IN list.
		/// </summary>
		private string getObjekte_WhereClause_Standorte(List<SelectedSearchParameter> pSelectedSuchparameter)
		{
			String strWhere = "";
			StringBuilder ids = new StringBuilder();

			foreach (SelectedSearchParameter p in pSelectedSuchparameter)
			{
				if (p.Spalte.Equals("StandortName"))
				{
					DataRow row = p.Datarow;
					if (row != null)
					{
						if (row["StandortID"] != null)
						{
							ids.Append(getSelectedStandorteIDs(Convert.ToInt32(row["StandortID"])));
							ids.Append(",");
						}
					}
				}
			}

			// Das letzte Komma abschneiden
			if (ids.Length > 0)
			{
				if (ids[ids.Length - 1].ToString().Trim().Equals(","))
					ids.Remove(ids.Length - 1, 1);
			}

			if (ids.Length > 0)
			{
				strWhere = " TBL_OBJEKTE.STANDORTID IN  (" + ids.ToString() + ") ";
			}
			else
			{
				strWhere = " 1 = 1 ";
			}

			return strWhere.ToString();
		}

		/// <summary>
		/// Uses the dictionary keys directly as location IDs, without the name-prefix expansion of
		/// the list variant.
		/// </summary>
		private string getObjekte_WhereClause_Standorte(StandortDictionary pStandorte, string pSearchstring)
		{
			DataAccessParameterCollection parameter = new DataAccessParameterCollection();
			string strWhere = "";
			string ids = "";

			if (pStandorte.Count > 0)
			{
				StringBuilder sids = new StringBuilder();
				foreach (int id in pStandorte.Keys)
				{
					sids.Append(id.ToString());
					sids.Append(",");
				}

				ids = sids.ToString();
			}
			// Das letzte Komma abschneiden
			if (ids.Length > 1)
				ids = ids.Substring(0, ids.Length - 1);

			if (ids.Length > 0)
			{
				strWhere = "TBL_OBJEKTE.STANDORTID IN (" + ids + ") ";
			}
			else
			{
				strWhere = " 1 = 1 ";
			}
			
			return strWhere.ToString();
		}

		#endregion

		//#############################################################################################
		//#####	Methoden für die Abfrage und Manipulation von Bezeichnungen
		#region Bezeichnung

		private string getObjekte_WhereClause_Bezeichnung(List<SelectedSearchParameter> pSelectedSuchparameter, string pSearchstring)
		{
			// Each "Bezeichnung" parameter becomes a prefix LIKE with its value written into the
			// SQL text, and these are joined with AND, so all of them must match. For example,
			// "Dr" and "Dru" give ((BEZEICHNUNG LIKE 'Dr%')) AND ((BEZEICHNUNG LIKE 'Dru%')).
			string strWhere = "";
			string strWhereSuchstring = "";
			foreach (SelectedSearchParameter p in pSelectedSuchparameter)
			{
				if (p.Spalte.Equals("Bezeichnung"))
				{
					string wert = p.Wert;
					//eine Bezeichnung mit Apostroph könnte das Statement miteinander kollidieren
					//aus diesem Grund wird der Apostroph durch den doppelten Apostroph ersetzt
					if (wert.Contains("'"))
					{
						wert = wert.Replace("'", "''");
					}

					//String zusammenbauen
					if (p.Spalte.Equals("Bezeichnung"))
					{
						if (strWhere.Length > 0)
							strWhere = strWhere + " AND ((BEZEICHNUNG LIKE '" + wert + "%'))";
						else
							strWhere = strWhere + " ((BEZEICHNUNG LIKE '" + wert + "%'))";

					}
				}
			}
			// The free search string is not embedded; only the placeholder @SEARCHSTRING is
			// written, so the command that runs this fragment must supply that parameter.
			if (pSearchstring != null)
			{
				if (strWhereSuchstring.Length > 0)
					strWhereSuchstring += " AND ((BEZEICHNUNG LIKE @SEARCHSTRING + '%'))";
				else
					strWhereSuchstring += " ((BEZEICHNUNG LIKE @SEARCHSTRING + '%'))";
			}
			// Both parts are joined with AND. If there is only a search string, its part is
			// returned alone. Otherwise the result is the parameter part, which can be an empty
			// string rather than " 1 = 1 ". A search string that is empty but not null is dropped.
			if (strWhere.Length > 0 && !string.IsNullOrEmpty(pSearchstring))
				return strWhere + " AND " + strWhereSuchstring;
			else if (!string.IsNullOrEmpty(pSearchstring))
				return strWhereSuchstring;
			else
				return strWhere;
		}

		#endregion

		//#############################################################################################
		//#####	Methoden für die Abfrage von Inventargerät
		#region Inventar
		/// <summary>
		/// Ermittelt die Anzahl der Inventargegenstände für einen Standort
		/// </summary>
		/// <param name="pStandortID"></param>
		/// <returns></returns>
		public int getInventarCount(int pStandortID)
		{
			DataAccessParameterCollection parameter = new DataAccessParameterCollection();
			// Counts the item-location link rows of one location, so an item linked twice to the
			// same location would be counted twice.
			string sql = "SELECT COUNT(InventarID) FROM TBL_INVENTAR_STANDORTE WHERE STANDORTID = @STANDORTID";
			parameter.Add("@STANDORTID", pStandortID, SqlDbType.Int);

			// getScalar returns the scalar as a string, which is converted to an int.
			string erg = da.getScalar(sql, parameter);
			return Convert.ToInt32(erg);
		}
		public int getInventarMenge(int pStandortID, int pInventarID)
		{
			DataAccessParameterCollection parameter = new DataAccessParameterCollection();
			// Reads the quantity of one item at one location from the link table.
			string sql = "SELECT Menge FROM TBL_INVENTAR_STANDORTE WHERE STANDORTID = @STANDORTID And InventarID = @InventarID";
			parameter.Add("@STANDORTID", pStandortID, SqlDbType.Int);
			parameter.Add("@InventarID", pInventarID, SqlDbType.Int);

			string erg = da.getScalar(sql, parameter);
			return Convert.ToInt32(erg);
		}
		public int getInventarCount(AbteilungCollection pAbteilungen,
									WarengruppeDictionary pWarengruppen,
									Standort pStandort,
									StandortDictionary pStandorte,
									KostenstelleDictionary pKostenstellen,
									Personal pPersonal,
									string pSearchstring,
									bool bWithContainer,
									bool pAktiveOnly,
									Rights pRights)
		{
			DataAccessParameterCollection parameter = new DataAccessParameterCollection();
			string whereClause = getInventar_WhereClause(pAbteilungen, 
														 pWarengruppen, 
														 pKostenstellen, 
														 pStandort, 
														 pPersonal, 
														 pSearchstring, 
														 bWithContainer,
														 pStandorte,
														 pAktiveOnly,
														 pRights);
			// An empty clause is replaced with a condition that is never true.
			if (whereClause.Trim().Length == 0)
				whereClause = " (1=2) ";
				//nicht 1=1 sondern 1=2, wenn keine Such-Bedingung gesetzt ist (es soll dann 0 herauskommen und nicht alle!)

			string innerJoin = " TBL_INVENTAR LEFT OUTER JOIN " +
							   "   TBL_INVENTAR_STANDORTE ON " +
							   "   TBL_INVENTAR.ID = TBL_INVENTAR_STANDORTE.INVENTARID " +  
							   " LEFT OUTER JOIN" +
							   "   TBL_INVENTAR_PERSONAL ON " +
							   "   TBL_INVENTAR.ID = TBL_INVENTAR_PERSONAL.INVENTARID ";
							   
			string SELECT_group = " TBL_INVENTAR.ID ";
			string SELECT_gesamt = " TBL_INVENTAR.ID ";

			// The LEFT OUTER JOINs can return several rows per item. For example, item 12 at two
			// locations gives two joined rows. The inner GROUP BY on TBL_INVENTAR.ID together with
			// the outer IN counts item 12 once.
			string sql = "SELECT COUNT(" + SELECT_gesamt + ") FROM TBL_INVENTAR WHERE " + SELECT_gesamt + " IN" +
						 " (SELECT " + SELECT_gesamt + " FROM " + innerJoin + " WHERE " + whereClause +
						 " GROUP BY " + SELECT_group + ")";

			string erg = da.getScalar(sql, parameter);
			return Convert.ToInt32(erg);
		}
		public int getInventarCountLagermengen(AbteilungCollection pAbteilungen,
												WarengruppeDictionary pWarengruppen,
												Standort pStandort,
												StandortDictionary pStandorte,
												KostenstelleDictionary pKostenstellen,
												Personal pPersonal,
												string pSearchstring,
												Rights pRights)
		{
			DataAccessParameterCollection parameter = new DataAccessParameterCollection();
			string whereClause = getInventarLagermengen_WhereClause(pAbteilungen, 
														 pWarengruppen, 
														 pKostenstellen, 
														 pStandort, 
														 pSearchstring,
														 false,
														 pStandorte,
														 pRights);
			// COUNT(*) counts joined rows, so a storage row whose item matches several location or
			// personnel rows adds one row for each match.
			string sql = "SELECT COUNT(*) FROM TBL_STANDORTE_LAGER LEFT OUTER JOIN TBL_INVENTAR ON TBL_STANDORTE_LAGER.InventarID = TBL_INVENTAR.ID LEFT OUTER JOIN TBL_INVENTAR_STANDORTE ON TBL_INVENTAR.ID = TBL_INVENTAR_STANDORTE.INVENTARID LEFT OUTER JOIN TBL_INVENTAR_PERSONAL ON TBL_INVENTAR.ID = TBL_INVENTAR_PERSONAL.INVENTARID WHERE " + whereClause;

			string erg = da.getScalar(sql, parameter);
			return Convert.ToInt32(erg);
		}

		#endregion

		public DataTable getPruefdefinitionsDataForReportByInventarID(int INVENTARID)
		{
			DataAccessParameterCollection parameter = new DataAccessParameterCollection();
 
			// Inner joins keep only definitions that have a recorded Pruefung for this item and a
			// matching user. Pruefer is first name, a space and last name, which SQL Server
			// returns as NULL when either part is NULL under default settings.
			string sql = "SELECT TBL_PRUEFDEFINITIONEN.ID, TBL_PRUEFDEFINITIONEN.Beschreibung, TBL_PRUEFUNGEN.Status, " +
						 " TBL_PRUEFUNGEN.Datum, TBL_BENUTZER.Vorname + ' ' + TBL_BENUTZER.Nachname AS Pruefer " +
						 " FROM TBL_PRUEFDEFINITIONEN INNER JOIN " +
						 " TBL_PRUEFUNGEN ON TBL_PRUEFDEFINITIONEN.ID = TBL_PRUEFUNGEN.PruefdefinitionenID INNER JOIN" +
						 " TBL_BENUTZER ON TBL_PRUEFUNGEN.BenutzerID = TBL_BENUTZER.ID" +
						 " WHERE (TBL_PRUEFUNGEN.InventarID = @INVENTARID)";
			parameter.Add("@INVENTARID", INVENTARID, SqlDbType.Int);
			
			DataTable erg = da.getDataTable(sql, parameter);
			return erg;
		}

		public DataTable getPruefdefinition_DataByWarenGruppenID(int WgID)
		{
			DataAccessParameterCollection parameter = new DataAccessParameterCollection();
			// Returns the Warengruppe's link rows to inspection definitions. The list methods
			// below read PruefdefinitionenID and WarnIntervall from them.
			string sql = "SELECT * from TBL_WARENGRUPPEN_PRUEFDEFINITIONEN WHERE WarengruppenID = @WGID";
			parameter.Add("@WGID", WgID, SqlDbType.Int);

			DataTable erg = da.getDataTable(sql, parameter);
			return erg;
		}
		public DataTable getPruefdefinition_DataByWarenGruppenID_PruefdefinitionsID(int WgID, int PruefdefinitionsID)
		{
			DataAccessParameterCollection parameter = new DataAccessParameterCollection();
			// Narrows the link rows to one definition, which gives an empty table when the
			// Warengruppe is not linked to it.
			string sql = "SELECT * from TBL_WARENGRUPPEN_PRUEFDEFINITIONEN WHERE WarengruppenID = @WGID AND PRUEFDEFINITIONENID = @PruefdefID";
			parameter.Add("@WGID", WgID, SqlDbType.Int);
			parameter.Add("@PruefdefID", PruefdefinitionsID, SqlDbType.Int);

			DataTable erg = da.getDataTable(sql, parameter);
			return erg;
		}

		public DataSet getPruefungen_Abgeschlossen()
		{
			DataAccessParameterCollection parameter = new DataAccessParameterCollection();
			// Status <> 0 selects finished inspections. Rows with a NULL Status are left out as
			// well, because a comparison with NULL is never true.
			string sql = "SELECT TBL_INVENTAR.Inventarnummer, TBL_INVENTAR.Bezeichnung, TBL_PRUEFUNGEN.Datum as dtDatum, TBL_PRUEFUNGEN.Status as Status_Integer, TBL_PRUEFUNGEN.naechsterPrueftermin as dtnaechsterPrueftermin  " +
						 "FROM  TBL_PRUEFUNGEN INNER JOIN " +
						 "TBL_INVENTAR ON TBL_PRUEFUNGEN.InventarID = TBL_INVENTAR.ID " +
						 "WHERE (TBL_PRUEFUNGEN.Status <> 0)";

			DataTable erg = da.getDataTable(sql, parameter);
			
			// Adds untyped text columns for the display values, which are filled from the raw
			// columns and then replace them.
			erg.Columns.Add("Datum");
			erg.Columns.Add("naechsterPrueftermin");
			erg.Columns.Add("Status");

			// Status 1 maps to the success text, 2 to the failure text, and any other value to an
			// empty string.
			foreach (DataRow dr in erg.Rows)
			{
				//Status
				if (dr["Status_Integer"].ToString() == "1")
					dr["Status"] = "erfolgreich abgeschlossen";
				else if (dr["Status_Integer"].ToString() == "2")
					dr["Status"] = "nicht erfolgreich abgeschlossen";
				else
					dr["Status"] = "";
				//Datum
				if (dr["dtDatum"].ToString().Length > 0)
				{
					// DBNull converts to an empty string, so a missing date is skipped and the
					// cell stays empty. Otherwise the date is formatted with the current culture's
					// short date pattern.
					dr["Datum"] = Convert.ToDateTime(dr["dtDatum"].ToString()).ToShortDateString();
				}
				//naechstes Prüfungsdatum
				if (dr["dtnaechsterPrueftermin"].ToString().Length > 0)
				{
					dr["naechsterPrueftermin"] = Convert.ToDateTime(dr["dtnaechsterPrueftermin"].ToString()).ToShortDateString();
				}

			}
			// The raw columns are removed only after the loop has read them. This leaves
			// Inventarnummer, Bezeichnung, Datum, naechsterPrueftermin and Status.
			erg.Columns.Remove(erg.Columns["Status_Integer"]);
			erg.Columns.Remove(erg.Columns["dtDatum"]);
			erg.Columns.Remove(erg.Columns["dtnaechsterPrueftermin"]);

			// The name is set before Copy, so the table inside the DataSet carries it.
			erg.TableName = "dtPruefungen_Abgeschlossen";

			DataSet ds = new DataSet();
			ds.Tables.Add(erg.Copy());
			
			return ds;
		}

		/// <summary>
		/// Derives the due inspections in memory: each item's Warengruppe definitions are
		/// evaluated, and only rows labelled "anstehend" are kept. The method runs one query for
		/// the items plus several per definition link.
		/// </summary>
		public DataSet getPruefungen_Anstehend()
		{
			DataAccessParameterCollection parameter = new DataAccessParameterCollection();

			DataTable erg = new DataTable();
			string sql = "Select * from TBL_INVENTAR";
			
			DataTable dtInventarnummern = da.getDataTable(sql, parameter);

			erg.Columns.Add("Inventarnummer");
			erg.Columns.Add("Bezeichnung");
			erg.Columns.Add("Pruefdefinition");
			erg.Columns.Add("Status");
			erg.Columns.Add("Datum");

			// The array is reused for every row. Rows.Add copies its values into a new DataRow, so
			// later changes do not affect rows already added.
			object[] pruefung = new object[5];
			foreach (DataRow drInventarnummer in dtInventarnummern.Rows)
			{
				int inventarID = Convert.ToInt32(drInventarnummer["ID"]);
				int warengruppenID = Convert.ToInt32(drInventarnummer["WarengruppenID"]);

				DataTable dt = getPruefdefinition_DataByWarenGruppenID(warengruppenID);
				if (dt.Rows.Count > 0)
				{
					foreach (DataRow dr in dt.Rows)
					{
						//Parameter
						int pruefdefinitionsID = Convert.ToInt32(dr["PruefdefinitionenID"]);
						// The definition row must provide GueltigVon, GueltigBis, Intervall and
						// Beschreibung, which are read below.
						DataRow drPruefDefinition = getPruefDefinition(pruefdefinitionsID);
						int warnIntervall = Convert.ToInt32(dr["WarnIntervall"]);
						DateTime gueltigVon = Convert.ToDateTime(drPruefDefinition["GueltigVon"]);
						DateTime? gueltigBis = null;
						if (drPruefDefinition["GueltigBis"] != System.DBNull.Value)
							gueltigBis = Convert.ToDateTime(drPruefDefinition["GueltigBis"]);

						string intervall = drPruefDefinition["Intervall"].ToString();
						// -1 matches no case of the switch, so it ends as "nicht anstehend" unless
						// the status lookup below assigns another value.
						int? status = -1;
						DateTime? naechsterPrueftermin = null;

						if (intervall != null)
						{
							int intervallWert = Convert.ToInt32(intervall);
							// The status and the next due date both come from the same interval,
							// warning interval and start date.
							status = getInventarPruefungsStatus(inventarID, pruefdefinitionsID, intervallWert, warnIntervall, gueltigVon);
							naechsterPrueftermin = getInventarPruefung_NaechsterPrueftermin(inventarID, pruefdefinitionsID, intervallWert, warnIntervall, gueltigVon); 
						}

						pruefung[0] = drInventarnummer["Inventarnummer"];
						pruefung[1] = drInventarnummer["Bezeichnung"];
						pruefung[2] = drPruefDefinition["Beschreibung"];

						// Switching on the nullable int compares it against the enum values cast
						// to int. A null or any unlisted value falls to the default label.
						switch (status)
						{
							case (int)PruefungsStatus.InArbeit:
								pruefung[3] = "In Arbeit";
								break;
							case (int)PruefungsStatus.Anstehend:
								pruefung[3] = "anstehend";
								break;
							case (int)PruefungsStatus.Ueberfaellig:
								pruefung[3] = "überfällig";
								break;
							default:
								pruefung[3] = "nicht anstehend";
								break;
						}
						pruefung[4] = naechsterPrueftermin; 
					}
				}
				else
				{
					//leere Prüfung anhängen, wenn keine Prüfdefinition vorhanden
					//wird benötigt, damit die Inventurnummern ohne Prüfdefinition angezeigt werden
					pruefung[0] = drInventarnummer["Inventarnummer"];
					pruefung[1] = drInventarnummer["Bezeichnung"];
					pruefung[2] = null;
					pruefung[3] = null;
					pruefung[4] = null;
				}

				//Tabelle erweitern
				erg.Rows.Add(pruefung);
			}
			
			// The filter compares the German label text, so it must stay identical to the label
			// set in the switch above.
			DataRow[] selectedRows = erg.Select("Status = 'anstehend'");
			
			// ItemArray values are copied by position, so the third column receives the definition
			// text even though its name differs from erg's. The column order must therefore match
			// erg.
			DataTable False = new DataTable();
			
			False.Columns.Add("Inventarnummer");
			False.Columns.Add("Bezeichnung");
			False.Columns.Add("PruefdefBezeichnung");
			False.Columns.Add("Status");
			False.Columns.Add("Datum");
		
			foreach (DataRow current in selectedRows)
			{
				False.Rows.Add(current.ItemArray);
			}
			
			DataSet ds = new DataSet();
			// After filtering, every row has the same Status, so the column is dropped.
			False.Columns.Remove("Status");
			False.TableName = "dt_Anstehend";
			ds.Tables.Add(False.Copy());
			return ds;
		}

		/// <summary>
		/// Works like the due list but keeps only rows labelled "überfällig". It returns them in
		/// the table dt_Ueberfaellig without the Status column.
		/// </summary>
		public DataSet getPruefungen_Ueberfällig()
		{
			DataAccessParameterCollection parameter = new DataAccessParameterCollection();

			DataTable erg = new DataTable();
			string sql = "Select * from TBL_INVENTAR";
			
			DataTable dtInventarnummern = da.getDataTable(sql, parameter);

			erg.Columns.Add("Inventarnummer");
			erg.Columns.Add("Bezeichnung");
			erg.Columns.Add("Pruefdefinition");
			erg.Columns.Add("Status");
			erg.Columns.Add("Datum");

			object[] pruefung = new object[5];
			foreach (DataRow drInventarnummer in dtInventarnummern.Rows)
			{
				int inventarID = Convert.ToInt32(drInventarnummer["ID"]);
				int warengruppenID = Convert.ToInt32(drInventarnummer["WarengruppenID"]);

				DataTable dt = getPruefdefinition_DataByWarenGruppenID(warengruppenID);
				if (dt.Rows.Count > 0)
				{
					foreach (DataRow dr in dt.Rows)
					{
						//Parameter
						int pruefdefinitionsID = Convert.ToInt32(dr["PruefdefinitionenID"]);
						DataRow drPruefDefinition = getPruefDefinition(pruefdefinitionsID);
						int warnIntervall = Convert.ToInt32(dr["WarnIntervall"]);
						DateTime gueltigVon = Convert.ToDateTime(drPruefDefinition["GueltigVon"]);
						DateTime? gueltigBis = null;
						if (drPruefDefinition["GueltigBis"] != System.DBNull.Value)
							gueltigBis = Convert.ToDateTime(drPruefDefinition["GueltigBis"]);

						string intervall = drPruefDefinition["Intervall"].ToString();
						int? status = -1;
						DateTime? naechsterPrueftermin = null;

						if (intervall != null)
						{
							int intervallWert = Convert.ToInt32(intervall);
							status = getInventarPruefungsStatus(inventarID, pruefdefinitionsID, intervallWert, warnIntervall, gueltigVon);
							naechsterPrueftermin = getInventarPruefung_NaechsterPrueftermin(inventarID, pruefdefinitionsID, intervallWert, warnIntervall, gueltigVon); 
						}

						pruefung[0] = drInventarnummer["Inventarnummer"];
						pruefung[1] = drInventarnummer["Bezeichnung"];
						pruefung[2] = drPruefDefinition["Beschreibung"];

						switch (status)
						{
							case (int)PruefungsStatus.InArbeit:
								pruefung[3] = "In Arbeit";
								break;
							case (int)PruefungsStatus.Anstehend:
								pruefung[3] = "anstehend";
								break;
							case (int)PruefungsStatus.Ueberfaellig:
								pruefung[3] = "überfällig";
								break;
							default:
								pruefung[3] = "nicht anstehend";
								break;
						}
						pruefung[4] = naechsterPrueftermin; 
					}
				}
				else
				{
					//leere Prüfung anhängen, wenn keine Prüfdefinition vorhanden
					//wird benötigt, damit die Inventurnummern ohne Prüfdefinition angezeigt werden
					pruefung[0] = drInventarnummer["Inventarnummer"];
					pruefung[1] = drInventarnummer["Bezeichnung"];
					pruefung[2] = null;
					pruefung[3] = null;
					pruefung[4] = null;
				}

				//Tabelle erweitern
				erg.Rows.Add(pruefung);
			}
			
			// The filter text must match the switch label "überfällig" exactly, including the
			// umlaut.
			DataRow[] selectedRows = erg.Select("Status = 'überfällig'");
			
			DataTable False = new DataTable();
			
			False.Columns.Add("Inventarnummer");
			False.Columns.Add("Bezeichnung");
			False.Columns.Add("PruefdefBezeichnung");
			False.Columns.Add("Status");
			False.Columns.Add("Datum");
		
			foreach (DataRow current in selectedRows)
			{
				False.Rows.Add(current.ItemArray);
			}
			
			DataSet ds = new DataSet();
			False.Columns.Remove("Status");
			False.TableName = "dt_Ueberfaellig";
			ds.Tables.Add(False.Copy());
			return ds;
		}
		
		/// <summary>
		/// Works like the due list but keeps only rows labelled "In Arbeit". It returns them in
		/// dt_InArbeit.
		/// </summary>
		public DataSet getPruefungen_InArbeit()
		{
			DataAccessParameterCollection parameter = new DataAccessParameterCollection();

			DataTable erg = new DataTable();
			string sql = "Select * from TBL_INVENTAR";
			
			DataTable dtInventarnummern = da.getDataTable(sql, parameter);

			erg.Columns.Add("Inventarnummer");
			erg.Columns.Add("Bezeichnung");
			erg.Columns.Add("Pruefdefinition");
			erg.Columns.Add("Status");
			erg.Columns.Add("Datum");

			object[] pruefung = new object[5];
			foreach (DataRow drInventarnummer in dtInventarnummern.Rows)
			{
				int inventarID = Convert.ToInt32(drInventarnummer["ID"]);
				int warengruppenID = Convert.ToInt32(drInventarnummer["WarengruppenID"]);

				DataTable dt = getPruefdefinition_DataByWarenGruppenID(warengruppenID);
				if (dt.Rows.Count > 0)
				{
					foreach (DataRow dr in dt.Rows)
					{
						//Parameter
						int pruefdefinitionsID = Convert.ToInt32(dr["PruefdefinitionenID"]);
						DataRow drPruefDefinition = getPruefDefinition(pruefdefinitionsID);
						int warnIntervall = Convert.ToInt32(dr["WarnIntervall"]);
						DateTime gueltigVon = Convert.ToDateTime(drPruefDefinition["GueltigVon"]);
						DateTime? gueltigBis = null;
						if (drPruefDefinition["GueltigBis"] != System.DBNull.Value)
							gueltigBis = Convert.ToDateTime(drPruefDefinition["GueltigBis"]);

						string intervall = drPruefDefinition["Intervall"].ToString();
						int? status = -1;
						DateTime? naechsterPrueftermin = null;

						if (intervall != null)
						{
							int intervallWert = Convert.ToInt32(intervall);
							status = getInventarPruefungsStatus(inventarID, pruefdefinitionsID, intervallWert, warnIntervall, gueltigVon);
							naechsterPrueftermin = getInventarPruefung_NaechsterPrueftermin(inventarID, pruefdefinitionsID, intervallWert, warnIntervall, gueltigVon); 
						}

						pruefung[0] = drInventarnummer["Inventarnummer"];
						pruefung[1] = drInventarnummer["Bezeichnung"];
						pruefung[2] = drPruefDefinition["Beschreibung"];

						switch (status)
						{
							case (int)PruefungsStatus.InArbeit:
								pruefung[3] = "In Arbeit";
								break;
							case (int)PruefungsStatus.Anstehend:
								pruefung[3] = "anstehend";
								break;
							case (int)PruefungsStatus.Ueberfaellig:
								pruefung[3] = "überfällig";
								break;
							default:
								pruefung[3] = "nicht anstehend";
								break;
						}
						pruefung[4] = naechsterPrueftermin; 
					}
				}
				else
				{
					//leere Prüfung anhängen, wenn keine Prüfdefinition vorhanden
					//wird benötigt, damit die Inventurnummern ohne Prüfdefinition angezeigt werden
					pruefung[0] = drInventarnummer["Inventarnummer"];
					pruefung[1] = drInventarnummer["Bezeichnung"];
					pruefung[2] = null;
					pruefung[3] = null;
					pruefung[4] = null;
				}

				//Tabelle erweitern
				erg.Rows.Add(pruefung);
			}
			
			// The filter depends on the exact label text and case used in the switch.
			DataRow[] selectedRows = erg.Select("Status = 'In Arbeit'");
			
			DataTable False = new DataTable();
			
			False.Columns.Add("Inventarnummer");
			False.Columns.Add("Bezeichnung");
			False.Columns.Add("PruefdefBezeichnung");
			False.Columns.Add("Status");
			False.Columns.Add("Datum");
		
			foreach (DataRow current in selectedRows)
			{
				False.Rows.Add(current.ItemArray);
			}
			
			DataSet ds = new DataSet();
			False.Columns.Remove("Status");
			False.TableName = "dt_InArbeit";
			ds.Tables.Add(False.Copy());
			return ds;
		}


		/// <summary>
		/// Builds the same per-item labels as the filtered lists but without the next due date. It
		/// applies no status filter and returns the four-column table directly instead of a
		/// DataSet.
		/// </summary>
		public DataTable getPruefungen_Komplett()
		{
			DataAccessParameterCollection parameter = new DataAccessParameterCollection();
			DataTable erg = new DataTable();
			string sql = "Select * from TBL_INVENTAR";
	
			DataTable dtInventarnummern = da.getDataTable(sql, parameter);

			erg.Columns.Add("Inventarnummer");
			erg.Columns.Add("Bezeichnung");
			erg.Columns.Add("Pruefdefinition");
			erg.Columns.Add("Status");

			// The array has four slots to match the four columns. Items without a definition get
			// null for the definition and status.
			object[] pruefung = new object[4];
			foreach (DataRow drInventarnummer in dtInventarnummern.Rows)
			{
				int inventarID = Convert.ToInt32(drInventarnummer["ID"]);
				int warengruppenID = Convert.ToInt32(drInventarnummer["WarengruppenID"]);
				
				DataTable dt = getPruefdefinition_DataByWarenGruppenID(warengruppenID);
				if (dt.Rows.Count > 0)
				{
					foreach (DataRow dr in dt.Rows)
					{
						//Parameter
						int pruefdefinitionsID = Convert.ToInt32(dr["PruefdefinitionenID"]);
						DataRow drPruefDefinition = getPruefDefinition(pruefdefinitionsID);
						int warnIntervall = Convert.ToInt32(dr["WarnIntervall"]);
						DateTime gueltigVon = Convert.ToDateTime(drPruefDefinition["GueltigVon"]);
						DateTime? gueltigBis = null;
						if (drPruefDefinition["GueltigBis"] != System.DBNull.Value)
							gueltigBis = Convert.ToDateTime(drPruefDefinition["GueltigBis"]);

						string intervall = drPruefDefinition["Intervall"].ToString();
						int? status = -1;

						if (intervall != null)
						{
							int intervallWert = Convert.ToInt32(intervall);
							status = getInventarPruefungsStatus(inventarID, pruefdefinitionsID, intervallWert, warnIntervall, gueltigVon);
						}

						pruefung[0] = drInventarnummer["Inventarnummer"];
						pruefung[1] = drInventarnummer["Bezeichnung"];
						pruefung[2] = drPruefDefinition["Beschreibung"];
						
						switch (status)
						{
							case (int)PruefungsStatus.InArbeit:
								pruefung[3] = "In Arbeit";
								break;
							case (int)PruefungsStatus.Anstehend:
								pruefung[3] = "anstehend";
								break;
							case (int)PruefungsStatus.Ueberfaellig:
								pruefung[3] = "überfällig";
								break;
							default:
								pruefung[3] = "nicht anstehend";
								break;
						}
					}
				}
				else
				{
					//leere Prüfung anhängen, wenn keine Prüfdefinition vorhanden
					//wird benötigt, damit die Inventurnummern ohne Prüfdefinition angezeigt werden
					pruefung[0] = drInventarnummer["Inventarnummer"];
					pruefung[1] = drInventarnummer["Bezeichnung"];
					pruefung[2] = null;
					pruefung[3] = null;
				}

				//Tabelle erweitern
				erg.Rows.Add(pruefung);
			}
			
			return erg;
		}

		public DataTable getInventarPruefungen(int pInventarID)
		{
			DataAccessParameterCollection parameter = new DataAccessParameterCollection();
			
			// Keeps only definitions linked to the item's Warengruppe that are active and valid
			// now, meaning GueltigVon is at or before now and GueltigBis is open or not yet
			// passed. The result also includes the link's WarnIntervall.
			string sql = "SELECT TBL_PRUEFDEFINITIONEN.ID, TBL_PRUEFDEFINITIONEN.BESCHREIBUNG, TBL_PRUEFDEFINITIONEN.NORM, TBL_PRUEFDEFINITIONEN.GUELTIGVON, TBL_PRUEFDEFINITIONEN.GUELTIGBIS, TBL_PRUEFDEFINITIONEN.INTERVALL, TBL_PRUEFDEFINITIONEN.AKTIV, TBL_WARENGRUPPEN_PRUEFDEFINITIONEN.WARNINTERVALL FROM TBL_INVENTAR INNER JOIN TBL_WARENGRUPPEN_PRUEFDEFINITIONEN ON TBL_INVENTAR.WARENGRUPPENID = TBL_WARENGRUPPEN_PRUEFDEFINITIONEN.WARENGRUPPENID INNER JOIN TBL_PRUEFDEFINITIONEN ON TBL_WARENGRUPPEN_PRUEFDEFINITIONEN.PRUEFDEFINITIONENID = TBL_PRUEFDEFINITIONEN.ID WHERE TBL_PRUEFDEFINITIONEN.AKTIV = 1 AND (TBL_PRUEFDEFINITIONEN.GUELTIGBIS IS NULL OR TBL_PRUEFDEFINITIONEN.GUELTIGBIS >= @DT1) AND TBL_PRUEFDEFINITIONEN.GUELTIGVON <= @DT2 AND TBL_INVENTAR.ID = @INVENTARID";
			// Both bounds use the current time, each read with its own call.
			parameter.Add("@DT1", DateTime.Now, SqlDbType.DateTime);
			parameter.Add("@DT2", DateTime.Now, SqlDbType.DateTime);
			parameter.Add("@INVENTARID", pInventarID, SqlDbType.Int);
			return da.getDataTable(sql, parameter);
		}
	}
}
