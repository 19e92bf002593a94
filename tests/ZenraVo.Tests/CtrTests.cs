using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;
using ZenraVo.BLL;
using ZenraVo.CTR;
using ZenraVo.CTR.Filter;
using ZenraVo.DAL;

namespace ZenraVo.Tests
{
    /// <summary>
    /// HuDatenfeldDyn, the data-entry field of the forms: value and change state, required field
    /// and rule, selection list from SQL (this one needs the SQL Server stand-in, stubs/SqlServer);
    /// the check-box tree of the overviews' filters; a yes/no column of an admin list.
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

            // an ID no row holds stays bound, without a value
            feld.bindControlByID(7);
            Assert.Null(feld.Wert);
            Assert.Equal(7, feld.WertID);
        }

        /// <summary>
        /// The product-group filter of the overviews, a tree with check boxes: once the tree has had
        /// the focus (which selects its first node) and lost it to the search box, the node's caption
        /// is still painted (dark pixels in its text bounds on screen).
        /// </summary>
        [Fact]
        public void FilterTreeShowsTheCaptionOfItsSelectedNode()
        {
            WarengruppeDictionary gruppen = new WarengruppeDictionary();
            gruppen.Add(1, new Warengruppe(1, "Schläuche", "", true, null, new WarengruppeDictionary(), new List<string>(), false, 0));
            FilterWarengruppen filter = new FilterWarengruppen { IgnoreRights = true, Dock = DockStyle.Fill };
            filter.BindData(null, gruppen, null, null);
            using (Form form = new Form { StartPosition = FormStartPosition.Manual, Location = Point.Empty })
            {
                form.Controls.Add(filter);
                form.Show();
                TreeView baum = filter.Controls.OfType<TreeView>().Single();
                baum.Focus();
                filter.Controls.OfType<Panel>().Single().Controls.OfType<TextBox>().Single().Focus();
                Application.DoEvents();
                Rectangle text = baum.RectangleToScreen(baum.Nodes[0].Bounds);
                using (Bitmap bild = new Bitmap(text.Width, text.Height))
                {
                    using (Graphics g = Graphics.FromImage(bild)) g.CopyFromScreen(text.Location, Point.Empty, text.Size);
                    Assert.Contains(Enumerable.Range(0, text.Width * text.Height), i => bild.GetPixel(i % text.Width, i / text.Width).GetBrightness() < 0.5f);
                }
            }
        }

        /// <summary>
        /// The location tree set to ignore rights, without a rights object: it shows the locations,
        /// one added later too, and a node picked in single mode is the only one selected.
        /// </summary>
        [Fact]
        public void LocationTreeIgnoringRightsShowsEveryLocationAndSelectsOneNode()
        {
            string con = Environment.GetEnvironmentVariable("ZENRAVO_CONNECTION")
                ?? "Data Source=127.0.0.1,1433;Initial Catalog=ZenraVo;User ID=zenravo;Password=zenravo";
            StandortDefinition definition = new StandortDefinition(7, "W", "Wache", new StandortDefinitionFeldCollection(), "S");
            StandortDictionary standorte = new StandortDictionary();
            standorte.Add(1, new Standort(1, "01", "Wache Nord", null, new StandortDictionary(), definition, null, true, false, new List<string>()));
            SOTree baum = new SOTree { IgnoreRights = true, DAL = new DataAccessSQLClient(con) };
            baum.Standorte = standorte;
            Assert.Equal(1, baum.Nodes.Count);

            standorte.Add(2, new Standort(2, "02", "Wache Süd", null, new StandortDictionary(), definition, null, true, false, new List<string>()));
            Assert.Equal(2, baum.Nodes.Count);

            baum.SelectNode(baum.Nodes[0]);
            baum.SelectNode(baum.Nodes[1]);
            Assert.Equal(new[] { baum.Nodes[1] }, baum.SelectedNodes);
            Assert.Equal(baum.BackColor, baum.Nodes[0].BackColor);
        }

        /// <summary>A product-group tree made with the user's rights takes a selected node.</summary>
        [Fact]
        public void ProductGroupTreeWithRightsTakesASelectedNode()
        {
            WarengruppeDictionary gruppen = new WarengruppeDictionary();
            gruppen.Add(1, new Warengruppe(1, "Schläuche", "", true, null, new WarengruppeDictionary(), new List<string>(), false, 0));
            WGTree baum = new WGTree((Rights)null) { IgnoreRights = true };
            baum.Warengruppen = gruppen;
            baum.SelectedNode = baum.Nodes[0];
            Assert.Same(baum.Nodes[0], baum.SelectedNode);
        }

        /// <summary>
        /// The flat inventory view without a stored layout shows the Anlagennummer column beside the
        /// Inventarnummer; a stored layout's Anlagennummer keeps its width.
        /// </summary>
        [Fact]
        public void FlatInventoryViewShowsTheAnlagennummer()
        {
            string con = Environment.GetEnvironmentVariable("ZENRAVO_CONNECTION")
                ?? "Data Source=127.0.0.1,1433;Initial Catalog=ZenraVo;User ID=zenravo;Password=zenravo";
            VirtualTreeBuilderInventar builder = new VirtualTreeBuilderInventar(new DataAccessSQLClient(con), "Inventarnummer");
            ZenraVo.CTR.VirtualTree baum = new ZenraVo.CTR.VirtualTree();
            builder.SetColumns(baum, null, VirtualTreeBuilderInventar.Sicht.InventarFlacheAnsicht, null);
            Assert.Equal("Anlagennummer", baum.Columns[1].DataField);
            Assert.Single(baum.Columns.Cast<Infralution.Controls.VirtualTree.Column>(), c => c.DataField == "Inventarnummer");

            builder.SetColumns(baum, new List<ColumnDefinition> { new ColumnDefinition("Anlagennummer", 150, "Anlagennummer") }, VirtualTreeBuilderInventar.Sicht.InventarFlacheAnsicht, null);
            Assert.Equal("Anlagennummer", baum.Columns[0].DataField);
            Assert.Equal(150, baum.Columns[0].Width);
        }

        /// <summary>
        /// Verwaltung > Kostenstellen from the main window: the yes/no column Aktiv shows an active
        /// cost centre ticked (the tick's black in its cell as drawn on screen) and an inactive one
        /// as an empty box; a double click on the active one's cell (the mouse events a double click
        /// raises) stores it inactive and shows it empty.
        /// </summary>
        [Fact]
        public void Kostenstellen_ShowAnActiveOneTicked_AnInactiveOneEmpty_ADoubleClickStoresItsOpposite()
        {
            Forms.Main.Main main = new HostTests().anmelden(new string[0, 2]);
            string n = "kst" + DateTime.Now.Ticks % 100000000;
            new KostenstellenDB(GlobalData.DB.DAL).insertKostenstelle(n + "a", n + "a", true, "KST");
            new KostenstellenDB(GlobalData.DB.DAL).insertKostenstelle(n + "i", n + "i", false, "KST");
            GlobalData.refreshKostenstellen(true);
            try
            {
                main.Show();
                ListView liste = (ListView)HostTests.verwaltungsSeite(main, "tnKostenstellen").Controls.Find("elnoNoListView1", true).Single();
                Func<string, int> schwarz = name =>
                {
                    ListViewItem item = liste.Items.Cast<ListViewItem>().Single(i => i.Text == name);
                    liste.EnsureVisible(item.Index);
                    Application.DoEvents();
                    Rectangle zelle = liste.RectangleToScreen(item.SubItems[2].Bounds);
                    using (Bitmap bild = new Bitmap(zelle.Width, zelle.Height))
                    {
                        using (Graphics g = Graphics.FromImage(bild)) g.CopyFromScreen(zelle.Location, Point.Empty, zelle.Size);
                        return Enumerable.Range(0, zelle.Width * zelle.Height).Count(i => bild.GetPixel(i % zelle.Width, i / zelle.Width).GetBrightness() < 0.2f);
                    }
                };
                Assert.NotEqual(0, schwarz(n + "a"));
                Assert.Equal(0, schwarz(n + "i"));

                ListViewItem aktiv = liste.Items.Cast<ListViewItem>().Single(i => i.Text == n + "a");
                aktiv.Selected = true;
                Rectangle zelle = aktiv.SubItems[2].Bounds;
                foreach (int klicks in new[] { 1, 2 })
                    foreach (string ereignis in new[] { "OnMouseDown", "OnMouseUp" })
                        typeof(Control).GetMethod(ereignis, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(liste,
                            new object[] { new MouseEventArgs(MouseButtons.Left, klicks, zelle.X + zelle.Width / 2, zelle.Y + zelle.Height / 2, 0) });
                liste.GetType().GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(liste,
                    new object[] { new MouseEventArgs(MouseButtons.Left, 2, zelle.X + zelle.Width / 2, zelle.Y + zelle.Height / 2, 0) });
                DataAccessParameterCollection p = new DataAccessParameterCollection();
                p.Add("@Name", n + "a", System.Data.SqlDbType.VarChar);
                Assert.False(Convert.ToBoolean(GlobalData.DB.DAL.getScalar("SELECT Aktiv FROM TBL_KOSTENSTELLEN WHERE Name = @Name", p)));
                Assert.Equal(0, schwarz(n + "a"));
            }
            finally
            {
                HostTests.schliessen(main);
            }
        }

        /// <summary>
        /// The inventory tree's threshold column for an item in two locations, one of them without a
        /// threshold: the cell shows the other location's threshold.
        /// </summary>
        [Fact]
        public void ThresholdOfAnItemInTwoLocationsSkipsTheLocationWithoutOne()
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Data.DataTable inventar = ds.Tables.Add("TBL_INVENTAR"), standorte = ds.Tables.Add("TBL_STANDORTE");
            inventar.Columns.Add("ID", typeof(int));
            inventar.Columns.Add("Warnmenge", typeof(decimal));
            standorte.Columns.Add("InventarID", typeof(int));
            standorte.Columns.Add("Warnmenge", typeof(decimal));
            ds.Relations.Add("TBL_INVENTARTBL_STANDORTE", inventar.Columns["ID"], standorte.Columns["InventarID"]);
            inventar.Rows.Add(1, DBNull.Value);
            standorte.Rows.Add(1, 5m);
            standorte.Rows.Add(1, DBNull.Value);
            using (ZenraVo.CTR.MiroVex baum = new ZenraVo.CTR.MiroVex { Size = new Size(400, 200), ShowRootRow = false })
            {
                baum.GetChildren += (s, e) => { if (e.Row.Level == 0) e.Children = inventar.Select(); };
                baum.DataSource = inventar;
                baum.Columns.Add(new Infralution.Controls.VirtualTree.Column { Name = "Warnmenge", DataField = "Warnmenge" });
                Infralution.Controls.VirtualTree.CellWidget zelle = baum.GetCellWidget(baum.GetVisibleRow(0), baum.Columns["Warnmenge"]);
                Assert.Equal("5", typeof(Infralution.Controls.VirtualTree.CellWidget).GetProperty("Text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(zelle));
            }
        }

        /// <summary>
        /// A form translated as the program does it, with a language loaded and the marking of missing
        /// texts off: the barcode preview's count label (key "Anzahl") shows the language's text.
        /// </summary>
        [Fact]
        public void BarcodePreviewShowsTheTextsOfTheLoadedLanguage()
        {
            System.Collections.Hashtable vorher = ZenraVo.CTR.Sprache.clsGlobaleSprache.htActLanguage;
            ZenraVo.CTR.Sprache.clsGlobaleSprache.htActLanguage = new System.Collections.Hashtable { { "ANZAHL", "Quantity" } };
            try
            {
                StandortDefinition definition = new StandortDefinition(7, "W", "Wache", new StandortDefinitionFeldCollection(), "S");
                Standort standort = new Standort(1, "01", "Wache Nord", null, new StandortDictionary(), definition, null, true, false, new List<string>());
                using (frmBarcodePreviewMulti vorschau = new frmBarcodePreviewMulti(PdfDrucker.Name, new List<object> { standort }))
                    Assert.Equal("Quantity", vorschau.Controls.Find("lblAnzahl", true).Single().Text);
            }
            finally
            {
                ZenraVo.CTR.Sprache.clsGlobaleSprache.htActLanguage = vorher;
            }
        }

        /// <summary>
        /// The barcode preview printing a location and then a record it has no label for (a product
        /// group): the location's label is printed, the error is reported, the dialog stays open and
        /// its preview still paints.
        /// </summary>
        [Fact]
        public void BarcodePreviewStillPaintsAfterARecordWithoutALabel()
        {
            StandortDefinition definition = new StandortDefinition(7, "W", "Wache", new StandortDefinitionFeldCollection(), "S");
            Standort standort = new Standort(1, "01", "Wache Nord", null, new StandortDictionary(), definition, null, true, false, new List<string>());
            Warengruppe gruppe = new Warengruppe(1, "Schläuche", "", true, null, new WarengruppeDictionary(), new List<string>(), false, 0);
            List<string> meldungen = new List<string>();
            using (frmBarcodePreviewMulti vorschau = new frmBarcodePreviewMulti(PdfDrucker.Name, new List<object> { standort, gruppe }))
            {
                vorschau.Show();
                string[] seiten;
                using (ImDialog.Meldungen(meldungen))
                    seiten = PdfDrucker.Drucken(() => ((Button)vorschau.Controls.Find("btnPrint", true).Single()).PerformClick());
                Assert.NotEmpty(seiten);
                Assert.Single(meldungen);
                Assert.True(vorschau.Visible);

                // drawn as a repaint draws it
                PictureBox bild = (PictureBox)vorschau.Controls.Find("pbBarcode", true).Single();
                using (Bitmap gemalt = new Bitmap(bild.Width, bild.Height))
                    bild.DrawToBitmap(gemalt, new Rectangle(Point.Empty, bild.Size));
            }
        }

        /// <summary>
        /// A language file exported to XML: a text with an ampersand or angle brackets is kept as
        /// the entry's text.
        /// </summary>
        [Fact]
        public void LanguageFileExportKeepsAmpersandAndAngleBracketsAsText()
        {
            ZenraVo.CTR.Sprache.CfgFile datei = new ZenraVo.CTR.Sprache.CfgFile(new List<string> { "[VALUES]", "SPEICHERN=Speichern & Schließen", "KLEINER=Menge < 5" });
            datei.fileName = "de.lang";
            System.Xml.XmlDocument xml = datei.exportToXml();
            Assert.Equal("Speichern & Schließen", xml.DocumentElement["VALUES"]["SPEICHERN"].InnerText);
            Assert.Equal("Menge < 5", xml.DocumentElement["VALUES"]["KLEINER"].InnerText);
        }

        /// <summary>A script field given its label after it was made shows that label.</summary>
        [Fact]
        public void ScriptFieldShowsALabelGivenAfterItWasMade()
        {
            using (HuDatenfeldScript feld = new HuDatenfeldScript())
            {
                feld.Bezeichnung = "Prüfskript";
                Assert.Equal("Prüfskript", feld.Controls.Find("lblBezeichnung", true).Single().Text);
            }
        }
    }
    /// <summary>What the user does in the modal dialogs the program opens.</summary>
    internal static class ImDialog
    {
        /// <summary>
        /// Runs <paramref name="oeffnen"/>, which opens a modal dialog, and answers it: once a dialog
        /// of type T (and of the class <paramref name="klasse"/>, if given: a plugin's) shows, the job
        /// runs on it (from a timer of its modal loop). A dialog still open 10 s after the job is
        /// cancelled; the job's exception, or a dialog that never showed, fails the test.
        /// </summary>
        public static void Beantworten<T>(Action oeffnen, Action<T> job, string klasse = null) where T : Form
        {
            T dialog = null;
            DateTime bis = DateTime.MaxValue;
            Exception fehler = null;
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    if (dialog == null)
                    {
                        dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (klasse == null || f.GetType().Name == klasse));
                        if (dialog == null) return;
                        bis = DateTime.Now.AddSeconds(10);
                        try { job(dialog); }
                        catch (Exception e) { fehler = e; }
                    }
                    else if (dialog.Visible && DateTime.Now > bis)
                        dialog.DialogResult = DialogResult.Cancel;
                };
                timer.Start();
                oeffnen();
            }
            if (fehler != null) throw new InvalidOperationException((klasse ?? typeof(T).Name) + ": " + fehler.Message, fehler);
            Assert.True(dialog != null, (klasse ?? typeof(T).Name) + " did not open");
        }

        /// <summary>
        /// Until the returned timer is disposed, each message box that shows is noted in
        /// <paramref name="notiert"/> (its texts joined by " | "), if given, and closed, or answered
        /// with <paramref name="antwort"/>.
        /// </summary>
        public static Timer Meldungen(List<string> notiert, DialogResult antwort = DialogResult.None)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    notiert?.Add(string.Join(" | ", f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(x => x.FieldType == typeof(string)).Select(x => (string)x.GetValue(f))));
                    if (antwort == DialogResult.None) f.Close(); else f.DialogResult = antwort;
                }
            };
            timer.Start();
            return timer;
        }
    }

    /// <summary>What the user's mouse does on a control.</summary>
    internal static class Maus
    {
        /// <summary>Clicks the tree's node of that key as the mouse does (down and up on its text).</summary>
        public static void Klicken(TreeView baum, string schluessel)
        {
            Rectangle knoten = baum.Nodes.Find(schluessel, true).Single().Bounds;
            Druecken(baum, knoten.X + 5, knoten.Y + knoten.Height / 2);
        }

        /// <summary>Presses and lets go the left button at that point of the control, as the mouse does.</summary>
        public static void Druecken(Control c, int x, int y)
        {
            MouseEventArgs maus = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
            foreach (string ereignis in new[] { "OnMouseDown", "OnMouseUp" })
                c.GetType().GetMethod(ereignis, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { maus });
        }
    }
}
