/*
 * A personal action labelled "Mitgliedsausweis erstellen", which ToString also returns. Do opens a
 * frmMitgliedsausweis for the given personnel ID as a new tab in the host held by GlobalData.
 * RechteCodeKey returns "MitgliedsausweisErstellen", and the icon is the same Dienstausweise_03
 * image the other actions use.
 */
using System.Drawing;
using LanmeDex.Forms;
using LanmeDex.Properties;
using EvriRo.Contract;
using WeifenLuo.WinFormsUI.Docking;
using ZenraVo.ITF;

namespace LanmeDex.Component
{
    public class MitgliedsausweisErstellen : EvriRo.Contract.IPersonalAction 
    {
        public string Bezeichnung
        {
            get { return "Mitgliedsausweis erstellen"; }
        }
        public override string ToString()
        {
            return Bezeichnung;
        }

        public void Do(int pPersonalID)
        {
            frmMitgliedsausweis myTab = new frmMitgliedsausweis(pPersonalID);
            BL.GlobalData.Host.newTab(myTab, true);
        }
        
        public string RechteCodeKey
        {
            get { return "MitgliedsausweisErstellen"; }
        }
        public Image ActionIcon
        {
            get { return Resources.Dienstausweise_03; }
        }
    }
}
