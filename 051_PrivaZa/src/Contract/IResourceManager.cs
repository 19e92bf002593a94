using System.Resources;

namespace HuDIvRessourceManager.Contract
{
    /// <summary>
    /// One ResourceManager (a plugin's CodeStrings) per plugin CodeKey.
    /// </summary>
    public interface IResourceManager
    {
        void Add(string pluginCodeflag, ResourceManager manager);
        ResourceManager Get(string pluginCodeFlag);
    }
}
