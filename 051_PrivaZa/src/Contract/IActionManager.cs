using System;
using System.Collections.Generic;

namespace ElnoNoIvActionManager
{
    /// <summary>
    /// Hands out the plugin actions that implement a given action interface
    /// (IInventarAction, IInventarDetailsAction, IObjektAction, IPersonalAction ...).
    /// </summary>
    public interface IActionManager
    {
        List<object> GetActions(Type pActionType);
    }
}
