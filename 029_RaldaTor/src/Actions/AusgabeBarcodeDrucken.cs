/*
 * Prints the issue barcode for one inventory item. Do asks the AusgabeBarcode component for the
 * item's barcode using the host's data access and user rights, renders it to an image and opens a
 * preview dialog for the component's printer name. If no barcode comes back, or the printer is
 * rejected, the user gets a message box instead. The other members return fixed label, rights-key
 * and icon values for the two action interfaces.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using ElnoNoIvCTRInventar.Contract;
using RaldaTor.Component;
using RaldaTor.Contract;
using IxnoRix;

namespace RaldaTor.Actions
{
    public class AusgabeBarcodeDrucken : IInventarDetailsAction, IInventarAction
    {
        private Object _customObj;
        private PrintDocument document = new PrintDocument();
        private Image imageBarcode = null;
        private Form frm = new Form();

        public AusgabeBarcodeDrucken()
        {
        }
        public string Bezeichnung
        {
            get { return "Ausgabebarcode drucken"; }
        }

        public override string ToString()
        {
            return Bezeichnung;
        }


        #region Public Methods

        /// <summary>
        /// Each call fetches a fresh barcode for pInventarID and replaces imageBarcode with its
        /// rendered image. The preview is shown modally, so Do returns only after the user closes
        /// it.
        /// </summary>
        public void Do(int pInventarID)
        {
            RaldaTor.Component.AusgabeBarcode ausgabeBarcode = new RaldaTor.Component.AusgabeBarcode();
            IBarcode barcode = ausgabeBarcode.GetAusgabeBarcode(Global.Host.DAL, Global.Host.UserRights, pInventarID);

            // A null barcode means there is nothing to print, and the message says the item is not
            // currently issued to a person.
            if (barcode != null)
            {
                var barcodeBuilder = new IxnoRix.BarcodeBuilder.BarcodeBuilder();
                imageBarcode = barcodeBuilder.GetBarcodeImage(barcode);
                // Only InvalidPrinterException is caught, and only around building and showing the
                // preview. Any other exception from the dialog, or from the lookup and rendering
                // above, reaches the caller.
                try
                {
                    ZenraVo.CTR.frmBarcodePreview frm = new ZenraVo.CTR.frmBarcodePreview(ausgabeBarcode.PrinterName, imageBarcode, barcode);
                    frm.ShowDialog();
                }
                catch (InvalidPrinterException ex)
                {
                    MessageBox.Show(ex.Message, "Ausgabebarcode drucken", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            else
            {
                MessageBox.Show("Druck nicht möglich.\nArtikel ist aktuell nicht an eine Person ausgegeben!", "Ausgabebarcode drucken", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        public string RechteCodeKey
        {
            get { return "AusgabebarcodeDrucken"; }
        }


        public Image ActionIcon
        {
            get { return Properties.Resources.GlobalPrint; }
        }

        public Object CustomObject
        {
            get { return _customObj; }
            set { _customObj = value; }
        }

        #endregion
    }
}
