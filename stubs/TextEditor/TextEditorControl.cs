// Stands in for ICSharpCode.TextEditor (TextEditorControl): a multi-line text box for code.
using System.Drawing;
using System.Windows.Forms;
using ICSharpCode.TextEditor.Document;

namespace ICSharpCode.TextEditor
{
    public class TextEditorControl : TextBox
    {
        public TextEditorControl()
        {
            Multiline = true;
            AcceptsTab = true;
            AcceptsReturn = true;
            WordWrap = false;
            ScrollBars = ScrollBars.Both;
            Font = new Font(FontFamily.GenericMonospace, 10f);
        }

        public bool IsReadOnly { get { return ReadOnly; } set { ReadOnly = value; } }

        // A text box cannot show markers for line ends, spaces and tabs, nor line numbers.
        public bool ShowEOLMarkers { get; set; }
        public bool ShowLineNumbers { get; set; }
        public bool ShowSpaces { get; set; }
        public bool ShowTabs { get; set; }

        /// <summary>The syntax mode of that name from the registered providers, or null.</summary>
        private SyntaxMode highlighting;

        /// <summary>Picks the syntax mode by name; the text box shows the text uncoloured.</summary>
        public void SetHighlighting(string name)
        {
            highlighting = HighlightingManager.Manager.Find(name);
        }
    }
}
