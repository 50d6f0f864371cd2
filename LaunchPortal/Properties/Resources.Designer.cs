namespace Launch_Portal.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Launch_Portal.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Engineering Assistant is not installed on your system,Please install and try again..
        /// </summary>
        internal static string EaNotInstall {
            get {
                return ResourceManager.GetString("EaNotInstall");
            }
        }
        
        internal static global::System.Drawing.Bitmap BigPelvato3051SMVFoundationFieldbusTransmitter {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("BigPelvato3051SMVFoundationFieldbusTransmitter")));
            }
        }
        
        internal static global::System.Drawing.Bitmap BigPelvato3051SMVHARTTransmitter {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("BigPelvato3051SMVHARTTransmitter")));
            }
        }
        
        internal static global::System.Drawing.Bitmap _333_Tri_loop_R {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("_333_Tri_loop_R")));
            }
        }
        
        internal static global::System.Drawing.Bitmap _3095_305_L {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("_3095_305_L")));
            }
        }
        
        internal static global::System.Drawing.Bitmap BigPelvatoHARTTri_Loop {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("BigPelvatoHARTTri_Loop")));
            }
        }
        
        internal static global::System.Drawing.Bitmap BigPelvato3095MTransmitter2 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("BigPelvato3095MTransmitter2")));
            }
        }
    }
}
