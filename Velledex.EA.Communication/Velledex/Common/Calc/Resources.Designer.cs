namespace Velledex.Common.Calc {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Velledex.Common.Calc.Resources", typeof(Resources).Assembly);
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
        
        internal static string DegreesCelsiusLong {
            get {
                return ResourceManager.GetString("DegreesCelsiusLong", resourceCulture);
            }
        }
        
        internal static string DegreesCelsiusShort {
            get {
                return ResourceManager.GetString("DegreesCelsiusShort", resourceCulture);
            }
        }
        
        internal static string DegreesFahrenheitLong {
            get {
                return ResourceManager.GetString("DegreesFahrenheitLong", resourceCulture);
            }
        }
        
        internal static string DegreesFahrenheitShort {
            get {
                return ResourceManager.GetString("DegreesFahrenheitShort", resourceCulture);
            }
        }
        
        internal static string DegreesKelvinLong {
            get {
                return ResourceManager.GetString("DegreesKelvinLong", resourceCulture);
            }
        }
        
        internal static string DegreesKelvinShort {
            get {
                return ResourceManager.GetString("DegreesKelvinShort", resourceCulture);
            }
        }
        
        internal static string DegreesRankineLong {
            get {
                return ResourceManager.GetString("DegreesRankineLong", resourceCulture);
            }
        }
        
        internal static string DegreesRankineShort {
            get {
                return ResourceManager.GetString("DegreesRankineShort", resourceCulture);
            }
        }
        
        internal static string LengthInLong {
            get {
                return ResourceManager.GetString("LengthInLong", resourceCulture);
            }
        }
        
        internal static string LengthInShort {
            get {
                return ResourceManager.GetString("LengthInShort", resourceCulture);
            }
        }
        
        internal static string LengthMmLong {
            get {
                return ResourceManager.GetString("LengthMmLong", resourceCulture);
            }
        }
        
        internal static string LengthMmShort {
            get {
                return ResourceManager.GetString("LengthMmShort", resourceCulture);
            }
        }
        
        internal static string PressureAtmLong {
            get {
                return ResourceManager.GetString("PressureAtmLong", resourceCulture);
            }
        }
        
        internal static string PressureAtmShort {
            get {
                return ResourceManager.GetString("PressureAtmShort", resourceCulture);
            }
        }
        
        internal static string PressureBarLong {
            get {
                return ResourceManager.GetString("PressureBarLong", resourceCulture);
            }
        }
        
        internal static string PressureBarShort {
            get {
                return ResourceManager.GetString("PressureBarShort", resourceCulture);
            }
        }
        
        internal static string PressureInH2O4DegCLong {
            get {
                return ResourceManager.GetString("PressureInH2O4DegCLong", resourceCulture);
            }
        }
        
        internal static string PressureInH2O4DegCShort {
            get {
                return ResourceManager.GetString("PressureInH2O4DegCShort", resourceCulture);
            }
        }
        
        internal static string PressureKPaLong {
            get {
                return ResourceManager.GetString("PressureKPaLong", resourceCulture);
            }
        }
        
        internal static string PressureKPaShort {
            get {
                return ResourceManager.GetString("PressureKPaShort", resourceCulture);
            }
        }
        
        internal static string PressurePaLong {
            get {
                return ResourceManager.GetString("PressurePaLong", resourceCulture);
            }
        }
        
        internal static string PressurePaShort {
            get {
                return ResourceManager.GetString("PressurePaShort", resourceCulture);
            }
        }
        
        internal static string PressurePsiLong {
            get {
                return ResourceManager.GetString("PressurePsiLong", resourceCulture);
            }
        }
        
        internal static string PressurePsiShort {
            get {
                return ResourceManager.GetString("PressurePsiShort", resourceCulture);
            }
        }
        
        internal static string PressureTorrLong {
            get {
                return ResourceManager.GetString("PressureTorrLong", resourceCulture);
            }
        }
        
        internal static string PressureTorrShort {
            get {
                return ResourceManager.GetString("PressureTorrShort", resourceCulture);
            }
        }
        
        internal static string ViscosityCpLong {
            get {
                return ResourceManager.GetString("ViscosityCpLong", resourceCulture);
            }
        }
        
        internal static string ViscosityCpShort {
            get {
                return ResourceManager.GetString("ViscosityCpShort", resourceCulture);
            }
        }
        
        internal static string ViscosityLbFtSLong {
            get {
                return ResourceManager.GetString("ViscosityLbFtSLong", resourceCulture);
            }
        }
        
        internal static string ViscosityLbFtSShort {
            get {
                return ResourceManager.GetString("ViscosityLbFtSShort", resourceCulture);
            }
        }
        
        internal static string ViscosityPaSLong {
            get {
                return ResourceManager.GetString("ViscosityPaSLong", resourceCulture);
            }
        }
        
        internal static string ViscosityPaSShort {
            get {
                return ResourceManager.GetString("ViscosityPaSShort", resourceCulture);
            }
        }
        
        internal static string VolumeBarrelLong {
            get {
                return ResourceManager.GetString("VolumeBarrelLong", resourceCulture);
            }
        }
        
        internal static string VolumeBarrelShort {
            get {
                return ResourceManager.GetString("VolumeBarrelShort", resourceCulture);
            }
        }
        
        internal static string VolumeCuFtLong {
            get {
                return ResourceManager.GetString("VolumeCuFtLong", resourceCulture);
            }
        }
        
        internal static string VolumeCuFtShort {
            get {
                return ResourceManager.GetString("VolumeCuFtShort", resourceCulture);
            }
        }
        
        internal static string VolumeCuMLong {
            get {
                return ResourceManager.GetString("VolumeCuMLong", resourceCulture);
            }
        }
        
        internal static string VolumeCuMShort {
            get {
                return ResourceManager.GetString("VolumeCuMShort", resourceCulture);
            }
        }
        
        internal static string VolumeGalLong {
            get {
                return ResourceManager.GetString("VolumeGalLong", resourceCulture);
            }
        }
        
        internal static string VolumeGalShort {
            get {
                return ResourceManager.GetString("VolumeGalShort", resourceCulture);
            }
        }
        
        internal static string VolumeLiterLong {
            get {
                return ResourceManager.GetString("VolumeLiterLong", resourceCulture);
            }
        }
        
        internal static string VolumeLiterShort {
            get {
                return ResourceManager.GetString("VolumeLiterShort", resourceCulture);
            }
        }
    }
}
