/*
 * Reads the module's settings from the appSettings of a config file named after the calling
 * assembly, and the import and export column mappings from XML files, and exposes them as static
 * properties. Each getter calls setData while isSet is false. setData reads everything in one pass
 * and sets isSet last, so an exception from getConfig leaves isSet false and the next access
 * retries the whole load. The import table becomes two lookup dictionaries and is checked for
 * unique columns, and MappingEditor lets the user edit it and rebuilds them. The export table
 * becomes an ordered list of CodeFlag/Spalte pairs plus default and date-time lookups.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Configuration;
using ZenraVo.BLL;
using System.Data;
using ZenraVo.DAL;
using GarbeRa;
using System.Windows.Forms;

namespace WelreTo
{
    static class configReader
    {
        static bool isSet = false;
        /// <summary>
        /// Holds the result of the latest setUnique call; true means setting the unique constraints
        /// failed.
        /// </summary>
        static bool bUniqueError = false;

        /// <summary>
        /// Two-way lookup between a column name (Spalte) and a CodeFlag. When names repeat, the
        /// first row wins in each direction.
        /// </summary>
        class tMapping
        {
            public Dictionary<string, string> Spalte_to_CodeFlag;
            public Dictionary<string, string> CodeFlag_to_Spalte;
            public tMapping()
            {
                Spalte_to_CodeFlag = new Dictionary<string, string>();
                CodeFlag_to_Spalte = new Dictionary<string, string>();
            }
        }

        /// <summary>
        /// Keeps the export pairs in file order as a list, so one CodeFlag can appear with several
        /// columns. Defaults and date-time flags are kept once per CodeFlag.
        /// </summary>
        class tExportMapping
        {
            public List<KeyValuePair<string, string>> CodeFlag_to_Spalte;
            public Dictionary<string, string> CodeFlag_to_Defaultwert;
            public Dictionary<string, string> CodeFlag_to_IsDateTime;
            public tExportMapping()
            {
                CodeFlag_to_Spalte = new List<KeyValuePair<string, string>>();
                CodeFlag_to_Defaultwert = new Dictionary<string,string>();
                CodeFlag_to_IsDateTime = new Dictionary<string, string>();
            }
        }

        static string sCodeKey;
        static string sHeadertext;
        static bool bHidden;
        static Status.eAktion eDefault;
        /// <summary>
        /// Import mapping table, either as loaded or as last returned by the mapping dialog, so
        /// that the dialog can show it again.
        /// </summary>
        static DataTable dtMapping;
        static DataTable dtMappingExport;
        static tMapping cMapping;
        static tExportMapping cExportMapping;
        static bool bStammdaten;
        static string sStandortPraefix;
        static int iStandortIndexLaenge;
        static string inventarnummerPräfixSpalte;
        static string inventarnummerPräfixSpalteTrennzeichen;
        static List<string> inventarnummerPräfixSpalteAusnahmen;

        static bool dateTimeToDouble;
        static bool nichtgemappteSpaltenEntfernen;
        static string standortEbene;

        public static string StandortEbene
        {
            get
            {
                if (!isSet) setData();
                return standortEbene;
            }
        }

        /// <summary>
        /// Spalten im Ergebnis-Dokument, denen kein Stammdaten- oder Inventarfeld zugeordnet werden können, 
        /// werden ohne Meldung entfernt
        /// </summary>
        public static bool NichtgemappteSpaltenEntfernen
        {
            get
            {
                if (!isSet) setData();
                return nichtgemappteSpaltenEntfernen;
            }
        }

        public static bool DateTimeToDouble
        {
            get
            {
                if (!isSet) setData();
                return dateTimeToDouble;
            }
        }

        public static List<string> InventarnummerPräfixSpalteAusnahmen
        {
            get
            {
                if (!isSet) setData();
                return inventarnummerPräfixSpalteAusnahmen;
            }
        }

        /// <summary>
        /// Trennzeichen zwischen Präfix und Standort
        /// </summary>
        public static string InventarnummerPräfixSpalteTrennzeichen
        {
            get
            {
                if (!isSet) setData();
                return inventarnummerPräfixSpalteTrennzeichen;
            }
        }

        /// <summary>
        /// Spalte, aus dem der Standort-Präfix gelesen werden soll
        /// </summary>
        public static string InventarnummerPräfixSpalte
        {
            get
            {
                if (!isSet) setData();
                return inventarnummerPräfixSpalte;
            }
        }

        public static string CodeKey
        {
            get
            {
                if (!isSet) setData();
                return sCodeKey;
            }
        }
        public static string Header
        {
            get
            {
                if (!isSet) setData();
                return sHeadertext;
            }
        }

        public static bool showHidden
        {
            get
            {
                if (!isSet) setData();
                return bHidden;
            }
        }

        public static Status.eAktion Default_on_Difference
        {
            get
            {
                if (!isSet) setData();
                return eDefault;
            }
        }

        /// <summary>
        /// Pairs are (CodeFlag, Spalte), in the order of the export file.
        /// </summary>
        public static List<KeyValuePair<string, string>> MappingExport
        {
            get
            {
                if (!isSet) setData();
                return cExportMapping.CodeFlag_to_Spalte;
            }
        }

        public static Dictionary<string, string> MappingExportDefault
        {
            get
            {
                if (!isSet) setData();
                return cExportMapping.CodeFlag_to_Defaultwert;
            }
        }

        public static Dictionary<string, string> MappingExportIsDateTime
        {
            get
            {
                if (!isSet) setData();
                return cExportMapping.CodeFlag_to_IsDateTime;
            }
        }

        /// <summary>
        /// Returns the live dictionary. MappingEditor builds a new one, so a reference taken before
        /// editing keeps the old mapping.
        /// </summary>
        public static Dictionary<string, string> Mapping
        {
            get
            {
                if (!isSet) setData();
                return cMapping.Spalte_to_CodeFlag;
            }
        }

        public static Dictionary<string, string> Mapping_rev
        {
            get
            {
                if (!isSet) setData();
                return cMapping.CodeFlag_to_Spalte;
            }
        }

        public static bool Stammdaten_anlegen
        {
            get
            {
                if (!isSet) setData();
                return bStammdaten;
            }
        }

        public static string StandortPraefix
        {
            get
            {
                if (!isSet) setData();
                return sStandortPraefix;
            }
        }

        public static int StandortIndexLaenge
        {
            get
            {
                if (!isSet) setData();
                return iStandortIndexLaenge;
            }
        }

        /// <summary>
        /// Reflects the most recent setUnique call, which comes from the import mapping load or
        /// from MappingEditor.
        /// </summary>
        public static bool isMappingUnique
        {
            get
            {
                if (!isSet) setData();
                return !bUniqueError;
            }
        }

        /// <summary>
        /// Shows the dialog modally on the current table, then takes whatever table the dialog
        /// returns in Data. It re-checks uniqueness and rebuilds both dictionaries, so later
        /// Mapping and Mapping_rev calls return the new objects.
        /// </summary>
        public static void MappingEditor(List<string> Stammdaten)
        {
            if (!isSet) setData();
            frmMapping dlg = new frmMapping(dtMapping, Stammdaten);
            dlg.ShowDialog();
            dtMapping = dlg.Data;
            setUnique(dtMapping);
            cMapping = Table2Dict(dtMapping);
        }

        private static void setData()
        {
            sCodeKey = getConfig("CodeKey", "WelreTo");
            sHeadertext = getConfig("GUI.Header", "Inventar Importer");
            bHidden = getConfig("GUI.showHidden", false);
            // Aktualisieren is used when the key is missing.
            eDefault = getConfig("Database.Default_on_Difference", Status.eAktion.Aktualisieren);

            dtMappingExport = loadXML(getConfig("Database.MappingFileExport", ""));
            dtMapping = loadXML(getConfig("Database.MappingFile", "Mapping.xml"));
            

            cMapping = Table2Dict(dtMapping);
            cExportMapping = Table2DictExport(dtMappingExport);

            bStammdaten = getConfig("Database.Stammdaten_anlegen", false);
            sStandortPraefix = getConfig("Database.StandortPraefix", "IMP");
            // Falls back to 2 when the key is missing or not an integer.
            iStandortIndexLaenge = getConfig("Database.StandortIndexLaenge", 2);
            inventarnummerPräfixSpalte = getConfig("Database.InventarnummerPräfixSpalte", "");
            inventarnummerPräfixSpalteTrennzeichen = getConfig("Database.inventarnummerPräfixSpalteTrennzeichen", "");
            // This overload has no default; a missing key gives an empty list.
            inventarnummerPräfixSpalteAusnahmen = getConfig("Database.InventarnummerPräfixSpalteAusnahmen");

            dateTimeToDouble = getConfig("Database.DateTimeToDouble", false);
            nichtgemappteSpaltenEntfernen = getConfig("Database.Export.NichtgemappteSpaltenEntfernen", false);
            standortEbene = getConfig("Database.Export.Standortebene", "");

            isSet = true;
        }


        /// <summary>
        /// Reads the file into a DataSet and returns its first table, or null when the file has no
        /// table or reading fails. Errors are reported through the status text and the GarbeRa
        /// handler with the file name attached, and are not rethrown. When there is no table,
        /// setUnique receives null and reports that as a uniqueness failure.
        /// </summary>
        public static DataTable loadXML(string filename)
        {
            DataTable dt = null;
            try
            {
                DataSet ds = new DataSet();
                ds.ReadXml(filename);
                if (ds.Tables.Count > 0) dt = ds.Tables[0];
                // Also runs for the export mapping, so setData loads the import mapping last to
                // keep its uniqueness flag.
                setUnique(dt);
            }
            catch (Exception ex)
            {
                string sMessage = "Fehler beim Laden der XML-Datei: " + ex.Message;
                GlobalData.setStatusText(sMessage);
                GarbeRa.GarbeRa ex2 = new GarbeRa.GarbeRa(
                    sMessage, GarbeRa.GarbeRaLevel.Fatal, ex);
                if (filename != null) ex2.Data.Add("Filename", filename);
                new GarbeRa.GarbeRaHandler().Handle(ex2);
            }
            return dt;
        }

        /// <summary>
        /// Marks the first two columns unique. DataTable refuses this when two existing rows share
        /// a value in either column; that lands in the catch, which sets bUniqueError and reports
        /// the row count. Example: two rows with the same first-column value fail here.
        /// </summary>
        private static void setUnique(DataTable dt)
        {
            try
            {
                dt.Columns[0].Unique = true;
                dt.Columns[1].Unique = true;
                bUniqueError = false;
            }
            catch (Exception ex)
            {
                bUniqueError = true;
                string sMessage = "Fehler beim Setzen der Datenrestriktion UNIQUE: " + ex.Message;
                GlobalData.setStatusText(sMessage);
                GarbeRa.GarbeRa ex2 = new GarbeRa.GarbeRa(
                    sMessage, GarbeRa.GarbeRaLevel.Fatal, ex);
                if (dt != null) ex2.Data.Add("Anzahl Datensätze", dt.Rows.Count);
                new GarbeRa.GarbeRaHandler().Handle(ex2);
            }
        }


        /// <summary>
        /// Reads Spalte and CodeFlag by name from every row; Convert.ToString turns DBNull into an
        /// empty string. Example: rows (A,x) and (B,x) give Spalte_to_CodeFlag A→x and B→x, but
        /// CodeFlag_to_Spalte only x→A.
        /// </summary>
        private static tMapping Table2Dict(DataTable dt)
        {
            tMapping mapping = new tMapping();

            foreach (DataRow row in dt.Rows)
            {
                string sSpalte = Convert.ToString(row["Spalte"]);
                string sCodeFlag = Convert.ToString(row["CodeFlag"]);
                if (!mapping.Spalte_to_CodeFlag.ContainsKey(sSpalte)) mapping.Spalte_to_CodeFlag.Add(sSpalte, sCodeFlag);
                if (!mapping.CodeFlag_to_Spalte.ContainsKey(sCodeFlag)) mapping.CodeFlag_to_Spalte.Add(sCodeFlag, sSpalte);
            }
            return mapping;
        }

        /// <summary>
        /// A null table gives an empty mapping. Columns are checked by name for each row, so a file
        /// lacking Spalte or CodeFlag, or rows with empty values there, show the warning once per
        /// affected row.
        /// </summary>
        private static tExportMapping Table2DictExport(DataTable dt)
        {
            tExportMapping mapping = new tExportMapping();
            if (dt == null) return mapping;

            foreach (DataRow row in dt.Rows)
            {
                // Spalte und CodeFlag für die Zuordnung sollten vorhanden sein
                string sSpalte = row.Table.Columns.Contains("Spalte") ? Convert.ToString(row["Spalte"]) : null;
                string sCodeFlag = row.Table.Columns.Contains("CodeFlag") ? Convert.ToString(row["CodeFlag"]) : null;

                // Default- und DateTime-Spalte sind optional
                string sDefault = row.Table.Columns.Contains("Default") ? Convert.ToString(row["Default"]) : null;
                string sIsDateTime = row.Table.Columns.Contains("IsDateTime") ? Convert.ToString(row["IsDateTime"]) : null;

                if (!string.IsNullOrEmpty(sSpalte) && !string.IsNullOrEmpty(sCodeFlag))
                {

                    KeyValuePair<string, string> kvExportMapping = new KeyValuePair<string, string>(sCodeFlag, sSpalte);


                    // In der Liste der Filterspalten sollen keine gleichen Werte
                    if (!mapping.CodeFlag_to_Spalte.Contains(kvExportMapping))
                    {
                        mapping.CodeFlag_to_Spalte.Add(kvExportMapping);
                    }

                    // In der Liste sollen keine mehrfach mit Default-Werten belegten Spalten vorhanden sein
                    if (!string.IsNullOrEmpty(sDefault) && !mapping.CodeFlag_to_Defaultwert.ContainsKey(sCodeFlag))
                    {
                        mapping.CodeFlag_to_Defaultwert.Add(sCodeFlag, sDefault);
                    }

                    // In der Liste sollen keine mehrfach mit "ist DateTime"-Werten belegten Spalten vorhanden sein
                    if (!string.IsNullOrEmpty(sIsDateTime) && !mapping.CodeFlag_to_IsDateTime.ContainsKey(sCodeFlag))
                    {
                        mapping.CodeFlag_to_IsDateTime.Add(sCodeFlag, sIsDateTime);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("In der Datei MappingExport.xml sind nicht alle benötigten Spalten ('Spalte','CodeFlag') vorhanden.", "InventarImporter", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            return mapping;
        }

        /// <summary>
        /// Only the strings "0" and "1" are read. Anything else, such as "true", or a missing key,
        /// gives DefaultValue.
        /// </summary>
        public static bool getConfig(string Key, bool DefaultValue)
        {
            switch (getConfig(Key, default(string)))
            {
                case "0":
                    return false;
                case "1":
                    return true;
                default:
                    return DefaultValue;
            }
        }

        /// <summary>
        /// Splits on commas without trimming or dropping empties. "A, B" gives "A" and " B", and an
        /// empty value gives one empty string.
        /// </summary>
        public static List<string> getConfig(string Key)
        {
            List<string> result = new List<string>();
            string s = getConfig(Key, default(string));
            if (s == null) return result;
            foreach (string Item in s.Split(','))
            {
                result.Add(Item);
            }
            return result;
        }

        /// <summary>
        /// A missing key yields null, which TryParse rejects, so DefaultValue is used; non-numeric
        /// text is treated the same way.
        /// </summary>
        private static int getConfig(string Key, int DefaultValue)
        {
            string s = getConfig(Key, default(string));
            int result;
            if (int.TryParse(s, out result)) return result; else return DefaultValue;
        }

        /// <summary>
        /// The default goes in as its string form, so both a configured value and the fallback are
        /// converted by Status.ToEnumAktion.
        /// </summary>
        private static Status.eAktion getConfig(string Key, Status.eAktion DefaultValue)
        {
            string s = getConfig(Key, Status.ToString(DefaultValue));
            return Status.ToEnumAktion(s);
        }

        /// <summary>
        /// Opens the config file anew on every call; its name is the calling assembly's manifest
        /// module name plus ".config". A missing key is logged and returns DefaultValue. Any other
        /// error is reported as fatal and rethrown wrapped, which stops setData before isSet is
        /// set.
        /// </summary>
        public static string getConfig(string Key, string DefaultValue)
        {
            try
            {
                ExeConfigurationFileMap map = new ExeConfigurationFileMap();
                Assembly configAssembly = Assembly.GetCallingAssembly();
                map.ExeConfigFilename = configAssembly.ManifestModule.Name + ".config";
                Configuration config = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);

                KeyValueConfigurationElement oElement = config.AppSettings.Settings[Key];
                if (oElement == null)
                {
                    GlobalData.Host.Log("Kein Konfigurationseintrag zu '" + Key + "' für das Modul Inventar Importer gefunden.");
                    return DefaultValue;
                }

                return oElement.Value;
            }
            catch (Exception ex)
            {
                string sMessage = "Fehler beim Lesen aus der Konfigurationsdatei: " + ex.Message;
                GlobalData.setStatusText(sMessage);
                GarbeRa.GarbeRa ex2 = new GarbeRa.GarbeRa(
                    sMessage, GarbeRa.GarbeRaLevel.Fatal, ex);
                if (Key != null) ex2.Data.Add("Key", Key);
                new GarbeRa.GarbeRaHandler().Handle(ex2);
                throw new Exception("Konfigurationsdatei für das Modul Inventar Importer konnte nicht geladen werden.", ex);
            }
        }


    }

}
