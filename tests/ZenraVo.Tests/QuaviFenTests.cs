/*
 * Exercises the QuaviFen barcode designer control through xUnit tests that need no database. Each
 * test passes a callback to designer, which registers a fresh content manager service and loads
 * and licenses the plugin. It then moves the working directory to bin so the designer finds its
 * relative resource paths, shows the named control in a form, and restores the directory and the
 * service afterwards. Tests reach inner controls by name through find, and press private tool
 * strip buttons through klicken. They then check the IBarcodeElement and IBarcode objects kept in
 * the list items' tags.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ElnoNoIvContent.Contract;
using IxnoRix;
using Xunit;
using ZenraVo.ITF;

namespace ZenraVo.Tests
{
    /// <summary>
    /// 012 QuaviFen, the Barcode Designer, as the program joins it: PluginServices loads the plugin
    /// from bin/Plugins, the admin window creates the control its verwaltungXML names, in the
    /// program's working directory bin/, where the barcode libraries lie. No database.
    /// </summary>
    public class QuaviFenTests
    {
        /// <summary>
        /// Runs job against a live designer control; the control and its form last only until job
        /// returns, so every assertion has to be made inside the callback.
        /// </summary>
        private static void designer(Action<Control> job)
        {
            // The bin folder lies two levels above the test output folder, for example
            // output\..\..\bin; GetFullPath removes the dots so the plugin path and the working
            // directory are absolute.
            string bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin"));
            // Kept so that the finally block can restore the process-wide working directory for
            // later tests, even when job throws.
            string cwd = Environment.CurrentDirectory;
            // Removing before adding keeps a content manager left by an earlier test from clashing
            // with this registration.
            GlobalData.ServiceContainer.RemoveService(typeof(IContentManager));
            GlobalData.ServiceContainer.AddService(typeof(IContentManager), new Component.ContentManager());
            try
            {
                PluginServices services = new PluginServices();
                // QuaviFen counts as licensed whenever the licence lists any plugin.
                services.AddPlugin(Path.Combine(bin, "Plugins", "ElnoNoIvCTRQuaviFen.dll"), new List<object> { new LIC.Plugin("HuDIvInventar", "1.0") });
                IPlugin plugin = null;
                foreach (Types.AvailablePlugin p in services.AvailablePlugins)
                    if (p.Instance.CodeKey == "QuaviFen") plugin = p.Instance;

                // The control's type name comes from the control attribute on the first child of
                // the plugin's admin XML, the same place the admin window reads it from.
                string name = plugin.verwaltungXML.DocumentElement.FirstChild.Attributes["control"].Value;
                Environment.CurrentDirectory = bin;
                using (Form form = new Form())
                {
                    // CreateInstance searches only the plugin's own assembly; a name missing from
                    // it gives null, and adding null to the form fails.
                    Control control = (Control)plugin.GetType().Assembly.CreateInstance(name);
                    // The control must be in a shown form before job runs, because selection,
                    // Enabled and event handling in WinForms depend on created handles.
                    form.Controls.Add(control);
                    form.Show();
                    job(control);
                }
            }
            finally
            {
                // Runs even when loading or job fails, so one failing test leaves neither bin as
                // the working directory nor a leftover content manager behind.
                Environment.CurrentDirectory = cwd;
                GlobalData.ServiceContainer.RemoveService(typeof(IContentManager));
            }
        }

        /// <summary>
        /// Searches all nested controls and takes the first match; a missing name throws
        /// IndexOutOfRangeException and a control of another type throws InvalidCastException.
        /// </summary>
        private static T find<T>(Control c, string name) where T : Control { return (T)c.Controls.Find(name, true)[0]; }

        /// <summary>
        /// Tool strip buttons are not controls, so Controls.Find cannot reach them; the button is
        /// read from the designer's private instance field of that name and clicked.
        /// </summary>
        private static void klicken(Control c, string name) { ((ToolStripItem)c.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(c)).PerformClick(); }

        /// <summary>
        /// On startup the template list is keyed by each template's relative path, the first
        /// template is selected, and its elements and a rendered preview are filled in.
        /// </summary>
        [Fact]
        public void Designer_ListsTheBarcodeTemplatesAndPreviewsTheFirst()
        {
            designer(c =>
            {
                ListView templates = find<ListView>(c, "lvBarcodeTemplates");
                Assert.True(templates.Items.ContainsKey(".\\Resources\\barcodeInventar.xml"));
                Assert.True(templates.Items[0].Selected);
                Assert.NotEmpty(find<ListView>(c, "lvElements").Items);
                Assert.NotNull(find<PictureBox>(c, "pbBarcodePreview").Image);
            });
        }

        /// <summary>
        /// With alignment Free the X box writes into the selected element; switching to Center
        /// resets the element's X to 0 and disables the box.
        /// </summary>
        [Fact]
        public void Element_TakesItsXOnlyWhenFree()
        {
            designer(c =>
            {
                IBarcodeElement element = (IBarcodeElement)find<ListView>(c, "lvElements").SelectedItems[0].Tag;
                ComboBox alignment = find<ComboBox>(c, "cmbAlignment");
                NumericUpDown x = find<NumericUpDown>(c, "numPositionX");

                // Free is set first so that the X box is enabled and its change reaches the
                // element.
                alignment.SelectedItem = "Free";
                x.Value = 5;
                Assert.Equal(5.0, element.PositionX);

                alignment.SelectedItem = "Center";
                Assert.Equal(ElementAlignment.Center, element.Alignment);
                Assert.Equal(0.0, element.PositionX);
                Assert.False(x.Enabled);
            });
        }

        /// <summary>
        /// Saving writes the template to bin/Resources, and a second designer session reads back
        /// the changed X of its first element.
        /// </summary>
        [Fact]
        public void Save_WritesTheTemplateThatTheNextStartReads()
        {
            // Declared outside the callback so the finally block can delete the written file even
            // when an assertion fails.
            string datei = null;
            try
            {
                designer(c =>
                {
                    string name = ((IBarcode)find<ListView>(c, "lvBarcodeTemplates").SelectedItems[0].Tag).TemplateFilename;
                    // Keeps the text after the last backslash: ".\Resources\barcodeInventar.xml"
                    // gives "barcodeInventar.xml"; without any backslash LastIndexOf gives -1, so
                    // the whole name is kept. The working directory here is still bin.
                    datei = Path.Combine(Environment.CurrentDirectory, "Resources", name.Substring(name.LastIndexOf('\\') + 1));
                    find<ComboBox>(c, "cmbAlignment").SelectedItem = "Free";
                    find<NumericUpDown>(c, "numPositionX").Value = 7;
                    klicken(c, "tsbtnSave");
                });
                Assert.True(File.Exists(datei));
                // A fresh designer session, so 7 can only come from the saved file and not from
                // objects in memory.
                designer(c => Assert.Equal(7.0, ((IBarcodeElement)find<ListView>(c, "lvElements").SelectedItems[0].Tag).PositionX));
            }
            finally { if (datei != null) File.Delete(datei); }
        }

        /// <summary>
        /// A host whose settings name no printer: the label comes out on the machine's default printer
        /// (the queue "PDF"), its bitmap on the page.
        /// </summary>
        [Fact]
        public void PrintWithoutAPrinterSetting_PrintsTheLabelOnTheDefaultPrinter()
        {
            // PrinterName is global, so the previous value is stored and put back in finally for
            // the tests that follow.
            string drucker = GlobalData.PrinterName;
            GlobalData.PrinterName = null;
            try
            {
                designer(c =>
                {
                    // PdfDrucker.Drucken runs the click and returns the printed pages, which
                    // Bilder then searches for images.
                    string[] seiten = PdfDrucker.Drucken(() => klicken(c, "tsbtnPrintPreview"));
                    Assert.NotEmpty(seiten);
                    Assert.NotEmpty(PdfDrucker.Bilder(seiten));
                });
            }
            finally { GlobalData.PrinterName = drucker; }
        }

        /// <summary>
        /// Turning DataMatrix on for the selected first element must not carry its font over to the
        /// next element that gets selected.
        /// </summary>
        [Fact]
        public void SelectingAnElementAfterADataMatrix_KeepsItsFont()
        {
            designer(c =>
            {
                ListView elemente = find<ListView>(c, "lvElements");
                // Only the element selected at start, the first one, becomes a DataMatrix, and its
                // font name changes to DataMatrix.
                find<CheckBox>(c, "cbDataMatrix").Checked = true;
                IBarcodeElement barcode128 = (IBarcodeElement)elemente.Items[1].Tag;
                elemente.Items[1].Selected = true;

                Assert.Equal("DataMatrix", ((IBarcodeElement)elemente.Items[0].Tag).FontName);
                Assert.Equal("ElnoNo Barcode 128", barcode128.FontName);
                Assert.Equal(24f, barcode128.FontSize);
                // The font box shows the name and size joined by "; ".
                Assert.Equal("ElnoNo Barcode 128; 24", find<TextBox>(c, "txtFont").Text);
            });
        }

        /// <summary>
        /// The test has no assertion at the end: it passes if changing the DataMatrix size after
        /// every element has been removed throws nothing.
        /// </summary>
        [Fact]
        public void DataMatrixSizeChangedAfterTheLastElementIsRemoved_IsIgnored()
        {
            designer(c =>
            {
                ListView elemente = find<ListView>(c, "lvElements");
                while (elemente.Items.Count > 1) klicken(c, "elementEntfernenToolStripMenuItem");
                find<CheckBox>(c, "cbDataMatrix").Checked = true;
                klicken(c, "elementEntfernenToolStripMenuItem");
                NumericUpDown groesse = find<NumericUpDown>(c, "numDataMatrix");
                Assert.Empty(elemente.Items);
                // The size box stays enabled with an empty list, so the change below still fires
                // its handler.
                Assert.True(groesse.Enabled);

                groesse.Value = groesse.Value + 1;
            });
        }

        /// <summary>
        /// A click on the empty space of the template list leaves no template selected; the element
        /// editor stays, and ticking Bold there changes nothing.
        /// </summary>
        [Fact]
        public void BoldWithNoTemplateSelected_IsIgnored()
        {
            designer(c =>
            {
                ListView vorlagen = find<ListView>(c, "lvBarcodeTemplates");
                IBarcodeElement element = (IBarcodeElement)find<ListView>(c, "lvElements").SelectedItems[0].Tag;
                bool fett = element.FontStyleBold;
                vorlagen.SelectedItems.Clear();
                Assert.Empty(vorlagen.SelectedItems);

                find<CheckBox>(c, "cbBold").Checked = !fett;
                Assert.Equal(fett, element.FontStyleBold);
            });
        }
    }
}
