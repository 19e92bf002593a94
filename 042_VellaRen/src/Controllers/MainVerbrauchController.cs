/*
 * A concrete controller that adds no behaviour, so the inherited VerbrauchsbuchungController logic
 * can be instantiated.
 */
namespace VellaRen.Controllers
{
	using ZenraVo.BLL;
    using VellaRen.BLL;
    using VellaRen.Models;
    using VellaRen.UserControls;
    using VellaRen.Views;

    public class MainVerbrauchController : VerbrauchsbuchungController
    {
        #region Constructors
        public MainVerbrauchController()
            : base()
        {
        }
        #endregion
    }
}
