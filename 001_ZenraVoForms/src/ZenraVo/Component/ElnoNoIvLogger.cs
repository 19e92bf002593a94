/*
 * Writes log entries through one log4net logger named "b2-Logger", using a single shared instance
 * created by Instance(). The constructor loads log4net's XML configuration first. It then points
 * the appender named "DBAppender" at the application's own database connection and reactivates it.
 * Each Write stores the current user's ID, plus the optional sender and exception, in log4net's
 * MDC. The longer overload also stores source, target site and data. The call is then routed to
 * the logger method matching the LogLevel, and LogService hands its calls to these methods.
 */
using System;
using log4net;
using log4net.Repository.Hierarchy;
using ElnoNoIvLOG.Contract;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ZenraVo.CTR;

namespace ZenraVo.Component
{
    /// <summary>
    /// Zentrale-Klasse zum Schreiben in Logger
    /// </summary>
    class ElnoNoIvLogger
    {

        #region Attributes

        /// <summary>
        /// Stays null until the first Instance() call, and is then reused for the rest of the
        /// process.
        /// </summary>
        private static ElnoNoIvLogger _instance = null;
        /// <summary>
        /// Fetched by name once per process; the constructor uses this logger's name to find the
        /// same logger in the configured repository.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger("b2-Logger");
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        protected ElnoNoIvLogger()
        {

            // Configuration must be loaded first, or the repository would not yet hold the
            // appender looked up below.
            log4net.Config.XmlConfigurator.Configure();

            //get adonetappender from hirarchylog
            Hierarchy h = log4net.LogManager.GetRepository() as Hierarchy;
            if (h != null)
            {
                // The lookup is by the appender name "DBAppender" on this class's logger, and the
                // cast requires that appender to be an AdoNetAppender.
                log4net.Appender.AdoNetAppender ado = (log4net.Appender.AdoNetAppender)h.GetLogger(log.Logger.Name, h.LoggerFactory).GetAppender("DBAppender");
                if (ado != null)
                {
                    // The connection string from the configuration is replaced by the
                    // application's live database connection, and ActivateOptions makes the
                    // appender use the new value.
                    ado.ConnectionString = GlobalData.DB.Connection.ConnectionString;
                    ado.ActivateOptions();
                }
            }
        }
        #endregion

        /// <summary>
        /// Ausführung der implementierten Klasse, habe keine Dateilogik damit erstellt wird.
        /// </summary>
        internal void Write(LogLevel pLogLevel, string pMessage, Exception pException, object pSender)
        {
            //User holen
            string user = string.Empty;
            // With no logged-in user, the "user" value written to the MDC is an empty string.
            if (GlobalData.CurrentUser != null) user = GlobalData.CurrentUser.ID.ToString();

            //Userdaten eintragen
            log4net.MDC.Set("user", user);

            //Sender
            if (pSender != null) log4net.MDC.Set("sender", pSender.GetType().ToString()); else log4net.MDC.Remove("sender");

            //Exception eintragen
            if (pException != null) log4net.MDC.Set("exception", pException.ToString()); else log4net.MDC.Remove("exception");

            // The exception reaches the entry twice: as text in the "exception" MDC value and as
            // the logger's exception argument. A level outside these five cases writes nothing,
            // while the MDC values set above stay on the thread.
            switch (pLogLevel)
            {
                case LogLevel.Debug:
                    log.Debug(pMessage, pException);
                    break;
                case LogLevel.Info:
                    log.Info(pMessage, pException);
                    break;
                case LogLevel.Warning:
                    log.Warn(pMessage, pException);
                    break;
                case LogLevel.Error:
                    log.Error(pMessage, pException);
                    break;
                case LogLevel.Fatal:
                    log.Fatal(pMessage, pException);
                    break;
            }
        }

        /// <summary>
        /// MDC values persist per thread, so a field left null here is removed before the entry
        /// is written.
        /// </summary>
        internal void Write(LogLevel pLevel, string pMessage, Exception pException, object pSender, string pSource, string pTargetSite, string pData)
        {
            //User holen
            string user = string.Empty;
            // The user is read the same way as in the shorter overload, giving an empty string
            // when nobody is logged in.
            if (GlobalData.CurrentUser != null) user = GlobalData.CurrentUser.ID.ToString();

            //User eintragen
            if (user != null) log4net.MDC.Set("user", user);

            //Sender
            if (pSender != null) log4net.MDC.Set("sender", pSender.GetType().ToString()); else log4net.MDC.Remove("sender");

            //Source 
            if (pSource != null) log4net.MDC.Set("source", pSource); else log4net.MDC.Remove("source");

            //Exception
            if (pException != null) log4net.MDC.Set("exception", pException.ToString()); else log4net.MDC.Remove("exception");

            //TargetSite
            if (pTargetSite != null) log4net.MDC.Set("targetSite", pTargetSite); else log4net.MDC.Remove("targetSite");

            //Daten
            if (pData != null) log4net.MDC.Set("data", pData); else log4net.MDC.Remove("data");

            // The level mapping is the same as in the shorter overload, with Warning going to
            // log.Warn and each other level to the method of the same name.
            switch (pLevel)
            {
                case LogLevel.Debug:
                    log.Debug(pMessage, pException);
                    break;
                case LogLevel.Info:
                    log.Info(pMessage, pException);
                    break;
                case LogLevel.Warning:
                    log.Warn(pMessage, pException);
                    break;
                case LogLevel.Error:
                    log.Error(pMessage, pException);
                    break;
                case LogLevel.Fatal:
                    log.Fatal(pMessage, pException);
                    break;
            }
        }
        #region Safe Singleton Returns
        /// <summary>
        /// Instanziier eine Instanz von diesem Objekt, wen noch keine vorhanden ist.
        /// </summary>
        internal static ElnoNoIvLogger Instance()
        {
            // Created lazily, so log4net setup and the database appender wiring happen on the
            // first log call, and GlobalData.DB must be available by then.
            if (_instance == null)
            {
                _instance = new ElnoNoIvLogger();
            }
            return _instance;
        }
        #endregion

    }
}
