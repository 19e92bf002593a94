/*
 * Provides a dockable Windows Forms window that creates or edits one Begehung record for a chosen
 * object, with tabs for master data and participants, defects, and document markings with pins.
 * The constructor prepares the controls and loads them in a fixed order: object picker, defects,
 * defect documents, participants, then the record itself, because LoadBegehung reads the grids'
 * row counts. Field edits flow into Details_HasChanged, which alone decides whether Save is
 * enabled. Saving validates dates, times and the number, inserts or updates through Begehungen,
 * reloads everything and raises BegehungDetailsChanged. M_BegehungsID is the shared key that every
 * loader and toolbar action uses, and the panning fields are shared between the mouse handlers and
 * the two Paint handlers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ZenraVo;
using ZenraVo.BLL;
using ZenraVo.CTR;
using ZenraVo.ICO;
// using ZenraVo.Management; -- no part ships this namespace and nothing in this file uses it
using ElnoNoIvContent.Contract;
using NorveLix.BLL.Zugriff;
using NordeTro.BLL.Zugriff;
using NordeTro.Properties;
using GarbeRa;
using WeifenLuo.WinFormsUI.Docking;

namespace NordeTro.Forms
{
    /// <summary>
    /// Holds the whole edit workflow for one record; child forms for defects and participants call
    /// back into it through events or modal dialogs, and it reloads afterwards.
    /// </summary>
    public class BegehungNeuBearbeiten : DockContent
    {
        /// <summary>
        /// Record key as a string: empty for a new record until the first successful save stores
        /// the new key. It stays null if the status is neither NEW nor EDIT, because neither branch
        /// in the constructor assigns it.
        /// </summary>
        private string M_BegehungsID;
        /// <summary>
        /// Set by the five time and effort combo boxes, which have no WurdeGeaendert flag of their
        /// own. It is reset at the end of LoadBegehung and after a save.
        /// </summary>
        private bool hasUhrChanged = false;
        /// <summary>
        /// Maps each DokumentID to a Hashtable of MangelID to an "x;y" position string.
        /// LoadMaengelDokumente rebuilds it, and lvDokumente_SelectedIndexChanged reads it to place
        /// the pins.
        /// </summary>
        private Hashtable htDokumente = new Hashtable();
        /// <summary>
        /// Maps DokumentID to its decoded thumbnail Image. It is never cleared, and only the first
        /// thumbnail seen per document is stored.
        /// </summary>
        private Hashtable htDokumenteBilder = new Hashtable();
        /// <summary>
        /// Maps MangelID to the colour text of its first document row; later rows for the same
        /// defect are not added.
        /// </summary>
        private Hashtable htMangelfarbe = new Hashtable();

        // for panning
        private Image _myImage = null;
        /// <summary>
        /// Mouse position at mouse-down minus the current offset, so a new drag continues from the
        /// existing offset instead of jumping back to zero.
        /// </summary>
        private Point startingPoint = Point.Empty;
        /// <summary>
        /// Current pan offset, added to the image origin and to every pin position.
        /// </summary>
        private Point movingPoint = Point.Empty;
        /// <summary>
        /// True only between MouseDown and MouseUp on the preview.
        /// </summary>
        private bool panning = false;

        // image List for ListView
        private ImageList imglstLarge = new ImageList();

        //Konstanten
        private const string MODULNAME = "CyroTro";

        /// <summary>
        /// Raised after a save and after the record is deleted, so listeners can refresh.
        /// </summary>
        public event BegehungDetailsChangedEventHandler BegehungDetailsChanged;

        /// <summary>
        /// BegehungID is only used when pStatus is EDIT. The call order in this constructor
        /// matters; see the steps below.
        /// </summary>
        public BegehungNeuBearbeiten(string BegehungID, Global.Status pStatus)
        {
            InitializeComponent();

            // Set up the image list before LoadMaengelDokumente adds 64x64 thumbnails and icons to
            // it.
            imglstLarge.ImageSize = new Size(64, 64);
            imglstLarge.ColorDepth = ColorDepth.Depth32Bit;
            lvDokumente.LargeImageList = imglstLarge;

            // Must run before cbAufwandStunde.SelectedIndex = 0 below, because that combo starts
            // with no items.
            this.FillAufwandStunden();
            this.Icon = Resources.Brandschutz;

            // DoubleBuffered is a protected DataGridView property, so it is set through reflection
            // to reduce flicker on both grids.
            typeof (DataGridView).InvokeMember("DoubleBuffered",
                BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.SetProperty, null, DGV_Maengel,
                new object[] {true});
            typeof (DataGridView).InvokeMember("DoubleBuffered",
                BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.SetProperty, null, dgvTeilnehmer,
                new object[] {true});

            // Choosing the first items of both effort combos raises Uhrzeit_HasChanged and sets
            // hasUhrChanged, but LoadBegehung later clears that flag again.
            if (pStatus == Global.Status.NEW)
            {
                M_BegehungsID = "";
                cbAufwandMinute.SelectedIndex = 0;
                cbAufwandStunde.SelectedIndex = 0;
            }
            if (pStatus == Global.Status.EDIT)
            {
                M_BegehungsID = BegehungID;
            }


            // Everything starts disabled; LoadBegehung enables the record-level buttons again when
            // a key is set.
            tsbtnOpenObjekt.Enabled = false;
            tsbtnSave.Enabled = false;
            tsbtnNeuMangel.Enabled = false;
            tsddbtnNeuTeilnehmer.Enabled = false;
            tsbtnBearbeitenMangel.Enabled = false;
            tsbtnBearbeitenTeilnehmer.Enabled = false;
            tsbtnLosechenMangel.Enabled = false;
            tsbtnLosechenTeilnehmer.Enabled = false;
            tsbtnLoeschen.Enabled = false;

            // The defects and participants grids must be filled before LoadBegehung, which writes
            // their RowCount into the header labels.
            LoadObjekte();
            LoadMaengel(M_BegehungsID);
            LoadMaengelDokumente(M_BegehungsID);
            LoadTeilnehmer(M_BegehungsID);
            LoadBegehung();

            // Digits only, at least one digit. An empty value would fail this pattern, so
            // Details_HasChanged checks validity only when the value is non-empty.
            feldPKWKilometer.Regel = new System.Text.RegularExpressions.Regex(@"^[0-9]+$");
            feldPkwAnzahl.Regel = new System.Text.RegularExpressions.Regex(@"^[0-9]+$");

            // Gives the issuer field its data access for its selection list from TBL_PERSONAL.
            feldAussteller.DAL = Global.DAL;


            // The change handlers are subscribed only after the initial load and binding.
            feldNachschauNoetig.HasChanged += Details_HasChanged;
            feldNummer.HasChanged += Details_HasChanged;
            feldObjekte.HasChanged += Details_HasChanged;
            feldDatum.HasChanged += Details_HasChanged;
            feldErinnerung.HasChanged += Details_HasChanged;
            feldPKWKilometer.HasChanged += Details_HasChanged;
            feldPkwAnzahl.HasChanged += Details_HasChanged;
            feldAussteller.HasChanged += Details_HasChanged;

            // Builds the permission-filtered report menu last, after the record state is known.
            loadLLBerichte();
        }

        /// <summary>
        /// Fills hours 00 to 99. Values below 10 are added as zero-padded strings and the rest as
        /// ints, so the items are of mixed type; the code reads and writes the combo only through
        /// Text, which shows "07" or "42" either way.
        /// </summary>
        private void FillAufwandStunden()
        {
            for (int index = 0; index < 100; index++)
            {
                if (index < 10)
                    cbAufwandStunde.Items.Add("0" + index);
                else
                    cbAufwandStunde.Items.Add(index);
            }
        }

        /// <summary>
        /// Builds an "LL Berichte" submenu from the BrandschauDetails rows of
        /// MOD_BERICHTE_DATASETS. It adds only the reports the current user may open. If no button
        /// was added, the submenu is removed and the whole Berichte dropdown is hidden.
        /// </summary>
        private void loadLLBerichte()
        {
            //  Laden aus Datenbank
            ZenraVo.DAL.DataAccessParameterCollection pSQLParameter = new ZenraVo.DAL.DataAccessParameterCollection();

            string pSQL = "SELECT ID, Name FROM MOD_BERICHTE_DATASETS WHERE Typ = 'BrandschauDetails' ORDER By Name";
            DataTable tblLLBerichte = Global.DAL.getDataTable(pSQL, pSQLParameter);

            if (tblLLBerichte != null)
            {
                // The submenu is attached to the dropdown only when the query returned rows; it
                // may still end up empty after the rights check below.
                ToolStripMenuItem MenuLLBerichte = new ToolStripMenuItem();
                if (tblLLBerichte.Rows.Count > 0)
                {
                    MenuLLBerichte.Text = "LL Berichte";
                    MenuLLBerichte.Size = new System.Drawing.Size(158, 22);
                    this.toolStripDropDownButtonBerichte.DropDownItems.Add(MenuLLBerichte);
                }

                List<ListViewItem> curItems = new List<ListViewItem>();

                foreach (DataRow row in tblLLBerichte.Rows)
                {
                    string IDLLBericht = row["ID"].ToString();
                    // DataRow column lookup ignores case, so "NAME" finds the Name column selected
                    // above.
                    string NameLLBericht = row["NAME"].ToString();

                    ToolStripButton ReportButton = new ToolStripButton();
                    // The Tag carries the report ID, which LLReportBtn_Click reads back.
                    ReportButton.Tag = IDLLBericht;
                    ReportButton.Text = NameLLBericht;
                    ReportButton.Click += new EventHandler(LLReportBtn_Click);
                    ReportButton.Size = new System.Drawing.Size(158, 22);

                    // Berechtigungsprüfung
                    if (Global.UserRights != null && Global.UserRights.hasObjectRight("Report", "open", "LLBericht." + NameLLBericht))
                    {
                        // With no UserRights loaded, no report is added, which leads to the
                        // dropdown being hidden below.
                        MenuLLBerichte.DropDownItems.Add(ReportButton);
                    }
                }

                // Zero permitted reports also covers an empty query result.
                if (MenuLLBerichte.DropDownItems.Count == 0)
                {
                    this.toolStripDropDownButtonBerichte.DropDownItems.Remove(MenuLLBerichte);
                    toolStripDropDownButtonBerichte.Visible = false;
                }
            }
        }

        /// <summary>
        /// Opens a preview of the report whose ID sits in the clicked button's Tag, parameterised
        /// with the current record key. Any exception goes to GarbeRaHandler at Error level.
        /// </summary>
        private void LLReportBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripButton curBtn = (ToolStripButton)sender;

                string pLLBerichtID = curBtn.Tag.ToString();

                // Processes pending window messages, such as closing the dropdown, before the
                // report load blocks the UI thread.
                Application.DoEvents();

                Hashtable hasParameters = new Hashtable();

                // Only a null key is skipped; for an unsaved record the empty string is passed as
                // the parameter value.
                if (M_BegehungsID != null)
                {
                    hasParameters.Add("@int:BEGEHUNGID", M_BegehungsID);
                }

                LLVorschau previewBericht = new LLVorschau();
                previewBericht.LoadReport(pLLBerichtID, hasParameters, true);
            }
            catch (Exception err)
            {
                GarbeRaHandler expHandler = new GarbeRaHandler();
                GarbeRa.GarbeRa teerr = new GarbeRa.GarbeRa(err.Message, GarbeRaLevel.Error, err);
                expHandler.Handle(teerr);
            }
        }


        /// <summary>
        /// Wired to all five time and effort combo boxes. Both effort combos are forced to their
        /// first item when still unselected, so a later save always has a number to parse. Setting
        /// SelectedIndex here re-enters this handler, and the re-entry ends once both indices are
        /// set.
        /// </summary>
        private void Uhrzeit_HasChanged(object sender, EventArgs e)
        {
            if (this.cbAufwandMinute.SelectedIndex < 0)
            {
                this.cbAufwandMinute.SelectedIndex = 0;
            }
            if (this.cbAufwandStunde.SelectedIndex < 0)
            {
                this.cbAufwandStunde.SelectedIndex = 0;
            }

            // Marks a time change before the shared save-state check runs.
            hasUhrChanged = true;
            Details_HasChanged(sender, e);
        }

        /// <summary>
        /// Computes the Save button state in two passes. Any changed field or time combo makes
        /// saving possible, then any invalid required or filled-in field blocks it again. Example:
        /// typing "12a" into PKW Kilometer marks it changed but fails its digit regex, so Save
        /// stays disabled.
        /// </summary>
        private void Details_HasChanged(object sender, EventArgs e)
        {
            bool canSave = false;

            if (hasUhrChanged)
            {
                canSave = true;
            }

            if (feldObjekte.WurdeGeaendert)
            {
                canSave = true;
            }

            if (feldNummer.WurdeGeaendert)
            {
                canSave = true;
            }

            if (feldNachschauNoetig.WurdeGeaendert)
            {
                canSave = true;
            }

            // A date change on a record with no number also asks GetNextBrandschauNummer for one,
            // if auto numbering is on.
            if (feldDatum.WurdeGeaendert)
            {
                //Bei Datumwechsel für neue Begehungen eine neue Brandschaunummer anlegen
                canSave = true;
                if ((feldNummer.Wert == null) || string.IsNullOrEmpty(feldNummer.Wert.ToString()))
                {
                    if (feldDatum.Wert != null)
                    {
                        GetNextBrandschauNummer(feldDatum.Wert);
                    }
                }
            }

            if (feldErinnerung.WurdeGeaendert)
            {
                canSave = true;
            }

            if (feldPKWKilometer.WurdeGeaendert)
            {
                canSave = true;
            }
            if (feldPkwAnzahl.WurdeGeaendert)
            {
                canSave = true;
            }
            if (feldAussteller.WurdeGeaendert)
            {
                canSave = true;
            }

            // Date, object and issuer must always be valid, whatever else changed.
            if (!feldDatum.IstKorrekt)
            {
                canSave = false;
            }
            if (!feldObjekte.IstKorrekt)
            {
                canSave = false;
            }
            // The numeric fields are optional: an empty value skips the validity check that the
            // digits-only regex would otherwise fail.
            if ((feldPKWKilometer.Wert != null) && (!string.IsNullOrEmpty(feldPKWKilometer.Wert.ToString())))
            {
                if (!feldPKWKilometer.IstKorrekt)
                {
                    canSave = false;
                }
            }
            if ((feldPkwAnzahl.Wert != null) && (!string.IsNullOrEmpty(feldPkwAnzahl.Wert.ToString())))
            {
                if (!feldPkwAnzahl.IstKorrekt)
                {
                    canSave = false;
                }
            }
            if (!feldAussteller.IstKorrekt)
            {
                canSave = false;
            }

            tsbtnSave.Enabled = canSave;
        }

        /// <summary>
        /// Generates the first unused number of the form counter-dash-two-digit-year, counting up
        /// from 1 against Begehungen.existsBrandschauNummer. It does nothing unless auto numbering
        /// is enabled.
        /// </summary>
        private void GetNextBrandschauNummer(object datum)
        {
            if (Begehungen.isAutoBVSNummer())
            {
                DateTime Datum = DateTime.Now;
                // If parsing fails, TryParse overwrites Datum with DateTime.MinValue, so the
                // suffix becomes "01" instead of the current year.
                DateTime.TryParse(datum.ToString(), out Datum);

                string strJahr = Datum.ToString("yy");
                int ZaehlerNummer = 1;
                // Example: for a date in a year ending in 23, with 001-23 and 002-23 taken, the
                // loop stops at 003-23. Counters above 999 print all their digits, such as
                // 1000-23.
                string neueBvsNummer = string.Format("{0:000}", ZaehlerNummer) + "-" + strJahr;
                while (Begehungen.existsBrandschauNummer(neueBvsNummer))
                {
                    ZaehlerNummer++;
                    neueBvsNummer = string.Format("{0:000}", ZaehlerNummer) + "-" + strJahr;
                }

                feldNummer.Wert = neueBvsNummer;
            }
        }

        /// <summary>
        /// Replaces the object picker's query and columns with the object-with-address query: ID is
        /// the key, ObjektName and Anschrift are shown, and ObjektName becomes the displayed value.
        /// </summary>
        public void LoadObjekte()
        {
            feldObjekte.DAL = Global.DAL;

            feldObjekte.AuswahlBoxSQL = clsSQLBefehle.SelectAllObjektAtObjekttypenMitAdresse;

            feldObjekte.AuswahlBoxSQLSpalteID = "ID";
            feldObjekte.AuswahlBoxSQLSpaltenVisible = new[] {"ObjektName", "Anschrift"};
            feldObjekte.AuswahlBoxSQLSpalteVALUE = "ObjektName";
        }

        /// <summary>
        /// Loads the record into the fields and header labels when a key is set, and sets the tab
        /// title and toolbar state. It always ends with Save disabled and hasUhrChanged cleared,
        /// which is why every child change calls it again.
        /// </summary>
        public void LoadBegehung()
        {
            TabText = "Begehung anlegen";

            if (!string.IsNullOrEmpty(M_BegehungsID))
            {
                DataTable tblBegehung = Begehungen.GetBegehungenbyID(M_BegehungsID);

                // Binding happens only when the key matches exactly one row. The toolbar buttons
                // further down are still enabled whenever a key is set.
                if (tblBegehung.Rows.Count == 1)
                {
                    TabText = "Begehung bearbeiten";
                    feldObjekte.bindControl(tblBegehung.Rows[0]["ObjektID"].ToString(),
                        tblBegehung.Rows[0]["ObjektName"].ToString());

                    ObjektDB ObjektDB = new ObjektDB(Global.DAL);
                    Objekt o = ObjektDB.GetObjekt(Convert.ToInt32(tblBegehung.Rows[0]["ObjektID"]),
                        Global.Host.Standorte);

                    // Each date and time binding has its own try block. An empty or invalid value,
                    // where Convert.ToDateTime throws, leaves only that control unbound instead of
                    // aborting the rest of the load.
                    try
                    {
                        feldDatum.bindControl(Convert.ToDateTime(tblBegehung.Rows[0]["Datum"].ToString()).ToShortDateString());
                        DateTime begehungsDatum = DateTime.Parse(feldDatum.Wert.ToString());
                        // The tab title becomes the short date followed by the record's
                        // Bezeichnung in brackets.
                        TabText = begehungsDatum.ToShortDateString() + " (" + tblBegehung.Rows[0]["Bezeichnung"].ToString() +
                                  ")";
                    }
                    catch
                    {
                    }
                    try
                    {
                        feldErinnerung.bindControl(
                            Convert.ToDateTime(tblBegehung.Rows[0]["Erinnerung"].ToString()));
                    }
                    catch
                    {
                    }

                    try
                    {
                        DateTime gespeicherterBeginn = Convert.ToDateTime(tblBegehung.Rows[0]["Beginn"].ToString());
                        // A stored hour of 0 leaves the combos empty. That matches a save with no
                        // time chosen, which stores 00:00, so an empty choice round-trips as
                        // empty. Setting the items raises Uhrzeit_HasChanged; the flag is cleared
                        // at the end of this method.
                        if (gespeicherterBeginn.Hour > 0)
                        {
                            cbBeginnStd.SelectedItem = gespeicherterBeginn.ToString("HH");
                            cbBeginnMin.SelectedItem = gespeicherterBeginn.ToString("mm");
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        DateTime gespeichertesEnde = Convert.ToDateTime(tblBegehung.Rows[0]["Ende"].ToString());
                        if (gespeichertesEnde.Hour > 0)
                        {
                            cbEndeStd.SelectedItem = gespeichertesEnde.ToString("HH");
                            cbEndeMin.SelectedItem = gespeichertesEnde.ToString("mm");
                        }
                    }
                    catch
                    {
                    }

                    object valPKWKilometer = tblBegehung.Rows[0]["PKWKilometer"];
                    if (valPKWKilometer != null)
                    {
                        feldPKWKilometer.bindControl(valPKWKilometer);
                    }
                    object valPkwAnzahl = tblBegehung.Rows[0]["PKWAnzahl"];
                    if (valPkwAnzahl != null)
                    {
                        feldPkwAnzahl.bindControl(valPkwAnzahl);
                    }
                    object valAusstellerID = tblBegehung.Rows[0]["AusstellerID"];
                    object valAusstellerName = tblBegehung.Rows[0]["AusstellerName"];
                    if (valAusstellerID != null && valAusstellerName != null)
                    {
                        feldAussteller.bindControl(valAusstellerID, valAusstellerName);
                    }

                    //   00:45
                    //   125 Minuten -> 2 Stunden 5 min
                    string valSonstAufwand = tblBegehung.Rows[0]["SonstAufwand"].ToString();
                    if (!string.IsNullOrEmpty(valSonstAufwand))
                    {
                        int AufwandMinuten;
                        int Stunden = 0;
                        int Minuten = 0;

                        // int to HH:mm
                        if (int.TryParse(valSonstAufwand.ToString(), out AufwandMinuten))
                        {
                            if (AufwandMinuten >= 60)
                            {
                                Stunden = AufwandMinuten/60;
                                Minuten = AufwandMinuten%60;
                            }
                            else
                            {
                                Minuten = AufwandMinuten;
                            }

                            string strStunden;
                            if (Stunden < 10)
                            {
                                strStunden = "0" + Stunden;
                            }
                            else
                            {
                                strStunden = Stunden.ToString();
                            }
                            cbAufwandStunde.Text = strStunden;

                            string strMinuten;
                            if (Minuten < 10)
                            {
                                strMinuten = "0" + Minuten;
                            }
                            else
                            {
                                strMinuten = Minuten.ToString();
                            }
                            cbAufwandMinute.Text = strMinuten;
                        }
                    }


                    // The number and the follow-up flag are bound as strings.
                    feldNummer.bindControl(tblBegehung.Rows[0]["Nummer"].ToString());
                    feldNachschauNoetig.bindControl(tblBegehung.Rows[0]["NachschauNoetig"].ToString());

                    lblInfoObjekt.Text = "Objekt: " + o.Bezeichnung;
                    lblInfoStandort.Text = "Standort: " + o.Standort.BezeichnungKomplett;
                    lblInfoObjektnummer.Text = "Objektnummer: " + o.Objektnummer;
                    // The counts come from the grids, so LoadMaengel and LoadTeilnehmer must have
                    // run first.
                    lblInfoTeilnehmer.Text = "Anzahl Teilnehmer: " + dgvTeilnehmer.RowCount.ToString();
                    lblInfoMaengel.Text = "Anzahl Mängel: " + DGV_Maengel.RowCount.ToString();
                }

                // The auto-number button is offered only while the number is empty and auto
                // numbering is enabled.
                if ((feldNummer.Wert == null || string.IsNullOrEmpty(feldNummer.Wert.ToString())) &&
                    Begehungen.isAutoBVSNummer())
                {
                    btnGetAutoBVSNr.Visible = true;
                }
                else
                {
                    btnGetAutoBVSNr.Visible = false;
                }

                // Existing record: record-level actions are enabled, while row-level edit and
                // delete wait for the grid SelectionChanged handlers.
                tsbtnOpenObjekt.Enabled = true;
                tsbtnLoeschen.Enabled = true;
                tsbtnNeuMangel.Enabled = true;
                tsddbtnNeuTeilnehmer.Enabled = true;
                tsbtnBearbeitenMangel.Enabled = false;
                tsbtnBearbeitenTeilnehmer.Enabled = false;
                tsbtnLosechenMangel.Enabled = false;
                tsbtnLosechenTeilnehmer.Enabled = false;
            }
            else
            {
                tsbtnOpenObjekt.Enabled = false;
                tsbtnLoeschen.Enabled = false;
                tsbtnNeuMangel.Enabled = false;
                tsddbtnNeuTeilnehmer.Enabled = false;
                tsbtnBearbeitenMangel.Enabled = false;
                tsbtnBearbeitenTeilnehmer.Enabled = false;
                tsbtnLosechenMangel.Enabled = false;
                tsbtnLosechenTeilnehmer.Enabled = false;
            }

            // Leaves the form in an unchanged state after every load.
            tsbtnSave.Enabled = false;
            hasUhrChanged = false;
        }

        /// <summary>
        /// Validates the input, then inserts or updates the record, reloads the grids and fields,
        /// clears the object's code flag fields and notifies listeners. Any validation failure
        /// shows a message and returns before anything is written.
        /// </summary>
        private void tsbtnSave_Click(object sender, EventArgs e)
        {
            // Save is only enabled while feldDatum reports IstKorrekt in Details_HasChanged.
            var begehungsDatum = Convert.ToDateTime(feldDatum.Wert.ToString());
            DateTime erinnerungsDatum = DateTime.Parse("01.01.1970");


            // The reminder must fall strictly after the inspection date; an equal date is
            // rejected. An unparsable reminder leaves erinnerungsDatum at DateTime.MinValue, which
            // also fails this check.
            if (((feldErinnerung.Wert != null)))
            {
                DateTime.TryParse(feldErinnerung.Wert.ToString(), out erinnerungsDatum);

                bool isErinnerungInFuture = true;
                if (erinnerungsDatum <= begehungsDatum)
                {
                    MessageBox.Show("Das Datum der Erinnerung kann nicht gleich oder kleiner dem Begehungsdatum sein.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Beginn und Ende Zeiten
            // + set default, if needed
            int BeginnHH = 0;
            int BeginnMM = 0;
            int EndeHH = 0;
            int EndeMM = 0;
            // Minutes count only when an hour is chosen. If only the hour is set, the minute combo
            // is switched to "00" for display, and BeginnMM stays 0 to match.
            if (cbBeginnStd.SelectedItem != null)
            {
                BeginnHH = Convert.ToInt32(cbBeginnStd.SelectedItem);
                if (cbBeginnMin.SelectedItem != null)
                {
                    BeginnMM = Convert.ToInt32(cbBeginnMin.SelectedItem);
                }
                else
                {
                    cbBeginnMin.SelectedItem = "00";
                }
            }
            if (cbEndeStd.SelectedItem != null)
            {
                EndeHH = Convert.ToInt32(cbEndeStd.SelectedItem);
                if (cbEndeMin.SelectedItem != null)
                {
                    EndeMM = Convert.ToInt32(cbEndeMin.SelectedItem);
                }
                else
                {
                    cbEndeMin.SelectedItem = "00";
                }
                
            }
            // Start and end are both placed on the inspection day. With no hours chosen, both are
            // 00:00 and pass the order check.
            DateTime Beginn = new DateTime(begehungsDatum.Year, begehungsDatum.Month, begehungsDatum.Day, BeginnHH, BeginnMM, 0);
            DateTime Ende = new DateTime(begehungsDatum.Year, begehungsDatum.Month, begehungsDatum.Day, EndeHH, EndeMM, 0);

            // Example: start 09:30 and end 08:00 is rejected; equal times are allowed.
            if (Beginn > Ende)
            {
                MessageBox.Show("Der Beginn der Begehung kann nicht nach dem Ende sein.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;   
            }

            // Total effort in minutes is hours times 60 plus minutes. Example: "02" and "05" give
            // 125. Text that does not parse counts as 0.
            int AufwandMinuten = 0;
            int AufwandStundenInMinuten = 0;
            int eingabe;
            if (int.TryParse(cbAufwandMinute.Text, out eingabe))
            {
                AufwandMinuten = eingabe;
            }
            if (int.TryParse(cbAufwandStunde.Text, out eingabe))
            {
                AufwandStundenInMinuten = eingabe*60;
            }
            int AufwandGesamt = AufwandStundenInMinuten + AufwandMinuten;

            // The duplicate check runs only when the number was edited, so saving an unchanged
            // existing number does not collide with itself.
            if ((feldNummer.Wert != null) && Begehungen.existsBrandschauNummer(feldNummer.Wert.ToString()) &&
                feldNummer.WurdeGeaendert)
            {
                MessageBox.Show("Die gewählte Brandschaunummer ist bereits vergeben.", "Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The insert call passes the date before the reminder, while the update call passes
            // the reminder first; each argument list follows its own method's order.
            if (M_BegehungsID == string.Empty)
            {
                long NewID = Begehungen.AddBegehung(feldDatum.Wert, feldErinnerung.Wert, feldObjekte.WertID, Beginn.ToString(), Ende.ToString(), feldNummer.Wert, feldNachschauNoetig.Wert, AufwandGesamt, feldAussteller.WertID, feldPKWKilometer.Wert, feldPkwAnzahl.Wert);
                // Only a non-negative key is kept; otherwise the key stays empty and the next save
                // inserts again.
                if (NewID > -1) M_BegehungsID = NewID.ToString();
            }
            else
            {
                Begehungen.UpdateBegehungbyID(M_BegehungsID, feldErinnerung.Wert, feldDatum.Wert, feldObjekte.WertID, Beginn.ToString(), Ende.ToString(), feldNummer.Wert, feldNachschauNoetig.Wert, AufwandGesamt, feldAussteller.WertID, feldPKWKilometer.Wert, feldPkwAnzahl.Wert);
            }
            // The grids are reloaded with the key, which may be new after an insert.
            LoadMaengel(M_BegehungsID);
            LoadTeilnehmer(M_BegehungsID);

            // Rebinds each field to the value just saved before LoadBegehung reloads the record
            // from the database.
            feldNachschauNoetig.bindControl(feldNachschauNoetig.Wert);
            feldNummer.bindControl(feldNummer.Wert);
            feldObjekte.bindControl(feldObjekte.WertID, feldObjekte.Wert);
            feldDatum.bindControl(feldDatum.Wert);
            feldErinnerung.bindControl(feldErinnerung.Wert);
            tsbtnOpenObjekt.Enabled = true;

            hasUhrChanged = false;
            tsbtnSave.Enabled = false;

            // Refreshes the tab title, header labels and toolbar state, and disables Save again.
            LoadBegehung();
            // Flags anpassen
            int iID = 0;
            // Every code flag row returned for the chosen object is cleared by its ObjektID and
            // FeldDefinitionenID; both columns are cast straight to int.
            if (int.TryParse(feldObjekte.WertID.ToString(), out iID))
            {
                DataTable dtFlagFelder = Objekte.GetCodeFlagFelder(iID);
                if (dtFlagFelder != null && dtFlagFelder.Rows.Count > 0)
                {
                    foreach (DataRow dataRow in dtFlagFelder.Rows)
                    {
                        Objekte.ClearCodeFlagFelder((int) dataRow["ObjektID"], (int) dataRow["FeldDefinitionenID"]);
                    }
                }
            }

            // Aktualisierung in Ablaufplan...
            if (BegehungDetailsChanged != null) BegehungDetailsChanged(this, new EventArgs());
        }

        /// <summary>
        /// Closes this dock window.
        /// </summary>
        private void tsbtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Builds the data for the markings tab from the defect document rows: names per document,
        /// a defect-to-position map per document, and thumbnails. It then fills lvDokumente with
        /// one item per document. With no rows or no document IDs, the markings tab is removed. Any
        /// exception ends the load silently.
        /// </summary>
        public void LoadMaengelDokumente(string BegehungsID)
        {
            try
            {
                clsHuDGraphic elnonoGraphics = new clsHuDGraphic();
                // Recreated here, while htDokumenteBilder and htMangelfarbe keep their earlier
                // entries.
                htDokumente = new Hashtable();
                Hashtable htDokumentenNamen = new Hashtable();

                DataTable tblDokumenteMaengel = Maengel.GetMangelDokumentebyBegehungsID(BegehungsID);

                if (tblDokumenteMaengel.Rows.Count > 0)
                {
                    //Dokumentenliste erstellen
                    foreach (DataRow row in tblDokumenteMaengel.Rows)
                    {
                        string MangelID = row["MangelID"].ToString();
                        string DokumentID = row["DokumentID"].ToString();
                        string name = row["Name"].ToString();
                        string position = row["OrtPosition"].ToString();
                        string farbe = row["Farbe"].ToString();

                        // Rows without a DokumentID are skipped entirely.
                        if (!string.IsNullOrEmpty(DokumentID))
                        {
                            if (!htDokumentenNamen.ContainsKey(DokumentID))
                            {
                                htDokumentenNamen.Add(DokumentID, name);
                            }

                            // Dokument - Mangelerstellung - markieren
                            if (htDokumente.ContainsKey(DokumentID))
                            {
                                Hashtable htMangelliste = (Hashtable)htDokumente[DokumentID];
                                htMangelliste.Add(MangelID, position);
                            }
                            else
                            {
                                Hashtable htMangelliste = new Hashtable();
                                htMangelliste.Add(MangelID, position);
                                htDokumente.Add(DokumentID, htMangelliste);
                            }

                            if (!htMangelfarbe.ContainsKey(MangelID))
                            {
                                htMangelfarbe.Add(MangelID, farbe);
                            }

                            Image thumbnail = null;
                            byte[] thumbdaten = new byte[0];
                            // The MemoryStream is left open, since an Image from Image.FromStream
                            // needs its stream for as long as the image is used.
                            if (row["Thumbdaten"] != DBNull.Value)
                            {
                                thumbdaten = (byte[])row["Thumbdaten"];

                                MemoryStream fs = new MemoryStream(thumbdaten);

                                try
                                {
                                    thumbnail = Image.FromStream(fs);
                                    if (!htDokumenteBilder.ContainsKey(DokumentID))
                                    {
                                        htDokumenteBilder.Add(DokumentID, thumbnail);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A thumbnail that cannot be decoded is logged as a warning;
                                    // the document still gets a list item with a generic icon.
                                    GarbeRa.GarbeRa err = new GarbeRa.GarbeRa(ex.Message, GarbeRaLevel.Warning, ex);
                                    var expHandler = new GarbeRaHandler();
                                    expHandler.Handle(err);
                                }
                            }
                        }
                    }

                    // ListView Befüllung
                    if (htDokumentenNamen.Keys.Count > 0)
                    {
                        // Dokumentenbezeichnungen ermitteln
                        foreach (string curDokumentID in htDokumentenNamen.Keys)
                        {
                            string curDokumentenName = htDokumentenNamen[curDokumentID].ToString();

                            ListViewItem lvw = new ListViewItem(curDokumentenName);
                            lvw.Tag = curDokumentID;

                            // Dateityp bzw. Thumbnail ermitteln
                            string fileExtension = "";
                            // The extension keeps its dot: "plan.pdf" gives ".pdf". Names without
                            // a dot, or whose only dot is at position 0, give an empty extension.
                            int punktPosition = curDokumentenName.LastIndexOf('.');
                            if (punktPosition > 0)
                            {
                                int length = curDokumentenName.Length - punktPosition;
                                fileExtension = curDokumentenName.Substring(punktPosition, length);
                            }

                            // Documents with a thumbnail use their name as the image key; the
                            // others use an icon looked up by extension.
                            if (htDokumenteBilder.ContainsKey(curDokumentID))
                            {
                                Image curImg = (Image) htDokumenteBilder[curDokumentID];

                                if (!imglstLarge.Images.ContainsKey(curDokumentenName))
                                {
                                    imglstLarge.Images.Add(curDokumentenName, curImg);
                                    lvw.ImageKey = curDokumentenName;
                                }
                            }
                            else
                            {
                                Bitmap bmp = elnonoGraphics.getFileIconByFileExtension(fileExtension);

                                if (!imglstLarge.Images.ContainsKey(fileExtension))
                                {
                                    imglstLarge.Images.Add(fileExtension, bmp);
                                    lvw.ImageKey = fileExtension;
                                }
                            }

                            lvDokumente.Items.Add(lvw);
                        }
                    }
                    else
                    {
                        // Without any document there is nothing to mark, so the tab is removed
                        // from the control.
                        tabControl1.TabPages.Remove(tpMarkierungen);
                    }
                }
                else
                {
                    tabControl1.TabPages.Remove(tpMarkierungen);
                }
            }
            catch (Exception errBed)
            {
            }
        }

        /// <summary>
        /// Rebinds the defects grid for the given key. Clearing the columns first drops the image
        /// columns from the previous bind so that they can be recreated in their places. With no
        /// rows the grid stays empty, and exceptions such as a missing column are swallowed.
        /// </summary>
        public void LoadMaengel(string BegehungsID)
        {
            try
            {
                DGV_Maengel.DataSource = null;
                DGV_Maengel.Columns.Clear();

                DataTable tblBegehungsmaengel = Maengel.GetMangelbyBegehungsID(BegehungsID);

                if (tblBegehungsmaengel.Rows.Count > 0)
                {
                    DGV_Maengel.DataSource = tblBegehungsmaengel;
                    // These columns only feed CellFormatting: colour, urgency flag and photo
                    // count.
                    DGV_Maengel.Columns["Unverzueglich"].Visible = false;
                    DGV_Maengel.Columns["ID"].Visible = false;
                    DGV_Maengel.Columns["Farbe"].Visible = false;
                    DGV_Maengel.Columns["AnzahlFotos"].Visible = false;

                    // Must follow the data binding, so StatusImage lands at index 0 and the other
                    // two image columns come after the bound columns.
                    ExtendMaengelImageColumns();

                    DGV_Maengel.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                    DGV_Maengel.Columns["StatusImage"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    DGV_Maengel.Columns["Mangelart"].Width = 120;
                    DGV_Maengel.Columns["Mangeltyp"].Width = 200;
                    DGV_Maengel.Columns["Vorschlagtext"].Width = 120;
                    DGV_Maengel.Columns["Mangeltext"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                }
            }
            catch (Exception errMaengel)
            {
            }
        }

        /// <summary>
        /// Adds three unbound image columns, each only if absent. Their images are supplied per
        /// cell by DGV_Maengel_CellFormatting.
        /// </summary>
        private void ExtendMaengelImageColumns()
        {
            // Tiny Column - bei Bedarf
            if (!DGV_Maengel.Columns.Contains("StatusImage"))
            {
                DataGridViewImageColumn StatusImage = new DataGridViewImageColumn();
                StatusImage.Name = "StatusImage";
                StatusImage.HeaderText = "";
                StatusImage.Width = 10;

                DGV_Maengel.Columns.Insert(0, StatusImage);
            }

            if (!DGV_Maengel.Columns.Contains("UnverzueglichImage"))
            {
                DataGridViewImageColumn UnverzueglichImage = new DataGridViewImageColumn();
                UnverzueglichImage.Name = "UnverzueglichImage";
                UnverzueglichImage.HeaderText = "Unverzüglich";
                UnverzueglichImage.Width = 80;

                DGV_Maengel.Columns.Add(UnverzueglichImage);
            }

            if (!DGV_Maengel.Columns.Contains("FotosImage"))
            {
                DataGridViewImageColumn FotosImage = new DataGridViewImageColumn();
                FotosImage.Name = "FotosImage";
                FotosImage.HeaderText = "Fotos";
                FotosImage.Width = 50;

                DGV_Maengel.Columns.Add(FotosImage);
            }
        }

        /// <summary>
        /// Adds the unbound contact-type icon column at index 0; dgvTeilnehmer_CellFormatting fills
        /// it.
        /// </summary>
        private void ExtendTeilnehmerImageColumns()
        {
            // Tiny Column - bei Bedarf
            if (!dgvTeilnehmer.Columns.Contains("KontakttypImage"))
            {
                DataGridViewImageColumn StatusImage = new DataGridViewImageColumn();
                StatusImage.Name = "KontakttypImage";
                StatusImage.HeaderText = "Kontakt";
                StatusImage.Width = 60;
                StatusImage.ImageLayout = DataGridViewImageCellLayout.Zoom;

                dgvTeilnehmer.Columns.Insert(0, StatusImage);
            }
        }

        /// <summary>
        /// Opens the selected defect as its own content window named "Mangel#" plus its ID. This
        /// button is enabled only while exactly one row is selected.
        /// </summary>
        private void tsbtnBearbeitenMangel_Click(object sender, EventArgs e)
        {
            if (DGV_Maengel.SelectedRows != null)
            {
                F_Mangel f =
                    new F_Mangel(DGV_Maengel.SelectedRows[0].Cells["ID"].Value.ToString(), M_BegehungsID);
                f.Name = "Mangel#" + DGV_Maengel.SelectedRows[0].Cells["ID"].Value.ToString();
                // The defect form reports changes back through MangelChanged, so this grid and the
                // header counts refresh.
                f.MangelChanged += Mangel_MangelChanged;
                Global.createContent(f, true);
            }
        }

        /// <summary>
        /// New defect for this record; the window name has no ID yet.
        /// </summary>
        private void tsbtnNeuMangel_Click(object sender, EventArgs e)
        {
            var f = new F_Mangel(M_BegehungsID);
            f.Name = "Mangel#";
            f.MangelChanged += Mangel_MangelChanged;
            Global.createContent(f, true);
        }

        /// <summary>
        /// Reloads the grid and then the header counts, in that order.
        /// </summary>
        private void Mangel_MangelChanged(object sender, EventArgs e)
        {
            LoadMaengel(M_BegehungsID);
            LoadBegehung();
        }

        /// <summary>
        /// Deletes the selected defect after confirmation, then refreshes the grid and header.
        /// </summary>
        private void tsbtnLosechenMangel_Click(object sender, EventArgs e)
        {
            if (DGV_Maengel.SelectedRows.Count == 1)
            {
                if (MessageBox.Show("Wollen Sie diesen Mangel wirklich löschen?", "Frage",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    string MangelID = DGV_Maengel.SelectedRows[0].Cells["ID"].Value.ToString();
                    Maengel.DeleteMangelbyID(MangelID);
                    LoadMaengel(M_BegehungsID);
                    LoadBegehung();
                }
            }
        }

        /// <summary>
        /// Supplies the images and text for the unbound columns, and formats the deadline. The
        /// status cell shows a transparent image whose background is the Farbe value read as an
        /// ARGB int. Example: -65536 is 0xFFFF0000, opaque red.
        /// </summary>
        private void DGV_Maengel_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (DGV_Maengel.Columns[e.ColumnIndex].Name == "StatusImage")
            {
                e.Value = Resources.trans16;
                if (DGV_Maengel.Rows[e.RowIndex].Cells["Farbe"].Value != DBNull.Value)
                {
                    try
                    {
                        int iFarbe = Convert.ToInt32(DGV_Maengel.Rows[e.RowIndex].Cells["Farbe"].Value);
                        e.CellStyle.BackColor = Color.FromArgb(iFarbe);
                    }
                    catch (Exception errFarbeImage)
                    {
                    }
                }
            }
            // The flag is compared as text: a true bool prints as "True".
            if (DGV_Maengel.Columns[e.ColumnIndex].Name == "UnverzueglichImage")
            {
                if (DGV_Maengel.Rows[e.RowIndex].Cells["Unverzueglich"].Value != DBNull.Value)
                {
                    if ((DGV_Maengel.Rows[e.RowIndex].Cells["Unverzueglich"].Value.ToString() == "True"))
                    {
                        e.Value = Resources.fertig;
                    }
                    else
                    {
                        e.Value = Resources.trans16;
                    }
                }
                else
                {
                    e.Value = Resources.trans16;
                }
            }
            // The photo icon depends on the hidden AnzahlFotos count; 0 or an unparsable count
            // shows the transparent image.
            if (DGV_Maengel.Columns[e.ColumnIndex].Name == "FotosImage")
            {
                if (DGV_Maengel.Rows[e.RowIndex].Cells["FotosImage"].Value != DBNull.Value)
                {
                    int iFotosMangel = 0;
                    int.TryParse(DGV_Maengel.Rows[e.RowIndex].Cells["AnzahlFotos"].Value.ToString(), out iFotosMangel);
                    if (iFotosMangel > 0)
                    {
                        e.Value = Resources.photos;
                    }
                    else
                    {
                        e.Value = Resources.trans16;
                    }
                }
                else
                {
                    e.Value = Resources.trans16;
                }
            }
            // The deadline shows as a short date; DBNull shows as empty text.
            if (DGV_Maengel.Columns[e.ColumnIndex].Name == "Fristende")
            {
                if (DGV_Maengel.Rows[e.RowIndex].Cells["Fristende"].Value != DBNull.Value)
                {
                    DateTime fristende = DateTime.Parse(DGV_Maengel.Rows[e.RowIndex].Cells["Fristende"].Value.ToString());
                    e.Value = fristende.ToShortDateString();
                }
                else
                {
                    e.Value = "";
                }
            }
        }

        /// <summary>
        /// Double-clicking any cell opens the selected defect, just like the edit button.
        /// </summary>
        private void DGV_Maengel_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (DGV_Maengel.SelectedRows != null)
            {
                F_Mangel f =
                    new F_Mangel(DGV_Maengel.SelectedRows[0].Cells["ID"].Value.ToString(), M_BegehungsID);
                f.Name = "Mangel#" + DGV_Maengel.SelectedRows[0].Cells["ID"].Value.ToString();
                f.MangelChanged += Mangel_MangelChanged;
                Global.createContent(f, true);
            }
        }

        /// <summary>
        /// Rebinds the participants grid for the given key: it hides the key columns, sizes the
        /// name columns to their content and lets Firma fill the rest. With a null or empty result
        /// the grid stays empty, and exceptions are swallowed.
        /// </summary>
        public void LoadTeilnehmer(string BegehungsID)
        {
            try
            {
                this.dgvTeilnehmer.DataSource = null;
                this.dgvTeilnehmer.Columns.Clear();

                DataTable tblTeilnehmer = Teilnehmer.GetAllBegehungsTeilnehmerbyBegehungsID(BegehungsID);

                if (tblTeilnehmer != null && tblTeilnehmer.Rows.Count > 0)
                {
                    this.dgvTeilnehmer.DataSource = tblTeilnehmer;
                    this.dgvTeilnehmer.Columns["Anrede"].Visible = true;
                    this.dgvTeilnehmer.Columns["ID"].Visible = false;
                    this.dgvTeilnehmer.Columns["BegehungID"].Visible = false;
                    this.dgvTeilnehmer.Columns["TeilnehmerID"].Visible = false;
                    this.dgvTeilnehmer.Columns["PersonalID"].Visible = false;
                    this.dgvTeilnehmer.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                    this.dgvTeilnehmer.Columns["Anrede"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                    this.dgvTeilnehmer.Columns["Vorname"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                    this.dgvTeilnehmer.Columns["Nachname"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                    this.dgvTeilnehmer.Columns["Firma"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    ExtendTeilnehmerImageColumns();

                    this.dgvTeilnehmer.Columns["Firma"].HeaderText = "Firma / Zuordnung";
                }
            }
            catch (Exception errMaengel)
            {
            }
        }

        /// <summary>
        /// Removes the selected participant after confirmation. The kind decides the delete call: a
        /// contact has TeilnehmerID, personnel has PersonalID, and a manually entered participant
        /// has neither and is deleted by its row ID.
        /// </summary>
        private void tsbtnLosechenTeilnehmer_Click(object sender, EventArgs e)
        {
            if (dgvTeilnehmer.SelectedRows.Count == 1)
            {
                if (MessageBox.Show("Wollen Sie diesen Teilnehmer wirklich entfernen?", "Frage",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (dgvTeilnehmer.SelectedRows[0].Cells["TeilnehmerID"].Value != DBNull.Value)
                    {
                        // Teilnehmer aus DB löschen
                        string TeilnehmerID = dgvTeilnehmer.SelectedRows[0].Cells["TeilnehmerID"].Value.ToString();
                        Teilnehmer.DeleteBegehungsTeilnehmerbyID(TeilnehmerID, M_BegehungsID);

                        LoadTeilnehmer(M_BegehungsID);
                        LoadBegehung();
                    }
                    else if (dgvTeilnehmer.SelectedRows[0].Cells["PersonalID"].Value != DBNull.Value)
                    {
                        // Teilnehmer aus DB löschen
                        string PersonalID = dgvTeilnehmer.SelectedRows[0].Cells["PersonalID"].Value.ToString();
                        Teilnehmer.DeleteBegehungsTeilnehmerPersonalByID(PersonalID, this.M_BegehungsID);

                        LoadTeilnehmer(M_BegehungsID);
                        LoadBegehung();
                    }
                    else
                    {
                        // Teilnehmer aus DB löschen
                        string TeilnehmerID = dgvTeilnehmer.SelectedRows[0].Cells["ID"].Value.ToString();
                        Teilnehmer.DeleteBegehungsTeilnehmerCustombyID(TeilnehmerID);

                        LoadTeilnehmer(M_BegehungsID);
                        LoadBegehung();
                    }
                }
                // Recomputes the participant buttons after the grid was rebound.
                dgvTeilnehmer_SelectionChanged(null, null);
            }
        }

        /// <summary>
        /// Runs both grid loads again when the form is first loaded, after the constructor has
        /// already loaded them once.
        /// </summary>
        private void BegehungNeuBearbeiten_Load(object sender, EventArgs e)
        {
            LoadMaengel(M_BegehungsID);
            LoadTeilnehmer(M_BegehungsID);
        }

        /// <summary>
        /// The icon shows the participant kind, checked in the same order as delete and edit:
        /// contact, then personnel, then manual entry.
        /// </summary>
        private void dgvTeilnehmer_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (dgvTeilnehmer.Columns[e.ColumnIndex].Name == "KontakttypImage")
            {
                // teilnehmer aus kontakten
                if (dgvTeilnehmer.Rows[e.RowIndex].Cells["TeilnehmerID"].Value != DBNull.Value)
                {
                    e.Value = Resources.user;
                }
                else if (dgvTeilnehmer.Rows[e.RowIndex].Cells["PersonalID"].Value != DBNull.Value)
                {
                    // teilnehmer aus personal
                    e.Value = Resources.male;
                }
                else
                {
                    // Neuer Kontakt
                    e.Value = Resources.user_add;
                }
            }
        }

        /// <summary>
        /// A contact opens the contact dialog for that contact and reloads only on OK. A manual
        /// entry opens its modal dialog and always reloads. Personnel rows never get here, because
        /// dgvTeilnehmer_SelectionChanged disables this button for them.
        /// </summary>
        private void tsbtnBearbeitenTeilnehmer_Click(object sender, EventArgs e)
        {
            if (dgvTeilnehmer.SelectedRows.Count == 1)
            {
                // legacy kontakt
                if (dgvTeilnehmer.SelectedRows[0].Cells["TeilnehmerID"].Value != DBNull.Value)
                {
                    KontaktDB KontaktDB = new KontaktDB(Global.DAL);
                    CTRDB CTRKontakte = new CTRDB(Global.DAL);

                    KontaktDictionary colKontakte = KontaktDB.GetKontakte(MODULNAME);
                    int KontaktID = int.Parse(dgvTeilnehmer.SelectedRows[0].Cells["TeilnehmerID"].Value.ToString());

                    Kontakt k = KontaktDB.GetKontakt(KontaktID);
                    frmDatenSelektionKontaktNeu frmKontakte = new frmDatenSelektionKontaktNeu(colKontakte, k,
                        CTRKontakte);
                    frmKontakte.ModulName = MODULNAME;
                    if (frmKontakte.ShowDialog() == DialogResult.OK)
                    {
                        LoadTeilnehmer(M_BegehungsID);
                    }
                }
                else
                {
                    var TeilnehmerID = dgvTeilnehmer.SelectedRows[0].Cells["ID"].Value.ToString();
                    var f = new F_TeilnehmerCustom(this.M_BegehungsID, TeilnehmerID);
                    f.ShowDialog(this);
                    LoadTeilnehmer(M_BegehungsID);
                }
            }
        }

        /// <summary>
        /// Opens the object only for a positive ID; an unparsable ID stays -1 and shows a message
        /// instead.
        /// </summary>
        private void tsbtnOpenObjekt_Click(object sender, EventArgs e)
        {
            int iObjektID = -1;
            int.TryParse(feldObjekte.WertID.ToString(), out iObjektID);
            if (iObjektID > 0)
                CreateContent_ObjektDetails(iObjektID);
            else
                MessageBox.Show("Es wurde bisher kein Objekt ausgewählt.");
        }

        /// <summary>
        /// Does nothing when the host has no IContentManager service registered.
        /// </summary>
        internal void CreateContent_ObjektDetails(int pObjektID)
        {
            IContentManager ctntMgmr = (IContentManager) Global.Host.ServiceContainer.GetService(typeof (IContentManager));

            if (ctntMgmr != null)
                ctntMgmr.CreateContent_ObjektDetails(pObjektID, true);
        }

        /// <summary>
        /// Both BVS report buttons need a saved record; the designer hides them.
        /// </summary>
        private void tsbtnBVSVermerk_Click(object sender, EventArgs e)
        {
            if (M_BegehungsID != string.Empty)
            {
                F_Berichte f = new F_Berichte("BVSVermerk", M_BegehungsID);
                f.showReport();
            }
            else
            {
                MessageBox.Show("Bitte erst eine Begehung auswählen!");
            }
        }

        private void tsbtnBVSProtokoll_Click(object sender, EventArgs e)
        {
            if (M_BegehungsID != string.Empty)
            {
                F_Berichte f = new F_Berichte("BVSProtokoll", M_BegehungsID);
                f.showReport();
            }
            else
            {
                MessageBox.Show("Bitte erst eine Begehung auswählen!");
            }
        }

        private void toolStrip3_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }

        private void schließenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Sets the participant buttons for the selected kind. Only manual entries can be imported
        /// into contacts, and personnel cannot be edited here. It is also called with null
        /// arguments after each participant change.
        /// </summary>
        private void dgvTeilnehmer_SelectionChanged(object sender, EventArgs e)
        {
            if (this.dgvTeilnehmer.SelectedRows.Count == 1)
            {
                DataGridViewRow selectedRow = dgvTeilnehmer.SelectedRows[0];

                if (selectedRow.Cells["TeilnehmerID"].Value != DBNull.Value)
                {
                    this.tsddbtnNeuTeilnehmer.Enabled = true;
                    this.tsbtnBearbeitenTeilnehmer.Enabled = true;
                    this.tsbtnLosechenTeilnehmer.Enabled = true;
                    this.tsbtnKontaktImport.Visible = false;
                }
                else if (selectedRow.Cells["PersonalID"].Value != DBNull.Value)
                {
                    this.tsddbtnNeuTeilnehmer.Enabled = true;
                    this.tsbtnBearbeitenTeilnehmer.Enabled = false;
                    this.tsbtnLosechenTeilnehmer.Enabled = true;
                    this.tsbtnKontaktImport.Visible = false;
                }
                else
                {
                    this.tsddbtnNeuTeilnehmer.Enabled = true;
                    this.tsbtnBearbeitenTeilnehmer.Enabled = true;
                    this.tsbtnLosechenTeilnehmer.Enabled = true;
                    this.tsbtnKontaktImport.Visible = true;
                }
            }
            else
            {
                this.tsddbtnNeuTeilnehmer.Enabled = true;
                this.tsbtnBearbeitenTeilnehmer.Enabled = false;
                this.tsbtnLosechenTeilnehmer.Enabled = false;
                this.tsbtnKontaktImport.Visible = false;
            }
        }

        /// <summary>
        /// Adding a defect is always possible; edit and delete need exactly one selected row.
        /// </summary>
        private void DGV_Maengel_SelectionChanged(object sender, EventArgs e)
        {
            if (DGV_Maengel.SelectedRows.Count == 1)
            {
                tsbtnNeuMangel.Enabled = true;
                tsbtnBearbeitenMangel.Enabled = true;
                tsbtnLosechenMangel.Enabled = true;
            }
            else
            {
                tsbtnNeuMangel.Enabled = true;
                tsbtnBearbeitenMangel.Enabled = false;
                tsbtnLosechenMangel.Enabled = false;
            }
        }

        /// <summary>
        /// Deletes the whole record after confirmation and raises BegehungDetailsChanged before
        /// closing, so listeners refresh while the window still exists.
        /// </summary>
        private void tsbtnLoeschen_Click(object sender, EventArgs e)
        {
            if (
                MessageBox.Show("Möchten Sie diese Begehung wirklich löschen?", "Frage",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Begehungen.DeleteBegehungbyID(M_BegehungsID);

                if (BegehungDetailsChanged != null) BegehungDetailsChanged(this, new EventArgs());

                Close();
            }
        }

        /// <summary>
        /// Adds a manual participant through a modal dialog, then reloads whatever the dialog
        /// result was.
        /// </summary>
        private void anlegenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            F_TeilnehmerCustom f = new F_TeilnehmerCustom(M_BegehungsID);
            f.ShowDialog(this);

            LoadTeilnehmer(M_BegehungsID);
            LoadBegehung();

            dgvTeilnehmer_SelectionChanged(null, null);
        }

        /// <summary>
        /// Offers contacts for this record and links the chosen one as a participant, on OK only.
        /// </summary>
        private void kontaktHinzufügenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            KontaktDB KontaktDB = new KontaktDB(Global.DAL);
            CTRDB CTRKontakte = new CTRDB(Global.DAL);

            KontaktDictionary colKontakte = KontaktDB.GetKontakteBrandschau(MODULNAME, M_BegehungsID);

            frmDatenSelektionKontakt frmKontakte = new frmDatenSelektionKontakt(colKontakte, CTRKontakte);
            frmKontakte.ModulName = MODULNAME;

            if (frmKontakte.ShowDialog() == DialogResult.OK)
            {
                Teilnehmer.AddBegehungsTeilnehmer(frmKontakte.Kontakt.ID.ToString(), M_BegehungsID);

                LoadTeilnehmer(M_BegehungsID);
                LoadBegehung();

                dgvTeilnehmer_SelectionChanged(null, null);
            }
        }

        /// <summary>
        /// Lets the user pick one staff member from the list for this record and links them as a
        /// participant on OK.
        /// </summary>
        private void personalHinzufügenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSelektion objValueSelectFrm = new frmSelektion(ColumnHeaderAutoResizeStyle.None);

            objValueSelectFrm.Bezeichnung = "Personal hinzufügen";
            objValueSelectFrm.TBLData = Teilnehmer.GetAllTeilnehmerPersonal(M_BegehungsID);
            objValueSelectFrm.SpalteID = "ID";
            objValueSelectFrm.SpaltenVISIBLE = new[] {"Name"};
            objValueSelectFrm.SpalteVALUE = "Name";

            Size s = new Size(100, 300);
            // The size is a fixed 100 by 300, so this check always passes.
            if (s.Width > 0 && s.Height > 0) objValueSelectFrm.Size = s;

            int xCursor = Cursor.Position.X;
            int yCursor = Cursor.Position.Y;
            objValueSelectFrm.StartPosition = FormStartPosition.CenterScreen;
            objValueSelectFrm.Location = new Point(xCursor, yCursor);
            objValueSelectFrm.redrawControl();

            if (objValueSelectFrm.ShowDialog() == DialogResult.OK)
            {
                Teilnehmer.AddBegehungsTeilnehmerPersonal(objValueSelectFrm.SelectedID.ToString(), M_BegehungsID);
                LoadTeilnehmer(M_BegehungsID);
                LoadBegehung();

                dgvTeilnehmer_SelectionChanged(null, null);
            }
        }

        /// <summary>
        /// Converts a manual participant into a contact. The dialog opens pre-filled with
        /// salutation, first name, last name and company. On OK the manual row is deleted and the
        /// new contact is linked, then the grid reloads.
        /// </summary>
        private void tsbtnKontaktImport_Click(object sender, EventArgs e)
        {
            if (dgvTeilnehmer.SelectedRows.Count > 0)
            {
                DataGridViewRow curTeilnehmer = dgvTeilnehmer.SelectedRows[0];

                string pAnrede = "";
                string pNachname = "";
                string pVorname = "";
                string pFirma = "";
                // DBNull passes these checks and turns into an empty string through ToString.
                if (curTeilnehmer.Cells["Anrede"].Value != null) pAnrede = curTeilnehmer.Cells["Anrede"].Value.ToString();
                if (curTeilnehmer.Cells["Vorname"].Value != null) pVorname = curTeilnehmer.Cells["Vorname"].Value.ToString();
                if (curTeilnehmer.Cells["Nachname"].Value != null) pNachname = curTeilnehmer.Cells["Nachname"].Value.ToString();
                if (curTeilnehmer.Cells["Firma"].Value != null) pFirma = curTeilnehmer.Cells["Firma"].Value.ToString();

                KontaktDB KontaktDB = new KontaktDB(Global.DAL);
                CTRDB CTRKontakte = new CTRDB(Global.DAL);

                KontaktDictionary colKontakte = KontaktDB.GetKontakte(MODULNAME);

                frmDatenSelektionKontaktNeu frmKontakt = new frmDatenSelektionKontaktNeu(colKontakte, CTRKontakte, pAnrede, pVorname, pNachname, pFirma);
                frmKontakt.ModulName = MODULNAME;
                if (frmKontakt.ShowDialog() == DialogResult.OK)
                {
                    // Teilnehmer aus DB löschen
                    string TeilnehmerID = dgvTeilnehmer.SelectedRows[0].Cells["ID"].Value.ToString();
                    Teilnehmer.DeleteBegehungsTeilnehmerCustombyID(TeilnehmerID);

                    Teilnehmer.AddBegehungsTeilnehmer(frmKontakt.Kontakt.ID.ToString(), M_BegehungsID);
                    LoadTeilnehmer(M_BegehungsID);
                    LoadBegehung();

                    dgvTeilnehmer_SelectionChanged(null, null);
                }
            }
        }

        /// <summary>
        /// On a right click, selects the row under the cursor and shows the import menu only for
        /// manual participants. A click outside any row returns without changing the selection.
        /// </summary>
        private void dgvTeilnehmer_Click(object sender, EventArgs e)
        {
            var mouseEvent = e as MouseEventArgs;
            if (mouseEvent.Button == MouseButtons.Right)
            {
                int currentMouseOverRow = dgvTeilnehmer.HitTest(mouseEvent.X, mouseEvent.Y).RowIndex;

                if (currentMouseOverRow == -1) return;
                dgvTeilnehmer.ClearSelection();
                dgvTeilnehmer.Rows[currentMouseOverRow].Selected = true;

                if (dgvTeilnehmer.SelectedRows[0].Cells["TeilnehmerID"].Value == DBNull.Value &&
                    dgvTeilnehmer.SelectedRows[0].Cells["PersonalID"].Value == DBNull.Value)
                {
                    this.cmTeilnehmer.Show(this.dgvTeilnehmer, new Point(mouseEvent.X, mouseEvent.Y));
                }
            }
        }

        /// <summary>
        /// A binding context change on the number field also re-runs the save-state check.
        /// </summary>
        private void feldNummer_BindingContextChanged(object sender, EventArgs e)
        {
            Details_HasChanged(sender, e);
        }

        /// <summary>
        /// Generates a number only while the field is empty and a date is set, then re-runs the
        /// save check so the new number can be saved.
        /// </summary>
        private void btnGetAutoBVSNr_Click(object sender, EventArgs e)
        {
            // Bei Datumwechsel eine neue Brandschaunummer anlegen
            if ((feldNummer.Wert == null) || string.IsNullOrEmpty(feldNummer.Wert.ToString()))
            {
                if (feldDatum.Wert != null)
                {
                    GetNextBrandschauNummer(feldDatum.Wert);
                    Details_HasChanged(sender, e);
                }
            }
        }

        /// <summary>
        /// Shows the selected document with its defect pins. It clears the old image and pins,
        /// resets the pan offset to zero, loads the full document bytes as a bitmap and adds one
        /// pin per positioned defect. Errors are written to the console.
        /// </summary>
        private void lvDokumente_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                pbPreview.Image = null;
                pbPreview.Controls.Clear();

                startingPoint = Point.Empty;
                movingPoint = Point.Empty;
                panning = false;

                if (lvDokumente.SelectedItems.Count > 0)
                {
                    ListViewItem lvItem = lvDokumente.SelectedItems[0];
                    string curDokumentID = lvItem.Tag.ToString();

                    if (htDokumente.ContainsKey(curDokumentID))
                    {
                        Hashtable HTMaengelliste = (Hashtable)htDokumente[curDokumentID];

                        DataTable tblDokument = Maengel.GetDokumentByDokumentID(curDokumentID);
                        if (tblDokument != null)
                        {
                            foreach (DataRow row in tblDokument.Rows)
                            {
                                // A DBNull cell gives null from the as-cast, so that row is
                                // skipped.
                                var fileData = row["Daten"] as byte[];
                                if (fileData == null)
                                {
                                    fileData = null;
                                }
                                if (fileData != null)
                                {
                                    using (var fs = new MemoryStream(fileData))
                                    {
                                        // store image in memory
                                        _myImage = new Bitmap(fs);
                                        pbPreview.SizeMode = PictureBoxSizeMode.Zoom;
                                        pbPreview.Image = _myImage;
                                        pbPreview.Refresh();
                                    }
                                }
                            }
                        }

                        // Pins setzen
                        foreach (string curMangelID in HTMaengelliste.Keys)
                        {
                            string position = (string) HTMaengelliste[curMangelID];
                            string[] posArray = position.Split(new[] {';'});

                            if (posArray.Length == 2)
                            {
                                try
                                {
                                    PictureBox pbPin = new PictureBox();
                                    pbPin.Size = new Size(50, 50);
                                    pbPin.Tag = curMangelID;
                                    // The raw position string is stored in Name so that
                                    // pbPin_Paint can recompute the location after panning.
                                    pbPin.Name = position;
                                    pbPin.BackColor = Color.Transparent;
                                    // Setting the Parent adds the pin to pbPreview.Controls, where
                                    // the clear above and the mouse handlers find it.
                                    pbPin.Parent = pbPreview;
                                    pbPin.Image = Resources.pin_red;
                                    pbPin.SizeMode = PictureBoxSizeMode.AutoSize;
                                    pbPin.Location = new Point(int.Parse(posArray[0])-15, int.Parse(posArray[1])-28);
                                    pbPin.Cursor = Cursors.Hand;
                                    pbPin.Click += pbPin_Click;
                                    pbPin.Paint += pbPin_Paint;

                                    ToolTip tipMangelTitle = new ToolTip();
                                    tipMangelTitle.SetToolTip(pbPin, "Mangel öffnen");
                                }
                                catch (Exception errMark)
                                {
                                }

                            }
                        }
                    }
                }
            }
            catch (Exception errSelChanged)
            {
                Console.WriteLine(errSelChanged.Message);
            }
        }

        /// <summary>
        /// Opens the defect whose ID is in the pin's Tag, the same way as the edit button.
        /// </summary>
        private void pbPin_Click(object sender, EventArgs e)
        {
            try
            {
                PictureBox curPin = (PictureBox) sender;
                string curMangelID = curPin.Tag.ToString();

                F_Mangel f = new F_Mangel(curMangelID, M_BegehungsID);
                f.Name = "Mangel#" + curMangelID;
                f.MangelChanged += Mangel_MangelChanged;
                Global.createContent(f, true);
            }
            catch (Exception err)
            {
            }
        }

        /// <summary>
        /// Stores the mouse position minus the current offset. Example: offset (20,10) and
        /// mouse-down at (100,100) give (80,90); moving to (130,120) then yields offset (50,30).
        /// </summary>
        private void pbPreview_MouseDown(object sender, MouseEventArgs e)
        {
            panning = true;
            startingPoint = new Point(e.Location.X - movingPoint.X, e.Location.Y - movingPoint.Y);
        }

        /// <summary>
        /// Shows the pins again and forces a repaint, so pbPin_Paint moves each pin to the new
        /// offset.
        /// </summary>
        private void pbPreview_MouseUp(object sender, MouseEventArgs e)
        {
            panning = false;

            foreach (Control x in pbPreview.Controls)
            {
                if (x.GetType() == typeof (PictureBox))
                {
                    PictureBox curPin = (PictureBox) x;
                    curPin.Visible = true;
                    curPin.Invalidate();
                    curPin.Refresh();
                }
            }
        }

        /// <summary>
        /// While dragging, updates the offset, repaints the image and hides the pins, which would
        /// otherwise stay at the old offset.
        /// </summary>
        private void pbPreview_MouseMove(object sender, MouseEventArgs e)
        {
            if (panning)
            {
                movingPoint = new Point(e.Location.X - startingPoint.X, e.Location.Y - startingPoint.Y);
                pbPreview.Invalidate();

                foreach (Control x in pbPreview.Controls)
                {
                    if (x.GetType() == typeof (PictureBox))
                    {
                        PictureBox curPin = (PictureBox) x;
                        curPin.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Runs after the PictureBox has drawn its zoomed image, then clears it and draws the
        /// bitmap unscaled at the pan offset. The pin positions are in unscaled image pixels and
        /// match this drawing.
        /// </summary>
        private void pbPreview_Paint(object sender, PaintEventArgs e)
        {
            if (_myImage != null)
            {
                e.Graphics.Clear(Color.White);
                e.Graphics.DrawImage(_myImage, movingPoint);
            }
        }

        /// <summary>
        /// Places the pin from its stored position plus the pan offset, with the same (-15, -28)
        /// tip shift used when the pin was created.
        /// </summary>
        private void pbPin_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                PictureBox curPin = (PictureBox) sender;
                string curMangelID = curPin.Tag.ToString();
                string position = curPin.Name;
                string[] posArray = position.Split(new[] {';'});
                var curPos = new Point();
                curPos.X = movingPoint.X + int.Parse(posArray[0]) - 15;
                curPos.Y = movingPoint.Y + int.Parse(posArray[1]) - 28;
                curPin.Location = curPos;
            }
            catch (Exception err)
            {
            }
        }

        #region Designer

        /// <summary>
        /// Container for the context menus; it is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Label label5;
        private Label label4;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private ToolStrip toolStrip1;
        private Label lblHeaderStammdaten;
        private ToolStripButton tsbtnClose;
        private ToolStrip toolStrip2;
        private ToolStripButton tsbtnNeuMangel;
        private ToolStripButton tsbtnBearbeitenMangel;
        private ToolStripButton tsbtnLosechenMangel;
        private DataGridView DGV_Maengel;
        private Panel pnlTeilnehmer;
        private DataGridView dgvTeilnehmer;
        private ToolStrip toolStrip3;
        private ToolStripButton tsbtnBearbeitenTeilnehmer;
        private ToolStripButton tsbtnLosechenTeilnehmer;
        private Label label9;
        private ToolStripButton tsbtnOpenObjekt;
        private ToolStripButton tsbtnBVSProtokoll;
        private ToolStripButton tsbtnBVSVermerk;
        /// <summary>
        /// The field controls used above through Wert, WertID, WurdeGeaendert, IstKorrekt,
        /// HasChanged and bindControl.
        /// </summary>
        private HuDatenfeldDyn feldNachschauNoetig;
        private HuDatenfeldDyn feldNummer;
        private HuDatenfeldDyn feldObjekte;
        private ToolStrip toolStrip4;
        private Panel pnlHeader;
        private Label lblInfoMaengel;
        private Label lblInfoTeilnehmer;
        private Label lblInfoStandort;
        private Label lblInfoObjekt;
        private ToolStripButton tsbtnSave;
        private Label lblInfoObjektnummer;
        private GroupBox groupBox1;
        private ContextMenuStrip cmStripCloseTab;
        private ToolStripMenuItem schließenToolStripMenuItem;
        private ToolStripButton tsbtnLoeschen;
        private HuDatenfeldDyn feldDatum;
        private HuDatenfeldDyn feldErinnerung;
        private Label label6;
        private Label label3;
        private ComboBox cbEndeMin;
        private ComboBox cbBeginnMin;
        private ComboBox cbEndeStd;
        private ComboBox cbBeginnStd;
        private Label label2;
        private Label label1;
        /// <summary>
        /// Hidden by loadLLBerichte when the user may open none of the reports.
        /// </summary>
        private ToolStripDropDownButton toolStripDropDownButtonBerichte;
        private HuDatenfeldDyn feldPKWKilometer;
        private Label label10;
        private ComboBox cbAufwandMinute;
        private Label label8;
        private ComboBox cbAufwandStunde;
        private Label label7;
        private HuDatenfeldDyn feldAussteller;
        private ToolStripDropDownButton tsddbtnNeuTeilnehmer;
        private ToolStripMenuItem anlegenToolStripMenuItem;
        private ToolStripMenuItem kontaktHinzufügenToolStripMenuItem;
        private ToolStripMenuItem personalHinzufügenToolStripMenuItem;
        /// <summary>
        /// Visible only while a manual participant is selected.
        /// </summary>
        private ToolStripButton tsbtnKontaktImport;
        private ContextMenuStrip cmTeilnehmer;
        private ToolStripMenuItem toolStripMenuItem1;
        private HuDatenfeldDyn feldPkwAnzahl;
        /// <summary>
        /// Removed from tabControl1 by LoadMaengelDokumente when there are no documents.
        /// </summary>
        private TabPage tpMarkierungen;
        private Panel pnlPreview;
        private System.Windows.Forms.Splitter splitter1;
        private ListView lvDokumente;
        private ToolStrip toolStrip5;
        private ColumnHeader columnHeader1;
        private PictureBox pbPreview;
        private Button btnGetAutoBVSNr;

        /// <summary>
        /// Disposes the component container, then the base dock content.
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
        /// Builds the controls and wires their handlers, including Uhrzeit_HasChanged for all five
        /// time and effort combos. The designer's object selection query is later replaced by
        /// LoadObjekte.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.label5 = new Label();
            this.label4 = new Label();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.feldPKWKilometer = new HuDatenfeldDyn();
            this.feldNachschauNoetig = new HuDatenfeldDyn();
            this.btnGetAutoBVSNr = new Button();
            this.feldPkwAnzahl = new HuDatenfeldDyn();
            this.feldAussteller = new HuDatenfeldDyn();
            this.label10 = new Label();
            this.cbAufwandMinute = new ComboBox();
            this.label8 = new Label();
            this.cbAufwandStunde = new ComboBox();
            this.label7 = new Label();
            this.label6 = new Label();
            this.label3 = new Label();
            this.cbEndeMin = new ComboBox();
            this.cbBeginnMin = new ComboBox();
            this.cbEndeStd = new ComboBox();
            this.cbBeginnStd = new ComboBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.feldObjekte = new HuDatenfeldDyn();
            this.feldNummer = new HuDatenfeldDyn();
            this.pnlTeilnehmer = new Panel();
            this.dgvTeilnehmer = new DataGridView();
            this.toolStrip3 = new ToolStrip();
            this.tsddbtnNeuTeilnehmer = new ToolStripDropDownButton();
            this.anlegenToolStripMenuItem = new ToolStripMenuItem();
            this.kontaktHinzufügenToolStripMenuItem = new ToolStripMenuItem();
            this.personalHinzufügenToolStripMenuItem = new ToolStripMenuItem();
            this.tsbtnBearbeitenTeilnehmer = new ToolStripButton();
            this.tsbtnLosechenTeilnehmer = new ToolStripButton();
            this.tsbtnKontaktImport = new ToolStripButton();
            this.label9 = new Label();
            this.lblHeaderStammdaten = new Label();
            this.toolStrip4 = new ToolStrip();
            this.tsbtnSave = new ToolStripButton();
            this.feldDatum = new HuDatenfeldDyn();
            this.feldErinnerung = new HuDatenfeldDyn();
            this.tabPage2 = new TabPage();
            this.DGV_Maengel = new DataGridView();
            this.toolStrip2 = new ToolStrip();
            this.tsbtnNeuMangel = new ToolStripButton();
            this.tsbtnBearbeitenMangel = new ToolStripButton();
            this.tsbtnLosechenMangel = new ToolStripButton();
            this.tpMarkierungen = new TabPage();
            this.pnlPreview = new Panel();
            this.pbPreview = new PictureBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.lvDokumente = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.toolStrip5 = new ToolStrip();
            this.toolStrip1 = new ToolStrip();
            this.tsbtnClose = new ToolStripButton();
            this.tsbtnOpenObjekt = new ToolStripButton();
            this.tsbtnBVSProtokoll = new ToolStripButton();
            this.tsbtnBVSVermerk = new ToolStripButton();
            this.tsbtnLoeschen = new ToolStripButton();
            this.toolStripDropDownButtonBerichte = new ToolStripDropDownButton();
            this.pnlHeader = new Panel();
            this.groupBox1 = new GroupBox();
            this.lblInfoMaengel = new Label();
            this.lblInfoStandort = new Label();
            this.lblInfoObjektnummer = new Label();
            this.lblInfoObjekt = new Label();
            this.lblInfoTeilnehmer = new Label();
            this.cmStripCloseTab = new ContextMenuStrip(this.components);
            this.schließenToolStripMenuItem = new ToolStripMenuItem();
            this.cmTeilnehmer = new ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.pnlTeilnehmer.SuspendLayout();
            ((ISupportInitialize)(this.dgvTeilnehmer)).BeginInit();
            this.toolStrip3.SuspendLayout();
            this.toolStrip4.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((ISupportInitialize)(this.DGV_Maengel)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.tpMarkierungen.SuspendLayout();
            this.pnlPreview.SuspendLayout();
            ((ISupportInitialize)(this.pbPreview)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.cmStripCloseTab.SuspendLayout();
            this.cmTeilnehmer.SuspendLayout();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(425, 116);
            this.label5.Margin = new Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(32, 13);
            this.label5.TabIndex = 34;
            this.label5.Text = "Ende";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(424, 97);
            this.label4.Margin = new Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(40, 13);
            this.label4.TabIndex = 32;
            this.label4.Text = "Beginn";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tpMarkierungen);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new Point(0, 117);
            this.tabControl1.Margin = new Padding(2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(1093, 451);
            this.tabControl1.TabIndex = 38;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = Color.WhiteSmoke;
            this.tabPage1.Controls.Add(this.feldPKWKilometer);
            this.tabPage1.Controls.Add(this.feldNachschauNoetig);
            this.tabPage1.Controls.Add(this.btnGetAutoBVSNr);
            this.tabPage1.Controls.Add(this.feldPkwAnzahl);
            this.tabPage1.Controls.Add(this.feldAussteller);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.cbAufwandMinute);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.cbAufwandStunde);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.cbEndeMin);
            this.tabPage1.Controls.Add(this.cbBeginnMin);
            this.tabPage1.Controls.Add(this.cbEndeStd);
            this.tabPage1.Controls.Add(this.cbBeginnStd);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.feldObjekte);
            this.tabPage1.Controls.Add(this.feldNummer);
            this.tabPage1.Controls.Add(this.pnlTeilnehmer);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.lblHeaderStammdaten);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.toolStrip4);
            this.tabPage1.Controls.Add(this.feldDatum);
            this.tabPage1.Controls.Add(this.feldErinnerung);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Margin = new Padding(2);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(2);
            this.tabPage1.Size = new Size(1085, 425);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Stammdaten";
            // 
            // feldPKWKilometer
            // 
            this.feldPKWKilometer.Anzahl_Zeilen = 1;
            this.feldPKWKilometer.AuswahlBoxSize = new Size(0, 0);
            this.feldPKWKilometer.AuswahlBoxSQL = null;
            this.feldPKWKilometer.AuswahlBoxSQLSpalteID = null;
            this.feldPKWKilometer.AuswahlBoxSQLSpaltenVisible = null;
            this.feldPKWKilometer.AuswahlBoxSQLSpalteVALUE = null;
            this.feldPKWKilometer.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldPKWKilometer.BackColor = Color.WhiteSmoke;
            this.feldPKWKilometer.Berechtigt = true;
            this.feldPKWKilometer.Bezeichnung = "PKW Kilometer";
            this.feldPKWKilometer.ColorControl = Color.WhiteSmoke;
            this.feldPKWKilometer.ColorPflichtfeld1 = Color.IndianRed;
            this.feldPKWKilometer.ColorPflichtfeld2 = Color.Yellow;
            this.feldPKWKilometer.ColumnResizeStyle = ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldPKWKilometer.DatenTyp = "VARCHAR";
            this.feldPKWKilometer.Default = null;
            this.feldPKWKilometer.Editierbar = true;
            this.feldPKWKilometer.FeldDefinitionID = 0;
            this.feldPKWKilometer.Location = new Point(682, 44);
            this.feldPKWKilometer.Margin = new Padding(2);
            this.feldPKWKilometer.Maskiert = false;
            this.feldPKWKilometer.MaximaleBreite = false;
            this.feldPKWKilometer.MaxLength = 450;
            this.feldPKWKilometer.Name = "feldPKWKilometer";
            this.feldPKWKilometer.Pflichtfeld = false;
            this.feldPKWKilometer.Regel = null;
            this.feldPKWKilometer.RegelToolTip = "Bitte geben Sie eine gültige, ganze Zahl an.";
            this.feldPKWKilometer.Sichtbar = true;
            this.feldPKWKilometer.Size = new Size(392, 24);
            this.feldPKWKilometer.Spaltenname = "";
            this.feldPKWKilometer.TabIndex = 121;
            this.feldPKWKilometer.Wert = null;
            this.feldPKWKilometer.WertID = null;
            // 
            // feldNachschauNoetig
            // 
            this.feldNachschauNoetig.Anzahl_Zeilen = 1;
            this.feldNachschauNoetig.AuswahlBoxSize = new Size(0, 0);
            this.feldNachschauNoetig.AuswahlBoxSQL = null;
            this.feldNachschauNoetig.AuswahlBoxSQLSpalteID = null;
            this.feldNachschauNoetig.AuswahlBoxSQLSpaltenVisible = null;
            this.feldNachschauNoetig.AuswahlBoxSQLSpalteVALUE = null;
            this.feldNachschauNoetig.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldNachschauNoetig.BackColor = Color.WhiteSmoke;
            this.feldNachschauNoetig.Berechtigt = true;
            this.feldNachschauNoetig.Bezeichnung = "Nachschau nötig";
            this.feldNachschauNoetig.ColorControl = Color.WhiteSmoke;
            this.feldNachschauNoetig.ColorPflichtfeld1 = Color.IndianRed;
            this.feldNachschauNoetig.ColorPflichtfeld2 = Color.Yellow;
            this.feldNachschauNoetig.ColumnResizeStyle = ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldNachschauNoetig.DatenTyp = "bit";
            this.feldNachschauNoetig.Default = null;
            this.feldNachschauNoetig.Editierbar = true;
            this.feldNachschauNoetig.FeldDefinitionID = 0;
            this.feldNachschauNoetig.Location = new Point(424, 44);
            this.feldNachschauNoetig.Margin = new Padding(2);
            this.feldNachschauNoetig.Maskiert = false;
            this.feldNachschauNoetig.MaximaleBreite = false;
            this.feldNachschauNoetig.MaxLength = 100;
            this.feldNachschauNoetig.Name = "feldNachschauNoetig";
            this.feldNachschauNoetig.Pflichtfeld = true;
            this.feldNachschauNoetig.Regel = null;
            this.feldNachschauNoetig.RegelToolTip = null;
            this.feldNachschauNoetig.Sichtbar = true;
            this.feldNachschauNoetig.Size = new Size(392, 24);
            this.feldNachschauNoetig.Spaltenname = "";
            this.feldNachschauNoetig.TabIndex = 41;
            this.feldNachschauNoetig.Wert = null;
            this.feldNachschauNoetig.WertID = null;
            // 
            // btnGetAutoBVSNr
            // 
            this.btnGetAutoBVSNr.BackColor = Color.White;
            this.btnGetAutoBVSNr.BackgroundImage = Resources.rauteAdd;
            this.btnGetAutoBVSNr.BackgroundImageLayout = ImageLayout.Center;
            this.btnGetAutoBVSNr.FlatStyle = FlatStyle.Flat;
            this.btnGetAutoBVSNr.ForeColor = Color.Silver;
            this.btnGetAutoBVSNr.Location = new Point(370, 70);
            this.btnGetAutoBVSNr.Margin = new Padding(2);
            this.btnGetAutoBVSNr.Name = "btnGetAutoBVSNr";
            this.btnGetAutoBVSNr.Size = new Size(20, 20);
            this.btnGetAutoBVSNr.TabIndex = 129;
            this.btnGetAutoBVSNr.UseVisualStyleBackColor = false;
            this.btnGetAutoBVSNr.Visible = false;
            this.btnGetAutoBVSNr.Click += new EventHandler(this.btnGetAutoBVSNr_Click);
            // 
            // feldPkwAnzahl
            // 
            this.feldPkwAnzahl.Anzahl_Zeilen = 1;
            this.feldPkwAnzahl.AuswahlBoxSize = new Size(0, 0);
            this.feldPkwAnzahl.AuswahlBoxSQL = null;
            this.feldPkwAnzahl.AuswahlBoxSQLSpalteID = null;
            this.feldPkwAnzahl.AuswahlBoxSQLSpaltenVisible = null;
            this.feldPkwAnzahl.AuswahlBoxSQLSpalteVALUE = null;
            this.feldPkwAnzahl.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldPkwAnzahl.BackColor = Color.WhiteSmoke;
            this.feldPkwAnzahl.Berechtigt = true;
            this.feldPkwAnzahl.Bezeichnung = "PKW Anzahl";
            this.feldPkwAnzahl.ColorControl = Color.WhiteSmoke;
            this.feldPkwAnzahl.ColorPflichtfeld1 = Color.IndianRed;
            this.feldPkwAnzahl.ColorPflichtfeld2 = Color.Yellow;
            this.feldPkwAnzahl.ColumnResizeStyle = ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldPkwAnzahl.DatenTyp = "VARCHAR";
            this.feldPkwAnzahl.Default = null;
            this.feldPkwAnzahl.Editierbar = true;
            this.feldPkwAnzahl.FeldDefinitionID = 0;
            this.feldPkwAnzahl.Location = new Point(682, 67);
            this.feldPkwAnzahl.Margin = new Padding(2);
            this.feldPkwAnzahl.Maskiert = false;
            this.feldPkwAnzahl.MaximaleBreite = false;
            this.feldPkwAnzahl.MaxLength = 450;
            this.feldPkwAnzahl.Name = "feldPkwAnzahl";
            this.feldPkwAnzahl.Pflichtfeld = false;
            this.feldPkwAnzahl.Regel = null;
            this.feldPkwAnzahl.RegelToolTip = "Bitte geben Sie eine gültige, ganze Zahl an.";
            this.feldPkwAnzahl.Sichtbar = true;
            this.feldPkwAnzahl.Size = new Size(392, 24);
            this.feldPkwAnzahl.Spaltenname = "";
            this.feldPkwAnzahl.TabIndex = 128;
            this.feldPkwAnzahl.Wert = null;
            this.feldPkwAnzahl.WertID = null;
            // 
            // feldAussteller
            // 
            this.feldAussteller.Anzahl_Zeilen = 1;
            this.feldAussteller.AuswahlBoxSize = new Size(150, 400);
            this.feldAussteller.AuswahlBoxSQL = "SELECT ID, (Nachname + ', ' +  Vorname) as Name FROM TBL_PERSONAL ORDER BY Name";
            this.feldAussteller.AuswahlBoxSQLSpalteID = "ID";
            this.feldAussteller.AuswahlBoxSQLSpaltenVisible = new string[] { "Name" };
            this.feldAussteller.AuswahlBoxSQLSpalteVALUE = "Name";
            this.feldAussteller.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.Auswahlbox;
            this.feldAussteller.BackColor = Color.WhiteSmoke;
            this.feldAussteller.Berechtigt = true;
            this.feldAussteller.Bezeichnung = "Aussteller";
            this.feldAussteller.ColorControl = Color.WhiteSmoke;
            this.feldAussteller.ColorPflichtfeld1 = Color.IndianRed;
            this.feldAussteller.ColorPflichtfeld2 = Color.Yellow;
            this.feldAussteller.ColumnResizeStyle = ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldAussteller.DatenTyp = "VARCHAR";
            this.feldAussteller.Default = null;
            this.feldAussteller.Editierbar = false;
            this.feldAussteller.FeldDefinitionID = 0;
            this.feldAussteller.Location = new Point(682, 116);
            this.feldAussteller.Margin = new Padding(2);
            this.feldAussteller.Maskiert = false;
            this.feldAussteller.MaximaleBreite = false;
            this.feldAussteller.MaxLength = 450;
            this.feldAussteller.Name = "feldAussteller";
            this.feldAussteller.Pflichtfeld = false;
            this.feldAussteller.Regel = null;
            this.feldAussteller.RegelToolTip = null;
            this.feldAussteller.Sichtbar = true;
            this.feldAussteller.Size = new Size(392, 24);
            this.feldAussteller.Spaltenname = "";
            this.feldAussteller.TabIndex = 127;
            this.feldAussteller.Wert = null;
            this.feldAussteller.WertID = null;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(989, 97);
            this.label10.Margin = new Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new Size(45, 13);
            this.label10.TabIndex = 126;
            this.label10.Text = "Minuten";
            // 
            // cbAufwandMinute
            // 
            this.cbAufwandMinute.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbAufwandMinute.FormattingEnabled = true;
            this.cbAufwandMinute.Items.AddRange(new object[] {
            "00", "05", "10", "15", "20", "25", "30", "35", "40", "45", "50", "55"});
            this.cbAufwandMinute.Location = new Point(946, 94);
            this.cbAufwandMinute.Margin = new Padding(2);
            this.cbAufwandMinute.Name = "cbAufwandMinute";
            this.cbAufwandMinute.Size = new Size(39, 21);
            this.cbAufwandMinute.TabIndex = 125;
            this.cbAufwandMinute.SelectedIndexChanged += new EventHandler(this.Uhrzeit_HasChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(895, 98);
            this.label8.Margin = new Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new Size(47, 13);
            this.label8.TabIndex = 124;
            this.label8.Text = "Stunden";
            // 
            // cbAufwandStunde
            // 
            this.cbAufwandStunde.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbAufwandStunde.FormattingEnabled = true;
            this.cbAufwandStunde.Location = new Point(854, 94);
            this.cbAufwandStunde.Margin = new Padding(2);
            this.cbAufwandStunde.Name = "cbAufwandStunde";
            this.cbAufwandStunde.Size = new Size(38, 21);
            this.cbAufwandStunde.TabIndex = 123;
            this.cbAufwandStunde.SelectedIndexChanged += new EventHandler(this.Uhrzeit_HasChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(682, 98);
            this.label7.Margin = new Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new Size(94, 13);
            this.label7.TabIndex = 122;
            this.label7.Text = "sonstiger Aufwand";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(525, 117);
            this.label6.Margin = new Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new Size(10, 13);
            this.label6.TabIndex = 120;
            this.label6.Text = ":";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(525, 98);
            this.label3.Margin = new Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(10, 13);
            this.label3.TabIndex = 119;
            this.label3.Text = ":";
            // 
            // cbEndeMin
            // 
            this.cbEndeMin.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbEndeMin.FormattingEnabled = true;
            this.cbEndeMin.Items.AddRange(new object[] {
            "00", "05", "10", "15", "20", "25", "30", "35", "40", "45", "50", "55"});
            this.cbEndeMin.Location = new Point(538, 113);
            this.cbEndeMin.Margin = new Padding(2);
            this.cbEndeMin.Name = "cbEndeMin";
            this.cbEndeMin.Size = new Size(38, 21);
            this.cbEndeMin.TabIndex = 118;
            this.cbEndeMin.SelectedIndexChanged += new EventHandler(this.Uhrzeit_HasChanged);
            // 
            // cbBeginnMin
            // 
            this.cbBeginnMin.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbBeginnMin.FormattingEnabled = true;
            this.cbBeginnMin.Items.AddRange(new object[] {
            "00", "05", "10", "15", "20", "25", "30", "35", "40", "45", "50", "55"});
            this.cbBeginnMin.Location = new Point(538, 95);
            this.cbBeginnMin.Margin = new Padding(2);
            this.cbBeginnMin.Name = "cbBeginnMin";
            this.cbBeginnMin.Size = new Size(38, 21);
            this.cbBeginnMin.TabIndex = 117;
            this.cbBeginnMin.SelectedIndexChanged += new EventHandler(this.Uhrzeit_HasChanged);
            // 
            // cbEndeStd
            // 
            this.cbEndeStd.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbEndeStd.FormattingEnabled = true;
            this.cbEndeStd.Items.AddRange(new object[] {
            "06", "07", "08", "09", "10", "11", "12", "13", "14", "15", "16", "17", "18", "19", "20"});
            this.cbEndeStd.Location = new Point(485, 113);
            this.cbEndeStd.Margin = new Padding(2);
            this.cbEndeStd.Name = "cbEndeStd";
            this.cbEndeStd.Size = new Size(38, 21);
            this.cbEndeStd.TabIndex = 116;
            this.cbEndeStd.SelectedIndexChanged += new EventHandler(this.Uhrzeit_HasChanged);
            // 
            // cbBeginnStd
            // 
            this.cbBeginnStd.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbBeginnStd.FormattingEnabled = true;
            this.cbBeginnStd.Items.AddRange(new object[] {
            "06", "07", "08", "09", "10", "11", "12", "13", "14", "15", "16", "17", "18", "19", "20"});
            this.cbBeginnStd.Location = new Point(485, 95);
            this.cbBeginnStd.Margin = new Padding(2);
            this.cbBeginnStd.Name = "cbBeginnStd";
            this.cbBeginnStd.Size = new Size(38, 21);
            this.cbBeginnStd.TabIndex = 115;
            this.cbBeginnStd.SelectedIndexChanged += new EventHandler(this.Uhrzeit_HasChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(580, 116);
            this.label2.Margin = new Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(24, 13);
            this.label2.TabIndex = 114;
            this.label2.Text = "Uhr";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(580, 97);
            this.label1.Margin = new Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(24, 13);
            this.label1.TabIndex = 113;
            this.label1.Text = "Uhr";
            // 
            // feldObjekte
            // 
            this.feldObjekte.Anzahl_Zeilen = 1;
            this.feldObjekte.AuswahlBoxSize = new Size(0, 0);
            this.feldObjekte.AuswahlBoxSQL = "Select ID, Bezeichnung from tbl_Inventar_mengeneinheiten WHERE Bezeichnung IS NOT NULL ORDER BY Bezeichnung ASC";
            this.feldObjekte.AuswahlBoxSQLSpalteID = "ID";
            this.feldObjekte.AuswahlBoxSQLSpaltenVisible = new string[] { "ObjektName" };
            this.feldObjekte.AuswahlBoxSQLSpalteVALUE = "Bezeichnung";
            this.feldObjekte.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.Auswahlbox;
            this.feldObjekte.BackColor = Color.WhiteSmoke;
            this.feldObjekte.Berechtigt = true;
            this.feldObjekte.Bezeichnung = "Objekt";
            this.feldObjekte.ColorControl = Color.WhiteSmoke;
            this.feldObjekte.ColorPflichtfeld1 = Color.White;
            this.feldObjekte.ColorPflichtfeld2 = Color.White;
            this.feldObjekte.ColumnResizeStyle = ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldObjekte.DatenTyp = "integer";
            this.feldObjekte.Default = null;
            this.feldObjekte.Editierbar = false;
            this.feldObjekte.FeldDefinitionID = 0;
            this.feldObjekte.Location = new Point(6, 44);
            this.feldObjekte.Margin = new Padding(2);
            this.feldObjekte.Maskiert = false;
            this.feldObjekte.MaximaleBreite = false;
            this.feldObjekte.MaxLength = 50;
            this.feldObjekte.Name = "feldObjekte";
            this.feldObjekte.Pflichtfeld = true;
            this.feldObjekte.Regel = null;
            this.feldObjekte.RegelToolTip = null;
            this.feldObjekte.Sichtbar = true;
            this.feldObjekte.Size = new Size(392, 24);
            this.feldObjekte.Spaltenname = "Inventarnummer";
            this.feldObjekte.TabIndex = 109;
            this.feldObjekte.Wert = null;
            this.feldObjekte.WertID = null;
            // 
            // feldNummer
            // 
            this.feldNummer.Anzahl_Zeilen = 1;
            this.feldNummer.AuswahlBoxSize = new Size(0, 0);
            this.feldNummer.AuswahlBoxSQL = null;
            this.feldNummer.AuswahlBoxSQLSpalteID = null;
            this.feldNummer.AuswahlBoxSQLSpaltenVisible = null;
            this.feldNummer.AuswahlBoxSQLSpalteVALUE = null;
            this.feldNummer.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldNummer.BackColor = Color.WhiteSmoke;
            this.feldNummer.Berechtigt = true;
            this.feldNummer.Bezeichnung = "Nummer";
            this.feldNummer.ColorControl = Color.WhiteSmoke;
            this.feldNummer.ColorPflichtfeld1 = Color.IndianRed;
            this.feldNummer.ColorPflichtfeld2 = Color.Yellow;
            this.feldNummer.ColumnResizeStyle = ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldNummer.DatenTyp = "VARCHAR";
            this.feldNummer.Default = null;
            this.feldNummer.Editierbar = true;
            this.feldNummer.FeldDefinitionID = 0;
            this.feldNummer.Location = new Point(6, 67);
            this.feldNummer.Margin = new Padding(2);
            this.feldNummer.Maskiert = false;
            this.feldNummer.MaximaleBreite = false;
            this.feldNummer.MaxLength = 50;
            this.feldNummer.Name = "feldNummer";
            this.feldNummer.Pflichtfeld = false;
            this.feldNummer.Regel = null;
            this.feldNummer.RegelToolTip = null;
            this.feldNummer.Sichtbar = true;
            this.feldNummer.Size = new Size(392, 24);
            this.feldNummer.Spaltenname = "";
            this.feldNummer.TabIndex = 42;
            this.feldNummer.Wert = null;
            this.feldNummer.WertID = null;
            this.feldNummer.BindingContextChanged += new EventHandler(this.feldNummer_BindingContextChanged);
            // 
            // pnlTeilnehmer
            // 
            this.pnlTeilnehmer.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.pnlTeilnehmer.Controls.Add(this.dgvTeilnehmer);
            this.pnlTeilnehmer.Controls.Add(this.toolStrip3);
            this.pnlTeilnehmer.Location = new Point(2, 162);
            this.pnlTeilnehmer.Margin = new Padding(2);
            this.pnlTeilnehmer.Name = "pnlTeilnehmer";
            this.pnlTeilnehmer.Size = new Size(4639, 1462);
            this.pnlTeilnehmer.TabIndex = 40;
            // 
            // dgvTeilnehmer
            // 
            this.dgvTeilnehmer.AllowUserToAddRows = false;
            this.dgvTeilnehmer.AllowUserToDeleteRows = false;
            this.dgvTeilnehmer.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.Gainsboro;
            this.dgvTeilnehmer.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTeilnehmer.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTeilnehmer.BackgroundColor = SystemColors.ButtonHighlight;
            this.dgvTeilnehmer.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTeilnehmer.Dock = DockStyle.Fill;
            this.dgvTeilnehmer.Location = new Point(0, 25);
            this.dgvTeilnehmer.Margin = new Padding(2);
            this.dgvTeilnehmer.MultiSelect = false;
            this.dgvTeilnehmer.Name = "dgvTeilnehmer";
            this.dgvTeilnehmer.ReadOnly = true;
            this.dgvTeilnehmer.RowHeadersVisible = false;
            this.dgvTeilnehmer.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvTeilnehmer.Size = new Size(4639, 1437);
            this.dgvTeilnehmer.TabIndex = 21;
            this.dgvTeilnehmer.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dgvTeilnehmer_CellFormatting);
            this.dgvTeilnehmer.SelectionChanged += new EventHandler(this.dgvTeilnehmer_SelectionChanged);
            this.dgvTeilnehmer.Click += new EventHandler(this.dgvTeilnehmer_Click);
            // 
            // toolStrip3
            // 
            this.toolStrip3.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip3.Items.AddRange(new ToolStripItem[] {
            this.tsddbtnNeuTeilnehmer,
            this.tsbtnBearbeitenTeilnehmer,
            this.tsbtnLosechenTeilnehmer,
            this.tsbtnKontaktImport});
            this.toolStrip3.Location = new Point(0, 0);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new Size(4639, 25);
            this.toolStrip3.TabIndex = 20;
            this.toolStrip3.Text = "toolStrip3";
            this.toolStrip3.ItemClicked += new ToolStripItemClickedEventHandler(this.toolStrip3_ItemClicked);
            // 
            // tsddbtnNeuTeilnehmer
            // 
            this.tsddbtnNeuTeilnehmer.DropDownItems.AddRange(new ToolStripItem[] {
            this.anlegenToolStripMenuItem,
            this.kontaktHinzufügenToolStripMenuItem,
            this.personalHinzufügenToolStripMenuItem});
            this.tsddbtnNeuTeilnehmer.Image = Resources.add;
            this.tsddbtnNeuTeilnehmer.ImageTransparentColor = Color.Magenta;
            this.tsddbtnNeuTeilnehmer.Name = "tsddbtnNeuTeilnehmer";
            this.tsddbtnNeuTeilnehmer.Size = new Size(98, 22);
            this.tsddbtnNeuTeilnehmer.Text = "Hinzufügen";
            // 
            // anlegenToolStripMenuItem
            // 
            this.anlegenToolStripMenuItem.Name = "anlegenToolStripMenuItem";
            this.anlegenToolStripMenuItem.Size = new Size(161, 22);
            this.anlegenToolStripMenuItem.Text = "... manuell";
            this.anlegenToolStripMenuItem.Click += new EventHandler(this.anlegenToolStripMenuItem_Click);
            // 
            // kontaktHinzufügenToolStripMenuItem
            // 
            this.kontaktHinzufügenToolStripMenuItem.Name = "kontaktHinzufügenToolStripMenuItem";
            this.kontaktHinzufügenToolStripMenuItem.Size = new Size(161, 22);
            this.kontaktHinzufügenToolStripMenuItem.Text = "... aus Kontakten";
            this.kontaktHinzufügenToolStripMenuItem.Click += new EventHandler(this.kontaktHinzufügenToolStripMenuItem_Click);
            // 
            // personalHinzufügenToolStripMenuItem
            // 
            this.personalHinzufügenToolStripMenuItem.Name = "personalHinzufügenToolStripMenuItem";
            this.personalHinzufügenToolStripMenuItem.Size = new Size(161, 22);
            this.personalHinzufügenToolStripMenuItem.Text = "... aus Personal";
            this.personalHinzufügenToolStripMenuItem.Click += new EventHandler(this.personalHinzufügenToolStripMenuItem_Click);
            // 
            // tsbtnBearbeitenTeilnehmer
            // 
            this.tsbtnBearbeitenTeilnehmer.Image = Resources.edit;
            this.tsbtnBearbeitenTeilnehmer.ImageTransparentColor = Color.Magenta;
            this.tsbtnBearbeitenTeilnehmer.Name = "tsbtnBearbeitenTeilnehmer";
            this.tsbtnBearbeitenTeilnehmer.Size = new Size(83, 22);
            this.tsbtnBearbeitenTeilnehmer.Text = "Bearbeiten";
            this.tsbtnBearbeitenTeilnehmer.Click += new EventHandler(this.tsbtnBearbeitenTeilnehmer_Click);
            // 
            // tsbtnLosechenTeilnehmer
            // 
            this.tsbtnLosechenTeilnehmer.Image = Resources.delete;
            this.tsbtnLosechenTeilnehmer.ImageTransparentColor = Color.Magenta;
            this.tsbtnLosechenTeilnehmer.Name = "tsbtnLosechenTeilnehmer";
            this.tsbtnLosechenTeilnehmer.Size = new Size(78, 22);
            this.tsbtnLosechenTeilnehmer.Text = "Entfernen";
            this.tsbtnLosechenTeilnehmer.ToolTipText = "Entfernen";
            this.tsbtnLosechenTeilnehmer.Click += new EventHandler(this.tsbtnLosechenTeilnehmer_Click);
            // 
            // tsbtnKontaktImport
            // 
            this.tsbtnKontaktImport.Image = Resources.user_go;
            this.tsbtnKontaktImport.ImageTransparentColor = Color.Magenta;
            this.tsbtnKontaktImport.Name = "tsbtnKontaktImport";
            this.tsbtnKontaktImport.Size = new Size(148, 22);
            this.tsbtnKontaktImport.Text = "In Kontakten speichern";
            this.tsbtnKontaktImport.Visible = false;
            this.tsbtnKontaktImport.Click += new EventHandler(this.tsbtnKontaktImport_Click);
            // 
            // label9
            // 
            this.label9.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.label9.BackColor = Color.WhiteSmoke;
            this.label9.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = Color.MidnightBlue;
            this.label9.Location = new Point(2, 139);
            this.label9.Margin = new Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new Size(1079, 21);
            this.label9.TabIndex = 39;
            this.label9.Text = "Teilnehmer:";
            this.label9.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblHeaderStammdaten
            // 
            this.lblHeaderStammdaten.BackColor = Color.WhiteSmoke;
            this.lblHeaderStammdaten.Dock = DockStyle.Top;
            this.lblHeaderStammdaten.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblHeaderStammdaten.ForeColor = Color.MidnightBlue;
            this.lblHeaderStammdaten.Location = new Point(2, 27);
            this.lblHeaderStammdaten.Margin = new Padding(2, 0, 2, 0);
            this.lblHeaderStammdaten.Name = "lblHeaderStammdaten";
            this.lblHeaderStammdaten.Size = new Size(1081, 21);
            this.lblHeaderStammdaten.TabIndex = 38;
            this.lblHeaderStammdaten.Text = "Stammdaten:";
            this.lblHeaderStammdaten.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // toolStrip4
            // 
            this.toolStrip4.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip4.Items.AddRange(new ToolStripItem[] {
            this.tsbtnSave});
            this.toolStrip4.Location = new Point(2, 2);
            this.toolStrip4.Name = "toolStrip4";
            this.toolStrip4.Size = new Size(1081, 25);
            this.toolStrip4.TabIndex = 110;
            this.toolStrip4.Text = "toolStrip4";
            // 
            // tsbtnSave
            // 
            this.tsbtnSave.Image = Resources.Save;
            this.tsbtnSave.ImageTransparentColor = Color.Magenta;
            this.tsbtnSave.Name = "tsbtnSave";
            this.tsbtnSave.Size = new Size(79, 22);
            this.tsbtnSave.Text = "Speichern";
            this.tsbtnSave.Click += new EventHandler(this.tsbtnSave_Click);
            // 
            // feldDatum
            // 
            this.feldDatum.Anzahl_Zeilen = 1;
            this.feldDatum.AuswahlBoxSize = new Size(0, 0);
            this.feldDatum.AuswahlBoxSQL = null;
            this.feldDatum.AuswahlBoxSQLSpalteID = null;
            this.feldDatum.AuswahlBoxSQLSpaltenVisible = null;
            this.feldDatum.AuswahlBoxSQLSpalteVALUE = null;
            this.feldDatum.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldDatum.BackColor = Color.WhiteSmoke;
            this.feldDatum.Berechtigt = true;
            this.feldDatum.Bezeichnung = "Datum";
            this.feldDatum.ColorControl = Color.WhiteSmoke;
            this.feldDatum.ColorPflichtfeld1 = Color.IndianRed;
            this.feldDatum.ColorPflichtfeld2 = Color.Yellow;
            this.feldDatum.ColumnResizeStyle = ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldDatum.DatenTyp = "DATETIME";
            this.feldDatum.Default = null;
            this.feldDatum.Editierbar = true;
            this.feldDatum.FeldDefinitionID = 0;
            this.feldDatum.Location = new Point(6, 92);
            this.feldDatum.Margin = new Padding(2);
            this.feldDatum.Maskiert = false;
            this.feldDatum.MaximaleBreite = false;
            this.feldDatum.MaxLength = 450;
            this.feldDatum.Name = "feldDatum";
            this.feldDatum.Pflichtfeld = true;
            this.feldDatum.Regel = null;
            this.feldDatum.RegelToolTip = null;
            this.feldDatum.Sichtbar = true;
            this.feldDatum.Size = new Size(392, 24);
            this.feldDatum.Spaltenname = "";
            this.feldDatum.TabIndex = 111;
            this.feldDatum.Wert = null;
            this.feldDatum.WertID = null;
            // 
            // feldErinnerung
            // 
            this.feldErinnerung.Anzahl_Zeilen = 1;
            this.feldErinnerung.AuswahlBoxSize = new Size(0, 0);
            this.feldErinnerung.AuswahlBoxSQL = null;
            this.feldErinnerung.AuswahlBoxSQLSpalteID = null;
            this.feldErinnerung.AuswahlBoxSQLSpaltenVisible = null;
            this.feldErinnerung.AuswahlBoxSQLSpalteVALUE = null;
            this.feldErinnerung.AuswahlBoxTyp = HuDatenfeldDyn.EnumAuswahlBoxTyp.Keine;
            this.feldErinnerung.BackColor = Color.WhiteSmoke;
            this.feldErinnerung.Berechtigt = true;
            this.feldErinnerung.Bezeichnung = "Erinnerung";
            this.feldErinnerung.ColorControl = Color.WhiteSmoke;
            this.feldErinnerung.ColorPflichtfeld1 = Color.IndianRed;
            this.feldErinnerung.ColorPflichtfeld2 = Color.Yellow;
            this.feldErinnerung.ColumnResizeStyle = ColumnHeaderAutoResizeStyle.ColumnContent;
            this.feldErinnerung.DatenTyp = "DATETIME";
            this.feldErinnerung.Default = null;
            this.feldErinnerung.Editierbar = true;
            this.feldErinnerung.FeldDefinitionID = 0;
            this.feldErinnerung.Location = new Point(6, 116);
            this.feldErinnerung.Margin = new Padding(2);
            this.feldErinnerung.Maskiert = false;
            this.feldErinnerung.MaximaleBreite = false;
            this.feldErinnerung.MaxLength = 450;
            this.feldErinnerung.Name = "feldErinnerung";
            this.feldErinnerung.Pflichtfeld = false;
            this.feldErinnerung.Regel = null;
            this.feldErinnerung.RegelToolTip = null;
            this.feldErinnerung.Sichtbar = true;
            this.feldErinnerung.Size = new Size(392, 24);
            this.feldErinnerung.Spaltenname = "";
            this.feldErinnerung.TabIndex = 112;
            this.feldErinnerung.Wert = null;
            this.feldErinnerung.WertID = null;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.DGV_Maengel);
            this.tabPage2.Controls.Add(this.toolStrip2);
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Margin = new Padding(2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(2);
            this.tabPage2.Size = new Size(1085, 425);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Mängel";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // DGV_Maengel
            // 
            this.DGV_Maengel.AllowUserToAddRows = false;
            this.DGV_Maengel.AllowUserToDeleteRows = false;
            this.DGV_Maengel.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = Color.Gainsboro;
            this.DGV_Maengel.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.DGV_Maengel.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.DGV_Maengel.BackgroundColor = SystemColors.ButtonHighlight;
            this.DGV_Maengel.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGV_Maengel.Dock = DockStyle.Fill;
            this.DGV_Maengel.Location = new Point(2, 27);
            this.DGV_Maengel.Margin = new Padding(2);
            this.DGV_Maengel.MultiSelect = false;
            this.DGV_Maengel.Name = "DGV_Maengel";
            this.DGV_Maengel.ReadOnly = true;
            this.DGV_Maengel.RowHeadersVisible = false;
            this.DGV_Maengel.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.DGV_Maengel.Size = new Size(1081, 396);
            this.DGV_Maengel.TabIndex = 18;
            this.DGV_Maengel.CellDoubleClick += new DataGridViewCellEventHandler(this.DGV_Maengel_CellDoubleClick);
            this.DGV_Maengel.CellFormatting += new DataGridViewCellFormattingEventHandler(this.DGV_Maengel_CellFormatting);
            this.DGV_Maengel.SelectionChanged += new EventHandler(this.DGV_Maengel_SelectionChanged);
            // 
            // toolStrip2
            // 
            this.toolStrip2.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new ToolStripItem[] {
            this.tsbtnNeuMangel,
            this.tsbtnBearbeitenMangel,
            this.tsbtnLosechenMangel});
            this.toolStrip2.Location = new Point(2, 2);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new Size(1081, 25);
            this.toolStrip2.TabIndex = 17;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tsbtnNeuMangel
            // 
            this.tsbtnNeuMangel.Image = Resources.add;
            this.tsbtnNeuMangel.ImageTransparentColor = Color.Magenta;
            this.tsbtnNeuMangel.Name = "tsbtnNeuMangel";
            this.tsbtnNeuMangel.Size = new Size(49, 22);
            this.tsbtnNeuMangel.Text = "Neu";
            this.tsbtnNeuMangel.Click += new EventHandler(this.tsbtnNeuMangel_Click);
            // 
            // tsbtnBearbeitenMangel
            // 
            this.tsbtnBearbeitenMangel.Image = Resources.edit;
            this.tsbtnBearbeitenMangel.ImageTransparentColor = Color.Magenta;
            this.tsbtnBearbeitenMangel.Name = "tsbtnBearbeitenMangel";
            this.tsbtnBearbeitenMangel.Size = new Size(83, 22);
            this.tsbtnBearbeitenMangel.Text = "Bearbeiten";
            this.tsbtnBearbeitenMangel.Click += new EventHandler(this.tsbtnBearbeitenMangel_Click);
            // 
            // tsbtnLosechenMangel
            // 
            this.tsbtnLosechenMangel.Image = Resources.delete;
            this.tsbtnLosechenMangel.ImageTransparentColor = Color.Magenta;
            this.tsbtnLosechenMangel.Name = "tsbtnLosechenMangel";
            this.tsbtnLosechenMangel.Size = new Size(71, 22);
            this.tsbtnLosechenMangel.Text = "Löschen";
            this.tsbtnLosechenMangel.Click += new EventHandler(this.tsbtnLosechenMangel_Click);
            // 
            // tpMarkierungen
            // 
            this.tpMarkierungen.Controls.Add(this.pnlPreview);
            this.tpMarkierungen.Controls.Add(this.splitter1);
            this.tpMarkierungen.Controls.Add(this.lvDokumente);
            this.tpMarkierungen.Controls.Add(this.toolStrip5);
            this.tpMarkierungen.Location = new Point(4, 22);
            this.tpMarkierungen.Margin = new Padding(2);
            this.tpMarkierungen.Name = "tpMarkierungen";
            this.tpMarkierungen.Padding = new Padding(2);
            this.tpMarkierungen.Size = new Size(1085, 425);
            this.tpMarkierungen.TabIndex = 2;
            this.tpMarkierungen.Text = "Markierungen";
            this.tpMarkierungen.UseVisualStyleBackColor = true;
            // 
            // pnlPreview
            // 
            this.pnlPreview.Controls.Add(this.pbPreview);
            this.pnlPreview.Dock = DockStyle.Fill;
            this.pnlPreview.Location = new Point(199, 27);
            this.pnlPreview.Margin = new Padding(2);
            this.pnlPreview.Name = "pnlPreview";
            this.pnlPreview.Size = new Size(884, 396);
            this.pnlPreview.TabIndex = 113;
            // 
            // pbPreview
            // 
            this.pbPreview.Dock = DockStyle.Fill;
            this.pbPreview.Location = new Point(0, 0);
            this.pbPreview.Margin = new Padding(2);
            this.pbPreview.Name = "pbPreview";
            this.pbPreview.Size = new Size(884, 396);
            this.pbPreview.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbPreview.TabIndex = 0;
            this.pbPreview.TabStop = false;
            this.pbPreview.Paint += new PaintEventHandler(this.pbPreview_Paint);
            this.pbPreview.MouseDown += new MouseEventHandler(this.pbPreview_MouseDown);
            this.pbPreview.MouseMove += new MouseEventHandler(this.pbPreview_MouseMove);
            this.pbPreview.MouseUp += new MouseEventHandler(this.pbPreview_MouseUp);
            // 
            // splitter1
            // 
            this.splitter1.Location = new Point(197, 27);
            this.splitter1.Margin = new Padding(2);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new Size(2, 396);
            this.splitter1.TabIndex = 112;
            this.splitter1.TabStop = false;
            // 
            // lvDokumente
            // 
            this.lvDokumente.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1});
            this.lvDokumente.Dock = DockStyle.Left;
            this.lvDokumente.HideSelection = false;
            this.lvDokumente.Location = new Point(2, 27);
            this.lvDokumente.Margin = new Padding(2);
            this.lvDokumente.Name = "lvDokumente";
            this.lvDokumente.Size = new Size(195, 396);
            this.lvDokumente.TabIndex = 0;
            this.lvDokumente.UseCompatibleStateImageBehavior = false;
            this.lvDokumente.SelectedIndexChanged += new EventHandler(this.lvDokumente_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 250;
            // 
            // toolStrip5
            // 
            this.toolStrip5.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip5.Location = new Point(2, 2);
            this.toolStrip5.Name = "toolStrip5";
            this.toolStrip5.Size = new Size(1081, 25);
            this.toolStrip5.TabIndex = 111;
            this.toolStrip5.Text = "toolStrip5";
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.tsbtnClose,
            this.tsbtnOpenObjekt,
            this.tsbtnBVSProtokoll,
            this.tsbtnBVSVermerk,
            this.tsbtnLoeschen,
            this.toolStripDropDownButtonBerichte});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(1093, 25);
            this.toolStrip1.TabIndex = 39;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbtnClose
            // 
            this.tsbtnClose.Image = Resources.GlobalDelete;
            this.tsbtnClose.ImageTransparentColor = Color.Magenta;
            this.tsbtnClose.Name = "tsbtnClose";
            this.tsbtnClose.Size = new Size(78, 22);
            this.tsbtnClose.Text = "Schließen";
            this.tsbtnClose.Click += new EventHandler(this.tsbtnClose_Click);
            // 
            // tsbtnOpenObjekt
            // 
            this.tsbtnOpenObjekt.Alignment = ToolStripItemAlignment.Right;
            this.tsbtnOpenObjekt.Image = Resources.f_house;
            this.tsbtnOpenObjekt.ImageTransparentColor = Color.Magenta;
            this.tsbtnOpenObjekt.Name = "tsbtnOpenObjekt";
            this.tsbtnOpenObjekt.Size = new Size(140, 22);
            this.tsbtnOpenObjekt.Text = "zum Objekt wechseln";
            this.tsbtnOpenObjekt.Click += new EventHandler(this.tsbtnOpenObjekt_Click);
            // 
            // tsbtnBVSProtokoll
            // 
            this.tsbtnBVSProtokoll.Alignment = ToolStripItemAlignment.Right;
            this.tsbtnBVSProtokoll.Image = Resources.report;
            this.tsbtnBVSProtokoll.ImageTransparentColor = Color.Magenta;
            this.tsbtnBVSProtokoll.Name = "tsbtnBVSProtokoll";
            this.tsbtnBVSProtokoll.Size = new Size(98, 22);
            this.tsbtnBVSProtokoll.Text = "BVS Protokoll";
            this.tsbtnBVSProtokoll.Visible = false;
            this.tsbtnBVSProtokoll.Click += new EventHandler(this.tsbtnBVSProtokoll_Click);
            // 
            // tsbtnBVSVermerk
            // 
            this.tsbtnBVSVermerk.Alignment = ToolStripItemAlignment.Right;
            this.tsbtnBVSVermerk.Image = Resources.report;
            this.tsbtnBVSVermerk.ImageTransparentColor = Color.Magenta;
            this.tsbtnBVSVermerk.Name = "tsbtnBVSVermerk";
            this.tsbtnBVSVermerk.Size = new Size(94, 22);
            this.tsbtnBVSVermerk.Text = "BVS Vermerk";
            this.tsbtnBVSVermerk.Visible = false;
            this.tsbtnBVSVermerk.Click += new EventHandler(this.tsbtnBVSVermerk_Click);
            // 
            // tsbtnLoeschen
            // 
            this.tsbtnLoeschen.Image = Resources.delete;
            this.tsbtnLoeschen.ImageTransparentColor = Color.Magenta;
            this.tsbtnLoeschen.Name = "tsbtnLoeschen";
            this.tsbtnLoeschen.Size = new Size(71, 22);
            this.tsbtnLoeschen.Text = "Löschen";
            this.tsbtnLoeschen.Click += new EventHandler(this.tsbtnLoeschen_Click);
            // 
            // toolStripDropDownButtonBerichte
            // 
            this.toolStripDropDownButtonBerichte.Alignment = ToolStripItemAlignment.Right;
            this.toolStripDropDownButtonBerichte.Image = Resources.report;
            this.toolStripDropDownButtonBerichte.ImageTransparentColor = Color.Magenta;
            this.toolStripDropDownButtonBerichte.Name = "toolStripDropDownButtonBerichte";
            this.toolStripDropDownButtonBerichte.Size = new Size(79, 22);
            this.toolStripDropDownButtonBerichte.Text = "Berichte";
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.groupBox1);
            this.pnlHeader.Dock = DockStyle.Top;
            this.pnlHeader.Location = new Point(0, 25);
            this.pnlHeader.Margin = new Padding(2);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new Size(1093, 92);
            this.pnlHeader.TabIndex = 40;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.lblInfoMaengel);
            this.groupBox1.Controls.Add(this.lblInfoStandort);
            this.groupBox1.Controls.Add(this.lblInfoObjektnummer);
            this.groupBox1.Controls.Add(this.lblInfoObjekt);
            this.groupBox1.Controls.Add(this.lblInfoTeilnehmer);
            this.groupBox1.Location = new Point(3, 2);
            this.groupBox1.Margin = new Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(2);
            this.groupBox1.Size = new Size(1081, 86);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Begehung";
            // 
            // lblInfoMaengel
            // 
            this.lblInfoMaengel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblInfoMaengel.AutoSize = true;
            this.lblInfoMaengel.Location = new Point(967, 40);
            this.lblInfoMaengel.Margin = new Padding(2, 0, 2, 0);
            this.lblInfoMaengel.Name = "lblInfoMaengel";
            this.lblInfoMaengel.Size = new Size(80, 13);
            this.lblInfoMaengel.TabIndex = 3;
            this.lblInfoMaengel.Text = "Anzahl Mängel:";
            // 
            // lblInfoStandort
            // 
            this.lblInfoStandort.AutoSize = true;
            this.lblInfoStandort.Location = new Point(13, 59);
            this.lblInfoStandort.Margin = new Padding(2, 0, 2, 0);
            this.lblInfoStandort.Name = "lblInfoStandort";
            this.lblInfoStandort.Size = new Size(50, 13);
            this.lblInfoStandort.TabIndex = 1;
            this.lblInfoStandort.Text = "Standort:";
            // 
            // lblInfoObjektnummer
            // 
            this.lblInfoObjektnummer.AutoSize = true;
            this.lblInfoObjektnummer.Location = new Point(13, 21);
            this.lblInfoObjektnummer.Margin = new Padding(2, 0, 2, 0);
            this.lblInfoObjektnummer.Name = "lblInfoObjektnummer";
            this.lblInfoObjektnummer.Size = new Size(78, 13);
            this.lblInfoObjektnummer.TabIndex = 4;
            this.lblInfoObjektnummer.Text = "Objektnummer:";
            // 
            // lblInfoObjekt
            // 
            this.lblInfoObjekt.AutoSize = true;
            this.lblInfoObjekt.Location = new Point(13, 40);
            this.lblInfoObjekt.Margin = new Padding(2, 0, 2, 0);
            this.lblInfoObjekt.Name = "lblInfoObjekt";
            this.lblInfoObjekt.Size = new Size(41, 13);
            this.lblInfoObjekt.TabIndex = 0;
            this.lblInfoObjekt.Text = "Objekt:";
            // 
            // lblInfoTeilnehmer
            // 
            this.lblInfoTeilnehmer.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblInfoTeilnehmer.AutoSize = true;
            this.lblInfoTeilnehmer.Location = new Point(967, 21);
            this.lblInfoTeilnehmer.Margin = new Padding(2, 0, 2, 0);
            this.lblInfoTeilnehmer.Name = "lblInfoTeilnehmer";
            this.lblInfoTeilnehmer.Size = new Size(97, 13);
            this.lblInfoTeilnehmer.TabIndex = 2;
            this.lblInfoTeilnehmer.Text = "Anzahl Teilnehmer:";
            // 
            // cmStripCloseTab
            // 
            this.cmStripCloseTab.ImageScalingSize = new Size(20, 20);
            this.cmStripCloseTab.Items.AddRange(new ToolStripItem[] {
            this.schließenToolStripMenuItem});
            this.cmStripCloseTab.Name = "contextMenuStrip1";
            this.cmStripCloseTab.Size = new Size(126, 26);
            // 
            // schließenToolStripMenuItem
            // 
            this.schließenToolStripMenuItem.Name = "schließenToolStripMenuItem";
            this.schließenToolStripMenuItem.Size = new Size(125, 22);
            this.schließenToolStripMenuItem.Text = "Schließen";
            this.schließenToolStripMenuItem.Click += new EventHandler(this.schließenToolStripMenuItem_Click);
            // 
            // cmTeilnehmer
            // 
            this.cmTeilnehmer.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItem1});
            this.cmTeilnehmer.Name = "cmTeilnehmer";
            this.cmTeilnehmer.Size = new Size(209, 26);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Image = Resources.user_go;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(208, 22);
            this.toolStripMenuItem1.Text = "Zu Kontakten hinzufügen";
            this.toolStripMenuItem1.Click += new EventHandler(this.tsbtnKontaktImport_Click);
            // 
            // BegehungNeuBearbeiten
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1093, 568);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.toolStrip1);
            this.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(2);
            this.Name = "BegehungNeuBearbeiten";
            this.TabPageContextMenuStrip = this.cmStripCloseTab;
            this.Tag = "";
            this.Text = "BegehungNeuBearbeiten";
            this.Load += new EventHandler(this.BegehungNeuBearbeiten_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.pnlTeilnehmer.ResumeLayout(false);
            this.pnlTeilnehmer.PerformLayout();
            ((ISupportInitialize)(this.dgvTeilnehmer)).EndInit();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.toolStrip4.ResumeLayout(false);
            this.toolStrip4.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((ISupportInitialize)(this.DGV_Maengel)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.tpMarkierungen.ResumeLayout(false);
            this.tpMarkierungen.PerformLayout();
            this.pnlPreview.ResumeLayout(false);
            ((ISupportInitialize)(this.pbPreview)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.cmStripCloseTab.ResumeLayout(false);
            this.cmTeilnehmer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Signature used by the BegehungDetailsChanged event.
        /// </summary>
        public delegate void BegehungDetailsChangedEventHandler(object sender, EventArgs e);
    }
}
