/*
 * Renders an NFPA-style hazard diamond by drawing three ratings as text onto the diamond resource
 * image. It then draws a symbol chosen from the special-instruction enum over the lower part. The
 * Image object that was drawn on is the one returned, so callers get the resource image itself
 * rather than a separate copy made here.
 */
using System.Drawing;

namespace ZenraVo.Forms.Objekt.Controls
{
    public class NFPAImageCreator
    {
        /// <summary>
        /// Selects the symbol drawn in the lower area of the diamond; the explicit values 0 to 7
        /// are what an int cast maps onto.
        /// </summary>
        public enum BesondereAnweisungenEnum
        {
            WasserZulaessig = 0,
            WasserNichtZulaessig = 1,
            Oxidierend = 2,
            Saeure = 3,
            Alkalie = 4,
            Aetzend = 5,
            Biologisch = 6,
            Radioaktiv = 7
        }

        /// <summary>
        /// Ratings are drawn via ToString without clamping, so any int appears as given. They are
        /// drawn in 50-point Arial at fixed spots: health at (20,60), fire at (70,15), reactivity
        /// at (120,60).
        /// </summary>
        public static Image getImage(int pGesundheitsgefahr, int pBrandgefahr, int pReaktionsgefahr, BesondereAnweisungenEnum pBesondereAnweisungen, int prio)
        {
            // Bild 
            Image image = Gefahrstoffe.Images.Gefahrendiamant;
            Graphics graphic = Graphics.FromImage(image);

            // Werte malen
            graphic.DrawString(pGesundheitsgefahr.ToString(), new Font("Arial", 50), Brushes.Black, 20, 60);
            graphic.DrawString(pBrandgefahr.ToString(), new Font("Arial", 50), Brushes.Black, 70, 15);
            graphic.DrawString(pReaktionsgefahr.ToString(), new Font("Arial", 50), Brushes.Black, 120, 60);

            // Fussnoten Image
            Image fnoteImage = null;
            switch (pBesondereAnweisungen)
            {
                case BesondereAnweisungenEnum.Aetzend:
                    fnoteImage = Gefahrstoffe.Images.Cor;
                    break;
                case BesondereAnweisungenEnum.Biologisch:
                    fnoteImage = Gefahrstoffe.Images.Bio;
                    break;
                case BesondereAnweisungenEnum.Oxidierend:
                    fnoteImage = Gefahrstoffe.Images.Ox;
                    break;
                case BesondereAnweisungenEnum.Radioaktiv:
                    fnoteImage = Gefahrstoffe.Images.Fluegelrad;
                    break;
                case BesondereAnweisungenEnum.Saeure:
                    fnoteImage = Gefahrstoffe.Images.Acid;
                    break;
                case BesondereAnweisungenEnum.WasserNichtZulaessig:
                    fnoteImage = Gefahrstoffe.Images.KW;
                    break;
                // WasserZulaessig, Alkalie and undefined enum values leave fnoteImage null, so no
                // symbol is drawn.
                default:
                    break;
            }

            // Fußnote hinzufügen
            if (fnoteImage != null)
            {
                // The radioactive symbol is drawn smaller, 50x50 at (75,125), while every other
                // symbol fills 80x80 at (60,105).
                if (pBesondereAnweisungen == BesondereAnweisungenEnum.Radioaktiv)
                    graphic.DrawImage(fnoteImage, 75, 125, 50, 50);
                else
                    graphic.DrawImage(fnoteImage, 60, 105, 80, 80);
            }

            // Bild zurückgeben
            return image;
        }
    }
}
