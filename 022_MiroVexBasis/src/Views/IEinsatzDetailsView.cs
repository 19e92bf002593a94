using MiroVex.Basis.Models;

namespace MiroVex.Basis.Views
{
    /// <summary>
    /// Interface für Die BasisView der Einsatzdetails
    /// </summary>
    public interface IEinsatzDetailsView
    {
        /// <summary>
        /// Die aktuellen Daten aus einem übergebenen Messages holen
        /// </summary>
        /// <param name="pModel"></param>
        void Update(IEinsatzDetailsModel pModel);
    }
}
