using MiroVex.Basis.Models;
using MiroVex.Basis.Views;

namespace MiroVex.Basis.Controllers
{
    /// <summary>
    /// 
    /// </summary>
    public interface IVerbrauchController
    {
        /// <summary>
        /// 
        /// </summary>
        /// <param name="pVerbrauch"></param>
        void SetModel(IVerbrauchModel pVerbrauch);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="pView"></param>
        void SetView(IVerbrauchView pView);
    }
}
