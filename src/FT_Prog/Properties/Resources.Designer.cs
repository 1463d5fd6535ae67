namespace FT_Prog.Properties {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FT_Prog.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static string FT2232D {
            get {
                return ResourceManager.GetString("FT2232D", resourceCulture);
            }
        }
        
        internal static string FT2232H {
            get {
                return ResourceManager.GetString("FT2232H", resourceCulture);
            }
        }
        
        internal static string FT232H {
            get {
                return ResourceManager.GetString("FT232H", resourceCulture);
            }
        }
        
        internal static string FT245R {
            get {
                return ResourceManager.GetString("FT245R", resourceCulture);
            }
        }
        
        internal static string FT4232H {
            get {
                return ResourceManager.GetString("FT4232H", resourceCulture);
            }
        }
        
        internal static string FTAM {
            get {
                return ResourceManager.GetString("FTAM", resourceCulture);
            }
        }
        
        internal static string FTBM {
            get {
                return ResourceManager.GetString("FTBM", resourceCulture);
            }
        }
    }
}
