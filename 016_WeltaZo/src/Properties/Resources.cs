using System.Drawing;
using System.IO;

namespace WeltaZo.Properties
{
    /// <summary>
    /// Stands in for the designer's resource class: the first commit has none of its pictures or
    /// sounds. Each image the code reads is a blank placeholder, the warning sound a silent wave.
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

        internal static Bitmap add { get { return Blank(); } }
        internal static Bitmap edit { get { return Blank(); } }
        internal static Bitmap delete { get { return Blank(); } }
        internal static Bitmap GlobalDelete { get { return Blank(); } }
        internal static Bitmap excel { get { return Blank(); } }
        internal static Bitmap f_folder { get { return Blank(); } }
        internal static Bitmap f_chart_organisation { get { return Blank(); } }
        internal static Bitmap weg { get { return Blank(); } }
        internal static Icon umbuchungen { get { return Icon.FromHandle(Blank().GetHicon()); } }

        /// <summary>A wave file of 8 silent samples (PCM, mono, 8 bit, 8000 Hz).</summary>
        internal static Stream chord
        {
            get
            {
                MemoryStream ms = new MemoryStream();
                BinaryWriter w = new BinaryWriter(ms);
                w.Write(new char[] { 'R', 'I', 'F', 'F' }); w.Write(36 + 8); w.Write(new char[] { 'W', 'A', 'V', 'E', 'f', 'm', 't', ' ' });
                w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(8000); w.Write((short)1); w.Write((short)8);
                w.Write(new char[] { 'd', 'a', 't', 'a' }); w.Write(8); w.Write(new byte[] { 128, 128, 128, 128, 128, 128, 128, 128 });
                ms.Position = 0;
                return ms;
            }
        }
    }
}
