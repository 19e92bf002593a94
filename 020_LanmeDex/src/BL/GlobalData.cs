using ZenraVo.ITF;

namespace LanmeDex.BL
{
    /// <summary>
    /// State shared by the plugin: the host, set by Plugin.Initialize before any action or form runs.
    /// </summary>
    public static class GlobalData
    {
        public static IPluginHost Host;
    }
}
