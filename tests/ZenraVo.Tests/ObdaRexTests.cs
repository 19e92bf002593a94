/*
 * Drives frmMain of the CIP import program directly. Blatt writes rows to a temporary xlsx with
 * the six CIP columns, and Stammdaten seeds the product group, department and location those rows
 * name. ExcelLaden loads a sheet, ZeigeDaten returns the checked staging rows, Uebernehmen takes
 * over the ticked, valid rows and returns how many it took, and Exportieren writes the inventory
 * back to xlsx. The tree's tick box is clicked through Control's protected mouse handlers, reached
 * by reflection. Every name carries the tick count t, so rows from different runs never collide.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Infralution.Controls.VirtualTree;
using ObdaRex;
using SpreadsheetGear;
using SpreadsheetGear.Data;
using Xunit;
using ZenraVo.DAL;
using ZenraVo.Database;

namespace ZenraVo.Tests
{
    /// <summary>
    /// 018 ObdaRex, the CIP import/export program: its main window loads a CIP Excel sheet into the
    /// staging table TBL_ZenraVo2CIP, checks the rows, takes the valid ones over as inventory and
    /// exports the inventory for CIP. Needs the SQL Server stand-in.
    /// </summary>
    public class ObdaRexTests
    {
        /// <summary>
        /// One connection for the whole class, separate from GlobalData.
        /// </summary>
        static readonly DataAccessSQLClient dal = new DB(DatabaseTests.Connection, "SqlClient").DAL;

        static string Blatt(params string[][] zeilen)
        {
            DataTable dt = new DataTable();
            // Columns are listed in header order, and Rows.Add maps values by position, so every
            // row array must follow this order.
            foreach (string spalte in new[] { "Gutnummer", "Bezeichnung", "Anlagegruppe", "GKZ", "Standort", "Menge" }) dt.Columns.Add(spalte);
            foreach (string[] zeile in zeilen) dt.Rows.Add(zeile);
            IWorkbook wb = Factory.GetWorkbookSet().Workbooks.Add();
            // Headers go to row 1 and the data starts in row 2.
            wb.Worksheets[0].Cells["A1"].CopyFromDataTable(dt, SetDataFlags.None);
            string datei = Path.Combine(Path.GetTempPath(), "cip" + DateTime.Now.Ticks + ".xlsx");
            wb.SaveAs(datei, FileFormat.OpenXMLWorkbook);
            return datei;
        }

        /// <summary>The product group "wg…", department "ab…" and location "so…" that the sheets' rows name.</summary>
        static void Stammdaten(string t)
        {
            dal.sendStatement("INSERT INTO TBL_WARENGRUPPEN (Name) VALUES (@NAME)", P("wg" + t));
            dal.sendStatement("INSERT INTO TBL_ABTEILUNGEN (Name) VALUES (@NAME)", P("ab" + t));
            // The location is created through DatabaseTests.StandortMitTyp, not by a plain insert
            // like the other two.
            DatabaseTests.StandortMitTyp(dal, "so" + t);
        }

        [Fact]
        public void ExcelLaden_Uebernehmen_LegtNurGueltigeZeilenAn_UndExportiertSie()
        {
            string t = DateTime.Now.Ticks.ToString();
            // Adds the status EINSATZBEREIT only if no row with that CodeFlag exists yet.
            dal.sendStatement("INSERT INTO TBL_STATUS (Status, CodeFlag) SELECT 'einsatzbereit', 'EINSATZBEREIT' WHERE NOT EXISTS (SELECT ID FROM TBL_STATUS WHERE CodeFlag = 'EINSATZBEREIT')", new DataAccessParameterCollection());
            Stammdaten(t);
            // a number that is already taken, and one row naming an unknown location
            dal.sendStatement("INSERT INTO TBL_INVENTAR (Inventarnummer, Bezeichnung) VALUES (@NAME, 'alt')", P("alt" + t));
            // Three rows: a new number, a number that is already taken, and a row with an unknown
            // location. Only the first is valid.
            string datei = Blatt(
                new[] { "neu" + t, "Leiter", "wg" + t, "ab" + t, "so" + t, "2" },
                new[] { "alt" + t, "Leiter", "wg" + t, "ab" + t, "so" + t, "1" },
                new[] { "ort" + t, "Leiter", "wg" + t, "ab" + t, "fehlt" + t, "1" });

            using (frmMain main = new frmMain(dal, -1))
            {
                main.ExcelLaden(datei);
                DataTable geprueft = main.ZeigeDaten();
                // All three rows are staged, invalid ones included, and each is marked by its
                // check columns.
                Assert.Equal(3, geprueft.Rows.Count);
                DataRow alt = geprueft.Select("Gutnummer = 'alt" + t + "'")[0];
                Assert.True((bool)alt["InventarnummerExists"]);
                Assert.False((bool)geprueft.Select("Gutnummer = 'ort" + t + "'")[0]["StandortExists"]);

                // Only the valid row is taken over.
                Assert.Equal(1, main.Uebernehmen());
                // The quantity lands in the item's location row; a comma decimal separator in the
                // returned text is turned into a point before the comparison.
                Assert.Equal("2", dal.getScalar("SELECT s.Menge FROM TBL_INVENTAR i JOIN TBL_INVENTAR_STANDORTE s ON s.InventarID = i.ID WHERE i.Inventarnummer = @NAME", P("neu" + t)).Replace(",", "."));
                Assert.Equal("0", dal.getScalar("SELECT COUNT(ID) FROM TBL_INVENTAR WHERE Inventarnummer = @NAME", P("ort" + t)));

                string export = Path.Combine(Path.GetTempPath(), "cipexport" + t + ".xlsx");
                main.Exportieren(export);
                // Reads the exported file back as formatted text; the header row of the first
                // sheet becomes the column names.
                DataTable blatt = Factory.GetWorkbook(export).GetDataSet(GetDataFlags.FormattedText).Tables[0];
                DataRow neu = blatt.Select("Gutnummer = 'neu" + t + "'")[0];
                // GKZ carries the department's name and Standort the location's name.
                Assert.Equal("ab" + t, neu["GKZ"]);
                Assert.Equal("so" + t, neu["Standort"]);
            }
        }

        /// <summary>
        /// Clicking the tick box twice must untick and then re-tick the row, and the row must still
        /// be taken over.
        /// </summary>
        [Fact]
        public void ExcelLaden_HakenZweimalGeklickt_IstWiederAngehakt_UndWirdUebernommen()
        {
            string t = DateTime.Now.Ticks.ToString();
            Stammdaten(t);
            string datei = Blatt(new[] { "neu" + t, "Leiter", "wg" + t, "ab" + t, "so" + t, "1" });
            using (frmMain main = new frmMain(dal, -1))
            {
                main.ExcelLaden(datei);
                // Searches all nested controls for the tree by name.
                VirtualTree tree = (VirtualTree)main.Controls.Find("miroVex", true)[0];
                Row row = tree.GetVisibleRow(0);
                // Bounds of the tick-box widget in column dumb_PruefID of the first visible row;
                // the click lands a few pixels inside them.
                Rectangle kasten = tree.GetCellWidget(row, tree.Columns["dumb_PruefID"]).Bounds;
                // a click on the tick box, as the mouse gives it to the tree
                object[] klick = { new MouseEventArgs(MouseButtons.Left, 1, kasten.X + 12, kasten.Y + 8, 0) };
                // OnMouseClick is protected on Control, so it is reached by reflection and invoked
                // with the prepared event arguments.
                MethodInfo onMouseClick = typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance);
                onMouseClick.Invoke(tree, klick);
                // Column "C" of the bound row holds the tick state.
                Assert.False((bool)((DataRow)row.Item)["C"]);
                onMouseClick.Invoke(tree, klick);
                Assert.True((bool)((DataRow)row.Item)["C"]);
                Assert.Equal(1, main.Uebernehmen());
            }
        }

        [Fact]
        public void ExcelLaden_HakenWeg_NachSortieren_BleibtLeer_UndEinKlickHaktWiederAn()
        {
            string t = DateTime.Now.Ticks.ToString();
            Stammdaten(t);
            // Rows are in the order c, a, d, b, so visible row 1 is "a…" before sorting and row 0
            // after sorting by Gutnummer.
            string datei = Blatt(new[] { "c" + t, "Leiter", "wg" + t, "ab" + t, "so" + t, "1" }, new[] { "a" + t, "Leiter", "wg" + t, "ab" + t, "so" + t, "1" },
                new[] { "d" + t, "Leiter", "wg" + t, "ab" + t, "so" + t, "1" }, new[] { "b" + t, "Leiter", "wg" + t, "ab" + t, "so" + t, "1" });
            using (frmMain main = new frmMain(dal, -1))
            {
                // Shown so the tree is laid out and can be drawn to a bitmap below.
                main.Show();
                main.ExcelLaden(datei);
                VirtualTree tree = (VirtualTree)main.Controls.Find("miroVex", true)[0];
                MethodInfo onMouseClick = typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance);
                // Bounds are computed again on every call because rows move once the tree is
                // sorted.
                Func<int, Rectangle> kasten = i => tree.GetCellWidget(tree.GetVisibleRow(i), tree.Columns["dumb_PruefID"]).Bounds;
                Action<int> klick = i => onMouseClick.Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Left, 1, kasten(i).X + 12, kasten(i).Y + 8, 0) });
                DataRow zweite = (DataRow)tree.GetVisibleRow(1).Item;
                klick(1);
                Assert.False((bool)zweite["C"]);
                // a click on the "Gutnummer" header sorts: the unticked row "a…" comes first
                Rectangle kopf = tree.GetCellWidget(tree.GetVisibleRow(0), tree.Columns["Gutnummer"]).Bounds;
                // A mouse-down on the Gutnummer column a few pixels from the top of the tree sorts
                // by that column.
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Left, 1, kopf.X + 10, 5, 0) });
                // The same DataRow object, still unticked, is now first.
                Assert.Same(zweite, tree.GetVisibleRow(0).Item);
                // its box is drawn other than that of the ticked row "c…" in the same (even) place
                Bitmap bild = new Bitmap(tree.Width, tree.Height);
                tree.DrawToBitmap(bild, new Rectangle(Point.Empty, tree.Size));
                // Builds a string from every pixel's ARGB value inside a row's box. After sorting,
                // row 0 is "a…" (unticked) and row 2 is "c…" (ticked), both in even positions, so
                // the only difference left is the tick.
                Func<int, string> zeichnung = i => { string s = ""; Rectangle r = kasten(i); for (int x = r.X; x < r.Right; x++) for (int y = r.Y; y < r.Bottom; y++) s += bild.GetPixel(x, y).ToArgb(); return s; };
                Assert.NotEqual(zeichnung(2), zeichnung(0));
                klick(0);
                // One click on the sorted row ticks it again.
                Assert.True((bool)zweite["C"]);
                // All four rows are valid and ticked, so all four are taken over.
                Assert.Equal(4, main.Uebernehmen());
            }
        }

        static DataAccessParameterCollection P(string name)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            // Every lookup in this class binds a single VarChar parameter, @NAME.
            p.Add("@NAME", name, SqlDbType.VarChar);
            return p;
        }

        [Fact]
        public void ExcelLaden_OhnePflichtspalte_Wirft()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Gutnummer");
            dt.Rows.Add("x");
            IWorkbook wb = Factory.GetWorkbookSet().Workbooks.Add();
            wb.Worksheets[0].Cells["A1"].CopyFromDataTable(dt, SetDataFlags.None);
            string datei = Path.Combine(Path.GetTempPath(), "cipkurz" + DateTime.Now.Ticks + ".xlsx");
            wb.SaveAs(datei, FileFormat.OpenXMLWorkbook);
            using (frmMain main = new frmMain(dal, -1))
            {
                Assert.ThrowsAny<ArgumentException>(() => main.ExcelLaden(datei));
            }
        }
    }
}
