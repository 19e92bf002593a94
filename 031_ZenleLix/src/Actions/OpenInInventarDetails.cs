/*
 * Action usable from both inventory details and the inventory list. It opens the same
 * MassenerfassungsWizard in Inventar mode, with the same label, rights key and icon as
 * OpenInInventar.
 */
using ElnoNoIvCTRInventar.Contract;
using System.Drawing;
using ZenleLix.UserControls;
using ZenleLix.Models;

namespace ZenleLix.Actions
{
    public class OpenInInventarDetails : IInventarDetailsAction, IInventarAction
    {
        private object _customObj;

        public void Do(int pInventarId)
        {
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

        /// <summary>
        /// Holds whatever object the host assigns. It starts as null, and this class does not check
        /// the value.
        /// </summary>
        public object CustomObject
        {
            get { return _customObj; }
            set { _customObj = value; }
        }
    }
}
