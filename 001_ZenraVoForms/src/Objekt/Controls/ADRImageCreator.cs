/*
 * Maps a dangerous-goods class from the enum below to its placard image, taken from the Images
 * resources in the imported Gefahrstoffe namespace.
 */
using ZenraVo.Forms.Objekt.Controls.Gefahrstoffe;

namespace ZenraVo.Forms.Objekt.Controls
{
    public class ADRImageCreator
    {
        /// <summary>
        /// Two-digit members name a class plus subdivision, so Klasse_21 is class 2.1 and is paired
        /// with Dangclass2_1 in the switch below; single-digit members such as Klasse_3 have no
        /// subdivision.
        /// </summary>
        public enum GefahrgutklassenEnum { Klasse_1, Klasse_21, Klasse_22, Klasse_23, Klasse_3, Klasse_41, Klasse_42, Klasse_43, Klasse_51, Klasse_52, Klasse_61, Klasse_62, Klasse_7,
            Klasse_8, Klasse_9, }

        public static System.Drawing.Image getImage(GefahrgutklassenEnum pGefahrgutklasse, int prio)
        {
            // The null start value is what callers get when no case matches, for example when an
            // integer outside the defined members is cast to the enum.
            System.Drawing.Image result = null;

            // Every enum member has its own case, so adding a new member also needs a new case
            // here, or that member returns null.
            switch (pGefahrgutklasse)
            {
                case GefahrgutklassenEnum.Klasse_1: 
                    result = Images.Dangclass1; break;
                case GefahrgutklassenEnum.Klasse_21: 
                    result = Images.Dangclass2_1; break;
                case GefahrgutklassenEnum.Klasse_22: 
                    result = Images.Dangclass2_2; break;
                case GefahrgutklassenEnum.Klasse_23: 
                    result = Images.Dangclass2_3; break;
                case GefahrgutklassenEnum.Klasse_3: 
                    result = Images.Dangclass3; break;
                case GefahrgutklassenEnum.Klasse_41: 
                    result = Images.Dangclass4_1; break;
                case GefahrgutklassenEnum.Klasse_42: 
                    result = Images.Dangclass4_2; break;
                case GefahrgutklassenEnum.Klasse_43: 
                    result = Images.Dangclass4_3; break;
                case GefahrgutklassenEnum.Klasse_51: 
                    result = Images.Dangclass5_1; break;
                case GefahrgutklassenEnum.Klasse_52: 
                    result = Images.Dangclass5_2; break;
                case GefahrgutklassenEnum.Klasse_61: 
                    result = Images.Dangclass6_1; break;
                case GefahrgutklassenEnum.Klasse_62: 
                    result = Images.Dangclass6_2; break;
                case GefahrgutklassenEnum.Klasse_7: 
                    result = Images.Dangclass7; break;
                case GefahrgutklassenEnum.Klasse_8: 
                    result = Images.Dangclass8; break;
                case GefahrgutklassenEnum.Klasse_9: 
                    result = Images.Dangclass9; break;
            }

            return result;
        }
    }
}
