using System.Windows.Forms;
using HuDIvWizard;
using ZenleLix.Controllers;
using ZenleLix.Models;

namespace ZenleLix.UserControls
{
    /// <summary>
    /// The mass data entry for one record kind: choose a dynamic list (and an import file), match
    /// the file's rows to records, enter or check the rows, see the save result.
    /// </summary>
    public class MassenerfassungsWizard : WizardSheet
    {
        public MassenerfassungsWizard(ModelType pType)
        {
            Text = "Massenerfassung";
            StartPosition = FormStartPosition.CenterParent;
            MassenerfassungsModel model = new MassenerfassungsModel(pType);
            MassenerfassungsController controller = new MassenerfassungsController();
            controller.SetModel(model);

            FrontPage front = new FrontPage();
            MappingPage mapping = new MappingPage();
            EntryPage entry = new EntryPage();
            FinalPage final = new FinalPage();
            front.LinkUp(controller, model);
            mapping.LinkUp(controller, model);
            entry.LinkUp(controller, model);
            final.LinkUp(controller, model);
            controller.SetView(entry);
            Pages.Add(front);
            Pages.Add(mapping);
            Pages.Add(entry);
            Pages.Add(final);
        }
    }
}
