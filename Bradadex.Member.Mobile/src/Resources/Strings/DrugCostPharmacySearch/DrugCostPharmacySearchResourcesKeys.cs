/*
 * Collects the text keys for the drug cost and pharmacy search screens as compile-time string
 * constants in one static class. Each value is its identifier spelled out exactly, so
 * DrugCostPharmacySearch_YouPay holds "DrugCostPharmacySearch_YouPay". Every key starts with
 * DrugCostPharmacySearch_. The next segment, such as DrugCostDetails_, DrugPharmacyPage_,
 * PharmacyResultsPage_ or PharmacySearchPage_, gathers related keys into groups. Being const, the
 * values are copied into each assembly that uses them when it is compiled, so a changed value
 * takes effect there only after a rebuild.
 */
namespace Bradadex.Member.Mobile.Resources.Strings.DrugCostPharmacySearch
{
    /// <summary>
    /// A static class of const strings holds no state and runs no constructor logic, so reading any
    /// key has no side effects and needs no setup order.
    /// </summary>
    public static class DrugCostPharmacySearchResourcesKeys
    {
        public const string DrugCostPharmacySearch_AdditionalInformation = "DrugCostPharmacySearch_AdditionalInformation";
        /// <summary>
        /// Short keys such as Brand, Generic, InStore, MailOrder and Specialty have no group
        /// segment after the prefix, unlike the page-scoped keys.
        /// </summary>
        public const string DrugCostPharmacySearch_Brand = "DrugCostPharmacySearch_Brand";
        /// <summary>
        /// CostDetails_Title is the CostDetails value with _Title added, and the two are separate
        /// constants.
        /// </summary>
        public const string DrugCostPharmacySearch_CostDetails = "DrugCostPharmacySearch_CostDetails";
        public const string DrugCostPharmacySearch_CostDetails_Title = "DrugCostPharmacySearch_CostDetails_Title";
        public const string DrugCostPharmacySearch_DaysSupply = "DrugCostPharmacySearch_DaysSupply";
        /// <summary>
        /// The best-choice message is split across Message1 and Message2, two constants with
        /// separate values.
        /// </summary>
        public const string DrugCostPharmacySearch_DrugBestChoice_Message1 = "DrugCostPharmacySearch_DrugBestChoice_Message1";
        public const string DrugCostPharmacySearch_DrugBestChoice_Message2 = "DrugCostPharmacySearch_DrugBestChoice_Message2";
        /// <summary>
        /// The DrugCostDetails_ group runs from AdditionalCharges to TotalQuantity. Its DaySupply
        /// key is distinct from the top-level DaysSupply key, which has an s.
        /// </summary>
        public const string DrugCostPharmacySearch_DrugCostDetails_AdditionalCharges = "DrugCostPharmacySearch_DrugCostDetails_AdditionalCharges";
        public const string DrugCostPharmacySearch_DrugCostDetails_AmountAppliedToDeductible = "DrugCostPharmacySearch_DrugCostDetails_AmountAppliedToDeductible";
        public const string DrugCostPharmacySearch_DrugCostDetails_Annual = "DrugCostPharmacySearch_DrugCostDetails_Annual";
        public const string DrugCostPharmacySearch_DrugCostDetails_Channel = "DrugCostPharmacySearch_DrugCostDetails_Channel";
        public const string DrugCostPharmacySearch_DrugCostDetails_CopayCoinsurance = "DrugCostPharmacySearch_DrugCostDetails_CopayCoinsurance";
        public const string DrugCostPharmacySearch_DrugCostDetails_DaySupply = "DrugCostPharmacySearch_DrugCostDetails_DaySupply";
        public const string DrugCostPharmacySearch_DrugCostDetails_Disclaimer = "DrugCostPharmacySearch_DrugCostDetails_Disclaimer";
        public const string DrugCostPharmacySearch_DrugCostDetails_DrugName = "DrugCostPharmacySearch_DrugCostDetails_DrugName";
        public const string DrugCostPharmacySearch_DrugCostDetails_MailServicePharmacy = "DrugCostPharmacySearch_DrugCostDetails_MailServicePharmacy";
        public const string DrugCostPharmacySearch_DrugCostDetails_BRADADEXSavesYou = "DrugCostPharmacySearch_DrugCostDetails_BRADADEXSavesYou";
        public const string DrugCostPharmacySearch_DrugCostDetails_NDC = "DrugCostPharmacySearch_DrugCostDetails_NDC";
        public const string DrugCostPharmacySearch_DrugCostDetails_TotalQuantity = "DrugCostPharmacySearch_DrugCostDetails_TotalQuantity";
        public const string DrugCostPharmacySearch_DrugCostResult_Title = "DrugCostPharmacySearch_DrugCostResult_Title";
        public const string DrugCostPharmacySearch_DrugCostSearch_AttentionRequired = "DrugCostPharmacySearch_DrugCostSearch_AttentionRequired";
        public const string DrugCostPharmacySearch_DrugCostUnavailable = "DrugCostPharmacySearch_DrugCostUnavailable";
        /// <summary>
        /// The keys whose next segment is DrugPharmacyPage_ include CallPharmacy,
        /// DirectionsToPharmacy and UpdateSelectedPharmacy.
        /// </summary>
        public const string DrugCostPharmacySearch_DrugPharmacyPage_CallPharmacy = "DrugCostPharmacySearch_DrugPharmacyPage_CallPharmacy";
        public const string DrugCostPharmacySearch_DrugPharmacyPage_DirectionsToPharmacy = "DrugCostPharmacySearch_DrugPharmacyPage_DirectionsToPharmacy";
        public const string DrugCostPharmacySearch_DrugPharmacyPage_HeaderText = "DrugCostPharmacySearch_DrugPharmacyPage_HeaderText";
        public const string DrugCostPharmacySearch_DrugPharmacyPage_MemberHeader = "DrugCostPharmacySearch_DrugPharmacyPage_MemberHeader";
        public const string DrugCostPharmacySearch_DrugPharmacyPage_NoResultsFound = "DrugCostPharmacySearch_DrugPharmacyPage_NoResultsFound";
        public const string DrugCostPharmacySearch_DrugPharmacyPage_SearchHere = "DrugCostPharmacySearch_DrugPharmacyPage_SearchHere";
        /// <summary>
        /// SelectaPharmacy here and SelectPharmacy further down are separate keys, and their values
        /// differ by the lower-case a.
        /// </summary>
        public const string DrugCostPharmacySearch_DrugPharmacyPage_SelectaPharmacy = "DrugCostPharmacySearch_DrugPharmacyPage_SelectaPharmacy";
        public const string DrugCostPharmacySearch_DrugPharmacyPage_SubTitleText = "DrugCostPharmacySearch_DrugPharmacyPage_SubTitleText";
        public const string DrugCostPharmacySearch_DrugPharmacyPage_UpdateSelectedPharmacy = "DrugCostPharmacySearch_DrugPharmacyPage_UpdateSelectedPharmacy";
        public const string DrugCostPharmacySearch_DrugPharmacyPage_ViewDrugPricing = "DrugCostPharmacySearch_DrugPharmacyPage_ViewDrugPricing";
        public const string DrugCostPharmacySearch_DrugPharmacyPage_YourPharmacy = "DrugCostPharmacySearch_DrugPharmacyPage_YourPharmacy";
        /// <summary>
        /// DrugPharmacyTitle has no Page segment, so it stands outside the DrugPharmacyPage_ group
        /// even though the two share the same start.
        /// </summary>
        public const string DrugCostPharmacySearch_DrugPharmacyTitle = "DrugCostPharmacySearch_DrugPharmacyTitle";
        public const string DrugCostPharmacySearch_For = "DrugCostPharmacySearch_For";
        public const string DrugCostPharmacySearch_Generic = "DrugCostPharmacySearch_Generic";
        public const string DrugCostPharmacySearch_InStore = "DrugCostPharmacySearch_InStore";
        public const string DrugCostPharmacySearch_MailOrder = "DrugCostPharmacySearch_MailOrder";
        public const string DrugCostPharmacySearch_NoMatchesPriceADrug = "DrugCostPharmacySearch_NoMatchesPriceADrug";
        public const string DrugCostPharmacySearch_NotWhatLookingFor = "DrugCostPharmacySearch_NotWhatLookingFor";
        /// <summary>
        /// NotWhatLookingFor and NotWhatLookingFor_subtitle are two keys; the second adds a
        /// lower-case _subtitle, and its value keeps that casing.
        /// </summary>
        public const string DrugCostPharmacySearch_NotWhatLookingFor_subtitle = "DrugCostPharmacySearch_NotWhatLookingFor_subtitle";
        public const string DrugCostPharmacySearch_OurTopPick = "DrugCostPharmacySearch_OurTopPick";
        public const string DrugCostPharmacySearch_PharmacyResultsPage_Title = "DrugCostPharmacySearch_PharmacyResultsPage_Title";
        /// <summary>
        /// ZipCodeError belongs to PharmacyResultsPage_, while ZipCodePlaceholder belongs to
        /// PharmacySearchPage_, so the two zip code keys sit in different groups.
        /// </summary>
        public const string DrugCostPharmacySearch_PharmacyResultsPage_ZipCodeError = "DrugCostPharmacySearch_PharmacyResultsPage_ZipCodeError";
        public const string DrugCostPharmacySearch_PharmacySearchNoResultsPage_RefineButtonText = "DrugCostPharmacySearch_PharmacySearchNoResultsPage_RefineButtonText";
        public const string DrugCostPharmacySearch_PharmacySearchNoResultsPage_Subtext = "DrugCostPharmacySearch_PharmacySearchNoResultsPage_Subtext";
        public const string DrugCostPharmacySearch_PharmacySearchPage_Header = "DrugCostPharmacySearch_PharmacySearchPage_Header";
        public const string DrugCostPharmacySearch_PharmacySearchPage_PharmacyResults = "DrugCostPharmacySearch_PharmacySearchPage_PharmacyResults";
        public const string DrugCostPharmacySearch_PharmacySearchPage_SearchTitle = "DrugCostPharmacySearch_PharmacySearchPage_SearchTitle";
        public const string DrugCostPharmacySearch_PharmacySearchPage_Subtext = "DrugCostPharmacySearch_PharmacySearchPage_Subtext";
        public const string DrugCostPharmacySearch_PharmacySearchPage_Title = "DrugCostPharmacySearch_PharmacySearchPage_Title";
        public const string DrugCostPharmacySearch_PharmacySearchPage_ZipCodePlaceholder = "DrugCostPharmacySearch_PharmacySearchPage_ZipCodePlaceholder";
        public const string DrugCostPharmacySearch_PriceAnotherDrug = "DrugCostPharmacySearch_PriceAnotherDrug";
        public const string DrugCostPharmacySearch_Quantity = "DrugCostPharmacySearch_Quantity";
        /// <summary>
        /// Refine, RefineCurrentSearch and RefineSearch are three distinct values, apart from the
        /// separate PharmacySearchNoResultsPage_RefineButtonText key above.
        /// </summary>
        public const string DrugCostPharmacySearch_Refine = "DrugCostPharmacySearch_Refine";
        public const string DrugCostPharmacySearch_RefineCurrentSearch = "DrugCostPharmacySearch_RefineCurrentSearch";
        public const string DrugCostPharmacySearch_RefineSearch = "DrugCostPharmacySearch_RefineSearch";
        public const string DrugCostPharmacySearch_ResultsNear = "DrugCostPharmacySearch_ResultsNear";
        /// <summary>
        /// The save pharmacy keys come as an Error and Success pair, both ending in _SnackMessage.
        /// </summary>
        public const string DrugCostPharmacySearch_SavePharmacyError_SnackMessage = "DrugCostPharmacySearch_SavePharmacyError_SnackMessage";
        public const string DrugCostPharmacySearch_SavePharmacySuccess_SnackMessage = "DrugCostPharmacySearch_SavePharmacySuccess_SnackMessage";
        public const string DrugCostPharmacySearch_SearchResults = "DrugCostPharmacySearch_SearchResults";
        /// <summary>
        /// Select, SelectFormTitle and SelectPharmacy share the Select start but are separate
        /// values.
        /// </summary>
        public const string DrugCostPharmacySearch_Select = "DrugCostPharmacySearch_Select";
        public const string DrugCostPharmacySearch_SelectFormTitle = "DrugCostPharmacySearch_SelectFormTitle";
        public const string DrugCostPharmacySearch_SelectPharmacy = "DrugCostPharmacySearch_SelectPharmacy";
        /// <summary>
        /// Specialty and SpecialtyPharmacy differ only by the Pharmacy suffix.
        /// </summary>
        public const string DrugCostPharmacySearch_Specialty = "DrugCostPharmacySearch_Specialty";
        public const string DrugCostPharmacySearch_SpecialtyPharmacy = "DrugCostPharmacySearch_SpecialtyPharmacy";
        public const string DrugCostPharmacySearch_TalkToDoctorForPrescription = "DrugCostPharmacySearch_TalkToDoctorForPrescription";
        public const string DrugCostPharmacySearch_WeFound = "DrugCostPharmacySearch_WeFound";
        public const string DrugCostPharmacySearch_YouPay = "DrugCostPharmacySearch_YouPay";
    }
}
