/*
 * Exposes an overview refresh through two contracts by delegating to the static
 * GlobalData.RefreshOverview.
 */
namespace MiroVex.Component
{
    public class Einsaetze : ZenraVo.ITF.IContract, Contract.IEinsaetze
    {
        public void RefreshOverview()
		{
			GlobalData.RefreshOverview();
		}
    }
}
