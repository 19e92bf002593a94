namespace TalviTec {
    using System;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TalviTec.CodeStrings", typeof(CodeStrings).Assembly);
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
        ///   Sucht eine lokalisierte Zeichenfolge, die ActGew ähnelt.
        /// </summary>
        public static string Autogen1 {
            get {
                return ResourceManager.GetString("Autogen1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verzeichnis bearbeiten ähnelt.
        /// </summary>
        public static string Autogen10 {
            get {
                return ResourceManager.GetString("Autogen10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geänderter Benutzer: ähnelt.
        /// </summary>
        public static string Autogen11 {
            get {
                return ResourceManager.GetString("Autogen11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geändertes Datum: ähnelt.
        /// </summary>
        public static string Autogen12 {
            get {
                return ResourceManager.GetString("Autogen12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die User_bearb: ähnelt.
        /// </summary>
        public static string Autogen13 {
            get {
                return ResourceManager.GetString("Autogen13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die tblarbeitsber ähnelt.
        /// </summary>
        public static string Autogen14 {
            get {
                return ResourceManager.GetString("Autogen14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die tblpos ähnelt.
        /// </summary>
        public static string Autogen15 {
            get {
                return ResourceManager.GetString("Autogen15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Positionen ähnelt.
        /// </summary>
        public static string Autogen16 {
            get {
                return ResourceManager.GetString("Autogen16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Arbeitsbericht ähnelt.
        /// </summary>
        public static string Autogen17 {
            get {
                return ResourceManager.GetString("Autogen17", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Regie [Auftrag:  ähnelt.
        /// </summary>
        public static string Autogen18 {
            get {
                return ResourceManager.GetString("Autogen18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ja ähnelt.
        /// </summary>
        public static string Autogen19 {
            get {
                return ResourceManager.GetString("Autogen19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abzurechnen ähnelt.
        /// </summary>
        public static string Autogen2 {
            get {
                return ResourceManager.GetString("Autogen2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nein ähnelt.
        /// </summary>
        public static string Autogen20 {
            get {
                return ResourceManager.GetString("Autogen20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wartungszeit [h] ähnelt.
        /// </summary>
        public static string Autogen21 {
            get {
                return ResourceManager.GetString("Autogen21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die tblallzeiten ähnelt.
        /// </summary>
        public static string Autogen22 {
            get {
                return ResourceManager.GetString("Autogen22", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SELECT ähnelt.
        /// </summary>
        public static string Autogen23 {
            get {
                return ResourceManager.GetString("Autogen23", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die * FROM ähnelt.
        /// </summary>
        public static string Autogen24 {
            get {
                return ResourceManager.GetString("Autogen24", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die einem Datenbankpräfix ähnelt.
        /// </summary>
        public static string Autogen25 {
            get {
                return ResourceManager.GetString("Autogen25", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die WHERE ähnelt.
        /// </summary>
        public static string Autogen26 {
            get {
                return ResourceManager.GetString("Autogen26", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ORDER BY  ähnelt.
        /// </summary>
        public static string Autogen27 {
            get {
                return ResourceManager.GetString("Autogen27", resourceCulture);
            }
        }
        
        /// <summary>
        ///    ähnelt.
        /// </summary>
        public static string Autogen28 {
            get {
                return ResourceManager.GetString("Autogen28", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MAKID ähnelt.
        /// </summary>
        public static string Autogen29 {
            get {
                return ResourceManager.GetString("Autogen29", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anfang ähnelt.
        /// </summary>
        public static string Autogen3 {
            get {
                return ResourceManager.GetString("Autogen3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die APID ähnelt.
        /// </summary>
        public static string Autogen30 {
            get {
                return ResourceManager.GetString("Autogen30", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die sub_MP ähnelt.
        /// </summary>
        public static string Autogen31 {
            get {
                return ResourceManager.GetString("Autogen31", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ArtID = 1 ähnelt.
        /// </summary>
        public static string Autogen32 {
            get {
                return ResourceManager.GetString("Autogen32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die True ähnelt.
        /// </summary>
        public static string Autogen33 {
            get {
                return ResourceManager.GetString("Autogen33", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die False ähnelt.
        /// </summary>
        public static string Autogen34 {
            get {
                return ResourceManager.GetString("Autogen34", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die sub_MA ähnelt.
        /// </summary>
        public static string Autogen35 {
            get {
                return ResourceManager.GetString("Autogen35", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MAID ähnelt.
        /// </summary>
        public static string Autogen36 {
            get {
                return ResourceManager.GetString("Autogen36", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datum ähnelt.
        /// </summary>
        public static string Autogen37 {
            get {
                return ResourceManager.GetString("Autogen37", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 06.04.2010 ähnelt.
        /// </summary>
        public static string Autogen38 {
            get {
                return ResourceManager.GetString("Autogen38", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die xx.xx.xxxx ähnelt.
        /// </summary>
        public static string Autogen39 {
            get {
                return ResourceManager.GetString("Autogen39", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kolonne ähnelt.
        /// </summary>
        public static string Autogen4 {
            get {
                return ResourceManager.GetString("Autogen4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Original ähnelt.
        /// </summary>
        public static string Autogen40 {
            get {
                return ResourceManager.GetString("Autogen40", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Projekt ähnelt.
        /// </summary>
        public static string Autogen41 {
            get {
                return ResourceManager.GetString("Autogen41", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eingebende Person: ähnelt.
        /// </summary>
        public static string Autogen42 {
            get {
                return ResourceManager.GetString("Autogen42", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Grund: ähnelt.
        /// </summary>
        public static string Autogen43 {
            get {
                return ResourceManager.GetString("Autogen43", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gelöscht am: ähnelt.
        /// </summary>
        public static string Autogen44 {
            get {
                return ResourceManager.GetString("Autogen44", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die tblarbeitsbertage ähnelt.
        /// </summary>
        public static string Autogen45 {
            get {
                return ResourceManager.GetString("Autogen45", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die vorhandeneArbeitsbericht ähnelt.
        /// </summary>
        public static string Autogen46 {
            get {
                return ResourceManager.GetString("Autogen46", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FALSE ähnelt.
        /// </summary>
        public static string Autogen47 {
            get {
                return ResourceManager.GetString("Autogen47", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Transport = 1 OR Ausgleich = 1 OR Tätigkeit = 1 OR Einrichtung =1 OR Verpflegung = 1 OR Regie =1 ähnelt.
        /// </summary>
        public static string Autogen48 {
            get {
                return ResourceManager.GetString("Autogen48", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die NOT IN ähnelt.
        /// </summary>
        public static string Autogen49 {
            get {
                return ResourceManager.GetString("Autogen49", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 1 ähnelt.
        /// </summary>
        public static string Autogen5 {
            get {
                return ResourceManager.GetString("Autogen5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ApID ähnelt.
        /// </summary>
        public static string Autogen50 {
            get {
                return ResourceManager.GetString("Autogen50", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die tblpos.[Kolonne] ähnelt.
        /// </summary>
        public static string Autogen51 {
            get {
                return ResourceManager.GetString("Autogen51", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die NEWID() ähnelt.
        /// </summary>
        public static string Autogen52 {
            get {
                return ResourceManager.GetString("Autogen52", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die /UUID ähnelt.
        /// </summary>
        public static string Autogen53 {
            get {
                return ResourceManager.GetString("Autogen53", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die .xlsx ähnelt.
        /// </summary>
        public static string Autogen54 {
            get {
                return ResourceManager.GetString("Autogen54", resourceCulture);
            }
        }
        
        /// <summary>
        ///    ähnelt.
        /// </summary>
        public static string Autogen55 {
            get {
                return ResourceManager.GetString("Autogen55", resourceCulture);
            }
        }
        
        /// <summary>
        ///    ähnelt.
        /// </summary>
        public static string Autogen56 {
            get {
                return ResourceManager.GetString("Autogen56", resourceCulture);
            }
        }
        
        /// <summary>
        ///    ähnelt.
        /// </summary>
        public static string Autogen57 {
            get {
                return ResourceManager.GetString("Autogen57", resourceCulture);
            }
        }
        
        /// <summary>
        ///    ähnelt.
        /// </summary>
        public static string Autogen58 {
            get {
                return ResourceManager.GetString("Autogen58", resourceCulture);
            }
        }
        
        /// <summary>
        ///    ähnelt.
        /// </summary>
        public static string Autogen59 {
            get {
                return ResourceManager.GetString("Autogen59", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausdruck ähnelt.
        /// </summary>
        public static string Autogen6 {
            get {
                return ResourceManager.GetString("Autogen6", resourceCulture);
            }
        }
        
        /// <summary>
        ///    ähnelt.
        /// </summary>
        public static string Autogen60 {
            get {
                return ResourceManager.GetString("Autogen60", resourceCulture);
            }
        }
        
        /// <summary>
        ///    ähnelt.
        /// </summary>
        public static string Autogen61 {
            get {
                return ResourceManager.GetString("Autogen61", resourceCulture);
            }
        }
        
        /// <summary>
        ///    ähnelt.
        /// </summary>
        public static string Autogen62 {
            get {
                return ResourceManager.GetString("Autogen62", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IF ähnelt.
        /// </summary>
        public static string Autogen63 {
            get {
                return ResourceManager.GetString("Autogen63", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Material ähnelt.
        /// </summary>
        public static string Autogen64 {
            get {
                return ResourceManager.GetString("Autogen64", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &lt;&gt; 1 ähnelt.
        /// </summary>
        public static string Autogen65 {
            get {
                return ResourceManager.GetString("Autogen65", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die THEN ähnelt.
        /// </summary>
        public static string Autogen66 {
            get {
                return ResourceManager.GetString("Autogen66", resourceCulture);
            }
        }
        
        /// <summary>
        ///    ähnelt.
        /// </summary>
        public static string Autogen67 {
            get {
                return ResourceManager.GetString("Autogen67", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ELSE ähnelt.
        /// </summary>
        public static string Autogen68 {
            get {
                return ResourceManager.GetString("Autogen68", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die END ähnelt.
        /// </summary>
        public static string Autogen69 {
            get {
                return ResourceManager.GetString("Autogen69", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 2 ähnelt.
        /// </summary>
        public static string Autogen7 {
            get {
                return ResourceManager.GetString("Autogen7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Home ähnelt.
        /// </summary>
        public static string Autogen70 {
            get {
                return ResourceManager.GetString("Autogen70", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PIE ähnelt.
        /// </summary>
        public static string Autogen71 {
            get {
                return ResourceManager.GetString("Autogen71", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Word ähnelt.
        /// </summary>
        public static string Autogen72 {
            get {
                return ResourceManager.GetString("Autogen72", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Type ähnelt.
        /// </summary>
        public static string Autogen73 {
            get {
                return ResourceManager.GetString("Autogen73", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die tblmitarbeiter ähnelt.
        /// </summary>
        public static string Autogen74 {
            get {
                return ResourceManager.GetString("Autogen74", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Begin ähnelt.
        /// </summary>
        public static string Autogen75 {
            get {
                return ResourceManager.GetString("Autogen75", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Near ähnelt.
        /// </summary>
        public static string Autogen76 {
            get {
                return ResourceManager.GetString("Autogen76", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die einem Namen ähnelt.
        /// </summary>
        public static string Autogen77 {
            get {
                return ResourceManager.GetString("Autogen77", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die tblROPos ähnelt.
        /// </summary>
        public static string Autogen78 {
            get {
                return ResourceManager.GetString("Autogen78", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die tblrahmenauftrag.v_ROPosDetails ähnelt.
        /// </summary>
        public static string Autogen79 {
            get {
                return ResourceManager.GetString("Autogen79", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 3 ähnelt.
        /// </summary>
        public static string Autogen8 {
            get {
                return ResourceManager.GetString("Autogen8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die tblrahmenauftrag.v_ROPosSichtbarkeit ähnelt.
        /// </summary>
        public static string Autogen80 {
            get {
                return ResourceManager.GetString("Autogen80", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die vReportarbeitsber ähnelt.
        /// </summary>
        public static string Autogen81 {
            get {
                return ResourceManager.GetString("Autogen81", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die NorveLix.dll ähnelt.
        /// </summary>
        public static string Autogen85 {
            get {
                return ResourceManager.GetString("Autogen85", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die HuDIplusIT_ ähnelt.
        /// </summary>
        public static string Autogen86 {
            get {
                return ResourceManager.GetString("Autogen86", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DatenSichtbarkeit ähnelt.
        /// </summary>
        public static string Autogen87 {
            get {
                return ResourceManager.GetString("Autogen87", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die vip_Projekt_ähnelt.
        /// </summary>
        public static string Autogen88 {
            get {
                return ResourceManager.GetString("Autogen88", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 4 ähnelt.
        /// </summary>
        public static string Autogen9 {
            get {
                return ResourceManager.GetString("Autogen9", resourceCulture);
            }
        }
    }
}
