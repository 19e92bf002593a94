using System;
using System.Text.RegularExpressions;
using Xunit;
using ZenraVo.CTR;
using ZenraVo.DAL;

namespace ZenraVo.Tests
{
    /// <summary>
    /// HuDatenfeldDyn, the data-entry field of the forms: value and change state, required field
    /// and rule, selection list from SQL (this one needs the SQL Server stand-in, stubs/SqlServer).
    /// </summary>
    public class CtrTests
    {
        static HuDatenfeldDyn Feld(string datenTyp)
        {
            return new HuDatenfeldDyn { DatenTyp = datenTyp, Sichtbar = true };
        }

        [Fact]
        public void BoundValueCountsAsUnchangedUntilEdited()
        {
            HuDatenfeldDyn feld = Feld("VARCHAR");
            feld.bindControl(5, "Alt");
            Assert.Equal("Alt", feld.Wert);
            Assert.Equal(5, feld.WertID);
            Assert.False(feld.WurdeGeaendert);

            feld.Wert = "Neu";
            Assert.True(feld.WurdeGeaendert);
            Assert.Equal("Alt", feld.WertAlt);
        }

        [Fact]
        public void RequiredFieldNeedsAValueThatMatchesTheRule()
        {
            HuDatenfeldDyn feld = Feld("INTEGER");
            feld.Pflichtfeld = true;
            feld.Regel = new Regex("^[0-9]+$");
            feld.bindControl(null);
            Assert.False(feld.IstKorrekt);
            feld.Wert = "12a";
            Assert.False(feld.IstKorrekt);
            feld.Wert = "12";
            Assert.True(feld.IstKorrekt);

            // An optional field may stay empty; a yes/no field is always correct.
            feld.Pflichtfeld = false;
            feld.Wert = null;
            Assert.True(feld.IstKorrekt);
            Assert.True(new HuDatenfeldDyn { DatenTyp = "BIT", Pflichtfeld = true }.IstKorrekt);
        }

        [Fact]
        public void BindByIdTakesTheValueFromTheSelectionSql()
        {
            string con = Environment.GetEnvironmentVariable("ZENRAVO_CONNECTION")
                ?? "Data Source=127.0.0.1,1433;Initial Catalog=ZenraVo;User ID=zenravo;Password=zenravo";
            HuDatenfeldDyn feld = new HuDatenfeldDyn(new DataAccessSQLClient(con));
            feld.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.SQL;
            feld.AuswahlBoxSQL = "SELECT 1 AS ID, 'eins' AS NAME UNION SELECT 2, 'zwei'";
            feld.AuswahlBoxSQLSpalteID = "ID";
            feld.AuswahlBoxSQLSpalteVALUE = "NAME";

            feld.bindControlByID(2);
            Assert.Equal("zwei", feld.Wert);
            Assert.Equal(2, feld.WertID);

            feld.bindControlByID(7);
            Assert.Null(feld.Wert);
            Assert.Null(feld.WertID);
        }
    }
}
