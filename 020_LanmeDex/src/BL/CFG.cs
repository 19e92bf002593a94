/*
 * Holds program-wide settings in static fields that two refresh methods fill from disk.
 * refreshConfigDaten reads a mapped .config file for the paper paths, the ID-card printer, code
 * flag names, the printer DPI and a fresh BMPSettings of print coordinates. refreshFirmenDaten
 * parses Firmen.xml into the Firmen dictionary. No static constructor loads anything, so the
 * fields stay null or zero until those methods have run, and callers must invoke them before
 * reading. Both methods replace their objects as a whole rather than merging, so a second call
 * discards earlier values, except printerNameDA, which keeps its old value when neither source
 * supplies one.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.Xml;

namespace LanmeDex.BL
{
    public class CFG
    {
        /// <summary>
        /// Replaced by a new instance on each refreshConfigDaten call, so code that kept the old
        /// reference keeps reading the old coordinates.
        /// </summary>
        public static BMPSettings bmpSettings = null;
        /// <summary>
        /// Keyed by the zero-based position of each firm node in Firmen.xml, in document order;
        /// null until refreshFirmenDaten runs.
        /// </summary>
        public static Dictionary<int, Firma> Firmen;
        public static string pathToPapierBack;
        public static string pathToPapierFront;
        public static string printerNameDA;
        public static int PrinterDPIDA;
        /// <summary>
        /// The CodeFlag names stay null until refreshConfigDaten runs; CodeFlagAusweisnummer alone
        /// is set from a constant rather than from the config.
        /// </summary>
        public static string CodeFlagWohnort = null;
        public static string CodeFlagNation = null;
        public static string CodeFlagPLZ = null;
        public static string CodeFlagORTSTZEIL = null;
        public static string CodeFlagAusweisnummer = null;
        public static string aussteller;

        /// <summary>
        /// Builds one Firma for each child node of the root element, whatever that node's name, and
        /// numbers them 0, 1, 2 in order; unknown elements inside a firm are ignored, and a
        /// repeated Bezeichnung overwrites the earlier one.
        /// </summary>
        private static Dictionary<int, Firma> getFirmenFromXML()
        {
            Dictionary<int, Firma> dictionary = new Dictionary<int, Firma>();
            XmlDocument document = new XmlDocument();
            // With no resolver set, DTDs or entities that refer to outside resources are not
            // fetched while loading.
            document.XmlResolver = null;
            // A relative path, so it is resolved against the process's current directory; a
            // missing or malformed file throws out of refreshFirmenDaten before the assignment,
            // leaving Firmen as it was.
            document.Load("Firmen.xml");
            int position = 0;
            foreach (XmlNode node in document.DocumentElement.ChildNodes)
            {
                Firma firma = new Firma();
                foreach (XmlNode child in node.ChildNodes)
                {
                    if (child.Name.Equals("Bezeichnung"))
                    {
                        firma.Bezeichnung = child.InnerText;
                    }
                    else if (child.Name.Equals("Vermerke"))
                    {
                        foreach (XmlNode vermerkNode in child.ChildNodes)
                        {
                            if (vermerkNode.Name.Equals("Vermerk"))
                            {
                                // A Vermerk without a Geschlecht attribute leaves geschlecht null, and
                                // reading its Value then throws.
                                XmlNode geschlecht = vermerkNode.Attributes.GetNamedItem("Geschlecht");
                                // Collects the Text children of one Vermerk into a single entry,
                                // so each Vermerk becomes one List<string> in VermerkeM, VermerkeF
                                // or both.
                                List<string> list = new List<string>();
                                foreach (XmlNode textNode in vermerkNode.ChildNodes)
                                {
                                    if (textNode.Name.Equals("Text"))
                                    {
                                        list.Add(textNode.InnerText);
                                    }
                                }
                                if (geschlecht.Value.Equals("M"))
                                {
                                    firma.VermerkeM.Add(list);
                                }
                                else if (geschlecht.Value.Equals("F"))
                                {
                                    firma.VermerkeF.Add(list);
                                }
                                else if (geschlecht.Value.Equals("A"))
                                {
                                    // Geschlecht A adds the same list object to both collections,
                                    // so a change made through one is seen through the other; any
                                    // value other than M, F or A drops the Vermerk.
                                    firma.VermerkeM.Add(list);
                                    firma.VermerkeF.Add(list);
                                }
                            }
                        }
                    }
                    else if (child.Name.Equals("Aussteller"))
                    {
                        // Split on commas without trimming, so "A, B" gives "A" and " B"; a firm
                        // with no Aussteller element keeps a null array.
                        firma.Aussteller = child.InnerText.Split(new char[] { ',' });
                    }
                }
                // position rises by one per node, so Add never meets a duplicate key.
                dictionary.Add(position, firma);
                position++;
            }
            return dictionary;
        }

        /// <summary>
        /// pAssRef serves only to find the assembly of its type; the file read is that assembly's
        /// manifest module name plus ".config", e.g. LanmeDex.dll.config for a module named
        /// LanmeDex.dll.
        /// </summary>
        public static void refreshConfigDaten(object pAssRef)
        {
            AppSettingsSection appSettings;
            ExeConfigurationFileMap map = new ExeConfigurationFileMap();
            Assembly assembly = Assembly.GetAssembly(pAssRef.GetType());
            map.ExeConfigFilename = assembly.ManifestModule.Name + ".config";
            Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
            // Each key read through .Value must exist: a missing key gives a null setting and the
            // call throws, leaving the fields already assigned updated and the rest unchanged.
            pathToPapierFront = Convert.ToString(configuration.AppSettings.Settings["PathToPapierFront"].Value);
            pathToPapierBack = Convert.ToString(configuration.AppSettings.Settings["PathToPapierBack"].Value);
            // A printer name set on the host takes precedence; otherwise the PrinternameDA setting
            // is used if present, and if it is absent printerNameDA keeps whatever it held before.
            if (string.IsNullOrEmpty(BL.GlobalData.Host.PrinterNameDienstausweise))
            {
                appSettings = configuration.AppSettings;
                if (appSettings.Settings["PrinternameDA"] != null)
                {
                    printerNameDA = Convert.ToString(configuration.AppSettings.Settings["PrinternameDA"].Value);
                }
            }
            else
            {
                printerNameDA = BL.GlobalData.Host.PrinterNameDienstausweise;
            }
            CodeFlagWohnort = Convert.ToString(configuration.AppSettings.Settings["CodeFlagWohnort"].Value);
            CodeFlagNation = Convert.ToString(configuration.AppSettings.Settings["CodeFlagNation"].Value);
            CodeFlagPLZ = Convert.ToString(configuration.AppSettings.Settings["CodeFlagPLZ"].Value);
            // The field named ORTSTZEIL is filled from the key CodeFlagORTSTEIL.
            CodeFlagORTSTZEIL = Convert.ToString(configuration.AppSettings.Settings["CodeFlagORTSTEIL"].Value);
            CodeFlagAusweisnummer = "P_AUSWEISNUMMER";
            // Convert.ToInt32 and the double.Parse calls below use the current culture, so decimal
            // values in the config must use that culture's separator; a non-numeric value throws
            // FormatException.
            PrinterDPIDA = Convert.ToInt32(configuration.AppSettings.Settings["PrinterDPIDA"].Value);
            // The new object is assigned before it is filled, so if a later parse throws,
            // bmpSettings holds a partly filled instance.
            CFG.bmpSettings = new BMPSettings();
            bmpSettings.DA_b_angeh_x = double.Parse(configuration.AppSettings.Settings["da_b_angeh_x"].Value);
            bmpSettings.DA_b_angeh_y = double.Parse(configuration.AppSettings.Settings["da_b_angeh_y"].Value);
            bmpSettings.DA_b_dif = double.Parse(configuration.AppSettings.Settings["da_b_dif"].Value);
            bmpSettings.DA_b_diff = double.Parse(configuration.AppSettings.Settings["da_b_diff"].Value);
            bmpSettings.DA_b_regnr_x = double.Parse(configuration.AppSettings.Settings["da_b_regnr_x"].Value);
            bmpSettings.DA_b_regnr_y = double.Parse(configuration.AppSettings.Settings["da_b_regnr_y"].Value);
            bmpSettings.DA_b_vermerke_x = double.Parse(configuration.AppSettings.Settings["da_b_vermerke_x"].Value);
            bmpSettings.DA_b_vermerke_y = double.Parse(configuration.AppSettings.Settings["da_b_vermerke_y"].Value);
            bmpSettings.DA_f_datum_x = double.Parse(configuration.AppSettings.Settings["da_f_datum_x"].Value);
            bmpSettings.DA_f_datum_y = double.Parse(configuration.AppSettings.Settings["da_f_datum_y"].Value);
            bmpSettings.DA_f_diff = double.Parse(configuration.AppSettings.Settings["da_f_diff"].Value);
            bmpSettings.DA_f_dstelle_x = double.Parse(configuration.AppSettings.Settings["da_f_dstelle_x"].Value);
            bmpSettings.DA_f_dstelle_y = double.Parse(configuration.AppSettings.Settings["da_f_dstelle_y"].Value);
            bmpSettings.DA_f_gebdat_x = double.Parse(configuration.AppSettings.Settings["da_f_gebdat_x"].Value);
            bmpSettings.DA_f_gebdat_y = double.Parse(configuration.AppSettings.Settings["da_f_gebdat_y"].Value);
            bmpSettings.DA_f_jahreX_x = double.Parse(configuration.AppSettings.Settings["da_f_jahreX_x"].Value);
            bmpSettings.DA_f_jahreX_y = double.Parse(configuration.AppSettings.Settings["da_f_jahreX_y"].Value);
            bmpSettings.DA_f_nachname_x = double.Parse(configuration.AppSettings.Settings["da_f_nachname_x"].Value);
            bmpSettings.DA_f_nachname_y = double.Parse(configuration.AppSettings.Settings["da_f_nachname_y"].Value);
            bmpSettings.DA_f_nation_x = double.Parse(configuration.AppSettings.Settings["da_f_nation_x"].Value);
            bmpSettings.DA_f_nation_y = double.Parse(configuration.AppSettings.Settings["da_f_nation_y"].Value);
            bmpSettings.DA_f_ort_x = double.Parse(configuration.AppSettings.Settings["da_f_ort_x"].Value);
            bmpSettings.DA_f_ort_y = double.Parse(configuration.AppSettings.Settings["da_f_ort_y"].Value);
            bmpSettings.DA_f_unterschr_x = double.Parse(configuration.AppSettings.Settings["da_f_unterschr_x"].Value);
            bmpSettings.DA_f_unterschr_y = double.Parse(configuration.AppSettings.Settings["da_f_unterschr_y"].Value);
            bmpSettings.DA_f_vorname_x = double.Parse(configuration.AppSettings.Settings["da_f_vorname_x"].Value);
            bmpSettings.DA_f_vorname_y = double.Parse(configuration.AppSettings.Settings["da_f_vorname_y"].Value);
            bmpSettings.DA_f_plz_x = double.Parse(configuration.AppSettings.Settings["da_f_plz_x"].Value);
            bmpSettings.DA_f_plz_y = double.Parse(configuration.AppSettings.Settings["da_f_plz_y"].Value);
            bmpSettings.DA_f_ortsteil_x = double.Parse(configuration.AppSettings.Settings["da_f_ortsteil_x"].Value);
            bmpSettings.DA_f_ortsteil_y = double.Parse(configuration.AppSettings.Settings["da_f_ortsteil_y"].Value);
        }

        /// <summary>
        /// Replaces the whole dictionary, so Firma objects obtained from an earlier load are no
        /// longer in Firmen.
        /// </summary>
        public static void refreshFirmenDaten()
        {
            Firmen = getFirmenFromXML();
        }
    }
}
