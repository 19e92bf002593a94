namespace LorvaRio {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LorvaRio.CodeStrings", typeof(CodeStrings).Assembly);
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
        
        public static string Autogen1 {
            get {
                return ResourceManager.GetString("Autogen1", resourceCulture);
            }
        }
        
        public static string Autogen10 {
            get {
                return ResourceManager.GetString("Autogen10", resourceCulture);
            }
        }
        
        public static string Autogen11 {
            get {
                return ResourceManager.GetString("Autogen11", resourceCulture);
            }
        }
        
        public static string Autogen12 {
            get {
                return ResourceManager.GetString("Autogen12", resourceCulture);
            }
        }
        
        public static string Autogen13 {
            get {
                return ResourceManager.GetString("Autogen13", resourceCulture);
            }
        }
        
        public static string Autogen14 {
            get {
                return ResourceManager.GetString("Autogen14", resourceCulture);
            }
        }
        
        public static string Autogen15 {
            get {
                return ResourceManager.GetString("Autogen15", resourceCulture);
            }
        }
        
        public static string Autogen16 {
            get {
                return ResourceManager.GetString("Autogen16", resourceCulture);
            }
        }
        
        public static string Autogen17 {
            get {
                return ResourceManager.GetString("Autogen17", resourceCulture);
            }
        }
        
        public static string Autogen18 {
            get {
                return ResourceManager.GetString("Autogen18", resourceCulture);
            }
        }
        
        public static string Autogen19 {
            get {
                return ResourceManager.GetString("Autogen19", resourceCulture);
            }
        }
        
        public static string Autogen2 {
            get {
                return ResourceManager.GetString("Autogen2", resourceCulture);
            }
        }
        
        public static string Autogen20 {
            get {
                return ResourceManager.GetString("Autogen20", resourceCulture);
            }
        }
        
        public static string Autogen21 {
            get {
                return ResourceManager.GetString("Autogen21", resourceCulture);
            }
        }
        
        public static string Autogen22 {
            get {
                return ResourceManager.GetString("Autogen22", resourceCulture);
            }
        }
        
        public static string Autogen23 {
            get {
                return ResourceManager.GetString("Autogen23", resourceCulture);
            }
        }
        
        public static string Autogen24 {
            get {
                return ResourceManager.GetString("Autogen24", resourceCulture);
            }
        }
        
        public static string Autogen25 {
            get {
                return ResourceManager.GetString("Autogen25", resourceCulture);
            }
        }
        
        public static string Autogen26 {
            get {
                return ResourceManager.GetString("Autogen26", resourceCulture);
            }
        }
        
        public static string Autogen27 {
            get {
                return ResourceManager.GetString("Autogen27", resourceCulture);
            }
        }
        
        public static string Autogen28 {
            get {
                return ResourceManager.GetString("Autogen28", resourceCulture);
            }
        }
        
        public static string Autogen29 {
            get {
                return ResourceManager.GetString("Autogen29", resourceCulture);
            }
        }
        
        public static string Autogen3 {
            get {
                return ResourceManager.GetString("Autogen3", resourceCulture);
            }
        }
        
        public static string Autogen30 {
            get {
                return ResourceManager.GetString("Autogen30", resourceCulture);
            }
        }
        
        public static string Autogen31 {
            get {
                return ResourceManager.GetString("Autogen31", resourceCulture);
            }
        }
        
        public static string Autogen32 {
            get {
                return ResourceManager.GetString("Autogen32", resourceCulture);
            }
        }
        
        public static string Autogen33 {
            get {
                return ResourceManager.GetString("Autogen33", resourceCulture);
            }
        }
        
        public static string Autogen34 {
            get {
                return ResourceManager.GetString("Autogen34", resourceCulture);
            }
        }
        
        public static string Autogen35 {
            get {
                return ResourceManager.GetString("Autogen35", resourceCulture);
            }
        }
        
        public static string Autogen36 {
            get {
                return ResourceManager.GetString("Autogen36", resourceCulture);
            }
        }
        
        public static string Autogen37 {
            get {
                return ResourceManager.GetString("Autogen37", resourceCulture);
            }
        }
        
        public static string Autogen38 {
            get {
                return ResourceManager.GetString("Autogen38", resourceCulture);
            }
        }
        
        public static string Autogen39 {
            get {
                return ResourceManager.GetString("Autogen39", resourceCulture);
            }
        }
        
        public static string Autogen4 {
            get {
                return ResourceManager.GetString("Autogen4", resourceCulture);
            }
        }
        
        public static string Autogen40 {
            get {
                return ResourceManager.GetString("Autogen40", resourceCulture);
            }
        }
        
        public static string Autogen41 {
            get {
                return ResourceManager.GetString("Autogen41", resourceCulture);
            }
        }
        
        public static string Autogen42 {
            get {
                return ResourceManager.GetString("Autogen42", resourceCulture);
            }
        }
        
        public static string Autogen43 {
            get {
                return ResourceManager.GetString("Autogen43", resourceCulture);
            }
        }
        
        public static string Autogen44 {
            get {
                return ResourceManager.GetString("Autogen44", resourceCulture);
            }
        }
        
        public static string Autogen45 {
            get {
                return ResourceManager.GetString("Autogen45", resourceCulture);
            }
        }
        
        public static string Autogen46 {
            get {
                return ResourceManager.GetString("Autogen46", resourceCulture);
            }
        }
        
        public static string Autogen47 {
            get {
                return ResourceManager.GetString("Autogen47", resourceCulture);
            }
        }
        
        public static string Autogen48 {
            get {
                return ResourceManager.GetString("Autogen48", resourceCulture);
            }
        }
        
        public static string Autogen49 {
            get {
                return ResourceManager.GetString("Autogen49", resourceCulture);
            }
        }
        
        public static string Autogen5 {
            get {
                return ResourceManager.GetString("Autogen5", resourceCulture);
            }
        }
        
        public static string Autogen50 {
            get {
                return ResourceManager.GetString("Autogen50", resourceCulture);
            }
        }
        
        public static string Autogen51 {
            get {
                return ResourceManager.GetString("Autogen51", resourceCulture);
            }
        }
        
        public static string Autogen52 {
            get {
                return ResourceManager.GetString("Autogen52", resourceCulture);
            }
        }
        
        public static string Autogen53 {
            get {
                return ResourceManager.GetString("Autogen53", resourceCulture);
            }
        }
        
        public static string Autogen54 {
            get {
                return ResourceManager.GetString("Autogen54", resourceCulture);
            }
        }
        
        public static string Autogen55 {
            get {
                return ResourceManager.GetString("Autogen55", resourceCulture);
            }
        }
        
        public static string Autogen56 {
            get {
                return ResourceManager.GetString("Autogen56", resourceCulture);
            }
        }
        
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
        
        public static string Autogen59 {
            get {
                return ResourceManager.GetString("Autogen59", resourceCulture);
            }
        }
        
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
        
        public static string Autogen65 {
            get {
                return ResourceManager.GetString("Autogen65", resourceCulture);
            }
        }
        
        public static string Autogen66 {
            get {
                return ResourceManager.GetString("Autogen66", resourceCulture);
            }
        }
        
        public static string Autogen7 {
            get {
                return ResourceManager.GetString("Autogen7", resourceCulture);
            }
        }
        
        public static string Autogen8 {
            get {
                return ResourceManager.GetString("Autogen8", resourceCulture);
            }
        }
        
        public static string Autogen9 {
            get {
                return ResourceManager.GetString("Autogen9", resourceCulture);
            }
        }
    }
}
