/*
 * Loads the GalviZo plugin from the build's Plugins folder through PluginServices, with a licence
 * that lists only its CodeKey. The tests then check its window, the cell widget its tree picks per
 * column, and its config readers. The plugin assembly is not referenced, so the static GlobalData
 * readers are found by reflection. They are called while the current directory is a temp folder
 * holding a generated .dll.config. Each test loads the plugin again through plugin().
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HuDIvRessourceManager.Contract;
using Infralution.Controls.VirtualTree;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;
using ZenraVo.Component;
using ZenraVo.ITF;

namespace ZenraVo.Tests
{
    /// <summary>
    /// 027 GalviZo, "GSM", loaded by PluginServices from bin/Plugins/ElnoNoIvCTRGalviZo.dll for a
    /// licence that lists it, with the resource service the main form registers. The module's
    /// window, its tree's cell for "Inventarnummer" and the settings file reader (GlobalData,
    /// reached by reflection, since the plugin is not referenced).
    /// </summary>
    public class GalviZoTests
    {
        static IPlugin plugin()
        {
            // The resource service is added only when none is registered yet, so repeated calls
            // from several tests do not register it twice. The later assertion on Get("GalviZo")
            // shows that loading the plugin fills this service.
            if (GlobalData.ServiceContainer.GetService(typeof(IResourceManager)) == null)
                GlobalData.ServiceContainer.AddService(typeof(IResourceManager), new ResourceManagerService());
            // The path climbs two folders up from the test's base directory to reach bin/Plugins.
            string dll = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "Plugins", "ElnoNoIvCTRGalviZo.dll"));
            PluginServices services = new PluginServices();
            // The licence list holds a single entry with the CodeKey "GalviZo" and version "1.0".
            // The loop returns the loaded instance with that CodeKey, or null if loading produced
            // none, which the first test's NotNull catches.
            services.AddPlugin(dll, new List<object> { new LIC.Plugin("GalviZo", "1.0") });
            foreach (Types.AvailablePlugin p in services.AvailablePlugins)
                if (p.Instance.CodeKey == "GalviZo") return p.Instance;
            return null;
        }

        /// <summary>Calls GalviZo.GlobalData.name(key) with ElnoNoIvCTRGalviZo.dll.config holding the given appSettings.</summary>
        static object config(IPlugin p, string name, string key, string settings)
        {
            string cwd = Environment.CurrentDirectory;
            // The tick count in the folder name gives each call its own folder and config file.
            // The folder is left in place afterwards.
            string ordner = Path.Combine(Path.GetTempPath(), "galvizo" + DateTime.Now.Ticks);
            Directory.CreateDirectory(ordner);
            File.WriteAllText(Path.Combine(ordner, "ElnoNoIvCTRGalviZo.dll.config"), "<configuration><appSettings>" + settings + "</appSettings></configuration>");
            // The reader runs while the current directory is the new folder, so the config written
            // there is the one it reads. The finally block restores the old directory even when
            // the reader throws.
            Environment.CurrentDirectory = ordner;
            // Invoke wraps whatever the reader throws in a TargetInvocationException. Returning
            // the inner exception lets a test inspect the reader's own exception as the call's
            // result instead of failing.
            try { return p.GetType().Assembly.GetType("GalviZo.GlobalData").GetMethod(name).Invoke(null, new object[] { key }); }
            catch (TargetInvocationException e) { return e.InnerException; }
            finally { Environment.CurrentDirectory = cwd; }
        }

        [Fact]
        public void LicensedPluginOpensAWindowWithItsTree()
        {
            IPlugin p = plugin();
            Assert.NotNull(p);
            Assert.Equal("GSM", p.PluginName);
            Assert.NotNull(p.myIntroImage);
            // its CodeStrings are registered under the CodeKey, so GlobalData's lookups find a set
            Assert.NotNull(((IResourceManager)GlobalData.ServiceContainer.GetService(typeof(IResourceManager))).Get("GalviZo"));
            using (DockContent form = p.Form)
            {
                // Each read of Form builds a new window, so only the one held by the using block
                // is disposed.
                Assert.NotSame(form, p.Form);
                VirtualTree tree = form.Controls.OfType<VirtualTree>().Single();
                Assert.Equal("GSMTree", tree.GetType().Name);
                Assert.Equal(DockStyle.Fill, tree.Dock);

                DataTable t = new DataTable();
                t.Columns.Add("Inventarnummer");
                t.Rows.Add("I-1");
                tree.DataSource = t.DefaultView;
                // The two columns differ only in case. The special widget must therefore be chosen
                // by the exact name "Inventarnummer", and the lowercase column gets the plain
                // CellWidget.
                Column nummer = new Column { Name = "Inventarnummer" }, andere = new Column { Name = "inventarnummer" };
                tree.Columns.Add(nummer);
                tree.Columns.Add(andere);
                Assert.Equal("CellWidgetInventarnummer", tree.GetCellWidget(tree.RootRow, nummer).GetType().Name);
                Assert.Equal(typeof(CellWidget), tree.GetCellWidget(tree.RootRow, andere).GetType());
            }
        }

        [Fact]
        public void OnlyOneCountsAsTrue()
        {
            IPlugin p = plugin();
            Assert.Equal(true, config(p, "getConfigBool", "A", "<add key=\"A\" value=\"1\" />"));
            // Only the value "1" counts as true. The text "true" reads as false.
            Assert.Equal(false, config(p, "getConfigBool", "A", "<add key=\"A\" value=\"true\" />"));
        }

        [Fact]
        public void NumbersAreReadAndAnEmptyValueIsZero()
        {
            IPlugin p = plugin();
            Assert.Equal(7, config(p, "getConfigInt", "N", "<add key=\"N\" value=\"7\" />"));
            // An empty value reads as 0 instead of throwing.
            Assert.Equal(0, config(p, "getConfigInt", "N", "<add key=\"N\" value=\"\" />"));
            // For "sieben", config returns the reader's own exception, and the FormatException is
            // nested one level inside it, so the reader wraps the parse error in an exception of
            // its own.
            Exception e = (Exception)config(p, "getConfigInt", "N", "<add key=\"N\" value=\"sieben\" />");
            Assert.IsType<FormatException>(e.InnerException);
        }
    }
}
