/*
 * Describes a serializable label for an issued item on top of BaseBarcode. The full constructor
 * requires an inventory item, stores location, Zugehoerigkeit and issue date as plain strings, and
 * then calls InitializeBarcodeTemplate. LoadDefaultTemplate rebuilds a six-element layout whose
 * placeholders GetValueByProperty turns into text. PossibleProperties lists the five placeholders
 * it resolves.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Xml.Serialization;
using IxnoRix;

namespace RaldaTor.Barcodes
{
    [Serializable()]
    public class AusgabeBarcodeKK : BaseBarcode
    {
        private String _standort;
        private ZenraVo.BLL.Inventar _inventar;
        private String _zugehoerigkeit;
        private String _ausgabeDatum;

        
        /// <summary>
        /// XmlIgnore keeps XmlSerializer from writing this and the data properties, so a serialized
        /// template holds only the other members. The relative path resolves against the current
        /// working directory.
        /// </summary>
        [XmlIgnore()]
        public override string TemplateFilename
        {
            get { return @".\Resources\barcodeAusgabe.Kleiderkammer.xml"; }
        }

        [XmlIgnore()]
        public String Standort
        {
            get { return _standort; }
            set { _standort = value; }
        }

        [XmlIgnore()]
        public ZenraVo.BLL.Inventar Inventar
        {
            get { return _inventar; }
            set { _inventar = value; }
        }

        [XmlIgnore()]
        public String Zugehoerigkeit
        {
            get { return _zugehoerigkeit; }
            set { _zugehoerigkeit = value; }
        }

        [XmlIgnore()]
        public String AusgabeDatum
        {
            get { return _ausgabeDatum; }
            set { _ausgabeDatum = value; }
        }

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor. It leaves every field null
        /// and does not call InitializeBarcodeTemplate.
        /// </summary>
        public AusgabeBarcodeKK()
            : base()
        {

        }

        public AusgabeBarcodeKK(String standort, ZenraVo.BLL.Inventar inventar, String zugehoerigkeit, String ausgabeDatum)
            : this()
        {
            // Only the item is checked, because GetValueByProperty dereferences it. Location,
            // Zugehoerigkeit and date may be null, and they are then returned as null.
            if (inventar == null)
                throw new Exception("inventar cannot be null.");

            _standort = standort;
            _inventar = inventar;
            _zugehoerigkeit = zugehoerigkeit;
            _ausgabeDatum = ausgabeDatum;

            this.InitializeBarcodeTemplate();
        }

        /// <summary>
        /// Clears any loaded elements first so the default replaces them rather than adding to
        /// them. The element ids run 1, 2, 4, 5, 6, 7.
        /// </summary>
        private void setDefaultTemplate()
        {
            Elements.Clear();

            // Standort
            BaseElement elmStandort = new BaseElement(1, "[Standort.Bezeichnung]", 0, 0.1, ElementAlignment.Zentriert);

            // Barcode
            BaseElement elmBarcodeInvNum = new BaseElement(2, "[Inventar.Nummer]", 0, 0.4, ElementAlignment.Zentriert, "ElnoNo Barcode 128", 24);

            BaseElement elmWarengruppe = new BaseElement(4, "[Inventar.Warengruppe.Bezeichnung]", 0, 1.2, ElementAlignment.Zentriert, "Arial", 6, false);
            // The item number appears twice: element 2 in the barcode font at size 24, and this
            // one as plain text lower down at 1.4.
            BaseElement elmInventarnummerLabel = new BaseElement(5, "[Inventar.Nummer]", 0, 1.4, ElementAlignment.Zentriert);
            // Elements 6 and 7 share the offset 1.65, one left-aligned and one right-aligned, so
            // they sit on one line at opposite edges.
            BaseElement elmBediener = new BaseElement(6, "[Zugehoerigkeit]", 0, 1.65, ElementAlignment.Links);            
            BaseElement elmAusgabedatum = new BaseElement(7, "[AusgabeDatum]", 0, 1.65, ElementAlignment.Rechts);

            Elements.Add(elmStandort);
            Elements.Add(elmBarcodeInvNum);
            Elements.Add(elmWarengruppe);
            Elements.Add(elmInventarnummerLabel);
            Elements.Add(elmBediener);
            Elements.Add(elmAusgabedatum);

            this.Border = false;
            this.LabelWidth = 4.5;
            this.LabelHeight = 2;
            this.DPI = 300;
        }

        /// <summary>
        /// Maps a template placeholder to its text. An unknown placeholder gives an empty string,
        /// so a misspelled one prints nothing instead of failing.
        /// </summary>
        public override string GetValueByProperty(string propertyName)
        {
            switch (propertyName)
            {
                case "[Standort.Bezeichnung]":
                    return _standort;

                case "[Inventar.Nummer]":
                    // This needs _inventar, which only the four-argument constructor or the
                    // Inventar setter provides.
                    return _inventar.Nummer;

                case "[Inventar.Warengruppe.Bezeichnung]":
                    // An item with no Warengruppe prints an empty string.
                    return _inventar.Warengruppe == null ? string.Empty : _inventar.Warengruppe.Bezeichnung;

                case "[Zugehoerigkeit]":
                    return _zugehoerigkeit;

                case "[AusgabeDatum]":
                    return _ausgabeDatum;

                default:
                    return string.Empty;
            }
        }

        [XmlIgnore()]
        public override List<string> PossibleProperties
        {
            get
            {
                // A new list is built on each read, so a caller's changes don't carry over to the
                // next read.
                return new List<string>()
                {
                    "[Standort.Bezeichnung]",
                    "[Inventar.Nummer]",
                    "[Inventar.Warengruppe.Bezeichnung]",  
                    "[Zugehoerigkeit]",
					"[AusgabeDatum]"
				};
            }
        }

        public override void LoadDefaultTemplate()
        {
            setDefaultTemplate();
        }
    }
}
