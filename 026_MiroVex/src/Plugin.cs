using System;
using WeifenLuo.WinFormsUI.Docking;
using System.Drawing;
using ZenraVo.ITF;
using MiroVex.UserControls;
using System.Reflection;
using System.Configuration;
using System.IO;
using MiroVex.ICustom;
using System.Xml;
using GarbeRa;

namespace MiroVex
{
    /// <summary>Implements IPlugin for the Einsätze ZenraVo plugin.</summary>
    public class Plugin : IPlugin
    {
        private DockContent _Overview;
        private const string _pluginName = "Einsätze";
        private const string _pluginCodeKey = "HuDIvCTREinsatz";
        private string _Id = null;

        private Image _pluginIntroImage = ZenraVo.BLL.Global.ModEinsaetze;
        private Image _pluginIntroImageHover = ZenraVo.BLL.Global.ModEinsaetzeHover;

        public Plugin()
        {
        }

        /// <summary>Provides access to the DockContent that holds the front-end of the plugin.</summary>
        public DockContent Form 
        {
            get
            {
                // The overview is created on first access and registered in GlobalData so that
                // GlobalData.RefreshOverview can reach it.
                if (_Overview == null)
                {
                    _Overview = new Overview();
                    GlobalData.OverviewForm = (IOverview)_Overview;
                }
                return _Overview;
            }
        }

        /// <summary>Provides access to the short name for the plugin.</summary>
        public string PluginName
        {
            get { return _pluginName; }
        }

        /// <summary>Provides access to a unique ID for the plugin.</summary>
        public string CodeKey
        {
            get { return _pluginCodeKey; }
        }

        /// <summary>
        /// Provides access to the logo image for the tab of a plugin.
        /// </summary>
        public Image myIntroImage
        {
            get
            {
                return _pluginIntroImage;
            }
        }

        /// <summary>
        /// Provides access to the logo image for the tab of a plugin.
        /// </summary>
        public Image myIntroImageHover
        {
            get
            {
                return _pluginIntroImageHover;
            }
        }

        /// <summary>
        /// Not used. Returns a new InventarExtension.
        /// </summary>
        public InventarExtension invExt
        {
            get
            {
                return new InventarExtension();
            }
        }

        /// <summary>
        /// Not used. Returns null.
        /// </summary>
        public PersonalExtension personalExt
        {
            get { return null; }
        }

        /// <summary>
        /// Not used. Returns null.
        /// </summary>
        public ObjektExtension objektExt
        {
            get { return null; }
        }

        /// <summary>
        /// Not used. Returns null.
        /// </summary>
        public XmlDocument verwaltungXML
        {
            get { return null; }
        }

        /// <summary>
        /// Not used. Returns null.
        /// </summary>
        public XmlDocument widgetXML
        {
            get { return null; }
        }

        /// <summary>
        /// Provides access to the current Id of the active object, if applicable.
        /// </summary>
        public string objectID
        {
            get { return _Id; }
            set { _Id = value; }
        }

        /// <summary>Initializes the plugin using an instance of ZenraVo. Carries <b>NO</b> data.</summary>
        /// <param name="host">The 'parent' of the plugin.</param>
        public void Initialize(IPluginHost host)
        {
            // The host must be stored before ReadConfig and before any GlobalData lookup, because
            // those use Host.DAL and Host.BenutzerID.
            GlobalData.Host = host;

            ReadConfig();
        }

        /// <summary>
        /// Not supported by this plugin.
        /// </summary>
        public void InitializeData()
        {
            throw new NotSupportedException();
        }

        /// <summary>Releases resources.</summary>
        public void Dispose()
        {
            if (_Overview != null)
            {
                _Overview.Dispose();
            }
        }

        private void ReadConfig()
        {
            try
            {
                ExeConfigurationFileMap configmap = new ExeConfigurationFileMap();
                Assembly assembly = Assembly.GetExecutingAssembly();
                // The configuration is read from the plugin's own file next to its assembly (for
                // example "MiroVex.dll.config"), not from the host's configuration.
                configmap.ExeConfigFilename = assembly.Location + ".config";
                Configuration config = ConfigurationManager.OpenMappedExeConfiguration(configmap, ConfigurationUserLevel.None);
                // A missing "CustomModelAssembly" key throws a NullReferenceException here, which
                // is reported through the handler below as a fatal error.
                string customModelAssembly = config.AppSettings.Settings["CustomModelAssembly"].Value;
                ReadCustomModel(customModelAssembly);
            }
            catch (Exception e)
            {
                GarbeRa.GarbeRa ex = new GarbeRa.GarbeRa("Modul Einsätze: Fehler beim Lesen der Konfigurationsdatei! ", GarbeRaLevel.FatalError, e);
                GarbeRa.GarbeRaHandler eh = new GarbeRa.GarbeRaHandler();
                eh.Handle(ex);
            }
        }

        private void ReadCustomModel( string pAssemblyName)
        {
            //suchen der Assembly-DLL im Applicationverzeichnis
            string ModuleDir = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            string file = Path.Combine(ModuleDir, pAssemblyName);
            // A missing assembly file is not an error; the plugin then runs without a custom
            // adaptation and CustomAdaption stays null.
            if (!File.Exists(file))
                return;

            // Throws if the file is not a loadable assembly; the exception reaches the handler in
            // ReadConfig.
            Assembly validationAssembly = Assembly.LoadFrom(file);

            foreach (Type type in validationAssembly.GetTypes())
            {
                if (type.IsPublic) //nur public Klassen betrachten
                {
                    if (!type.IsAbstract)//abstrakten Klassen sind prinzipiell keine Instanzen
                    {
                        // The interface is matched by its full name, ignoring case, so a type
                        // implementing it is found even though it belongs to a separately loaded
                        // assembly.
                        Type typeInterface = type.GetInterface(@"MiroVex.ICustom.ICustomAdaption", true);
                        if (typeInterface != null)
                        {
                            // Needs a public parameterless constructor. If several types qualify,
                            // the last one found wins, since each one overwrites
                            // GlobalData.CustomAdaption.
                            MiroVex.ICustom.ICustomAdaption custom = (MiroVex.ICustom.ICustomAdaption)Activator.CreateInstance(validationAssembly.GetType(type.ToString()));
                            GlobalData.CustomAdaption = custom;
                        }
                    }
                }
            }
        }
    }
}
