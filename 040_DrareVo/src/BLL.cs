/*
 * Turns scanned barcodes into inventory relocation bookings. A decoded barcode either sets a
 * target (a location, a person or a cost centre) or names an inventory item, which is then moved
 * from where it is now to the current target, with an optional cost-centre change. The target
 * fields, m_Inventar and m_InventarStandort carry state from one scan to the next. When an item
 * sits at several locations or with several persons, it is parked until a following location or
 * person scan picks the source. Messages reach the UI only through InfoChanged, and storno
 * reverses a logged move by running the same booking path with source and target swapped.
 */
using System;
using System.Data;
using System.Collections.Generic;

using ZenraVo;
using ZenraVo.BLL;
using ZenraVo.DAL;

using ZenraVo.BLL;
using HuDIvRessourceManager.Contract;
using GarbeRa.Component;
using ZenraVo.DAL;

namespace DrareVo
{

    /// <summary>
    /// Targets, the pending item and the kept cost centre live in instance fields. One instance
    /// must therefore serve a whole scanning session for a pending source choice or a kept cost
    /// centre to carry over to the next scan.
    /// </summary>
    internal class BLL
    {

        #region private member variables

        /// <summary>
        /// Built over the same data access object as the other helpers; it turns a raw scanned
        /// string into a BarcodeData holding up to four decoded parts.
        /// </summary>
        private BarcodeReader BCReader;
        /// <summary>
        /// Used to load persons by ID, both for the sources of an item and for the persons named in
        /// history rows that storno reverses.
        /// </summary>
        private PersonalDB pdb;
        private KostenstellenDB kdb;
        /// <summary>
        /// Receives the user rights as well; supplies stock quantities, the current locations of an
        /// item and the checks that an item is still at its source.
        /// </summary>
        private InventarDB idb;
        /// <summary>
        /// Supplied by the caller; gives the location, person and history tables and the item
        /// inside a container location.
        /// </summary>
        private DBStandortwechsel DB;
        /// <summary>
        /// Records the actual moves under the host's BenutzerID, with or without a cost-centre
        /// change.
        /// </summary>
        private StandortWechsel SW;
        /// <summary>
        /// Taken from the host at construction and queried by hasRight for per-object "open"
        /// rights.
        /// </summary>
        private Rights ur;

        /// <summary>
        /// Number of units moved per booking, starting at 1. It is compared with the stock held at
        /// the source, and a smaller stock throws before anything is booked.
        /// </summary>
        private int m_Menge = 1;

        /// <summary>
        /// Only one of ZielStandort and ZielPersonal is non-null at a time, because each property
        /// setter clears the other.
        /// </summary>
        private Standort m_ZielStandort = null;
        private Personal m_ZielPersonal = null;
        /// <summary>
        /// Applied together with a move, or alone when no location or person target is set. Finish
        /// clears it after a booking unless m_ZielKostenstelle4ever is true.
        /// </summary>
        private Kostenstelle_mitGrund m_ZielKostenstelle = null;

        /// <summary>
        /// An item waiting for the user to choose which of its several locations or persons to move
        /// from. It is cleared by the one-argument processInventar overloads and at the end of
        /// storno.
        /// </summary>
        private Inventar m_Inventar = null;

        /// <summary>
        /// When true, the target cost centre survives Finish and applies to every later booking,
        /// not just the next one.
        /// </summary>
        private bool m_ZielKostenstelle4ever = false;
        /// <summary>
        /// Set to true only by an item scan that found more than one source. Every other scan path
        /// resets it, so only the scan directly after that one can serve as the source.
        /// </summary>
        private bool m_InventarStandort = false;

        #endregion


        #region events

        /// <summary>
        /// A scan first sends an empty text with pAppend false, and later parts of the same scan
        /// pass true. pAlert is true on the paths that report a problem or a refusal.
        /// </summary>
        internal delegate void InfoTextChangedEventHandler(string pText, bool pAppend, bool pAlert);
        internal event InfoTextChangedEventHandler InfoChanged;

        /// <summary>
        /// Raised by both target setters, including when a target is set to null.
        /// </summary>
        internal delegate void ZielChangedEventHandler();
        internal event ZielChangedEventHandler ZielChanged;

        internal delegate void KostenstelleChangedEventHandler();
        internal event KostenstelleChangedEventHandler KostenstelleChanged;

        /// <summary>
        /// Raised when a scan is ambiguous. Each BarcodeMemo carries a label, a display name and a
        /// BarcodeData.
        /// </summary>
        internal delegate void ChoiceEventHandler(List<BarcodeMemo> BarcodeMemoList);
        internal event ChoiceEventHandler Choice;

        /// <summary>
        /// Raised by Finish once a booking path has completed.
        /// </summary>
        internal delegate void FinishedEventHandler();
        internal event FinishedEventHandler Finished;

        #endregion


        #region internal methods

        /// <summary>
        /// Every helper is built over the one dal instance. The rights and the user ID are read
        /// from the host at this point, so they stay fixed for the lifetime of this object.
        /// </summary>
        internal BLL(DataAccessSQLClient dal, DBStandortwechsel db)
        {

            BCReader = new BarcodeReader(dal);
            ur = GlobalDataStandortwechsel.Host.UserRights;

            pdb = new PersonalDB(dal);
            kdb = new KostenstellenDB(dal);
            idb = new InventarDB(dal, ur);
            // The StandortWechsel gets the same InventarDB as the rest of the class, so stock
            // checks and moves go through one object.
            SW = new StandortWechsel(idb, GlobalDataStandortwechsel.Host.BenutzerID);

            DB = db;

        }


        internal Standort ZielStandort
        {
            get
            {
                return m_ZielStandort;
            }
            // Assigning a location discards any person target. Assigning null clears both.
            set
            {

                m_ZielStandort = value;
                m_ZielPersonal = null;
                // Invoked without a null check, so a handler must be attached before any target is
                // assigned, including the resets inside storno.
                ZielChanged.Invoke();
            }
        }

        internal Personal ZielPersonal
        {
            get
            {
                return m_ZielPersonal;
            }
            // The mirror of ZielStandort: assigning a person discards any location target.
            set
            {

                m_ZielPersonal = value;
                m_ZielStandort = null;
                ZielChanged.Invoke();
            }
        }

        internal int Menge
        {
            get
            {
                return m_Menge;
            }
            // No range check is made here; the only check on the value is the stock comparison in
            // processInventar.
            set
            {
                m_Menge = value;
            }
        }

        internal Kostenstelle_mitGrund ZielKostenstelle
        {
            get
            {
                return m_ZielKostenstelle;
            }
            // Raises KostenstelleChanged on every assignment, including the null assignments made
            // by Finish and storno.
            set
            {
                m_ZielKostenstelle = value;
                KostenstelleChanged.Invoke();
            }
        }

        internal bool ZielKostenstelle_fuer_alle
        {
            get
            {
                return m_ZielKostenstelle4ever;
            }
            // Toggling it raises KostenstelleChanged so that listeners can refresh the cost-centre
            // display.
            set
            {
                m_ZielKostenstelle4ever = value;
                KostenstelleChanged.Invoke();
            }
        }

        private Inventar Inventar
        {
            get
            {
                return m_Inventar;
            }
            set
            {
                m_Inventar = value;
            }
        }

        // Einen Barcode manuell neu scannen (Erneutes setzen des Ziels)
        public void RefreshBarcodeProcess(string pBarcode)
        {
            // Goes through the string overload, so the barcode is decoded and rights-filtered
            // again instead of reusing an earlier BarcodeData.
            processBarcode(pBarcode);
        }

        #endregion

        #region private methods

        /// <summary>
        /// Decodes the string and then drops each part the user may not open before dispatching.
        /// hasRight reports every refusal, so a barcode that decodes only to a forbidden location
        /// ends up with fewer parts, possibly none, and takes the no-match path after the refusal
        /// message.
        /// </summary>
        internal void processBarcode(string pBarcode)
        {

            // Clears the message area before this scan writes anything.
            InfoChanged.Invoke(("") // (danger: no linked resource)
                               , false, false);

            BarcodeData BCD = BCReader.decodeBarcode(pBarcode);

            // Parts of a type hasRight does not know about would be refused and deleted. Absent
            // parts are null and pass, because hasRight returns true for null.
            if (!hasRight(BCD.Standort, true)) BCD.deleteStandort();
            if (!hasRight(BCD.Personal, true)) BCD.deletePersonal();
            if (!hasRight(BCD.Kostenstelle, true)) BCD.deleteKostenstelle();
            if (!hasRight(BCD.Inventar, true)) BCD.deleteInventar();

            processBarcode(BCD);
        }

        /// <summary>
        /// Dispatches on the number of decoded parts: zero reports that nothing matched, more than
        /// one asks the user to choose through Choice, and exactly one runs the matching block
        /// below. Any path that does not park an item drops a pending source choice.
        /// </summary>
        internal void processBarcode(BarcodeData bcd)
        {

            // Only an unmodified BarcodeData clears the message area; a modified one keeps the
            // text that is already shown.
            if (!bcd.Modified) InfoChanged.Invoke(("") // (danger: no linked resource)
                                , false, false);

            if (bcd.Count == 0)
            {
                InfoChanged.Invoke(GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen1", GlobalDataStandortwechsel.Host.CultureInfo)
                                   , true, true);

                m_InventarStandort = false;
            }

            if (bcd.Count > 1)
            {
                InfoChanged.Invoke(GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen2", GlobalDataStandortwechsel.Host.CultureInfo)
                                               + "\r\n" + GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen3", GlobalDataStandortwechsel.Host.CultureInfo)
                                   , true, true);
                // Only the parts present are listed, in the order location, person, cost centre,
                // item. Each memo keeps a reference to the whole bcd.
                List<BarcodeMemo> BarcodeMemoList = new List<BarcodeMemo>();
                if (bcd.Standort != null) BarcodeMemoList.Add(new BarcodeMemo("Standort", bcd.Standort.BezeichnungKomplett, bcd));
                if (bcd.Personal != null) BarcodeMemoList.Add(new BarcodeMemo("Personal", bcd.Personal.BezeichnungKomplett, bcd));
                if (bcd.Kostenstelle != null) BarcodeMemoList.Add(new BarcodeMemo("Kostenstelle", bcd.Kostenstelle.BezeichnungKomplett, bcd));
                if (bcd.Inventar != null) BarcodeMemoList.Add(new BarcodeMemo("Inventar", bcd.Inventar.Bezeichnung, bcd));
                // Raised without a null check, so a handler must be attached before an ambiguous
                // barcode is processed.
                Choice.Invoke(BarcodeMemoList);

                m_InventarStandort = false;
            }

            if (bcd.Count == 1)
            {
                // A scanned location serves as the source for the parked item if one is pending,
                // and otherwise becomes the new target.
                if (bcd.Standort != null)
                {
                    // The location counts as a source only if it is one of the parked item's
                    // locations that the user may open. Otherwise, for example for a location the
                    // item is not at, it replaces the target through the else branch. Inventar is
                    // non-null here because it is set together with the flag.
                    if (m_InventarStandort && (getInventarStandorte(Inventar).Contains(bcd.Standort.ID)))
                    {
                        // With no target of any kind there is nowhere to move to. Only an alert is
                        // shown, and the flag is still cleared below, so the item must be scanned
                        // again.
                        if (ZielStandort == null && ZielPersonal == null && ZielKostenstelle == null)
                        {

                            InfoChanged.Invoke(("\r\n" + GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen4", GlobalDataStandortwechsel.Host.CultureInfo))
                                               , true, true);
                        }
                        else
                        {

                            InfoChanged.Invoke(GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen5", GlobalDataStandortwechsel.Host.CultureInfo)
                                                            + "\r\n" + GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen6", GlobalDataStandortwechsel.Host.CultureInfo)
                                               , true, false);
                            // Uses the parked item and this location as the source, then clears
                            // the parked item. The result is false only when checkGrund refuses
                            // the booking.
                            if (processInventar(bcd.Standort))
                                InfoChanged.Invoke(("\r\n" + GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen7", GlobalDataStandortwechsel.Host.CultureInfo))
                                                   , true, false);
                        }
                    }
                    else
                    {

                        InfoChanged.Invoke(GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen8", GlobalDataStandortwechsel.Host.CultureInfo)
                                                        + "\r\n" + GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen9", GlobalDataStandortwechsel.Host.CultureInfo)
                                                        + "\r\n" + GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen10", GlobalDataStandortwechsel.Host.CultureInfo)
                                           , true, false);
                        // Going through the property also clears any person target and raises
                        // ZielChanged.
                        ZielStandort = bcd.Standort;
                    }

                    // Cleared on both branches, so a parked item is never resolved by a second
                    // location scan.
                    m_InventarStandort = false;
                }

                // Same flow as for locations, with person sources taken from getInventarPersonal.
                // That list is not rights-filtered, so any person holding the parked item is
                // accepted as the source.
                if (bcd.Personal != null)
                {
                    if (m_InventarStandort && (getInventarPersonal(Inventar).Contains(bcd.Personal.ID)))
                    {
                        if (ZielStandort == null && ZielPersonal == null && ZielKostenstelle == null)
                        {

                            InfoChanged.Invoke(("\r\n" + GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen4", GlobalDataStandortwechsel.Host.CultureInfo))
                                               , true, true);
                        }
                        else
                        {

                            InfoChanged.Invoke(GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen5", GlobalDataStandortwechsel.Host.CultureInfo)
                                                            + "\r\n" + GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen6", GlobalDataStandortwechsel.Host.CultureInfo)
                                               , true, false);
                            if (processInventar(bcd.Personal))
                                InfoChanged.Invoke(("\r\n" + GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen7", GlobalDataStandortwechsel.Host.CultureInfo))
                                                   , true, false);
                        }
                    }
                    else
                    {

                        InfoChanged.Invoke(GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen11", GlobalDataStandortwechsel.Host.CultureInfo)
                                                        + "\r\n" + GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen9", GlobalDataStandortwechsel.Host.CultureInfo)
                                                        + "\r\n" + GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen10", GlobalDataStandortwechsel.Host.CultureInfo)
                                           , true, false);
                        ZielPersonal = bcd.Personal;
                    }

                    m_InventarStandort = false;
                }

                // A cost-centre scan only sets the target cost centre and leaves ZielStandort and
                // ZielPersonal alone, so it can be combined with a location or person target. The
                // message wording depends on whether the cost centre is kept for all bookings.
                if (bcd.Kostenstelle != null)
                {
                    string ausgabe = "Es wurde ein Kostenstellen-Barcode gescannt." //(danger: no linked resource)
                                                + "\r\n" + (ZielKostenstelle_fuer_alle ? "Das Ziel wurde angepaßt." : "Bei der nächsten Buchung wird ein Kostenstellenwechsel durchgeführt.") //(danger: no linked resource)
                                                + "\r\n" + "Scannen Sie weiter."; //(danger: no linked resource)

                    InfoChanged.Invoke(ausgabe, true, false);

                    // Assigning through the property raises KostenstelleChanged. This scan books
                    // nothing by itself.
                    ZielKostenstelle = bcd.Kostenstelle;

                    m_InventarStandort = false;
                }

                // An item scan books against whatever targets are currently set.
                if (bcd.Inventar != null)
                {
                    // An item scan with no target at all only produces an alert, and no booking is
                    // made.
                    if (ZielStandort == null && ZielPersonal == null && ZielKostenstelle == null)
                    {
                        InfoChanged.Invoke(GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen12", GlobalDataStandortwechsel.Host.CultureInfo)
                                                        + "\r\n" + "\r\n" + GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen13", GlobalDataStandortwechsel.Host.CultureInfo)
                                           , true, true);
                    }
                    else
                    {
                        InfoChanged.Invoke(GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen14", GlobalDataStandortwechsel.Host.CultureInfo)
                                                        + "\r\n" + "\"" + bcd.Inventar.Bezeichnung + "\"" //(danger: no linked resource)
                                           , true, false);

                        // A location or person target means a move. Otherwise the only target left
                        // is a cost centre, and only the item's cost centre is changed.
                        if (ZielStandort != null || ZielPersonal != null)
                        {
                            // Possible sources are the item's locations the user may open plus
                            // every person holding it.
                            StandortDictionary sd = getInventarStandorte(bcd.Inventar);
                            PersonalDictionary pd = getInventarPersonal(bcd.Inventar);

                            // No usable source is found, for example when the item's only location
                            // is one the user may not open. Nothing is moved.
                            if (sd.Count + pd.Count < 1)
                            {
                                InfoChanged.Invoke(("\r\n" + GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen15", GlobalDataStandortwechsel.Host.CultureInfo)
                                                                + "\r\n" + GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen16", GlobalDataStandortwechsel.Host.CultureInfo))
                                                   , true, true);

                                m_InventarStandort = false;
                            }

                            // A single source is used automatically. For example, an item at one
                            // permitted location and with no person gives sd.Count 1 and pd.Count
                            // 0, so it moves from that location.
                            if (sd.Count + pd.Count == 1)
                            {

                                InfoChanged.Invoke(("\r\n" + GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen6", GlobalDataStandortwechsel.Host.CultureInfo))
                                                   , true, false);
                                bool processed;
                                // With a total of one, ValuesSorted[0] of the non-empty dictionary
                                // is the only candidate.
                                if (sd.Count == 1) processed = processInventar(bcd.Inventar, sd.ValuesSorted[0]);
                                else processed = processInventar(bcd.Inventar, pd.ValuesSorted[0]);
                                if (processed)
                                    InfoChanged.Invoke(("\r\n" + GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen7", GlobalDataStandortwechsel.Host.CultureInfo))
                                                       , true, false);

                                m_InventarStandort = false;
                            }

                            // With two or more sources the item is parked and the flag is raised.
                            // The user is then offered the sources, and the next location or
                            // person scan that matches one of them completes the move.
                            if (sd.Count + pd.Count > 1)
                            {
                                Inventar = bcd.Inventar;

                                m_InventarStandort = true;

                                InfoChanged.Invoke(GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen17", GlobalDataStandortwechsel.Host.CultureInfo)
                                                                + "\r\n" + GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen18", GlobalDataStandortwechsel.Host.CultureInfo)
                                                                , true, true);

                                List<BarcodeMemo> BarcodeMemoList = new List<BarcodeMemo>();
                                // Each memo wraps a BarcodeData that carries only that one
                                // candidate, so a chosen memo names a single location or person.
                                foreach (Standort s in sd.Values) BarcodeMemoList.Add(new BarcodeMemo("Standorte", s.BezeichnungKomplett, new BarcodeData(s, null, null, null)));
                                foreach (Personal p in pd.Values) BarcodeMemoList.Add(new BarcodeMemo("Personal", p.BezeichnungKomplett, new BarcodeData(null, p, null, null)));
                                Choice.Invoke(BarcodeMemoList);
                            }
                        }
                        else
                        {
                            // ZielKostenstelle is non-null here because of the check at the top of
                            // this block. A change is made only when the item has no cost centre
                            // or a different one. An equal ID gives a message without calling
                            // Finish, so the target cost centre stays set.
                            if (bcd.Inventar.Kostenstelle == null || bcd.Inventar.Kostenstelle.ID != ZielKostenstelle.ID)
                            {
                                InfoChanged.Invoke(("\r\n" + GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen19", GlobalDataStandortwechsel.Host.CultureInfo))
                                                   , true, false);
                                // The result is not used; a refusal by checkGrund has already been
                                // reported.
                                processInventarKst(bcd.Inventar);
                            }
                            else InfoChanged.Invoke(("\r\n" + GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen20", GlobalDataStandortwechsel.Host.CultureInfo))
                                                        , true, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the user's right on one business object, with null counting as allowed so absent
        /// barcode parts pass. Dispatch compares exact runtime types, so each type needs its own
        /// branch. Any other type is refused. pReport only controls whether a refusal is reported
        /// and never changes the result.
        /// </summary>
        private bool hasRight(object pObject, bool pReport)
        {
            if (pObject == null) return true;

            if (pObject.GetType() == typeof(Abteilung))
            {
                Abteilung abteilung = (Abteilung)pObject;
                // Rights are looked up by type name, the action "open" and the object's ID as
                // text.
                bool right = ur.hasObjectRight("ZenraVo.BLL.Abteilung", "open", abteilung.ID.ToString());
                if (!right & pReport) InfoChanged.Invoke((GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen21", GlobalDataStandortwechsel.Host.CultureInfo) + abteilung.Bezeichnung
                                                                     + GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen22", GlobalDataStandortwechsel.Host.CultureInfo))
                                                       , true, true);

                return right;
            }

            if (pObject.GetType() == typeof(Warengruppe))
            {
                Warengruppe warengruppe = (Warengruppe)pObject;
                bool right = ur.hasObjectRight("ZenraVo.BLL.Warengruppe", "open", warengruppe.ID.ToString());
                if (!right & pReport) InfoChanged.Invoke((GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen23", GlobalDataStandortwechsel.Host.CultureInfo) + warengruppe.Bezeichnung
                                                                     + GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen22", GlobalDataStandortwechsel.Host.CultureInfo))
                                                       , true, true);

                return right;
            }

            if (pObject.GetType() == typeof(Kostenstelle))
            {
                Kostenstelle kostenstelle = (Kostenstelle)pObject;
                bool right = ur.hasObjectRight("ZenraVo.BLL.Kostenstelle", "open", kostenstelle.ID.ToString());
                if (!right & pReport) InfoChanged.Invoke((GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen24", GlobalDataStandortwechsel.Host.CultureInfo) + kostenstelle.Bezeichnung
                                                                     + GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen22", GlobalDataStandortwechsel.Host.CultureInfo))
                                                       , true, true);

                return right;
            }

            if (pObject.GetType() == typeof(Kostenstelle_mitGrund))
            {
                Kostenstelle_mitGrund kostenstelle = (Kostenstelle_mitGrund)pObject;
                // A cost centre with a reason is checked under the plain cost-centre type name and
                // its ID, so both forms share one right.
                bool right = ur.hasObjectRight("ZenraVo.BLL.Kostenstelle", "open", kostenstelle.ID.ToString());
                if (!right & pReport) InfoChanged.Invoke((GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen24", GlobalDataStandortwechsel.Host.CultureInfo) + kostenstelle.Bezeichnung
                                                                     + GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen22", GlobalDataStandortwechsel.Host.CultureInfo))
                                                       , true, true);

                return right;
            }

            if (pObject.GetType() == typeof(Standort))
            {
                Standort standort = (Standort)pObject;
                // A container location is judged by the item it contains, through the Inventar
                // branch. If that lookup yields null, the null rule grants the right.
                if (standort.IstContainer) return hasRight(DB.getContainerInventar(standort), pReport);

                bool right = ur.hasObjectRight("ZenraVo.BLL.Standort", "open", standort.ID.ToString());
                if (!right & pReport) InfoChanged.Invoke((GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen25", GlobalDataStandortwechsel.Host.CultureInfo) + standort.Bezeichnung
                                                                     + GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen22", GlobalDataStandortwechsel.Host.CultureInfo))
                                                       , true, true);

                return right;
            }

            // Persons are allowed unconditionally, so person parts are never removed from a
            // barcode.
            if (pObject.GetType() == typeof(Personal))
            {
                //Personen dürfen generell zugewiesen werden
                return true;
            }

            if (pObject.GetType() == typeof(Inventar))
            {
                Inventar inventar = (Inventar)pObject;

                // All three checks run before they are combined, and the & at the end does not
                // short-circuit, so every missing right is reported rather than only the first
                // one.
                bool rigAbteilung = hasRight(inventar.Abteilung, pReport);
                bool rigKostenstelle = hasRight(inventar.Kostenstelle, pReport);
                bool rigWarengruppe = hasRight(inventar.Warengruppe, pReport);

                bool rigStandort = true;
                // The item's current location matters only when a location or person target is
                // set. A cost-centre-only change skips this check.
                if (ZielStandort != null || ZielPersonal != null)
                {
                    List<InventarStandort> inventarStandorte = idb.getStandorteByInventar(inventar.ID);
                    if (inventarStandorte.Count == 1)
                    { //objekt ist zur Zeit auf genau einem Standort, sonst soll das Ziel egal sein
                        InventarStandort inventarStandort = inventarStandorte[0];
                        // The ID is resolved through the host's location dictionary before the
                        // location rights are checked.
                        Standort standortAktuell = GlobalDataStandortwechsel.Host.Standorte[inventarStandort.StandortID];
                        rigStandort = hasRight(standortAktuell, pReport);
                    }
                }

                return rigAbteilung & rigKostenstelle & rigWarengruppe & rigStandort;
            }

            // Reports the refused type by its class name.
            if (pReport) InfoChanged.Invoke((GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen26", GlobalDataStandortwechsel.Host.CultureInfo) + pObject.GetType().Name
                                                         + GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen27", GlobalDataStandortwechsel.Host.CultureInfo))
                                           , true, true);
            return false;
        }

        /// <summary>
        /// Collects the item's current locations from the location table, resolving each ID through
        /// the host dictionary. Locations the user may not open are left out without any message,
        /// because pReport is false.
        /// </summary>
        private StandortDictionary getInventarStandorte(Inventar pInventar)
        {

            StandortDictionary aStandortDictionary = GlobalDataStandortwechsel.Host.Standorte;
            DataTable aTable = DB.getInventarStandorte(pInventar);

            StandortDictionary resultList = new StandortDictionary();
            for (int i = 0; i < aTable.Rows.Count; i++)
            {
                int lStandortID = Convert.ToInt32(aTable.Rows[i]["StandortID"]);
                if (hasRight(aStandortDictionary[lStandortID], false)) resultList.Add(lStandortID, aStandortDictionary[lStandortID]);
            }

            return resultList;
        }

        /// <summary>
        /// Loads every person holding the item, one lookup per row, with no rights filter.
        /// </summary>
        private PersonalDictionary getInventarPersonal(Inventar pInventar)
        {

            DataTable aTable = DB.getInventarPersonal(pInventar);

            PersonalDictionary resultList = new PersonalDictionary();
            for (int i = 0; i < aTable.Rows.Count; i++)
            {
                int lPersonalID = Convert.ToInt32(aTable.Rows[i]["PersonalID"]);
                resultList.Add(lPersonalID, pdb.GetPersonal(lPersonalID));
            }

            return resultList;
        }

        /// <summary>
        /// Completes a parked choice with the scanned location as the source. Inventar is cleared
        /// afterwards whether the booking succeeded or was refused, but an exception from the inner
        /// call leaves it set.
        /// </summary>
        private bool processInventar(Standort pStandort)
        {
            bool result = processInventar(Inventar, pStandort);
            Inventar = null;
            return result;
        }

        /// <summary>
        /// The person counterpart of the overload above, with the same clearing behaviour.
        /// </summary>
        private bool processInventar(Personal pPersonal)
        {
            bool result = processInventar(Inventar, pPersonal);
            Inventar = null;
            return result;
        }

        /// <summary>
        /// Moves Menge units of the item from a location to the current target, changing the cost
        /// centre at the same time if one is set. It throws on a null item or too little stock at
        /// the source, and returns false only when checkGrund refuses. A null source falls back to
        /// a cost-centre-only change.
        /// </summary>
        private bool processInventar(Inventar pInventar, Standort pQuellStandort)
        {
            if (pInventar == null) throw new Exception(GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen28", GlobalDataStandortwechsel.Host.CultureInfo));
            // The reason check runs before the stock check, so a refusal books nothing and throws
            // nothing.
            if (!checkGrund()) return false;

            // Standortswechsel von einem Standort aus
            if (pQuellStandort != null)
            {
                // Standort-Check
                if (idb.getInventarMengeStandort(pInventar.ID, pQuellStandort.ID) < Menge)
                    throw new Exception(GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen29", GlobalDataStandortwechsel.Host.CultureInfo));

                // Standortswechsel mit Kostenstellenwechsel
                if (ZielKostenstelle != null)
                {
                    // Moving to the location the item is already at books nothing and shows a
                    // message, yet still reaches Finish and returns true.
                    if (ZielStandort != null)
                    {
                        if (pQuellStandort.ID != ZielStandort.ID)
                        {
                            // The reason ID is passed only when the target cost centre carries a
                            // reason, and null otherwise.
                            SW.Do_StandortWechselMitKST(pInventar.ID, pQuellStandort, ZielStandort, Menge, "mit Kostenstellenwechsel", ZielKostenstelle.ID, ZielKostenstelle.Grund == null ? (int?)null : ZielKostenstelle.Grund.ID);

                            InfoChanged.Invoke(GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen30", GlobalDataStandortwechsel.Host.CultureInfo)
                                               , true, false);
                        }
                        else InfoChanged.Invoke(GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen31", GlobalDataStandortwechsel.Host.CultureInfo)
                                                , true, false);
                    }

                    // A person target has no same-holder check here, because the source is a
                    // location.
                    if (ZielPersonal != null)
                    {
                        SW.Do_StandortWechselMitKST(pInventar.ID, pQuellStandort, ZielPersonal, Menge, "mit Kostenstellenwechsel", ZielKostenstelle.ID, ZielKostenstelle.Grund == null ? (int?)null : ZielKostenstelle.Grund.ID);

                        InfoChanged.Invoke(GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen32", GlobalDataStandortwechsel.Host.CultureInfo)
                                           , true, false);
                    }
                }


                // Standortswechsel ohne Kostenstellenwechsel
                else
                {
                    if (ZielStandort != null)
                    {
                        if (pQuellStandort.ID != ZielStandort.ID)
                        {
                            SW.Do_StandortWechsel(pInventar.ID, pQuellStandort, ZielStandort, Menge, null);
                            InfoChanged.Invoke(GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen30", GlobalDataStandortwechsel.Host.CultureInfo)
                                               , true, false);
                        }
                        else InfoChanged.Invoke(GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen31", GlobalDataStandortwechsel.Host.CultureInfo)
                                                , true, false);
                    }

                    if (ZielPersonal != null)
                    {
                        SW.Do_StandortWechsel(pInventar.ID, pQuellStandort, ZielPersonal, Menge, null);
                        InfoChanged.Invoke(GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen32", GlobalDataStandortwechsel.Host.CultureInfo)
                                           , true, false);
                    }
                }

                // Reached on every path with a source, including a same-location scan where
                // nothing was booked, so a one-shot cost centre is cleared in that case too.
                Finish(pInventar);
                return true;
            }

            // Kein Quellstandort angegeben, also probieren, ob ein Kostenstellenwechsel funktioniert!
            else
            {
                return processInventarKst(pInventar);
            }
        }

        /// <summary>
        /// The mirror of the location overload, with a person as the source and the stock checked
        /// per person.
        /// </summary>
        private bool processInventar(Inventar pInventar, Personal pQuellPersonal)
        {
            if (pInventar == null) throw new Exception(GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen28", GlobalDataStandortwechsel.Host.CultureInfo));
            if (!checkGrund()) return false;

            // Standortswechsel von einem Personal aus
            if (pQuellPersonal != null)
            {
                // Personal-Check
                if (idb.GetInventarMengePersonal(pInventar.ID, pQuellPersonal.ID) < Menge)
                    throw new Exception(GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen29", GlobalDataStandortwechsel.Host.CultureInfo));

                // Standortswechsel mit Kostenstellenwechsel
                if (ZielKostenstelle != null)
                {
                    if (ZielPersonal != null)
                    {
                        // The same-holder comparison applies to a person target here, because the
                        // source is a person.
                        if (pQuellPersonal.ID != ZielPersonal.ID)
                        {
                            SW.Do_StandortWechselMitKST(pInventar.ID, pQuellPersonal, ZielPersonal, Menge, "mit Kostenstellenwechsel", ZielKostenstelle.ID, ZielKostenstelle.Grund == null ? (int?)null : ZielKostenstelle.Grund.ID);
                            InfoChanged.Invoke(GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen33", GlobalDataStandortwechsel.Host.CultureInfo)
                                               , true, false);
                        }
                        else InfoChanged.Invoke(GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen31", GlobalDataStandortwechsel.Host.CultureInfo)
                                                , true, false);
                    }

                    if (ZielStandort != null)
                    {
                        SW.Do_StandortWechselMitKST(pInventar.ID, pQuellPersonal, ZielStandort, Menge, "mit Kostenstellenwechsel", ZielKostenstelle.ID, ZielKostenstelle.Grund == null ? (int?)null : ZielKostenstelle.Grund.ID);
                        InfoChanged.Invoke(GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen34", GlobalDataStandortwechsel.Host.CultureInfo)
                                           , true, false);
                    }
                }

                // Standortswechsel ohne Kostenstellenwechsel
                else
                {
                    if (ZielPersonal != null)
                    {
                        if (pQuellPersonal.ID != ZielPersonal.ID)
                        {
                            SW.Do_StandortWechsel(pInventar.ID, pQuellPersonal, ZielPersonal, Menge, null);
                            InfoChanged.Invoke(GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen33", GlobalDataStandortwechsel.Host.CultureInfo)
                                               , true, false);
                        }
                        else InfoChanged.Invoke(GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen31", GlobalDataStandortwechsel.Host.CultureInfo)
                                                , true, false);
                    }

                    if (ZielStandort != null)
                    {
                        SW.Do_StandortWechsel(pInventar.ID, pQuellPersonal, ZielStandort, Menge, null);
                        InfoChanged.Invoke(GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen34", GlobalDataStandortwechsel.Host.CultureInfo)
                                           , true, false);
                    }
                }

                Finish(pInventar);
                return true;
            }

            // Kein Quellstandort angegeben, also probieren, ob ein Kostenstellenwechsel funktioniert!
            else
            {
                // Without a source person only the cost centre can change.
                return processInventarKst(pInventar);
            }
        }

        /// <summary>
        /// Changes only the item's cost centre. When no target cost centre is set, nothing is
        /// booked, yet Finish still runs and true is returned.
        /// </summary>
        private bool processInventarKst(Inventar pInventar)
        {
            if (pInventar == null) throw new Exception(GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen28", GlobalDataStandortwechsel.Host.CultureInfo));
            if (!checkGrund()) return false;

            // Kotenstellenwechsel
            if (ZielKostenstelle != null)
            {
                // An item without a cost centre always counts as different, so it receives the
                // target.
                if (pInventar.Kostenstelle == null || pInventar.Kostenstelle.ID != ZielKostenstelle.ID)
                {
                    // -1 is passed when the target cost centre has no reason.
                    int lGrundID = ZielKostenstelle.Grund == null ? -1 : ZielKostenstelle.Grund.ID;
                    kdb.UpdateInventar_Kostenstelle(pInventar.ID, ZielKostenstelle.ID, lGrundID, GlobalDataStandortwechsel.Host.BenutzerID);

                    InfoChanged.Invoke(GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen35", GlobalDataStandortwechsel.Host.CultureInfo)
                                       , true, false);
                }
                else InfoChanged.Invoke(GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen36", GlobalDataStandortwechsel.Host.CultureInfo)
                                        , true, false);
            }

            Finish(pInventar);
            return true;
        }

        /// <summary>
        /// Clears a one-shot cost centre before broadcasting the changed item and raising Finished,
        /// so listeners already see the cleared target.
        /// </summary>
        private void Finish(Inventar pInventar)
        {

            if (ZielKostenstelle != null && !ZielKostenstelle_fuer_alle) ZielKostenstelle = null;
            GlobalDataStandortwechsel.broadcastUpdate(this, pInventar);
            Finished.Invoke();
        }

        /// <summary>
        /// When reasons are enforced, a booking needs a target cost centre with a reason, even for
        /// a pure move. The refusal messages pass append false and so replace the text shown.
        /// </summary>
        private bool checkGrund()
        {
            if (!GlobalDataStandortwechsel.GrundErzwingen()) return true;

            if (ZielKostenstelle == null)
            {
                InfoChanged.Invoke(GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen37", GlobalDataStandortwechsel.Host.CultureInfo)
                                   , false, true);
                return false;
            }

            if (ZielKostenstelle.Grund == null)
            {
                InfoChanged.Invoke(GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen38", GlobalDataStandortwechsel.Host.CultureInfo)
                                   , false, true);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reverses a logged move or cost-centre change. The row's new holder becomes the source,
        /// and its old holder or old cost centre becomes the target. The item is loaded into
        /// Inventar, the normal booking path runs, and the method ends by resetting the targets and
        /// the parked item.
        /// </summary>
        public void storno(int HistorieID)
        {

            DataRow hDR = DB.getHistorieItem(HistorieID);

            string lTabelle = Convert.ToString(hDR["Tabelle"]);
            string lAktion = Convert.ToString(hDR["Aktion"]);
            string lSpalte = Convert.ToString(hDR["Spalte"]);
            string lAlteWert = Convert.ToString(hDR["AlterWert"]);
            string lNeueWert = Convert.ToString(hDR["NeuerWert"]);

            // The history row's PK is the item's ID. The pending flag is dropped so that no
            // earlier choice interferes.
            Inventar = idb.getInventar(Convert.ToInt32(hDR["PK"]));
            m_InventarStandort = false;
            if (!hasRight(Inventar, true)) return;

            // A move between two persons is logged under TBL_INVENTAR_PERSONAL (as the history views read it).
            if ((lTabelle.Equals("TBL_INVENTAR_STANDORTE") || lTabelle.Equals("TBL_INVENTAR_PERSONAL")) && lAktion.StartsWith("SW"))
            {
                // A reversal of a move carries no cost-centre change. With reasons enforced,
                // checkGrund therefore refuses it.
                ZielKostenstelle = null;
                // Only the first ';'-separated field of each value is used as the ID; for example
                // "12;x" gives 12.
                int lAltID = Convert.ToInt32(lAlteWert.Split(';')[0]);
                int lNeuID = Convert.ToInt32(lNeueWert.Split(';')[0]);

                // As the lookups in each case show, the third letter of the code gives the kind of
                // the old holder and the fourth the kind of the new one: P is a person and S is a
                // location.
                switch (lAktion)
                {
                    case "SWPP":
                        {
                            Personal personalAlt = pdb.GetPersonal(lNeuID);
                            Personal personalNeu = pdb.GetPersonal(lAltID);
                            ZielPersonal = personalNeu;
                            // Checks that the item is still with the person it was moved to before
                            // trying to move it back.
                            if (!idb.check_Personal_OnIventar(personalAlt.ID, Inventar.ID, 0))
                            {
                                InfoChanged.Invoke(GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen39", GlobalDataStandortwechsel.Host.CultureInfo)
                                               , false, true);
                                break;
                            }
                            // The person target always passes hasRight. processInventar uses the
                            // Inventar loaded above and clears it afterwards.
                            if (hasRight(personalNeu, true)) processInventar(personalAlt);
                            break;
                        }

                    case "SWPS":
                        {
                            Standort standortAlt = DB.getStandort(lNeuID);
                            Personal personalNeu = pdb.GetPersonal(lAltID);
                            ZielPersonal = personalNeu;
                            if (!idb.check_Standort_OnIventar(standortAlt.ID, Inventar.ID, 0))
                            {
                                InfoChanged.Invoke(GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen40", GlobalDataStandortwechsel.Host.CultureInfo)
                                               , false, true);
                                break;
                            }
                            // Reversing a move from a person to a location: the item goes back
                            // from that location to the person.
                            if (hasRight(personalNeu, true)) processInventar(standortAlt);
                            break;
                        }

                    case "SWSP":
                        {
                            Personal personalAlt = pdb.GetPersonal(lNeuID);
                            Standort standortNeu = DB.getStandort(lAltID);
                            ZielStandort = standortNeu;
                            if (!idb.check_Personal_OnIventar(personalAlt.ID, Inventar.ID, 0))
                            {
                                InfoChanged.Invoke(GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen39", GlobalDataStandortwechsel.Host.CultureInfo)
                                               , false, true);
                                break;
                            }
                            // The location the item returns to must be one the user may open.
                            if (hasRight(standortNeu, true)) processInventar(personalAlt);
                            break;
                        }

                    case "SWSS":
                        {
                            Standort standortAlt = DB.getStandort(lNeuID);
                            Standort standortNeu = DB.getStandort(lAltID);
                            ZielStandort = standortNeu;
                            if (!idb.check_Standort_OnIventar(standortAlt.ID, Inventar.ID, 0))
                            {
                                InfoChanged.Invoke(GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen40", GlobalDataStandortwechsel.Host.CultureInfo)
                                               , false, true);
                                break;
                            }
                            if (hasRight(standortNeu, true)) processInventar(standortAlt);
                            break;
                        }

                    // An unknown move code is reported with the code itself appended.
                    default: InfoChanged.Invoke(GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen41", GlobalDataStandortwechsel.Host.CultureInfo) + lAktion + "'"
                                                        , false, true); break;
                }
            }

            // Reverses a cost-centre change by making the old cost centre the target, but only
            // while the item still has the cost centre the history row set.
            if (lTabelle.Equals("TBL_INVENTAR") && lSpalte.Equals("KostenstellenID"))
            {
                int lAltID = Convert.ToInt32(lAlteWert);
                int lNeuID = Convert.ToInt32(lNeueWert);

                ZielStandort = null;
                // The restored target has no reason, so checkGrund refuses it when reasons are
                // enforced.
                ZielKostenstelle = new Kostenstelle_mitGrund(kdb.GetKostenstelle(lAltID), null);

                if (Inventar.Kostenstelle.ID != lNeuID) InfoChanged.Invoke(GlobalDataStandortwechsel.ResourceManagerService.Get(GlobalDataStandortwechsel.CodeKey).GetString("Autogen42", GlobalDataStandortwechsel.Host.CultureInfo)
                                                           , false, true);
                else if (hasRight(ZielKostenstelle, true)) processInventarKst(Inventar);
            }

            // Resets the targets and the parked item, raising ZielChanged and KostenstelleChanged,
            // so the session does not keep the reversal's targets.
            ZielStandort = null;
            ZielKostenstelle = null;
            Inventar = null;

        }

        #endregion

    }
}
