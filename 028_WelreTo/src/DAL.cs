/*
 * Moves inventory records from an import DataTable through the staging tables mod_import_inventar
 * and mod_import_inventar_daten, a key/value table, into the live inventory tables.
 * save_to_Zwischentab can split rows by quantity and writes each new row to staging.
 * getInventarData_von_Zwischentabelle reads staging back with one column per CodeFlag.
 * Inventarvergleich decides whether a row is new, identical or different. save_in_ZenraVo then
 * creates or updates live items, creates missing master data with permissions and deletes the
 * staging row. Each input row gets its own transaction and raises PerformStep.
 */
using System;
using System.Collections.Generic;
using SpreadsheetGear;
using System.Data;
using ZenraVo.DAL;
using System.Data.SqlClient;

namespace WelreTo
{
    /// <summary>
    /// One instance keeps the host connection, the current user and the lookup IDs read in the
    /// constructor for its whole life. Every create and save call reuses them, together with the
    /// buffered full load and the cached location type and field IDs, so one instance is meant to
    /// serve one import run.
    /// </summary>
    class DAL
    {
        #region Delegates
        /// <summary>
        /// Both save loops raise PerformStep once per input row, whether that row was written,
        /// skipped or failed. A listener counting events therefore reaches the number of rows in
        /// the table it passed in.
        /// </summary>
        public delegate void PerformStepDelegate();
        public event PerformStepDelegate PerformStep;
        #endregion

        private int BenutzerID = -1;

        /// <summary>
        /// A value of -1 means not yet resolved. setStandardStandort fills both IDs once per
        /// instance and skips the work on later calls while both are positive. save_in_ZenraVo sets
        /// them back to -1 after a rolled-back row, so the next location creation resolves them
        /// again inside a live transaction.
        /// </summary>
        private int StandortTypID = -1;
        private int StandortFeldID = -1;

        /// <summary>
        /// Permission type IDs handed to createBerechtigung for new departments, cost centres,
        /// locations and product groups. Through ToInt they stay -1 if the lookup by CodeKey
        /// returns nothing.
        /// </summary>
        private int RechteTypID_Abteilung = -1;
        private int RechteTypID_Kostenstelle = -1;
        private int RechteTypID_Standort = -1;
        private int RechteTypID_Warengruppe = -1;
        /// <summary>
        /// The 'open' right and the first group whose name starts with 'Admin'. Every object this
        /// class creates gets a permission row with this right, linked to this group.
        /// </summary>
        private int RechteID_open = -1;
        private int GruppenID_Admin = -1;

        /// <summary>
        /// Shared connection wrapper taken from the host. All reads and writes go through it, and
        /// writes that pass a SqlTransaction take part in that transaction.
        /// </summary>
        DataAccessSQLClient dalHuDINV2;
        /// <summary>
        /// Result of the last full load of live data, stored by the core
        /// getInventarData_von_ZenraVo when pAlles is true. Later single-item reads are filtered
        /// from it instead of queried, so they reflect the data as of that load.
        /// </summary>
        DataTable dtBuffer;

       

        public DAL()
        {
            // Connection and user come from the host and must be set before this constructor runs.
            // The queries below already use the connection.
            dalHuDINV2 = GlobalData.Host.DAL;
            BenutzerID = GlobalData.Host.BenutzerID;

            // Each lookup runs once per instance without a transaction. ToInt turns a missing
            // result into -1, which later reaches the permission inserts unchanged.
            RechteTypID_Abteilung = ToInt(dalHuDINV2.getScalar("SELECT id FROM tbl_rechtetypen WHERE CodeKey = 'ZenraVo.BLL.Abteilung'", new DataAccessParameterCollection()));
            RechteTypID_Kostenstelle = ToInt(dalHuDINV2.getScalar("SELECT id FROM tbl_rechtetypen WHERE CodeKey = 'ZenraVo.BLL.Kostenstelle'", new DataAccessParameterCollection()));
            RechteTypID_Standort = ToInt(dalHuDINV2.getScalar("SELECT id FROM tbl_rechtetypen WHERE CodeKey = 'ZenraVo.BLL.Standort'", new DataAccessParameterCollection()));
            RechteTypID_Warengruppe = ToInt(dalHuDINV2.getScalar("SELECT id FROM tbl_rechtetypen WHERE CodeKey = 'ZenraVo.BLL.Warengruppe'", new DataAccessParameterCollection()));
            RechteID_open = ToInt(dalHuDINV2.getScalar("SELECT id FROM tbl_rechte WHERE CodeKey = 'open'", new DataAccessParameterCollection()));
            GruppenID_Admin = ToInt(dalHuDINV2.getScalar("SELECT id FROM tbl_gruppen WHERE Name LIKE 'Admin%'", new DataAccessParameterCollection()));
        }

        #region DataGet

        /// <summary>
        /// Full load with the CodeFlag columns found in the database. It also fills dtBuffer, so
        /// later single-item reads stop querying.
        /// </summary>
        internal DataTable getInventarData_von_ZenraVo()
        {
            return getInventarData_von_ZenraVo(null, "", true);
        }
        /// <summary>
        /// Single-item load. Once a full load has run it is answered from dtBuffer; otherwise it
        /// queries the database for this Inventarnummer alone.
        /// </summary>
        private DataTable getInventarData_von_ZenraVo(string Inventarnummer)
        {
            return getInventarData_von_ZenraVo(null, Inventarnummer, false);
        }
        /// <summary>
        /// Full live load shaped for the import mapping. Only CodeFlags that appear as mapping
        /// values and are not master-data columns are loaded, columns are renamed to their mapped
        /// names, and every column that is not a Mapping key is dropped.
        /// </summary>
        internal DataTable getInventarData_von_ZenraVo(Dictionary<string, string> Mapping)
        {
            // Master-data column names such as Abteilung or Standort are loaded by the base query
            // anyway, so they must not be requested again as CodeFlag columns.
            List<string> lstStammdaten = getStammdaten();

            DataTable dtFlags = new DataTable("CodeFlags_from_Mapping");
            dtFlags.Columns.Add("CodeFlag");

            // Mapping values are taken as database-side names. A value that is not a master column
            // becomes a CodeFlag to fetch, and the same value listed twice gives two rows; the
            // core method skips a flag whose column already exists.
            foreach (string key in Mapping.Values)
            {
                if (!lstStammdaten.Contains(key))
                {
                    DataRow dr = dtFlags.NewRow();
                    dr["CodeFlag"] = key;
                    dtFlags.Rows.Add(dr);
                }
            }

            // Copy gives a table independent of dtBuffer, so the renames and removals below do not
            // change the buffered data used by later single-item reads.
            DataTable dt = getInventarData_von_ZenraVo(dtFlags, "", true).Copy();
            // The primary key spans ID and StandortID. A DataTable does not allow removing a
            // column that belongs to the primary key, so the key is cleared before the removal
            // loop.
            dt.PrimaryKey = null;

            // configReader.Mapping_rev maps database column names back to their mapped names.
            // Columns without an entry keep their database name.
            foreach (DataColumn dc in dt.Columns)
            {
                if (configReader.Mapping_rev.ContainsKey(dc.ColumnName))
                {
                    dc.ColumnName = configReader.Mapping_rev[dc.ColumnName];
                }
            }

            // The loop walks a copy because removing columns from the collection being enumerated
            // would stop the enumeration with an exception.
            DataTable dtCopy = dt.Copy();
            foreach (DataColumn dc in dtCopy.Columns)
            {
                // A column survives only if its name, after renaming, is a key of
                // configReader.Mapping and does not start with a double quote.
                if (!configReader.Mapping.ContainsKey(dc.ColumnName)
                    ||
                    dc.ColumnName.StartsWith("\""))
                {
                    dt.Columns.Remove(dc.ColumnName);
                }
            }

            return dt;
        }
        
        /// <summary>
        /// Core loader. A null pCodeFlags means the flag columns are found from the database.
        /// pAlles selects every item, or only the rows of pInventarnummer. Only full loads are
        /// stored in dtBuffer.
        /// </summary>
        private DataTable getInventarData_von_ZenraVo(DataTable pCodeFlags, string pInventarnummer, bool pAlles)
        {
            // Once a full load has filled dtBuffer, later single-item calls skip the database and
            // filter the buffered rows by Inventarnummer. Single quotes are doubled because
            // DataTable.Select uses its own expression syntax, not SQL parameters.
            if (dtBuffer != null && !pAlles)
            {
                // Clone copies the schema, including the (ID, StandortID) key and the flag
                // columns, but no rows. An Inventarnummer missing from the buffer therefore gives
                // an empty table, which Inventarvergleich reports as new.
                DataTable dtFiltered = dtBuffer.Clone();
                if (!pAlles)
                {
                    DataRow[] drs = dtBuffer.Select("Inventarnummer='" + (pInventarnummer ?? "").Replace("'", "''") + "'");
                    foreach (DataRow dr in drs)
                    {
                        dtFiltered.ImportRow(dr);
                    }
                }
                return dtFiltered;
            }

            DataAccessParameterCollection pm;
            string sql;

            // With no flag list given, the CodeFlags are read from tbl_felddefinitionen. For a
            // single item the WHERE clause on the left-joined tables keeps only flags that have a
            // value for that item.
            if (pCodeFlags == null)
            {
                pm = new DataAccessParameterCollection();
                sql = @"SELECT DISTINCT 
                                    CodeFlag 
                            FROM tbl_felddefinitionen 
                            LEFT JOIN tbl_inventar_daten ON tbl_felddefinitionen.ID = FeldDefinitionenID
                            LEFT JOIN tbl_inventar ON InventarID = tbl_inventar.ID";
                if (!pAlles)
                {
                    sql += " WHERE (Inventarnummer = @Inventarnummer)";
                    pm.Add("@Inventarnummer", pInventarnummer, SqlDbType.VarChar);
                }
                // Grouping by flag and definition ID leaves one row per definition. HAVING drops
                // definitions without a CodeFlag, and a flag defined twice comes back twice; the
                // loop below adds it only once.
                sql += " GROUP BY CodeFlag, tbl_felddefinitionen.ID HAVING (NOT (CodeFlag IS NULL)) ORDER BY 1";
                pCodeFlags = dalHuDINV2.getDataTable(sql, pm);
            }

            // One row per item and location: the left join to tbl_inventar_standorte repeats an
            // item for each location and keeps items without a location once, with a null
            // StandortID.
            pm = new DataAccessParameterCollection();
            sql = @"SELECT 
                            tbl_inventar.ID,
                            tbl_inventar_standorte.StandortID,
                            tbl_inventar.Inventarnummer, 
                            tbl_inventar.Bezeichnung, 
                            tbl_abteilungen.Name AS Abteilung, 
                            tbl_warengruppen.Name AS Warengruppe, 
                            tbl_kostenstellen.Name AS Kostenstelle, 
                            tbl_status.Status, 
                            tbl_standorte.Name AS Standort, 
                            tbl_inventar_standorte.Menge";
            // TS is the latest timestamp in tbl_historie for this item ID across the named tables,
            // or null if there is none.
            sql += @", (SELECT MAX(TS) FROM tbl_historie WHERE PK = tbl_inventar.ID AND Tabelle IN ('TBL_INVENTAR', 'TBL_INVENTAT_DATEN')) AS TS
                            FROM tbl_inventar 
                            LEFT OUTER JOIN tbl_inventar_standorte ON tbl_inventar.ID = tbl_inventar_standorte.InventarID 
                            LEFT OUTER JOIN tbl_warengruppen ON tbl_inventar.WarengruppenID = tbl_warengruppen.ID 
                            LEFT OUTER JOIN tbl_status ON tbl_inventar.Status = tbl_status.ID 
                            LEFT OUTER JOIN tbl_kostenstellen ON tbl_inventar.KostenstellenID = tbl_kostenstellen.ID
                            LEFT OUTER JOIN tbl_abteilungen ON tbl_inventar.AbteilungsID = tbl_abteilungen.ID 
                            LEFT OUTER JOIN tbl_standorte ON tbl_inventar_standorte.StandortID = tbl_standorte.ID";
            if (!pAlles)
            {
                sql += " WHERE (Inventarnummer = @Inventarnummer)";
                pm.Add("@Inventarnummer", pInventarnummer, SqlDbType.VarChar);
            }
            // The table name marks the result as live data; RowToString and the error logging
            // report rows with it.
            DataTable dtZenraVo = dalHuDINV2.getDataTable(sql, pm);
            dtZenraVo.TableName = "ZenraVoar";

            // A DataTable primary key cannot contain nulls, so items without a location get
            // StandortID -1 before the composite key is set.
            foreach (DataRow dr in dtZenraVo.Rows)
            {
                if (dr["StandortID"] == DBNull.Value) dr["StandortID"] = "-1";
            }

            // The (ID, StandortID) key lets Rows.Find below place each flag value into the row of
            // the same item and location.
            DataColumn[] dcPrimKeys = new DataColumn[2];
            dcPrimKeys[0] = dtZenraVo.Columns["ID"];
            dcPrimKeys[1] = dtZenraVo.Columns["StandortID"];
            dtZenraVo.PrimaryKey = dcPrimKeys;

            // Each CodeFlag becomes one column. Null flags are skipped, as is a flag named like an
            // existing column, so a flag called Standort is ignored.
            foreach (DataRow dr in pCodeFlags.Rows)
            {
                if (dr != null && DBNull.Value != dr["CodeFlag"])
                {
                    string sCF = dr["CodeFlag"].ToString();

                    if (!dtZenraVo.Columns.Contains(sCF))
                    {
                        // Added without a type, the column holds strings, so each Wert is stored
                        // as text whatever type the database returns.
                        dtZenraVo.Columns.Add(sCF);

                        // The inner join on TBL_INVENTAR_STANDORTE repeats a value once per
                        // location of the item. Items with no location row get no flag values at
                        // all, since their table row carries StandortID -1.
                        sql = @"SELECT
                                    TBL_INVENTAR_DATEN.InventarID,
                                    StandortID,
	                                Wert
                                FROM TBL_INVENTAR_DATEN
                                INNER JOIN TBL_INVENTAR ON TBL_INVENTAR.ID = TBL_INVENTAR_DATEN.InventarID
                                INNER JOIN TBL_FELDDEFINITIONEN on TBL_FELDDEFINITIONEN.ID = TBL_INVENTAR_DATEN.FeldDefinitionenID
                                INNER JOIN TBL_INVENTAR_STANDORTE on TBL_INVENTAR_STANDORTE.InventarID = TBL_INVENTAR_DATEN.InventarID
                                WHERE TBL_FELDDEFINITIONEN.CodeFlag = @CodeFlag";
                        DataAccessParameterCollection pmDaten = new DataAccessParameterCollection();
                        pmDaten.Add("@CodeFlag", sCF, SqlDbType.VarChar);

                        if (!pAlles)
                        {
                            sql += " AND (TBL_INVENTAR.Inventarnummer = @Inventarnummer)";
                            pmDaten.Add("@Inventarnummer", pInventarnummer, SqlDbType.VarChar);
                        }

                        // One query per flag. A full load with n flags runs n + 1 item queries,
                        // plus one for the flag list when none was given.
                        DataTable dtInventarDaten = dalHuDINV2.getDataTable(sql, pmDaten);

                        foreach (DataRow drInventarDaten in dtInventarDaten.Rows)
                        {
                            try
                            {
                                // Find looks up the (InventarID, StandortID) pair. A value with no
                                // matching row is dropped, and an exception from the lookup or the
                                // assignment skips only that value.
                                DataRow oDr = dtZenraVo.Rows.Find(new object[] { drInventarDaten["InventarID"], drInventarDaten["StandortID"] });
                                if (oDr != null)
                                {
                                    oDr[sCF] = drInventarDaten["Wert"];
                                }
                            }
                            catch (Exception)
                            {

                            }
                        }
                    }
                }
            }

            // The buffer is filled by full loads only, and later single-item calls are served
            // from it.
            if (pAlles) dtBuffer = dtZenraVo;
            // The returned table is the same object now held in dtBuffer after a full load. The
            // mapping overload copies it before changing it.
            return dtZenraVo;
        }

        /// <summary>
        /// Reads staging data in the same shape as the live load: master columns, then one column
        /// per CodeFlag found in mod_import_inventar_daten, and Datum exposed as TS. An empty
        /// Inventarnummer reads all staged rows.
        /// </summary>
        public DataTable getInventarData_von_Zwischentabelle(string Inventarnummer)
        {
            DataAccessParameterCollection pm = new DataAccessParameterCollection();

            // The flag list is restricted to the given Inventarnummer when there is one, so the
            // result only gets columns that this item actually uses.
            string sql = "SELECT CodeFlag FROM mod_import_inventar INNER JOIN mod_import_inventar_daten ON ID = InventarID";

            if (Inventarnummer.Length > 0)
            {
                sql += " WHERE (Inventarnummer = @Inventarnummer)";
                pm.Add("@Inventarnummer", Inventarnummer, SqlDbType.VarChar);
            }

            // The doubled space is harmless. GROUP BY gives each flag once, and ORDER BY 1 sorts
            // flags by name, which fixes the order of the @CF parameters below.
            sql += "  GROUP BY CodeFlag ORDER BY 1";

            DataTable dtCodeFlags = dalHuDINV2.getDataTable(sql, pm);

            pm = new DataAccessParameterCollection();

            // Unlike the live load there is no primary key, so several staged rows with the same
            // Inventarnummer, for example from repeated imports, are all returned.
            sql = @"SELECT 
                            ID,
                            Inventarnummer,
                            Bezeichnung,
                            Abteilung,
                            Warengruppe,
                            Kostenstelle,
                            Status,
                            Standort,
                            Menge,
                            Anlagennummer,
                            Mengeneinheit";
            // Each flag i becomes a correlated subquery bound to @CF i. With flags A and B the
            // select gains (… CodeFlag = @CF0 …) AS [A] and (… @CF1 …) AS [B].
            for (int i = 0; i < dtCodeFlags.Rows.Count; i++)
            {
                // The flag name is used as a bracketed alias with any ']' doubled, so flag names
                // with spaces or brackets still form valid column names.
                sql += ", (SELECT Wert FROM mod_import_inventar_daten WHERE (CodeFlag = @CF" + i + ") AND (InventarID = ID)) AS [" + Convert.ToString(dtCodeFlags.Rows[i][0]).Replace("]", "]]") + "]";
                pm.Add("@CF" + i, dtCodeFlags.Rows[i][0], SqlDbType.VarChar);
            }

            // Datum is the import time passed to save_to_Zwischentab. It is returned as TS, the
            // same column name the live load uses for its history timestamp.
            sql += ", Datum AS TS FROM mod_import_inventar";
            if (Inventarnummer.Length > 0)
            {
                sql += " WHERE (Inventarnummer = @Inventarnummer)";
                pm.Add("@Inventarnummer", Inventarnummer, SqlDbType.VarChar);
            }
            // Sorting by Datum, then ID, lists older imports first and keeps rows of one import in
            // insertion order.
            sql += " ORDER BY Datum, ID";

            DataTable dtTab = dalHuDINV2.getDataTable(sql, pm);
            dtTab.TableName = "ZT_Inventar";

            return dtTab;
        }
        #endregion

        #region Inventarvergleich

        /// <summary>
        /// Compares an import row with the live rows of the same Inventarnummer, taken as it stands
        /// with no prefix. This read is answered from dtBuffer once a full load has been made.
        /// </summary>
        public Ergebnis_des_Vergleichs Inventarvergleich_ZenraVo(DataRow dr, List<string> ExclutionList)
        {
            DataTable dt = getInventarData_von_ZenraVo(Convert.ToString(dr["Inventarnummer"]));
            return Inventarvergleich(dr, dt, ExclutionList);
        }

        /// <summary>
        /// True only if a staged row with the same data already exists. save_to_Zwischentab uses it
        /// to avoid staging the same row twice.
        /// </summary>
        private bool Inventarvergleich_Zwischentab(DataRow dr, List<string> ExclutionList)
        {
            string sInventarnummer = getZwischentabInventarnummer(dr);
            List<string> lstAusschluss = new List<string>(ExclutionList);
            // Staged rows carry the prefixed Inventarnummer, for example AB-123 against 123 in the
            // import row. In that case the number column would always differ, so it is left out of
            // the comparison.
            if (sInventarnummer != Convert.ToString(dr["Inventarnummer"])) lstAusschluss.Add("Inventarnummer");
            DataTable dt = getInventarData_von_Zwischentabelle(sInventarnummer);
            Ergebnis_des_Vergleichs result = Inventarvergleich(dr, dt, lstAusschluss);
            return result.Ergebnis;
        }

        /// <summary>
        /// Builds the Inventarnummer as save_to_Zwischentab stores it. Both must follow the same
        /// rule, or the duplicate check would never find earlier staged rows.
        /// </summary>
        private string getZwischentabInventarnummer(DataRow dr)
        {
            string sInventarnummer = Convert.ToString(getValue(dr, "Inventarnummer"));
            string sSpaltenname = configReader.InventarnummerPräfixSpalte;
            // With no prefix column configured, staging keeps the plain number.
            if (string.IsNullOrEmpty(sSpaltenname)) return sInventarnummer;
            string sPräfix = Convert.ToString(getValue(dr, sSpaltenname));
            // The prefix is not used when it is on the exception list, when the row has no such
            // column (getValue then gives DBNull, which converts to an empty string), or when it
            // is empty.
            if (configReader.InventarnummerPräfixSpalteAusnahmen.Contains(sPräfix)
                || !dr.Table.Columns.Contains(sSpaltenname)
                || string.IsNullOrEmpty(sPräfix)) return sInventarnummer;
            // Example: prefix "AB", separator "-" and number "123" give "AB-123".
            return sPräfix + configReader.InventarnummerPräfixSpalteTrennzeichen + sInventarnummer;
        }

        /// <summary>
        /// Result of Inventarvergleich: Ergebnis is true once an identical row was found, Text is
        /// the message or the list of differences, and Anzahl is the number of candidate rows
        /// compared.
        /// </summary>
        public class Ergebnis_des_Vergleichs
        {
            public bool Ergebnis;
            public string Text;
            public int Anzahl;
            public Ergebnis_des_Vergleichs(string Text, int Anzahl)
            {
                this.Ergebnis = false;
                this.Text = Text;
                this.Anzahl = Anzahl;
            }
        }

        /// <summary>
        /// Walks the candidate rows in order and stops at the first one with no difference.
        /// Otherwise Text collects the differences of every row, and Ergebnis stays false.
        /// </summary>
        private Ergebnis_des_Vergleichs Inventarvergleich(DataRow drMaster, DataTable dt, List<string> ExclutionList)
        {
            // No candidates means the item is new: Ergebnis stays false and Anzahl is 0.
            if (dt.Rows.Count == 0) return new Ergebnis_des_Vergleichs("Inventar ist neu.", dt.Rows.Count);

            // The default text is only kept if the loop ends without recording any difference.
            Ergebnis_des_Vergleichs result = new Ergebnis_des_Vergleichs("Inventar ist schon vorhanden.", dt.Rows.Count);
            // Marks whether the first block of differences has been written, since that block
            // replaces the default text instead of being appended to it.
            bool bFirstText = true;

            foreach (DataRow dr in dt.Rows)
            {
                string sText = "";
                // Only the master row's columns drive the comparison. Extra columns in the
                // candidate table, such as flags the import does not have, are ignored.
                for (int i = 0; i < drMaster.Table.Columns.Count; i++)
                {
                    // The name is trimmed for the exclusion check and the lookup in dt, while the
                    // master value is read by index, so a column named "Menge " in the import
                    // still matches Menge.
                    string colName = drMaster.Table.Columns[i].ColumnName.Trim();
                    if (!ExclutionList.Contains(colName))
                    {
                        if (dt.Columns.Contains(colName)) 
                        {
                            // Convert.ToString maps DBNull to an empty string, so a null cell and
                            // an empty cell compare as equal. Values are compared as trimmed text,
                            // so 5 and "5" match.
                            string sMasterWert = Convert.ToString(drMaster[i]);
                            string sWert = Convert.ToString(dr[colName]);

                            if (sMasterWert != null && sWert != null)
                            {
                                sMasterWert = sMasterWert.Trim();
                                sWert = sWert.Trim();

                                if ((sMasterWert ?? "") != (sWert ?? ""))
                                {
                                    sText += "\r\nUnterschied in Spalte '" + colName + "' (" + sMasterWert + "/" + sWert + ")";
                                }
                            }
                        }
                        else if (drMaster[i] != DBNull.Value) 
                        {
                            // A master column that dt lacks counts as a difference only when the
                            // master cell holds a value. A null cell in a column unknown to the
                            // other side is accepted.
                            sText += "\r\nSpalte '" + colName + "' ist nicht vorhanden";
                        }
                    }
                }
                // An empty sText means every compared column matched for this candidate row.
                if (sText.Length > 0)
                {
                    if (bFirstText)
                    {
                        // Substring(2) strips the leading "\r\n" that each difference line starts
                        // with.
                        result.Text = sText.Substring(2);
                        bFirstText = false;
                    }
                    else
                    {
                        // Later blocks already start with "\r\n", so together with the added one a
                        // blank line separates the differences of each candidate row.
                        result.Text += "\r\n" + sText;
                    }
                }
                else
                {
                    // One identical row is enough. The earlier difference text is replaced and the
                    // remaining rows are not checked.
                    result.Ergebnis = true;
                    result.Text = "Inventar ist schon vorhanden.";
                    break;
                }
            }

            return result;
        }

        #endregion
       
        #region InventarVereinzelGruppieren

        /// <summary>
        /// Splits each row with an integer Menge n &gt; 1 into n rows of Menge 1 and records the
        /// original number in the new SammelinventarID column. The table passed in is changed in
        /// place and returned.
        /// </summary>
        public DataTable InventarVereinzeln(DataTable Table)
        {
            // Adding the column fails if it already exists, so a table can only be split once.
            Table.Columns.Add("SammelinventarID");
            int n = 0;
            // The bound is fixed at the original row count, so the copies appended by ImportRow
            // are not split again.
            for (int iAnzahl = Table.Rows.Count, cnt = 0; cnt < iAnzahl; cnt++)
            {
                // A Menge that is not an integer, or that is missing from the table, leaves the
                // row unchanged, with an empty SammelinventarID.
                if (int.TryParse(Convert.ToString(getValue(Table.Rows[cnt], "Menge")), out n))
                {
                    if (n > 1)
                    {
                        DataRow dr = Table.NewRow();
                        string inv = Table.Rows[cnt]["Inventarnummer"].ToString();
                        dr = Table.Rows[cnt];
                        // Menge and SammelinventarID are set on the original row before copying,
                        // so every copy carries Menge 1 and the group key.
                        dr["Menge"] = 1;
                        dr["SammelinventarID"] = inv;
                        // Example: Inventarnummer A with Menge 3 appends copies A-1 and A-2, and
                        // the original row then becomes A-3.
                        for (int j = 1; j < n; j++)
                        {
                            dr["Inventarnummer"] = inv + "-" + j;
                            // ImportRow appends a copy of the row in its current state, taking the
                            // number set just before the call.
                            Table.ImportRow(Table.Rows[cnt]);
                        }
                        // The original row takes the last suffix, so the numbers 1 to n are each
                        // used once.
                        Table.Rows[cnt]["Inventarnummer"] = inv + "-" + n;
                    }
                }
            }
            return Table;
        }

        /// <summary>
        /// Reverses InventarVereinzeln: rows sharing a SammelinventarID are merged back into one
        /// row per group, carrying the group key as Inventarnummer and the row count as Menge. The
        /// table must contain a SammelinventarID column.
        /// </summary>
        public DataTable InventarGruppieren(DataTable Table)
        {
            // Clone copies only the schema. dtFinal collects the result; dtSammel collects the
            // rows that belong to a group.
            DataTable dtFinal = Table.Clone();
            DataTable dtSammel = Table.Clone();

            string sSammelinventarID = "";
            string sVorherigeSammelinventarID = "";

            // Rows without a group key pass through unchanged. Grouped rows whose Menge is null
            // are left out of the result.
            for (int i = 0; i < Table.Rows.Count; i++)
            {
                sSammelinventarID = Table.Rows[i]["SammelinventarID"].ToString();
                if (sSammelinventarID.Length > 0)
                {
                    if (Table.Rows[i]["Menge"] != DBNull.Value)
                    {
                        dtSammel.ImportRow(Table.Rows[i]);
                    }
                }
                else
                {
                    dtFinal.ImportRow(Table.Rows[i]);
                }
            }
            // Sorting by group key places the rows of each group next to each other, which the
            // single merge pass below relies on.
            DataView view = dtSammel.DefaultView;
            view.Sort = "SammelinventarID ASC";
            dtSammel = view.ToTable();

            if (dtSammel.Rows.Count > 0)
            {
                DataRow dr = dtSammel.NewRow();
                // The first row of each group becomes the row kept for that group; it is a row of
                // dtSammel and is changed in place.
                dr = dtSammel.Rows[0];
                sVorherigeSammelinventarID = dtSammel.Rows[0]["SammelinventarID"].ToString();
                dr["Inventarnummer"] = sVorherigeSammelinventarID;
                int n = 0;

                // Each further row with the same key adds 1 to the kept row's Menge. Example: A-1,
                // A-2 and A-3, each with Menge 1, give one row A with Menge 3. A Menge that is not
                // an integer is left as it is.
                for (int j = 1; j < dtSammel.Rows.Count; j++)
                {
                    sSammelinventarID = dtSammel.Rows[j]["SammelinventarID"].ToString();
                    if (sSammelinventarID == sVorherigeSammelinventarID)
                    {
                        if (int.TryParse(dr["Menge"].ToString(), out n))
                        {
                            dr["Menge"] = n + 1;
                        }
                    }
                    else
                    {
                        // A new key closes the previous group: its kept row is copied to dtFinal
                        // and the current row starts the next group.
                        dtFinal.ImportRow(dr);
                        dr = dtSammel.Rows[j];
                        dr["Inventarnummer"] = sSammelinventarID;
                    }
                    sVorherigeSammelinventarID = sSammelinventarID;
                }
                // The last group has no following key to close it, so it is written after the
                // loop.
                dtFinal.ImportRow(dr);
            }
            // The helper column is removed so the result has the same columns as the table before
            // splitting.
            dtFinal.Columns.Remove("SammelinventarID");

            // ToTable on a sorted view returns the rows in Inventarnummer order. The sort is by
            // text, so "A-10" comes before "A-2".
            view = dtFinal.DefaultView;
            view.Sort = "Inventarnummer ASC";
            dtFinal = view.ToTable();

            return dtFinal;
        }
  

        #endregion

      

        #region Zwischentabelle

        /// <summary>
        /// Writes every row that is not already staged to mod_import_inventar, with its other
        /// columns as CodeFlag/Wert pairs in mod_import_inventar_daten. dTime becomes Datum for
        /// every row of this call, and Vereinzeln splits rows by Menge first.
        /// </summary>
        public void save_to_Zwischentab(DataTable dtData, DateTime dTime, bool Vereinzeln)
        {
            // Without an Inventarnummer column nothing is written. The user sees a message box,
            // and no PerformStep is raised.
            if (!dtData.Columns.Contains("Inventarnummer"))
            {
                System.Windows.Forms.MessageBox.Show(
                    "Die gelesene Tabelle enthält keine Spalte von Inventarnummern. Die Daten können NICHT in die Datenbank übertragen werden.", 
                    "Datenimport", 
                    System.Windows.Forms.MessageBoxButtons.OK 
                );
            }
            else
            {
                SqlTransaction ta = null;
                // After splitting, the table also has a SammelinventarID column. It is not a
                // master column, so it is stored as a CodeFlag for each split row.
                if (Vereinzeln)
                {
                    dtData = InventarVereinzeln(dtData);
                }

                // Numeric Status values are translated into status names so that staging holds the
                // text that save_new_in_ZenraVo and save_to_ZenraVo later look up by name.
                bool bStatusIsNumeric = false;
                // The translated names go into a separate string column, since the Status column
                // may be typed in a way that cannot hold text.
                dtData.Columns.Add("Status_TEMP");
                dtData.Columns["Status_TEMP"].DataType = typeof(string);

                DataAccessParameterCollection pm = new DataAccessParameterCollection();

                // Every row must have a Status column here, as it is read without getValue. Only
                // values that parse as an integer start a lookup.
                for (int i = 0; i < dtData.Rows.Count; i++)
                {
                    string stat = dtData.Rows[i]["Status"].ToString();
                    int id = 0;
                    if( int.TryParse(stat, out id) )
                    {
                        string sqlStat = "SELECT Status FROM TBL_STATUS WHERE ID=@ID";
                        pm = new DataAccessParameterCollection();
                        pm.Add("@ID", id, SqlDbType.Int);
                        DataTable dtStatusValue = dalHuDINV2.getDataTable(sqlStat, pm);

                        // Only a lookup that finds exactly one row counts. Otherwise Status_TEMP
                        // stays null for that row.
                        if (dtStatusValue.Rows.Count == 1)                        {
                            dtData.Rows[i]["Status_TEMP"] = dtStatusValue.Rows[0][0];
                            bStatusIsNumeric = true;
                        }
                    }
                }
                // As soon as one row resolved, the whole Status column is replaced by Status_TEMP.
                // Rows that did not resolve then carry a null Status. When nothing resolved,
                // Status_TEMP stays empty everywhere and is never stored as a flag.
                if (bStatusIsNumeric)
                {
                    dtData.Columns.Remove("Status");
                    dtData.Columns["Status_TEMP"].ColumnName = "Status";
                }


                // One transaction per row, so a failing row is rolled back and reported while the
                // other rows are still saved.
                foreach (DataRow dr in dtData.Rows)
                {
                    try
                    {
                        // ID and TS are left out because they always differ between the import and
                        // staging.
                        if (!Inventarvergleich_Zwischentab(dr, new List<string>(new string[] { "ID", "TS" })))                        {
                            // Rows with an empty Inventarnummer are skipped without an error.
                            if (Convert.ToString(getValue(dr, "Inventarnummer")).Length > 0)
                            {
                                ta = dalHuDINV2.BeginTransaction();
                                pm = new DataAccessParameterCollection();

                                string sql = @" INSERT INTO mod_import_inventar
                                                (Datum,
                                                Inventarnummer,
                                                Bezeichnung,
                                                Abteilung,
                                                Warengruppe,
                                                Kostenstelle,
                                                Status,
                                                Standort,
                                                Menge,
                                                Anlagennummer,
                                                Mengeneinheit)
                                            VALUES
                                                (@Datum,
                                                @Inventarnummer,
                                                @Bezeichnung,
                                                @Abteilung,
                                                @Warengruppe,
                                                @Kostenstelle,
                                                @Status,
                                                @Standort,
                                                @Menge,
                                                @Anlagennummer,
                                                @Mengeneinheit)";
                                // Every row of this call gets the same Datum, which later groups
                                // them as one import in the TS column.
                                pm.Add("@Datum", dTime, SqlDbType.DateTime);

                                // Follows the prefix rule of getZwischentabInventarnummer, so the
                                // stored number matches what the duplicate check searched for.
                                string sSpaltenname = configReader.InventarnummerPräfixSpalte;
                                string sInventarnummer = "";
                                if (string.IsNullOrEmpty(sSpaltenname))
                                {
                                    sInventarnummer = Convert.ToString(getValue(dr, "Inventarnummer"));
                                    pm.Add("@Inventarnummer", getValue(dr, "Inventarnummer"), SqlDbType.VarChar);
                                }
                                else
                                {
                                    sInventarnummer = Convert.ToString(getValue(dr, "Inventarnummer"));
                                    string sPräfix = Convert.ToString(getValue(dr, sSpaltenname));

                                    // For a prefix on the exception list, a missing column or an
                                    // empty prefix, the plain number is stored.
                                    if (!configReader.InventarnummerPräfixSpalteAusnahmen.Contains(sPräfix))
                                    {
                                        if (
                                            dr != null
                                            && 
                                            dr.Table != null
                                            && 
                                            dr.Table.Columns.Contains(sSpaltenname) 
                                            &&
                                            !string.IsNullOrEmpty(sPräfix)
                                            )
                                        {
                                            sInventarnummer = sPräfix;
                                            sInventarnummer += configReader.InventarnummerPräfixSpalteTrennzeichen;
                                            sInventarnummer += Convert.ToString(getValue(dr, "Inventarnummer"));
                                            pm.Add("@Inventarnummer", sInventarnummer, SqlDbType.VarChar);
                                        }
                                        else
                                        {
                                            pm.Add("@Inventarnummer", sInventarnummer, SqlDbType.VarChar);
                                        }
                                    }
                                    else
                                    {
                                        pm.Add("@Inventarnummer", sInventarnummer, SqlDbType.VarChar);
                                    }
                                }

                                pm.Add("@Bezeichnung", getValue(dr, "Bezeichnung"), SqlDbType.VarChar);
                                pm.Add("@Abteilung", getValue(dr, "Abteilung"), SqlDbType.VarChar);
                                pm.Add("@Warengruppe", getValue(dr, "Warengruppe"), SqlDbType.VarChar);
                                pm.Add("@Kostenstelle", getValue(dr, "Kostenstelle"), SqlDbType.VarChar);
                                pm.Add("@Status", getValue(dr, "Status"), SqlDbType.VarChar);
                                pm.Add("@Standort", getValue(dr, "Standort"), SqlDbType.VarChar);
                                pm.Add("@Menge", getValue(dr, "Menge"), SqlDbType.VarChar);
                                pm.Add("@Anlagennummer", getValue(dr, "Anlagennummer"), SqlDbType.VarChar);
                                pm.Add("@Mengeneinheit", getValue(dr, "Mengeneinheit"), SqlDbType.VarChar);

                                // Only a negative return value counts as failure. Zero rows
                                // affected does not raise an error.
                                int i = dalHuDINV2.ExecuteNonQuery(sql, pm, ta);
                                if (i < 0) throw new Exception("Keine Daten geschrieben.");

                                pm = new DataAccessParameterCollection();
                                pm.Add("@Inventarnummer", sInventarnummer, SqlDbType.VarChar);
                                // The new ID is read back as the highest ID with this
                                // Inventarnummer, inside the same transaction. Earlier staged rows
                                // with the same number have lower IDs, so the row just inserted is
                                // found.
                                int invID = ToInt(dalHuDINV2.getScalar("SELECT MAX(ID) FROM mod_import_inventar WHERE Inventarnummer = @Inventarnummer", pm, ta));

                                // These columns belong to the header row. Every other column of
                                // the table is stored as a CodeFlag named after the column.
                                List<string> lstStammdaten = new List<string>(new string[] { "ID", "Inventarnummer", "Bezeichnung", "Abteilung", "Warengruppe", "Kostenstelle", "Status", "Standort", "Menge", "Anlagennummer", "Mengeneinheit", "TS" });

                                sql = "INSERT INTO mod_import_inventar_daten (InventarID, CodeFlag, Wert) VALUES (@InventarID, @CodeFlag, @Wert)";
                                foreach (DataColumn dc in dr.Table.Columns)
                                {
                                    if (!lstStammdaten.Contains(dc.ColumnName))
                                    {
                                        // Empty cells, including DBNull, are not stored, so
                                        // reading back gives null for those flags.
                                        if (Convert.ToString(dr[dc]).Length > 0)
                                        {
                                            pm = new DataAccessParameterCollection();
                                            pm.Add("@InventarID", invID, SqlDbType.Int);
                                            pm.Add("@CodeFlag", dc.ColumnName, SqlDbType.VarChar);
                                            pm.Add("@Wert", getValue(dr, dc.ColumnName), SqlDbType.VarChar);
                                            i = dalHuDINV2.ExecuteNonQuery(sql, pm, ta);
                                            if (i < 0) throw new Exception("Keine Daten geschrieben.");
                                        }
                                    }
                                }

                                // Committed only after the header and all flag rows are written,
                                // so a staged item never lacks part of its flag values.
                                dalHuDINV2.EndTransaction(ta, true);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // The error goes to the status line and to the error handler with the
                        // row's contents. The row's transaction is rolled back and the loop
                        // continues with the next row.
                        string message = "Fehler beim Speichern in die Zwischentabelle: " + e.Message;
                        GlobalData.setStatusText(message);
                        GarbeRa.GarbeRa ex = new GarbeRa.GarbeRa(message, GarbeRa.GarbeRaLevel.Error, e);
                        if (dtData != null) ex.Data.Add("Anzahl Datensätze", dtData.Rows.Count);
                        if (dr != null) ex.Data.Add(dr.Table.TableName + ".Rows[" + dr.Table.Rows.IndexOf(dr) + "]", RowToString(dr));
                        new GarbeRa.GarbeRaHandler().Handle(ex);
                        dalHuDINV2.EndTransaction(ta, false);
                    }

                    // Raised for every row, including skipped and failed ones.
                    if (PerformStep != null) PerformStep();
                }
            }
        }

        #endregion

        #region save_in_ZenraVo
        /// <summary>
        /// Applies the staged rows to the live data. Each row's status column (iStatusCol) and
        /// action column (iWriteCol) decide whether the item is created, updated, extended or only
        /// removed from staging. Errors are collected and shown in one message box at the end.
        /// </summary>
        public void save_in_ZenraVo(DataTable dtData, int iStatusCol, int iWriteCol, List<string> lstExclusionList)
        {
            // Columns on the exclusion list are treated like master columns, so they are never
            // written as CodeFlag values.
            List<string> lstStammdaten = getStammdaten(lstExclusionList);
            // Loaded once for all rows: each CodeFlag mapped to its field definition ID. A flag
            // created during the run is not in this map.
            Dictionary<string, int> CodeFlags = getCodeFlags();
            // Shared by all rows. A column that could not be resolved is added once and is then
            // skipped for every later row, so it is reported only once.
            List<string> missingCodeFlags = new List<string>();

            SqlTransaction ta = null;
            string ZenraVoErrors = "";
            foreach (DataRow dr in dtData.Rows)
            {
                try
                {
                    // One transaction per row, covering item creation, all updates and the staging
                    // delete together.
                    ta = dalHuDINV2.BeginTransaction();

                    Status.eStatus StatusOrigin = Status.ToEnumStatus(dr[iStatusCol]);
                    Status.eAktion WriteCommand = Status.ToEnumAktion(dr[iWriteCol]);

                    // A new item is created before the action runs. save_new_in_ZenraVo returns -1
                    // and does nothing if the Inventarnummer already exists, and the update that
                    // follows sets location, quantity and flags.
                    if (StatusOrigin == Status.eStatus.neu) save_new_in_ZenraVo(dr, ta);

                    switch (WriteCommand)
                    {
                        case Status.eAktion.Aktualisieren:
                            save_to_ZenraVo(dr, ta, lstStammdaten, CodeFlags, missingCodeFlags, true);
                            break;
                        // Erweitern fills only missing values; existing values are left as they
                        // are.
                        case Status.eAktion.Erweitern:
                            save_to_ZenraVo(dr, ta, lstStammdaten, CodeFlags, missingCodeFlags, false);
                            break;
                        // For Ignorieren the staging row is deleted only when the status says
                        // identical. Other rows stay in staging for a later run. A new item
                        // created above still stays, without a location.
                        case Status.eAktion.Ignorieren:
                            if (StatusOrigin == Status.eStatus.identisch) delete_from_Zwischentab(dr["ID"], ta);
                            break;
                        // Any other action throws, so the row is rolled back and appears in the
                        // error list.
                        default:
                            throw new Exception("Nicht unterstützte Aktion '" + dr[iWriteCol] + "' zum Speichern.");
                    }

                    // Commit. This also makes permanent the staging delete done inside
                    // save_to_ZenraVo.
                    dalHuDINV2.EndTransaction(ta, true);
                }
                catch (Exception e)
                {
                    // Each failed row adds one line with its Inventarnummer to the summary shown
                    // after the loop.
                    ZenraVoErrors += "\r\nInventarnummer " + Convert.ToString(getValue(dr, "Inventarnummer")) + ": " + e.Message;
                    string message = "Fehler beim Speichern der Daten: " + e.Message;
                    GlobalData.setStatusText(message);
                    GarbeRa.GarbeRa ex = new GarbeRa.GarbeRa(message, GarbeRa.GarbeRaLevel.Error, e);
                    if (dtData != null) ex.Data.Add("Anzahl Datensätze", dtData.Rows.Count);
                    new GarbeRa.GarbeRaHandler().Handle(ex);
                    // After the rollback, location type and field IDs created in this transaction
                    // may no longer exist. Resetting them makes setStandardStandort look them up
                    // again.
                    dalHuDINV2.EndTransaction(ta, false);
                    this.StandortTypID = -1;
                    this.StandortFeldID = -1;
                }

                if (PerformStep != null) PerformStep();
            }

            // The unresolved columns are joined as ", A, B", and Substring(2) removes the leading
            // ", ".
            string sFehlendeSpalten = "";
            foreach (string sCodeFlag in missingCodeFlags)
            {
                sFehlendeSpalten += ", " + sCodeFlag;
            }
            if (sFehlendeSpalten.Length > 0) sFehlendeSpalten = "\r\n\r\nFolgende Spalten waren nicht in der Mappingtabelle definiert (beim Import ignoriert):\r\n" + sFehlendeSpalten.Substring(2);

            // One message box per run: success plus the ignored columns, or the error list plus
            // the ignored columns.
            if (ZenraVoErrors.Length == 0) System.Windows.Forms.MessageBox.Show("Import erfolgreich abgeschlossen." + sFehlendeSpalten, "Import");
            else System.Windows.Forms.MessageBox.Show(ZenraVoErrors + sFehlendeSpalten, "Fehler beim Speichern der Daten", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Creates a live item from a staged row inside the caller's transaction and returns its
        /// new ID, or -1 if the number already exists. Every failure is logged and rethrown, so the
        /// caller rolls the row back.
        /// </summary>
        private int save_new_in_ZenraVo(DataRow dr, SqlTransaction ta)
        {
            try
            {
                string sInventarnummer = Convert.ToString(getValue(dr, "Inventarnummer"));
                string sBezeichnung = Convert.ToString(getValue(dr, "Bezeichnung"));
                string sAbteilung = Convert.ToString(getValue(dr, "Abteilung"));
                string sWarengruppe = Convert.ToString(getValue(dr, "Warengruppe"));
                string sKostenstelle = Convert.ToString(getValue(dr, "Kostenstelle"));
                string sStatus = Convert.ToString(getValue(dr, "Status"));
                string sAnlagennummer = Convert.ToString(getValue(dr, "Anlagennummer"));
                string sMengeneinheit = Convert.ToString(getValue(dr, "Mengeneinheit"));

                // One query with scalar subqueries always returns exactly one row. A name that is
                // not found gives null in its column, which ToInt turns into -1.
                string sql = @"SELECT 
									(SELECT ID FROM tbl_inventar WHERE Inventarnummer = @Inventarnummer) AS InventarID, 
									(SELECT ID FROM tbl_abteilungen WHERE Name = @Abteilung) AS AbteilungsID, 
									(SELECT ID FROM tbl_warengruppen WHERE Name = @Warengruppe) AS WarengruppenID, 
									(SELECT ID FROM tbl_kostenstellen WHERE Name = @Kostenstelle) AS KostenstellenID, 
									(SELECT ID FROM tbl_status WHERE Status = @Status) AS StatusID,
									(SELECT ID FROM tbl_inventar_mengeneinheiten WHERE Bezeichnung = @Mengeneinheit) AS MengeneinheitID";
                DataAccessParameterCollection pm = new DataAccessParameterCollection();
                pm.Add("@Inventarnummer", sInventarnummer, SqlDbType.VarChar);
                pm.Add("@Abteilung", sAbteilung, SqlDbType.VarChar);
                pm.Add("@Warengruppe", sWarengruppe, SqlDbType.VarChar);
                pm.Add("@Kostenstelle", sKostenstelle, SqlDbType.VarChar);
                pm.Add("@Status", sStatus, SqlDbType.VarChar);
                pm.Add("@Mengeneinheit", sMengeneinheit, SqlDbType.VarChar);
                DataTable dt = dalHuDINV2.getDataTable(sql, pm, ta);
                DataRow drData = dt.Rows[0];
                int AbteilungsID = ToInt(getValue(drData, "AbteilungsID"));
                int WarengruppenID = ToInt(getValue(drData, "WarengruppenID"));
                int? KostenstellenID = ToInt(getValue(drData, "KostenstellenID"));
                int StatusID = ToInt(getValue(drData, "StatusID"));
                int? MengeneinheitID = ToInt(getValue(drData, "MengeneinheitID"));

                // An existing item is not an error: -1 tells the caller nothing was created, and
                // save_to_ZenraVo then updates it.
                if (ToInt(getValue(drData, "InventarID")) > 0) return -1;
                if (sInventarnummer.Length == 0) throw new Exception("Die Inventarnummer darf nicht leer sein.");
                if (sBezeichnung.Length == 0) throw new Exception("Die Bezeichnung darf nicht leer sein.");

                // Product group and department are required. A missing one is created only if
                // configReader.Stammdaten_anlegen is set and a name is given; otherwise the row
                // fails.
                if (WarengruppenID < 0 || sWarengruppe.Length == 0)
                {
                    if (configReader.Stammdaten_anlegen && sWarengruppe.Length > 0) WarengruppenID = createWarengruppe(sWarengruppe, ta);
                    else throw new Exception("Die Warengruppe '" + sWarengruppe + "' konnte nicht aufgelöst werden.");
                }
                if (AbteilungsID < 0 || sAbteilung.Length == 0)
                {
                    if (configReader.Stammdaten_anlegen && sAbteilung.Length > 0) AbteilungsID = createAbteilung(sAbteilung, ta);
                    else throw new Exception("Die Abteilung '" + sAbteilung + "' konnte nicht aufgelöst werden.");
                }
                // Cost centre is optional. If it cannot be found or created, null is passed to the
                // stored procedure.
                if (KostenstellenID < 0 || sKostenstelle.Length == 0)
                {
                    if (configReader.Stammdaten_anlegen && sKostenstelle.Length > 0) KostenstellenID = createKostenstelle(sKostenstelle, ta);
                    else KostenstellenID = null;
                }
                // Status and unit are never created. An unknown or empty name resolves to -1 and
                // stops the row.
                if (StatusID < 0) throw new Exception("Der Status '" + sStatus + "' konnte nicht aufgelöst werden.");
                if (MengeneinheitID < 0) throw new Exception("Die Mengeneinheit '" + sMengeneinheit + "' konnte nicht aufgelöst werden.");


                #region Inventar anlegen
                sql = "hudiv_addInventar";
                DataAccessParameterCollection parmIA = new DataAccessParameterCollection();
                // The number is trimmed only for the insert, while the existence check above used
                // the untrimmed value.
                parmIA.Add("@Inventarnummer", sInventarnummer.TrimStart().TrimEnd(), SqlDbType.VarChar);
                parmIA.Add("@ParentID", DBNull.Value, SqlDbType.Int);
                parmIA.Add("@Bezeichnung", sBezeichnung, SqlDbType.VarChar);
                parmIA.Add("@WarengruppenID", WarengruppenID, SqlDbType.Int);
                parmIA.Add("@AbteilungsID", AbteilungsID, SqlDbType.Int);
                parmIA.Add("@KostenstellenID", KostenstellenID, SqlDbType.Int);
                parmIA.Add("@StatusID", StatusID, SqlDbType.Int);
                parmIA.Add("@Anlagennummer", sAnlagennummer, SqlDbType.VarChar);
                parmIA.Add("@MengeneinheitID", MengeneinheitID, SqlDbType.Int);
                parmIA.Add("@BenutzerID", BenutzerID, SqlDbType.Int);

                // The procedure's result is taken as the new item ID. A result of zero or less
                // counts as failure.
                int invID = ToInt(dalHuDINV2.excecuteStoredProcedure(sql, parmIA, ta));
                if (invID <= 0) throw new Exception("Neues Inventar '" + sInventarnummer + "' konnte nicht angelegt werden.");
                else return invID;
                #endregion
            }
            catch (Exception e)
            {
                // Logged here with the full row, then rethrown with the Inventarnummer in front of
                // the original message, which save_in_ZenraVo puts into the summary.
                string message = "Fehler beim Speichern neuer Daten: " + e.Message;
                GlobalData.setStatusText(message);
                GarbeRa.GarbeRa ex = new GarbeRa.GarbeRa(message, GarbeRa.GarbeRaLevel.Error, e);
                if (dr != null) ex.Data.Add(dr.Table.TableName + ".Rows[" + dr.Table.Rows.IndexOf(dr) + "]", RowToString(dr));
                new GarbeRa.GarbeRaHandler().Handle(ex);
                throw new Exception("Neues Inventar '" + getValue(dr, "Inventarnummer") + "' konnte nicht angelegt werden.\n" + e.Message, e);
            }
        }

        /// <summary>
        /// Brings an existing live item in line with a staged row. With overwrite, differing values
        /// are replaced; without it, only missing values are filled. CodeFlag columns are inserted,
        /// updated, deleted or reported as unresolvable. Finally the staging row is deleted inside
        /// the same transaction.
        /// </summary>
        private void save_to_ZenraVo(DataRow dr, SqlTransaction ta, List<string> StammdatenListePlus, Dictionary<string, int> CodeFlags, List<string> missingCodeFlags, bool overwrite)
        {
            string sInventarnummer = Convert.ToString(getValue(dr, "Inventarnummer"));
            string sBezeichnung = Convert.ToString(getValue(dr, "Bezeichnung"));
            string sAbteilung = Convert.ToString(getValue(dr, "Abteilung"));
            string sWarengruppe = Convert.ToString(getValue(dr, "Warengruppe"));
            string sKostenstelle = Convert.ToString(getValue(dr, "Kostenstelle"));
            string sStatus = Convert.ToString(getValue(dr, "Status"));
            string sStandort = Convert.ToString(getValue(dr, "Standort"));
            // iMenge stays 0 when Menge cannot be read as an integer, and the row's cell is set to
            // 0 as well.
            int iMenge = 0; if (!int.TryParse(Convert.ToString(getValue(dr, "Menge")), out iMenge)) dr["Menge"] = 0; // wenn nicht als Zahl lesbar, dann ersetzen

            DataAccessParameterCollection pm = new DataAccessParameterCollection();
            // One query returns the current (ist) IDs of the item and the target (soll) IDs
            // resolved by name. TOP 1 takes a single ID when several master records share a name.
            string sql = @"SELECT 
									ID, 
									Inventarnummer,
                                    Bezeichnung,
									AbteilungsID AS ist_AbteilungsID, 
									(SELECT TOP 1 ID FROM tbl_abteilungen WHERE Name = @Abteilung) AS soll_AbteilungsID, 
									WarengruppenID AS ist_WarengruppenID, 
									(SELECT TOP 1 ID FROM tbl_warengruppen WHERE Name = @Warengruppe) AS soll_WarengruppenID, 
									KostenstellenID AS ist_KostenstellenID, 
									(SELECT TOP 1 ID FROM tbl_kostenstellen WHERE Name = @Kostenstelle) AS soll_KostenstellenID, 
									Status AS ist_StatusID,
									(SELECT TOP 1 ID FROM tbl_status WHERE Status = @Status) AS soll_StatusID";
            // Every non-master column gets a subquery returning the item's stored value for that
            // CodeFlag as ist_<column>. For example, a column Farbe is bound to @CF_0 and returned
            // as [ist_Farbe].
            int iCF = 0;
            foreach (DataColumn dc in dr.Table.Columns)
            {
                if (!StammdatenListePlus.Contains(dc.ColumnName))
                {
                    string sCFNummer = Convert.ToString(iCF++);
                    sql += ", (SELECT Wert FROM tbl_inventar_daten INNER JOIN tbl_felddefinitionen ON FeldDefinitionenID = tbl_felddefinitionen.ID WHERE (CodeFlag = @CF_" + sCFNummer + ") AND (InventarID = tbl_inventar.ID)) AS [ist_" + dc.ColumnName.Replace("]", "]]") + "]";
                    pm.Add("@CF_" + sCFNummer, dc.ColumnName, SqlDbType.VarChar);
                }
            }
            // If several items share the Inventarnummer, ORDER BY 1 with Rows[0] below takes the
            // one with the lowest ID.
            sql += " FROM tbl_inventar WHERE Inventarnummer = @Inventarnummer ORDER BY 1";

            pm.Add("@Abteilung", sAbteilung, SqlDbType.VarChar);
            pm.Add("@Warengruppe", sWarengruppe, SqlDbType.VarChar);
            pm.Add("@Kostenstelle", sKostenstelle, SqlDbType.VarChar);
            pm.Add("@Status", sStatus, SqlDbType.VarChar);
            pm.Add("@Inventarnummer", sInventarnummer, SqlDbType.VarChar);
            DataTable dt = dalHuDINV2.getDataTable(sql, pm, ta);

            // The item must exist. For rows with status neu it was created earlier in the same
            // transaction, so it is found here.
            if (dt.Rows.Count == 0) throw new Exception("Inventar '" + sInventarnummer + "' konnte nicht gefunden werden.");

            DataRow drData = dt.Rows[0];

            int InventarID = ToInt(getValue(drData, "ID"));
            string InventarBezeichnung = Convert.ToString(getValue(drData, "Bezeichnung"));
            int ist_AbteilungsID = ToInt(getValue(drData, "ist_AbteilungsID"));
            int soll_AbteilungsID = ToInt(getValue(drData, "soll_AbteilungsID"));
            int ist_WarengruppenID = ToInt(getValue(drData, "ist_WarengruppenID"));
            int soll_WarengruppenID = ToInt(getValue(drData, "soll_WarengruppenID"));
            int ist_KostenstellenID = ToInt(getValue(drData, "ist_KostenstellenID"));
            int soll_KostenstellenID = ToInt(getValue(drData, "soll_KostenstellenID"));
            int ist_StatusID = ToInt(getValue(drData, "ist_StatusID"));
            int soll_StatusID = ToInt(getValue(drData, "soll_StatusID"));
            // An unknown status name becomes 0, which is then written as the item's status
            // whenever the update below applies.
            if (soll_StatusID < 0) soll_StatusID = 0;

            int InventarStandortID = -1;
            int ist_Menge = 0;
            int ist_StandortID = -1;
            // Looks for the item at a location whose full name, built by dbo.fnGetStandortName,
            // equals the row's Standort. The result maps StandortID to Menge.
            Dictionary<int, int> MengenUndStandorte = getList("SELECT StandortID, Menge FROM tbl_inventar INNER JOIN tbl_inventar_standorte ON tbl_inventar.ID = InventarID INNER JOIN tbl_standorte ON StandortID = tbl_standorte.ID WHERE (Inventarnummer = @Key1 AND dbo.fnGetStandortName('', tbl_standorte.ID) = @Key2)", sInventarnummer, sStandort, ta);
            if (MengenUndStandorte.Count > 0)
            {
                // Only the first location found is used, together with its current quantity.
                foreach (int StandortID in MengenUndStandorte.Keys)
                {
                    InventarStandortID = StandortID;
                    break;
                }
                // ToInt turns a null Menge into -1, and a negative ist_Menge forces the quantity
                // update below.
                ist_Menge = MengenUndStandorte[InventarStandortID];
                ist_StandortID = InventarStandortID;
            }
            else
            {
                // The item is not at that location yet: find an existing location with that name
                // so it can be added. This lookup does not run in the transaction. If none is
                // found, ist_StandortID stays -1 and a new location may be created below.
                List<int> lstSollStandortID = getList("SELECT ID FROM tbl_standorte WHERE dbo.fnGetStandortName('', ID) = @Key", sStandort);
                if (lstSollStandortID.Count > 0)
                {
                    foreach (int StandortID in lstSollStandortID)
                    {
                        ist_StandortID = StandortID;
                        break;
                    }
                }
            }



            // The name is replaced when it differs and overwrite is set, or when the item has no
            // name; the comparison is exact, including case.
            if ((!sBezeichnung.Equals(InventarBezeichnung) && overwrite) || InventarBezeichnung.Length == 0)
            {
                pm = new DataAccessParameterCollection();
                pm.Add("@InventarID", InventarID, SqlDbType.Int);
                pm.Add("@Bezeichnung", sBezeichnung, SqlDbType.VarChar);
                pm.Add("@BenutzerID", BenutzerID, SqlDbType.Int);
                int i = Convert.ToInt32(dalHuDINV2.excecuteStoredProcedure("hudiv_updateInventar_Bezeichnung", pm, ta));
                if (i < 0) throw new Exception("Aktualisierung der InventarStammdaten (Bezeichnung = '" + sBezeichnung + "') ist fehlgeschlagen.");
            }

            // ist_AbteilungsID is -1 when the item has no department, so a missing department is
            // filled even without overwrite.
            if ((soll_AbteilungsID != ist_AbteilungsID && overwrite) || ist_AbteilungsID < 0)
            {
                // With creation enabled, an empty department name makes createAbteilung throw.
                // Without it, an unresolved name reaches the throw below.
                if (soll_AbteilungsID < 0 && configReader.Stammdaten_anlegen) soll_AbteilungsID = createAbteilung(sAbteilung, ta);
                if (soll_AbteilungsID >= 0)
                {
                    pm = new DataAccessParameterCollection();
                    pm.Add("@InventarID", InventarID, SqlDbType.Int);
                    pm.Add("@AbteilungsID", soll_AbteilungsID, SqlDbType.Int);
                    pm.Add("@BenutzerID", BenutzerID, SqlDbType.Int);
                    int i = Convert.ToInt32(dalHuDINV2.excecuteStoredProcedure("hudiv_updateInventar_Abteilung", pm, ta));
                    if (i < 0) throw new Exception("Aktualisierung der InventarStammdaten (AbteilungsID = " + soll_AbteilungsID + ") ist fehlgeschlagen.");
                }
                else throw new Exception("Aktualisierung der InventarStammdaten (Abteilung = '" + sAbteilung + "', AbteilungsID = " + soll_AbteilungsID + ") ist nicht möglich. Ändern Sie ggf. in der Konfiguration die Option 'Stammdaten anlegen' auf '1'.");
            }

            if ((soll_WarengruppenID != ist_WarengruppenID && overwrite) || ist_WarengruppenID < 0)
            {
                if (soll_WarengruppenID < 0 && configReader.Stammdaten_anlegen) soll_WarengruppenID = createWarengruppe(sWarengruppe, ta);
                if (soll_WarengruppenID >= 0)
                {
                    pm = new DataAccessParameterCollection();
                    pm.Add("@InventarID", InventarID, SqlDbType.Int);
                    pm.Add("@WarengruppenID", soll_WarengruppenID, SqlDbType.Int);
                    pm.Add("@BenutzerID", BenutzerID, SqlDbType.Int);
                    int i = Convert.ToInt32(dalHuDINV2.excecuteStoredProcedure("hudiv_updateInventar_Warengruppe", pm, ta));
                    if (i < 0) throw new Exception("Aktualisierung der InventarStammdaten (Warengruppe = '" + sWarengruppe + "', WarengruppenID = " + soll_WarengruppenID + ") ist fehlgeschlagen.");
                }
                else throw new Exception("Aktualisierung der InventarStammdaten (WarengruppenID = " + soll_WarengruppenID + ") ist nicht möglich. Ändern Sie ggf. in der Konfiguration die Option 'Stammdaten anlegen' auf '1'.");
            }

            // A missing cost centre is filled only when the row names one; with overwrite, a
            // differing ID is replaced.
            if ((soll_KostenstellenID != ist_KostenstellenID && overwrite) || (ist_KostenstellenID < 0 && sKostenstelle.Length > 0))
            {
                if (soll_KostenstellenID < 0 && configReader.Stammdaten_anlegen) soll_KostenstellenID = createKostenstelle(sKostenstelle, ta);
                if (soll_KostenstellenID >= 0)
                {
                    pm = new DataAccessParameterCollection();
                    pm.Add("@InventarID", InventarID, SqlDbType.Int);
                    pm.Add("@KostenstellenID", soll_KostenstellenID, SqlDbType.Int);
                    pm.Add("@GrundID", -1, SqlDbType.Int);
                    pm.Add("@BenutzerID", BenutzerID, SqlDbType.Int);
                    int i = Convert.ToInt32(dalHuDINV2.excecuteStoredProcedure("hudiv_updateInventar_Kostenstelle", pm, ta));
                    if (i < 0) throw new Exception("Aktualisierung der InventarStammdaten (Kostenstelle = '" + sKostenstelle + "', KostenstellenID = " + soll_KostenstellenID + ") ist fehlgeschlagen.");
                }
                else throw new Exception("Aktualisierung der InventarStammdaten (Kostenstelle = '" + sKostenstelle + "', KostenstellenID = " + soll_KostenstellenID + ") ist nicht möglich. Ändern Sie ggf. in der Konfiguration die Option 'Stammdaten anlegen' auf 1.");
            }

            // Status is never created. With overwrite, any difference is written, and an
            // unresolved name writes 0.
            if ((soll_StatusID != ist_StatusID && overwrite) || ist_StatusID < 0)
            {
                if (soll_StatusID < 0)
                {
                    soll_StatusID = 0;
                }
                pm = new DataAccessParameterCollection();
                pm.Add("@InventarID", InventarID, SqlDbType.Int);
                pm.Add("@Status", soll_StatusID, SqlDbType.Int);
                pm.Add("@BenutzerID", BenutzerID, SqlDbType.Int);
                int i = Convert.ToInt32(dalHuDINV2.excecuteStoredProcedure("hudiv_updateInventar_Status", pm, ta));
                if (i < 0) throw new Exception("Aktualisierung der InventarStammdaten (Status = '" + sStatus + "', StatusID = " + soll_StatusID + ") ist fehlgeschlagen.");
            }



            // If the item is not at the named location, the location is added with the row's
            // quantity, after creating the location if it does not exist.
            if (InventarStandortID < 0)
            {
                // createStandort needs the location type and field IDs, which setStandardStandort
                // resolves or creates on first use.
                if (ist_StandortID < 0 && configReader.Stammdaten_anlegen) ist_StandortID = createStandort(sStandort, ta);
                if (ist_StandortID >= 0)
                {
                    pm = new DataAccessParameterCollection();
                    pm.Add("@InventarID", InventarID, SqlDbType.Int);
                    pm.Add("@StandortID", ist_StandortID, SqlDbType.Int);
                    pm.Add("@Menge", iMenge, SqlDbType.Int);
                    pm.Add("@BenutzerID", BenutzerID, SqlDbType.Int);
                    int i = Convert.ToInt32(dalHuDINV2.excecuteStoredProcedure("hudiv_addInventar_Standort", pm, ta));
                    if (i < 0) throw new Exception("Aktualisierung der InventarStammdaten (Standort = " + sStandort + "', Menge = " + iMenge + ") ist fehlgeschlagen.");
                }
                else throw new Exception("Aktualisierung der InventarStammdaten (Standort = " + sStandort + "', Menge = " + iMenge + ") ist nicht möglich. Ändern Sie ggf. in der Konfiguration die Option 'Stammdaten anlegen' auf '1'.");
            }
            else if ((iMenge != ist_Menge && overwrite) || ist_Menge < 0)
            {
                // Otherwise only the quantity at the existing location is updated, when it differs
                // with overwrite set or when no quantity is stored.
                pm = new DataAccessParameterCollection();
                pm.Add("@InventarID", InventarID, SqlDbType.Int);
                pm.Add("@StandortID", ist_StandortID, SqlDbType.Int);
                pm.Add("@Menge", iMenge, SqlDbType.Int);
                pm.Add("@BenutzerID", BenutzerID, SqlDbType.Int);
                int i = Convert.ToInt32(dalHuDINV2.excecuteStoredProcedure("hudiv_updateInventar_Standort", pm, ta));
                if (i < 0) throw new Exception("Aktualisierung der InventarStammdaten (Standort = " + sStandort + "', Menge = " + iMenge + ") ist fehlgeschlagen.");
            }


            // Maps field definition ID to the stored value for this item, read inside the
            // transaction so it sees values written earlier in this row.
            Dictionary<int, string> curCFDList = getCodeFlags(InventarID, ta);

            foreach (DataColumn dc in dr.Table.Columns)
            {
                bool bStammdatenSpalte = StammdatenListePlus.Contains(dc.ColumnName);
                // Compares the row value with the stored ist_ value by type and value. For master
                // columns, and for columns absent from drData, the stored side is DBNull.
                bool bInventarDatenkorrekt = object.Equals(getValue(dr, dc.ColumnName), getValue(drData, "ist_" + dc.ColumnName));
                bool bInMissingCodeFlags = missingCodeFlags.Contains(dc.ColumnName);
                bool bInCodeFlags = CodeFlags.ContainsKey(dc.ColumnName);
                bool bInInventarFlags = false;
                // A flag counts as present for the item only if its lowest definition ID from
                // getCodeFlags() has a stored value.
                if (bInCodeFlags) bInInventarFlags = curCFDList.ContainsKey(CodeFlags[dc.ColumnName]);
                // Only DBNull counts as empty. An empty string is a value and would be inserted or
                // updated.
                bool bInventarDatenNull = getValue(dr, dc.ColumnName) == DBNull.Value;
                bool bUeberschreiben = overwrite;

                string sAction = "";

                // Nothing is done for master columns, for values that already match, or for
                // columns already reported as unresolvable.
                if (!bStammdatenSpalte && !bInventarDatenkorrekt && !bInMissingCodeFlags)
                {
                    // Inventardatensatz ist nicht eine Stammdatenspalte UND nicht korrekt UND ist nicht in den missingCodeFlags
                    if (bInCodeFlags && !bInInventarFlags && !bInventarDatenNull) sAction = "insert";
                    // Inventardatensatz ist in den CodeFlags UND nicht vorhanden
                    if (bInInventarFlags && !bInventarDatenNull && bUeberschreiben) sAction = "update";
                    // Inventardatensatz ist in den CodeFlags UND vorhanden UND nicht leer UND soll überschrieben werden
                    if (bInInventarFlags && bInventarDatenNull && bUeberschreiben) sAction = "delete";
                    // Inventardatensatz ist in den CodeFlags UND vorhanden UND leer UND soll überschrieben werden
                    if (!bInCodeFlags && !bInventarDatenNull) sAction = "error";
                    // Inventardatensatz ist NICHT in den CodeFlags UND NICHT leer
                }
                // Of the four cases at most one applies to any column, and in Erweitern mode
                // neither update nor delete can be chosen.
                if (sAction.Length > 0)
                {
                    pm = new DataAccessParameterCollection();
                    switch (sAction)
                    {
                        case "insert":
                            pm.Add("@InventarID", InventarID, SqlDbType.Int);
                            pm.Add("@FelddefinitionenID", CodeFlags[dc.ColumnName], SqlDbType.Int);
                            pm.Add("@Wert", getValue(dr, dc.ColumnName), SqlDbType.VarChar);
                            pm.Add("@BenutzerID", BenutzerID, SqlDbType.Int);
                            int i = Convert.ToInt32(dalHuDINV2.excecuteStoredProcedure("hudiv_addInventar_Daten", pm, ta));
                            if (i < 0) throw new Exception("Erweiterung der erweiterten Inventardaten (Felddefinition = '" + dc.ColumnName + "', Wert = '" + getValue(dr, dc.ColumnName) + "') ist fehlgeschlagen.");
                            break;
                        case "update":
                            pm.Add("@InventarID", InventarID, SqlDbType.Int);
                            pm.Add("@FelddefinitionenID", CodeFlags[dc.ColumnName], SqlDbType.Int);
                            pm.Add("@Wert", getValue(dr, dc.ColumnName), SqlDbType.VarChar);
                            pm.Add("@BenutzerID", BenutzerID, SqlDbType.Int);
                            i = Convert.ToInt32(dalHuDINV2.excecuteStoredProcedure("hudiv_updateInventar_Daten", pm, ta));
                            if (i < 0) throw new Exception("Aktualisierung der erweiterten Inventardaten (Felddefinition = '" + dc.ColumnName + "', Wert = '" + getValue(dr, dc.ColumnName) + "') ist fehlgeschlagen.");
                            break;
                        case "delete":
                            pm.Add("@InventarID", InventarID, SqlDbType.Int);
                            pm.Add("@FelddefinitionenID", CodeFlags[dc.ColumnName], SqlDbType.Int);
                            pm.Add("@BenutzerID", BenutzerID, SqlDbType.Int);
                            i = Convert.ToInt32(dalHuDINV2.excecuteStoredProcedure("hudiv_deleteInventar_Daten", pm, ta));
                            if (i < 0) throw new Exception("Löschen der erweiterten Inventardaten (Felddefinition = '" + dc.ColumnName + "', Wert = '" + getValue(dr, dc.ColumnName) + "') ist fehlgeschlagen.");
                            break;
                        // An unknown column is logged and remembered but does not fail the row, so
                        // its other data is still saved.
                        case "error":
                            missingCodeFlags.Add(dc.ColumnName);
                            string message = "Import der erweiterten Inventardaten ist fehlgeschlagen. Kann Spalte '" + dc.ColumnName + "' nicht auflösen.";
                            GlobalData.setStatusText(message);
                            GarbeRa.GarbeRa ex = new GarbeRa.GarbeRa(message, GarbeRa.GarbeRaLevel.Error);
                            ex.Data.Add("Spaltenname", dc.ColumnName);
                            new GarbeRa.GarbeRaHandler().Handle(ex);
                            break;
                    }
                }
            }

            // The staging row is deleted in the same transaction, so it disappears only if the
            // whole row commits.
            delete_from_Zwischentab(getValue(dr, "ID"), ta);
        }

        /// <summary>
        /// Creates a department by name and, if the procedure returns a positive ID, grants the
        /// standard permission for it. An empty name throws before any write.
        /// </summary>
        private int createAbteilung(string pBezeichnung, SqlTransaction ta)
        {
            if (pBezeichnung.Length == 0) throw new Exception("Die Abteilungsbezeichnung darf nicht leer sein.");
            DataAccessParameterCollection pm = new DataAccessParameterCollection();
            pm.Add("@Bezeichnung", pBezeichnung, SqlDbType.VarChar);
            pm.Add("@Aktiv", true, SqlDbType.Bit);
            pm.Add("@PARENTID", DBNull.Value, SqlDbType.Int);
            int AbteilungsID = ToInt(dalHuDINV2.excecuteStoredProcedure("[hudiv_addAbteilung]", pm, ta));
            // A result of zero or less is returned without a permission row, and the callers treat
            // a negative value as unresolved.
            if (AbteilungsID > 0) createBerechtigung(AbteilungsID, RechteTypID_Abteilung, ta);
            return AbteilungsID;
        }

        /// <summary>
        /// Creates an active top-level product group with the name given and no further details,
        /// then grants the standard permission for it.
        /// </summary>
        private int createWarengruppe(string pBezeichnung, SqlTransaction ta)
        {
            if (pBezeichnung.Length == 0) throw new Exception("Die Warengruppenbezeichnung darf nicht leer sein.");
            DataAccessParameterCollection pm = new DataAccessParameterCollection();
            pm.Add("@ParentID", DBNull.Value, SqlDbType.Int);
            pm.Add("@Bezeichnung", pBezeichnung, SqlDbType.VarChar);
            pm.Add("@Kennung", DBNull.Value, SqlDbType.VarChar);
            pm.Add("@Nutzungsdauer", DBNull.Value, SqlDbType.Int);
            pm.Add("@GWG", false, SqlDbType.Bit);
            pm.Add("@Aktiv", true, SqlDbType.Bit);
            int WarengruppenID = ToInt(dalHuDINV2.excecuteStoredProcedure("[hudiv_addWarengruppe]", pm, ta));
            if (WarengruppenID > 0) createBerechtigung(WarengruppenID, RechteTypID_Warengruppe, ta);
            return WarengruppenID;
        }

        /// <summary>
        /// Creates an active cost centre with the fixed prefix "KST" and no number, then grants the
        /// standard permission for it.
        /// </summary>
        private int createKostenstelle(string pName, SqlTransaction ta)
        {
            if (pName.Length == 0) throw new Exception("Die Kostenstellenbezeichnung darf nicht leer sein.");
            DataAccessParameterCollection pm = new DataAccessParameterCollection();
            pm.Add("@Bezeichnung", pName, SqlDbType.VarChar);
            pm.Add("@Nummer", DBNull.Value, SqlDbType.VarChar);
            pm.Add("@Aktiv", true, SqlDbType.Bit);
            pm.Add("@Praefix", "KST", SqlDbType.VarChar);
            int KostenstellenID = ToInt(dalHuDINV2.excecuteStoredProcedure("[hudiv_addKostenstelle]", pm, ta));
            if (KostenstellenID > 0) createBerechtigung(KostenstellenID, RechteTypID_Kostenstelle, ta);
            return KostenstellenID;
        }

        /// <summary>
        /// Creates an active top-level location with the configured type and field, under the first
        /// code not yet used among top-level locations of that type and field.
        /// </summary>
        private int createStandort(string pBezeichnung, SqlTransaction ta)
        {
            if (pBezeichnung.Length == 0) throw new Exception("Die Standortbezeichnung darf nicht leer sein.");
            // Must run before getStandortCode, since the code search filters on StandortTypID and
            // StandortFeldID.
            setStandardStandort(ta);
            string sCode = getStandortCode(configReader.StandortIndexLaenge, ta);

            DataAccessParameterCollection pm = new DataAccessParameterCollection();
            pm.Add("@ParentID", DBNull.Value, SqlDbType.Int);
            pm.Add("@Name", pBezeichnung, SqlDbType.VarChar);
            pm.Add("@TypID", StandortTypID, SqlDbType.Int);
            pm.Add("@FeldID", StandortFeldID, SqlDbType.Int);
            pm.Add("@Code", sCode, SqlDbType.VarChar);
            pm.Add("@Aktiv", true, SqlDbType.Bit);
            pm.Add("@inListe", true, SqlDbType.Bit); 
            int StandortID = ToInt(dalHuDINV2.excecuteStoredProcedure("hudiv_addStandort", pm, ta));
            // Unlike the other create methods, a negative ID throws, so no permission is written
            // for a failed location.
            if (StandortID < 0) throw new Exception("Anlegen der InventarStammdaten (Standort = " + pBezeichnung + ") ist fehlgeschlagen.");
            createBerechtigung(StandortID, RechteTypID_Standort, ta);
            return StandortID;
        }

        /// <summary>
        /// Find or create, inside the caller's transaction, the language row, the two label texts,
        /// the location type, the location field and their link. The resulting IDs are cached in
        /// StandortTypID and StandortFeldID.
        /// </summary>
        private void setStandardStandort(SqlTransaction ta)
        {
            // Cached IDs are reused until save_in_ZenraVo resets them after a rollback.
            if (StandortTypID > 0 && StandortFeldID > 0) return;

            string sPraefix = configReader.StandortPraefix;
            string sStandortTypBezeichnung = sPraefix + "TypenBezeichnung";
            string sStandortFeldBezeichnung = sPraefix + "FeldBezeichnung";
            int iStandortIndexLaenge = configReader.StandortIndexLaenge;


            // Each step below follows the same pattern: look up by its natural key, and insert
            // only when ToInt reports -1.
            DataAccessParameterCollection pm = new DataAccessParameterCollection();
            pm.Add("@Sprache", "Deutsch", SqlDbType.VarChar);
            int SpracheID = ToInt(dalHuDINV2.getScalar("SELECT id FROM tbl_sprachen WHERE Name = @Sprache", pm, ta));
            if (SpracheID < 0)
            {
                pm = new DataAccessParameterCollection();
                pm.Add("@Sprache", "Deutsch", SqlDbType.VarChar);
                dalHuDINV2.ExecuteNonQuery("INSERT INTO tbl_sprachen (Name) VALUES (@Sprache)", pm, ta);
                pm = new DataAccessParameterCollection();
                pm.Add("@Sprache", "Deutsch", SqlDbType.VarChar);
                SpracheID = ToInt(dalHuDINV2.getScalar("SELECT id FROM tbl_sprachen WHERE Name = @Sprache", pm, ta));
            }

            // The type label is the configured prefix followed by "TypenBezeichnung", for example
            // "LTypenBezeichnung" for prefix "L".
            pm = new DataAccessParameterCollection();
            pm.Add("@SprachID", SpracheID, SqlDbType.Int);
            pm.Add("@Text", sStandortTypBezeichnung, SqlDbType.VarChar);
            int BezeichnungID_STypen = ToInt(dalHuDINV2.getScalar("SELECT id FROM tbl_bezeichnungen WHERE SprachID = @SprachID AND Text = @Text", pm, ta));
            if (BezeichnungID_STypen < 0)
            {
                pm = new DataAccessParameterCollection();
                pm.Add("@SprachID", SpracheID, SqlDbType.Int);
                pm.Add("@Text", sStandortTypBezeichnung, SqlDbType.VarChar);
                pm.Add("@Beschreibung", "automatisch generiert vom InventarImporter", SqlDbType.VarChar);
                BezeichnungID_STypen = ToInt(dalHuDINV2.excecuteStoredProcedure("hudiv_addBezeichnung", pm, ta));
            }

            // A type is matched on CodeFlag "S", the prefix and its label together. A type with
            // the same prefix but another label is not reused.
            pm = new DataAccessParameterCollection();
            pm.Add("@CodeFlag", "S", SqlDbType.VarChar);
            pm.Add("@Praefix", sPraefix, SqlDbType.VarChar);
            pm.Add("@BezeichnungID", BezeichnungID_STypen, SqlDbType.Int);
            StandortTypID = ToInt(dalHuDINV2.getScalar("SELECT id FROM tbl_standorttypen WHERE CodeFlag = @CodeFlag AND Praefix = @Praefix AND BezeichnungID = @BezeichnungID", pm, ta));
            if (StandortTypID < 0)
            {
                pm = new DataAccessParameterCollection();
                pm.Add("@CodeFlag", "S", SqlDbType.VarChar);
                pm.Add("@Praefix", sPraefix, SqlDbType.VarChar);
                pm.Add("@BezeichnungID", BezeichnungID_STypen, SqlDbType.Int);
                StandortTypID = ToInt(dalHuDINV2.excecuteStoredProcedure("hudiv_addStandortDefinition", pm, ta));
            }


            // The field label is built from the same prefix, followed by "FeldBezeichnung".
            pm = new DataAccessParameterCollection();
            pm.Add("@SprachID", SpracheID, SqlDbType.Int);
            pm.Add("@Text", sStandortFeldBezeichnung, SqlDbType.VarChar);
            int BezeichnungID_SFelder = ToInt(dalHuDINV2.getScalar("SELECT id FROM tbl_bezeichnungen WHERE SprachID = @SprachID AND Text = @Text", pm, ta));
            if (BezeichnungID_SFelder < 0)
            {
                pm = new DataAccessParameterCollection();
                pm.Add("@SprachID", SpracheID, SqlDbType.Int);
                pm.Add("@Text", sStandortFeldBezeichnung, SqlDbType.VarChar);
                pm.Add("@Beschreibung", "automatisch generiert vom InventarImporter", SqlDbType.VarChar);
                BezeichnungID_SFelder = ToInt(dalHuDINV2.excecuteStoredProcedure("hudiv_addBezeichnung", pm, ta));
            }

            // The field starts at index 0 and spans configReader.StandortIndexLaenge characters,
            // the same length getStandortCode uses for new codes.
            pm = new DataAccessParameterCollection();
            pm.Add("@IndexStart", 0, SqlDbType.Int);
            pm.Add("@IndexLaenge", iStandortIndexLaenge, SqlDbType.Int);
            pm.Add("@BezeichnungID", BezeichnungID_SFelder, SqlDbType.Int);
            StandortFeldID = ToInt(dalHuDINV2.getScalar("SELECT id FROM tbl_standortfelder WHERE IndexStart = @IndexStart AND IndexLaenge = @IndexLaenge AND BezeichnungID = @BezeichnungID", pm, ta));
            if (StandortFeldID < 0)
            {
                pm = new DataAccessParameterCollection();
                pm.Add("@IndexStart", 0, SqlDbType.Int);
                pm.Add("@IndexLaenge", iStandortIndexLaenge, SqlDbType.Int);
                pm.Add("@BezeichnungID", BezeichnungID_SFelder, SqlDbType.Int);
                StandortFeldID = ToInt(dalHuDINV2.excecuteStoredProcedure("hudiv_addStandortFeld", pm, ta));
            }

            // The link between type and field is inserted only if it does not exist yet, so
            // repeated calls do not duplicate it.
            pm = new DataAccessParameterCollection();
            pm.Add("@TypID", StandortTypID, SqlDbType.Int);
            pm.Add("@FeldID", StandortFeldID, SqlDbType.Int);
            int i = ToInt(dalHuDINV2.getScalar("SELECT COUNT(*) FROM tbl_standorttypen_felder WHERE TypID = @TypID AND FeldID = @FeldID", pm, ta));
            if (i == 0)
            {
                pm = new DataAccessParameterCollection();
                pm.Add("@TypID", StandortTypID, SqlDbType.Int);
                pm.Add("@FeldID", StandortFeldID, SqlDbType.Int);
                dalHuDINV2.ExecuteNonQuery("INSERT INTO tbl_standorttypen_felder (TypID, FeldID) VALUES (@TypID, @FeldID)", pm, ta); 
            }
        }
        
        /// <summary>
        /// Returns the first base-36 code with Stellen places, counting from all zeros, that is not
        /// already used. Example: with Stellen 2 and codes 00 and 01 taken, the result is 02. It
        /// returns null once all 36^Stellen codes are used.
        /// </summary>
        private string getStandortCode(int Stellen, SqlTransaction ta)
        {
            List<string> vorhandeneCodes = getList("SELECT code FROM tbl_standorte WHERE TypID = @ID1 AND FeldID = @ID2 AND ParentID IS NULL", StandortTypID, StandortFeldID, ta);
            // With Stellen 3 the search can try up to 46656 codes; the existing codes are read
            // once before the loop.
            double max = Math.Pow(36, Stellen);
            for (long counter = 0; counter < max; counter++)
            {
                string sCode = encode36(counter, Stellen);
                if (!vorhandeneCodes.Contains(sCode)) return sCode;
            }
            return null;
        }

        /// <summary>
        /// Writes zahl in base 36 with the digits 0–9 and then A–Z, left-padded with zeros to
        /// stellen places. Example: 37 with stellen 3 gives 011, and 35 gives 00Z. A longer result
        /// is not shortened.
        /// </summary>
        private string encode36(long zahl, int stellen)
        {
            // Zero leaves the loop at once, and padding turns the empty string into all zeros.
            if (zahl < 0) return null;

            string result = "";
            while (zahl > 0)
            {
                long r = zahl % 36;
                // 65 is the character code of 'A', so remainder 10 maps to A and 35 to Z.
                if (r < 10) result = r + result;
                else result = ((char)(65 + r - 10)).ToString() + result;
                zahl = zahl / 36;
            }
            return result.PadLeft(stellen, '0');
        }

        /// <summary>
        /// Grants a newly created object the 'open' right for its permission type and links that
        /// permission to the Admin group. All three statements run in the caller's transaction.
        /// </summary>
        private void createBerechtigung(int ObjectID, int RechteTypID, SqlTransaction ta)
        {
            DataAccessParameterCollection pm = new DataAccessParameterCollection();
            pm.Add("@RechteTypID", RechteTypID, SqlDbType.Int);
            pm.Add("@RechteID", RechteID_open, SqlDbType.Int);
            pm.Add("@ObjektID", ObjectID, SqlDbType.Int);
            // Inserts first, then reads the new permission ID back by the same three values,
            // inside the transaction.
            dalHuDINV2.ExecuteNonQuery("INSERT INTO tbl_berechtigungen (RechteTypID, RechteID, ObjektID) VALUES (@RechteTypID, @RechteID, @ObjektID)", pm, ta);

            pm = new DataAccessParameterCollection();
            pm.Add("@RechteTypID", RechteTypID, SqlDbType.Int);
            pm.Add("@RechteID", RechteID_open, SqlDbType.Int);
            pm.Add("@ObjektID", ObjectID, SqlDbType.Int);
            int id = ToInt(dalHuDINV2.getScalar("SELECT id FROM tbl_berechtigungen WHERE RechteTypID = @RechteTypID AND RechteID = @RechteID AND ObjektID = @ObjektID", pm, ta));

            // The Admin group ID comes from the constructor. If no group matched, -1 is inserted
            // as the group.
            pm = new DataAccessParameterCollection();
            pm.Add("@GruppenID", GruppenID_Admin, SqlDbType.Int);
            pm.Add("@BerechtigungsID", id, SqlDbType.Int);
            dalHuDINV2.ExecuteNonQuery("INSERT INTO tbl_gruppen_berechtigungen (GruppenID, BerechtigungsID) VALUES (@GruppenID, @BerechtigungsID)", pm, ta);
        }

        /// <summary>
        /// Deletes the staging header row with this ID inside the given transaction. A null or
        /// empty ID becomes -1 through ToInt.
        /// </summary>
        public void delete_from_Zwischentab(object id, SqlTransaction ta)
        {
            DataAccessParameterCollection pm = new DataAccessParameterCollection();
            pm.Add("@ID", ToInt(id), SqlDbType.Int);
            int i = dalHuDINV2.ExecuteNonQuery("DELETE FROM mod_import_inventar WHERE id = @ID", pm, ta);
        }        
        #endregion

        #region SQLInquiry
        /// <summary>
        /// Names of the master-data columns, that is, the columns never treated as CodeFlags.
        /// </summary>
        public List<string> getStammdaten()
        {
            return getStammdaten(new List<string>());
        }
        /// <summary>
        /// Reads the column names of the item table joined with its location table and renames the
        /// foreign-key columns to the names used in import tables. The names in lstAdded are
        /// appended if not already present.
        /// </summary>
        private List<string> getStammdaten(List<string> lstAdded)
        {
            // WHERE 1 = 0 returns no rows but the full column schema, so the list follows the
            // database columns without reading data.
            DataTable dtTemp = dalHuDINV2.getDataTable("SELECT * FROM tbl_inventar INNER JOIN tbl_inventar_standorte ON tbl_inventar.ID = InventarID WHERE 1 = 0", new DataAccessParameterCollection());
            List<string> lstStammdaten = new List<string>();
            foreach (DataColumn dc in dtTemp.Columns)
            {
                // The foreign-key columns are stored by ID in the database but named by their text
                // in import rows, for example AbteilungsID as Abteilung.
                switch (dc.ColumnName)
                {
                    case "AbteilungsID":
                        lstStammdaten.Add("Abteilung");
                        break;
                    case "WarengruppenID":
                        lstStammdaten.Add("Warengruppe");
                        break;
                    case "KostenstellenID":
                        lstStammdaten.Add("Kostenstelle");
                        break;
                    case "StandortID":
                        lstStammdaten.Add("Standort");
                        break;
                    case "MengeneinheitID":
                        lstStammdaten.Add("Mengeneinheit");
                        break;
                    default:
                        lstStammdaten.Add(dc.ColumnName);
                        break;
                }
            }

            // Used by save_in_ZenraVo to add the exclusion list, so those columns are handled like
            // master columns.
            foreach (string sSpalte in lstAdded)
            {
                if (!lstStammdaten.Contains(sSpalte)) lstStammdaten.Add(sSpalte);
            }

            return lstStammdaten;
        }

        /// <summary>
        /// Maps each CodeFlag to the lowest definition ID that carries it. Values for the flag are
        /// always written to that definition.
        /// </summary>
        public Dictionary<string, int> getCodeFlags()
        {
            DataTable dt;
            dt = dalHuDINV2.getDataTable("SELECT CodeFlag, MIN(ID) AS FelddefinitionenID FROM tbl_felddefinitionen GROUP BY CodeFlag HAVING (CodeFlag IS NOT NULL) ORDER BY CodeFlag", new DataAccessParameterCollection());
            Dictionary<string, int> CodeFlags = new Dictionary<string,int>();
            foreach (DataRow dr in dt.Rows) CodeFlags.Add(Convert.ToString(dr["CodeFlag"]), ToInt(dr["FelddefinitionenID"]));
            return CodeFlags;
        }

        /// <summary>
        /// Current CodeFlag values of one item, keyed by definition ID and read inside the
        /// transaction. Dictionary.Add throws if the item has two values for the same definition.
        /// </summary>
        private Dictionary<int, string> getCodeFlags(int InventarID, SqlTransaction ta)
        {
            DataAccessParameterCollection pm = new DataAccessParameterCollection();
            pm.Add("@InventarID", InventarID, SqlDbType.Int);
            DataTable dt;
            dt = dalHuDINV2.getDataTable("SELECT FeldDefinitionenID, Wert FROM tbl_inventar_daten WHERE (InventarID = @InventarID) ORDER BY 1", pm, ta);
            Dictionary<int, string> CodeFlags = new Dictionary<int, string>();
            foreach (DataRow dr in dt.Rows) CodeFlags.Add(ToInt(dr["FelddefinitionenID"]), Convert.ToString(dr["Wert"]));
            return CodeFlags;
        }

        private List<int> getList(string sql, string key)
        {
            DataAccessParameterCollection pm = new DataAccessParameterCollection();
            pm.Add("@Key", key, SqlDbType.VarChar);
            DataTable dt = dalHuDINV2.getDataTable(sql, pm);
            List<int> values = new List<int>();

            foreach (DataRow dr in dt.Rows)
            {
                int i = ToInt(dr[0]);
                if (!values.Contains(i)) values.Add(i);
            }

            return values;
        }

        private List<string> getList(string sql, int id1, int id2, SqlTransaction ta)
        {
            List<string> values = new List<string>();
            DataAccessParameterCollection pm = new DataAccessParameterCollection();
            pm.Add("@ID1", id1, SqlDbType.Int);
            pm.Add("@ID2", id2, SqlDbType.Int);

            DataTable dt = dalHuDINV2.getDataTable(sql, pm, ta);
            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    string s = Convert.ToString(dr[0]);
                    if (!values.Contains(s)) values.Add(s);
                }
            }

            return values;
        }

        private Dictionary<int, int> getList(string sql, string key1, string key2, SqlTransaction ta)
        {
            DataAccessParameterCollection pm = new DataAccessParameterCollection();
            pm.Add("@Key1", key1, SqlDbType.VarChar);
            pm.Add("@Key2", key2, SqlDbType.VarChar);

            DataTable dt = dalHuDINV2.getDataTable(sql, pm, ta);

            Dictionary<int, int> values = new Dictionary<int, int>();
            foreach (DataRow dr in dt.Rows)
            {
                int i = ToInt(dr[0]);
                int j = ToInt(dr[1]);
                // If a key occurs twice, the first value read wins.
                if (!values.ContainsKey(i)) values.Add(i, j);
            }

            return values;
        }

        #endregion

        #region Hilfsmethoden

        /// <summary>
        /// Reads a cell by column name. A missing column gives DBNull instead of an exception, so
        /// optional import columns can be read like empty ones.
        /// </summary>
        private object getValue(DataRow dr, string col)
        {
            try
            {
                // Contains matches column names case-insensitively, like the indexer after it.
                if (dr.Table.Columns.Contains(col)) return dr[col];
                return DBNull.Value;
            }
            catch (Exception e)
            {
                // Any other failure, for example a null row, is logged with the row contents and
                // column name, and DBNull is returned so the caller carries on.
                string message = "Fehler beim Auslesen einer Datenzelle: " + e.Message;
                GlobalData.setStatusText(message);
                GarbeRa.GarbeRa ex = new GarbeRa.GarbeRa(message, GarbeRa.GarbeRaLevel.Error, e);
                if (dr != null) ex.Data.Add(dr.Table.TableName + ".Rows[" + dr.Table.Rows.IndexOf(dr) + "]", RowToString(dr));
                if (col != null) ex.Data.Add("columnname", col);
                new GarbeRa.GarbeRaHandler().Handle(ex);
                return DBNull.Value;
            }
        }

        /// <summary>
        /// -1 stands for "no value" throughout this class, which is why callers test for &lt; 0.
        /// Other values pass through Convert.ToInt32, which throws for text that is not a number.
        /// </summary>
        private int ToInt(object value)
        {
            // value.Equals("") matches only an empty string, so a blank DataRow cell or scalar
            // result also yields -1.
            if (value == null || value == DBNull.Value || value.Equals("")) return -1;
            return Convert.ToInt32(value);
        }

        /// <summary>
        /// Formats a row as "Col1=value1, Col2=value2" for error logs, or null for a null row.
        /// </summary>
        private string RowToString(DataRow dr)
        {
            string s = null;
            if (dr != null)
            {
                for (int i = 0; i < dr.Table.Columns.Count; i++)
                {
                    s += ", " + dr.Table.Columns[i] + "=" + dr[i];
                }
                // Removes the ", " in front of the first pair.
                if (s.Length > 1) s = s.Substring(2);
            }
            return s;
        }

        #endregion

        #region Sonstiges

        /// <summary>
        /// Gibt den Titel der letzten Ebene eines Zweigs des Standortbaums zurück
        /// </summary>
        /// <param name="pInventarID">Um die Inventarsatzes herauszufinden, der an dem entsprechenden Standort liegt</param>
        /// <param name="pStandortebene">Die Standortebene, dessen Titel zurückzugeben ist</param>
        /// <param name="pStandortID">Relevant bei der wiederholten Ausführung der Methode für einen bestimmten Standort</param>
        /// <returns>Standorttitel</returns>
        public string GetStandortEbeneByInventarID(int pInventarID, int pStandortebene, int pStandortID)
        {
            // An empty string is returned when no location is found at the requested level.
            string sReturn = "";

            // Unbekannte Liste von InventarStandort-Sätzen
            List<ZenraVo.BLL.InventarStandort> lstInventarStandort = new List<ZenraVo.BLL.InventarStandort>();

            // Locations come from the host's location dictionary, not from a database query.
            ZenraVo.BLL.StandortDictionary sd = GlobalData.Host.Standorte;
            int next = pStandortID;
            // The starting location is added once here and again in the first pass of the loop
            // below.
            ZenraVo.BLL.InventarStandort addItem = new ZenraVo.BLL.InventarStandort(pInventarID, next, decimal.One);
            lstInventarStandort.Add(addItem);

            // Schleife über alle möglichen Ebenen
            int counter = next;
            // Walks from the starting location up through its Parent links to the root, adding
            // each location. The loop ends at a location without a parent or at an ID the
            // dictionary does not know.
            while (true)
            {
                ZenraVo.BLL.Standort standort = sd.Get(counter);
                addItem  = new ZenraVo.BLL.InventarStandort(pInventarID, counter, decimal.One);
                lstInventarStandort.Add(addItem);
                if (standort != null && standort.Parent != null)
                {
                    counter = standort.Parent.ID;
                }
                else
                {
                    break;
                }
            }

            // The list runs from the start upwards. For a start S with parent P and root R it
            // holds S, S, P, R.
            if( lstInventarStandort.Count >= pStandortebene )
            {

                // The index is counted back from the end of the list. In the S, S, P, R example
                // level 1 gives index 2, which is P; an index below 0 is raised to 0, the starting
                // location.
                int index = lstInventarStandort.Count - pStandortebene - 1;
                if (index < 0) index = 0;
                int standortID = lstInventarStandort[index].StandortID;

                ZenraVo.BLL.Standort standort = sd.Get(standortID);
                if (standort != null)
                {
                    sReturn = standort.Bezeichnung;
                }
            }
            return sReturn;
        }
        #endregion
    }
}
