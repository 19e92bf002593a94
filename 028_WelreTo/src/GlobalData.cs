/*
 * Keeps the host passed at initialization and forwards status messages to setStatus subscribers,
 * dropping them when none are attached.
 */
namespace WelreTo
{
    static class GlobalData
    {
        public static ZenraVo.ITF.IPluginHost Host;

        public static event setStatusTextDelegate setStatus;
        public delegate void setStatusTextDelegate(string txt);
        public static void setStatusText(string msg)
        {
            if (setStatus != null)
                setStatus(msg);
        }
    }
}
