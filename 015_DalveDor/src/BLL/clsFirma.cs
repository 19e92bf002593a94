/*
 * Holds one company record as untyped values, either empty or copied column by column from a
 * DataRow, and exposes each value through an underscore-prefixed property. The fields are typed
 * object so that database nulls (DBNull.Value) can sit alongside strings, numbers and booleans
 * without conversion. The setters store whatever they are given and do no validation.
 */
using System;

namespace DalveDor.BLL
{
    public class clsFirma
    {
        /// <summary>
        /// All fields are object so they can carry DBNull.Value as well as any column type; nothing
        /// in this class converts or checks them.
        /// </summary>
        private object ID;
        private object Name;
        private object Niederlassung;
        private object Kreditorennummer;
        private object Ansprechpartner;
        private object Strasse;
        private object PLZ;
        private object Ort;
        private object Telefon;
        private object Telefax;
        private object Email;
        private object Aktiv;

        /// <summary>
        /// Starts as an empty record: every field is DBNull.Value except Aktiv, which defaults to
        /// true, so a newly created company counts as active.
        /// </summary>
        public clsFirma()
        {
            this.ID = DBNull.Value;
            this.Name = DBNull.Value;
            this.Niederlassung = DBNull.Value;
            this.Kreditorennummer = DBNull.Value;
            this.Ansprechpartner = DBNull.Value;
            this.Strasse = DBNull.Value;
            this.PLZ = DBNull.Value;
            this.Ort = DBNull.Value;
            this.Telefon = DBNull.Value;
            this.Telefax = DBNull.Value;
            this.Email = DBNull.Value;
            this.Aktiv = true;
        }

        /// <summary>
        /// Copies the twelve named columns as they are, DBNull included; the row's table must
        /// contain every one of these columns or the indexer throws. The row itself is not kept.
        /// </summary>
        public clsFirma(System.Data.DataRow dr)
        {
            this.ID = dr["ID"];
            this.Name = dr["Name"];
            this.Niederlassung = dr["Niederlassung"];
            this.Kreditorennummer = dr["Kreditorennummer"];
            this.Ansprechpartner = dr["Ansprechpartner"];
            this.Strasse = dr["Strasse"];
            this.PLZ = dr["PLZ"];
            this.Ort = dr["Ort"];
            this.Telefon = dr["Telefon"];
            this.Telefax = dr["Telefax"];
            this.Email = dr["Email"];
            this.Aktiv = dr["Aktiv"];
        }

        /// <summary>
        /// Every property follows this pattern: the getter returns the raw field and the setter
        /// assigns the incoming value. Because both sides of != are object, the comparison is by
        /// reference, so an equal but separately boxed value is still assigned; in every case the
        /// field ends up holding value.
        /// </summary>
        public object _ID
        {
            get { return ID; }
            set
            {
                if (this.ID != value)
                {
                    this.ID = value;
                }
            }
        }

        public object _Name
        {
            get { return this.Name; }
            set
            {
                if (this.Name != value)
                {
                    this.Name = value;
                }
            }
        }

        public object _Niederlassung
        {
            get { return this.Niederlassung; }
            set
            {
                if (this.Niederlassung != value)
                {
                    this.Niederlassung = value;
                }
            }
        }

        public object _Kreditorennummer
        {
            get { return this.Kreditorennummer; }
            set
            {
                if (this.Kreditorennummer != value)
                {
                    this.Kreditorennummer = value;
                }
            }
        }

        public object _Ansprechpartner
        {
            get { return this.Ansprechpartner; }
            set
            {
                if (this.Ansprechpartner != value)
                {
                    this.Ansprechpartner = value;
                }
            }
        }

        public object _Strasse
        {
            get { return this.Strasse; }
            set
            {
                if (this.Strasse != value)
                {
                    this.Strasse = value;
                }
            }
        }

        public object _PLZ
        {
            get { return this.PLZ; }
            set
            {
                if (this.PLZ != value)
                {
                    this.PLZ = value;
                }
            }
        }

        public object _Ort
        {
            get { return this.Ort; }
            set
            {
                if (this.Ort != value)
                {
                    this.Ort = value;
                }

            }
        }

        public object _Telefon
        {
            get { return this.Telefon; }
            set
            {
                if (this.Telefon != value)
                {
                    this.Telefon = value;
                }
            }
        }

        public object _Telefax
        {
            get { return this.Telefax; }
            set
            {
                if (this.Telefax != value)
                {
                    this.Telefax = value;
                }
            }
        }

        public object _Email
        {
            get { return this.Email; }
            set
            {
                if (this.Email != value)
                {
                    this.Email = value;
                }
            }
        }


        /// <summary>
        /// Holds whatever was assigned or read from the row, not necessarily a bool; the
        /// constructor without a row starts it as a boxed true.
        /// </summary>
        public object _Aktiv
        {
            get { return this.Aktiv; }
            set
            {
                if (this.Aktiv != value)
                {
                    this.Aktiv = value;
                }
            }
        }
    }
}
