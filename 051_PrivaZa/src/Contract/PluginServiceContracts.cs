using System.Drawing;

// Services and actions one plugin offers to others through the host's ServiceContainer and
// IActionManager; the callers do not reference the offering plugin, so the contracts live here.

namespace EvriRo.Contract
{
    /// <summary>
    /// The personnel plugin's service: opens a person's details.
    /// </summary>
    public interface IPersonal
    {
        void NeuesPersonalDetail(int pPersonalID);
    }

    /// <summary>
    /// A plugin action on a person, offered in the personnel overview where the user holds the
    /// "open" function right named by RechteCodeKey.
    /// </summary>
    public interface IPersonalAction
    {
        void Do(int pPersonalID);
        string Bezeichnung { get; }
        string RechteCodeKey { get; }
        Image ActionIcon { get; }
    }
}

namespace MiroVex.Contract
{
    /// <summary>
    /// The operations plugin's service: reloads its overview.
    /// </summary>
    public interface IEinsaetze
    {
        void RefreshOverview();
    }
}
