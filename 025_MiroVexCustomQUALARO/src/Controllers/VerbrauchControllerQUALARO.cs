/*
 * Subclasses the base VerbrauchController without adding members; both constructors only hand
 * construction to the base class.
 */
namespace MiroVex.Custom.QUALARO.Controllers
{
    using MiroVex.Basis;
    using MiroVex.Basis.Models;
    using MiroVex.Basis.Views;

    class VerbrauchControllerQUALARO : MiroVex.Basis.Controllers.VerbrauchController
    {
        /// <summary>
        /// Passes model and view unchanged to the base constructor.
        /// </summary>
        public VerbrauchControllerQUALARO(IVerbrauchModel pModel, IVerbrauchView pView) : base(pModel, pView)
        {
        }

        /// <summary>
        /// Implicitly runs the base class's parameterless constructor.
        /// </summary>
        public VerbrauchControllerQUALARO()
        {
        }
    }
}
