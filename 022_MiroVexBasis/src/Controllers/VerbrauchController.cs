using MiroVex.Basis.Models;
using MiroVex.Basis.Views;

/// <summary>
/// Basiskomponenten für die Einsatzverbrauchsverwaltung
/// </summary>
namespace MiroVex.Basis.Controllers
{
    /// <summary>
    /// 
    /// </summary>
    public abstract class VerbrauchController:IVerbrauchController
    {
        /// <summary>
        /// 
        /// </summary>
        private IVerbrauchModel _model;
        /// <summary>
        /// 
        /// </summary>
        private IVerbrauchView _view;

        /// <summary>
        /// 
        /// </summary>
        /// <param name="pModel"></param>
        /// <param name="pView"></param>
        public VerbrauchController(IVerbrauchModel pModel, IVerbrauchView pView)
        {
            // Model and view may be null here; derived classes rely on SetModel and SetView to
            // supply them when the parameterless constructor is used.
            _model = pModel;
            _view = pView;
        }

        /// <summary>
        /// 
        /// </summary>
        public VerbrauchController()
        { 
        }

        /// <summary>
        /// Setzt das Model
        /// </summary>
        /// <param name="pVerbrauch"></param>
        public void SetModel(IVerbrauchModel pVerbrauch)
        {
            // The model is replaced without notice; observers registered on the old model stay
            // registered with it.
            _model = pVerbrauch;
        }
        /// <summary>
        /// Setzt die View
        /// </summary>
        /// <param name="pView"></param>
        public void SetView(IVerbrauchView pView)
        {
            // The view is replaced without being added to the model's observers; the caller has to
            // register it.
            _view = pView;
        }
    }
}
