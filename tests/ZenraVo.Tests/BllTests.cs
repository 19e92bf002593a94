/*
 * Checks the BLL master data in two ways. The first tests build a small in-memory location tree
 * (Wache > Halle > Regal) through Tree and Child. They check names, barcodes, descendants,
 * filters, containers, dictionary helpers, change events and barcode resolution on that tree. The
 * later tests open a SQL Server connection through Dal and write rows with Insert, which returns
 * each new row's ID. They then check the builders and DB classes against those rows. Each database
 * test tags its rows with a random marker or number, so the rows it looks for differ from rows
 * earlier runs left behind.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZenraVo.BLL;
using ZenraVo.DAL;
using Xunit;

namespace ZenraVo.Tests
{
    /// <summary>
    /// Rules of the BLL master data: the location tree (names, barcodes, containers), the dictionaries'
    /// lookups, filters and change events, the barcode resolver. The tests marked "stand-in" need the
    /// SQL Server stand-in (stubs/SqlServer/start.sh) with the schema of 046_ZenraVoDatabase/sql.
    /// </summary>
    public class BllTests
    {
        /// <summary>
        /// The prefix becomes the first part of every barcode in a tree built on this definition.
        /// In the test below, W plus the codes 01, H2 and R3 gives W01H2R3.
        /// </summary>
        static StandortDefinition Definition(int id, string praefix, string codeFlag)
        {
            return new StandortDefinition(id, praefix, "Typ" + id, new StandortDefinitionFeldCollection(), codeFlag);
        }

        /// <summary>A child hung under its parent the way StandortBuilder.getStandortChilds does it.</summary>
        static Standort Child(Standort parent, int id, string code, string name)
        {
            // The child shares its parent's Definition, so every node of a tree built here carries
            // the root's prefix.
            Standort s = new Standort(id, code, name, parent, new StandortDictionary(), parent.Definition, null, true, false, new List<string>());
            // Registering the child in the parent's Childs is what lets the parent's
            // ChildsRekursiv and ChildIDs see it.
            parent.Childs.AddStandortRek(id, s);
            return s;
        }

        /// <summary>
        /// The root alone carries the attribute LAGER, which the ValuesByAttribute check relies on.
        /// Its code flag S makes it stationary.
        /// </summary>
        static Standort Tree(out Standort halle, out Standort regal)
        {
            Standort wache = new Standort(1, "01", "Wache", null, new StandortDictionary(), Definition(7, "W", "S"), null, true, false, new List<string> { "LAGER" });
            halle = Child(wache, 2, "H2", "Halle");
            regal = Child(halle, 3, "R3", "Regal");
            return wache;
        }

        [Fact]
        public void LocationTreeGivesPathNamesBarcodesAndDescendants()
        {
            Standort halle, regal;
            Standort wache = Tree(out halle, out regal);

            // Names are joined from the root down, separated by " / ".
            Assert.Equal("Wache / Halle / Regal", regal.BezeichnungKomplett);
            // The root definition's prefix W is followed by each code from the root down: W + 01 +
            // H2 + R3.
            Assert.Equal("W01H2R3", regal.Barcode);
            // ChildsRekursiv holds the descendants but not the node itself, so it has 2 and 3 but
            // not 1.
            Assert.Equal(new[] { 2, 3 }, Sorted(wache.ChildsRekursiv.Keys));
            // Only direct children are listed, as text. Halle's single child gives "3", and a leaf
            // gives null rather than an empty string.
            Assert.Equal("3", halle.ChildIDs);
            Assert.Null(regal.ChildIDs);

            // AddStandortRek takes the whole subtree once, however often it is called.
            StandortDictionary alle = new StandortDictionary();
            alle.AddStandortRek(wache.ID, wache);
            // Halle and Regal are already in the dictionary from the root's subtree, so this call
            // adds nothing and the count stays 3.
            alle.AddStandortRek(halle.ID, halle);
            Assert.Equal(3, alle.Count);
            Assert.Same(regal, alle[3]);
            // An unknown key returns null instead of throwing.
            Assert.Null(alle[99]);
        }

        [Fact]
        public void FilterFindsByNamePrefixSubstringOrBarcodeAndKeepsTheParents()
        {
            Standort halle, regal;
            StandortDictionary alle = new StandortDictionary();
            alle.AddStandortRek(1, Tree(out halle, out regal));

            // "reg" matches the start of "Regal", ignoring case. The result also keeps Regal's
            // ancestors 1 and 2.
            Assert.Equal(new[] { 1, 2, 3 }, Sorted(alle.Filter("reg").Keys));
            // A leading % turns the search into a substring match: "Halle" contains "all" and
            // comes back with its parent.
            Assert.Equal(new[] { 1, 2 }, Sorted(alle.Filter("%all").Keys));
            // Regal's barcode W01H2R3 also begins with w01h2 but is not found. The barcode has to
            // match whole, ignoring case, which here is Halle's.
            Assert.Equal(new[] { 1, 2 }, Sorted(alle.Filter("w01h2").Keys));
            // Without %, "all" starts no name and is no barcode, so nothing matches.
            Assert.Equal(0, alle.Filter("all").Count);
            // The children were built with empty attribute lists, so only the root carries LAGER.
            Assert.Equal(new[] { 1 }, Sorted(alle.ValuesByAttribute("LAGER").Keys));
        }

        [Fact]
        public void MobileAndStationaryFollowTheDefinitionsCodeFlag()
        {
            StandortDictionary alle = new StandortDictionary();
            alle.Add(1, new Standort(1, "1", "Wache", null, new StandortDictionary(), Definition(1, "W", "S"), null, true, false, null));
            // The lower-case code flag m marks a mobile location, as opposed to the stationary S
            // above.
            alle.Add(2, new Standort(2, "2", "LF 20", null, new StandortDictionary(), Definition(2, "F", "m"), null, true, false, null));

            Assert.Equal(new[] { 2 }, Sorted(alle.Mobile.Keys));
            Assert.Equal(new[] { 1 }, Sorted(alle.Stationaere.Keys));
        }

        [Fact]
        public void ContainerLocationsAndTheirInsides()
        {
            Standort halle, regal;
            Tree(out halle, out regal);
            halle.Container = new List<Container> { new Container(5, 50, halle.ID, "Rollcontainer", 1, Container.StandortArt.istStandort, true) };

            // A non-empty container list makes the location a container.
            Assert.True(halle.IstContainer);
            // IsParentContainer looks only at ancestors. Halle is a container itself but has no
            // container above it, while Regal sits under Halle.
            Assert.False(halle.IsParentContainer());
            Assert.True(regal.IsParentContainer());
            // The nearest container ancestor is returned as the same instance.
            Assert.Same(halle, regal.getParentContainer(regal));
        }

        [Fact]
        public void DictionarySortsListsAsCsvAndComparesKeys()
        {
            KostenstelleDictionary kst = new KostenstelleDictionary();
            kst.Add(4, new Kostenstelle(4, "Zentrale", "400", true, "K"));
            kst.Add(9, new Kostenstelle(9, "Atemschutz", "900", false, "K"));

            // ValuesSorted orders by Bezeichnung, not by key or number, so key 9 comes first.
            Assert.Equal(new[] { "Atemschutz", "Zentrale" }, kst.ValuesSorted.ConvertAll(k => k.Bezeichnung));
            // The CSV lists the keys with no asserted order, hence the sorting.
            Assert.Equal(new[] { "4", "9" }, Sorted(kst.GetCSV().Split(',')));
            // Only items built with the active flag (the fourth argument) set to true are kept.
            Assert.Equal(new[] { 4 }, Sorted(kst.Aktive.Keys));
            // IstGleich compares the key sets. {4, 9} differs from {4}; after key 9 is removed,
            // both hold only 4.
            Assert.False(kst.IstGleich(kst.Aktive));
            kst.Remove(9);
            Assert.True(kst.IstGleich(kst.Aktive));
        }

        [Fact]
        public void ChangesOfAnItemAreReportedByItsDictionaryButNotByAFilteredView()
        {
            Standort halle, regal;
            StandortDictionary alle = new StandortDictionary();
            alle.AddStandortRek(1, Tree(out halle, out regal));
            // The filtered view also holds Regal, yet it must never report Regal's changes.
            StandortDictionary sicht = alle.Filter("reg");
            List<string> gemeldet = new List<string>();
            alle.Changed += (s, e) => gemeldet.Add("alle:" + e.Standort.Bezeichnung);
            sicht.Changed += (s, e) => gemeldet.Add("sicht:" + e.Standort.Bezeichnung);

            // Only this first real change is reported. Assigning the same name again reports
            // nothing, and after Regal is removed from alle its changes are not reported there
            // either.
            regal.Bezeichnung = "Regal A";
            regal.Bezeichnung = "Regal A";
            alle.Remove(regal);
            regal.Bezeichnung = "Regal B";

            Assert.Equal(new[] { "alle:Regal A" }, gemeldet);
        }

        [Fact]
        public void StandortResolverFindsTheLocationOfABarcodeWithinTheGivenDefinitions()
        {
            Standort halle, regal;
            StandortDictionary alle = new StandortDictionary();
            Standort wache = Tree(out halle, out regal);
            alle.AddStandortRek(1, wache);
            StandortDefinitionCollection definitionen = new StandortDefinitionCollection();
            definitionen.Add(7, wache.Definition);

            // The scanned code is matched ignoring case and resolves to the same Regal instance.
            Assert.Same(regal, new StandortResolver(null, definitionen, alle).resolve("w01h2r3"));
            // A barcode no location holds resolves to null.
            Assert.Null(new StandortResolver(null, definitionen, alle).resolve("W01H2R4"));
            // With no definitions given, even a valid barcode finds nothing: the prefix W belongs
            // to no definition in the collection.
            Assert.Null(new StandortResolver(null, new StandortDefinitionCollection(), alle).resolve("W01H2R3"));
        }

        /// <summary>
        /// Casts each key to int and sorts, so assertions do not depend on the order in which the
        /// dictionary enumerates.
        /// </summary>
        static int[] Sorted(System.Collections.ICollection keys)
        {
            List<int> list = new List<int>();
            foreach (object k in keys) list.Add((int)k);
            list.Sort();
            return list.ToArray();
        }

        static string[] Sorted(string[] values)
        {
            // Sorts in place and returns the same array.
            Array.Sort(values);
            return values;
        }

        // ---- with the SQL Server stand-in ----

        static DataAccessSQLClient Dal()
        {
            // ZENRAVO_CONNECTION, if set, replaces the default local connection.
            return new DataAccessSQLClient(Environment.GetEnvironmentVariable("ZENRAVO_CONNECTION")
                ?? "Data Source=127.0.0.1,1433;Initial Catalog=ZenraVo;User ID=zenravo;Password=zenravo");
        }

        static int Insert(DataAccessSQLClient dal, string into, params object[] werte)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            string[] namen = new string[werte.Length];
            for (int i = 0; i < werte.Length; i++)
            {
                namen[i] = "@p" + i;
                // int values are sent as Int, and every other value as VarChar.
                p.Add(namen[i], werte[i], werte[i] is int ? SqlDbType.Int : SqlDbType.VarChar);
            }
            return Convert.ToInt32(dal.getScalarAllowNullParams(into + " OUTPUT INSERTED.ID VALUES (" + string.Join(", ", namen) + ")", p));
        }

        /// <summary>Stand-in: StandortBuilder.GetStandorte builds the tree from the rows of TBL_STANDORTE.</summary>
        [Fact]
        public void StandortBuilderBuildsTheLocationTreeFromItsRows()
        {
            DataAccessSQLClient dal = Dal();
            string merker = Guid.NewGuid().ToString("N").Substring(0, 6);
            string deutsch = dal.getScalar("SELECT ID FROM TBL_SPRACHEN WHERE Name = 'Deutsch'", new DataAccessParameterCollection());
            // An existing Deutsch row is reused, so only a database without one gets a new row.
            int sprache = string.IsNullOrEmpty(deutsch) ? Insert(dal, "INSERT INTO TBL_SPRACHEN (Name)", "Deutsch") : Convert.ToInt32(deutsch);
            // The type's prefix is G plus the marker, which makes the barcodes of this run
            // distinct.
            int typ = Insert(dal, "INSERT INTO TBL_STANDORTTYPEN (BezeichnungID, CodeFlag, Praefix)", Insert(dal, "INSERT INTO TBL_BEZEICHNUNGEN (SprachID, Text)", sprache, "Gebäude"), "S", "G" + merker);
            int[] felder = new int[2];
            for (int i = 0; i < 2; i++)
            {
                // Field 0, Haus, starts at 0 with length 2; field 1, Raum, starts at 2 with length
                // 3. These fit the codes "01" and "K01".
                felder[i] = Insert(dal, "INSERT INTO TBL_STANDORTFELDER (BezeichnungID, IndexStart, IndexLaenge)", Insert(dal, "INSERT INTO TBL_BEZEICHNUNGEN (SprachID, Text)", sprache, i == 0 ? "Haus" : "Raum"), i * 2, 2 + i);
                Insert(dal, "INSERT INTO TBL_STANDORTTYPEN_FELDER (TypID, FeldID)", typ, felder[i]);
            }

            StandortBuilder builder = new StandortBuilder(dal);
            StandortDefinition definition = new StandortDefinitionBuilder(dal).GetStandortDefinition(typ);
            Standort haus = builder.insertStandort(null, "Haus " + merker, definition.StandortDefinitionenFelder[0], "01", true, true, definition, false);
            builder.insertStandort(haus, "Keller", definition.StandortDefinitionenFelder[1], "K01", true, true, definition, true);

            StandortDictionary alle = builder.GetStandorte();
            // The child is reached through the rebuilt parent's Childs, not through the instances
            // inserted above.
            Standort keller = alle[haus.ID].Childs.ValuesSorted[0];
            // The flat dictionary and the parent's Childs must hold the same instance, and the
            // child's Parent must be the rebuilt parent.
            Assert.Same(keller, alle[keller.ID]);
            Assert.Same(alle[haus.ID], keller.Parent);
            // The child's name comes back as KELLER in upper case, while the root keeps its case.
            Assert.Equal("Haus " + merker + " / KELLER", keller.BezeichnungKomplett);
            // The barcode is the prefix, then the parent's code 01, then the child's code K01.
            Assert.Equal("G" + merker + "01K01", keller.Barcode);
            Assert.Equal("Raum", keller.Feld.Bezeichnung);
            // Raum is the second field of the definition, so its index is 1.
            Assert.Equal(1, keller.Definition.StandortDefinitionenFelder.GetIndex(keller.Feld));
        }

        /// <summary>Stand-in: a cost centre is found by the start of a barcode (Praefix + Nummer + Grund).</summary>
        [Fact]
        public void KostenstelleIsFoundByTheLongestBarcodeThatStartsTheScannedCode()
        {
            DataAccessSQLClient dal = Dal();
            KostenstellenDB db = new KostenstellenDB(dal);
            string nummer = new Random().Next(100000, 999999).ToString();
            Kostenstelle kurz = db.insertKostenstelle("Kurz", nummer, true, "Q");
            Kostenstelle lang = db.insertKostenstelle("Lang", nummer + "7", true, "Q");

            // Both Q+nummer and Q+nummer+7 start the scanned code, and the longer one wins.
            Assert.Equal(lang.ID, db.GetKostenstelle("Q" + nummer + "7AB").ID);
            // Without the 7, only the short cost centre's barcode starts the code.
            Assert.Equal(kurz.ID, db.GetKostenstelle("Q" + nummer + "AB").ID);
            Assert.Equal("Lang", db.GetKostenstelle(lang.ID).Bezeichnung);
            db.deleteKostenstelle(lang.ID);
            // A deleted cost centre reads back as null.
            Assert.Null(db.GetKostenstelle(lang.ID));
        }

        /// <summary>Stand-in: the address list and its count find an address by the start of its name as typed.</summary>
        [Fact]
        public void AdressenListAndCountFindAnAddressByTheTypedName()
        {
            DataAccessSQLClient dal = Dal();
            AdressentypDB db = new AdressentypDB(dal);
            // The apostrophe in the name checks that a quote in the typed text still finds the
            // row.
            string name = "O'Brien " + Guid.NewGuid().ToString("N").Substring(0, 6);
            db.AddAdresstyp(null, "Typ " + name);
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            p.Add("@p0", "Typ " + name, SqlDbType.VarChar);
            // The new type's ID is read back by its text, which the marker makes unique.
            int typ = Convert.ToInt32(dal.getScalar("SELECT ID FROM aTBL_ADRESSENTYP WHERE Bezeichnung = @p0", p));
            db.addAdresse(name, new List<int> { typ });

            Assert.Equal(1, db.GetAdressenCount(name, "aBezeichnung", "ASC", null));
            DataTable adressen = db.GetAdressen(name, 1, 1000, "aBezeichnung", "ASC", null, typ.ToString());
            Assert.Equal(1, adressen.Rows.Count);
            Assert.Equal(name, adressen.Rows[0]["aBezeichnung"]);
        }

        /// <summary>Stand-in: a cell value chosen in the staff list keeps finding its person when the list is read again.</summary>
        [Fact]
        public void PersonalListFindsTheChosenCellValueEachTimeItIsRead()
        {
            DataAccessSQLClient dal = Dal();
            string merker = Guid.NewGuid().ToString("N").Substring(0, 6);
            int abt = Insert(dal, "INSERT INTO TBL_ABTEILUNGEN (Name)", "Abteilung " + merker);
            int person = Insert(dal, "INSERT INTO TBL_PERSONAL (Personalnummer, Nachname, AbteilungsID)", merker, "O'Brien", abt);
            AbteilungCollection abteilungen = new AbteilungCollection();
            abteilungen.Add(abt, new Abteilung(abt, "Abteilung " + merker, "", true, null, new AbteilungCollection()));
            DataTable zellen = new DataTable();
            zellen.Columns.Add("Nachname");
            // The selection names the table, column and value, plus the row of the chosen cell in
            // a one-column table.
            List<SelectedSearchParameter> auswahl = new List<SelectedSearchParameter> { new SelectedSearchParameter("TBL_PERSONAL", "Nachname", "O'Brien", zellen.Rows.Add("O'Brien")) };
            PersonalDB db = new PersonalDB(dal);

            // The list is read twice. The second read must find the same person, so reading must
            // leave the selection usable.
            for (int i = 0; i < 2; i++)
            {
                DataTable personal = db.GetPersonal_Dataset_ForSelectedCell("", null, null, abteilungen, null, null, null, null, "", 50, 1, "Nachname", "ASC",
                    new List<ColumnDefinition>(), null, false, false, "ZenraVo.BLL.Abteilung", auswahl).Tables["TBL_PERSONAL"];
                Assert.Equal(1, personal.Rows.Count);
                Assert.Equal(person, Convert.ToInt32(personal.Rows[0]["ID"]));
            }
        }

        /// <summary>Stand-in: the count of the staff list's chosen cells is the number of people found.</summary>
        [Fact]
        public void PersonalCountOfTheChosenCellsCountsThePeopleFound()
        {
            DataAccessSQLClient dal = Dal();
            string merker = Guid.NewGuid().ToString("N").Substring(0, 6);
            int abt = Insert(dal, "INSERT INTO TBL_ABTEILUNGEN (Name)", "Abteilung " + merker);
            Insert(dal, "INSERT INTO TBL_PERSONAL (Personalnummer, Nachname, AbteilungsID)", merker + "1", "Brandt", abt);
            Insert(dal, "INSERT INTO TBL_PERSONAL (Personalnummer, Nachname, AbteilungsID)", merker + "2", "Brandt", abt);
            AbteilungCollection abteilungen = new AbteilungCollection();
            abteilungen.Add(abt, new Abteilung(abt, "Abteilung " + merker, "", true, null, new AbteilungCollection()));
            DataTable zellen = new DataTable();
            zellen.Columns.Add("Nachname");
            List<SelectedSearchParameter> auswahl = new List<SelectedSearchParameter> { new SelectedSearchParameter("TBL_PERSONAL", "Nachname", "Brandt", zellen.Rows.Add("Brandt")) };

            // Both people share the surname and the department, so the count is 2.
            Assert.Equal(2, new PersonalDB(dal).GetPersonalCount("", null, null, abteilungen, null, null, null, null, "", 50, 1, "Nachname", "ASC",
                new List<ColumnDefinition>(), null, false, false, "ZenraVo.BLL.Abteilung", auswahl));
        }

        /// <summary>Stand-in: a first rank that cannot be stored, as the database is gone, is reported to the caller.</summary>
        [Fact]
        public void FirstRankOfAGroupThatIsNotStoredIsReported()
        {
            DataAccessSQLClient dal = Dal();
            string merker = Guid.NewGuid().ToString("N").Substring(0, 6);
            Personal person = new PersonalDB(dal).GetPersonal(Insert(dal, "INSERT INTO TBL_PERSONAL (Personalnummer, Nachname)", merker, "Rang"));
            int gruppe = Insert(dal, "INSERT INTO pTBL_DIENSTGRADGRUPPEN (Gruppenname)", "Gruppe " + merker);
            int rang = Insert(dal, "INSERT INTO pTBL_DIENSTGRADE (DienstgradGruppenID, Bezeichnung_M, Bezeichnung_F, Ranghoehe)", gruppe, "Brandmeister", "Brandmeisterin", 1);
            // the connection is lost before the rank is saved: no server answers on port 1
            PersonalDB weg = new PersonalDB(new DataAccessSQLClient("Data Source=127.0.0.1,1;Initial Catalog=ZenraVo;User ID=zenravo;Password=zenravo;Connect Timeout=2"));

            // The person and the rank exist through the working connection. The PersonalDB that
            // stores the rank points at a port with no server, and the failure must reach the
            // caller as an exception.
            Assert.ThrowsAny<Exception>(() => weg.AddDienstGrad_ToPersonal(person, new Dienstgradgruppe(gruppe, "Gruppe " + merker, new DienstgradDictionary()), rang, new DateTime(2020, 1, 1), null));
        }

        /// <summary>Stand-in: editing one of two periods a person held on the same post-duty link leaves the other period as it was.</summary>
        [Fact]
        public void EditingOnePeriodOfADutyKeepsThePersonsOtherPeriod()
        {
            DataAccessSQLClient dal = Dal();
            string merker = Guid.NewGuid().ToString("N").Substring(0, 6);
            int person = Insert(dal, "INSERT INTO TBL_PERSONAL (Personalnummer, Nachname)", merker, "Funktion");
            int stelle = Insert(dal, "INSERT INTO pTBL_PLANSTELLEN (Planstellennummer, Bezeichnung)", merker, "Stelle " + merker);
            int funktion = Insert(dal, "INSERT INTO pTBL_FUNKTIONEN (Funktionsbezeichnung)", "Funktion " + merker);
            // The link's ID is used below to read back both periods.
            int link = Insert(dal, "INSERT INTO pTBL_PLANSTELLEN_FUNKTIONEN (PlanstellenID, FunktionsID)", stelle, funktion);
            PersonalDB db = new PersonalDB(dal);
            db.Add_Funktion_ToPersonal(funktion, stelle, person, new DateTime(2018, 1, 1), new DateTime(2018, 12, 31), "erste");
            // The second period has no end date.
            db.Add_Funktion_ToPersonal(funktion, stelle, person, new DateTime(2020, 1, 1), null, "zweite");

            // The period is picked by function, post, person and its start date 2020-01-01, so
            // only the second row may change.
            db.Update_Funktion_ToPersonal(funktion, stelle, person, new DateTime(2020, 1, 1), new DateTime(2021, 6, 30), "geändert");

            DataAccessParameterCollection p = new DataAccessParameterCollection();
            p.Add("@p0", link, SqlDbType.Int);
            // Ordering by start date puts the 2018 period in row 0.
            DataTable zeiten = dal.getDataTable("SELECT ZugewiesenVon, ZugewiesenBis, Bemerkungen FROM pTBL_PERSONAL_FUNKTIONEN WHERE PlanstellenFunktionsID = @p0 ORDER BY ZugewiesenVon", p);
            Assert.Equal(2, zeiten.Rows.Count);
            Assert.Equal(new DateTime(2018, 1, 1), zeiten.Rows[0]["ZugewiesenVon"]);
            // The first period keeps its remark, which shows the update did not touch it.
            Assert.Equal("erste", zeiten.Rows[0]["Bemerkungen"]);
            Assert.Equal(new DateTime(2021, 6, 30), zeiten.Rows[1]["ZugewiesenBis"]);
            Assert.Equal("geändert", zeiten.Rows[1]["Bemerkungen"]);
        }
    }
}
