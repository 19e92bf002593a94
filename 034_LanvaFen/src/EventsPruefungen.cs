/*
 * Collects the static events that let parts of the inspection module tell each other about
 * changes, such as changed rights, a changed cost-centre assignment, changed inventory relations,
 * or reloaded inspections, definitions and cost centres. Subscribers attach to the static events,
 * and a sender raises three of them through the helper methods at the end. The events are static,
 * so a handler stays attached until it is removed.
 */
using System;
using System.Collections.Generic;

namespace LanvaFen
{
    internal static class EventsPruefungen
    {
        #region delegates for events

        internal delegate void AbteilungenRightsChanged(object sender, EventArgs e);

        internal delegate void StandorteRightsChanged(object sender, EventArgs e);

        internal delegate void KostenstellenRightsChanged(object sender, EventArgs e);

        internal delegate void WarengruppenRightsChanged(object sender, EventArgs e);

        internal delegate void Kostenstellenzuweisung_Changed(int InventarID, int KostenstellenID);
        
        internal delegate void Inventarbeziehungen_changed(List<int> BetroffeneInventarIDs);

        internal delegate void PruefungenRefreshedDelegate(object sender, EventArgs e);

        internal delegate void PruefdefinitionenRefreshedDelegate(object sender, EventArgs e);
        internal delegate void KostenstellenRefreshedDelegate(object sender, EventArgs e);
        #endregion

        #region events

        internal static event KostenstellenRefreshedDelegate KostenstellenRefreshed;

        internal static event AbteilungenRightsChanged OnAbteilungenRightsChanged;

        internal static event KostenstellenRightsChanged OnKostenstellenRightsChanged;

        internal static event StandorteRightsChanged OnStandorteRightsChanged;

        internal static event WarengruppenRightsChanged OnWarengruppenRightsChanged;

        internal static event Kostenstellenzuweisung_Changed KostenstellenzuweisungChanged;

        internal static event Inventarbeziehungen_changed InventarbeziehungenChanged;

        internal static event PruefungenRefreshedDelegate PruefungenRefreshed;

        internal static event PruefdefinitionenRefreshedDelegate PruefdefinitionenRefreshed;
        #endregion


        #region Event - Implementierung

        /// <summary>
        /// Passes the same list instance to every subscriber, so a change a handler makes to the
        /// list is seen by the handlers called after it.
        /// </summary>
        internal static void InventarBeziehungen_initiateChange(List<int> Betroffene_InventarIDs)
        {
            // Without subscribers the event field is null, and invoking it would throw, so the
            // call is skipped.
            if (InventarbeziehungenChanged != null)
                InventarbeziehungenChanged(Betroffene_InventarIDs);
        }
        /// <summary>
        /// Tells subscribers that an inventory item now has a different cost centre, passing both
        /// ids unchanged; nothing happens without subscribers.
        /// </summary>
        internal static void Kostenstellen_initiateChange(int InventarID, int KostenstellenID)
        {
            if (KostenstellenzuweisungChanged != null)
            {
                KostenstellenzuweisungChanged(InventarID, KostenstellenID);
            }

        }

        /// <summary>
        /// Its signature matches (object, EventArgs), so it can itself be attached as a handler to
        /// another event and forwards that sender and e unchanged.
        /// </summary>
        internal static void Pruefungen_initiateRefresh(object sender, EventArgs e)
        {
            if (PruefungenRefreshed != null)
            {
                PruefungenRefreshed(sender, e);
            }
        }

        #endregion
    }
}
