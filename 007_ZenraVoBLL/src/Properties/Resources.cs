using System.Drawing;

namespace ZenraVo.BLL.Properties
{
    /// <summary>
    /// Die Bilder, die die BLL liest: leere Platzhalter, weil die Bildressourcen nicht vorliegen.
    /// </summary>
    internal class Resources
    {
        /// <summary>Platzhalter für das Standard-Profilbild (weiblich).</summary>
        internal static Bitmap kein_profilbild_w { get { return new Bitmap(120, 160); } }

        /// <summary>Platzhalter für das Standard-Profilbild (männlich).</summary>
        internal static Bitmap kein_profilbild_m { get { return new Bitmap(120, 160); } }
    }
}
