using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;
using ZenraVo.BLL;
using ZenraVo.CTR;
using ZenraVo.DAL;
using ZenraVo.Database;

namespace ZenraVo.Tests
{
    /// <summary>
    /// The windows whose designers read objects from their .resx (list groups, combo items, page sizes,
    /// selection SQL), opened from the main window behind the licence as StartTests begins. Needs the
    /// database stand-in.
    /// </summary>
    public class DesignerResourceTests
    {
        private const string Verbindung = "Server=127.0.0.1,1433;Database=ZenraVo;User ID=zenravo;Password=zenravo";
        private readonly string n = "R" + DateTime.Now.Ticks;

        public DesignerResourceTests()
        {
            GlobalData.DBServer = GlobalData.DB = new DB(Verbindung, "SqlClient");
        }

        private class AngemeldetesMain : Forms.Main.Main
        {
            protected override void OnLoad(EventArgs e) { }
        }

        private static int wert(string sql, params object[] werte)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            for (int i = 0; i < werte.Length; i++)
                p.Add("@p" + i, werte[i], werte[i] is int ? SqlDbType.Int : SqlDbType.VarChar);
            return Convert.ToInt32(GlobalData.DB.DAL.getScalar(sql, p));
        }

        /// <summary>
        /// What the login leaves behind: the user read by the login's query, in a group with the given rights
        /// (type, right, object), the master data read again.
        /// </summary>
        private void anmelden(params object[] rechte)
        {
            GlobalData.DatabaseServer = Verbindung;
            GlobalData.CultureInfo = new CultureInfo("de-DE");
            GlobalData.ResourceManager = new ResourceManager("ZenraVo.CodeStrings", typeof(GlobalData).Assembly);
            GlobalData.Feldformat = new Feldformat(GlobalData.DB.DAL, Color.White, Color.White, Color.White);
            GlobalData.RefreshGlobalDBSettings();
            CTR.Sprache.clsGlobaleSprache.DAL = GlobalData.DB.DAL;
            wert("INSERT INTO TBL_BENUTZER (LoginAccount, Vorname, Nachname, Password) VALUES (@p0, 'Erika', 'Muster', ''); SELECT IDENT_CURRENT('TBL_BENUTZER')", n);
            DataRow dr = GlobalData.DB.getBenutzer(n).Rows[0];
            GlobalData.CurrentUser = new Benutzer(Convert.ToInt32(dr["ID"]), Convert.ToString(dr["Vorname"]), Convert.ToString(dr["Nachname"]),
                Convert.ToString(dr["LoginAccount"]), Convert.ToString(dr["NTAccount"]), Convert.ToBoolean(dr["Autologin"]), null, 0);
            int gruppe = wert("INSERT INTO TBL_GRUPPEN (Name) VALUES (@p0); SELECT IDENT_CURRENT('TBL_GRUPPEN')", n);
            wert("INSERT INTO TBL_BENUTZER_GRUPPEN (BenutzerID, GruppenID) VALUES (@p0, @p1)", GlobalData.CurrentUser.ID, gruppe);
            for (int i = 0; i < rechte.Length; i += 3)
                wert("INSERT INTO TBL_GRUPPEN_BERECHTIGUNGEN (GruppenID, BerechtigungsID) VALUES (@p0, @p1)", gruppe,
                    wert("INSERT INTO TBL_BERECHTIGUNGEN (RechteTypID, RechteID, ObjektID) VALUES ((SELECT ID FROM TBL_RECHTETYPEN WHERE CodeKey = @p0), (SELECT ID FROM TBL_RECHTE WHERE CodeKey = @p1), @p2); SELECT IDENT_CURRENT('TBL_BERECHTIGUNGEN')",
                        rechte[i], rechte[i + 1], rechte[i + 2].ToString()));
            GlobalData.SetUserRights();
            GlobalData.refreshStandorte(true);
            GlobalData.refreshAbteilungen(true);
            GlobalData.refreshWarengruppen(true);
            GlobalData.refreshInventarStatus();
            // The reader refuses every key; the start page only takes the (empty) plugin list of it.
            GlobalData.License = new LIC.LicenseKeyReader("");
        }

        /// <summary>The main form, its message loop turned for the windows it shows; then the test's steps.</summary>
        private static void mitMain(Action<Forms.Main.Main> schritte)
        {
            System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            // the program's thread culture (Program.Main)
            CultureInfo kultur = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            Forms.Main.Main main = new AngemeldetesMain();
            try
            {
                main.Show();
                main.newIntro();
                schritte(main);
            }
            finally
            {
                main.Close();
                System.Threading.Thread.CurrentThread.CurrentCulture = kultur;
                System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = true;
                GlobalData.frmWait = new CTR.frmWait();
            }
        }

        private static void warten(Func<bool> bis = null)
        {
            DateTime ende = DateTime.Now.AddSeconds(30);
            while (bis != null && !bis() && DateTime.Now < ende) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
            for (int i = 0; i < 10; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(30); }
        }

        /// <summary>A screenshot of the main window in tests/bin, to look at.</summary>
        private static void bild(Form main, string name)
        {
            warten();
            Rectangle sichtbar = Rectangle.Intersect(main.Bounds, Screen.PrimaryScreen.Bounds);
            using (Bitmap b = new Bitmap(sichtbar.Width, sichtbar.Height))
            {
                using (Graphics g = Graphics.FromImage(b)) g.CopyFromScreen(sichtbar.Location, Point.Empty, sichtbar.Size);
                b.Save(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name + ".png"));
            }
        }

        private static T finde<T>(Control c, string name) where T : Control
        {
            return c.Controls.Find(name, true).OfType<T>().First();
        }

        private static T finde<T>(Control c) where T : Control
        {
            foreach (Control k in c.Controls)
            {
                if (k is T) return (T)k;
                T t = finde<T>(k);
                if (t != null) return t;
            }
            return null;
        }

        /// <summary>A menu entry by name, in any tool strip of the control or its drop-downs.</summary>
        private static ToolStripItem eintrag(Control c, string name)
        {
            Func<ToolStripItemCollection, ToolStripItem> suche = null;
            suche = items =>
            {
                foreach (ToolStripItem i in items)
                {
                    if (i.Name == name) return i;
                    ToolStripDropDownItem d = i as ToolStripDropDownItem;
                    ToolStripItem t = d == null ? null : suche(d.DropDownItems);
                    if (t != null) return t;
                }
                return null;
            };
            foreach (ToolStrip s in alle<ToolStrip>(c))
            {
                ToolStripItem t = suche(s.Items);
                if (t != null) return t;
            }
            return null;
        }

        private static IEnumerable<T> alle<T>(Control c) where T : Control
        {
            foreach (Control k in c.Controls)
            {
                if (k is T) yield return (T)k;
                foreach (T t in alle<T>(k)) yield return t;
            }
        }

        /// <summary>Typing into a field: its text box.</summary>
        private static void tippen(HuDatenfeldDyn feld, string text)
        {
            finde<TextBox>(feld, "txtData").Text = text;
        }

        /// <summary>
        /// Picking from a field's selection box: its button opens the list, the row with the text is chosen, OK.
        /// </summary>
        private static void auswaehlen(HuDatenfeldDyn feld, string text)
        {
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    frmSelektion box = Application.OpenForms.OfType<frmSelektion>().FirstOrDefault();
                    if (box == null) return;
                    timer.Stop();
                    finde<ListView>(box).Items.Cast<ListViewItem>().First(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(s => s.Text == text)).Selected = true;
                    box.AcceptButton.PerformClick();
                };
                timer.Start();
                finde<Button>(feld, "btnSelect").PerformClick();
            }
        }

        private int status;

        /// <summary>
        /// Department, product group and location of the test, which the user may open, and an item status (the
        /// inventory overview lists items of the known statuses); the location's ID.
        /// </summary>
        private int stammdaten(out int abteilung, out int warengruppe)
        {
            int standort = DatabaseTests.StandortMitTyp(GlobalData.DB.DAL, n);
            status = wert("INSERT INTO TBL_STATUS (Status, CodeFlag) VALUES (@p0, @p0); SELECT IDENT_CURRENT('TBL_STATUS')", n);
            abteilung = wert("INSERT INTO TBL_ABTEILUNGEN (Name) VALUES (@p0); SELECT IDENT_CURRENT('TBL_ABTEILUNGEN')", n);
            warengruppe = wert("INSERT INTO TBL_WARENGRUPPEN (Name) VALUES (@p0); SELECT IDENT_CURRENT('TBL_WARENGRUPPEN')", n);
            anmelden("ZenraVo.BLL.Standort", "open", standort, "ZenraVo.BLL.Abteilung", "open", abteilung, "ZenraVo.BLL.Warengruppe", "open", warengruppe,
                "Feld", "read", "fldInventarnummer", "Feld", "read", "fldBezeichnung", "Feld", "write", "fldInventarnummer", "Feld", "write", "fldBezeichnung", "Function", "open", "WarengruppenDokumente");
            return standort;
        }

        /// <summary>An object "Halle" at a location of the test, of a use type the user may open as the location.</summary>
        private BLL.Objekt objektAnlegen(out int standort)
        {
            standort = DatabaseTests.StandortMitTyp(GlobalData.DB.DAL, n);
            int nutzungsart = wert("INSERT INTO TBL_NUTZUNGSARTEN (Name) VALUES (@p0); SELECT IDENT_CURRENT('TBL_NUTZUNGSARTEN')", n);
            anmelden("ZenraVo.BLL.Standort", "open", standort, "ZenraVo.BLL.Nutzungsart", "open", nutzungsart);
            GlobalData.refreshNutzungsarten(true);
            return new ObjektDB(GlobalData.DB.DAL).AddObjekt(GlobalData.Standorte[standort], "Halle " + n, n, true, nutzungsart, 0, GlobalData.Standorte, GlobalData.CurrentUser.ID);
        }

        /// <summary>
        /// An item opens from the main window with its pages; its history (InventarHistorie, whose list groups
        /// come from its .resx) shows the item's creation and its first stock in the groups the code names.
        /// </summary>
        [Fact]
        public void Inventardetails_OeffnenMitGruppierterHistorie()
        {
            int abteilung, warengruppe;
            int standort = stammdaten(out abteilung, out warengruppe);
            int inventar = GlobalData.inventarDB.addInventar(n, null, "Tragkraftspritze", warengruppe, abteilung, null, status, "", 0, GlobalData.CurrentUser.ID).Value;
            GlobalData.DB.addInventar_Standort(inventar, standort, 1, GlobalData.CurrentUser.ID);
            string datei = Path.Combine(Path.GetTempPath(), n + ".txt");
            File.WriteAllText(datei, "Prüfbericht");
            int art = wert("INSERT INTO TBL_DOKUMENTE_ARTEN (Dokumentenart) VALUES (@p0); SELECT IDENT_CURRENT('TBL_DOKUMENTE_ARTEN')", n);
            GlobalData.DB.insertInventarDokument(inventar, "", art, n + ".txt", datei, null, GlobalData.CurrentUser.ID);
            mitMain(main =>
            {
                main.newInventarDetails(Forms.Details.Details.Status.Standard, inventar, null, null, null, "tpHistorie", null);
                Forms.Details.Details details = main.dockPanelMain.Contents.OfType<Forms.Details.Details>().Single();
                ListView historie = finde<ListView>(finde<Forms.Details.Controls.InventarHistorie>(details), "listView1");
                bild(main, "Inventar_Historie");
                Assert.Equal("I#" + inventar, details.Name);
                Assert.Equal(new[] { "Bestandsveränderungen", "Inventardetails" }, historie.Items.Cast<ListViewItem>().Select(i => i.Group.Name).OrderBy(g => g));
                // the documents page lists the item's document
                Assert.Equal(new[] { n + ".txt" }, finde<ListView>(finde<Forms.Details.Controls.InventarDokumente>(details), "lvDokumenteInventar").Items.Cast<ListViewItem>().Select(i => i.Text));
            });
        }

        /// <summary>
        /// A stored item document edited from the documents page ("Bearbeiten" in its menu): the dialog shows its
        /// type; a new description and another type saved, the page lists it so at once.
        /// </summary>
        [Fact]
        public void Inventardokument_Bearbeitet()
        {
            int abteilung, warengruppe;
            stammdaten(out abteilung, out warengruppe);
            int inventar = GlobalData.inventarDB.addInventar(n, null, "Atemschutzgeraet", warengruppe, abteilung, null, status, "", 0, GlobalData.CurrentUser.ID).Value;
            string datei = Path.Combine(Path.GetTempPath(), n + ".txt");
            File.WriteAllText(datei, "Bedienungsanleitung");
            int art = wert("INSERT INTO TBL_DOKUMENTE_ARTEN (Dokumentenart, Inventarart) VALUES (@p0, 1); SELECT IDENT_CURRENT('TBL_DOKUMENTE_ARTEN')", n);
            wert("INSERT INTO TBL_DOKUMENTE_ARTEN (Dokumentenart, Inventarart) VALUES (@p0, 1); SELECT IDENT_CURRENT('TBL_DOKUMENTE_ARTEN')", n + "B");
            GlobalData.DB.insertInventarDokument(inventar, "alt", art, n + ".txt", datei, null, GlobalData.CurrentUser.ID);
            mitMain(main =>
            {
                main.newInventarDetails(Forms.Details.Details.Status.Standard, inventar, null, null, null, "tpDokumente", null);
                ListView liste = finde<ListView>(main.dockPanelMain.Contents.OfType<Forms.Details.Details>().Single(), "lvDokumenteInventar");
                liste.Items[0].Selected = true;
                // its menu as a right click on the item opens it (WM_CONTEXTMENU at the item)
                Point punkt = liste.PointToScreen(liste.Items[0].Position);
                typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(liste, new object[] { Message.Create(liste.Handle, 0x7B, liste.Handle, (IntPtr)((punkt.Y << 16) | punkt.X)) });
                klicken(liste.ContextMenuStrip.Items["tsmibearbeiten"]);
                frmDokumentEigenschaften frm = Application.OpenForms.OfType<frmDokumentEigenschaften>().Single();
                ComboBox arten = finde<ComboBox>(frm, "cbDokumentenart");
                Assert.Equal(n, arten.Text);
                finde<TextBox>(frm, "txtBeschreibung").Text = "neu";
                arten.SelectedIndex = arten.FindStringExact(n + "B");
                finde<Button>(frm, "butSpeichern").PerformClick();
                Assert.True(frm.IsDisposed);
                Assert.Equal(new[] { n + "B: neu" }, liste.Items.Cast<ListViewItem>().Select(i => i.Group.Header + ": " + i.SubItems[1].Text));
            });
        }

        /// <summary>
        /// A new document with "Warengruppen Bezug", stored in the database (the default): "WG Auswahl" opens the
        /// product-group tree, the +/- of the item's group is clicked and then its child group, which closes the tree
        /// and lets go of Mono's keyboard capture; stored for that group, an item of that group lists it.
        /// </summary>
        [Fact]
        public void Inventardokument_AndereWarengruppe()
        {
            int abteilung, warengruppe;
            stammdaten(out abteilung, out warengruppe);
            int andere = wert("INSERT INTO TBL_WARENGRUPPEN (Name, ParentID) VALUES (@p0, @p1); SELECT IDENT_CURRENT('TBL_WARENGRUPPEN')", n + "B", warengruppe);
            GlobalData.UserRights.setObjectRight("ZenraVo.BLL.Warengruppe", "open", andere.ToString(), wert("SELECT ID FROM TBL_GRUPPEN WHERE Name = @p0", n));
            GlobalData.SetUserRights();
            GlobalData.refreshWarengruppen(true);
            int inventar = GlobalData.inventarDB.addInventar(n, null, "Atemschutzgeraet", warengruppe, abteilung, null, status, "", 0, GlobalData.CurrentUser.ID).Value;
            int anderes = GlobalData.inventarDB.addInventar(n + "B", null, "Atemschutzgeraet", andere, abteilung, null, status, "", 0, GlobalData.CurrentUser.ID).Value;
            string datei = Path.Combine(Path.GetTempPath(), n + ".txt");
            File.WriteAllText(datei, "Bedienungsanleitung");
            wert("INSERT INTO TBL_DOKUMENTE_ARTEN (Dokumentenart, Inventarart) VALUES (@p0, 1); SELECT IDENT_CURRENT('TBL_DOKUMENTE_ARTEN')", n);
            mitMain(main =>
            {
                main.newInventarDetails(Forms.Details.Details.Status.Standard, inventar, null, null, null, "tpDokumente", null);
                var dokumente = finde<Forms.Details.Controls.InventarDokumente>(main.dockPanelMain.Contents.OfType<Forms.Details.Details>().Single());
                var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                var frm = new frmDokumentEigenschaften(GlobalData.DB, (Inventar)dokumente.GetType().GetField("oInventar", flags).GetValue(dokumente),
                    GlobalData.Warengruppen, datei, GlobalData.UserRights, GlobalData.CurrentUser);
                frm.Show();
                finde<CheckBox>(frm, "cbWarengruppenBezug").Checked = true;
                // "WG Auswahl" pressed and let go as the mouse does
                ComboBox auswahl = finde<ComboBox>(frm, "dropDownTreeView1");
                Maus.Druecken(auswahl, auswahl.Width - 8, auswahl.Height / 2);
                TreeView baum = ((QuaneVel.Component.DropDownTreeView)auswahl).TreeView;
                warten(() => baum.Visible);
                Assert.True(baum.Visible, "the product-group tree did not open");
                Rectangle eltern = baum.Nodes.Find(warengruppe.ToString(), true).Single().Bounds;
                int mitte = eltern.Y + eltern.Height / 2;
                Maus.Druecken(baum, Enumerable.Range(0, eltern.X).First(x => baum.HitTest(x, mitte).Location == TreeViewHitTestLocations.PlusMinus), mitte);
                Maus.Klicken(baum, andere.ToString());
                Assert.Equal(n + "B", auswahl.Text);
                Assert.False(baum.Visible, "the product-group tree stayed open");
                // nor does the closed tree keep Mono's keyboard capture, which the message loop reads on a click after the dialog disposed it
                Assert.Null(typeof(Application).GetProperty("KeyboardCapture", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null));
                finde<Button>(frm, "butSpeichern").PerformClick();
                warten(() => frm.IsDisposed);
                main.newInventarDetails(Forms.Details.Details.Status.Standard, anderes, null, null, null, "tpDokumente", null);
                ListView liste = finde<ListView>(main.dockPanelMain.Contents.OfType<Forms.Details.Details>().Single(d => d.Name == "I#" + anderes), "lvDokumenteWarengruppen");
                Assert.Equal(new[] { n + ".txt" }, liste.Items.Cast<ListViewItem>().Select(i => i.Text));
            });
        }

        /// <summary>
        /// A new item document saved from its dialog: the dialog reports it done once, when the document is stored,
        /// and closes then.
        /// </summary>
        [Fact]
        public void Inventardokument_Neu_FertigEinmalNachDemSpeichern()
        {
            int abteilung, warengruppe;
            stammdaten(out abteilung, out warengruppe);
            int inventar = GlobalData.inventarDB.addInventar(n, null, "Atemschutzgeraet", warengruppe, abteilung, null, status, "", 0, GlobalData.CurrentUser.ID).Value;
            string datei = Path.Combine(Path.GetTempPath(), n + ".txt");
            File.WriteAllText(datei, "Bedienungsanleitung");
            wert("INSERT INTO TBL_DOKUMENTE_ARTEN (Dokumentenart, Inventarart) VALUES (@p0, 1); SELECT IDENT_CURRENT('TBL_DOKUMENTE_ARTEN')", n);
            mitMain(main =>
            {
                main.newInventarDetails(Forms.Details.Details.Status.Standard, inventar, null, null, null, "tpDokumente", null);
                var dokumente = finde<Forms.Details.Controls.InventarDokumente>(main.dockPanelMain.Contents.OfType<Forms.Details.Details>().Single());
                var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                var frm = new frmDokumentEigenschaften(GlobalData.DB, (Inventar)dokumente.GetType().GetField("oInventar", flags).GetValue(dokumente),
                    GlobalData.Warengruppen, datei, GlobalData.UserRights, GlobalData.CurrentUser);
                var import = (System.ComponentModel.BackgroundWorker)typeof(frmDokumentEigenschaften).GetField("backgroundWorkerImportInventar", flags).GetValue(frm);
                List<int> gespeichert = new List<int>();
                frm.Completed += delegate { gespeichert.Add(GlobalData.DB.getInventarDokumente(inventar).Rows.Count); };
                frm.Show();
                finde<Button>(frm, "butSpeichern").PerformClick();
                warten(() => frm.IsDisposed && !import.IsBusy);
                Assert.Equal(new[] { 1 }, gespeichert);
            });
        }

        /// <summary>
        /// An item whose product group has two groups above it lists on its documents page what both pass on to
        /// their subgroups: the direct parent's document and the top group's.
        /// </summary>
        [Fact]
        public void Inventardokument_VonZweiUebergeordnetenWarengruppenGeerbt()
        {
            int abteilung, warengruppe;
            stammdaten(out abteilung, out warengruppe);
            int mitte = wert("INSERT INTO TBL_WARENGRUPPEN (Name, ParentID) VALUES (@p0, @p1); SELECT IDENT_CURRENT('TBL_WARENGRUPPEN')", n + "B", warengruppe);
            int unten = wert("INSERT INTO TBL_WARENGRUPPEN (Name, ParentID) VALUES (@p0, @p1); SELECT IDENT_CURRENT('TBL_WARENGRUPPEN')", n + "C", mitte);
            int gruppe = wert("SELECT ID FROM TBL_GRUPPEN WHERE Name = @p0", n);
            GlobalData.UserRights.setObjectRight("ZenraVo.BLL.Warengruppe", "open", mitte.ToString(), gruppe);
            GlobalData.UserRights.setObjectRight("ZenraVo.BLL.Warengruppe", "open", unten.ToString(), gruppe);
            GlobalData.SetUserRights();
            GlobalData.refreshWarengruppen(true);
            int art = wert("INSERT INTO TBL_DOKUMENTE_ARTEN (Dokumentenart, Inventarart) VALUES (@p0, 1); SELECT IDENT_CURRENT('TBL_DOKUMENTE_ARTEN')", n);
            foreach (int wg in new[] { warengruppe, mitte })
                wert("INSERT INTO TBL_WARENGRUPPEN_DOKUMENTE (WarengruppenID, DokumentID, DokumentenartID, UnterWGVererbung) VALUES (@p0, @p1, @p2, 1); SELECT 0", wg,
                    wert("INSERT INTO TBL_DOKUMENTE (Name, Beschreibung) VALUES (@p0, ''); SELECT IDENT_CURRENT('TBL_DOKUMENTE')", n + "_" + wg + ".txt"), art);
            int inventar = GlobalData.inventarDB.addInventar(n, null, "Atemschutzgeraet", unten, abteilung, null, status, "", 0, GlobalData.CurrentUser.ID).Value;
            mitMain(main =>
            {
                main.newInventarDetails(Forms.Details.Details.Status.Standard, inventar, null, null, null, "tpDokumente", null);
                ListView liste = finde<ListView>(main.dockPanelMain.Contents.OfType<Forms.Details.Details>().Single(), "lvDokumenteWarengruppen");
                Assert.Equal(new[] { n + "_" + warengruppe + ".txt", n + "_" + mitte + ".txt" }.OrderBy(d => d), liste.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(d => d));
            });
        }

        /// <summary>A tool strip button by its caption.</summary>
        private static ToolStripItem knopf(Control c, string text)
        {
            return alle<ToolStrip>(c).SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Text == text);
        }

        /// <summary>A click as the user's: only on an enabled button (Mono's PerformClick clicks a disabled one too).</summary>
        private static void klicken(ToolStripItem knopf)
        {
            Assert.True(knopf.Enabled, knopf.Name + " is disabled");
            knopf.PerformClick();
        }

        /// <summary>
        /// A new item as the inventory overview's "new item" opens it with the department chosen in its filters:
        /// the product group picked, the location double-clicked in its tree, number and name typed, the unit picked,
        /// saved; the window turns into the item's details.
        /// </summary>
        [Fact]
        public void Inventar_NeuGespeichert()
        {
            int abteilung, warengruppe;
            int standort = stammdaten(out abteilung, out warengruppe);
            int einheit = wert("INSERT INTO TBL_INVENTAR_MENGENEINHEITEN (Bezeichnung) VALUES (@p0); SELECT IDENT_CURRENT('TBL_INVENTAR_MENGENEINHEITEN')", n);
            mitMain(main =>
            {
                GlobalData.createContent_InventarNeu(GlobalData.Abteilungen[abteilung], null, null, null);
                Forms.Details.Details details = main.dockPanelMain.Contents.OfType<Forms.Details.Details>().Single();
                Forms.Details.Controls.InventarStammdaten neu = finde<Forms.Details.Controls.InventarStammdaten>(details);
                // the product group picked in its tree
                ImDialog.Beantworten<frmDatenSelektionWarengruppe2>(finde<Button>(neu.HuDatenfeldWarengruppe, "btnSelect").PerformClick, dialog =>
                {
                    Maus.Klicken(finde<WGTree>(dialog), warengruppe.ToString());
                    dialog.AcceptButton.PerformClick();
                });
                // the location double-clicked as Mono's mouse does it: the tree takes the focus (Mono's tree selects
                // its first node then), down and up on the node, the double click's message, which SOTree takes itself
                ImDialog.Beantworten<frmDatenSelektionStandort2>(finde<Button>(neu.HuDatenfeldStandort, "btnSelect").PerformClick, dialog =>
                {
                    SOTree baum = finde<SOTree>(dialog);
                    baum.Select();
                    Maus.Klicken(baum, standort.ToString());
                    typeof(SOTree).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(baum, new object[] { Message.Create(baum.Handle, 0x0203, IntPtr.Zero, IntPtr.Zero) });
                });
                tippen(neu.HuDatenfeldInventarnummer, n);
                tippen(neu.HuDatenfeldBezeichnung, "Leiter");
                auswaehlen(neu.HuDatenfeldMengeneinheit, n);
                bild(main, "Inventar_Neu");
                klicken(knopf(details, "Speichern"));
                int inventar = wert("SELECT ID FROM TBL_INVENTAR WHERE Inventarnummer = @p0", n);
                Assert.Equal("I#" + inventar, details.Name);
                Assert.Equal(new[] { abteilung, warengruppe, einheit }, new[] { "AbteilungsID", "WarengruppenID", "MengeneinheitID" }
                    .Select(spalte => wert("SELECT " + spalte + " FROM TBL_INVENTAR WHERE ID = @p0", inventar)));
                Assert.Equal(1, wert("SELECT COUNT(*) FROM TBL_INVENTAR_STANDORTE WHERE InventarID = @p0 AND StandortID = @p1 AND Menge = 1", inventar, standort));
            });
        }

        /// <summary>
        /// The bulk entry wizard finished without a department, which its master data page leaves optional: the
        /// summary page saves the item without one, at the chosen location.
        /// </summary>
        [Fact]
        public void Massenerfassung_OhneAbteilungGespeichert()
        {
            int abteilung, warengruppe;
            int standort = stammdaten(out abteilung, out warengruppe);
            var seite = new Forms.InventarMassenerfassung.Wizard.Zusammenfassung
            {
                Bezeichnung = "Schlauch",
                Warengruppe = GlobalData.Warengruppen[warengruppe],
                Standort = GlobalData.Standorte[standort],
                Status = GlobalData.InventarStatus.Values.Single(s => s.ID == status),
            };
            seite.Inventarnummern.Add(n);
            // what the summary page's Next does before it shows the end page
            typeof(Forms.InventarMassenerfassung.Wizard.Zusammenfassung).GetMethod("save", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(seite, null);
            int inventar = wert("SELECT ID FROM TBL_INVENTAR WHERE Inventarnummer = @p0", n);
            Assert.Equal(1, wert("SELECT COUNT(*) FROM TBL_INVENTAR WHERE ID = @p0 AND AbteilungsID IS NULL", inventar));
            Assert.Equal(1, wert("SELECT COUNT(*) FROM TBL_INVENTAR_STANDORTE WHERE InventarID = @p0 AND StandortID = @p1", inventar, standort));
        }

        /// <summary>
        /// An item opened, its name changed and saved, read back in a window opened again; its number changed to
        /// another item's is refused with the code's message (the name is still saved).
        /// </summary>
        [Fact]
        public void Inventar_BearbeitetUndGespeichert()
        {
            int abteilung, warengruppe;
            int standort = stammdaten(out abteilung, out warengruppe);
            int inventar = GlobalData.inventarDB.addInventar(n, null, "Pumpe", warengruppe, abteilung, null, status, "", 0, GlobalData.CurrentUser.ID).Value;
            GlobalData.inventarDB.addInventar(n + "X", null, "Pumpe", warengruppe, abteilung, null, status, "", 0, GlobalData.CurrentUser.ID);
            GlobalData.DB.addInventar_Standort(inventar, standort, 1, GlobalData.CurrentUser.ID);
            List<string> meldungen = new List<string>();
            mitMain(main =>
            {
                Func<HuDatenfeldDyn, bool> bezeichnung = f => f.Bezeichnung == "Bezeichnung";
                main.newInventarDetails(Forms.Details.Details.Status.Standard, inventar, null, null, null, null, null);
                Forms.Details.Details details = main.dockPanelMain.Contents.OfType<Forms.Details.Details>().Single();
                tippen(alle<HuDatenfeldDyn>(details).Single(bezeichnung), "Saugpumpe");
                tippen(alle<HuDatenfeldDyn>(details).Single(f => f.Bezeichnung == "Inventarnummer"), n + "X");
                using (ImDialog.Meldungen(meldungen))
                {
                    bild(main, "Inventar_Bearbeitet");
                    klicken(eintrag(details, "tsbtnSave"));
                }
                Assert.Contains(meldungen, m => m.Contains("Inventarnummer ist bereits im System vorhanden"));
                Assert.Equal("Saugpumpe", GlobalData.DB.DAL.getScalar("SELECT Bezeichnung FROM TBL_INVENTAR WHERE ID = " + inventar, new DataAccessParameterCollection()));
                Assert.Equal(n, GlobalData.DB.DAL.getScalar("SELECT Inventarnummer FROM TBL_INVENTAR WHERE ID = " + inventar, new DataAccessParameterCollection()));
                details.Close();
                main.newInventarDetails(Forms.Details.Details.Status.Standard, inventar, null, null, null, null, null);
                details = main.dockPanelMain.Contents.OfType<Forms.Details.Details>().Single();
                Assert.Equal("Saugpumpe", alle<HuDatenfeldDyn>(details).Single(bezeichnung).Wert);
            });
        }

        /// <summary>
        /// A container opens with its load: the page lists the container's location.
        /// </summary>
        [Fact]
        public void Container_OeffnenMitBeladung()
        {
            int abteilung, warengruppe;
            int standort = stammdaten(out abteilung, out warengruppe);
            int inventar = GlobalData.inventarDB.addInventar(n, null, "Rollcontainer", warengruppe, abteilung, null, status, "", 0, GlobalData.CurrentUser.ID).Value;
            GlobalData.DB.addInventar_Standort(inventar, standort, 1, GlobalData.CurrentUser.ID);
            GlobalData.inventarDB.convertToContainer(GlobalData.inventarDB.getInventar(inventar), GlobalData.Standorte[standort]);
            mitMain(main =>
            {
                main.newInventarDetails(Forms.Details.Details.Status.Standard, inventar, null, null, null, "tpBeladung", null);
                Forms.Details.Details details = main.dockPanelMain.Contents.OfType<Forms.Details.Details>().Single();
                bild(main, "Container_Beladung");
                Assert.Equal("tpBeladung", finde<TabControl>(details).SelectedTab.Name);
            });
        }

        /// <summary>
        /// A container whose first container location is empty and whose second holds an item is not deleted: the
        /// code's message says it is loaded, and both locations are kept.
        /// </summary>
        [Fact]
        public void Container_BeladenNichtGeloescht_BehaeltSeineStandorte()
        {
            int abteilung, warengruppe;
            int standort = stammdaten(out abteilung, out warengruppe);
            int leer = DatabaseTests.StandortMitTyp(GlobalData.DB.DAL, n + "A");
            int beladen = DatabaseTests.StandortMitTyp(GlobalData.DB.DAL, n + "B");
            int gruppe = wert("SELECT ID FROM TBL_GRUPPEN WHERE Name = @p0", n);
            GlobalData.UserRights.setObjectRight("ZenraVo.BLL.Standort", "open", leer.ToString(), gruppe);
            GlobalData.UserRights.setObjectRight("ZenraVo.BLL.Standort", "open", beladen.ToString(), gruppe);
            GlobalData.UserRights.setObjectRight("Function", "open", "DeleteInventar", gruppe);
            GlobalData.SetUserRights();
            GlobalData.refreshStandorte(true);
            int inventar = GlobalData.inventarDB.addInventar(n, null, "Rollcontainer", warengruppe, abteilung, null, status, "", 0, GlobalData.CurrentUser.ID).Value;
            GlobalData.DB.addInventar_Standort(inventar, standort, 1, GlobalData.CurrentUser.ID);
            GlobalData.inventarDB.convertToContainer(GlobalData.inventarDB.getInventar(inventar), GlobalData.Standorte[leer]);
            GlobalData.inventarDB.convertToContainer(GlobalData.inventarDB.getInventar(inventar), GlobalData.Standorte[beladen]);
            int ladung = GlobalData.inventarDB.addInventar(n + "X", null, "Schlauch", warengruppe, abteilung, null, status, "", 0, GlobalData.CurrentUser.ID).Value;
            GlobalData.DB.addInventar_Standort(ladung, beladen, 1, GlobalData.CurrentUser.ID);
            List<string> meldungen = new List<string>();
            mitMain(main =>
            {
                main.newInventarDetails(Forms.Details.Details.Status.Standard, inventar, null, null, null, null, null);
                Forms.Details.Details details = main.dockPanelMain.Contents.OfType<Forms.Details.Details>().Single();
                using (ImDialog.Meldungen(meldungen, DialogResult.Yes))
                    klicken(eintrag(details, "tsbtnDelete"));
            });
            Assert.Contains(meldungen, m => m.Contains("beladener Container"));
            Assert.Equal(1, wert("SELECT COUNT(*) FROM TBL_INVENTAR WHERE ID = @p0", inventar));
            Assert.Equal(2, wert("SELECT COUNT(*) FROM TBL_STANDORTE WHERE ID IN (@p0, @p1)", leer, beladen));
        }

        /// <summary>
        /// The inventory overview's page sizes are the texts of its paging menu (Overview.resx): a size picked
        /// there is the page size the overview reads its rows with.
        /// </summary>
        [Fact]
        public void Inventaruebersicht_SeitengroesseAusDemMenue()
        {
            int abteilung, warengruppe;
            stammdaten(out abteilung, out warengruppe);
            mitMain(main =>
            {
                try
                {
                    main.newInventarOverview();
                    Forms.Overview.Overview overview = main.dockPanelMain.Contents.OfType<Forms.Overview.Overview>().Single();
                    ToolStripMenuItem hundert = (ToolStripMenuItem)eintrag(overview, "toolStripMenuItem3");
                    Assert.Equal(new[] { "1000", "500", "100", "50" }, hundert.Owner.Items.Cast<ToolStripItem>().Select(m => m.Text));
                    hundert.PerformClick();
                    warten();
                    bild(main, "Inventar_Seitengroesse");
                    Assert.Equal(100, GlobalData.PagingSizeInventar);
                    Assert.True(hundert.Checked);
                }
                finally { GlobalData.PagingSizeInventar = 50; }
            });
        }

        /// <summary>
        /// A container deleted from the inventory overview together with another item, while one of its locations
        /// still holds an item, is kept, and so are all its locations, the empty one too.
        /// </summary>
        [Fact]
        public void Inventaruebersicht_BeladenerContainerBehaeltAlleStandorte()
        {
            int standort = DatabaseTests.StandortMitTyp(GlobalData.DB.DAL, n);
            int leer = DatabaseTests.StandortMitTyp(GlobalData.DB.DAL, n + "L");
            int beladen = DatabaseTests.StandortMitTyp(GlobalData.DB.DAL, n + "B");
            status = wert("INSERT INTO TBL_STATUS (Status, CodeFlag) VALUES (@p0, @p0); SELECT IDENT_CURRENT('TBL_STATUS')", n);
            int abteilung = wert("INSERT INTO TBL_ABTEILUNGEN (Name) VALUES (@p0); SELECT IDENT_CURRENT('TBL_ABTEILUNGEN')", n);
            int warengruppe = wert("INSERT INTO TBL_WARENGRUPPEN (Name) VALUES (@p0); SELECT IDENT_CURRENT('TBL_WARENGRUPPEN')", n);
            anmelden("ZenraVo.BLL.Standort", "open", standort, "ZenraVo.BLL.Standort", "open", leer, "ZenraVo.BLL.Standort", "open", beladen,
                "ZenraVo.BLL.Abteilung", "open", abteilung, "ZenraVo.BLL.Warengruppe", "open", warengruppe, "Function", "open", "DeleteInventar");
            int container = GlobalData.inventarDB.addInventar(n, null, "Rollcontainer", warengruppe, abteilung, null, status, "", 0, GlobalData.CurrentUser.ID).Value;
            GlobalData.DB.addInventar_Standort(container, standort, 1, GlobalData.CurrentUser.ID);
            GlobalData.inventarDB.convertToContainer(GlobalData.inventarDB.getInventar(container), GlobalData.Standorte[leer]);
            GlobalData.inventarDB.convertToContainer(GlobalData.inventarDB.getInventar(container), GlobalData.Standorte[beladen]);
            // the location the delete checks last holds an item
            List<BLL.Container> orte = GlobalData.inventarDB.getInventar(container).Container;
            if (orte[orte.Count - 1].Standort != beladen) { int t = leer; leer = beladen; beladen = t; }
            int pumpe = GlobalData.inventarDB.addInventar(n + "P", null, "Pumpe", warengruppe, abteilung, null, status, "", 0, GlobalData.CurrentUser.ID).Value;
            GlobalData.DB.addInventar_Standort(pumpe, beladen, 1, GlobalData.CurrentUser.ID);
            mitMain(main =>
            {
                main.newInventarOverview();
                Forms.Overview.Overview overview = main.dockPanelMain.Contents.OfType<Forms.Overview.Overview>().Single();
                Infralution.Controls.VirtualTree.VirtualTree tree = finde<Infralution.Controls.VirtualTree.VirtualTree>(overview, "virtualTree1");
                warten(() => tree.RootRow != null && tree.RootRow.ChildItems.Cast<DataRow>().Any(r => r["Inventarnummer"].ToString() == n));
                // the container and the item, the container first
                tree.SelectAllRows();
                Assert.Equal(new[] { n, n + "P" }, tree.SelectedItems.Cast<DataRow>().Select(r => r["Inventarnummer"].ToString()));
                // the question Yes, the notice of the loaded container OK
                using (Timer timer = new Timer { Interval = 100 })
                {
                    timer.Tick += delegate
                    {
                        Form frage = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                        if (frage != null) frage.DialogResult = DialogResult.Yes;
                    };
                    timer.Start();
                    klicken(tree.ContextMenuStrip.Items["löschenToolStripMenuItem"]);
                }
                Assert.Equal(1, wert("SELECT COUNT(*) FROM TBL_INVENTAR WHERE ID = @p0", container));
                Assert.Equal(1, wert("SELECT COUNT(*) FROM TBL_STANDORTE WHERE ID = @p0", leer));
            });
        }

        /// <summary>
        /// The object list opens from the main window and shows the user's object; a page size from its menu
        /// (Objekt/Overview.resx) is taken; the object opens with its pages, the hazardous goods' kinds
        /// (Gefahrstoffe.resx) and the Brandschau tab.
        /// </summary>
        [Fact]
        public void Objektliste_UndObjektdetailsMitBrandschau()
        {
            int standort;
            BLL.Objekt objekt = objektAnlegen(out standort);
            // an open Brandschau: no definition, not yet carried out
            wert("INSERT INTO TBL_BRANDSCHAU (ObjektID, Datum, Anlass, Ergebnis) VALUES (@p0, GETDATE(), 'Anlass', 0); SELECT 0", objekt.ID);
            mitMain(main =>
            {
                try
                {
                    main.newObjektOverview();
                    Forms.Objekt.Overview liste = main.dockPanelMain.Contents.OfType<Forms.Objekt.Overview>().Single();
                    Infralution.Controls.VirtualTree.VirtualTree tree = finde<Infralution.Controls.VirtualTree.VirtualTree>(liste, "virtualTree1");
                    warten(() => tree.RootRow != null && tree.RootRow.NumChildren > 0);
                    bild(main, "Objektliste");
                    Assert.Contains(tree.RootRow.ChildItems.Cast<DataRow>(), r => Convert.ToInt32(r["ID"]) == objekt.ID);
                    ToolStripMenuItem hundert = (ToolStripMenuItem)eintrag(liste, "toolStripMenuItem3");
                    hundert.PerformClick();
                    Assert.Equal(100, GlobalData.PagingSizeObjekte);

                    GlobalData.createContent_ObjektDetails(objekt.ID, true);
                    Forms.Objekt.ObjektDetailsContent details = main.dockPanelMain.Contents.OfType<Forms.Objekt.ObjektDetailsContent>().Single();
                    TabControl seiten = finde<TabControl>(details);
                    seiten.SelectedTab = seiten.TabPages.Cast<TabPage>().Single(p => p.Text == "Brandschau");
                    bild(main, "Objektdetails_Brandschau");
                    Assert.Equal(1, finde<Infralution.Controls.VirtualTree.VirtualTree>(finde<Forms.Objekt.Controls.ObjektBrandschau>(seiten.SelectedTab)).RootRow.NumChildren);
                    ToolStripComboBox arten = (ToolStripComboBox)eintrag(finde<Forms.Objekt.Controls.Gefahrstoffe.Gefahrstoffe>(details), "toolStripComboBox1");
                    Assert.Equal(3, arten.Items.Count);
                }
                finally { GlobalData.PagingSizeObjekte = 50; }
            });
        }

        /// <summary>
        /// A new Brandschau after the object's closed statement (the dialog's statement option) takes the object's
        /// existing definition: it is stored with that definition.
        /// </summary>
        [Fact]
        public void Objekt_NeueBrandschauMitBestehenderDefinition()
        {
            int standort;
            BLL.Objekt objekt = objektAnlegen(out standort);
            BrandschauDefinition definition = new BrandschauDefinitionDB(GlobalData.DB.DAL).InsertDefinition(objekt.ID, "", GlobalData.CurrentUser, false, 43200);
            wert("INSERT INTO TBL_STELLUNGNAME (Anlass, Datum, ObjektID, BrandschaudefinitionID, Abgeschlossen) VALUES (@p0, GETDATE(), @p1, @p2, true); SELECT 0", "Anlass " + n, objekt.ID, definition.ID);
            mitMain(main =>
            {
                GlobalData.createContent_ObjektDetails(objekt.ID, true);
                Forms.Objekt.ObjektDetailsContent details = main.dockPanelMain.Contents.OfType<Forms.Objekt.ObjektDetailsContent>().Single();
                TabControl seiten = finde<TabControl>(details);
                seiten.SelectedTab = seiten.TabPages.Cast<TabPage>().Single(p => p.Text == "Brandschau");
                Forms.Objekt.Controls.ObjektBrandschau brandschau = finde<Forms.Objekt.Controls.ObjektBrandschau>(seiten.SelectedTab);
                ImDialog.Beantworten<Forms.Objekt.Controls.frmNeueBrandschau>(() => klicken(eintrag(brandschau, "tsbtnNeueBrandschau")), dialog =>
                {
                    finde<DateTimePicker>(finde<HuDatenfeldDyn>(dialog, "huDatenfeldDatum"), "dtpData").Value = DateTime.Today.AddDays(7);
                    finde<Button>(dialog, "btnAdd").PerformClick();
                });
                Assert.Equal(definition.ID, wert("SELECT ISNULL(BrandschauDefinitionID, 0) FROM TBL_BRANDSCHAU WHERE ObjektID = @p0", objekt.ID));
            });
        }

        /// <summary>
        /// An object without a use type (a case its header allows for) opens in its Einsatz view with its name.
        /// </summary>
        [Fact]
        public void Einsatz_ObjektOhneNutzungsartOeffnet()
        {
            int standort;
            BLL.Objekt objekt = objektAnlegen(out standort);
            wert("UPDATE TBL_OBJEKTE SET NutzungsartID = NULL WHERE ID = @p0", objekt.ID);
            mitMain(main =>
            {
                main.newEinsatzDetails(objekt.ID, true);
                Forms.Objekt.Einsatz einsatz = main.dockPanelMain.Contents.OfType<Forms.Objekt.Einsatz>().Single();
                bild(main, "Einsatz_OhneNutzungsart");
                Assert.Equal("Halle " + n, finde<LinkLabel>(einsatz, "llblBezeichnung").Text);
            });
        }

        /// <summary>
        /// A Brandschau closed with unmet requirements, OK pressed at once: the next date is the date and time the
        /// dialog shows (today, 13:00), not the hidden one a year on that the definition's interval proposes.
        /// </summary>
        [Fact]
        public void Brandschau_AbschliessenMitAuflagen_TerminWieGezeigt()
        {
            int standort;
            BLL.Objekt objekt = objektAnlegen(out standort);
            // the interval is in minutes
            wert("INSERT INTO TBL_BRANDSCHAUDEFINITION (ObjektID, Hinweise, Intervall) VALUES (@p0, '', 525600); SELECT 0", objekt.ID);
            using (Forms.Brandschau.Controls.frmBrandschauAbschliessen dialog = new Forms.Brandschau.Controls.frmBrandschauAbschliessen(objekt, 1))
                Assert.Equal(DateTime.Today.AddHours(13), dialog.Termin);
        }

        /// <summary>
        /// An object with a hazardous substance opens (its history puts it in a list group); a substance
        /// added on its page is listed at once and the history shows both under "Gefahrstoffe".
        /// </summary>
        [Fact]
        public void Objekt_MitGefahrstoff_OeffnetUndNimmtEinenNeuenAuf()
        {
            int standort;
            BLL.Objekt objekt = objektAnlegen(out standort);
            GlobalData.DB.addGefahrstoffCustomToObjekt(objekt.ID, standort, "Benzin " + n, "", 1, GlobalData.CurrentUser.ID);
            mitMain(main =>
            {
                GlobalData.createContent_ObjektDetails(objekt.ID, true);
                Forms.Objekt.ObjektDetailsContent details = main.dockPanelMain.Contents.OfType<Forms.Objekt.ObjektDetailsContent>().Single();
                Forms.Objekt.Controls.Gefahrstoffe.Gefahrstoffe gefahrstoffe = finde<Forms.Objekt.Controls.Gefahrstoffe.Gefahrstoffe>(details);
                finde<TabControl>(details).SelectedTab = (TabPage)gefahrstoffe.Parent;
                ((ToolStripComboBox)eintrag(gefahrstoffe, "toolStripComboBox1")).SelectedIndex = 2;
                using (Timer timer = new Timer { Interval = 100 })
                {
                    timer.Tick += delegate
                    {
                        Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.Name == "AddCustomInfos" && o.Visible);
                        if (f == null) return;
                        timer.Stop();
                        tippen(finde<HuDatenfeldDyn>(f, "feldKurzbezeichnung"), "Diesel " + n);
                        finde<Button>(f, "btnAdd").PerformClick();
                    };
                    timer.Start();
                    klicken(eintrag(gefahrstoffe, "toolStripButton1"));
                }
                bild(main, "Objekt_Gefahrstoffe");
                Assert.Equal(2, finde<ListView>(gefahrstoffe, "listView1").Items.Count);
                ListView historie = finde<ListView>(finde<Forms.Objekt.Controls.ObjektHistorie>(details), "listView1");
                Assert.Equal(2, historie.Items.Cast<ListViewItem>().Count(i => i.Group == historie.Groups["Gefahrstoffe"]));
            });
        }

        /// <summary>
        /// A stored change of the object's Brandschaupflichtig flag from set to unset reads so in its history.
        /// </summary>
        [Fact]
        public void Objekt_HistorieZeigtAltenWertBrandschaupflichtig()
        {
            int standort;
            BLL.Objekt objekt = objektAnlegen(out standort);
            wert("INSERT INTO TBL_HISTORIE (Tabelle, PK, Aktion, Spalte, AlterWert, NeuerWert, Benutzer) VALUES ('TBL_OBJEKTE', @p0, 'U', 'Brandschaupflichtig', '1', '0', 'Erika Muster'); SELECT 0", objekt.ID);
            mitMain(main =>
            {
                GlobalData.createContent_ObjektDetails(objekt.ID, true);
                Forms.Objekt.ObjektDetailsContent details = main.dockPanelMain.Contents.OfType<Forms.Objekt.ObjektDetailsContent>().Single();
                ListView historie = finde<ListView>(finde<Forms.Objekt.Controls.ObjektHistorie>(details), "listView1");
                Assert.Equal("Feld 'Brandschaupflichtig' wurde von '[ist branschaupflichtig]' auf '[ist nicht brandschaupflichtig]' geändert.",
                    historie.Items.Cast<ListViewItem>().Single(i => i.Group == historie.Groups["Objektdetails"]).SubItems[2].Text);
            });
        }

        /// <summary>
        /// As the program runs (Program.Main turns visual styles on): an object's substance, its tile clicked on its symbol,
        /// is deleted with the context menu's "Löschen" and a Yes.
        /// </summary>
        [Fact]
        public void Objekt_GefahrstoffKachel_AngeklicktUndGeloescht()
        {
            int standort;
            BLL.Objekt objekt = objektAnlegen(out standort);
            GlobalData.DB.addGefahrstoffNFPAToObjekt(objekt.ID, standort, "Benzin " + n, "", 2, 3, 1, 0, 1, GlobalData.CurrentUser.ID);
            // Application.EnableVisualStyles has no way back: the two flags it sets in Mono are set back for the other tests.
            FieldInfo[] stile = { typeof(Application).GetField("visual_styles_enabled", BindingFlags.NonPublic | BindingFlags.Static),
                typeof(Application).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("themes_enabled", BindingFlags.NonPublic | BindingFlags.Static) };
            object[] vorher = stile.Select(f => f.GetValue(null)).ToArray();
            mitMain(main =>
            {
                try
                {
                    Application.EnableVisualStyles();
                    GlobalData.createContent_ObjektDetails(objekt.ID, true);
                    Forms.Objekt.ObjektDetailsContent details = main.dockPanelMain.Contents.OfType<Forms.Objekt.ObjektDetailsContent>().Single();
                    Forms.Objekt.Controls.Gefahrstoffe.Gefahrstoffe gefahrstoffe = finde<Forms.Objekt.Controls.Gefahrstoffe.Gefahrstoffe>(details);
                    finde<TabControl>(details).SelectedTab = (TabPage)gefahrstoffe.Parent;
                    ListView liste = finde<ListView>(gefahrstoffe, "listView1");
                    warten();
                    // the list's item area (Mono's ItemControl) takes the mouse; pressed on the symbol's lower half
                    Rectangle symbol = liste.Items[0].GetBounds(ItemBoundsPortion.Icon);
                    Maus.Druecken((Control)typeof(ListView).GetField("item_control", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(liste), symbol.X + symbol.Width / 2, symbol.Y + symbol.Height * 3 / 4);
                    ImDialog.Beantworten<Form>(() => klicken(liste.ContextMenuStrip.Items["löschenToolStripMenuItem"]), frage => frage.DialogResult = DialogResult.Yes, "MessageBoxForm");
                    Assert.Equal(0, wert("SELECT COUNT(*) FROM TBL_OBJEKTE_GEFAHRSTOFFE_NFPA WHERE ObjektID = @p0", objekt.ID));
                }
                finally
                {
                    for (int i = 0; i < stile.Length; i++) stile[i].SetValue(null, vorher[i]);
                }
            });
        }

        /// <summary>
        /// A stored object document edited from its page's menu ("Bearbeiten"): the dialog shows its type and its
        /// storage (a file reference: Dateisystem); a new description and another type saved are listed at once.
        /// </summary>
        [Fact]
        public void Objektdokument_BearbeitetUndGespeichert()
        {
            int standort;
            BLL.Objekt objekt = objektAnlegen(out standort);
            int plan = wert("INSERT INTO TBL_DOKUMENTE_ARTEN (Dokumentenart, Objektart) VALUES (@p0, 1); SELECT IDENT_CURRENT('TBL_DOKUMENTE_ARTEN')", "Plan " + n);
            wert("INSERT INTO TBL_DOKUMENTE_ARTEN (Dokumentenart, Objektart) VALUES (@p0, 1); SELECT 0", "Gutachten " + n);
            string datei = Path.Combine(Path.GetTempPath(), n + ".txt");
            File.WriteAllText(datei, "Lageplan");
            GlobalData.DB.insertObjektDokument_Ref(objekt.ID, "alt", plan, n + ".txt", datei, null, GlobalData.CurrentUser.ID, standort);
            mitMain(main =>
            {
                GlobalData.createContent_ObjektDetails(objekt.ID, true);
                Forms.Objekt.ObjektDetailsContent details = main.dockPanelMain.Contents.OfType<Forms.Objekt.ObjektDetailsContent>().Single();
                Forms.Objekt.Controls.ObjektDokumente dokumente = finde<Forms.Objekt.Controls.ObjektDokumente>(details);
                finde<TabControl>(details).SelectedTab = (TabPage)dokumente.Parent;
                ListView liste = finde<ListView>(dokumente, "lvDokumente");
                liste.Items[0].Selected = true;
                ImDialog.Beantworten<Controls.frmDokumentEigenschaften>(() => klicken(liste.ContextMenuStrip.Items["tsmibearbeiten"]), dialog =>
                {
                    ComboBox art = finde<ComboBox>(dialog, "cbDokumentenart");
                    Assert.Equal("Plan " + n, art.Text);
                    Assert.True(finde<RadioButton>(dialog, "rbDateisystem").Checked, "a file reference shows Datenbank");
                    finde<TextBox>(dialog, "txtBeschreibung").Text = "Lageplan Erdgeschoss";
                    art.SelectedIndex = art.FindStringExact("Gutachten " + n);
                    finde<Button>(dialog, "butSpeichern").PerformClick();
                });
                Assert.Equal(new[] { "Lageplan Erdgeschoss|Gutachten " + n }, liste.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text + "|" + i.SubItems[4].Text));
            });
        }

        /// <summary>
        /// The admin area App-Warengruppen, made as the admin window makes it (Verwaltung.showAppWG): the
        /// general entry and a device stand in the list groups the code names (AppWarengruppen.resx).
        /// </summary>
        [Fact]
        public void AppWarengruppen_GeraeteInIhrenGruppen()
        {
            anmelden();
            wert("INSERT INTO APP_GERAETE (UniqueID, Name, Modell, Aktiv) VALUES (@p0, @p0, 'M', true)", n);
            mitMain(main =>
            {
                DockContent fenster = new DockContent();
                Forms.Verwaltung2.App.AppWarengruppen app = new Forms.Verwaltung2.App.AppWarengruppen();
                app.Dock = DockStyle.Fill;
                fenster.Controls.Add(app);
                main.newContent(fenster, true);
                ListView geraete = finde<ListView>(app, "hudlvGeraete");
                bild(main, "AppWarengruppen");
                Assert.Equal("lvgAllgemein", geraete.Items[0].Group.Name);
                Assert.Equal("lvgAktiviert", geraete.Items.Cast<ListViewItem>().Single(i => i.Text == n).Group.Name);
            });
        }

        /// <summary>
        /// An item of a product group with the attribute EINZEL (only such items can be the basis of a work report),
        /// and 009 loaded and licensed as the program loads it; the item's ID.
        /// </summary>
        private int berichtsinventar()
        {
            int abteilung, warengruppe;
            int standort = stammdaten(out abteilung, out warengruppe);
            int einzel = wert("INSERT INTO TBL_ATTRIBUTE (Code, Bezeichnung) SELECT 'EINZEL', 'EINZEL' WHERE NOT EXISTS (SELECT 1 FROM TBL_ATTRIBUTE WHERE Code = 'EINZEL'); SELECT MIN(ID) FROM TBL_ATTRIBUTE WHERE Code = 'EINZEL'");
            wert("INSERT INTO TBL_WARENGRUPPEN_ATTRIBUTE (WarengruppenID, AttributID) VALUES (@p0, @p1)", warengruppe, einzel);
            GlobalData.refreshWarengruppen(true);
            int inventar = wert("INSERT INTO TBL_INVENTAR (Inventarnummer, Bezeichnung, AbteilungsID, WarengruppenID) VALUES (@p0, 'Pumpe', @p1, @p2); SELECT IDENT_CURRENT('TBL_INVENTAR')", n, abteilung, warengruppe);
            wert("INSERT INTO TBL_INVENTAR_STANDORTE (InventarID, StandortID, Menge) VALUES (@p0, @p1, 1)", inventar, standort);
            string plugin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "Plugins", "ElnoNoIvCTRTalviTec.dll"));
            GlobalData.ServiceContainer.RemoveService(typeof(TalviTec.Contract.IArbeitsberichte));
            GlobalData.Plugins.AddPlugin(plugin, new List<object> { new LIC.Plugin("TalviTec", "1.0") });
            return inventar;
        }

        /// <summary>A new report opened by 009's service, as a failed inspection (034) or the report list opens one.</summary>
        private static HuDatenfeldDyn neuerBericht(Forms.Main.Main main, int inventar)
        {
            TalviTec.Contract.IArbeitsberichte berichte = (TalviTec.Contract.IArbeitsberichte)GlobalData.ServiceContainer.GetService(typeof(TalviTec.Contract.IArbeitsberichte));
            berichte.NeuerArbeitsbericht(GlobalData.Plugins, inventar, new List<string> { "undicht" });
            DockContent bericht = main.dockPanelMain.Contents.OfType<DockContent>().Last(c => c.GetType().FullName == "TalviTec.Controls.ctrlDetails");
            warten();
            return finde<HuDatenfeldDyn>(bericht, "HFldInventarnummer4New");
        }

        /// <summary>
        /// A new work report for an item, as a failed inspection opens one: the item is read by the selection SQL
        /// of ctrlDetails.resx and shown with its number; with a booking type picked it is saved, created by the
        /// user today.
        /// </summary>
        [Fact]
        public void Arbeitsbericht_NeuFuerEinInventar()
        {
            int inventar = berichtsinventar();
            wert("INSERT INTO MOD_BUCHUNGSARTEN (Name) VALUES (@p0)", n);
            mitMain(main =>
            {
                HuDatenfeldDyn feld = neuerBericht(main, inventar);
                DockContent bericht = (DockContent)feld.FindForm();
                Assert.Equal(n, feld.Wert);
                Assert.Equal(inventar, feld.WertID);
                Assert.Equal("Pumpe", bericht.TabText);
                auswaehlen(finde<HuDatenfeldDyn>(bericht, "HFldBuchungsart"), n);
                klicken(eintrag(bericht, "tsbSave"));
                bild(main, "Arbeitsbericht_Inventar");
                Assert.Equal(1, wert("SELECT COUNT(*) FROM AB_HAUPTBUCHUNGEN WHERE InventarID = @p0 AND ErstelltVon = @p1 AND ErstelltDatum >= @p2",
                    inventar, GlobalData.CurrentUser.ID, DateTime.Today.ToString("yyyy-MM-dd")));
            });
        }

        /// <summary>A new work report without an item: the user picks the item from the field's selection list.</summary>
        [Fact]
        public void Arbeitsbericht_NeuInventarAusDerAuswahl()
        {
            int inventar = berichtsinventar();
            mitMain(main =>
            {
                HuDatenfeldDyn feld = neuerBericht(main, 0);
                auswaehlen(feld, n);
                bild(main, "Arbeitsbericht_Auswahl");
                Assert.Equal(inventar, feld.WertID);
            });
        }
    }
}
