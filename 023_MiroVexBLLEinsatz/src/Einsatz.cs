/*
 * Holds one record with an id, a number, a date, a from/to time span and a status flag, all
 * exposed as plain get/set properties. The static factory GetEinsatzObject fills a new instance
 * from a DataRow by reading fixed column names and converting each value through its string form.
 */
using System;
using System.Data;

namespace MiroVex.BLL.Einsatz
{
    public class Einsatz
    {
        private Int32 id;
        private String einsatzNo;
        private DateTime einsatzDatum;
        private DateTime einsatzVon;
        private DateTime einsatzBis;
        private String statusFlag;

        public Einsatz() { }

        public Int32 Id { get { return id; } set { id = value; } }

        public String EinsatzNo { get { return einsatzNo; } set { einsatzNo = value; } }

        public DateTime EinsatzDatum { get { return einsatzDatum; } set { einsatzDatum = value; } }

        public DateTime EinsatzVon { get { return einsatzVon; } set { einsatzVon = value; } }

        public DateTime EinsatzBis { get { return einsatzBis; } set { einsatzBis = value; } }

        public String StatusFlag { get { return statusFlag; } set { statusFlag = value; } }

        /// <summary>
        /// The row must contain all six named columns, since the DataRow indexer throws for an
        /// unknown name.
        /// </summary>
        public static Einsatz GetEinsatzObject(DataRow pEinsatzDataRow)
        {
            Einsatz einsatz = new Einsatz();

            Int32 einsatzID;
            // If the text does not parse, Id stays 0; the date fields below behave the same way
            // and keep DateTime.MinValue.
            if (Int32.TryParse(pEinsatzDataRow["EinsatzID"].ToString(), out einsatzID))
                einsatz.Id = einsatzID;

            einsatz.EinsatzNo = pEinsatzDataRow["Einsatznummer"].ToString();

            DateTime einsatzDatum;
            // DateTime.TryParse reads the text with the current culture.
            if (DateTime.TryParse(pEinsatzDataRow["Einsatzdatum"].ToString(), out einsatzDatum))
                einsatz.EinsatzDatum = einsatzDatum;

            DateTime einsatzVon;
            if (DateTime.TryParse(pEinsatzDataRow["VON"].ToString(), out einsatzVon))
                einsatz.EinsatzVon = einsatzVon;

            DateTime einsatzBis;
            if (DateTime.TryParse(pEinsatzDataRow["BIS"].ToString(), out einsatzBis))
                einsatz.EinsatzBis = einsatzBis;

            einsatz.StatusFlag = pEinsatzDataRow["StatusFlag"].ToString();

            return einsatz;
        }


    }
}
