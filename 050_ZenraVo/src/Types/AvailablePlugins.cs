/*
 * Holds the loaded plugins in a non-generic list and finds an entry by plugin name or assembly
 * path, taking the first match in insertion order. Every stored entry needs a non-null Instance,
 * since both lookups read its PluginName.
 */
using System;
using System.Collections;

namespace Types
{
    public class AvailablePlugins : CollectionBase
    {
        public void Add(AvailablePlugin pluginToAdd)
        {
            this.List.Add(pluginToAdd);
        }

        public void Remove(AvailablePlugin pluginToRemove)
        {
            this.List.Remove(pluginToRemove);
        }

        public AvailablePlugin Find(string pluginNameOrPath)
        {
            AvailablePlugin found = null;
            
            foreach (AvailablePlugin plugin in this.List)
            {
                if ((plugin.Instance.PluginName.Equals(pluginNameOrPath)) ||
                    (plugin.AssemblyPath.Equals(pluginNameOrPath)))
                {
                    found = plugin;
                    break;
                }
            }

            // Null when no entry matches.
            return found;
        }

        public bool setID(AvailablePlugin oAP, string sID)
        {
            foreach (AvailablePlugin plugin in this.List)
            {
                if ((plugin.Instance.PluginName.Equals(oAP.Instance.PluginName)) ||
                    (plugin.AssemblyPath.Equals(oAP.Instance.PluginName)))
                {
                    // Only the first matching entry receives the ID; the method then returns true,
                    // or false once the list runs out.
                    plugin.Instance.objectID = sID;
                    return true;                    
                    
                }
            }
            return false;
        }
    }
}
