/*
 * Seven label classes each bind one business entity from ZenraVo.BLL to a label layout built on
 * BaseBarcode. A layout is a list of BaseElement entries whose text is a bracketed placeholder
 * such as "[Inventar.Nummer]". GetValueByProperty turns each placeholder into the entity's current
 * value, and PossibleProperties lists the placeholders a class answers. The entity goes to a
 * constructor that rejects null, stores it in a private field and then calls
 * InitializeBarcodeTemplate, while LoadDefaultTemplate rebuilds the layout in code through
 * setDefaultTemplate. Entity properties carry XmlIgnore, so XmlSerializer writes none of the
 * entity data.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using ZenraVo.BLL;

namespace IxnoRix.Barcodes
{
    /// <summary>
    /// Label for an asset (Inventar) together with either a Standort or a Personal; the
    /// "[AusgabeStandort]" placeholder prints whichever of the two is set.
    /// </summary>
    [Serializable()]
    public class AusgabeBarcode : BaseBarcode
    {
        /// <summary>
        /// Set by the standort constructor or the Standort setter, and checked before _personal
        /// when resolving "[AusgabeStandort]", so if both are set the Standort name wins.
        /// </summary>
        private Standort _standort;

        private Personal _personal;

        /// <summary>
        /// Has no public property, so only the two entity constructors set it; an instance from the
        /// parameterless constructor keeps it null, and any Inventar placeholder lookup then throws
        /// NullReferenceException.
        /// </summary>
        private Inventar _inventar;

        /// <summary>
        /// Each class returns its own relative file name under Resources; XmlIgnore keeps it out of
        /// serialized output.
        /// </summary>
        [XmlIgnore()]
        public override string TemplateFilename
        {
            get { return @".\Resources\barcodeAusgabe.xml"; }
        }

        [XmlIgnore()]
        public Standort Standort
        {
            get { return _standort; }
            set { _standort = value; }
        }

        [XmlIgnore()]
        public Personal Personal
        {
            get { return _personal; }
            set { _personal = value; }
        }

        /// <summary>
        /// Public parameterless constructor, which XmlSerializer needs to create instances; nothing
        /// is validated or initialized here.
        /// </summary>
        public AusgabeBarcode() { }

        public AusgabeBarcode(Standort standort, Inventar inventar)
            : this()
        {
            // inventar is checked first, so a call with both arguments null reports inventar.
            if (inventar == null) throw new Exception("inventar cannot be null.");
            if (standort == null) throw new Exception("standort cannot be null.");

            _inventar = inventar;
            _standort = standort;

            // The default layout is written into Elements before InitializeBarcodeTemplate runs,
            // so that call starts from this class's four-entry layout.
            setDefaultTemplate();

            InitializeBarcodeTemplate();
        }

        /// <summary>
        /// This overload does not call setDefaultTemplate before InitializeBarcodeTemplate, and it
        /// leaves _standort null, so "[AusgabeStandort]" resolves to the Personal's Bezeichnung.
        /// </summary>
        public AusgabeBarcode(Personal personal, Inventar inventar)
        {
            if (inventar == null) throw new Exception("inventar cannot be null.");
            if (personal == null) throw new Exception("personal cannot be null.");

            _inventar = inventar;
            _personal = personal;

            InitializeBarcodeTemplate();
        }

        /// <summary>
        /// Resets Elements to four default entries with ids 1 to 4 in order; clearing first means
        /// repeated calls never duplicate entries and any edited layout is discarded. The fourth
        /// constructor argument grows 0.2, 0.6, 1.35, 1.55 down the list, and "[Inventar.Nummer]"
        /// is placed twice, once in the barcode font at size 24 and once in Arial at size 6.
        /// </summary>
        private void setDefaultTemplate()
        {
            this.Elements.Clear();

            BaseElement etStandort = new BaseElement(1, "[AusgabeStandort]", 0, 0.2, ElementAlignment.Mitte);
            BaseElement etIvBarcode = new BaseElement(2, "[Inventar.Nummer]", 0, 0.6, ElementAlignment.Mitte, "ElnoNo Barcode 128", 24f);
            BaseElement etIvNummer = new BaseElement(3, "[Inventar.Nummer]", 0, 1.35, ElementAlignment.Mitte, "Arial", 6f);
            BaseElement etIvWarengruppe = new BaseElement(4, "[Inventar.Warengruppe.Bezeichnung]", 0, 1.55, ElementAlignment.Mitte);

            Elements.Add(etStandort);
            Elements.Add(etIvBarcode);
            Elements.Add(etIvNummer);
            Elements.Add(etIvWarengruppe);

            // Fixed label settings shared by every class here except StandortBarcode, which sets
            // Border to true.
            Border = false;
            LabelWidth = 4.5;
            LabelHeight = 2;
            DPI = 300;
        }

        /// <summary>
        /// Matches the whole placeholder exactly and case-sensitively, brackets included;
        /// "Inventar.Nummer" without brackets, or any unlisted name, falls to default and yields an
        /// empty string instead of an error.
        /// </summary>
        public override string GetValueByProperty(string propertyName)
        {
            switch (propertyName)
            {
                case "[Inventar.Bezeichnung]":
                    return _inventar.Bezeichnung;
                case "[Inventar.Nummer]":
                    return _inventar.Nummer;
                // As in InventarBarcode, an asset lacking Abteilung or Warengruppe prints an empty
                // string for that placeholder.
                case "[Inventar.Abteilung.Bezeichnung]":
                    return _inventar.Abteilung == null ? "" : _inventar.Abteilung.Bezeichnung;
                case "[Inventar.Warengruppe.Bezeichnung]":
                    return _inventar.Warengruppe == null ? "" : _inventar.Warengruppe.Bezeichnung;
                // Prefers _standort, then _personal, then an empty string; for example, a label
                // built with a Personal only prints that Personal's Bezeichnung.
                case "[AusgabeStandort]":
                    if (_standort != null)
                        return _standort.Bezeichnung;
                    else if (_personal != null)
                        return _personal.Bezeichnung;
                    else
                        return string.Empty;
                default:
                    return string.Empty;
            }
        }

        [XmlIgnore()]
        public override List<string> PossibleProperties
        {
            get
            {
                return new List<string>{
                    "[Inventar.Bezeichnung]",
                    "[Inventar.Nummer]",
                    "[Inventar.Abteilung.Bezeichnung]",
                    "[Inventar.Warengruppe.Bezeichnung]",
                    "[AusgabeStandort]",
                };
            }
        }

        /// <summary>
        /// Loads the default template for this barcode.
        /// </summary>
        public override void LoadDefaultTemplate()
        {
            // Delegates to setDefaultTemplate, so it replaces the current Elements and label
            // settings with the hard-coded defaults rather than reading TemplateFilename.
            setDefaultTemplate();
        }
    }
    /// <summary>
    /// Label for a Benutzer whose barcode value is supplied separately by the caller instead of
    /// being read from the entity.
    /// </summary>
    [Serializable]
    public class BenutzerBarcode : BaseBarcode
    {
        private Benutzer _benutzer;

        /// <summary>
        /// Printed as-is for "[Benutzer.Barcode]"; the constructor does not check it, so a null
        /// here makes that lookup return null rather than an empty string.
        /// </summary>
        private string _barcode;

        [XmlIgnore()]
        public override string TemplateFilename
        {
            get { return @".\Resources\barcodeBenutzer.xml"; }
        }

        [XmlIgnore()]
        public Benutzer Benutzer
        {
            get { return _benutzer; }
            set { _benutzer = value; }
        }

        [XmlIgnore()]
        public string Barcode
        {
            get { return _barcode; }
            set { _barcode = value; }
        }

        /// <summary>
        /// Parameterless constructor for XmlSerializer; _benutzer stays null, so "[Benutzer.Name]"
        /// then throws NullReferenceException until Benutzer is set.
        /// </summary>
        public BenutzerBarcode() { }

        public BenutzerBarcode(Benutzer benutzer, string barcode)
            : this()
        {
            if (benutzer == null) throw new Exception("benutzer cannot be null.");

            _benutzer = benutzer;
            _barcode = barcode;

            InitializeBarcodeTemplate();
        }

        /// <summary>
        /// Two entries: the name at the top and the caller's barcode value in the barcode font
        /// below it, with no Arial 6 copy of the value as the Firma, Inventar, Kostenstellen and
        /// Personal layouts have.
        /// </summary>
        private void setDefaultTemplate()
        {
            this.Elements.Clear();

            BaseElement etBenutzer = new BaseElement(1, "[Benutzer.Name]", 0, 0.2, ElementAlignment.Mitte);
            BaseElement etBarcode = new BaseElement(2, "[Benutzer.Barcode]", 0, 0.6, ElementAlignment.Mitte, "ElnoNo Barcode 128", 24f);

            Elements.Add(etBenutzer);
            Elements.Add(etBarcode);

            Border = false;
            LabelWidth = 4.5;
            LabelHeight = 2;
            DPI = 300;
        }

        public override string GetValueByProperty(string propertyName)
        {
            switch (propertyName)
            {
                case "[Benutzer.Name]":
                    // Joins first and last name with one space; C# concatenation treats a null
                    // part as empty, so Vorname "Anna" with a null Nachname gives "Anna " with a
                    // trailing space.
                    return _benutzer.Vorname + " " + _benutzer.Nachname;
                case "[Benutzer.Barcode]":
                    return _barcode;
                default:
                    return string.Empty;
            }
        }

        [XmlIgnore()]
        public override List<string> PossibleProperties
        {
            get
            {
                return new List<string>{
                    "[Benutzer.Name]",
                    "[Benutzer.Barcode]",
                };
            }
        }

        /// <summary>
        /// Loads the default template for this barcode.
        /// </summary>
        public override void LoadDefaultTemplate()
        {
            setDefaultTemplate();
        }
    }
    /// <summary>
    /// Label for a Firma, printing its name and its stored Barcode value.
    /// </summary>
    [Serializable]
    public class FirmenBarcode : BaseBarcode
    {
        private Firma _firma;

        [XmlIgnore()]
        public override string TemplateFilename
        {
            get { return @".\Resources\barcodeFirma.xml"; }
        }

        [XmlIgnore()]
        public Firma Firma
        {
            get { return _firma; }
            set { _firma = value; }
        }

        /// <summary>
        /// Parameterless constructor for XmlSerializer; with _firma null, every known placeholder
        /// throws NullReferenceException until Firma is set.
        /// </summary>
        public FirmenBarcode() { }

        public FirmenBarcode(Firma firma)
            : this()
        {
            if (firma == null) throw new Exception("firma cannot be null.");

            _firma = firma;

            InitializeBarcodeTemplate();
        }

        private void setDefaultTemplate()
        {
            this.Elements.Clear();

            // Ids 1 to 3; "[Firma.Barcode]" is placed twice, in the barcode font at size 24 and in
            // Arial at size 6, so both entries render the same value.
            BaseElement etFirma = new BaseElement(1, "[Firma.Bezeichnung]", 0, 0.2, ElementAlignment.Mitte);
            BaseElement etBarcode = new BaseElement(2, "[Firma.Barcode]", 0, 0.6, ElementAlignment.Mitte, "ElnoNo Barcode 128", 24f);
            BaseElement etText = new BaseElement(3, "[Firma.Barcode]", 0, 1.35, ElementAlignment.Mitte, "Arial", 6f);

            Elements.Add(etFirma);
            Elements.Add(etBarcode);
            Elements.Add(etText);

            Border = false;
            LabelWidth = 4.5;
            LabelHeight = 2;
            DPI = 300;
        }

        public override string GetValueByProperty(string propertyName)
        {
            switch (propertyName)
            {
                // The placeholder says Bezeichnung but reads Firma.Name, so the placeholder text
                // and the property it reads have to be renamed separately.
                case "[Firma.Bezeichnung]":
                    return _firma.Name;
                case "[Firma.Barcode]":
                    return _firma.Barcode;
                default:
                    return string.Empty;
            }
        }

        [XmlIgnore()]
        public override List<string> PossibleProperties
        {
            get
            {
                return new List<string>{
                    "[Firma.Bezeichnung]",
                    "[Firma.Barcode]",
                };
            }
        }

        /// <summary>
        /// Loads the default template for this barcode.
        /// </summary>
        public override void LoadDefaultTemplate()
        {
            setDefaultTemplate();
        }
    }
    /// <summary>
    /// Label for a single asset, answering the widest set of placeholders among these classes,
    /// seven in all.
    /// </summary>
    [Serializable()]
    public class InventarBarcode : BaseBarcode
    {
        private Inventar _inventar;

        [XmlIgnore()]
        public override string TemplateFilename
        {
            get { return @".\Resources\barcodeInventar.xml"; }
        }

        [XmlIgnore()]
        public Inventar Inventar
        {
            get { return _inventar; }
            set { _inventar = value; }
        }

        public InventarBarcode() { }

        public InventarBarcode(Inventar inventar)
            : this()
        {
            if (inventar == null) throw new Exception("inventar cannot be null.");

            _inventar = inventar;

            InitializeBarcodeTemplate();
        }

        /// <summary>
        /// The default layout uses four of the seven placeholders; Anlagennummer, Warengruppe and
        /// the two Kostenstelle values only appear when Elements holds an entry for them.
        /// </summary>
        private void setDefaultTemplate()
        {
            this.Elements.Clear();

            BaseElement etInventar = new BaseElement(1, "[Inventar.Bezeichnung]", 0, 0.2, ElementAlignment.Mitte);
            BaseElement etIvBarcode = new BaseElement(2, "[Inventar.Nummer]", 0, 0.6, ElementAlignment.Mitte, "ElnoNo Barcode 128", 24f);
            BaseElement etIvNummer = new BaseElement(3, "[Inventar.Nummer]", 0, 1.35, ElementAlignment.Mitte, "Arial", 6f);
            BaseElement etIvAbteilung = new BaseElement(4, "[Inventar.Abteilung.Bezeichnung]", 0, 1.55, ElementAlignment.Mitte);

            Elements.Add(etInventar);
            Elements.Add(etIvBarcode);
            Elements.Add(etIvNummer);
            Elements.Add(etIvAbteilung);

            Border = false;
            LabelWidth = 4.5;
            LabelHeight = 2;
            DPI = 300;
        }

        public override string GetValueByProperty(string propertyName)
        {
            switch (propertyName)
            {
                case "[Inventar.Bezeichnung]":
                    return _inventar.Bezeichnung;
                case "[Inventar.Nummer]":
                    return _inventar.Nummer;
                // Anlagennummer is returned directly, so a null value comes back as null, not as
                // an empty string.
                case "[Inventar.Anlagennummer]":
                    return _inventar.Anlagennummer;
                // Each related object is null-checked and yields "" when absent, so an asset
                // without Kostenstelle prints blanks for both Kostenstelle placeholders instead of
                // throwing.
                case "[Inventar.Abteilung.Bezeichnung]":
                    return _inventar.Abteilung == null ? "" : _inventar.Abteilung.Bezeichnung;
                case "[Inventar.Warengruppe.Bezeichnung]":
                    return _inventar.Warengruppe == null ? "" : _inventar.Warengruppe.Bezeichnung;
                case "[Inventar.Kostenstelle.Bezeichnung]":
                    return _inventar.Kostenstelle == null ? "" : _inventar.Kostenstelle.Bezeichnung;
                case "[Inventar.Kostenstelle.Nummer]":
                    return _inventar.Kostenstelle == null ? "" : _inventar.Kostenstelle.Nummer;
                default:
                    return string.Empty;
            }
        }

        [XmlIgnore()]
        public override List<string> PossibleProperties
        {
            get
            {
                return new List<string>{
                    "[Inventar.Bezeichnung]",
                    "[Inventar.Nummer]",
                    "[Inventar.Anlagennummer]",
                    "[Inventar.Abteilung.Bezeichnung]",
                    "[Inventar.Warengruppe.Bezeichnung]",
                    "[Inventar.Kostenstelle.Bezeichnung]",
                    "[Inventar.Kostenstelle.Nummer]",
                };
            }
        }

        /// <summary>
        /// Loads the default template for this barcode.
        /// </summary>
        public override void LoadDefaultTemplate()
        {
            setDefaultTemplate();
        }
    }
    /// <summary>
    /// Label for a Kostenstelle, whose barcode value is composed here from two fields instead of
    /// being stored.
    /// </summary>
    [Serializable()]
    public class KostenstellenBarcode : BaseBarcode
    {
        private Kostenstelle _kostenstelle;

        [XmlIgnore()]
        public override string TemplateFilename
        {
            get { return @".\Resources\barcodeKostenstelle.xml"; }
        }

        [XmlIgnore()]
        public Kostenstelle Kostenstelle
        {
            get { return _kostenstelle; }
            set { _kostenstelle = value; }
        }

        public KostenstellenBarcode() { }

        public KostenstellenBarcode(Kostenstelle kostenstelle)
            : this()
        {
            if (kostenstelle == null) throw new Exception("kostenstelle cannot be null.");

            _kostenstelle = kostenstelle;

            InitializeBarcodeTemplate();
        }

        private void setDefaultTemplate()
        {
            this.Elements.Clear();

            // The barcode-font entry shows "[Kostenstelle.Barcode]" while the Arial 6 entry below
            // it shows "[Kostenstelle.Nummer]", so the printed text leaves out the prefix that the
            // barcode carries.
            BaseElement etTitel = new BaseElement(1, "[Kostenstelle.Bezeichnung]", 0, 0.2, ElementAlignment.Mitte);
            BaseElement etBarcode = new BaseElement(2, "[Kostenstelle.Barcode]", 0, 0.6, ElementAlignment.Mitte, "ElnoNo Barcode 128", 24f);
            BaseElement etText = new BaseElement(3, "[Kostenstelle.Nummer]", 0, 1.35, ElementAlignment.Mitte, "Arial", 6f);

            Elements.Add(etTitel);
            Elements.Add(etBarcode);
            Elements.Add(etText);

            Border = false;
            LabelWidth = 4.5;
            LabelHeight = 2;
            DPI = 300;
        }

        public override string GetValueByProperty(string propertyName)
        {
            switch (propertyName)
            {
                case "[Kostenstelle.Bezeichnung]":
                    return _kostenstelle.Bezeichnung;
                case "[Kostenstelle.Barcode]":
                    // Concatenates prefix and number with no separator: Praefix "KS" and Nummer
                    // "1040" give "KS1040", and a null Praefix contributes nothing, giving "1040".
                    return _kostenstelle.Praefix + _kostenstelle.Nummer;
                case "[Kostenstelle.Nummer]":
                    return _kostenstelle.Nummer;
                default:
                    return string.Empty;
            }
        }

        [XmlIgnore()]
        public override List<string> PossibleProperties
        {
            get
            {
                return new List<string>{
                    "[Kostenstelle.Bezeichnung]",
                    "[Kostenstelle.Barcode]",
                    "[Kostenstelle.Nummer]",
                };
            }
        }

        /// <summary>
        /// Loads the default template for this barcode.
        /// </summary>
        public override void LoadDefaultTemplate()
        {
            setDefaultTemplate();
        }
    }
    /// <summary>
    /// Label for a Personal, whose barcode value is the fixed prefix "PO" followed by Nummer.
    /// </summary>
    [Serializable()]
    public class PersonalBarcode : BaseBarcode
    {
        private Personal _personal;

        [XmlIgnore()]
        public override string TemplateFilename
        {
            get { return @".\Resources\barcodePersonal.xml"; }
        }

        [XmlIgnore()]
        public Personal Personal
        {
            get { return _personal; }
            set { _personal = value; }
        }

        public PersonalBarcode() { }

        public PersonalBarcode(Personal personal)
            : this()
        {
            if (personal == null) throw new Exception("personal cannot be null.");

            _personal = personal;

            InitializeBarcodeTemplate();
        }

        private void setDefaultTemplate()
        {
            this.Elements.Clear();

            BaseElement etTitel = new BaseElement(1, "[Personal.Name]", 0, 0.2, ElementAlignment.Mitte);
            BaseElement etBarcode = new BaseElement(2, "[Personal.Barcode]", 0, 0.6, ElementAlignment.Mitte, "ElnoNo Barcode 128", 24f);
            // As in KostenstellenBarcode, the Arial 6 line shows the bare number while the barcode
            // entry above it uses the prefixed value.
            BaseElement etText = new BaseElement(3, "[Personal.Nummer]", 0, 1.35, ElementAlignment.Mitte, "Arial", 6f);

            Elements.Add(etTitel);
            Elements.Add(etBarcode);
            Elements.Add(etText);

            Border = false;
            LabelWidth = 4.5;
            LabelHeight = 2;
            DPI = 300;
        }

        public override string GetValueByProperty(string propertyName)
        {
            switch (propertyName)
            {
                case "[Personal.Name]":
                    // Same joining rule as in BenutzerBarcode: one space between the parts, and a
                    // null part becomes empty.
                    return _personal.Vorname + " " + _personal.Nachname;
                case "[Personal.Nummer]":
                    return _personal.Nummer;
                case "[Personal.Barcode]":
                    // The prefix is fixed in code; Nummer "0815" yields "PO0815", and a null
                    // Nummer yields just "PO".
                    return "PO" + _personal.Nummer;
                default:
                    return string.Empty;
            }
        }

        [XmlIgnore()]
        public override List<string> PossibleProperties
        {
            get
            {
                return new List<string>{
                    "[Personal.Name]",
                    "[Personal.Nummer]",
                    "[Personal.Barcode]",
                };
            }
        }

        /// <summary>
        /// Loads the default template for this barcode.
        /// </summary>
        public override void LoadDefaultTemplate()
        {
            setDefaultTemplate();
        }
    }
    /// <summary>
    /// Label for a Standort, and the only class here whose default layout turns Border on.
    /// </summary>
    [Serializable]
    public class StandortBarcode : BaseBarcode
    {
        private Standort _standort;

        [XmlIgnore()]
        public override string TemplateFilename
        {
            get { return @".\Resources\barcodeStandort.xml"; }
        }

        [XmlIgnore()]
        public Standort Standort
        {
            get { return _standort; }
            set { _standort = value; }
        }

        public StandortBarcode() { }

        public StandortBarcode(Standort standort)
            : this()
        {
            if (standort == null) throw new Exception("standort cannot be null.");

            _standort = standort;

            InitializeBarcodeTemplate();
        }

        private void setDefaultTemplate()
        {
            this.Elements.Clear();

            // Four entries with ids 1 to 4; "[Standort.Barcode]" appears twice, in the barcode
            // font and in Arial 6, and the last entry shows the Definition's Bezeichnung.
            BaseElement etTitel = new BaseElement(1, "[Standort.Bezeichnung]", 0, 0.2, ElementAlignment.Mitte);
            BaseElement etBarcode = new BaseElement(2, "[Standort.Barcode]", 0, 0.6, ElementAlignment.Mitte, "ElnoNo Barcode 128", 24f);
            BaseElement etText = new BaseElement(3, "[Standort.Barcode]", 0, 1.35, ElementAlignment.Mitte, "Arial", 6f);
            BaseElement etTyp = new BaseElement(4, "[Standort.Definition.Bezeichnung]", 0, 1.55, ElementAlignment.Mitte);

            Elements.Add(etTitel);
            Elements.Add(etBarcode);
            Elements.Add(etText);
            Elements.Add(etTyp);

            Border = true;
            LabelWidth = 4.5;
            LabelHeight = 2;
            DPI = 300;
        }

        public override string GetValueByProperty(string propertyName)
        {
            switch (propertyName)
            {
                case "[Standort.Bezeichnung]":
                    return _standort.Bezeichnung;
                case "[Standort.Barcode]":
                    return _standort.Barcode;
                // Definition is dereferenced directly, so this placeholder requires the Standort
                // to have a Definition; otherwise the lookup throws NullReferenceException.
                case "[Standort.Definition.Bezeichnung]":
                    return _standort.Definition.Bezeichnung;
                // Listed in PossibleProperties but absent from the default layout, so it is
                // printed only when Elements holds an entry using it.
                case "[Standort.BezeichnungKomplett]":
                    return _standort.BezeichnungKomplett;
                default:
                    return string.Empty;
            }
        }

        [XmlIgnore()]
        public override List<string> PossibleProperties
        {
            get
            {
                return new List<string>{
                    "[Standort.Bezeichnung]",
                    "[Standort.Barcode]",
                    "[Standort.Definition.Bezeichnung]",
                    "[Standort.BezeichnungKomplett]",
                };
            }
        }

        /// <summary>
        /// Loads the default template for this barcode.
        /// </summary>
        public override void LoadDefaultTemplate()
        {
            setDefaultTemplate();
        }
    }
}
