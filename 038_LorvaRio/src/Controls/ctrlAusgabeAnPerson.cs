/*
 * A barcode-driven user control that books inventory items out to a person and back again. Each
 * Enter in txtBarcode is handled according to the current Status: a person code starts or switches
 * the session, a "KST" code sets a Kostenstelle and Grund for issues, and an item code is queued
 * on ctrlAusgabeAnPerson_Person1 as one unit to issue or return after a stock check. When
 * ctrlAusgabeAnPerson_Info1 raises AusgabeBestaetigt, the queued entries are booked through
 * StandortWechsel, labels may be printed, and the rows go into a DataTable that is handed to a
 * host report before the state returns to Personal. Messages appear newest-first in lvList,
 * coloured by severity.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using ZenraVo.DAL;
using ZenraVo.BLL;
using GarbeRa;
using HuDIvRessourceManager.Contract;
using LorvaRio.Properties;
using System.Drawing.Printing;
using IxnoRix.BarcodeBuilder;
using IxnoRix.Barcodes;

namespace LorvaRio.Controls
{
	/// <summary>
	/// The state field decides how a scanned code is read. The queued items are held by the child
	/// person control, not by this class, and are read back from it through getInventarToADD and
	/// getInventarToREM.
	/// </summary>
	public class ctrlAusgabeAnPerson : System.Windows.Forms.UserControl
	{
		#region DataAccessLayer
        /// <summary>
        /// The single data access object passed to the constructor. Each DB helper wraps it,
        /// getInventar queries through it directly, and Load hands it on to the child person
        /// control.
        /// </summary>
        ZenraVo.DAL.DataAccessSQLClient dal = null;
        PersonalDB pdb = null;
		KostenstellenDB kdb = null;
		ZenraVo.BLL.InventarDB idb = null;
        StandortBuilder sdb = null;
        #endregion DataAccessLayer
		#region BarcodeImage
		/// <summary>
		/// One PrintDocument is reused for every label. Its PrintPage handler draws imageBarcode,
		/// so that field is assigned before each series of Print calls.
		/// </summary>
		PrintDocument document = new PrintDocument();
		Image imageBarcode = null;
		#endregion BarcodeImage
                /// <summary>
                /// Holds the rows of one confirmation only. It is cleared when a confirmation
                /// starts and copied into the report's DataSet, so clearing it later does not
                /// change data already handed to a report.
                /// </summary>
                DataTable ErfolgteBuchungen_anPerson;
		#region Variables
		/// <summary>
		/// The person of the current session. It is set by setProcessPersonal and set back to null
		/// after every confirmation.
		/// </summary>
		private Personal person = null;
		/// <summary>
		/// Kostenstelle and Grund come from a "KST" scan and are applied only when items are
		/// issued. Grund may be null while a Kostenstelle is set.
		/// </summary>
		private Kostenstelle kostenstelle = null;
		private Grund grund = null;
		private Status state = Status.Personal;
		/// <summary>
		/// Personal waits for a person code. Artikel means a person is chosen and the next item
		/// scan decides the direction. Artikel_Ausgabe and Artikel_Rücknahme fix the session to
		/// issuing or returning until it is confirmed.
		/// </summary>
		public enum Status
		{
			Personal,
			Artikel,
			Artikel_Ausgabe,
			Artikel_Rücknahme
		};
		#endregion
		#region Windows-Controls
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
        private System.Windows.Forms.Label lblKostenstelle;
        private System.ComponentModel.IContainer components = null;
        #endregion Windows-Controls
		/// <summary>
		/// The constructor defines the report table, builds the DB helpers on the shared dal and
		/// sets up label printing. Printing is configured only when Global.PrinterName is set;
		/// without it no PrintPage handler and no paper size are assigned.
		/// </summary>
		public ctrlAusgabeAnPerson(DataAccessSQLClient dal)
		{
			InitializeComponent();
                        ErfolgteBuchungen_anPerson = new DataTable();
                        ErfolgteBuchungen_anPerson.TableName = "tbl_Inventarbuchungen";
                        // Columns.Add with only a name creates string columns. The column order
                        // matches the object arrays that the confirmation handler adds, which is
                        // why Menge is added there as text.
                        ErfolgteBuchungen_anPerson.Columns.Add("Inventarnummer");
                        ErfolgteBuchungen_anPerson.Columns.Add("Inventarbezeichnung");
                        ErfolgteBuchungen_anPerson.Columns.Add("Personalnummer");
                        ErfolgteBuchungen_anPerson.Columns.Add("Name");
                        ErfolgteBuchungen_anPerson.Columns.Add("Menge");
                        ErfolgteBuchungen_anPerson.Columns.Add("Benutzername");
			#region DataAccessLayer
                        this.dal = dal;
			pdb = new PersonalDB(this.dal);
			kdb = new KostenstellenDB(this.dal);
			idb = new InventarDB(this.dal, Global.UserRights);
                        sdb = new StandortBuilder(this.dal);
			#endregion DataAccessLayer
			#region Print
            if (Global.PrinterName != null)
            {
				document.PrinterSettings.DefaultPageSettings.Margins.Left = 0;
				document.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
				document.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
				document.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;
                document.PrinterSettings.PrinterName = Global.PrinterName;
                if(Global.PrinterLabelWidth > 0 && Global.PrinterLabelHeight > 0)
                {
                    // The configured label size is taken as centimetres and converted to the
                    // hundredths of an inch that PaperSize expects. For example, 5 gives 500 /
                    // 2.54 = 196.85, truncated to 196. If either value is zero or negative, the
                    // paper size is left at the default.
                    int Width = (int)(Global.PrinterLabelWidth * 100 / 2.54);
                    int Height = (int)(Global.PrinterLabelHeight * 100 / 2.54);
                    document.DefaultPageSettings.PaperSize = new PaperSize("Konfigurierte Groesse", Width, Height);
                }

				document.PrintPage +=new PrintPageEventHandler(document_PrintPage);
            }
			#endregion Print
		}
		private void document_PrintPage(object sender, PrintPageEventArgs e)
		{
			// Draws whatever imageBarcode holds, so it must be set before each call to
			// document.Print. It is drawn at its size in hundredths of an inch (the page's unit), as
			// .NET draws it; Mono draws an image given no size pixel for pixel.
			e.Graphics.DrawImage(imageBarcode,0,0,imageBarcode.Width * 100f / imageBarcode.HorizontalResolution,imageBarcode.Height * 100f / imageBarcode.VerticalResolution);
		}
		/// <summary>
		/// Load hands dal to the child control, resets both child displays, subscribes to the
		/// confirmation event, clears the log and puts the control into the Personal state. It also
		/// starts the focus timer.
		/// </summary>
		private void ctrlAusgabeAnPerson_Load(object sender, System.EventArgs e)
		{
			ctrlAusgabeAnPerson_Person1.setDAL(this.dal);
			ctrlAusgabeAnPerson_Info1.ResetText();
			ctrlAusgabeAnPerson_Info1.AusgabeBestaetigt += new ctrlAusgabeAnPerson_Info.AusgabeBestaetigtDelegate(ctrlAusgabeAnPerson_Info1_AusgabeBestaetigt);
			ctrlAusgabeAnPerson_Person1.ResetPersonal();
			lvList.Items.Clear();
			state = Status.Personal;
			addListViewEntry(0,Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen1",Global.Host.CultureInfo));
            lblCaption.Text = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen2",Global.Host.CultureInfo) + Global.InventarName;
            // The timer ticks every 2000 ms, an interval set in InitializeComponent. Each tick
            // moves the focus back to txtBarcode so that scanner input keeps landing there.
            timerBarcodeFocus.Tick += new EventHandler(timerBarcodeFocus_Tick);
			timerBarcodeFocus.Start();
		}
		private void timerBarcodeFocus_Tick(object sender, EventArgs e)
		{
			txtBarcode.Focus();
		}
		/// <summary>
		/// Prefixes the message with the current time as "dd.MM.yyyy HH:mm" and inserts it at index
		/// 0, so the newest entry is at the top. Style -1 turns the entry red and plays a sound, 0
		/// makes it black and 1 green. Any other value keeps the default colour.
		/// </summary>
		private void addListViewEntry(int pStyle, string pMessage)
		{
			string sBuchungstext = System.DateTime.Now.ToString("dd.MM.yyyy HH:mm") + ": " + pMessage;
			ListViewItem pNewItem = new ListViewItem(sBuchungstext);
			switch(pStyle)
			{
				case -1:
					pNewItem.ForeColor = Color.Red;
                    System.Media.SoundPlayer player = new System.Media.SoundPlayer();
                    player.Stream = Resources.chord;
                    player.Play();
                    break;
				case 0:
					pNewItem.ForeColor = Color.Black;
					break;
				case 1:
					pNewItem.ForeColor = Color.Green;
					break;
			}
			lvList.Items.Insert(0,pNewItem);
		}
		/// <summary>
		/// Books everything queued for the current person when the child info control confirms. The
		/// content manager may be missing from the service container, so it is checked for null
		/// before each notification. In the Personal and Artikel states only the reset at the end
		/// runs.
		/// </summary>
		private void ctrlAusgabeAnPerson_Info1_AusgabeBestaetigt(object sender, EventArgs e)
		{
            ElnoNoIvContent.Contract.IContentManager conMan = (ElnoNoIvContent.Contract.IContentManager)Global.Host.ServiceContainer.GetService(typeof(ElnoNoIvContent.Contract.IContentManager));

            BenutzerDB bdb = new BenutzerDB(dal);
            Benutzer ausgebender = bdb.GetBenutzer(Global.Host.BenutzerID);
            // The "s" format gives a sortable yyyy-MM-ddTHH:mm:ss text. The same value is written
            // to every item booked in this confirmation.
            String now = DateTime.Now.ToString("s");

            if (state == Status.Artikel_Ausgabe)
			{
                ErfolgteBuchungen_anPerson.Rows.Clear();

                // For each queued entry, the Kostenstelle is assigned if one is set, the quantity
                // is moved from its source Standort to the person, and the issue dates are stored.
                // Then listeners are notified, labels may be printed, and a report row is added.
                List<ctrlAusgabeAnPerson_Person.InventarToAdd> listInvToAdd = ctrlAusgabeAnPerson_Person1.getInventarToADD();

                StandortWechsel standortWechsel = new StandortWechsel(idb, Global.BenutzerID);

				foreach (ctrlAusgabeAnPerson_Person.InventarToAdd iToAdd in listInvToAdd)
				{
                    //Kostenstelle und Grund dem Inventar zuordnen
					if(kostenstelle != null)
					{
						idb.assignKostenstelle(iToAdd.Inventar, kostenstelle, grund, Global.BenutzerID);
                    }

                    standortWechsel.Do_StandortWechsel(iToAdd.Inventar.ID, iToAdd.Standort, this.person, iToAdd.Menge, null);
                    
                    // KK_ERSTE_AUSGABE is written only while the lookup returns null, so the first
                    // issue time is kept. KK_LETZTE_AUSGABE is overwritten on every issue.
                    string ausgabe_Vorhanden = idb.getinventarDatenByCodeFlag(iToAdd.Inventar.ID, "KK_ERSTE_AUSGABE");

                    if (ausgabe_Vorhanden == null)
                    {
                        idb.update_Or_Assign_Inventar_Daten(iToAdd.Inventar.ID, "KK_ERSTE_AUSGABE", now, Global.BenutzerID);                        
                    }
                    idb.update_Or_Assign_Inventar_Daten(iToAdd.Inventar.ID, "KK_LETZTE_AUSGABE", now, Global.BenutzerID);

                    if(conMan != null && iToAdd.Inventar != null)
                        conMan.BuinessObjectChanged(this, iToAdd.Inventar, "I");

                    addListViewEntry(1,Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen3",Global.Host.CultureInfo) + iToAdd.Inventar.Nummer + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen4",Global.Host.CultureInfo));

					// One image is built for each entry and printed once per unit of Menge; for
					// example, Menge 3 prints three labels. A failed copy is passed to the GarbeRa
					// handler and logged in red, and the loop goes on with the next copy.
					if(Global.BarcodeDrucken)
					{
						BarcodeBuilder barcodeBuilder = new BarcodeBuilder();
						AusgabeBarcode aBarcode = new AusgabeBarcode(this.person, iToAdd.Inventar);
						imageBarcode = barcodeBuilder.GetBarcodeImage(aBarcode);
						for(int i = 0; i < iToAdd.Menge; i++)
						{
							try
							{
								document.Print();
								addListViewEntry(1,Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen3",Global.Host.CultureInfo) + iToAdd.Inventar.Nummer + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen5",Global.Host.CultureInfo));
							}
							catch(Exception ex)
							{
								GarbeRa.GarbeRa hex = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
								if(sender!=null) hex.Data.Add("sender", sender.ToString());
								new GarbeRa.GarbeRaHandler().Handle(hex);
								addListViewEntry(-1,Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen3",Global.Host.CultureInfo) + iToAdd.Inventar.Nummer + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen6",Global.Host.CultureInfo));
							}
						}
                    }
                    
                    ErfolgteBuchungen_anPerson.Rows.Add(new object[] { iToAdd.Inventar.Nummer, iToAdd.Inventar.Bezeichnung, person.Nummer, person.ToString(), iToAdd.Menge.ToString(), ausgebender.Vorname + " " + ausgebender.Nachname });
                }
                
                addListViewEntry(1, Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen7", Global.Host.CultureInfo) + person.ToString() + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen8", Global.Host.CultureInfo));

                DataSet dsPersInvBuchungen = new DataSet();
                dsPersInvBuchungen.DataSetName = "DSPersonal_Inventarzubuchungen";
                // Copy gives the report its own table with the current rows. The field itself is
                // reused by the next confirmation.
                dsPersInvBuchungen.Tables.Add(ErfolgteBuchungen_anPerson.Copy());

                Hashtable parameter = new Hashtable();
                parameter.Add("Ausgebender", ausgebender.Vorname + " " + ausgebender.Nachname);
                // The name repeats ReportBasis twice before the suffix. For example, a ReportBasis
                // of "R" gives "R.R.Inventarzubuchungen".
                string reportName = Global.ReportBasis + "." + Global.ReportBasis + ".Inventarzubuchungen";
                Global.Host.newReport(reportName, parameter, dsPersInvBuchungen, Global.PrintPreview);
            }
            else if (state == Status.Artikel_Rücknahme)
			{
                ErfolgteBuchungen_anPerson.Rows.Clear();

                List<ctrlAusgabeAnPerson_Person.InventarToRemove> listInvToRem = ctrlAusgabeAnPerson_Person1.getInventarToREM();

                StandortWechsel standortWechsel = new StandortWechsel(idb, Global.BenutzerID);

                // Returned items are moved from the person to the Standort with
                // StandortIDKleiderkammer. If that Standort cannot be found, nothing is booked, no
                // report is made and a red message is logged.
                Standort pStandortKleiderkammer = Global.Standorte.Get(Global.StandortIDKleiderkammer);
                if (pStandortKleiderkammer != null)
                {
                    foreach (ctrlAusgabeAnPerson_Person.InventarToRemove iToRem in listInvToRem)
                    {
                        standortWechsel.Do_StandortWechsel(iToRem.Inventar.ID, this.person, pStandortKleiderkammer, iToRem.Menge, null);
                        addListViewEntry(1, Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen3", Global.Host.CultureInfo) + iToRem.Inventar.Nummer + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen4", Global.Host.CultureInfo));
                        ErfolgteBuchungen_anPerson.Rows.Add(new object[] { iToRem.Inventar.Nummer, iToRem.Inventar.Bezeichnung, person.Nummer, person.ToString(), iToRem.Menge.ToString(), ausgebender.Vorname + " " + ausgebender.Nachname });

                        if (conMan != null && iToRem.Inventar != null)
                            conMan.BuinessObjectChanged(this, iToRem.Inventar, "I");                        
                    }
                    addListViewEntry(1, Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen9", Global.Host.CultureInfo) + person.ToString() + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen8", Global.Host.CultureInfo));

                    DataSet dsPersInvBuchungen = new DataSet();
                    dsPersInvBuchungen.DataSetName = "DSPersonal_Inventarzubuchungen";
                    dsPersInvBuchungen.Tables.Add(ErfolgteBuchungen_anPerson.Copy());

                    Hashtable parameter = new Hashtable();
                    parameter.Add("Ausgebender", ausgebender.Vorname + " " + ausgebender.Nachname);
                    string reportName = Global.ReportBasis + "." + Global.ReportBasis + ".Inventarrueckbuchungen";
                    Global.Host.newReport(reportName, parameter, dsPersInvBuchungen, Global.PrintPreview);

                }
                else
                {
                    addListViewEntry(-1, Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen9", Global.Host.CultureInfo) + person.ToString() + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen10", Global.Host.CultureInfo));
                }                
			}
			// Resets the session whatever branch ran. Setting person to null here means the next
			// person scan always clears kostenstelle and grund in setProcessPersonal.
			ctrlAusgabeAnPerson_Info1.SetStep(1);
			ctrlAusgabeAnPerson_Info1.SetStatus(ctrlAusgabeAnPerson_Info.State.None);
            lblCaption.Text = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen2",Global.Host.CultureInfo) + Global.InventarName;
            this.person = null;
			this.state = Status.Personal;
			ctrlAusgabeAnPerson_Person1.ResetPersonal();
			txtBarcode.Focus();
		}
		/// <summary>
		/// Sums the queued issue quantities for this item from this source Standort. doAusgabe
		/// compares the sum with the stock so the queue never exceeds it; with stock 2 and 2
		/// already queued, 2 &gt; 2 is false and the scan is rejected.
		/// </summary>
		private decimal getMengeVorgemerkt(int pInventarID, int pStandortID)
		{
			decimal iMenge = 0;
			List<ctrlAusgabeAnPerson_Person.InventarToAdd> listInvToAdd = ctrlAusgabeAnPerson_Person1.getInventarToADD();
			foreach(ctrlAusgabeAnPerson_Person.InventarToAdd iToAdd in listInvToAdd)
			{
				if(iToAdd.Inventar.ID == pInventarID && iToAdd.Standort.ID == pStandortID)
					iMenge += iToAdd.Menge;
			}
			return iMenge;
		}
		/// <summary>
		/// Sums the queued return quantities for the item across all entries, whatever their
		/// Standort.
		/// </summary>
		private int getMengeVorgemerktRuecknahme(int pInventarID)
		{
			int iMenge = 0;
			List<ctrlAusgabeAnPerson_Person.InventarToRemove> listInvToRem = ctrlAusgabeAnPerson_Person1.getInventarToREM();
			foreach(ctrlAusgabeAnPerson_Person.InventarToRemove iToRem in listInvToRem)
			{
				if(iToRem.Inventar.ID == pInventarID)
					iMenge += iToRem.Menge;
			}
			return iMenge;
		}
		/// <summary>
		/// Acts only on a carriage return, the Enter that ends a typed or scanned code. Whatever
		/// the outcome, the box is then cleared and refocused.
		/// </summary>
		private void txtBarcode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				string strBarcode = txtBarcode.Text;

				// A "KST" code sets the Kostenstelle in every state except Artikel_Rücknahme. In
				// that state the code falls through to the switch and is tried as a person or item
				// number.
				if(strBarcode.StartsWith("KST") && state!= Status.Artikel_Rücknahme)
				{
					Kostenstelle k = getKostenstelle(strBarcode);
					if(k != null)
					{
						// The Grund key is taken as the text after "KST" and the Kostenstelle
						// number. For example, with Nummer "4711", the code "KST4711A" passes "A"
						// to GetGrund.
						Grund g = kdb.GetGrund(strBarcode.Substring(k.Nummer.Length + 3));
                        lblKostenstelle.Text = k.Nummer + ", " + k.BezeichnungKomplett;
						if(g != null)
						{
							lblKostenstelle.Text += "; " + g.Kennung + ", " + g.Bezeichnung;
						}
						// A new valid "KST" scan replaces both values, including setting grund to
						// null when no Grund matches.
						kostenstelle = k;
						grund = g;
					}
					else addListViewEntry(-1,Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen11",Global.Host.CultureInfo) + strBarcode + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen12",Global.Host.CultureInfo));
				}
				else
				{
					switch(state)
					{
						case Status.Personal:
							Personal p = getPersonal(strBarcode);
							if(p!=null)
							{
                                setProcessPersonal(p);
							}
							else
							{
								addListViewEntry(-1,Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen13",Global.Host.CultureInfo) + strBarcode + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen12",Global.Host.CultureInfo));
							}
							break;
						// In Artikel a person code switches the person without asking. Any other
						// code is treated as an item, and the stock check decides whether it is
						// issued or returned.
						case Status.Artikel:
							Personal p2 = getPersonal(strBarcode);
							if(p2 != null)
								setProcessPersonal(p2);
							else
							{
								if (Global.Standorte.Contains(Global.StandortIDKleiderkammer))
								{
									decimal mengeStandort = 0;
									decimal mengePersonal = 0;
									bool ausgabe = false;
									Inventar iToBuchen = getInventar(strBarcode);
									if (iToBuchen != null)
									{
										if (Global.UserRights.hasInventarRight(iToBuchen))
										{
											// mengePersonal is what the person holds.
											// mengeStandort comes from the record at the
											// Kleiderkammer Standort itself, or else from the
											// first child in ChildsRekursiv order that has a
											// record. A record with Menge 0 at the parent stops
											// the child search and leaves mengeStandort at 0.
											mengePersonal = pdb.getInventarMengePersonal(iToBuchen.ID, person.ID);
											List<InventarStandort> standortList = idb.getStandorteByInventar(iToBuchen.ID);

											InventarStandort foundStandort;
											foundStandort = standortList.Find(delegate(InventarStandort standortToFind) 
											{ 
												return standortToFind.StandortID == Global.StandortIDKleiderkammer; 
											});
											if (foundStandort != null)
												mengeStandort = foundStandort.Menge;
											else
											{
												foreach (Standort childSO in Global.Standorte[Global.StandortIDKleiderkammer].ChildsRekursiv.Values)
												{
													foundStandort = standortList.Find(delegate(InventarStandort standortToFind)
													{
														return standortToFind.StandortID == childSO.ID;
													});
													if (foundStandort != null)
													{
														mengeStandort = foundStandort.Menge;
														break;
													}
												}
											}

											// If both quantities are positive the user is asked,
											// and Yes means issue. Stock only means issue, and
											// anything else means return. For example, store 0 and
											// person 2 gives a return; store 0 and person 0 also
											// goes to doRuecknahme, which rejects it.
											if(mengeStandort > 0 && mengePersonal > 0)
											{
												WeltaZo.Controls.MessageBoxAusgabeRuecknahme mbxAR = new WeltaZo.Controls.MessageBoxAusgabeRuecknahme();
                                                System.Media.SoundPlayer player = new System.Media.SoundPlayer();
                                                player.Stream = Resources.chord;
                                                player.Play();
                                                if (mbxAR.ShowDialog() == DialogResult.Yes)
												{
													ausgabe = true;
												}
												else
												{
													ausgabe = false;
												}
											}
											else if(mengeStandort > 0)
												ausgabe = true;
											else
												ausgabe = false;

											if(ausgabe)										
												doAusgabe(iToBuchen);
											else
												doRuecknahme(iToBuchen);
										}
										else
										{
											MessageBox.Show("Sie sind nicht berechtigt dieses Inventar zu verwalten");
										}
									}
								}
								else
								{
									addListViewEntry(-1,"Kleiderkammerstandort ist ungültig. Bitte stellen Sie einen gültigen Standort ein.");
								}
							}
							break;
						// Once issuing has started, a person code switches the person only after a
						// Yes in the confirmation box. Item codes are only ever issued here.
						case Status.Artikel_Ausgabe:
							Personal p3 = getPersonal(strBarcode);
							if(p3 != null)
							{
                                if (MessageBox.Show(Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen15",Global.Host.CultureInfo) + person.ToString() + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen16",Global.Host.CultureInfo), Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen17",Global.Host.CultureInfo) + Global.Name,MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
								{
                                    setProcessPersonal(p3);
								}
							}
							else
							{
								Inventar i = getInventar(strBarcode);
								if(i!=null)
								{
									doAusgabe(i);
								}
							}
							break;
						// Mirrors the issuing case: a person code needs confirmation, and item
						// codes are only ever returned.
						case Status.Artikel_Rücknahme:
							Personal p4 = getPersonal(strBarcode);
							if(p4 != null)
							{
								if(MessageBox.Show(Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen18",Global.Host.CultureInfo) + person.ToString() + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen16",Global.Host.CultureInfo),Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen17",Global.Host.CultureInfo) + Global.Name,MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
								{
                                    setProcessPersonal(p4);
								}
							}
							else
							{
								Inventar i = getInventar(strBarcode);
								if(i!=null)
								{
									doRuecknahme(i);
								}
							}
							break;
					}
				}
				txtBarcode.Text = "";
				txtBarcode.Focus();
			}
		}
		/// <summary>
		/// Returns null unless the code starts with "KST" and has more than three characters.
		/// Everything after the prefix, including any Grund part, goes to GetKostenstelle.
		/// </summary>
		private Kostenstelle getKostenstelle(string pBarcode)
		{
			Kostenstelle k = null;
			string barcode = pBarcode;
			if(barcode.StartsWith("KST") && barcode.Length > 3)
			{
				barcode = barcode.Substring(3);
				k = kdb.GetKostenstelle(barcode);
			}
			return k;
		}
		/// <summary>
		/// An optional "PO" prefix is stripped, so "PO123" and "123" both look up "123".
		/// </summary>
		private Personal getPersonal(string pBarcode)
		{
			Personal personal = null;
			string barcode = pBarcode;
			if(barcode.StartsWith("PO"))
			{
				barcode = barcode.Substring(2);
                personal = pdb.GetPersonal(barcode);
			}
			else
			{
				personal = pdb.GetPersonal(barcode);
			}
			return personal;
		}
		/// <summary>
		/// Looks up the item ID by exact inventory number with a parameterised query. The item is
		/// accepted only if its Warengruppe has at least one attribute from Global.usedAttributes;
		/// if that list is empty, every item is refused. Unknown and refused items are logged in
		/// red and return null.
		/// </summary>
		private Inventar getInventar(string pBarcode)
		{
			DataAccessParameterCollection parameter = new DataAccessParameterCollection();
			Inventar inv = null;
			parameter.Add("@INVENTARNUMMER", pBarcode, SqlDbType.VarChar);
            string cmdTxt = "SELECT ID FROM TBL_INVENTAR WHERE INVENTARNUMMER = @INVENTARNUMMER";
			string resID = dal.getScalar(cmdTxt, parameter);
            if (resID != null)
            {
                //Inventar holen
				Inventar iToTest = idb.getInventar(Convert.ToInt32(resID));

				//prüfen ob Inventar in Abhängigkeit der verwendeten Attribute ausgegeben werden darf
				bool attributVorhanden = false;
				foreach (string attribut in Global.usedAttributes)
				{
					if (iToTest.Warengruppe.Attribute.Contains(attribut))
					{
						attributVorhanden = true;
						break;
					}
				}
				if (attributVorhanden)
				{
					inv = iToTest;
				}
				else
				{
					addListViewEntry(-1, Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen19", Global.Host.CultureInfo) + pBarcode + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen20", Global.Host.CultureInfo));
				}
            }
            else
            {
                addListViewEntry(-1, Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen19", Global.Host.CultureInfo) + pBarcode + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen12", Global.Host.CultureInfo));
            }
			return inv;
		}
		/// <summary>
		/// Moves to step 2 and the Artikel state even when the previous state was issuing or
		/// returning. Kostenstelle and Grund are cleared only when the person is not the one
		/// already set.
		/// </summary>
		private void setProcessPersonal(Personal pPersonal)
		{
			ctrlAusgabeAnPerson_Info1.SetStep(2);
			ctrlAusgabeAnPerson_Info1.SetStatus(ctrlAusgabeAnPerson_Info.State.None);
			state = Status.Artikel;
            lblCaption.Text = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen2",Global.Host.CultureInfo) + Global.InventarName;
            if(this.person == null || this.person.ID != pPersonal.ID)
			{
				kostenstelle = null;
				grund = null;
				lblKostenstelle.Text = "";
			}
			this.person = pPersonal;
			ctrlAusgabeAnPerson_Person1.SetPersonal(this.person);
			addListViewEntry(0,Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen21",Global.Host.CultureInfo) + person.ToString() + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen22",Global.Host.CultureInfo));
		}
		/// <summary>
		/// The first item queued in Artikel switches the session to issuing at step 3; later calls
		/// only add to the queue. The only caller passes a quantity of 1.
		/// </summary>
		private void setProcessArtikelAusgabe(Inventar pInventar, Standort pQuelle, int pMenge)
		{
			if(state == Status.Artikel)
			{
				ctrlAusgabeAnPerson_Info1.SetStep(3);
                ctrlAusgabeAnPerson_Info1.SetStatus(ctrlAusgabeAnPerson_Info.State.Ausgabe);
				state = Status.Artikel_Ausgabe;
                lblCaption.Text = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen23",Global.Host.CultureInfo) + Global.InventarName;
                addListViewEntry(0,Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen24",Global.Host.CultureInfo));
			}
			ctrlAusgabeAnPerson_Person1.AddInventar(pInventar, pQuelle, pMenge);
			addListViewEntry(0,Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen25",Global.Host.CultureInfo) + pInventar.Nummer + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen26",Global.Host.CultureInfo));
			addListViewEntry(0,Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen27",Global.Host.CultureInfo));
		}
		/// <summary>
		/// The first item queued in Artikel switches the session to returning at step 3; later
		/// calls only add to the queue. The only caller passes a quantity of 1.
		/// </summary>
		private void setProcessArtikelRuecknahme(Inventar pInventar, int pMenge)
		{
			if(state == Status.Artikel)
			{
				ctrlAusgabeAnPerson_Info1.SetStep(3);
                ctrlAusgabeAnPerson_Info1.SetStatus(ctrlAusgabeAnPerson_Info.State.Rücknahme);
				state = Status.Artikel_Rücknahme;
                lblCaption.Text = Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen28",Global.Host.CultureInfo) + Global.InventarName;
				addListViewEntry(0,Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen29",Global.Host.CultureInfo));
			}
			ctrlAusgabeAnPerson_Person1.RemoveInventar(pInventar, pMenge);
			addListViewEntry(0,Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen25",Global.Host.CultureInfo) + pInventar.Nummer + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen26",Global.Host.CultureInfo));
			addListViewEntry(0,Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen30",Global.Host.CultureInfo));
		}
		/// <summary>
		/// Issues one unit only when the item has stock records at exactly one place among the
		/// Kleiderkammer Standort and all its recursive children. If the item has no stock records
		/// at all, nothing is queued and nothing is logged.
		/// </summary>
		private void doAusgabe(Inventar pInventar)
		{
            //prüfen ob nur ein bestand in KLEIDERKAMMER oder UNTERORDNETE vorhanden ist
            List<InventarStandort> standortList = idb.getStandorteByInventar(pInventar.ID);
            if (standortList.Count > 0)
            {
                Standort standortKEK = Global.Standorte[Global.StandortIDKleiderkammer];
                if (standortKEK != null)
                {
                    //Variablen setzen
                    InventarStandort stTOBuchen = standortList.Find(delegate(InventarStandort standortTofind)
                    {
                        return standortTofind.StandortID == Global.StandortIDKleiderkammer;
                    });
                    decimal mengeStandortStandorte = 0;
                    decimal mengeStandort = 0;

                    if (stTOBuchen != null)
                    {
                        mengeStandort = stTOBuchen.Menge;
                        // Counts how many places in the Kleiderkammer tree hold a record for the
                        // item. stTOBuchen ends as the last place found.
                        mengeStandortStandorte++;
                    }

                    foreach (Standort childSO in Global.Standorte[Global.StandortIDKleiderkammer].ChildsRekursiv.Values)
                    {
                        InventarStandort foundStandort = standortList.Find(delegate(InventarStandort standortToFind)
                            {
                                return standortToFind.StandortID == childSO.ID;
                            });
                            if (foundStandort != null)
                            {
                                stTOBuchen = foundStandort;
                                mengeStandort = stTOBuchen.Menge;
                                mengeStandortStandorte++;                              
                            }
                    }

                    // Records at more than one place make the source ambiguous, so the scan is
                    // refused. For example, Menge 3 at the parent and 2 at one child gives a count
                    // of 2.
                    if (mengeStandortStandorte > 1)
                    {
                        addListViewEntry(-1, Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen31", Global.Host.CultureInfo));
                    }
                    else
                    {
                        if (stTOBuchen != null && mengeStandort > getMengeVorgemerkt(pInventar.ID, stTOBuchen.StandortID))
                            setProcessArtikelAusgabe(pInventar, Global.Standorte[stTOBuchen.StandortID], 1);
                        else
                            addListViewEntry(-1, Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen19", Global.Host.CultureInfo) + pInventar.Nummer + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen32", Global.Host.CultureInfo));
                    }
                }
                else
                    addListViewEntry(-1, Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen33", Global.Host.CultureInfo));
            }
        }
		/// <summary>
		/// Queues one unit to return while the person holds more than is already queued. For
		/// example, holding 2 with 1 queued adds another, while holding 1 with 1 queued is
		/// rejected. The method relies on person being set, which is true in every state that calls
		/// it.
		/// </summary>
		private void doRuecknahme(Inventar pInventar)
		{
			decimal mengePersonal = pdb.getInventarMengePersonal(pInventar.ID, person.ID);
			int mengeVG = getMengeVorgemerktRuecknahme(pInventar.ID);
			if(mengePersonal > mengeVG)
			{
				setProcessArtikelRuecknahme(pInventar, 1);
			}
			else
			{
				addListViewEntry(-1,Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen19",Global.Host.CultureInfo) + pInventar.Nummer + Global.ResourceManagerService.Get(Global.CodeKey).GetString("Autogen32",Global.Host.CultureInfo));
			}
		}

        #region Component Designer generierter Code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		/// <summary>
		/// Designer layout. It wires txtBarcode's KeyPress and the control's Load handler, sets the
		/// focus timer to 2000 ms and sets the child's UsedAttributes to null.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlAusgabeAnPerson));
			this.lblCaption = new System.Windows.Forms.Label();
			this.gbInfo = new System.Windows.Forms.GroupBox();
			this.ctrlAusgabeAnPerson_Info1 = new LorvaRio.Controls.ctrlAusgabeAnPerson_Info();
			this.gbAuswahl = new System.Windows.Forms.GroupBox();
			this.ctrlAusgabeAnPerson_Person1 = new LorvaRio.Controls.ctrlAusgabeAnPerson_Person();
			this.gbBarcodeEingabe = new System.Windows.Forms.GroupBox();
			this.txtBarcode = new System.Windows.Forms.TextBox();
			this.lblBarcodetext = new System.Windows.Forms.Label();
			this.lvList = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.timerBarcodeFocus = new System.Windows.Forms.Timer(this.components);
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblKostenstelle = new System.Windows.Forms.Label();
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
			// 
			// gbBarcodeEingabe
			// 
			this.gbBarcodeEingabe.Controls.Add(this.txtBarcode);
			this.gbBarcodeEingabe.Controls.Add(this.lblBarcodetext);
			resources.ApplyResources(this.gbBarcodeEingabe, "gbBarcodeEingabe");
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
			this.groupBox1.Controls.Add(this.lblKostenstelle);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// lblKostenstelle
			// 
			resources.ApplyResources(this.lblKostenstelle, "lblKostenstelle");
			this.lblKostenstelle.Name = "lblKostenstelle";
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
	}
}
