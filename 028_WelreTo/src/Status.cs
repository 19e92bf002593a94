/*
 * Maps import comparison states and the actions a user may choose for them to display text, icons
 * and back, and works out which actions are allowed. getAktionen gives the allowed actions for one
 * state, and Schnittmenge narrows a starting set through each state's list so only actions valid
 * for every selected state remain. The parse methods compare text case-insensitively against the
 * strings the ToString overloads produce, so both must change together.
 */
using System;
using System.Collections.Generic;

namespace WelreTo
{
    static class Status
    {
        public enum eStatus { neu, identisch, unterschiedlich, unbekannt };
        public enum eAktion { Aktualisieren, Erweitern, Ignorieren, unbekannt };

        public static string ToString(eStatus e)
        {
            switch (e)
            {
                case eStatus.neu: return "neu";
                case eStatus.identisch: return "identisch";
                case eStatus.unterschiedlich: return "unterschiedlich";
                // unbekannt and any value outside the enum fall through to this text.
                default: return "unbekannt";
            }
        }
        public static string ToString(eAktion e)
        {
            switch (e)
            {
                case eAktion.Aktualisieren: return "Aktualisieren";
                case eAktion.Erweitern: return "Erweitern";
                case eAktion.Ignorieren: return "Ignorieren";
                // Capitalised unlike the eStatus fallback; ToEnumAktion still matches it because
                // it compares lowercased text.
                default: return "Unbekannt";
            }
        }
        public static List<string> ToString(List<eAktion> pList)
        {
            List<string> texte = new List<string>();
            foreach (eAktion aktion in pList)
                texte.Add(ToString(aktion));
            return texte;
        }

        public static System.Drawing.Bitmap Icon(eStatus e)
        {
            switch (e)
            {
                case eStatus.neu: return global::WelreTo.Properties.Resources.b_pencil;
                case eStatus.identisch: return global::WelreTo.Properties.Resources.OK;
                case eStatus.unterschiedlich: return global::WelreTo.Properties.Resources.r_pencil;
                // Unknown states share the icon of differing ones.
                default: return global::WelreTo.Properties.Resources.r_pencil;
            }
        }

        public static List<eAktion> getAktionen(eStatus e)
        {
            switch (e)
            {
                case eStatus.neu: return new List<eAktion>(new eAktion[] { eAktion.Aktualisieren, eAktion.Ignorieren });
                case eStatus.identisch: return new List<eAktion>(new eAktion[] { eAktion.Ignorieren });
                case eStatus.unterschiedlich: return new List<eAktion>(new eAktion[] { eAktion.Aktualisieren, eAktion.Erweitern, eAktion.Ignorieren });
                // Unknown states allow only eAktion.unbekannt, so Schnittmenge drops to an empty
                // list once such a state is included.
                default: return new List<eAktion>(new eAktion[] { eAktion.unbekannt });
            }
        }

        public static eStatus ToEnumStatus(object value)
        {
            // Null input yields unbekannt rather than throwing, since it matches no state name.
            string text = Convert.ToString(value);
            foreach (eStatus e in Enum.GetValues(typeof(eStatus)))
                if (text.ToLower().Equals(ToString(e).ToLower()))
                    return e;
            return eStatus.unbekannt;
        }
        public static eAktion ToEnumAktion(object value)
        {
            string text = Convert.ToString(value);
            foreach (eAktion e in Enum.GetValues(typeof(eAktion)))
                if (text.ToLower().Equals(ToString(e).ToLower()))
                    return e;
            return eAktion.unbekannt;
        }

        public static List<eAktion> Schnittmenge(List<eStatus> StatusList)
        {
            // Starts with every real action, so an empty StatusList returns all three; for example
            // [neu, unterschiedlich] narrows to Aktualisieren, Ignorieren.
            List<eAktion> aktionen = new List<eAktion>(new eAktion[] { eAktion.Aktualisieren, eAktion.Erweitern, eAktion.Ignorieren });
            foreach (eStatus l in StatusList)
            {
                List<eAktion> gemeinsam = new List<eAktion>();
                List<eAktion> erlaubteAktionen = getAktionen(l);
                foreach (eAktion e in aktionen)
                {
                    if (erlaubteAktionen.Contains(e))
                        gemeinsam.Add(e);
                }
                // Building a new list from the current one keeps the order of the starting set in
                // the result.
                aktionen = gemeinsam;
            }
            return aktionen;
        }
    }
}
