namespace Bradadex.Member.Mobile.Resources.Strings {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Callers take nameof() of these properties and look the key up through LocalizationManager; the texts repeat the area resources.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class MainResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MainResources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Bradadex.Member.Mobile.Resources.Strings.MainResources", typeof(MainResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        internal static string BenefitsAndCoverage_EmergencyRoom {
            get {
                return ResourceManager.GetString("BenefitsAndCoverage_EmergencyRoom", resourceCulture);
            }
        }
        
        internal static string BenefitsAndCoverage_PrimaryCare {
            get {
                return ResourceManager.GetString("BenefitsAndCoverage_PrimaryCare", resourceCulture);
            }
        }
        
        internal static string BenefitsAndCoverage_Specialist {
            get {
                return ResourceManager.GetString("BenefitsAndCoverage_Specialist", resourceCulture);
            }
        }
        
        internal static string BenefitsAndCoverage_UrgentCare {
            get {
                return ResourceManager.GetString("BenefitsAndCoverage_UrgentCare", resourceCulture);
            }
        }
        
        internal static string VirtualCare_Aptihealth_Description {
            get {
                return ResourceManager.GetString("VirtualCare_Aptihealth_Description", resourceCulture);
            }
        }
        
        internal static string VirtualCare_Attributes_Ages5Up {
            get {
                return ResourceManager.GetString("VirtualCare_Attributes_Ages5Up", resourceCulture);
            }
        }
        
        internal static string VirtualCare_Attributes_GroupTherapy {
            get {
                return ResourceManager.GetString("VirtualCare_Attributes_GroupTherapy", resourceCulture);
            }
        }
        
        internal static string VirtualCare_Attributes_InAppMessaging {
            get {
                return ResourceManager.GetString("VirtualCare_Attributes_InAppMessaging", resourceCulture);
            }
        }
        
        internal static string VirtualCare_Attributes_Multilingual {
            get {
                return ResourceManager.GetString("VirtualCare_Attributes_Multilingual", resourceCulture);
            }
        }
        
        internal static string VirtualCare_Card_ResponseTime_30Days {
            get {
                return ResourceManager.GetString("VirtualCare_Card_ResponseTime_30Days", resourceCulture);
            }
        }
        
        internal static string VirtualCare_PerVisit {
            get {
                return ResourceManager.GetString("VirtualCare_PerVisit", resourceCulture);
            }
        }
    }
}
