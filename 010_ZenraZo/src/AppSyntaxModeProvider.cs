/*
 * Supplies syntax-highlighting definitions to the ICSharpCode text editor from resources embedded
 * in the executing assembly. The constructor parses the SyntaxModes.xml index once into the list
 * that SyntaxModes exposes. GetSyntaxModeFile then opens the resource named by each entry's
 * FileName.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZenraZo
{
    using System.IO;

    using ICSharpCode.TextEditor.Document;
    using System.Xml;
    using System.Reflection;

    public class AppSyntaxModeProvider : ISyntaxModeFileProvider
    {
        public AppSyntaxModeProvider()
        {
            // Hier wird die Datei (embedded ResourceXML) in der die SyntaxMode definiert sind geladen.
            Assembly assembly = Assembly.GetExecutingAssembly();
            Stream stream = assembly.GetManifestResourceStream("ZenraZo.Resources.SyntaxModes.xml");

            // If the index resource is absent, the list is left empty rather than null, so
            // SyntaxModes can always be enumerated.
            if (stream != null)
            {
                syntaxModes = SyntaxMode.GetSyntaxModes(stream);
                stream.Close();
            }
            else
            {
                syntaxModes = new List<SyntaxMode>();
            }
        }

        private List<SyntaxMode> syntaxModes = null;
        public ICollection<SyntaxMode> SyntaxModes { get { return this.syntaxModes; } }

        public XmlTextReader GetSyntaxModeFile(SyntaxMode syntaxMode)
        {
            // Hier wird die angeforderte Resource geliefert
            Assembly assembly = Assembly.GetExecutingAssembly();
            
            // Namenskonventionen beachten
            Stream stream = assembly.GetManifestResourceStream("ZenraZo.Resources." + syntaxMode.FileName);
            return new XmlTextReader(stream);
        }

        public void UpdateSyntaxModeList()
        {
            // SyntaxModeList Update nicht implementiert
        }
    }
}
