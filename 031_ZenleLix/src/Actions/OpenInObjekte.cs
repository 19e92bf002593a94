/*
 * Object-area menu action that opens the MassenerfassungsWizard in ModelType.Objekt mode as a
 * modal dialog. It has its own rights key, ME_OpenInObjekte, and shares the label and icon with
 * the other actions.
 */
using ElnoNoIvCTRInventar.Contract;
using System.Drawing;
using ZenleLix.UserControls;
using ZenleLix.Models;

namespace ZenleLix.Actions
{
    public class OpenInObjekte : IObjektAction
    {
        public void Do(int pObjektId)
        {
            MassenerfassungsWizard myWizard = new MassenerfassungsWizard(ModelType.Objekt);
            myWizard.ShowDialog();
        }

        public string Bezeichnung
        {
            get { return "Massenerfassung"; }
        }

        public string RechteCodeKey
        {
            get { return "ME_OpenInObjekte"; }
        }

        public Image ActionIcon
        {
            get { return ZenleLix.Properties.Resources.table; }
        }
    }
}
