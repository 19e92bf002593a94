/*
 * A personal action labelled "Dienstausweis erstellen", which ToString also returns. Do opens a
 * FrmDienstausweis for the given personnel ID as a new tab in the host held by GlobalData.
 * RechteCodeKey returns the fixed key "DienstausweisErstellen", and ActionIcon returns the
 * Dienstausweise_03 resource image.
 */
using System.Drawing;
using LanmeDex.Forms;
using LanmeDex.Properties;
using EvriRo.Contract;
using WeifenLuo.WinFormsUI.Docking;
using ZenraVo.ITF;

namespace LanmeDex.Component
{
    public class DienstausweisErstellen : EvriRo.Contract.IPersonalAction 
    {
        public string Bezeichnung
        {
            get { return "Dienstausweis erstellen"; }
        }
        public override string ToString()
        {
            return Bezeichnung;
        }

        public void Do(int pPersonalID)
        {
            FrmDienstausweis myTab = new FrmDienstausweis(pPersonalID);
            BL.GlobalData.Host.newTab(myTab, true);
        }
        
        public string RechteCodeKey
        {
            get { return "DienstausweisErstellen"; }
        }
        public Image ActionIcon
        {
            get { return Resources.Dienstausweise_03; }
        }
    }
}
