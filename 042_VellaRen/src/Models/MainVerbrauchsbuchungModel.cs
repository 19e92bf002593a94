/*
 * A concrete model that adds nothing; the model name and the Verbrauchsart code flags go straight
 * to the VerbrauchsbuchungModel constructor.
 */
namespace VellaRen.Models
{
    using System.Collections.Generic;

    public class MainVerbrauchsbuchungModel : VerbrauchsbuchungModel
    {
        #region Constructors
        public MainVerbrauchsbuchungModel(string pModelName, List<string> codeflagsVerbrauchsarten)
            : base(pModelName, codeflagsVerbrauchsarten)
        {
        }
        #endregion
    }
}
