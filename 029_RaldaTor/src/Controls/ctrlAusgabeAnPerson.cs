/*
 * Runs a barcode-driven workflow for issuing inventory items to a person and taking them back,
 * with the scan text box as the only input. txtBarcode_KeyPress sorts each scan into a location, a
 * cost centre, a person or an item, and moves the shared state field from Personal to Artikel and
 * then to Artikel_Ausgabe or Artikel_Rücknahme. Pending items are collected in the embedded person
 * control through doAusgabe and doRuecknahme. When the info control raises AusgabeBestaetigt, the
 * handler books every pending item, prints labels and reports, and resets to Personal. The fields
 * person, kostenstelle and grund carry the current context between scans until that commit or a
 * change of person.
 */
using System;
using System.IO;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;

using System.Collections.Generic;
using System.Drawing.Imaging;
using ZenraVo.CTR;
using RaldaTor.Contract;
using ElnoNoIvContent.Contract;
using GarbeRa;
using ZenraVo.ITF;
using ZenraVo.BLL;
using System.Drawing.Printing;
using ZenraVo.DAL;
using IxnoRix;


namespace RaldaTor.Controls
{
	public class ctrlAusgabeAnPerson : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Workflow steps. Personal waits for a person scan. Artikel has a person and decides per
		/// item whether to issue or take back. The last two states lock the batch to one direction
		/// until it is confirmed.
		/// </summary>
		public enum Status
		{
			Personal,
			Artikel,
			Artikel_Ausgabe,
			Artikel_Rücknahme
		};

        /// <summary>
        /// Shows the reason tied to the current cost centre as "Kennung/Bezeichnung". It is built
        /// in code in the constructor, not by the designer.
        /// </summary>
        private System.Windows.Forms.Label lblGrund;

        #region attributes

        /// <summary>
        /// All four database helpers share the connection passed to the constructor and are created
        /// there, so none of them is null after construction.
        /// </summary>
        DataAccessSQLClient dal = null;
		PersonalDB pdb = null;
        KostenstellenDB kdb = null;
		InventarDB idb = null;
		StandortBuilder sdb = null;

        /// <summary>
        /// Cost centre picker placed in flowPnlKostenstelle. Its HasChanged event keeps the
        /// kostenstelle and grund fields in line with manual choices.
        /// </summary>
        private ZenraVo.CTR.HuDatenfeld<Kostenstelle> huDatenfeldKostenstelle;
		/// <summary>
		/// One print document is reused for every label. Its printer and paper settings are
		/// overwritten before each Print call.
		/// </summary>
		PrintDocument document = new PrintDocument();
		/// <summary>
		/// Image drawn by document_PrintPage. It is replaced before each item's labels are printed,
		/// so a page always shows the most recently built barcode.
		/// </summary>
		Image imageBarcode = null;

        /// <summary>
        /// Rows describing the bookings of the current confirmation. The table is cleared at the
        /// start of each commit and copied into the report DataSet.
        /// </summary>
        DataTable ErfolgteBuchungen_anPerson;

		/// <summary>
		/// Person, cost centre and reason of the running transaction. A null person means no person
		/// has been scanned since the last commit.
		/// </summary>
		ZenraVo.BLL.Personal person = null;
        ZenraVo.BLL.Kostenstelle kostenstelle = null;
        ZenraVo.BLL.Grund grund = null;

		private System.Windows.Forms.Label lblCaption;
		private System.Windows.Forms.GroupBox gbInfo;
		private System.Windows.Forms.GroupBox gbAuswahl;
		private System.Windows.Forms.GroupBox gbBarcodeEingabe;
		private System.Windows.Forms.Label lblBarcodetext;
		public System.Windows.Forms.TextBox txtBarcode;
		private ctrlAusgabeAnPerson_Person ctrlAusgabeAnPerson_Person1;
		private ctrlAusgabeAnPerson_Info ctrlAusgabeAnPerson_Info1;
		private System.Windows.Forms.ListView lvList;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.Timer timerBarcodeFocus;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.FlowLayoutPanel flowPnlKostenstelle;

        /// <summary>
        /// Current workflow step. It starts at Personal and is set back to Personal in Load and
        /// after every commit.
        /// </summary>
        private Status state = Status.Personal;
	
        #endregion

        #region constructor
		/// <summary>
		/// Builds the report table, the database helpers and the cost centre picker. The picker
		/// goes into flowPnlKostenstelle with lblGrund added after it, so the reason appears next
		/// to the picker.
		/// </summary>
		public ctrlAusgabeAnPerson(DataAccessSQLClient dal)
		{
			// Dieser Aufruf ist für den Windows.Forms-Klassenstellungsdesigner erforderlich.
			InitializeComponent();
            // Each column is added with no type and so is string-typed. This is why quantities are
            // stored through ToString when rows are added.
            ErfolgteBuchungen_anPerson = new DataTable();
            ErfolgteBuchungen_anPerson.TableName = "tbl_Inventarbuchungen";
            ErfolgteBuchungen_anPerson.Columns.Add("Inventarnummer");
            ErfolgteBuchungen_anPerson.Columns.Add("Inventarbezeichnung");
            ErfolgteBuchungen_anPerson.Columns.Add("Personalnummer");
            ErfolgteBuchungen_anPerson.Columns.Add("Name");
            ErfolgteBuchungen_anPerson.Columns.Add("Menge");
            ErfolgteBuchungen_anPerson.Columns.Add("Benutzername");
            ErfolgteBuchungen_anPerson.Columns.Add("Abteilung");

			this.dal = dal;

			pdb = new PersonalDB(this.dal);
            kdb = new KostenstellenDB(this.dal);
			idb = new InventarDB(this.dal, Global.UserRights);
			sdb = new StandortBuilder(this.dal);

            // The picker ignores user rights and offers only active cost centres from
            // Global.Kostenstellen.
            huDatenfeldKostenstelle = new HuDatenfeld<Kostenstelle>();
			huDatenfeldKostenstelle.ColorControl = Color.FromArgb(0,89,155);
			huDatenfeldKostenstelle.ColorPflichtfeld1 = Color.IndianRed;
			huDatenfeldKostenstelle.ColorPflichtfeld2 = Color.FromArgb(255,255,128);
			huDatenfeldKostenstelle.Pflichtfeld = false;
            huDatenfeldKostenstelle.Bezeichnung = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen22", Global.Host.CultureInfo);
			huDatenfeldKostenstelle.UserRights = Global.UserRights;
			huDatenfeldKostenstelle.IgnoreRights = true;

            huDatenfeldKostenstelle.Stammdaten = Global.Kostenstellen.Aktive;
			
            // Binding null starts the picker with no selection, matching the null kostenstelle
            // field.
            huDatenfeldKostenstelle.bindControl(null);
			huDatenfeldKostenstelle.HasChanged += new ZenraVo.CTR.HuDatenfeld<Kostenstelle>.HasChangedEventHandler(huDatenfeldKostenstelle_HasChanged);

            huDatenfeldKostenstelle.Location = new Point(3, 93);
            huDatenfeldKostenstelle.TabIndex = 107;
			
			// The picker receives the list of cost centre reasons, which its getGrund call later
			// draws from.
			huDatenfeldKostenstelle.SetKostenstellenGruende(idb.GetKostenstellenGruende());
			
			this.flowPnlKostenstelle.Controls.Add(huDatenfeldKostenstelle);
			
            // Pflichtfeld was set to false above and is raised to true only when a cost centre
            // change is enforced by configuration. The reason requirement follows its own
            // configuration flag.
            if (Global.KostenstellenWechselErzwingen) huDatenfeldKostenstelle.Pflichtfeld = true;
            huDatenfeldKostenstelle.SetKostenstellenGrundistPflicht(Global.KostenstellenWechsel_GrundErzwingen);
			
			lblGrund = new Label();
			lblGrund.Font = new Font("Microsoft Sans Serif", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblGrund.Dock = DockStyle.Fill;
			lblGrund.TextAlign = ContentAlignment.MiddleLeft;
			
			// lblGrund takes the panel width left over beside the picker.
			lblGrund.Width = flowPnlKostenstelle.Width - huDatenfeldKostenstelle.Width;
			
			flowPnlKostenstelle.Controls.Add(lblGrund);
		}
		
		/// <summary>
		/// Prepares the shared print document for issue labels. Nothing is changed unless label
		/// printing is switched on and a printer name for issues is configured; otherwise the
		/// document keeps its earlier settings.
		/// </summary>
		private void initPrinterSettingsAusgabe(IxnoRix.IBarcode barcode)
		{
			if (Global.BarcodeDrucken && Global.Host.PrinterNameAusgabeKK != null && Global.Host.PrinterNameAusgabeKK.Length > 0)
			{
				document.PrinterSettings.DefaultPageSettings.Margins.Left= 0;
				document.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
				document.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
				document.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;
				document.PrinterSettings.PrinterName = Global.Host.PrinterNameAusgabeKK;
				// Each Print call produces this many copies. The caller calls Print once per unit
				// issued, so the label count multiplies.
				document.PrinterSettings.Copies = (short) Global.BarcodeDruckMengeAusgabe;
				
				// The arithmetic treats the label size as centimetres and converts it to
				// hundredths of an inch, the unit PaperSize uses. For example, 5.08 becomes 200.
				// PaperSize's width argument receives the converted LabelWidth and its height
				// argument the converted LabelHeight. A zero or negative size leaves the paper
				// size unchanged.
				if (barcode.LabelWidth > 0 && barcode.LabelHeight > 0)
				{
					int height = (int)((barcode.LabelWidth * 100) / 2.54);
					int width = (int)((barcode.LabelHeight * 100) / 2.54);
					
					document.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize("Konfigurierte Groesse", height, width);
				}
				
				document.PrintPage +=new PrintPageEventHandler(document_PrintPage);
			}
		}
		
		/// <summary>
		/// Same preparation as initPrinterSettingsAusgabe, but it uses the take-back printer, the
		/// take-back copy count and the take-back print switch.
		/// </summary>
		private void initPrinterSettingsRuecknahme(IxnoRix.IBarcode barcode)
		{
			if (Global.BarcodeDruckenRuecknahme && Global.Host.PrinterNameRuecknahmeKK != null && Global.Host.PrinterNameRuecknahmeKK.Length > 0)
			{
				document.PrinterSettings.DefaultPageSettings.Margins.Left= 0;
				document.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
				document.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
				document.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;
				document.PrinterSettings.PrinterName = Global.Host.PrinterNameRuecknahmeKK;
				document.PrinterSettings.Copies = (short) Global.BarcodeDruckMengeRuecknahme;
				
				if (barcode.LabelWidth > 0 && barcode.LabelHeight > 0)
				{
					int height = (int)((barcode.LabelWidth * 100) / 2.54);
					int width = (int)((barcode.LabelHeight * 100) / 2.54);
					
					document.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize("Konfigurierte Groesse", height, width);
				}
				
				document.PrintPage +=new PrintPageEventHandler(document_PrintPage);
			}
		}
		
		/// <summary>
		/// Handles a manual change in the picker. It re-binds the chosen value, copies the cost
		/// centre and the picker's reason into the fields, and logs the outcome.
		/// </summary>
		private void huDatenfeldKostenstelle_HasChanged(object sender, EventArgs e)
        {
            huDatenfeldKostenstelle.bindControl(huDatenfeldKostenstelle.Wert);

            kostenstelle = huDatenfeldKostenstelle.Wert;
            // The local variable shadows the field, so the field is set explicitly on the next
            // line.
            Grund grund = huDatenfeldKostenstelle.getGrund();
            this.grund = grund;

            if (grund != null)
            {
                lblGrund.Text = grund.Kennung + "/" + grund.Bezeichnung;
            }
            else
            {
                lblGrund.Text = "";
            }

            // When a cost centre is chosen, the green message is logged only if a reason exists as
            // well. Clearing the cost centre always logs a message.
            if (kostenstelle != null)
            {
                String meldung = "Gescannten Inventaren wird die neue Kostenstelle ";
                if (kostenstelle.Nummer.Length > 0) meldung = meldung + kostenstelle.Nummer + "/";
                meldung = meldung + kostenstelle.Bezeichnung + " zugewiesen.";
                if (grund != null) addListViewEntry(1, meldung);
            }
            else
            {
                // Re-binding null resets the picker display after the selection was cleared.
                huDatenfeldKostenstelle.bindControl(null);
                String meldung = "Gescannten Inventaren wird keine neue Kostenstelle zugewiesen.";
                addListViewEntry(1, meldung);
            }
        }

		/// <summary>
		/// Draws the last built barcode image at the page origin. imageBarcode must therefore be
		/// set before document.Print is called. It is drawn at its size in hundredths of an inch (the
		/// page's unit), as .NET draws it; Mono draws an image given no size pixel for pixel.
		/// </summary>
		private void document_PrintPage(object sender,PrintPageEventArgs e)
		{
			// The image size in pixels is converted to hundredths of an inch. For example, a
			// 300-pixel-wide image at 300 dpi is drawn 100 units, one inch, wide.
			e.Graphics.DrawImage(imageBarcode,0,0,imageBarcode.Width * 100f / imageBarcode.HorizontalResolution,imageBarcode.Height * 100f / imageBarcode.VerticalResolution);
		}

        #endregion

        #region public events
        /// <summary>
        /// Raised after a location barcode has been scanned and the global Kleiderkammer location
        /// has been changed.
        /// </summary>
        public event EventHandler StandortChanged;
        #endregion

        #region private methods

        /// <summary>
        /// Resets the control to the person step each time it loads. It hooks the confirmation
        /// event and starts the timer that keeps focus on the scan box.
        /// </summary>
        private void ctrlAusgabeAnPerson_Load(object sender, System.EventArgs e)
		{
            // The person control gets the shared connection before it is reset, so any later
            // lookup uses the same database access.
            ctrlAusgabeAnPerson_Person1.setDAL(dal);

            ctrlAusgabeAnPerson_Info1.ResetText();
            ctrlAusgabeAnPerson_Info1.AusgabeBestaetigt +=new ctrlAusgabeAnPerson_Info.AusgabeBestaetigtDelegate(ctrlAusgabeAnPerson_Info1_AusgabeBestaetigt);

            ctrlAusgabeAnPerson_Person1.ResetPersonal();

			lvList.Items.Clear();

            // Together with the cleared log, this makes a reload begin a fresh transaction with no
            // person.
            state = Status.Personal;

            addListViewEntry(0,"Bitte Personalbarcode einscannen.");

            lblCaption.Text = "Ausgabe und Rücknahme von " + Global.InventarName;

            // The Tick handler is attached on every Load and the timer is started, so focus
            // returns to txtBarcode every 2000 ms as set in InitializeComponent.
            timerBarcodeFocus.Tick += new EventHandler(timerBarcodeFocus_Tick);
            timerBarcodeFocus.Start();
		}

        /// <summary>
        /// Pulls focus back to the scan box so that scanner input, which ends with Enter, always
        /// reaches txtBarcode_KeyPress.
        /// </summary>
        private void timerBarcodeFocus_Tick(object sender, EventArgs e)
        {
            txtBarcode.Focus();
        }

        /// <summary>
        /// Adds a timestamped line to the log list. Style -1 shows the line in red and plays the
        /// chord sound, 0 shows it in black and 1 in green. Any other value keeps the default
        /// colour.
        /// </summary>
        private void addListViewEntry(int pStyle, string pMessage)
        {
            // The time is shown to the minute in day.month.year form, for example "05.03.2024
            // 14:07".
            string date = DateTime.Now.ToString("dd.MM.yyyy HH:mm");
            ListViewItem item = new ListViewItem(date + ": " + pMessage);

            switch (pStyle)
            {
                case -1:
                    item.ForeColor = Color.Red;
                    System.Media.SoundPlayer player = new System.Media.SoundPlayer();
                    player.Stream = Properties.Resources.chord; player.Play();
                    break;
                case 0:
                    item.ForeColor = Color.Black;
                    break;
                case 1:
                    item.ForeColor = Color.Green;
                    break;
            }

            // Inserting at index 0 keeps the newest message at the top.
            lvList.Items.Insert(0, item);
        }

        /// <summary>
        /// Commits the pending batch after confirmation. For each item it moves the stock, records
        /// issue timestamps, notifies the content manager, prints labels and adds a report row. It
        /// then starts a report and resets everything to the person step. In the Personal or
        /// Artikel state no booking is made, but the reset still runs.
        /// </summary>
        private void ctrlAusgabeAnPerson_Info1_AusgabeBestaetigt(object sender, EventArgs e)
        {
            // The content manager may be missing from the service container. It is only used when
            // it is not null.
            IContentManager cManager = (IContentManager)Global.Host.ServiceContainer.GetService(typeof(IContentManager));

            BenutzerDB BenutzerDB = new BenutzerDB(dal);
            // The logged-in user supplies the issuer name for report rows and for the
            // "Ausgebender" report parameter.
            ZenraVo.BLL.Benutzer Ben = BenutzerDB.GetBenutzer(Global.Host.BenutzerID);

            DateTime jetzt = DateTime.Now;
            // The "s" format gives the sortable pattern yyyy-MM-ddTHH:mm:ss. It is stored as the
            // item's first and last issue time.
            String zeitstempel = jetzt.ToString("s");

            // Issue branch: pending entries from getInventarToADD, each with its source location
            // and quantity, are booked to person.
            if (state == Status.Artikel_Ausgabe)
            {
                // Clearing here keeps rows from an earlier confirmation out of this report.
                ErfolgteBuchungen_anPerson.Rows.Clear();
                List<ctrlAusgabeAnPerson_Person.InventarToAdd> InventarToAdd = ctrlAusgabeAnPerson_Person1.getInventarToADD();
                ZenraVo.BLL.StandortWechsel standortWechsel = new StandortWechsel(this.idb, Global.BenutzerID);

                foreach (ctrlAusgabeAnPerson_Person.InventarToAdd item in InventarToAdd)
                {
                    // With a cost centre selected, the move also changes the cost centre. A
                    // missing reason is passed as -1.
                    if (kostenstelle != null)
                    {
                        int KostenstId = -1;
                        KostenstId = kostenstelle.ID;
                        int GrundId = -1;
                        if (grund != null) GrundId = grund.ID;
                        standortWechsel.Do_StandortWechselMitKST(item.Inventar.ID, item.Standort, person, item.Menge, "mit Kostenstellenwechsel", KostenstId, GrundId);
                    }
                    else
                    {
			            // Without a cost centre, a plain location change is booked from the item's
			            // source location to the person.
			            standortWechsel.Do_StandortWechsel(item.Inventar.ID, item.Standort, person, item.Menge, null);
                    }


                    // KK_ERSTE_AUSGABE is written only when the item has no value for it yet, so
                    // it keeps the first issue time. KK_LETZTE_AUSGABE is overwritten on every
                    // issue.
                    string ErsteAusgabe = idb.getinventarDatenByCodeFlag(item.Inventar.ID, "KK_ERSTE_AUSGABE");
                    if (ErsteAusgabe == null)
                    {
                        idb.update_Or_Assign_Inventar_Daten(item.Inventar.ID, "KK_ERSTE_AUSGABE", zeitstempel, Global.BenutzerID);
                    }
                    idb.update_Or_Assign_Inventar_Daten(item.Inventar.ID, "KK_LETZTE_AUSGABE", zeitstempel, Global.BenutzerID);

                    // Other parts of the host are told that this inventory object changed, with
                    // the "I" marker.
                    if (cManager != null && item.Inventar != null)
                        cManager.BuinessObjectChanged(this, item.Inventar, "I");

                    addListViewEntry(1, Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen28", Global.Host.CultureInfo) + item.Inventar.Nummer + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen29", Global.Host.CultureInfo));

                    // The label content comes from GetAusgabeBarcode for this item and person. The
                    // image is built once per item and then printed once per unit.
                    if (Global.BarcodeDrucken)
                    {
                        RaldaTor.Component.AusgabeBarcode ausgabeBC = new RaldaTor.Component.AusgabeBarcode();
                        IxnoRix.IBarcode barcode = ausgabeBC.GetAusgabeBarcode(Global.DAL, Global.UserRights, item.Inventar.ID, person.ID);
                        IxnoRix.BarcodeBuilder.BarcodeBuilder barcodeBuilder = new IxnoRix.BarcodeBuilder.BarcodeBuilder();
                        imageBarcode = barcodeBuilder.GetBarcodeImage(barcode);
                        // One Print per unit, each with the configured copy count. For example, a
                        // quantity of 2 with 3 copies gives 6 labels. A failed print is passed to
                        // the GarbeRa handler and logged in red, and the loop goes on with the
                        // next unit.
                        for (int i = 0; i < item.Menge; i++)
                        {
                            try
                            {
                                initPrinterSettingsAusgabe(barcode);
                                document.Print();
                                addListViewEntry(1, Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen28", Global.Host.CultureInfo) + item.Inventar.Nummer + " wurde " + Global.BarcodeDruckMengeAusgabe + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen31", Global.Host.CultureInfo));
                            }
                            catch (Exception ex)
                            {
                                GarbeRa.GarbeRa HIv = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                                if (sender != null) HIv.Data.Add("sender", sender.ToString());
                                GarbeRa.GarbeRaHandler exceptionHandler = new GarbeRa.GarbeRaHandler();
                                exceptionHandler.Handle(HIv);
                                addListViewEntry(-1, Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen28", Global.Host.CultureInfo) + item.Inventar.Nummer + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen32", Global.Host.CultureInfo));
                            }
                        }
                    }

                    // A person without a department gets an empty department column.
                    string Abteilung = "";
                    if (person.Abteilung != null)
                    {
                        Abteilung = person.Abteilung.Bezeichnung;
                    }

                    //ich glaub, hier wird gespeichert, welche Inventare an wen und von wem ausgegeben wurden
                    //ist für den Bericht 
                    ErfolgteBuchungen_anPerson.Rows.Add(new object[] { item.Inventar.Nummer
                                                                    , item.Inventar.Bezeichnung
                                                                    , person.Nummer
                                                                    , person.ToString()
                                                                    , item.Menge.ToString()
                                                                    , Ben.Vorname + " " + Ben.Nachname
                                                                    , Abteilung});

                }

                addListViewEntry(1, Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen33", Global.Host.CultureInfo) + person.ToString() + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen34", Global.Host.CultureInfo));

                // Copy is added instead of the field's table because a DataTable can belong to
                // only one DataSet. The field is also cleared on the next commit.
                DataSet ds = new DataSet();

                ds.DataSetName = "DSPersonal_Inventarzubuchungen";
                ds.Tables.Add(ErfolgteBuchungen_anPerson.Copy());

                Hashtable ht = new Hashtable();
                ht.Add("Ausgebender", Ben.Vorname + " " + Ben.Nachname);

                if (Global.PrintBericht)
                {
                    // The resource path repeats ReportBasis twice. For example, a base of "R"
                    // gives "R.R.Inventarzubuchungen". The report is produced only when
                    // PrintBericht is set.
                    string reportPath = Global.ReportBasis + "." + Global.ReportBasis + ".Inventarzubuchungen";

                    Global.Host.newReport(reportPath, ht, ds, Global.PrintPreview, Global.DruckMengeBericht);
                }

            }
            else if (state == Status.Artikel_Rücknahme)
            {
                // Take-back branch: every pending entry from getInventarToREM is booked from the
                // person back to the Kleiderkammer location.
                ErfolgteBuchungen_anPerson.Rows.Clear();
                ZenraVo.BLL.StandortWechsel standortWechsel = new StandortWechsel(this.idb, Global.BenutzerID);
                List<ctrlAusgabeAnPerson_Person.InventarToRemove> InventarToRemove = ctrlAusgabeAnPerson_Person1.getInventarToREM();
                // The target is always the configured Kleiderkammer location. If it is not found,
                // nothing is booked and a red message is logged instead.
                Standort standortQuelle = Global.Standorte.Get(Global.StandortIDKleiderkammer);
                
                
                if (standortQuelle != null)
                {

                    foreach (ctrlAusgabeAnPerson_Person.InventarToRemove item in InventarToRemove)
                    {
                        if (kostenstelle != null)
                        {
                            int KostenstId = -1;
                            KostenstId = kostenstelle.ID;
                            int GrundId = -1;
                            if (grund != null) GrundId = grund.ID;
                            // The person comes before the location in this call, the reverse order
                            // of the issue booking. The decimal cast matches the quantity
                            // parameter.
                            standortWechsel.Do_StandortWechselMitKST(item.Inventar.ID, person, standortQuelle, (decimal)item.Menge, "mit Kostenstellenwechsel", KostenstId, GrundId);
                        }
                        else
                        {
                            standortWechsel.Do_StandortWechsel(item.Inventar.ID, person, standortQuelle, (decimal)item.Menge, null);
                        }

                        addListViewEntry(1, Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen28", Global.Host.CultureInfo) + item.Inventar.Nummer + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen29", Global.Host.CultureInfo));


                        // Take-back labels are built from the target location and the item, using
                        // the take-back printer settings. Otherwise printing follows the issue
                        // loop, with one Print per unit.
                        if (Global.BarcodeDruckenRuecknahme)
                        {
                            IxnoRix.BarcodeBuilder.BarcodeBuilder barcodeBuilder = new IxnoRix.BarcodeBuilder.BarcodeBuilder();

                            IxnoRix.IBarcode barcode = new RaldaTor.Barcodes.RuecknahmeBarcodeKK(standortQuelle, item.Inventar);

                            imageBarcode = barcodeBuilder.GetBarcodeImage(barcode);
                            for (int i = 0; i < item.Menge; i++)
                            {
                                try
                                {
                                    initPrinterSettingsRuecknahme(barcode);
                                    document.Print();
                                    addListViewEntry(1, Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen28", Global.Host.CultureInfo) + item.Inventar.Nummer + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen30", Global.Host.CultureInfo) + Global.BarcodeDruckMengeRuecknahme + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen31", Global.Host.CultureInfo));
                                }
                                catch (Exception ex)
                                {
                                    GarbeRa.GarbeRa HIv = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                                    if (sender != null) HIv.Data.Add("sender", sender.ToString());
                                    GarbeRa.GarbeRaHandler exceptionHandler = new GarbeRa.GarbeRaHandler();
                                    exceptionHandler.Handle(HIv);
                                    addListViewEntry(-1, Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen28", Global.Host.CultureInfo) + item.Inventar.Nummer + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen32", Global.Host.CultureInfo));
                                }
                            }
                        }

                        string Abteilung = "";
                        if (person.Abteilung != null)
                        {
                            Abteilung = person.Abteilung.Bezeichnung;
                        }

                        ErfolgteBuchungen_anPerson.Rows.Add(new object[] { item.Inventar.Nummer
                                                                , item.Inventar.Bezeichnung
                                                                , person.Nummer
                                                                , person.ToString()
                                                                , item.Menge.ToString()
                                                                , Ben.Vorname + " " + Ben.Nachname
                                                                , Abteilung});


                        // Unlike the issue branch, the notification is sent after the report row
                        // is added.
                        if (cManager != null && item.Inventar != null) cManager.BuinessObjectChanged(this, item.Inventar, "I");
                    }



                    addListViewEntry(1, Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen36", Global.Host.CultureInfo) + person.ToString() + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen34", Global.Host.CultureInfo));

                    DataSet ds = new DataSet();

                    ds.DataSetName = "DSPersonal_Inventarzubuchungen";
                    ds.Tables.Add(ErfolgteBuchungen_anPerson.Copy());

                    Hashtable ht = new Hashtable();
                    ht.Add("Ausgebender", Ben.Vorname + " " + Ben.Nachname);

                    if (Global.PrintBericht)
                    {
                        // Same doubled ReportBasis path as for issues, ending in
                        // Inventarrueckbuchungen.
                        string reportPath = Global.ReportBasis + "." + Global.ReportBasis + ".Inventarrueckbuchungen";

                        Global.Host.newReport(reportPath,
                                            ht, ds, Global.PrintPreview, Global.DruckMengeBericht);
                    }

                }
                else
                {
                    addListViewEntry(-1, Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen36", Global.Host.CultureInfo) + person.ToString() + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen37", Global.Host.CultureInfo));
                }
            }

            // This reset runs after any branch. Setting person to null makes the next
            // setProcessPersonal clear the cost centre and reason even if the same person is
            // scanned again.
            ctrlAusgabeAnPerson_Info1.SetStep(1);
            ctrlAusgabeAnPerson_Info1.SetStatus(ctrlAusgabeAnPerson_Info.State.None);
            lblCaption.Text = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen27", Global.Host.CultureInfo) + Global.InventarName;
            person = null;
            state = Status.Personal;
            ctrlAusgabeAnPerson_Person1.ResetPersonal();
            txtBarcode.Focus();



            // Writes the Kleiderkammer location's full name to the console when that location
            // exists.
            Standort standortKleiderkammer = Global.Standorte.Get(Global.StandortIDKleiderkammer);
            if (standortKleiderkammer != null) Console.WriteLine("STANDORT::::::" + standortKleiderkammer.BezeichnungKomplett);

        }
		
		/// <summary>
		/// Adds up the quantities already pending for issue of this item from this source location.
		/// For example, two pending entries of 1 give 2. That total is compared with the stock in
		/// doAusgabe.
		/// </summary>
		private decimal getMengeVorgemerkt(int pInventarID, int pStandortID)
		{
			decimal Menge = 0;
            List<ctrlAusgabeAnPerson_Person.InventarToAdd> Inventartransfer = ctrlAusgabeAnPerson_Person1.getInventarToADD();
            foreach (ctrlAusgabeAnPerson_Person.InventarToAdd item in Inventartransfer)
            {
                if (item.Inventar.ID == pInventarID && item.Standort.ID == pStandortID) Menge = Menge + item.Menge;
            }
			return Menge;
		}

        /// <summary>
        /// Adds up the quantities already pending for take-back of this item across all entries,
        /// whatever their location. doRuecknahme compares the total with the person's holding.
        /// </summary>
        private decimal getMengeVorgemerktRuecknahme(int pInventarID)
        {
            decimal Menge = 0;
            List<ctrlAusgabeAnPerson_Person.InventarToRemove> Inventartransfer = ctrlAusgabeAnPerson_Person1.getInventarToREM();
            foreach (ctrlAusgabeAnPerson_Person.InventarToRemove item in Inventartransfer)
            {
                if (item.Inventar.ID == pInventarID) Menge = Menge + item.Menge;
            }
            return Menge;
        }

		/// <summary>
		/// Handles one scan when Enter is pressed. The order of the checks decides the meaning of
		/// the scan: a location first, then a cost centre prefix, and only then a person or an
		/// item, depending on state. The box is cleared and focused again afterwards.
		/// </summary>
		private void txtBarcode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				string barcode = txtBarcode.Text;
				bool isStandort = false;
				
				
				// StandortResolver tries to turn the barcode into an object. Only an exact
				// ZenraVo.BLL.Standort type counts as a location scan; other resolved objects fall
				// through to the later checks.
				StandortResolver standortResolver = new StandortResolver(dal, Global.Host.StandortDefinitionen.Stationaere, Global.Standorte);
				object objectResolved = standortResolver.resolve(barcode);
				if (objectResolved != null)
				{
					if (objectResolved.GetType().Equals(typeof(ZenraVo.BLL.Standort)))
					{
						isStandort = true;
					}
				}

				if (isStandort)
				{
					// When an item is scanned in the Artikel step, the issue source is first reset
					// to the main Kleiderkammer location. After that, the scanned location becomes
					// the current Kleiderkammer location and listeners are notified.
					if (state == Status.Artikel)
					{
						// bei der Ausgabe ist Quelle immer die Kleiderkammer.
						Global.SOAusgabe = Global.Standorte.Get(Global.StandortIDKleiderkammer);
					}
					
					Standort childSO = (Standort)objectResolved;
					Global.SetKleiderkammerStandort(childSO.ID);
					
					if (StandortChanged != null)
						StandortChanged(this, EventArgs.Empty);
				}
				else if (barcode.StartsWith(Global.Kostenstellenpraefix_Ausgabe)
					|| barcode.StartsWith(Global.Kostenstellenpraefix_Ruecknahme) && !(state == Status.Artikel_Rücknahme)
					)
				{
                    // An unknown cost centre barcode only logs a red message and leaves the
                    // current selection as it was.
                    Kostenstelle gescannteKostenstelle = getKostenstelle(barcode);

					// wenn zum Barcode auch ein Grund gespeichert ist --> Anzeigen
					if (gescannteKostenstelle != null)
					{
						// The text after the prefix and the cost centre number is read as the
						// reason key. For example, a 2-character prefix with Nummer "4711" leaves
						// everything from index 6 onward. The field grund is replaced even if no
						// reason is found.
						Grund kostenstellenGrund = kdb.GetGrund(barcode.Substring(gescannteKostenstelle.Praefix.Length + gescannteKostenstelle.Nummer.Length));
                        this.grund = kostenstellenGrund;

						if (kostenstellenGrund != null)
						{
							lblGrund.Text = kostenstellenGrund.Kennung + "/" + kostenstellenGrund.Bezeichnung;
						}
						else
						{
							lblGrund.Text = "";
						}

						String meldung = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen23", Global.Host.CultureInfo);
						if (gescannteKostenstelle.Nummer.Length > 0) meldung = meldung + gescannteKostenstelle.Nummer + "/";
						meldung = meldung + gescannteKostenstelle.Bezeichnung + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen24", Global.Host.CultureInfo);

						// When a reason is required, a cost centre scanned without one is rejected
						// and not bound, although grund has already been set to null. Without that
						// requirement, the cost centre is always taken over.
						if (Global.KostenstellenWechsel_GrundErzwingen)
						{
							if (kostenstellenGrund != null)
							{
								huDatenfeldKostenstelle.bindControl(gescannteKostenstelle);
                                kostenstelle = gescannteKostenstelle;
								meldung = meldung + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen38", Global.Host.CultureInfo) + kostenstellenGrund.Kennung + ", " + kostenstellenGrund.Bezeichnung;
								addListViewEntry(1, meldung);
							}
							else
							{
								meldung = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen39", Global.Host.CultureInfo);
								addListViewEntry(-1, meldung);
							}
						}
						else
						{
							huDatenfeldKostenstelle.bindControl(gescannteKostenstelle);
                            kostenstelle = gescannteKostenstelle;
							if (kostenstellenGrund != null) meldung = meldung + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen38", Global.Host.CultureInfo) + kostenstellenGrund.Kennung + ", " + kostenstellenGrund.Bezeichnung;
							addListViewEntry(1, meldung);
						}
                    }
                    else addListViewEntry(-1, Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen40", Global.Host.CultureInfo) + barcode + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen41", Global.Host.CultureInfo));
				}
                else
                {
                    // Barcodes that are neither a location nor a cost centre are handled by state.
                    // A person scan is tried first in every state, so a valid personnel barcode
                    // never counts as an item.
                    switch (state)
                    {
                        // In the first step only a person is accepted. Anything else logs a red
                        // message.
                        case Status.Personal:
                            Personal gescanntesPersonal = getPersonal(barcode);
                            if (gescanntesPersonal != null)
                            {
                                setProcessPersonal(gescanntesPersonal);
                            }
                            else
                            {
                                addListViewEntry(-1, Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen42", Global.Host.CultureInfo) + barcode + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen41", Global.Host.CultureInfo));
                            }
                            break;
                        // In the Artikel step, a person scan switches the person. Otherwise the
                        // barcode is treated as an item, and the stock decides whether it is
                        // issued or taken back.
                        case Status.Artikel:
                            Personal personalArtikelAusAngehängt = getPersonal(barcode);
                            if (personalArtikelAusAngehängt != null) setProcessPersonal(personalArtikelAusAngehängt);
                            else
                            {

                                // With enforced cost centre changes, no item is accepted until a
                                // cost centre is set. The break leaves the whole switch.
                                if (Global.KostenstellenWechselErzwingen)
                                {
                                    if (kostenstelle == null)
                                    {
                                        addListViewEntry(-1, Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen44", Global.Host.CultureInfo));
                                        break;
                                    }
                                }

                                // Items can be sorted only while the configured Kleiderkammer
                                // location is loaded. Otherwise a red message is logged.
                                if (Global.Standorte.Contains(Global.StandortIDKleiderkammer))
                                {

                                    // Artikel prüfen

                                    decimal MengeKK = 0;
                                    decimal MengePerson = 0;
                                    bool Ausgabe = false;

                                    // getInventar logs its own message when it returns null, so
                                    // nothing more is logged here.
                                    Inventar inventarArtikelAusAngehängt = getInventar(barcode);
                                    if (inventarArtikelAusAngehängt != null)
                                    {
                                        // An item outside the user's rights is reported in a modal
                                        // MessageBox, not in the log.
                                        if (Global.UserRights.hasInventarRight(inventarArtikelAusAngehängt))
                                        {
                                            // The state Artikel is reached only through
                                            // setProcessPersonal, so person is set here.
                                            MengePerson = pdb.getInventarMengePersonal(inventarArtikelAusAngehängt.ID, person.ID);

                                            List<InventarStandort> standortList = idb.getStandorteByInventar(inventarArtikelAusAngehängt.ID);
                                            if (standortList.Count > 0)
                                            {
                                                // Stock is taken from the main Kleiderkammer
                                                // location. Only if it holds no entry are the child
                                                // locations searched, and the first child with an
                                                // entry supplies the quantity.
                                                InventarStandort inventarStandort = standortList.Find(delegate(InventarStandort standortToFind) { return standortToFind.StandortID == Global.StandortIDKleiderkammer; });
                                                if (inventarStandort != null) MengeKK = inventarStandort.Menge;
                                                else
                                                {
                                                    Global.SetKleiderkammerStandort(Global.StandortIDKleiderkammer);
                                                    if (Global.Kleiderkammerstandorte != null)
                                                    {
                                                        foreach (Standort childSO in Global.Kleiderkammerstandorte.Values)
                                                        {
                                                            inventarStandort = standortList.Find(delegate(InventarStandort standortToFind) { return standortToFind.StandortID == childSO.ID; });

                                                            if (inventarStandort != null)
                                                            {
                                                                MengeKK = inventarStandort.Menge;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            // Stock in both places leaves the choice to the user:
                                            // Yes issues, any other answer takes back. Stock on
                                            // one side picks that direction. None on either side
                                            // logs an error and stops. For example, Kleiderkammer
                                            // 0 and person 2 gives a take-back.
                                            if (MengeKK > 0 && MengePerson > 0)
                                            {
                                                WeltaZo.Controls.MessageBoxAusgabeRuecknahme msgBox = new WeltaZo.Controls.MessageBoxAusgabeRuecknahme();

                                                System.Media.SoundPlayer player = new System.Media.SoundPlayer();
                                                player.Stream = Properties.Resources.chord; player.Play();

                                                if (msgBox.ShowDialog() == DialogResult.Yes)
                                                {
                                                    Ausgabe = true;
                                                }
                                                else
                                                {
                                                    Ausgabe = false;
                                                }
                                            }
                                            else
                                            {
                                                if (MengeKK == 0 && MengePerson == 0)
                                                {
                                                    addListViewEntry(-1, Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen45", Global.Host.CultureInfo));
                                                    break;
                                                }
                                                else if (MengeKK > 0)
                                                {
                                                    Ausgabe = true;
                                                }
                                                else
                                                {
                                                    Ausgabe = false;
                                                }
                                            }


                                            if (Ausgabe)
                                            {
                                                doAusgabe(inventarArtikelAusAngehängt);
                                            }
                                            else
                                            {
                                                doRuecknahme(inventarArtikelAusAngehängt);
                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show(Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen46", Global.Host.CultureInfo));
                                        }

                                    }
                                }
                                else
                                {
                                    addListViewEntry(-1, Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen47", Global.Host.CultureInfo));
                                    break;
                                }
                            }
                            break;
                        // During an issue batch a person scan needs confirmation before switching.
                        // Other barcodes are added as further issues, with the same cost centre
                        // requirement as in the Artikel step.
                        case Status.Artikel_Ausgabe:
                            Personal personalArtikelAusgabe = getPersonal(barcode);
                            if (personalArtikelAusgabe != null)
                            {
                                if (MessageBox.Show(Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen48", Global.Host.CultureInfo) + person.ToString() + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen49", Global.Host.CultureInfo), Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen50", Global.Host.CultureInfo) + Global.Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    setProcessPersonal(personalArtikelAusgabe);
                                }
                            }
                            else
                            {
                                if (Global.KostenstellenWechselErzwingen)
                                {
                                    if (kostenstelle == null)
                                    {
                                        addListViewEntry(-1, Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen71", Global.Host.CultureInfo));
                                        break;
                                    }
                                }
                                Inventar inventarArtikelAusgabe = getInventar(barcode);
                                if (inventarArtikelAusgabe != null)
                                {
                                    doAusgabe(inventarArtikelAusgabe);
                                }
                            }
                            break;
                        // Mirrors the issue batch: after confirmation a person scan switches the
                        // person, and other barcodes are added as further take-backs.
                        case Status.Artikel_Rücknahme:
                            Personal personalArtikelRuecknahme = getPersonal(barcode);
                            if (personalArtikelRuecknahme != null)
                            {
                                if (MessageBox.Show(Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen51", Global.Host.CultureInfo) + person.ToString() + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen49", Global.Host.CultureInfo), Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen50", Global.Host.CultureInfo) + Global.Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    setProcessPersonal(personalArtikelRuecknahme);
                                }
                            }
                            else
                            {
                                if (Global.KostenstellenWechselErzwingen)
                                {
                                    if (kostenstelle == null)
                                    {
                                        addListViewEntry(-1, Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen52", Global.Host.CultureInfo));
                                        break;
                                    }
                                }
                                Inventar inventarArtikelRuecknahme = getInventar(barcode);
                                if (inventarArtikelRuecknahme != null)
                                {
                                    doRuecknahme(inventarArtikelRuecknahme);
                                }
                            }
                            break;
                    }
                }
				
				// Emptying the box after every Enter makes each scan start from empty text.
				txtBarcode.Text = "";
				txtBarcode.Focus();
			}
		}

        /// <summary>
        /// Looks up a cost centre by the full scanned text, prefix included. The result may be
        /// null.
        /// </summary>
        private Kostenstelle getKostenstelle(String pBarcode)
        {
            return kdb.GetKostenstelle(pBarcode);
        }

        /// <summary>
        /// A leading "PO" is removed before the lookup, so "PO1234" and "1234" look up the same
        /// personnel number. Any other text is passed on unchanged.
        /// </summary>
        private Personal getPersonal(String pBarcode)
        {
            ZenraVo.BLL.Personal Personal = null;
            String personalBarcode = pBarcode;
            
            if (personalBarcode.StartsWith("PO"))
            {
                personalBarcode = personalBarcode.Substring(2);
                Personal = pdb.GetPersonal(personalBarcode);

            }
            else
            {
                Personal = pdb.GetPersonal(personalBarcode);
            }
            
            return Personal;
        }

        /// <summary>
        /// Finds an item by its number through a parameterised query. It returns the item only when
        /// its product group carries at least one attribute from Global.usedAttributes; otherwise
        /// it logs red and returns null. An empty usedAttributes therefore rejects every item.
        /// </summary>
        private Inventar getInventar(String pBarcode)
        {
            DataAccessParameterCollection parameterCol = new DataAccessParameterCollection();
            ZenraVo.BLL.Inventar Inventar = null; 
            parameterCol.Add("@INVENTARNUMMER", pBarcode, SqlDbType.VarChar);

            string InventarID = dal.getScalar("SELECT ID FROM TBL_INVENTAR WHERE INVENTARNUMMER = @INVENTARNUMMER", parameterCol);

            // A null scalar means no item has this number.
            if (InventarID != null)
            {
                ZenraVo.BLL.Inventar _Inventar = idb.getInventar(Convert.ToInt32(InventarID)); 

                bool CheckAttribute = false;

                foreach (string Attributes in Global.usedAttributes)
                {
                    if (_Inventar.Warengruppe.Attribute.Contains(Attributes))
                    {
                        CheckAttribute = true;
                        break;
                    }
                }

                if (CheckAttribute)
                {
                    Inventar = _Inventar;
                }
                else
                {
                    addListViewEntry(-1, Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen53", Global.Host.CultureInfo) + pBarcode + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen54", Global.Host.CultureInfo));
                }
            }
            else
            {
                addListViewEntry(-1, Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen53", Global.Host.CultureInfo) + pBarcode + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen41", Global.Host.CultureInfo));
            }
            return Inventar;
        }

		/// <summary>
		/// Moves to the Artikel step for the given person. A different person, or none before,
		/// clears the cost centre, the reason and the picker first, because those are tied to the
		/// person.
		/// </summary>
		private void setProcessPersonal(ZenraVo.BLL.Personal pPersonal)
		{
			ctrlAusgabeAnPerson_Info1.SetStep(2);
			ctrlAusgabeAnPerson_Info1.SetStatus(ctrlAusgabeAnPerson_Info.State.None);
			state = Status.Artikel;
            lblCaption.Text = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen27", Global.Host.CultureInfo) + Global.InventarName;
			
			if (person == null || person.ID != pPersonal.ID)
			{
				// Kostenstelle ist an Personal gebunden --> wird an dieser Stelle zurückgesetzt
                kostenstelle = null;
				lblGrund.Text = "";
				grund = null;
				huDatenfeldKostenstelle.bindControl(null);

                String meldung = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen25", Global.Host.CultureInfo) + Global.InventarName;
				addListViewEntry(1,meldung);
			}
			
			// The person is set after the comparison above, which needs the previous value.
			person = pPersonal;
			ctrlAusgabeAnPerson_Person1.SetPersonal(person);
			
			addListViewEntry(0,Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen55", Global.Host.CultureInfo) + person.ToString() + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen56", Global.Host.CultureInfo));
		}
		
		/// <summary>
		/// Adds one pending issue. Only the first item, scanned in Artikel, switches the step to
		/// Artikel_Ausgabe. Later calls only add to the list in the person control.
		/// </summary>
		private void setProcessArtikelAusgabe(ZenraVo.BLL.Inventar pInventar, ZenraVo.BLL.Standort pQuelle, int pMenge)
		{
			
			if (state == Status.Artikel)
			{
				ctrlAusgabeAnPerson_Info1.SetStep(3);
				ctrlAusgabeAnPerson_Info1.SetStatus(ctrlAusgabeAnPerson_Info.State.Ausgabe);
				state = Status.Artikel_Ausgabe;
                lblCaption.Text = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen57", Global.Host.CultureInfo) + Global.InventarName;

                addListViewEntry(0, Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen58", Global.Host.CultureInfo));

			}
			ctrlAusgabeAnPerson_Person1.AddInventar(pInventar, pQuelle, pMenge);
            addListViewEntry(0, Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen59", Global.Host.CultureInfo) + pInventar.Nummer + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen60", Global.Host.CultureInfo));
            addListViewEntry(0, Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen61", Global.Host.CultureInfo));
		}

		/// <summary>
		/// Adds one pending take-back. Only the first item switches the step to Artikel_Rücknahme,
		/// like setProcessArtikelAusgabe.
		/// </summary>
		private void setProcessArtikelRuecknahme(ZenraVo.BLL.Inventar pInventar, int pMenge)
		{
			if (state == Status.Artikel)
			{
				ctrlAusgabeAnPerson_Info1.SetStep(3);
				ctrlAusgabeAnPerson_Info1.SetStatus(ctrlAusgabeAnPerson_Info.State.Rücknahme);
				state = Status.Artikel_Rücknahme;
                lblCaption.Text = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen62", Global.Host.CultureInfo) + Global.InventarName;

                addListViewEntry(0, Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen63", Global.Host.CultureInfo));

			}
			ctrlAusgabeAnPerson_Person1.RemoveInventar(pInventar, pMenge);
            addListViewEntry(0, Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen59", Global.Host.CultureInfo) + pInventar.Nummer + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen60", Global.Host.CultureInfo));
            addListViewEntry(0, Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen64", Global.Host.CultureInfo));
		}
		
		/// <summary>
		/// Checks whether one more unit of the item can be issued from a Kleiderkammer location and
		/// adds it as pending with quantity 1. An item with no location entries is ignored without
		/// any message.
		/// </summary>
		private void doAusgabe(ZenraVo.BLL.Inventar pInventar)
		{
			if (pInventar == null) return;

			// Standort aus dem rausgebucht wird ist immer der "pInventar-Standort"
			List<InventarStandort> standortList = idb.getStandorteByInventar(pInventar.ID);
			
			
			if (standortList.Count > 0)
			{
				
				// If the Kleiderkammer location is not loaded, a red message is logged and nothing
				// is added.
				Standort KKStandort = (Standort)Global.Standorte[Global.StandortIDKleiderkammer];
				if (KKStandort != null)
				{
					InventarStandort inventarStandort = null;

					inventarStandort = standortList.Find(delegate(InventarStandort standortTofind) { return standortTofind.StandortID == Global.StandortIDKleiderkammer; });

					decimal zaehler = 0;

					decimal inventarMenge = 0;
					// zaehler counts the Kleiderkammer locations that hold the item. A hit at the
					// main location counts 1 and skips the child search. Otherwise every child
					// with an entry adds 1, and the last one found is kept.
					if (inventarStandort != null)
					{
						inventarMenge = inventarStandort.Menge;
						zaehler = zaehler + 1;
						
					}

					if (inventarStandort == null)
					{
						foreach (Standort childSO in Global.Kleiderkammerstandorte.Values)
						{
                            InventarStandort childStandort = standortList.Find(delegate(InventarStandort standortToFind) { return standortToFind.StandortID == childSO.ID; });
							if (childStandort != null)
							{
								inventarStandort = childStandort;
								inventarMenge = inventarStandort.Menge;
								zaehler = zaehler + 1;
							}
						}
					}

					// More than one child location holding the item is refused, since the source
					// would be unclear. With one source, the stock must exceed the pending amount.
					// For example, stock 3 with 3 pending is refused, while 2 pending allows a
					// fourth unit.
					if (zaehler > 1)
					{
                        addListViewEntry(-1, Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen65", Global.Host.CultureInfo));
					}
					else if (inventarStandort != null && inventarMenge > getMengeVorgemerkt(pInventar.ID, inventarStandort.StandortID))
					{
                        // A selected cost centre must carry the issue prefix. Otherwise the scan
                        // is refused before anything is added.
                        if (kostenstelle != null) if (!kostenstelle.Praefix.Equals(Global.Kostenstellenpraefix_Ausgabe))
                            {
                                addListViewEntry(-1, Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen66", Global.Host.CultureInfo) + Global.Kostenstellenpraefix_Ausgabe + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen67", Global.Host.CultureInfo));
                                return;
                            }

						// The source passed on is the location where the stock was found, which
						// may be a child location.
						setProcessArtikelAusgabe(pInventar, Global.Standorte[inventarStandort.StandortID],1);
					}
					else
                        addListViewEntry(-1, Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen53", Global.Host.CultureInfo) + pInventar.Nummer + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen68", Global.Host.CultureInfo));
				}
				else
                    addListViewEntry(-1, Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen69", Global.Host.CultureInfo));
			}
		}

		/// <summary>
		/// Checks the person's holding against the amounts already pending for take-back, and adds
		/// one unit when the holding is larger. For example, a holding of 2 with 2 pending is
		/// refused. A selected cost centre must carry the take-back prefix.
		/// </summary>
		private void doRuecknahme(ZenraVo.BLL.Inventar pInventar)
		{
			if (pInventar == null) return;

            // person is set whenever this runs, because every caller is in a state reached through
            // setProcessPersonal.
            decimal InventarMenge = (decimal)pdb.getInventarMengePersonal(pInventar.ID,person.ID);
			decimal GardVorgemerkt = getMengeVorgemerktRuecknahme(pInventar.ID);
			if (InventarMenge > GardVorgemerkt)
			{
                if (kostenstelle != null) if (!kostenstelle.Praefix.Equals(Global.Kostenstellenpraefix_Ruecknahme))
                    {
                        addListViewEntry(-1, Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen70", Global.Host.CultureInfo) + Global.Kostenstellenpraefix_Ruecknahme + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen67", Global.Host.CultureInfo));
                        return;
                    }
                setProcessArtikelRuecknahme(pInventar, 1);
			}
			else
                addListViewEntry(-1, Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen53", Global.Host.CultureInfo) + pInventar.Nummer + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen68", Global.Host.CultureInfo));
		}
        #endregion


		/// <summary>
		/// Wired to the person control's OnResetStatus event. It returns to the Artikel step so
		/// that the next item can start a batch in either direction.
		/// </summary>
		private void ctrlAusgabeAnPerson_Person1_OnAddedItemsChanged(object sender, System.EventArgs e)
		{
			state = Status.Artikel;
			ctrlAusgabeAnPerson_Info1.SetStep(2);
		}


        #region Vom Designer generierter Code

		/// <summary>
		/// Holds components created with it, including timerBarcodeFocus, so that Dispose releases
		/// them together.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary> 
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose and not from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base call always runs so the UserControl releases its own handle and child
			// controls.
			base.Dispose( disposing );
		}
		
		#region Vom Komponenten-Designer generierter Code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlAusgabeAnPerson));
			this.lblCaption = new System.Windows.Forms.Label();
			this.gbInfo = new System.Windows.Forms.GroupBox();
			this.ctrlAusgabeAnPerson_Info1 = new ctrlAusgabeAnPerson_Info();
			this.gbAuswahl = new System.Windows.Forms.GroupBox();
			this.ctrlAusgabeAnPerson_Person1 = new ctrlAusgabeAnPerson_Person();
			this.gbBarcodeEingabe = new System.Windows.Forms.GroupBox();
			this.txtBarcode = new System.Windows.Forms.TextBox();
			this.lblBarcodetext = new System.Windows.Forms.Label();
			this.lvList = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.timerBarcodeFocus = new System.Windows.Forms.Timer(this.components);
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.flowPnlKostenstelle = new System.Windows.Forms.FlowLayoutPanel();
			this.gbInfo.SuspendLayout();
			this.gbAuswahl.SuspendLayout();
			this.gbBarcodeEingabe.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblCaption
			// 
			resources.ApplyResources(this.lblCaption, "lblCaption");
			this.lblCaption.Name = "lblCaption";
			// 
			// gbInfo
			// 
			this.gbInfo.Controls.Add(this.ctrlAusgabeAnPerson_Info1);
			resources.ApplyResources(this.gbInfo, "gbInfo");
			this.gbInfo.Name = "gbInfo";
			this.gbInfo.TabStop = false;
			// 
			// ctrlAusgabeAnPerson_Info1
			// 
			resources.ApplyResources(this.ctrlAusgabeAnPerson_Info1, "ctrlAusgabeAnPerson_Info1");
			this.ctrlAusgabeAnPerson_Info1.Name = "ctrlAusgabeAnPerson_Info1";
			// 
			// gbAuswahl
			// 
			resources.ApplyResources(this.gbAuswahl, "gbAuswahl");
			this.gbAuswahl.Controls.Add(this.ctrlAusgabeAnPerson_Person1);
			this.gbAuswahl.Name = "gbAuswahl";
			this.gbAuswahl.TabStop = false;
			// 
			// ctrlAusgabeAnPerson_Person1
			// 
			resources.ApplyResources(this.ctrlAusgabeAnPerson_Person1, "ctrlAusgabeAnPerson_Person1");
			this.ctrlAusgabeAnPerson_Person1.Name = "ctrlAusgabeAnPerson_Person1";
			this.ctrlAusgabeAnPerson_Person1.UsedAttributes = null;
			this.ctrlAusgabeAnPerson_Person1.OnResetStatus += new System.EventHandler(this.ctrlAusgabeAnPerson_Person1_OnAddedItemsChanged);
			// 
			// gbBarcodeEingabe
			// 
			resources.ApplyResources(this.gbBarcodeEingabe, "gbBarcodeEingabe");
			this.gbBarcodeEingabe.Controls.Add(this.txtBarcode);
			this.gbBarcodeEingabe.Controls.Add(this.lblBarcodetext);
			this.gbBarcodeEingabe.Name = "gbBarcodeEingabe";
			this.gbBarcodeEingabe.TabStop = false;
			// 
			// txtBarcode
			// 
			resources.ApplyResources(this.txtBarcode, "txtBarcode");
			this.txtBarcode.Name = "txtBarcode";
			this.txtBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBarcode_KeyPress);
			// 
			// lblBarcodetext
			// 
			resources.ApplyResources(this.lblBarcodetext, "lblBarcodetext");
			this.lblBarcodetext.Name = "lblBarcodetext";
			// 
			// lvList
			// 
			resources.ApplyResources(this.lvList, "lvList");
			this.lvList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
			this.lvList.FullRowSelect = true;
			this.lvList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvList.Name = "lvList";
			this.lvList.UseCompatibleStateImageBehavior = false;
			this.lvList.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// timerBarcodeFocus
			// 
			this.timerBarcodeFocus.Interval = 2000;
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.flowPnlKostenstelle);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// flowPnlKostenstelle
			// 
			resources.ApplyResources(this.flowPnlKostenstelle, "flowPnlKostenstelle");
			this.flowPnlKostenstelle.Name = "flowPnlKostenstelle";
			// 
			// ctrlAusgabeAnPerson
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.lvList);
			this.Controls.Add(this.gbBarcodeEingabe);
			this.Controls.Add(this.gbAuswahl);
			this.Controls.Add(this.gbInfo);
			this.Controls.Add(this.lblCaption);
			this.Name = "ctrlAusgabeAnPerson";
			this.Load += new System.EventHandler(this.ctrlAusgabeAnPerson_Load);
			this.gbInfo.ResumeLayout(false);
			this.gbAuswahl.ResumeLayout(false);
			this.gbBarcodeEingabe.ResumeLayout(false);
			this.gbBarcodeEingabe.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#endregion
	}
}
