namespace RaldaTor {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class CodeStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CodeStrings() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RaldaTor.CodeStrings", typeof(CodeStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen mithilfe dieser stark typisierten Ressourcenklasse.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kleiderkammer ähnelt.
        /// </summary>
        public static string Autogen1 {
            get {
                return ResourceManager.GetString("Autogen1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Pullover ähnelt.
        /// </summary>
        public static string Autogen10 {
            get {
                return ResourceManager.GetString("Autogen10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kleiderschrank ähnelt.
        /// </summary>
        public static string Autogen11 {
            get {
                return ResourceManager.GetString("Autogen11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kleiderkammer ähnelt.
        /// </summary>
        public static string Autogen12 {
            get {
                return ResourceManager.GetString("Autogen12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die h auto ähnelt.
        /// </summary>
        public static string Autogen13 {
            get {
                return ResourceManager.GetString("Autogen13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Inventarnummer ähnelt.
        /// </summary>
        public static string Autogen14 {
            get {
                return ResourceManager.GetString("Autogen14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Standort ähnelt.
        /// </summary>
        public static string Autogen15 {
            get {
                return ResourceManager.GetString("Autogen15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die TBL_AUSGABEANPERSON ähnelt.
        /// </summary>
        public static string Autogen16 {
            get {
                return ResourceManager.GetString("Autogen16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die TRUNCATE TABLE TBL_AUSGABEANPERSON ähnelt.
        /// </summary>
        public static string Autogen17 {
            get {
                return ResourceManager.GetString("Autogen17", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Daten für den Kleiderschrank wurden erzeugt. ähnelt.
        /// </summary>
        public static string Autogen18 {
            get {
                return ResourceManager.GetString("Autogen18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Achtung! Dieses Programm ist urheberrechtlich gescht..
        /// </summary>
        public static string Autogen19 {
            get {
                return ResourceManager.GetString("Autogen19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kleiderkammer ähnelt.
        /// </summary>
        public static string Autogen2 {
            get {
                return ResourceManager.GetString("Autogen2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ElnoNo.Inventar.Kunde. ähnelt.
        /// </summary>
        public static string Autogen20 {
            get {
                return ResourceManager.GetString("Autogen20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die  ähnelt.
        /// </summary>
        public static string Autogen21 {
            get {
                return ResourceManager.GetString("Autogen21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Pers.Name ähnelt.
        /// </summary>
        public static string Autogen22 {
            get {
                return ResourceManager.GetString("Autogen22", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Pers.Vorname ähnelt.
        /// </summary>
        public static string Autogen23 {
            get {
                return ResourceManager.GetString("Autogen23", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die InvDat ähnelt.
        /// </summary>
        public static string Autogen24 {
            get {
                return ResourceManager.GetString("Autogen24", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Pers.Barcode ähnelt.
        /// </summary>
        public static string Autogen25 {
            get {
                return ResourceManager.GetString("Autogen25", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PersID ähnelt.
        /// </summary>
        public static string Autogen26 {
            get {
                return ResourceManager.GetString("Autogen26", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abt ähnelt.
        /// </summary>
        public static string Autogen27 {
            get {
                return ResourceManager.GetString("Autogen27", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Inv.Invnr, Inv.Model, Inv.Formel ähnelt.
        /// </summary>
        public static string Autogen28 {
            get {
                return ResourceManager.GetString("Autogen28", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die InvNr ähnelt.
        /// </summary>
        public static string Autogen29 {
            get {
                return ResourceManager.GetString("Autogen29", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kleiderschrank ähnelt.
        /// </summary>
        public static string Autogen3 {
            get {
                return ResourceManager.GetString("Autogen3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Model ähnelt.
        /// </summary>
        public static string Autogen30 {
            get {
                return ResourceManager.GetString("Autogen30", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Formel ähnelt.
        /// </summary>
        public static string Autogen31 {
            get {
                return ResourceManager.GetString("Autogen31", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Größe ähnelt.
        /// </summary>
        public static string Autogen32 {
            get {
                return ResourceManager.GetString("Autogen32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Barcode ähnelt.
        /// </summary>
        public static string Autogen33 {
            get {
                return ResourceManager.GetString("Autogen33", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die tabBlatt 0 ähnelt.
        /// </summary>
        public static string Autogen34 {
            get {
                return ResourceManager.GetString("Autogen34", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die tabBlatt 1 ähnelt.
        /// </summary>
        public static string Autogen35 {
            get {
                return ResourceManager.GetString("Autogen35", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die tabBlatt 2 ähnelt.
        /// </summary>
        public static string Autogen36 {
            get {
                return ResourceManager.GetString("Autogen36", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die msComm 1 ähnelt.
        /// </summary>
        public static string Autogen37 {
            get {
                return ResourceManager.GetString("Autogen37", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Pers.Abteilung, Pers.Kostenstelle, Pers.Standort, Inv.In_Betrieb, Inv.InvNr, Last_Kostenst_Date ähnelt.
        /// </summary>
        public static string Autogen38 {
            get {
                return ResourceManager.GetString("Autogen38", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schl.Zuordnung ähnelt.
        /// </summary>
        public static string Autogen39 {
            get {
                return ResourceManager.GetString("Autogen39", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kleiderkammer ähnelt.
        /// </summary>
        public static string Autogen4 {
            get {
                return ResourceManager.GetString("Autogen4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl der abgefragten Zeilen: ähnelt.
        /// </summary>
        public static string Autogen40 {
            get {
                return ResourceManager.GetString("Autogen40", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehlerhafte SQL-Anweisung. ähnelt.
        /// </summary>
        public static string Autogen41 {
            get {
                return ResourceManager.GetString("Autogen41", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Anzahl der abgefragten Zeilen stimmt nicht überein! ähnelt.
        /// </summary>
        public static string Autogen42 {
            get {
                return ResourceManager.GetString("Autogen42", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Anzahl der abgefragten Zeilen ist: ähnelt.
        /// </summary>
        public static string Autogen43 {
            get {
                return ResourceManager.GetString("Autogen43", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die  ähnelt.
        /// </summary>
        public static string Autogen44 {
            get {
                return ResourceManager.GetString("Autogen44", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aus gefundenem Datensatz gelesen: ähnelt.
        /// </summary>
        public static string Autogen45 {
            get {
                return ResourceManager.GetString("Autogen45", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Lesen des Datensatzes : ähnelt.
        /// </summary>
        public static string Autogen46 {
            get {
                return ResourceManager.GetString("Autogen46", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die  ähnelt.
        /// </summary>
        public static string Autogen47 {
            get {
                return ResourceManager.GetString("Autogen47", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schreibe gefundene Datensätze in die Datenbank: ähnelt.
        /// </summary>
        public static string Autogen48 {
            get {
                return ResourceManager.GetString("Autogen48", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kleiderschrank ähnelt.
        /// </summary>
        public static string Autogen49 {
            get {
                return ResourceManager.GetString("Autogen49", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Schreiben der Datensätze : ähnelt.
        /// </summary>
        public static string Autogen5 {
            get {
                return ResourceManager.GetString("Autogen5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kleiderschrank ähnelt.
        /// </summary>
        public static string Autogen50 {
            get {
                return ResourceManager.GetString("Autogen50", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die  ähnelt.
        /// </summary>
        public static string Autogen51 {
            get {
                return ResourceManager.GetString("Autogen51", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es wurden keine Datensätze gefunden. ähnelt.
        /// </summary>
        public static string Autogen52 {
            get {
                return ResourceManager.GetString("Autogen52", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datensätze der Kleiderkammer: ähnelt.
        /// </summary>
        public static string Autogen53 {
            get {
                return ResourceManager.GetString("Autogen53", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kleiderschrank ähnelt.
        /// </summary>
        public static string Autogen54 {
            get {
                return ResourceManager.GetString("Autogen54", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die  ähnelt.
        /// </summary>
        public static string Autogen55 {
            get {
                return ResourceManager.GetString("Autogen55", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die  ähnelt.
        /// </summary>
        public static string Autogen56 {
            get {
                return ResourceManager.GetString("Autogen56", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kleiderschrank ähnelt.
        /// </summary>
        public static string Autogen57 {
            get {
                return ResourceManager.GetString("Autogen57", resourceCulture);
            }
        }
        
        public static string Autogen58 {
            get {
                return ResourceManager.GetString("Autogen58", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kleiderkammer ähnelt.
        /// </summary>
        public static string Autogen59 {
            get {
                return ResourceManager.GetString("Autogen59", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kleiderschrank ähnelt.
        /// </summary>
        public static string Autogen6 {
            get {
                return ResourceManager.GetString("Autogen6", resourceCulture);
            }
        }
        
        public static string Autogen60 {
            get {
                return ResourceManager.GetString("Autogen60", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kleiderschrank ähnelt.
        /// </summary>
        public static string Autogen61 {
            get {
                return ResourceManager.GetString("Autogen61", resourceCulture);
            }
        }
        
        public static string Autogen62 {
            get {
                return ResourceManager.GetString("Autogen62", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kleiderkammer ähnelt.
        /// </summary>
        public static string Autogen63 {
            get {
                return ResourceManager.GetString("Autogen63", resourceCulture);
            }
        }
        
        public static string Autogen64 {
            get {
                return ResourceManager.GetString("Autogen64", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die  ähnelt.
        /// </summary>
        public static string Autogen65 {
            get {
                return ResourceManager.GetString("Autogen65", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kleiderkammer ähnelt.
        /// </summary>
        public static string Autogen66 {
            get {
                return ResourceManager.GetString("Autogen66", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Auslesen der Konfigurationsdaten :. ähnelt.
        /// </summary>
        public static string Autogen67 {
            get {
                return ResourceManager.GetString("Autogen67", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Auslesen der Konfigurationsdaten :. ähnelt.
        /// </summary>
        public static string Autogen68 {
            get {
                return ResourceManager.GetString("Autogen68", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Lesen der Datensätze : ähnelt.
        /// </summary>
        public static string Autogen69 {
            get {
                return ResourceManager.GetString("Autogen69", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kleiderschrank ähnelt.
        /// </summary>
        public static string Autogen7 {
            get {
                return ResourceManager.GetString("Autogen7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Achtung! Dieses Programm ist urheberrechtlich geschützt.
        /// weitere Information unter: Einstellungen/Info
        ///.
        /// </summary>
        public static string Autogen70 {
            get {
                return ResourceManager.GetString("Autogen70", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kleiderkammer ähnelt.
        /// </summary>
        public static string Autogen71 {
            get {
                return ResourceManager.GetString("Autogen71", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kleiderschrank ähnelt.
        /// </summary>
        public static string Autogen8 {
            get {
                return ResourceManager.GetString("Autogen8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kleiderkammer ähnelt.
        /// </summary>
        public static string Autogen9 {
            get {
                return ResourceManager.GetString("Autogen9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppen ähnelt.
        /// </summary>
        public static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }
    }
}
