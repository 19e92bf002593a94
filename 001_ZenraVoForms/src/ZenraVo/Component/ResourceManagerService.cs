/*
 * Keeps one ResourceManager per plugin code flag, so a plugin registers its resources once and
 * they are later fetched by the same flag.
 */
using System.Collections.Generic;
using HuDIvRessourceManager.Contract;
using ZenraVo.ITF;
using System.Resources;

namespace ZenraVo.Component
{
    public class ResourceManagerService : IContract, IResourceManager
    {
        Dictionary<string, ResourceManager> managerDict;

        public void Add(string pluginCodeflag, ResourceManager manager)
        {
            // The dictionary is created on the first Add, so Get works only after at least one
            // Add.
            if (managerDict == null) managerDict = new Dictionary<string, ResourceManager>();

            // A second Add with a flag already present is ignored, and the first manager is kept.
            if (!managerDict.ContainsKey(pluginCodeflag))
                managerDict.Add(pluginCodeflag, manager);
        }

        public ResourceManager Get(string pluginCodeFlag)
        {
            return managerDict[pluginCodeFlag] as ResourceManager;
        }
    }
}
