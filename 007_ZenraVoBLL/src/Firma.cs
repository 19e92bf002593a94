/*
 * Models a Firma whose ID and Barcode are fixed at construction, while Name and Nummer stay
 * editable. Editing Name or Nummer raises the Changed event so listeners can react, but only when
 * the new string differs from the stored one.
 */
using System;

namespace ZenraVo.BLL
{
    public class Firma
    {
        private int id;
        private string name;
        private string nummer;
        private string barcode;

        public delegate void ChangedDelegate(Object sender, EventArgs e);
        public event ChangedDelegate Changed;

        public int ID
        {
            get { return this.id; }
        }

        public string Name
        {
            get { return this.name; }
            set
            {
                // The string != operator compares contents, so assigning an equal string, or null
                // over null, raises nothing.
                if (name != value)
                {
                    this.name = value;
                    if (Changed != null)
                        Changed(this, new EventArgs());
                }
            }
        }

        public string Nummer
        {
            get { return this.nummer; }
            set
            {
                if (nummer != value)
                {
                    this.nummer = value;
                    if (Changed != null)
                        Changed(this, new EventArgs());
                }
            }
        }

        public string Barcode
        {
            get
            {
                return this.barcode;
            }
        }

        #region Konstruktor

        /// <summary>
        /// The fields are set directly rather than through the setters, so building the object
        /// never raises Changed.
        /// </summary>
        public Firma(int pID, string pName, string pnummer, string pBarcode)
        {
            this.id = pID;
            this.name = pName;
            this.nummer = pnummer;
            this.barcode = pBarcode;
        }

        #endregion
    }
}
