// Stands in for combit List & Label 21 (ListLabel, ExportConfiguration, core settings). There is no
// renderer here: Design and Print return at once; Export leaves no file behind and writes a blank
// page as the picture of an export to a stream.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;

namespace combit.ListLabel21
{
    public enum LlExtensionType { Export }
    public enum LlProject { List, Label, Card }
    public enum LlPrinterIndex { Undefined = -1 }
    public enum LlPrintMode { Normal, Export, Preview }
    public enum LlExportTarget { Pdf, Picture_Tiff }

    public class ListLabel : IDisposable
    {
        private readonly LlCore core = new LlCore();

        public string LicensingInfo { get; set; }
        public object DataSource { get; set; }
        public LlCore Core { get { return core; } }
        public string AutoProjectFile { get; set; }
        public bool AutoShowSelectFile { get; set; }
        public bool AutoFileAlsoNew { get; set; }
        public LlPrintMode AutoDestination { get; set; }

        public void Design() { }
        public void Print() { }
        public void Export(ExportConfiguration exportConfiguration)
        {
            if (exportConfiguration.ExportStream == null) return;
            using (Bitmap seite = new Bitmap(1, 1)) seite.Save(exportConfiguration.ExportStream, ImageFormat.Tiff);
        }
        public void Dispose() { }
    }

    public class LlCore
    {
        public void LlXSetParameter(LlExtensionType extensionType, string extensionName, string key, string value) { }
        public void LlSetPrinterInPrinterFile(LlProject projectType, string projectFile, LlPrinterIndex printerIndex, PrinterSettings printerSettings) { }
    }

    public class ExportConfiguration
    {
        public ExportConfiguration(LlExportTarget exportTarget, string exportFile, string projectFile)
        {
            ExportTarget = exportTarget;
            Path = exportFile;
            ProjectFile = projectFile;
        }

        public ExportConfiguration(LlExportTarget exportTarget, Stream exportStream, string projectFile)
        {
            ExportTarget = exportTarget;
            ExportStream = exportStream;
            ProjectFile = projectFile;
        }

        public LlExportTarget ExportTarget { get; private set; }
        /// <summary>The file the export goes to; null for an export to a stream.</summary>
        public string Path { get; private set; }
        public Stream ExportStream { get; private set; }
        public string ProjectFile { get; private set; }
    }
}
