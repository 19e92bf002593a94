using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZenraVo.DAL;
using ZenraVo.Database;

namespace ZenraVo.Tests
{
    /// <summary>
    /// 032/033 EvriRo, the personnel plugin: its admin screens as the host's Verwaltung joins them
    /// (control made by reflection from the plugin assembly, setDAL) and their edit dialogs saving
    /// through PersonalDB. The plugin class itself (frmOverview) is still left out. Needs the
    /// database stand-in.
    /// </summary>
    public class EvriRoTests
    {
        static readonly string Bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin"));
        static readonly Assembly Plugin = Assembly.LoadFrom(Path.Combine(Bin, "Plugins", "ElnoNoIvCTREvriRo.dll"));
        readonly string t = DateTime.Now.Ticks.ToString().Substring(8);
        readonly DataAccessSQLClient dal = new DB(DatabaseTests.Connection, "SqlClient").DAL;

        static object Privat(object o, string name) { return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o); }
        static object Aufruf(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>The dialog of the given class and status, its fields filled in and saved.</summary>
        Form Dialog(string klasse, string status, object[] args, params object[] felderWerte)
        {
            Type typ = Plugin.GetType("EvriRo.Verwaltung." + klasse, true);
            object st = Enum.Parse(typ.GetNestedType("Status"), status);
            Form f = (Form)Activator.CreateInstance(typ, new object[] { st }.Concat(args).Concat(new object[] { dal }).ToArray());
            for (int i = 0; i < felderWerte.Length; i += 2)
                ((ZenraVo.CTR.HuDatenfeldDyn)Privat(f, (string)felderWerte[i])).Wert = felderWerte[i + 1];
            Aufruf(f, "btnAktion_Click", null, EventArgs.Empty);
            return f;
        }

        [Fact]
        public void Neue_Feuerwehr_steht_in_der_Dienstzeiten_Verwaltung()
        {
            Form f = Dialog("Feuerwehr", "Neu", new object[] { null }, "huDatenfeldDynBezeichnung", "FW " + t);
            Assert.Equal(DialogResult.OK, f.DialogResult);

            UserControl v = (UserControl)Activator.CreateInstance(Plugin.GetType("EvriRo.Verwaltung.vDienstzeiten", true));
            Aufruf(v, "setDAL", dal);
            Aufruf(v, "fillListViewFeuerwehren", "");
            ListView lv = (ListView)Privat(v, "lvFeuerwehren");
            Assert.Contains(lv.Items.Cast<ListViewItem>(), i => ((ZenraVo.BLL.Feuerwehr)i.Tag).Bezeichnung == "FW " + t);
        }

        [Fact]
        public void Lehrgang_unter_Eltern_anlegen_und_Gueltigkeit_aendern()
        {
            dal.sendStatement("INSERT INTO pTBL_LEHRGAENGE (Bezeichnung) VALUES ('LG " + t + "')", new DataAccessParameterCollection());
            int eltern = Convert.ToInt32(dal.getScalar("SELECT MAX(ID) FROM pTBL_LEHRGAENGE", new DataAccessParameterCollection()));
            ZenraVo.BLL.Lehrgang parent = new ZenraVo.BLL.Lehrgang(eltern, "LG " + t, null, null);

            Dialog("Lehrgang", "Neu", new object[] { parent, null }, "huDatenfeldDynBezeichnung", "Kind " + t, "huDatenfeldDynGueltigkeit", "24");
            DataTable kind = dal.getDataTable("SELECT ID, ParentID, Gueltigkeit FROM pTBL_LEHRGAENGE WHERE Bezeichnung = 'Kind " + t + "'", new DataAccessParameterCollection());
            Assert.Equal(eltern, Convert.ToInt32(kind.Rows[0]["ParentID"]));
            Assert.Equal(24, Convert.ToInt32(kind.Rows[0]["Gueltigkeit"]));

            // Editing with an empty validity clears it (the update writes NULL).
            ZenraVo.BLL.Lehrgang lg = new ZenraVo.BLL.Lehrgang(Convert.ToInt32(kind.Rows[0]["ID"]), "Kind " + t, parent, null);
            Dialog("Lehrgang", "Aktualisieren", new object[] { parent, lg }, "huDatenfeldDynBezeichnung", "Kind2 " + t, "huDatenfeldDynGueltigkeit", "");
            DataTable neu = dal.getDataTable("SELECT Bezeichnung, Gueltigkeit FROM pTBL_LEHRGAENGE WHERE ID = " + lg.ID, new DataAccessParameterCollection());
            Assert.Equal("Kind2 " + t, neu.Rows[0]["Bezeichnung"].ToString());
            Assert.Equal(DBNull.Value, neu.Rows[0]["Gueltigkeit"]);
        }
    }
}
