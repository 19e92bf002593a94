/*
 * Reads object, inventory and key-management data from the database into DataTables and DataSets.
 * The two object list methods build one paged SQL statement. Its filter is made of Nutzungsart and
 * Standort clauses plus optional search clauses. Chosen dynamic fields become correlated
 * subqueries, and a ROW_NUMBER ordering is cut into one page by the outer query. getObjekte then
 * walks the returned rows: it turns Kontakt and DATETIME field values into display text and
 * computes the next Brandschau date from the last inspection and an interval in minutes. The
 * single-record methods load one base row, widen it with one column per configured field name, and
 * fill those columns from separate value queries.
 */
using System;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;

using GarbeRa;

using ZenraVo.DAL;
using System.Collections.Generic;
using ZenraVo.BLL;

namespace ZenraVo.Database
{
	/// <summary>
	/// <para>Datenbankzugriff</para>
	/// </summary>
	public partial class DB
	{
		#region PUBLIC FUNKTIONEN


        /// <summary>
        /// Returns one page of objects as DataSet OBJEKTE holding table TBL_OBJEKTE keyed on ID.
        /// pPageIndex is 1-based. pOrderBy and pSelectedSuchparameter must not be null, because
        /// Contains and Count are called on them.
        /// </summary>
        public DataSet getObjekteSelectedCell(NutzungsartDictionary pNutzungsarten, StandortDictionary pStandorte, string pSearchstring, int pPageSize, int pPageIndex, string pOrderBy, string pOrderDirection,List<ColumnDefinition> pColumns,List<SelectedSearchParameter> pSelectedSuchparameter)
        {
            ZenraVo.DAL.DataAccessParameterCollection _DataAccessParameterCollection = new ZenraVo.DAL.DataAccessParameterCollection();

            string  _conditionClause = "";
            string _whereClauseNutzungsarten = "";
            string _whereClauseStandorte = "";
            // Nutzungsarten
            if (pSelectedSuchparameter.Count > 0)
            {
                // When search parameters were selected, the Nutzungsart and Standort filters come
                // from them alone; otherwise they come from the dictionaries combined with
                // pSearchstring.
                _whereClauseNutzungsarten = getObjekte_WhereClause_Nutzungsarten(pSelectedSuchparameter);
                _whereClauseStandorte = getObjekte_WhereClause_Standorte(pSelectedSuchparameter);
            }
            else 
            {
                _whereClauseNutzungsarten = getObjekte_WhereClause_Nutzungsarten(pNutzungsarten, pSearchstring);
                _whereClauseStandorte = getObjekte_WhereClause_Standorte(pStandorte, pSearchstring);
            }


            // The two clauses are joined with a bare AND, so both helpers must return a non-empty
            // condition or the WHERE text is invalid.
            _conditionClause = _conditionClause + _whereClauseNutzungsarten + " AND ";
            _conditionClause += _whereClauseStandorte;
            // The Bezeichnung condition is appended only when the helper returns text, so an empty
            // result leaves the filter at Nutzungsart and Standort.
            string _whereClauseBezeichnung = getObjekte_WhereClause_Bezeichnung(pSelectedSuchparameter, pSearchstring);
            if (!string.IsNullOrEmpty(_whereClauseBezeichnung))
                _conditionClause += " AND " + _whereClauseBezeichnung;
             

            // The parameter is registered in every case, so any clause returned by the helpers may
            // refer to @SEARCHSTRING.
            _DataAccessParameterCollection.Add("@SEARCHSTRING", pSearchstring, SqlDbType.NVarChar);
            // Reduced to exactly ASC or DESC before it is concatenated into any ORDER BY text.
            pOrderDirection = sqlSortDirection(pOrderDirection);

            // Summary Parameter
           string _strColumns = " ID, StandortID, Bezeichnung, Brandschaupflichtig, NutzungsartID ";
           string _strselectedColumns = "";
            // Only user-chosen columns add extra select items; with null or an empty list the
            // select list stays fixed.
            if (pColumns != null && pColumns.Count > 0) {
                StringBuilder _sbselcol = new StringBuilder();
                foreach (ColumnDefinition furow in pColumns)
                {
                    // Dynamic field columns are recognised by a ';' in their name; names without
                    // it add nothing here.
                    if(furow.ColumnName.Contains(";"))
                    {
                        //fette Joins sind für die Katz'
                        string _strCol = " (SELECT OD.Wert FROM TBL_OBJEKTE_DATEN AS OD WHERE OD.FeldDefinitionenID = " + furow.FeldDefinitionID + " AND OD.ObjektID = O.ID) AS '"+furow.ColumnName+"', ";
                        // Each dynamic field becomes a correlated subquery on TBL_OBJEKTE_DATEN
                        // for its field definition and the current row O.ID, aliased with the full
                        // column name. For example, definition 12 named '12;Baujahr' yields a
                        // column 12;Baujahr. The trailing comma lets the ROW_NUMBER item follow
                        // directly.
                        _sbselcol.Append(_strCol);
                    }
                }
                _strselectedColumns = _sbselcol.ToString();
            }
            string _sOrderByRN = "";
            // The ordering is picked by substring tests in this order: Standort, Nutzungsart,
            // dynamic field, plain column. ID and name variants both sort by the display name from
            // the database function, so StandortID sorts alphabetically by location name rather
            // than by number.
            if (pOrderBy.Contains("StandortName") || pOrderBy.Contains("StandortID"))
            {
                _sOrderByRN = "ROW_NUMBER() OVER ( ORDER BY (SELECT dbo.fnGetStandortName('',O.StandortID) AS StandortName FROM TBL_OBJEKTE WHERE TBL_OBJEKTE.ID = O.ID) " + pOrderDirection + ") AS 'RowNumber' ";
            }
            else if (pOrderBy.Contains("NutzungsartName") || pOrderBy.Contains("NutzungsartID"))
            {
                _sOrderByRN = "ROW_NUMBER() OVER ( ORDER BY (SELECT dbo.fnGetNutzungsartName(O.NutzungsartID) AS NutzungsartName FROM TBL_OBJEKTE WHERE TBL_OBJEKTE.ID = O.ID) " + pOrderDirection + ") AS 'RowNumber' ";
            }
            else if (pOrderBy.Contains(";")) 
            {
                //fette Joins sind für die Katz'
                string fid = int.Parse(pOrderBy.Trim('\'').Split(';')[0]).ToString();
                // The field definition ID is the part before ';' after stripping single quotes;
                // for example "'12;Baujahr'" gives 12. int.Parse throws FormatException for a
                // non-numeric part, so only a reparsed number reaches the SQL text.
                _sOrderByRN = "ROW_NUMBER() OVER ( ORDER BY (SELECT OD.Wert FROM TBL_OBJEKTE_DATEN AS OD WHERE OD.FeldDefinitionenID = " + fid + " AND OD.ObjektID = O.ID) " + pOrderDirection + ") AS 'RowNumber' ";
            }
            else
            {
              // Any other value must be a bare column name accepted by sqlSortColumn, or an
              // ArgumentException ends the call before any query runs.
              _sOrderByRN = "ROW_NUMBER() OVER ( ORDER BY (SELECT " + sqlSortColumn(pOrderBy) + " FROM TBL_OBJEKTE WHERE TBL_OBJEKTE.ID = O.ID) " + pOrderDirection + ") AS 'RowNumber' ";
            }
             

            string _sOrderBy = pOrderBy;

            if (!_strColumns.Contains(pOrderBy))
            {
                _sOrderBy = "ID " + pOrderDirection;
            }

                
            //Order by Fehler im SQL Statement abgefangen
            else if (pOrderBy.Contains("NutzungsartID"))
            {
                if (pOrderDirection.Contains("ASC"))
                    _sOrderBy = "dbo.fnGetNutzungsartName(TBL_OBJEKTE.NUTZUNGSARTID) ASC";
                else
                    _sOrderBy = "dbo.fnGetNutzungsartName(TBL_OBJEKTE.NUTZUNGSARTID) DESC";
            }
            else if (pOrderBy.Contains("StandortID"))
            {
                if (pOrderDirection.Contains("ASC"))
                    _sOrderBy = "dbo.fnGetStandortName('',TBL_OBJEKTE.STANDORTID) ASC";
                else
                    _sOrderBy = "dbo.fnGetStandortName('',TBL_OBJEKTE.STANDORTID) DESC";
            }
            else
            {
                 _sOrderBy = pOrderBy + " " + pOrderDirection;
            }


            // The inner query aliases TBL_OBJEKTE as O, so table-qualified references produced by
            // the clause helpers are rewritten to O.
            string _sWhere = " WHERE " + _conditionClause.Replace("TBL_OBJEKTE.", "O.");
            // The row range for the page, e.g. pPageIndex 3 and pPageSize 20 give RowNumber
            // BETWEEN 41 AND 60; pPageIndex 1 gives 1 to 20.
            string _sPager = "WHERE RowNumber BETWEEN " + (((pPageIndex - 1) * pPageSize) + 1).ToString() + " AND " + (pPageIndex * pPageSize).ToString();
            

            // The inner query numbers every matching row. The outer query, again named
            // TBL_OBJEKTE, keeps only the page range and returns it in RowNumber order, so the
            // ROW_NUMBER expression alone decides the sort.
            string _strSQL = "SELECT * FROM ( \t\tSELECT O.ID, O.StandortID, O.Bezeichnung, O.Brandschaupflichtig, O.NutzungsartID, " +
                "\t\t(SELECT dbo.fnGetStandortName('',O.StandortID)) AS StandortName, " +
                "\t\t(SELECT dbo.fnGetNutzungsartName(O.NutzungsartID)) AS NutzungsartName,      " +
                _strselectedColumns + "     " + _sOrderByRN +
                "\t\t\tFROM TBL_OBJEKTE AS O " + _sWhere + ") AS TBL_OBJEKTE " + _sPager + " ORDER BY RowNumber";

            
            string _strSQLRecordCount = null;

            if (pPageIndex > 1)
            {
                string _top = System.Convert.ToInt32(pPageSize * (pPageIndex - 1)).ToString();

                _strSQLRecordCount = "SELECT TOP " + pPageSize + " " + _strColumns + " FROM TBL_OBJEKTE WHERE ID NOT IN (SELECT TOP " + _top + 
                    " ID FROM  TBL_OBJEKTE WHERE " + _conditionClause + " GROUP BY " + _strColumns + " ORDER BY " + _sOrderBy + " ) AND " + _conditionClause + " GROUP BY " + _strColumns + " ORDER BY " + _sOrderBy;
            }
            else if (pPageIndex == 1)
            {
                _strSQLRecordCount = "SELECT TOP " + pPageSize + " " + _strColumns + " FROM TBL_OBJEKTE WHERE " + _conditionClause + " GROUP BY " + _strColumns + " ORDER BY " + _sOrderBy;
            }

            System.Data.DataSet _dsResult = new DataSet("OBJEKTE");

            
            DataTable _dtable = da.getDataTable(_strSQL, _DataAccessParameterCollection);
            _dtable.TableName = "TBL_OBJEKTE";

            
            // The primary key lets callers use Rows.Find by ID; setting it throws if the page
            // holds duplicate or null IDs.
            _dtable.PrimaryKey = new[] { _dtable.Columns["ID"] };
            // A DataTable can belong to only one DataSet, so a copy is added instead of the
            // fetched table itself.
            _dsResult.Tables.Add(_dtable.Copy());

            return _dsResult;
        }

        /// <summary>
        /// Only a value that equals DESC after trimming, in any letter case, gives DESC. Null,
        /// empty or anything else gives ASC, e.g. " desc " gives DESC and "descending" gives ASC.
        /// </summary>
        private static string sqlSortDirection(string pDirection)
        {
            return (pDirection != null && pDirection.Trim().Equals("DESC", StringComparison.OrdinalIgnoreCase)) ? "DESC" : "ASC";
        }

        /// <summary>
        /// Accepts only letters, digits, underscore and dot, so "Bezeichnung" or "O.ID" pass while
        /// "Bezeichnung DESC" fails on the space and throws ArgumentException.
        /// </summary>
        private static string sqlSortColumn(string pColumn)
        {
            if (pColumn == null || !Regex.IsMatch(pColumn, @"^[A-Za-z0-9_\.]+$"))
                throw new ArgumentException("pOrderBy");
            return pColumn;
        }

		/// <summary>
		/// Returns one page of objects like getObjekteSelectedCell, with extra columns for
		/// interval, object number, last and next Brandschau and NachschauNoetig. Rows get
		/// display-ready dynamic field values after the query.
		/// </summary>
		public DataSet getObjekte (NutzungsartDictionary pNutzungsarten, StandortDictionary pStandorte, string pSearchstring, int pPageSize, int pPageIndex, string pOrderBy, string pOrderDirection, List<ColumnDefinition> pColumns, List<SelectedSearchParameter> pSelectedSuchparameter)
		{
            ZenraVo.DAL.DataAccessParameterCollection _DataAccessParameterCollection = new ZenraVo.DAL.DataAccessParameterCollection();
			
            string _conditionClause = "";
            // Unlike getObjekteSelectedCell, the filter always comes from the dictionaries and
            // pSearchstring; pSelectedSuchparameter is only passed along here and not read.
            string _whereClauseNutzungsarten = getObjekte_WhereClause_Nutzungsarten(pNutzungsarten, pSearchstring);
			
			_conditionClause = _conditionClause + _whereClauseNutzungsarten + " AND ";

			string _whereClauseStandorte = getObjekte_WhereClause_Standorte(pStandorte, pSearchstring);

			_conditionClause += _whereClauseStandorte;


            // A non-null search string matches a substring of either Bezeichnung or the location
            // name; an empty string yields '%%' and therefore matches every row.
            if (pSearchstring != null)
            {
                if (_conditionClause.Length > 0)
                    _conditionClause = _conditionClause + " AND ((BEZEICHNUNG LIKE '%' + @SEARCHSTRING + '%') OR (SELECT dbo.fnGetStandortName('',O.StandortID)) like '%' + @SEARCHSTRING + '%')";
                else
                    _conditionClause = _conditionClause + " ((BEZEICHNUNG LIKE '%' + @SEARCHSTRING + '%') OR (SELECT dbo.fnGetStandortName('',O.StandortID)) like '%' + @SEARCHSTRING + '%')";

                // The parameter is added only together with the clause that uses it.
                _DataAccessParameterCollection.Add("@SEARCHSTRING", pSearchstring, SqlDbType.NVarChar);
            }


            pOrderDirection = sqlSortDirection(pOrderDirection);

            //Intervall und Objektnummer in die Tabelle reinnehmen
            // Summary Parameter
            string _strColumns = " ID, StandortID, Bezeichnung, Brandschaupflichtig, NutzungsartID, Intervall, Objektnummer ";
            string _strselectedColumns = "";
            // Same dynamic-field subqueries as in getObjekteSelectedCell, one per chosen column
            // whose name contains ';'.
            if (pColumns != null && pColumns.Count > 0)
            {
                StringBuilder _sbselcol = new StringBuilder();
                foreach (ColumnDefinition furow in pColumns)
                {
                    if (furow.ColumnName.Contains(";"))
                    {
                        //fette Joins sind für die Katz'
                        string _strCol = " (SELECT OD.Wert FROM TBL_OBJEKTE_DATEN AS OD WHERE OD.FeldDefinitionenID = " + furow.FeldDefinitionID + " AND OD.ObjektID = O.ID) AS '" + furow.ColumnName + "', ";
                        _sbselcol.Append(_strCol);
                    }
                }
                _strselectedColumns = _sbselcol.ToString();
            }
            string _sOrderByRN = "";
            // Same ordering choice as in getObjekteSelectedCell: Standort, Nutzungsart, dynamic
            // field, then a checked plain column.
            if (pOrderBy.Contains("StandortName") || pOrderBy.Contains("StandortID"))
            {
                _sOrderByRN = "ROW_NUMBER() OVER ( ORDER BY (SELECT dbo.fnGetStandortName('',O.StandortID) AS StandortName FROM TBL_OBJEKTE WHERE TBL_OBJEKTE.ID = O.ID) " + pOrderDirection + ") AS 'RowNumber' ";
            }
            else if (pOrderBy.Contains("NutzungsartName") || pOrderBy.Contains("NutzungsartID"))
            {
                _sOrderByRN = "ROW_NUMBER() OVER ( ORDER BY (SELECT dbo.fnGetNutzungsartName(O.NutzungsartID) AS NutzungsartName FROM TBL_OBJEKTE WHERE TBL_OBJEKTE.ID = O.ID) " + pOrderDirection + ") AS 'RowNumber' ";
            }
            else if (pOrderBy.Contains(";"))
            {
                //fette Joins sind für die Katz'
                string fid = int.Parse(pOrderBy.Trim('\'').Split(';')[0]).ToString();
                _sOrderByRN = "ROW_NUMBER() OVER ( ORDER BY (SELECT OD.Wert FROM TBL_OBJEKTE_DATEN AS OD WHERE OD.FeldDefinitionenID = " + fid + " AND OD.ObjektID = O.ID) " + pOrderDirection + ") AS 'RowNumber' ";
            }
            else
            {
                _sOrderByRN = "ROW_NUMBER() OVER ( ORDER BY (SELECT " + sqlSortColumn(pOrderBy) + " FROM TBL_OBJEKTE WHERE TBL_OBJEKTE.ID = O.ID) " + pOrderDirection + ") AS 'RowNumber' ";
            }

            string _sOrderBy = pOrderBy;

            if (!_strColumns.Contains(pOrderBy))
            {
                _sOrderBy = "ID " + pOrderDirection;
            }
            //Order by Fehler im SQL Statement abgefangen
            else if (pOrderBy.Contains("NutzungsartID"))
            {
                if (pOrderDirection.Contains("ASC"))
                    _sOrderBy = "dbo.fnGetNutzungsartName(TBL_OBJEKTE.NUTZUNGSARTID) ASC";
                else
                    _sOrderBy = "dbo.fnGetNutzungsartName(TBL_OBJEKTE.NUTZUNGSARTID) DESC";
            }
            else if (pOrderBy.Contains("StandortID"))
            {
                if (pOrderDirection.Contains("ASC"))
                    _sOrderBy = "dbo.fnGetStandortName('',TBL_OBJEKTE.STANDORTID) ASC";
                else
                    _sOrderBy = "dbo.fnGetStandortName('',TBL_OBJEKTE.STANDORTID) DESC";
            }
            else
            {
                _sOrderBy = pOrderBy + " " + pOrderDirection;
            }


            // Same alias rewrite and 1-based page range as in getObjekteSelectedCell.
            string _sWhere = " WHERE " + _conditionClause.Replace("TBL_OBJEKTE.", "O.");
            string _sPager = "WHERE RowNumber BETWEEN " + (((pPageIndex - 1) * pPageSize) + 1).ToString() + " AND " + (pPageIndex * pPageSize).ToString();

            // LetzteBrandschau and NachschauNoetig both come from the latest MOD_VB_BEGEHUNGEN row
            // by Datum and are NULL for objects without one. NAIntervall is the interval of the
            // object's Nutzungsart, used later when the object has none.
            string _strSQL = @"SELECT * FROM ( 
                        		SELECT O.ID, O.StandortID, O.Bezeichnung, O.Brandschaupflichtig, O.NutzungsartID, O.Intervall, O.Objektnummer, 
                        		(SELECT dbo.fnGetStandortName('',O.StandortID)) AS StandortName, 
                                (select  dbo.fnGetNutzungsartIntervall(O.NutzungsartID)) AS NAIntervall, 
                        		(SELECT dbo.fnGetNutzungsartName(O.NutzungsartID)) AS NutzungsartName, 
                                (select TOP 1 Datum FROM MOD_VB_BEGEHUNGEN WHERE ObjektID = O.ID ORDER BY Datum DESC) as LetzteBrandschau,
                                (select TOP 1 NachschauNoetig FROM MOD_VB_BEGEHUNGEN WHERE ObjektID = O.ID ORDER BY Datum DESC) as NachschauNoetig," +
                _strselectedColumns + " " + _sOrderByRN + " FROM TBL_OBJEKTE AS O " + _sWhere + ") AS TBL_OBJEKTE " + _sPager + " ORDER BY RowNumber";


            string _strSQLRecordCount = null;

            if (pPageIndex > 1)
            {
                string _top = System.Convert.ToInt32(pPageSize * (pPageIndex - 1)).ToString();

                _strSQLRecordCount = "SELECT TOP " + pPageSize + " " + _strColumns + " FROM TBL_OBJEKTE WHERE ID NOT IN (SELECT TOP " + _top +
                    " ID FROM  TBL_OBJEKTE WHERE " + _conditionClause + " GROUP BY " + _strColumns + " ORDER BY " + _sOrderBy + " ) AND " + _conditionClause + " GROUP BY " + _strColumns + " ORDER BY " + _sOrderBy;
            }
            else if (pPageIndex == 1)
            {
                _strSQLRecordCount = "SELECT TOP " + pPageSize + " " + _strColumns + " FROM TBL_OBJEKTE WHERE " + _conditionClause + " GROUP BY " + _strColumns + " ORDER BY " + _sOrderBy;
            }
            
			System.Data.DataSet _dsResult = new DataSet("OBJEKTE");

            
			DataTable _dtable = da.getDataTable(_strSQL, _DataAccessParameterCollection);
			_dtable.TableName = "TBL_OBJEKTE";

            // objektDB supplies field data types and a fallback last-inspection date during the
            // row walk below.
            ObjektDB objektDB = new ObjektDB(da);

            // Post-processing runs only when the page has rows, so an empty result has no
            // NaechsteBrandschau column.
            if (_dtable != null && _dtable.Rows.Count > 0)
            {
                // Stays DBNull for a row unless a last date and a positive interval are both found
                // below.
                _dtable.Columns.Add("NaechsteBrandschau", typeof(DateTime));

                foreach (DataRow row in _dtable.Rows)
                {
                    foreach (DataColumn fudc in _dtable.Columns)
                    {
                        // Only dynamic field cells with a non-empty value are converted; all other
                        // cells keep their queried value.
                        if (fudc.ColumnName.Contains(";"))
                        {
                            if (!string.IsNullOrEmpty(row[fudc].ToString()))
                            {
                                string _gd = fudc.ColumnName;
                                // The field definition ID is the text before the first ';' of the
                                // column name, e.g. "12;Baujahr" gives 12.
                                _gd = _gd.Substring(0, _gd.IndexOf(";"));
                                
                                // The data type code is looked up once per non-empty cell, not
                                // once per column.
                                string _fuDatenTyp = objektDB.getDatenTypCodeForFelddefinition(int.Parse(_gd));
                                // A Kontakt cell holds a contact ID and is replaced by "Vorname
                                // Nachname, Firma", or by "Nachname, Firma" when the first name is
                                // empty; a value that is not an integer is left as it is.
                                if (_fuDatenTyp == "Kontakt")
                                {
                                    int _kontaktid = 0;
                                    if (Int32.TryParse(row[fudc].ToString(), out _kontaktid))
                                    {
                                        KontaktDB kontaktDB = new KontaktDB(da);
                                        // The returned contact is used without a null check, so
                                        // every stored ID must resolve to a contact.
                                        Kontakt _kontakt = kontaktDB.GetKontakt(_kontaktid);
                                        
                                        string _fukontakt = "";
                                        if (!string.IsNullOrEmpty(_kontakt.Vorname)) 
                                        {
                                            _fukontakt = _kontakt.Vorname + " ";
                                        }
                                        _fukontakt = _fukontakt + _kontakt.Nachname + ", " + _kontakt.Firma;
                                        row[fudc] = _fukontakt;
                                    }
                                
                                }
                                else if (_fuDatenTyp == "DATETIME")
                                {
                                    DateTime _dtx;
                                    // DATETIME values that parse are replaced by their short date
                                    // text in the current culture; unparseable values are left
                                    // unchanged.
                                    if (DateTime.TryParse(row[fudc].ToString(), out _dtx))
                                    {
                                        row[fudc] = _dtx.ToShortDateString();
                                    }
                                
                                }
                            }
                        }
                    }

                    // The column's string form must be True or False. Objects that are not
                    // Brandschau-pflichtig keep an empty NaechsteBrandschau.
                    if (!(Convert.ToBoolean(row["Brandschaupflichtig"].ToString())))
                    {
                        continue;
                    }

                    // Without any inspection row, the last date falls back to the value from
                    // getLastBVSFeld, stored as text in the same column.
                    if (string.IsNullOrEmpty(row["LetzteBrandschau"].ToString()))
                    {
                        int _ObjektID = 0;
                        // A row whose ID is not an integer gets no fallback and no next date.
                        if (int.TryParse(row["ID"].ToString(), out _ObjektID))
                        {
                            string _gTblbvs = objektDB.getLastBVSFeld(_ObjektID);
                            if (!string.IsNullOrEmpty(_gTblbvs))
                            {
                                row["LetzteBrandschau"] = _gTblbvs;
                            }
                        }
                        else continue;
                    }
                    
                    
                    DateTime _guDate;



                    // The last date is parsed in the current culture; if it does not parse, the
                    // row gets no next date.
                    if (DateTime.TryParse(row["LetzteBrandschau"].ToString(), out _guDate))
                    {
                        int _intervall = 0;
                        // The interval is in minutes. The object's own Intervall wins; a missing,
                        // zero, negative or unparseable value falls back to the Nutzungsart
                        // interval.
                        int.TryParse(row["Intervall"].ToString(), out _intervall);
                        if (_intervall < 1)
                        {
                            if (row.Table.Columns.Contains ("NAIntervall")) 
                            {
                                int.TryParse(row["NAIntervall"].ToString(), out _intervall);
                            }
                        }


                        // The next date starts at the last date and is moved forward by exactly
                        // one unit type below.
                        DateTime _nextDate = _guDate;

                        // With no positive interval from either source, NaechsteBrandschau stays
                        // empty.
                        if (_intervall > 0)
                        {
                            //366 * 24 * 60 = 527040
                            //360 * 24 * 60 = 518400
                            //30 * 24 * 60 = 43200
                            //7 * 24 * 60 = 10080
                            //1 * 24 * 60 = 1440
                            int _intervallcalc_y = 0;
                            int _intervallcalc_m = 0;
                            int _intervallcalc_d = 0;


                            //Kopie von Intervallberechnung aus M/VB
                            if (_intervall >= 518400 && (_intervall % 518400) == 0)
                            {
                                // A whole multiple of 518400 minutes (360 days) counts as years,
                                // e.g. 1036800 gives AddYears(2). This branch is checked first, so
                                // 518400 itself means one year, not twelve months.
                                _intervallcalc_y = _intervall / 518400;
                                _nextDate = _nextDate.AddYears(_intervallcalc_y);
                            }
                            else if (_intervall >= 43200 && (_intervall % 43200) == 0)
                            {
                                // A whole multiple of 43200 minutes (30 days) counts as months,
                                // e.g. 129600 gives AddMonths(3).
                                _intervallcalc_m = _intervall / 43200;
                                _nextDate = _nextDate.AddMonths(_intervallcalc_m);
                            }
                            else
                            {
                                // All other values count as whole days with the remainder minutes
                                // dropped. For example, 525600 (365 days) adds 365 days, 10080
                                // adds 7, and 1000 adds 0, which leaves the next date equal to the
                                // last.
                                _intervallcalc_d = _intervall / 1440;
                                _nextDate = _nextDate.AddDays(_intervallcalc_d);
                            }


                            row["NaechsteBrandschau"] = _nextDate;
                        }
                    }
                    else continue;
                    
                }
            }

			// Same primary key and copy steps as in getObjekteSelectedCell.
			_dtable.PrimaryKey = new[] { _dtable.Columns["ID"] };
			_dsResult.Tables.Add(_dtable.Copy());


			return _dsResult;

		}


		/// <summary>
		/// Returns the base inventory row for one ID, or an empty table when none matches, without
		/// the per-Warengruppe fields that getInventar adds.
		/// </summary>
		public DataTable getInventarDetail(int pInventarID)
		{
			DataAccessParameterCollection _DataAccessParameterCollection = new DataAccessParameterCollection();

			string _strSelect = "Select ID, INVENTARNUMMER, BEZEICHNUNG, WARENGRUPPENID, ABTEILUNGSID, KOSTENSTELLENID, STATUS " +
					"FROM TBL_INVENTAR WHERE ID = @ID";

			_DataAccessParameterCollection.Add("@ID", pInventarID, SqlDbType.Int);

			DataTable _dtResult = da.getDataTable(_strSelect, _DataAccessParameterCollection);
			return _dtResult;
		}

		/// <summary>
		/// Returns every row and column of TBL_STATUS with no filter and no parameters.
		/// </summary>
		public DataTable getInventarStati()
		{

			DataAccessParameterCollection _DataAccessParameterCollection = new DataAccessParameterCollection();

			string _strSelect = "Select * from TBL_STATUS";


			DataTable _dtResult = da.getDataTable(_strSelect, _DataAccessParameterCollection);
			return _dtResult;
		}

		/// <summary>
		/// Returns null when no inventory row matches. Otherwise the row is widened with one column
		/// per field of its Warengruppe, and those columns are filled from the stored values.
		/// </summary>
		public DataTable getInventar(int pInventarID)
		{
			DataAccessParameterCollection _DataAccessParameterCollection = new DataAccessParameterCollection();

            string _strSelect = "SELECT ID, INVENTARNUMMER, BEZEICHNUNG, WARENGRUPPENID, ABTEILUNGSID, KOSTENSTELLENID, STATUS " +
					 "FROM TBL_INVENTAR WHERE ID = @ID";

			_DataAccessParameterCollection.Add("@ID", pInventarID, SqlDbType.Int);

			DataTable _dtInventar = da.getDataTable(_strSelect, _DataAccessParameterCollection);


			// An empty table is mapped to null so callers can tell "not found" from a found item.
			if (_dtInventar.Rows.Count < 1)
				return null;
			else
			{

				// Column lookup by name falls back to a case-insensitive match, so
				// "WarengruppenID" finds WARENGRUPPENID. The value must not be NULL, or
				// Convert.ToInt32 throws.
				DataTable _dtFelder = getFelderByWarengruppeShort(Convert.ToInt32(_dtInventar.Rows[0]["WarengruppenID"]));

				if (_dtFelder != null)
				{
					foreach (DataRow row in _dtFelder.Rows)
					{
						// New columns are string columns, and names already present are skipped,
						// so a field named like a base column reuses it.
						if (!_dtInventar.Columns.Contains(row["Name"].ToString()))
							_dtInventar.Columns.Add(new DataColumn(row["Name"].ToString()));
					}
				}

				foreach (DataRow row2 in _dtInventar.Rows)
				{


					// Values are loaded per row by its ID. Each value row supplies a field Name
					// and its WERT.
					DataTable _dtInventarWerte = getInventar20Werte(Convert.ToInt32(row2["ID"].ToString()));

					if (_dtInventarWerte != null)
					{
						if (_dtInventarWerte.Rows.Count > 0)
						{
							for (int j = 0; j < _dtInventarWerte.Rows.Count; j++)
							{
								try
								{
									// A value whose Name has no matching column is ignored.
									if (_dtInventar.Columns.Contains(_dtInventarWerte.Rows[j]["Name"].ToString()))
										row2[_dtInventar.Columns.IndexOf(_dtInventarWerte.Rows[j]["Name"].ToString())] = _dtInventarWerte.Rows[j]["WERT"];

								}
								catch (Exception _ex)
								{
                                    // A failing value is reported with the query and ID, and the
                                    // loop carries on with the next value, so the item is still
                                    // returned.
                                    GarbeRa.GarbeRa _hex = new GarbeRa.GarbeRa("Warengruppenzuordnung konnte nicht durchgeführt werden", GarbeRaLevel.Error, _ex);
									_hex.Data.Add("SQL", _strSelect);
									_hex.Data.Add("Parameter", _DataAccessParameterCollection);
									_hex.Data.Add("pInventarID", pInventarID);
									new GarbeRaHandler().Handle(_hex);
								}

							}
						}
					}

				}


				return _dtInventar;
			}
		}

        /// <summary>Ermittelt die ID eines Objektes anhand der Standort-ID.</summary>
        /// <param name="StandortID">ID der Standortes.</param>
        /// <returns>ID des Objektes; -1 wenn nicht ermittelbar.</returns>
		public int getObjektIDByStandortID(int StandortID)
		{
			// ID des Objektes für einen Standort 
            DataAccessParameterCollection _DataAccessParameterCollection = new DataAccessParameterCollection();
			// If several objects share the StandortID, the query can return more than one ID.
			string _strSelect = "Select ID from TBL_OBJEKTE where StandortID = @STANDORTID";

			try
			{
				_DataAccessParameterCollection.Add("@STANDORTID", StandortID, SqlDbType.Int);
                // The scalar result is converted to int; any failure in the query or the
                // conversion leads to the catch below.
                return Convert.ToInt32(da.getScalar(_strSelect, _DataAccessParameterCollection));
			}
			catch (Exception _ex)
			{
                GarbeRa.GarbeRa _hex = new GarbeRa.GarbeRa(_ex.Message, GarbeRaLevel.Error, _ex);
				_hex.Data.Add("SQL", _strSelect);
				_hex.Data.Add("Parameter", _DataAccessParameterCollection);
				_hex.Data.Add("StandortID", StandortID);
				new GarbeRaHandler().Handle(_hex);
				// Any failure is reported through the handler and turned into -1, the value named
				// in the summary.
				return -1;

			}

		}

		/// <summary>
		/// Objects whose NutzungsartID has no match in TBL_NUTZUNGSARTEN are dropped by the inner
		/// join, which gives an empty table.
		/// </summary>
		public DataTable getObjektDetail(int pObjektID)
		{
            DataAccessParameterCollection _DataAccessParameterCollection = new DataAccessParameterCollection();
			
			// STR then LTRIM returns Brandschaupflichtig as text, e.g. bit 1 becomes "1".
			string _strSelect = "SELECT TBL_OBJEKTE.ID, TBL_OBJEKTE.Bezeichnung,  LTRIM(STR(TBL_OBJEKTE.Brandschaupflichtig)) as Brandschaupflichtig, TBL_NUTZUNGSARTEN.Name as NUTZUNGSART " +
				"FROM dbo.TBL_NUTZUNGSARTEN INNER JOIN dbo.TBL_OBJEKTE ON dbo.TBL_NUTZUNGSARTEN.ID = dbo.TBL_OBJEKTE.NutzungsartID WHERE TBL_OBJEKTE.ID = @ID";

			_DataAccessParameterCollection.Add("@ID", pObjektID, SqlDbType.Int);

			DataTable _dtResult = da.getDataTable(_strSelect, _DataAccessParameterCollection);

			return _dtResult;
		}
        /// <summary>
        /// Reports whether the optional key-management table exists in the database.
        /// </summary>
        public bool check_OnSchluesselverwaltung()
        {
            DataAccessParameterCollection _DataAccessParameterCollection = new DataAccessParameterCollection();
            // The check returns the text TRUE or FALSE, and Convert.ToBoolean parses it without
            // regard to letter case.
            string _sqlcheck = "IF EXISTS (SELECT 1 FROM sysobjects where name='dynTBL_OBJEKTE_SCHLUESSELVERWALTUNG') SELECT 'TRUE' ELSE SELECT 'FALSE' ";
            string _ischluesselon = this.DAL.getScalar(_sqlcheck, _DataAccessParameterCollection);
            return Convert.ToBoolean(_ischluesselon);
        }
        /// <summary>
        /// The query needs dynTBL_OBJEKTE_SCHLUESSELVERWALTUNG, which check_OnSchluesselverwaltung
        /// tests for. Aliases map its bracketed and umlaut column names to plain names.
        /// </summary>
        public DataSet getObjekte_SchluesselverwaltungDataset()
        {
            DataAccessParameterCollection _DataAccessParameterCollection = new DataAccessParameterCollection();
			
			string _strSelect = "SELECT dbo.dynTBL_OBJEKTE_SCHLUESSELVERWALTUNG.ObjektID, TBL_OBJEKTE.Bezeichnung as Objektbezeichnung, dynTBL_OBJEKTE_SCHLUESSELVERWALTUNG.[lfd. Schlüsselnummer] as Schluesselnummer, dynTBL_OBJEKTE_SCHLUESSELVERWALTUNG.[Spez. Schlüsselnummer] as Spez_Schluesselnummer, dynTBL_OBJEKTE_SCHLUESSELVERWALTUNG.Schlüsseltyp as Schluesseltyp , dynTBL_OBJEKTE_SCHLUESSELVERWALTUNG.Anzahl , dynTBL_OBJEKTE_SCHLUESSELVERWALTUNG.Standort, dynTBL_OBJEKTE_SCHLUESSELVERWALTUNG.Veränderungsdatum as Veraenderungsdatum , dynTBL_OBJEKTE_SCHLUESSELVERWALTUNG.[Mitarbeiter vor Ort] as Mitarbeiter_vor_Ort FROM dbo.dynTBL_OBJEKTE_SCHLUESSELVERWALTUNG INNER JOIN TBL_OBJEKTE ON dbo.dynTBL_OBJEKTE_SCHLUESSELVERWALTUNG.ObjektID = dbo.TBL_OBJEKTE.ID";
            DataTable _dtResult = this.DAL.getDataTable(_strSelect, _DataAccessParameterCollection);
            _dtResult.TableName = "TBL_OBJEKTE_SCHLUESSELVERWALTUNG";
            DataSet dsReturn = new DataSet();
            dsReturn.Tables.Add(_dtResult.Copy());
            return dsReturn;
		}
        public DataSet getSchluesselverwaltungDataset_forObjekt(int ObjektID)
        {
            DataAccessParameterCollection _DataAccessParameterCollection = new DataAccessParameterCollection();

            string _strSelect = "SELECT dbo.dynTBL_OBJEKTE_SCHLUESSELVERWALTUNG.ObjektID, TBL_OBJEKTE.Bezeichnung as Objektbezeichnung, dynTBL_OBJEKTE_SCHLUESSELVERWALTUNG.[lfd. Schlüsselnummer] as Schluesselnummer, dynTBL_OBJEKTE_SCHLUESSELVERWALTUNG.[Spez. Schlüsselnummer] as Spez_Schluesselnummer, dynTBL_OBJEKTE_SCHLUESSELVERWALTUNG.Schlüsseltyp as Schluesseltyp , dynTBL_OBJEKTE_SCHLUESSELVERWALTUNG.Anzahl , dynTBL_OBJEKTE_SCHLUESSELVERWALTUNG.Standort, dynTBL_OBJEKTE_SCHLUESSELVERWALTUNG.Veränderungsdatum as Veraenderungsdatum , dynTBL_OBJEKTE_SCHLUESSELVERWALTUNG.[Mitarbeiter vor Ort] as Mitarbeiter_vor_Ort FROM dbo.dynTBL_OBJEKTE_SCHLUESSELVERWALTUNG INNER JOIN TBL_OBJEKTE ON dbo.dynTBL_OBJEKTE_SCHLUESSELVERWALTUNG.ObjektID = dbo.TBL_OBJEKTE.ID where dynTBL_OBJEKTE_SCHLUESSELVERWALTUNG.ObjektID = @OBJEKTID";
            _DataAccessParameterCollection.Add("@OBJEKTID", ObjektID, SqlDbType.Int);
            
            DataTable _dtResult = this.DAL.getDataTable(_strSelect, _DataAccessParameterCollection);
            _dtResult.TableName = "TBL_OBJEKTE_SCHLUESSELVERWALTUNG";
            DataSet dsReturn = new DataSet();
            dsReturn.Tables.Add(_dtResult.Copy());
            return dsReturn;
        }

        /// <summary>
        /// Returns the object row widened with one string column per field of its Nutzungsart,
        /// filled from the stored values.
        /// </summary>
        public DataTable getObjekt(int pObjektID)
		{
            DataAccessParameterCollection _DataAccessParameterCollection = new DataAccessParameterCollection();
			
			string _strSQL = "SELECT ID, STANDORTID, BEZEICHNUNG, BRANDSCHAUPFLICHTIG, NUTZUNGSARTID FROM TBL_OBJEKTE WHERE ID = @ID";

			_DataAccessParameterCollection.Add("@ID", pObjektID, SqlDbType.Int);

			DataTable _dtObjekt = da.getDataTable(_strSQL, _DataAccessParameterCollection);

			
			
			
			// Rows[0] is read without a check, so the object must exist or an
			// IndexOutOfRangeException is thrown.
			DataTable _daux = getFelderByNutzungsart(Convert.ToInt32(_dtObjekt.Rows[0]["NutzungsartID"]));
            
			if (_daux != null)
			{
				foreach (DataRow row in _daux.Rows)
				{
					// Field names already present as columns are not added again.
					if (!_dtObjekt.Columns.Contains(row["Name"].ToString()))
						_dtObjekt.Columns.Add(new DataColumn(row["Name"].ToString()));
				}
			}


			foreach (DataRow row2 in _dtObjekt.Rows)
			{
				// Values are loaded per row by its ID. Each value row supplies a field Name and
				// its WERT.
				DataTable _dObjectAux = getObjektWerte(Convert.ToInt32(row2["ID"].ToString()));

				
				if (_dObjectAux != null)
				{
					if (_dObjectAux.Rows.Count > 0)
					{
						for (int j = 0; j < _dObjectAux.Rows.Count; j++)
						{
							try
							{
                                // row2.Table is _dtObjekt, so the name test and the index lookup
                                // refer to the same columns; unknown names are skipped.
                                if (row2.Table.Columns.Contains(_dObjectAux.Rows[j]["Name"].ToString())) row2[_dtObjekt.Columns.IndexOf(_dObjectAux.Rows[j]["Name"].ToString())] = _dObjectAux.Rows[j]["WERT"];

							}
							catch (Exception _ex)
							{
                                GarbeRa.GarbeRa _hex = new GarbeRa.GarbeRa(_ex.Message, GarbeRaLevel.Error, _ex);
								_hex.Data.Add("SQL", _strSQL);
								_hex.Data.Add("Parameter", _DataAccessParameterCollection);
								_hex.Data.Add("pObjektID", pObjektID);
								new GarbeRaHandler().Handle(_hex);
                                // Unlike getInventar, the first failing value is reported and the
                                // whole result is discarded by returning null.
                                return null;
							}

						}
					}
				}

			}

			return _dtObjekt;

		}

        //Abfrage nach Abteilungen mit/ohne Inventar und SearchString
        public DataTable OBJEKTE_getAbteilungen(string searchstring, bool havingAssignedInventar)
        {
            DataAccessParameterCollection _DataAccessParameterCollection = new DataAccessParameterCollection();

            // searchstring is a complete SQL condition rather than search text. When it is empty,
            // the trailing "WHERE " (6 characters) is cut off so all departments are returned.
            string _strSQL = "SELECT ID, NAME, AKTIV FROM TBL_ABTEILUNGEN WHERE " + searchstring;
            if(_strSQL.EndsWith("WHERE ")) _strSQL = _strSQL.Substring(0, _strSQL.Length -6);

            if (havingAssignedInventar) 
            {
                // The join keeps only departments that have inventory. GROUP BY on all three
                // columns collapses them to one row per department however many items they hold.
                _strSQL = "SELECT TBL_ABTEILUNGEN.ID, TBL_ABTEILUNGEN.NAME, TBL_ABTEILUNGEN.AKTIV FROM TBL_ABTEILUNGEN, TBL_INVENTAR WHERE TBL_INVENTAR.ABTEILUNGSID = TBL_ABTEILUNGEN.ID AND " + searchstring;
                // With an empty condition, the trailing "AND " (4 characters) is removed so the
                // GROUP BY can follow the join condition directly.
                if (_strSQL.EndsWith("AND ")) _strSQL = _strSQL.Substring(0, _strSQL.Length - 4);   
                _strSQL = _strSQL + "GROUP BY TBL_ABTEILUNGEN.ID,TBL_ABTEILUNGEN.NAME,TBL_ABTEILUNGEN.AKTIV";
            }

            return da.getDataTable(_strSQL, _DataAccessParameterCollection);
        }

		#endregion




	}
}
