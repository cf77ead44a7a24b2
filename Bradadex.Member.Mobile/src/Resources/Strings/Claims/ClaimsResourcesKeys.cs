/*
 * Holds the string keys that the claims screens pass to a localized-string lookup. There is one
 * public constant per key, and each is set to the text of its own identifier, so code and resource
 * entries share one spelling. The keys are grouped by prefix: list chips, the detail cost
 * breakdown and its tooltips, the filter and sort page, empty and overflow messages, service
 * details and summary costs. Because the members are const, each use site gets the literal at
 * compile time, and the keys can appear in attributes or switch cases. Renaming a constant while
 * keeping its value leaves lookups intact, but editing only the value changes what is looked up.
 */
namespace Bradadex.Member.Mobile.Resources.Strings.Claims;

public static class ClaimsResourcesKeys
{
    /// <summary>
    /// The two chip keys differ only in their last word, so picking the wrong one still compiles
    /// and only shows up as the wrong label.
    /// </summary>
    public const string Claims_Chip_Processed = "Claims_Chip_Processed";
    public const string Claims_Chip_Processing = "Claims_Chip_Processing";
    public const string Claims_DateOfService = "Claims_DateOfService";
    /// <summary>
    /// This key and Claims_Summary_DependentOver12_Tooltip share a stem but are separate keys, so
    /// each needs its own entry.
    /// </summary>
    public const string Claims_DependentOver12_Text = "Claims_DependentOver12_Text";
    public const string Claims_Detail_ADL_Text = "Claims_Detail_ADL_Text";
    public const string Claims_Detail_Charges_Text = "Claims_Detail_Charges_Text";
    /// <summary>
    /// Several detail cost lines come as a _Text and _Tooltip pair with a shared stem. Adding such
    /// a line means adding both constants and both entries, since neither key is derived from the
    /// other.
    /// </summary>
    public const string Claims_Detail_CoInsurance_Text = "Claims_Detail_CoInsurance_Text";
    public const string Claims_Detail_CoInsurance_Tooltip = "Claims_Detail_CoInsurance_Tooltip";
    public const string Claims_Detail_CoPay_Text = "Claims_Detail_CoPay_Text";
    public const string Claims_Detail_CoPay_Tooltip = "Claims_Detail_CoPay_Tooltip";
    public const string Claims_Detail_Cost_Text = "Claims_Detail_Cost_Text";
    public const string Claims_Detail_Deductible_Text = "Claims_Detail_Deductible_Text";
    public const string Claims_Detail_Deductible_Tooltip = "Claims_Detail_Deductible_Tooltip";
    public const string Claims_Detail_EOB_Text = "Claims_Detail_EOB_Text";
    public const string Claims_Detail_Header = "Claims_Detail_Header";
    /// <summary>
    /// In_Network, and Out_Of_Network below, put underscores between every word, unlike most
    /// neighbouring keys. The value must keep that exact spelling.
    /// </summary>
    public const string Claims_Detail_In_Network_Text = "Claims_Detail_In_Network_Text";
    /// <summary>
    /// The upper-case BRADADEX inside this key is part of the lookup string. The entry name must
    /// use exactly the same casing.
    /// </summary>
    public const string Claims_Detail_BRADADEXPayments_Text = "Claims_Detail_BRADADEXPayments_Text";
    public const string Claims_Detail_BRADADEXPayments_Tooltip = "Claims_Detail_BRADADEXPayments_Tooltip";
    /// <summary>
    /// EOB is upper-case in Claims_Detail_No_EOB_Text but written Eob in these two keys. Each value
    /// is looked up as written, so the casing must not be made uniform.
    /// </summary>
    public const string Claims_Detail_No_Eob_Adl_HyperLink = "Claims_Detail_No_Eob_Adl_HyperLink";
    public const string Claims_Detail_No_Eob_Adl_Text = "Claims_Detail_No_Eob_Adl_Text";
    public const string Claims_Detail_No_EOB_Text = "Claims_Detail_No_EOB_Text";
    public const string Claims_Detail_NonCoveredExpenses_Text = "Claims_Detail_NonCoveredExpenses_Text";
    public const string Claims_Detail_NonCoveredExpenses_Tooltip = "Claims_Detail_NonCoveredExpenses_Tooltip";
    public const string Claims_Detail_OtherInsurancesPaid_Text = "Claims_Detail_OtherInsurancesPaid_Text";
    public const string Claims_Detail_Out_Of_Network_Text = "Claims_Detail_Out_Of_Network_Text";
    /// <summary>
    /// This key ends in Text with no underscore before it, unlike the other detail keys, and the
    /// value matches that spelling exactly.
    /// </summary>
    public const string Claims_Detail_RXEobWillExistText = "Claims_Detail_RXEobWillExistText";
    public const string Claims_Detail_Saved_Text = "Claims_Detail_Saved_Text";
    public const string Claims_Detail_Title_Restricted = "Claims_Detail_Title_Restricted";
    public const string Claims_Detail_YourBRADADEXDiscount_Text = "Claims_Detail_YourBRADADEXDiscount_Text";
    public const string Claims_Detail_YourBRADADEXDiscount_Tooltip = "Claims_Detail_YourBRADADEXDiscount_Tooltip";
    /// <summary>
    /// The empty-state keys form their own small group, apart from the no-recent-claims title and
    /// description further down.
    /// </summary>
    public const string Claims_Empty_NoClaimsAvailable = "Claims_Empty_NoClaimsAvailable";
    public const string Claims_Empty_TryAgain = "Claims_Empty_TryAgain";
    public const string Claims_ExplainMyBill_Text = "Claims_ExplainMyBill_Text";
    public const string Claims_FilterPage_ApplyButtonText = "Claims_FilterPage_ApplyButtonText";
    /// <summary>
    /// The filter page offers AllTypes plus five claim kinds. The Claims_Type_*_Text keys further
    /// down cover four kinds and are a separate set, so adding a kind to one set does not add it to
    /// the other.
    /// </summary>
    public const string Claims_FilterPage_ClaimType_AllTypes = "Claims_FilterPage_ClaimType_AllTypes";
    public const string Claims_FilterPage_ClaimType_Dental = "Claims_FilterPage_ClaimType_Dental";
    public const string Claims_FilterPage_ClaimType_Facility = "Claims_FilterPage_ClaimType_Facility";
    public const string Claims_FilterPage_ClaimType_Medical = "Claims_FilterPage_ClaimType_Medical";
    public const string Claims_FilterPage_ClaimType_Pharmacy = "Claims_FilterPage_ClaimType_Pharmacy";
    /// <summary>
    /// Wellbeing has a lower-case b here, while Claims_RecentClaims_WellBeing uses an upper-case B.
    /// Each value keeps its own casing.
    /// </summary>
    public const string Claims_FilterPage_ClaimType_Wellbeing = "Claims_FilterPage_ClaimType_Wellbeing";
    public const string Claims_FilterPage_DateErrorThreeYears = "Claims_FilterPage_DateErrorThreeYears";
    /// <summary>
    /// There are four date-of-service choices. The 90 in Past90Days is only part of the key text;
    /// no range is defined here.
    /// </summary>
    public const string Claims_FilterPage_DateOfService_CurrentPlanYear = "Claims_FilterPage_DateOfService_CurrentPlanYear";
    public const string Claims_FilterPage_DateOfService_CustomRange = "Claims_FilterPage_DateOfService_CustomRange";
    public const string Claims_FilterPage_DateOfService_Past90Days = "Claims_FilterPage_DateOfService_Past90Days";
    public const string Claims_FilterPage_DateOfService_PastPlanYear = "Claims_FilterPage_DateOfService_PastPlanYear";
    public const string Claims_FilterPage_DateOfServiceHeader = "Claims_FilterPage_DateOfServiceHeader";
    /// <summary>
    /// The trailing 2 in this key and in Claims_FilterPage_StartDateError2 is part of the lookup
    /// string. No key without the 2 is declared in this class.
    /// </summary>
    public const string Claims_FilterPage_EndDateError2 = "Claims_FilterPage_EndDateError2";
    public const string Claims_FilterPage_EndDateHeader = "Claims_FilterPage_EndDateHeader";
    public const string Claims_FilterPage_FilterByHeader = "Claims_FilterPage_FilterByHeader";
    public const string Claims_FilterPage_InvalidDateError = "Claims_FilterPage_InvalidDateError";
    public const string Claims_FilterPage_MemberFilterHeader = "Claims_FilterPage_MemberFilterHeader";
    public const string Claims_FilterPage_MemberWarningMessage = "Claims_FilterPage_MemberWarningMessage";
    public const string Claims_FilterPage_ResetButtonText = "Claims_FilterPage_ResetButtonText";
    /// <summary>
    /// There are three sort choices, next to the SortByHeader key for their section title.
    /// </summary>
    public const string Claims_FilterPage_SortBy_Provider = "Claims_FilterPage_SortBy_Provider";
    public const string Claims_FilterPage_SortBy_ServiceDateMostRecent = "Claims_FilterPage_SortBy_ServiceDateMostRecent";
    public const string Claims_FilterPage_SortBy_ServiceDateOldest = "Claims_FilterPage_SortBy_ServiceDateOldest";
    public const string Claims_FilterPage_SortByHeader = "Claims_FilterPage_SortByHeader";
    public const string Claims_FilterPage_StartDateError2 = "Claims_FilterPage_StartDateError2";
    public const string Claims_FilterPage_StartDateHeader = "Claims_FilterPage_StartDateHeader";
    public const string Claims_FilterPage_TypeHeader = "Claims_FilterPage_TypeHeader";
    /// <summary>
    /// The message is split into Line1, Line2 and an italic part of Line2. Each is its own key, so
    /// changing the wording can mean editing up to three entries.
    /// </summary>
    public const string Claims_MoreClaimsThanMax_Line1 = "Claims_MoreClaimsThanMax_Line1";
    public const string Claims_MoreClaimsThanMax_Line2 = "Claims_MoreClaimsThanMax_Line2";
    public const string Claims_MoreClaimsThanMax_Line2_Italics = "Claims_MoreClaimsThanMax_Line2_Italics";
    public const string Claims_NoRecentClaims_Description = "Claims_NoRecentClaims_Description";
    public const string Claims_NoRecentClaims_Title = "Claims_NoRecentClaims_Title";
    /// <summary>
    /// The plural count and the single-claim text are separate keys. Nothing here chooses between
    /// them.
    /// </summary>
    public const string Claims_NumberOfClaimsDisplayed = "Claims_NumberOfClaimsDisplayed";
    public const string Claims_OneClaimDisplayed = "Claims_OneClaimDisplayed";
    /// <summary>
    /// The link key sits beside its text key, with the same stem plus Link. The ThirdPartyDental
    /// keys below follow the same pattern for one of their two providers.
    /// </summary>
    public const string Claims_PharmacyDetails_Caremark = "Claims_PharmacyDetails_Caremark";
    public const string Claims_PharmacyDetails_CaremarkLink = "Claims_PharmacyDetails_CaremarkLink";
    public const string Claims_RecentClaims = "Claims_RecentClaims";
    public const string Claims_RecentClaims_Dental = "Claims_RecentClaims_Dental";
    public const string Claims_RecentClaims_Medical = "Claims_RecentClaims_Medical";
    public const string Claims_RecentClaims_Pharmacy = "Claims_RecentClaims_Pharmacy";
    public const string Claims_RecentClaims_Type = "Claims_RecentClaims_Type";
    public const string Claims_RecentClaims_WellBeing = "Claims_RecentClaims_WellBeing";
    /// <summary>
    /// The Formatted keys only name entries. Nothing in this class supplies the values that go into
    /// them.
    /// </summary>
    public const string Claims_ServiceDetails_DateOfServiceFormatted = "Claims_ServiceDetails_DateOfServiceFormatted";
    public const string Claims_ServiceDetails_DefaultMessage_Text = "Claims_ServiceDetails_DefaultMessage_Text";
    public const string Claims_ServiceDetails_DrugDaysSupplyFormatted = "Claims_ServiceDetails_DrugDaysSupplyFormatted";
    public const string Claims_ServiceDetails_DrugNameFormatted = "Claims_ServiceDetails_DrugNameFormatted";
    public const string Claims_ServiceDetails_DrugQuantityFormatted = "Claims_ServiceDetails_DrugQuantityFormatted";
    public const string Claims_ServiceDetails_DrugTypeFormatted = "Claims_ServiceDetails_DrugTypeFormatted";
    public const string Claims_ServiceDetails_HeaderDescription = "Claims_ServiceDetails_HeaderDescription";
    public const string Claims_ServiceDetails_Text = "Claims_ServiceDetails_Text";
    /// <summary>
    /// Summary cost has three keys: the cost itself, a not-available text and a pending text.
    /// </summary>
    public const string Claims_Summary_Cost = "Claims_Summary_Cost";
    public const string Claims_Summary_Cost_NotAvailable = "Claims_Summary_Cost_NotAvailable";
    public const string Claims_Summary_Cost_Pending = "Claims_Summary_Cost_Pending";
    public const string Claims_Summary_DependentOver12_Tooltip = "Claims_Summary_DependentOver12_Tooltip";
    /// <summary>
    /// Hidden and not-available provider texts are distinct keys, so the two cases can show
    /// different wording.
    /// </summary>
    public const string Claims_Summary_ProviderHidden = "Claims_Summary_ProviderHidden";
    public const string Claims_Summary_ProviderNotAvailable = "Claims_Summary_ProviderNotAvailable";
    public const string Claims_ThirdPartyDental_Delta = "Claims_ThirdPartyDental_Delta";
    public const string Claims_ThirdPartyDental_DeltaLink = "Claims_ThirdPartyDental_DeltaLink";
    public const string Claims_ThirdPartyDental_Liberty = "Claims_ThirdPartyDental_Liberty";
    public const string Claims_Title = "Claims_Title";
    /// <summary>
    /// The short type labels are separate from the filter-page and recent-claims type keys above,
    /// even where the claim kind is the same.
    /// </summary>
    public const string Claims_Type_Dental_Text = "Claims_Type_Dental_Text";
    public const string Claims_Type_Facility_Text = "Claims_Type_Facility_Text";
    public const string Claims_Type_Medical_Text = "Claims_Type_Medical_Text";
    public const string Claims_Type_Pharmacy_Text = "Claims_Type_Pharmacy_Text";
}
