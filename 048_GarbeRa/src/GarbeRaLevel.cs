/*
 * Defines six severity values from 0 to 5 and maps many alternative spellings onto them, so each
 * alias compares equal to its main member.
 */
namespace GarbeRa
{
    /// <summary>
    /// Severity of a GarbeRa exception. The callers name the same severities under several
    /// spellings; those stand here as members with one value.
    /// </summary>
    public enum GarbeRaLevel
    {
        /// <summary>
        /// Values rise with severity, so levels can be compared numerically, e.g. Warn (3) is below
        /// Fatal (5).
        /// </summary>
        Debug = 0, DEBUG = Debug,

        /// <summary>
        /// None and Undefined are Info, not a separate lowest level.
        /// </summary>
        Info = 1, INFORM = Info, Informative = Info, Normal = Info, NORMAL = Info, Low = Info, LOW = Info,
        NIEDRIG = Info, SuccessLog = Info, Remark = Info, None = Info, Undefined = Info, Level3 = Info,

        Notify = 2, Notification = Notify, InformUser = Notify, IInformation = Notify, UI = Notify,
        LogAndDisplay = Notify,

        Warning = 3, WARNING = Warning, warning = Warning, Warn = Warning, Warnung = Warning, IWarning = Warning,
        WarningInformation = Warning, ExceptionWarning = Warning, Medium = Warning, Mittel = Warning,
        MITTEL = Warning, exclamation = Warning, NONFATAL = Warning, Cancel = Warning, Error_UserContinue = Warning,

        /// <summary>
        /// Because aliases share a value, ToString on a level may print any name with that value,
        /// and Enum.Parse of an alias yields the shared value.
        /// </summary>
        Error = 4, ERROR = Error, error = Error, ERR = Error, ERROR_1 = Error, Fehler = Error, Exception = Error,
        EXCEPTION = Error, DELETEERROR = Error, HuDIv_Error = Error, CRITICAL_SQL = Error, ProgrammingError = Error,
        ForegroundException = Error, ContactSupport = Error, Hoch = Error, HIGH = Error,

        /// <summary>
        /// Level1 is Critical while Level3 is Info; the digits in these names do not follow the
        /// enum values.
        /// </summary>
        Critical = 5, critical = Critical, Fatal = Critical, FATAL = Critical, FatalError = Critical,
        Fataler_Fehler = Critical, Schwerer_Fehler = Critical, VeryHigh = Critical, VERY_HIGH = Critical,
        Level1 = Critical, Severe = Critical, Serious = Critical, avsSevere = Critical, System = Critical,
        SYSTEM_ERROR = Critical, SYSTEM_CLOSING = Critical, CriticalReloadRequired = Critical, Stop = Critical
    }
}
