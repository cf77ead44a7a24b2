/*
 * Gathers the member portal's route strings as public constants in one static class. The class has
 * no state and no instances, so nothing needs to be set up or called in any order before the
 * values are read. Each value is a single relative path segment. Several pairs of constants differ
 * only by a version suffix, a "get-" prefix or a trailing word, and each of those is a separate
 * route.
 */
namespace Bradadex.Services.MemberPortalApi
{
	/// <summary>
	/// Routes of the member portal API, relative to <see cref="MemberPortalClient.BaseUrl"/>: one per
	/// operation, its name in kebab case without "Async". GET takes the arguments in the query
	/// string; a JSON body goes with POST, or PUT when the name says update. GetInboxThreads and
	/// GetArchiveThreads answer GET (no arguments) and POST (a GetMessagesRequest); CreateThread and
	/// SendMessage with plain strings POST their query to the "-text" routes.
	/// </summary>
	public static class MemberPortalRoutes
	{
		/// <summary>
		/// Each value is a compile-time constant, so C# copies it into every assembly that uses it.
		/// Editing a value here reaches other assemblies only after they are rebuilt. Every value
		/// is lowercase, hyphen-separated, and has no leading or trailing slash.
		/// </summary>
		public const string ArchiveMessageThread = "archive-message-thread";
		public const string BillingHistory = "billing-history";
		public const string CreateThread = "create-thread";
		public const string EmailUpdate = "email-update";
		public const string GetArchiveThreads = "get-archive-threads";
		public const string GetDocuments = "get-documents";
		public const string GetInboxThreads = "get-inbox-threads";
		public const string GetMessagesByThread = "get-messages-by-thread";
		/// <summary>
		/// The version suffix is part of the path. "medical-id-cards-v3" and the "medical-id-card"
		/// route of MedicalIdCard further down are different routes, not aliases.
		/// </summary>
		public const string MedicalIdCardsV3 = "medical-id-cards-v3";
		public const string SendMessage = "send-message";
		public const string UpdateThreadsMobile = "update-threads-mobile";
		/// <summary>
		/// AddressUpdate and AddressUpdateV2 are kept side by side as distinct routes, so changing
		/// one value leaves the other operation where it was.
		/// </summary>
		public const string AddressUpdate = "address-update";
		public const string AddressUpdateV2 = "address-update-v2";
		public const string Analytics = "analytics";
		public const string CheckPlanInfo = "check-plan-info";
		public const string Cities = "cities";
		public const string CommunicationPreferencesV2 = "communication-preferences-v2";
		public const string ContactCustomerCare = "contact-customer-care";
		public const string ContactInformation = "contact-information";
		public const string ContactNurse = "contact-nurse";
		public const string Counties = "counties";
		public const string CustomerCareInformation = "customer-care-information";
		public const string CustomerCarePhoneNumber = "customer-care-phone-number";
		/// <summary>
		/// The underscores in this identifier do not reach the route. Family_PCP_Info maps to the
		/// all-lowercase, hyphenated "family-pcp-info".
		/// </summary>
		public const string Family_PCP_Info = "family-pcp-info";
		public const string GetAddressStates = "get-address-states";
		public const string GetAvailableFeatures = "get-available-features";
		public const string GetDeductibleLimits = "get-deductible-limits";
		/// <summary>
		/// These two values differ only by the "-from-api" ending, so each names its own route.
		/// </summary>
		public const string GetDeductibleLimitsFromApi = "get-deductible-limits-from-api";
		public const string DeductiblesLimitsDashboard = "deductibles-limits-dashboard";
		public const string GetFamily = "get-family";
		public const string GetFamilyMemberList = "get-family-member-list";
		public const string GetIdCard = "get-id-card";
		public const string GetIdCardsWithProducts = "get-id-cards-with-products";
		public const string GetMemberMedicalGuide = "get-member-medical-guide";
		public const string GetMemberMedicalLinks = "get-member-medical-links";
		public const string GetMpi = "get-mpi";
		public const string GetPaymentBalanceHistory = "get-payment-balance-history";
		public const string GetPaymentHistory = "get-payment-history";
		public const string GetPaymentInvoice = "get-payment-invoice";
		public const string GetPaymentStatements = "get-payment-statements";
		/// <summary>
		/// Like the other versioned names, "-v3" turns this into a separate route from
		/// GetPaymentStatements.
		/// </summary>
		public const string GetPaymentStatementsV3 = "get-payment-statements-v3";
		public const string GetPlanInfo = "get-plan-info";
		public const string GetTaxDocuments = "get-tax-documents";
		public const string HealthCheck = "health-check";
		public const string HealthCheckAuthenticated = "health-check-authenticated";
		public const string IdCardPdf = "id-card-pdf";
		public const string IdCardPng = "id-card-png";
		/// <summary>
		/// The payment token routes differ by one word, or by the trailing "s" in the singular and
		/// plural pair. A one-character slip in these values can still produce another route listed
		/// here.
		/// </summary>
		public const string InstamedAutoPayToken = "instamed-auto-pay-token";
		public const string InstamedPaymentToken = "instamed-payment-token";
		public const string InstamedPaymentTokens = "instamed-payment-tokens";
		public const string InstamedWalletToken = "instamed-wallet-token";
		public const string Languages = "languages";
		public const string UpdateDisplayLanguagePreference = "update-display-language-preference";
		public const string LastConfirmationUpdate = "last-confirmation-update";
		public const string MedicalIdCard = "medical-id-card";
		public const string MemberClaimDetail = "member-claim-detail";
		public const string MemberClaimDocInfo = "member-claim-doc-info";
		public const string MemberClaimGetDocument = "member-claim-get-document";
		public const string GetClaims = "get-claims";
		public const string MemberClaims = "member-claims";
		public const string MemberClaimsAll = "member-claims-all";
		public const string MemberEnrollmentStatus = "member-enrollment-status";
		public const string MemberInformation = "member-information";
		public const string MemberProfile = "member-profile";
		public const string MessageBoard = "message-board";
		public const string NotificationCenter = "notification-center";
		public const string OnboardingNavigation = "onboarding-navigation";
		/// <summary>
		/// OnboardingNavigation and GetOnboardingNavigation differ only by the "get-" prefix, and
		/// both routes exist. The same holds for PreventiveCareReminders and
		/// GetPreventiveCareReminders.
		/// </summary>
		public const string GetOnboardingNavigation = "get-onboarding-navigation";
		public const string OrderIdCards = "order-id-cards";
		public const string PaymentInvoice = "payment-invoice";
		public const string PortalNavigation = "portal-navigation";
		public const string PostPayment = "post-payment";
		public const string PreventiveCareReminders = "preventive-care-reminders";
		public const string GetPreventiveCareReminders = "get-preventive-care-reminders";
		public const string PriorAuthorizations = "prior-authorizations";
		public const string Providers = "providers";
		public const string QuickLinks = "quick-links";
		/// <summary>
		/// As with Family_PCP_Info, the underscore becomes a hyphen and the letters are lowercased,
		/// giving "select-pcp".
		/// </summary>
		public const string Select_PCP = "select-pcp";
		public const string States = "states";
		public const string SubscriberInfo = "subscriber-info";
		public const string UpdateCommercialPreferences = "update-commercial-preferences";
		public const string UpdateOnboardingTask = "update-onboarding-task";
		public const string UpdateTransactionalPreferences = "update-transactional-preferences";
		public const string UserInfo = "user-info";
		public const string Wellbeing = "wellbeing";
		public const string WellbeingLimits = "wellbeing-limits";
		public const string WellbeingReimbursement = "wellbeing-reimbursement";
		public const string CreateWellbeingClaim = "create-wellbeing-claim";
		public const string GetClaimId = "get-claim-id";
		public const string WellnessAlertsThruDate = "wellness-alerts-thru-date";
		public const string CanSeeDocumentCenter = "can-see-document-center";
		public const string DownloadDocument = "download-document";
		/// <summary>
		/// GetThreads and UpdateThreads are distinct from the inbox, archive and "-mobile" thread
		/// routes above, even though the identifiers overlap.
		/// </summary>
		public const string GetThreads = "get-threads";
		public const string UpdateThreads = "update-threads";
		/// <summary>
		/// The value drops the word "With", so it is "create-thread-text" rather than the kebab
		/// case of the full identifier. SendMessageWithText follows the same pattern with
		/// "send-message-text".
		/// </summary>
		public const string CreateThreadWithText = "create-thread-text";
		public const string SendMessageWithText = "send-message-text";
		public const string CvsFindADrug = "cvs-find-a-drug";
		public const string CvsFindRepresentativeDrug = "cvs-find-representative-drug";
		public const string CvsFormularyAlt = "cvs-formulary-alt";
		public const string CvsMemberInfo = "cvs-member-info";
		public const string CvsPriceADrug = "cvs-price-a-drug";
		public const string CvsRetrievePrimary = "cvs-retrieve-primary";
		public const string CvsSetPrimary = "cvs-set-primary";
		public const string FindPharmacy = "find-pharmacy";
		/// <summary>
		/// PortalNavigation is a prefix of this value, but the two are separate routes. A shorter
		/// value is not a parent of a longer one.
		/// </summary>
		public const string PortalNavigationFunction = "portal-navigation-function";
		public const string UpdateProfileAndSettings = "update-profile-and-settings";
		/// <summary>
		/// GetProfileAndSettings and UpdateProfileAndSettings form a read/write pair, and their
		/// values differ only in the leading verb.
		/// </summary>
		public const string GetProfileAndSettings = "get-profile-and-settings";
		public const string RegisterDevice = "register-device";
		public const string GetPlanBenefits = "get-plan-benefits";
		public const string GetBalance = "get-balance";
		/// <summary>
		/// Every value in the class is distinct. If a new constant reused an existing value, the
		/// two operations would request the same route.
		/// </summary>
		public const string GetTransactions = "get-transactions";
	}
}
