using System;

using ElnoNoIvContent.Contract;
using ElnoNoIvLOG.Contract;

namespace ZenraVo.CTR
{
    /// <summary>
    /// Eine Unterklasse zum Halten von Referenzen die von allen
    /// Einzelnen Services benutzt werden. Da diese ausserhalb der Klassen stehen bietet
    /// sich hier eine Statische Referenz an
    /// </summary>
    static class MyProviderRef
    {
        internal static IContentManager ContentManager;
        internal static IServiceProvider Provider;
        /// <summary>
        /// ABTree writes to LogService when a department is added without a rights object, so this
        /// must be assigned first.
        /// </summary>
        internal static ILogService LogService;
    }
}
