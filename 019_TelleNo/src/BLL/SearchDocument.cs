/*
 * Holds one search hit as public fields, with every text value kept as a string, plus a float
 * relevance Score; the constructor leaves every text field null and Score at zero.
 */
using System;

namespace TelleNo.BLL
{
    [Serializable]
    public class SearchDocument
    {
        public string ID;
        public string CompleteID;
        public string Name;
        public string Ablageort;
        public string Ablageobjekt;
        public string Beschreibung;
        public string Groesse;
        public string DateiTyp;
        public string Text;
        public float Score;

        public SearchDocument()
        {
            ID = null;
            CompleteID = null;
            Name = null;
            Ablageort = null;
            Ablageobjekt = null;
            Beschreibung = null;
            Groesse = null;
            DateiTyp = null;
            Text = null;

            Score = 0.0f;
        }
    }
}
