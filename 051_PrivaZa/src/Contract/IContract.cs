namespace ZenraVo.ITF
{
    /// <summary>
    /// Marks a plugin class as a service: PluginServices.AddPlugin registers the first IContract
    /// class of a licensed plugin assembly under its other interface.
    /// </summary>
    public interface IContract
    {
    }
}
