/*
 * Shows a batch of inventory bookings for confirmation in one of two modes chosen by the
 * constructor: in Add mode each row carries a price that the user edits and validates, in Remove
 * mode rows are only listed. Every change goes into the stored list first and fillList then
 * rebuilds the view from it, with each row's Tag holding its list entry. The price field, the
 * apply button and the save button keep each other's state through feld_Preis_HasChanged and the
 * selection handler. After closing, the caller reads DialogResult, Bemerkungen and the possibly
 * edited lists from the public fields.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using ZenraVo.CTR;
using System.Linq;
using ZenraVo.BLL;
using System.Text.RegularExpressions;

namespace WeltaZo.Controls
{
    public class frmBestaetigung : Form
    {
        /// <summary>
        /// Filled only by the save button: the remarks text, or an empty string when the field has
        /// no value; stays null after cancel.
        /// </summary>
        public string Bemerkungen = null;

        /// <summary>
        /// Same list instance the Add constructor receives, so price edits and removed rows show in
        /// the caller's list; null in Remove mode.
        /// </summary>
        public List<ctrlAusgabeAn_Firma.InventarToAdd> List_InventaretoAdd;
        /// <summary>
        /// Same list instance the Remove constructor receives, so removals change the caller's
        /// list; null in Add mode.
        /// </summary>
        public List<ctrlAusgabeAn_Firma.InventarToRemove> List_InventareToremove;
        /// <summary>
        /// Set once by the constructor; every handler branches on it to pick the list and to decide
        /// whether the price controls take part.
        /// </summary>
        public Status myStatus;

        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btn_abbruch;
        private System.Windows.Forms.Button btn_Weiter;
        private System.Windows.Forms.ListView lv_Buchungspositionen;
        private System.Windows.Forms.ColumnHeader colInventarnummer;
        private System.Windows.Forms.ColumnHeader colBezeichnung;
        private System.Windows.Forms.ColumnHeader colPreis;
        private ZenraVo.CTR.HuDatenfeldDyn feld_Preis;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem buchungEntfernenToolStripMenuItem;
        private ZenraVo.CTR.HuDatenfeldDyn feld_Bemerkungen;
        private System.Windows.Forms.Button btn_Preisuebernehmen;

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public enum Status
        {
            Add,
            Remove
        }
        
        
        /// <summary>
        /// Add mode: binds the remarks field, installs the price rule, then fills the list, which
        /// also preselects the first row and binds its price.
        /// </summary>
        public frmBestaetigung(List<ctrlAusgabeAn_Firma.InventarToAdd> pInventaretoAdd)
        {
            InitializeComponent();

            this.feld_Bemerkungen.bindControl(null);//init update wegen neuer Bindingsource

            myStatus = Status.Add;
            List_InventaretoAdd = pInventaretoAdd;

            //regel für Preis festlegen wird benutzt wenn geader bild eingegeben wird
            Regex regelregex = new Regex(@"^[0-9]*(\,)?[0-9]?[0-9]?$");
            // The rule allows digits with an optional comma and at most two decimals, e.g. "12,50"
            // and "12" pass while "12,505" and "12.50" fail; an empty input also matches because
            // every part is optional.
            this.feld_Preis.Regel = regelregex;
            this.feld_Preis.RegelToolTip = "Bitte geben Sie einen gültigen Preis ein";

            fillList();
        }

        /// <summary>
        /// Remove mode needs no price, so the price field, its apply button and the remarks field
        /// are hidden and save is enabled at once instead of waiting for a valid price.
        /// </summary>
        public frmBestaetigung(List<ctrlAusgabeAn_Firma.InventarToRemove> pInventaretoRem)
        {
            InitializeComponent();

            this.feld_Bemerkungen.bindControl(null);//init update wegen neuer Bindingsource

            myStatus = Status.Remove;

            List_InventareToremove = pInventaretoRem;

            this.feld_Preis.Visible = false;
            btn_Preisuebernehmen.Visible = false;

            feld_Bemerkungen.Visible = false;
            btn_Weiter.Enabled = true;

            fillList();
        }


        /// <summary>
        /// Rebuilds every row from the current list, so callers change the list first and call this
        /// afterwards; handlers cast each row's Tag back to its entry.
        /// </summary>
        public void fillList()
        {
            lv_Buchungspositionen.Items.Clear();

            if (myStatus == Status.Add)
            {
                this.Text = "Ausgabe an Firma";

                // Only the first row is preselected and its price bound to the field; with an
                // empty list nothing is selected or bound here.
                bool firstitem = false;

                foreach (ctrlAusgabeAn_Firma.InventarToAdd var in List_InventaretoAdd)
                {
                    ListViewItem item = new ListViewItem(var.Inventar.Nummer);
                    item.SubItems.Add(var.Inventar.Bezeichnung);
                    item.SubItems.Add(var.Preis);
                    item.Tag = var;

                    if (!firstitem)
                    {
                        item.Selected = true;
                        firstitem = true;
                        this.feld_Preis.bindControl(var.Preis);
                    }

                    lv_Buchungspositionen.Items.Add(item);
                }
            }
            else if (myStatus == Status.Remove)
            {
                this.Text = "Rücknahme an Standort/Personal";

                // Remove rows get no price sub-item, so the third column stays blank.
                foreach (ctrlAusgabeAn_Firma.InventarToRemove var in List_InventareToremove)
                {
                    ListViewItem item = new ListViewItem(var.Inventar.Nummer);
                    item.SubItems.Add(var.Inventar.Bezeichnung);

                    item.Tag = var;
                    lv_Buchungspositionen.Items.Add(item);
                }
            }


            // After every rebuild the apply button stays off until a price change passes the rule
            // again through feld_Preis_HasChanged.
            this.btn_Preisuebernehmen.Enabled = false;
        }


        private void item_onEntferneBuchung(object sender, EventArgs e)
        {
            if (myStatus == Status.Add)
            {
                foreach (ListViewItem currentitem in lv_Buchungspositionen.SelectedItems)
                {
                    this.List_InventaretoAdd.Remove((ctrlAusgabeAn_Firma.InventarToAdd)currentitem.Tag);
                }

                fillList();
            }
            else
            {
                foreach (ListViewItem currentitem in lv_Buchungspositionen.SelectedItems)
                {
                    this.List_InventareToremove.Remove((ctrlAusgabeAn_Firma.InventarToRemove)currentitem.Tag);
                }

                fillList();
            }
        }

        /// <summary>
        /// In Add mode this writes the field's current price into the selected row before
        /// closing, only when exactly one row is selected. Remove-mode rows fail the type check and keep their data.
        /// </summary>
        private void btn_Weiter_Click(object sender, EventArgs e)
        {
            //preisdaten in invtoadd übernehmen
            foreach (ListViewItem selectedItem in lv_Buchungspositionen.SelectedItems)
            {
                if (lv_Buchungspositionen.SelectedItems.Count == 1 && selectedItem.Tag is ctrlAusgabeAn_Firma.InventarToAdd)
                {
                    ctrlAusgabeAn_Firma.InventarToAdd invToadd = (ctrlAusgabeAn_Firma.InventarToAdd)selectedItem.Tag;
                    invToadd.Preis = this.feld_Preis.Wert.ToString();

                    // The entry is written back at the index found by matching Inventar.ID, not by
                    // its position in the view.
                    int listenIndex = List_InventaretoAdd.FindIndex(invToadd_listsearch => invToadd_listsearch.Inventar.ID == invToadd.Inventar.ID);
                    List_InventaretoAdd[listenIndex] = invToadd;
                }

            }

            // The caller reads DialogResult and Bemerkungen once the dialog has closed, so both
            // are set before Close.
            this.DialogResult = DialogResult.OK;
            if(feld_Bemerkungen.Wert != null)
            Bemerkungen = feld_Bemerkungen.Wert.ToString();
            else
                Bemerkungen = "";
            Close();
        }

        private void btn_abbruch_Click(object sender, EventArgs e)
        {
            // Cancel closes only after the user confirms; the question reuses the window title set
            // by fillList, which differs between the two modes.
            if (System.Windows.Forms.MessageBox.Show("Sollen die " + this.Text + " abgebrochen werden?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        /// <summary>
        /// Only Add mode reacts; unbinding first leaves the field empty when no row is selected,
        /// and empty and locked when several rows are selected.
        /// </summary>
        private void lv_Buchungspositionen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (myStatus == Status.Add)
            {

                feld_Preis.bindControl(null);

                if (lv_Buchungspositionen.SelectedItems.Count > 0)
                {
                    if (lv_Buchungspositionen.SelectedItems.Count == 1)
                    {
                        ListViewItem itemselected = lv_Buchungspositionen.SelectedItems[0];
                        ctrlAusgabeAn_Firma.InventarToAdd ausgewaehltesInventar = ((ctrlAusgabeAn_Firma.InventarToAdd)itemselected.Tag);
                        feld_Preis.bindControl(ausgewaehltesInventar.Preis);
                        feld_Preis.Editierbar = true;
                        // Called directly so the save and apply buttons follow the newly bound
                        // price without waiting for a user edit.
                        feld_Preis_HasChanged(this, new EventArgs());
                    }
                    else
                        this.feld_Preis.Editierbar = false;
                }
            }
        }

        /// <summary>
        /// Wired to the price field's Enterpressed event; on Enter with a valid price it writes
        /// that price into every selected row, whereas save writes only when exactly one row is
        /// selected.
        /// </summary>
        private void feld_Preis_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (feld_Preis.IstKorrekt)
                {

                    if (myStatus == Status.Add)
                    {
                        if (lv_Buchungspositionen.SelectedItems.Count > 0)
                        {
                            foreach (ListViewItem selectedItem in lv_Buchungspositionen.SelectedItems)
                            {
                                ctrlAusgabeAn_Firma.InventarToAdd invToadd = (ctrlAusgabeAn_Firma.InventarToAdd)selectedItem.Tag;

                                invToadd.Preis = this.feld_Preis.Wert.ToString();

                                int listenIndex = List_InventaretoAdd.FindIndex(invToadd_listsearch => invToadd_listsearch.Inventar.ID == invToadd.Inventar.ID);
                                List_InventaretoAdd[listenIndex] = invToadd;
                            }

                            fillList();
                        }
                    }
                }
                else
                {
                    // An invalid price on Enter disables save; feld_Preis_HasChanged enables it
                    // again once the price passes the rule.
                    this.btn_Weiter.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Removes each selected entry from the list of the active mode by matching Inventar.ID,
        /// then rebuilds the view.
        /// </summary>
        private void buchungEntfernenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (myStatus == Status.Add)
            {

                if (lv_Buchungspositionen.SelectedItems.Count > 0)
                {
                    foreach (ListViewItem selectedItem in lv_Buchungspositionen.SelectedItems)
                    {
                        ctrlAusgabeAn_Firma.InventarToAdd invToadd = (ctrlAusgabeAn_Firma.InventarToAdd)selectedItem.Tag;

                        int listenIndex = List_InventaretoAdd.FindIndex(invToadd_listsearch => invToadd_listsearch.Inventar.ID == invToadd.Inventar.ID);
                        List_InventaretoAdd.RemoveAt(listenIndex);
                    }

                    fillList();
                }
                else
                {
                    // With no row selected nothing is removed; the price field is disabled, locked
                    // and emptied instead.
                    this.feld_Preis.Enabled = false;
                    this.feld_Preis.Editierbar = false;
                    this.feld_Preis.bindControl(null);
                }
            }
            else
            {
                if (lv_Buchungspositionen.SelectedItems.Count > 0)
                {
                    foreach (ListViewItem selectedItem in lv_Buchungspositionen.SelectedItems)
                    {
                        ctrlAusgabeAn_Firma.InventarToRemove invTorem = (ctrlAusgabeAn_Firma.InventarToRemove)selectedItem.Tag;

                        int listenIndex = List_InventareToremove.FindIndex(invTorem_listsearch => invTorem_listsearch.Inventar.ID == invTorem.Inventar.ID);
                        List_InventareToremove.RemoveAt(listenIndex);
                    }

                    fillList();
                }
                else
                {
                    this.feld_Preis.Enabled = false;
                    this.feld_Preis.Editierbar = false;
                    this.feld_Preis.bindControl(null);
                }
            }

            // Once the last row is gone, price editing, the apply button and save are all switched
            // off.
            if (lv_Buchungspositionen.Items.Count < 1)
            {
                this.feld_Preis.Editierbar = false;
                this.feld_Preis.bindControl(null);
                this.btn_Preisuebernehmen.Enabled = false;
                this.btn_Weiter.Enabled = false;
            }

        }

        /// <summary>
        /// Applies a valid price to every selected row, then clears the field and disables this
        /// button until the next valid change; with no selection a localized message is shown
        /// instead.
        /// </summary>
        private void btn_Preisuebernehmen_Click(object sender, EventArgs e)
        {
            if (feld_Preis.IstKorrekt)
            {
                if (myStatus == Status.Add)
                {
                    if (lv_Buchungspositionen.SelectedItems.Count > 0)
                    {
                        foreach (ListViewItem selectedItem in lv_Buchungspositionen.SelectedItems)
                        {
                            ctrlAusgabeAn_Firma.InventarToAdd invToadd = (ctrlAusgabeAn_Firma.InventarToAdd)selectedItem.Tag;
                            invToadd.Preis = this.feld_Preis.Wert.ToString();

                            int listenIndex = List_InventaretoAdd.FindIndex(invToadd_listsearch => invToadd_listsearch.Inventar.ID == invToadd.Inventar.ID);
                            List_InventaretoAdd[listenIndex] = invToadd;
                        }
                        feld_Preis.Wert = null;
                        this.btn_Preisuebernehmen.Enabled = false;

                        fillList();
                        // Save follows whatever IstKorrekt reports for the field just cleared
                        // above.
                        this.btn_Weiter.Enabled = feld_Preis.IstKorrekt;
                    }
                    else
                    {
                        MessageBox.Show(GlobalData.ResourceManagerService.Get(GlobalData.CodeKey).GetString("Autogen50", GlobalData.Host.CultureInfo));
                    }
                }
            }
            else
            {
                this.btn_Weiter.Enabled = false;
            }
        }

        /// <summary>
        /// In Add mode both save and apply follow IstKorrekt of the price field; Remove mode leaves
        /// save as the constructor set it.
        /// </summary>
        private void feld_Preis_HasChanged(object sender, EventArgs e)
        {
            if (myStatus == Status.Add)
            {
                if (feld_Preis.IstKorrekt)
                {
                    this.btn_Weiter.Enabled = true;
                    this.btn_Preisuebernehmen.Enabled = true;
                }
                else
                {
                    this.btn_Weiter.Enabled = false;
                    this.btn_Preisuebernehmen.Enabled = false;
                }

            }
        }

        private void frmBestaetigung_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btn_abbruch = new System.Windows.Forms.Button();
            this.btn_Weiter = new System.Windows.Forms.Button();
            this.lv_Buchungspositionen = new System.Windows.Forms.ListView();
            this.colInventarnummer = new System.Windows.Forms.ColumnHeader();
            this.colBezeichnung = new System.Windows.Forms.ColumnHeader();
            this.colPreis = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.buchungEntfernenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.feld_Preis = new ZenraVo.CTR.HuDatenfeldDyn();
            this.feld_Bemerkungen = new ZenraVo.CTR.HuDatenfeldDyn();
            this.btn_Preisuebernehmen = new System.Windows.Forms.Button();
            this.pnlButtons.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.BackColor = System.Drawing.SystemColors.Control;
            this.pnlButtons.Controls.Add(this.btn_abbruch);
            this.pnlButtons.Controls.Add(this.btn_Weiter);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 436);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(489, 45);
            this.pnlButtons.TabIndex = 0;
            // 
            // btn_abbruch
            // 
            this.btn_abbruch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_abbruch.Location = new System.Drawing.Point(402, 14);
            this.btn_abbruch.Name = "btn_abbruch";
            this.btn_abbruch.Size = new System.Drawing.Size(75, 23);
            this.btn_abbruch.TabIndex = 1;
            this.btn_abbruch.Text = "Abbruch";
            this.btn_abbruch.UseVisualStyleBackColor = true;
            this.btn_abbruch.Click += new System.EventHandler(this.btn_abbruch_Click);
            // 
            // btn_Weiter
            // 
            this.btn_Weiter.Enabled = false;
            this.btn_Weiter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_Weiter.Location = new System.Drawing.Point(12, 14);
            this.btn_Weiter.Name = "btn_Weiter";
            this.btn_Weiter.Size = new System.Drawing.Size(75, 23);
            this.btn_Weiter.TabIndex = 0;
            this.btn_Weiter.Text = "Speichern";
            this.btn_Weiter.UseVisualStyleBackColor = true;
            this.btn_Weiter.Click += new System.EventHandler(this.btn_Weiter_Click);
            // 
            // lv_Buchungspositionen
            // 
            this.lv_Buchungspositionen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colInventarnummer,
            this.colBezeichnung,
            this.colPreis});
            this.lv_Buchungspositionen.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_Buchungspositionen.Dock = System.Windows.Forms.DockStyle.Top;
            this.lv_Buchungspositionen.FullRowSelect = true;
            this.lv_Buchungspositionen.HideSelection = false;
            this.lv_Buchungspositionen.Location = new System.Drawing.Point(0, 0);
            this.lv_Buchungspositionen.Name = "lv_Buchungspositionen";
            this.lv_Buchungspositionen.Size = new System.Drawing.Size(489, 298);
            this.lv_Buchungspositionen.TabIndex = 1;
            this.lv_Buchungspositionen.UseCompatibleStateImageBehavior = false;
            this.lv_Buchungspositionen.View = System.Windows.Forms.View.Details;
            this.lv_Buchungspositionen.SelectedIndexChanged += new System.EventHandler(this.lv_Buchungspositionen_SelectedIndexChanged);
            // 
            // colInventarnummer
            // 
            this.colInventarnummer.Text = "Inventarnummer";
            this.colInventarnummer.Width = 183;
            // 
            // colBezeichnung
            // 
            this.colBezeichnung.Text = "Bezeichnung";
            this.colBezeichnung.Width = 208;
            // 
            // colPreis
            // 
            this.colPreis.Text = "Preis";
            this.colPreis.Width = 93;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buchungEntfernenToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(177, 26);
            // 
            // buchungEntfernenToolStripMenuItem
            // 
            this.buchungEntfernenToolStripMenuItem.Name = "buchungEntfernenToolStripMenuItem";
            this.buchungEntfernenToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.buchungEntfernenToolStripMenuItem.Text = "Buchung entfernen";
            this.buchungEntfernenToolStripMenuItem.Click += new System.EventHandler(this.buchungEntfernenToolStripMenuItem_Click);
            // 
            // feld_Preis
            // 
            this.feld_Preis.Anzahl_Zeilen = 1;
            this.feld_Preis.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feld_Preis.AuswahlBoxSQL = null;
            this.feld_Preis.AuswahlBoxSQLSpalteID = null;
            this.feld_Preis.AuswahlBoxSQLSpaltenVisible = null;
            this.feld_Preis.AuswahlBoxSQLSpalteVALUE = null;
            this.feld_Preis.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feld_Preis.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feld_Preis.Berechtigt = true;
            this.feld_Preis.Bezeichnung = "Preis";
            this.feld_Preis.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feld_Preis.ColorPflichtfeld1 = System.Drawing.Color.White;
            this.feld_Preis.ColorPflichtfeld2 = System.Drawing.Color.White;
            this.feld_Preis.DatenTyp = "VARCHAR";
            this.feld_Preis.Default = null;
            this.feld_Preis.Editierbar = true;
            this.feld_Preis.FeldDefinitionID = 0;
            this.feld_Preis.Location = new System.Drawing.Point(12, 304);
            this.feld_Preis.Maskiert = false;
            this.feld_Preis.MaximaleBreite = false;
            this.feld_Preis.MaxLength = 450;
            this.feld_Preis.Name = "feld_Preis";
            this.feld_Preis.Pflichtfeld = true;
            this.feld_Preis.Regel = null;
            this.feld_Preis.RegelToolTip = null;
            this.feld_Preis.Sichtbar = true;
            this.feld_Preis.Size = new System.Drawing.Size(392, 24);
            this.feld_Preis.Spaltenname = "";
            this.feld_Preis.TabIndex = 2;
            this.feld_Preis.Wert = null;
            this.feld_Preis.WertID = null;
            this.feld_Preis.Enterpressed += new ZenraVo.CTR.HuDatenfeldDyn.EnterPressed(this.feld_Preis_KeyPress);
            this.feld_Preis.HasChanged += new ZenraVo.CTR.HuDatenfeldDyn.HasChangedEventHandler(this.feld_Preis_HasChanged);
            // 
            // feld_Bemerkungen
            // 
            this.feld_Bemerkungen.Anzahl_Zeilen = 4;
            this.feld_Bemerkungen.AuswahlBoxSize = new System.Drawing.Size(0, 0);
            this.feld_Bemerkungen.AuswahlBoxSQL = null;
            this.feld_Bemerkungen.AuswahlBoxSQLSpalteID = null;
            this.feld_Bemerkungen.AuswahlBoxSQLSpaltenVisible = null;
            this.feld_Bemerkungen.AuswahlBoxSQLSpalteVALUE = null;
            this.feld_Bemerkungen.AuswahlBoxTyp = default(ZenraVo.CTR.HuDatenfeldDyn.EnumAuswahlBoxTyp);
            this.feld_Bemerkungen.BackColor = System.Drawing.Color.WhiteSmoke;
            this.feld_Bemerkungen.Berechtigt = true;
            this.feld_Bemerkungen.Bezeichnung = "Bemerkungen";
            this.feld_Bemerkungen.ColorControl = System.Drawing.Color.WhiteSmoke;
            this.feld_Bemerkungen.ColorPflichtfeld1 = System.Drawing.Color.IndianRed;
            this.feld_Bemerkungen.ColorPflichtfeld2 = System.Drawing.Color.FromArgb(255, 255, 128);
            this.feld_Bemerkungen.DatenTyp = "VARCHAR";
            this.feld_Bemerkungen.Default = null;
            this.feld_Bemerkungen.Editierbar = true;
            this.feld_Bemerkungen.FeldDefinitionID = 0;
            this.feld_Bemerkungen.Location = new System.Drawing.Point(12, 334);
            this.feld_Bemerkungen.Maskiert = false;
            this.feld_Bemerkungen.MaximaleBreite = true;
            this.feld_Bemerkungen.MaxLength = 5000;
            this.feld_Bemerkungen.Name = "feld_Bemerkungen";
            this.feld_Bemerkungen.Pflichtfeld = false;
            this.feld_Bemerkungen.Regel = null;
            this.feld_Bemerkungen.RegelToolTip = null;
            this.feld_Bemerkungen.Sichtbar = true;
            this.feld_Bemerkungen.Size = new System.Drawing.Size(469, 96);
            this.feld_Bemerkungen.Spaltenname = "";
            this.feld_Bemerkungen.TabIndex = 4;
            this.feld_Bemerkungen.Wert = "\r\n\r\n\r\n";
            this.feld_Bemerkungen.WertID = null;
            // 
            // btn_Preisuebernehmen
            // 
            this.btn_Preisuebernehmen.Location = new System.Drawing.Point(382, 305);
            this.btn_Preisuebernehmen.Name = "btn_Preisuebernehmen";
            this.btn_Preisuebernehmen.Size = new System.Drawing.Size(82, 23);
            this.btn_Preisuebernehmen.TabIndex = 5;
            this.btn_Preisuebernehmen.Text = "übernehmen";
            this.btn_Preisuebernehmen.UseVisualStyleBackColor = true;
            this.btn_Preisuebernehmen.Click += new System.EventHandler(this.btn_Preisuebernehmen_Click);
            // 
            // frmBestaetigung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(489, 481);
            this.Controls.Add(this.btn_Preisuebernehmen);
            this.Controls.Add(this.lv_Buchungspositionen);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.feld_Preis);
            this.Controls.Add(this.feld_Bemerkungen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(495, 162);
            this.Name = "frmBestaetigung";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bestätigung";
            this.pnlButtons.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }  // end of public class
}  // end of namespace
