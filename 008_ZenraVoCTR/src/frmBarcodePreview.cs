using System.Collections.Generic;
using System.Drawing;
using IxnoRix;
using ZenraVo.BLL;

namespace ZenraVo.CTR
{
    /// <summary>
    /// Druckvorschau des Barcodes eines einzelnen Objektes (Inventar, Standort, Personal,
    /// Kostenstelle, Firma, Benutzer).
    /// </summary>
    public class frmBarcodePreview : frmBarcodePreviewMulti
    {
        public frmBarcodePreview(string pPrinterName, object pObject)
            : base(pPrinterName, new List<object> { pObject })
        {
        }

        /// <summary>
        /// Der Barcode eines Benutzers mit dem Barcode-Text pBarcode.
        /// </summary>
        public frmBarcodePreview(string pPrinterName, Benutzer pBenutzer, string pBarcode)
            : base(pPrinterName, new List<object> { pBenutzer }, pBarcode)
        {
        }

        /// <summary>
        /// Ein fertiger Barcode (z.B. das Ausgabe-Etikett eines Plugins) mit seinem schon erzeugten Bild pLabel.
        /// </summary>
        public frmBarcodePreview(string pPrinterName, Image pLabel, IBarcode pBarcode)
            : base(pPrinterName, new List<object> { pBarcode })
        {
            this.pbBarcode.Image.Dispose();
            this.pbBarcode.Image = pLabel;
        }
    }
}
