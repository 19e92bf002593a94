using System;
using System.ComponentModel;

namespace HuDIvWizard
{
    /// <summary>
    /// Which of the wizard's Back, Next and Finish buttons are enabled; Cancel is always enabled.
    /// The German and e-prefixed spellings are the same buttons.
    /// </summary>
    [Flags]
    public enum WizardButtons
    {
        Empty = 0,
        eCancel = 0,
        Abbrechen = 0,
        Back = 1,
        eBack = 1,
        Next = 2,
        eNext = 2,
        Weiter = 2,
        NextBack = Back | Next,
        Finish = 4
    }

    /// <summary>
    /// Passed to WizardNext and WizardBack: Cancel keeps the wizard on the current page, NewPage
    /// (a page's Name) replaces the default step to the next or previous page.
    /// </summary>
    public class WizardPageEventArgs : CancelEventArgs
    {
        private string newPage;

        public string NewPage
        {
            get { return newPage; }
            set { newPage = value; }
        }
    }

    public delegate void WizardPageEventHandler(object sender, WizardPageEventArgs e);
}
