/*
 * Supplies syntax highlighting definitions for the text editor from resources embedded in this
 * assembly. The constructor reads an index resource once to build the mode list, and each mode's
 * definition file is opened later by name from the same resource prefix.
 */
using ICSharpCode.TextEditor.Document;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using System.Xml;

namespace NorveLix
{
	public class AppSyntaxModeProvider : ISyntaxModeFileProvider
	{
        public ICollection<SyntaxMode> SyntaxModes
        {
            get { return this.syntaxModes; }
        }
        private List<SyntaxMode> syntaxModes = null;

        public AppSyntaxModeProvider()
        {
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            // A missing index resource gives an empty mode list instead of an exception.
            Stream syntaxModeFile = executingAssembly.GetManifestResourceStream("NorveLix.Resources.SyntaxModes.xml");
            if (syntaxModeFile != null)
            {
                this.syntaxModes = SyntaxMode.GetSyntaxModes(syntaxModeFile);
            }
            else
            {   // no syntaxmode file found
                this.syntaxModes = new List<SyntaxMode>();
            }
            // The stream is closed only after GetSyntaxModes has finished reading from it.
            if (syntaxModeFile != null)
            {
                syntaxModeFile.Close();
            }
        }

        public XmlTextReader GetSyntaxModeFile(SyntaxMode syntaxMode)
        {
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            // The mode's FileName is appended to the resource prefix, so "X.xshd" maps to resource
            // "NorveLix.Resources.X.xshd".
            Stream syntaxModeFile = executingAssembly.GetManifestResourceStream("NorveLix.Resources." + syntaxMode.FileName);
            return new XmlTextReader(syntaxModeFile);
        }

		/// <summary>
		/// The list is fixed at construction, and calling this leaves it unchanged.
		/// </summary>
		public void UpdateSyntaxModeList()
		{
		}
    }
}
