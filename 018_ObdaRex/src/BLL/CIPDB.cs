using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZenraVo.DAL;
using System.Data;
using ZenraVo.BLL;

namespace ObdaRex.BLL
{
    /// <summary>
    /// Data access for the import: fills and reads the staging table TBL_ZenraVo2CIP, checks
    /// staged records against the master tables, and reads or updates inventory and field
    /// definitions through the shared Dal.
    /// </summary>
    internal class CIPDB
    {
        public DataAccessSQLClient Dal;

        public CIPDB(DataAccessSQLClient pDal)
        {
            Dal = pDal;
        }
        /// <summary>
        /// Ruft alle Inventareinträge mit Standorten und gk - Zuordnung auf 
        /// 
        /// </summary>
        public DataTable getInventarKomplett()
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            // Inner joins only: an inventory item with no location row, or with an unknown
            // department or category, is left out. An item with several locations appears once per
            // location.
            string sql = "SELECT TBL_INVENTAR.Inventarnummer AS Gutnummer, TBL_INVENTAR.Bezeichnung, TBL_ABTEILUNGEN.Name AS GKZ, TBL_WARENGRUPPEN.Name AS Anlagegruppe, TBL_STANDORTE.Name AS Standort, dbo.TBL_WARENGRUPPEN.Nutzungsdauer FROM         dbo.TBL_INVENTAR INNER JOIN TBL_INVENTAR_STANDORTE ON dbo.TBL_INVENTAR.ID = TBL_INVENTAR_STANDORTE.InventarID INNER JOIN  TBL_STANDORTE ON TBL_INVENTAR_STANDORTE.StandortID = TBL_STANDORTE.ID INNER JOIN TBL_ABTEILUNGEN ON TBL_INVENTAR.AbteilungsID = TBL_ABTEILUNGEN.ID INNER JOIN TBL_WARENGRUPPEN ON TBL_INVENTAR.WarengruppenID = TBL_WARENGRUPPEN.ID";
            return Dal.getDataTable(sql, param);
        }
        /// <summary>
        /// Gibt die WarengruppenID für eine Warengruppe anhand der Bezeichnung zurück.
        /// 
        /// </summary>
        /// <param name="Warengruppenbezeichnung">Bezeichnung einer Warengruppe</param>
        /// <returns>ID der zugehörigen Warengruppe</returns>
        public int getWarengruppenID_ByBezeichnung(string Warengruppenbezeichnung)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            // Top 1 without ORDER BY: if two categories share a name, which ID comes back is not
            // fixed. -1 means no match, so callers must check for it before using the ID.
            string sql = "Select Top 1 ID from TBL_WARENGRUPPEN where Name = @Name";
            param.Add("@Name",Warengruppenbezeichnung, SqlDbType.VarChar);
            DataTable dt = Dal.getDataTable(sql, param);
            if (dt.Rows.Count > 0)
            {
                return Convert.ToInt32(dt.Rows[0]["ID"].ToString());
            }
            else return -1;
        }
        /// <summary>
        /// Prüft ob in der Zieltabelle (TBL_INVENTAR_DATEN) für ein Feld einer Warengruppe bereits ein Datensatz 
        /// existiert.
        /// </summary>
        /// <param name="InventarID">ID des Inventareintrags</param>
        /// <param name="FeldDefinitionenID">ID des Felds</param>
        /// <returns>Ja: Datensatz existiert; Nein: Datensatz existiert nicht</returns>
        public bool existsInventarFeld(int InventarID, int FeldDefinitionenID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            string sql = "SELECT COUNT(INVENTARID) FROM TBL_INVENTAR_DATEN WHERE INVENTARID = @INVENTARID AND FELDDEFINITIONENID = @FELDID";
            param.Add("@INVENTARID", InventarID, SqlDbType.Int);
            param.Add("@FELDID", FeldDefinitionenID, SqlDbType.Int);
            // The count comes back as a string. Null or a non-numeric value both count as "no
            // record", so a lookup failure is never told apart from absence.
            string Anzahl = Dal.getScalar(sql, param);
            if (Anzahl != null)
            {
                try
                {
                    if (Convert.ToInt32(Anzahl) > 0) return true;
                        else return false;
                }
                catch
                {
                    return false;
                }
            }
            else return false;
        }
        /// <summary>
        /// Überprüft ob die Inventarnummer in der Zieltabelle vorhanden ist.
        /// 
        /// </summary>
        /// <param name="pInventarNummer">Inventarnummer</param>
        public bool existsInventarNummer(string pInventarNummer)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
           string sql = "SELECT COUNT(ID) FROM TBL_INVENTAR WHERE INVENTARNUMMER = @INVENTARNUMMER";
           param.Add("@INVENTARNUMMER", pInventarNummer, SqlDbType.VarChar);
           // Unlike existsInventarFeld, a null result here becomes 0 through Convert.ToInt32 and
           // yields false, but a non-numeric string throws.
           string Ergebnis = Dal.getScalar(sql, param);
           if (Convert.ToInt32(Ergebnis) > 0) return true;
           else return false;

        }
        /// <summary>
        /// 
        /// Prüft ob Warengruppe  in der Zieltabelle vorhanden ist.
        /// </summary>
        /// <param name="pWarengruppe">Bezeichnung der Warengruppe (aus Excel)</param>
        public bool existsWarengruppe(string pWarengruppe)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            // Matches on the name built by fnGetWarengruppenName, not on the raw Name column, so
            // the text from the spreadsheet has to equal that built form.
            // getWarengruppenID_ByBezeichnung compares against Name instead, so the two can
            // disagree for the same text.
            string sql = "SELECT COUNT(ID) FROM TBL_WARENGRUPPEN WHERE dbo.fnGetWarengruppenName('',ID) = @WARENGRUPPE";
            param.Add("@WARENGRUPPE", pWarengruppe, SqlDbType.VarChar);
            string Ergebnis = Dal.getScalar(sql, param);
            if (Convert.ToInt32(Ergebnis) > 0) return true;
            else return false;

        }
        /// <summary>
        /// Prüft ob Abteilung  in der Zieltabelle vorhanden ist.
        /// 
        /// </summary>
        /// <param name="pAbteilung">Bezeichnung der Abteilung (aus Excel)</param>
        public bool existsAbteilung(string pAbteilung)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            // Compares against fnGetAbteilungsName(ID), while getAbteilungID_ByBezeichnung
            // compares against Name. A department can pass this check and still get -1 there.
            string sql = "SELECT COUNT(ID) FROM TBL_ABTEILUNGEN WHERE dbo.fnGetAbteilungsName(ID) = @ABTEILUNG";
            param.Add("@ABTEILUNG", pAbteilung, SqlDbType.VarChar);
            string Ergebnis = Dal.getScalar(sql, param);
            if (Convert.ToInt32(Ergebnis) > 0) return true;
            else return false;

        }
        /// <summary>
        /// Prüft ob Standort  in der Zieltabelle vorhanden ist.
        /// 
        /// </summary>
        /// <param name="pStandort">Bezeichnung des Standorts (aus Excel)</param>
        public bool existsStandort(string pStandort)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            // Same pattern for locations: this check goes through fnGetStandortName, while the ID
            // lookup uses Name.
            string sql = "SELECT COUNT(ID) FROM TBL_STANDORTE WHERE dbo.fnGetStandortName('',ID) = @STANDORT";
            param.Add("@STANDORT", pStandort, SqlDbType.VarChar);
            string Ergebnis = Dal.getScalar(sql, param);
            if (Convert.ToInt32(Ergebnis) > 0) return true;
            else return false;

        }
        /// <summary>
        /// 
        /// Aktualisiert das Inventarfeld durch die gespeicherte Prozedur 
        /// </summary>
        /// <param name="inventarID">ID des Inventareintrags</param>
        /// <param name="felddefinitionenID">ID des Feldes</param>
        /// <param name="wert">Wert der in das Feld übernommen werden soll.</param>
        /// <returns>Status der Datenbankoperation</returns>
        public bool updateInventar_Daten(int inventarID, int felddefinitionenID, string wert,int benutzerID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            try
            {
                param.Add("@InventarID", inventarID, SqlDbType.Int);
                param.Add("@FelddefinitionenID", felddefinitionenID, SqlDbType.Int);
                param.Add("@Wert", wert, SqlDbType.VarChar);
                param.Add("@BenutzerID", benutzerID, SqlDbType.Int);
                // Success is reported only by returning true. Any failure in the procedure comes
                // back as an exception, so callers never see false.
                Dal.excecuteStoredProcedure("hudiv_updateInventar_Daten", param);
                return true;
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// 
        /// Gibt eine Datatable mit den Feldern einer Warengruppe zurück
        /// </summary>
        /// <param name="WarengruppenID">ID der Warengruppe</param>
        public DataTable getFelderByWarengruppenID(int WarengruppenID)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            // Inner joins through the category masks, so only fields placed on a mask of this
            // category come back. The regex and selection columns are null when a field has none.
            // A field on several masks appears once per mask.
            string sql = " SELECT TBL_FELDDEFINITIONEN.ID, TBL_MASKEN_FELDER.ID AS RelationID, TBL_MASKEN_FELDER.Reihenfolge,TBL_MASKEN_FELDER.Pflichtfeld, TBL_FELDDEFINITIONEN.MaskenUebergreifend, dbo.TBL_FELDDEFINITIONEN.RegexID, dbo.TBL_FELDDEFINITIONEN.DatenTypCode, TBL_FELDDEFINITIONEN.AnzahlZeilen, dbo.TBL_FELDDEFINITIONEN.maximalebreite, dbo.TBL_FELDDEFINITIONEN.SelectionBox, dbo.TBL_FELDDEFINITIONEN.Name, dbo.TBL_FELDDEFINITIONEN.Editierbar, dbo.TBL_FELDDEFINITIONEN.Script,TBL_REGEX.Regex, TBL_REGEX.Hint, TBL_SELEKTIONEN.ID AS SelektionenID FROM         dbo.TBL_WARENGRUPPEN INNER JOIN dbo.TBL_WARENGRUPPEN_MASKEN ON dbo.TBL_WARENGRUPPEN.ID = dbo.TBL_WARENGRUPPEN_MASKEN.WarengruppenID INNER JOIN dbo.TBL_MASKEN ON dbo.TBL_WARENGRUPPEN_MASKEN.MaskenID = dbo.TBL_MASKEN.ID INNER JOIN dbo.TBL_MASKEN_FELDER ON dbo.TBL_MASKEN.ID = dbo.TBL_MASKEN_FELDER.MaskenID INNER JOIN dbo.TBL_FELDDEFINITIONEN ON dbo.TBL_MASKEN_FELDER.FeldDefinitionenID = dbo.TBL_FELDDEFINITIONEN.ID LEFT OUTER JOIN TBL_REGEX ON TBL_FELDDEFINITIONEN.RegexID = TBL_REGEX.ID LEFT OUTER JOIN TBL_SELEKTIONEN ON TBL_FELDDEFINITIONEN.SelectionID = TBL_SELEKTIONEN.ID WHERE     (dbo.TBL_WARENGRUPPEN.ID = @WGID)";
            param.Add("@WGID", WarengruppenID, SqlDbType.Int);
            return Dal.getDataTable(sql, param);
        }
        /// <summary>
        /// Gibt Felddefinition per CodeFlags zurück
        /// 
        /// </summary>
        /// <param name="codeFlag">Code des Feldes per CodeFlag</param>
        /// <returns>Felddefinition in Form einer Datarow</returns>
        public DataRow getFeldByCodeFlag(string codeFlag)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            string sql = "Select * from TBL_FELDDEFINITIONEN WHERE CodeFlag = @CODEFLAG";
            param.Add("@CODEFLAG", codeFlag, SqlDbType.VarChar);
            DataTable dt = Dal.getDataTable(sql, param);
            // When several definitions share the code flag, only the first row returned is used.
            // Null means the code flag is unknown.
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0];
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Gibt die AbteilungsID für eine Abteilung anhand der Bezeichnung zurück.
        /// 
        /// </summary>
        /// <param name="Abteilungsbezeichnung">Bezeichnung einer Abteilung</param>
        /// <returns>ID der zugehörigen Abteilung</returns>
        public int getAbteilungID_ByBezeichnung(string Abteilungsbezeichnung)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            string sql = "Select Top 1 ID from TBL_Abteilungen where Name = @Name";
            param.Add("@Name", Abteilungsbezeichnung, SqlDbType.VarChar);
            DataTable dt = Dal.getDataTable(sql, param);
            if (dt.Rows.Count > 0)
            {
                return Convert.ToInt32(dt.Rows[0]["ID"].ToString());
            }
            else return -1;
        }
        /// <summary>
        /// Gibt die StandortID für einen Standort anhand der Bezeichnung zurück.
        /// 
        /// </summary>
        /// <param name="Standortbezeichnung">Bezeichnung eines Standortes</param>
        /// <returns>ID der zugehörigen Standortes</returns>
        public int getStandortID_ByBezeichnung(string Standortbezeichnung)
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            string sql = "Select Top 1 ID from TBL_STANDORTE where Name = @Name";
            param.Add("@Name", Standortbezeichnung, SqlDbType.VarChar);
            DataTable dt = Dal.getDataTable(sql, param);
            if (dt.Rows.Count > 0)
            {
                return Convert.ToInt32(dt.Rows[0]["ID"].ToString());
            }
            else return -1;
        }
       
        /// <summary>
        /// Gibt die Spalten der Tabelle Zwischentabelle zurück, enfernt die ID Spalte
        /// 
        /// </summary>
        /// <returns>Liste an Datacolumns aus der Zwischentabelle</returns>
        public List<DataColumn> getColumns_ForTreeView()
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            // "1 = 2" never matches, so only the schema is loaded and no rows are transferred. The
            // returned columns set both the order and the names used for the insert.
            string sql = "Select * from TBL_ZenraVo2CIP where 1 = 2";
            DataTable dt = Dal.getDataTable(sql, param);
            // Removing ID keeps it out of the insert column list, leaving it to the database. This
            // throws if the table has no ID column.
            dt.Columns.Remove("ID");
            //Fülle ein Array mit DataColumns aus dem DataTable auf
            List<DataColumn> listofColumns = new List<DataColumn>();
            foreach (DataColumn c in dt.Columns)
            {
                listofColumns.Add(c);
            }
            return listofColumns;
        }
        /// <summary>
        /// Data aus der Tabelle TBL_ZenraVo2CIP auslesen und in einen Dataset mit zusätzlichen infos 
        /// laden
        /// </summary>
        /// <returns>Dataset mit Daten aus der Zwischentabelle und den Validierungsinfos</returns>
        public DataSet getData_Von_Zwischentabelle()
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            string sql = "Select * from TBL_ZenraVo2CIP";
            DataTable data = Dal.getDataTable(sql, param);
            data.TableName = "TBL_CIP";
            DataSet result = new DataSet();
            result.Tables.Add(data.Copy());

            // "C" is preset to true for every row; the other four flags hold the result of each
            // check per row.
            result.Tables[0].Columns.Add(new DataColumn("C", typeof(Boolean)));
            result.Tables[0].Columns.Add(new DataColumn("InventarnummerExists", typeof(Boolean)));
            result.Tables[0].Columns.Add(new DataColumn("WarengruppeExists", typeof(Boolean)));
            result.Tables[0].Columns.Add(new DataColumn("AbteilungExists", typeof(Boolean)));
            result.Tables[0].Columns.Add(new DataColumn("StandortExists", typeof(Boolean)));
            foreach (DataRow row in result.Tables[0].Rows) row["C"] = true;
            foreach (DataRow row in result.Tables[0].Rows)
            {
                // The number is checked live against the database once per row, and so are
                // category, department and location (by name, through existsWarengruppe,
                // existsAbteilung and existsStandort). GetByCodeFlag returns null for an unknown flag, which
                // throws here, so all four code flags must be in Spaltenspezifikationen.
                row["InventarnummerExists"] = existsInventarNummer(row[GlobalData.Spaltenspezifikationen.GetByCodeFlag("INVENTARNUMMER").Spaltenname].ToString());
                row["WarengruppeExists"] = existsWarengruppe(row[GlobalData.Spaltenspezifikationen.GetByCodeFlag("WARENGRUPPE").Spaltenname].ToString());
                row["AbteilungExists"] = existsAbteilung(row[GlobalData.Spaltenspezifikationen.GetByCodeFlag("ABTEILUNG").Spaltenname].ToString());
                row["StandortExists"] = existsStandort(row[GlobalData.Spaltenspezifikationen.GetByCodeFlag("STANDORT").Spaltenname].ToString());
            }
            return result;
        }
        /// <summary>
        /// Leert die Zwischentabelle
        /// 
        /// </summary>
        public void LeereZwischentabelle()
        {
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            string sql = "Delete from TBL_ZenraVo2CIP";
            // Deletes every row with no filter, so any earlier import in the staging table is
            // lost.
            Dal.sendStatement(sql, param);
        }
        /// <summary>
        /// 
        /// Überträgt die Inventineinträge aus einer Datatable in die Zwischentabelle
        /// </summary>
        /// <param name="table_FromExcel">Quelltabelle (aus Excel Datei geladen)</param>
        public void Uebertrage_zuZwischentabelle(DataTable table_FromExcel)
        {
           DataAccessParameterCollection param = new DataAccessParameterCollection();
           //Spaltennamen extrahieren
           List<DataColumn> SpaltenVonZwischentabelle = getColumns_ForTreeView();
           StringBuilder Spaltennamen = new StringBuilder("");
           StringBuilder Spaltenwerte = new StringBuilder("");
            //Baue die Spaltennamen für die Query zusammen
           foreach (DataColumn Spaltenname in SpaltenVonZwischentabelle)
           {
               Spaltennamen.Append(",[" + Spaltenname.ColumnName + "]");
           }
           string sql = "";
           if (Spaltennamen.Length > 0)
           {
               // Drops the leading comma; every name was appended with one in front.
               Spaltennamen.Remove(0, 1);
               //Leere Zwischentabelle:
               LeereZwischentabelle();
               //Fülle die einzelnen Tabelleneinträge
               foreach (DataRow row_FromExcel in table_FromExcel.Rows)
               {
                   Spaltenwerte = new StringBuilder("");
                   param = new DataAccessParameterCollection();
                   int paramIndex = 0;
                   foreach(DataColumn Spaltenname in SpaltenVonZwischentabelle)
                   {
                       // Each staging column is read from the Excel table by name, so a missing
                       // column throws. Null cells become the literal Null, and every other value
                       // goes in as a VarChar parameter.
                       if (row_FromExcel[Spaltenname.ColumnName] != DBNull.Value)
                       {
                           // Parameter numbers count only the non-null cells, so @P0, @P1 and so
                           // on follow the non-null columns in order. For example, if only the
                           // middle of three cells is null: "@P0,Null,@P1".
                           string paramName = "@P" + paramIndex++;
                           Spaltenwerte.Append("," + paramName);
                           param.Add(paramName, row_FromExcel[Spaltenname.ColumnName].ToString(), SqlDbType.VarChar);
                       }
                       else Spaltenwerte.Append(",Null");
                   }
                   // This is always non-empty when there is at least one column, since null cells
                   // also append a value.
                   if (Spaltenwerte.Length > 0)
                   {
                       Spaltenwerte.Remove(0, 1);
                       sql = "Insert into TBL_ZenraVo2CIP (" + Spaltennamen.ToString() + ") VALUES (" + Spaltenwerte.ToString() + ")";
                       Dal.sendStatement(sql, param);
                   }
               }
           }
            
        }

       

        
        
    }
}
