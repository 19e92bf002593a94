/*
 * Mutable holder for the mask being edited: its data row, an optional field row, their IDs and a
 * status for each. Nothing is validated; the statuses start as KeinStatus and the IDs at 0.
 */
namespace ZenraVo.Forms.Verwaltung2.Wizards.Masken
{
    public class MaskenObjekt
    {
        private Status maskenstate = Status.KeinStatus;
        private Status maskenfeldstate = Status.KeinStatus;
        private int maskenid = 0;
        private int maskenfeldid = 0;
        /// <summary>
        /// Both rows stay null until set; Endseite indexes Maske["Name"], so Maske must be assigned
        /// before that page is activated.
        /// </summary>
        private System.Data.DataRow feld = null;
        private System.Data.DataRow maske = null;

        public MaskenObjekt()
        {            
        }
        public Status aktuellerMaskenStatus
        {
            get
            {
                return maskenstate;
            }
            set
            {
                maskenstate = value;
            }
        }

        /// <summary>
        /// KeinStatus is the starting value of both status fields.
        /// </summary>
        public enum Status
        {
            Neu,
            NeuVonStartseite,
            Aendern,
            KeinStatus
        }

        public Status aktuellerMaskenFeldStatus
        {
            get
            {
                return maskenfeldstate;
            }
            set
            {
                maskenfeldstate = value;
            }
        }

        public System.Data.DataRow MaskenFeld
        {
            get { return feld; }
            set { feld = value; } 
        }

        public System.Data.DataRow Maske
        {
            get { return maske; }
            set { maske = value; }
        }

        public int MaskenID
        {
            get { return maskenid; }
            set { maskenid = value; }
        }

        public int MaskenFeldID
        {
            get { return maskenfeldid; }
            set { maskenfeldid = value; }
        }
    }
}
