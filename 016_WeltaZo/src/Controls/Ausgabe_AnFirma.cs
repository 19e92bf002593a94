/*
 * Drives barcode-based issue and return of inventory items to a company through a small state
 * machine kept in the state field. Load or setBuchungsTyp puts the control in the Firma step. Each
 * Enter in txtBarcode is dispatched on state: a company barcode, recognised by its prefix, moves
 * to the Artikel step. The first accepted item barcode then fixes the direction as issue or
 * return, and every accepted item is queued in the anFirma child control. Confirming in the info
 * control writes the bookings, notifies the host's IContentManager, prints a receipt report and
 * resets to the company step. The fields firma, Buchungstyp, FirmenPraefix and mInventaretoadd are
 * shared between these steps.
 */
using System;

using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.DAL;
using System.Drawing;
using HuDREPORTS;
using System.Text;
using WeltaZo.BLL;
using System.Collections;
using GarbeRa;
using ElnoNoIvContent.Contract;
using System.IO;
using System.Data;
using System.Collections.Generic;


namespace WeltaZo.Controls
{
    public partial class Ausgabe_AnFirma : UserControl
    {

        #region EventHandler

        /// <summary>
        /// Raised only by the confirm handler, after a booking run has finished and the control has
        /// been reset to the company step.
        /// </summary>
        public delegate void BuchungenChanged(object sender, EventArgs e);
        public event BuchungenChanged OnBuchungenChanged;

        /// <summary>
        /// Raised each time setProcessFirma accepts a company, including when the user switches to
        /// another company in the middle of a process.
        /// </summary>
        public delegate void BuchungProcessStartedEventHandler(object sender, EventArgs e);
        public event BuchungProcessStartedEventHandler OnBuchungProcessStarted;

        #endregion

        #region Enums

        /// <summary>
        /// Steps of the scan workflow. Firma waits for a company barcode and Artikel has a company
        /// but no item yet. Artikel_Ausgabe and Artikel_Rücknahme are entered by the first accepted
        /// item and keep that direction until the booking is confirmed or another company is
        /// scanned.
        /// </summary>
        public enum Status
        {
            Firma,
            Artikel,
            Artikel_Ausgabe,
            Artikel_Rücknahme
        }

        #endregion

        #region Variables
        /// <summary>
        /// The Enter handler switches on this value, so every transition must go through
        /// setProcessFirma, the setProcessArtikel... methods or the reset after confirmation.
        /// </summary>
        private Status state = Status.Firma;
        /// <summary>
        /// Taken from GlobalData.buchungsDB in the constructor; the four database helpers below are
        /// all built on this one data access object.
        /// </summary>
        private DataAccessSQLClient dal = null;
        private PersonalDB pdb = null;
        private InventarDB idb = null;
        private StandortBuilder sdb = null;
        private BenutzerDB bDB = null;
        /// <summary>
        /// Report helper used by newReport; its printer settings are assigned once in the
        /// constructor.
        /// </summary>
        private clsElnoNoReport mClsElnoNoReport = null;
        /// <summary>
        /// Hand-over slot between createAusgabeAnFirma, which fills it just before printing, and
        /// getReportDataSetAusgabe, which reads it for the prices and sets it back to null.
        /// </summary>
        private List<ctrlAusgabeAn_Firma.InventarToAdd> mInventaretoadd = null;
        /// <summary>
        /// Null until a company barcode is resolved and set back to null after a booking. Most
        /// methods below read firma.ID or firma.Name, so they may only run after setProcessFirma.
        /// </summary>
        private Firma firma = null;
        /// <summary>
        /// Set only through setBuchungsTyp; while it is null the Enter handler ignores scans and
        /// asks for a booking type instead.
        /// </summary>
        private Buchungstyp Buchungstyp = null;
        /// <summary>
        /// Loaded in the Load handler. getFirma compares every barcode against it, so the barcode
        /// field is disabled when no prefix is found.
        /// </summary>
        private string FirmenPraefix = null;
        #endregion

        #region constructor

        /// <summary>
        /// InitializeComponent must run first so that the child controls exist. All helpers are
        /// then built on the same data access object.
        /// </summary>
        public Ausgabe_AnFirma()
        {
            InitializeComponent();
            dal = GlobalData.buchungsDB.Dal;
            pdb = new PersonalDB(dal);
            idb = new InventarDB(dal, GlobalData.UserRights);
            sdb = new StandortBuilder(dal);
            bDB = new BenutzerDB(dal);
            mClsElnoNoReport = new clsElnoNoReport(dal);
            // The hashtable holds the values GlobalData had at this moment, a string reference and
            // a boxed bool, so later changes to GlobalData.PrinterName or GlobalData.PrintPreview
            // are not seen by the report helper.
            mClsElnoNoReport.PrinterSetting = setPrinterSettings();

        }

        #endregion

        #region public Methods
        /// <summary>
        /// Starts over for a new booking type: clears the info text and the log and returns to the
        /// company step. Unlike the Load handler it hands the type to anFirma instead of calling
        /// ResetFirma, and it leaves the firma field as it is until the next company scan
        /// overwrites it.
        /// </summary>
        public void setBuchungsTyp(Buchungstyp newBuchungstyp)
        {
            Buchungstyp = newBuchungstyp;
            ctrlAusgabeAnFirma_Info1.ResetText();
            anFirma.setBuchungstyp(Buchungstyp);
            lvList.Items.Clear();
            state = Status.Firma;
            addListViewEntry(0, "Bitte Firmenbarcode einscannen.");
            // Keeps the barcode field focused every two seconds from now on; calling Start on a
            // timer that already runs leaves it running.
            timerBarcodeFocus.Start();

        }

        #endregion

        #region EventHandling

        /// <summary>
        /// The order matters here. anFirma needs the data access object before it is reset, and the
        /// prefix must be loaded before any scan can reach getFirma.
        /// </summary>
        private void Ausgabe_AnFirma_Load(object sender, EventArgs e)
        {
            anFirma.setDAL(this.dal);
            FirmenPraefix = GlobalData.buchungsDB.getFirmenPreaFix();
            // Without a prefix no barcode could be recognised as a company, so scanning is
            // switched off and the user only gets the message.
            if (FirmenPraefix == null)
            {
                MessageBox.Show("Es wurde kein Standortdefinitionspraefix für eine Firma gefunden.");
                txtBarcode.Enabled = false;
            }
            ctrlAusgabeAnFirma_Info1.ResetText();
            // Attaches the confirm handler, which is the only path in this control that writes
            // bookings.
            ctrlAusgabeAnFirma_Info1.AusgabeBestaetigt += new ctrlAusgabeAnFirma_Info.AusgabeBestaetigtDelegate(ctrlAusgabeAnFirma_Info1_AusgabeBestaetigt);
            anFirma.ResetFirma();
            lvList.Items.Clear();
            state = Status.Firma;
            addListViewEntry(0, "Bitte Firmenbarcode einscannen.");
            timerBarcodeFocus.Start();
        }

        /// <summary>
        /// Builds the two-entry settings table, keyed PrinterName and PrintPreview, that the report
        /// helper expects.
        /// </summary>
        private Hashtable setPrinterSettings()
        {
            Hashtable myReturn = new Hashtable();
            myReturn.Add("PrinterName", GlobalData.PrinterName);
            myReturn.Add("PrintPreview", GlobalData.PrintPreview);
            return myReturn;
        }
        /// <summary>
        ///  Erstellt die Buchung(en) in der Datenbank und loescht das Inventar aus der ListView,
        ///  sowie aus der DataTable.
        /// </summary>
        private void createAusgabeAnFirma(List<ctrlAusgabeAn_Firma.InventarToAdd> pInventaretoadd, string pBemerkungen)
        {
            // bkID starts at -1, and the value each BucheInventar_zuFirma call returns is passed
            // into the next call, so all items of one confirmation are chained through the same
            // id.
            int bkID = -1;
            Benutzer benutzer = bDB.GetBenutzer(GlobalData.CurrentUserID);
            List<Inventar> myReportInventar = new List<Inventar>();
            Buchungsbuilder bb = new Buchungsbuilder(GlobalData.DAL, benutzer.ToString());
            List<ctrlAusgabeAn_Firma.InventarToAdd> _Inventar = anFirma.getInventarToADD();
            // Each item is booked, announced to the content manager, logged in green and collected
            // for the receipt, in that order.
            foreach (ctrlAusgabeAn_Firma.InventarToAdd ita in pInventaretoadd)
            {
                bkID = bb.BucheInventar_zuFirma(bkID, firma.ID, Buchungstyp.ID, ita.Inventar.ID, ita.Menge, ita.Preis, pBemerkungen);
                // The service is looked up on every pass; when the host provides no
                // IContentManager the change notification is skipped and the booking still counts.
                IContentManager content = (IContentManager)GlobalData.Host.ServiceContainer.GetService(typeof(IContentManager));
                if (content != null) content.BuinessObjectChanged(this, ita.Inventar, "U");
                addListViewEntry(1, "Inventar " + ita.Inventar.Nummer + " wurde erfolgreich gebucht.");
                myReportInventar.Add(ita.Inventar);

            } 
            
            addListViewEntry(1, "Buchung an " + firma.Name.ToString() + " erfolgreich abgeschlossen.");
            // Stored so that getReportDataSetAusgabe prints the entries with their prices instead
            // of the bare inventory list; it must be set before showReportAusgabe is called.
            mInventaretoadd = pInventaretoadd;
            //Report
            showReportAusgabe(myReportInventar);
            
        } 
        /// <summary>
        ///  Erstellt die Buchung(en) in der Datenbank und loescht das Inventar aus der ListView,
        ///  sowie aus der DataTable.
        /// </summary>
        private void createRueckgabeArtikel(List<ctrlAusgabeAn_Firma.InventarToRemove> pInventaretorem)
        {
            // Parallel lists: the booking id and the inventory id at the same index belong to the
            // same returned item, and both are passed to the return receipt.
            List<int> _bok = new List<int>();
            List<int> _InventarIDS = new List<int>();
             
            Benutzer myBenutzer = bDB.GetBenutzer(GlobalData.CurrentUserID);
            DataAccessParameterCollection dP = new DataAccessParameterCollection();
            foreach (ctrlAusgabeAn_Firma.InventarToRemove ITA in pInventaretorem)
            {
                Buchungsbuilder bb = new Buchungsbuilder(GlobalData.DAL, myBenutzer.ToString());
                // Finds the open bookings of this company and booking type that contain the item,
                // meaning neither the booking header nor the position has a return date yet.
                string sql = "SELECT bTBL_Buchungen.ID," +
                             "    bTBL_Buchungen.AusgabeDatum," +
                             "    bTBL_Buchungen.AusgabeVon," +
                             "    TBL_INVENTAR.Inventarnummer," +
                             "    TBL_INVENTAR.ID as InventarID," +
                             "    dbo.TBL_INVENTAR.Bezeichnung," +
                             "    dbo.bTBL_Firmen.Name " +
                             "FROM bTBL_Buchungen " +
                             "INNER JOIN dbo.bTBL_BUCHUNGEN_POSITIONEN ON dbo.bTBL_Buchungen.ID = dbo.bTBL_BUCHUNGEN_POSITIONEN.BuchungsID " +
                             "INNER JOIN dbo.TBL_INVENTAR ON dbo.bTBL_BUCHUNGEN_POSITIONEN.InventarID = dbo.TBL_INVENTAR.ID " +
                             "INNER JOIN dbo.bTBL_Firmen ON dbo.bTBL_Buchungen.FirmaID = dbo.bTBL_Firmen.ID " +
                             "WHERE     (dbo.bTBL_Buchungen.FirmaID = @FirmaID) " +
                             " AND (dbo.bTBL_Buchungen.BuchungstypID = @BuchungsTYPID) " +
                             " AND (dbo.bTBL_Buchungen.RuecknahmeDatum IS NULL) " +
                             " AND (dbo.bTBL_BUCHUNGEN_POSITIONEN.InventarID = @INVENTARID) " +
                             " AND (dbo.bTBL_BUCHUNGEN_POSITIONEN.Ruecknahmedatum IS NULL) ";

                dP.Add("@FirmaID", firma.ID, SqlDbType.Int);
                dP.Add("@BuchungsTYPID", Buchungstyp.ID, SqlDbType.Int);
                dP.Add("@INVENTARID", ITA.Inventar.ID, SqlDbType.Int);
                DataTable dtBuchung = dal.getDataTable(sql, dP);
                // The first row is the default booking. Only when more than one open booking
                // matches does the user get to choose; if the dialog is cancelled the first row is
                // kept. Example: item 17 is on two open bookings, the dialog shows both, and
                // Cancel books the return against Rows[0].
                int id = Convert.ToInt32(dtBuchung.Rows[0]["ID"].ToString());
                int invid = Convert.ToInt32(dtBuchung.Rows[0]["InventarID"].ToString());
                if (dtBuchung.Rows.Count > 1)
                {
                    BuchungsAuswahl auswahl = new BuchungsAuswahl(dtBuchung);
                    if (auswahl.ShowDialog() == DialogResult.OK)
                    {
                        id = auswahl.ChoosenBuchungsID;
                    }
                }
               
       
                // Closes the item on the chosen booking; the quantity comes from the queued entry.
                bb.BucheInventar_vonFirma(firma.ID, Buchungstyp.ID,  ITA.Inventar.ID, ITA.Menge, id);
                IContentManager content = (IContentManager)GlobalData.Host.ServiceContainer.GetService(typeof(IContentManager));
                if (content != null) content.BuinessObjectChanged(this, ITA.Inventar, "U");
             
                _bok.Add(id);
                _InventarIDS.Add(invid);
            } 
            
            addListViewEntry(1, "Rücknahme von " + firma.Name.ToString() + " erfolgreich abgeschlossen.");
            showReportRuecknahme(_bok, _InventarIDS);

        } 

        #endregion

        #region Events

        /// <summary>
        /// Runs the booking for whichever direction the first scanned item fixed. After either
        /// branch, unless its confirmation dialog is cancelled, the screen goes back to the company
        /// step and OnBuchungenChanged is raised. If an
        /// exception occurs, the reset is skipped, so state, company and queue stay as they were.
        /// </summary>
        public void ctrlAusgabeAnFirma_Info1_AusgabeBestaetigt(object sender, EventArgs e)
        {
            // One parameter collection is created here and used by every query in the return loop
            // below.
            DataAccessParameterCollection dP = new DataAccessParameterCollection();
            try
            {
                // Only the two item states book anything. In Firma or Artikel neither branch runs
                // and the code falls straight through to the reset and the OnBuchungenChanged
                // event.
                if (state == Status.Artikel_Ausgabe)
                {
                    int bkID = -1;
                    List<ctrlAusgabeAn_Firma.InventarToAdd> _Inventar = anFirma.getInventarToADD();
                    // With price output switched on, the confirmation dialog shows the queued
                    // items and collects the remarks passed on to each booking; otherwise the
                    // items are booked at once with no remarks.
                    if (GlobalData.Preisausgabe)
                    {
                        frmBestaetigung fb = new frmBestaetigung(_Inventar);
                        if (fb.ShowDialog() == DialogResult.OK)
                        {
                            createAusgabeAnFirma(_Inventar, fb.Bemerkungen);

                        }
                        else
                        {
                            // Cancelling returns before the reset, so company, state and queue
                            // stay as they are and the user can go on scanning or confirm again.
                            addListViewEntry(0, "Buchung an " + firma.Name.ToString() + " abgebrochen");
                            return;
                        }
                        addListViewEntry(1, "Buchung an " + firma.Name.ToString() + " erfolgreich abgeschlossen.");
                    }
                    else
                    {
                        foreach (ctrlAusgabeAn_Firma.InventarToAdd ita in _Inventar)
                        {
                            if (ita.Preis == null)
                            {
                                ctrlAusgabeAn_Firma.InventarToAdd itaCopy = ita;
                                itaCopy.Preis = "0";
                            }
                        }
                        createAusgabeAnFirma(_Inventar, null);
                    }
                }
                else if (state == Status.Artikel_Rücknahme)
                {
                    
                    // The return branch always shows the confirmation dialog, whatever the price
                    // setting.
                    List<ctrlAusgabeAn_Firma.InventarToRemove> _InventarToRem = anFirma.getInventarToREM();
                    List<int> _InventarIDS = new List<int>();
                    Benutzer myBenutzer = bDB.GetBenutzer(GlobalData.CurrentUserID);
                    // The user is looked up once; each Buchungsbuilder in the loop is created with
                    // this user's text.
                    frmBestaetigung fb = new frmBestaetigung(_InventarToRem);
                    if (fb.ShowDialog() == DialogResult.OK)
                    {
                        // From here on the list coming back from the dialog is used rather than
                        // the one read from anFirma, so what the dialog returns decides which
                        // items and quantities are taken back.
                        _InventarToRem = fb.List_InventareToremove;
                        //Alle RückgabePositionen erneut holen und die BuchungsePositonsID setzen;
                        List<int> _bok = new List<int>();
                        
                        foreach (ctrlAusgabeAn_Firma.InventarToRemove ITA in _InventarToRem)
                        {
                             Buchungsbuilder bb = new Buchungsbuilder(GlobalData.DAL, myBenutzer.ToString());
                             // Same open-booking query as in createRueckgabeArtikel: this company,
                             // this booking type, this item, and no return date on header or
                             // position.
                             string sql = "SELECT bTBL_Buchungen.ID," +
                                          "    bTBL_Buchungen.AusgabeDatum," +
                                          "    bTBL_Buchungen.AusgabeVon," +
                                          "    TBL_INVENTAR.Inventarnummer," +
                                          "    TBL_INVENTAR.ID as InventarID," +
                                          "    dbo.TBL_INVENTAR.Bezeichnung," +
                                          "    dbo.bTBL_Firmen.Name " +
                                          "FROM bTBL_Buchungen " +
                                          "INNER JOIN dbo.bTBL_BUCHUNGEN_POSITIONEN ON dbo.bTBL_Buchungen.ID = dbo.bTBL_BUCHUNGEN_POSITIONEN.BuchungsID " +
                                          "INNER JOIN dbo.TBL_INVENTAR ON dbo.bTBL_BUCHUNGEN_POSITIONEN.InventarID = dbo.TBL_INVENTAR.ID " +
                                          "INNER JOIN dbo.bTBL_Firmen ON dbo.bTBL_Buchungen.FirmaID = dbo.bTBL_Firmen.ID " +
                                          "WHERE     (dbo.bTBL_Buchungen.FirmaID = @FirmaID) " +
                                          " AND (dbo.bTBL_Buchungen.BuchungstypID = @BuchungsTYPID) " +
                                          " AND (dbo.bTBL_Buchungen.RuecknahmeDatum IS NULL) " +
                                          " AND (dbo.bTBL_BUCHUNGEN_POSITIONEN.InventarID = @INVENTARID) " +
                                          " AND (dbo.bTBL_BUCHUNGEN_POSITIONEN.Ruecknahmedatum IS NULL) ";

                             dP.Add("@FirmaID", firma.ID, SqlDbType.Int);
                             dP.Add("@BuchungsTYPID", Buchungstyp.ID, SqlDbType.Int);
                             dP.Add("@INVENTARID", ITA.Inventar.ID, SqlDbType.Int);
                             DataTable dtBuchung =  dal.getDataTable(sql, dP);
                             // Defaults to the first matching booking; the selection dialog below
                             // replaces it only when several bookings match and the user confirms.
                             int id = Convert.ToInt32(dtBuchung.Rows[0]["ID"].ToString());
                             int invid = Convert.ToInt32(dtBuchung.Rows[0]["InventarID"].ToString());

                            if (dtBuchung.Rows.Count > 1)
                            {
                                BuchungsAuswahl auswahl = new BuchungsAuswahl(dtBuchung);
                                if (auswahl.ShowDialog() == DialogResult.OK)
                                {
                                    id = auswahl.ChoosenBuchungsID;
                                }
                            }
                
                            // Books the return against the chosen booking, then notifies the
                            // content manager and records both ids for the receipt.
                            bb.BucheInventar_vonFirma(firma.ID, Buchungstyp.ID, ITA.Inventar.ID, ITA.Menge, id);
                            IContentManager content = (IContentManager)GlobalData.Host.ServiceContainer.GetService(typeof(IContentManager));
                            if (content != null) content.BuinessObjectChanged(this, ITA.Inventar, "U");
                            _bok.Add(id);
                            _InventarIDS.Add(invid);
                        }
                        addListViewEntry(1, "Rücknahme von " + firma.Name.ToString() + " erfolgreich abgeschlossen.");
                        // The receipt is printed only after every item in the list has been
                        // booked.
                        showReportRuecknahme(_bok, _InventarIDS);

                    }
                    else
                    {
                        addListViewEntry(0, "Rücknahme von " + firma.Name.ToString() + " abgebrochen");
                        return;
                    }
                }

                // Reset to the company step. The event is raised last, after firma, state and the
                // child control have been cleared.
                ctrlAusgabeAnFirma_Info1.SetStep(1);
                ctrlAusgabeAnFirma_Info1.SetStatus(ctrlAusgabeAnFirma_Info.State.None);
                lblCaption.Text = "Ausgabe und Rücknahme von Inventar";
                firma = null;
                state = Status.Firma;
                anFirma.ResetFirma();
                txtBarcode.Focus();
                if (OnBuchungenChanged != null) 
                    OnBuchungenChanged(this, new EventArgs());
                
            }
            catch(Exception ex)
            {
                // The message puts two line breaks between the intro and the exception text. It is
                // handed to GarbeRaHandler at Error level, and the reset above is not reached.
                string errmsg = string.Format("Die Buchung konnte leider nicht abgeschlossen werden, weil folgender Fehler aufgetreten ist:{0}{0}{1}", Environment.NewLine , ex.Message);
                GarbeRa.GarbeRa hex = new GarbeRa.GarbeRa(errmsg, GarbeRa.GarbeRaLevel.Error, ex);
                
                new GarbeRaHandler().Handle(hex);
            }

        }





        /// <summary>
        /// Prints the return receipt if the host knows a report of that name in the Buchungen
        /// group. Without print preview it goes through this control's newReport, otherwise through
        /// the host's own newReport. A missing report only produces a warning, because the bookings
        /// are already written at that point.
        /// </summary>
        private void showReportRuecknahme(List<int> pBuchungsIDs, List<int> pInventarIDs)
        {
    
            string reportname = "Buchungen.Buchungen.Rueckgabebeleg";
            Hashtable ht = GlobalData.Host.Reports.getReports("Buchungen");
            if (ht.ContainsKey(reportname))
            {
                if (GlobalData.PrintPreview == false)
                    newReport(reportname, null, getReportDataSetRuecknahme(pBuchungsIDs, pInventarIDs), null, GlobalData.PrintPreview);
                else
                    GlobalData.Host.newReport(reportname, getReportDataSetRuecknahme(pBuchungsIDs, pInventarIDs), GlobalData.PrintPreview);
            }
            else
            {
                string message = "Der Bericht '" + reportname + "' wurde nicht gefunden. Fehlt die .rep/.xml-Datei?";
                GarbeRa.GarbeRa excep = new GarbeRa.GarbeRa(message, GarbeRa.GarbeRaLevel.Warning);
                new GarbeRaHandler().Handle(excep);
            }
 
        }
        /// <summary>
        /// Joins each id list into comma-separated text and places it straight into the IN clauses
        /// by string replacement, so the parameter collection stays empty. Example: bookings [12,
        /// 15] become "12,15" once the trailing comma is cut off.
        /// </summary>
        private DataSet getReportDataSetRuecknahme(List<int> pBuchungsIDs, List<int> pInventarIDs)
        {
            DataSet dsReturn = new DataSet();
            StringBuilder BuchungenIDs = new StringBuilder();
            StringBuilder InventarIDs = new StringBuilder();
            foreach(int bhIDs in pBuchungsIDs)
            {
                BuchungenIDs.Append(bhIDs.ToString());
                BuchungenIDs.Append(",");
            }
            foreach (int invIDs in pInventarIDs)
            {
                InventarIDs.Append(invIDs.ToString());
                InventarIDs.Append(",");
            }
            string bIDs = BuchungenIDs.ToString();
            string invIDS = InventarIDs.ToString();
            if (bIDs.EndsWith(","))
                bIDs = bIDs.Substring(0, bIDs.Length - 1);
            if (invIDS.EndsWith(","))
                invIDS = invIDS.Substring(0, invIDS.Length - 1);
            DataAccessParameterCollection dP = new DataAccessParameterCollection();
            string sql = "SELECT TBL_INVENTAR.Inventarnummer, " +
                         "    dbo.TBL_INVENTAR.Bezeichnung as InventarBezeichnung, " +
                         "    dbo.TBL_INVENTAR.ID as InventarID, " +
                         "    bTBL_Buchungen.AusgabeDatum as AusgegebenAm, " +
                         "    bTBL_Buchungen.AusgabeVon as AusgegebenVon, " +
                         "    dbo.bTBL_Firmen.Name as Firmenname " +
                         "FROM bTBL_Buchungen  " +
                         "INNER JOIN " +
                         "    dbo.bTBL_BUCHUNGEN_POSITIONEN ON dbo.bTBL_Buchungen.ID = dbo.bTBL_BUCHUNGEN_POSITIONEN.BuchungsID  " +
                         "INNER JOIN " +
                         "    dbo.TBL_INVENTAR ON dbo.bTBL_BUCHUNGEN_POSITIONEN.InventarID = dbo.TBL_INVENTAR.ID  " +
                         "INNER JOIN " +
                         "    dbo.bTBL_Firmen ON dbo.bTBL_Buchungen.FirmaID = dbo.bTBL_Firmen.ID " +
                         "WHERE bTBL_BUCHUNGEN_POSITIONEN.BuchungsID in (@BuchungsID) AND InventarID in (@InventarID) " +
                         "AND bTBL_BUCHUNGEN_POSITIONEN.Ruecknahmedatum is not null";
            sql = sql.Replace("@BuchungsID", bIDs);
            sql = sql.Replace("@InventarID", invIDS);
            DataTable dtBuchungen = dal.getDataTable(sql, dP);
            // TBL_BUCHUNGEN is the same table name the issue receipt uses; the copy is added to
            // the data set.
            dtBuchungen.TableName = "TBL_BUCHUNGEN";
            dsReturn.Tables.Add(dtBuchungen.Copy());

            return dsReturn;
        }

        /// <summary>
        /// Builds the issue receipt data in memory instead of reading it back from the database.
        /// When mInventaretoadd is set its entries supply the prices; otherwise the passed
        /// inventory list is printed with price 0. The company and user columns are the same for
        /// every row, and the remaining columns are filled with DBNull.
        /// </summary>
        private DataSet getReportDataSetAusgabe(List<Inventar> pInventare)
        {
            DataSet dsReturn = new DataSet();
            DataTable dtBuchungen = new DataTable("TBL_BUCHUNGEN");
            dtBuchungen.Columns.Add("Inventarnummer");
            dtBuchungen.Columns.Add("InventarBezeichnung");
            dtBuchungen.Columns.Add("RueckgabeVon");
            dtBuchungen.Columns.Add("AusgegebenAm");
            dtBuchungen.Columns.Add("AusgegebenVon");
            dtBuchungen.Columns.Add("Firmenname");
            dtBuchungen.Columns.Add("Benutzername");
            // Typed as Decimal so the parsed price keeps its type in the report; all other columns
            // are untyped string columns.
            dtBuchungen.Columns.Add("Preis", System.Type.GetType("System.Decimal"));
            if (mInventaretoadd != null)
            {
                foreach (ctrlAusgabeAn_Firma.InventarToAdd ita in mInventaretoadd)
                {
                    DataRow row = dtBuchungen.NewRow();
                    row["Inventarnummer"] = ita.Inventar.Nummer;
                    row["InventarBezeichnung"] = ita.Inventar.Bezeichnung;
                    row["RueckgabeVon"] = DBNull.Value;
                    row["AusgegebenAm"] = DBNull.Value;
                    row["AusgegebenVon"] = DBNull.Value;
                    row["Firmenname"] = firma.Name;
                    // The current user's first and last name, separated by one space, appear on
                    // every row.
                    row["Benutzername"] = GlobalData.CurrentUser.Vorname + " " + GlobalData.CurrentUser.Nachname;
                    decimal preis;
                    preis = 0;
                    // TryParse leaves preis at 0 when the text cannot be parsed, so an empty or
                    // malformed price prints as 0 rather than throwing.
                    Decimal.TryParse(ita.Preis, out preis);
                    row["Preis"] = preis;
                    
                    dtBuchungen.Rows.Add(row);
                }
                // Cleared after use, so a later call without a fresh list falls back to the
                // zero-price branch.
                mInventaretoadd = null;
            }
            else
            {
                foreach (Inventar ITA in pInventare)
                {
                    DataRow row = dtBuchungen.NewRow();
                    row["Inventarnummer"] = ITA.Nummer;
                    row["InventarBezeichnung"] = ITA.Bezeichnung;
                    row["RueckgabeVon"] = DBNull.Value;
                    row["AusgegebenAm"] = DBNull.Value;
                    row["AusgegebenVon"] = DBNull.Value;
                    row["Firmenname"] = firma.Name;
                    row["Benutzername"] = GlobalData.CurrentUser.Vorname + " " + GlobalData.CurrentUser.Nachname;
                    row["Preis"] = 0;
                    
                    dtBuchungen.Rows.Add(row);
                }
            }
            dsReturn.Tables.Add(dtBuchungen.Copy());

            return dsReturn;
        }
        
        /// <summary>
        /// Same lookup as the return receipt. getReportDataSetAusgabe runs only inside the branch
        /// that is taken, so when the report is missing mInventaretoadd keeps its list until the
        /// next issue overwrites it.
        /// </summary>
        private void showReportAusgabe(List<Inventar> pInventare)
        {
            
            string reportname = "Buchungen.Buchungen.Ausgabebeleg";
            Hashtable ht = GlobalData.Host.Reports.getReports("Buchungen");
            if (ht.ContainsKey(reportname))
            {
                if (GlobalData.PrintPreview == false)
                    newReport(reportname, null, getReportDataSetAusgabe(pInventare), null, GlobalData.PrintPreview);
                else
                    GlobalData.Host.newReport(reportname, getReportDataSetAusgabe(pInventare), GlobalData.PrintPreview);
            }
            else
            {
                string message = "Der Bericht '" + reportname + "' wurde nicht gefunden. Fehlt die .rep/.xml-Datei?";
                GarbeRa.GarbeRa excep = new GarbeRa.GarbeRa(message, GarbeRa.GarbeRaLevel.Warning);
                new GarbeRaHandler().Handle(excep);
            }
 
        }
   

        #endregion

        #region private Methods

        /// <summary>
        /// Writes one log line, prefixed with day.month.year hours:minutes, into the list. Style -1
        /// is red and plays the chord sound, 0 is black, 1 is green, and any other value keeps the
        /// default colour. Lines are inserted at the top, so the newest entry comes first.
        /// </summary>
        private void addListViewEntry(int pStyle, string pMessage)
        {
            string datetime = DateTime.Now.ToString("dd.MM.yyyy HH:mm");
            ListViewItem lvi = new ListViewItem(datetime + ": " + pMessage);
            
            switch (pStyle)
            {
                case -1: lvi.ForeColor = Color.Red;
                    System.Media.SoundPlayer ss = new System.Media.SoundPlayer();
                    ss.Stream = WeltaZo.Properties.Resources.chord;
                    ss.Play();
                   break;
                case 0: lvi.ForeColor = Color.Black;
                    break;
                case 1: lvi.ForeColor = Color.Green;
                    break;

            }
            lvList.Items.Insert(0, lvi);
        }

        /// <summary>
        /// Sums the quantity already queued in anFirma for this item from this location. Entries
        /// whose source is a person have a null Standort and are skipped.
        /// </summary>
        private int getMengeVorgemerkt_Standorte(int pInventarID, int pStandortID)
        {
            int summe = 0;

            List<ctrlAusgabeAn_Firma.InventarToAdd> _Inventar = anFirma.getInventarToADD();
            foreach(ctrlAusgabeAn_Firma.InventarToAdd ita in _Inventar)
            {
                if(ita.Standort != null)
                {
                    if (ita.Inventar.ID == pInventarID && ita.Standort.ID == pStandortID) summe += ita.Menge;
                }
            }
            return summe;
        }
        /// <summary>
        /// Counterpart for queued entries taken from a person; entries whose source is a location
        /// have a null Personal and are skipped.
        /// </summary>
        private decimal getMengeVorgemerkt_Personal(int pInventarID, int pPersonalID)
        {
            decimal summe = 0;

            List<ctrlAusgabeAn_Firma.InventarToAdd> _Inventar = anFirma.getInventarToADD();
            foreach (ctrlAusgabeAn_Firma.InventarToAdd ita in _Inventar)
            {
                if (ita.Personal != null)
                {
                    if (ita.Inventar.ID == pInventarID && ita.Personal.ID == pPersonalID) summe += ita.Menge;
                }
            }
            return summe;
        }

        /// <summary>
        /// Sums the queued return quantity for the item over all entries, whatever their source.
        /// </summary>
        private decimal getMengeVorgemerktRuecknahme(int pInventarID)
        {
            decimal summe = 0;
            List<ctrlAusgabeAn_Firma.InventarToRemove> _Inventartorem = anFirma.getInventarToREM();
            foreach (ctrlAusgabeAn_Firma.InventarToRemove itr in _Inventartorem)
            {
                if (itr.Inventar.ID == pInventarID) summe += itr.Menge;
            }
            return summe;
        }

        /// <summary>
        /// A barcode counts as a company only if it starts with FirmenPraefix. The prefix is cut
        /// off and the rest is looked up. Example: with prefix "FA-", the barcode "FA-1002" looks
        /// up "1002", while "1002" alone returns null.
        /// </summary>
        private Firma getFirma(string pBarcode)
        {
            Firma myReturn = null;
     
            string barcode = pBarcode;
            if (barcode.StartsWith(FirmenPraefix))
            {
                barcode = barcode.Substring(FirmenPraefix.Length);
                myReturn = GlobalData.buchungsDB.GetFirma(barcode);
            }

            return myReturn;
        }

        /// <summary>
        /// Resolves an item number to an item that may be booked one piece at a time. The number
        /// must exist, the product group must carry the EINZEL attribute, and
        /// checkInventarOnReallyIsEinzel must agree. Each failure logs a red line and returns null,
        /// so callers only go on with a non-null result.
        /// </summary>
        private Inventar getInventar(string pBarcode)
        {
            DataAccessParameterCollection dP = new DataAccessParameterCollection();
            Inventar myReturn = null;
            
                dP.Add("@INVENTARNUMMER", pBarcode, SqlDbType.VarChar);
                string inventarID = dal.getScalar("SELECT ID FROM TBL_INVENTAR WHERE INVENTARNUMMER = @INVENTARNUMMER", dP);

                // A null scalar means no item has this number.
                if (inventarID != null)
                {
                    Inventar myInventar = idb.getInventar(Convert.ToInt32(inventarID));
                    if (myInventar.Warengruppe.Attribute.Contains("EINZEL"))
                    {
                        if (GlobalData.inventarDB.checkInventarOnReallyIsEinzel(myInventar.ID))
                            myReturn = myInventar;
                        else
                            addListViewEntry(-1, "Inventarbarcode '" + pBarcode + "' ist ungültig. Das Inventar hat einen Bestand > 1");
                    }
                    else
                    {
                        addListViewEntry(-1, "Inventarbarcode '" + pBarcode + "' ist ungültig. Warengruppe enthält nicht das Attribut - Vereinzelbar.");
                    }
                }
                else
                {
                    addListViewEntry(-1, "Inventarbarcode '" + pBarcode + "' konnte nicht aufgelöst werden.");


                }

            
            return myReturn;
        }

        /// <summary>
        /// Can be reached from any state: it sets the Artikel step, stores the company, hands it to
        /// anFirma and raises OnBuchungProcessStarted. It does not clear the queue itself; that is
        /// left to anFirma.SetFirma.
        /// </summary>
        private void setProcessFirma(Firma pFirma)
        {
            ctrlAusgabeAnFirma_Info1.SetStep(2);
            ctrlAusgabeAnFirma_Info1.SetStatus(ctrlAusgabeAnFirma_Info.State.None);
            state = Status.Artikel;
            lblCaption.Text = "Ausgabe und Rücknahme von Inventar";
            firma = pFirma;
            anFirma.SetFirma(firma);
            addListViewEntry(0, "Firma " + firma.Name.ToString() + " wurde erkannt. Bitte nun die zu buchenden Artikel scannen.");
            if (OnBuchungProcessStarted != null)
                OnBuchungProcessStarted(this, new EventArgs());
        }

        /// <summary>
        /// Queues one issue from a location. Only the first item changes Artikel into
        /// Artikel_Ausgabe; later items skip that block. The item is added before the position
        /// limit is checked, so reaching the limit only produces a red warning.
        /// </summary>
        private void setProcessArtikelAusgabe(Inventar pInventar, Standort pQuelle, int pMenge)
        {
            if (state == Status.Artikel)
            {
                ctrlAusgabeAnFirma_Info1.SetStep(3);
                ctrlAusgabeAnFirma_Info1.SetStatus(ctrlAusgabeAnFirma_Info.State.Ausgabe);
                state = Status.Artikel_Ausgabe;
                lblCaption.Text = "Ausgabe von Inventar";
                addListViewEntry(0, "Ausgabeprozess wurde gestartet.");
            }
            // The price is looked up for the item's own product group first and, when that is
            // empty, up the parent groups; if nothing is found the empty string is queued.
            string preis = GlobalData.buchungsDB.getPreis(firma.ID, pInventar.Warengruppe.ID, Buchungstyp.ID);
            if (string.IsNullOrEmpty(preis))
            {
                preis = checkPreisByParentWarengruppe(firma.ID, pInventar.Warengruppe.ID, Buchungstyp.ID);
            }
            
            anFirma.AddInventar(pInventar, pQuelle, pMenge, preis);
            addListViewEntry(0, "Inventar '" + pInventar.Nummer + "' wurde erfolgreich aufgelöst.");
            addListViewEntry(0, "Bitte nun weitere Artikel scannen oder Ausgabe bestätigen.");
            int anzahlBuchungen = GlobalData.buchungsDB.getBuchungenAnzahlByInventarAndBuchungsTyp(pInventar.ID, Buchungstyp.ID);
            // Example: with MaximalePositionen 3 and three existing bookings of this item and
            // type, the warning is logged, and the item stays queued.
            if (anzahlBuchungen >= Buchungstyp.MaximalePositionen)
            {
                addListViewEntry(-1, "Achtung ! Die Anzahl der maximalen Buchungen sind erreicht.");
            }


        }

        /// <summary>
        /// Walks up the product group tree starting from the parent of WGID, because the caller has
        /// already tried WGID itself, and returns the first non-empty price. Example: group 40 with
        /// parent 10 and no grandparent: an empty price for 10 recurses on 10, which has no parent,
        /// so the result is "". An unknown group also ends in "".
        /// </summary>
        private string checkPreisByParentWarengruppe(int FirmaID, int WGID, int BuchungsytpID)
        {
            Warengruppe wg = GlobalData.Warengruppen[WGID];
            if (wg != null)
            {
                if (wg.Parent != null)
                {
                    int parentID = wg.Parent.ID;
                    string preis = GlobalData.buchungsDB.getPreis(FirmaID, parentID, BuchungsytpID);
                    if (!string.IsNullOrEmpty(preis))
                    {
                        return preis;
                    }
                    else
                    {
                        return checkPreisByParentWarengruppe(FirmaID, parentID, BuchungsytpID);
                    }
                }
                
            }
            return "";
        }
        /// <summary>
        /// Same as the location overload except for the price: only the item's own product group is
        /// asked, with no parent fallback, and whatever getPreis returns is queued.
        /// </summary>
        private void setProcessArtikelAusgabe(Inventar pInventar, Personal pQuelle, int pMenge)
        {
            if (state == Status.Artikel)
            {
                ctrlAusgabeAnFirma_Info1.SetStep(3);
                ctrlAusgabeAnFirma_Info1.SetStatus(ctrlAusgabeAnFirma_Info.State.Ausgabe);
                state = Status.Artikel_Ausgabe;
                lblCaption.Text = "Ausgabe von Inventar";
                addListViewEntry(0, "Ausgabeprozess wurde gestartet.");
            }
            string preis = GlobalData.buchungsDB.getPreis(firma.ID, pInventar.Warengruppe.ID, Buchungstyp.ID);
            anFirma.AddInventar(pInventar, pQuelle, pMenge, preis);
            addListViewEntry(0, "Inventar '" + pInventar.Nummer + "' wurde erfolgreich aufgelöst.");
            addListViewEntry(0, "Bitte nun weitere Artikel scannen oder Ausgabe bestätigen.");
            int anzahlBuchungen = GlobalData.buchungsDB.getBuchungenAnzahlByInventarAndBuchungsTyp(pInventar.ID, Buchungstyp.ID);
            if (anzahlBuchungen >= Buchungstyp.MaximalePositionen)
            {
                addListViewEntry(-1, "Achtung ! Die Anzahl der maximalen Buchungen sind erreicht.");
            }


        }


        /// <summary>
        /// Queues one return from a location together with the original issue date. The first item
        /// changes Artikel into Artikel_Rücknahme; no price or limit check applies to returns.
        /// </summary>
        private void setProcessArtikelRuecknahme(Inventar pInventar, Standort pQuelle, int pMenge, DateTime pAusgabeDatum)
        {
            if (state == Status.Artikel)
            {
                ctrlAusgabeAnFirma_Info1.SetStep(3);
                ctrlAusgabeAnFirma_Info1.SetStatus(ctrlAusgabeAnFirma_Info.State.Rücknahme);
                state = Status.Artikel_Rücknahme;
                lblCaption.Text = "Rücknahme von Inventar";
                addListViewEntry(0, "Rücknahmeprozess wurde gestartet.");
            }
            anFirma.RemoveInventar(pInventar, pQuelle, pMenge, pAusgabeDatum);
            addListViewEntry(0, "Inventar '" + pInventar.Nummer + "' wurde erfolgreich aufgelöst.");
            addListViewEntry(0, "Bitte nun weitere Artikel scannen oder Rücknahme bestätigen.");


        }
        /// <summary>
        /// Counterpart for returns whose source is a person; otherwise identical to the location
        /// overload.
        /// </summary>
        private void setProcessArtikelRuecknahme(Inventar pInventar, Personal pQuelle, int pMenge, DateTime pAusgabeDatum)
        {
            if (state == Status.Artikel)
            {
                ctrlAusgabeAnFirma_Info1.SetStep(3);
                ctrlAusgabeAnFirma_Info1.SetStatus(ctrlAusgabeAnFirma_Info.State.Rücknahme);
                state = Status.Artikel_Rücknahme;
                lblCaption.Text = "Rücknahme von Inventar";
                addListViewEntry(0, "Rücknahmeprozess wurde gestartet.");
            }
            anFirma.RemoveInventar(pInventar, pQuelle, pMenge, pAusgabeDatum);
            addListViewEntry(0, "Inventar '" + pInventar.Nummer + "' wurde erfolgreich aufgelöst.");
            addListViewEntry(0, "Bitte nun weitere Artikel scannen oder Rücknahme bestätigen.");


        }
 
        /// <summary>
        /// Finds where the item is held outside this company, at locations or with people. With
        /// none, a red line is logged. With exactly one location or exactly one person, that source
        /// is used directly, the location being checked first. Otherwise a dialog lets the user
        /// choose. Every accepted scan queues quantity 1.
        /// </summary>
        private void doAusgabe(Inventar pInventar)
        {
            List<InventarStandort> lstISt = idb.getStandorteByInventar_nicht_inFirma(pInventar.ID, firma.ID);
            List<InventarPersonal> lstIPt = idb.getPersonalByInventar_nicht_inFirma(pInventar.ID, firma.ID);
            // The single | evaluates both sides. Example: two locations and one person enter the
            // single-source branch, and because the location count is not 1 the person is used.
            if (lstISt.Count > 0 | lstIPt.Count > 0)
            {
                
                if (lstISt.Count == 1 | lstIPt.Count == 1)
                {
                    if (lstISt.Count == 1)
                    {
                        decimal vorgemerkt = getMengeVorgemerkt_Standorte(pInventar.ID, lstISt[0].StandortID);
                        // Stock check against what is already queued. Example: the location holds
                        // 2 and 1 is queued, so 1 < 2 and the item is added; with 2 queued a red
                        // line is logged instead.
                        if (vorgemerkt < lstISt[0].Menge)
                        {
                            Standort s = GlobalData.Standorte[lstISt[0].StandortID];
                            setProcessArtikelAusgabe(pInventar, s, 1);
                        }
                        else
                            addListViewEntry(-1, "Inventarbarcode '" + pInventar.Nummer + "' liegt nicht in der benötigten Menge vor.");
                    }
                    else
                    {
                        decimal vorgemerkt = getMengeVorgemerkt_Personal(pInventar.ID, lstIPt[0].PersonalID);
                        if (vorgemerkt < lstIPt[0].Menge)
                        {
                            Personal s = GlobalData.DBPersonal.GetPersonal(lstIPt[0].PersonalID);
                            setProcessArtikelAusgabe(pInventar, s, 1);
                        }
                        else
                            addListViewEntry(-1, "Inventarbarcode '" + pInventar.Nummer + "' liegt nicht in der benötigten Menge vor.");

                    }
                }
                else
                {
                   
                    // More than one possible source: the dialog supplies the chosen location or
                    // person, the quantity to take and the total held there.
                    EntnahmeMengeVon e = new EntnahmeMengeVon(GlobalData.buchungsDB.Dal, GlobalData.UserRights, GlobalData.Standorte);
                    e.setControl(pInventar.ID, firma);
                    if (e.ShowDialog() == DialogResult.OK)
                    {
                        decimal entnahme = e.MengeEntnahme;
                        decimal gesamt = e.MengeGesamt;
                        decimal schonVorgemerkt = 0;
                        if (e.Standort != null)
                            schonVorgemerkt = getMengeVorgemerkt_Standorte(pInventar.ID, e.Standort.ID);
                        else if(e.PersonalID != null) {
                            schonVorgemerkt = getMengeVorgemerkt_Personal(pInventar.ID, e.PersonalID.Value);
                        }

                        // Example: 5 held, 4 already queued and 1 to take gives 5 <= 5, so the
                        // item is queued; taking 2 would give 6 > 5 and logs a red line.
                        if (entnahme + schonVorgemerkt <= gesamt)
                        {
                            if (e.Standort != null){
                                Standort s = e.Standort;
                                setProcessArtikelAusgabe(pInventar, s, 1);
                            }
                            else if(e.PersonalID != null) {
                                Personal s = pdb.GetPersonal(e.PersonalID.Value);
                                setProcessArtikelAusgabe(pInventar, s, 1);
                            }

                        }
                        else
                            addListViewEntry(-1, "Inventarbarcode '" + pInventar.Nummer + "' liegt nicht in der benötigten Menge vor.");
                    }
                    else
                        addListViewEntry(-1, "Inventarbarcode '" + pInventar.Nummer + "' besitzt keinen eindeutigen Standort.");

                }
            }
            else
                addListViewEntry(-1, "Inventarbarcode '" + pInventar.Nummer + "' ist keinem gültigen Standort zugeordnet.");


        }

       
        /// <summary>
        /// The row for this item, company and booking type gives the issued quantity and the issue
        /// date; without a row a generic red error is logged. A return is queued while the issued
        /// quantity exceeds what is already queued, and only when exactly one location or exactly
        /// one person holds the item. In every other case nothing is queued and nothing is logged.
        /// </summary>
        private void doRuecknahme(Inventar pInventar)
        {
            DataRow row = GlobalData.buchungsDB.getInventarMengeFirma_Reffering_BuchungsTyp(pInventar.ID, this.firma.ID, this.Buchungstyp.ID);
            List<InventarStandort> lstISt = GlobalData.inventarDB.getStandorteByInventar(pInventar.ID);
            
            List<Personal> lstIPt = idb.getPersonalStandorteByInventar(pInventar.ID);
            if (row != null)
            {
                DateTime datum = (DateTime)row["AusgabeDatum"];
                decimal ausgegebeneMenge = Convert.ToInt32(row["Menge"]);
                // Example: 3 issued and 2 already queued for return gives 3 > 2, so one more piece
                // can be returned; with 3 queued the red quantity message appears.
                decimal vorgemerkt = getMengeVorgemerktRuecknahme(pInventar.ID);
                if (ausgegebeneMenge > vorgemerkt)
                {
                    if (lstISt.Count > 0 | lstIPt.Count > 0)
                    {
                        if (lstISt.Count == 1 | lstIPt.Count == 1)
                        {
                            if (lstISt.Count == 1)
                            {
                                Standort s = GlobalData.Standorte[lstISt[0].StandortID];
                                setProcessArtikelRuecknahme(pInventar, s, 1, datum);
                            }
                            else
                            {
                                // For people the list holds Personal objects, so their own ID is
                                // used to load the person again.
                                Personal s = GlobalData.DBPersonal.GetPersonal(lstIPt[0].ID);
                                setProcessArtikelRuecknahme(pInventar, s, 1, datum);
                            }
                        }

                    }
   


                }
                else
                {
                    addListViewEntry(-1, "Inventarbarcode '" + pInventar.Nummer + "' liegt nicht in der benötigten Menge vor.");
                }
            }

            else
            {
                addListViewEntry(-1, "Fehler bei der Buchungsdurchführung.");
                

            }

        }
       

        #endregion

        #region GUI-Events

       
       


        /// <summary>
        /// Only Enter triggers processing, and nothing happens until a booking type has been set.
        /// After any branch of the switch the field is cleared and focused again, whether the scan
        /// was accepted or not.
        /// </summary>
        private void txtBarcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (Buchungstyp != null)
                {
                    string barcode = txtBarcode.Text;
                    switch (state)
                    {
                        // In the first step only company barcodes are accepted; anything else is
                        // logged in red as an unknown company.
                        case Status.Firma:
                            Firma gescannteFirma = getFirma(barcode);
                            if (gescannteFirma != null)
                                setProcessFirma(gescannteFirma);
                            else
                                addListViewEntry(-1, "Firma '" + barcode + "' konnte nicht aufgelöst werden.");
                            break;
                        // A company barcode switches to that company. Otherwise the item decides
                        // the direction. It can be issued when some location or person outside the
                        // company holds it, and returned when the company holds a quantity of it
                        // under this booking type. If both apply, the user picks, Yes meaning
                        // issue. If only the issue case applies it is an issue, and in every other
                        // case it is a return.
                        case Status.Artikel:
                            Firma gescannteFirmaArtikel = getFirma(barcode);
                            if (gescannteFirmaArtikel != null)
                                setProcessFirma(gescannteFirmaArtikel);
                            else
                            {
                                decimal staticInFirma = 0;
                                decimal anzahlInFirma = 0;
                                Inventar i = getInventar(barcode);
                                DataRow drInFirma;
                                if (i != null)
                                {
                                    drInFirma = GlobalData.buchungsDB.getInventarMengeFirma_Reffering_BuchungsTyp(i.ID, firma.ID, Buchungstyp.ID);
                                    if (drInFirma == null)
                                        anzahlInFirma = 0;
                                    else
                                        anzahlInFirma = Convert.ToInt32(drInFirma["Menge"]);

                                    List<InventarStandort> lstInFirmaStatisch = idb.getStandorteByInventar_nicht_inFirma(i.ID, firma.ID);
                                    if (lstInFirmaStatisch.Count > 0)
                                    {
                                        staticInFirma = 1;
                                    }
                                    else
                                    {
                                        List<InventarPersonal> lstIPFirmaStatisch = idb.getPersonalByInventar_nicht_inFirma(i.ID, firma.ID);
                                        if (lstIPFirmaStatisch.Count > 0)
                                        {
                                            staticInFirma = 1;
                                        }
                                    }


                                    bool isAusgabe = false;
                                    // Example: an item on a shelf that this company also holds
                                    // twice gives staticInFirma 1 and anzahlInFirma 2, so the
                                    // dialog asks. With neither, the scan goes to doRuecknahme,
                                    // which logs the error line because it finds no row.
                                    if (staticInFirma > 0 && anzahlInFirma > 0)
                                    {
                                        MessageBoxAusgabeRuecknahme abfrage = new MessageBoxAusgabeRuecknahme();
                                        System.Media.SoundPlayer ss = new System.Media.SoundPlayer();
                                        ss.Stream = WeltaZo.Properties.Resources.chord;
                                        ss.Play();
                                        if (abfrage.ShowDialog() == DialogResult.Yes)
                                        {
                                            isAusgabe = true;
                                        }
                                        else
                                        {
                                            isAusgabe = false;
                                        }
                                    }
                                    else if (staticInFirma > 0)
                                    {
                                        isAusgabe = true;

                                    }
                                    else
                                    {
                                        isAusgabe = false;

                                    }

                                    if (isAusgabe)
                                    {
                                        // An issue is refused while CheckInventar_istInFirma
                                        // reports the item as being at a company.
                                        bool result = idb.CheckInventar_istInFirma(i.ID);
                                        if (!result)
                                            doAusgabe(i);
                                        else
                                            addListViewEntry(-1, "Inventarbarcode '" + i.Nummer + "' liegt nicht in der benötigten Menge vor.");

                                    }
                                    else
                                    {
                                        doRuecknahme(i);
                                    }



                                }
                            }

                            break;


                        // The direction is fixed now: a company barcode only offers to drop the
                        // current issue and start with the new company, and items can only be
                        // added as issues.
                        case Status.Artikel_Ausgabe:
                            Firma gescannteFirmaAusgabe = getFirma(barcode);
                            if (gescannteFirmaAusgabe != null)
                            {
                                if (MessageBox.Show("Soll der Ausgabeprozeß an " + firma.Name.ToString() + " abgebrochen werden?", "Buchungen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    setProcessFirma(gescannteFirmaAusgabe);
                                }
                            }
                            else
                            {
                                Inventar i = getInventar(barcode);
                                if (i != null)
                                {
                                    bool result = idb.CheckInventar_istInFirma(i.ID);
                                    if (!result)
                                        doAusgabe(i);
                                    else
                                        addListViewEntry(-1, "Inventarbarcode '" + i.Nummer + "' liegt nicht in der benötigten Menge vor.");

                                }
                            }
                            break;
                        // Mirror of the issue step: an item is accepted for return only when
                        // CheckInventar_istInFirma reports it as being at a company.
                        case Status.Artikel_Rücknahme:
                            Firma gescannteFirmaRuecknahme = getFirma(barcode);
                            if (gescannteFirmaRuecknahme != null)
                            {
                                if (MessageBox.Show("Soll der Rücknahmeprozeß an " + firma.Name.ToString() + " abgebrochen werden?", "Buchungen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    setProcessFirma(gescannteFirmaRuecknahme);
                                }
                            }
                            else
                            {
                                Inventar i = getInventar(barcode);
                                if (i != null)
                                {
                                    bool result = idb.CheckInventar_istInFirma(i.ID);
                                    if (result)
                                        doRuecknahme(i);
                                    else
                                        addListViewEntry(-1, "Inventarbarcode '" + i.Nummer + "' ist in Firma '" + firma.Name + "' nicht vorhanden");

                                }
                            }
                            break;
                    }
                    txtBarcode.Text = "";
                    txtBarcode.Focus();
                }
                else
                {
                    if(Buchungstyp == null)
                        MessageBox.Show("Bitte den Buchungstyp angeben!");
                }

            }
        }

      

        /// <summary>
        /// Fires every 2000 ms once Load or setBuchungsTyp has started it, pulling focus back to
        /// the barcode field so that the next scan lands there even after the user clicked
        /// elsewhere.
        /// </summary>
        private void timerBarcodeFocus_Tick(object sender, EventArgs e)
        {
            txtBarcode.Focus();
        }
        #endregion

        #region Reportausgabe

        /// <summary>
        /// Loads a report by name after a rights check. Everything before an optional "@" in the
        /// name is used for the rights check and the definition lookup. Caller values override
        /// definition defaults. A parameter window type named by the definition is created from the
        /// report assembly; otherwise a parameter dialog may be shown. Errors end in GarbeRaHandler
        /// at Warning level.
        /// </summary>
        public void newReport(string pReportName, Hashtable pPredefinedParams ,DataSet pData, Object pTarget, bool pPrintPreview)
        {
            Microsoft.Reporting.WinForms.ReportViewer ReportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            try
            {

                // Example: "Buchungen.Buchungen.Ausgabebeleg@X" is checked as
                // "Buchungen.Buchungen.Ausgabebeleg"; a name without "@" is used whole.
                string reportMod = pReportName.Split('@')[0];
                // Either the read or the open right on the report is enough.
                if (GlobalData.UserRights.hasObjectRight("Report", "read", reportMod) || GlobalData.UserRights.hasObjectRight("Report", "open", reportMod))
                {
                    // Lets pending window messages run before the report is prepared.
                    Application.DoEvents();
                    string ContentName;
                    if (pReportName.Contains("@"))
                    {
                        // Both branches build the content name from "R#" plus the full name
                        // including the suffix; only the "@" branch then cuts the suffix off
                        // pReportName for the lookups that follow.
                        ContentName = "R#" + pReportName;
                        int i = pReportName.IndexOf('@');
                        pReportName = pReportName.Remove(i);
                    }
                    else
                    {
                        ContentName = "R#" + pReportName;
                    }
                    if (!this.isContentLoaded(ContentName))
                    {
                        Microsoft.Reporting.WinForms.ReportViewer rv = new Microsoft.Reporting.WinForms.ReportViewer();
                        // Looked up by the shortened name; a missing definition ends with a
                        // message box further down.
                        clsReportDefiniftion rdef = (clsReportDefiniftion)mClsElnoNoReport.ReportDefinitionen[pReportName];
                        if (rdef != null)
                        {
                            // Loads the assembly named by the definition from its file path; its
                            // public types are searched below.
                            System.Reflection.Assembly asm = System.Reflection.Assembly.LoadFile(rdef.AssemblyName);
                            //pPredefinedparams aktualisieren bzw. füllen
                            if (pPredefinedParams != null)
                            {
                                // Any caller value whose key matches a parameter name replaces
                                // that parameter's default as text.
                                foreach (string key in pPredefinedParams.Keys)
                                {
                                    foreach (HuDREPORTS.Parametereingabe.Berichtsparameter bP in rdef.ReportParameterCollection)
                                    {
                                        if (bP.Name.Equals(key))
                                            bP.Default = Convert.ToString(pPredefinedParams[key]);
                                    }
                                }
                            }
                            //ReportParameter_Content
                            if (rdef.ParameterContent != null)
                            {
                                // Searches for a public, non-abstract type that implements
                                // IReportParameter_Content and whose full name equals the
                                // definition's ParameterContent.
                                foreach (System.Type type in asm.GetTypes())
                                {
                                    if (type.IsPublic)
                                    {
                                        if (type.IsAbstract == false)
                                        {
                                            Type typeInterface = type.GetInterface("HuDREPORTS.IReportParameter_Content", true);
                                            if (typeInterface != null)
                                            {
                                                if (rdef.ParameterContent.Equals(type.FullName))
                                                {
                                                    foreach (HuDREPORTS.Parametereingabe.Berichtsparameter bp in rdef.ReportParameterCollection)
                                                    {
                                                        if (bp.Name != null && bp.Default != null)
                                                        {
                                                            if (pPredefinedParams == null)
                                                            {

                                                                pPredefinedParams = new System.Collections.Hashtable();
                                                            }
                                                            // Defaults only fill keys the caller did not supply,
                                                            // so caller values win. The hashtable is created on
                                                            // demand when the caller passed null.
                                                            if (!pPredefinedParams.ContainsKey(bp.Name))
                                                            {
                                                                pPredefinedParams[bp.Name] = bp.Default;

                                                            }
                                                        }

                                                    }
                                                    // The window is created with exactly these four
                                                    // constructor arguments: the data access object, the
                                                    // parameters, the tab text and the report name. It
                                                    // is stored on the definition.
                                                    WeifenLuo.WinFormsUI.Docking.DockContent ParamDockContent = (WeifenLuo.WinFormsUI.Docking.DockContent)System.Activator.CreateInstance(
                                                        type, new object[] { dal, pPredefinedParams, rdef.ReportTabText, rdef.strReportName });
                                                    rdef.Reportparameter_DockContent = ParamDockContent;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            if (rdef.Reportparameter_DockContent != null)
                            {
                                if (rdef.Reportparameter_DockContent is HuDREPORTS.IReportParameter_Content)
                                {
                                }
                                else
                                {
                                    System.Reflection.Assembly[] asms = AppDomain.CurrentDomain.GetAssemblies();
                                    System.Windows.Forms.Control c = (System.Windows.Forms.Control)rdef.Reportparameter_DockContent;
                                }
                            }
                            else
                            {
                                // With no parameter window but with declared parameters, the user
                                // enters values in a dialog. The return means the plain loadReport
                                // below is skipped whether the dialog was confirmed or cancelled,
                                // and a cancel loads nothing.
                                if (rdef.ReportParameterCollection != null && rdef.ReportParameterCollection.Length > 0)
                                {
                                    HuDREPORTS.ParameterEingabe pe = new HuDREPORTS.ParameterEingabe(this.dal, rdef.ReportParameterCollection, pPredefinedParams);
                                    if (pe.ShowDialog() == DialogResult.OK)
                                    {
                                        System.Collections.Hashtable htParameter = pe.Parameter;
                                        mClsElnoNoReport.loadReport(ref rv, pReportName, htParameter, pData, pPrintPreview, 1);
                                    }
                                    return;
                                }
                            }

                            try
                            {
                                // An empty parameter table is treated the same as none.
                                if (pPredefinedParams != null && pPredefinedParams.Count > 0)
                                    mClsElnoNoReport.loadReport(ref ReportViewer, pReportName, pPredefinedParams, pData, pPrintPreview, 1);
                                else
                                    mClsElnoNoReport.loadReport(ref ReportViewer, pReportName, null, pData, pPrintPreview, 1);
                            }
                            catch (Exception e_ref1)
                            {
                                // A failed load is shown to the user and also recorded at Debug
                                // level, with the report name attached.
                                MessageBox.Show("Der Bericht wurde nicht gefunden.", "Bericht", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                GarbeRa.GarbeRa ex = new GarbeRa.GarbeRa("Der Bericht wurde nicht gefunden. " + e_ref1.Message, GarbeRaLevel.Debug, e_ref1);
                                if (pReportName != null) ex.Data.Add("pReportName", pReportName);
                                new GarbeRa.GarbeRaHandler().Handle(ex);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Für den Bericht '" + pReportName + "' wurde keine Berichtsdefinition gefunden.");
                        }
                    }
                }
                else
                {
                    // Names the missing report right in the caption and points to where the group
                    // rights are set.
                    string messageshort = "Fehlende Berechtigung für den Bericht: " + reportMod;
                    string message = "Prüfen Sie bitte in der Verwaltung unter Allgemein\\Berechtigungen ob für den Bericht die notwendige Gruppenberechtigung vergeben ist.";
                    MessageBox.Show(this, message, messageshort, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                // Any other failure is recorded with no message of its own, only the exception and
                // the report name.
                GarbeRa.GarbeRa hex = new GarbeRa.GarbeRa(null, GarbeRaLevel.Warning, ex);
                if (pReportName != null) hex.Data.Add("pReportName", pReportName);
                new GarbeRaHandler().Handle(hex);

            }
        }
        /// <summary>
        /// Returns false for every name, so newReport always goes on to build the report.
        /// </summary>
        private bool isContentLoaded(string pName)
        {
            return false;
            
        }

        #endregion

        
    }
}
