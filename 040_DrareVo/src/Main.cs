/*
 * Runs a dockable window for recording location changes by barcode and listing past ones. Scanned
 * text goes from txtBarcode to bll.processBarcode. BLL answers through five events (info text,
 * target, cost centre, choice list, finished), and their handlers copy the state into lblVerlauf,
 * parameterChoice1 and the lvMehrdeutigkeiten list. The toolbar filters (own user, date range,
 * search text) are read by RefreshTVStandortwechsel, which reloads vtStandortwechsel from
 * DB.GetHistorie. Main_Load must run first, because DB and bll are created there and almost every
 * handler uses them; failures go through Error into the log label and the GarbeRa handler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using ZenraVo.DAL;
using ZenraVo.BLL;
using ZenraVo.ITF;
using GarbeRa;
using ZenraVo.ICO;
using System.Media;

namespace DrareVo {
    public partial class Main : DockContent, IContentNotifier {
        /// <summary>
        /// Both are created in Main_Load from the host's data access object, and they stay null
        /// until then.
        /// </summary>
        private DBStandortwechsel DB;
        private BLL bll;
        private string barcode = null;
        /// <summary>
        /// Read once on load; RefreshTVStandortwechsel passes it to the query only while CBoxEigene
        /// is checked.
        /// </summary>
        private string username;
        /// <summary>
        /// Sound location handed to SoundPlayer; Warnton sets it to null after the first failure,
        /// so later alerts stay silent for the rest of the window's life.
        /// </summary>
        private string warnton;
        /// <summary>
        /// Drawn over the filter button image while a search text is applied.
        /// </summary>
        private Image imgOverlay;
        
        internal Main() {
            InitializeComponent();
            this.Icon = Properties.Resources.standort;
        }
        
        /// <summary>
        /// The order matters: DB and bll must exist before the events are subscribed and before
        /// username is fetched. The first refresh sits in its own try, so a failing query shows up
        /// in the log instead of aborting the load.
        /// </summary>
        private void Main_Load(object sender, EventArgs e) {
            // Als erstes: Host ermitteln
            // Die daraus ermittelten Portionen Daten werden in den Klassen genutzt
            DataAccessSQLClient dac = GlobalDataStandortwechsel.Host.DAL;
            DB = new DBStandortwechsel(dac);
            bll = new BLL(dac,DB);
            
            bll.InfoChanged += new BLL.InfoTextChangedEventHandler(BLL_onInfoTextChanged);
            bll.ZielChanged += new BLL.ZielChangedEventHandler(BLL_onZielChanged);
            bll.KostenstelleChanged += new BLL.KostenstelleChangedEventHandler(BLL_onKostenstelleChanged);
            bll.Choice += new BLL.ChoiceEventHandler(BLL_onChoice);
            bll.Finished += new BLL.FinishedEventHandler(BLL_onFinished);

            username = DB.getBenutzername();
            warnton = GlobalDataStandortwechsel.Warnton();

            vtStandortwechsel.setcontrol();
            
            // Replaces the designer default of 2000-01-01 with the current moment.
            tsDateTime_Von.Datum = System.DateTime.Now;
            // Bis follows Von while its picker is not shown, as on .NET while the window loads; Mono
            // counts it as shown already, so it takes Von's date here.
            tsDateTime_Bis.Datum = tsDateTime_Von.Datum;
            // Puts the focus in the barcode box so that scanner input lands there.
            txtBarcode.Focus();

            imgOverlay = Properties.Resources.WarningHS;
            try {
                RefreshTVStandortwechsel();
            }
            catch(Exception x) {
                Error("Fehler beim Laden der heutigen Standortwechsel.", x);
            }
        }
       
        /// <summary>
        /// Detaches the handlers from bll so that bll no longer calls into this form through these
        /// events once it is closed.
        /// </summary>
        private void Main_FormClosed(object sender, FormClosedEventArgs e) {
            try {
                bll.Choice -= new BLL.ChoiceEventHandler(BLL_onChoice);
                bll.KostenstelleChanged -= new BLL.KostenstelleChangedEventHandler(BLL_onKostenstelleChanged);
                bll.ZielChanged -= new BLL.ZielChangedEventHandler(BLL_onZielChanged);
                bll.InfoChanged -= new BLL.InfoTextChangedEventHandler(BLL_onInfoTextChanged);
            }
            catch(Exception x) {
                Error("Schließen der Form.", x);
            }
        }

        // bei Änderungen der Historie
        public void ObjectDataRefreshed(object sender, object businessObject, string action)
        {
            try {
                RefreshTVStandortwechsel();
            }
            catch (Exception x) {
                Error("Externes Aktualisieren.", x);
            }
        }

        #region --- Allgemein

        private void schließenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception x)
            {
                Error("Schließen.", x);
            }
        }

        /// <summary>
        /// Escape only clears the box. Return with non-empty text processes it, and Return on an
        /// empty box does nothing.
        /// </summary>
        private void txtBarcode_KeyDown(object sender, KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Escape)
                    txtBarcode.Text = "";

                if (e.KeyCode == Keys.Return) {
                    if (txtBarcode.Text.Length > 0) {
                        try {
                            Cursor.Current = Cursors.WaitCursor;
                            bll.processBarcode(txtBarcode.Text);
                            // Runs only if processBarcode returned normally; an exception skips
                            // the refresh and goes to the outer catch.
                            RefreshTVStandortwechsel();
                        }
                        finally {
                            // The finally clears the box and restores the cursor even when
                            // processing throws, so the next scan starts from an empty field.
                            txtBarcode.Text = "";
                            Cursor.Current = Cursors.Default;
                        }
                    }
                }
                
            }
            catch (Exception x) {
                Error("Barcode-Eingabe.", x);
            } 
        }
        
        /// <summary>
        /// SoundPlayer.Play plays asynchronously, so the UI is not blocked. Any exception disables
        /// the tone permanently through warnton = null.
        /// </summary>
        private void Warnton() {
            if (warnton != null) {
                try {
                    SoundPlayer player = new SoundPlayer(warnton);
                    player.Play();
                }
                catch(Exception x) {
                    warnton = null;
                    Error("Warnton.", x);
                }
            }
        }

        #endregion

        #region --- Toolbar eventhandling

        private void CBoxEigene_Click(object sender, EventArgs e) {
            try {
                RefreshTVStandortwechsel();
            }
            catch (Exception x) {
                Error("Ändern Ansicht 'Eigene'.", x);
            }
        }

        private void CBoxDatum_Click(object sender, EventArgs e) {
            try {
                // The pickers are greyed out while the date filter is off, because their values
                // are then not passed to the query.
                tsDateTime_Von.Enabled = CBoxDatum.Checked;
                tsDateTime_Bis.Enabled = CBoxDatum.Checked;
                RefreshTVStandortwechsel();
            }
            catch (Exception x) {
                Error("Ändern Ansicht mittels Datum.", x);
            }
        }
        
        private void tsDateTime_OnDatumChanged(object sender, EventArgs e) {
            try {
                RefreshTVStandortwechsel();
            }
            catch (Exception x) {
                Error("Datumseingabe.", x);
            }
        }
        
        private void tsbtnDatenAktualisieren_Click(object sender, EventArgs e) {
            try {
                RefreshTVStandortwechsel();
            }
            catch (Exception x) {
                Error("Aktualisieren.", x);
            }
        }
        #endregion
                
        #region --- Anzeigelogik
        
        /// <summary>
        /// Builds the query arguments, where null means no restriction: the user only with
        /// CBoxEigene, the dates only with CBoxDatum. For example, with the date filter on and Bis
        /// hidden, Bis is first set to Von's day, so the query covers that single day.
        /// </summary>
        private void RefreshTVStandortwechsel() {
            try {
                Cursor.Current = Cursors.WaitCursor;
                
                // This local shadows the field, so the filter stays null unless the box is
                // checked.
                string username = null;
                DateTime? von=null;
                DateTime? bis=null;
                
                if (CBoxEigene.Checked)
                    username = this.username;
                
                if (!tsDateTime_Bis.Visible)
                    tsDateTime_Bis.Datum = tsDateTime_Von.Datum;
                
                if (CBoxDatum.Checked) {
                    von = tsDateTime_Von.Datum;
                    bis = tsDateTime_Bis.Datum;
                }
                
                string strFilter = string.Empty;
                if (txtSearch.Text.Length > 0) {
                    // Doubles each single quote, so the input it's becomes it''s before it reaches
                    // GetHistorie.
                    strFilter = txtSearch.Text.Replace("'", "''");
                }

                // The returned data replaces the grid's whole data source.
                vtStandortwechsel.DataSource = DB.GetHistorie(username, von, bis, strFilter);
            }
            finally {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Cancels each selected history row through bll.storno.
        /// </summary>
        private void tsmiStorno_Click(object sender, EventArgs e)
        {
                for (int t = 0; t < vtStandortwechsel.SelectedItems.Count; t++)
                        {
                            DataRow dataRow = (vtStandortwechsel.SelectedItems[t] as DataRow);
                            // Prefixing "0" turns an empty value into "0", which gives 0, while 17
                            // becomes "017", which still gives 17.
                            bll.storno(System.Convert.ToInt32("0" + dataRow["HistorieID"]));
                        }
                
        }

        #endregion

        #region --- parameterChoice --------------

        /// <summary>
        /// Dispatches on the type name of the parameter that changed in parameterChoice1, not on
        /// which control raised it.
        /// </summary>
        private void parameterChoice_OnParameterSelected(object sender, ParameterSelectedEventArgs pse) {
            switch (pse.Type.Name) {
                case "Standort":
                    if (pse.Parameter == null) {
                        bll.ZielStandort = null;
                        return;
                    }
                    // parameterChoice1.Standort holds either a Standort or a Personal (see
                    // BLL_onZielChanged), so the runtime type name decides which target of bll is
                    // set.
                    switch (pse.Parameter.GetType().Name) {
                        case "Standort":
                            bll.ZielStandort = (Standort)parameterChoice1.Standort;
                            BLL_onInfoTextChanged("Es wurde ein Standort-Barcode gewählt.\r\nDas Ziel wurde angepaßt.\r\nScannen Sie weiter.", false, false);
                            break;
                        case "Personal":
                            bll.ZielPersonal = (Personal)parameterChoice1.Standort;
                            BLL_onInfoTextChanged("Es wurde ein Personal-Barcode gewählt.\r\nDas Ziel wurde angepaßt.\r\nScannen Sie weiter.", false, false);
                            break;
                    }
                    break;
                
                case "Kostenstelle":
                    bool bKostenstelle = false;
                    if (parameterChoice1.Kostenstelle == null) {
                        bll.ZielKostenstelle = null;
                        if (!bKostenstelle)
                            BLL_onInfoTextChanged("Es wurde keine Kostenstelle ausgewählt.", false, false);
                        else
                            BLL_onInfoTextChanged("Die Kostenstelle wurde zurückgesetzt.", false, false);
                    }
                    else {
                        bKostenstelle = true;
                        // The cost centre starts without a reason; the "Grund" case fills one in
                        // later.
                        bll.ZielKostenstelle = new Kostenstelle_mitGrund(parameterChoice1.Kostenstelle, null);
                        BLL_onInfoTextChanged("Es wurde ein Kostenstellen-Barcode gewählt.\r\nDas Ziel wurde angepasst.", false, false);
                        // When a reason is enforced, the appended line is raised with alert set,
                        // which plays the warning tone and turns the barcode panel red.
                        if (GlobalDataStandortwechsel.GrundErzwingen())
                            BLL_onInfoTextChanged("\r\nBitte geben Sie einen Grund zu dieser Kostenstelle an.", true, false);
                        else
                            BLL_onInfoTextChanged("\r\nScannen Sie weiter.", false, false);
                    }
                    break;
                
                case "Boolean":
                    // The only Boolean parameter is the flag that applies the cost centre to all
                    // items.
                    bll.ZielKostenstelle_fuer_alle = parameterChoice1.Kostenstelle4all;
                    break;
                
                case "Grund":
                    // Expects a cost centre to be set already, since the reason is stored on
                    // bll.ZielKostenstelle.
                    bll.ZielKostenstelle.Grund = parameterChoice1.Grund;
                    BLL_onInfoTextChanged("Es wurde ein Grund gewählt.\r\nDas Ziel wurde angepaßt.\r\nScannen Sie weiter.", false, false);
                    break;
                
                case "Int32":
                    // The only Int32 parameter is the quantity; the designer starts it at 1.
                    bll.Menge = parameterChoice1.Menge;
                    break;
            }
        }

        #endregion

        #region --- mehrdeutige Inventare --------------

        /// <summary>
        /// Resolves an ambiguous scan with the entry the user picked. It shows that entry's number
        /// in the box and feeds bll a BarcodeData in which only the matching slot is filled.
        /// </summary>
        private void lvMehrdeutigkeiten_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                BarcodeMemo bcdm = ((BarcodeMemo) lvMehrdeutigkeiten.SelectedItems[0].Tag);     // bcdm hält den String und die ID
                switch (bcdm.Group[0]) {                                                        // group enthält das Objekt (Standort,P,K,I)
                    case 'S':
                        // bcdm.bcd hält den Barcode/Stammdaten-Satz
                        txtBarcode.Text = bcdm.bcd.Standort.Barcode;
                        bll.processBarcode(new BarcodeData(bcdm.bcd.Standort, null, null, null));
                        break;
                    case 'P':
                        txtBarcode.Text = bcdm.bcd.Personal.Nummer;
                        bll.processBarcode(new BarcodeData(null, bcdm.bcd.Personal, null, null));
                        break;
                    case 'K':
                        txtBarcode.Text = bcdm.bcd.Kostenstelle.Nummer;
                        bll.processBarcode(new BarcodeData(null, null, bcdm.bcd.Kostenstelle, null));
                        break;
                    case 'I':
                        txtBarcode.Text = bcdm.bcd.Inventar.Nummer;
                        bll.processBarcode(new BarcodeData(null, null, null, bcdm.bcd.Inventar));
                        break;
                }
            }
            catch (Exception x) {
                Error("Wahl einer Mehrdeutigkeit.", x);
            }
            finally {
                // Runs whether or not the pick succeeded: it reloads the grid, hides the choice
                // list and clears the box for the next scan.
                RefreshTVStandortwechsel();
                lvMehrdeutigkeiten.Visible = false;
                txtBarcode.Text = "";
            }
        }

        #endregion

        #region --- BLL-Events

        /// <summary>
        /// Every call sets the panel colour, so any message without alert resets the red shown by
        /// an earlier alert. Without append, empty text clears the label; any other text replaces
        /// it and gets a trailing line break.
        /// </summary>
        private void BLL_onInfoTextChanged(string pText, bool pAppend, bool pAlert) {
            if (pAlert)
            {
                Warnton();
                pnlBarcode.BackColor = Color.IndianRed;
            }
            else
                pnlBarcode.BackColor = Color.Transparent;
            if (pAppend)
                lblVerlauf.Text += pText + "\r\n";
            else
                if (pText.Length==0)
                    lblVerlauf.Text = "";
                else
                    lblVerlauf.Text = pText + "\r\n";
        }
        private void BLL_onZielChanged() {
            if  (bll.ZielStandort != null) {
                parameterChoice1.Standort = bll.ZielStandort;
            }
            // Checked after ZielStandort, so if both are set, the Personal target is the one
            // shown.
            if  (bll.ZielPersonal != null) {
                parameterChoice1.Standort = bll.ZielPersonal;
            }
            // The picker is cleared only when neither target is set.
            if  ((bll.ZielStandort == null)&&(bll.ZielPersonal == null)) {
                parameterChoice1.Standort = null;
            }

            lvMehrdeutigkeiten.Visible = false;
            txtBarcode.Focus();
        }

        /// <summary>
        /// Copies the cost centre and its reason into the picker, using a null reason when no cost
        /// centre is set.
        /// </summary>
        private void BLL_onKostenstelleChanged() {
            parameterChoice1.Kostenstelle = bll.ZielKostenstelle;
            parameterChoice1.Grund = bll.ZielKostenstelle == null ? null : bll.ZielKostenstelle.Grund;
            lvMehrdeutigkeiten.Visible = false;
            txtBarcode.Focus();
        }

        private void BLL_onChoice(List<BarcodeMemo> BarcodeMemoList)
        {
            // Clear removes items and columns but leaves the groups, so the single column is added
            // again on each call, and existing groups are reused through the lookup below.
            lvMehrdeutigkeiten.Clear();
            lvMehrdeutigkeiten.Columns.Add("Bezeichnung");

            foreach (BarcodeMemo bm in BarcodeMemoList){
                ListViewItem lviMehrdeutigkeit = lvMehrdeutigkeiten.Items.Add(bm.Bezeichnung);
                lviMehrdeutigkeit.Tag = bm;

                // Groups are keyed by bm.Group; for example, memos with groups "S", "I" and "S"
                // produce two groups, and the second "S" item joins the first group.
                ListViewGroup lvGroup = lvMehrdeutigkeiten.Groups[bm.Group];
                if (lvGroup == null)
                    lvGroup = lvMehrdeutigkeiten.Groups.Add(bm.Group, bm.Group);
                lvGroup.Items.Add(lviMehrdeutigkeit);
            }
            lvMehrdeutigkeiten.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            lvMehrdeutigkeiten.Visible = true;
        }
        /// <summary>
        /// Hides the choice list once bll reports that processing is done.
        /// </summary>
        private void BLL_onFinished() {
            lvMehrdeutigkeiten.Visible = false;
        }
        #endregion

        /// <summary>
        /// Shows the failure as an appended alert in the log label, then passes it to a new
        /// GarbeRaHandler with the action and the current barcode box text attached in Data.
        /// </summary>
        private void Error(string action, Exception ex) {
            BLL_onInfoTextChanged("\r\nAktion '" + action + "' abgebrochen wegen Fehler:\r\n" + ex.Message, true, true);
            GarbeRa.GarbeRa fehler = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.error, ex);
            fehler.Data.Add("Aktion", action);
            fehler.Data.Add("letzter Barcode", txtBarcode.Text);
            GarbeRaHandler handler = new GarbeRa.GarbeRaHandler();
            handler.Handle(fehler);
        }

        

        /// <summary>
        /// The search text is applied only on Enter or through the clear button; typing alone only
        /// recolours the box. The filter icon gets the overlay while the text is non-empty.
        /// </summary>
        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (txtSearch.Text.Length == 0)
                {
                    tsbtn_Textfilter.Image = DrareVo.Properties.Resources.Filter2HS;
                    RefreshTVStandortwechsel();
                }
                else
                {
                    tsbtn_Textfilter.Image = Overlay.getOverlayedImage(DrareVo.Properties.Resources.Filter2HS, imgOverlay);
                    RefreshTVStandortwechsel();
                }
            }
        }
        /// <summary>
        /// Removes the text filter, reloads the grid without it and restores the plain icon.
        /// </summary>
        private void tsbtn_Textfilter_Click(object sender, EventArgs e)
        {
            txtSearch.Text = "";
            RefreshTVStandortwechsel();
            tsbtn_Textfilter.Image = DrareVo.Properties.Resources.Filter2HS;
        }

        /// <summary>
        /// Colours the box yellow for text, IndianRed when it contains a quote, and white when it
        /// is blank after trimming. The refresh still sends whitespace-only text as a filter,
        /// because it checks the untrimmed length.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            if (txtSearch.Text.Trim().Length > 0)
            {
                if (!txtSearch.Text.Trim().Contains("'"))
                {
                    txtSearch.BackColor = Color.FromArgb(255, 255, 128);
                }
                else
                {
                    txtSearch.BackColor = Color.IndianRed;
                }
            }
            else
            {
                txtSearch.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Closes the window, as the close item of the tab context menu does.
        /// </summary>
        private void tsbtnSchliessen_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }
}
