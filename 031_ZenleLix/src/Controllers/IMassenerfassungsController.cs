/*
 * Lets a model and a view be attached to a controller by separate setter calls.
 */
using ZenleLix.Models;
using ZenleLix.Views;

namespace ZenleLix.Controllers
{
    public interface IMassenerfassungsController
    {
        void SetModel(IMassenerfassungsModel pModel);
        void SetView(IMassenerfassungsView pView);
    }
}
