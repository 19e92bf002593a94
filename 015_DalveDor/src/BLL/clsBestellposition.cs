/*
 * Holds one record as a set of loosely typed object fields, each mirroring a data column of the
 * same name. The values come either from DBNull defaults in the parameterless constructor or
 * straight from a DataRow. Every field is read and written through an underscore-prefixed property
 * whose setter raises the shared Changed flag when the new value differs by reference. Callers
 * read the public status and Changed fields to decide what to do with the object.
 */
using System;
using System.Data;

namespace DalveDor.BLL
{
    /// <summary>
    /// Instances are purely in-memory state. Nothing here reads from or writes to a database, so
    /// persisting the values and acting on status and Changed is left to the code that uses the
    /// class.
    /// </summary>
    public class clsBestellposition
    {
        #region public Member
        /// <summary>
        /// Only stored in the public status field. The class itself never switches between these
        /// two values.
        /// </summary>
        public enum Status
        {
            insert,
            update
        };
        #endregion
        #region private Member
        
        /// <summary>
        /// Every field is typed object so it can hold either DBNull.Value or whatever type the
        /// source DataRow column delivers. No conversion or validation is applied anywhere in the
        /// class.
        /// </summary>
        private object ID;
        private object BestellungID;
        private object FirmaID;
        private object Anzahl;
        private object AnzahlGeliefert;
        private object AnzahlStoriert;
        private object MwStSatz;
        private object Preis;
        private object MengeneinheitID;
        private object MaterialtypID;
        private object Vereinzeln;
        private object Katalognummer;
        /// <summary>
        /// Unlike most fields, this one starts as a boxed int 1 in the parameterless constructor
        /// rather than DBNull.Value.
        /// </summary>
        private object PreisProEinheit;
        private object Bezeichnung;
        private object Kurztext;
        private object KurztextRTF;
        private object Kontierungstyp;
        private object PSPElementID;
        private object COAuftragID;
        /// <summary>
        /// Starts as a boxed false in the parameterless constructor, so a new instance has a value
        /// here instead of DBNull.Value.
        /// </summary>
        private object KostenstelleAbweichend;
        private object KostenstellenID;
        private object WareneingansstandortID;
        private object WarengruppenID;
        private object IstAnlage;
        private object Liefertermin;
        private object OhneRechnung;
        private object WareneingangErfolgt;
        /// <summary>
        /// Starts as DBNull.Value in the parameterless constructor, not true or false, so callers
        /// cannot rely on a default active state.
        /// </summary>
        private object Aktiv;
        #endregion

        #region public member

        /// <summary>
        /// Defaults to insert, and neither constructor changes it. An instance loaded from a
        /// DataRow also reports insert until a caller sets update.
        /// </summary>
        public Status status = Status.insert;
        /// <summary>
        /// A single flag for the whole object. Any property setter sets it when its value differs
        /// by reference, and only the constructors clear it. No setter resets it, so assigning the
        /// original value back afterwards leaves it true.
        /// </summary>
        public bool Changed = false;
        #endregion

        #region Kontruktoren
        /// <summary>
        /// Gives every field DBNull.Value except PreisProEinheit (1) and KostenstelleAbweichend
        /// (false). Values copied straight into an ADO.NET row therefore become database NULL for
        /// everything else.
        /// </summary>
        public clsBestellposition()
        {
            ID = DBNull.Value;
            BestellungID = DBNull.Value;
            FirmaID = DBNull.Value;
            Anzahl = DBNull.Value;
            AnzahlGeliefert = DBNull.Value;
            AnzahlStoriert = DBNull.Value;
            MwStSatz = DBNull.Value;
            Preis = DBNull.Value;
            MengeneinheitID = DBNull.Value;
            MaterialtypID = DBNull.Value;
            Vereinzeln = DBNull.Value;
            // A boxed int. Because the setters compare references, a later assignment of a
            // separately boxed 1 still counts as a change.
            PreisProEinheit = 1;
            Bezeichnung = DBNull.Value;
            Kurztext = DBNull.Value;
            KurztextRTF = DBNull.Value;
            Kontierungstyp = DBNull.Value;
            PSPElementID = DBNull.Value;
            COAuftragID = DBNull.Value;
            KostenstelleAbweichend = false;
            KostenstellenID = DBNull.Value;
            WareneingansstandortID = DBNull.Value;
            WarengruppenID = DBNull.Value;
            IstAnlage = DBNull.Value;
            Liefertermin = DBNull.Value;
            OhneRechnung = DBNull.Value;
            WareneingangErfolgt = DBNull.Value;
            Katalognummer = DBNull.Value;
            Aktiv= DBNull.Value;
            // Matches the field initializer, so a freshly built instance starts out unchanged even
            // though several fields hold non-null defaults.
            Changed = false;
        }

        /// <summary>
        /// Copies each column by name with no conversion. A column missing from the row's table
        /// makes the DataRow indexer throw ArgumentException, and a null row throws
        /// NullReferenceException. NULL columns arrive as DBNull.Value and are stored as such.
        /// </summary>
        public clsBestellposition(DataRow dr)
        {
            // Fields are assigned directly rather than through the properties, so loading does not
            // go through the change detection.
            this.ID = dr["ID"];
            this.BestellungID = dr["BestellungID"];
            this.FirmaID = dr["FirmaID"];
            this.Anzahl = dr["Anzahl"];
            this.AnzahlGeliefert = dr["AnzahlGeliefert"];
            this.AnzahlStoriert = dr["AnzahlStoriert"];
            this.MwStSatz = dr["MwStSatz"];
            this.Preis = dr["Preis"];
            this.MengeneinheitID = dr["MengeneinheitID"];
            this.MaterialtypID = dr["MaterialtypID"];
            this.Vereinzeln = dr["Vereinzeln"];
            this.PreisProEinheit = dr["PreisProEinheit"];
            this.Bezeichnung = dr["Bezeichnung"];
            this.Kurztext = dr["Kurztext"];
            this.KurztextRTF = dr["KurztextRTF"];
            this.Kontierungstyp = dr["Kontierungstyp"];
            this.PSPElementID = dr["PSPElementID"];
            this.COAuftragID = dr["COAuftragID"];
            this.KostenstelleAbweichend = dr["KostenstelleAbweichend"];
            this.KostenstellenID = dr["KostenstellenID"];
            this.WareneingansstandortID = dr["WareneingansstandortID"];
            this.WarengruppenID = dr["WarengruppenID"];
            this.IstAnlage = dr["IstAnlage"];
            this.Liefertermin = dr["Liefertermin"];
            this.OhneRechnung = dr["OhneRechnung"];
            this.WareneingangErfolgt = dr["WareneingangErfolgt"];
            this.Katalognummer = dr["Katalognummer"];
            this.Aktiv = dr["Aktiv"];
            // Makes the loaded state count as unchanged, so Changed later reflects only edits made
            // after loading.
            Changed = false;
        }

        #endregion
        #region public Properties

        /// <summary>
        /// The getter hands back the stored object as-is. The setter uses != on object, which
        /// compares references, not values. Example: the field holds a boxed 5 and (object)5 is
        /// assigned as a new box, so the references differ and Changed becomes true. Assigning
        /// DBNull.Value while the field already holds DBNull.Value finds the same singleton and
        /// leaves Changed untouched.
        /// </summary>
        public object _ID
        {
            get
            {
                return this.ID;
            }
            set
            {
                if (this.ID != value)
                {
                    this.ID = value;
                    // Even the key field marks the object as changed, so callers cannot tell a key
                    // change from a data change through this flag alone.
                    this.Changed = true;
                }
            }
        }

        public object _BestellungID
        {
            get
            {
                return this.BestellungID;
            }
            set
            {
                if (this.BestellungID != value)
                {
                    this.BestellungID = value;
                    this.Changed = true;
                }
            }
        }

        public object _FirmaID
        {
            get
            {
                return this.FirmaID;
            }
            set
            {
                if (this.FirmaID != value)
                {
                    this.FirmaID = value;
                    this.Changed = true;
                }
            }
        }

        /// <summary>
        /// Accepts any object, null included. Nothing checks it against AnzahlGeliefert or
        /// AnzahlStoriert, so keeping the quantities consistent with each other is up to the
        /// caller.
        /// </summary>
        public object _Anzahl
        {
            get
            {
                return this.Anzahl;
            }
            set
            {
                if (this.Anzahl != value)
                {
                    this.Anzahl = value;
                    this.Changed = true;
                }
            }
        }

        public object _AnzahlGeliefert
        {
            get
            {
                return this.AnzahlGeliefert;
            }
            set
            {
                if (this.AnzahlGeliefert != value)
                {
                    this.AnzahlGeliefert = value;
                    this.Changed = true;
                }
            }
        }

        public object _AnzahlStoriert
        {
            get
            {
                return this.AnzahlStoriert;
            }
            set
            {
                if (this.AnzahlStoriert != value)
                {
                    this.AnzahlStoriert = value;
                    this.Changed = true;
                }
            }
        }

        public object _MwStSatz
        {
            get
            {
                return this.MwStSatz;
            }
            set
            {
                if (this.MwStSatz != value)
                {
                    this.MwStSatz = value;
                    this.Changed = true;
                }
            }
        }

        /// <summary>
        /// Preis and PreisProEinheit are stored independently. Nothing here derives one from the
        /// other or multiplies by Anzahl.
        /// </summary>
        public object _Preis
        {
            get
            {
                return this.Preis;
            }
            set
            {
                if (this.Preis != value)
                {
                    this.Preis = value;
                    this.Changed = true;
                }
            }
        }

        public object _MengeneinheitID
        {
            get
            {
                return this.MengeneinheitID;
            }
            set
            {
                if (this.MengeneinheitID != value)
                {
                    this.MengeneinheitID = value;
                    this.Changed = true;
                }
            }
        }

        public object _MaterialtypID
        {
            get
            {
                return this.MaterialtypID;
            }
            set
            {
                if (this.MaterialtypID != value)
                {
                    this.MaterialtypID = value;
                    this.Changed = true;
                }
            }
        }

        public object _Vereinzeln
        {
            get
            {
                return this.Vereinzeln;
            }
            set
            {
                if (this.Vereinzeln != value)
                {
                    this.Vereinzeln = value;
                    this.Changed = true;
                }
            }
        }

        /// <summary>
        /// The default of boxed 1 from the parameterless constructor is reported until replaced.
        /// Reading it from a DataRow-loaded instance returns whatever type the column supplied.
        /// </summary>
        public object _PreisProEinheit
        {
            get
            {
                return this.PreisProEinheit;
            }
            set
            {
                if (this.PreisProEinheit != value)
                {
                    this.PreisProEinheit = value;
                    this.Changed = true;
                }
            }
        }

        public object _Bezeichnung
        {
            get
            {
                return this.Bezeichnung;
            }
            set
            {
                if (this.Bezeichnung != value)
                {
                    this.Bezeichnung = value;
                    this.Changed = true;
                }
            }
        }

        public object _Katalognummer
        {
            // Reads the field without the this prefix, but it behaves the same as the other
            // getters.
            get { return Katalognummer; }
            set {
                if (this.Katalognummer != value)
                {
                    this.Katalognummer = value;
                    this.Changed = true;
                }
            }
        }

        /// <summary>
        /// Kurztext and KurztextRTF are separate fields. Setting one never updates the other, so
        /// callers keeping both forms must set each.
        /// </summary>
        public object _Kurztext
        {
            get
            {
                return this.Kurztext;
            }
            set
            {
                if (this.Kurztext != value)
                {
                    this.Kurztext = value;
                    this.Changed = true;
                }
            }
        }

        public object _KurztextRTF
        {
            get
            {
                return this.KurztextRTF;
            }
            set
            {
                if (this.KurztextRTF != value)
                {
                    this.KurztextRTF = value;
                    this.Changed = true;
                }
            }
        }

        public object _Kontierungstyp
        {
            get
            {
                return this.Kontierungstyp;
            }
            set
            {
                if (this.Kontierungstyp != value)
                {
                    this.Kontierungstyp = value;
                    this.Changed = true;
                }
            }
        }

        public object _PSPElementID
        {
            get
            {
                return this.PSPElementID;
            }
            set
            {
                if (this.PSPElementID != value)
                {
                    this.PSPElementID = value;
                    this.Changed = true;
                }
            }
        }

        public object _COAuftragID
        {
            get
            {
                return this.COAuftragID;
            }
            set
            {
                if (this.COAuftragID != value)
                {
                    this.COAuftragID = value;
                    this.Changed = true;
                }
            }
        }

        /// <summary>
        /// Starts as a boxed false. Assigning another false later still sets Changed, because the
        /// two boxes are different references. The flag is also not tied to KostenstellenID:
        /// setting one leaves the other as it was.
        /// </summary>
        public object _KostenstelleAbweichend
        {
            get
            {
                return this.KostenstelleAbweichend;
            }
            set
            {
                if (this.KostenstelleAbweichend != value)
                {
                    this.KostenstelleAbweichend = value;
                    this.Changed = true;
                }
            }
        }

        /// <summary>
        /// Holds DBNull.Value until set, even when KostenstelleAbweichend has been set to true.
        /// Nothing here enforces that both are filled together.
        /// </summary>
        public object _KostenstellenID
        {
            get
            {
                return this.KostenstellenID;
            }
            set
            {
                if (this.KostenstellenID != value)
                {
                    this.KostenstellenID = value;
                    this.Changed = true;
                }
            }
        }

        public object _WareneingansstandortID
        {
            get
            {
                return this.WareneingansstandortID;
            }
            set
            {
                if (this.WareneingansstandortID != value)
                {
                    this.WareneingansstandortID = value;
                    this.Changed = true;
                }
            }
        }

        public object _WarengruppenID
        {
            get
            {
                return this.WarengruppenID;
            }
            set
            {
                if (this.WarengruppenID != value)
                {
                    this.WarengruppenID = value;
                    this.Changed = true;
                }
            }
        }

        public object _IstAnlage
        {
            get
            {
                return this.IstAnlage;
            }
            set
            {
                if (this.IstAnlage != value)
                {
                    this.IstAnlage = value;
                    this.Changed = true;
                }
            }
        }

        /// <summary>
        /// No type check is applied, so a string, a DateTime or DBNull.Value are all stored as
        /// given. Any conversion happens wherever the value is consumed.
        /// </summary>
        public object _Liefertermin
        {
            get
            {
                return this.Liefertermin;
            }
            set
            {
                if (this.Liefertermin != value)
                {
                    this.Liefertermin = value;
                    this.Changed = true;
                }
            }
        }

        public object _OhneRechnung
        {
            get
            {
                return this.OhneRechnung;
            }
            set
            {
                if (this.OhneRechnung != value)
                {
                    this.OhneRechnung = value;
                    this.Changed = true;
                }
            }
        }

        /// <summary>
        /// Like every setter here, assigning DBNull.Value when the field already holds DBNull.Value
        /// is not a change, because DBNull.Value is a single shared instance.
        /// </summary>
        public object _WareneingangErfolgt
        {
            get
            {
                return this.WareneingangErfolgt;
            }
            set
            {
                if (this.WareneingangErfolgt != value)
                {
                    this.WareneingangErfolgt = value;
                    this.Changed = true;
                }
            }
        }

        /// <summary>
        /// After the constructor, this is the last place Changed can flip. Any property assigned
        /// with a different reference marks the whole object as changed.
        /// </summary>
        public object _Aktiv
        {
            get
            {
                return this.Aktiv;
            }
            set
            {
                if (this.Aktiv != value)
                {
                    this.Aktiv = value;
                    this.Changed = true;
                }
            }
        }
        #endregion
    }
}
