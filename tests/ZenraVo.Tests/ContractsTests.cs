using System;
using System.Collections.Generic;
using System.IO;
using System.Resources;
using ElnoNoIvContent.Contract;
using HuDIvRessourceManager.Contract;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;
using ZenraVo.Component;

namespace ZenraVo.Tests
{
    /// <summary>
    /// The service contracts through 001's own classes: PluginServices registers a licensed plugin's
    /// CodeStrings with the IResourceManager service, and the main form's IContentManager service
    /// opens a content in its DockPanel.
    /// </summary>
    public class ContractsTests
    {
        /// <summary>The main form registers these services again; the container is static.</summary>
        private static void removeHostServices()
        {
            GlobalData.ServiceContainer.RemoveService(typeof(IContentManager));
            GlobalData.ServiceContainer.RemoveService(typeof(ElnoNoIvLOG.Contract.ILogService));
            GlobalData.ServiceContainer.RemoveService(typeof(IResourceManager));
        }

        [Fact]
        public void PluginCodeStringsAreRegisteredThroughIResourceManager()
        {
            removeHostServices();
            IResourceManager resources = new ResourceManagerService();
            GlobalData.ServiceContainer.AddService(typeof(IResourceManager), resources);
            try
            {
                // The plugin list a licence carries: DrareVo's CodeKey.
                List<object> lizenz = new List<object> { new LIC.Plugin("DrareVo", "1.0") };
                string plugins = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "Plugins");
                new PluginServices().AddPlugin(Path.GetFullPath(Path.Combine(plugins, "ElnoNoIvCTRDrareVo.dll")), lizenz);

                ResourceManager codeStrings = resources.Get("DrareVo");
                Assert.Equal("DrareVo.CodeStrings", codeStrings.BaseName);
                Assert.Null(codeStrings.GetString("Autogen0"));
            }
            finally
            {
                removeHostServices();
            }
        }

        [Fact]
        public void ContentIsOpenedThroughIContentManager()
        {
            removeHostServices();
            using (Forms.Main.Main main = new Forms.Main.Main())
            {
                IContentManager contents = (IContentManager)GlobalData.ServiceContainer.GetService(typeof(IContentManager));
                DockContent content = new DockContent { Name = "T#1", Text = "T#1" };
                contents.NewContent(content, true);
                Assert.Same(content, main.GetContent("T#1"));
            }
            removeHostServices();
        }

        /// <summary>A service with the attribute's default setting, not promoted to the parent.</summary>
        [PrivaZa.Service]
        internal class Vorlage : ICloneable
        {
            internal Vorlage(IServiceProvider provider) { }
            public object Clone() { return this; }
        }

        [Fact]
        public void ServiceNotPromotedIsReachedThroughTheContainerOfItsAssembly()
        {
            System.ComponentModel.Design.IServiceContainer container =
                PrivaZa.ServiceLib.Load(typeof(Vorlage).Assembly.Location, GlobalData.ServiceContainer);
            Assert.NotNull(container.GetService(typeof(ICloneable)));
            Assert.Null(GlobalData.ServiceContainer.GetService(typeof(ICloneable)));
        }
    }
}
