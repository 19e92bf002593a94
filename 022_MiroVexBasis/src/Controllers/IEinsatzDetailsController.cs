using MiroVex.BLL;
using MiroVex.Basis.Views;

namespace MiroVex.Basis.Controllers
{
    using MiroVex.Basis.Models;
    using System.Data;
    using ZenraVo.CTR;
    

    /// <summary>
    /// Interface für den Basiscontroller der Einsatzdetails
    /// </summary>
    public interface IEinsatzDetailsController
    {
        /// <summary>
        /// Baumspalten erzeugen
        /// </summary>
        /// <param name="pTree"></param>
        void BuildTreeColumns(VirtualTree pTree);

        /// <summary>
        /// Verbrauch hinzufügen
        /// </summary>
        /// <param name="pSelectedRow"></param>
        void VerbrauchHinzufuegen(DataRow pSelectedRow);

        /// <summary>
        /// Verbrauch löschen
        /// </summary>
        /// <param name="pSelectedRow"></param>
        void VerbrauchLoeschen(DataRow pSelectedRow);

        /// <summary>
        /// Gibt das Model an den Controller. Hier für Dependency Injection
        /// </summary>
        /// <param name="pEinsatzDetailsModel"></param>
        void SetModel(IEinsatzDetailsModel pEinsatzDetailsModel);

        /// <summary>
        /// Gibt die View and den Controller. Hier für Dependency Injection
        /// </summary>
        /// <param name="pEinsatzDetailsView"></param>
        void SetView(IEinsatzDetailsView pEinsatzDetailsView);
    }
}
