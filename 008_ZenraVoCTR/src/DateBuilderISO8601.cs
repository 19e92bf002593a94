using System;
using ZenraVo.BLL;

namespace ZenraVo.CTR
{
    /// <summary>
    /// Schreibt und liest Intervalle als Dauer nach ISO 8601: "P6D" sind 6 Tage, "P3M" 3 Monate,
    /// "P2Y" 2 Jahre.
    /// </summary>
    public static class DateBuilderISO8601
    {
        public static string GetStringTimeFromDays(int pDays) { return "P" + pDays + "D"; }
        public static string GetStringTimeFromMonths(int pMonths) { return "P" + pMonths + "M"; }
        public static string GetStringTimeFromYears(int pYears) { return "P" + pYears + "Y"; }

        /// <summary>
        /// Liefert die Anzahl des Intervalls und setzt pKey auf seine Einheit. Eine Dauer, die nicht
        /// in dieser Form geschrieben ist, gibt 0 und IntervalKey.Keiner.
        /// </summary>
        public static int GetIntervallUndWert(string pIntervall, out IntervalKey pKey)
        {
            pKey = IntervalKey.Keiner;
            int wert;
            if (pIntervall == null || pIntervall.Length < 3 || pIntervall[0] != 'P' || !int.TryParse(pIntervall.Substring(1, pIntervall.Length - 2), out wert))
                return 0;
            switch (pIntervall[pIntervall.Length - 1])
            {
                case 'D': pKey = IntervalKey.Tage; break;
                case 'M': pKey = IntervalKey.Monate; break;
                case 'Y': pKey = IntervalKey.Jahre; break;
                default: return 0;
            }
            return wert;
        }
    }
}
