using ZenraVo.BLL;

namespace EvriRo.Component
{
    /// <summary>
    /// Der Dienst des Personal-Plugins für andere Plugins und das Programm: öffnet die
    /// Detailansicht einer Person, wie das Setzen von objectID am Plugin.
    /// </summary>
    public class ComponentPersonal : EvriRo.Contract.IPersonal, ZenraVo.ITF.IContract
    {
        public void NeuesPersonalDetail(int pPersonalID)
        {
            Personal p = GlobalData.personalDB.GetPersonal(pPersonalID);
            Forms.Details formDetails = new Forms.Details(p, Forms.Details.Status.Standard);
            formDetails.Name = "Personal#" + p.ID.ToString();
            GlobalData.createContent(formDetails, true);
        }
    }
}
