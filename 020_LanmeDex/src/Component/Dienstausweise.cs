/*
 * Exposes IDienstausweise as a ZenraVo IContract; DienstausweisErstellen has an empty body and
 * returns at once.
 */
using LanmeDex.Contract;

namespace LanmeDex.Component
{
    public class Dienstausweise : ZenraVo.ITF.IContract , IDienstausweise
    {
        #region IDienstausweise Member

        public void DienstausweisErstellen(int pPersonalID)
        {
        }

        #endregion
    }
}
