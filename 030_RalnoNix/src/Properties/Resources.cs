using System.Drawing;

namespace RalnoNix.Properties
{
    /// <summary>
    /// Stands in for the designer's resource class: the first commit has none of its pictures.
    /// Each image the code reads is a blank placeholder.
    /// </summary>
    internal class Resources
    {
        private static Bitmap Blank() { return new Bitmap(16, 16); }

        internal static Icon Lehrgang2 { get { return Icon.FromHandle(Blank().GetHicon()); } }
        internal static Bitmap Lehrgang { get { return Blank(); } }
        internal static Bitmap add { get { return Blank(); } }
        internal static Bitmap edit { get { return Blank(); } }
        internal static Bitmap delete { get { return Blank(); } }
        internal static Bitmap Save { get { return Blank(); } }
        internal static Bitmap GlobalSave { get { return Blank(); } }
        internal static Bitmap GlobalDelete { get { return Blank(); } }
        internal static Bitmap ansicht { get { return Blank(); } }
        internal static Bitmap listenansicht { get { return Blank(); } }
        internal static Bitmap Monatsansicht { get { return Blank(); } }
        internal static Bitmap oeffnen { get { return Blank(); } }
    }
}
