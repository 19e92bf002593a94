namespace MiroVex.Basis.Views
{
    using MiroVex.BLL;
    using MiroVex.Basis.Models;

    /// <summary>
    /// 
    /// </summary>
    public interface IVerbrauchDetailsView
    {
        /// <summary>
        /// Sichtbarkeit des Buttons, der das Barcode zuweisungsform öffnet.
        /// </summary>
        /// <param name="trueFALSE"></param>
        void SetBarcodeZuweisungButtonVisibility(bool trueFALSE);

        /// <summary>
        /// Schließt die Form ohne zu speichern
        /// </summary>
        void Close();
        /// <summary>
        /// Update der View über das Model.
        /// </summary>
        /// <param name="pModel"></param>
        void Update(IVerbrauchDetailsModel pModel);
    }
}
