namespace ZenraVo.BLL.OSInfo
{
    /// <summary>Das Ergebnis von GetOsInfo.getOSInfo: Windows-Version, Architektur und Service-Pack-Text.</summary>
    public class OSInfo
    {
        private GetOsInfo.eOperatingSystem os;
        private GetOsInfo.eBitVersion bitVersion;
        private string servicePack;

        public OSInfo(GetOsInfo.eOperatingSystem pOS, GetOsInfo.eBitVersion pBitVersion, string pServicePack)
        {
            os = pOS;
            bitVersion = pBitVersion;
            servicePack = pServicePack;
        }

        public GetOsInfo.eOperatingSystem OS { get { return os; } }
        public GetOsInfo.eBitVersion BitVersion { get { return bitVersion; } }
        public string ServicePack { get { return servicePack; } }
    }
}
