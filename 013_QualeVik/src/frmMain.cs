using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using GarbeRa;
using IxnoRix;
using IxnoRix.BarcodeBuilder;
using IxnoRix.Barcodes;
using WeifenLuo.WinFormsUI.Docking;
using ZenraVo.BLL;
using ZenraVo.ITF;
using QualeVik.BLL;

namespace QualeVik
{
    /// <summary>
    /// The Barcodedruckerei plugin and its tab: the inventory numbers SAP created
    /// (MOD_SAP_CREATED_INVENTNRS), newest first. Marked rows get a Bezeichnung or are printed as
    /// inventory labels on the printer set in the general settings (BD_PrinterName); a printed row
    /// is stamped Gedruckt.
    /// </summary>
    public class frmMain : DockContent, IPlugin
    {
        private string name = "Barcodedruckerei";
        private string codeKey = "QualeVik";
        private BarcodeDruckereiDB DB;

        private ToolStrip tsMain;
        private ToolStripButton tsbAktualisieren;
        private ToolStripButton tsbDrucken;
        private ToolStripTextBox tstBezeichnung;
        private ToolStripButton tsbBezeichnung;
        private DataGridView dgvBarcodes;

        public frmMain()
        {
            this.tsMain = new ToolStrip();
            this.tsbAktualisieren = new ToolStripButton("Aktualisieren");
            this.tsbDrucken = new ToolStripButton("Drucken");
            this.tstBezeichnung = new ToolStripTextBox();
            this.tsbBezeichnung = new ToolStripButton("Bezeichnung setzen");
            this.dgvBarcodes = new DataGridView();

            this.tsbAktualisieren.Name = "tsbAktualisieren";
            this.tsbAktualisieren.Click += delegate { LoadBarcodes(); };
            this.tsbDrucken.Name = "tsbDrucken";
            this.tsbDrucken.Click += delegate { Drucken(); };
            this.tstBezeichnung.AutoSize = false;
            this.tstBezeichnung.Name = "tstBezeichnung";
            this.tsbBezeichnung.Name = "tsbBezeichnung";
            this.tsbBezeichnung.Click += delegate { BezeichnungSetzen(); };
            this.tsMain.Name = "tsMain";
            this.tsMain.LayoutStyle = ToolStripLayoutStyle.Flow;
            this.tsMain.Items.AddRange(new ToolStripItem[] { tsbAktualisieren, tsbDrucken, new ToolStripSeparator(), tstBezeichnung, tsbBezeichnung });

            this.dgvBarcodes.Name = "dgvBarcodes";
            this.dgvBarcodes.Dock = DockStyle.Fill;
            this.dgvBarcodes.ReadOnly = true;
            this.dgvBarcodes.AllowUserToAddRows = false;
            this.dgvBarcodes.AllowUserToDeleteRows = false;
            this.dgvBarcodes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvBarcodes.MultiSelect = true;
            this.dgvBarcodes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvBarcodes.AlternatingRowsDefaultCellStyle.BackColor = Global.AlternateRowColor;

            // Fill view first, the toolbar last, so the toolbar is docked first and keeps the top.
            this.Controls.Add(this.dgvBarcodes);
            this.Controls.Add(this.tsMain);
            this.Name = "frmMain";
            this.Text = name;
        }

        #region IPlugin Member

        public DockContent Form
        {
            get { return this; }
        }

        public string PluginName
        {
            get { return this.name; }
        }

        public string CodeKey
        {
            get { return this.codeKey; }
        }

        public Image myIntroImage
        {
            get { return ZenraVo.GlobalData.ModBarcodeDruckerei; }
        }

        public Image myIntroImageHover
        {
            get { return ZenraVo.GlobalData.ModBarcodeDruckereiHover; }
        }

        public InventarExtension invExt
        {
            get { return null; }
        }

        public PersonalExtension personalExt
        {
            get { return null; }
        }

        public ObjektExtension objektExt
        {
            get { return null; }
        }

        public XmlDocument verwaltungXML
        {
            get { return null; }
        }

        public XmlDocument widgetXML
        {
            get { return null; }
        }

        public string objectID
        {
            get { return null; }
            set { }
        }

        public void Initialize(IPluginHost host)
        {
            Global.Host = host;
            Global.DAL = host.DAL;
            Global.CodeKey = CodeKey;
            Global.UserRights = host.UserRights;
            Global.BenutzerID = host.BenutzerID;
            Global.StandortDefinitionen = host.StandortDefinitionen;
            this.DB = new BarcodeDruckereiDB(host.DAL);
            Global.RefreshGlobalDBSettings();
        }

        /// <summary>
        /// Called by the host each time the tab is opened: the printer may have been changed in the
        /// general settings meanwhile, and SAP may have created new numbers.
        /// </summary>
        public void InitializeData()
        {
            Global.RefreshGlobalDBSettings();
            LoadBarcodes();
        }

        #endregion

        public void LoadBarcodes()
        {
            this.dgvBarcodes.DataSource = DB.GetAll();
        }

        /// <summary>The barcodes of the marked rows, in list order.</summary>
        private List<string> markierteBarcodes()
        {
            List<string> barcodes = new List<string>();
            foreach (DataGridViewRow row in this.dgvBarcodes.Rows)
                if (row.Selected)
                    barcodes.Add(Convert.ToString(((DataRowView)row.DataBoundItem)["Barcode"]));
            return barcodes;
        }

        public void BezeichnungSetzen()
        {
            DB.SetBezeichnung(this.tstBezeichnung.Text, markierteBarcodes());
            LoadBarcodes();
        }

        /// <summary>
        /// Prints one inventory label (the Inventar barcode template) per marked row, each as its own
        /// job on Global.PrinterName, and stamps the row as printed once its job is sent. A printer
        /// error stops at that row: the rows before it stay stamped.
        /// </summary>
        public void Drucken()
        {
            try
            {
                foreach (DataGridViewRow row in this.dgvBarcodes.Rows)
                {
                    if (!row.Selected) continue;
                    DataRowView drv = (DataRowView)row.DataBoundItem;
                    string barcode = Convert.ToString(drv["Barcode"]);
                    Inventar inventar = new Inventar(0, barcode, Convert.ToString(drv["Bezeichnung"]), null, null, null, null, null, null, 0);
                    drucken(new InventarBarcode(inventar));
                    DB.SetGedruckt(barcode);
                }
            }
            catch (Exception ex)
            {
                GarbeRa.GarbeRa ex1 = new GarbeRa.GarbeRa("Die Druckereinstellungen sind ungültig. Stellen Sie sicher, dass der Drucker eingeschaltet und angeschlossen ist.", GarbeRaLevel.Error, ex);
                GarbeRaHandler handler = new GarbeRaHandler();
                handler.Handle(ex1);
            }
            LoadBarcodes();
        }

        private void drucken(IBarcode ibc)
        {
            using (Image label = new BarcodeBuilder().GetBarcodeImage(ibc))
            using (PrintDocument document = new PrintDocument())
            {
                document.PrinterSettings.PrinterName = Global.PrinterName;
                if (ibc.LabelWidth > 0 && ibc.LabelHeight > 0)
                {//Das Papierformat nach Angabe im Barcode einstellen
                    int labelBreit = System.Convert.ToInt32((ibc.LabelWidth * 100 / 2.54));
                    int labelHoch = System.Convert.ToInt32((ibc.LabelHeight * 100 / 2.54));
                    document.DefaultPageSettings.PaperSize = new PaperSize("Konfigurierte Groesse", labelBreit, labelHoch);
                }
                // at the label's size in hundredths of an inch (the page's unit), as .NET draws it; Mono draws an image given no size pixel for pixel
                document.PrintPage += delegate (object sender, PrintPageEventArgs e) { e.Graphics.DrawImage(label, 0, 0, label.Width * 100f / label.HorizontalResolution, label.Height * 100f / label.VerticalResolution); };
                document.Print();
            }
        }
    }
}
