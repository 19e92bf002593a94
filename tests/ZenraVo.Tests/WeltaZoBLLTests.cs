/*
 * Exercises the booking data layer through BuchungsDB, BuchungstypDB and Buchungsbuilder, all on
 * one DAL. xUnit builds the class anew for every test, so each test gets fresh rows from the
 * constructor. These are a field definition, a booking type with that field and 3 as its second
 * argument, two statuses, a product group, an item whose field value is 7, and a company. All of
 * them share one random name. Dispose deletes them again, dependent rows first, and finds the
 * master rows by that name.
 */
using System;
using System.Data;
using Xunit;
using WeltaZo.BLL;
using ZenraVo.BLL;
using ZenraVo.DAL;
using ZenraVo.Database;

namespace ZenraVo.Tests
{
    /// <summary>
    /// 017 WeltaZoBLL, the data layer of the booking plugin 016, as 016 uses it (BuchungsDB on the host's
    /// DAL, Buchungsbuilder per booking), against the SQL Server stand-in.
    /// </summary>
    public class WeltaZoBLLTests : IDisposable
    {
        /// <summary>
        /// A field initialiser runs before the constructor body, so the constructor can build db
        /// and typDB on this DAL.
        /// </summary>
        readonly DataAccessSQLClient dal = new DB(Environment.GetEnvironmentVariable("ZENRAVO_CONNECTION") ?? DatabaseTests.Connection, "SqlClient").DAL;
        readonly BuchungsDB db;
        readonly BuchungstypDB typDB;
        readonly int typID, inventarID, feldID;
        readonly Firma firma;

        /// <summary>
        /// SELECT SCOPE_IDENTITY() runs in the same batch as the insert, so it returns the new
        /// row's identity.
        /// </summary>
        int Id(string sql) { return Convert.ToInt32(dal.getScalar(sql + " SELECT SCOPE_IDENTITY()", new DataAccessParameterCollection())); }
        string Scalar(string sql) { return dal.getScalar(sql, new DataAccessParameterCollection()); }

        public WeltaZoBLLTests()
        {
            db = new BuchungsDB(dal);
            typDB = new BuchungstypDB(dal);
            // Eight hex characters of a new GUID keep the name apart from other runs; every master
            // row and the company take this name.
            string name = "bu.test." + Guid.NewGuid().ToString("N").Substring(0, 8);
            feldID = Id("INSERT INTO TBL_FELDDEFINITIONEN (Name, CodeFlag) VALUES ('" + name + "', 'BU');");
            typDB.addBuchungstyp(name, 3, feldID);
            // The new type's ID is read back from the type list by its name.
            typID = Convert.ToInt32(typDB.GetBuchungstypen_Datatable().Select("Buchungstyp = '" + name + "'")[0]["ID"]);
            Id("INSERT INTO TBL_STATUS (Status, CodeFlag) VALUES ('" + name + "', 'GELOESCHT');");
            int status = Id("INSERT INTO TBL_STATUS (Status, CodeFlag) VALUES ('" + name + "', 'OK');");
            int wg = Id("INSERT INTO TBL_WARENGRUPPEN (Name) VALUES ('" + name + "');");
            inventarID = Id("INSERT INTO TBL_INVENTAR (Inventarnummer, Bezeichnung, WarengruppenID, Status) VALUES ('" + name + "', 'Leiter', " + wg + ", " + status + ");");
            // 7 in the item's booking field is the starting count, which the first issue raises to
            // 8.
            Id("INSERT INTO TBL_INVENTAR_DATEN (InventarID, FeldDefinitionenID, Wert) VALUES (" + inventarID + ", " + feldID + ", '7');");
            firma = db.addFirma(name, name);
        }

        public void Dispose()
        {
            // The name is read from the type row while the row still exists; deleteBuchungstyp
            // removes it further down.
            string name = typDB.GetBuchungstypen_Datatable().Select("ID = " + typID)[0]["Buchungstyp"].ToString();
            // Positions and bookings go first, then the company and the type they refer to, then
            // the item's field values and the item, and last the master rows found by name.
            Scalar("DELETE FROM bTBL_BUCHUNGEN_POSITIONEN WHERE InventarID = " + inventarID);
            Scalar("DELETE FROM bTBL_BUCHUNGEN WHERE BuchungstypID = " + typID);
            db.deleteFirma(firma.ID);
            typDB.deleteBuchungstyp(typID);
            Scalar("DELETE FROM TBL_INVENTAR_DATEN WHERE InventarID = " + inventarID);
            Scalar("DELETE FROM TBL_INVENTAR WHERE ID = " + inventarID);
            // Each entry is a table together with its name column, joined into DELETE FROM table
            // WHERE column = 'name'.
            foreach (string t in new[] { "TBL_STATUS WHERE Status", "TBL_WARENGRUPPEN WHERE Name", "TBL_FELDDEFINITIONEN WHERE Name" })
                Scalar("DELETE FROM " + t + " = '" + name + "'");
        }

        [Fact]
        public void IssueAndReturnCloseTheBooking()
        {
            DateTime heute = DateTime.Today;
            // -1 as the first argument starts a new booking and returns its ID; 2 units of the
            // item are issued to the company, with the two text values passed as given.
            int buchung = new Buchungsbuilder(dal, "Test Benutzer").BucheInventar_zuFirma(-1, firma.ID, typID, inventarID, 2, "12,5", "Bem");
            Assert.Equal("2", db.getInventarMengeFirma_Reffering_BuchungsTyp(inventarID, firma.ID, typID)["Menge"].ToString());
            // the booking counter in the item's field (7) is raised on each issue
            Assert.Equal(8, db.getBuchungenAnzahlByInventarAndBuchungsTyp(inventarID, typID));
            DataSet offen = db.GetBuchungen_Dataset(true, new WarengruppeDictionary(), typID, heute, heute);
            Assert.Equal(buchung, Convert.ToInt32(offen.Tables["bTBL_Buchungen"].Rows[0]["ID"]));
            Assert.Single(offen.Tables["bTBL_Buchungen"].Rows[0].GetChildRows("TBL_BUCHUNGENTBL_POSITIONEN"));

            new Buchungsbuilder(dal, "Test Benutzer").BucheInventar_vonFirma(firma.ID, typID, inventarID, 2, buchung);
            // After all 2 units are returned the company holds none of the item, so the lookup
            // gives null. The booking no longer appears among the open ones, but it is still in
            // the item's history, with RuecknahmeVon set to the builder's user name.
            Assert.Null(db.getInventarMengeFirma_Reffering_BuchungsTyp(inventarID, firma.ID, typID));
            Assert.Empty(db.GetBuchungen_Dataset(true, new WarengruppeDictionary(), typID, heute, heute).Tables["bTBL_Buchungen"].Rows);
            DataRow erledigt = db.GetBuchungen_Dataset_ForInventar(inventarID).Tables["bTBL_Buchungen"].Rows[0];
            Assert.Equal("Test Benutzer", erledigt["RuecknahmeVon"]);
            Assert.True(typDB.isBuchungstypUsed(typID));
        }

        [Fact]
        public void IssuingAnItemAlreadyOutAddsToItsQuantity()
        {
            Buchungsbuilder bb = new Buchungsbuilder(dal, "Test Benutzer");
            int buchung = bb.BucheInventar_zuFirma(-1, firma.ID, typID, inventarID, 3, null, null);
            // Passing an existing booking ID adds to that booking and returns the same ID, so 3
            // plus 2 gives Menge 5.
            Assert.Equal(buchung, bb.BucheInventar_zuFirma(buchung, firma.ID, typID, inventarID, 2, null, null));
            Assert.Equal("5", db.getInventarMengeFirma_Reffering_BuchungsTyp(inventarID, firma.ID, typID)["Menge"].ToString());
        }

        [Fact]
        public void IssuingIntoABookingLeavesTheItemsOtherOpenBookingAlone()
        {
            Buchungsbuilder bb = new Buchungsbuilder(dal, "Test Benutzer");
            int erste = bb.BucheInventar_zuFirma(-1, firma.ID, typID, inventarID, 3, null, null);
            int zweite = bb.BucheInventar_zuFirma(-1, firma.ID, typID, inventarID, 1, null, null);
            // Adding 2 to the second booking raises its 1 to 3, and the first booking stays at 3.
            bb.BucheInventar_zuFirma(zweite, firma.ID, typID, inventarID, 2, null, null);
            Assert.Equal("3", Scalar("SELECT Menge FROM bTBL_BUCHUNGEN_POSITIONEN WHERE BuchungsID = " + erste));
            Assert.Equal("3", Scalar("SELECT Menge FROM bTBL_BUCHUNGEN_POSITIONEN WHERE BuchungsID = " + zweite));
        }

        [Fact]
        public void CompaniesAreNumberedAndFoundByNumber()
        {
            Assert.Equal(firma.Nummer, db.GetFirma(firma.Nummer).Nummer);
            Assert.True(db.ExistsFirmennummer(firma.Nummer));
            // With the company's own ID excluded, its number counts as free, so an edit may keep
            // it.
            Assert.False(db.ExistsFirmennummer(firma.Nummer, firma.ID));
            // getNext_Firmennummer(4) returns a number no company has yet.
            Assert.False(db.ExistsFirmennummer(db.getNext_Firmennummer(4)));
            Assert.Equal("Neu", db.updateFirma(firma, "Neu", firma.Nummer).Name);
            Assert.True(db.ExistsFirmenname("Neu"));
        }

        [Fact]
        public void PricesPerProductGroupAndType()
        {
            int wg = Convert.ToInt32(Scalar("SELECT WarengruppenID FROM TBL_INVENTAR WHERE ID = " + inventarID));
            Assert.False(db.checkFirmaOnWarengruppe_Buchungstyp(firma.ID, wg, typID));
            // The price is passed as text with a decimal comma; updatePreis then stores 5, which
            // getPreis returns as text.
            db.add_Warengruppe_ToFirma(firma.ID, wg, typID, "4,50");
            Assert.True(db.checkFirmaOnWarengruppe_Buchungstyp(firma.ID, wg, typID));
            db.updatePreis(firma.ID, wg, typID, "5");
            Assert.Equal("5", db.getPreis(firma.ID, wg, typID));
            Assert.Single(db.getPreise(firma.ID).Rows);
            db.deletePreis(firma.ID, wg, typID, "5");
            Assert.Null(db.getPreis(firma.ID, wg, typID));
        }

        [Fact]
        public void BookingTypeNamesAreUnique()
        {
            DataRow typ = typDB.GetBuchungstypen_Datatable().Select("ID = " + typID)[0];
            // -1 excludes no ID, so the name counts as taken; with the type's own ID excluded it
            // does not.
            Assert.True(typDB.existsBuchungstyp(typ["Buchungstyp"].ToString(), -1));
            Assert.False(typDB.existsBuchungstyp(typ["Buchungstyp"].ToString(), typID));
            Assert.False(typDB.isBuchungstypUsed(typID));
            // null in the place where the constructor passed 3 leaves MaximalePositionen null.
            typDB.updateBuchungstyp(typID, typ["Buchungstyp"].ToString(), null, feldID);
            Assert.Null(db.GetBuchungstyp(typID).MaximalePositionen);
        }
    }
}
