// Stands in for ICSharpCode.TextEditor (Document: SyntaxMode, ISyntaxModeFileProvider, HighlightingManager).
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace ICSharpCode.TextEditor.Document
{
    /// <summary>One entry of a SyntaxModes.xml index: &lt;Mode file="..." name="..." extensions="..."/&gt;.</summary>
    public class SyntaxMode
    {
        public SyntaxMode(string fileName, string name, string[] extensions)
        {
            FileName = fileName;
            Name = name;
            Extensions = extensions;
        }

        public string FileName { get; set; }
        public string Name { get; set; }
        public string[] Extensions { get; set; }

        public static List<SyntaxMode> GetSyntaxModes(Stream xmlSyntaxModeStream)
        {
            List<SyntaxMode> modes = new List<SyntaxMode>();
            XmlDocument doc = new XmlDocument();
            doc.Load(xmlSyntaxModeStream);
            foreach (XmlElement mode in doc.GetElementsByTagName("Mode"))
                modes.Add(new SyntaxMode(mode.GetAttribute("file"), mode.GetAttribute("name"), mode.GetAttribute("extensions").Split(';')));
            return modes;
        }
    }

    public interface ISyntaxModeFileProvider
    {
        ICollection<SyntaxMode> SyntaxModes { get; }
        XmlTextReader GetSyntaxModeFile(SyntaxMode syntaxMode);
        void UpdateSyntaxModeList();
    }

    public class HighlightingManager
    {
        private static readonly HighlightingManager manager = new HighlightingManager();
        private readonly List<ISyntaxModeFileProvider> providers = new List<ISyntaxModeFileProvider>();

        public static HighlightingManager Manager { get { return manager; } }

        public void AddSyntaxModeFileProvider(ISyntaxModeFileProvider syntaxModeFileProvider)
        {
            providers.Add(syntaxModeFileProvider);
        }

        /// <summary>
        /// Each call walks every provider's SyntaxModes and returns the first name match, so modes
        /// a provider lists after being added are still found; the library's HighlightingManager
        /// instead reads a provider's modes once, in AddSyntaxModeFileProvider.
        /// </summary>
        internal SyntaxMode Find(string name)
        {
            foreach (ISyntaxModeFileProvider provider in providers)
                foreach (SyntaxMode mode in provider.SyntaxModes)
                    if (mode.Name == name) return mode;
            return null;
        }
    }
}
