/*
 * Holds the plugin host, which Plugin.Initialize stores in a static field.
 */
using ZenraVo.ITF;

namespace QuaviFen
{
    public class Global
    {
        internal static IPluginHost Host = null;
    }
}
