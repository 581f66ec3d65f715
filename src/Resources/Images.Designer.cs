namespace Miritra.Zaltanex.TRI_KA_2.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Images {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Images() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Miritra.Zaltanex.TRI_KA_2.Resources.Images", typeof(Images).Assembly);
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

        internal static global::System.Drawing.Bitmap Add {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Add", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Anlage_16x16 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Anlage_16x16", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Anlage_48x48 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Anlage_48x48", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Delete {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Delete", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap DownDone {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("DownDone", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap DownQueued {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("DownQueued", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap DownWorking {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("DownWorking", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Edit {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Edit", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Empty {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Empty", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap File {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("File", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Import2 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Import2", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Import4 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Import4", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Import_1 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Import_1", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Kunde16x16 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Kunde16x16", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Kunde_48x48 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Kunde_48x48", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Messung_16x16 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Messung_16x16", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Move {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Move", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap PC_48x48 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("PC_48x48", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap ReportCustomer {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ReportCustomer", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap ReportMessung {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ReportMessung", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap ReportObject {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ReportObject", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap ReportString {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ReportString", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap SDx_48x48 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("SDx_48x48", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap String_Neu_16x16 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("String_Neu_16x16", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap String_Neu_48x48_48x48 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("String_Neu_48x48_48x48", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap String_Parallel_16x16 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("String_Parallel_16x16", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap TRIKA11 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("TRIKA11", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Tick_Green {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Tick_Green", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap TriKa1 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("TriKa1", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Warning {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Warning", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Wechsel_48x48 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Wechsel_48x48", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap sun_64 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("sun_64", resourceCulture)));
            }
        }
    }
}
