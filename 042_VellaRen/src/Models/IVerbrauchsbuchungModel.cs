/*
 * Contract for the state and actions behind a Verbrauchsbuchung screen. It covers the loaded
 * Verbrauchsarten and data, filter values, the current selections a booking is made against,
 * booking and cancelling, and a list of observing views. Buchen and Stornieren report failure by
 * returning false, which the controller turns into error messages.
 */
namespace VellaRen.Models
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    using ZenraVo.BLL;
    using ZenraVo.BLL.Bestandsveraenderung;
    using VellaRen.Views;

    public interface IVerbrauchsbuchungModel
    {
        #region Properties
        string Name { get; set; }
        List<Verbrauchsart> Verbrauchsarten { get; }
        DataTable Verbrauchsdaten { get; }
        int DataCount { get; }

        DateTime? From { get; set; }
        DateTime? To { get; set; }
        object Criterion { get; set; }
        string CriterionValue { get; set; }

        bool OnlyOwnData { get; set; }
        object SelectedStandort { get; set; }
        Kostenstelle SelectedKostenstelle { get; set; }
        Abteilung SelectedAbteilung { get; set; }
        Inventar SelectedInventar { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// feldwerte maps field definition IDs to values; the controller fills it from additional
        /// parameters and mappings and always passes a menge of 1.
        /// </summary>
        bool Buchen(Dictionary<int, object> feldwerte, int menge);
        bool Stornieren(int verbrauchId, string bemerkung);
        #endregion

        #region Observer

        void AddObserver(IVerbrauchsbuchungView pView);
        void RemoveObserver(IVerbrauchsbuchungView pView);
        void NotifyObservers();

        #endregion
    }
}
