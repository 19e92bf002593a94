/*
 * Menu action for the inventory area that opens a MassenerfassungsWizard in ModelType.Inventar
 * mode as a modal dialog. Its label, rights key and icon describe the entry to the host.
 */
using ElnoNoIvCTRInventar.Contract;
using System.Drawing;
using ZenleLix.UserControls;
using ZenleLix.Models;

namespace ZenleLix.Actions
{
    public class OpenInInventar : IInventarAction
    {
        public void Do(int pInventarId)
        {
            // ShowDialog blocks, so Do returns only after the wizard is closed.
            MassenerfassungsWizard myWizard = new MassenerfassungsWizard(ModelType.Inventar);
            myWizard.ShowDialog();
        }

        public string Bezeichnung
        {
            get { return "Massenerfassung"; }
        }

        public string RechteCodeKey
        {
            get { return "ME_OpenInInventar"; }
        }

        public Image ActionIcon
        {
            get { return ZenleLix.Properties.Resources.table; }
        }
    }
}
