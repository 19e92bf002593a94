using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LanvaFen.BLL;
using Xunit;
using ZenraVo.BLL;
using ZenraVo.DAL;
using ZenraVo.Database;
using ZenraVo.ITF;

namespace ZenraVo.Tests
{
    /// <summary>
    /// 034 LanvaFen, "Prüftermine", as the program joins it: a logged-in user, PluginServices loads
    /// the plugin from bin/Plugins with a licence that lists it; then the admin area its
    /// verwaltungXML names and the inventory tab (invExt). Needs the database stand-in.
    /// </summary>
    public class LanvaFenTests
    {
        private const string Verbindung = "Server=127.0.0.1,1433;Database=ZenraVo;User ID=zenravo;Password=zenravo";
        private static readonly string Kennung = "p034." + DateTime.Now.Ticks;

        private static DataAccessSQLClient dal { get { return GlobalData.DB.DAL; } }

        private static int neu(string insert, string name)
        {
            DataAccessParameterCollection p = new DataAccessParameterCollection();
            p.Add("@NAME", name, SqlDbType.VarChar);
            return Convert.ToInt32(dal.getScalar(insert, p));
        }

        /// <summary>
        /// An item in a new product group with a definition of two steps (the first a measured value
        /// from 1 to 5), assigned to the group with a yearly time trigger; returns the item's ID.
        /// </summary>
        private static int anlegen()
        {
            GlobalData.DBServer = GlobalData.DB = new DB(Verbindung, "SqlClient");
            int abt = neu("INSERT INTO TBL_ABTEILUNGEN (Name) OUTPUT INSERTED.ID VALUES (@NAME)", Kennung);
            int wg = neu("INSERT INTO TBL_WARENGRUPPEN (Name) OUTPUT INSERTED.ID VALUES (@NAME)", Kennung);
            int inv = neu("INSERT INTO TBL_INVENTAR (Inventarnummer, Bezeichnung, AbteilungsID, WarengruppenID) OUTPUT INSERTED.ID VALUES (@NAME, @NAME, " + abt + ", " + wg + ")", Kennung);
            PruefDefinitionDB db = new PruefDefinitionDB(dal);
            int pd = db.AddPruefDefinition(Kennung, "DIN", DateTime.Today.AddYears(-2), null, true);
            db.AddPruefSchrittToPruefDefinition_Schritte(pd, db.AddPruefSchritt("Zweiter", "b", 0, null, null), 2, "Sicht", false);
            db.AddPruefSchrittToPruefDefinition_Schritte(pd, db.AddPruefSchritt("Erster", "a", 2, "1", "5"), 1, "Sicht", false);
            int? relation = db.AddPruefDefinitionToWarenGruppe(pd, wg, true, 1);
            db.AddOrUpdateTriggerwert(relation, new PruefungDB(dal, null).GetTriggerTypenDict()["ZEITINTERVALL"].Id, null, "Jährlich", null, "P1Y", "P1M", null, false, 1);
            return inv;
        }

        private static IPlugin anmelden()
        {
            string login = Kennung + Guid.NewGuid().ToString("N");
            int benutzer = neu("INSERT INTO TBL_BENUTZER (LoginAccount, Vorname, Nachname, Password) OUTPUT INSERTED.ID VALUES (@NAME, 'Erika', 'Muster', '')", login);
            GlobalData.CurrentUser = new Benutzer(benutzer, "Erika", "Muster", login, null, false, null, 0);
            GlobalData.SetUserRights();

            PluginServices services = new PluginServices();
            string bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin"));
            services.AddPlugin(Path.Combine(bin, "Plugins", "ElnoNoIvCTRLanvaFen.dll"), new List<object> { new LIC.Plugin("LanvaFen", "1.0") });
            return services.AvailablePlugins.Cast<Types.AvailablePlugin>().Single(p => p.Instance.CodeKey == "LanvaFen").Instance;
        }

        private static IEnumerable<Control> alle(Control c)
        {
            foreach (Control k in c.Controls) { yield return k; foreach (Control e in alle(k)) yield return e; }
        }

        [Fact]
        public void Admin_ListsTheDefinitionsAndTheStepsOfTheChosenOne()
        {
            anlegen();
            IPlugin plugin = anmelden();
            // as the admin window does: the control named in verwaltungXML, then setDAL
            string name = plugin.verwaltungXML.DocumentElement.ChildNodes.Cast<System.Xml.XmlNode>()
                .First(n => n.Attributes["control"].Value.EndsWith(".Pruefdefinitionen")).Attributes["control"].Value;
            using (Form form = new Form())
            {
                Control admin = (Control)plugin.GetType().Assembly.CreateInstance(name);
                admin.GetType().GetMethod("setDAL").Invoke(admin, new object[] { dal });
                form.Controls.Add(admin);
                form.Show();
                ListView definitionen = (ListView)admin.Controls.Find("lvPruefDef", true)[0];
                ListViewItem eigene = definitionen.Items.Cast<ListViewItem>().Single(i => i.Text == Kennung);
                eigene.Selected = true;
                ListView schritte = (ListView)admin.Controls.Find("lvPruefSchritte", true)[0];
                Assert.Equal(new[] { "Erster", "Zweiter" }, schritte.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
            }
        }

        [Fact]
        public void InventoryTab_ShowsTheOverdueDefinitionOfTheItem()
        {
            int inv = anlegen();
            IPlugin plugin = anmelden();
            InventarExtension tab = plugin.invExt;
            tab.SetDAL(dal);
            tab.SetInventar(new InventarDB(dal, GlobalData.UserRights).getInventar(inv));
            Assert.True(tab.Sichtbar());
            using (Form form = new Form())
            {
                form.Controls.Add(tab);
                form.Show();
                ListView anstehend = (ListView)tab.Controls.Find("lvAnstehend", true)[0];
                ListViewItem eigene = anstehend.Items.Cast<ListViewItem>().Single(i => ((LanvaFen.BLL.Pruefung)i.Tag).PruefDefinition.Beschreibung == Kennung);
                Assert.Equal("Name: Jährlich", eigene.Text);
                Assert.Equal(1, ((LanvaFen.Controls.Details.InventarPruefungen)tab).AnzahlAnstehenderPruefungen);
            }
        }

        [Fact]
        public void InspectionStep_MeasuredValueIsInOrderOnlyWithinItsRange()
        {
            anlegen();
            anmelden();
            PruefDefinition definition = new PruefDefinitionDB(dal).GetAlleDefinitionen().Values.Cast<PruefDefinition>().Single(d => d.Beschreibung == Kennung);
            using (var gruppe = new LanvaFen.Controls.Pruefung.PruefungsSchrittGruppe(definition, "Sicht"))
            {
                var messwert = gruppe.Pruefungen.OfType<LanvaFen.Controls.Pruefung.PruefungsSchrittMinMax2>().Single();
                messwert.bindValue("4");
                Assert.True(messwert.Bearbeitet && messwert.InOrdnung);
                messwert.bindValue("6");
                Assert.False(messwert.InOrdnung);
                Assert.False(gruppe.Pruefungen.OfType<LanvaFen.Controls.Pruefung.PruefungsSchrittJaNein2>().Single().Bearbeitet);
            }
        }
    }
}
