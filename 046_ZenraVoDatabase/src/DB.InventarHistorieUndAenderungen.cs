/*
 * Reads change history, location, personnel and saved selection rows for inventory items and
 * objects, and writes inventory attributes, locations, quantities and consumption. Every read
 * fills a DataAccessParameterCollection with typed parameters and returns what getDataTable or
 * getScalar produces. History reads filter TBL_HISTORIE by a fixed list of table names and by PK,
 * newest first, and the date-bounded variants move the upper bound one day forward. Each write
 * calls one named stored procedure. Except for updateInventar_Status, a write catches any failure,
 * wraps it in a GarbeRa at ERROR level with the procedure name and inputs attached, hands it to a
 * GarbeRaHandler and returns false, so true means only that the call did not throw.
 */
using System;
using System.Data;
using ZenraVo.DAL;
using GarbeRa;
namespace ZenraVo.Database
{
    public partial class DB
    {
		#region Selektionen
        /// <summary>
        /// Loads the stored definition of one selection: its name, its SQL text and the columns
        /// named for ID, value and visibility. The SQL text comes back as data and is not run here.
        /// An unknown ID gives an empty table.
        /// </summary>
        public System.Data.DataTable OBJEKTE_getSelektion(int SelektionID)
        {
            global::ZenraVo.DAL.DataAccessParameterCollection _params = new global::ZenraVo.DAL.DataAccessParameterCollection();
            string _sqlstatement = "SELECT Name,SQLStatement, ColumnNameID, ColumnNameValue, VisibleColumnNames FROM TBL_SELEKTIONEN WHERE ID = @ID";
            _params.Add("@ID", SelektionID, SqlDbType.Int);
            // The ID travels as the bound @ID parameter, so it never becomes part of the SQL text.
            return this.da.getDataTable(_sqlstatement, _params);
        }

        /// <summary>
        /// Returns every column of the location rows linked to the inventory item. An item without
        /// locations gives an empty table. dT only holds the result until it is returned.
        /// </summary>
        public System.Data.DataTable OBJEKTE_getInventarStandorte(int InventarID)
        {
            global::ZenraVo.DAL.DataAccessParameterCollection _params = new global::ZenraVo.DAL.DataAccessParameterCollection();
            string _sqlstatement = "SELECT * FROM TBL_INVENTAR_STANDORTE WHERE INVENTARID = @INVENTARID";
            _params.Add("@INVENTARID", InventarID, SqlDbType.Int);
            System.Data.DataTable dT = null;
            dT = this.da.getDataTable(_sqlstatement, _params);
            return dT;
        }

        /// <summary>
        /// Same pattern as the location read, but against the personnel link table for the item.
        /// </summary>
        public System.Data.DataTable OBJEKTE_getInventarPersonal(int InventarID)
        {
            global::ZenraVo.DAL.DataAccessParameterCollection _params = new global::ZenraVo.DAL.DataAccessParameterCollection();
            string _sqlstatement = "SELECT * FROM TBL_INVENTAR_PERSONAL WHERE INVENTARID = @INVENTARID";
            _params.Add("@INVENTARID", InventarID, SqlDbType.Int);
            return this.da.getDataTable(_sqlstatement, _params);
        }

        /// <summary>
        /// Asks the database function fnGetStandortName for the location's label and returns the
        /// one value as a string through getScalar. The alias StandortBezeichnung names the single
        /// result column.
        /// </summary>
        public string getStandortName(int StandortID)
        {
            global::ZenraVo.DAL.DataAccessParameterCollection _params = new global::ZenraVo.DAL.DataAccessParameterCollection();
            _params.Add("@StandortID", StandortID, SqlDbType.Int);
            string strsql= "Select dbo.fnGetStandortName('', @StandortID) as StandortBezeichnung";
            return this.da.getScalar(strsql, _params);
        }

        /// <summary>
        /// Full history of one inventory item across five inventory tables, matched on PK and
        /// ordered newest first by TS. PK is compared without regard to which listed table a row
        /// came from, so rows from all five tables whose key equals the ID come back together.
        /// </summary>
        public System.Data.DataTable OBJEKTE_getInventarHistorie(int InventarID)
        {
            global::ZenraVo.DAL.DataAccessParameterCollection _params = new global::ZenraVo.DAL.DataAccessParameterCollection();
            string _sqlstatement = "SELECT Tabelle, Aktion, Spalte, AlterWert, NeuerWert, TS, Benutzer, Bemerkung FROM TBL_HISTORIE WHERE (TBL_HISTORIE.Tabelle = 'TBL_INVENTAR' OR TBL_HISTORIE.Tabelle = 'TBL_INVENTAR_DATEN' OR TBL_HISTORIE.Tabelle = 'TBL_INVENTAR_STANDORTE' OR TBL_HISTORIE.Tabelle = 'TBL_INVENTAR_Personal' OR TBL_HISTORIE.Tabelle = 'TBL_INVENTAR_PRUEFUNGEN') AND TBL_HISTORIE.PK = @INVENTARID ORDER BY TBL_HISTORIE.TS DESC";
            _params.Add("@INVENTARID", InventarID, SqlDbType.Int);
            // The table names are literals inside the SQL. Changing which tables count as
            // inventory history means editing this string and its copies in the TOP 1 and
            // date-bounded reads.
            return this.da.getDataTable(_sqlstatement, _params);
        }
        /// <summary>
        /// nur die letzte Aktion wird zurückgegeben...hilfe für Inventarformular um schnell Modifying User zu finden 
        /// </summary>
        /// <param name="InventarID"></param>
        /// <returns></returns>
        public System.Data.DataTable getInventarHistorieTop1(int InventarID)
        {
            // Same filter and order as OBJEKTE_getInventarHistorie, but TOP 1 keeps only the
            // newest row, so Benutzer in row 0 is the user of the latest change. With no history
            // the table is empty, so row 0 exists only when the row count is above zero. Rows
            // sharing the newest TS give no fixed winner.
            global::ZenraVo.DAL.DataAccessParameterCollection _params = new global::ZenraVo.DAL.DataAccessParameterCollection();
            string _sqlstatement = "SELECT TOP 1 Tabelle, Aktion, Spalte, AlterWert, NeuerWert, TS, Benutzer, Bemerkung FROM TBL_HISTORIE WHERE (TBL_HISTORIE.Tabelle = 'TBL_INVENTAR' OR TBL_HISTORIE.Tabelle = 'TBL_INVENTAR_DATEN' OR TBL_HISTORIE.Tabelle = 'TBL_INVENTAR_STANDORTE' OR TBL_HISTORIE.Tabelle = 'TBL_INVENTAR_Personal' OR TBL_HISTORIE.Tabelle = 'TBL_INVENTAR_PRUEFUNGEN') AND TBL_HISTORIE.PK = @INVENTARID ORDER BY TBL_HISTORIE.TS DESC";
            _params.Add("@INVENTARID", InventarID, SqlDbType.Int);
            return this.da.getDataTable(_sqlstatement, _params);
        }
        /// <summary>
        /// Date-bounded inventory history. Unlike the unbounded read, its table list also includes
        /// TBL_PRUEFUNGEN.
        /// </summary>
        public System.Data.DataTable OBJEKTE_getInventarHistorie_Parametrisiert(int InventarID, DateTime Von, DateTime Bis)
        {
            global::ZenraVo.DAL.DataAccessParameterCollection _params = new global::ZenraVo.DAL.DataAccessParameterCollection();
            string _sqlstatement = "SELECT Tabelle, Aktion, Spalte, AlterWert, NeuerWert, TS, Benutzer, Bemerkung FROM TBL_HISTORIE WHERE (TBL_HISTORIE.Tabelle = 'TBL_INVENTAR' OR TBL_HISTORIE.Tabelle = 'TBL_INVENTAR_DATEN' OR TBL_HISTORIE.Tabelle = 'TBL_INVENTAR_STANDORTE' OR TBL_HISTORIE.Tabelle = 'TBL_INVENTAR_Personal' OR TBL_HISTORIE.Tabelle = 'TBL_INVENTAR_PRUEFUNGEN' OR TBL_HISTORIE.Tabelle = 'TBL_PRUEFUNGEN') AND TBL_HISTORIE.PK = @INVENTARID  AND TS >= @VON AND TS <= @BIS ORDER BY TBL_HISTORIE.TS DESC";
            _params.Add("@VON", Von, SqlDbType.DateTime);
            // Bis is treated as a whole day: one day is added and compared with <=. Example: Bis
            // at midnight starting day D gives @BIS at midnight starting D+1, so an entry at 15:30
            // on D matches, and so does one stamped exactly at that next midnight.
            _params.Add("@BIS", Bis.AddDays(1), SqlDbType.DateTime);
            _params.Add("@INVENTARID", InventarID, SqlDbType.Int);
            return this.da.getDataTable(_sqlstatement, _params);
        }


        /// <summary>
        /// History of one field of an inventory item within a date range. It searches only
        /// TBL_INVENTAR_DATEN, TBL_INVENTAR and TBL_INVENTAR_PRUEFUNGEN.
        /// </summary>
        public System.Data.DataTable OBJEKTE_getInventarHistorie_Parametrisiert(int InventarID, DateTime Von, DateTime Bis, string Feldname)
        {
            global::ZenraVo.DAL.DataAccessParameterCollection _params = new global::ZenraVo.DAL.DataAccessParameterCollection();
            // Spalte must equal the name bound below, so these three labels are rewritten to ID
            // column names before binding. Any other name passes through unchanged: Warengruppe
            // becomes WarengruppenID, while Bezeichnung stays Bezeichnung.
            if (Feldname == "Warengruppe") Feldname = "WarengruppenID";
            if (Feldname == "Abteilung") Feldname = "AbteilungsID";
            if (Feldname == "Kostenstelle") Feldname = "KostenstellenID";

            // Each OR branch repeats the date, PK and Spalte tests because AND binds tighter than
            // OR. Dropping them from one branch would let that table's rows through for any date,
            // item or column. TOP 100 PERCENT keeps every row.
            string _sqlstatement = "SELECT TOP 100 PERCENT Tabelle, Aktion, Spalte, AlterWert, NeuerWert, TS, Benutzer, Bemerkung " +
            "FROM dbo.TBL_HISTORIE " +
            "WHERE  (TS >= @VON AND TS <= @BIS) AND TBL_HISTORIE.PK = @INVENTARID AND (Tabelle = 'TBL_INVENTAR_DATEN') AND (Spalte = @Feldfilter) OR " +
            " (TS >= @VON AND TS <= @BIS) AND TBL_HISTORIE.PK = @INVENTARID AND(Tabelle = 'TBL_INVENTAR') AND (Spalte = @Feldfilter) OR " +
            " (TS >= @VON AND TS <= @BIS) AND TBL_HISTORIE.PK = @INVENTARID AND(Tabelle = 'TBL_INVENTAR_PRUEFUNGEN') AND (Spalte = @Feldfilter)" +
            "ORDER BY TS DESC";
            _params.Add("@VON", Von, SqlDbType.DateTime);
            // Same one-day extension of the upper bound as in the other date-bounded reads.
            _params.Add("@BIS", Bis.AddDays(1), SqlDbType.DateTime);
            _params.Add("@INVENTARID", InventarID, SqlDbType.Int);
            // Compared by plain equality, so only an exact column name matches; no wildcard search
            // is done.
            _params.Add("@Feldfilter", Feldname, SqlDbType.VarChar);
            return this.da.getDataTable(_sqlstatement, _params);
        }


        /// <summary>
        /// Date-bounded history of one object across the object tables and the note tables
        /// TBL_STELLUNGNAME_NOTIZEN and TBL_BRANDSCHAU_NOTIZEN. Unlike the inventory reads, PK is
        /// also returned as a column.
        /// </summary>
        public System.Data.DataTable getObjektHistorie_mitDatum(int ObjektID, DateTime Von, DateTime Bis)
        {
            global::ZenraVo.DAL.DataAccessParameterCollection _params = new global::ZenraVo.DAL.DataAccessParameterCollection();
            string _sqlstatement = "SELECT Tabelle, PK, Aktion, Spalte, AlterWert, NeuerWert, TS, Benutzer, Bemerkung FROM TBL_HISTORIE WHERE (TBL_HISTORIE.Tabelle = 'TBL_OBJEKTE' OR TBL_HISTORIE.Tabelle = 'TBL_OBJEKTE_DATEN' OR TBL_HISTORIE.Tabelle = 'TBL_OBJEKTE_DOKUMENTE' OR TBL_HISTORIE.Tabelle = 'TBL_OBJEKTE_GEFAHRSTOFFE_NFPA' OR TBL_HISTORIE.Tabelle = 'TBL_OBJEKTE_GEFAHRSTOFFE_ADR' OR TBL_HISTORIE.Tabelle = 'TBL_OBJEKTE_GEFAHRSTOFFE_CUSTOM' OR TBL_HISTORIE.Tabelle = 'TBL_STELLUNGNAME_NOTIZEN' OR TBL_HISTORIE.Tabelle = 'TBL_BRANDSCHAU_NOTIZEN' ) AND TBL_HISTORIE.PK = @OBJEKTID AND TS >= @VON AND TS <= @BIS ORDER BY TBL_HISTORIE.TS DESC";
            _params.Add("@OBJEKTID", ObjektID, SqlDbType.Int);
            _params.Add("@VON", Von, SqlDbType.DateTime);
            // One day is added to Bis, so the range covers the whole Bis day, as in the inventory
            // reads.
            _params.Add("@BIS", Bis.AddDays(1), SqlDbType.DateTime);
            System.Data.DataTable dT = this.da.getDataTable(_sqlstatement, _params);
            return dT;
        }


        /// <summary>
        /// Field-filtered object history over TBL_OBJEKTE and TBL_OBJEKTE_DATEN only. Unlike the
        /// inventory overload, Feldname is not remapped, so the caller must pass the name exactly
        /// as it appears in Spalte.
        /// </summary>
        public System.Data.DataTable getObjektHistorie_mitDatum_UndSuchfeld(int ObjektID, DateTime Von, DateTime Bis, string Feldname)
        {
            global::ZenraVo.DAL.DataAccessParameterCollection _params = new global::ZenraVo.DAL.DataAccessParameterCollection();
            // The outer parentheses hold two AND groups joined by OR. Each group repeats the PK,
            // date and column tests so that neither table's rows escape the filters.
            string _sqlstatement = "SELECT Tabelle, PK, Aktion, Spalte, AlterWert, NeuerWert, TS, Benutzer,Bemerkung " +
            "FROM TBL_HISTORIE WHERE (TBL_HISTORIE.Tabelle = 'TBL_OBJEKTE' AND TBL_HISTORIE.PK = @OBJEKTID " +
            " AND TS >= @VON AND TS <= @BIS AND (Spalte = @Feldfilter) OR TBL_HISTORIE.Tabelle = 'TBL_OBJEKTE_DATEN' " +
            "AND TBL_HISTORIE.PK = @OBJEKTID AND TS >= @VON AND TS <= @BIS AND (Spalte = @Feldfilter)) " +
            "ORDER BY TBL_HISTORIE.TS DESC";
            _params.Add("@OBJEKTID", ObjektID, SqlDbType.Int);
            _params.Add("@VON", Von, SqlDbType.DateTime);
            _params.Add("@BIS", Bis.AddDays(1), SqlDbType.DateTime);
            _params.Add("@Feldfilter", Feldname, SqlDbType.VarChar);
            // This read goes through the DAL member, while the other methods in this file call da.
            System.Data.DataTable dT = this.DAL.getDataTable(_sqlstatement, _params);
            return dT;
        }

        /// <summary>
        /// Unbounded object history, newest first. Its table list omits TBL_STELLUNGNAME_NOTIZEN,
        /// which the date-bounded read includes, so the two reads can return different rows for the
        /// same object.
        /// </summary>
        public System.Data.DataTable OBJEKTE_getObjektHistorie(int ObjektID)
        {
            global::ZenraVo.DAL.DataAccessParameterCollection _params = new global::ZenraVo.DAL.DataAccessParameterCollection();
            string _sqlstatement = "SELECT Tabelle, PK, Aktion, Spalte, AlterWert, NeuerWert, TS, Benutzer, Bemerkung FROM TBL_HISTORIE WHERE (TBL_HISTORIE.Tabelle = 'TBL_OBJEKTE' OR TBL_HISTORIE.Tabelle = 'TBL_OBJEKTE_DATEN' OR TBL_HISTORIE.Tabelle = 'TBL_OBJEKTE_DOKUMENTE'OR TBL_HISTORIE.Tabelle = 'TBL_OBJEKTE_GEFAHRSTOFFE_NFPA' OR TBL_HISTORIE.Tabelle = 'TBL_OBJEKTE_GEFAHRSTOFFE_ADR' OR TBL_HISTORIE.Tabelle = 'TBL_OBJEKTE_GEFAHRSTOFFE_CUSTOM' OR TBL_HISTORIE.Tabelle = 'TBL_BRANDSCHAU_NOTIZEN' ) AND TBL_HISTORIE.PK = @OBJEKTID ORDER BY TBL_HISTORIE.TS DESC";
            _params.Add("@OBJEKTID", ObjektID, SqlDbType.Int);
            return this.da.getDataTable(_sqlstatement, _params);
        }
        #endregion Selektionen

        /// <summary>
		/// Aktualisiert die Abteilung zu einem Inventar
		/// Aufruf der Stored Procedure hudiv_updateInventar_Abteilung
		/// </summary>
		/// <param name="inventarID">ID des Inventars</param>
		/// <param name="abteilungsID">ID der Abteilung</param>
		/// <returns>bool</returns>
		public bool updateInventar_Abteilung(int inventarID, int abteilungsID, int benutzerID)
        {
            // The collection is created before the try so the catch can attach it, holding
            // whatever parameters were added before the failure, to the error record.
            global::ZenraVo.DAL.DataAccessParameterCollection _params = new global::ZenraVo.DAL.DataAccessParameterCollection();
            try
            {
                _params.Add("@InventarID", inventarID, SqlDbType.Int);
                _params.Add("@AbteilungsID", abteilungsID, SqlDbType.Int);
                _params.Add("@BenutzerID", benutzerID, SqlDbType.Int);
                // Success means only that excecuteStoredProcedure returned without throwing.
                this.da.excecuteStoredProcedure("hudiv_updateInventar_Abteilung", _params);
                return true;
            }
            catch (Exception ex)
            {
                // Failure path shared by the write methods. The message and the caught exception
                // go into a GarbeRa at ERROR level, the procedure name, parameter collection and
                // each argument go into its Data dictionary under fixed keys, and a fresh handler
                // processes it.
                GarbeRa.GarbeRaHandler me = new GarbeRa.GarbeRaHandler();
                global::GarbeRa.GarbeRa myex = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.ERROR, ex);
                myex.Data.Add("StoredProcedure", "hudiv_updateInventar_Abteilung");
                myex.Data.Add("Parameter", _params);
                myex.Data.Add("inventarID", inventarID);
                myex.Data.Add("abteilungsID", abteilungsID);
                myex.Data.Add("benutzerID", benutzerID);
                // Handling the exception here means callers only see false. The original exception
                // is kept as the inner exception of the GarbeRa.
                me.Handle(myex); return false;
            }
        }

        /// <summary>
        /// Aktualisiert die Kostenstelle zu einem Inventar
        /// Aufruf der Stored Procedure hudiv_updateInventar_Kostenstelle
        /// </summary>
        /// <param name="inventarID">ID des Inventars</param>
        /// <param name="kostenstellenID">ID der Kostenstelle</param>
        /// <returns>bool</returns>
        public bool updateInventar_Kostenstelle(int inventarID, int kostenstellenID,int pGrundID, int benutzerID)
        {
            global::ZenraVo.DAL.DataAccessParameterCollection _params = new global::ZenraVo.DAL.DataAccessParameterCollection();
            try
            {
                _params.Add("@InventarID", inventarID, SqlDbType.Int);
                _params.Add("@KostenstellenID", kostenstellenID, SqlDbType.Int);

                // A GrundID of zero or below is sent as -1, so @GrundID is always added. For
                // example, 0 and -5 both arrive as -1, while 7 arrives as 7.
                if (pGrundID > 0)
                {
                    _params.Add("@GrundID", pGrundID, SqlDbType.Int);
                }
                else
                {
                    _params.Add("@GrundID", -1, SqlDbType.Int);
                }
           

                _params.Add("@BenutzerID", benutzerID, SqlDbType.Int);
                this.da.excecuteStoredProcedure("hudiv_updateInventar_Kostenstelle", _params);
                return true;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRaHandler me = new GarbeRa.GarbeRaHandler();
                global::GarbeRa.GarbeRa myex = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.ERROR, ex);
                myex.Data.Add("StoredProcedure", "hudiv_updateInventar_Kostenstelle");
                // pGrundID has no Data entry of its own; its sent value appears only inside the
                // Parameter entry.
                myex.Data.Add("Parameter", _params);
                myex.Data.Add("inventarID", inventarID);
                myex.Data.Add("kostenstellenID", kostenstellenID);
                myex.Data.Add("benutzerID", benutzerID);
                me.Handle(myex); return false;
            }
        }


        /// <summary>
		/// Aktualisiert die Bezeichnung zu einem Inventar
		/// Aufruf der Stored Procedure hudiv_updateInventar_Bezeichnung
		/// </summary>
		/// <param name="inventarID">ID des Inventars</param>
		/// <param name="bezeichnung">Bezeichnung des Inventars</param>
		/// <returns>bool</returns>
		public bool updateInventar_Bezeichnung(int inventarID, string bezeichnung, int benutzerID)
        {
            global::ZenraVo.DAL.DataAccessParameterCollection _params = new global::ZenraVo.DAL.DataAccessParameterCollection();
            try
            {
                _params.Add("@InventarID", inventarID, SqlDbType.Int);
                _params.Add("@Bezeichnung", bezeichnung, SqlDbType.VarChar);
                _params.Add("@BenutzerID", benutzerID, SqlDbType.Int);
                this.da.excecuteStoredProcedure("hudiv_updateInventar_Bezeichnung", _params);
                return true;

            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRaHandler me = new GarbeRa.GarbeRaHandler();
                global::GarbeRa.GarbeRa myex = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.ERROR, ex);
                myex.Data.Add("StoredProcedure", "hudiv_updateInventar_Bezeichnung");
                myex.Data.Add("Parameter", _params);
                myex.Data.Add("inventarID", inventarID);
                // Null strings are left out of the Data dictionary, while the integer arguments
                // are added unconditionally.
                if (bezeichnung != null) myex.Data.Add("bezeichnung", bezeichnung);
                myex.Data.Add("benutzerID", benutzerID);
                me.Handle(myex); return false;
            }
        }

        /// <summary>
		/// Aktualisiert die Inventarnummer zu einem Inventar
		/// Aufruf der Stored Procedure hudiv_updateInventar_Inventarnummer
		/// </summary>
		/// <param name="inventarID">ID des Inventars</param>
		/// <param name="inventarnummer">String der Inventarnummer</param>
		/// <returns>bool</returns>
		public bool updateInventar_Inventarnummer(int inventarID, string inventarnummer, int benutzerID)
        {
            global::ZenraVo.DAL.DataAccessParameterCollection _params = new global::ZenraVo.DAL.DataAccessParameterCollection();
            try
            { 
                _params.Add("@InventarID", inventarID, SqlDbType.Int);
                // Leading and trailing whitespace is removed before sending, so "  INV-7 " becomes
                // "INV-7". A null inventarnummer throws here, inside the try, so the method logs
                // and returns false without calling the procedure.
                _params.Add("@Inventarnummer", inventarnummer.TrimStart().TrimEnd(), SqlDbType.VarChar);
                _params.Add("@BenutzerID", benutzerID, SqlDbType.Int);
                this.da.excecuteStoredProcedure("hudiv_updateInventar_Inventarnummer", _params);
                return true;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRaHandler me = new GarbeRa.GarbeRaHandler();
                global::GarbeRa.GarbeRa myex = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.ERROR, ex);
                myex.Data.Add("StoredProcedure", "hudiv_updateInventar_Inventarnummer");
                myex.Data.Add("Parameter", _params);
                myex.Data.Add("inventarID", inventarID);
                // Records the argument as given, not the trimmed value that was sent.
                if (inventarnummer != null) myex.Data.Add("inventarnummer", inventarnummer);
                myex.Data.Add("benutzerID", benutzerID);
                me.Handle(myex); return false;
            }
        }

        /// <summary>
		/// Aktualisiert den Status zu einem Inventar
		/// Aufruf der Stored Procedure hudiv_updateInventar_Status
		/// </summary>
		/// <param name="inventarID">ID des Inventars</param>
		/// <param name="StatusID">ID des Status</param>
		public void updateInventar_Status(int inventarID, int StatusID, int benutzerID)
        {
            // Unlike the other writes, this method has no try/catch and no result. Any exception
            // from the procedure call reaches the caller, and nothing is logged here.
            global::ZenraVo.DAL.DataAccessParameterCollection _params = new global::ZenraVo.DAL.DataAccessParameterCollection();
            _params.Add("@InventarID", inventarID, SqlDbType.Int);
            _params.Add("@Status", StatusID, SqlDbType.Int);
            _params.Add("@BenutzerID", benutzerID, SqlDbType.Int);
            this.da.excecuteStoredProcedure("hudiv_updateInventar_Status", _params);
        }

        /// <summary>
		/// Aktualisiert die Inventardaten
		/// Aufruf der Stored Procedure hudiv_updateInventar_Daten
		/// </summary>
		/// <param name="inventarID">ID des Inventars</param>
		/// <param name="felddefinitionenID">ID der Felddefinition</param>
		/// <param name="wert">Wert des Feldes</param>
		/// <returns>bool</returns>
		public bool updateInventar_Daten(int inventarID, int felddefinitionenID, string wert, int benutzerID)
        {
            global::ZenraVo.DAL.DataAccessParameterCollection _params = new global::ZenraVo.DAL.DataAccessParameterCollection();
            try
            {
                _params.Add("@InventarID", inventarID, SqlDbType.Int);
                _params.Add("@FelddefinitionenID", felddefinitionenID, SqlDbType.Int);
                // Every field value is bound as VarChar, whatever the field definition says.
                _params.Add("@Wert", wert, SqlDbType.VarChar);
                _params.Add("@BenutzerID", benutzerID, SqlDbType.Int);
                this.da.excecuteStoredProcedure("hudiv_updateInventar_Daten", _params);
                return true;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRaHandler me = new GarbeRa.GarbeRaHandler();
                global::GarbeRa.GarbeRa myex = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.ERROR, ex);
                myex.Data.Add("StoredProcedure", "hudiv_updateInventar_Daten");
                myex.Data.Add("Parameter", _params);
                myex.Data.Add("inventarID", inventarID);
                myex.Data.Add("felddefinitionenID", felddefinitionenID);
                if (wert != null) myex.Data.Add("wert", wert);
                myex.Data.Add("benutzerID", benutzerID);
                me.Handle(myex); return false;
            }
        }

        /// <summary>
		/// Fügt einen Standort zu einem Inventar hinzu
		/// Aufruf der Stored Procedure hudiv_addInventar_Standort
		/// </summary>
		/// <param name="pInventarID">ID des InventarID</param>
		/// <param name="pStandortID">ID ds Standortes</param>
		/// <returns>bool</returns>
		public bool addInventar_Standort(int pInventarID, int pStandortID, decimal pMenge, int pBenutzerID)
        {
            global::ZenraVo.DAL.DataAccessParameterCollection _params = new global::ZenraVo.DAL.DataAccessParameterCollection();
            try
            {
                _params.Add("@InventarID", pInventarID, SqlDbType.Int);
                _params.Add("@StandortID", pStandortID, SqlDbType.Int);
                // Menge is decimal here, while addInventar_Personal and InventarVerbrauch take an
                // int quantity.
                _params.Add("@Menge", pMenge, SqlDbType.Decimal);
                _params.Add("@BenutzerID", pBenutzerID, SqlDbType.Int);
                this.da.excecuteStoredProcedure("hudiv_addInventar_Standort", _params);
                return true;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRaHandler me = new GarbeRa.GarbeRaHandler();
                global::GarbeRa.GarbeRa myex = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.ERROR, ex);
                myex.Data.Add("StoredProcedure", "hudiv_addInventar_Standort");
                myex.Data.Add("Parameter", _params);
                myex.Data.Add("pInventarID", pInventarID);
                myex.Data.Add("pStandortID", pStandortID);
                myex.Data.Add("pMenge", pMenge);
                myex.Data.Add("pBenutzerID", pBenutzerID);
                me.Handle(myex); return false;
            }
        }

        /// <summary>
        /// Links personnel to an inventory item with a whole-number quantity through
        /// hudiv_addInventar_Personal. Failures are handled the same way as in the other writes.
        /// </summary>
        public bool addInventar_Personal(int pInventarID, int pPersonalID, int pMenge, int pBenutzerID)
        {
            global::ZenraVo.DAL.DataAccessParameterCollection _params = new global::ZenraVo.DAL.DataAccessParameterCollection();
            try
            {
                _params.Add("@InventarID", pInventarID, SqlDbType.Int);
                _params.Add("@PersonalID", pPersonalID, SqlDbType.Int);
                _params.Add("@Menge", pMenge, SqlDbType.Int);
                _params.Add("@BenutzerID", pBenutzerID, SqlDbType.Int);
                this.da.excecuteStoredProcedure("hudiv_addInventar_Personal", _params);
                return true;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRaHandler me = new GarbeRa.GarbeRaHandler();
                global::GarbeRa.GarbeRa myex = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.ERROR, ex);
                myex.Data.Add("StoredProcedure", "hudiv_addInventar_Personal");
                myex.Data.Add("Parameter", _params);
                myex.Data.Add("pInventarID", pInventarID);
                myex.Data.Add("pPersonalID", pPersonalID);
                myex.Data.Add("pMenge", pMenge);
                myex.Data.Add("pBenutzerID", pBenutzerID);
                me.Handle(myex); return false;
            }
        }


        /// <summary>
		/// Fügt die Inventardaten hinzu
		/// Aufruf der Stored Procedure hudiv_addInventar_Daten
		/// </summary>
		/// <param name="inventarID">ID des Inventars</param>
		/// <param name="felddefinitionenID">ID der Felddefinition</param>
		/// <param name="wert">Wert des Feldes</param>
		/// <returns>bool</returns>
		public bool addInventar_Daten(int inventarID, int felddefinitionenID, string wert, int benutzerID)
        {
            global::ZenraVo.DAL.DataAccessParameterCollection _params = new global::ZenraVo.DAL.DataAccessParameterCollection();
            try
            {
                _params.Add("@InventarID", inventarID, SqlDbType.Int);
                _params.Add("@FelddefinitionenID", felddefinitionenID, SqlDbType.Int);
                _params.Add("@Wert", wert, SqlDbType.VarChar);
                _params.Add("@BenutzerID", benutzerID, SqlDbType.Int);
                this.da.excecuteStoredProcedure("hudiv_addInventar_Daten", _params);
                return true;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRaHandler me = new GarbeRa.GarbeRaHandler();
                // Same wrapping as the update path, keyed to hudiv_addInventar_Daten, so the
                // record shows whether the add or the update procedure failed.
                global::GarbeRa.GarbeRa myex =
                    new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.ERROR, ex);
                myex.Data.Add("StoredProcedure", "hudiv_addInventar_Daten");
                myex.Data.Add("Parameter", _params);
                myex.Data.Add("inventarID", inventarID);
                myex.Data.Add("felddefinitionenID", felddefinitionenID);
                if (wert != null) myex.Data.Add("wert", wert);
                myex.Data.Add("benutzerID", benutzerID);
                me.Handle(myex); return false;
            }
        }

        /// <summary>
		/// Löscht Inventardaten
		/// Aufruf der Stored Procedure hudiv_deleteInventar_Daten
		/// </summary>
		/// <param name="inventarID">ID des Inventars</param>
		/// <param name="felddefinitionenID">ID der Felddefinition</param>
		public bool deleteInventar_Daten(int inventarID, int felddefinitionenID, int benutzerID)
        {
            global::ZenraVo.DAL.DataAccessParameterCollection _params = new global::ZenraVo.DAL.DataAccessParameterCollection();
            try
            {
                _params.Add("@InventarID", inventarID, SqlDbType.Int);
                _params.Add("@FelddefinitionenID", felddefinitionenID, SqlDbType.Int);
                _params.Add("@BenutzerID", benutzerID, SqlDbType.Int);
                // Removes the value for one field definition of the item. Success again means only
                // that the call did not throw.
                this.da.excecuteStoredProcedure("hudiv_deleteInventar_Daten", _params);
                return true;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRaHandler me = new GarbeRa.GarbeRaHandler();
                global::GarbeRa.GarbeRa myex = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.ERROR, ex);
                myex.Data.Add("StoredProcedure", "hudiv_deleteInventar_Daten");
                myex.Data.Add("Parameter", _params);
                myex.Data.Add("inventarID", inventarID);
                myex.Data.Add("felddefinitionenID", felddefinitionenID);
                myex.Data.Add("benutzerID", benutzerID);
                me.Handle(myex); return false;
            }
        }



        /// <summary>
		/// Aktualisiert die Menge eines Inventars an einem Standort
		/// Aufruf der Stored Procedure hudiv_updateInventar_Standort
		/// </summary>
		public bool updateInventarStandort (int InventarID, int StandortID, decimal Menge, int BenutzerID)
        {
            global::ZenraVo.DAL.DataAccessParameterCollection _params = new global::ZenraVo.DAL.DataAccessParameterCollection();
            try
            {
                // These parameter names are upper case, while @BenutzerID is mixed case. Each name
                // is handed to excecuteStoredProcedure exactly as written.
                _params.Add("@INVENTARID", InventarID, SqlDbType.Int);
                _params.Add("@STANDORTID", StandortID, SqlDbType.Int);
                _params.Add("@MENGE", Menge, SqlDbType.Decimal);
                _params.Add("@BenutzerID", BenutzerID, SqlDbType.Int);
                this.da.excecuteStoredProcedure("hudiv_updateInventar_Standort", _params);
                return true;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRaHandler me = new GarbeRa.GarbeRaHandler();
                global::GarbeRa.GarbeRa myex = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.ERROR, ex);
                myex.Data.Add("StoredProcedure", "hudiv_updateInventar_Standort");
                myex.Data.Add("Parameter", _params);
                myex.Data.Add("InventarID", InventarID);
                myex.Data.Add("StandortID", StandortID);
                myex.Data.Add("Menge", Menge);
                myex.Data.Add("BenutzerID", BenutzerID);
                me.Handle(myex); return false;
            }
        }

        /// <summary>
        /// Sends a consumption entry (an int quantity at one location, with a remark) to
        /// hudiv_InventarVerbrauch. Failures are handled as in the other writes.
        /// </summary>
        public bool InventarVerbrauch(int InventarID, int StandortID, int  Menge, int BenutzerID, string Bemerkung)
        {
            global::ZenraVo.DAL.DataAccessParameterCollection _params = new global::ZenraVo.DAL.DataAccessParameterCollection();
            try
            {
                _params.Add("@INVENTARID", InventarID, SqlDbType.Int);
                _params.Add("@STANDORTID", StandortID, SqlDbType.Int);
                _params.Add("@MENGE", Menge, SqlDbType.Int);
                _params.Add("@BenutzerID", BenutzerID, SqlDbType.Int);
                // Bemerkung is bound even when null; only its Data entry in the catch is skipped
                // for null.
                _params.Add("@Bemerkung", Bemerkung, SqlDbType.VarChar);
                this.da.excecuteStoredProcedure("hudiv_InventarVerbrauch", _params);
                return true;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRaHandler me = new GarbeRa.GarbeRaHandler();
                global::GarbeRa.GarbeRa myex = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.ERROR, ex);
                myex.Data.Add("StoredProcedure", "hudiv_InventarVerbrauch");
                myex.Data.Add("Parameter", _params);
                myex.Data.Add("InventarID", InventarID);
                myex.Data.Add("StandortID", StandortID);
                myex.Data.Add("Menge", Menge);
                myex.Data.Add("BenutzerID", BenutzerID);
                if (Bemerkung != null) myex.Data.Add("Bemerkung", Bemerkung);
                me.Handle(myex); return false;
            }
        }

        /// <summary>
        /// Updates the quantity on a personnel link and takes a decimal Menge, while
        /// addInventar_Personal takes an int.
        /// </summary>
        public bool updateInventarPersonal(int InventarID, int PersonalID, decimal Menge, int BenutzerID)
        {
            global::ZenraVo.DAL.DataAccessParameterCollection _params = new global::ZenraVo.DAL.DataAccessParameterCollection();
            try
            {
                _params.Add("@INVENTARID", InventarID, SqlDbType.Int);
                _params.Add("@PERSONALID", PersonalID, SqlDbType.Int);
                _params.Add("@MENGE", Menge, SqlDbType.Decimal);
                _params.Add("@BenutzerID", BenutzerID, SqlDbType.Int);
                this.da.excecuteStoredProcedure("hudiv_updateInventar_Personal", _params);
                return true;
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRaHandler me = new GarbeRa.GarbeRaHandler();
                global::GarbeRa.GarbeRa myex = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.ERROR, ex);
                myex.Data.Add("StoredProcedure", "hudiv_updateInventar_Personal");
                myex.Data.Add("Parameter", _params);
                myex.Data.Add("InventarID", InventarID);
                myex.Data.Add("PersonalID", PersonalID);
                myex.Data.Add("Menge", Menge);
                myex.Data.Add("BenutzerID", BenutzerID);
                me.Handle(myex); return false;
            }
        }

    }


}
