using System.Drawing;
using WeifenLuo.WinFormsUI;
using System.Xml;

namespace ZenraVo.ITF
{
	/// <summary>
	/// this interface represents a plugin with its initialization
	/// </summary>
	/// <remarks>the plugin needs to contain a DockContent that will be dropped into its host</remarks>
	public interface IPlugin
	{
        // the name of the plugin
        string PluginName { get; }
        
        // ein Code, der den oeffnenden MyTabStrip identifiziert
        string CodeKey { get; }
        
        // the form code of within this plugin='assembly'
		WeifenLuo.WinFormsUI.Docking.DockContent Form { get; }

        /// <summary>
        /// Images for the module's entry on the host's start screen, normal and hover state.
        /// </summary>
        Image myIntroImage   { get; }
        Image myIntroImageHover   { get; }

        //Erweiterungen from Plugin
        InventarExtension invExt { get; }
        /// <summary>
        /// Extension points the module contributes to inventory, personnel and object views.
        /// </summary>
        PersonalExtension personalExt { get; }
        ObjektExtension objektExt { get; }

        /// <summary>
        /// Configuration documents the module supplies for the management tree and for widgets.
        /// </summary>
        XmlDocument verwaltungXML { get; }
        XmlDocument widgetXML { get; }

        // the initialization of the plugin that gets passed a reference to the plugin host
        void Initialize(IPluginHost host);
        //initialization of the Data
        void InitializeData();
        // disposing
        void Dispose();

        // der PlugInManager macht die gerade angezeigte FachbereichsID auch in allen PlugIns, die IPlugIn
        // implementiert haben, bekannt
        // => NICHT IN DIE XML DER APLICATION, ABER IN DEN PLUGINS DANN IMMER AUF 
        //    GELADENE FachbereichsID DES MAIN-DISPLAYS ACHTEN!
        string objectID { get; set; }
    }
}
