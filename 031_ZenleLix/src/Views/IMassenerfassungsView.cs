/*
 * View callbacks that enable continue and back and refresh the view from a model.
 */
using ZenleLix.Models;

namespace ZenleLix.Views
{
    public interface IMassenerfassungsView
    {
        void allowToContinue(bool pAllowed);
        void allowBack(bool pAllowed);
        void Update(IMassenerfassungsModel pModel);
    }
}
