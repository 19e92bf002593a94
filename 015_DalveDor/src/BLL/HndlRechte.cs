/*
 * Defines two data shapes for XmlSerializer. The first is a set of boolean permission flags plus
 * one string value under a Rechte root. The second holds company address data, two VAT rates, an
 * SAP switch and a group of label texts under a Konfiguration root. Each shape is nested inside an
 * outer class that has no members of its own, so code refers to it as XMLRechte.Rechte or
 * XMLKonfiguration.Konfiguration. The strings in the XmlElement attributes, not the property
 * names, fix the tag names, so changing an attribute string stops XML written with the old tag
 * from being read into that property.
 */
using System;
using System.Windows.Forms;

namespace DalveDor.BLL
{
    public class XMLRechte
    {
        /// <summary>
        /// XmlSerializer applies this root name only when Rechte itself is the type being
        /// serialized. An element missing from the XML leaves its flag at false.
        /// </summary>
        [System.Xml.Serialization.XmlRoot("Rechte")]
        public class Rechte
        {
            [System.Xml.Serialization.XmlElement("ORDER")]
            public Boolean ORDER { get; set; }

            [System.Xml.Serialization.XmlElement("READOTHER")]
            public Boolean READOTHER { get; set; }

            [System.Xml.Serialization.XmlElement("DENYOTHER")]
            public Boolean DENYOTHER { get; set; }

            [System.Xml.Serialization.XmlElement("CANCELOWN")]
            public Boolean CANCELOWN { get; set; }

            [System.Xml.Serialization.XmlElement("CANCELALL")]
            public Boolean CANCELALL { get; set; }

            [System.Xml.Serialization.XmlElement("EDITALL")]
            public Boolean EDITALL { get; set; }

            [System.Xml.Serialization.XmlElement("DELETE")]
            public Boolean DELETE { get; set; }

            [System.Xml.Serialization.XmlElement("EDITKREDITOR")]
            public Boolean EDITKREDITOR { get; set; }

            [System.Xml.Serialization.XmlElement("EDITPOSITIONEN")]
            public Boolean EDITPOSITIONEN { get; set; }

            [System.Xml.Serialization.XmlElement("SETSTATUS")]
            public Boolean SETSTATUS { get; set; }
            
            [System.Xml.Serialization.XmlElement("SENDTOSAP")]
            public Boolean SENDTOSAP { get; set; }

            /// <summary>
            /// This is the only non-boolean member. An absent element leaves it null rather than
            /// empty, so readers of the value must handle null.
            /// </summary>
            [System.Xml.Serialization.XmlElement("EINKAEUFERGRUPPE")]
            public String EINKAEUFERGRUPPE { get; set; }
        }
    }

    public class XMLKonfiguration
    {
        /// <summary>
        /// The root element name is Konfiguration. Elements missing from the XML leave strings
        /// null, decimals zero and the boolean false.
        /// </summary>
        [System.Xml.Serialization.XmlRoot("Konfiguration")]
        public class Konfiguration
        {
            [System.Xml.Serialization.XmlElement("Firma")]
            public String Firma { get; set; }

            [System.Xml.Serialization.XmlElement("Abteilung")]
            public String Abteilung { get; set; }

            [System.Xml.Serialization.XmlElement("Strasse")]
            public String Strasse { get; set; }

            [System.Xml.Serialization.XmlElement("PLZ")]
            public String PLZ { get; set; }

            [System.Xml.Serialization.XmlElement("Ort")]
            public String Ort { get; set; }

            [System.Xml.Serialization.XmlElement("Telefon")]
            public String Telefon { get; set; }

            [System.Xml.Serialization.XmlElement("Telefax")]
            public String Telefax { get; set; }

            [System.Xml.Serialization.XmlElement("Email")]
            public String Email { get; set; }

            [System.Xml.Serialization.XmlElement("Website")]
            public String Website { get; set; }

            /// <summary>
            /// Read as an xsd:decimal, so the XML text must use a period as the separator, for
            /// example 19.5 and not 19,5, whatever the machine's culture.
            /// </summary>
            [System.Xml.Serialization.XmlElement("MwStNormal")]
            public decimal MwStNormal { get; set; }

            [System.Xml.Serialization.XmlElement("MwStReduziert")]
            public decimal MwStReduziert { get; set; }

            [System.Xml.Serialization.XmlElement("SAPaktiv")]
            public Boolean SAPaktiv { get; set; }

            /// <summary>
            /// The Text elements from here on are plain strings taken as written; nothing in this
            /// class formats or checks them.
            /// </summary>
            [System.Xml.Serialization.XmlElement("TextSumme")]
            public String TextSumme { get; set; }

            [System.Xml.Serialization.XmlElement("TextMwStNormal")]
            public String TextMwStNormal { get; set; }

            [System.Xml.Serialization.XmlElement("TextMwStRedu")]
            public String TextMwStRedu { get; set; }

            [System.Xml.Serialization.XmlElement("TextGesamtSumme")]
            public String TextGesamtSumme { get; set; }

            [System.Xml.Serialization.XmlElement("TextRabattProzent")]
            public String TextRabattProzent { get; set; }

            [System.Xml.Serialization.XmlElement("TextRabattEuro")]
            public String TextRabattEuro { get; set; }

            [System.Xml.Serialization.XmlElement("TextGesamtSummeMitRabatt")]
            public String TextGesamtSummeMitRabatt { get; set; }
        }
    }
}
