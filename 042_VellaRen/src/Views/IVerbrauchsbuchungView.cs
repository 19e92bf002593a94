/*
 * Contract a view implements to show messages, focus barcode entry and refresh from a model.
 */
namespace VellaRen.Views
{
    using VellaRen.Models;
    using System.Drawing;

    public interface IVerbrauchsbuchungView
    {
        bool IsCustomSqlErrorThrownEnabled { get; set; }
        /// <summary>
        /// The colour is nullable, so callers may pass none.
        /// </summary>
        void SendMessage(string message, Color? color);
        void SetBarcodeFocus();
        void Update(IVerbrauchsbuchungModel pModel);
    }
}
