/*
 * Holds a printer's name, DPI and label size as settable properties, all set by the constructor.
 */
namespace ZenraVo.CTR
{
    public class PrintSettings
    {
        public int PrinterDPI { get; set; }
        public string PrinterName { get; set; }
        public double PrinterLabelWidth { get; set; }
        public double PrinterLabelHeight { get; set; }

        public PrintSettings(int pPrinterDPI, string pPrinterName, double pPrinterLabelWidth, double PrinterLabelHeight)
        {
            this.PrinterDPI = pPrinterDPI;
            this.PrinterName = pPrinterName;
            this.PrinterLabelWidth = pPrinterLabelWidth;
            // The parameter shares this property's name, so "this." is what sends the value to the
            // property.
            this.PrinterLabelHeight = PrinterLabelHeight;
        }
    }
}
