/*
 * Holds one rank record: an ID, a male and a female designation, a numeric rank height and the ID
 * of the group it belongs to. The ID and the group ID are set only by the constructor. The other
 * three values change through their setters, and each setter raises Changed only when the new
 * value differs from the stored one, so subscribers learn that something changed but not which
 * value.
 */
using System;

namespace ZenraVo.BLL
{
    public class Dienstgrad
    {
        #region Private Fields
        private int id;
        private string bezeichnung_m;
        private string bezeichnung_f;
        private int ranghoehe;
        private int dienstgradgruppenID;
        #endregion Private Fields

        #region Properties
        public int ID
        {
            get
            {
                return id;
            }
        }

        public string Bezeichnung_M
        {
            get
            {
                return this.bezeichnung_m;
            }
            set
            {
                // Strings compared with != are compared by content, so assigning an equal string
                // raises no event.
                if (this.bezeichnung_m != value)
                {
                    this.bezeichnung_m = value;
                    if (this.Changed != null) this.Changed(this, EventArgs.Empty);
                }
            }
        }

        public int Ranghoehe
        {
            get
            {
                return ranghoehe;
            }
            set
            {
                if (this.ranghoehe != value)
                {
                    this.ranghoehe = value;
                    if (this.Changed != null) this.Changed(this, EventArgs.Empty);
                }
            }
        }

        public string Bezeichnung_F
        {
            get { return bezeichnung_f; }
            set
            {
                if (this.bezeichnung_f != value)
                {
                    this.bezeichnung_f = value;
                    if (this.Changed != null) this.Changed(this, EventArgs.Empty);
                }
            }
        }

        public int DienstgradGruppenID
        {
            get { return dienstgradgruppenID; }
        }
        #endregion Properties

        #region Konstruktoren
        public Dienstgrad(int pID, string pBezeichnung_m, string pBezeichnung_f, int pRangehoehe, int pDienstgradgruppenID)
        {
            this.id = pID;
            this.bezeichnung_m = pBezeichnung_m;
            this.bezeichnung_f = pBezeichnung_f;
            this.ranghoehe = pRangehoehe;
            this.dienstgradgruppenID = pDienstgradgruppenID;
        }
        #endregion Konstruktoren

        #region Events
        /// <summary>
        /// Raised inside the setter after the field has been updated, so a handler that reads the
        /// property sees the new value.
        /// </summary>
        public event ChangedDelegate Changed;

        public delegate void ChangedDelegate(object sender, EventArgs e);
        #endregion Events
    }
}
