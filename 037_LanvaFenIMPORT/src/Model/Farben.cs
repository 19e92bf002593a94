/*
 * Holds the fixed background and font color pairs for tree text, property-list clicks, marked and
 * hidden cells, test steps, test start and missing definitions, all as static readonly
 * System.Drawing.Color values.
 */
using System.Drawing;
namespace LanvaFen.IMPORT.Model
{
  
    /// <summary>
    /// The fields are static readonly rather than const because C# cannot declare a Color const,
    /// and no instance is needed to read them.
    /// </summary>
    public struct Farben
    {
        /// <summary>
        /// PruefungMarkierHintergundFarbe and HUDStandardBlau hold the same RGB value in separate
        /// fields, so editing one leaves the others unchanged.
        /// </summary>
        public static readonly Color VirtaulTreeSchriftfarbe = Color.FromArgb(0, 89, 155);
        public static readonly Color EigenschaftsListeKlickHintergrundFarbe = Color.Coral;
        public static readonly Color EigenschaftsListeKlickSchriftFarbe = Color.White;

        public static readonly Color PruefungMarkierHintergundFarbe = Color.FromArgb(0, 89, 155);
        public static readonly Color PruefungMarkiertSchriftFarbe = Color.White;
        public static readonly Color PruefungStandardSchriftFarbe = Color.Black;

        /// <summary>
        /// This pair matches PruefSchrittMarkiert*, but the fields are independent, so changing the
        /// cell colors does not recolor steps.
        /// </summary>
        public static readonly Color ZelleMarkiertHintergrundFarbe = Color.Khaki;
        public static readonly Color ZelleMarkiertSchriftFarbe = Color.Black;


        public static readonly Color ZellenStandardHinterGrundFarbe = Color.White;
        public static readonly Color ZellenStandardSchriftFarbe = Color.Black;

        public static readonly Color PruefungStartFarbe = Color.LightBlue;

        public static readonly Color PruefSchrittMarkiertHintergrundFarbe = Color.Khaki;
        public static readonly Color PruefSchrittMarkiertSchriftFarbe = Color.Black;

        public static readonly Color HUDStandardBlau = Color.FromArgb(0, 89, 155);

        public static readonly Color ZelleAusgeblendetHintergrundFarbe = Color.LightGray;
        public static readonly Color ZelleAusgeblendetSchriftFarbe = Color.Black;

        public static readonly Color PruefDefinitionNichtGefundenHintergrundFarbe = Color.Red;
        public static readonly Color PruefDefinitionNichtGefundenSchriftFarbe = Color.White;

    }
}
