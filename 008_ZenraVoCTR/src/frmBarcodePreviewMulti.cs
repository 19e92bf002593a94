/*
 * Previews and prints barcode labels for a list of records. The constructor builds the first
 * record's barcode with GetBarcode and BarcodeBuilder, shows it in pbBarcode and sizes the paper
 * from the label dimensions. Load lists the records, and selecting one rebuilds the preview for
 * that record. Printing walks every record, swaps the preview image and prints it numMenge times.
 * Because document_PrintPage always draws pbBarcode.Image, the picture box holds the image
 * actually sent to the printer, and the paper size set on the shared PrintDocument carries over
 * from one record to the next.
 */
#region using
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;

using GarbeRa;
using ZenraVo;
using ZenraVo.BLL;
using ZenraVo.CTR.Sprache;

using IxnoRix;
using IxnoRix.BarcodeBuilder;
using IxnoRix.Barcodes;
#endregion

namespace ZenraVo.CTR
{
    public partial class frmBarcodePreviewMulti : Form
    {
        /// <summary>
        /// A single PrintDocument serves every page. The printer name and PaperSize set on it
        /// persist across records.
        /// </summary>
        private PrintDocument document = new PrintDocument();
        /// <summary>
        /// Guaranteed by the protected constructor to be non-null with at least one record.
        /// </summary>
        private List<object> _pObjects = null;
        private string _pPrinterName = null;
        private string _optParameter = null;
        private frmBarcodePreviewMulti(string pPrinterName)
        {
            InitializeComponent();
            //Standardmaessig soll auf dem Label oben links angedruckt werden, ohne globalen Rand.
            this.document.PrinterSettings.DefaultPageSettings.Margins.Left = 0;
            this.document.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
            this.document.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
            this.document.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;
            
            document.PrinterSettings.PrinterName = pPrinterName;            

            // Wired once for the form's lifetime; every document.Print call below draws its page
            // through this handler.
            document.PrintPage += new PrintPageEventHandler(document_PrintPage);
            clsSprache.changeLanguage(this); //Globale Sprachumschaltung
        }
        /// <summary>
        /// Used for records that need no optional parameter; a Benutzer then gets a null parameter.
        /// </summary>
        public frmBarcodePreviewMulti(string pPrinterName, List<object> pObjects) : this(pPrinterName, pObjects, null)
        {
        }

        /// <summary>
        /// As above; pOptParameter is handed to GetBarcode for every record (the barcode text of a
        /// Benutzer).
        /// </summary>
        protected frmBarcodePreviewMulti(string pPrinterName, List<object> pObjects, string pOptParameter) : this(pPrinterName)
        {
            _optParameter = pOptParameter;
            //ctor
            if (pObjects == null)
                throw new Exception("object is null");
            // An empty list is rejected too, so the pObjects[0] access below always has a record.
            if (pObjects.Count < 1)
                throw new Exception("object is null");
            _pObjects = pObjects;
            _pPrinterName = pPrinterName;
            

            //preview
            BarcodeBuilder printBarcode = new BarcodeBuilder();
            object pObject = pObjects[0];
            IBarcode ibc = this.GetBarcode(pObject, _optParameter);
            Image barcode = printBarcode.GetBarcodeImage(ibc);
            // When either dimension is zero or negative, the paper size is left as it was, which
            // is the printer default here or the previous record's size in the loops.
            if (ibc.LabelWidth > 0 && ibc.LabelHeight > 0)
            {//Das Papierformat nach Angabe im Barcode einstellen
                // Converts centimetres to the hundredths of an inch that PaperSize expects. A
                // label 5.0 cm wide gives 5 * 100 / 2.54 = 196.85, rounded to 197; a height of 2.5
                // cm gives 98.43, rounded to 98.
                int labelBreit = System.Convert.ToInt32((ibc.LabelWidth * 100 / 2.54));//Breite
                int lablHoch = System.Convert.ToInt32((ibc.LabelHeight * 100 / 2.54));//Höhe
                document.DefaultPageSettings.PaperSize = new PaperSize("Konfigurierte Groesse", labelBreit, lablHoch);
            }
            // F2 shows two decimals, so a width of 5 reads "5.00".
            lblBarcodeKonfig.Text = "Drucker: " + pPrinterName + " - DPI: " + ibc.DPI + " - Breite: " + ibc.LabelWidth.ToString("F2") + " - Höhe: " + ibc.LabelHeight.ToString("F2");
            this.pbBarcode.Image = barcode;
            clsSprache.changeLanguage(this); //Globale Sprachumschaltung
        }
        private void document_PrintPage(Object sender, PrintPageEventArgs e)
        {
            double x = 0.0;
            double y = 0.0;

            // At the bitmap's size in hundredths of an inch (the page's unit), as .NET draws it; Mono
            // draws an image given no size pixel for pixel.
            Image image = this.pbBarcode.Image;
            // The image is drawn at the page origin, and the margins are zero. A 600-pixel-wide
            // bitmap at 300 DPI is drawn 600 * 100 / 300 = 200 hundredths of an inch wide, that is
            // 2 inches.
            e.Graphics.DrawImage(image, Convert.ToInt32(x), Convert.ToInt32(y), image.Width * 100f / image.HorizontalResolution, image.Height * 100f / image.VerticalResolution);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // For each record, the image and paper size must be set before Print, because the
                // PrintPage handler reads both from the form's state.
                foreach(object pObject in this._pObjects)
                {
                    BarcodeBuilder printBarcode = new BarcodeBuilder();
                    IBarcode ibc = this.GetBarcode(pObject, _optParameter);
                    Image barcode = printBarcode.GetBarcodeImage(ibc);
                    if (ibc.LabelWidth > 0 && ibc.LabelHeight > 0)
                    {//Das Papierformat nach Angabe im Barcode einstellen
                        int labelBreit = System.Convert.ToInt32((ibc.LabelWidth * 100 / 2.54));//Breite
                        int lablHoch = System.Convert.ToInt32((ibc.LabelHeight * 100 / 2.54));//Höhe
                        this.document.DefaultPageSettings.PaperSize = new PaperSize("Konfigurierte Groesse", labelBreit, lablHoch);
                    }
                    this.lblBarcodeKonfig.Text = "Drucker: " + this._pPrinterName + " - DPI: " + ibc.DPI + " - Breite: " + ibc.LabelWidth.ToString("F2") + " - Höhe: " + ibc.LabelHeight.ToString("F2");
                    // The shown image is disposed only once the new one is built, so each generated
                    // bitmap is released and a record that fails leaves the last one shown.
                    if (this.pbBarcode.Image != null)
                        this.pbBarcode.Image.Dispose();
                    this.pbBarcode.Image = barcode;
                    // Each Print call is a separate job of one page, since the handler never sets
                    // HasMorePages. A value of 3 sends three one-page jobs, and the control allows
                    // 1 to 50000.
                    for (int i = 0; i < this.numMenge.Value; i++)
                    {
                        this.document.Print();
                    }
                }
                // The form closes only after every record has printed. If an exception occurs, the
                // form stays open and the records printed before the failure are not repeated.
                this.Close();
            }
            catch (Exception ex)
            {
                // Every exception lands here with the printer message, including the
                // NotImplementedException that GetBarcode throws for an unsupported record type.
                GarbeRa.GarbeRa ex1 = new GarbeRa.GarbeRa("Die Druckereinstellungen sind ungültig. Stellen Sie sicher, dass der Drucker eingeschaltet und angeschlossen ist.", GarbeRaLevel.Error, ex);
                if (sender != null) ex1.Data.Add("sender", sender.ToString());
                GarbeRa.GarbeRaHandler handler = new GarbeRaHandler();
                handler.Handle(ex1);
            }
        }
        /// <summary>
        /// Erstellt ein Barcode objekt, um den Barcode anzudrucken. Die konvertierung von Barcode auf Bitmap wird in der frmBarcodePreview-Klasse mit dem BarcodeBuilder-Assembly erstellt
        /// </summary>
        /// <param name="obj">Objekt, das an das spezifische Barcode konvertiert wird</param>
        /// <returns>konvertierter Barcode</returns>
        public IBarcode GetBarcode(object obj)
        {
            return GetBarcode(obj, null);
        }
        /// <summary>
        /// nur für Benutzer relevant auf Standard = null für alle anderen
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="optParameter"></param>
        /// <returns></returns>
        public IBarcode GetBarcode(object obj, string optParameter)
        {
            IBarcode currentBarcode = null;
            string bcTyp = string.Empty;

            #region Switch
            //das jeweilige Barcode-Objekt wird aus dem RechteObjekt (was Barcode ist), gebildet
            if (obj.GetType() == typeof(Inventar))
            {
                currentBarcode = new InventarBarcode((Inventar)obj);
            }
            else if (obj.GetType() == typeof(Standort))
            {
                currentBarcode = new StandortBarcode((Standort)obj);
            }
            else if (obj.GetType() == typeof(Personal))
            {
                currentBarcode = new PersonalBarcode((Personal)obj);
            }
            else if (obj.GetType() == typeof(Kostenstelle))
            {
                currentBarcode = new KostenstellenBarcode((Kostenstelle)obj);
            }
            else if (obj.GetType() == typeof(Benutzer))
            {
                currentBarcode = new BenutzerBarcode((Benutzer)obj, optParameter);
            }
            else if (obj.GetType() == typeof(Firma))
            {
                currentBarcode = new FirmenBarcode((Firma)obj);
            }
            else if (obj is IBarcode)
            {
                // An object that is already a barcode is returned unchanged; it is tested after
                // the exact types.
                currentBarcode = (IBarcode)obj;
            }
            else throw new NotImplementedException();
            #endregion

            return currentBarcode;
        }

        /// <summary>
        /// Only Inventar, Standort and Personal get text. Other records are added as blank rows but
        /// keep their Tag, so selecting such a row still previews that record.
        /// </summary>
        private void frmBarcodePreviewMulti_Load(object sender, EventArgs e)
        {
            foreach (object pObject in this._pObjects)
            {
                ListViewItem li = new ListViewItem();
                li.Tag = pObject;
                //nach Objekttype unterscheiden
                if (pObject.GetType() == typeof(Inventar))
                {
                    Inventar item = (Inventar)pObject;
                    li.Text = item.Nummer;
                    li.SubItems.Add(item.Bezeichnung);
                }
                else if (pObject.GetType() == typeof(Standort))
                {
                    Standort item = (Standort)pObject;
                    li.Text = item.Barcode;
                    li.SubItems.Add(item.Bezeichnung);
                }
                else if (pObject.GetType() == typeof(Personal))
                {
                    Personal item = (Personal)pObject;
                    li.Text = item.Nummer;                    
                    li.SubItems.Add(item.Vorname + " " + item.Nachname);
                }
                else
                { }
                this.lvEintraege.Items.Add(li);
            }
        }

        /// <summary>
        /// SelectedIndexChanged also fires when an item is deselected; the count check skips that
        /// case. The old image is disposed before the new one replaces it, so repeated clicks do
        /// not keep old bitmaps alive.
        /// </summary>
        private void lvEintraege_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(this.lvEintraege.SelectedItems.Count > 0)
            {
                ListViewItem li = this.lvEintraege.SelectedItems[0];
                object pObject = li.Tag;

                BarcodeBuilder printBarcode = new BarcodeBuilder();
                IBarcode ibc = this.GetBarcode(pObject, _optParameter);
                Image barcode = printBarcode.GetBarcodeImage(ibc);
                if (ibc.LabelWidth > 0 && ibc.LabelHeight > 0)
                {//Das Papierformat nach Angabe im Barcode einstellen
                    int labelBreit = System.Convert.ToInt32((ibc.LabelWidth * 100 / 2.54));//Breite
                    int lablHoch = System.Convert.ToInt32((ibc.LabelHeight * 100 / 2.54));//Höhe
                    this.document.DefaultPageSettings.PaperSize = new PaperSize("Konfigurierte Groesse", labelBreit, lablHoch);
                }
                this.lblBarcodeKonfig.Text = "Drucker: " + this._pPrinterName + " - DPI: " + ibc.DPI + " - Breite: " + ibc.LabelWidth.ToString("F2") + " - Höhe: " + ibc.LabelHeight.ToString("F2");
                if (this.pbBarcode.Image != null)
                    this.pbBarcode.Image.Dispose();
                this.pbBarcode.Image = barcode;
            }
        }
    }    
}
