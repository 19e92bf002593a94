using System.Collections.Generic;

namespace ZenraVo.LIC
{
    /// <summary>
    /// Reads a licence key. The key format and its check are not in the repository, so no key is
    /// accepted: IsValid is false for every key and the reader carries no customer, period or plugins.
    /// </summary>
    public class LicenseKeyReader
    {
        public LicenseKeyReader(string pKey)
        {
        }

        public bool IsValid()
        {
            return false;
        }

        public string CustomerName { get { return null; } }
        public string CustomerEmail { get { return null; } }
        public string ProductUserCount { get { return null; } }
        public string ProductVersion { get { return null; } }
        public string ProductValidFrom { get { return null; } }
        public string ProductValidTo { get { return null; } }

        /// <summary>
        /// The licensed plugins as Plugin objects.
        /// </summary>
        public List<object> getPlugins()
        {
            return new List<object>();
        }

        public List<Plugin> getPluginsNew()
        {
            return new List<Plugin>();
        }
    }

    /// <summary>
    /// One licensed plugin: its code key (e.g. "HuDIvInventar") and version.
    /// </summary>
    public class Plugin
    {
        public Plugin(string pName, string pVersion)
        {
            Name = pName;
            Version = pVersion;
        }

        public string Name { get; private set; }
        public string Version { get; private set; }
    }
}
