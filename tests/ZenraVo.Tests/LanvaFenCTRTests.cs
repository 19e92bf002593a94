/*
 * Checks that a HuDatenfeldFeldwert marked as mandatory reports IstKorrekt only when both a code
 * and a value are set.
 */
using System.Data;
using System.Windows.Forms;
using LanvaFen.CTR;
using Xunit;

namespace ZenraVo.Tests
{
    /// <summary>
    /// 036 LanvaFen.CTR: the trigger-value field of 034's inspection-definition dialogs.
    /// </summary>
    public class LanvaFenCTRTests
    {
        [Fact]
        public void MandatoryFeldwertNeedsACodeAndAValue()
        {
            using (Form form = new Form())
            {
                HuDatenfeldFeldwert feld = new HuDatenfeldFeldwert();
                feld.Pflichtfeld = true;
                form.Controls.Add(feld);
                // CreateControl creates the handles of the form and the field without showing
                // either of them.
                form.CreateControl();
                // The code list needs the columns Name and CodeFlag; SelectedCodeFlag then picks a
                // row by its CodeFlag.
                DataTable codes = new DataTable();
                codes.Columns.Add("Name");
                codes.Columns.Add("CodeFlag");
                codes.Rows.Add("Betriebsstunden", "BSTD");
                codes.Rows.Add("Kilometer", "KM");
                feld.SetData(codes);

                feld.SelectedCodeFlag = "KM";
                Assert.Equal("KM", feld.SelectedCodeFlag);
                // A code alone is not enough, and clearing the value makes the field incorrect
                // again.
                Assert.False(feld.IstKorrekt);
                feld.ValueFeld = "1500";
                Assert.True(feld.IstKorrekt);
                feld.ValueFeld = "";
                Assert.False(feld.IstKorrekt);
            }
        }
    }
}
