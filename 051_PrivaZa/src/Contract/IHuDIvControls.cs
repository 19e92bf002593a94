namespace HuDIvCTR.Contract
{
    /// <summary>
    /// The service of the controls library (ZenraVo.CTR.HuDIvCTR), loaded by ServiceLib.
    /// </summary>
    public interface IHuDIvControls
    {
    }
}
