/*
 * Subclasses the consumption view for QUALARO; both overrides only call the base, so tree columns
 * and updates behave exactly as there.
 */
using WeifenLuo.WinFormsUI.Docking;

using MiroVex.Basis.Models;
using MiroVex.Basis.Views;

using ZenraVo.CTR;

namespace MiroVex.Custom.QUALARO.Views
{
    class VerbrauchViewQUALARO : VerbrauchView
    {
        public override void BuildTreeColumns(VirtualTree pTree)
        {
            base.BuildTreeColumns(pTree);
        }

        public override void Update(IVerbrauchModel pModel)
        {
            base.Update(pModel);
        }
    }
}
