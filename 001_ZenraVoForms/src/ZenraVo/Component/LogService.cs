/*
 * Implements the logging contract by handing each call to the shared ElnoNoIvLogger instance,
 * which creates and configures that logger on first use.
 */
using System;
using ElnoNoIvLOG.Contract;

namespace ZenraVo.Component
{
    public class LogService : ILogService
    {
        #region ILogService Member

        public LogService() { }

        public void Write(LogLevel pLevel, string pMessage, object pSender)
        {
            // Passes a null exception, so the logger removes any "exception" MDC value left from
            // an earlier entry.
            ElnoNoIvLogger.Instance().Write(pLevel, pMessage, null, pSender);
        }

        public void Write(LogLevel pLevel, string pMessage, Exception pException, object pSender, string pSource, string pTargetSite, string pData)
        {
            ElnoNoIvLogger.Instance().Write(pLevel, pMessage, pException, pSender, pSource, pTargetSite, pData);
        }
        #endregion
    }
}
