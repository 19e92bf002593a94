namespace EvriRo.Properties {
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Mit der StronglyTypedResourceBuilder-Klasse wurde diese Klasse von einem Tool
    // wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei
    // und führen dann ResGen zusammen mit der /str-Option erneut aus oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal partial class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        /// Liefert die zwischengespeicherte ResourceManager-Instanz, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EvriRo.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        /// Ressourcenzuordnungen mithilfe dieser stark typisierten Ressourcenklasse.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap add {
            get {
                object obj = ResourceManager.GetObject("add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ansicht {
            get {
                object obj = ResourceManager.GetObject("ansicht", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap arrow_refresh {
            get {
                object obj = ResourceManager.GetObject("arrow_refresh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap award_star_gold_3 {
            get {
                object obj = ResourceManager.GetObject("award_star_gold_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap barcode {
            get {
                object obj = ResourceManager.GetObject("barcode", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap bearbeiten {
            get {
                object obj = ResourceManager.GetObject("bearbeiten", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap BitteWarten {
            get {
                object obj = ResourceManager.GetObject("BitteWarten", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap DataContainer_MoveNextHS {
            get {
                object obj = ResourceManager.GetObject("DataContainer_MoveNextHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap DataContainer_MovePreviousHS {
            get {
                object obj = ResourceManager.GetObject("DataContainer_MovePreviousHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap delete {
            get {
                object obj = ResourceManager.GetObject("delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap doktorhut_Icon {
            get {
                object obj = ResourceManager.GetObject("doktorhut_Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap excel {
            get {
                object obj = ResourceManager.GetObject("excel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap excel_icon1 {
            get {
                object obj = ResourceManager.GetObject("excel_icon1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap f_chart_organisation {
            get {
                object obj = ResourceManager.GetObject("f_chart_organisation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap f_folder {
            get {
                object obj = ResourceManager.GetObject("f_folder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap f_shape_square {
            get {
                object obj = ResourceManager.GetObject("f_shape_square", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Filter2HS {
            get {
                object obj = ResourceManager.GetObject("Filter2HS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap FilterEntfernen {
            get {
                object obj = ResourceManager.GetObject("FilterEntfernen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap FlagGreen {
            get {
                object obj = ResourceManager.GetObject("FlagGreen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon Frau {
            get {
                object obj = ResourceManager.GetObject("Frau", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap GlobalAdd {
            get {
                object obj = ResourceManager.GetObject("GlobalAdd", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap GlobalAnsicht {
            get {
                object obj = ResourceManager.GetObject("GlobalAnsicht", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon GlobalBarcodeICO {
            get {
                object obj = ResourceManager.GetObject("GlobalBarcodeICO", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap GlobalCopy {
            get {
                object obj = ResourceManager.GetObject("GlobalCopy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap GlobalDelete {
            get {
                object obj = ResourceManager.GetObject("GlobalDelete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap GlobalEdit {
            get {
                object obj = ResourceManager.GetObject("GlobalEdit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon GlobalGreenBullet {
            get {
                object obj = ResourceManager.GetObject("GlobalGreenBullet", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon GlobalGroupICO {
            get {
                object obj = ResourceManager.GetObject("GlobalGroupICO", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap GlobalNew {
            get {
                object obj = ResourceManager.GetObject("GlobalNew", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap GlobalNichtOK {
            get {
                object obj = ResourceManager.GetObject("GlobalNichtOK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap GlobalOK {
            get {
                object obj = ResourceManager.GetObject("GlobalOK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap GlobalPrint {
            get {
                object obj = ResourceManager.GetObject("GlobalPrint", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon GlobalRedBullet {
            get {
                object obj = ResourceManager.GetObject("GlobalRedBullet", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap GlobalRemove {
            get {
                object obj = ResourceManager.GetObject("GlobalRemove", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap GlobalSave {
            get {
                object obj = ResourceManager.GetObject("GlobalSave", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap GlobalSearch {
            get {
                object obj = ResourceManager.GetObject("GlobalSearch", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Haken {
            get {
                object obj = ResourceManager.GetObject("Haken", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Kasten {
            get {
                object obj = ResourceManager.GetObject("Kasten", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Lehrgang {
            get {
                object obj = ResourceManager.GetObject("Lehrgang", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon Mann {
            get {
                object obj = ResourceManager.GetObject("Mann", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon Mann2 {
            get {
                object obj = ResourceManager.GetObject("Mann2", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap mod_Planstellen {
            get {
                object obj = ResourceManager.GetObject("mod_Planstellen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap mod_Planstellen_Hover {
            get {
                object obj = ResourceManager.GetObject("mod_Planstellen_Hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap palnstelle_03 {
            get {
                object obj = ResourceManager.GetObject("palnstelle_03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap personal {
            get {
                object obj = ResourceManager.GetObject("personal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap personalgruppe {
            get {
                object obj = ResourceManager.GetObject("personalgruppe", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon planstelle {
            get {
                object obj = ResourceManager.GetObject("planstelle", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap planstelle_schatten_03 {
            get {
                object obj = ResourceManager.GetObject("planstelle_schatten_03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Upload {
            get {
                object obj = ResourceManager.GetObject("Upload", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WarningHS {
            get {
                object obj = ResourceManager.GetObject("WarningHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WarningHSRed {
            get {
                object obj = ResourceManager.GetObject("WarningHSRed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
