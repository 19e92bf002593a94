/*
 * Provides part of the DB class's data access: checks and creation of Pruefung records, upkeep of
 * each object's list of einsatzrelevante fields, and private builders that turn filter selections
 * plus Rights into SQL WHERE fragments. Each public method fills a DataAccessParameterCollection
 * and hands a SQL string or stored procedure name to the shared da object, then converts the
 * scalar or table it gets back. The two WHERE builders build Abteilung, Kostenstelle, Warengruppe,
 * Standort/Personal, search and status conditions as separate fragments and join them with AND at
 * the end. Where the caller selected nothing, the IDs come from Rights.getObjectIDs instead. The
 * getConcatenatedIDs overloads produce the comma lists that go into the IN (...) clauses.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using ZenraVo.BLL;
using ZenraVo.DAL;

using GarbeRa;                                         //Fehlermanagement


namespace ZenraVo.Database
{
	public partial class DB
	{        
        #region PRUEFUNG

        /// <summary>
        /// Returns true when TBL_PRUEFWERTE holds at least one row for the given Pruefung and
        /// Schritt. The COUNT comes back from da.getScalar as a string and is parsed here. A null
        /// result or a count of 0 gives false.
        /// </summary>
        public bool existsPruefWert(Int32 pPruefungID, Int32 pSchrittID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string strSQL = "SELECT COUNT(SchrittID) FROM TBL_PRUEFWERTE WHERE PRUEFUNGSID = @PRUEFUNGSID AND SCHRITTID = @SCHRITTID";

            parameters.Add("@PRUEFUNGSID", pPruefungID, SqlDbType.Int);
            parameters.Add("@SCHRITTID", pSchrittID, SqlDbType.Int);

            String eintrag = da.getScalar(strSQL, parameters);

            // A null scalar is treated as "no rows" rather than as an error.
            if (eintrag != null)
            {
                try
                {
                    // Convert.ToInt32 parses the count string: "3" gives 3 and so true. A
                    // non-numeric string throws and ends up in the catch below.
                    if (Convert.ToInt32(eintrag) > 0)
                    {
                        return true;
                    }
                    else
                        return false;
                }
                catch (Exception ex)
                {
                    // The conversion failure is wrapped as an Error-level GarbeRa exception. Its
                    // Data dictionary carries the SQL, the parameter collection and both IDs, so
                    // the handler sees the full query context.
                    GarbeRa.GarbeRa exThe = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);

                    exThe.Data.Add("SQL", strSQL);
                    exThe.Data.Add("Parameter", parameters);
                    exThe.Data.Add("pPruefungID", pPruefungID);
                    exThe.Data.Add("pSchrittID", pSchrittID);

                    GarbeRa.GarbeRaHandler exHa = new GarbeRa.GarbeRaHandler();

                    // The exception goes to the handler and is not rethrown. Callers therefore get
                    // false on a failure and cannot tell it apart from "no rows".
                    exHa.Handle(exThe);

                    return false;
                }
            }
            else
                return false;
        }

        /// <summary>
        /// Runs the stored procedure hudiv_addPruefung with the Inventar, Pruefdefinition, Benutzer
        /// and next test date. It returns the procedure's result as an Int32, or null when the call
        /// yields null.
        /// </summary>
        public Nullable<Int32> insertPruefung(Int32 pInventarID, Int32 pPruefDefinitionenID, Int32 pBenutzerID, DateTime pnaechsterTermin)
        {
            /*
             * MASTER_PROCEDURE
             */

            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            parameters.Add("@InventarID", pInventarID, SqlDbType.Int);
            parameters.Add("@PruefdefinitionenID", pPruefDefinitionenID, SqlDbType.Int);
            parameters.Add("@BenutzerID", pBenutzerID, SqlDbType.Int);
            // The date is passed as SqlDbType.DateTime, so any time part of pnaechsterTermin goes
            // along with it.
            parameters.Add("@naechsterPrueftermin", pnaechsterTermin, SqlDbType.DateTime);


            var eintrag = da.excecuteStoredProcedure("hudiv_addPruefung", parameters);
            
            // Only null is mapped to null. A result that Convert.ToInt32 cannot parse throws to
            // the caller, since there is no catch here.
            if (eintrag != null)
                return Convert.ToInt32(eintrag);
            else
                return null;


        }

        /// <summary>
        /// Returns true when a TBL_PRUEFUNGEN row with STATUS = 0 exists for the
        /// Inventar/Pruefdefinition pair; rows with any other STATUS are ignored. Null results and
        /// counts of 0 give false. Conversion errors are logged through GarbeRa and also give
        /// false.
        /// </summary>
        public bool existsPruefung(Int32 pInventarID, Int32 pPruefDefinitionenID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            // This is the same STATUS = 0 filter that
            // GetPruefungID_offenByInventarIdAndPruefdefinitionenID uses, so the two methods agree
            // on which row they mean.
            string strSQL = "SELECT COUNT(ID) FROM TBL_PRUEFUNGEN WHERE PRUEFDEFINITIONENID = @PRUEFDEFINITIONENID AND INVENTARID = @INVENTARID AND STATUS = 0";

            parameters.Add("@PRUEFDEFINITIONENID", pPruefDefinitionenID, SqlDbType.Int);
            parameters.Add("@INVENTARID", pInventarID, SqlDbType.Int);

            String eintrag = da.getScalar(strSQL, parameters);

            if(eintrag != null)
            {
                try
                {
                    if (Convert.ToInt32(eintrag) > 0)
                    {
                        return true;
                    }
                    else
                        return false;
                }
                catch(Exception ex)
                {
                    // Same error packaging as in existsPruefWert, with the Inventar and
                    // Pruefdefinition IDs as context.
                    GarbeRa.GarbeRa exThe = new GarbeRa.GarbeRa(ex.Message,  GarbeRa.GarbeRaLevel.Error, ex);

                    exThe.Data.Add("SQL", strSQL);
                    exThe.Data.Add("Parameter", parameters);
                    exThe.Data.Add("pInventarID", pInventarID);
                    exThe.Data.Add("pPruefDefinitionenID", pPruefDefinitionenID);

                    GarbeRa.GarbeRaHandler exHa = new GarbeRa.GarbeRaHandler();

                    exHa.Handle(exThe);

                    return false;                    
                }
            }
            else
                return false;
        }

        /// <summary>
        /// Looks up the ID of the Pruefung with STATUS = 0 for the pair and returns -1 when the
        /// scalar is null. Unlike existsPruefung, a value that Convert.ToInt32 cannot parse is not
        /// caught, so it throws to the caller.
        /// </summary>
        public Int32 GetPruefungID_offenByInventarIdAndPruefdefinitionenID(Int32 pInventarID, Int32 pPruefDefinitionenID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string strSQL = "SELECT ID FROM TBL_PRUEFUNGEN WHERE PRUEFDEFINITIONENID = @PRUEFDEFINITIONENID AND INVENTARID = @INVENTARID AND STATUS = 0";

            parameters.Add("@PRUEFDEFINITIONENID", pPruefDefinitionenID, SqlDbType.Int);
            parameters.Add("@INVENTARID", pInventarID, SqlDbType.Int);

            String eintrag = da.getScalar(strSQL, parameters);

            if (eintrag != null)
            {
                return Convert.ToInt32(eintrag);
            }
            else
            {
                // -1 is the sentinel for "no open Pruefung". The return type is a plain Int32, so
                // callers compare against -1, not null.
                return -1;
            }
        }


        #endregion


        #region EINSATZRELEVANTE FELDER

        /// <summary>
        /// Removes every einsatzrelevant-field entry of the object in one statement. The overload
        /// that also takes a FeldID removes only one pair.
        /// </summary>
        public void delete_EinsatzrelevanteFelder_byObjektID(int ObjektID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string strSQL = "Delete from TBL_OBJEKTE_EINSATZRELEVANTEFELDER where ObjektID = @ObjektID";

            parameters.Add("@ObjektID", ObjektID, SqlDbType.Int);

            // The outcome of sendStatement is not used, so a delete that matches no rows looks the
            // same to the caller as one that removes several.
            da.sendStatement(strSQL, parameters);
        }


        /// <summary>
        /// Counts the TBL_OBJEKTE_EINSATZRELEVANTEFELDER rows for the object/field pair and reports
        /// whether there is at least one.
        /// </summary>
        public bool is_Feld_Einsatzrelevant_forObjektID(int ObjektID, int FeldID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string strSQL = "Select count(*) from TBL_OBJEKTE_EINSATZRELEVANTEFELDER where ObjektID = @ObjektID AND FeldDefinitionsID = @FELDID";

            parameters.Add("@ObjektID", ObjektID, SqlDbType.Int);
            parameters.Add("@FELDID", FeldID, SqlDbType.Int);

            String eintrag = da.getScalar(strSQL, parameters);

            // Both a null and an empty scalar string count as "not relevant", so Convert.ToInt32
            // only sees non-empty strings. A non-numeric one would still throw, as there is no
            // catch here.
            if (eintrag != null && eintrag.Length > 0)
            {
                int anzahl = Convert.ToInt32(eintrag);

                if(anzahl > 0)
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
                return false;
            }
        }

        /// <summary>
        /// Same name as the one-argument delete, but limited to one FeldDefinitionsID, so the
        /// object's other fields stay in place.
        /// </summary>
        public void delete_EinsatzrelevanteFelder_byObjektID(int ObjektID, int FeldID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string strSQL = "Delete from TBL_OBJEKTE_EINSATZRELEVANTEFELDER where ObjektID = @ObjektID AND FeldDefinitionsID = @FELDID";

            parameters.Add("@ObjektID", ObjektID, SqlDbType.Int);
            parameters.Add("@FELDID", FeldID, SqlDbType.Int);

            da.sendStatement(strSQL, parameters);
        }


        /// <summary>
        /// Inserts one object/field row with its Prio, unconditionally.
        /// is_Feld_Einsatzrelevant_forObjektID reports whether the pair is already present. Both
        /// read methods below sort by this Prio.
        /// </summary>
        public void addFeld_EinsatzrelevanteFelder(int ObjektID, int FeldID, int Prio)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string strSQL = "Insert into TBL_OBJEKTE_EINSATZRELEVANTEFELDER (ObjektID, FeldDefinitionsID, Prio) Values (@OBJEKTID,@FELDID, @PRIO)";

            parameters.Add("@OBJEKTID", ObjektID, SqlDbType.Int);
            parameters.Add("@FELDID", FeldID, SqlDbType.Int);
            parameters.Add("@PRIO", Prio, SqlDbType.Int);

            da.sendStatement(strSQL, parameters);
        }


        /// <summary>
        /// Returns the object's einsatzrelevant fields joined with their TBL_FELDDEFINITIONEN rows.
        /// Each row gives the field's type code, name, editability, regex, selection and layout
        /// settings, sorted by Prio ascending.
        /// </summary>
        public DataTable getEinsatzrelevanteFelder_ByObjektID(int ObjektID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            // The INNER JOIN drops link rows whose FeldDefinitionsID has no matching definition.
            // The table can therefore have fewer rows than the link table holds for the object.
            string strSQL = "SELECT TBL_OBJEKTE_EINSATZRELEVANTEFELDER.FeldDefinitionsID, " +
                "TBL_FELDDEFINITIONEN.DatenTypCode, TBL_FELDDEFINITIONEN.Name, TBL_FELDDEFINITIONEN.Editierbar, " +
                "TBL_FELDDEFINITIONEN.RegexID, TBL_FELDDEFINITIONEN.SelectionBox, TBL_FELDDEFINITIONEN.SelectionID, TBL_FELDDEFINITIONEN.MaskenUebergreifend, TBL_FELDDEFINITIONEN.Script, TBL_FELDDEFINITIONEN.AnzahlZeilen, TBL_FELDDEFINITIONEN.maximalebreite " +
                "FROM TBL_OBJEKTE_EINSATZRELEVANTEFELDER " +
                "INNER JOIN TBL_FELDDEFINITIONEN ON TBL_OBJEKTE_EINSATZRELEVANTEFELDER.FeldDefinitionsID = TBL_FELDDEFINITIONEN.ID " +
                "WHERE (TBL_OBJEKTE_EINSATZRELEVANTEFELDER.ObjektID = @OBJEKTID)" +
                "ORDER BY dbo.TBL_OBJEKTE_EINSATZRELEVANTEFELDER.Prio";

            parameters.Add("@OBJEKTID", ObjektID, SqlDbType.Int);

            return da.getDataTable(strSQL, parameters);
        }


        /// <summary>
        /// Returns FeldDefinitionenID, field name and stored Wert for each einsatzrelevant field of
        /// the object, in Prio order.
        /// </summary>
        public DataTable getEinsatzrelevanteFeldDaten(int ObjektID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            // TBL_OBJEKTE_DATEN is joined with an INNER JOIN on both object and field. A relevant
            // field with no data row for the object therefore does not appear here, while
            // getEinsatzrelevanteFelder_ByObjektID still lists it.
            string strSQL = "SELECT dbo.TBL_OBJEKTE_DATEN.FeldDefinitionenID, dbo.TBL_FELDDEFINITIONEN.Name, dbo.TBL_OBJEKTE_DATEN.Wert " +
                "FROM dbo.TBL_OBJEKTE INNER JOIN dbo.TBL_OBJEKTE_EINSATZRELEVANTEFELDER ON dbo.TBL_OBJEKTE.ID = dbo.TBL_OBJEKTE_EINSATZRELEVANTEFELDER.ObjektID " +
                "INNER JOIN dbo.TBL_FELDDEFINITIONEN ON dbo.TBL_OBJEKTE_EINSATZRELEVANTEFELDER.FeldDefinitionsID = dbo.TBL_FELDDEFINITIONEN.ID " +
                "INNER JOIN dbo.TBL_OBJEKTE_DATEN ON dbo.TBL_OBJEKTE.ID = dbo.TBL_OBJEKTE_DATEN.ObjektID AND dbo.TBL_FELDDEFINITIONEN.ID = dbo.TBL_OBJEKTE_DATEN.FeldDefinitionenID " +
                "WHERE (dbo.TBL_OBJEKTE_DATEN.ObjektID = @OBJEKTID) ORDER BY dbo.TBL_OBJEKTE_EINSATZRELEVANTEFELDER.Prio";
            parameters.Add("@OBJEKTID", ObjektID, SqlDbType.Int);

            return da.getDataTable(strSQL, parameters);
        }


        #endregion


        #region Private Methods

        /// <summary>
        /// returns a a concatenated string of IDs with "," separator from a collection
        /// </summary>
        /// <param name="al"></param>
        /// <returns></returns>
        private string getConcatenatedIDs(ArrayList al)
        {
            // Appends "id," for each element, then trims the final comma: [3, 7, 12] gives
            // "3,7,12," and then "3,7,12". The foreach unboxes each element as int, so the
            // ArrayList must hold only Int32 values; any other element type throws
            // InvalidCastException.
            string ids = "";

            foreach (int id in al)
            {
                ids = ids + id + ",";
            }

            if (ids.EndsWith(","))
            {
                // Only the last comma is removed. With an empty input, EndsWith is false and "" is
                // returned.
                ids = ids.Substring(0, ids.Length - 1);
            }

            return ids;
        }

        /// <summary>
		/// returns a concatenated string of IDs with "," separator from a collection
		/// </summary>
		/// <param name="pwgs"></param>
		/// <returns></returns>
		private string getConcatenatedIDs(WarengruppeDictionary pwgs)
        {
            // Same joining scheme for Warengruppe IDs, using a StringBuilder. The ID order follows
            // the enumeration order of pwgs.Values.
            System.Text.StringBuilder sbIDs = new System.Text.StringBuilder();

            foreach (Warengruppe wg in pwgs.Values)
            {
                sbIDs.Append(wg.ID);
                sbIDs.Append(",");
            }


            string ids = sbIDs.ToString();

            // Cuts the comma appended after the last ID: IDs 2 and 5 give "2,5," and then "2,5".
            if (ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }

            return ids;
        }

        /// <summary>
        /// returns a concatenated string of IDs with "," separator from a collection
        /// </summary>
        /// <param name="pkst"></param>
        /// <returns></returns>
        private string getConcatenatedIDs(KostenstelleDictionary pkst)
        {
            // Kostenstelle variant of the same joining scheme; its output is placed into a
            // KOSTENSTELLENID IN (...) list.
            System.Text.StringBuilder sbIDs = new System.Text.StringBuilder();

            foreach (Kostenstelle kst in pkst.Values)
            {
                sbIDs.Append(kst.ID);
                sbIDs.Append(",");
            }


            string ids = sbIDs.ToString();

            if (ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }

            return ids;
        }

        /// <summary>
        /// returns a concatenated string of IDs with "," separator from a collection
        /// </summary>
        /// <param name="pabs"></param>
        /// <returns></returns>
        private string getConcatenatedIDs(AbteilungCollection pabs)
        {
            // Abteilung variant. The where builders call the typed overloads only when the
            // collection has Count > 0, so the IN lists they build from them are never empty.
            System.Text.StringBuilder sbIDs = new System.Text.StringBuilder();

            foreach (Abteilung abt in pabs.Values)
            {
                sbIDs.Append(abt.ID);
                sbIDs.Append(",");
            }


            string ids = sbIDs.ToString();

            if (ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }

            return ids;
        }

        /// <summary>
        /// Standort variant of the same joining scheme, in Values enumeration order, with the same
        /// trailing-comma trim.
        /// </summary>
        private string getConcatenatedIDs(StandortDictionary psos)
        {
            System.Text.StringBuilder sbIDs = new System.Text.StringBuilder();

            foreach (Standort  sos in psos.Values)
            {
                sbIDs.Append(sos.ID);
                sbIDs.Append(",");
            }


            string ids = sbIDs.ToString();

            if (ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }

            return ids;
        }

        /// <summary>
		/// does a concatenation of several where clauses for complex search query
		/// </summary>
		/// <param name="pSelectedAbteilungen"></param>
		/// <param name="pSelectedStandort"></param>
		/// <param name="pSelectedPersonal"></param>
		/// <param name="bWithContainer"></param>
		private string getInventar_WhereClause(AbteilungCollection pSelectedAbteilungen, WarengruppeDictionary pSelectedWarengruppen,
            KostenstelleDictionary pSelectedKostenstellen, Standort pSelectedStandort, Personal pSelectedPersonal, string pSearchstring,
            bool bWithContainer, StandortDictionary pStandorte, bool pAktiveOnly, Rights pRights)
        {
            // Builds the WHERE condition for inventory searches, without the WHERE keyword. Each
            // filter dimension gets its own fragment, and the fragments are joined with AND at the
            // end. This parameter collection is only passed to the container/Standort lookup in
            // the no-selection branch, whose SQL has no placeholders.
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            System.Text.StringBuilder stringBuilderWhereClause = new System.Text.StringBuilder();

            string strWhereClauseAbteilung = null;
            string strWhereClauseKostenstelle = null;
            string strWhereClauseWarengruppe = null;

            #region ABTEILUNG / KOSTENSTELLE / WARENGRUPPE
            // The whole build runs under a lock on the Rights object, so it does not interleave
            // with other code that locks the same instance. A null pRights makes lock throw
            // ArgumentNullException.
            Rights _rights = pRights;

            lock (_rights)
            {
                // Abteilung, Kostenstelle and Warengruppe follow the same pattern. Explicit
                // selections (Count > 0) go straight into an IN list. An empty or null selection
                // falls back to the IDs that Rights.getObjectIDs returns for that type and "open".
                // Every path assigns the fragment, so all three always appear in the result.
                if (pSelectedAbteilungen != null)
                {
                    if (pSelectedAbteilungen.Count > 0)
                    {
                        String ids = getConcatenatedIDs(pSelectedAbteilungen);

                        strWhereClauseAbteilung = " (ABTEILUNGSID IN (" + ids + ")) ";
                    }
                    else
                    {
                        // Fallback list example: ["4", "9"] becomes "4,9,", and after the trailing
                        // comma is removed, " (ABTEILUNGSID IN (4,9)) ".
                        List<string> abids = pRights.getObjectIDs("ZenraVo.BLL.Abteilung", "open");

                        StringBuilder sbAbIDs = new StringBuilder();
                        foreach (string id in abids)
                        {
                            sbAbIDs.Append(id);
                            sbAbIDs.Append(",");
                        }
                        // Length > 1 is the test for "at least one ID", since one ID plus its
                        // comma is already two characters.
                        if (sbAbIDs.Length > 1)
                        {
                            if (sbAbIDs[sbAbIDs.Length - 1].ToString().Equals(","))
                                sbAbIDs.Remove((sbAbIDs.Length - 1), 1);

                            strWhereClauseAbteilung = " (ABTEILUNGSID IN (" + sbAbIDs.ToString() + ")) ";
                        }
                        else
                        {
                            // 1=2 is always false, so with no permitted Abteilung the search
                            // returns no rows instead of dropping the restriction.
                            strWhereClauseAbteilung = " (1=2) ";
                        }



                    }
                }
                else
                {
                    // A null selection is handled exactly like an empty one.
                    List<string> abids = pRights.getObjectIDs("ZenraVo.BLL.Abteilung", "open");

                    StringBuilder sbAbIDs = new StringBuilder();
                    foreach (string id in abids)
                    {
                        sbAbIDs.Append(id);
                        sbAbIDs.Append(",");
                    }
                    if (sbAbIDs.Length > 1)
                    {
                        if (sbAbIDs[sbAbIDs.Length - 1].ToString().Equals(","))
                            sbAbIDs.Remove((sbAbIDs.Length - 1), 1);

                        strWhereClauseAbteilung = " (ABTEILUNGSID IN (" + sbAbIDs.ToString() + ")) ";
                    }
                    else
                    {
                        strWhereClauseAbteilung = " (1=2) ";
                    }
                }


                if (pSelectedKostenstellen != null)
                {
                    if (pSelectedKostenstellen.Count > 0)
                    {
                        string ids = getConcatenatedIDs(pSelectedKostenstellen);

                        strWhereClauseKostenstelle = " (KOSTENSTELLENID IN (" + ids + ")) ";
                    }
                    else
                    {
                        List<string> kstids = pRights.getObjectIDs("ZenraVo.BLL.Kostenstelle", "open");

                        StringBuilder sbKstIDs = new StringBuilder();
                        foreach (string id in kstids)
                        {
                            sbKstIDs.Append(id);
                            sbKstIDs.Append(",");
                        }
                        if (sbKstIDs.Length > 1)
                        {
                            if (sbKstIDs[sbKstIDs.Length - 1].ToString().Equals(","))
                                sbKstIDs.Remove((sbKstIDs.Length - 1), 1);

                            // Unlike Abteilung and Warengruppe, the Kostenstelle fallback also
                            // admits items with no Kostenstelle. With no permitted Kostenstelle at
                            // all, it still matches those items instead of nothing.
                            strWhereClauseKostenstelle = " (KOSTENSTELLENID IN (" + sbKstIDs.ToString() + ") OR KOSTENSTELLENID IS NULL) ";
                        }
                        else
                        {
                            strWhereClauseKostenstelle = " (KOSTENSTELLENID IS NULL) ";
                        }
                    }
                }
                else
                {
                    List<string> kstids = pRights.getObjectIDs("ZenraVo.BLL.Kostenstelle", "open");

                    StringBuilder sbKstIDs = new StringBuilder();
                    foreach (string id in kstids)
                    {
                        sbKstIDs.Append(id);
                        sbKstIDs.Append(",");
                    }
                    if (sbKstIDs.Length > 1)
                    {
                        if (sbKstIDs[sbKstIDs.Length - 1].ToString().Equals(","))
                            sbKstIDs.Remove((sbKstIDs.Length - 1), 1);

                        strWhereClauseKostenstelle = " (KOSTENSTELLENID IN (" + sbKstIDs.ToString() + ") OR KOSTENSTELLENID IS NULL) ";
                    }
                    else
                    {
                        strWhereClauseKostenstelle = " (KOSTENSTELLENID IS NULL) ";
                    }
                }


                if (pSelectedWarengruppen != null)
                {
                    if (pSelectedWarengruppen.Count > 0)
                    {
                        String ids = getConcatenatedIDs(pSelectedWarengruppen);

                        // The column is qualified with TBL_INVENTAR, so the query this fragment
                        // goes into has to expose that table name.
                        strWhereClauseWarengruppe = " (TBL_INVENTAR.WARENGRUPPENID IN (" + ids + ")) ";
                    }
                    else
                    {
                        List<string> wgids = pRights.getObjectIDs("ZenraVo.BLL.Warengruppe", "open");

                        StringBuilder wgAbIDs = new StringBuilder();
                        foreach (string id in wgids)
                        {
                            wgAbIDs.Append(id);
                            wgAbIDs.Append(",");
                        }
                        if (wgAbIDs.Length > 1)
                        {
                            if (wgAbIDs[wgAbIDs.Length - 1].ToString().Equals(","))
                                wgAbIDs.Remove((wgAbIDs.Length - 1), 1);

                            strWhereClauseWarengruppe = " (TBL_INVENTAR.WARENGRUPPENID IN (" + wgAbIDs.ToString() + ")) ";
                        }
                        else
                        {
                            // Same always-false fallback as for Abteilung when Rights yields no
                            // Warengruppe.
                            strWhereClauseWarengruppe = " (1=2) ";
                        }
                    }
                }
                else
                {
                    List<string> wgids = pRights.getObjectIDs("ZenraVo.BLL.Warengruppe", "open");

                    StringBuilder wgAbIDs = new StringBuilder();
                    foreach (string id in wgids)
                    {
                        wgAbIDs.Append(id);
                        wgAbIDs.Append(",");
                    }
                    if (wgAbIDs.Length > 1)
                    {
                        if (wgAbIDs[wgAbIDs.Length - 1].ToString().Equals(","))
                            wgAbIDs.Remove((wgAbIDs.Length - 1), 1);

                        strWhereClauseWarengruppe = " (TBL_INVENTAR.WARENGRUPPENID IN (" + wgAbIDs.ToString() + ")) ";
                    }
                    else
                    {
                        strWhereClauseWarengruppe = " (1=2) ";
                    }
                }
                #endregion

                #region STANDORT / PERSONAL

                // Standort and Personal are combined into one fragment. Its form depends on which
                // of the two were selected.
                string strWherePersonalStandortClause = null;

                // STANDORT UND PERSONAL
                if ((pSelectedStandort != null) && (pSelectedPersonal != null))
                {
                    // Both selected: an item matches when it sits at one of the Standorte that
                    // getStandorteBerechtigt returns for the selection, or when it is assigned to
                    // the selected Personal. If that list is empty, no Standort/Personal fragment
                    // is added.
                    List<string> standorte = getStandorteBerechtigt(pSelectedStandort, pStandorte, pRights);

                    StringBuilder sbStdIDs = new StringBuilder();
                    foreach (String id in standorte)
                    {
                        sbStdIDs.Append(id);
                        sbStdIDs.Append(",");
                    }
                    if (sbStdIDs.Length > 1)
                    {
                        if (sbStdIDs[sbStdIDs.Length - 1].ToString().Equals(","))
                            sbStdIDs.Remove((sbStdIDs.Length - 1), 1);

                        string strPersonalID = pSelectedPersonal.ID.ToString();

                        // Example: Standorte ["3","8"] and Personal 11 give "
                        // ((TBL_INVENTAR_STANDORTE.STANDORTID IN (3,8)) OR
                        // (TBL_INVENTAR_PERSONAL.PERSONALID = 11)) ". The query therefore needs
                        // both tables joined.
                        strWherePersonalStandortClause = " ((TBL_INVENTAR_STANDORTE.STANDORTID IN (" + sbStdIDs.ToString() + ")) OR (TBL_INVENTAR_PERSONAL.PERSONALID = " + strPersonalID + ")) ";
                    }
                }
                else if (pSelectedPersonal != null)
                {
                    // Personal only: the Standort IDs from Rights only decide whether the fragment
                    // is set at all, while the fragment itself restricts by PERSONALID alone. With
                    // no permitted Standort, no Standort/Personal condition is added.
                    List<string> stdids = pRights.getObjectIDs("ZenraVo.BLL.Standort", "open");

                    StringBuilder sbStandIDs = new StringBuilder();
                    foreach (string id in stdids)
                    {
                        sbStandIDs.Append(id);
                        sbStandIDs.Append(",");
                    }
                    if (sbStandIDs.Length > 1)
                    {
                        if (sbStandIDs[sbStandIDs.Length - 1].ToString().Equals(","))
                            sbStandIDs.Remove((sbStandIDs.Length - 1), 1);

                        string strPersonalID = pSelectedPersonal.ID.ToString();

                        strWherePersonalStandortClause = " ((TBL_INVENTAR_PERSONAL.PERSONALID = " + strPersonalID + ")) ";
                    }
                }
                else if (pSelectedStandort != null)
                {
                    // Standort only: restricts to the Standorte that getStandorteBerechtigt
                    // returns. An empty list leaves the fragment unset.
                    List<string> standorte = getStandorteBerechtigt(pSelectedStandort, pStandorte, pRights);

                    StringBuilder sbStdIDs = new StringBuilder();
                    foreach (string id in standorte)
                    {
                        sbStdIDs.Append(id);
                        sbStdIDs.Append(",");
                    }
                    if (sbStdIDs.Length > 1)
                    {
                        if (sbStdIDs[sbStdIDs.Length - 1].ToString().Equals(","))
                            sbStdIDs.Remove((sbStdIDs.Length - 1), 1);

                        strWherePersonalStandortClause = " ((TBL_INVENTAR_STANDORTE.STANDORTID IN (" + sbStdIDs.ToString() + "))) ";
                    }
                }
                else
                {
                    // Neither selected: the Standort list starts with the IDs from Rights. It is
                    // then extended with each Standort that has a TBL_CONTAINER row, skipping IDs
                    // already in the Rights list.
                    List<string> stdids = pRights.getObjectIDs("ZenraVo.BLL.Standort", "open");

                    StringBuilder sbStandIDs = new StringBuilder();
                    foreach (string id in stdids)
                    {
                        sbStandIDs.Append(id);
                        sbStandIDs.Append(",");
                    }

                    string strPersonal = "SELECT TBL_STANDORTE.ID FROM TBL_CONTAINER INNER JOIN TBL_STANDORTE ON TBL_CONTAINER.STANDORTID = TBL_STANDORTE.ID";

                    // The lookup runs with the still empty parameters collection, since its SQL
                    // has no placeholders.
                    DataTable coPersonal = da.getDataTable(strPersonal,parameters);
                    if (coPersonal != null)
                    {
                        if (coPersonal.Rows.Count > 0)
                        {
                            foreach (DataRow dr in coPersonal.Rows)
                            {
                                // Contains checks only the Rights list, not IDs appended earlier
                                // in this loop. A Standort with several container rows is
                                // therefore appended once per row.
                                if (!stdids.Contains(dr["ID"].ToString()))
                                {
                                    sbStandIDs.Append(dr["ID"].ToString());
                                    sbStandIDs.Append(",");
                                }
                            }
                        }
                    }


                    // Here the test is Length > 0. Example: Rights ["1","2"] plus container
                    // Standorte 2 and 8 give "1,2,8,", trimmed to "1,2,8".
                    if (sbStandIDs.Length > 0)
                    {
                        if (sbStandIDs[sbStandIDs.Length - 1].ToString().Equals(","))
                            sbStandIDs.Remove((sbStandIDs.Length - 1), 1);


                        string strStandortIDs = sbStandIDs.ToString();

                        string strPersonalIDs = "SELECT ID FROM TBL_PERSONAL";

                        // The Personal side is a subquery over all of TBL_PERSONAL. In this
                        // branch, any item with a Personal assignment matches, alongside items at
                        // the listed Standorte.
                        strWherePersonalStandortClause = " ((TBL_INVENTAR_STANDORTE.STANDORTID IN (" + strStandortIDs + ")) OR (TBL_INVENTAR_PERSONAL.PERSONALID IN (" + strPersonalIDs + "))) ";
                    }
                }
                #endregion

                // Fragments are joined in a fixed order: Abteilung, Kostenstelle, Warengruppe,
                // Standort/Personal, search, status. Since the Abteilung fragment is always set,
                // each later Length > 0 check takes the AND branch.
                if (strWhereClauseAbteilung != null)
                {
                    stringBuilderWhereClause.Append(strWhereClauseAbteilung);
                }

                if (strWhereClauseKostenstelle != null)
                {
                    if (stringBuilderWhereClause.Length > 0)
                    {
                        stringBuilderWhereClause.Append(" AND ");
                    }

                    stringBuilderWhereClause.Append(strWhereClauseKostenstelle);
                }

                if (strWhereClauseWarengruppe != null)
                {
                    if (stringBuilderWhereClause.Length > 0)
                    {
                        stringBuilderWhereClause.Append(" AND ");
                    }

                    stringBuilderWhereClause.Append(strWhereClauseWarengruppe);
                }

                if (strWherePersonalStandortClause != null)
                {
                    if (stringBuilderWhereClause.Length > 0)
                    {
                        stringBuilderWhereClause.Append(" AND ");
                    }

                    stringBuilderWhereClause.Append(strWherePersonalStandortClause);
                }

                if (pSearchstring != null)
                {
                    // Single quotes are doubled so the text can sit inside a SQL string literal:
                    // a'b becomes a''b. The pattern ends in % only, so it matches Bezeichnung or
                    // Inventarnummer values that start with the text.
                    string searchEscaped = pSearchstring.Replace("'", "''");

                    if (stringBuilderWhereClause.Length > 0)
                        stringBuilderWhereClause.Append(" AND ((BEZEICHNUNG LIKE '" + searchEscaped + "%') OR (INVENTARNUMMER LIKE '" + searchEscaped + "%'))");
                    else
                        stringBuilderWhereClause.Append(" ((BEZEICHNUNG LIKE '" + searchEscaped + "%') OR (INVENTARNUMMER LIKE '" + searchEscaped + "%'))");
                }

                // Restricts to items whose STATUS is an ID from TBL_STATUS with Aktiv = 1.
                if (pAktiveOnly)
                {
                    if (stringBuilderWhereClause.Length > 0)
                        stringBuilderWhereClause.Append("AND  TBL_INVENTAR.STATUS in ((Select ID from TBL_STATUS where Aktiv = 1))");
                    else
                        stringBuilderWhereClause.Append("  TBL_INVENTAR.STATUS in ((Select ID from TBL_STATUS where Aktiv = 1))");
                }
            }
            // Every value, IDs and search text alike, is inlined into the returned string; no
            // parameters accompany it.
            return stringBuilderWhereClause.ToString();
		}

		/// <summary>
		/// does a concatenation of several where clauses for INVENTAR_LAGERMENGEN
		/// </summary>
		/// <param name="pSelectedAbteilungen"></param>
		/// <param name="pSelectedStandort"></param>
		/// <param name="bWithContainer"></param>
		private string getInventarLagermengen_WhereClause(AbteilungCollection pSelectedAbteilungen, WarengruppeDictionary pSelectedWarengruppen,
			KostenstelleDictionary pSelectedKostenstellen, Standort pSelectedStandort, string pSearchstring,
			bool bWithContainer, StandortDictionary pStandorte, Rights pRights)
		{
            // Builds the WHERE condition for INVENTAR_LAGERMENGEN queries, structured like
            // getInventar_WhereClause but with its own columns and NULL handling. Abteilung and
            // Kostenstelle filter on TBL_INVENTAR, Warengruppe and Standort on
            // TBL_STANDORTE_LAGER. There is no Personal or active-status condition.
            System.Text.StringBuilder stringBuilderWhereClause = new System.Text.StringBuilder();

			string strWhereClauseAbteilung = null;
			string strWhereClauseKostenstelle = null;
            string strWhereClauseWarengruppe = null;
            string strWherePersonalStandortClause = null;

            #region ABTEILUNG / KOSTENSTELLE / WARENGRUPPE
            Rights _rights = pRights;

            // Locked on the Rights object as in getInventar_WhereClause; a null pRights throws
            // here too.
            lock (_rights)
            {
			    if (pSelectedAbteilungen != null)
			    {
				    if (pSelectedAbteilungen.Count > 0)
				    {
					    String ids = getConcatenatedIDs(pSelectedAbteilungen);

					    strWhereClauseAbteilung = " (TBL_INVENTAR.ABTEILUNGSID IN (" + ids + ")) ";
				    }
				    else
				    {
                        List<string> abids = pRights.getObjectIDs("ZenraVo.BLL.Abteilung", "open");

                        StringBuilder sbAbIDs = new StringBuilder();
                        foreach (string id in abids)
                        {
                            sbAbIDs.Append(id);
                            sbAbIDs.Append(",");
                        }
                        if (sbAbIDs.Length > 1)
                        {
                            if (sbAbIDs[sbAbIDs.Length - 1].ToString().Equals(","))
                                sbAbIDs.Remove((sbAbIDs.Length - 1), 1);

                            // Unlike the inventory builder, the Rights fallback here also accepts
                            // rows with a NULL ABTEILUNGSID. An explicit selection does not.
                            strWhereClauseAbteilung = " (TBL_INVENTAR.ABTEILUNGSID IN (" + sbAbIDs.ToString() + ") OR TBL_INVENTAR.ABTEILUNGSID IS NULL) ";
                        }
                        else
                        {
                            strWhereClauseAbteilung = " (1=2) ";
                        }

					
				    }
			    }
			    else
			    {
                    List<string> abids = pRights.getObjectIDs("ZenraVo.BLL.Abteilung", "open");

                    StringBuilder sbAbIDs = new StringBuilder();
                    foreach (string id in abids)
                    {
                        sbAbIDs.Append(id);
                        sbAbIDs.Append(",");
                    }
                    if (sbAbIDs.Length > 1)
                    {
                        if (sbAbIDs[sbAbIDs.Length - 1].ToString().Equals(","))
                            sbAbIDs.Remove((sbAbIDs.Length - 1), 1);

                        strWhereClauseAbteilung = " (TBL_INVENTAR.ABTEILUNGSID IN (" + sbAbIDs.ToString() + ") OR TBL_INVENTAR.ABTEILUNGSID IS NULL) ";
                    }
                    else
                    {
                        strWhereClauseAbteilung = " (1=2) ";
                    }
                }


			    if (pSelectedKostenstellen != null)
			    {
				    if (pSelectedKostenstellen.Count > 0)
				    {
					    String ids = getConcatenatedIDs(pSelectedKostenstellen);

					    strWhereClauseKostenstelle = " (TBL_INVENTAR.KOSTENSTELLENID IN (" + ids + ")) ";
				    }
				    else
				    {
                        List<string> kstids = pRights.getObjectIDs("ZenraVo.BLL.Kostenstelle", "open");

                        StringBuilder sbKstIDs = new StringBuilder();
                        foreach (string id in kstids)
                        {
                            sbKstIDs.Append(id);
                            sbKstIDs.Append(",");
                        }
                        if (sbKstIDs.Length > 1)
                        {
                            if (sbKstIDs[sbKstIDs.Length - 1].ToString().Equals(","))
                                sbKstIDs.Remove((sbKstIDs.Length - 1), 1);

                            // Kostenstelle fallback mirrors the inventory builder: permitted IDs
                            // or NULL, and only NULL when Rights yields none.
                            strWhereClauseKostenstelle = " (TBL_INVENTAR.KOSTENSTELLENID IN (" + sbKstIDs.ToString() + ") OR TBL_INVENTAR.KOSTENSTELLENID IS NULL) ";
                        }
                        else
                        {
                            strWhereClauseKostenstelle = " (TBL_INVENTAR.KOSTENSTELLENID IS NULL) ";
                        }


					
				    }
			    }
			    else
			    {
                    List<string> kstids = pRights.getObjectIDs("ZenraVo.BLL.Kostenstelle", "open");

                    StringBuilder sbKstIDs = new StringBuilder();
                    foreach (string id in kstids)
                    {
                        sbKstIDs.Append(id);
                        sbKstIDs.Append(",");
                    }
                    if (sbKstIDs.Length > 1)
                    {
                        if (sbKstIDs[sbKstIDs.Length - 1].ToString().Equals(","))
                            sbKstIDs.Remove((sbKstIDs.Length - 1), 1);

                        strWhereClauseKostenstelle = " (TBL_INVENTAR.KOSTENSTELLENID IN (" + sbKstIDs.ToString() + ") OR TBL_INVENTAR.KOSTENSTELLENID IS NULL) ";
                    }
                    else
                    {
                        strWhereClauseKostenstelle = " (TBL_INVENTAR.KOSTENSTELLENID IS NULL) ";
                    }

				}


                if (pSelectedWarengruppen != null)
                {
                    if (pSelectedWarengruppen.Count > 0)
                    {
                        String ids = getConcatenatedIDs(pSelectedWarengruppen);

                        // In this builder, Warengruppe comes from TBL_STANDORTE_LAGER, not
                        // TBL_INVENTAR.
                        strWhereClauseWarengruppe = " (TBL_STANDORTE_LAGER.WARENGRUPPENID IN (" + ids + ")) ";
                    }
                    else
                    {
                        List<string> wgids = pRights.getObjectIDs("ZenraVo.BLL.Warengruppe", "open");

                        StringBuilder wgAbIDs = new StringBuilder();
                        foreach (string id in wgids)
                        {
                            wgAbIDs.Append(id);
                            wgAbIDs.Append(",");
                        }
                        if (wgAbIDs.Length > 1)
                        {
                            if (wgAbIDs[wgAbIDs.Length - 1].ToString().Equals(","))
                                wgAbIDs.Remove((wgAbIDs.Length - 1), 1);

                            // The fallback admits NULL WARENGRUPPENID as well. No permitted
                            // Warengruppe gives the always-false 1=2.
                            strWhereClauseWarengruppe = " (TBL_STANDORTE_LAGER.WARENGRUPPENID IN (" + wgAbIDs.ToString() + ") OR TBL_STANDORTE_LAGER.WARENGRUPPENID IS NULL) ";
                        }
                        else
                        {
                            strWhereClauseWarengruppe = " (1=2) ";
                        }
                    }
                }
                else
                {
                    List<string> wgids = pRights.getObjectIDs("ZenraVo.BLL.Warengruppe", "open");

                    StringBuilder wgAbIDs = new StringBuilder();
                    foreach (string id in wgids)
                    {
                        wgAbIDs.Append(id);
                        wgAbIDs.Append(",");
                    }
                    if (wgAbIDs.Length > 1)
                    {
                        if (wgAbIDs[wgAbIDs.Length - 1].ToString().Equals(","))
                            wgAbIDs.Remove((wgAbIDs.Length - 1), 1);

                        strWhereClauseWarengruppe = " (TBL_STANDORTE_LAGER.WARENGRUPPENID IN (" + wgAbIDs.ToString() + ") OR TBL_STANDORTE_LAGER.WARENGRUPPENID IS NULL) ";
                    }
                    else
                    {
                        strWhereClauseWarengruppe = " (1=2) ";
                    }

                }
			    #endregion


                // Only an explicit Standort restricts here. With none selected, there is no
                // Standort condition and no Rights fallback for it.
                if (pSelectedStandort != null)
                {
                    // Starts the IN list with the selected ID and appends ChildIDs verbatim after
                    // a comma, so ChildIDs has to be a comma-separated ID list itself. ID 5 with
                    // ChildIDs "6,7" gives IN (5,6,7).
                    StringBuilder sbStandotIds = new StringBuilder(pSelectedStandort.ID.ToString());

                    if (pSelectedStandort.ChildIDs != null)
                    {
                        sbStandotIds.Append(",");
                        sbStandotIds.Append(pSelectedStandort.ChildIDs);
                    }

                    strWherePersonalStandortClause = " (TBL_STANDORTE_LAGER.STANDORTID IN (" + sbStandotIds.ToString() + ")) ";
                }
                

			    // Same fixed joining order as the inventory builder, without the Personal and
			    // status parts.
			    if (strWhereClauseAbteilung != null)
			    {
				    stringBuilderWhereClause.Append(strWhereClauseAbteilung);
			    }
                

			    if (strWhereClauseKostenstelle != null)
			    {
				    if (stringBuilderWhereClause.Length > 0)
				    {
					    stringBuilderWhereClause.Append(" AND ");
				    }

				    stringBuilderWhereClause.Append(strWhereClauseKostenstelle);
			    }

                if (strWhereClauseWarengruppe != null)
                {
                    if (stringBuilderWhereClause.Length > 0)
                    {
                        stringBuilderWhereClause.Append(" AND ");
                    }

                    stringBuilderWhereClause.Append(strWhereClauseWarengruppe);
                }
			
			    if (strWherePersonalStandortClause != null)
			    {
				    if (stringBuilderWhereClause.Length > 0)
				    {
					    stringBuilderWhereClause.Append(" AND ");
				    }

				    stringBuilderWhereClause.Append(strWherePersonalStandortClause);
			    }

			    if (pSearchstring != null)
			    {
                    // Quotes are doubled as above. Rows with a NULL BEZEICHNUNG or NULL
                    // INVENTARNUMMER also pass the search condition, whatever the text.
                    string searchEscaped = pSearchstring.Replace("'", "''");

				    if (stringBuilderWhereClause.Length > 0)
					    stringBuilderWhereClause.Append(" AND ((BEZEICHNUNG LIKE '" + searchEscaped + "%') OR (INVENTARNUMMER LIKE '" + searchEscaped + "%') OR BEZEICHNUNG IS NULL OR INVENTARNUMMER IS NULL)");
				    else
					    stringBuilderWhereClause.Append(" ((BEZEICHNUNG LIKE '" + searchEscaped + "%') OR (INVENTARNUMMER LIKE '" + searchEscaped + "%') OR BEZEICHNUNG IS NULL OR INVENTARNUMMER IS NULL)");
			    }
            }
            // Returned without the WHERE keyword. Every path sets the Abteilung, Kostenstelle and
            // Warengruppe fragments, so the string is never empty.
            return stringBuilderWhereClause.ToString();
		}
        #endregion
    }
}
