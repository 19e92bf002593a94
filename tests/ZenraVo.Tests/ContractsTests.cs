using System;
using System.Collections.Generic;
using System.IO;
using System.Resources;
using System.Threading;
using ElnoNoIvContent.Contract;
using HuDIvRessourceManager.Contract;
using WeifenLuo.WinFormsUI.Docking;
using ZenraVo.Component;
using Xunit;

namespace ZenraVo.Tests
{
    /// <summary>
    /// The service contracts through 001's own classes: PluginServices registers a licensed plugin's
    /// CodeStrings with the IResourceManager service, and the IContentManager service opens a
    /// content in the main form.
    /// </summary>
    public class ContractsTests
    {
        // tests/bin/../../bin/Plugins: the program's plugin folder.
        static readonly string Plugins = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "Plugins"));

        [Fact]
        public void PluginCodeStringsAreRegisteredThroughIResourceManager()
        {
            IResourceManager resources = new ResourceManagerService();
            GlobalData.ServiceContainer.AddService(typeof(IResourceManager), resources);
            try
            {
                // The plugin list a licence carries: VellaRen's CodeKey.
                var licensed = new List<object> { new LIC.Plugin { Name = "VellaRenen" } };
                new PluginServices().AddPlugin(Path.Combine(Plugins, "ElnoNoIvCTRVellaRen.dll"), licensed);

                ResourceManager codeStrings = resources.Get("VellaRenen");
                Assert.Equal("VellaRen.CodeStrings", codeStrings.BaseName);
                Assert.Null(codeStrings.GetString("Autogen0"));
            }
            finally
            {
                GlobalData.ServiceContainer.RemoveService(typeof(IResourceManager));
            }
        }

        [Fact]
        public void ContentIsOpenedThroughIContentManager()
        {
            Exception failure = null;
            var t = new Thread(() =>
            {
                try
                {
                    var main = new ZenraVo.Forms.Main.Main();
                    GlobalData.initMain(main);
                    GlobalData.ClearServiceContainer();
                    main.Show();
                    var contents = (IContentManager)GlobalData.ServiceContainer.GetService(typeof(IContentManager));
                    var content = new DockContent { Name = "T#1", Text = "T#1" };
                    contents.NewContent(content, true);
                    Assert.Same(content, GlobalData.GetContent("T#1"));
                    main.Close();
                }
                catch (Exception ex) { failure = ex; }
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            Assert.True(t.Join(60000), "timed out");
            Assert.Null(failure);
        }
    }
}
