namespace MiroVex.Custom.QUALARO
{
    /// <summary>
    /// Entry point of the QUALARO add-on: each property hands the host a customer-specific model,
    /// view or controller in place of the basis implementation.
    /// </summary>
    public class CustomAdaption : ICustom.ICustomAdaption
    {
        public CustomAdaption()
        {
            
        }

        /// <summary>
        /// Anpassung VerbrauchModel für QUALARO
        /// </summary>
        public MiroVex.Basis.Models.IVerbrauchModel VerbrauchModel
        {
            // Every get builds a new instance, so callers sharing one model must keep the
            // reference they received instead of reading the property again.
            get { return new Models.VerbrauchModelQUALARO("VerbrauchModelQUALARO"); }
        }

        /// <summary>
        /// Anpassung VerbrauchView für QUALARO
        /// </summary>
        public MiroVex.Basis.Views.IVerbrauchView VerbrauchView
        {
            get { return new Views.VerbrauchViewQUALARO(); }
        }

        /// <summary>
        /// Anpassung VerbrauchDetails-Model für QUALARO
        /// </summary>
        public MiroVex.Basis.Models.IVerbrauchDetailsModel VerbrauchModelDetails
        {
            get { return new Models.VerbrauchDetailsQUALARO("VerbrauchDetailsModellQUALARO"); }
        }

        /// <summary>
        /// Anpassung EinsatzDetails-Controller für QUALARO
        /// </summary>
        public MiroVex.Basis.Controllers.IEinsatzDetailsController EinsatzDetailsController
        {
            get { return new Controllers.EinsatzDetailsControllerQUALARO(); }
        }

        /// <summary>
        /// Anpassung EinsatzDetails-Model für QUALARO
        /// </summary>
        public MiroVex.Basis.Models.IEinsatzDetailsModel EinsatzDetailsModel
        {
            // The model name passed here differs from the class name; code that looks models up by
            // name must use this string.
            get { return new Models.EinsatzDetailsQUALARO("EinsatzDetailsModellQUALARO"); }
        }

        /// <summary>
        /// Anpassung VerbrauchDetails-Controller für QUALARO
        /// </summary>
        public MiroVex.Basis.Controllers.IVerbrauchDetailsController VerbrauchDetailsController
        {
            get { return new Controllers.VerbrauchDetailsControlQUALARO(); }
        }
    }
}
