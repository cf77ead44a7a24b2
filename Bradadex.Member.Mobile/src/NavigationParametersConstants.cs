/*
 * Names the parameters passed between pages during navigation, so that sender and receiver share
 * one spelling. Most values are literals equal to their member names, and the last three use
 * nameof to the same effect. Each value is the key text itself, so a change belongs here rather
 * than being retyped at a call site.
 */
namespace Bradadex.Member.Mobile;

public static class NavigationParametersConstants
{
    public const string BenefitsNavigatedFrom = "BenefitsNavigatedFrom";
    public const string ClaimsFilterOptions = "ClaimsFilterOptions";
    public const string ClearDrugSearch = "ClearDrugSearch";
    public const string DrugSearchText = "DrugSearchText";
    public const string InboxFilterOptions = "InboxFilterOptions";
    public const string InstamedSSOUrl = "InstamedSSOUrl";
    public const string IsASOMember = "IsASOMember";
    public const string IsFromNewMessage = "IsFromNewMessage";
    public const string IsFromReplyMessage = "IsFromReplyMessage";
    public const string IsNavFromInstamed = "IsNavFromInstamed";
    public const string IsNavFromVirtualCare = "IsNavFromVirtualCare";
    public const string LimitType = "LimitType";
    public const string MaintenancePageType = "MaintenancePageType";
    public const string MaintenancePageUrl = "MaintenancePageUrl";
    public const string MemberSelectPagePrompt = "MemberSelectPagePrompt";
    /// <summary>
    /// Same member name as IdentityClaims.MemberMpi but a different value, so one cannot stand in
    /// for the other.
    /// </summary>
    public const string MemberMpi = "MemberMpi";
    public const string MessageThreadId = "MessageThreadId";
    public const string MFAErrorProcess = "MFAErrorProcess";
    /// <summary>
    /// The only value that starts in lower case; a case-sensitive lookup needs this exact spelling.
    /// </summary>
    public const string PageTitle = "pageTitle";
    public const string PaymentResponse = "PaymentResponse";
    public const string PDFFilePath = "PDFFilePath";
    public const string PharmacySearchResultsZipCode = "PharmacySearchResultsZipCode";
    public const string PreferredPharmacySelection = "PreferredPharmacySelection";
    public const string PreventiveCareDetails = "PreventiveCareDetails";
    public const string PreventiveCareMember = "PreventiveCareMember";
    public const string PreventiveCareThruDates = "PreventiveCareThruDates";
    public const string PriceADrugSelection = "PriceADrugSelection";
    public const string SelectedPlanYear = "SelectedPlanYear";
    public const string SetPrimaryPharmacy = "SetPrimaryPharmacy";
    public const string ShowMakePaymentView = "ShowMakePaymentView";
    public const string ShowMessageDiscardSnackbar = "ShowMessageDiscardSnackbar";
    /// <summary>
    /// StatementSummary and StatementSummaries differ only by their ending, so passing one where
    /// the other is read gives the wrong key.
    /// </summary>
    public const string StatementSummary = "StatementSummary";
    public const string StatementSummaries = "StatementSummaries";
    public const string UpdateAddressType = "UpdateAddressType";
    public const string UpdateAddressAddresses = "UpdateAddressAddresses";
    public const string UpdateAddressNavigatedFrom = "UpdateAddressNavigatedFrom";
    public const string VirtualCareType = "VirtualCareType";
    public const string VendorCard = "VendorCard";
    public const string ReimbursementRequest = "ReimbursementRequest";
    public const string IsNewReimbursementRequest = "IsNewReimbursementRequest";
    public const string EditReimbursementRequest = "EditReimbursementRequest";
    public const string SignInDetailsWebViewType = "SignInDetailsWebViewType";
    public const string IsFromCommercialDental = "IsFromCommercialDental";
    public const string PrimaryCareProvider = "PrimaryCareProvider";
    public const string NavigateBackToDashboard = "NavigateBackToDashboard";
    public const string SubmittedClaimId = "SubmittedClaimId";
    public const string SuppressMedicaidRecert = "SuppressMedicaidRecert";
    public const string MedicationFilterOptions = nameof(MedicationFilterOptions);
    /// <summary>
    /// Its value keeps the Key suffix from the member name, unlike the other filter option keys.
    /// </summary>
    public const string TransactionFilterOptionsKey = nameof(TransactionFilterOptionsKey);
    public const string CanFilterByPurse = nameof(CanFilterByPurse);
}
