using System;
using System.Data;
using System.IO;
using System.Xml;
using ZenleLix.BLL;

namespace ZenleLix.Miscellaneous
{
    /// <summary>
    /// Reads and writes the files kept beside an import file: the progress file (the entered rows
    /// with their Status, so a later run resumes after the saved ones) and the mapping file (how
    /// the rows are matched to records).
    /// </summary>
    internal static class ImportDateien
    {
        internal static void SchreibeFortschritt(DataTable pTabelle, string pDatei)
        {
            if (String.IsNullOrEmpty(pTabelle.TableName))
                pTabelle.TableName = "Massenerfassung";
            pTabelle.WriteXml(pDatei, XmlWriteMode.WriteSchema);
        }

        internal static DataTable LeseFortschritt(string pDatei)
        {
            DataTable tabelle = new DataTable();
            tabelle.ReadXml(pDatei);
            return tabelle;
        }

        internal static void SchreibeMapping(MappingConfig pConfig, string pDatei)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Mapping");
            root.SetAttribute("IdentifyByNumber", pConfig.IdentifyByNumber.ToString());
            root.SetAttribute("FieldId", pConfig.FieldId.ToString());
            root.SetAttribute("IdColumn", pConfig.IdColumn.ToString());
            doc.AppendChild(root);
            doc.Save(pDatei);
        }

        /// <summary>
        /// null when there is no mapping file yet.
        /// </summary>
        internal static MappingConfig LeseMapping(string pDatei)
        {
            if (!File.Exists(pDatei))
                return null;
            XmlDocument doc = new XmlDocument();
            doc.Load(pDatei);
            XmlElement root = doc.DocumentElement;
            return new MappingConfig(Boolean.Parse(root.GetAttribute("IdentifyByNumber")),
                Int32.Parse(root.GetAttribute("FieldId")), Int32.Parse(root.GetAttribute("IdColumn")));
        }
    }
}
