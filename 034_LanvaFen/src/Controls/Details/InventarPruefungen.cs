/*
 * Shows the inspection status of one inventory item in two list views: an upper tile list with one
 * tile per inspection definition trigger of the item's product group, and a lower list of finished
 * inspections. Sichtbar decides whether the view applies and creates the two DB helpers that
 * BindData, Load and the delete action later use, so it has to run before the control loads. Load
 * fetches the item's inspections and calls BindData, which reads the computed dates for each
 * trigger, derives a status and fills both lists. The fields inventar, pruefungen, warengruppe and
 * _pruefDefTrigger hold the state that every handler reads. Context menu, double-click and toolbar
 * actions open inspection details, change or delete the scheduled date, or build report datasets
 * from that cached state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.ITF;
using ElnoNoIvContent.Contract;


namespace LanvaFen.Controls.Details
{
    using LanvaFen.BLL;

    /// <summary>
    /// Implements IContentNotifier through ObjectDataRefreshed, which only rebinds from the cached
    /// inspection list and does not query the DB again.
    /// </summary>
    public class InventarPruefungen : InventarExtension, IContentNotifier
    {
        #region Member
        /// <summary>
        /// Raised only from pv_On_TerminGeendert, which passes on the date dialog's own sender and
        /// arguments.
        /// </summary>
        public event EventHandler PruefterminGeaendert;
        /// <summary>
        /// Raised by the toolbar close button; the control does not remove itself, so subscribers
        /// must do that.
        /// </summary>
        public event InventarDetailClosedEventHandler InventarDetailsClosed;
        /// <summary>
        /// Copied from base.oInventar in Sichtbar and overwritten by every BindData call;
        /// PruefStatusChanged and the handlers need it to be non-null.
        /// </summary>
        Inventar inventar = null;
        /// <summary>
        /// Null until Load or PruefStatusChanged has run; BindData returns early while it is null.
        /// </summary>
        PruefungList pruefungen = null;
        /// <summary>
        /// Loaded in Sichtbar, then replaced in BindData with the trigger dictionary's
        /// AktivePruefDefinitionen.
        /// </summary>
        PruefDefinitionDictionary _pruefdefinitionenAktiv = null;
        PruefDefinitionDB _pruefdefinition = null;
        PruefungDB _pruefungDB = null;
        /// <summary>
        /// Null until Sichtbar has loaded the triggers for the product group; while it is null
        /// BindData leaves both lists unchanged.
        /// </summary>
        PruefDefinitionTriggerDictionary _pruefDefTrigger = null;
        Warengruppe warengruppe = null;
        Image _tabImage = Properties.Resources.WarningHS;
        /// <summary>
        /// Reset to zero in BindData and raised by one for each tile whose status is Anstehend,
        /// Ueberfaellig, AnstehendBerechnet, UeberfaelligBerechnet or ImGange; tiles marked
        /// NichtAnstehend or outside their validity period are not counted.
        /// </summary>
        private int anzahlAnstehenderPruefungen;
        /// <summary>
        /// Set in BindData to the number of active definitions in the trigger dictionary, whether
        /// or not a tile is shown for each.
        /// </summary>
        private int anzahlDefinierterPruefungen;

        /// <summary>
        /// Binds the view twice: once from the cached list, then again after PruefStatusChanged
        /// reloads the inspections from the DB, and only then repaints.
        /// </summary>
        public override void Refresh()
        {
            Aktualisiere();
            PruefStatusChanged();
            base.Refresh();
        }

        /// <summary>
        /// Only meaningful after a BindData call that got past its null check; before that it keeps
        /// its previous value or zero.
        /// </summary>
        public int AnzahlAnstehenderPruefungen
        {
            get { return this.anzahlAnstehenderPruefungen; }
        }

        public int AnzahlDefinierterPruefungen
        {
            get { return this.anzahlDefinierterPruefungen; }
        }

        /// <summary>
        /// Returns false when there is no item or product group, or when the product group has a
        /// trigger dictionary whose AllePruefDefinitionen is empty. A null AllePruefDefinitionen
        /// still gives true. Each call creates new DB helpers and reloads the definitions and
        /// triggers, which replaces what the fields held before.
        /// </summary>
        public override bool Sichtbar()
        {
            inventar = base.oInventar;
            if (inventar == null || inventar.Warengruppe == null)
                return false;

            // Both helpers are kept in fields because BindData, AddPruefungToHistorie and the date
            // deletion use them later.
            _pruefdefinition = new PruefDefinitionDB(GlobalDataPruefungen.Host.DAL);
            _pruefungDB = new PruefungDB(GlobalDataPruefungen.Host.DAL, GlobalDataPruefungen.Host.UserRights);
            warengruppe = inventar.Warengruppe;
            if (_pruefdefinition == null)
                return false;

            _pruefdefinitionenAktiv = _pruefdefinition.GetDefinitionen(warengruppe.ID);
            // This dictionary drives the whole upper list: each of its values becomes one group
            // and at most one tile.
            _pruefDefTrigger = _pruefdefinition.GetPruefDefTriggerByWarengruppe(inventar.Warengruppe.ID);
            if (_pruefDefTrigger == null || (_pruefDefTrigger.AllePruefDefinitionen != null && _pruefDefTrigger.AllePruefDefinitionen.Count < 1))
                return false;
            return true;
        }

        #endregion
        #region Events
        #region Delegates 

        public delegate void PruefungDetailsEventHandler(object sender, PruefungDetailsEventArgs e);
        public delegate void InventarDetailClosedEventHandler(object sender, EventArgs e);
        #endregion

        #region Argumente
        /// <summary>
        /// Immutable carrier for the detail view's mode, item ID, inspection ID, definition ID and
        /// the flag; the values are set once in the constructor and only have getters.
        /// </summary>
        public class PruefungDetailsEventArgs : EventArgs
        {
            int m_InventarID = 0;
            public int InventarID
            {
                get
                {
                    return this.m_InventarID;
                }
            }

            int m_PruefungsID = 0;
            public int PruefungsID
            {
                get
                {
                    return this.m_PruefungsID;
                }
            }

            int m_PruefDefinitionID = 0;
            public int PruefDefinitionID
            {
                get
                {
                    return this.m_PruefDefinitionID;
                }
            }

            Boolean m_ShowPruefDefinitionen = false;
            public Boolean ShowPruefDefinitionen
            {
                get
                {
                    return this.m_ShowPruefDefinitionen;
                }
            }

            LanvaFen.Controls.Pruefung.Pruefung.Modus m_Modus;
            public LanvaFen.Controls.Pruefung.Pruefung.Modus Modus
            {
                get
                {
                    return this.m_Modus;
                }
            }

            /// <summary>
            /// The values are stored as passed; none of them is checked.
            /// </summary>
            public PruefungDetailsEventArgs(LanvaFen.Controls.Pruefung.Pruefung.Modus pModus, Int32 pInventarID, Int32 pPruefungsID, Int32 pPruefDefinitionID, Boolean pShowPruefDefinitionen)
            {
                this.m_Modus = pModus;
                this.m_InventarID = pInventarID;
                this.m_PruefungsID = pPruefungsID;
                this.m_PruefDefinitionID = pPruefDefinitionID;
                this.m_ShowPruefDefinitionen = pShowPruefDefinitionen;
            }
        }
        #endregion
        #endregion
        #region Construct/Config/Destruct



        /// <summary>
        /// Loading is deferred to the Load event, so nothing is read from the DB while the control
        /// is only constructed.
        /// </summary>
        public InventarPruefungen()
        {
            InitializeComponent();
            this.Load += new EventHandler(InventarPruefungen_Load);
        }

        /// <summary>
        /// Reacts to the global refresh notice by reloading the inspections from the DB and
        /// rebinding.
        /// </summary>
        void EventsPruefungen_PruefungenRefreshed(object sender, EventArgs e)
        {
            PruefStatusChanged();  
        }

        /// <summary>
        /// The wait form is shown and DoEvents lets it paint before the blocking DB query. Relies
        /// on _pruefungDB having been created in Sichtbar.
        /// </summary>
        void InventarPruefungen_Load(object sender, EventArgs e)
        {
            // The wait message text comes from the resource service under the key shown, in the
            // host's culture.
            GlobalDataPruefungen.Host.frmWait.setMessage(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen1", GlobalDataPruefungen.Host.CultureInfo));
            GlobalDataPruefungen.Host.frmWait.Show();
            System.Windows.Forms.Application.DoEvents();
            // Reads the item ID from base.oInventar, while later reloads use the inventar field
            // that Sichtbar copied from it.
            pruefungen = _pruefungDB.GetPruefungen(base.oInventar.ID);
            Aktualisiere();
            GlobalDataPruefungen.Host.frmWait.Hide();

            // Replaces the designer's four images with three, so index 0 is the red warning, 1 the
            // red bullet and 2 the green bullet; AddPruefungToList uses 0 for overdue, 1 for
            // pending or in work and 2 for not pending, and the history uses 2 for passed and 1
            // for finished with defects.
            imageList1.Images.Clear();
            imageList1.Images.Add(Properties.Resources.WarningHSRed);
            imageList1.Images.Add(Properties.Resources.GlobalRedBullet);
            imageList1.Images.Add(Properties.Resources.GlobalGreenBullet);       
            GlobalDataPruefungen.Host.Feldformat.Format(this);
            // The event is static, so without the matching removal in the Close handler it would
            // keep this control reachable and keep rebinding it after it is closed.
            EventsPruefungen.PruefungenRefreshed += new EventsPruefungen.PruefungenRefreshedDelegate(EventsPruefungen_PruefungenRefreshed);
            this.Close += new EventHandler(InventarPruefungen_Close);
        }

        void InventarPruefungen_Close(object sender, EventArgs e)
        {
            // A new delegate instance removes the earlier one because delegates compare equal when
            // target and method match.
            EventsPruefungen.PruefungenRefreshed -= new EventsPruefungen.PruefungenRefreshedDelegate(EventsPruefungen_PruefungenRefreshed);
        }
        #endregion 
        #region Public Members
        /// <summary>
        /// Prüfungen werden aus der DB abgefragt und die Anzeige neu aufgebaut
        /// </summary>
        public void PruefStatusChanged()
        {
            // Uses its own PruefungDB instead of _pruefungDB, and reads the ID from the inventar
            // field, which must already be set.
            PruefungDB lPruefungDB = new PruefungDB(GlobalDataPruefungen.Host.DAL, GlobalDataPruefungen.Host.UserRights);
            pruefungen = lPruefungDB.GetPruefungen(inventar.ID);

            BindData(_pruefDefTrigger, pruefungen, inventar, warengruppe);
            
        }

        /// <summary>
        /// Baut die Anzeige mit den vorhandenen Prüfungen neu auf
        /// </summary>
        public void Aktualisiere()
        {
            // Does not reload the inspections, but BindData still queries the computed and due
            // dates for every trigger.
            BindData(_pruefDefTrigger, pruefungen, inventar, warengruppe);
        }


        #endregion
        #region Private

        /// <summary>
        /// Hauptprozedur in Pruefungen ViewControl 
        /// Pruefungen und Pruefdefinitionen abfragen 
        /// </summary>
        /// <param name="pPruefDefTrigger"></param>
        /// <param name="pPruefungen"></param>
        /// <param name="pInventar"></param>
        /// <param name="pWG"></param>
        public void BindData(PruefDefinitionTriggerDictionary pPruefDefTrigger, PruefungList pPruefungen, Inventar pInventar, Warengruppe pWG)
        {
            // When either argument is null, nothing is cleared and the lists keep their earlier
            // items, for example if Refresh runs before Load has filled pruefungen.
            if (pPruefDefTrigger == null || pPruefungen == null) return;
            _pruefDefTrigger = pPruefDefTrigger;
            // From here on _pruefdefinitionenAktiv follows the trigger dictionary passed in, not
            // the one Sichtbar loaded.
            _pruefdefinitionenAktiv = _pruefDefTrigger.AktivePruefDefinitionen;
            warengruppe = pWG; 
            pruefungen = pPruefungen;
            inventar = pInventar;
            anzahlDefinierterPruefungen = _pruefDefTrigger.AktivePruefDefinitionen.Count;
            // The counter restarts at zero because AddPruefungToList adds to it tile by tile.
            anzahlAnstehenderPruefungen = 0;
            // Items are cleared but groups stay, so the group headers built on earlier binds
            // remain.
            lvAnstehend.Items.Clear();
            lvHistorie.Items.Clear();
            // Without any active definition no tile is built, but the history below is still
            // filled.
            if (_pruefdefinitionenAktiv.Aktive.Values.Count > 0 )
            {
                // A group header is added for every trigger before the activity checks, so an
                // inactive definition can leave an empty group.
                foreach (PruefdefinitionTrigger lPruefdefTrigger in _pruefDefTrigger.Values)
                {
                    BuildDefTriggerGruppe(lPruefdefTrigger);

                    // Only the first row of the returned table is read.
                    DataTable myTermine = _pruefungDB.GetPrueftermine(inventar.ID, lPruefdefTrigger.PruefDefinition.ID);
                    DateTime? pruefterminBerechnet = null;
                    DateTime? pruefterminBerechnetWarnung = null;
                    DateTime? pruefterminBerechnetAufIntervall = null;
                    // The due date is queried separately; it is shown on the tile and passed to
                    // any placeholder inspection.
                    DateTime? pruefterminFaellig = _pruefungDB.GetPruefterminFaellig(inventar.ID, lPruefdefTrigger.PruefDefinition.ID);
                    //Wenn Feldwert Trigger
                    int feldWert = 0;
                    int feldWertWarn = 0;
                    // An empty text in a column leaves the matching nullable date unset; DBNull
                    // converts to an empty string, so a NULL column counts as empty.
                    if (myTermine != null && myTermine.Rows.Count > 0)
                    {
                        if (myTermine.Rows[0]["PruefTerminBerechnetWarnung"].ToString().Length > 0)
                            pruefterminBerechnetWarnung = Convert.ToDateTime(myTermine.Rows[0]["PruefTerminBerechnetWarnung"].ToString());
                        if (myTermine.Rows[0]["PruefungTerminiertAuf"].ToString().Length > 0)
                            pruefterminBerechnet = Convert.ToDateTime(myTermine.Rows[0]["PruefungTerminiertAuf"].ToString());
                        if (myTermine.Rows[0]["PruefTerminBerechnetAufIntervall"].ToString().Length > 0)
                            pruefterminBerechnetAufIntervall = Convert.ToDateTime(myTermine.Rows[0]["PruefTerminBerechnetAufIntervall"].ToString());
                        // When the text is not a whole number, TryParse sets the value to 0, the
                        // same as a missing column.
                        if (!string.IsNullOrEmpty(myTermine.Rows[0]["PruefTerminBerechnetAufFeldwert"].ToString()))
                            int.TryParse(myTermine.Rows[0]["PruefTerminBerechnetAufFeldwert"].ToString(), out feldWert);
                        if (!string.IsNullOrEmpty(myTermine.Rows[0]["PruefTerminBerechnetAufFeldwertWarn"].ToString()))
                            int.TryParse(myTermine.Rows[0]["PruefTerminBerechnetAufFeldwertWarn"].ToString(), out feldWertWarn);
                    }
                    
                    PruefDefinition.Status pDefStatus = PruefDefinition.Status.Ueberfaellig;
                    // Definitions that are inactive, or inactive for this product group, get no
                    // tile at all; the status is only used inside this branch.
                    if (lPruefdefTrigger.PruefDefinition != null && lPruefdefTrigger.PruefDefinition.Aktiv == true)
                    {
                        Boolean pAktivBeiWG = _pruefdefinition.GetAktivStatus(pWG.ID, lPruefdefTrigger.PruefDefinition.ID);
                        if (pAktivBeiWG)
                        {
                            // The status comes from the definition itself, given its inspections
                            // and the three computed dates.
                            pDefStatus = lPruefdefTrigger.PruefDefinition.GetStatus(pPruefungen.ByDefinition(lPruefdefTrigger.PruefDefinition), pruefterminBerechnet, pruefterminBerechnetWarnung, pruefterminBerechnetAufIntervall);
                            
                            // For a field-value trigger without a scheduled date the status is
                            // overridden: a negative value in either column marks the tile
                            // pending. For example feldWert -5 becomes 5 and gives Anstehend;
                            // feldWert 3 with feldWertWarn -1 also gives Anstehend through the
                            // warning; both at 0, including missing or unreadable values, leave
                            // NichtAnstehend.
                            if (lPruefdefTrigger.TriggerTypCodeFlag == "FELDWERT" && !pruefterminBerechnet.HasValue)
                            {
                                pDefStatus = PruefDefinition.Status.NichtAnstehend;
                                if (feldWertWarn < 0)
                                {
                                    pDefStatus = PruefDefinition.Status.Anstehend;
                                }
                                feldWert = feldWert *-1;
                                if (feldWert > 0)
                                {
                                    pDefStatus = PruefDefinition.Status.Anstehend;
                                }
                            }
                            

                            // Without a last-edited inspection the tile gets a placeholder
                            // inspection with ID -1, the current user, status In_Arbeit and the
                            // due date; it is not added to pruefungen, and the double-click
                            // handler treats ID -1 as a new inspection.
                            if (pruefungen.ByDefinition(lPruefdefTrigger.PruefDefinition).ZuletztBearbeitet == null)
                            {
                                Pruefung myPruef = new Pruefung(-1, inventar, lPruefdefTrigger.PruefDefinition,
                                DateTime.Now, GlobalDataPruefungen.CurrentUser, Pruefung.Status.In_Arbeit, pruefterminFaellig);
                                AddPruefungToList(lPruefdefTrigger, myPruef, pDefStatus, pruefterminFaellig, pruefterminBerechnet);
                            }
                            else
                            {
                                // Otherwise the last-edited inspection becomes the tile's Tag,
                                // which the context menu and double-click handlers read.
                                AddPruefungToList(lPruefdefTrigger,
                                pruefungen.ByDefinition(lPruefdefTrigger.PruefDefinition).ZuletztBearbeitet, pDefStatus, pruefterminFaellig, pruefterminBerechnet);

                            }
                            
                        }
                    }
            }//foreach
            }
            // Runs whatever the trigger loop did, so the history is rebuilt on every bind that
            // passes the null check.
            BuildHistorie();
        }

        /// <summary>
        /// Baue  Historie 
        /// </summary>
        void BuildHistorie()
        {
            BuildHistoriengruppe();
            // Only finished inspections are listed, in the order the date comparer gives;
            // AddPruefungToHistorie can still drop entries, and callers clear the list first
            // because nothing is cleared here.
            PruefungList items = pruefungen.Abgeschlossene;
            items.Sort(new PruefungComparerDatum(false)); 
            foreach (Pruefung pruefung in items)
            {
                AddPruefungToHistorie(pruefung);
            }
        }
        /// <summary>
        /// Baue Anzeigetabelle oben 
        /// Fuege Item bzw zeige es oben 
        /// </summary>
        /// <param name="pTrigger"></param>
        /// <param name="pPruefung"></param>
        /// <param name="pStatus"></param>
        /// <param name="pPruefTermin"></param>
        /// <param name="pPruefTerminGesetzt"></param>
        void AddPruefungToList(PruefdefinitionTrigger pTrigger, Pruefung pPruefung, PruefDefinition.Status pStatus, DateTime? pPruefTermin, DateTime? pPruefTerminGesetzt)
        {
            // A null inspection adds nothing and is not counted.
            if (pPruefung != null)
            {
                ListViewItem item = new ListViewItem("Name: " + pTrigger.Name);
                // The group key is the definition ID as text, the same key BuildDefTriggerGruppe
                // uses for the group.
                item.Group = lvAnstehend.Groups[pPruefung.PruefDefinition.ID.ToString()];
                // Every handler on the upper list casts this Tag back to Pruefung.
                item.Tag = pPruefung;
               
                // A definition outside its validity period gets a grey italic tile with five
                // subitems, the text included, and is not counted as pending; double-click and the
                // context menu refuse to act on it.
                if (!ServicesPruefungen.IsPruefDefGueltig(pPruefung.PruefDefinition))
                {
                    item.SubItems.Add(string.Empty);
                    item.SubItems.Add("Zeitraum ungültig");
                    item.SubItems.Add("Gültig von: " + pTrigger.PruefDefinition.GueltigVon);
                    item.SubItems.Add("Gültig bis: " + pTrigger.PruefDefinition.GueltigBis);

                    #region Farben und
                    item.BackColor = Color.LightGray;
                    item.Font = new Font("Courier New", 10, FontStyle.Italic);
                    #endregion
                    lvAnstehend.Items.Add(item);
                }
                else
                {

                    // Anheftkartenanerkennung
                    string lTermin = string.Empty;
                    // A time-interval trigger's value is split by DateBuilderISO8601 into a number
                    // and an IntervalKey and shown as that number plus the key's enum name; any
                    // other trigger type shows its stored text unchanged.
                    if (pTrigger.WertIntervall != null && pTrigger.WertIntervall.Length > 0)
                    {
                        if (pTrigger.TriggerTypCodeFlag == "ZEITINTERVALL")
                        {
                            IntervalKey key;
                            int wert = 0;
                            wert = ZenraVo.CTR.DateBuilderISO8601.GetIntervallUndWert(pTrigger.WertIntervall, out key);
                            lTermin = "Intervall: " + wert.ToString() + " " + Enum.GetName(typeof(IntervalKey), key);
                        }
                        else
                            lTermin = "Wertintervall: " + pTrigger.WertIntervall.ToString();
                    }
                    else
                    {
                        lTermin = "Kein Intervall festgelegt";
                    }

                    item.SubItems.Add(lTermin);

                    //Anzeigen des Warnzeitraums vor Terminende
                    string lWarnTermin = string.Empty;
                    // The warning interval is formatted the same way as the main interval above.
                    if (pTrigger.WarnIntervall != null && pTrigger.WarnIntervall.Length > 0)
                    {
                        if (pTrigger.TriggerTypCodeFlag == "ZEITINTERVALL")
                        {
                            IntervalKey key;
                            int wert = 0;
                            wert = ZenraVo.CTR.DateBuilderISO8601.GetIntervallUndWert(pTrigger.WarnIntervall, out key);
                            lWarnTermin = "Warnintervall: " + wert.ToString() + " " + Enum.GetName(typeof(IntervalKey), key);
                        }
                        else
                            lWarnTermin = "Warnintervall: " + pTrigger.WarnIntervall.ToString();
                    }
                    else
                    {
                        lWarnTermin = "Kein Warnintervall definiert";
                    }
                    item.SubItems.Add(lWarnTermin);


                    // next pruefTerminBerechnet
                    if (pPruefTermin.HasValue)
                        item.SubItems.Add("Fälligkeitstermin: " + Convert.ToDateTime(pPruefTermin).ToShortDateString());
                    else
                        item.SubItems.Add("Kein Fälligkeitstermin festgelegt");

                    // The literal text "Kein Prüftermin festgelegt" is searched for by the date
                    // deletion handler, so changing it here breaks that check.
                    if (pPruefTerminGesetzt.HasValue)
                        item.SubItems.Add("Prüftermin festgelegt : " + Convert.ToDateTime(pPruefTerminGesetzt).ToShortDateString());
                    else
                        item.SubItems.Add("Kein Prüftermin festgelegt");

                    // With the text, both intervals, due date and scheduled date there are five
                    // subitems so far; the status makes six, and the three cases that add the last
                    // edit make seven. The double-click handler relies on that count, and a status
                    // not listed here leaves five subitems and no image.
                    switch (pStatus)
                    {

                        case PruefDefinition.Status.Anstehend:
                            anzahlAnstehenderPruefungen++;
                            item.SubItems.Add("Anstehend");
                            item.ImageIndex = 1;
                            break;

                        case PruefDefinition.Status.Ueberfaellig:
                            anzahlAnstehenderPruefungen++;
                            item.SubItems.Add("Überfällig");
                            item.ImageIndex = 0;
                            break;

                        // These cases and ImGange add a seventh subitem with the last edit's date
                        // and user, which makes double-click open that inspection instead of
                        // starting a new one.
                        case PruefDefinition.Status.AnstehendBerechnet:
                            anzahlAnstehenderPruefungen++;
                            item.SubItems.Add("Anstehend");
                            item.SubItems.Add("Zuletzt bearbeitet am " + pPruefung.Datum.ToShortDateString()
                            + " von " + pPruefung.Benutzer.ToString());
                            item.ImageIndex = 1;
                            break;

                        case PruefDefinition.Status.UeberfaelligBerechnet:
                            anzahlAnstehenderPruefungen++;
                            item.SubItems.Add("Überfällig");
                            item.SubItems.Add("Zuletzt bearbeitet am " + pPruefung.Datum.ToShortDateString()
                             + " von " + pPruefung.Benutzer.ToString());
                            item.ImageIndex = 0;
                            break;

                        case PruefDefinition.Status.ImGange:
                            anzahlAnstehenderPruefungen++;
                            item.SubItems.Add("In Arbeit");
                            item.SubItems.Add("Zuletzt bearbeitet am " + pPruefung.Datum.ToShortDateString()
                            + " von " + pPruefung.Benutzer.ToString());
                            item.ImageIndex = 1;
                            break;

                        // Only this case leaves the pending counter unchanged.
                        case PruefDefinition.Status.NichtAnstehend:
                            item.SubItems.Add("nicht anstehend");
                            item.ImageIndex = 2;
                            break;
                    }
                    lvAnstehend.Items.Add(item);
                }
           }
        }



        /// <summary>
        /// Baue Historie Element bzw fuege es in die Historie
        /// </summary>
        /// <param name="pPruefung"></param>
        void AddPruefungToHistorie(Pruefung pPruefung)
        {
            // The item is built before the filters below, and any early return drops it.
            ListViewItem item = new ListViewItem(pPruefung.PruefDefinition.Beschreibung);
            if (pPruefung.PruefDefinition.Aktiv == false)
                return;
            Boolean pAktivBeiWG = false;
            // An item without a product group keeps pAktivBeiWG false and is skipped.
            if (pPruefung.Inventar.Warengruppe != null)
                pAktivBeiWG = _pruefdefinition.GetAktivStatus(pPruefung.Inventar.Warengruppe.ID, pPruefung.PruefDefinition.ID);
            if (!pAktivBeiWG)
                return;
            // Only the two finished statuses get a text subitem and an image; any other status
            // that reaches this point is listed with just the description and no image index.
            switch (pPruefung.MyStatus)
            {

            //Abgeschlossen
            case Pruefung.Status.Abgeschlossen_OK:
                item.SubItems.Add("Erfolgreich abgeschlossen am " + pPruefung.Datum.ToShortDateString()
                + " von " + pPruefung.Benutzer.ToString());
                item.ImageIndex = 2;
                item.Tag = pPruefung;
                break;
            case Pruefung.Status.Abgeschlossen_Nicht_OK:
                item.SubItems.Add("Mit Mängeln abgeschlossen am " + pPruefung.Datum.ToShortDateString()
               + " von " + pPruefung.Benutzer.ToString());
                item.ImageIndex = 1;
                item.Tag = pPruefung;
                break;
            }

            // The group is looked up by the key "Historie", the one BuildHistoriengruppe adds.
            item.Group = lvHistorie.Groups["Historie"];
            // The Tag is set for every status, so double-click and the report can read it even
            // when the switch matched nothing.
            item.Tag = pPruefung;
            lvHistorie.Items.Add(item);
        }

        /// <summary>
        /// Baut Anheftkarten in View (oben)
        /// </summary>
        void BuildDefTriggerGruppe(PruefdefinitionTrigger defTrigger)
        {
            // The key is the definition ID as text, which AddPruefungToList uses to place tiles in
            // the group.
            ListViewGroup defGruppe = new ListViewGroup(defTrigger.PruefDefinition.ID.ToString(),
                "Definition: " + defTrigger.PruefDefinition.Beschreibung);
            if (!lvAnstehend.Groups.Contains(defGruppe))
            lvAnstehend.Groups.Add(defGruppe);
        }

        /// <summary>
        /// Baut "historie" in View (unten)
        /// </summary>
        void BuildHistoriengruppe()
        {
            // The key "Historie" is what AddPruefungToHistorie looks up.
            ListViewGroup defGruppe = new ListViewGroup("Historie", "Abgeschlossene Prüfungen:");
            if (!lvHistorie.Groups.Contains(defGruppe))
            lvHistorie.Groups.Add(defGruppe);
        }

      

        #endregion

        #region Events

        #region Keys
        // Feuert Neue Pruefungsposition (Anheftkarte oben)
        private void lvAnstehend_DoubleClick(object sender, EventArgs e)
        {
            // MultiSelect is off in the designer, so the first selected item is the only one.
            if (lvAnstehend.SelectedIndices.Count > 0)
            {

                //DokStatus
                Pruefung prf = (Pruefung)lvAnstehend.SelectedItems[0].Tag;
                // Cleared below when the definition or the inspection no longer exists in the DB,
                // which leads to the error message instead of the detail view.
                Boolean showPruefung = true; 

                //checke triggerdatumGueltigkeit
                if (!ServicesPruefungen.IsPruefDefGueltig(prf.PruefDefinition))
                {
                    // A definition outside its validity period only gets an information message
                    // and nothing is opened.
                    MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen2", GlobalDataPruefungen.Host.CultureInfo),
                     GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen3", GlobalDataPruefungen.Host.CultureInfo),
                     MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // Haben wir eine gespeicherte PrueftDef 
                    if ( !GlobalDataPruefungen._pruefdefinitionDB.ExistsPruefDefinition(prf.PruefDefinition.ID) ||
                       !GlobalDataPruefungen._pruefdefinitionDB.ExistsPruefDefinitionWarengruppeRelation(prf.PruefDefinition.ID, prf.Inventar.Warengruppe.ID))
                    {
                        // The definition was deleted or is no longer linked to the item's product
                        // group.
                        showPruefung = false;
                    }
                    else
                    {

                        // Bearbeiten Mode - checken , ob Pruefung noch da ist 
                        if (prf.ID != -1)
                        {
                            // A stored inspection is reloaded so that it is not opened after it
                            // was deleted; the reloaded copy is used from here on.
                            prf = GlobalDataPruefungen._pruefungDB.GetPruefung(prf.ID);
                            if (prf == null)
                            {
                                showPruefung = false;
                            }
                        }
                    }
                // Only reached for a valid definition, so every path past the validity check ends
                // in either the detail view or an error message.
                if (showPruefung)
                {
                    // The mode depends on the subitem count built in AddPruefungToList:
                    // six-subitem tiles (Anstehend, Ueberfaellig, NichtAnstehend) always start a
                    // new inspection with ID -1, even if the Tag holds a stored one; seven-subitem
                    // tiles open the stored inspection for editing when its ID is positive and
                    // otherwise start a new one.
                    if (lvAnstehend.SelectedItems[0].SubItems.Count < 7)
                    {
                        ServicesPruefungen.NewPruefungDetails(LanvaFen.Controls.Pruefung.Pruefung.Modus.Neu, inventar.ID, -1, prf.PruefDefinition.ID, false);
                    }
                    else
                    {
                        if (prf.ID > 0)
                        {
                            ServicesPruefungen.NewPruefungDetails(LanvaFen.Controls.Pruefung.Pruefung.Modus.Bearbeiten, inventar.ID, prf.ID, prf.PruefDefinition.ID, false);
                        }
                        else
                        {
                            ServicesPruefungen.NewPruefungDetails(LanvaFen.Controls.Pruefung.Pruefung.Modus.Neu, inventar.ID, -1, prf.PruefDefinition.ID, false);
                        }
                    }
                }
                else
                {
                    // Shown when the definition, its product group link or the stored inspection
                    // is missing.
                    MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen4", GlobalDataPruefungen.Host.CultureInfo),
                GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen5", GlobalDataPruefungen.Host.CultureInfo), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                }
            }
        }
        #endregion

        #endregion

        //History Zeigt ab jetzt auch Prüfdef Anzeige
        private void lvAnstehend_SelectedIndexChanged(object sender, EventArgs e)
        {
           // Narrows the history to the selected tile's definition; deselecting leaves that
           // narrowed list until the context menu item rebuilds the full history.
           if (lvAnstehend.SelectedIndices.Count > 0) 
           {
               //DokStatus
               Pruefung prf = (Pruefung)lvAnstehend.SelectedItems[0].Tag;
               // Searches the cached list, so inspections saved since the last reload do not show
               // up.
               List<Pruefung> items = pruefungen.FindAll(p => p.PruefDefinition.ID == prf.PruefDefinition.ID);
               if (items.Count == 0)
                   lvHistorie.Items.Clear();
               else
               {
                   lvHistorie.Items.Clear();
                   foreach (Pruefung pruef in items)
                   {
                       // Open and pending inspections are left out; AddPruefungToHistorie still
                       // drops those of inactive definitions.
                       if (pruef.MyStatus != Pruefung.Status.In_Arbeit && pruef.MyStatus != Pruefung.Status.Anstehend)
                       {
                           AddPruefungToHistorie(pruef);
                       }
                   }
               }
           }
        }

        /// <summary>
        /// Restores the full history from the cached inspections without going to the DB; the clear
        /// is needed because BuildHistorie only adds.
        /// </summary>
        private void tsmiAllePruefungenZeigen_Click(object sender, EventArgs e)
        {
            lvHistorie.Items.Clear();
            BuildHistorie();
        }

        private void InventarPruefungen_Paint(object sender, PaintEventArgs e)
        {
            // Keeps tiles 50 pixels narrower than the list on every paint so they follow the
            // control's width; the height stays as set in the designer.
            lvAnstehend.TileSize = new Size(lvAnstehend.ClientSize.Width - 50, lvAnstehend.TileSize.Height);
        }

        /// <summary>
        /// Only finished inspections open, read-only and with definition ID -1; other history
        /// entries ignore the double-click.
        /// </summary>
        private void lvHistorie_DoubleClick(object sender, EventArgs e)
        {
            if (lvHistorie.SelectedIndices.Count > 0)
            {
                Pruefung prf = (Pruefung)lvHistorie.SelectedItems[0].Tag;
                if (prf.MyStatus == Pruefung.Status.Abgeschlossen_Nicht_OK || prf.MyStatus == Pruefung.Status.Abgeschlossen_OK)
                {
                    // direkt öffnen als readonly
                    ServicesPruefungen.NewPruefungDetails(LanvaFen.Controls.Pruefung.Pruefung.Modus.ReadOnly, inventar.ID, prf.ID, -1, false);
                }
            }
        }

        /// <summary>
        /// Builds a dataset with an item header table and one row per recorded step value for the
        /// selected history entry and passes it to the report service under a name that ends in the
        /// inspection ID.
        /// </summary>
        private void tsBtnBericht_Click(object sender, EventArgs e)
        {
            // print selected item only 
            if ( lvHistorie.SelectedItems.Count >0 )
            {
                // DoEvents lets the wait form paint before the dataset is built on the UI thread.
                GlobalDataPruefungen.frmWait.Show();
                Application.DoEvents();

                // new Dataset
                DataSet lDataSet = new DataSet("DSPruefungDetail");

                // Inventar Details aufsuchen
                //-----------------------
                DataTable lDataTable = new DataTable();
                lDataTable.TableName = "TBL_Inventardetails";
                lDataTable.Columns.Add("InventarNr");
                lDataTable.Columns.Add("Bezeichnung");
                lDataTable.Columns.Add("Warengruppe");
                lDataTable.Columns.Add("Kostenstelle");
                lDataTable.Columns.Add("Abteilung");
                lDataTable.Columns.Add("Datum");
                lDataTable.Columns.Add("Pruefer");
                lDataTable.Columns.Add("Gesamtabschluss");

                //load item content
                Pruefung prf = (Pruefung)lvHistorie.SelectedItems[0].Tag;
                // The eight values fill the eight columns in order; a missing cost centre gives a
                // null cell, and the overall result at index 7 is set from the status below.
                string[] lRowItems = new string[8] {inventar.Nummer.ToString(), inventar.Bezeichnung.ToString(), inventar.Warengruppe.Bezeichnung,
                    inventar.Kostenstelle != null ? inventar.Kostenstelle.Bezeichnung : null, inventar.Abteilung.Bezeichnung, prf.Datum.ToShortDateString(), prf.Benutzer.Vorname + " " + prf.Benutzer.Nachname, null
                };
                // The status is compared by its enum name; any status not listed leaves the result
                // cell null.
                if (prf.MyStatus.ToString() == "In_Arbeit")
                    lRowItems[7] = "in Arbeit";
                if (prf.MyStatus.ToString() == "Abgeschlossen_OK")
                    lRowItems[7] = "erfolgreich abgeschlossen";
                if (prf.MyStatus.ToString() == "Abgeschlossen_Nicht_OK")
                    lRowItems[7] = "fehlerhaft abgeschlossen";
                if (prf.MyStatus.ToString() == "Anstehend")
                    lRowItems[7] = "anstehend";

                // The string array is passed as the row's object array, so its values land in the
                // columns by position.
                lDataTable.Rows.Add(lRowItems);
                lDataSet.Tables.Add(lDataTable);


                //-----------------------
                //Prüfschritt Details aufsuchen
                //-----------------------
                lDataTable = new DataTable();
                lDataTable.TableName = "TBL_PRUEFSCHRITTE";
                lDataTable.Columns.Add("Pruefschritt");
                lDataTable.Columns.Add("Wert");
                lDataTable.Columns.Add("Status");
                lDataTable.Columns.Add("Datum");
                lDataTable.Columns.Add("Anweisung");
                lDataTable.Columns.Add("Optional");
                lDataTable.Columns.Add("Bemerkung");

                // One row per recorded value, with the step looked up in the definition by
                // SchrittID.
                foreach (PruefungWert lItem in prf.PruefWerte.Values)
                {
                    // Seven cells for the seven columns; value, status, date, optional flag and
                    // remark are filled below.
                    object[] lSchrittRowItems = new object[7] {  
                    prf.PruefDefinition.PruefSchritte[lItem.SchrittID].Bezeichnung,null,null,null,prf.PruefDefinition.PruefSchritte[lItem.SchrittID].Anweisung,null,null};
                    // The step's field type selects how the value is judged: 0 as yes or no, 1 as
                    // text that must not be empty, 2 as a number within limits; any other type
                    // leaves value and status empty.
                    switch (prf.PruefDefinition.PruefSchritte[lItem.SchrittID].FeldDefinitionenID)
                    {
                        case 0:
                            // Convert.ToBoolean gives false for a null value, which is then
                            // reported as "Nein".
                            if (Convert.ToBoolean(lItem.Wert))
                            {
                                lSchrittRowItems[1] = "Ja";
                                lSchrittRowItems[2] = "In Ordnung";
                            }
                            else
                            {
                                lSchrittRowItems[1] = "Nein";
                                lSchrittRowItems[2] = "Nicht in Ordnung";
                            }
                            break;
                        case 1:
                            lSchrittRowItems[1] = lItem.Wert;
                            // Any non-empty text counts as in order, an empty text as not in
                            // order.
                            if (lItem.Wert != null && lItem.Wert.ToString().Length > 0)
                            {
                                lSchrittRowItems[2] = "In Ordnung";
                            }
                            else
                            {
                                lSchrittRowItems[2] = "Nicht in Ordnung";
                            }
                            break;
                        case 2:
                            double? min = prf.PruefDefinition.PruefSchritte[lItem.SchrittID].minWert;
                            double? max = prf.PruefDefinition.PruefSchritte[lItem.SchrittID].maxWert;
                            lSchrittRowItems[1] = lItem.Wert;
                            if (lItem.Wert != null)
                            {
                                // With min 10 and max 20 a value of 15 is in order and 25 is not;
                                // if either limit is null the lifted comparison is false, so the
                                // value is reported as not in order.
                                if (Convert.ToDouble(lItem.Wert) >= min
                                    && Convert.ToDouble(lItem.Wert) <= max)
                                {
                                    lSchrittRowItems[2] = "In Ordnung";
                                }
                                else
                                {
                                    lSchrittRowItems[2] = "Nicht in Ordnung";
                                }
                            }
                            else
                            {
                                lSchrittRowItems[2] = "Nicht in Ordnung";
                            }
                            break;
                    }
                    // The date is taken from the step value, not from the inspection.
                    lSchrittRowItems[3] = lItem.Datum;
                    lSchrittRowItems[4] = prf.PruefDefinition.PruefSchritte[lItem.SchrittID].Anweisung;
                    if (prf.PruefDefinition.PruefSchritte[lItem.SchrittID].Optional)
                    {
                        lSchrittRowItems[5] = "Ja";

                    }
                    else
                    {
                        lSchrittRowItems[5] = "Nein";
                    }
                    lSchrittRowItems[6] = lItem.Bemerkungen;
                    lDataTable.Rows.Add(lSchrittRowItems);
                }
                lDataSet.Tables.Add(lDataTable);
                
                // The report gets an empty parameter table; all data travels in the dataset.
                Hashtable hash = new Hashtable();
                ServicesPruefungen.createContent_Report(
                    "Pruefungen.Pruefungen.PruefungenDetail@" + prf.ID, hash, lDataSet);      
              }
        }
        /// <summary>
        /// Only notifies subscribers; without any subscriber the click does nothing.
        /// </summary>
        private void tsbtnClose_Click(object sender, EventArgs e)
        {
            if(InventarDetailsClosed != null)
                InventarDetailsClosed(this, EventArgs.Empty);
        }

        /// <summary>
        /// Opens the date dialog modally for the tile's item and definition; date changes inside
        /// the dialog are passed on through PruefterminGeaendert, and only an OK result reloads the
        /// inspections and rebinds.
        /// </summary>
        private void nächstenPrüfterminÄndernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // change Prueftermin
            if (lvAnstehend.SelectedIndices.Count > 0)
            {
                Pruefung prf = (Pruefung)lvAnstehend.SelectedItems[0].Tag;
                LanvaFen.Controls.Pruefung.PruefterminVerwalten lPruefterminVerwalten = new LanvaFen.Controls.Pruefung.PruefterminVerwalten(prf.Inventar, prf.PruefDefinition.ID, false);
                lPruefterminVerwalten.On_TerminGeendert += new EventHandler(pv_On_TerminGeendert);
                if (lPruefterminVerwalten.ShowDialog() == DialogResult.OK)
                {
                    PruefStatusChanged();
                }
            }
        }

        private void prüfterminLöschenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Prüftermin löschen 
            if (lvAnstehend.SelectedIndices.Count > 0)
            {
                // A tile without an inspection ends the handler without a message.
                Pruefung prf = (Pruefung)lvAnstehend.SelectedItems[0].Tag;
                if (prf == null)
                    return;
                // The tile's subitem texts tell whether a date is set; the text checked here is
                // the one AddPruefungToList writes when no scheduled date exists.
                foreach (ListViewItem.ListViewSubItem lSubItem in lvAnstehend.SelectedItems[0].SubItems)
                {
                    if (lSubItem.Text == "Kein Prüftermin festgelegt")
                    {
                        MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen6", GlobalDataPruefungen.Host.CultureInfo),
                        GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen7", GlobalDataPruefungen.Host.CultureInfo),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }

                // The confirmation text is the resource string with the inspection's next date
                // inserted.
                if (MessageBox.Show(string.Format(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen8", GlobalDataPruefungen.Host.CultureInfo),
                    prf.NaechsterPrueftermin.ToString())
                    , GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen7", GlobalDataPruefungen.Host.CultureInfo)
                    , MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The deletion is made under the current user's ID; on failure only the error
                    // message is shown and nothing else changes.
                    if (!_pruefungDB.DeletePruefTermin(inventar.ID, prf.PruefDefinition.ID, GlobalDataPruefungen.CurrentUser.ID))
                        MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen9", GlobalDataPruefungen.Host.CultureInfo),
                        GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen10", GlobalDataPruefungen.Host.CultureInfo),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                    {
                        // Content Model
                        IContentManager lContentManger = (IContentManager)GlobalDataPruefungen.Host.ServiceContainer.GetService(typeof(IContentManager));
                        // Without a registered content manager nothing is notified, and the view
                        // itself is not rebound here.
                        if (lContentManger != null)                        
                            lContentManger.BuinessObjectChanged(this, prf, "U"); 
                    }
                }
            }
        }




        /// <summary>
        /// Passes the dialog's sender on unchanged, so subscribers see the dialog rather than this
        /// control.
        /// </summary>
        void pv_On_TerminGeendert(object sender, EventArgs e)
        {
            if (PruefterminGeaendert != null)
                PruefterminGeaendert(sender, e);
        }

        /// <summary>
        /// The report button works only on a history selection, so it is enabled only while one
        /// exists.
        /// </summary>
        private void lvHistorie_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvHistorie.SelectedItems.Count > 0)
                tsBtnBericht.Enabled = true;
            else
                tsBtnBericht.Enabled = false;
        }

        private void cmTerminaender_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Without a selection the menu opens with whatever enabled state its items last had;
            // the history and evaluation items are never changed here.
            if (lvAnstehend.SelectedItems.Count > 0)
            {
                Pruefung prf = (Pruefung)lvAnstehend.SelectedItems[0].Tag;
                if (prf == null)
                    e.Cancel = true;
                nächstenTerminÄndernToolStripMenuItem.Enabled = true;
                prüfterminLöschenToolStripMenuItem.Enabled = true;
                // Changing or deleting a date is disabled for a definition outside its validity
                // period.
                if (!ServicesPruefungen.IsPruefDefGueltig(prf.PruefDefinition))
                {
                    nächstenTerminÄndernToolStripMenuItem.Enabled = false;
                    prüfterminLöschenToolStripMenuItem.Enabled = false;
                }
            }
        }

        /// <summary>
        /// One row per value, with value, date, user and step name; the table name is the same as
        /// in the detail report but the columns differ.
        /// </summary>
        private DataTable buildPruefschritteDatum(PruefungDatumWertDictionary pPruefungDatumWerte)
        {
            DataTable myTable = new DataTable();
            myTable.TableName = "TBL_PRUEFSCHRITTE";
            myTable.Columns.Add("Wert");
            myTable.Columns.Add("Datum");
            myTable.Columns.Add("Benutzer");
            myTable.Columns.Add("Pruefschritt");
            foreach (PruefungDatumWert item in pPruefungDatumWerte)
            {
                DataRow myItem = myTable.NewRow();
                myItem["Wert"] = item.Wert;
                myItem["Datum"] = item.Datum;
                myItem["Benutzer"] = item.Benutzer;
                myItem["Pruefschritt"] = item.SchrittName;
                myTable.Rows.Add(myItem);
            }
            return myTable;
        }

        /// <summary>
        /// A single row with the item's number and description and the given definition
        /// description.
        /// </summary>
        private DataTable buildInventardetails(string pBeschreibung)
        {
            DataTable myInventardetails = new DataTable();
            myInventardetails.TableName = "TBL_Inventardetails";
            myInventardetails.Columns.Add("InventarNr");
            myInventardetails.Columns.Add("Bezeichnung");
            myInventardetails.Columns.Add("Pruefdefinition");
            DataRow myDetail = myInventardetails.NewRow();
            myDetail["InventarNr"] = inventar.Nummer.ToString();
            myDetail["Bezeichnung"] = inventar.Bezeichnung.ToString();
            myDetail["Pruefdefinition"] = pBeschreibung;
            myInventardetails.Rows.Add(myDetail);
            return myInventardetails;
        }

        /// <summary>
        /// Builds an evaluation report over all cached inspections of the selected tile's
        /// definition, limited to the most recent dates the user picks in a dialog.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (lvAnstehend.SelectedIndices.Count > 0)
            {
                Pruefung prf = (Pruefung)lvAnstehend.SelectedItems[0].Tag;
                DataSet myDS = new DataSet("DSPruefungenAuswertungsErgebnisse");
                PruefungList pPruefungList = pruefungen;
                // Filters the cached list, so only inspections loaded at the last bind count.
                pPruefungList = pPruefungList.ByDefinition(prf.PruefDefinition);
                //Liste befüllen mit Schrittliste-> Datum-> Wert + Pruefer
                #region Build Pruefschritte
                if (pPruefungList.Count < 1)
                {
                    // Without any inspection of this definition there is nothing to evaluate.
                    MessageBox.Show(GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen11", GlobalDataPruefungen.Host.CultureInfo));
                    return;
                }

                PruefungDatumWertDictionary myPruefungDatumWerte = new PruefungDatumWertDictionary();
                List<string> myDatum = new List<string>();

                foreach (Pruefung pruef in pPruefungList)
                {
                    // Step values are loaded from the DB for each inspection, one query per
                    // inspection.
                    PruefungWertDB myPruefungWertDB = new PruefungWertDB(GlobalDataPruefungen.Host.DAL);
                    PruefungWertDictionary myPruefungWerte = myPruefungWertDB.GetPruefungWerte(pruef.ID);
                    foreach (PruefungWert itemWert in myPruefungWerte.Values)
                    {
                        // Each value is tagged with its inspection's short date string, the user's
                        // login and the step name.
                        PruefungDatumWert myPruefungDatumWert = new PruefungDatumWert(
                            itemWert.Wert, pruef.Datum.ToShortDateString(), pruef.Benutzer.LoginAccount, itemWert.SchrittName);
                        myPruefungDatumWerte.Add(myPruefungDatumWert);
                    }
                    // Dates are kept as distinct short date strings in list order, so two
                    // inspections on the same day share one entry.
                    if (!myDatum.Contains(pruef.Datum.ToShortDateString()))
                        myDatum.Add(pruef.Datum.ToShortDateString());
                }

                int iOriginalCount = myDatum.Count;
                // The dialog starts from the number of distinct dates; a cancelled dialog builds
                // no report.
                PruefungsDatum myFilterDialog = new PruefungsDatum(myDatum.Count);
                if (myFilterDialog.ShowDialog() == DialogResult.OK)
                {
                    // With 5 dates and a choice of 3, iDelta is 2 and the loop removes index 1 and
                    // then 0, so the first two entries go and the last three are kept; removing
                    // from the end keeps the lower indices stable. A choice above the count makes
                    // iDelta negative, and nothing is removed.
                    if (myFilterDialog.AnzahlDatum != iOriginalCount)
                    {
                        int iDelta = 0;
                        iDelta = iOriginalCount - myFilterDialog.AnzahlDatum;
                        for (int i = iDelta; i > 0; i--)
                            myDatum.RemoveAt(i - 1);
                        myPruefungDatumWerte = myPruefungDatumWerte.Filter(myDatum);
                    }
                #endregion

                    // Both tables go into one dataset for the evaluation report.
                    DataTable myPruefschritte = buildPruefschritteDatum(myPruefungDatumWerte);
                    DataTable myInventardetails = buildInventardetails(prf.PruefDefinition.Beschreibung);

                    myDS.Tables.Add(myPruefschritte);
                    myDS.Tables.Add(myInventardetails);
                    Hashtable hash = new Hashtable();

                    ServicesPruefungen.createContent_Report(
                    "Pruefungen.Pruefungen.Prüfungsauswertung",
                     hash, myDS);
                }
            }
        }


        #region Content Manager 

        /// <summary>
        /// Sender, object and action are ignored; every notice rebinds from the cached inspections.
        /// </summary>
        public void ObjectDataRefreshed(object sender, object businessObject, string pAction)
        {
            this.Aktualisiere(); 
        }
        #endregion

        #region Designer

        /// <summary>
        /// Holds the context menu and the image list, which Dispose releases with the control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ListView lvAnstehend;
        private System.Windows.Forms.ColumnHeader colDefinitionsbezeichnung;
        /// <summary>
        /// The designer loads four named images, but Load replaces them with the three the status
        /// code indexes.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ColumnHeader colStichtag;
        private System.Windows.Forms.ColumnHeader colStatus;
        private System.Windows.Forms.ListView lvHistorie;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ColumnHeader colBemerkung;
        private System.Windows.Forms.ToolStripButton tsBtnBericht;
        /// <summary>
        /// Context menu of the upper list; its Opening handler enables or disables the date items
        /// for the selected tile.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmTerminaender;
        private System.Windows.Forms.ToolStripMenuItem nächstenTerminÄndernToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsmiAllePruefungenZeigen;
        private System.Windows.Forms.ToolStripMenuItem prüfterminLöschenToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;

        /// <summary>
        /// Releases the designer components before the base control is disposed.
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
        /// Lays out the toolbar with the report button, the upper list in tile view with the
        /// context menu, and the lower list in detail view; both lists share imageList1 and single
        /// selection.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InventarPruefungen));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsBtnBericht = new System.Windows.Forms.ToolStripButton();
            this.lvAnstehend = new System.Windows.Forms.ListView();
            this.colDefinitionsbezeichnung = new System.Windows.Forms.ColumnHeader();
            this.colStichtag = new System.Windows.Forms.ColumnHeader();
            this.colStatus = new System.Windows.Forms.ColumnHeader();
            this.colBemerkung = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.cmTerminaender = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.nächstenTerminÄndernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.prüfterminLöschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiAllePruefungenZeigen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lvHistorie = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.toolStrip1.SuspendLayout();
            this.cmTerminaender.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnBericht});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsBtnBericht
            // 
            this.tsBtnBericht.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.tsBtnBericht, "tsBtnBericht");
            this.tsBtnBericht.Image = Properties.Resources.GlobalPrint;
            this.tsBtnBericht.Name = "tsBtnBericht";
            this.tsBtnBericht.Click += new System.EventHandler(this.tsBtnBericht_Click);
            // 
            // lvAnstehend
            // 
            this.lvAnstehend.BackColor = System.Drawing.SystemColors.Window;
            this.lvAnstehend.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDefinitionsbezeichnung,
            this.colStichtag,
            this.colStatus,
            this.colBemerkung,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.lvAnstehend.ContextMenuStrip = this.cmTerminaender;
            resources.ApplyResources(this.lvAnstehend, "lvAnstehend");
            this.lvAnstehend.FullRowSelect = true;
            this.lvAnstehend.GridLines = true;
            this.lvAnstehend.LargeImageList = this.imageList1;
            this.lvAnstehend.MultiSelect = false;
            this.lvAnstehend.Name = "lvAnstehend";
            this.lvAnstehend.ShowItemToolTips = true;
            this.lvAnstehend.SmallImageList = this.imageList1;
            this.lvAnstehend.TileSize = new System.Drawing.Size(400, 100);
            this.lvAnstehend.UseCompatibleStateImageBehavior = false;
            this.lvAnstehend.View = System.Windows.Forms.View.Tile;
            this.lvAnstehend.SelectedIndexChanged += new System.EventHandler(this.lvAnstehend_SelectedIndexChanged);
            this.lvAnstehend.DoubleClick += new System.EventHandler(this.lvAnstehend_DoubleClick);
            // 
            // colDefinitionsbezeichnung
            // 
            resources.ApplyResources(this.colDefinitionsbezeichnung, "colDefinitionsbezeichnung");
            // 
            // colStichtag
            // 
            resources.ApplyResources(this.colStichtag, "colStichtag");
            // 
            // colStatus
            // 
            resources.ApplyResources(this.colStatus, "colStatus");
            // 
            // colBemerkung
            // 
            resources.ApplyResources(this.colBemerkung, "colBemerkung");
            // 
            // cmTerminaender
            // 
            this.cmTerminaender.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nächstenTerminÄndernToolStripMenuItem,
            this.prüfterminLöschenToolStripMenuItem,
            this.toolStripSeparator1,
            this.tsmiAllePruefungenZeigen,
            this.toolStripSeparator2,
            this.toolStripMenuItem1});
            this.cmTerminaender.Name = "contextMenuStrip1";
            resources.ApplyResources(this.cmTerminaender, "cmTerminaender");
            this.cmTerminaender.Opening += new System.ComponentModel.CancelEventHandler(this.cmTerminaender_Opening);
            // 
            // nächstenTerminÄndernToolStripMenuItem
            // 
            this.nächstenTerminÄndernToolStripMenuItem.Name = "nächstenTerminÄndernToolStripMenuItem";
            resources.ApplyResources(this.nächstenTerminÄndernToolStripMenuItem, "nächstenTerminÄndernToolStripMenuItem");
            this.nächstenTerminÄndernToolStripMenuItem.Click += new System.EventHandler(this.nächstenPrüfterminÄndernToolStripMenuItem_Click);
            // 
            // prüfterminLöschenToolStripMenuItem
            // 
            this.prüfterminLöschenToolStripMenuItem.Name = "prüfterminLöschenToolStripMenuItem";
            resources.ApplyResources(this.prüfterminLöschenToolStripMenuItem, "prüfterminLöschenToolStripMenuItem");
            this.prüfterminLöschenToolStripMenuItem.Click += new System.EventHandler(this.prüfterminLöschenToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsmiAllePruefungenZeigen
            // 
            this.tsmiAllePruefungenZeigen.Name = "tsmiAllePruefungenZeigen";
            resources.ApplyResources(this.tsmiAllePruefungenZeigen, "tsmiAllePruefungenZeigen");
            this.tsmiAllePruefungenZeigen.Click += new System.EventHandler(this.tsmiAllePruefungenZeigen_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "warning_red.gif");
            this.imageList1.Images.SetKeyName(1, "rot.ico");
            this.imageList1.Images.SetKeyName(2, "gruen.ico");
            this.imageList1.Images.SetKeyName(3, "grau.ico");
            // 
            // lvHistorie
            // 
            this.lvHistorie.BackColor = System.Drawing.SystemColors.Window;
            this.lvHistorie.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            resources.ApplyResources(this.lvHistorie, "lvHistorie");
            this.lvHistorie.FullRowSelect = true;
            this.lvHistorie.GridLines = true;
            this.lvHistorie.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvHistorie.LargeImageList = this.imageList1;
            this.lvHistorie.MultiSelect = false;
            this.lvHistorie.Name = "lvHistorie";
            this.lvHistorie.ShowItemToolTips = true;
            this.lvHistorie.SmallImageList = this.imageList1;
            this.lvHistorie.TileSize = new System.Drawing.Size(600, 60);
            this.lvHistorie.UseCompatibleStateImageBehavior = false;
            this.lvHistorie.View = System.Windows.Forms.View.Details;
            this.lvHistorie.SelectedIndexChanged += new System.EventHandler(this.lvHistorie_SelectedIndexChanged);
            this.lvHistorie.DoubleClick += new System.EventHandler(this.lvHistorie_DoubleClick);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // InventarPruefungen
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.lvHistorie);
            this.Controls.Add(this.lvAnstehend);
            this.Controls.Add(this.toolStrip1);
            this.Name = "InventarPruefungen";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.InventarPruefungen_Paint);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.cmTerminaender.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
