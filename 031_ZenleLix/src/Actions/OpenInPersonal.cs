/*
 * Personal-area menu action that opens the MassenerfassungsWizard in ModelType.Personal mode as a
 * modal dialog. Its rights key is ME_OpenInPersonal.
 */
using ZenleLix.UserControls;
using System.Drawing;
using EvriRo.Contract;
using ZenleLix.Models;

namespace ZenleLix.Actions
{
    public class OpenInPersonal : IPersonalAction
    {
        public void Do(int pPersonalID)
        {
            MassenerfassungsWizard myWizard = new MassenerfassungsWizard(ModelType.Personal);
            myWizard.ShowDialog();
        }

        public string Bezeichnung
        {
            get { return "Massenerfassung"; }
        }

        public string RechteCodeKey
        {
            get { return "ME_OpenInPersonal"; }
        }

        public Image ActionIcon
        {
            get { return ZenleLix.Properties.Resources.table; }
        }

        /// <summary>
        /// Returns the label, so a list or combo box that shows this object displays
        /// "Massenerfassung".
        /// </summary>
        public override string ToString()
        {
            return Bezeichnung;
        }
    }
}
