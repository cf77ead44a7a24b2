namespace Bradadex.Member.Mobile.Resources.Strings.DrugCostPharmacySearch {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DrugCostPharmacySearchResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DrugCostPharmacySearchResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Bradadex.Member.Mobile.Resources.Strings.DrugCostPharmacySearch.DrugCostPharmacySearchResourc" +
                            "es", typeof(DrugCostPharmacySearchResources).Assembly);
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
        
        internal static string DrugCostPharmacySearch_AdditionalInformation {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_AdditionalInformation", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_Brand {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_Brand", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_CostDetails {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_CostDetails", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_CostDetails_Title {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_CostDetails_Title", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_DaysSupply {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_DaysSupply", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_DrugBestChoice_Message1 {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_DrugBestChoice_Message1", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_DrugBestChoice_Message2 {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_DrugBestChoice_Message2", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_DrugCostDetails_AdditionalCharges {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_DrugCostDetails_AdditionalCharges", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_DrugCostDetails_AmountAppliedToDeductible {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_DrugCostDetails_AmountAppliedToDeductible", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_DrugCostDetails_Annual {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_DrugCostDetails_Annual", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_DrugCostDetails_Channel {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_DrugCostDetails_Channel", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_DrugCostDetails_CopayCoinsurance {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_DrugCostDetails_CopayCoinsurance", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_DrugCostDetails_DaySupply {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_DrugCostDetails_DaySupply", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_DrugCostDetails_Disclaimer {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_DrugCostDetails_Disclaimer", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_DrugCostDetails_DrugName {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_DrugCostDetails_DrugName", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_DrugCostDetails_MailServicePharmacy {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_DrugCostDetails_MailServicePharmacy", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_DrugCostDetails_BRADADEXSavesYou {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_DrugCostDetails_BRADADEXSavesYou", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_DrugCostDetails_NDC {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_DrugCostDetails_NDC", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_DrugCostDetails_TotalQuantity {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_DrugCostDetails_TotalQuantity", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_DrugCostResult_Title {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_DrugCostResult_Title", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_DrugCostSearch_AttentionRequired {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_DrugCostSearch_AttentionRequired", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_DrugCostUnavailable {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_DrugCostUnavailable", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_DrugPharmacyPage_CallPharmacy {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_DrugPharmacyPage_CallPharmacy", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_DrugPharmacyPage_DirectionsToPharmacy {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_DrugPharmacyPage_DirectionsToPharmacy", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_DrugPharmacyPage_HeaderText {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_DrugPharmacyPage_HeaderText", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_DrugPharmacyPage_MemberHeader {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_DrugPharmacyPage_MemberHeader", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_DrugPharmacyPage_NoResultsFound {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_DrugPharmacyPage_NoResultsFound", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_DrugPharmacyPage_SearchHere {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_DrugPharmacyPage_SearchHere", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_DrugPharmacyPage_SelectaPharmacy {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_DrugPharmacyPage_SelectaPharmacy", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_DrugPharmacyPage_SubTitleText {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_DrugPharmacyPage_SubTitleText", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_DrugPharmacyPage_UpdateSelectedPharmacy {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_DrugPharmacyPage_UpdateSelectedPharmacy", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_DrugPharmacyPage_ViewDrugPricing {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_DrugPharmacyPage_ViewDrugPricing", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_DrugPharmacyPage_YourPharmacy {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_DrugPharmacyPage_YourPharmacy", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_DrugPharmacyTitle {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_DrugPharmacyTitle", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_For {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_For", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_Generic {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_Generic", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_InStore {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_InStore", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_MailOrder {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_MailOrder", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_NoMatchesPriceADrug {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_NoMatchesPriceADrug", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_NotWhatLookingFor {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_NotWhatLookingFor", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_NotWhatLookingFor_subtitle {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_NotWhatLookingFor_subtitle", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_OurTopPick {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_OurTopPick", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_PharmacyResultsPage_Title {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_PharmacyResultsPage_Title", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_PharmacyResultsPage_ZipCodeError {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_PharmacyResultsPage_ZipCodeError", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_PharmacySearchNoResultsPage_RefineButtonText {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_PharmacySearchNoResultsPage_RefineButtonText", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_PharmacySearchNoResultsPage_Subtext {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_PharmacySearchNoResultsPage_Subtext", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_PharmacySearchPage_Header {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_PharmacySearchPage_Header", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_PharmacySearchPage_PharmacyResults {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_PharmacySearchPage_PharmacyResults", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_PharmacySearchPage_SearchTitle {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_PharmacySearchPage_SearchTitle", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_PharmacySearchPage_Subtext {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_PharmacySearchPage_Subtext", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_PharmacySearchPage_Title {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_PharmacySearchPage_Title", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_PharmacySearchPage_ZipCodePlaceholder {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_PharmacySearchPage_ZipCodePlaceholder", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_PriceAnotherDrug {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_PriceAnotherDrug", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_Quantity {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_Quantity", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_Refine {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_Refine", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_RefineCurrentSearch {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_RefineCurrentSearch", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_RefineSearch {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_RefineSearch", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_ResultsNear {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_ResultsNear", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_SavePharmacyError_SnackMessage {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_SavePharmacyError_SnackMessage", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_SavePharmacySuccess_SnackMessage {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_SavePharmacySuccess_SnackMessage", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_SearchResults {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_SearchResults", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_Select {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_Select", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_SelectFormTitle {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_SelectFormTitle", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_SelectPharmacy {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_SelectPharmacy", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_Specialty {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_Specialty", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_SpecialtyPharmacy {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_SpecialtyPharmacy", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_TalkToDoctorForPrescription {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_TalkToDoctorForPrescription", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_WeFound {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_WeFound", resourceCulture);
            }
        }
        
        internal static string DrugCostPharmacySearch_YouPay {
            get {
                return ResourceManager.GetString("DrugCostPharmacySearch_YouPay", resourceCulture);
            }
        }
    }
}
