/*
 * Holds one booking: a company, issue date and issuer, return date and returner, and a status
 * code, all filled by the constructor. Firma, issue date, issuer and status can be reassigned, and
 * each setter raises Changed only when the value really differs.
 */
using System;
using ZenraVo.DAL;
using ZenraVo.BLL;

namespace WeltaZo.BLL
{
    public class Buchung
    {
        private int id;
        private Firma firma;
        private DateTime? ausgabedatum;
        private string ausgabevon;
        private DateTime? ruecknahmeDatum;
        private string ruecknahmeVon;
        private int status;

        public event ChangedDelegate Changed;

        public delegate void ChangedDelegate(object sender, EventArgs e);

        public int ID { get { return id; } }

        /// <summary>
        /// The object casts force a reference comparison, so a distinct but equal Firma instance
        /// still counts as a change.
        /// </summary>
        public Firma Firma { get { return firma; } set { if ((object)firma != (object)value) { firma = value; if (Changed != null) Changed(this, new EventArgs()); } } }

        public DateTime Ausgabe_Datum { 
            get 
            {
                // Throws InvalidOperationException if the constructor was given a null issue date.
                return ausgabedatum.Value;
            } 
            set 
            { 
                // A null stored date never equals the new value, so this assignment always raises
                // Changed.
                if (ausgabedatum != value) 
                {
                    ausgabedatum = value;
                    if (Changed != null) Changed(this, new EventArgs()); 
                } 
            } 
        }

        public string Ausgabe_Von { get { return ausgabevon; } set { if (ausgabevon != value) { ausgabevon = value; if (Changed != null) Changed(this, new EventArgs()); } } }

        public int Status { get { return status; } set { if (status != value) { status = value; if (Changed != null) Changed(this, new EventArgs()); } } }

        public Buchung(int pID, Firma pFirma, DateTime? pAusgabe_Datum, string pAusgabeVon, DateTime? pRuecknahme_Datum, string pruecknahmeVon, int pStatus)
        {
            id = pID;
            firma = pFirma;
            ausgabedatum = pAusgabe_Datum;
            ausgabevon = pAusgabeVon;
            ruecknahmeDatum = pRuecknahme_Datum;
            ruecknahmeVon = pruecknahmeVon;
            status = pStatus;
        }
    }
}
