/*
 * Nests the five-value Sicht enumeration in the partial frmOverview docking form.
 */
using System.Windows.Forms;
using EvriRo.Contract;
using SpreadsheetGear.Advanced.Cells;
using SpreadsheetGear.Drawing;
using IxnoRix.Barcodes;
using ElnoNoIvContent.Contract;
using ElnoNoIvActionManager;
using ElnoNoIvContent.Contract;
using ZenraVo.ITF;
using WeifenLuo.WinFormsUI.Docking;

namespace EvriRo.Forms
{
    #region Definition Enumerations
    public partial class frmOverview : DockContent, IPlugin
    {
        #region Declaration Enumerationen
        /// <summary>
        /// No explicit values are set, so members number from 0 in declaration order: PersonalPur
        /// is 0 and PersonalQualifikationFlach is 4, and reordering shifts these numbers.
        /// </summary>
        public enum Sicht
        {
              PersonalPur
            , PersonalLehrgang
            , PersonalQualifikation
            , PersonalLehrgangFlach
            , PersonalQualifikationFlach
        }
        #endregion
    }
    #endregion
}
