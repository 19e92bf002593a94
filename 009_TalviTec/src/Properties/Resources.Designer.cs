namespace TalviTec.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TalviTec.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        private static global::System.Drawing.Bitmap GetBitmap(string name) {
            object obj = ResourceManager.GetObject(name, resourceCulture);
            return ((global::System.Drawing.Bitmap)(obj));
        }
        
        private static global::System.Drawing.Icon GetIcon(string name) {
            object obj = ResourceManager.GetObject(name, resourceCulture);
            return ((global::System.Drawing.Icon)(obj));
        }
        
        internal static global::System.Drawing.Bitmap ablehnen {
            get {
                return GetBitmap("ablehnen");
            }
        }
        
        internal static global::System.Drawing.Bitmap @add {
            get {
                return GetBitmap("add");
            }
        }
        
        internal static global::System.Drawing.Bitmap annehmen {
            get {
                return GetBitmap("annehmen");
            }
        }
        
        internal static global::System.Drawing.Bitmap ansicht {
            get {
                return GetBitmap("ansicht");
            }
        }
        
        internal static global::System.Drawing.Bitmap Anzeigen {
            get {
                return GetBitmap("Anzeigen");
            }
        }
        
        internal static global::System.Drawing.Icon arbeitsberichte {
            get {
                return GetIcon("arbeitsberichte");
            }
        }
        
        internal static global::System.Drawing.Bitmap Arbeitsberichte_03 {
            get {
                return GetBitmap("Arbeitsberichte_03");
            }
        }
        
        internal static global::System.Drawing.Bitmap Arbeitsberichte_03_16 {
            get {
                return GetBitmap("Arbeitsberichte_03_16");
            }
        }
        
        internal static global::System.Drawing.Bitmap arbeitsberichte_schatten_03 {
            get {
                return GetBitmap("arbeitsberichte_schatten_03");
            }
        }
        
        internal static global::System.Drawing.Bitmap arrow_refresh {
            get {
                return GetBitmap("arrow_refresh");
            }
        }
        
        internal static global::System.Drawing.Bitmap BuilderDialog_movedown {
            get {
                return GetBitmap("BuilderDialog_movedown");
            }
        }
        
        internal static global::System.Drawing.Bitmap BuilderDialog_moveup {
            get {
                return GetBitmap("BuilderDialog_moveup");
            }
        }
        
        internal static global::System.Drawing.Bitmap comment_add {
            get {
                return GetBitmap("comment_add");
            }
        }
        
        internal static global::System.Drawing.Bitmap DataContainer_MoveNextHS {
            get {
                return GetBitmap("DataContainer_MoveNextHS");
            }
        }
        
        internal static global::System.Drawing.Bitmap DataContainer_MovePreviousHS {
            get {
                return GetBitmap("DataContainer_MovePreviousHS");
            }
        }
        
        internal static global::System.Drawing.Bitmap delete {
            get {
                return GetBitmap("delete");
            }
        }
        
        internal static global::System.Drawing.Bitmap edit {
            get {
                return GetBitmap("edit");
            }
        }
        
        internal static global::System.Drawing.Bitmap Edit_UndoHS {
            get {
                return GetBitmap("Edit_UndoHS");
            }
        }
        
        internal static global::System.Drawing.Bitmap excel {
            get {
                return GetBitmap("excel");
            }
        }
        
        internal static global::System.Drawing.Bitmap f_chart_organisation {
            get {
                return GetBitmap("f_chart_organisation");
            }
        }
        
        internal static global::System.Drawing.Bitmap f_folder {
            get {
                return GetBitmap("f_folder");
            }
        }
        
        internal static global::System.Drawing.Bitmap f_house {
            get {
                return GetBitmap("f_house");
            }
        }
        
        internal static global::System.Drawing.Bitmap f_money {
            get {
                return GetBitmap("f_money");
            }
        }
        
        internal static global::System.Drawing.Bitmap f_money_delete {
            get {
                return GetBitmap("f_money_delete");
            }
        }
        
        internal static global::System.Drawing.Bitmap f_pencil {
            get {
                return GetBitmap("f_pencil");
            }
        }
        
        internal static global::System.Drawing.Bitmap f_shape_square {
            get {
                return GetBitmap("f_shape_square");
            }
        }
        
        internal static global::System.Drawing.Bitmap Filter2HS {
            get {
                return GetBitmap("Filter2HS");
            }
        }
        
        internal static global::System.Drawing.Bitmap FilterEntfernen {
            get {
                return GetBitmap("FilterEntfernen");
            }
        }
        
        internal static global::System.Drawing.Icon Frau {
            get {
                return GetIcon("Frau");
            }
        }
        
        internal static global::System.Drawing.Bitmap GlobalDelete {
            get {
                return GetBitmap("GlobalDelete");
            }
        }
        
        internal static global::System.Drawing.Bitmap GlobalEdit {
            get {
                return GetBitmap("GlobalEdit");
            }
        }
        
        internal static global::System.Drawing.Icon GlobalGreenBullet {
            get {
                return GetIcon("GlobalGreenBullet");
            }
        }
        
        internal static global::System.Drawing.Icon GlobalGroupICO {
            get {
                return GetIcon("GlobalGroupICO");
            }
        }
        
        internal static global::System.Drawing.Bitmap GlobalNew {
            get {
                return GetBitmap("GlobalNew");
            }
        }
        
        internal static global::System.Drawing.Bitmap GlobalNichtOK {
            get {
                return GetBitmap("GlobalNichtOK");
            }
        }
        
        internal static global::System.Drawing.Bitmap GlobalOK {
            get {
                return GetBitmap("GlobalOK");
            }
        }
        
        internal static global::System.Drawing.Bitmap GlobalPrint {
            get {
                return GetBitmap("GlobalPrint");
            }
        }
        
        internal static global::System.Drawing.Icon GlobalRedBullet {
            get {
                return GetIcon("GlobalRedBullet");
            }
        }
        
        internal static global::System.Drawing.Bitmap GlobalSearch {
            get {
                return GetBitmap("GlobalSearch");
            }
        }
        
        internal static global::System.Drawing.Bitmap Haken {
            get {
                return GetBitmap("Haken");
            }
        }
        
        internal static global::System.Drawing.Bitmap help {
            get {
                return GetBitmap("help");
            }
        }
        
        internal static global::System.Drawing.Bitmap inventar_03_16 {
            get {
                return GetBitmap("inventar_03_16");
            }
        }
        
        internal static global::System.Drawing.Bitmap Kasten {
            get {
                return GetBitmap("Kasten");
            }
        }
        
        internal static global::System.Drawing.Icon Mann {
            get {
                return GetIcon("Mann");
            }
        }
        
        internal static global::System.Drawing.Icon Mann2 {
            get {
                return GetIcon("Mann2");
            }
        }
        
        internal static global::System.Drawing.Bitmap mod_Arbeitsberichte {
            get {
                return GetBitmap("mod_Arbeitsberichte");
            }
        }
        
        internal static global::System.Drawing.Bitmap mod_Arbeitsberichte_Hover {
            get {
                return GetBitmap("mod_Arbeitsberichte_Hover");
            }
        }
        
        internal static global::System.Drawing.Bitmap OK {
            get {
                return GetBitmap("OK");
            }
        }
        
        internal static global::System.Drawing.Bitmap Save {
            get {
                return GetBitmap("Save");
            }
        }
        
        internal static global::System.Drawing.Bitmap Step {
            get {
                return GetBitmap("Step");
            }
        }
        
        internal static global::System.Drawing.Bitmap trans16 {
            get {
                return GetBitmap("trans16");
            }
        }
        
        internal static global::System.Drawing.Bitmap übernehmen {
            get {
                return GetBitmap("übernehmen");
            }
        }
        
        internal static global::System.Drawing.Bitmap uebersicht {
            get {
                return GetBitmap("uebersicht");
            }
        }
        
        internal static global::System.Drawing.Bitmap WarningHS {
            get {
                return GetBitmap("WarningHS");
            }
        }
        
        internal static global::System.Drawing.Bitmap WarningHSRed {
            get {
                return GetBitmap("WarningHSRed");
            }
        }
        
        internal static global::System.Drawing.Bitmap Warnung {
            get {
                return GetBitmap("Warnung");
            }
        }
        
        internal static global::System.Drawing.Bitmap weg {
            get {
                return GetBitmap("weg");
            }
        }
        
        internal static global::System.Drawing.Bitmap zurueck {
            get {
                return GetBitmap("zurueck");
            }
        }
    }
}
