using System.Drawing;
using System.IO;

namespace LorvaRio.Properties
{
    /// <summary>
    /// Stands in for the designer's resource class: the first commit has none of its images or
    /// sounds. Every image the code reads is a blank placeholder, the sound a silent wave.
    /// </summary>
    internal class Resources
    {
        private static Bitmap Blank()
        {
            // a visible placeholder for the missing art: a light square with a thin border
            Bitmap bild = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bild))
            {
                g.Clear(Color.WhiteSmoke);
                g.DrawRectangle(Pens.Gray, 0, 0, bild.Width - 1, bild.Height - 1);
            }
            return bild;
        }

        internal static Icon schlüssel { get { return Icon.FromHandle(Blank().GetHicon()); } }
        internal static Bitmap GlobalDelete { get { return Blank(); } }
        internal static Bitmap arrow_refresh { get { return Blank(); } }
        internal static Bitmap DataContainer_MovePreviousHS { get { return Blank(); } }
        internal static Bitmap DataContainer_MoveNextHS { get { return Blank(); } }
        internal static Bitmap f_chart_organisation { get { return Blank(); } }
        internal static Bitmap weg { get { return Blank(); } }
        internal static Stream chord { get { return Silence(); } }

        /// <summary>A PCM wave file (8 kHz, 8 bit, mono) of 800 silent samples.</summary>
        private static Stream Silence()
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            w.Write(new[] { 'R', 'I', 'F', 'F' }); w.Write(36 + 800); w.Write(new[] { 'W', 'A', 'V', 'E', 'f', 'm', 't', ' ' });
            w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(8000); w.Write((short)1); w.Write((short)8);
            w.Write(new[] { 'd', 'a', 't', 'a' }); w.Write(800); for (int i = 0; i < 800; i++) w.Write((byte)128);
            ms.Position = 0;
            return ms;
        }
    }
}
