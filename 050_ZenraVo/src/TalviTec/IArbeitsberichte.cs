using System.Collections.Generic;
using ZenraVo.ITF;

namespace TalviTec.Contract
{
    /// <summary>
    /// Service of the work reports plugin (009): opens a new work report in the host, e.g. the
    /// fault report after an inspection that did not pass (034).
    /// </summary>
    public interface IArbeitsberichte
    {
        void NeuerArbeitsbericht(IPluginHost pHost, int pInventarId, List<string> Fehlertexte);
    }
}
