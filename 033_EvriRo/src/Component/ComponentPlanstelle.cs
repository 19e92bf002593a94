using System.Windows.Forms;
using ZenraVo.BLL;

using System.Data;

namespace EvriRo.Component
{
    /// <summary>
    /// Stellt planstellenbezogene Funktionen zur Verfügung
    /// </summary>
    public class ComponentPlanstelle : ZalleTor.Contract.IPlanstelle, ZenraVo.ITF.IContract
    {
        #region IPlanstelle Members
        /// <summary>
        /// Öffnet die Planstelle mit der angegebenen ID
        /// </summary>
        /// <param name="pPlanstellenID">ID der zu ladenden Planstelle</param>
        public void NeuesPlanstellenDetail(int pPlanstellenID)
        {
            // Looks the position up by its ID in the global position collection and also loads its
            // data row; both are handed to the detail view.
            ZenraVo.BLL.Planstelle pPlanstelle = GlobalData.Planstellen[pPlanstellenID];
            
            System.Data.DataRow drPlanstelle = GlobalData.personalDB.getPlanstellenDataRow(pPlanstellenID);
            
            Forms.Planstellen.PlanstellenDetails plDetails = new EvriRo.Forms.Planstellen.PlanstellenDetails(pPlanstelle, drPlanstelle, Forms.Planstellen.PlanstellenDetails.Status.Standard);
            // The name contains the position ID, for example "Planstelle#42", so each opened
            // detail view is labelled with its position.
            plDetails.Name = "Planstelle#" + pPlanstellenID;
            GlobalData.createContent(plDetails, true);
        }
        #endregion
    }
}
