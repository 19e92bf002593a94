using System;

namespace ElnoNoIvLOG.Contract
{
    public enum LogLevel { Debug, Info, Warning, Error, Fatal }

    /// <summary>
    /// Logging contract; the host registers its implementation in its service container.
    /// </summary>
    public interface ILogService
    {
        void Write(LogLevel pLevel, string pMessage, object pSender);
        void Write(LogLevel pLevel, string pMessage, Exception pException, object pSender, string pSource, string pTargetSite, string pData);
    }
}
