namespace LanmeDex.Contract
{
    /// <summary>
    /// The service this plugin offers through the host's ServiceContainer (Component.Dienstausweise).
    /// </summary>
    public interface IDienstausweise
    {
        void DienstausweisErstellen(int pPersonalID);
    }
}
