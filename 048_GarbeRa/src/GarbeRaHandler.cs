/*
 * Routes each handled exception through its level: GetLevel reads it from a GarbeRa exception or
 * defaults to Error, GarbeRaLogging writes it to the host's ILogService or else to the trace, and
 * levels from Notify upward also reach the user through a message box. ToLogLevel folds the
 * handler's levels into the log contract's levels.
 */
using System;
using GarbeRa.Component;
using GarbeRa.Controll;
using GarbeRa.Extension;
using ElnoNoIvLOG.Contract;
using System.Windows.Forms;

namespace GarbeRa
{
    /// <summary>
    /// Central exception handling: every exception is logged; from Notify upwards the user also
    /// gets a message (information, warning or error).
    /// </summary>
    public class GarbeRaHandler
    {
        public void Handle(Exception pException)
        {
            GarbeRaLevel level = pException.GetLevel();
            GarbeRaLogging.Write(level, pException);
            // Levels that compare below Notify are only logged, never shown.
            if (level >= GarbeRaLevel.Notify)
                GarbeRaMessage.Show(level, pException.Message);
        }
    }
}

namespace GarbeRa.Extension
{
    public static class GarbeRaLevelExtension
    {
        /// <summary>A GarbeRa carries its level; any other exception counts as an error.</summary>
        public static GarbeRaLevel GetLevel(this Exception pException)
        {
            GarbeRa garbeRa = pException as GarbeRa;
            // A plain exception therefore always passes the Notify check and is shown with the
            // error icon.
            return garbeRa != null ? garbeRa.ExceptionLevel : GarbeRaLevel.Error;
        }

        public static LogLevel ToLogLevel(this GarbeRaLevel pLevel)
        {
            switch (pLevel)
            {
                case GarbeRaLevel.Debug: return LogLevel.Debug;
                case GarbeRaLevel.Info:
                // Notify is logged as plain Info; only the message box sets it apart.
                case GarbeRaLevel.Notify: return LogLevel.Info;
                case GarbeRaLevel.Warning: return LogLevel.Warning;
                case GarbeRaLevel.Error: return LogLevel.Error;
                // Any level not named above, including an undefined enum value, is logged as
                // Fatal.
                default: return LogLevel.Fatal;
            }
        }
    }
}

namespace GarbeRa.Component
{
    /// <summary>
    /// Hands exceptions to the log service the host registers; without one they go to the trace.
    /// </summary>
    public static class GarbeRaLogging
    {
        public static ILogService LogService { get; set; }

        public static void Write(GarbeRaLevel pLevel, Exception pException)
        {
            // The message comes from the outer exception, but source and target site come from the
            // inner one when it exists.
            Exception inner = pException.InnerException ?? pException;
            if (LogService != null)
                LogService.Write(pLevel.ToLogLevel(), pException.Message, pException, null, inner.Source,
                                 inner.TargetSite == null ? null : inner.TargetSite.ToString(), null);
            else
                System.Diagnostics.Trace.WriteLine(pLevel.ToLogLevel() + ": " + pException);
        }
    }
}

namespace GarbeRa.Controll
{
    public static class GarbeRaMessage
    {
        public static void Show(GarbeRaLevel pLevel, string pMessage)
        {
            // Notify gets the information icon and Warning the warning icon; every other level
            // gets the error icon and the title "Fehler".
            MessageBoxIcon icon = pLevel == GarbeRaLevel.Notify ? MessageBoxIcon.Information
                                : pLevel == GarbeRaLevel.Warning ? MessageBoxIcon.Warning : MessageBoxIcon.Error;
            MessageBox.Show(pMessage, icon == MessageBoxIcon.Error ? "Fehler" : "Hinweis", MessageBoxButtons.OK, icon);
        }
    }
}
