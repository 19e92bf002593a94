/*
 * Holds a numeric ID and a name, both set only by the constructor and exposed read-only; the class
 * also declares a Changed event.
 */
using System;

namespace TalviTec.BLL
{
    public class Buchungsart
    {

        private string bezeichnung;

        private int id;

        public event Buchungsart.ChangedDelegate Changed;

        /// <summary>
        /// Values are stored as given, with no checks: a null name or any int ID, including zero or
        /// negative, is accepted.
        /// </summary>
        public Buchungsart(int pID, string pBezeichnung)
        {
            id = pID;
            bezeichnung = pBezeichnung;
        }

        public string Bezeichnung
        {
            get
            {
                return bezeichnung;
            }
        }

        public int ID
        {
            get
            {
                return id;
            }
        }

        public delegate void ChangedDelegate(object sender, EventArgs e);
    }
}
