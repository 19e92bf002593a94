using MiroVex.Basis.Models;
using ZenraVo.CTR;

namespace MiroVex.Basis.Views
{
    /// <summary>
    /// Interface für die VerbrauchView
    /// </summary>
    public interface IVerbrauchView
    {
        /// <summary>
        /// Tree-Spalten bauen
        /// </summary>
        /// <param name="pTree"></param>
        void BuildTreeColumns(VirtualTree pTree);
        /// <summary>
        /// Update der Viewanzeige
        /// </summary>
        /// <param name="pModel"></param>
        void Update(IVerbrauchModel pModel);
    }
}
