using System;
using System.Collections.Generic;
using System.Data;
using ZenraVo.DAL;

namespace ZenraVo.BLL
{
  public partial class PersonalDB
    {
        #region Wegfall

        #region Update Dieststgruppe
        /// <summary>
        /// Inserts one pTBL_PERSONAL_DIENSTGRADE row that links the person to DienstgradID within
        /// the given group; ZugewiesenAb is written to the ZUGEWIESENVON column and ZugewiesenBis
        /// to ZUGEWIESENBIS.
        /// </summary>
        public void AddDienstGrad_ToPersonal(Personal Personal, Dienstgradgruppe Dienstgradgruppe, int oldDienstGradID, int DienstgradID, DateTime ZugewiesenAb, object ZugewiesenBis)
        {
            DataAccessParameterCollection lstParams = new DataAccessParameterCollection();
            String strSQLAnweisung = "Insert into pTBL_PERSONAL_DIENSTGRADE (PERSONALID," +
                                                                          "DIENSTGRADID," +
                                                                          "DienstgradgruppenID, " +
                                                                          "ZUGEWIESENVON, " +
                                                                          "ZUGEWIESENBIS) " +
                                                                          "VALUES (" +
                                                                          "@PersonalID," +
                                                                          "@DienstgradID," +
                                                                          "@DienstgradgruppenID," +
                                                                          "@ZugewiesenAb, " +
                                                                          "@ZugewiesenBis)";

            lstParams.Add("@ZugewiesenAb", ZugewiesenAb, System.Data.SqlDbType.DateTime);
            // A null ZugewiesenBis is sent as DBNull, so the row gets SQL NULL as its end; the
            // overlap queries at the end of this class read a NULL end as an assignment that has
            // not ended. Any non-null object is passed as a DateTime-typed parameter.
            if (ZugewiesenBis != null)
                lstParams.Add("@ZugewiesenBis", ZugewiesenBis, System.Data.SqlDbType.DateTime);
            else
                lstParams.Add("@ZugewiesenBis", System.DBNull.Value, System.Data.SqlDbType.DateTime);
            // Personal and Dienstgradgruppe are dereferenced here, so a null argument throws
            // NullReferenceException before any statement reaches the database.
            lstParams.Add("@PersonalID", Personal.ID, System.Data.SqlDbType.Int);
            lstParams.Add("@DienstgradgruppenID", Dienstgradgruppe.ID, System.Data.SqlDbType.Int);
            lstParams.Add("@DienstgradID", DienstgradID, System.Data.SqlDbType.Int);
            dal.sendStatement(strSQLAnweisung, lstParams);
        }

        /// <summary>
        /// Same insert as the overload above without the extra rank ID argument; its parameters use
        /// upper-case names that match the upper-case placeholders in this SQL text.
        /// </summary>
        public void AddDienstGrad_ToPersonal(Personal Personal, Dienstgradgruppe Dienstgradgruppe, int DienstgradID, DateTime ZugewiesenAb, object ZugewiesenBis)
        {
            DataAccessParameterCollection lstParams = new DataAccessParameterCollection();
            String strSQLAnweisung = "Insert into pTBL_PERSONAL_DIENSTGRADE (PERSONALID," +
                                                                          "DIENSTGRADID," +
                                                                          "DienstgradgruppenID, " +
                                                                          "ZUGEWIESENVON, " +
                                                                          "ZUGEWIESENBIS) " +
                                                                          "VALUES (" +
                                                                          "@PersonalID," +
                                                                          "@DienstgradID," +
                                                                          "@DienstgradgruppenID," +
                                                                          "@ZUGEWIESENVON, " +
                                                                          "@ZUGEWIESENBIS)";

            lstParams.Add("@ZUGEWIESENVON", ZugewiesenAb, System.Data.SqlDbType.DateTime);
            lstParams.Add("@PersonalID", Personal.ID, System.Data.SqlDbType.Int);
            lstParams.Add("@DienstgradID", DienstgradID, System.Data.SqlDbType.Int);
            lstParams.Add("@DienstgradgruppenID", Dienstgradgruppe.ID, System.Data.SqlDbType.Int);
            // Same null rule as the other overload: no end date means a NULL end column.
            if (ZugewiesenBis != null)
                lstParams.Add("@ZUGEWIESENBIS", ZugewiesenBis, System.Data.SqlDbType.DateTime);
            else
                lstParams.Add("@ZUGEWIESENBIS", System.DBNull.Value, System.Data.SqlDbType.DateTime);
            dal.sendStatement(strSQLAnweisung, lstParams);
        }
        #endregion

        #region DienstgradGruppe
        /// <summary>
        /// Removes the pTBL_DIENSTGRADGRUPPEN row with that ID; rows in other tables that carry
        /// this group ID are not touched by this statement.
        /// </summary>
        public void DeleteDienstgradGruppe(int DienstgradGruppeID)
        {
            DataAccessParameterCollection lstParams = new DataAccessParameterCollection();
            String strSQLAnweisung = "Delete from pTBL_DIENSTGRADGRUPPEN where ID = @DienstgradgruppenID ";
            lstParams.Add("@DienstgradgruppenID", DienstgradGruppeID, System.Data.SqlDbType.Int);
            dal.sendStatement(strSQLAnweisung, lstParams);
        }
        #endregion
        #endregion
        #region DEL DienstGrad 

        /// <summary>
        /// Deletes the pTBL_PERSONAL_DIENSTGRADE rows of this person in this group whose
        /// ZugewiesenVon equals the given value; the DateTime must match the stored value exactly,
        /// time part included, or no row is deleted.
        /// </summary>
        public void DeleteDienstgrad_FromPersonal(Personal Personal, Dienstgradgruppe Dienstgradgruppe,  int DienstgradID, DateTime ZugewiesenVon)
        {
            DataAccessParameterCollection lstParams = new DataAccessParameterCollection();
            String strSQLAnweisung = "Delete from pTBL_PERSONAL_DIENSTGRADE where PersonalID = @PersonalID AND DienstgradgruppenID = @DienstgradgruppenID AND ZugewiesenVon = @ZugewiesenVon";
            lstParams.Add("@ZugewiesenVon", ZugewiesenVon, System.Data.SqlDbType.DateTime);
            lstParams.Add("@PersonalID", Personal.ID, System.Data.SqlDbType.Int);
            lstParams.Add("@DienstgradgruppenID", Dienstgradgruppe.ID, System.Data.SqlDbType.Int);
            lstParams.Add("@DienstgradID", DienstgradID, System.Data.SqlDbType.Int);
            dal.sendStatement(strSQLAnweisung, lstParams);
        }

        #endregion

        #region Dienstgradgruppe


        /// <summary>
        /// Returns the DienstgradGruppenID stored on the pTBL_FUNKTIONEN row with the given ID, or
        /// -1 when the scalar comes back null or empty; text that is not a number makes
        /// Convert.ToInt32 throw FormatException.
        /// </summary>
        public int getDienstgradGruppenID_byFunktionsID(int funktionsID)
        {
            DataAccessParameterCollection lstParams = new DataAccessParameterCollection();
            String strSQLAnweisung = "Select DienstgradGruppenID from pTBL_FUNKTIONEN where ID = @ID";
            lstParams.Add("@ID", funktionsID, System.Data.SqlDbType.Int);
            int result = -1;
            string reader = dal.getScalar(strSQLAnweisung, lstParams);
            if (reader != null && reader.Length > 0)
            {
                result = Convert.ToInt32(reader);
            }
            return result;
        }


        /// <summary>
        /// Reads MinRanghoehe of the function, but only if the function belongs to the given group,
        /// then turns that height into a Dienstgrad of the same group. Example: MinRanghoehe 3 in
        /// group 2 leads to getDienstgrad_ByRanghoehe(3, 2).
        /// </summary>
        public Dienstgrad getDienstgrad_Notwendig_Fuer_Funktion2(int funktionsID, int DienstgradgruppenID)
        {
            DataAccessParameterCollection lstParams = new DataAccessParameterCollection();
            String strSQLAnweisung = "Select MinRanghoehe from pTBL_FUNKTIONEN where ID = @FunktionsID AND DienstgradGruppenID = @DienstgradgruppenID";
            lstParams.Add("@FunktionsID", funktionsID, System.Data.SqlDbType.Int);
            lstParams.Add("@DienstgradgruppenID", DienstgradgruppenID, System.Data.SqlDbType.Int);
            string reader = dal.getScalar(strSQLAnweisung, lstParams);
            int result = 0;
            // A null scalar leaves the height at 0, so the lookup below searches for a rank with
            // Ranghoehe 0 in the group and returns null if none exists.
            if (reader != null)
            {
                result = Convert.ToInt32(reader);
            }
            return getDienstgrad_ByRanghoehe(result, DienstgradgruppenID);
        }


        /// <summary>
        /// Returns the rank with exactly this Ranghoehe in this group, or null when the table is
        /// null or has no rows.
        /// </summary>
        public Dienstgrad getDienstgrad_ByRanghoehe(int Ranghoehe, int DienstgradgruppenID)
        {
            DataAccessParameterCollection lstParams = new DataAccessParameterCollection();
            string strSQLAnweisung = "Select ID, Bezeichnung_M, Bezeichnung_F," +
                " Ranghoehe, DienstgradGruppenID from pTBL_Dienstgrade where Ranghoehe = @Ranghoehe AND DienstgradGruppenID = @GruppenID";
            lstParams.Add("@Ranghoehe", Ranghoehe, System.Data.SqlDbType.Int);
            lstParams.Add("@GruppenID", DienstgradgruppenID, System.Data.SqlDbType.Int);
           
            DataTable dTbl = dal.getDataTable(strSQLAnweisung, lstParams);
            if (dTbl != null && dTbl.Rows.Count > 0)
            {
                // If several ranks share the height in one group, the first row wins; the query
                // has no ORDER BY, so which row comes first is up to the database.
                DataRow dRow = dTbl.Rows[0];
                
                Dienstgrad Dienstgrad = new Dienstgrad(Convert.ToInt32(dRow["ID"]),
                                                                          dRow["Bezeichnung_M"].ToString(),
                                                                          dRow["Bezeichnung_F"].ToString(),
                                                                          Convert.ToInt32(dRow["Ranghoehe"].ToString()),
                                                                          Convert.ToInt32(dRow["DienstgradGruppenID"].ToString()));
                Dienstgrad.Bezeichnung_M = dRow["Bezeichnung_M"].ToString();
                Dienstgrad.Bezeichnung_F = dRow["Bezeichnung_F"].ToString();
                return Dienstgrad;
            }
            else
            {
                return null;
            }



        }

        /// <summary>
        /// Builds a dictionary of all ranks of one group, keyed by rank ID; a group with no ranks
        /// gives an empty dictionary.
        /// </summary>
        public DienstgradDictionary getDienstgrade_by_DienstgradgruppenID(int GruppenID)
        {
            DataAccessParameterCollection lstParams = new DataAccessParameterCollection();
            String strSQLAnweisung = "SELECT ID, Bezeichnung_M, Bezeichnung_F, Ranghoehe, DienstgradGruppenID " +
                                     "FROM pTBL_DIENSTGRADE where DienstgradGruppenID = @GruppenID";
            lstParams.Add("@GruppenID", GruppenID, System.Data.SqlDbType.Int);
            DataTable DTable = dal.getDataTable(strSQLAnweisung, lstParams);
            DienstgradDictionary DienstgradDic = new DienstgradDictionary();
            foreach (DataRow DRow in DTable.Rows)
            {
                Dienstgrad Dienstgrad = new Dienstgrad(Convert.ToInt32(DRow["ID"]),
                                                                          DRow["Bezeichnung_M"].ToString(),
                                                                          DRow["Bezeichnung_F"].ToString(),
                                                                          Convert.ToInt32(DRow["Ranghoehe"].ToString()),
                                                                          Convert.ToInt32(DRow["DienstgradGruppenID"].ToString()));
                Dienstgrad.Bezeichnung_M = DRow["Bezeichnung_M"].ToString();
                Dienstgrad.Bezeichnung_F = DRow["Bezeichnung_F"].ToString();
                // The key is the rank ID read from the ID column, so callers look ranks up by ID,
                // not by height.
                DienstgradDic.Add(Dienstgrad.ID, Dienstgrad);
            }
            return DienstgradDic;
        }




        /// <summary>
        /// Loads every rank ordered by ID into a dictionary keyed by ID; a null table from the data
        /// layer gives an empty dictionary instead of an exception.
        /// </summary>
        public DienstgradDictionary GetDienstgrade()
        {
            DataAccessParameterCollection lstParams = new DataAccessParameterCollection();
            String strSQLAnweisung = "SELECT ID, Bezeichnung_M, Bezeichnung_F, Ranghoehe, DienstgradGruppenID " +
                                     "FROM pTBL_DIENSTGRADE ORDER BY ID";
            DataTable DTable = dal.getDataTable(strSQLAnweisung, lstParams);
            DienstgradDictionary DienstgradDic = new DienstgradDictionary();
            if (DTable != null)
            {
                foreach (DataRow DRow in DTable.Rows)
                {
                    Dienstgrad Dienstgrad = new Dienstgrad(Convert.ToInt32(DRow["ID"]),
                                                                              DRow["Bezeichnung_M"].ToString(),
                                                                              DRow["Bezeichnung_F"].ToString(),
                                                                              Convert.ToInt32(DRow["Ranghoehe"].ToString()),
                                                                              Convert.ToInt32(DRow["DienstgradGruppenID"].ToString()));
                    Dienstgrad.Bezeichnung_M = DRow["Bezeichnung_M"].ToString();
                    Dienstgrad.Bezeichnung_F = DRow["Bezeichnung_F"].ToString();
                    DienstgradDic.Add(Dienstgrad.ID, Dienstgrad);
                }
            }

            return DienstgradDic;
        }

        /// <summary>
        /// Returns the rank with this ID, or null when the table is null or holds no row.
        /// </summary>
        public Dienstgrad GetDienstgrad(int DienstgradID)
        {
            DataAccessParameterCollection lstParams = new DataAccessParameterCollection();
            String strSQLAnweisung = "SELECT ID, Bezeichnung_M, Bezeichnung_F,Ranghoehe,DienstgradGruppenID " +
                                     "FROM pTBL_DIENSTGRADE where ID = @ID";
            lstParams.Add("@ID", DienstgradID, System.Data.SqlDbType.Int);
            DataTable DTable = dal.getDataTable(strSQLAnweisung, lstParams);
            Dienstgrad Dienstgrad = null;
            if (DTable != null)
            {
                // Only exactly one row produces an object; zero rows, and also more than one, fall
                // through and return null.
                if (DTable.Rows.Count == 1)
                {
                    DataRow DRow = DTable.Rows[0];
                    Dienstgrad = new Dienstgrad(Convert.ToInt32(DRow["ID"]),
                                                                             DRow["Bezeichnung_M"].ToString(),
                                                                             DRow["Bezeichnung_F"].ToString(),
                                                                              Convert.ToInt32(DRow["Ranghoehe"].ToString()),
                                                                              Convert.ToInt32(DRow["DienstgradGruppenID"].ToString()));
                    Dienstgrad.Bezeichnung_M = DRow["Bezeichnung_M"].ToString();
                    Dienstgrad.Bezeichnung_F = DRow["Bezeichnung_F"].ToString();
                    return Dienstgrad;
                }
                return Dienstgrad;
            }
            return Dienstgrad;
        }

        /// <summary>
        /// Builds a two-table DataSet for one person: the groups in which the person holds any rank
        /// assignment, and the person's assigned ranks, joined on DienstgradgruppenID so each group
        /// row has the person's ranks in it as child rows.
        /// </summary>
        public DataSet getDienstgradeReferingtoDienstgradgruppeDS(Personal Personal)
        {
            DataAccessParameterCollection lstParams = new DataAccessParameterCollection();
            String strSQLAnweisung = "SELECT ID AS DienstgradgruppenID, Gruppenname " +
                                     "FROM dbo.pTBL_DIENSTGRADGRUPPEN " +
                                    "WHERE (ID IN (SELECT DienstgradGruppenID FROM dbo.pTBL_PERSONAL_DIENSTGRADE where PersonalID = @PersonalID))";

            // Personal is dereferenced for both ID and Geschlecht, so a null Personal throws here.
            lstParams.Add("@PersonalID", Personal.ID, System.Data.SqlDbType.Int);
            DataTable dtblDienstgradgruppen = dal.getDataTable(strSQLAnweisung, lstParams);
            // The table names set here and in GetDienstgrade_Refering_to_Dienstgradgruppe are how
            // callers address the tables inside the DataSet.
            dtblDienstgradgruppen.TableName = "TBL_DIENSTGRADGRUPPEN";

            DataTable dtblDienstgrad = GetDienstgrade_Refering_to_Dienstgradgruppe(Personal.ID, Personal.Geschlecht);
            DataSet dSet = new DataSet();
            // Copies are added because a DataTable can belong to only one DataSet; adding a table
            // that already belongs to another DataSet throws.
            dSet.Tables.Add(dtblDienstgradgruppen.Copy());
            dSet.Tables.Add(dtblDienstgrad.Copy());
            // Adding a relation creates a unique constraint on the parent column and a foreign key
            // on the child column by default, so every child group ID must exist in the group
            // table; both queries start from the same person's pTBL_PERSONAL_DIENSTGRADE rows,
            // which keeps that true.
            dSet.Relations.Add("TBL_DIENSTGRADGRUPPEN_TBL_DIENSTGRADE", dSet.Tables[0].Columns["DienstgradgruppenID"], dSet.Tables[1].Columns["DienstgradgruppenID"]);
            return dSet;
        }


        /// <summary>
        /// Joins the person's pTBL_PERSONAL_DIENSTGRADE rows to pTBL_DIENSTGRADE and
        /// pTBL_DIENSTGRADGRUPPEN, sorted by Ranghoehe, then reshapes the copy: one name column
        /// called Bezeichnung, chosen by geschlecht, plus text columns with the assignment dates.
        /// </summary>
        public DataTable GetDienstgrade_Refering_to_Dienstgradgruppe(int PersonalID, string geschlecht)
        {
            DataAccessParameterCollection lstParams = new DataAccessParameterCollection();
            String strSQLAnweisung = "SELECT pTBL_DIENSTGRADE.ID, " +
                                     "pTBL_DIENSTGRADE.Bezeichnung_M, " +
                                     "pTBL_DIENSTGRADE.Bezeichnung_F, " +
                                     "pTBL_DIENSTGRADGRUPPEN.Gruppenname, " +
                                     "dbo.pTBL_DIENSTGRADE.DienstgradgruppenID, " +
                                     "pTBL_PERSONAL_DIENSTGRADE.ZugewiesenVon, " +
                                     "dbo.pTBL_PERSONAL_DIENSTGRADE.ZugewiesenBis " +
                                     "FROM pTBL_PERSONAL_DIENSTGRADE " +
                                     "INNER JOIN pTBL_DIENSTGRADE ON dbo.pTBL_PERSONAL_DIENSTGRADE.DienstgradID = dbo.pTBL_DIENSTGRADE.ID " +
                                     "INNER JOIN pTBL_DIENSTGRADGRUPPEN ON pTBL_DIENSTGRADE.DienstgradgruppenID = pTBL_DIENSTGRADGRUPPEN.ID " +
                                     "AND pTBL_DIENSTGRADE.DienstgradGruppenID = pTBL_DIENSTGRADGRUPPEN.ID WHERE (pTBL_PERSONAL_DIENSTGRADE.PersonalID = @PersonalID) ORDER BY dbo.pTBL_DIENSTGRADE.Ranghoehe ";

            lstParams.Add("@PersonalID", PersonalID, System.Data.SqlDbType.Int);

            DataTable DTable = dal.getDataTable(strSQLAnweisung, lstParams);
            // The reshaping works on a copy named TBL_DIENSTGRADE;
            // getDienstgradeReferingtoDienstgradgruppeDS relies on that name and on the
            // DienstgradgruppenID column.
            DataTable dTblNamen = DTable.Copy();
            dTblNamen.TableName = "TBL_DIENSTGRADE";

            // Only the exact string "männlich" selects Bezeichnung_M; any other value, including
            // null, an empty string or other casing, selects Bezeichnung_F.
            if (geschlecht == "männlich")
            {
                dTblNamen.Columns.Remove("Bezeichnung_F");
                dTblNamen.Columns["Bezeichnung_M"].ColumnName = "Bezeichnung";
            }
            else
            {
                dTblNamen.Columns.Remove("Bezeichnung_M");
                dTblNamen.Columns["Bezeichnung_F"].ColumnName = "Bezeichnung";
            }

            // The two new columns hold the dates as text from ToShortDateString, so their format
            // follows the current culture; a DBNull date leaves its text column DBNull.
            dTblNamen.Columns.Add("ZugewiesenVon_", typeof(string));
            dTblNamen.Columns.Add("ZugewiesenBis_", typeof(string));
            foreach (DataRow DRow in dTblNamen.Rows)
            {
                if (DRow["ZugewiesenVon"] != System.DBNull.Value)
                {
                    // The value goes through ToString and back through Convert.ToDateTime, both
                    // with the current culture, before the short date text is built.
                    var zugewiesenVon = Convert.ToDateTime(DRow["ZugewiesenVon"].ToString());
                    string DateString = zugewiesenVon.ToShortDateString();
                    DRow["ZugewiesenVon_"] = DateString;
                }

                if (DRow["ZugewiesenBis"] != System.DBNull.Value)
                {
                    var zugewiesenBis = Convert.ToDateTime(DRow["ZugewiesenBis"].ToString());
                    string DateString = zugewiesenBis.ToShortDateString();
                    DRow["ZugewiesenBis_"] = DateString;
                }
            }
            return dTblNamen;
        }
        #endregion

        #region Funktion



        /// <summary>
        /// Returns the functions linked to the Planstelle through pTBL_PLANSTELLEN_FUNKTIONEN, each
        /// built with its Qualifikationen and Lehrgaenge, in a dictionary keyed by function ID.
        /// </summary>
        public FunktionDictionary getFunktionen_for_Planstelle(int PlanstellenID)
        {
            DataAccessParameterCollection lstParams = new DataAccessParameterCollection();
            string strSQLAnweisung = "SELECT pTBL_FUNKTIONEN.ID,pTBL_FUNKTIONEN.Funktionsbezeichnung, " +
                                        "pTBL_FUNKTIONEN.Bezeichnung_m, " +
                                        "pTBL_FUNKTIONEN.Bezeichnung_f, " +
                                      "pTBL_FUNKTIONEN.Beschreibung " +
                                    "FROM pTBL_FUNKTIONEN " +
                                        "INNER JOIN pTBL_PLANSTELLEN_FUNKTIONEN ON pTBL_FUNKTIONEN.ID = pTBL_PLANSTELLEN_FUNKTIONEN.FunktionsID " +
                                    "WHERE(pTBL_PLANSTELLEN_FUNKTIONEN.PlanstellenID = @PLANSTELLENID)";
            lstParams.Add("@PLANSTELLENID", PlanstellenID, System.Data.SqlDbType.Int);
            DataTable DTable = dal.getDataTable(strSQLAnweisung, lstParams);
            FunktionDictionary FunktionenDic = new FunktionDictionary();

            //gespeicherte Tabellen aktualisieren
            fillDataTables();

            // fillDataTables above runs once, after the main query and before the loop, so the
            // per-function helpers below run after it.
            foreach (DataRow DRow in DTable.Rows)
            {
                // Each function row costs two more helper lookups, one for qualifications and one
                // for courses; ten functions mean twenty lookups.
                QualifikationsDictionary Qualifikationen = getQualifikationenforFunktion(Convert.ToInt32(DRow["ID"].ToString()));
                LehrgangDictionary Lehrgaenge = GetLehrgaenge_forFunktion(Convert.ToInt32(DRow["ID"].ToString()));
                Funktion Function = new Funktion(Convert.ToInt32(DRow["ID"].ToString()),
                                DRow["Funktionsbezeichnung"].ToString(),
                                DRow["Beschreibung"].ToString(),
                                DRow["Bezeichnung_m"].ToString(),
                                DRow["Bezeichnung_f"].ToString(),
                                Qualifikationen,
                                Lehrgaenge);
                FunktionenDic.Add(Function.ID, Function);
            }
            return FunktionenDic;
        }
        /// <summary>
        /// Returns every pTBL_PERSONAL_FUNKTIONEN row for the Planstelle, current and ended alike
        /// since there is no date filter, as the single table TBL_FUNKTIONEN of a new DataSet.
        /// </summary>
        public DataSet getPersonalZuweisungen_forPlanstelle(int PlanstellenID)
        {
            DataAccessParameterCollection lstParams = new DataAccessParameterCollection();
            // Name is built in SQL from Anrede, Vorname and Nachname with +; under SQL Server
            // default settings a NULL part makes the whole Name NULL.
            string strSQLAnweisung = "SELECT pTBL_PLANSTELLEN_FUNKTIONEN.FunktionsID, pTBL_FUNKTIONEN.Bezeichnung_m, " +
                "pTBL_PERSONAL_FUNKTIONEN.ZugewiesenVon, pTBL_PERSONAL_FUNKTIONEN.ZugewiesenBis, " +
              "TBL_PERSONAL.Anrede + ' ' + TBL_PERSONAL.Vorname + ' ' + TBL_PERSONAL.Nachname AS Name, pTBL_PERSONAL_FUNKTIONEN.PersonalID " +
            "FROM TBL_PERSONAL " +
                        "INNER JOIN pTBL_PERSONAL_FUNKTIONEN ON TBL_PERSONAL.ID = pTBL_PERSONAL_FUNKTIONEN.PersonalID " +
                        "INNER JOIN pTBL_PLANSTELLEN_FUNKTIONEN ON pTBL_PERSONAL_FUNKTIONEN.PlanstellenFunktionsID = pTBL_PLANSTELLEN_FUNKTIONEN.ID " +
                        "INNER JOIN pTBL_FUNKTIONEN ON pTBL_PLANSTELLEN_FUNKTIONEN.FunktionsID = pTBL_FUNKTIONEN.ID " +
                    "WHERE(pTBL_PLANSTELLEN_FUNKTIONEN.PlanstellenID = @PlanstellenID)";

            lstParams.Add("@PlanstellenID", PlanstellenID, System.Data.SqlDbType.Int);
            DataTable DTable = dal.getDataTable(strSQLAnweisung, lstParams);
            DTable.TableName = "TBL_FUNKTIONEN";
            DataSet dSet = new DataSet();
            dSet.Tables.Add(DTable.Copy());
            return dSet;
        }

        /// <summary>
        /// Builds a DataSet of two tables: TBL_FUNKTIONEN, with one row per function of the
        /// Planstelle plus the currently assigned person, and TBL_ZUSAETZE, with the requirements
        /// of those functions tagged Q (qualification), L (Lehrgang) or D (minimum rank); a
        /// relation ties requirements to their function by ID.
        /// </summary>
        public DataSet getFunktionen_DataSet_ByPlanstellenID2(int PlanstellenID)
        {
            DataAccessParameterCollection lstParams = new DataAccessParameterCollection();
            DataSet dSet = new DataSet();
            int iDienstgradgruppenID;
            //Funktions-Query
            string strFunktionAnw = "SELECT pTBL_FUNKTIONEN.ID,pTBL_FUNKTIONEN.Funktionsbezeichnung, " +
                                        "pTBL_FUNKTIONEN.Bezeichnung_m, " +
                                        "pTBL_FUNKTIONEN.Bezeichnung_f, " +
                                      "pTBL_FUNKTIONEN.Beschreibung " +
                                    "FROM pTBL_FUNKTIONEN " + "INNER JOIN pTBL_PLANSTELLEN_FUNKTIONEN ON pTBL_FUNKTIONEN.ID = pTBL_PLANSTELLEN_FUNKTIONEN.FunktionsID " +
                                    "WHERE( pTBL_PLANSTELLEN_FUNKTIONEN.PlanstellenID = @PLANSTELLENID)";
            lstParams.Add("@PLANSTELLENID", PlanstellenID, System.Data.SqlDbType.Int);
            DataTable dtblFunktionen = dal.getDataTable(strFunktionAnw, lstParams);
            DataTable dtblTemplate = new DataTable();
            dtblTemplate.TableName = "TBL_FUNKTIONEN";
            // Clone copies only the schema of the five query columns (ID, Funktionsbezeichnung,
            // Bezeichnung_m, Bezeichnung_f, Beschreibung); the five columns added below follow at
            // positions 5 to 9.
            dtblTemplate = dtblFunktionen.Clone();
            // Columns added by name alone get the string type, so Name, PersonalID, the dates and
            // Bemerkungen are stored in string columns.
            dtblTemplate.Columns.Add("Name");
            dtblTemplate.Columns.Add("PersonalID");
            dtblTemplate.Columns.Add("ZugewiesenVon");
            dtblTemplate.Columns.Add("ZugewiesenBis");
            dtblTemplate.Columns.Add("Bemerkungen");


            // The requirement tables share one layout: ID is the function ID used by the relation,
            // ID2 is the ID of the required item, Anforderungen its text, Typ its tag letter.
            DataTable dt_Qual = new DataTable();
            dt_Qual.Columns.Add("ID", typeof(int));
            dt_Qual.Columns.Add("ID2");
            dt_Qual.Columns.Add("Anforderungen");
            dt_Qual.Columns.Add("Typ");

            DataTable dtbl_Lehrg = new DataTable();
            dtbl_Lehrg.Columns.Add("ID", typeof(int));
            dtbl_Lehrg.Columns.Add("ID2");
            dtbl_Lehrg.Columns.Add("Anforderungen");
            dtbl_Lehrg.Columns.Add("Typ");

            DataTable dtbl_Dienstgrad = new DataTable();
            dtbl_Dienstgrad.Columns.Add("ID", typeof(int));
            dtbl_Dienstgrad.Columns.Add("ID2");
            dtbl_Dienstgrad.Columns.Add("Anforderungen");
            dtbl_Dienstgrad.Columns.Add("Typ");

            // For each function, the row for TBL_FUNKTIONEN is built and added first, then its
            // qualification, course and minimum-rank rows are collected.
            foreach (DataRow dRow in dtblFunktionen.Rows)
            {
                int FunktionsID = Convert.ToInt32(dRow["ID"].ToString());

                // The group ID is -1 when the function has no group; it is used only by the rank
                // query further down.
                iDienstgradgruppenID = getDienstgradGruppenID_byFunktionsID(FunktionsID);



                // The array has the five query values plus five slots at indices 5 to 9, matching
                // the ten template columns; the slots stay null when nobody is currently assigned.
                object[] objAr = new object[dRow.ItemArray.Length + 5];
                for (int i = 0; i < dRow.ItemArray.Length; i++)
                {
                    objAr[i] = dRow.ItemArray[i];
                }

                //Zuweisung
                Personal Pers = null;
                // The row from getPersonal_forFunktion_Aktuellzugewiesen supplies PersonalID,
                // ZugewiesenVon, ZugewiesenBis and Bemerkungen; the person is then loaded with
                // GetPersonal, and if either step yields null the slots stay empty.
                DataRow dRowPersonal = getPersonal_forFunktion_Aktuellzugewiesen(Convert.ToInt32(dRow["ID"].ToString()), PlanstellenID);
                if (dRowPersonal != null)
                {
                    int PersonalID = Convert.ToInt32(dRowPersonal["PersonalID"].ToString());
                    Pers = GetPersonal(PersonalID);
                }
                if (Pers != null)
                {
                    // String concatenation turns null parts into empty text, so a person without
                    // Titel gets a name starting with a space.
                    string PersNamen = Pers.Titel + " " + Pers.Vorname + " " + Pers.Nachname;
                    if (PersNamen == null || PersNamen.Length == 0)
                    {
                        PersNamen = "";
                    }
                    objAr[5] = PersNamen;
                    objAr[6] = Pers.ID;
                    objAr[7] = Convert.ToDateTime(dRowPersonal["ZugewiesenVon"]);
                    // A DBNull end date becomes null in the row, marking an assignment that has no
                    // end.
                    if (dRowPersonal["ZugewiesenBis"] != System.DBNull.Value)
                        objAr[8] = Convert.ToDateTime(dRowPersonal["ZugewiesenBis"]);
                    else
                        objAr[8] = null;

                    objAr[9] = dRowPersonal["Bemerkungen"].ToString();
                }
                dtblTemplate.Rows.Add(objAr);

                //QUAL-QUERY
                string strQUal = "SELECT " +
                                         "pTBL_FUNKTIONEN_QUALIFIKATIONEN.FunktionsID as ID, " +
                                         "pTBL_QUALIFIKATIONEN.ID as ID2,  pTBL_QUALIFIKATIONEN.Bezeichnung as Anforderungen " +
                                         "FROM pTBL_FUNKTIONEN_QUALIFIKATIONEN " +
                                         "INNER JOIN pTBL_QUALIFIKATIONEN ON dbo.pTBL_FUNKTIONEN_QUALIFIKATIONEN.QualifikationsID = dbo.pTBL_QUALIFIKATIONEN.ID " +
                                        "INNER JOIN pTBL_FUNKTIONEN ON dbo.pTBL_FUNKTIONEN_QUALIFIKATIONEN.FunktionsID = dbo.pTBL_FUNKTIONEN.ID " +
                                        "WHERE(dbo.pTBL_FUNKTIONEN.ID = @FUNKTIONSID)";
                // The qualification query yields ID, ID2 and Anforderungen for this function; each
                // row gets one more slot for the tag.
                lstParams.Add("@FUNKTIONSID", FunktionsID, System.Data.SqlDbType.Int);
                DataTable dTblZusätzeQual = dal.getDataTable(strQUal, lstParams);
                foreach (DataRow row in dTblZusätzeQual.Rows)
                {
                    object[] anforderung = new object[row.ItemArray.Length + 1];
                    int i;
                    // After the copy loop i equals the number of query columns, 3, so the tag
                    // lands in the fourth slot, which is the Typ column.
                    for (i = 0; i < row.ItemArray.Length; i++)
                    {
                        anforderung[i] = row.ItemArray[i];
                    }
                    anforderung[i] = "Q";
                    dt_Qual.Rows.Add(anforderung);
                }
                //LEHRGANG-Query
                string strLehrgang = "SELECT pTBL_FUNKTIONEN_LEHRGAENGE.FunktionsID AS ID, " +
                                            "pTBL_LEHRGAENGE.ID AS ID2, pTBL_LEHRGAENGE.Bezeichnung " +
                                            "FROM pTBL_LEHRGAENGE " +
                                            "INNER JOIN pTBL_FUNKTIONEN_LEHRGAENGE ON pTBL_LEHRGAENGE.ID = pTBL_FUNKTIONEN_LEHRGAENGE.LehrgangsID " +
                                            "WHERE (pTBL_FUNKTIONEN_LEHRGAENGE.FunktionsID = @FUNKTIONSID)";
                // Course rows use the same four-slot layout with the tag "L" and are added to
                // dt_Qual too, so dt_Qual holds Q and L rows together.
                lstParams.Add("@FUNKTIONSID", FunktionsID, System.Data.SqlDbType.Int);
                DataTable dTblZusätzeLehrg = dal.getDataTable(strLehrgang, lstParams);
                foreach (DataRow row in dTblZusätzeLehrg.Rows)
                {
                    object[] anforderung = new object[row.ItemArray.Length + 1];
                    int i;
                    for (i = 0; i < row.ItemArray.Length; i++)
                    {
                        anforderung[i] = row.ItemArray[i];
                    }
                    anforderung[i] = "L";
                    dt_Qual.Rows.Add(anforderung);
                }


                //DienstgradMin-Query
                string strDienstgrad = "Select MinRanghoehe from pTBL_Funktionen where ID = @FunktionsID";
                // MinRanghoehe of the function is read as a scalar; a null result keeps the height
                // at 0.
                lstParams.Add("@FunktionsID", FunktionsID, System.Data.SqlDbType.Int);

                string strResult = dal.getScalar(strDienstgrad, lstParams);

                int MinRanghoehe=0;
                if (strResult != null)
                {
                    MinRanghoehe = Convert.ToInt32(strResult);
                }




                // Finds the ranks of the function's group whose Ranghoehe equals the minimum
                // height exactly, not those above it.
                string strDienstgrade = "Select ID, Bezeichnung_M from pTBL_DIENSTGRADE where Ranghoehe = @RANGHOEHE AND DienstgradgruppenID = @DienstgradgruppenID";



                lstParams.Add("@RANGHOEHE", MinRanghoehe, System.Data.SqlDbType.Int);
                lstParams.Add("@DienstgradgruppenID", iDienstgradgruppenID, System.Data.SqlDbType.Int);



                DataTable dTblZusätzeDienstG = dal.getDataTable(strDienstgrade, lstParams);
                foreach (DataRow row in dTblZusätzeDienstG.Rows)
                {
                    // Rank rows are shifted by one: slot 0 is the function ID, then the rank ID
                    // lands in ID2 and Bezeichnung_M in Anforderungen, and "D" in Typ. Example:
                    // rank row (7, name) for function 12 becomes (12, 7, name, "D").
                    object[] anforderung = new object[row.ItemArray.Length + 2];
                    anforderung[0] = FunktionsID;
                    int i;
                    for (i = 0; i < row.ItemArray.Length; i++)
                    {
                        anforderung[i + 1] = row.ItemArray[i];
                    }
                    anforderung[i + 1] = "D";
                    dtbl_Dienstgrad.Rows.Add(anforderung);
                }
            }



            // zusaetze takes the schema of dt_Qual, and ImportRow copies each row's values and row
            // state from all three requirement tables into it.
            DataTable zusaetze = dt_Qual.Clone();
            foreach (DataRow row in dt_Qual.Rows)
            {
                zusaetze.ImportRow(row);
            }
            foreach (DataRow row in dtbl_Lehrg.Rows)
            {
                zusaetze.ImportRow(row);
            }
            foreach (DataRow row in dtbl_Dienstgrad.Rows)
            {
                zusaetze.ImportRow(row);
            }


            // The relation below finds its tables by these names, so they must be set before the
            // DataRelation is built.
            dtblTemplate.TableName = "TBL_FUNKTIONEN";
            zusaetze.TableName = "TBL_ZUSAETZE";
            dSet.Tables.Add(dtblTemplate);
            dSet.Tables.Add(zusaetze);
            // Adding the relation creates a unique constraint on the function ID column and a
            // foreign key on TBL_ZUSAETZE.ID, so each requirement's ID must appear as a function
            // row, and a function ID listed twice for the Planstelle makes the Add throw.
            DataRelation relFunktionZusatz = new DataRelation("TBL_FUNKTIONENTBL_ZUSAETZE", dSet.Tables["TBL_FUNKTIONEN"].Columns["ID"], dSet.Tables["TBL_ZUSAETZE"].Columns["ID"]);
            dSet.Relations.Add(relFunktionZusatz);
            return dSet;
        }



        /// <summary>
        /// Loads every function ordered by ID with its qualifications and courses, using the same
        /// row mapping and helper calls as getFunktionen_for_Planstelle.
        /// </summary>
        public FunktionDictionary GetFunktionen()
        {
            DataAccessParameterCollection lstParams = new DataAccessParameterCollection();
            string strSQLAnweisung = "SELECT ID,Funktionsbezeichnung, Bezeichnung_m, Bezeichnung_f, Beschreibung FROM pTBL_FUNKTIONEN ORDER BY ID";
            DataTable DTable = dal.getDataTable(strSQLAnweisung, lstParams);
            FunktionDictionary FunktionenDic = new FunktionDictionary();
            //gespeicherte Tabellen aktualisieren

            fillDataTables();
            foreach (DataRow DRow in DTable.Rows)
            {
                QualifikationsDictionary Qualifikationen = getQualifikationenforFunktion(Convert.ToInt32(DRow["ID"].ToString()));
                LehrgangDictionary Lehrgaenge = GetLehrgaenge_forFunktion(Convert.ToInt32(DRow["ID"].ToString()));
                Funktion Function = new Funktion(Convert.ToInt32(DRow["ID"].ToString()),
                                DRow["Funktionsbezeichnung"].ToString(),
                                DRow["Beschreibung"].ToString(),
                                DRow["Bezeichnung_m"].ToString(),
                                DRow["Bezeichnung_f"].ToString(),
                                Qualifikationen,
                                Lehrgaenge);
                FunktionenDic.Add(Function.ID, Function);
            }
            return FunktionenDic;
        }
        #endregion

        #region Planstellenbesetzung

        /// <summary>
        /// Returns true only when a current assignment row exists for the function on the
        /// Planstelle and GetPersonal finds that person; a row whose person cannot be loaded counts
        /// as not assigned.
        /// </summary>
        public bool Check_Funktion_ist_besetzt(int FunktionsID, int PlanstellenID)
        {
            DataAccessParameterCollection lstParams = new DataAccessParameterCollection();
            Personal Personal = null;
            //Zuweisung
            DataRow dRowPersonal = getPersonal_forFunktion_Aktuellzugewiesen(FunktionsID, PlanstellenID);
            if (dRowPersonal != null)
            {
                int PersonalID = Convert.ToInt32(dRowPersonal["PersonalID"].ToString());
                Personal = GetPersonal(PersonalID);
            }
            if (Personal == null)
            {
                return false;
            }
            else
            {
                return true;
            }

        }
        /// <summary>
        /// Returns true when some other person holds the same Planstelle function at any time
        /// within the requested range; rows of PersonalID_ToSupress never count, so that person's
        /// own assignments do not conflict with the request.
        /// </summary>
        public bool Check_forPersonal_zugewiesen_Innhalb_zeitraum(int PersonalID_ToSupress, int FunktionsID, int PlanstellenID, DateTime zugewiesenVon, DateTime? zugewiesenBis)
        {
            //prüft ob zugewiesen werden kann

            DataAccessParameterCollection lstParams = new DataAccessParameterCollection();

            // First resolves the pTBL_PLANSTELLEN_FUNKTIONEN ID that links the Planstelle to the
            // function, since assignments refer to that link ID rather than to the two IDs.
            string strSQLAnweisung = "Select ID from pTBL_PLANSTELLEN_FUNKTIONEN where PlanstellenID = @PlanstellenID AND FunktionsID = @FunktionsID";

            lstParams.Add("@PlanstellenID", PlanstellenID, System.Data.SqlDbType.Int);
            lstParams.Add("@FunktionsID", FunktionsID, System.Data.SqlDbType.Int);
            // A null scalar becomes 0 through Convert.ToInt32, and the overlap queries then search
            // under link ID 0; non-numeric text throws FormatException.
            int PlanstellenFunktionsID = Convert.ToInt32(dal.getScalar(strSQLAnweisung, lstParams));
            if (!zugewiesenBis.HasValue)
            {
                // With no end date, any assignment not ended before zugewiesenVon counts,
                // except those of PersonalID_ToSupress.
                string strSQLAnweisung2 = "Select PersonalID from pTBL_Personal_FUNKTIONEN where PlanstellenFunktionsID =  @PlanstellenFunktionsID AND (ZugewiesenBis IS NULL OR ZugewiesenBis >=@ZugewiesenVon) AND PersonalID <> @PersonalID";
                lstParams.Add("@PlanstellenFunktionsID", PlanstellenFunktionsID, System.Data.SqlDbType.Int);
                lstParams.Add("@ZugewiesenVon", zugewiesenVon, System.Data.SqlDbType.DateTime);
                lstParams.Add("@PersonalID", PersonalID_ToSupress, System.Data.SqlDbType.Int);


                // Boundaries are inclusive: a request open from day 10 conflicts with a row ending
                // on day 10 but not with one ending on day 9.
                DataTable dTbl = dal.getDataTable(strSQLAnweisung2, lstParams);
                if (dTbl.Rows.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // With an end date, any assignment overlapping the range counts, except those of
                // PersonalID_ToSupress.
                string strSQLAnweisung2 = "Select PersonalID from pTBL_Personal_FUNKTIONEN where PlanstellenFunktionsID =  @PlanstellenFunktionsID AND ZugewiesenVon <=@ZugewiesenBis AND (ZugewiesenBis IS NULL OR ZugewiesenBis >=@ZugewiesenVon) AND PersonalID <> @PersonalID";
                // Worked case for a request from day 10 to day 20: a row from 15 with no end
                // conflicts, a row from 1 to 10 conflicts because both comparisons include
                // equality, and a row from 21 to 30 does not, since 21 <= 20 fails.
                lstParams.Add("@PlanstellenFunktionsID", PlanstellenFunktionsID, System.Data.SqlDbType.Int);
                lstParams.Add("@ZugewiesenVon", zugewiesenVon, System.Data.SqlDbType.DateTime);
                lstParams.Add("@ZugewiesenBis", zugewiesenBis, System.Data.SqlDbType.DateTime);
                lstParams.Add("@PersonalID", PersonalID_ToSupress, System.Data.SqlDbType.Int);


                // Any matching row is enough for true; the returned PersonalID values are only
                // counted, not read.
                DataTable dTbl = dal.getDataTable(strSQLAnweisung2, lstParams);
                if (dTbl.Rows.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        #endregion

    }
}
