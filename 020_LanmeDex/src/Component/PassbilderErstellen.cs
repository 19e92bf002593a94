/*
 * A personal action labelled "Passbilder erstellen", which ToString also returns. Do opens a
 * frmPassbilder for the given personnel ID as a new tab in the host held by GlobalData.
 * RechteCodeKey returns "PassbilderErstellen", and the icon is the same Dienstausweise_03 image
 * the other actions use.
 */
using System.Drawing;
using LanmeDex.Forms;
using LanmeDex.Properties;
using EvriRo.Contract;
using WeifenLuo.WinFormsUI.Docking;
using ZenraVo.ITF;

namespace LanmeDex.Component
{
    public class PassbilderErstellen : EvriRo.Contract.IPersonalAction 
    {
        public string Bezeichnung
        {
            get { return "Passbilder erstellen"; }
        }
        public override string ToString()
        {
            return Bezeichnung;
        }

        public void Do(int pPersonalID)
        {
            frmPassbilder myTab = new frmPassbilder(pPersonalID);
            BL.GlobalData.Host.newTab(myTab, true);
        }
        
        public string RechteCodeKey
        {
            get { return "PassbilderErstellen"; }
        }
        public Image ActionIcon
        {
            get { return Resources.Dienstausweise_03; }
        }
    }
}
