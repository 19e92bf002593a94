namespace VellaRen {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen hinzuzufügen oder zu entfernen, bearbeiten Sie die ResX-Datei und führen Sie ResGen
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
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("VellaRen.CodeStrings", typeof(CodeStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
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
        ///   Sucht eine lokalisierte Zeichenfolge, die Aus vereint ähnelt.
        /// </summary>
        public static string Autogen1 {
            get {
                return ResourceManager.GetString("Autogen1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Letzte Inventur unbekannt ähnelt.
        /// </summary>
        public static string Autogen10 {
            get {
                return ResourceManager.GetString("Autogen10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Standort ähnelt.
        /// </summary>
        public static string Autogen11 {
            get {
                return ResourceManager.GetString("Autogen11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Menge ähnelt.
        /// </summary>
        public static string Autogen12 {
            get {
                return ResourceManager.GetString("Autogen12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kostenstelle ähnelt.
        /// </summary>
        public static string Autogen13 {
            get {
                return ResourceManager.GetString("Autogen13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abteilung ähnelt.
        /// </summary>
        public static string Autogen14 {
            get {
                return ResourceManager.GetString("Autogen14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bemerkung ähnelt.
        /// </summary>
        public static string Autogen15 {
            get {
                return ResourceManager.GetString("Autogen15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nutzer ähnelt.
        /// </summary>
        public static string Autogen16 {
            get {
                return ResourceManager.GetString("Autogen16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktuelle Werte Verbrauchungsart ähnelt.
        /// </summary>
        public static string Autogen17 {
            get {
                return ResourceManager.GetString("Autogen17", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bearbeiten ähnelt.
        /// </summary>
        public static string Autogen18 {
            get {
                return ResourceManager.GetString("Autogen18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktualisieren ähnelt.
        /// </summary>
        public static string Autogen19 {
            get {
                return ResourceManager.GetString("Autogen19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbrauchsbuchungen ähnelt.
        /// </summary>
        public static string Autogen2 {
            get {
                return ResourceManager.GetString("Autogen2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausgewähltes Inventar ähnelt.
        /// </summary>
        public static string Autogen20 {
            get {
                return ResourceManager.GetString("Autogen20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kategorie ähnelt.
        /// </summary>
        public static string Autogen21 {
            get {
                return ResourceManager.GetString("Autogen21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Klasse ähnelt.
        /// </summary>
        public static string Autogen22 {
            get {
                return ResourceManager.GetString("Autogen22", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bezeichnung ähnelt.
        /// </summary>
        public static string Autogen23 {
            get {
                return ResourceManager.GetString("Autogen23", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Modell ähnelt.
        /// </summary>
        public static string Autogen24 {
            get {
                return ResourceManager.GetString("Autogen24", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Typ ähnelt.
        /// </summary>
        public static string Autogen25 {
            get {
                return ResourceManager.GetString("Autogen25", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unbenannt ähnelt.
        /// </summary>
        public static string Autogen26 {
            get {
                return ResourceManager.GetString("Autogen26", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktuelle Werte Inventar ähnelt.
        /// </summary>
        public static string Autogen27 {
            get {
                return ResourceManager.GetString("Autogen27", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die unbekannt ähnelt.
        /// </summary>
        public static string Autogen28 {
            get {
                return ResourceManager.GetString("Autogen28", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestand: ähnelt.
        /// </summary>
        public static string Autogen29 {
            get {
                return ResourceManager.GetString("Autogen29", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbrauchsbuchungen anzeigen ähnelt.
        /// </summary>
        public static string Autogen3 {
            get {
                return ResourceManager.GetString("Autogen3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Funktionen ähnelt.
        /// </summary>
        public static string Autogen30 {
            get {
                return ResourceManager.GetString("Autogen30", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die hinzufügen ähnelt.
        /// </summary>
        public static string Autogen31 {
            get {
                return ResourceManager.GetString("Autogen31", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die entfernen ähnelt.
        /// </summary>
        public static string Autogen32 {
            get {
                return ResourceManager.GetString("Autogen32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Daten aus anderem Inventarsatz ähnelt.
        /// </summary>
        public static string Autogen33 {
            get {
                return ResourceManager.GetString("Autogen33", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Daten wie im Inventarsatz ähnelt.
        /// </summary>
        public static string Autogen34 {
            get {
                return ResourceManager.GetString("Autogen34", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neu ähnelt.
        /// </summary>
        public static string Autogen35 {
            get {
                return ResourceManager.GetString("Autogen35", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbrauchsbuchungen stornieren ähnelt.
        /// </summary>
        public static string Autogen4 {
            get {
                return ResourceManager.GetString("Autogen4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeitfenster: ähnelt.
        /// </summary>
        public static string Autogen5 {
            get {
                return ResourceManager.GetString("Autogen5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Verbrauchsbuchungen anzeigen ähnelt.
        /// </summary>
        public static string Autogen6 {
            get {
                return ResourceManager.GetString("Autogen6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Storno ähnelt.
        /// </summary>
        public static string Autogen7 {
            get {
                return ResourceManager.GetString("Autogen7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datum ähnelt.
        /// </summary>
        public static string Autogen8 {
            get {
                return ResourceManager.GetString("Autogen8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erfasser ähnelt.
        /// </summary>
        public static string Autogen9 {
            get {
                return ResourceManager.GetString("Autogen9", resourceCulture);
            }
        }
    }
}
