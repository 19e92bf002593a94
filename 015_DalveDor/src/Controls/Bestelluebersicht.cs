/*
 * Shows a user's purchase orders in a list with a toolbar for view scope, status filter, text
 * search, refresh, editing and SAP transfer. Nearly every action ends in fillListview, which
 * rebuilds the list from the checked scope item, the checked status item and the saved search text
 * in filter. Load has to build the status menu before the first fill, because fillListview reads
 * which status item is checked. Each list row keeps its DataRow in Tag, and the edit, double-click
 * and SAP handlers open or change the order from that row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using DalveDor.BLL;
using DalveDor.Forms;

namespace DalveDor.Controls
{
    public class Bestelluebersicht : UserControl
    {
        
        private ListView lvBestellungen;
        private ColumnHeader colDatum;
        private ColumnHeader colKreditorennummer;
        private ToolStrip toolStripBestellung;
        private ToolStripButton tsbtnBestellungAnlegen;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbtnBestellungBearbeiten;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsbtnBestellungLoeschen;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripLabel tslblBenutzerSuchen;
        private ToolStripTextBox tstxtSuchen;
        private ColumnHeader colID;
        private ColumnHeader colFirma;
        private ColumnHeader colKostenstelle;
        private ColumnHeader colStatus;
        private IContainer components = null;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripDropDownButton tsbAnsicht;
        private ToolStripMenuItem tsbMeineBestellungen;
        private ToolStripMenuItem tsbEinkaeufergruppen;
        private ToolStripMenuItem tsbAlle;
        private ColumnHeader colAngebotsNummer;
        private ToolStripDropDownButton tsbStatus;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator6;
        /// <summary>
        /// Its caption is rewritten on each selection to one of four Global texts that reflect the
        /// selected row's SAP flags.
        /// </summary>
        private ToolStripButton tsbSAP;
        private ColumnHeader colErsteller;
        private ToolStripButton tsbRefresh;
        private ToolStripSeparator toolStripSeparator7;
        private ColumnHeader chSumme;

        /// <summary>
        /// Last confirmed search text, with apostrophes removed; empty means no text filter. Every
        /// reload passes it again, so changing scope or status keeps the search.
        /// </summary>
        string filter = "";
        public Bestelluebersicht()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Button visibility follows the user's rights from Global.Rechte, and the global refresh
        /// event is subscribed here so changes made elsewhere reload this list.
        /// </summary>
        private void Bestelluebersicht_Load(object sender, EventArgs e)
        {            
            FillStatus();
            fillListview(filter);
            Global.FilterKostenstellen();
            // The delete button is hidden no matter what the rights are.
            tsbtnBestellungLoeschen.Visible = false;
            tsbtnBestellungAnlegen.Visible = Global.Rechte.ORDER;
            tsbSAP.Visible = Global.Rechte.SENDTOSAP;
            tsbAnsicht.Visible = Global.Rechte.READOTHER;
            //Globale Events
            Global.BestellungenRefreshed += new Global.BestellungenRefreshedDelegate(Global_BestellungenRefreshed);

            
            // fillListview has just disabled edit and delete. When the configuration check passes
            // they are enabled again here with no row selected, until the next selection change
            // recomputes them.
            if (!Global.CheckKonfiguration())
            {
                tsbtnBestellungAnlegen.Enabled = false;
                tsbtnBestellungBearbeiten.Enabled = false;
                tsbtnBestellungLoeschen.Enabled = false;
            }
            else
            {
                tsbtnBestellungAnlegen.Enabled = true;
                tsbtnBestellungBearbeiten.Enabled = true;
                tsbtnBestellungLoeschen.Enabled = true;
            }

        }

        /// <summary>
        /// Builds the Status drop-down: first "alle", with an empty Tag and checked, which
        /// fillListview reads as no status filter; then one item per status row, with Tag set to
        /// the status ID as a string. Only Load calls it, so items are added once.
        /// </summary>
        private void FillStatus()
        {
            DataTable dt = new DataTable();
            dt = Global.DB.GetAllStaus();
            if (dt != null || dt.Rows.Count > 0)
            {
                ToolStripMenuItem item = new ToolStripMenuItem("alle");
                item.Tag = "";
                item.Checked = true;
                item.Click += new EventHandler(StatusMenueItem_Click);
                tsbStatus.DropDownItems.Add(item);
                foreach (DataRow dr in dt.Rows)
                {
                    ToolStripMenuItem statusItem = new ToolStripMenuItem(dr["Bezeichnung"].ToString());
                    statusItem.Tag = dr["ID"].ToString();
                    statusItem.Click += new EventHandler(StatusMenueItem_Click);                    
                    tsbStatus.DropDownItems.Add(statusItem);
                }
            }
        }

        /// <summary>
        /// Makes the status items act like radio buttons. Clicking the item that is already checked
        /// does nothing; otherwise the item whose Tag matches the clicked one is checked, the rest
        /// are unchecked, and the list reloads.
        /// </summary>
        private void StatusMenueItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            if (item.Checked) return;
            foreach (ToolStripMenuItem dr in tsbStatus.DropDownItems)
            {
                if (dr.Tag == item.Tag)
                    dr.Checked = true;
                else
                    dr.Checked = false;
            }
            fillListview(filter);
        }

        /// <summary>
        /// Raised through Global after orders change elsewhere; it reloads with the current search
        /// text.
        /// </summary>
        private void Global_BestellungenRefreshed(object sender, EventArgs e)
        {
            fillListview(filter);
        }

        /// <summary>
        /// Clears the list and disables the selection-dependent buttons, since the selection is
        /// lost. It then loads the table for the checked scope, narrows it by search text and then
        /// by status, and turns each remaining row into a list item. The wait form is shown and
        /// DoEvents lets it paint before the query blocks the UI thread.
        /// </summary>
        private void fillListview(string psuchtext)
        {
            tsbtnBestellungBearbeiten.Enabled = false;
            tsbtnBestellungLoeschen.Enabled = false;
            tsbSAP.Enabled = false;
            Global.frmWait.setMessage("Lade Bestellungen ...");
            Global.frmWait.Show();
            Application.DoEvents();
            lvBestellungen.Items.Clear();
            DataTable dataTable = new DataTable();
            if (tsbAlle.Checked)
            {
                dataTable = Global.DB.GetBestellungenAlle();
                // The Ersteller column appears only in scopes that can include other users'
                // orders; "Meine Bestellungen" removes it.
                if (!lvBestellungen.Columns.Contains(colErsteller)) lvBestellungen.Columns.Add(colErsteller);
            }
            else if (tsbMeineBestellungen.Checked)
            {
                dataTable = Global.DB.GetBestellungenByBenutzerID(Global.BenutzerID);
                if (lvBestellungen.Columns.Contains(colErsteller)) lvBestellungen.Columns.Remove(colErsteller);
            }
            else if (tsbEinkaeufergruppen.Checked)
            {
                dataTable = Global.DB.GetBestellungenAlleEKGruppenByBenutzerID(Global.BenutzerID);                
                if (!lvBestellungen.Columns.Contains(colErsteller)) lvBestellungen.Columns.Add(colErsteller);
            }
            else
                return;
            if (!string.IsNullOrEmpty(psuchtext))
            {
                System.Data.DataView dv = new DataView(dataTable);
                psuchtext = Global.EscapeLikeValue(psuchtext);
                // One LIKE test per column, joined by OR, so a row matches if any of the six
                // columns contains the text. For example, "4711" finds rows whose Kreditorennummer
                // or AngebotsNummer contains 4711.
                dv.RowFilter = "Benutzer like '%" + psuchtext + "%' OR Kostenstelle like '%" + psuchtext + "%' OR Status like '%" + psuchtext + "%' OR Kreditorennummer like '%" + psuchtext + "%' OR Firma like '%" + psuchtext + "%' OR AngebotsNummer like '%" + psuchtext + "%'";
                // ToTable copies the matching rows into a new table, so the status filter below
                // works on the already narrowed set.
                dataTable = dv.ToTable();
            }

            // Uses the first checked status item with a non-empty Tag. "alle" has an empty Tag and
            // adds no filter. The Tag is a numeric ID, so it compares as StatusID = 3 and needs no
            // quotes.
            foreach (ToolStripMenuItem item in tsbStatus.DropDownItems)
            {
                if (!item.Tag.ToString().Equals("") && item.Checked)
                {
                    System.Data.DataView dv = new DataView(dataTable);
                    dv.RowFilter = "StatusID =" + item.Tag.ToString() ;
                    dataTable = dv.ToTable();
                    break;
                }
            }            

            foreach (DataRow dataRow in dataTable.Rows)
            {
                ListViewItem listViewItem = new ListViewItem();
                listViewItem.Text = dataRow["ID"].ToString();
                listViewItem.SubItems.Add(dataRow["Datum"].ToString());
                listViewItem.SubItems.Add(dataRow["Kreditorennummer"].ToString());
                listViewItem.SubItems.Add(dataRow["Firma"].ToString());
                listViewItem.SubItems.Add(dataRow["Kostenstelle"].ToString());
                listViewItem.SubItems.Add(dataRow["Status"].ToString());
                listViewItem.SubItems.Add(dataRow["AngebotsNummer"].ToString());
                try
                {
                    // If Summe is DBNull or not a decimal, the cast throws and the cell shows
                    // "0,00 €". Otherwise F2 uses the current culture, so 1234.5 shows as "1234,50
                    // €" under German settings.
                    decimal dSumme = (decimal)dataRow["Summe"];
                    listViewItem.SubItems.Add(dSumme.ToString("F2") + " €");
                }
                catch
                {
                    listViewItem.SubItems.Add("0,00 €");
                }
                // The Benutzer cell is added only when the Ersteller column is present, so the
                // number of cells matches the columns.
                if (lvBestellungen.Columns.Contains(colErsteller)) listViewItem.SubItems.Add(dataRow["Benutzer"].ToString());
                // Keeps the source row, which the edit, double-click and SAP handlers read back.
                listViewItem.Tag = dataRow;                
                lvBestellungen.Items.Add(listViewItem);
            }
            Global.frmWait.setMessage("");
            Global.frmWait.Hide();
        }

        private void tsbtnBestellungAnlegen_Click(object sender, EventArgs e)
        {
            // A null row with Formtyp.Neu opens an empty editor for a new order.
            BestellungNeuBearbeiten bestellungNeuBearbeiten = new BestellungNeuBearbeiten(Global.Formtyp.Neu, null);
            Global.createContent(bestellungNeuBearbeiten, true);
        }

        /// <summary>
        /// Edit and delete are enabled only when a row is selected and the configuration check
        /// passes. When the SAP button is visible, its text follows the row flags: SendToSAP not
        /// true gives SAPSenden; otherwise SAPError gives SAPFehler, then SendToSAPOk gives SAPOk,
        /// else SAPWartend. The flags are compared as lowercase strings, so a boolean True matches
        /// "true".
        /// </summary>
        private void lvBestellungen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvBestellungen.SelectedItems.Count > 0 && Global.CheckKonfiguration())
            {
                tsbtnBestellungBearbeiten.Enabled = true;
                tsbtnBestellungLoeschen.Enabled = true;
                if (lvBestellungen.SelectedItems[0].Tag != null)
                {
                    if (tsbSAP.Visible)
                    {
                        DataRow Bestellung = (DataRow)lvBestellungen.SelectedItems[0].Tag;
                        if (Bestellung["SendToSAP"].ToString().ToLower().Equals("true"))
                        {
                            if (Bestellung["SAPError"].ToString().ToLower().Equals("true"))
                            {
                                tsbSAP.Text = Global.SAPFehler;
                            }
                            else if (Bestellung["SendToSAPOk"].ToString().ToLower().Equals("true"))
                            {
                                tsbSAP.Text = Global.SAPOk;
                            }
                            else
                            {
                                tsbSAP.Text = Global.SAPWartend;
                            }
                        }
                        else
                        {
                            tsbSAP.Text = Global.SAPSenden;
                        }

                        tsbSAP.Enabled = true;
                    }
                }
            }
            else
            {
                tsbtnBestellungBearbeiten.Enabled = false;
                tsbtnBestellungLoeschen.Enabled = false;
                tsbSAP.Enabled = false;
            }
        }

        private void tsbtnBestellungBearbeiten_Click(object sender, EventArgs e)
        {
            if (lvBestellungen.SelectedItems.Count > 0)
            {
                BestellungNeuBearbeiten bestellungNeuBearbeiten = new BestellungNeuBearbeiten(Global.Formtyp.Bearbeiten, (DataRow)lvBestellungen.SelectedItems[0].Tag);
                // The editor is named after the ID in the first column, e.g. ID 42 gives
                // "#BESTELL_ID_42".
                bestellungNeuBearbeiten.Name = "#BESTELL_ID_" + lvBestellungen.SelectedItems[0].Text;
                Global.createContent(bestellungNeuBearbeiten, true);
            }
        }

        private void lvBestellungen_DoubleClick(object sender, EventArgs e)
        {
            // Unlike the edit button handler, it checks the configuration again, because a
            // double-click does not depend on the button's enabled state.
            if (lvBestellungen.SelectedItems.Count > 0 && Global.CheckKonfiguration())
            {
                BestellungNeuBearbeiten bestellungNeuBearbeiten = new BestellungNeuBearbeiten(Global.Formtyp.Bearbeiten, (DataRow)lvBestellungen.SelectedItems[0].Tag);
                bestellungNeuBearbeiten.Name = "#BESTELL_ID_" + lvBestellungen.SelectedItems[0].Text;
                Global.createContent(bestellungNeuBearbeiten, true);
            }
        }

        private void tstxtSuchen_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter applies the search. Text that is empty or only spaces clears the filter
            // and resets the yellow marker that shows a search is active.
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (tstxtSuchen.Text.Trim().Length > 0)
                {
                    filter = tstxtSuchen.Text.Replace("'", "").Trim();
                    tstxtSuchen.BackColor = Color.Yellow;
                }
                else
                {
                    filter = "";
                    tstxtSuchen.BackColor = Color.White;
                }
                fillListview(filter);
            }
        }

        /// <summary>
        /// The three scope items act like radio buttons. Clicking the scope already checked does
        /// nothing, which avoids a needless reload.
        /// </summary>
        private void tsbMeineBestellungen_Click(object sender, EventArgs e)
        {
            if (!tsbMeineBestellungen.Checked)
            {
                tsbMeineBestellungen.Checked = true;
                tsbEinkaeufergruppen.Checked = false;
                tsbAlle.Checked = false;
                fillListview(filter);
            }
        }

        private void tsbEinkaeufergruppen_Click(object sender, EventArgs e)
        {
            if (!tsbEinkaeufergruppen.Checked)
            {
                tsbMeineBestellungen.Checked = false;
                tsbEinkaeufergruppen.Checked = true;
                tsbAlle.Checked = false;
                fillListview(filter);
            }
        }

        private void tsbAlle_Click(object sender, EventArgs e)
        {
            if (!tsbAlle.Checked)
            {
                tsbMeineBestellungen.Checked = false;
                tsbEinkaeufergruppen.Checked = false;
                tsbAlle.Checked = true;
                fillListview(filter);
            }
        }

        /// <summary>
        /// If the order is already marked for SAP, this opens the SAPStatus dialog and reloads only
        /// when it returns OK. Otherwise the transfer is blocked while any position is missing a
        /// product group or account assignment type, and it needs a Yes in the prompt.
        /// </summary>
        private void tsbSAP_Click(object sender, EventArgs e)
        {            
            if (lvBestellungen.SelectedItems[0].Tag != null)
            {
                if (tsbSAP.Visible)
                {
                    DataRow Bestellung = (DataRow)lvBestellungen.SelectedItems[0].Tag;
                    clsBestellung clsBestell = new clsBestellung(Bestellung);
                    if (clsBestell._SendToSAP.ToString().ToLower().Equals("true"))
                    {
                        // SAP-Status abfragen                        
                        SAPStatus sapstatus = new SAPStatus(clsBestell);
                        if (sapstatus.ShowDialog() == DialogResult.OK)
                        {
                            fillListview(filter);
                        }
                    }
                    else
                    {
                        string sMissingKonto = Global.DB.GetCountMissingKontierungAndKSTbyBestellungID(clsBestell._ID);
                        // The count comes back as a string. An empty string counts as no missing
                        // positions, and any value above zero stops the transfer.
                        if (sMissingKonto.Length > 0 && Convert.ToInt32(sMissingKonto) > 0)
                        {                            
                            MessageBox.Show("Achtung, die Bestellung hat noch Positionen, bei denen Warengruppe und/oder Kontierungstyp leer sind. Eine Übertragung an SAP ist ohne Korrektur nicht möglich.", "Hinweis");
                            return;
                        }
                        // Bestellung an SAP senden
                        if (MessageBox.Show("Soll diese Bestellung an SAP übertragen werden?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            Global.DB.UpdateBestellungSendToSAP(clsBestell);
                            // Only an order with status 1 is moved to status 2, with a history
                            // entry under the current user's full name. Any other status is left
                            // as it is, but the order is still marked as sent.
                            if (clsBestell._StatusID.ToString().Equals("1"))
                            {

                                clsBestell._StatusID = 2;
                                Global.DB.UpdateBestellungStatus(clsBestell);
                                Global.DB.AddBestellungHistorie(clsBestell._ID, "SAP", "", "Status auf bestellt und Bestellung an SAP übertragen gesetzt.", Global.BenutzerID, Global.Host.Benutzer.Vorname + " " + Global.Host.Benutzer.Nachname);
                            }
                            fillListview(filter);
                        }
                    }
                }
            }
        }

        private void tsbRefresh_Click(object sender, EventArgs e)
        {
            fillListview(filter);
        }

        /// <summary>
        /// components is disposed only when it was created. The base class then disposes the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column order set here (ID, Datum, Kreditorennummer, Firma, Kostenstelle, Status,
        /// AngebotsNr., Summe, Ersteller) must match the order of cells in fillListview. "Meine
        /// Bestellungen" starts checked, so the first load shows only the user's own orders.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Bestelluebersicht));
            this.lvBestellungen = new System.Windows.Forms.ListView();
            this.colID = new System.Windows.Forms.ColumnHeader();
            this.colDatum = new System.Windows.Forms.ColumnHeader();
            this.colKreditorennummer = new System.Windows.Forms.ColumnHeader();
            this.colFirma = new System.Windows.Forms.ColumnHeader();
            this.colKostenstelle = new System.Windows.Forms.ColumnHeader();
            this.colStatus = new System.Windows.Forms.ColumnHeader();
            this.colAngebotsNummer = new System.Windows.Forms.ColumnHeader();
            this.chSumme = new System.Windows.Forms.ColumnHeader();
            this.colErsteller = new System.Windows.Forms.ColumnHeader();
            this.toolStripBestellung = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tslblBenutzerSuchen = new System.Windows.Forms.ToolStripLabel();
            this.tstxtSuchen = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbStatus = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnBestellungAnlegen = new System.Windows.Forms.ToolStripButton();
            this.tsbtnBestellungBearbeiten = new System.Windows.Forms.ToolStripButton();
            this.tsbtnBestellungLoeschen = new System.Windows.Forms.ToolStripButton();
            this.tsbAnsicht = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbMeineBestellungen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbEinkaeufergruppen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbAlle = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbRefresh = new System.Windows.Forms.ToolStripButton();
            this.tsbSAP = new System.Windows.Forms.ToolStripButton();
            this.toolStripBestellung.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvBestellungen
            // 
            this.lvBestellungen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colID,
            this.colDatum,
            this.colKreditorennummer,
            this.colFirma,
            this.colKostenstelle,
            this.colStatus,
            this.colAngebotsNummer,
            this.chSumme,
            this.colErsteller});
            this.lvBestellungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvBestellungen.FullRowSelect = true;
            this.lvBestellungen.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvBestellungen.HideSelection = false;
            this.lvBestellungen.Location = new System.Drawing.Point(0, 25);
            this.lvBestellungen.MultiSelect = false;
            this.lvBestellungen.Name = "lvBestellungen";
            this.lvBestellungen.Size = new System.Drawing.Size(1101, 526);
            this.lvBestellungen.TabIndex = 13;
            this.lvBestellungen.UseCompatibleStateImageBehavior = false;
            this.lvBestellungen.View = System.Windows.Forms.View.Details;
            this.lvBestellungen.SelectedIndexChanged += new System.EventHandler(this.lvBestellungen_SelectedIndexChanged);
            this.lvBestellungen.DoubleClick += new System.EventHandler(this.lvBestellungen_DoubleClick);
            // 
            // colID
            // 
            this.colID.Text = "ID";
            this.colID.Width = 50;
            // 
            // colDatum
            // 
            this.colDatum.Text = "Datum";
            this.colDatum.Width = 110;
            // 
            // colKreditorennummer
            // 
            this.colKreditorennummer.Text = "Kreditorennummer";
            this.colKreditorennummer.Width = 120;
            // 
            // colFirma
            // 
            this.colFirma.Text = "Firma";
            this.colFirma.Width = 290;
            // 
            // colKostenstelle
            // 
            this.colKostenstelle.Text = "Kostenstelle";
            this.colKostenstelle.Width = 90;
            // 
            // colStatus
            // 
            this.colStatus.Text = "Status";
            this.colStatus.Width = 90;
            // 
            // colAngebotsNummer
            // 
            this.colAngebotsNummer.Text = "AngebotsNr.";
            this.colAngebotsNummer.Width = 90;
            // 
            // chSumme
            // 
            this.chSumme.Text = "Summe";
            this.chSumme.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chSumme.Width = 90;
            // 
            // colErsteller
            // 
            this.colErsteller.Text = "Ersteller";
            this.colErsteller.Width = 150;
            // 
            // toolStripBestellung
            // 
            this.toolStripBestellung.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripBestellung.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnBestellungAnlegen,
            this.toolStripSeparator1,
            this.tsbtnBestellungBearbeiten,
            this.toolStripSeparator2,
            this.tsbtnBestellungLoeschen,
            this.toolStripSeparator3,
            this.tslblBenutzerSuchen,
            this.tstxtSuchen,
            this.toolStripSeparator4,
            this.tsbAnsicht,
            this.toolStripSeparator5,
            this.tsbStatus,
            this.toolStripSeparator6,
            this.tsbRefresh,
            this.toolStripSeparator7,
            this.tsbSAP});
            this.toolStripBestellung.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStripBestellung.Location = new System.Drawing.Point(0, 0);
            this.toolStripBestellung.Name = "toolStripBestellung";
            this.toolStripBestellung.Size = new System.Drawing.Size(1101, 25);
            this.toolStripBestellung.TabIndex = 12;
            this.toolStripBestellung.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tslblBenutzerSuchen
            // 
            this.tslblBenutzerSuchen.Name = "tslblBenutzerSuchen";
            this.tslblBenutzerSuchen.Size = new System.Drawing.Size(49, 22);
            this.tslblBenutzerSuchen.Text = "Suchen:";
            // 
            // tstxtSuchen
            // 
            this.tstxtSuchen.AutoSize = false;
            this.tstxtSuchen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tstxtSuchen.Name = "tstxtSuchen";
            this.tstxtSuchen.Size = new System.Drawing.Size(200, 25);
            this.tstxtSuchen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tstxtSuchen_KeyPress);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbStatus
            // 
            this.tsbStatus.Image = global::DalveDor.Properties.Resources.status;
            this.tsbStatus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbStatus.Name = "tsbStatus";
            this.tsbStatus.Size = new System.Drawing.Size(68, 22);
            this.tsbStatus.Text = "Status";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnBestellungAnlegen
            // 
            this.tsbtnBestellungAnlegen.Image = global::DalveDor.Properties.Resources.add;
            this.tsbtnBestellungAnlegen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnBestellungAnlegen.Name = "tsbtnBestellungAnlegen";
            this.tsbtnBestellungAnlegen.Size = new System.Drawing.Size(127, 22);
            this.tsbtnBestellungAnlegen.Text = "Bestellung anlegen";
            this.tsbtnBestellungAnlegen.Click += new System.EventHandler(this.tsbtnBestellungAnlegen_Click);
            // 
            // tsbtnBestellungBearbeiten
            // 
            this.tsbtnBestellungBearbeiten.Enabled = false;
            this.tsbtnBestellungBearbeiten.Image = global::DalveDor.Properties.Resources.edit;
            this.tsbtnBestellungBearbeiten.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnBestellungBearbeiten.Name = "tsbtnBestellungBearbeiten";
            this.tsbtnBestellungBearbeiten.Size = new System.Drawing.Size(141, 22);
            this.tsbtnBestellungBearbeiten.Text = "Bestellung bearbeiten";
            this.tsbtnBestellungBearbeiten.Click += new System.EventHandler(this.tsbtnBestellungBearbeiten_Click);
            // 
            // tsbtnBestellungLoeschen
            // 
            this.tsbtnBestellungLoeschen.Enabled = false;
            this.tsbtnBestellungLoeschen.Image = global::DalveDor.Properties.Resources.delete;
            this.tsbtnBestellungLoeschen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnBestellungLoeschen.Name = "tsbtnBestellungLoeschen";
            this.tsbtnBestellungLoeschen.Size = new System.Drawing.Size(126, 22);
            this.tsbtnBestellungLoeschen.Text = "Bestellung löschen";
            // 
            // tsbAnsicht
            // 
            this.tsbAnsicht.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbMeineBestellungen,
            this.tsbEinkaeufergruppen,
            this.tsbAlle});
            this.tsbAnsicht.Image = global::DalveDor.Properties.Resources.ansicht;
            this.tsbAnsicht.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAnsicht.Name = "tsbAnsicht";
            this.tsbAnsicht.Size = new System.Drawing.Size(76, 22);
            this.tsbAnsicht.Text = "Ansicht";
            // 
            // tsbMeineBestellungen
            // 
            this.tsbMeineBestellungen.Checked = true;
            this.tsbMeineBestellungen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbMeineBestellungen.Name = "tsbMeineBestellungen";
            this.tsbMeineBestellungen.Size = new System.Drawing.Size(231, 22);
            this.tsbMeineBestellungen.Text = "Meine Bestellungen";
            this.tsbMeineBestellungen.Click += new System.EventHandler(this.tsbMeineBestellungen_Click);
            // 
            // tsbEinkaeufergruppen
            // 
            this.tsbEinkaeufergruppen.Name = "tsbEinkaeufergruppen";
            this.tsbEinkaeufergruppen.Size = new System.Drawing.Size(231, 22);
            this.tsbEinkaeufergruppen.Text = "Alle meiner Einkäufergruppen";
            this.tsbEinkaeufergruppen.Click += new System.EventHandler(this.tsbEinkaeufergruppen_Click);
            // 
            // tsbAlle
            // 
            this.tsbAlle.Name = "tsbAlle";
            this.tsbAlle.Size = new System.Drawing.Size(231, 22);
            this.tsbAlle.Text = "Alle Bestellungen";
            this.tsbAlle.Click += new System.EventHandler(this.tsbAlle_Click);
            // 
            // tsbRefresh
            // 
            this.tsbRefresh.Image = global::DalveDor.Properties.Resources.arrow_refresh;
            this.tsbRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRefresh.Name = "tsbRefresh";
            this.tsbRefresh.Size = new System.Drawing.Size(95, 22);
            this.tsbRefresh.Text = "Aktualisieren";
            this.tsbRefresh.Click += new System.EventHandler(this.tsbRefresh_Click);
            // 
            // tsbSAP
            // 
            this.tsbSAP.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSAP.Image = ((System.Drawing.Image)(resources.GetObject("tsbSAP.Image")));
            this.tsbSAP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSAP.Name = "tsbSAP";
            this.tsbSAP.Size = new System.Drawing.Size(32, 22);
            this.tsbSAP.Text = "SAP";
            this.tsbSAP.Click += new System.EventHandler(this.tsbSAP_Click);
            // 
            // Bestelluebersicht
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvBestellungen);
            this.Controls.Add(this.toolStripBestellung);
            this.Name = "Bestelluebersicht";
            this.Size = new System.Drawing.Size(1101, 551);
            this.Load += new System.EventHandler(this.Bestelluebersicht_Load);
            this.toolStripBestellung.ResumeLayout(false);
            this.toolStripBestellung.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
