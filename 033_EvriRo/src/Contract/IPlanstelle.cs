namespace ZalleTor.Contract
{
    /// <summary>
    /// The positions module's service (ComponentPlanstelle): opens a position's details. Only this
    /// part uses it, so it stands here rather than with the shared contracts in 051.
    /// </summary>
    public interface IPlanstelle
    {
        void NeuesPlanstellenDetail(int pPlanstellenID);
    }
}
