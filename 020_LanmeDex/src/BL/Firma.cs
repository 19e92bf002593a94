/*
 * Carries one firm read from Firmen.xml: its name, its issuer names, and remark lists per gender,
 * where VermerkeM and VermerkeF hold one List<string> per Vermerk. ToString returns the name, so a
 * display that uses ToString shows it.
 */
using System;
using System.Collections;

namespace LanmeDex.BL
{
    public class Firma
    {
        private string bezeichnung;
        ArrayList vermerkeM = new ArrayList(), vermerkeF = new ArrayList();
        private String[] aussteller;

        public override string ToString()
        {
            return bezeichnung;
        }
        public string[] Aussteller
        {
            get { return aussteller; }
            set { aussteller = value; }
        }
        public string Bezeichnung
        {
            get { return bezeichnung; }
            set { bezeichnung = value; }
        }
        public ArrayList VermerkeM
        {
            get { return vermerkeM; }
            set { vermerkeM = value; }
        }
        public ArrayList VermerkeF
        {
            get { return vermerkeF; }
            set { vermerkeF = value; }
        }
    }
}
