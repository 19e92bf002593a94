/*
 * Describes a serializable label for an item being taken back, on top of BaseBarcode. One
 * constructor takes a location and the other takes a person, and each requires the item as well.
 * The [AusgabeStandort] placeholder prints whichever of the two was given. LoadDefaultTemplate
 * builds a four-element layout. GetValueByProperty and PossibleProperties also cover item
 * Bezeichnung and Abteilung, which that layout does not place.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Xml.Serialization;
using IxnoRix;
using ZenraVo.BLL;

namespace RaldaTor.Barcodes
{
    [Serializable()]
    public class RuecknahmeBarcodeKK : BaseBarcode
    {
        private Standort _standort;
        private Personal _personal;
        private ZenraVo.BLL.Inventar _inventar;        

        [XmlIgnore()]
        public override string TemplateFilename
        {
            get { return @".\Resources\barcodeRuecknahme.Kleiderkammer.xml"; }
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
        
        public RuecknahmeBarcodeKK()
            : base()
        {

        }

        /// <summary>
        /// In the location variant, both arguments must be non-null, and [AusgabeStandort] then
        /// resolves to the location's Bezeichnung.
        /// </summary>
        public RuecknahmeBarcodeKK(Standort standort, ZenraVo.BLL.Inventar inventar)
            : this()
        {
            if (inventar == null)
                throw new Exception("inventar cannot be null.");
            if (standort == null)
                throw new Exception("standort cannot be null.");

            _inventar = inventar;
            _standort = standort;

            this.InitializeBarcodeTemplate();
        }

        /// <summary>
        /// In the person variant, _standort stays null, so [AusgabeStandort] falls back to the
        /// person's Bezeichnung. This constructor does not chain to this(), but its implicit base()
        /// call reaches the same base constructor.
        /// </summary>
        public RuecknahmeBarcodeKK(Personal personal, ZenraVo.BLL.Inventar inventar)
        {
            if (inventar == null)
                throw new Exception("inventar cannot be null.");
            if (personal == null)
                throw new Exception("personal cannot be null.");

            _inventar = inventar;
            _personal = personal;

            this.InitializeBarcodeTemplate();
        }

        /// <summary>
        /// The default layout from top to bottom is the source name, the barcode, the item number
        /// in Arial 6 beneath it, and the Warengruppe. Elements.Clear runs first so the four
        /// elements replace whatever was loaded.
        /// </summary>
        private void setDefaultTemplate()
        {
            Elements.Clear();

            // Quelle
            BaseElement elmQuelle = new BaseElement(1, "[AusgabeStandort]", 0, 0.2, ElementAlignment.Zentriert);
            
            // Barcode
            BaseElement elmBarcodeInvNum = new BaseElement(2, "[Inventar.Nummer]", 0, 0.6, ElementAlignment.Zentriert, "ElnoNo Barcode 128", 24);

            // Inventarnummer
            BaseElement elmInventarnummer = new BaseElement(3, "[Inventar.Nummer]", 0, 1.35, ElementAlignment.Zentriert, "Arial", 6);

            // Warengruppe
            BaseElement elmWarengruppe = new BaseElement(4, "[Inventar.Warengruppe.Bezeichnung]", 0, 1.55, ElementAlignment.Zentriert);

            Elements.Add(elmQuelle);
            Elements.Add(elmBarcodeInvNum);
            Elements.Add(elmInventarnummer);
            Elements.Add(elmWarengruppe);
            
            // The label size and resolution match AusgabeBarcodeKK's default: 4.5 by 2 at 300 DPI.
            Border = false;
            LabelWidth = 4.5;
            LabelHeight = 2;
            DPI = 300;

        }

        /// <summary>
        /// An unknown placeholder returns an empty string. Each Inventar case needs _inventar,
        /// which both constructors guarantee and the parameterless one leaves null.
        /// </summary>
        public override string GetValueByProperty(string propertyName)
        {
            switch (propertyName)
            {
                case "[Inventar.Bezeichnung]":
                    return _inventar.Bezeichnung;

                case "[Inventar.Nummer]":
                    return _inventar.Nummer;

                case "[Inventar.Abteilung.Bezeichnung]":
                    // An item with no Abteilung or Warengruppe prints an empty string.
                    return _inventar.Abteilung == null ? string.Empty : _inventar.Abteilung.Bezeichnung;

                case "[Inventar.Warengruppe.Bezeichnung]":
                    return _inventar.Warengruppe == null ? string.Empty : _inventar.Warengruppe.Bezeichnung;

                // A location set by the first constructor takes priority. Otherwise the person's
                // name is used, and with neither set the field prints empty.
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
                // Lists every placeholder GetValueByProperty resolves, including the two the
                // default layout leaves out. The list is rebuilt on each read.
                return new List<string>()
                {
                    "[Inventar.Bezeichnung]",
                    "[Inventar.Nummer]",
                    "[Inventar.Abteilung.Bezeichnung]",
                    "[Inventar.Warengruppe.Bezeichnung]",
                    "[AusgabeStandort]"
                };
            }
        }

        public override void LoadDefaultTemplate()
        {
            setDefaultTemplate();
        }
    }
}
