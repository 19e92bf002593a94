/*
 * Immutable triple of a numeric id, a description and a code flag, set once by the constructor and
 * readable only through get-only properties.
 */
using System;

namespace MiroVex.BLL.Einsatz
{
    public class StatusDefinition
    {
        private int id;
        private String beschreibung;
        private String codeFlag;

        public int ID { get { return id; } }

        public String Beschreibung { get { return beschreibung; } }

        public String CodeFlag { get { return codeFlag; } }

        public StatusDefinition(int pID, String pBeschreibung, string pCodeFlag)
        {
            id = pID;
            beschreibung = pBeschreibung;
            codeFlag = pCodeFlag;
        }
    }
}
