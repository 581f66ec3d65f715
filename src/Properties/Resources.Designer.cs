namespace Miritra.Zaltanex.TRI_KA_2.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Miritra.Zaltanex.TRI_KA_2.Properties.Resources", typeof(Resources).Assembly);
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

        internal static global::System.Drawing.Bitmap AddFile {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("AddFile", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap CopyHS {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("CopyHS", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Delete {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Delete", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap DiscardChanges {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("DiscardChanges", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap EditTable {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("EditTable", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Export {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Export", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Import {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Import", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Rename {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Rename", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Save {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Save", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Serie1Tool {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Serie1Tool", resourceCulture)));
            }
        }
    }
}
