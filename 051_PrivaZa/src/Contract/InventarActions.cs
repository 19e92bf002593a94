using System.Drawing;

namespace ElnoNoIvCTRInventar.Contract
{
    /// <summary>
    /// A plugin action on an item: shown with its name and icon where the user holds the
    /// "open" function right named by RechteCodeKey.
    /// </summary>
    public interface IInventarAction
    {
        void Do(int pInventarId);
        string Bezeichnung { get; }
        string RechteCodeKey { get; }
        Image ActionIcon { get; }
    }

    /// <summary>
    /// An item action offered in the item details and the overview.
    /// </summary>
    public interface IInventarDetailsAction : IInventarAction
    {
        object CustomObject { get; set; }
    }

    /// <summary>
    /// A plugin action on an object (location).
    /// </summary>
    public interface IObjektAction
    {
        void Do(int pObjektId);
        string Bezeichnung { get; }
        string RechteCodeKey { get; }
        Image ActionIcon { get; }
    }
}
