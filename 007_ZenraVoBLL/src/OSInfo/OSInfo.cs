namespace ZenraVo.BLL.OSInfo
{
    /// <summary>Das Ergebnis von GetOsInfo.getOSInfo: die Windows-Version (Architektur und Service-Pack-Text werden nicht gelesen).</summary>
    public class OSInfo
    {
        private GetOsInfo.eOperatingSystem os;

        public OSInfo(GetOsInfo.eOperatingSystem pOS, GetOsInfo.eBitVersion pBitVersion, string pServicePack)
        {
            os = pOS;
        }

        public GetOsInfo.eOperatingSystem OS { get { return os; } }
    }
}
