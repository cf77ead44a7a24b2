namespace Bradadex.Member.Mobile.Resources.Strings.PrimaryCareProvider {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class PrimaryCareProviderResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PrimaryCareProviderResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Bradadex.Member.Mobile.Resources.Strings.PrimaryCareProvider.PrimaryCareProviderRes" +
                            "ources", typeof(PrimaryCareProviderResources).Assembly);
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
        
        internal static string PrimaryCareProvider_About {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_About", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_AcceptingNewPatients {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_AcceptingNewPatients", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_Address {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_Address", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_Apply {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_Apply", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_CallOffice {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_CallOffice", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_Cancel_ButtonText {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_Cancel_ButtonText", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_City {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_City", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_ClearAll {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_ClearAll", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_ConfirmChanges_ButtonText {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_ConfirmChanges_ButtonText", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_ConfirmSelection {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_ConfirmSelection", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_ConfirmSelectionFor {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_ConfirmSelectionFor", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_County {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_County", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_CurrentPlan {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_CurrentPlan", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_Disclaimer {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_Disclaimer", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_EffectiveDate {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_EffectiveDate", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_EmailCopyOfSelection {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_EmailCopyOfSelection", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_Empty_Message {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_Empty_Message", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_FilterBy {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_FilterBy", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_FirstName {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_FirstName", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_FuturePlan {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_FuturePlan", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_Gender {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_Gender", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_InNetworkResults {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_InNetworkResults", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_Language_NoPreference {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_Language_NoPreference", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_LanguageSpoken {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_LanguageSpoken", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_LanguagesSpoken {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_LanguagesSpoken", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_LastName {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_LastName", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_Location {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_Location", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_Member_Disclaimer {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_Member_Disclaimer", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_Member_Section_SubTitle {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_Member_Section_SubTitle", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_MileRadius {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_MileRadius", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_MilesFormatted {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_MilesFormatted", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_NewSelection {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_NewSelection", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_NotWhatLookingFor {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_NotWhatLookingFor", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_PageTitle {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_PageTitle", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_PhoneNumber {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_PhoneNumber", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_ProviderFirstName {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_ProviderFirstName", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_ProviderLastName {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_ProviderLastName", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_ProviderLastName_Error_Required {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_ProviderLastName_Error_Required", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_RefineDistance {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_RefineDistance", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_RefineFilters {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_RefineFilters", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_Search_ButtonText {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_Search_ButtonText", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_SearchBy {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_SearchBy", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_Select {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_Select", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_Select_PCP {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_Select_PCP", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_SortFilter {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_SortFilter", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_State {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_State", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_Title {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_Title", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_VerifyEffectiveDateText {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_VerifyEffectiveDateText", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_View_Dependent {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_View_Dependent", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_ZipCode {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_ZipCode", resourceCulture);
            }
        }
        
        internal static string PrimaryCareProvider_ZipCodeFormatted {
            get {
                return ResourceManager.GetString("PrimaryCareProvider_ZipCodeFormatted", resourceCulture);
            }
        }
    }
}
