/*
 * Area the wizard works on; each action class passes one of these values to
 * MassenerfassungsWizard.
 */
namespace ZenleLix.Models
{
    public enum ModelType
    {
        Personal,
        Inventar,
        Objekt
    }
}
