/*
 * Contract between the Verbrauchsbuchung view and its controller. It covers barcode and
 * main-parameter input, cancelling a selected row, filter properties the view can read and write,
 * and the current selections, which are read-only. In the shown implementation, SetModel and
 * SetView must both be called before any other member is used.
 */
namespace VellaRen.Controllers
{
    using System;
    using System.Data;

    using ZenraVo.BLL;
    using VellaRen.BLL;
    using VellaRen.Models;
    using VellaRen.UserControls;
    using VellaRen.Views;

    public interface IVerbrauchsbuchungController
    {
        #region Properties
        AdditionalParamsBuilder AdditionalParamsBuilder { get; }

        bool OnlyOwnData { get; set; }
        DateTime? From { get; set; }
        DateTime? To { get; set; }
        object Standort { get; }
        Kostenstelle Kostenstelle { get; }
        Abteilung Abteilung { get; }
        #endregion

        #region Methods
        void SetBarcode(string barcode);
        void SetMainParameter(object parameter, Type type);
        void VerbrauchStornieren(DataRow selectedRow);
        #endregion

        void SetModel(IVerbrauchsbuchungModel pModel);

        void SetView(IVerbrauchsbuchungView pView);
    }
}
