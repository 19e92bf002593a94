/*
 * Checks the inspection definitions, triggers, inspections and overview query of LanvaFen.BLL
 * against a live database, and the status logic of PruefDefinition in memory. Anlegen builds the
 * setup most tests share: a department, a product group, an item, a two-step definition and a
 * yearly time trigger that links the definition to the group. Each test then calls
 * PruefDefinitionDB and PruefungDB the way the dialogs do, and reads the results back through the
 * same classes. The constructor resets the static Global caches, so every test starts without
 * cached definitions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LanvaFen.BLL;
using Xunit;
using ZenraVo.BLL;
using ZenraVo.DAL;

namespace ZenraVo.Tests
{
    /// <summary>
    /// 035 LanvaFen.BLL (Prüfungen) as 034, 037 and 010 use it, against the SQL Server stand-in.
    /// ZENRAVO_TEST_SQL may name another stand-in than the one test.sh starts.
    /// </summary>
    public class LanvaFenBLLTests
    {
        static readonly string Connection = Environment.GetEnvironmentVariable("ZENRAVO_TEST_SQL") ?? DatabaseTests.Connection;
        /// <summary>
        /// Each test gets its own connection wrapper, because xUnit creates a new instance of the
        /// class for every fact.
        /// </summary>
        readonly DataAccessSQLClient dal = new DataAccessSQLClient(Connection);

        /// <summary>
        /// xUnit runs this constructor before each fact, so the cache reset applies to every test
        /// and not only the first.
        /// </summary>
        public LanvaFenBLLTests()
        {
            // GetDefinition reads only the cache once GetAlleDefinitionen has filled it.
            Global.dtPruefdefinitionen = null;
            Global.dtPruefdefinitionenSchritte = null;
        }

        int Insert(string sql, string name)
        {
            var p = new DataAccessParameterCollection();
            p.Add("@NAME", name, SqlDbType.VarChar);
            return Convert.ToInt32(dal.getScalar(sql, p));
        }

        /// <summary>An item in a new product group with a definition of two steps, assigned with a yearly time trigger.</summary>
        (int inventar, int wg, PruefDefinition definition) Anlegen(string name, string intervall)
        {
            // One name serves as department, product group, item number and description, and the
            // generated IDs are spliced into the item's INSERT.
            int abt = Insert("INSERT INTO TBL_ABTEILUNGEN (Name) OUTPUT INSERTED.ID VALUES (@NAME)", name);
            int wg = Insert("INSERT INTO TBL_WARENGRUPPEN (Name) OUTPUT INSERTED.ID VALUES (@NAME)", name);
            int inv = Insert("INSERT INTO TBL_INVENTAR (Inventarnummer, Bezeichnung, AbteilungsID, WarengruppenID) OUTPUT INSERTED.ID VALUES (@NAME, @NAME, " + abt + ", " + wg + ")", name);
            var db = new PruefDefinitionDB(dal);
            // The definition is valid from two years back, so an item never inspected counts as
            // due since then; the overview test reads that date as its calculated date.
            int pd = db.AddPruefDefinition(name, "DIN " + name, DateTime.Today.AddYears(-2), null, true);
            // The steps are created in reverse. "Zweiter" gets the lower ID but order 2, and
            // "Erster" gets order 1, so a sorted list that starts with "Erster" shows that sorting
            // follows the order in the definition, not the step ID.
            int s2 = db.AddPruefSchritt("Zweiter", "b", 1, null, null);
            int s1 = db.AddPruefSchritt("Erster", "a", 2, "1", "5");
            Assert.True(db.AddPruefSchrittToPruefDefinition_Schritte(pd, s2, 2, "Sicht", false));
            Assert.True(db.AddPruefSchrittToPruefDefinition_Schritte(pd, s1, 1, "Sicht", true));
            // The trigger below is attached to the relation ID returned here for the definition
            // and the group.
            int? relation = db.AddPruefDefinitionToWarenGruppe(pd, wg, true, 1);
            // The trigger type is looked up by its code ZEITINTERVALL; intervall goes into the
            // slot that the trigger test later reads back as WertIntervall.
            Assert.True(db.AddOrUpdateTriggerwert(relation, new PruefungDB(dal, null).GetTriggerTypenDict()["ZEITINTERVALL"].Id, null, "Jährlich", null, intervall, "P1M", null, false, 1));
            // The definition is read back after all inserts, so it carries both steps.
            return (inv, wg, db.GetDefinition(pd));
        }

        [Fact]
        public void DefinitionKeepsItsStepsInOrder()
        {
            var (_, _, definition) = Anlegen("p035.def", "P1Y");
            // Worked case: "Erster" is sorted first, and its maximum "5" comes back as 5.0.
            List<PruefDefinitionSchritt> schritte = definition.PruefSchritte.ValuesSorted;
            Assert.Equal(new[] { "Erster", "Zweiter" }, new[] { schritte[0].Bezeichnung, schritte[1].Bezeichnung });
            Assert.Equal(5.0, schritte[0].maxWert);
            // Both steps use the procedure "Sicht", yet PruefVerfahren lists it once.
            Assert.Equal(new List<string> { "Sicht" }, definition.PruefSchritte.PruefVerfahren);
        }

        /// <summary>A step's limits as the wizard's field rule takes them: with the currency sign and a decimal comma.</summary>
        [Fact]
        public void DefinitionReadsStepLimitsWithCurrencySignAndDecimalComma()
        {
            var db = new PruefDefinitionDB(dal);
            int pd = db.AddPruefDefinition("p035.grenzen", null, DateTime.Today, null, true);
            // Worked case: the minimum "2,5" comes back as 2.5, and the maximum "$10" as 10.0.
            Assert.True(db.AddPruefSchrittToPruefDefinition_Schritte(pd, db.AddPruefSchritt("Druck", "a", 2, "2,5", "$10"), 1, "Sicht", false));
            // Assert.Single also fails if the definition got more than this one step.
            PruefDefinitionSchritt schritt = Assert.Single(db.GetDefinition(pd).PruefSchritte.ValuesSorted);
            Assert.Equal(2.5, schritt.minWert);
            Assert.Equal(10.0, schritt.maxWert);
        }

        [Fact]
        public void TriggerOfGroupIsReplacedAndRemovedWithTheAssignment()
        {
            var (_, wg, definition) = Anlegen("p035.trig", "P1Y");
            var db = new PruefDefinitionDB(dal);
            // Assigns the same definition to the same group again, this time with false; .Value
            // throws if the call returns null instead of a relation ID.
            int relation = db.AddPruefDefinitionToWarenGruppe(definition.ID, wg, false, 1).Value;
            // Only the interval differs from Anlegen's trigger: P6M here against P1Y there.
            db.AddOrUpdateTriggerwert(relation, new PruefungDB(dal, null).GetTriggerTypenDict()["ZEITINTERVALL"].Id, null, "Halbjährlich", null, "P6M", "P1M", null, false, 1);
            PruefDefinitionTriggerDictionary trigger = db.GetPruefDefTriggerByWarengruppe(wg);
            // A single trigger shows that the second call replaced the yearly trigger rather than
            // adding a second one.
            PruefdefinitionTrigger t = Assert.Single(trigger.Values);
            Assert.Equal("P6M", t.WertIntervall);
            // AktivePruefDefinitionen is keyed by definition ID, and only this definition is
            // active for the group.
            Assert.Equal(definition.ID, Assert.Single(trigger.AktivePruefDefinitionen.Keys));
            Assert.True(db.DeletePruefDefinitionFromWarenGruppen(wg, definition.ID, 1));
            // Deleting the assignment leaves no trigger for the group either.
            Assert.Empty(db.GetPruefDefTriggerByWarengruppe(wg));
        }

        [Fact]
        public void InspectionIsRecordedClosedAndScheduledByItsInterval()
        {
            var (inv, _, definition) = Anlegen("p035.lauf", "P1Y");
            var db = new PruefungDB(dal, null);
            // The inspection is opened on the definition's GueltigVon date; .Value throws if no ID
            // comes back.
            int id = db.InsertPruefung(inv, definition.ID, 1, definition.GueltigVon.Value).Value;
            // ExistsPruefung is true while the inspection is open, and false once it is closed, as
            // checked further down.
            Assert.True(db.ExistsPruefung(inv, definition.ID));
            var werte = new PruefungWertDB(dal);
            int schritt = definition.PruefSchritte.ValuesSorted[0].ID;
            // The value 3.5 lies within the first step's limits of 1 to 5.
            werte.InsertPruefWert(id, schritt, 3.5, null, 1);
            Assert.True(werte.ExistsPruefWert(id, schritt));
            int fehler = db.addFehlertext("Riss");
            // Attaching the fault text to this inspection and step is what makes isFehlertextInUse
            // report it.
            db.addFehlerText_ToPruefung(fehler, id, schritt);
            Assert.True(db.isFehlertextInUse(fehler));
            Assert.Equal("Riss", db.getFehlerTexteEingesetzt(id, schritt).Rows[0]["Fehlertext"]);

            // Closing with true gives Abgeschlossen_OK; the overview test closes with false, and
            // that shows up as result 2.
            Assert.True(db.PruefungsAbschluss(inv, id, definition.ID, null, 12, true, "ok", 1));
            Pruefung pruefung = db.GetPruefung(id);
            Assert.Equal(Pruefung.Status.Abgeschlossen_OK, pruefung.MyStatus);
            // The value is compared after swapping a decimal comma for a point, so the check holds
            // under any thread culture.
            Assert.Equal("3.5", pruefung.PruefWerte[schritt].Wert.ToString().Replace(',', '.'));
            Assert.Equal("Erster", pruefung.PruefWerte[schritt].SchrittName);
            Assert.False(db.ExistsPruefung(inv, definition.ID));
            // Closed today with the interval P1Y, the next date is today plus one year; only the
            // date part is compared.
            Assert.Equal(DateTime.Today.AddYears(1), pruefung.NaechsterPrueftermin.Value.Date);
            // Among the item's closed inspections for this definition, the one just closed is the
            // latest one worked on.
            Assert.Equal(id, db.GetPruefungen(inv).ByDefinition(definition).Abgeschlossene.ZuletztBearbeitet.ID);
        }

        [Fact]
        public void OverviewListsDueItemsAndHonoursASetDate()
        {
            var (inv, wg, definition) = Anlegen("p035.view", "P1Y");
            var db = new PruefungDB(dal, null);
            // The lambda fixes every filter of GetInventarPruefungen4Report except the three date
            // flags and the status, and returns the TBL_INVENTAR table; the group, the definition
            // ID and the name narrow the result to this test's item.
            Func<bool, bool, bool, int?, DataTable> liste = (terminiert, berechnet, anstehend, status) => db.GetInventarPruefungen4Report(false, "", wg.ToString(), "", false, "", " IS NOT NULL ", false,
                definition.ID.ToString(), "p035.view", false, new Dictionary<int, string>(), new List<DynamicSearchParameter>(), 100, 1, "PruefTermin", "ASC", null, null, null,
                terminiert, berechnet, anstehend, false, status, 1).Tables["TBL_INVENTAR"];

            // No department in the list: nothing may be shown.
            Assert.Empty(liste(false, false, false, null).Rows);
            int abt = Convert.ToInt32(dal.getScalar("SELECT AbteilungsID FROM TBL_INVENTAR WHERE ID = " + inv, new DataAccessParameterCollection()));
            // The same query with the item's department in the list, which lets rows through.
            liste = (terminiert, berechnet, anstehend, status) => db.GetInventarPruefungen4Report(false, abt.ToString(), wg.ToString(), "", false, "", " IS NOT NULL ", false,
                definition.ID.ToString(), "p035.view", false, new Dictionary<int, string>(), new List<DynamicSearchParameter>(), 100, 1, "PruefTermin", "ASC", null, null, null,
                terminiert, berechnet, anstehend, false, status, 1).Tables["TBL_INVENTAR"];

            // Never inspected: due since the definition became valid, so overdue by calculation.
            DataRow row = (DataRow)Assert.Single(liste(false, true, false, null).Rows);
            // For a never-inspected item, PruefTermin is exactly GueltigVon, two years back, and
            // Anzahl counts the one item.
            Assert.Equal(definition.GueltigVon.Value, (DateTime)row["PruefTermin"]);
            Assert.Equal(1, row["Anzahl"]);
            // The first flag asks for a set date, and none exists yet.
            Assert.Empty(liste(true, false, false, null).Rows);

            DateTime termin = DateTime.Today.AddDays(-3);
            // A date three days back is set for the item and definition; it shows as
            // PruefungTerminiertAuf and is what GetPruefterminFaellig returns.
            Assert.True(db.UpdatePruefTermin(inv, definition.ID, termin, 1));
            row = (DataRow)Assert.Single(liste(true, false, false, null).Rows);
            Assert.Equal(termin, (DateTime)row["PruefungTerminiertAuf"]);
            Assert.Equal(termin, db.GetPruefterminFaellig(inv, definition.ID));

            // Closing the inspection uses up the set date; the next one is a year on, so nothing is due.
            int id = db.InsertPruefung(inv, definition.ID, 1, definition.GueltigVon.Value).Value;
            // While the inspection is open, status 0 matches the item.
            Assert.Single(liste(false, false, false, 0).Rows);
            db.PruefungsAbschluss(inv, id, definition.ID, null, 5, false, null, 1);
            // After the inspection is closed, GetNaechsterPrueftermin gives null, because the set
            // date no longer applies.
            Assert.Null(db.GetNaechsterPrueftermin(inv, definition.ID));
            // The next calculated date is a year ahead, so neither a set nor a calculated due date
            // lists the item.
            Assert.Empty(liste(true, true, false, null).Rows);
            // Closed with false, the item's last result is 2, which the status filter 2 selects.
            Assert.Equal(2, ((DataRow)Assert.Single(liste(false, false, false, 2).Rows))["LastPruefErgebnis"]);
        }

        [Fact]
        public void DefinitionStatusFollowsTheLatestInspection()
        {
            // The definition becomes valid today; the dates that decide its status are passed to
            // GetStatus below.
            var definition = new PruefDefinition(1, "d", null, DateTime.Today, null, 0, true);
            var keine = new PruefungList();
            // With no inspection at all, the definition is overdue.
            Assert.Equal(PruefDefinition.Status.Überfällig, definition.GetStatus(keine, null, null, null));

            Func<int, Pruefung.Status, DateTime, Pruefung> pruefung = (id, status, datum) => new Pruefung(id, null, definition, datum, null, status, null);
            var liste = new PruefungList { pruefung(1, Pruefung.Status.Abgeschlossen_OK, DateTime.Today.AddDays(-10)) };
            DateTime morgen = DateTime.Today.AddDays(1), gestern = DateTime.Today.AddDays(-1);
            // With one closed inspection: no third date and a fourth date of tomorrow gives
            // Abgearbeitet, a third date of yesterday gives Anstehend, and both dates yesterday
            // gives Überfällig.
            Assert.Equal(PruefDefinition.Status.Abgearbeitet, definition.GetStatus(liste, null, null, morgen));
            Assert.Equal(PruefDefinition.Status.Anstehend, definition.GetStatus(liste, null, gestern, morgen));
            Assert.Equal(PruefDefinition.Status.Überfällig, definition.GetStatus(liste, null, gestern, gestern));

            // A newer open inspection: brought forward unless the warning date has passed.
            liste.Add(pruefung(2, Pruefung.Status.In_Arbeit, DateTime.Today));
            // ZuletztBearbeitet picks the inspection dated today over the one dated ten days back.
            Assert.Equal(2, liste.ZuletztBearbeitet.ID);
            Assert.Equal(PruefDefinition.Status.Vorgezogen_inArbeit, definition.GetStatus(liste, null, morgen, null));
            Assert.Equal(PruefDefinition.Status.Anstehend_inArbeit, definition.GetStatus(liste, null, gestern, null));
            // Without the earlier closed inspection, the open one counts as overdue with the same
            // dates.
            Assert.Equal(PruefDefinition.Status.Überfällig_inArbeit, definition.GetStatus(new PruefungList { liste[1] }, null, gestern, null));
        }
    }
}
