namespace Bradadex.Member.Mobile.Resources.Localization {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Callers take nameof() of these properties and look the key up through LocalizationManager; the texts repeat the area resources.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class AppResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AppResources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Bradadex.Member.Mobile.Resources.Localization.AppResources", typeof(AppResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        internal static string BenefitsAndCoverage_EffectiveDate {
            get {
                return ResourceManager.GetString("BenefitsAndCoverage_EffectiveDate", resourceCulture);
            }
        }
        
        internal static string BenefitsAndCoverage_Manage_Dental_Allowance {
            get {
                return ResourceManager.GetString("BenefitsAndCoverage_Manage_Dental_Allowance", resourceCulture);
            }
        }
        
        internal static string BenefitsAndCoverage_Manage_Dental_Benefits {
            get {
                return ResourceManager.GetString("BenefitsAndCoverage_Manage_Dental_Benefits", resourceCulture);
            }
        }
        
        internal static string BenefitsAndCoverage_Manage_Dental_Disclaimer {
            get {
                return ResourceManager.GetString("BenefitsAndCoverage_Manage_Dental_Disclaimer", resourceCulture);
            }
        }
        
        internal static string BenefitsAndCoverage_Manage_Dental_Note_Text {
            get {
                return ResourceManager.GetString("BenefitsAndCoverage_Manage_Dental_Note_Text", resourceCulture);
            }
        }
        
        internal static string BenefitsAndCoverage_PlanYear {
            get {
                return ResourceManager.GetString("BenefitsAndCoverage_PlanYear", resourceCulture);
            }
        }
        
        internal static string Common_Version {
            get {
                return ResourceManager.GetString("Common_Version", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_PharmacyResultsPage_ZipCodeError {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_PharmacyResultsPage_ZipCodeError", resourceCulture);
            }
        }
        
        internal static string Profile_ProfilePage_AccountSignIn_Description {
            get {
                return ResourceManager.GetString("Profile_ProfilePage_AccountSignIn_Description", resourceCulture);
            }
        }
        
        internal static string Profile_ProfilePage_AccountSignIn_Title {
            get {
                return ResourceManager.GetString("Profile_ProfilePage_AccountSignIn_Title", resourceCulture);
            }
        }
        
        internal static string Profile_ProfilePage_AppLanguage_Description {
            get {
                return ResourceManager.GetString("Profile_ProfilePage_AppLanguage_Description", resourceCulture);
            }
        }
        
        internal static string Profile_ProfilePage_AppLanguage_Description_Communication {
            get {
                return ResourceManager.GetString("Profile_ProfilePage_AppLanguage_Description_Communication", resourceCulture);
            }
        }
        
        internal static string Profile_ProfilePage_AppLanguage_Title {
            get {
                return ResourceManager.GetString("Profile_ProfilePage_AppLanguage_Title", resourceCulture);
            }
        }
        
        internal static string Profile_ProfilePage_CommunicationPreferences_Description {
            get {
                return ResourceManager.GetString("Profile_ProfilePage_CommunicationPreferences_Description", resourceCulture);
            }
        }
        
        internal static string Profile_ProfilePage_CommunicationPreferences_Title {
            get {
                return ResourceManager.GetString("Profile_ProfilePage_CommunicationPreferences_Title", resourceCulture);
            }
        }
        
        internal static string Profile_ProfilePage_ContactUs_Description {
            get {
                return ResourceManager.GetString("Profile_ProfilePage_ContactUs_Description", resourceCulture);
            }
        }
        
        internal static string Profile_ProfilePage_ContactUs_Title {
            get {
                return ResourceManager.GetString("Profile_ProfilePage_ContactUs_Title", resourceCulture);
            }
        }
        
        internal static string Profile_ProfilePage_DocumentCenter_Description {
            get {
                return ResourceManager.GetString("Profile_ProfilePage_DocumentCenter_Description", resourceCulture);
            }
        }
        
        internal static string Profile_ProfilePage_DocumentCenter_Title {
            get {
                return ResourceManager.GetString("Profile_ProfilePage_DocumentCenter_Title", resourceCulture);
            }
        }
        
        internal static string Profile_ProfilePage_UpdateContactInformation_Description {
            get {
                return ResourceManager.GetString("Profile_ProfilePage_UpdateContactInformation_Description", resourceCulture);
            }
        }
        
        internal static string Profile_ProfilePage_UpdateContactInformation_Title {
            get {
                return ResourceManager.GetString("Profile_ProfilePage_UpdateContactInformation_Title", resourceCulture);
            }
        }
    }
}
