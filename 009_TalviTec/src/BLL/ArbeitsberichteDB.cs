/*
 * Serves the work-report screens: it turns filter choices into a set of main-booking IDs, reads a
 * page, an export or a count of those bookings, and maintains lookup tables (booking types, report
 * statuses, urgencies, text templates) plus photos, comments and notes. Filtering starts from
 * every ID in AB_HAUPTBUCHUNGEN and lets each active criterion run its own query and strike the
 * IDs that fail it. The survivors become an IN clause that the page, export and count queries
 * append. The page method then drops earlier pages and loads material and labour costs for the
 * remaining IDs into a related second table. Permission lists, the current user and group
 * memberships come from GlobalData.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using ZenraVo.DAL;
using ZenraVo.BLL;
using GarbeRa;
using System.Windows.Forms;
using ZenraVo.Settings;

namespace TalviTec.BLL
{
    /// <summary>
    /// Holds no state besides the data-access object, so each call builds its SQL text and its
    /// parameter collection from scratch. The one lasting side effect on callers is that
    /// getWhereClause fills empty department, cost-centre and location collections passed in by
    /// reference.
    /// </summary>
    public class ArbeitsberichteDB
    {
        /// <summary>
        /// Set once by the constructor and never replaced; almost every query in this class runs
        /// through it, the group lookup in getWhereClause being the exception.
        /// </summary>
        private DataAccessSQLClient Dal;

        /// <summary>
        /// The object is stored as given with no check, so passing null only shows up as a
        /// NullReferenceException on the first query.
        /// </summary>
        public ArbeitsberichteDB(DataAccessSQLClient pDal)
        {
            Dal = pDal;
        }

        #region private

        /// <summary>
        /// Answers one filter step of getWhereClause: the IDs of main bookings whose inventory item
        /// belongs to any of the given departments. getWhereClause calls it only when the
        /// collection has at least one entry, so the IN list it builds is never empty there.
        /// </summary>
        private List<int> getAbteilungConcernedBuchungIDS(AbteilungCollection pAbteilungen)
        {
            StringBuilder AbteilungIDS = new StringBuilder("");

            // Each ID is written with a leading comma, so IDs 4 and 9 give ",4,9" before the first
            // character is removed below.
            foreach (Abteilung ab in pAbteilungen.Values)
            {
                AbteilungIDS.Append("," + ab.ID);
            }

            // The length check keeps Remove(0, 1) from throwing on an empty builder; for ",4,9" it
            // leaves "4,9".
            if (AbteilungIDS.Length > 0)
                AbteilungIDS = AbteilungIDS.Remove(0, 1);

            // The IDs are written straight into the statement text, which is why an empty
            // parameter collection is passed below. The inner join means bookings without a
            // matching TBL_INVENTAR row never appear here and are therefore removed whenever this
            // filter applies.
            string selectStmt = "SELECT dbo.AB_HAUPTBUCHUNGEN.ID FROM dbo.AB_HAUPTBUCHUNGEN INNER JOIN dbo.TBL_INVENTAR ON dbo.AB_HAUPTBUCHUNGEN.InventarID = dbo.TBL_INVENTAR.ID WHERE (dbo.TBL_INVENTAR.AbteilungsID in (" + AbteilungIDS.ToString() + "))";


            DataTable table = Dal.getDataTable(selectStmt, new DataAccessParameterCollection());

            List<int> BuchIDS = new List<int>();

            // The ID is converted through its string form; callers only test membership with
            // Contains, so order and repeats in this list do not matter.
            foreach (DataRow row in table.Rows)
            {
                int id = Convert.ToInt32(row["ID"].ToString());
                BuchIDS.Add(id);
            }

            return BuchIDS;
        }

        /// <summary>
        /// Same pattern as the department lookup, but it joins the item-location link table
        /// directly: a booking matches when its item is linked to any of the given locations.
        /// Unlike the single-location overload, no child locations are added, so only the exact
        /// locations in the dictionary count.
        /// </summary>
        private List<int> getStandortConcernedBuchungIDS(StandortDictionary pStandorte)
        {
            StringBuilder StandortIDS = new StringBuilder("");

            foreach (Standort standort in pStandorte.Values)
            {
                StandortIDS.Append("," + standort.ID);
            }

            if (StandortIDS.Length > 0)
                StandortIDS = StandortIDS.Remove(0, 1);

            // An item linked to several of the listed locations yields its booking ID more than
            // once; this is harmless because the result is only used for membership tests.
            string selectStmt = "SELECT dbo.AB_HAUPTBUCHUNGEN.ID FROM dbo.AB_HAUPTBUCHUNGEN INNER JOIN dbo.TBL_INVENTAR_STANDORTE ON dbo.AB_HAUPTBUCHUNGEN.InventarID = dbo.TBL_INVENTAR_STANDORTE.InventarID WHERE (dbo.TBL_INVENTAR_STANDORTE.StandortID in (" + StandortIDS.ToString() + "))";


            DataTable table = Dal.getDataTable(selectStmt, new DataAccessParameterCollection());

            List<int> BuchIDS = new List<int>();

            foreach (DataRow row in table.Rows)
            {
                int id = Convert.ToInt32(row["ID"].ToString());
                BuchIDS.Add(id);
            }

            return BuchIDS;
        }

        /// <summary>
        /// Returns bookings whose inventory item carries one of the given product groups.
        /// getWhereClause passes the permission-checked NewWarengruppen here, not the caller's
        /// dictionary, and only when it is non-empty.
        /// </summary>
        private List<int> getWarengruppenConcernedBuchungIDS(WarengruppeDictionary pWarengruppen)
        {
            StringBuilder WarengruppenIDS = new StringBuilder("");

            foreach (Warengruppe wg in pWarengruppen.Values)
            {
                WarengruppenIDS.Append("," + wg.ID);
            }

            if (WarengruppenIDS.Length > 0)
                WarengruppenIDS = WarengruppenIDS.Remove(0, 1);

            string selectStmt = "SELECT dbo.AB_HAUPTBUCHUNGEN.ID FROM dbo.AB_HAUPTBUCHUNGEN INNER JOIN dbo.TBL_INVENTAR ON dbo.AB_HAUPTBUCHUNGEN.InventarID = dbo.TBL_INVENTAR.ID WHERE (dbo.TBL_INVENTAR.WarengruppenID in (" + WarengruppenIDS.ToString() + "))";


            DataTable table = Dal.getDataTable(selectStmt, new DataAccessParameterCollection());

            List<int> BuchIDS = new List<int>();

            foreach (DataRow row in table.Rows)
            {
                int id = Convert.ToInt32(row["ID"].ToString());
                BuchIDS.Add(id);
            }

            return BuchIDS;
        }

        /// <summary>
        /// Returns bookings whose item has one of the given cost centres or none at all. Because of
        /// the IS NULL branch, a cost-centre filter never removes bookings whose item lacks a cost
        /// centre; only items assigned to some other cost centre drop out.
        /// </summary>
        private List<int> getKostenstellenConcernedBuchungIDS(KostenstelleDictionary pKostenstellen)
        {
            StringBuilder KSIDS = new StringBuilder("");

            foreach (Kostenstelle KS in pKostenstellen.Values)
            {
                KSIDS.Append("," + KS.ID);
            }

            if (KSIDS.Length > 0)
                KSIDS = KSIDS.Remove(0, 1);

            string selectStmt = "SELECT dbo.AB_HAUPTBUCHUNGEN.ID FROM dbo.AB_HAUPTBUCHUNGEN INNER JOIN dbo.TBL_INVENTAR ON dbo.AB_HAUPTBUCHUNGEN.InventarID = dbo.TBL_INVENTAR.ID WHERE (dbo.TBL_INVENTAR.KostenstellenID in (" + KSIDS.ToString() + ") OR dbo.TBL_INVENTAR.KostenstellenID is null)";


            DataTable table = Dal.getDataTable(selectStmt, new DataAccessParameterCollection());

            List<int> BuchIDS = new List<int>();

            foreach (DataRow row in table.Rows)
            {
                int id = Convert.ToInt32(row["ID"].ToString());
                BuchIDS.Add(id);
            }

            return BuchIDS;
        }

        /// <summary>
        /// Single-location variant: matches the location itself and every entry of its
        /// ChildsRekursiv collection. Example: location 3 whose ChildsRekursiv holds 7 and 8 builds
        /// ",3,7,8", trimmed to "3,7,8". Because the join also goes through TBL_INVENTAR, a booking
        /// needs a matching inventory row as well as a location link.
        /// </summary>
        private List<int> getStandortConcernedBuchungIDS(Standort pStandort)
        {
            StringBuilder StandortIDS = new StringBuilder("");
            StandortIDS.Append("," + pStandort.ID);

            // ChildsRekursiv is only read when Childs is non-null; otherwise the list stays at the
            // location's own ID.
            if (pStandort.Childs != null)
                foreach (Standort standortChild1 in pStandort.ChildsRekursiv.Values)
                {
                    StandortIDS.Append("," + standortChild1.ID);
                }

            // Always true here, since the location's own ID was appended first.
            if (StandortIDS.Length > 0)
                StandortIDS = StandortIDS.Remove(0, 1);

           
            // StandortID is selected as a second column but only ID is read from the rows below.
            string selectStmt = "SELECT dbo.AB_HAUPTBUCHUNGEN.ID, dbo.TBL_INVENTAR_STANDORTE.StandortID FROM dbo.AB_HAUPTBUCHUNGEN INNER JOIN dbo.TBL_INVENTAR ON dbo.AB_HAUPTBUCHUNGEN.InventarID = dbo.TBL_INVENTAR.ID INNER JOIN dbo.TBL_INVENTAR_STANDORTE ON dbo.TBL_INVENTAR.ID = dbo.TBL_INVENTAR_STANDORTE.InventarID WHERE (dbo.TBL_INVENTAR_STANDORTE.StandortID  in (" + StandortIDS.ToString() + "))";


            DataTable table = Dal.getDataTable(selectStmt, new DataAccessParameterCollection());

            List<int> BuchIDS = new List<int>();

            foreach (DataRow row in table.Rows)
            {
                int id = Convert.ToInt32(row["ID"].ToString());
                BuchIDS.Add(id);
            }

            return BuchIDS;
        }

        /// <summary>
        /// Matches bookings in which the person takes part under either of two ID spaces: the four
        /// personnel columns hold the personnel ID, while the four user columns hold the ID of the
        /// user account linked to that personnel record. The account is looked up first so both
        /// kinds of column can be checked in one query.
        /// </summary>
        private List<int> getPersonalConcernedBuchungIDS(Personal pPersonal)
        {
            string userID;

            DataAccessParameterCollection paramsUserID = new DataAccessParameterCollection();

            // TOP 1 picks a single account if several share the PersonalID; when none exists, the
            // string is tested below and the user-column conditions are left out.
            string selectStmtUserID = "SELECT TOP 1 ID FROM TBL_BENUTZER WHERE PersonalID = @PERSONALID";
            paramsUserID.Add("@PERSONALID", pPersonal.ID, SqlDbType.Int);
            userID = Dal.getScalar(selectStmtUserID,paramsUserID);


            DataAccessParameterCollection parameter = new DataAccessParameterCollection();

            parameter.Add("@PERSONALID", pPersonal.ID, SqlDbType.Int);

            // Only ORs are chained, so appending more OR conditions needs no extra parentheses.
            string selectStmt = @"SELECT ID FROM AB_HAUPTBUCHUNGEN 
                         WHERE GemeldetVon = @PERSONALID 
                         OR DurchzufuehrenVon = @PERSONALID 
                         OR DurchgefuehrtVon = @PERSONALID 
                         OR AbgenommenVon = @PERSONALID ";

            if (!string.IsNullOrEmpty(userID))
            {
                parameter.Add("@USERID", userID, SqlDbType.Int);

                // The leading space keeps the appended text separate from the preceding condition;
                // the same @PERSONALID parameter collection now also carries @USERID.
                selectStmt += " OR ErstelltVon = @USERID OR AbgeschlossenVon = @USERID OR AngenommenVon = @USERID OR ErstannahmeVon = @USERID ";
            }


            DataTable table = Dal.getDataTable(selectStmt, parameter);

            List<int> BuchIDS = new List<int>();

            foreach (DataRow row in table.Rows)
            {
                int id = Convert.ToInt32(row["ID"].ToString());
                BuchIDS.Add(id);
            }

            return BuchIDS;
        }

        /// <summary>
        /// The only lookup that needs no join: the booking type is a column of the booking itself.
        /// It is called with a non-empty dictionary only.
        /// </summary>
        private List<int> getBuchungsartenConcernedBuchungsIDs(BuchungsartDictionary pBuchungsarten)
        {
            StringBuilder Buchungsarten = new StringBuilder("");

            foreach (Buchungsart buchungsart in pBuchungsarten.Values)
            {
                Buchungsarten.Append("," + buchungsart.ID);
            }

            if (Buchungsarten.Length > 0)
                Buchungsarten = Buchungsarten.Remove(0, 1);

            string selectStmt = "SELECT dbo.AB_HAUPTBUCHUNGEN.ID FROM dbo.AB_HAUPTBUCHUNGEN WHERE (dbo.AB_HAUPTBUCHUNGEN.BuchungsartID  in (" + Buchungsarten.ToString() + "))";


            DataTable table = Dal.getDataTable(selectStmt, new DataAccessParameterCollection());

            List<int> BuchIDS = new List<int>();

            foreach (DataRow row in table.Rows)
            {
                int id = Convert.ToInt32(row["ID"].ToString());
                BuchIDS.Add(id);
            }

            return BuchIDS;
        }

        /// <summary>
        /// Forwards with nurKostenpflichtNichtBestaetigt = false. getArbeitsberichteCount uses this
        /// overload, so its count is always computed over the full booking set rather than the
        /// closed, billable, unconfirmed subset.
        /// </summary>
        private string getWhereClause(string Filter, DateTime? dtVon, DateTime? dtBis, AbteilungCollection abteilungen, KostenstelleDictionary kostenstellen, Personal personal, Standort standort, WarengruppeDictionary warengruppen, BuchungsartDictionary buchungsarten, StandortDictionary standorte, bool keineAbgeschlossenenArbeitsberichte, bool nurMeineArbeitsberichte)
        {
            return getWhereClause(Filter, dtVon, dtBis, abteilungen, kostenstellen, personal, standort, warengruppen, buchungsarten, standorte, keineAbgeschlossenenArbeitsberichte, nurMeineArbeitsberichte, false);
        }

        /// <summary>
        /// Narrows a working list of booking IDs and returns it as "where BuchungsID in (...)", or
        /// "where( 1 = 2 )" when nothing survives; callers swap BuchungsID for ID before use. Every
        /// step after the base query only removes IDs (or clears the list), so the steps' order
        /// does not change the result: it is the base set minus every ID any active step rejects.
        /// </summary>
        private string getWhereClause(string Filter, DateTime? dtVon, DateTime? dtBis, AbteilungCollection abteilungen, KostenstelleDictionary kostenstellen, Personal personal, Standort standort, WarengruppeDictionary warengruppen, BuchungsartDictionary buchungsarten, StandortDictionary standorte, bool keineAbgeschlossenenArbeitsberichte, bool nurMeineArbeitsberichte, bool nurKostenpflichtNichtBestaetigt)
        {
            string whereClause = "";
            string strBuchungsIDs = "";

            List<int> iDIds = new List<int>();
            // The base set is every booking; with the flag it is only bookings that are closed,
            // billable and not yet confirmed as chargeable.
            string SQL_Buchungen = "Select ID from AB_HAUPTBUCHUNGEN";
            if (nurKostenpflichtNichtBestaetigt)
            {
                SQL_Buchungen = "Select ID from AB_HAUPTBUCHUNGEN WHERE AbgeschlossenDatum IS NOT NULL AND Abrechenbar = 1 AND KostenpflichtBestaetigt IS NULL";
            }
            DataTable tableBuchungs = Dal.getDataTable(SQL_Buchungen, new DataAccessParameterCollection());

            // iDIds is the working list that every later step shrinks in place.
            foreach (DataRow row in tableBuchungs.Rows)
            {
                int id = Convert.ToInt32(row["ID"].ToString());
                iDIds.Add(id);
            }


            // Nur anzeigen, falls der Benutzer die entsprechenden Berechtigungen hat ... SERVICE 2.3.3
            // Warengruppe, Abteilung, KS
            WarengruppeDictionary NewWarengruppen = new WarengruppeDictionary();
            List<int> UserRightObjectsWG_IDs = null;
            // IDs of product groups the current user holds the "open" right for; the same lookup
            // is repeated below for departments, cost centres and locations.
            UserRightObjectsWG_IDs = GlobalData.UserRights.getObjectIDsAsInt("ZenraVo.BLL.Warengruppe","open");
            // With no product group chosen, all product groups the user may open are used; with a
            // choice, only the chosen ones the user may open are kept. If none of the chosen ones
            // is permitted, no report remains.
            if (warengruppen.Count == 0)
            {
                foreach (int id in UserRightObjectsWG_IDs)
                {
                    if (GlobalData.Host.Warengruppen[id] != null)
                    {
                        NewWarengruppen.Add(id, GlobalData.Host.Warengruppen[id]);
                    }
                }
            }
            else
            {
                foreach (Warengruppe item in warengruppen.Values)
                {
                    if (UserRightObjectsWG_IDs.Contains(item.ID))
                    {
                        NewWarengruppen.Add(item.ID, item);
                    }
                }
                if (NewWarengruppen.Count == 0)
                    iDIds.Clear();
            }

            List<int> UserRightObjectsAB_IDs = null;
            // Departments follow a different rule than product groups: an empty selection is
            // filled with every permitted department, written into the caller's own collection,
            // while a non-empty selection is used as given without comparing it to the rights
            // list.
            UserRightObjectsAB_IDs = GlobalData.UserRights.getObjectIDsAsInt("ZenraVo.BLL.Abteilung","open");
            if (abteilungen.Count == 0)
            {
                foreach (int id in UserRightObjectsAB_IDs)
                {
                    if (GlobalData.Host.Abteilungen[id] != null)
                    {
                        abteilungen.Add(id, GlobalData.Host.Abteilungen[id]);
                    }
                }
            }

            List<int> UserRightObjectsKS_IDs = null;
            // Cost centres follow the department rule: an empty selection is replaced in the
            // caller's collection by every permitted cost centre, a non-empty one is kept as
            // passed.
            UserRightObjectsKS_IDs = GlobalData.UserRights.getObjectIDsAsInt("ZenraVo.BLL.Kostenstelle","open");
            if (kostenstellen.Count == 0)
            {
                foreach (int id in UserRightObjectsKS_IDs)
                {
                    if (GlobalData.Host.Kostenstellen[id] != null)
                    {
                        kostenstellen.Add(id, GlobalData.Host.Kostenstellen[id]);
                    }
                }
            }
            List<int> UserRightObjectsStandorte_IDs = null;
            // Locations follow the department rule as well, but the filling is wrapped in
            // try/catch.
            UserRightObjectsStandorte_IDs = GlobalData.UserRights.getObjectIDsAsInt("ZenraVo.BLL.Standort","open");
            
            try
            {
                if (standorte.Count == 0)
                {
                    foreach (int id in UserRightObjectsStandorte_IDs)
                    {
                        if (GlobalData.Host.Standorte[id] != null)
                        {
                            standorte.Add(id, GlobalData.Host.Standorte[id]);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }

            // SERVICE 2.3.3 -- Filter nur anwenden, falls halt dieser für den Benutzer berechtigt ist... Ansonsten alle Datensätze laden
            if (abteilungen.Count > 0 || kostenstellen.Count > 0 || personal != null || standort != null || NewWarengruppen.Count > 0 || buchungsarten.Count > 0 || standorte.Count > 0)
            {

                if (abteilungen.Count > 0)
                {
                    // Intersection step. IDs missing from the lookup are gathered first and
                    // removed in a second loop, because removing from iDIds while a foreach runs
                    // over it would throw InvalidOperationException. Example: iDIds {1,2,3,4} and
                    // lookup {2,4,9} give out {1,3}, leaving {2,4}.
                    List<int> abteilungenIDS = getAbteilungConcernedBuchungIDS(abteilungen);

                    List<int> abteilungenOut= new List<int>();
                    foreach (int id in iDIds)
                    {
                        if (!abteilungenIDS.Contains(id))
                        {
                            abteilungenOut.Add(id);
                        }
                    }


                    foreach (int id in abteilungenOut)
                    {
                        iDIds.Remove(id);
                    }
                }


                if (kostenstellen.Count > 0)
                {
                    // Same two-pass intersection as the department step; because of the lookup's
                    // IS NULL branch, bookings on items without a cost centre stay in.
                    List<int> kostenstellenIDS = getKostenstellenConcernedBuchungIDS(kostenstellen);

                    List<int> kostenOut = new List<int>();
                    foreach (int id in iDIds)
                    {
                        if (!kostenstellenIDS.Contains(id))
                        {
                            kostenOut.Add(id);
                        }
                    }


                    foreach (int id in kostenOut)
                    {
                        iDIds.Remove(id);
                    }

                }
                
                if (NewWarengruppen.Count > 0)
                {
                    // Uses NewWarengruppen, so only groups both chosen (or defaulted) and
                    // permitted restrict the list. The case where all chosen groups were forbidden
                    // has already emptied iDIds above.
                    List<int> warengruppenIDS = getWarengruppenConcernedBuchungIDS(NewWarengruppen);

                    List<int> warengruppeOut = new List<int>();
                    foreach (int id in iDIds)
                    {
                        if (!warengruppenIDS.Contains(id))
                        {
                            warengruppeOut.Add(id);
                        }
                    }


                    foreach (int id in warengruppeOut)
                    {
                        iDIds.Remove(id);
                    }

                }
                
                if (personal != null)
                {
                    // Keeps only bookings the person took part in under any personnel or user
                    // role; the two-pass removal follows the same pattern as the steps before.
                    List<int> personalIDS = getPersonalConcernedBuchungIDS(personal);

                    List<int> persOut = new List<int>();
                    foreach (int id in iDIds)
                    {
                        if (!personalIDS.Contains(id))
                        {
                            persOut.Add(id);
                        }
                    }

                    foreach (int id in persOut)
                    {
                        iDIds.Remove(id);
                    }
                    
                }

                if (standort != null)
                {
                    // The single location widens to its ChildsRekursiv entries, so bookings on
                    // items at any of those locations stay.
                    List<int> standortIDS = getStandortConcernedBuchungIDS(standort);

                    List<int> standOut = new List<int>();
                    foreach (int id in iDIds)
                    {
                        if (!standortIDS.Contains(id))
                        {
                            standOut.Add(id);
                        }
                    }


                    foreach (int id in standOut)
                    {
                        iDIds.Remove(id);
                    }

                }

                if (buchungsarten.Count > 0)
                {
                    // Keeps only bookings whose own BuchungsartID is in the chosen set.
                    List<int> buchungsartenIDS = getBuchungsartenConcernedBuchungsIDs(buchungsarten);

                    List<int> buchungsartenOut = new List<int>();
                    foreach (int id in iDIds)
                    {
                        if (!buchungsartenIDS.Contains(id))
                        {
                            buchungsartenOut.Add(id);
                        }
                    }


                    foreach (int id in buchungsartenOut)
                    {
                        iDIds.Remove(id);
                    }
                }

                if (standorte.Count > 0)
                {
                    // Applied in addition to the single-location step, so when both are given a
                    // booking must satisfy both.
                    List<int> standorteIDS = getStandortConcernedBuchungIDS(standorte);

                    List<int> standortOut = new List<int>();
                    foreach (int id in iDIds)
                    {
                        if (!standorteIDS.Contains(id))
                        {
                            standortOut.Add(id);
                        }
                    }


                    foreach (int id in standortOut)
                    {
                        iDIds.Remove(id);
                    }
                }

            }

            if (keineAbgeschlossenenArbeitsberichte)
            {
                // Removes every closed booking, i.e. one with a close date set, regardless of the
                // other filters.
                string sqlZuEntfernen = "Select ID from AB_HAUPTBUCHUNGEN where AbgeschlossenDatum is not null";

                DataTable tableZuEntfernen = Dal.getDataTable(sqlZuEntfernen, new DataAccessParameterCollection());

                List<int> idsZuEntfernen = new List<int>();

                foreach (DataRow row in tableZuEntfernen.Rows)
                {
                    int id = Convert.ToInt32(row["ID"].ToString());
                    idsZuEntfernen.Add(id);
                }

                foreach (int id1 in idsZuEntfernen)
                {
                    iDIds.Remove(id1);
                }
            }

            if (nurMeineArbeitsberichte)
            {
                DataAccessParameterCollection paramsAngenommenVonBenutzer = new DataAccessParameterCollection();

                // The extra IS NULL test is needed because AngenommenVon <> @USERID is unknown for
                // NULL in SQL, so unassigned bookings would otherwise slip through. What remains
                // are only bookings accepted by the current user, GlobalData.Host.BenutzerID.
                string sqlZuEntfernen = "Select ID from AB_HAUPTBUCHUNGEN where AngenommenVon <> @USERID OR AngenommenVon is NULL";
                paramsAngenommenVonBenutzer.Add("@USERID", GlobalData.Host.BenutzerID, SqlDbType.Int);


                DataTable tableZuEntfernen = Dal.getDataTable(sqlZuEntfernen, paramsAngenommenVonBenutzer);

                List<int> idsZuEntfernen = new List<int>();

                foreach (DataRow row in tableZuEntfernen.Rows)
                {
                    int id = Convert.ToInt32(row["ID"].ToString());
                    idsZuEntfernen.Add(id);
                }

                foreach (int id1 in idsZuEntfernen)
                {
                    iDIds.Remove(id1);
                }
            }


            // When Global.IsStoerungAktiv is set, bookings are limited to those assigned to a
            // personnel group of the current user; a user with no groups sees nothing.
            if (Global.IsStoerungAktiv)
            {
                DataTable gruppendienstBenutzer = GlobalData.personalGruppenDB.GetPersonalgruppenByBenutzer(GlobalData.Host.BenutzerID);
                String gruppen = "";
                if (gruppendienstBenutzer != null && gruppendienstBenutzer.Rows.Count > 0)
                {
                    foreach (DataRow item in gruppendienstBenutzer.Rows)
                    {
                        // Builds "2,5," from groups 2 and 5; the trailing comma is cut below,
                        // which cannot fail since at least one row exists here.
                        gruppen = gruppen + item["GruppenID"].ToString() + ",";
                    }
                    gruppen = gruppen.Remove(gruppen.Length -1);
                    DataAccessParameterCollection paramsAngenommenVonBenutzerNeu = new DataAccessParameterCollection();

                    // Rows whose DurchzufuehrenVonGruppe is NULL make NOT IN unknown, so they are
                    // not selected and therefore stay in the list.
                    String sqlZuEntfernen = "Select ID from AB_HAUPTBUCHUNGEN where DurchzufuehrenVonGruppe not in (" + gruppen + ")";

                    DataTable tableZuEntfernen = Dal.getDataTable(sqlZuEntfernen, paramsAngenommenVonBenutzerNeu);

                    List<int> idsZuEntfernen = new List<int>();

                    foreach (DataRow row in tableZuEntfernen.Rows)
                    {
                        int id = Convert.ToInt32(row["ID"].ToString());
                        idsZuEntfernen.Add(id);
                    }

                    foreach (int id1 in idsZuEntfernen)
                    {
                        iDIds.Remove(id1);
                    }
                }
                else
                {
                    iDIds.Clear();
                }
            }

            // Both bounds must be set; with only one, no date filtering happens. Each booking's
            // span runs from the earliest to the latest of its six date columns, and it is removed
            // only when that span lies fully outside the range. Example: range days 10 to 20; span
            // 5 to 12 overlaps and stays, span 21 to 25 starts after the end and is removed.
            if (dtVon != null && dtBis != null)
            {
                // UNION drops identical rows, and MIN and MAX ignore NULL dates, so unset date
                // columns do not widen or shrink the span.
                string sqlZuEntfernen = "SELECT ID, MIN(d) [von], MAX(d) [bis] FROM (SELECT ID, ErstelltDatum d FROM AB_HAUPTBUCHUNGEN UNION SELECT ID, GemeldetDatum d FROM AB_HAUPTBUCHUNGEN UNION SELECT ID, DurchzufuehrenDatum d FROM AB_HAUPTBUCHUNGEN UNION SELECT ID, DurchgefuehrtDatum d FROM AB_HAUPTBUCHUNGEN UNION SELECT ID, AbgenommenDatum d FROM AB_HAUPTBUCHUNGEN UNION SELECT ID, AbgeschlossenDatum d FROM AB_HAUPTBUCHUNGEN) tbl GROUP BY ID";
                DataTable tableZuEntfernen = Dal.getDataTable(sqlZuEntfernen, new DataAccessParameterCollection());

                List<int> idsZuEntfernen = new List<int>();
                foreach (DataRow row in tableZuEntfernen.Rows)
                {
                    // The nullable bounds are compared through lifted operators; both are known to
                    // be non-null inside this block.
                    if (dtBis < Convert.ToDateTime(row["von"]) || Convert.ToDateTime(row["bis"]) < dtVon)
                    {
                        int id = Convert.ToInt32(row["ID"].ToString());
                        idsZuEntfernen.Add(id);
                    }
                }

                foreach (int id1 in idsZuEntfernen)
                {
                    iDIds.Remove(id1);
                }

            }

            // Keeps bookings where the text is a prefix of the item number, the item name, the
            // booking ID or the external reference. The query selects bookings failing all four
            // and removes them. A NULL external reference counts as not matching, and % or _ typed
            // in the filter act as LIKE wildcards.
            if (Filter != null && Filter.Length > 0)
            {
                DataAccessParameterCollection paramsFilter = new DataAccessParameterCollection();
                paramsFilter.Add("@FILTER", Filter + "%", SqlDbType.VarChar);

                // Bookings without a TBL_INVENTAR row are not returned by this join, so they are
                // never removed by the text filter.
                string sqlZuEntfernen = "SELECT dbo.AB_HAUPTBUCHUNGEN.ID FROM dbo.AB_HAUPTBUCHUNGEN INNER JOIN dbo.TBL_INVENTAR ON dbo.AB_HAUPTBUCHUNGEN.InventarID = dbo.TBL_INVENTAR.ID WHERE (dbo.TBL_INVENTAR.Inventarnummer not like @FILTER AND dbo.TBL_INVENTAR.Bezeichnung not like @FILTER AND dbo.AB_HAUPTBUCHUNGEN.ID not like @FILTER AND (dbo.AB_HAUPTBUCHUNGEN.ExterneReferenz not like @FILTER OR dbo.AB_HAUPTBUCHUNGEN.ExterneReferenz is null))";
                DataTable tableZuEntfernen = Dal.getDataTable(sqlZuEntfernen,paramsFilter);

                List<int> idsZuEntfernen = new List<int>();

                foreach (DataRow row in tableZuEntfernen.Rows)
                {
                    int id = Convert.ToInt32(row["ID"].ToString());
                    idsZuEntfernen.Add(id);
                }

                foreach (int id1 in idsZuEntfernen)
                {
                    iDIds.Remove(id1);
                }

            }
            
            // Joins the survivors the same way as the lookups: {12, 15} gives ",12,15", trimmed to
            // "12,15".
            StringBuilder sbBuchungsIDs = new StringBuilder("");

            foreach (int id in iDIds)
            {
                sbBuchungsIDs.Append("," + id);
            }

            if (sbBuchungsIDs.Length > 0)
                sbBuchungsIDs = sbBuchungsIDs.Remove(0, 1);

            strBuchungsIDs = sbBuchungsIDs.ToString();

            // An empty list would give "in ()", which SQL rejects; the always-false "1 = 2"
            // returns no rows instead.
            if (strBuchungsIDs.Length > 0)
            {
                whereClause = "where BuchungsID in (" + strBuchungsIDs + ")";
            }
            else
                whereClause = "where( 1 = 2 )";
            

            return whereClause;
        }

        #endregion

        /// <summary>
        /// Public entry without the billing-confirmation restriction; the longer overload does the
        /// work.
        /// </summary>
        public DataSet getArbeitsberichteDS(string Filter, DateTime? dtVon, DateTime? dtBis, AbteilungCollection abteilungen, KostenstelleDictionary kostenstellen, Personal personal, Standort standort, WarengruppeDictionary warengruppen, BuchungsartDictionary Buchungsarten, StandortDictionary standorte, bool keineAbgeschlossenenArbeitsberichte, bool nurMeine, int pPagesize, int pPageIndex)
        {
            return this.getArbeitsberichteDS(Filter, dtVon, dtBis, abteilungen, kostenstellen, personal, standort, warengruppen, Buchungsarten, standorte, keineAbgeschlossenenArbeitsberichte, nurMeine, pPagesize, pPageIndex, false);
        }

        /// <summary>
        /// Forwards with nurKostenpflichtNichtBestaetigt = false. The paging arguments are passed
        /// on but the export does not page.
        /// </summary>
        public System.Data.DataTable getArbeitsberichteExport(string Filter, DateTime? dtVon, DateTime? dtBis, AbteilungCollection abteilungen, KostenstelleDictionary kostenstellen, Personal personal, Standort standort, WarengruppeDictionary warengruppen, BuchungsartDictionary Buchungsarten, StandortDictionary standorte, bool keineAbgeschlossenenArbeitsberichte, bool nurMeine, int pPagesize, int pPageIndex)
        {
            return this.getArbeitsberichteExport(Filter, dtVon, dtBis, abteilungen, kostenstellen, personal, standort, warengruppen, Buchungsarten, standorte, keineAbgeschlossenenArbeitsberichte, nurMeine, pPagesize, pPageIndex, false);
        }

        /// <summary>
        /// Returns a DataSet with T_ARBEITSBERICHTE (one page of bookings) and T_KOSTEN (their
        /// material and labour lines), linked by BuchungsID. pPageIndex is 1-based; the filter is
        /// evaluated in full on every call.
        /// </summary>
        public DataSet getArbeitsberichteDS(string Filter, DateTime? dtVon, DateTime? dtBis, AbteilungCollection abteilungen, KostenstelleDictionary kostenstellen, Personal personal, Standort standort, WarengruppeDictionary warengruppen, BuchungsartDictionary Buchungsarten, StandortDictionary standorte, bool keineAbgeschlossenenArbeitsberichte, bool nurMeine, int pPagesize, int pPageIndex, bool nurKostenpflichtNichtBestaetigt)
        {
            DataAccessParameterCollection paramsArbeitsberichte = new DataAccessParameterCollection();
            // The number of rows up to and including the requested page; for index 1 this is just
            // the page size.
            int tableSize = pPagesize * pPageIndex;
            string whereClause = getWhereClause(Filter, dtVon, dtBis, abteilungen, kostenstellen, personal, standort, warengruppen,Buchungsarten, standorte, keineAbgeschlossenenArbeitsberichte, nurMeine, nurKostenpflichtNichtBestaetigt);

            // ABID shows the external reference, or the ID as text when the reference is NULL or
            // empty. DurchzufuehrenVon shows the person's name when set, else the group name.
            // Gesamtkosten is material cost (sum of Menge * Preis) plus labour cost (sum of
            // Preis), each 0 when the booking has no such rows.
            string selectStmt_HAUPTBUCHUNGEN = @"SELECT   TOP " + tableSize + @"  ID as BuchungsID, (CASE WHEN ExterneReferenz IS NULL OR ExterneReferenz = '' then (SELECT CONVERT(varchar(10),ID)) Else ExterneReferenz END) as ABID, InventarID, BuchungsartID, Abrechenbar, KostenpflichtBestaetigt,  
                                   (SELECT     Inventarnummer FROM TBL_INVENTAR WHERE (ID = AB_HAUPTBUCHUNGEN.InventarID)) AS Inventarnummer, 
                                   (SELECT     Bezeichnung FROM TBL_INVENTAR AS TBL_INVENTAR_1 WHERE (ID = AB_HAUPTBUCHUNGEN.InventarID)) AS Inventarbezeichnung, 
                                   (SELECT     Name FROM MOD_BUCHUNGSARTEN WHERE (ID = AB_HAUPTBUCHUNGEN.BuchungsartID)) AS Buchungsart, 
                                   (SELECT     Nachname + ', ' + Vorname FROM TBL_BENUTZER WHERE (ID = AB_HAUPTBUCHUNGEN.ErstelltVon)) AS ErstelltVon, ErstelltDatum AS ErstelltDatum,
                                   (SELECT     Nachname + ', ' + Vorname FROM TBL_PERSONAL WHERE (ID = AB_HAUPTBUCHUNGEN.GemeldetVon)) AS GemeldetVon, GemeldetDatum AS GemeldetDatum,
                                   CASE WHEN DurchzufuehrenVon is not null then(SELECT Nachname + ', ' + Vorname FROM TBL_PERSONAL WHERE ID = DurchzufuehrenVon)
                                   ELSE (SELECT Bezeichnung FROM pTBL_PERSONALGRUPPEN WHERE ID = DurchzufuehrenVonGruppe) END AS DurchzufuehrenVon, DurchzufuehrenDatum AS DurchzufuehrenDatum,
                                   (SELECT     Nachname + ', ' + Vorname FROM TBL_PERSONAL WHERE (ID = AB_HAUPTBUCHUNGEN.DurchgefuehrtVon)) AS DurchgefuehrtVon, DurchgefuehrtDatum AS DurchgefuehrtDatum, 
                                   (SELECT     Nachname + ', ' + Vorname FROM TBL_PERSONAL WHERE (ID = AB_HAUPTBUCHUNGEN.AbgenommenVon)) AS AbgenommenVon, AbgenommenDatum AS AbgenommenDatum, 
                                   (SELECT     Nachname + ', ' + Vorname FROM TBL_BENUTZER WHERE (ID = AB_HAUPTBUCHUNGEN.AbgeschlossenVon)) AS AbgeschlossenVon, AbgeschlossenDatum AS AbgeschlossenDatum, 
                                   Art, Buchungsnummer, DurchzufuehrenVon as DurchzufuehrenVonID,  
                                   (SELECT  Firma FROM TBL_KONTAKTE WHERE ID = AB_HAUPTBUCHUNGEN.FirmaID) AS Firma,
                                   Status, (SELECT Bezeichnung FROM MOD_AB_DRINGLICHKEITEN WHERE ID = AB_HAUPTBUCHUNGEN.DringlichkeitID) AS Dringlichkeit,
                                   (SELECT Nachname + ', ' + Vorname FROM TBL_BENUTZER WHERE (ID = AB_HAUPTBUCHUNGEN.AngenommenVon)) AS Bearbeiter,
                                   (SELECT Name FROM MOD_AB_BERICHTSSTATUS WHERE (ID = AB_HAUPTBUCHUNGEN.Berichtsstatus)) AS Berichtsstatus, AB_HAUPTBUCHUNGEN.Importiert, AB_HAUPTBUCHUNGEN.ExterneReferenz, 
                                   (ISNULL((SELECT SUM(Menge * Preis) FROM AB_VERBRAUCHSMATERIAL GROUP BY BuchungsID HAVING BuchungsID = AB_HAUPTBUCHUNGEN.ID),0) 
                                   + ISNULL((SELECT SUM(Preis) FROM AB_ARBEITSZEITEN GROUP BY BuchungsID HAVING BuchungsID = AB_HAUPTBUCHUNGEN.ID),0)) AS Gesamtkosten ,
                                   ISNULL 
                                   ((SELECT     SUM(Menge * Preis) AS SummePreis
                                   FROM         AB_VERBRAUCHSMATERIAL 
                                   GROUP BY BuchungsID 
                                   HAVING      (BuchungsID = AB_HAUPTBUCHUNGEN.ID)), 0) AS Materialkosten , ISNULL 
                                   ((SELECT     SUM(Preis) AS SummePreis 
                                   FROM         AB_ARBEITSZEITEN 
                                   GROUP BY BuchungsID 
                                   HAVING      (BuchungsID = AB_HAUPTBUCHUNGEN.ID)), 0) AS Personalkosten 
                                   FROM  AB_HAUPTBUCHUNGEN";

            // The clause from getWhereClause names BuchungsID, but in AB_HAUPTBUCHUNGEN the column
            // is ID, so the word is swapped before appending.
            selectStmt_HAUPTBUCHUNGEN = selectStmt_HAUPTBUCHUNGEN + " " + whereClause.Replace("BuchungsID", "ID");
            // ORDER BY has to come after the WHERE clause; newest bookings first, and TOP counts
            // rows in this order, which is what lets the paging below slice pages.
            selectStmt_HAUPTBUCHUNGEN = addOrderBy(selectStmt_HAUPTBUCHUNGEN);



            DataTable tableBuchungen = Dal.getDataTable(selectStmt_HAUPTBUCHUNGEN, paramsArbeitsberichte);
            
            // The query fetched TOP (pPagesize * pPageIndex) rows, so the first (pPageIndex - 1)
            // pages are dropped here; pPageIndex is 1-based. Example: page size 50, index 3 gives
            // TOP 150, diff 100, and rows 100..149 remain. If fewer rows came back than diff,
            // all of them are dropped and the page is empty.
            int diff = tableSize - pPagesize;
            // Delete only marks each loaded row as Deleted while it stays in Rows, so index i
            // keeps pointing at the original positions throughout the loop.
            for (int i = 0; i < diff && i < tableBuchungen.Rows.Count; i++)
            {
                DataRow row = tableBuchungen.Rows[i];
                row.Delete();
            }

            // Only now are the marked rows taken out of the table, leaving just the requested
            // page.
            tableBuchungen.AcceptChanges();

            StringBuilder BuchungIDS = new StringBuilder("");

            foreach (DataRow row in tableBuchungen.Rows)
            {
                // The remaining page IDs are gathered so the cost queries below read rows for this
                // page only.
                int id = Convert.ToInt32(row["BuchungsID"].ToString());
                BuchungIDS.Append("," + id);
            }

            string strBuchungsIDs = "";

            if (BuchungIDS.Length > 0)
            {
                BuchungIDS = BuchungIDS.Remove(0, 1);
               
                // Here the detail tables do have a BuchungsID column, so this clause is used
                // unchanged.
                strBuchungsIDs = "where BuchungsID in (" + BuchungIDS.ToString() + ")";
            }

            // An empty page gives an always-false clause so the cost queries return nothing rather
            // than failing on an empty IN list.
            if (tableBuchungen.Rows.Count == 0)
            {
                strBuchungsIDs = "where 1=2";
            }

            tableBuchungen.TableName = "T_ARBEITSBERICHTE";
            // The primary key on BuchungsID is what the relation below uses as its parent side.
            tableBuchungen.PrimaryKey = new DataColumn[] { tableBuchungen.Columns["BuchungsID"] };

            DataSet Daten = new DataSet();

            // Material is summed per booking, item and article, so several lines of the same
            // article on one booking become one cost row.
            string selectStmt_MATERIAL = "SELECT TOP (100) PERCENT BuchungsID, InventarID, Artikel as Inventarbezeichnung,  SUM(Menge * Preis) AS Materialkosten FROM dbo.AB_VERBRAUCHSMATERIAL " + strBuchungsIDs + " GROUP BY BuchungsID, InventarID, Artikel ORDER BY BuchungsID";

            DataTable tableMaterial = Dal.getDataTable(selectStmt_MATERIAL, paramsArbeitsberichte);

            // Labour rows are not grouped: each time entry becomes its own cost row; Beschreibung
            // is read but not copied into T_KOSTEN.
            string selectStmt_ARBEITSZEITEN = "SELECT TOP (100) PERCENT BuchungsID, Preis AS Personalkosten, Beschreibung FROM dbo.AB_ARBEITSZEITEN " + strBuchungsIDs;
            DataTable tableZeit = Dal.getDataTable(selectStmt_ARBEITSZEITEN, paramsArbeitsberichte);

            //Create New DataTable for Kosten...
            DataTable DtKosten = new DataTable();
            // Costs are held in string columns; material and labour rows share the table, each
            // filling only its own cost column and leaving the other DBNull.
            DtKosten.Columns.Add("BuchungsID", typeof(int));
            DtKosten.Columns.Add("Inventarbezeichnung", typeof(string));
            DtKosten.Columns.Add("Materialkosten", typeof(string));
            DtKosten.Columns.Add("Personalkosten", typeof(string));

            foreach (DataRow row in tableMaterial.Rows)
            {
                int BucId = Convert.ToInt32(row["BuchungsID"].ToString());
                // A material row carries the article label and material cost; its labour cost is
                // DBNull.
                DtKosten.Rows.Add(BucId, row["Inventarbezeichnung"], row["Materialkosten"], DBNull.Value);
            }

            foreach (DataRow row in tableZeit.Rows)
            {
                int BucId = Convert.ToInt32(row["BuchungsID"].ToString());
                // A labour row carries only the labour cost; label and material cost are DBNull.
                DtKosten.Rows.Add(BucId, DBNull.Value, DBNull.Value, row["Personalkosten"]);
            }

            //table Kosten für Report erstellen
            DtKosten.TableName = "T_KOSTEN";

            // Copies of both tables go into the DataSet; the relation is then built on those
            // copies by table name.
            Daten.Tables.Add(tableBuchungen.Copy());
            Daten.Tables.Add(DtKosten.Copy());

            // Adding this relation also sets up constraints between the tables, so every
            // BuchungsID in T_KOSTEN must exist in T_ARBEITSBERICHTE. This holds because both cost
            // queries were limited to exactly the page's IDs.
            Daten.Relations.Add(new DataRelation("T_ARBEITSBERICHTE_T_KOSTEN",
                Daten.Tables["T_ARBEITSBERICHTE"].Columns["BuchungsID"],
                Daten.Tables["T_KOSTEN"].Columns["BuchungsID"]));

            return Daten;
        }

        /// <summary>
        /// Appends the fixed sort used by the page query; the caller must have added any WHERE
        /// clause first.
        /// </summary>
        private string addOrderBy(string SQL_Buchungen)
        {
            SQL_Buchungen += " ORDER BY ErstelltDatum DESC";

            return SQL_Buchungen;
        }

        /// <summary>
        /// Uses the same filter and column list as the page query, but names the ID column Nummer,
        /// returns a single table, caps the rows at TOP 65000, adds no ORDER BY and ignores
        /// pPagesize and pPageIndex.
        /// </summary>
        public DataTable getArbeitsberichteExport(string Filter, DateTime? dtVon, DateTime? dtBis, AbteilungCollection abteilungen, KostenstelleDictionary kostenstellen, Personal personal, Standort standort, WarengruppeDictionary warengruppen, BuchungsartDictionary Buchungsarten, StandortDictionary standorte, bool keineAbgeschlossenenArbeitsberichte, bool nurMeine, int pPagesize, int pPageIndex, bool nurKostenpflichtNichtBestaetigt)
        {
            DataAccessParameterCollection paramsArbeitsberichte = new DataAccessParameterCollection();
            string whereClause = getWhereClause(Filter, dtVon, dtBis, abteilungen, kostenstellen, personal, standort, warengruppen, Buchungsarten, standorte, keineAbgeschlossenenArbeitsberichte, nurMeine, nurKostenpflichtNichtBestaetigt);

            string selectStmt_HAUPTBUCHUNGEN = @"SELECT TOP 65000   ID as Nummer, (CASE WHEN ExterneReferenz IS NULL OR ExterneReferenz = '' then (SELECT CONVERT(varchar(10),ID)) Else ExterneReferenz END) as ABID, InventarID, BuchungsartID, Abrechenbar, KostenpflichtBestaetigt,  
                                   (SELECT     Inventarnummer FROM TBL_INVENTAR WHERE (ID = AB_HAUPTBUCHUNGEN.InventarID)) AS Inventarnummer, 
                                   (SELECT     Bezeichnung FROM TBL_INVENTAR AS TBL_INVENTAR_1 WHERE (ID = AB_HAUPTBUCHUNGEN.InventarID)) AS Inventarbezeichnung, 
                                   (SELECT     Name FROM MOD_BUCHUNGSARTEN WHERE (ID = AB_HAUPTBUCHUNGEN.BuchungsartID)) AS Buchungsart, 
                                   (SELECT     Nachname + ', ' + Vorname FROM TBL_BENUTZER WHERE (ID = AB_HAUPTBUCHUNGEN.ErstelltVon)) AS ErstelltVon, ErstelltDatum AS ErstelltDatum,
                                   (SELECT     Nachname + ', ' + Vorname FROM TBL_PERSONAL WHERE (ID = AB_HAUPTBUCHUNGEN.GemeldetVon)) AS GemeldetVon, GemeldetDatum AS GemeldetDatum,
                                   CASE WHEN DurchzufuehrenVon is not null then(SELECT Nachname + ', ' + Vorname FROM TBL_PERSONAL WHERE ID = DurchzufuehrenVon)
                                   ELSE (SELECT Bezeichnung FROM pTBL_PERSONALGRUPPEN WHERE ID = DurchzufuehrenVonGruppe) END AS DurchzufuehrenVon, DurchzufuehrenDatum AS DurchzufuehrenDatum,
                                   (SELECT     Nachname + ', ' + Vorname FROM TBL_PERSONAL WHERE (ID = AB_HAUPTBUCHUNGEN.DurchgefuehrtVon)) AS DurchgefuehrtVon, DurchgefuehrtDatum AS DurchgefuehrtDatum, 
                                   (SELECT     Nachname + ', ' + Vorname FROM TBL_PERSONAL WHERE (ID = AB_HAUPTBUCHUNGEN.AbgenommenVon)) AS AbgenommenVon, AbgenommenDatum AS AbgenommenDatum, 
                                   (SELECT     Nachname + ', ' + Vorname FROM TBL_BENUTZER WHERE (ID = AB_HAUPTBUCHUNGEN.AbgeschlossenVon)) AS AbgeschlossenVon, AbgeschlossenDatum AS AbgeschlossenDatum, 
                                   Art, Buchungsnummer, DurchzufuehrenVon as DurchzufuehrenVonID,  
                                   (SELECT  Firma FROM TBL_KONTAKTE WHERE ID = AB_HAUPTBUCHUNGEN.FirmaID) AS Firma,
                                   Status, (SELECT Bezeichnung FROM MOD_AB_DRINGLICHKEITEN WHERE ID = AB_HAUPTBUCHUNGEN.DringlichkeitID) AS Dringlichkeit,
                                   (SELECT Nachname + ', ' + Vorname FROM TBL_BENUTZER WHERE (ID = AB_HAUPTBUCHUNGEN.AngenommenVon)) AS Bearbeiter,
                                   (SELECT Name FROM MOD_AB_BERICHTSSTATUS WHERE (ID = AB_HAUPTBUCHUNGEN.Berichtsstatus)) AS Berichtsstatus, AB_HAUPTBUCHUNGEN.Importiert, AB_HAUPTBUCHUNGEN.ExterneReferenz, 
                                   (ISNULL((SELECT SUM(Menge * Preis) FROM AB_VERBRAUCHSMATERIAL GROUP BY BuchungsID HAVING BuchungsID = AB_HAUPTBUCHUNGEN.ID),0) 
                                   + ISNULL((SELECT SUM(Preis) FROM AB_ARBEITSZEITEN GROUP BY BuchungsID HAVING BuchungsID = AB_HAUPTBUCHUNGEN.ID),0)) AS Gesamtkosten ,
                                   ISNULL 
                                   ((SELECT     SUM(Menge * Preis) AS SummePreis
                                   FROM         AB_VERBRAUCHSMATERIAL 
                                   GROUP BY BuchungsID 
                                   HAVING      (BuchungsID = AB_HAUPTBUCHUNGEN.ID)), 0) AS Materialkosten , ISNULL 
                                   ((SELECT     SUM(Preis) AS SummePreis 
                                   FROM         AB_ARBEITSZEITEN 
                                   GROUP BY BuchungsID 
                                   HAVING      (BuchungsID = AB_HAUPTBUCHUNGEN.ID)), 0) AS Personalkosten 
                                   FROM  AB_HAUPTBUCHUNGEN";

            // Same BuchungsID-to-ID swap as in the page query, since the clause is applied to
            // AB_HAUPTBUCHUNGEN.
            selectStmt_HAUPTBUCHUNGEN = selectStmt_HAUPTBUCHUNGEN + " " + whereClause.Replace("BuchungsID", "ID");
            return Dal.getDataTable(selectStmt_HAUPTBUCHUNGEN, paramsArbeitsberichte);
        }

        /// <summary>
        /// Rewrites a non-null field as its date value rendered with the given format; any
        /// exception while reading or writing the field is swallowed and the field keeps whatever
        /// it held.
        /// </summary>
        private void formatDatetime(DataRow row, string feld, String format)
        {
            if (row[feld] != DBNull.Value)
            {
                try
                {
                    DateTime datum = System.DateTime.Now;
                    // If parsing fails, TryParse sets datum to DateTime.MinValue, so the field then
                    // shows that value formatted rather than the current time.
                    DateTime.TryParse(row[feld].ToString(), out datum);
                    row[feld] = datum.ToString(format);
                }
                catch (Exception)
                {
                }
            }
        }


        // Anzahl der Datensätze für Buchungsart
        public int getCountBuchungsartInVerwendungByID(object buchungsartID)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();

            parameter.Add("@BuchungsartID", buchungsartID, SqlDbType.Int);
            string selectStmt = "SELECT COUNT(*) FROM AB_HAUPTBUCHUNGEN WHERE BuchungsartID = @BuchungsartID";
            // COUNT(*) always yields one row, so the scalar is a number string even when no
            // booking uses the type; Int32.Parse then turns "0" into 0.
            string buchungsart = Dal.getScalar(selectStmt, parameter);

            return Int32.Parse(buchungsart);
        }

        public int getCountBerichtsstatusInVerwendungByID(object buchungsartID)
        {
            return 1;
        }

        /// <summary>
        /// A positive delta means material was consumed and calls the consumption procedure; zero
        /// or a negative delta calls the increase procedure. The procedure receives the amount
        /// without sign, so the direction is carried only by which procedure runs. Example: -2.5
        /// for report 42 runs hudiv_InventarErhoehung with 2.5 and the remark "Materialstorno bei
        /// Arbeitsbericht 42".
        /// </summary>
        public void ChangeMenge(int InventarID, int StandortID, decimal DeltaMenge, int BenutzerID, int ArbeitsberichtID)
        {
            DataAccessParameterCollection paramsChangeMenge = new DataAccessParameterCollection();

            string storeProcedureName = DeltaMenge > 0 ? "hudiv_InventarVerbrauch" : "hudiv_InventarErhoehung";
            var Bemerkung = DeltaMenge > 0 ? "Materialverbrauch" : "Materialstorno";

            paramsChangeMenge.Add("@InventarID", InventarID, SqlDbType.Int);
            paramsChangeMenge.Add("@StandortID", StandortID, SqlDbType.Int);
            paramsChangeMenge.Add("@Menge", Math.Abs(DeltaMenge), SqlDbType.Decimal);
            paramsChangeMenge.Add("@BenutzerID", BenutzerID, SqlDbType.Int);
            paramsChangeMenge.Add("@Bemerkung", Bemerkung + " bei Arbeitsbericht " + ArbeitsberichtID, SqlDbType.VarChar);

            Dal.excecuteStoredProcedure(storeProcedureName, paramsChangeMenge);
        }

        #region Methoden für das Paging
        
        // Anzahl der Datensätze Ausgeben
        internal int getArbeitsberichteCount(string Filter, DateTime? dtVon, DateTime? dtBis, AbteilungCollection abteilungen, KostenstelleDictionary kostenstellen, Personal personal, Standort standort, WarengruppeDictionary warengruppen, BuchungsartDictionary Buchungsarten, StandortDictionary standorte, bool keineAbgeschlossenenArbeitsberichte, bool nurMeineArbeitsberichte, int pPagesize, int pPageIndex)
        {
            

            // Uses the 12-argument overload, so the count covers the full filtered set without the
            // billing-confirmation restriction; pPagesize and pPageIndex do not affect the result.
            string whereClause = getWhereClause(Filter, dtVon, dtBis, abteilungen, kostenstellen, personal, standort, warengruppen, Buchungsarten, standorte, keineAbgeschlossenenArbeitsberichte, nurMeineArbeitsberichte);

            string selectStmt_HAUPTBUCHUNGEN = "SELECT COUNT(ID) AS IDCount FROM AB_HAUPTBUCHUNGEN";

            selectStmt_HAUPTBUCHUNGEN = selectStmt_HAUPTBUCHUNGEN + " " + whereClause.Replace("BuchungsID", "ID");

            // The swapped clause counts exactly the IDs that survived filtering, which is the
            // number a pager divides by the page size.
            return Convert.ToInt32(Dal.getScalar(selectStmt_HAUPTBUCHUNGEN,new DataAccessParameterCollection()));
        }

        #endregion

        /// <summary>
        /// Buchung inkl. aller verknüpften Daten löschen
        /// </summary>
        /// <param name="pId"></param>
        internal void DeleteHauptbuchung(int pId, int pBenutzerId)
        {
            
            DataAccessParameterCollection parametersDeleteHauptbuchungen = new DataAccessParameterCollection();
            parametersDeleteHauptbuchungen.Add("@ID", pId, SqlDbType.Int);
            parametersDeleteHauptbuchungen.Add("@BenutzerID", pBenutzerId, SqlDbType.Int);
            // All deletion work happens inside the stored procedure; this method adds no SQL of
            // its own and does not catch exceptions, so failures reach the caller.
            this.Dal.excecuteStoredProcedure("hudiv_AB_deleteHauptbuchungen", parametersDeleteHauptbuchungen);
        }

        #region Buchungstypen

        /// <summary>
        /// Returns every column of every booking type; on a database error the exception is handed
        /// to GarbeRaHandler with the SQL and parameters attached and null is returned, so callers
        /// must expect null.
        /// </summary>
        public System.Data.DataTable getBuchungstypen()
        {
            DataAccessParameterCollection parameterBU = new DataAccessParameterCollection();
            string selectStmt = "SELECT * FROM MOD_BUCHUNGSARTEN";

            try
            {
                return Dal.getDataTable(selectStmt, parameterBU);
            }
            catch (Exception ex)
            {
                GarbeRaHandler exh = new GarbeRaHandler();
                GarbeRa.GarbeRa e = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.VeryHigh, ex);
                e.Data.Add("SQL", selectStmt);
                e.Data.Add("Parameter", parameterBU);
                exh.Handle(e);
                return null;
            }
        }

        /// <summary>
        /// Passing a true isStandardbuchungsart first clears the flag on every row, which keeps at
        /// most one default. Convert.ToBoolean turns a null object into false. The clearing runs
        /// outside the try, so its failure reaches the caller, while an insert failure is only
        /// handed to GarbeRaHandler.
        /// </summary>
        public void addBuchungstyp(string Buchungstyp, object isFremdinstandsetzung, object isStandardbuchungsart)
        {
            DataAccessParameterCollection paramsAdd = new DataAccessParameterCollection();
            if (Convert.ToBoolean(isStandardbuchungsart))
            {
                string update = "UPDATE MOD_BUCHUNGSARTEN SET IsStandardbuchungsart = 0 WHERE IsStandardbuchungsart = 1";
                Dal.sendStatement(update, paramsAdd);
            }
            string updateStmt = "INSERT INTO MOD_BUCHUNGSARTEN (Name, IsFremdinstandsetzung, IsStandardbuchungsart) Values (@Name, @IsFremdinstandsetzung, @IsStandardbuchungsart)";

            try
            {
                paramsAdd.Add("@Name", Buchungstyp, SqlDbType.VarChar);
                paramsAdd.Add("@IsFremdinstandsetzung", isFremdinstandsetzung, SqlDbType.Bit);
                paramsAdd.Add("@IsStandardbuchungsart", isStandardbuchungsart, SqlDbType.Bit);

                // The clearing statement above uses the same parameter collection while it is
                // still empty; the three insert parameters are added only afterwards.
                Dal.sendStatement(updateStmt, paramsAdd);
            }
            catch (Exception ex)
            {
                GarbeRaHandler exh = new GarbeRaHandler();
                GarbeRa.GarbeRa e = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.VeryHigh, ex);
                e.Data.Add("SQL", updateStmt);
                e.Data.Add("Parameter", paramsAdd);
                exh.Handle(e);
            }
        }

        /// <summary>
        /// Deletes by ID without checking whether bookings still use the type;
        /// getCountBuchungsartInVerwendungByID is available for such a check, and errors go to
        /// GarbeRaHandler instead of the caller.
        /// </summary>
        public void deleteBuchungstyp(int ID)
        {
            DataAccessParameterCollection paramsDel = new DataAccessParameterCollection();

            string updateStmt = "DELETE FROM MOD_BUCHUNGSARTEN WHERE ID = @ID";

            try
            {
                paramsDel.Add("@ID", ID, SqlDbType.Int);

                Dal.sendStatement(updateStmt, paramsDel);
            }
            catch (Exception ex)
            {
                GarbeRaHandler exh = new GarbeRaHandler();
                GarbeRa.GarbeRa e = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.VeryHigh, ex);
                e.Data.Add("SQL", updateStmt);
                e.Data.Add("Parameter", paramsDel);
                e.Data.Add("ID", ID);

                exh.Handle(e);
            }
        }

        /// <summary>
        /// True when at least one row has exactly this name as the database compares it; case
        /// sensitivity follows the column's collation.
        /// </summary>
        public bool existsBuchungstyp(string Buchungstyp)
        {
            DataAccessParameterCollection parameterE = new DataAccessParameterCollection();
            string selectStmt = "SELECT * FROM MOD_BUCHUNGSARTEN WHERE Name = @Name";

            parameterE.Add("@Name", Buchungstyp, SqlDbType.VarChar);

            System.Data.DataTable tableBerichtsstatus = Dal.getDataTable(selectStmt, parameterE);

            if (tableBerichtsstatus.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Follows addBuchungstyp's default rule: with a true flag every row is cleared first and
        /// the updated row then receives the flag again, so the updated row ends as the only
        /// default.
        /// </summary>
        public void updateBuchungstyp(int ID, string Buchungstyp, object isFremdinstandsetzung, object isStandardbuchungsart)
        {
            DataAccessParameterCollection paramsUp = new DataAccessParameterCollection();

            if (Convert.ToBoolean(isStandardbuchungsart))
            {
                DataAccessParameterCollection paramsDel = new DataAccessParameterCollection();
                string updateS = "UPDATE MOD_BUCHUNGSARTEN SET IsStandardbuchungsart = 0 WHERE IsStandardbuchungsart = 1";
                Dal.sendStatement(updateS, paramsDel);

            }
            string updateStmt = "UPDATE MOD_BUCHUNGSARTEN SET Name = @Name, IsFremdinstandsetzung=@IsFremdinstandsetzung, IsStandardbuchungsart=@IsStandardbuchungsart WHERE ID = @ID";

            try
            {
                paramsUp.Add("@ID", ID, SqlDbType.Int);
                paramsUp.Add("@Name", Buchungstyp, SqlDbType.VarChar);
                paramsUp.Add("@IsFremdinstandsetzung", isFremdinstandsetzung, SqlDbType.Bit);
                paramsUp.Add("@IsStandardbuchungsart", isStandardbuchungsart, SqlDbType.Bit);

                Dal.sendStatement(updateStmt, paramsUp);
            }
            catch (Exception ex)
            {
                GarbeRaHandler exh = new GarbeRaHandler();
                GarbeRa.GarbeRa e = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.VeryHigh, ex);
                e.Data.Add("SQL", updateStmt);
                e.Data.Add("Parameter", paramsUp);

                exh.Handle(e);
            }
        }
        #endregion

        #region Berichtsstatus

        /// <summary>
        /// Returns all report statuses, or null after handing a database error to GarbeRaHandler.
        /// </summary>
        public System.Data.DataTable getBerichtsstatus()
        {
            DataAccessParameterCollection paramsSel = new DataAccessParameterCollection();

            string selectStmt = "SELECT * FROM MOD_AB_BERICHTSSTATUS";

            try
            {
                return Dal.getDataTable(selectStmt, paramsSel);
            }
            catch (Exception ex)
            {
                GarbeRaHandler exh = new GarbeRaHandler();
                GarbeRa.GarbeRa e = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.VeryHigh, ex);
                e.Data.Add("SQL", selectStmt);
                e.Data.Add("Parameter", paramsSel);
                exh.Handle(e);
                return null;
            }
        }

        /// <summary>
        /// Same single-default rule as booking types, applied to Standardstatus. The clearing
        /// statement uses its own empty collection and the insert a second one, so the two
        /// statements never share parameters.
        /// </summary>
        public void addBerichtsstatus(string Berichtsstatus, string Systemstatus, object Standardstatus)
        {
            DataAccessParameterCollection paramsParameters = new DataAccessParameterCollection();

            if (Convert.ToBoolean(Standardstatus))
            {
                string update = "UPDATE MOD_AB_BERICHTSSTATUS SET Standardstatus = 0 WHERE Standardstatus = 1";
                Dal.sendStatement(update, paramsParameters);
            }
            string updateStmt = "INSERT INTO MOD_AB_BERICHTSSTATUS (Name, Standardstatus, Systemstatus) Values (@Name, @Standardstatus, @Systemstatus)";
            DataAccessParameterCollection ParameterUp = new DataAccessParameterCollection();
            try
            {
                ParameterUp.Add("@Name", Berichtsstatus, SqlDbType.VarChar);
                ParameterUp.Add("@Standardstatus", Standardstatus, SqlDbType.Bit);
                ParameterUp.Add("@Systemstatus", Systemstatus, SqlDbType.VarChar);

                Dal.sendStatement(updateStmt, ParameterUp);
            }
            catch (Exception ex)
            {
                GarbeRaHandler exh = new GarbeRaHandler();
                GarbeRa.GarbeRa e = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.VeryHigh, ex);
                e.Data.Add("SQL", updateStmt);
                e.Data.Add("Parameter", ParameterUp);
                exh.Handle(e);
            }
        }

        /// <summary>
        /// Deletes by ID; errors are reported through GarbeRaHandler and not rethrown, so callers
        /// see no sign of failure.
        /// </summary>
        public void deleteBerichtsstatus(int ID)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            string updateStmt = "DELETE FROM MOD_AB_BERICHTSSTATUS WHERE ID = @ID";

            try
            {
                parameter.Add("@ID", ID, SqlDbType.Int);

                Dal.sendStatement(updateStmt, parameter);
            }
            catch (Exception ex)
            {
                GarbeRaHandler exh = new GarbeRaHandler();
                GarbeRa.GarbeRa e = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.VeryHigh, ex);
                e.Data.Add("SQL", updateStmt);
                e.Data.Add("Parameter", parameter);
                e.Data.Add("ID", ID);

                exh.Handle(e);
            }
        }

        /// <summary>
        /// True when one or more statuses carry exactly this name as the database compares it.
        /// </summary>
        public bool existsBerichtsstatus(string Berichtsstatus)
        {
            DataAccessParameterCollection paramsE = new DataAccessParameterCollection();
            string selectStmt = "SELECT * FROM MOD_AB_BERICHTSSTATUS WHERE Name = @Name";

            paramsE.Add("@Name", Berichtsstatus, SqlDbType.VarChar);


            System.Data.DataTable tableBerichtsstatus = Dal.getDataTable(selectStmt, paramsE);

            if (tableBerichtsstatus.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// With a true Standardstatus all rows are cleared first and the updated row then receives
        /// the flag, so it ends as the only default status.
        /// </summary>
        public void updateBerichtsstatus(int ID, string Berichtsstatus, string Systemstatus, object Standardstatus)
        {
            if (Convert.ToBoolean(Standardstatus))
            {
                DataAccessParameterCollection paramsDel = new DataAccessParameterCollection();
                string updateS = "UPDATE MOD_AB_BERICHTSSTATUS SET Standardstatus = 0 WHERE Standardstatus = 1";
                Dal.sendStatement(updateS, paramsDel);

            }
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            string updateStmt = "UPDATE MOD_AB_BERICHTSSTATUS SET Name = @Name, Systemstatus=@Systemstatus, Standardstatus=@Standardstatus WHERE ID = @ID";

            try
            {
                parameter.Add("@ID", ID, SqlDbType.Int);
                parameter.Add("@Name", Berichtsstatus, SqlDbType.VarChar);
                parameter.Add("@Systemstatus", Systemstatus, SqlDbType.VarChar);
                parameter.Add("@Standardstatus", Standardstatus, SqlDbType.Bit);

                Dal.sendStatement(updateStmt, parameter);
            }
            catch (Exception ex)
            {
                GarbeRaHandler exh = new GarbeRaHandler();
                GarbeRa.GarbeRa e = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.VeryHigh, ex);
                e.Data.Add("SQL", updateStmt);
                e.Data.Add("Parameter", parameter);
                exh.Handle(e);
            }
        }

        #endregion

        #region Textvorlagen

        /// <summary>
        /// Any exception yields null without being reported, unlike the lookup methods that pass
        /// errors to GarbeRaHandler.
        /// </summary>
        public System.Data.DataTable GetTextorlagen()
        {
            try
            {

                string selectStmt = "SELECT * FROM MOD_AB_TEXTVORLAGEN";
                DataAccessParameterCollection parameter = new DataAccessParameterCollection();
                return Dal.getDataTable(selectStmt, parameter);
            }
            catch (Exception)
            {
                return null;
            }            
        }

        /// <summary>
        /// No try/catch here: database errors reach the caller.
        /// </summary>
        public void DeleteTextvorlage(int id)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            string deleteStmt = "DELETE FROM MOD_AB_TEXTVORLAGEN WHERE ID = @ID";

            parameter.Add("@ID", id, SqlDbType.Int);

            Dal.sendStatement(deleteStmt, parameter);
        }

        public void AddTextvorlage(string vorlagenName, string vorlagenText)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            string insertStmt = "INSERT INTO MOD_AB_TEXTVORLAGEN (VorlagenName, VorlagenText) VALUES(@VORLAGENNAME, @VORLAGENTEXT)";

            parameter.Add("@VORLAGENNAME", vorlagenName, SqlDbType.VarChar);
            // The template text is sent as SqlDbType.Text, so it is not bound to the VarChar type
            // used for the name.
            parameter.Add("@VORLAGENTEXT", vorlagenText, SqlDbType.Text);

            Dal.sendStatement(insertStmt, parameter);
        }

        /// <summary>
        /// Updates name and text of one template by ID; like the other template methods it lets
        /// exceptions through.
        /// </summary>
        public void UpdateTextvorlage(int id, string vorlagenName, string vorlagenText)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            string updateStmt = "UPDATE MOD_AB_TEXTVORLAGEN SET VorlagenName = @VORLAGENNAME, VorlagenText = @VORLAGENTEXT WHERE ID = @ID";

            parameter.Add("@ID", id, SqlDbType.Int);
            parameter.Add("@VORLAGENNAME", vorlagenName, SqlDbType.VarChar);
            parameter.Add("@VORLAGENTEXT", vorlagenText, SqlDbType.Text);

            Dal.sendStatement(updateStmt, parameter);
        }

        #endregion

        #region Fotos

        /// <summary>
        /// Returns all photos belonging to one work report: the ID here is the report ID, matched
        /// against ArbeitsberichtID.
        /// </summary>
        public System.Data.DataTable GetFotosByID(string ID)
        {
            System.Data.DataTable table = new System.Data.DataTable();

            DataAccessParameterCollection paramsTabl = new DataAccessParameterCollection();

            // The ID arrives as a string but is declared as Int, so the parameter layer must
            // convert it.
            paramsTabl.Add("@ID", ID, SqlDbType.Int);

            table = Dal.getDataTable("SELECT * FROM MOD_AB_BILDER WHERE ArbeitsberichtID = @ID", paramsTabl);

            return table;
        }

        /// <summary>
        /// Stores a photo for a report; the id is the report's ID and the image is sent as binary
        /// data.
        /// </summary>
        public void AddFoto(string id, object Bild, string Dateiname)
        {
            DataAccessParameterCollection paramsInsert = new DataAccessParameterCollection();

            paramsInsert.Add("@ID", id, SqlDbType.Int);
            paramsInsert.Add("@Bild", Bild, SqlDbType.Binary);
            paramsInsert.Add("@Dateiname", Dateiname, SqlDbType.VarChar);

            Dal.sendStatement("Insert into MOD_AB_BILDER (ArbeitsberichtID, Bild, Dateiname) values (@ID, @Bild, @Dateiname)", paramsInsert);
        }

        /// <summary>
        /// Deletes one photo by its own row ID, not by report ID, unlike GetFotosByID which selects
        /// by ArbeitsberichtID.
        /// </summary>
        public void DeleteFotobyID(string ID)
        {
            DataAccessParameterCollection paramsDel = new DataAccessParameterCollection();
            paramsDel.Add("@ID", ID, SqlDbType.Int);

            Dal.sendStatement("DELETE FROM MOD_AB_BILDER Where ID=@ID",paramsDel);
        }

        #endregion

        #region Dringlichkeiten

        /// <summary>
        /// Ordered by Reihenfolge so lists show urgencies in their configured order rather than by
        /// ID.
        /// </summary>
        public System.Data.DataTable getDringlichkeiten()
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            string selectStmt = "SELECT * FROM MOD_AB_DRINGLICHKEITEN ORDER BY Reihenfolge";

            try
            {
                return Dal.getDataTable(selectStmt, parameter);
            }
            catch (Exception ex)
            {
                GarbeRaHandler exh = new GarbeRaHandler();
                GarbeRa.GarbeRa e = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.VeryHigh, ex);
                e.Data.Add("SQL", selectStmt);
                e.Data.Add("Parameter", parameter);
                exh.Handle(e);
                return null;
            }
        }

        /// <summary>
        /// True when at least one urgency has exactly this label as the database compares it.
        /// </summary>
        public bool existsDringlichkeit(string Bezeichnung)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            string selectStmt = "SELECT * FROM MOD_AB_DRINGLICHKEITEN WHERE Bezeichnung = @BEZEICHNUNG";

            parameter.Add("@BEZEICHNUNG", Bezeichnung, SqlDbType.VarChar);

            System.Data.DataTable table = Dal.getDataTable(selectStmt, parameter);

            if (table.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public void addDringlichkeit(string Bezeichnung, object isAktiv)
        {
            DataAccessParameterCollection paramsIns = new DataAccessParameterCollection();
            // The new entry is placed last: with existing orders 1, 2 and 5 it receives 6. On an
            // empty table MAX returns NULL and NULL + 1 is NULL, so the first entry gets a NULL
            // Reihenfolge.
            string updateStmt = "INSERT INTO MOD_AB_DRINGLICHKEITEN (Bezeichnung, Aktiv, Reihenfolge) Values (@BEZEICHNUNG, @AKTIV, (SELECT MAX(Reihenfolge)+1 FROM MOD_AB_DRINGLICHKEITEN))";

            try
            {
                paramsIns.Add("@BEZEICHNUNG", Bezeichnung, SqlDbType.VarChar);
                paramsIns.Add("@AKTIV", isAktiv, SqlDbType.Bit);

                Dal.sendStatement(updateStmt, paramsIns);
            }
            catch (Exception ex)
            {
                GarbeRaHandler exh = new GarbeRaHandler();
                GarbeRa.GarbeRa e = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.VeryHigh, ex);
                e.Data.Add("SQL", updateStmt);
                e.Data.Add("Parameter", paramsIns);
                exh.Handle(e);
            }
        }

        /// <summary>
        /// Changes label and active flag only; the entry keeps its position in Reihenfolge.
        /// </summary>
        public void updateDringlichkeit(int ID, string Bezeichnung, object isAktiv)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            string updateStmt = "UPDATE MOD_AB_DRINGLICHKEITEN SET Bezeichnung = @BEZEICHNUNG, Aktiv=@AKTIV WHERE ID = @ID";

            try
            {
                parameter.Add("@ID", ID, SqlDbType.Int);
                parameter.Add("@BEZEICHNUNG", Bezeichnung, SqlDbType.VarChar);
                parameter.Add("@AKTIV", isAktiv, SqlDbType.Bit);

                Dal.sendStatement(updateStmt, parameter);
            }
            catch(Exception ex)
            {
                GarbeRaHandler exh = new GarbeRaHandler();
                GarbeRa.GarbeRa e = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.VeryHigh, ex);
                e.Data.Add("SQL", updateStmt);
                e.Data.Add("Parameter", parameter);
                exh.Handle(e);
            }
        }

        /// <summary>
        /// Deleting leaves a gap in Reihenfolge; the remaining entries are not renumbered.
        /// </summary>
        public void deleteDringlichkeit(int ID)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            string updateStmt = "DELETE FROM MOD_AB_DRINGLICHKEITEN WHERE ID = @ID";

            try
            {
                parameter.Add("@ID", ID, SqlDbType.Int);

                Dal.sendStatement(updateStmt, parameter);
            }
            catch(Exception ex)
            {
                GarbeRaHandler exh = new GarbeRaHandler();
                GarbeRa.GarbeRa e = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.VeryHigh, ex);
                e.Data.Add("SQL", updateStmt);
                e.Data.Add("Parameter", parameter);
                e.Data.Add("ID", ID);

                exh.Handle(e);
            }
        }

        // Anzahl der Datensätze für Dringlichkeit
        public int getCountDringlichkeitInVerwendungByID(object DringlichkeitID)
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();
            parameter.Add("@DRINGLICHKEITID", DringlichkeitID, SqlDbType.Int);
            // COUNT(ID) returns one row even when nothing matches, so Int32.Parse receives a
            // number string such as "0".
            string selectStmt = "SELECT COUNT(ID) FROM AB_HAUPTBUCHUNGEN WHERE DringlichkeitID = @DRINGLICHKEITID";
            string berichtsstatus = Dal.getScalar(selectStmt, parameter);

            return Int32.Parse(berichtsstatus);
        }

        #endregion

        public System.Data.DataTable getArbeitsberichteAllgemeinKonfig()
        {
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();

            // Reads the key/value pairs whose keys start with the three AB_ prefixes, returning
            // Wert and Schluessel for the caller to interpret.
            string selectStmt = "SELECT Wert, Schluessel FROM TBL_ANWENDUNG WHERE Schluessel like 'AB_FELD_%' OR Schluessel like 'AB_FUNKTION_%'  OR Schluessel like 'AB_BEREICH_%'";

            return Dal.getDataTable(selectStmt, parameter);
        }

        #region Kommentare
        /// <summary>
        /// Newest comments first; any exception gives null without being reported.
        /// </summary>
        public System.Data.DataTable GetAllKommentareByArbeitsberichtID(object ID)
        {
            try
            {
                DataAccessParameterCollection paramsKommSel = new DataAccessParameterCollection();
                paramsKommSel.Add("@ID", ID, SqlDbType.Int);
                string selectStmt = "SELECT * FROM MOD_AB_KOMMENTARE WHERE ArbeitsberichtID = @ID ORDER BY Zeitpunkt DESC";
                return Dal.getDataTable(selectStmt, paramsKommSel);
            }
            catch (Exception)
            {
                return null;
            }


        }

        /// <summary>
        /// Same as the comment query but on the notes table; also newest first and null on any
        /// exception.
        /// </summary>
        public System.Data.DataTable GetAllNotizenByArbeitsberichtID(object ID)
        {
            try
            {
                DataAccessParameterCollection paramsKommSel = new DataAccessParameterCollection();
                paramsKommSel.Add("@ID", ID, SqlDbType.Int);
                string selectStmt = "SELECT * FROM MOD_AB_NOTIZEN WHERE ArbeitsberichtID = @ID ORDER BY Zeitpunkt DESC";
                return Dal.getDataTable(selectStmt, paramsKommSel);
            }
            catch (Exception)
            {
                return null;
            }


        }

        public void AddKommentar(object ID, object Kommentar, object Ersteller)
        {
            // Parameters are built before the try, so only the statement itself is guarded; a
            // failure is handed to GarbeRaHandler and not rethrown.
            string insertStmt = "INSERT INTO MOD_AB_KOMMENTARE (ArbeitsberichtID, Kommentar, ErstellerName) VALUES (@ID, @Kommentar, @ErstellerName)";
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();

            parameter.Add("@ID", ID, SqlDbType.Int);
            parameter.Add("@Kommentar", Kommentar, SqlDbType.VarChar);
            parameter.Add("@ErstellerName", Ersteller, SqlDbType.VarChar);

            try
            {
                Dal.sendStatement(insertStmt, parameter);
            }
            catch (Exception ex)
            {
                GarbeRaHandler exh = new GarbeRaHandler();
                GarbeRa.GarbeRa e = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.VeryHigh, ex);
                e.Data.Add("SQL", insertStmt);
                e.Data.Add("Parameter", parameter);
                exh.Handle(e);
            }
        }

        public void AddNotiz(object ID, object Notiz, object Ersteller)
        {
            // Mirrors AddKommentar for the notes table, with the same error handling.
            string insertStmt = "INSERT INTO MOD_AB_NOTIZEN (ArbeitsberichtID, Notiz, ErstellerName) VALUES (@ID, @Notiz, @ErstellerName)";
            DataAccessParameterCollection parameter = new DataAccessParameterCollection();

            parameter.Add("@ID", ID, SqlDbType.Int);
            parameter.Add("@Notiz", Notiz, SqlDbType.VarChar);
            parameter.Add("@ErstellerName", Ersteller, SqlDbType.VarChar);

            try
            {
                Dal.sendStatement(insertStmt, parameter);
            }
            catch (Exception ex)
            {
                GarbeRaHandler exh = new GarbeRaHandler();
                GarbeRa.GarbeRa e = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.VeryHigh, ex);
                e.Data.Add("SQL", insertStmt);
                e.Data.Add("Parameter", parameter);
                exh.Handle(e);
            }
        }

        #endregion

        /// <summary>
        /// Returns a dictionary holding the default status's ID and name, an empty dictionary when
        /// no status is marked as default, or null when any exception occurs, including an ID
        /// column that does not unbox to int.
        /// </summary>
        public Dictionary<int,string> GetStandardBerichtsstatus()
        {
            try
            {
                DataTable table = null;
                DataAccessParameterCollection paramsStandard = new DataAccessParameterCollection();

                string selectStmt = "SELECT TOP 1 ID, Name FROM MOD_AB_BERICHTSSTATUS WHERE Standardstatus = 1";
                table = Dal.getDataTable(selectStmt, paramsStandard);

                Dictionary<int, string> ReturnTable = new Dictionary<int, string>();

                // TOP 1 limits the result to zero or one row, so the loop adds at most one entry.
                if(table != null && table.Rows.Count == 1)
                    foreach (DataRow row in table.Rows)
                    {
                        ReturnTable.Add((int)row["ID"], row["Name"].ToString());
                    }

                return ReturnTable;
            }
            catch (Exception)
            {

                return null;
            }
            
        }


        public bool GetIsImportiert(int abID)
        {
            bool result = false;
            DataAccessParameterCollection paramsImportStatus = new DataAccessParameterCollection();

            string selectStmt = "SELECT Importiert FROM AB_HAUPTBUCHUNGEN WHERE ID = @ABID";
            paramsImportStatus.Add("@ABID", abID, SqlDbType.Int);
            string ret = Dal.getScalar(selectStmt, paramsImportStatus);

            // Boolean.TryParse accepts "True" or "False" in any letter case; null, empty or any
            // other text leaves result false, so a missing booking reads as not imported.
            Boolean.TryParse(ret, out result);
            
            return result;
        }

        public bool GetIsUserDispatcher(int warengruppenID, int benutzerID)
        {
            bool result = false;
            // Counts two ways of being a dispatcher: membership in the group stored under the
            // global-dispatcher key in TBL_ANWENDUNG, and membership in a personnel group marked
            // Dispatcher and IsDefault for the given product group. MAX picks the larger of the
            // two counts.
            string selectStmt = @"WITH Dispatcher AS (
	                        SELECT COUNT(a.Wert) AS IsDISPACHTER FROM TBL_ANWENDUNG as a
	                        left JOIN pTBL_PERSONAL_GRUPPEN as b ON a.wert = b.GruppenID
	                        left JOIN TBL_BENUTZER as c ON b.PersonalID = c.PersonalID
	                        where Schluessel = 'AB_FUNKTION_GLOBALDISPATCHER' AND c.ID = @USERID
                            UNION ALL
	                        SELECT COUNT(a.WarengruppenID) AS IsDISPACHTER from TBL_WARENGRUPPEN_PERSONALGRUPPEN as a
	                        LEFT JOIN pTBL_PERSONAL_GRUPPEN as b ON a.PersonalgruppenID = b.GruppenID
	                        LEFT JOIN TBL_BENUTZER as c ON b.PersonalID = c.PersonalID
	                        WHERE c.ID = @USERID AND a.Dispatcher = 1 AND a.IsDefault = 1 AND WarengruppenID = @WGID
                        )
                        SELECT MAX(
                        IsDISPACHTER) AS IsDISPATCHER
                        FROM   Dispatcher";

            DataAccessParameterCollection paramsDispatcher = new DataAccessParameterCollection();

            paramsDispatcher.Add("@WGID", warengruppenID, SqlDbType.Int);
            paramsDispatcher.Add("@USERID", benutzerID, SqlDbType.Int);

            string ret = Dal.getScalar(selectStmt, paramsDispatcher);


            // Only the exact text "1" counts as true; null, empty or any other value leaves the
            // result false.
            if (!string.IsNullOrEmpty(ret))
            {
                if (ret == "1")
                    result = true;
            }


            return result;
        }

        /// <summary>
        /// Maps every status whose Systemstatus equals the given text from ID to name; with no
        /// match the dictionary is empty.
        /// </summary>
        public Dictionary<int, string> GetSystemBerichtsstatus(string systemstatus)
        {
            DataAccessParameterCollection paramsSytem = new DataAccessParameterCollection();

            string selectStmt = "SELECT ID, Name FROM MOD_AB_BERICHTSSTATUS WHERE Systemstatus = @STATUS";
            paramsSytem.Add("@STATUS", systemstatus, SqlDbType.VarChar);
            DataTable table = Dal.getDataTable(selectStmt, paramsSytem);

            Dictionary<int, string> ReturnTable = new Dictionary<int, string>();

            if(table != null)
                foreach (DataRow row in table.Rows)
                {
                    ReturnTable.Add((int)row["ID"], row["Name"].ToString());
                }

            return ReturnTable;
        }


        /// <summary>
        /// Reads one stored file by its own row ID in MOD_AB_BILDER, returning all columns; the
        /// table is empty when no such row exists.
        /// </summary>
        public System.Data.DataTable getDokument(int strDateiID)
        {
            DataAccessParameterCollection parameters = new DataAccessParameterCollection();

            string selectStmt = "SELECT * FROM MOD_AB_BILDER WHERE ID = @ID";
            parameters.Add("@ID", strDateiID, SqlDbType.Int);

            return Dal.getDataTable(selectStmt, parameters);
        }
    }
}
