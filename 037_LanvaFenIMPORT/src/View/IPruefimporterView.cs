/*
 * Views that the model registers as observers; LinkMVC hands each one its controller and model.
 */
using LanvaFen.IMPORT.Controllers;
using LanvaFen.IMPORT.Model;

namespace LanvaFen.IMPORT.View
{
    public interface IPruefimporterView
    {
        void LinkMVC(IPruefimporterController controller, IPruefimporterModel model);
        void update();
    }
}
