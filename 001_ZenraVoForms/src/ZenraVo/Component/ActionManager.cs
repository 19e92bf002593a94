using System;
using System.Collections.Generic;
using System.Reflection;
using ElnoNoIvActionManager;
using ZenraVo.ITF;

namespace ZenraVo.Component
{
    /// <summary>
    /// Hands out the actions of the loaded plug-ins: one new object of every public class in a
    /// plug-in assembly that implements the asked action interface.
    /// </summary>
    public class ActionManager : IContract, IActionManager
    {
        public List<object> GetActions(Type pActionType)
        {
            List<object> actions = new List<object>();
            List<Assembly> assemblies = new List<Assembly>();
            foreach (Types.AvailablePlugin plugin in GlobalData.Plugins.AvailablePlugins)
            {
                Assembly assembly = plugin.Instance.GetType().Assembly;
                if (assemblies.Contains(assembly)) continue;
                assemblies.Add(assembly);
                foreach (Type type in assembly.GetTypes())
                    if (type.IsPublic && !type.IsAbstract && pActionType.IsAssignableFrom(type))
                        actions.Add(Activator.CreateInstance(type));
            }
            return actions;
        }
    }
}
