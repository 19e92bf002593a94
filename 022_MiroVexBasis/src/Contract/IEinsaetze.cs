namespace MiroVex.Contract
{
    /// <summary>The missions plugin's service: lets other screens refresh its overview.</summary>
    public interface IEinsaetze
    {
        void RefreshOverview();
    }
}
