/*
 * Gathers the fixed string values that tag the screens and controls of the mobile member app,
 * grouped screen by screen in declaration order. Each value starts with a type tag, such as pg_
 * for a screen or btn_, tab_, entry_, card_, tooltip_ and combobox_ for controls. A screen segment
 * and a control segment follow the tag, so the same control on two screens gets two different
 * strings. A few values are composite format templates holding {0}, or {0} and {1}, and need an
 * item key filled in before they name one control. The class has no state and no logic; consumers
 * see the string value, not the constant's name.
 */
namespace Bradadex.Member.Mobile.Common;

/// <summary>
/// The class is static, so it cannot be instantiated, and its const members are implicitly static,
/// so they are read as AutomationConstants.Name. The compiler copies each const value into every
/// assembly that uses it. After a value changes, each consuming project must be rebuilt, or it
/// keeps the old string. Being const, the values can also appear in switch case labels and
/// attribute arguments.
/// </summary>
public static class AutomationConstants
{
    /// <summary>
    /// Unlike the later groups, the login control values leave out the screen segment:
    /// btn_SignInEmail has no btn_Login_ form. A value with the same suffix added on another screen
    /// without its own screen segment would repeat one of these strings exactly.
    /// </summary>
    public const string LoginPage_Page = "pg_Login";
    public const string LoginPage_Button_SignInEmail = "btn_SignInEmail";
    public const string LoginPage_Button_PageIcon = "btn_PageIcon";
    public const string LoginPage_Button_OpenBiometricSettings = "btn_OpenBiometricSettings";
    public const string LoginPage_Button_ToggleBiometric = "btn_ToggleBiometric";
    public const string LoginPage_Button_SignInBiometric = "btn_SignInBiometric";
    public const string LoginPage_Button_Register = "btn_Register";
    public const string LoginPage_Button_NeedHelp = "btn_NeedHelp";

    /// <summary>
    /// Dashboard values carry a Dashboard segment. That keeps btn_Dashboard_ProfileAndSettings
    /// apart from btn_HomeView_Footer_ProfileAndSettings and from the btn_Profile_ values further
    /// down, although all three names mention profile.
    /// </summary>
    public const string DashboardPage_Page = "pg_Dashboard";
    public const string DashboardPage_Button_ProfileAndSettings = "btn_Dashboard_ProfileAndSettings";
    public const string DashboardPage_Button_SecureMessaging = "btn_Dashboard_SecureMessaging";

    /// <summary>
    /// A view and its tab share a suffix but not a tag: pg_HomeView for the view itself and
    /// tab_HomeView for its tab, so only the tag tells the two strings apart. The medical, dental,
    /// pharmacy, vision and well-being groups repeat this pairing.
    /// </summary>
    public const string HomeView_Page = "pg_HomeView";
    public const string HomeView_Tab = "tab_HomeView";
    /// <summary>
    /// Card values follow btn_View_Card_Control. The Button word in the constant name becomes the
    /// btn_ tag and is dropped from the body, so HomeView_PrimaryCareProviderCard_Button_SelectPCP
    /// maps to btn_HomeView_PrimaryCareProviderCard_SelectPCP. The five provider-card values here
    /// appear again under MedicalView with only the view segment changed.
    /// </summary>
    public const string HomeView_PrimaryCareProviderCard_Button_ViewDependentPCPs = "btn_HomeView_PrimaryCareProviderCard_ViewDependentPCPs";
    public const string HomeView_PrimaryCareProviderCard_Button_SelectPCP = "btn_HomeView_PrimaryCareProviderCard_SelectPCP";
    public const string HomeView_PrimaryCareProviderCard_Button_ViewDetails = "btn_HomeView_PrimaryCareProviderCard_ViewDetails";
    public const string HomeView_PrimaryCareProviderCard_Button_OpenDirections = "btn_HomeView_PrimaryCareProviderCard_OpenDirections";
    public const string HomeView_PrimaryCareProviderCard_Button_OpenPhone = "btn_HomeView_PrimaryCareProviderCard_OpenPhone";
    /// <summary>
    /// Here the deductibles and benefits entries sit under a LearnMoreAboutCard segment. On the
    /// medical view the same two targets sit under ManageMyPlanCard, so the matching strings differ
    /// in both the view and the card segment.
    /// </summary>
    public const string HomeView_LearnMoreAboutCard_Button_DeductiblesAndLimits = "btn_HomeView_LearnMoreAboutCard_DeductiblesAndLimits";
    public const string HomeView_LearnMoreAboutCard_Button_BenefitsAndCoverage = "btn_HomeView_LearnMoreAboutCard_BenefitsAndCoverage";
    /// <summary>
    /// The home view's plan card has both Payments and Claims. The medical view's ManageMyPlanCard
    /// has no Payments value, so only Claims has a counterpart there.
    /// </summary>
    public const string HomeView_ManageMyPlanCard_Button_Payments = "btn_HomeView_ManageMyPlanCard_Payments";
    public const string HomeView_ManageMyPlanCard_Button_Claims = "btn_HomeView_ManageMyPlanCard_Claims";
    public const string HomeView_DeductiblesAndLimitsCard_Button_ViewAll = "btn_HomeView_DeductiblesAndLimitsCard_ViewAll";
    public const string HomeView_DeductiblesAndLimitsCard_Button_DeductibleTooltip = "btn_HomeView_DeductiblesAndLimitsCard_DeductibleTooltip";
    /// <summary>
    /// CardTitle and CardAction suffixes recur on several cards: deductibles, payments, recent
    /// claims and prescription help. Only the card segment in front of the suffix keeps these
    /// strings apart.
    /// </summary>
    public const string HomeView_DeductiblesAndLimitsCard_Button_CardAction = "btn_HomeView_DeductiblesAndLimitsCard_CardAction";
    /// <summary>
    /// Recent claims use a CardTitle and ClaimDetails pair here and on the medical and dental
    /// views. The pharmacy view pairs CardTitle with CardAction instead.
    /// </summary>
    public const string HomeView_RecentClaimsCard_Button_CardTitle = "btn_HomeView_RecentClaimsCard_CardTitle";
    public const string HomeView_RecentClaimsCard_Button_ClaimDetails = "btn_HomeView_RecentClaimsCard_ClaimDetails";
    public const string HomeView_PaymentsCard_Button_CardTitle = "btn_HomeView_PaymentsCard_CardTitle";
    public const string HomeView_PaymentsCard_Button_MakePayment = "btn_HomeView_PaymentsCard_MakePayment";
    public const string HomeView_PaymentsCard_Button_CardAction = "btn_HomeView_PaymentsCard_CardAction";
    public const string HomeView_PaymentsCard_Button_PaymentTypeTooltip = "btn_HomeView_PaymentsCard_PaymentTypeTooltip";
    public const string HomeView_PaymentsCard_Button_PaymentWithholdTypeTooltip = "btn_HomeView_PaymentsCard_PaymentWithholdTypeTooltip";
    /// <summary>
    /// The withhold tooltip's ContactUs value sits one segment deeper than the tooltip itself. The
    /// card and tooltip segments come first, so this value differs from the footer ContactUs value
    /// on the same view.
    /// </summary>
    public const string HomeView_PaymentsCard_Button_PaymentWithholdTypeTooltip_ContactUs = "btn_HomeView_PaymentsCard_PaymentWithholdTypeTooltip_ContactUs";
    /// <summary>
    /// There are seven footer values, each btn_HomeView_Footer_ followed by a destination. The
    /// medical view mirrors them one for one, but as separate strings, so editing one view's footer
    /// value leaves the other view's matching value as it was.
    /// </summary>
    public const string HomeView_Footer_Button_FindCare = "btn_HomeView_Footer_FindCare";
    public const string HomeView_Footer_Button_IdCards = "btn_HomeView_Footer_IdCards";
    public const string HomeView_Footer_Button_VirtualCare = "btn_HomeView_Footer_VirtualCare";
    public const string HomeView_Footer_Button_EstimateTreatmentCosts = "btn_HomeView_Footer_EstimateTreatmentCosts";
    public const string HomeView_Footer_Button_ProfileAndSettings = "btn_HomeView_Footer_ProfileAndSettings";
    public const string HomeView_Footer_Button_ContactUs = "btn_HomeView_Footer_ContactUs";
    public const string HomeView_Footer_Button_DocumentCenter = "btn_HomeView_Footer_DocumentCenter";

    /// <summary>
    /// The medical view follows the home view's layout pattern with MedicalView in every value. A
    /// match written against one view's strings does not hit the other view by accident.
    /// </summary>
    public const string MedicalView_Page = "pg_MedicalView";
    public const string MedicalView_Tab = "tab_MedicalView";
    public const string MedicalView_PrimaryCareProviderCard_Button_ViewDependentPCPs = "btn_MedicalView_PrimaryCareProviderCard_ViewDependentPCPs";
    public const string MedicalView_PrimaryCareProviderCard_Button_SelectPCP = "btn_MedicalView_PrimaryCareProviderCard_SelectPCP";
    public const string MedicalView_PrimaryCareProviderCard_Button_ViewDetails = "btn_MedicalView_PrimaryCareProviderCard_ViewDetails";
    public const string MedicalView_PrimaryCareProviderCard_Button_OpenDirections = "btn_MedicalView_PrimaryCareProviderCard_OpenDirections";
    public const string MedicalView_PrimaryCareProviderCard_Button_OpenPhone = "btn_MedicalView_PrimaryCareProviderCard_OpenPhone";
    /// <summary>
    /// The medical plan card holds three values, DeductiblesAndLimits, BenefitsAndCoverage and
    /// Claims, all under the ManageMyPlanCard segment.
    /// </summary>
    public const string MedicalView_ManageMyPlanCard_Button_DeductiblesAndLimits = "btn_MedicalView_ManageMyPlanCard_DeductiblesAndLimits";
    public const string MedicalView_ManageMyPlanCard_Button_BenefitsAndCoverage = "btn_MedicalView_ManageMyPlanCard_BenefitsAndCoverage";
    public const string MedicalView_ManageMyPlanCard_Button_Claims = "btn_MedicalView_ManageMyPlanCard_Claims";
    public const string MedicalView_RecentClaimsCard_Button_CardTitle = "btn_MedicalView_RecentClaimsCard_CardTitle";
    public const string MedicalView_RecentClaimsCard_Button_ClaimDetails = "btn_MedicalView_RecentClaimsCard_ClaimDetails";
    /// <summary>
    /// The virtual care card has two values: one for the card's own details and one for the full
    /// virtual care list.
    /// </summary>
    public const string MedicalView_VirtualCareCard_Button_CardDetails = "btn_MedicalView_VirtualCareCard_CardDetails";
    public const string MedicalView_VirtualCareCard_Button_AllVirtualCare = "btn_MedicalView_VirtualCareCard_AllVirtualCare";
    /// <summary>
    /// The preventive care card has four values: a title, details, a reminder tooltip and a
    /// dependents entry that matches the dependents entry on the provider card.
    /// </summary>
    public const string MedicalView_PreventiveCareCard_Button_CardTitle = "btn_MedicalView_PreventiveCareCard_CardTitle";
    public const string MedicalView_PreventiveCareCard_Button_ViewDetails = "btn_MedicalView_PreventiveCareCard_ViewDetails";
    public const string MedicalView_PreventiveCareCard_Button_ReminderTooltip = "btn_MedicalView_PreventiveCareCard_ReminderTooltip";
    public const string MedicalView_PreventiveCareCard_Button_ViewDependentPreventiveCare = "btn_MedicalView_PreventiveCareCard_ViewDependentPreventiveCare";
    /// <summary>
    /// The service category expander comes as a pair: a _View value and a _Button value with an
    /// otherwise identical body. The same pair shape recurs on the dental, pharmacy and vision
    /// views and on every benefits tab, and in each case only the last segment differs.
    /// </summary>
    public const string MedicalView_ServiceCategoryExpander_View = "btn_MedicalView_ServiceCategoryExpander_View";
    public const string MedicalView_ServiceCategoryExpander_Button = "btn_MedicalView_ServiceCategoryExpander_Button";
    /// <summary>
    /// The medical footer has the same seven destinations as the home footer, each prefixed with
    /// btn_MedicalView_Footer_.
    /// </summary>
    public const string MedicalView_Footer_Button_FindCare = "btn_MedicalView_Footer_FindCare";
    public const string MedicalView_Footer_Button_IdCards = "btn_MedicalView_Footer_IdCards";
    public const string MedicalView_Footer_Button_VirtualCare = "btn_MedicalView_Footer_VirtualCare";
    public const string MedicalView_Footer_Button_EstimateTreatmentCosts = "btn_MedicalView_Footer_EstimateTreatmentCosts";
    public const string MedicalView_Footer_Button_ProfileAndSettings = "btn_MedicalView_Footer_ProfileAndSettings";
    public const string MedicalView_Footer_Button_ContactUs = "btn_MedicalView_Footer_ContactUs";
    public const string MedicalView_Footer_Button_DocumentCenter = "btn_MedicalView_Footer_DocumentCenter";

    /// <summary>
    /// The dental view has five footer values. FindDentist takes the first footer position, where
    /// the home and medical footers have FindCare, and there are no virtual care or cost estimate
    /// entries.
    /// </summary>
    public const string DentalView_Page = "pg_DentalView";
    public const string DentalView_Tab = "tab_DentalView";
    public const string DentalView_ServiceCategoryExpander_View = "btn_DentalView_ServiceCategoryExpander_View";
    public const string DentalView_ServiceCategoryExpander_Button = "btn_DentalView_ServiceCategoryExpander_Button";
    public const string DentalView_RecentClaimsCard_Button_CardTitle = "btn_DentalView_RecentClaimsCard_CardTitle";
    public const string DentalView_RecentClaimsCard_Button_ClaimDetails = "btn_DentalView_RecentClaimsCard_ClaimDetails";
    public const string DentalView_ManageMyPlanCard_Button_BenefitsAndCoverage = "btn_DentalView_ManageMyPlanCard_BenefitsAndCoverage";
    public const string DentalView_ManageMyPlanCard_Button_Claims = "btn_DentalView_ManageMyPlanCard_Claims";
    public const string DentalView_Footer_Button_FindDentist = "btn_DentalView_Footer_FindDentist";
    public const string DentalView_Footer_Button_IdCards = "btn_DentalView_Footer_IdCards";
    public const string DentalView_Footer_Button_ProfileAndSettings = "btn_DentalView_Footer_ProfileAndSettings";
    public const string DentalView_Footer_Button_ContactUs = "btn_DentalView_Footer_ContactUs";
    public const string DentalView_Footer_Button_DocumentCenter = "btn_DentalView_Footer_DocumentCenter";

    /// <summary>
    /// Two pharmacy values hang directly off the view with no card segment:
    /// DrugCostAndPharmacySearch and NavigateToFAQ.
    /// </summary>
    public const string PharmacyView_Page = "pg_PharmacyView";
    public const string PharmacyView_Tab = "tab_PharmacyView";
    public const string PharmacyView_ServiceCategoryExpander_View = "btn_PharmacyView_ServiceCategoryExpander_View";
    public const string PharmacyView_ServiceCategoryExpander_Button = "btn_PharmacyView_ServiceCategoryExpander_Button";
    public const string PharmacyView_Button_DrugCostAndPharmacySearch = "btn_PharmacyView_DrugCostAndPharmacySearch";
    public const string PharmacyView_PrescriptionHelpCard_Button_CardTitle = "btn_PharmacyView_PrescriptionHelpCard_CardTitle";
    public const string PharmacyView_PrescriptionHelpCard_Button_CardAction = "btn_PharmacyView_PrescriptionHelpCard_CardAction";
    public const string PharmacyView_RecentClaimsCard_Button_CardTitle = "btn_PharmacyView_RecentClaimsCard_CardTitle";
    public const string PharmacyView_RecentClaimsCard_Button_CardAction = "btn_PharmacyView_RecentClaimsCard_CardAction";
    /// <summary>
    /// The medications card has only a title value, and the pharmacy card below it has only an
    /// EmptyAction value.
    /// </summary>
    public const string PharmacyView_MyMedicationsCard_Button_CardTitle = "btn_PharmacyView_MyMedicationsCard_CardTitle";
    public const string PharmacyView_MyPharmacyCard_Button_EmptyAction = "btn_PharmacyView_MyPharmacyCard_EmptyAction";
    public const string PharmacyView_Button_NavigateToFAQ = "btn_PharmacyView_NavigateToFAQ";

    /// <summary>
    /// The vision view is the smallest view group: a page, a tab and the expander pair.
    /// </summary>
    public const string VisionView_Page = "pg_VisionView";
    public const string VisionView_Tab = "tab_VisionView";
    public const string VisionView_ServiceCategoryExpander_View = "btn_VisionView_ServiceCategoryExpander_View";
    public const string VisionView_ServiceCategoryExpander_Button = "btn_VisionView_ServiceCategoryExpander_Button";

    /// <summary>
    /// The well-being view has a reimbursement card of six values, five section title values and a
    /// six-entry footer.
    /// </summary>
    public const string WellBeingView_Page = "pg_WellBeingView";
    public const string WellBeingView_Tab = "tab_WellBeingView";
    public const string WellBeingView_ReimbursementCard_Button_SegmentedControl = "btn_WellBeingView_SegmentedControl_ReimbursementCard_SegmentedControl";
    public const string WellBeingView_ReimbursementCard_Button_ReimbursementCreditTooltip = "btn_WellBeingView_ReimbursementCard_ReimbursementCreditTooltip";
    /// <summary>
    /// The two error values share a ReimbursementError segment, which gives the error state its own
    /// title and contact strings apart from the card's other controls.
    /// </summary>
    public const string WellBeingView_ReimbursementCard_Button_ReimbursementError_Title = "btn_WellBeingView_ReimbursementCard_ReimbursementError_Title";
    public const string WellBeingView_ReimbursementCard_Button_ReimbursementError_ContactTitle = "btn_WellBeingView_ReimbursementCard_ReimbursementError_ContactTitle";
    public const string WellBeingView_ReimbursementCard_Button_ReimbursementLearnMore = "btn_WellBeingView_ReimbursementCard_ReimbursementLearnMore";
    public const string WellBeingView_ReimbursementCard_Button_RequestReimbursement = "btn_WellBeingView_ReimbursementCard_RequestReimbursement";
    /// <summary>
    /// Section values end in _Title, and the section name follows the view segment directly, with
    /// no card word between them.
    /// </summary>
    public const string WellBeingView_VitalitySection_Button_Title = "btn_WellBeingView_VitalitySection_Title";
    public const string WellBeingView_FrequentlyAskedQuestions_Button_Title = "btn_WellBeingView_FrequentlyAskedQuestions_Title";
    /// <summary>
    /// The value joins the name's Healthy_Discounts into HealthyDiscounts. A text search for the
    /// name's form will not find this string.
    /// </summary>
    public const string WellBeingView_Healthy_Discounts_Button_Title = "btn_WellBeingView_HealthyDiscounts_Title";
    public const string WellBeingView_ChooseHealthy_Button_Title = "btn_WellBeingView_ChooseHealthy_Title";
    public const string WellBeingView_SilverSneakers_Button_Title = "btn_WellBeingView_SilverSneakers_Title";

    /// <summary>
    /// The well-being footer has six entries. GetReimbursed and RecentClaims take the footer's
    /// first two entries, and IdCards sits between them.
    /// </summary>
    public const string WellBeingView_Footer_Button_GetReimbursed = "btn_WellBeingView_Footer_GetReimbursed";
    public const string WellBeingView_Footer_Button_IdCards = "btn_WellBeingView_Footer_IdCards";
    public const string WellBeingView_Footer_Button_RecentClaims = "btn_WellBeingView_Footer_RecentClaims";
    public const string WellBeingView_Footer_Button_ProfileAndSettings = "btn_WellBeingView_Footer_ProfileAndSettings";
    public const string WellBeingView_Footer_Button_ContactUs = "btn_WellBeingView_Footer_ContactUs";
    public const string WellBeingView_Footer_Button_DocumentCenter = "btn_WellBeingView_Footer_DocumentCenter";

    /// <summary>
    /// The value drops the Page word that the constant name carries:
    /// UpdateContactInformationPage_Page maps to pg_UpdateContactInformation, and its buttons use
    /// btn_UpdateContactInformation_.
    /// </summary>
    public const string UpdateContactInformationPage_Page = "pg_UpdateContactInformation";
    public const string UpdateContactInformationPage_Button_Back = "btn_UpdateContactInformation_Back";
    public const string UpdateContactInformationPage_Button_UpdateEmail = "btn_UpdateContactInformation_UpdateEmail";
    public const string UpdateContactInformationPage_Button_UpdatePhoneNumber = "btn_UpdateContactInformation_UpdatePhoneNumber";
    /// <summary>
    /// Adding a phone number and updating one are two separate values, so the add and update
    /// controls never share a string.
    /// </summary>
    public const string UpdateContactInformationPage_Button_AddPhoneNumber = "btn_UpdateContactInformation_AddPhoneNumber";
    public const string UpdateContactInformationPage_Button_UpdateHomeAddress = "btn_UpdateContactInformation_UpdateHomeAddress";
    public const string UpdateContactInformationPage_Button_UpdateMailingAddress = "btn_UpdateContactInformation_UpdateMailingAddress";

    /// <summary>
    /// The language screen has two combobox_ values that differ only in the Facet segment, plus a
    /// save button and a subtitle button.
    /// </summary>
    public const string AppLanguagePage_Page = "pg_AppLanguage";
    public const string AppLanguagePage_Button_Back = "btn_AppLanguage_Back";
    public const string AppLanguagePage_ComboBox_Languages = "combobox_AppLanguage_Languages";
    public const string AppLanguagePage_ComboBox_FacetLanguages = "combobox_AppLanguage_FacetLanguages";
    public const string AppLanguagePage_Button_SaveLanguage = "btn_AppLanguage_SaveLanguage";
    public const string AppLanguagePage_Button_SubTitle = "btn_AppLanguage_SubTitle";

    /// <summary>
    /// This value has no screen segment, so the string alone does not say which screen a control
    /// with it belongs to.
    /// </summary>
    public const string SegmentedControl_RadioButton = "btn_SegmentedControl_RadioButton";

    /// <summary>
    /// The page value uses ProfileAndSettings, but the control values on this screen use the
    /// shorter btn_Profile_ form.
    /// </summary>
    public const string ProfilePage_Page = "pg_ProfileAndSettings";
    public const string ProfilePage_Button_Close_Dashboard = "btn_Profile_Close_Dashboard";
    /// <summary>
    /// Values in the account section add a MyAccount segment after Profile, and ContactUs sits
    /// under HelpAndSupport. SignOut and Close_Dashboard have no section segment.
    /// </summary>
    public const string ProfilePage_MyAccount_Button_EditContactInformation = "btn_Profile_MyAccount_EditContactInformation";
    public const string ProfilePage_MyAccount_Button_SignInAndSecurity = "btn_Profile_MyAccount_SignInAndSecurity";
    public const string ProfilePage_MyAccount_Button_EditCommunicationPreferences = "btn_Profile_MyAccount_EditCommunicationPreferences";
    public const string ProfilePage_MyAccount_Button_LanguagePreferences = "btn_Profile_MyAccount_LanguagePreferences";
    public const string ProfilePage_MyAccount_Button_ViewDocumentCenter = "btn_Profile_MyAccount_ViewDocumentCenter";
    public const string ProfilePage_HelpAndSupport_Button_ContactUs = "btn_Profile_HelpAndSupport_ContactUs";
    public const string ProfilePage_Button_SignOut = "btn_Profile_SignOut";

    /// <summary>
    /// Radio choices on this screen are btn_ values with a Radio segment rather than a separate
    /// tag.
    /// </summary>
    public const string CommunicationPreferencesPage_Page = "pg_CommunicationPreferences";
    public const string CommunicationPreferencesPage_Button_Back = "btn_CommunicationPreferences_Back";
    public const string CommunicationPreferencesPage_Button_UpdateEmail = "btn_CommunicationPreferences_UpdateEmail";
    public const string CommunicationPreferencesPage_RadioButton_PaperlessNotifications = "btn_CommunicationPreferences_Radio_PaperlessNotifications";
    public const string CommunicationPreferencesPage_RadioButton_PaperMail = "btn_CommunicationPreferences_Radio_PaperMail";
    public const string CommunicationPreferencesPage_Button_MemberUpdatesInsights = "btn_CommunicationPreferences_MemberUpdatesInsights";
    /// <summary>
    /// This value and the paperless expander keep the Page word, unlike their siblings. A prefix
    /// match on btn_CommunicationPreferences_ will not catch either of them.
    /// </summary>
    public const string CommunicationPreferencesPage_Expander_MemberSection = "btn_CommunicationPreferencesPage_Expander_MemberSection";
    public const string CommunicationPreferencesPage_Button_YourCareManagement = "btn_CommunicationPreferences_YourCareManagement";
    public const string CommunicationPreferencesPage_Button_EducationResources = "btn_CommunicationPreferences_EducationResources";
    public const string CommunicationPreferencesPage_Button_EventsPromotions = "btn_CommunicationPreferences_EventsPromotions";
    public const string CommunicationPreferencesPage_Button_ProvideFeedback = "btn_CommunicationPreferences_ProvideFeedback";
    /// <summary>
    /// The text-message controls use five values: the toggle, providing a number, updating it,
    /// sending the SMS and the terms link.
    /// </summary>
    public const string CommunicationPreferencesPage_Button_TextMessage = "btn_CommunicationPreferences_TextMessage";
    public const string CommunicationPreferencesPage_Button_ProvidePhoneNumber = "btn_CommunicationPreferences_ProvidePhoneNumber";
    public const string CommunicationPreferencesPage_Button_UpdatePhoneNumber = "btn_CommunicationPreferences_UpdatePhoneNumber";
    public const string CommunicationPreferencesPage_Button_SendSMS = "btn_CommunicationPreferences_SendSMS";
    public const string CommunicationPreferencesPage_Button_SMSTermsOfUseLink = "btn_CommunicationPreferences_SMSTermsOfUseLink";
    public const string CommunicationPreferencesPage_Button_GoPaperless = "btn_CommunicationPreferences_GoPaperless";
    public const string CommunicationPreferencesPage_Expander_Paperless = "btn_CommunicationPreferencesPage_Expander_Paperless";
    /// <summary>
    /// The care, plan and billing values and the email and phone preference values each have their
    /// own string, with no shared section segment.
    /// </summary>
    public const string CommunicationPreferencesPage_Button_CareRelated = "btn_CommunicationPreferences_CareRelated";
    public const string CommunicationPreferencesPage_Button_PlanRelated = "btn_CommunicationPreferences_PlanRelated";
    public const string CommunicationPreferencesPage_Button_BillingRelated = "btn_CommunicationPreferences_BillingRelated";
    public const string CommunicationPreferencesPage_Button_EmailPreference = "btn_CommunicationPreferences_EmailPreference";
    public const string CommunicationPreferencesPage_Button_PhonePreference = "btn_CommunicationPreferences_PhonePreference";

    /// <summary>
    /// The inbox keeps the Page word in its values (pg_InboxPage, btn_InboxPage_), and it is the
    /// one screen here with a tabBar_ tag.
    /// </summary>
    public const string InboxPage_Page = "pg_InboxPage";
    public const string InboxPage_TabBar_TabChange = "tabBar_InboxPage_TabChange";
    public const string InboxPage_Button_Back = "btn_InboxPage_Back";
    public const string InboxPage_Button_Edit = "btn_InboxPage_Edit";
    public const string InboxPage_Button_Cancel = "btn_InboxPage_Cancel";
    public const string InboxPage_Button_Sort = "btn_InboxPage_Sort";
    /// <summary>
    /// SortAndFilter and SortAndFilterApplied are separate strings, next to a plain Sort value. A
    /// lookup for one of these will not find a control tagged with another.
    /// </summary>
    public const string InboxPage_Button_SortAndFilter = "btn_InboxPage_SortAndFilter";
    public const string InboxPage_Button_SortAndFilterApplied = "btn_InboxPage_SortAndFilterApplied";
    public const string InboxPage_Button_New = "btn_InboxPage_New";

    /// <summary>
    /// The thread screen's reply box uses the entry_ tag. Its send, close and back controls are
    /// btn_ values.
    /// </summary>
    public const string MessageThreadPage_Page = "pg_MessageThreadPage";
    public const string MessageThreadPage_Button_Back = "btn_MessageThreadPage_Back";
    public const string MessageThreadPage_Button_SendMessage = "btn_MessageThreadPage_SendMessage";
    public const string MessageThreadPage_Button_Close = "btn_MessageThreadPage_Close";
    public const string MessageThreadPage_Entry_Reply = "entry_MessageThreadPage_Reply";

    /// <summary>
    /// Attachment values add an AttachmentsView segment after the screen. The new-message screen
    /// has the same shape under NewMessagePage but no save value.
    /// </summary>
    public const string MessageThreadPage_AttachmentsView_Button_ContactUs = "btn_MessageThreadPage_AttachmentsView_ContactUs";
    public const string MessageThreadPage_AttachmentsView_Button_DeleteAttachment = "btn_MessageThreadPage_AttachmentsView_DeleteAttachment";
    public const string MessageThreadPage_AttachmentsView_Button_SaveAttachment = "btn_MessageThreadPage_AttachmentsView_SaveAttachment";
    public const string MessageThreadPage_Button_CloseMediaPanel = "btn_MessageThreadPage_CloseMediaPanel";
    /// <summary>
    /// The three media choices share a MediaCard segment. CloseMediaPanel sits outside that
    /// segment, directly under the screen.
    /// </summary>
    public const string MessageThreadPage_MediaCard_Button_PickFile = "btn_MessageThreadPage_MediaCard_PickFile";
    public const string MessageThreadPage_MediaCard_Button_TakePhoto = "btn_MessageThreadPage_MediaCard_TakePhoto";
    public const string MessageThreadPage_MediaCard_Button_PickPhoto = "btn_MessageThreadPage_MediaCard_PickPhoto";
    /// <summary>
    /// The attachment drawer uses its own bottomsheet_ tag. Its close control is a btn_ value with
    /// an AttachmentDrawer segment.
    /// </summary>
    public const string MessageThreadPage_BottomSheet_AttachmentDrawer = "bottomsheet_MessageThreadPage_AttachmentDrawer";
    public const string MessageThreadPage_Button_AttachmentDrawer_Close = "btn_MessageThreadPage_AttachmentDrawer_Close";

    /// <summary>
    /// The thread footer control has six btn_ values under a SecureMessagingFooterControl segment.
    /// The new-message screen reuses that segment for just Upload and Discard.
    /// </summary>
    public const string MessageThreadPage_SecureMessagingFooterControl_Button_Archive = "btn_MessageThreadPage_SecureMessagingFooterControl_Archive";
    public const string MessageThreadPage_SecureMessagingFooterControl_Button_Discard = "btn_MessageThreadPage_SecureMessagingFooterControl_Discard";
    public const string MessageThreadPage_SecureMessagingFooterControl_Button_Favorite = "btn_MessageThreadPage_SecureMessagingFooterControl_Favorite";
    public const string MessageThreadPage_SecureMessagingFooterControl_Button_Reply = "btn_MessageThreadPage_SecureMessagingFooterControl_Reply";
    public const string MessageThreadPage_SecureMessagingFooterControl_Button_Upload = "btn_MessageThreadPage_SecureMessagingFooterControl_Upload";
    public const string MessageThreadPage_SecureMessagingFooterControl_Button_ViewAttachments = "btn_MessageThreadPage_SecureMessagingFooterControl_ViewAttachments";

    /// <summary>
    /// The new-message screen has two entry_ values, topic and message, and one combobox_ value for
    /// choosing the member or a dependent.
    /// </summary>
    public const string NewMessagePage_Page = "pg_NewMessagePage";
    public const string NewMessagePage_Button_Back = "btn_NewMessagePage_Back";
    public const string NewMessagePage_Button_SendMessage = "btn_NewMessagePage_SendMessage";
    public const string NewMessagePage_ComboBox_MemberOrDependent = "combobox_NewMessagePage_MemberOrDependent";
    public const string NewMessagePage_Entry_Topic = "entry_NewMessagePage_Topic";
    public const string NewMessagePage_Entry_Message = "entry_NewMessagePage_Message";

    public const string NewMessagePage_AttachmentsView_Button_ContactUs = "btn_NewMessagePage_AttachmentsView_ContactUs";
    public const string NewMessagePage_AttachmentsView_Button_DeleteAttachment = "btn_NewMessagePage_AttachmentsView_DeleteAttachment";

    public const string NewMessagePage_SecureMessagingFooterControl_Button_Upload = "btn_NewMessagePage_SecureMessagingFooterControl_Upload";
    public const string NewMessagePage_SecureMessagingFooterControl_Button_Discard = "btn_NewMessagePage_SecureMessagingFooterControl_Discard";
    public const string NewMessagePage_MediaCard_Button_PickFile = "btn_NewMessagePage_MediaCard_PickFile";
    public const string NewMessagePage_MediaCard_Button_TakePhoto = "btn_NewMessagePage_MediaCard_TakePhoto";
    public const string NewMessagePage_MediaCard_Button_PickPhoto = "btn_NewMessagePage_MediaCard_PickPhoto";
    public const string NewMessagePage_Button_CloseMediaPanel = "btn_NewMessagePage_CloseMediaPanel";

    /// <summary>
    /// Each sign-in and security value is a single button, among them the account email, the
    /// password and the multi-factor phone number.
    /// </summary>
    public const string SignInAndSecurityPage_Page = "pg_SignInAndSecurity";
    public const string SignInAndSecurityPage_Button_Back = "btn_SignInAndSecurity_Back";
    public const string SignInAndSecurityPage_Button_UpdateCommunicationEmail = "btn_SignInAndSecurity_UpdateCommunicationEmail";
    public const string SignInAndSecurityPage_Button_AccountEmail = "btn_SignInAndSecurity_AccountEmail";
    public const string SignInAndSecurityPage_Button_AccountPassword = "btn_SignInAndSecurity_AccountPassword";
    public const string SignInAndSecurityPage_Button_MFAPhoneNumber = "btn_SignInAndSecurity_MFAPhoneNumber";

    public const string DocumentCenterPage_Page = "pg_DocumentCenter";
    public const string DocumentCenterPage_Button_Back = "btn_DocumentCenter_Back";
    /// <summary>
    /// This screen spells the tag comboBox_ with a capital B, while other screens use combobox_. An
    /// ordinal, case-sensitive comparison treats the two tags as different text.
    /// </summary>
    public const string DocumentCenterPage_ComboBox_MemberOrDependent = "comboBox_DocumentCenter_MemberOrDependent";
    public const string DocumentCenterPage_Button_Sort = "btn_DocumentCenter_Sort";
    /// <summary>
    /// Template with one {0} slot for the item. Filled with string.Format and 7, it gives
    /// btn_DocumentCenter_DocumentItem_7. Left unfilled, the literal braces stay in the text and do
    /// not equal any filled value.
    /// </summary>
    public const string DocumentCenterPage_Button_DocumentItem = "btn_DocumentCenter_DocumentItem_{0}";

    public const string IdCardPage_Page = "pg_IdCard";
    public const string IdCardPage_Button_Back = "btn_IdCard_Back";
    /// <summary>
    /// The medical and dental card buttons are separate values, so each card's selector has its own
    /// string.
    /// </summary>
    public const string IdCardPage_Button_Medical = "btn_IdCard_Medical";
    public const string IdCardPage_Button_Dental = "btn_IdCard_Dental";
    /// <summary>
    /// Three values lead to customer care on this screen: the plain one, one with a NoCard segment
    /// and one with a TermedAccount segment. Each state's control gets a distinct string.
    /// </summary>
    public const string IdCardPage_Button_ContactCustomerCare = "btn_IdCard_ContactCustomerCare";
    public const string IdCardPage_Button_ReloadIdCard = "btn_IdCard_ReloadIdCard";
    public const string IdCardPage_Button_ShareIdCard = "btn_IdCard_ShareIdCard";
    public const string IdCardPage_Button_ThirdParty = "btn_IdCard_ThirdParty";
    public const string IdCardPage_Button_Image = "btn_IdCard_Image";
    public const string IdCardPage_Button_NoCard_ContactCustomerCare = "btn_IdCard_NoCard_ContactCustomerCare";
    public const string IdCardPage_Button_TermedAccount_ContactCustomerCare = "btn_IdCard_TermedAccount_ContactCustomerCare";

    public const string DeductibleAndLimitsPage_Page = "pg_DeductibleAndLimits";
    public const string DeductibleAndLimitsPage_Button_Back = "btn_DeductibleAndLimits_Back";
    public const string DeductibleAndLimitsPage_ComboBox_PlanYears = "combobox_DeductibleAndLimits_PlanYears";
    /// <summary>
    /// PlanType and NetworkStatus both end in _SegmentedControl, and their constant names say
    /// Button. The suffix is part of the string to match.
    /// </summary>
    public const string DeductibleAndLimitsPage_Button_PlanType = "btn_DeductibleAndLimits_PlanType_SegmentedControl";
    public const string DeductibleAndLimitsPage_Button_DentalBenefitsDeltaDental = "btn_DeductibleAndLimits_DentalBenefitsDeltaDental";
    public const string DeductibleAndLimitsPage_Button_NetworkStatus = "btn_DeductibleAndLimits_NetworkStatus_SegmentedControl";
    public const string DeductibleAndLimitsPage_Button_OtherLimits = "btn_DeductibleAndLimits_OtherLimits";
    public const string DeductibleAndLimitsPage_Expander_IndividualUsage = "btn_DeductibleAndLimits_Expander_IndividualUsage";
    /// <summary>
    /// The deductibles and carry-over tooltips are button values only. This screen has no tooltip_
    /// counterparts.
    /// </summary>
    public const string DeductibleAndLimitsPage_Button_DeductiblesTooltip = "btn_DeductibleAndLimits_DeductiblesTooltip";
    public const string DeductibleAndLimitsPage_Button_CarryOverToolTip = "btn_DeductibleAndLimits_CarryOverToolTip";
    public const string DeductibleAndLimitsPage_Expander_LimitStatus = "btn_DeductibleAndLimits_Expander_LimitStatus";

    /// <summary>
    /// The other-limits screen has its own plan-year combobox_ value, separate from the one on the
    /// deductibles screen.
    /// </summary>
    public const string OtherLimitsPage_Page = "pg_OtherLimits";
    public const string OtherLimitsPage_Button_Back = "btn_OtherLimits_Back";
    public const string OtherLimitsPage_ComboBox_PlanYears = "combobox_OtherLimits_PlanYears";

    public const string VirtualCarePage_Page = "pg_VirtualCare";
    public const string VirtualCarePage_Button_Back = "btn_VirtualCare_Back";
    public const string VirtualCarePage_Button_PregnancyDoulaSupport = "btn_VirtualCare_PregnancyDoulaSupport";
    public const string VirtualCarePage_Button_MenopauseCare = "btn_VirtualCare_MenopauseCare";
    public const string VirtualCarePage_Button_NutritionAndDiet = "btn_VirtualCare_NutritionAndDiet";
    public const string VirtualCarePage_Button_Summaries = "btn_VirtualCare_Summaries";

    public const string ClaimPage_Page = "pg_Claim";
    public const string ClaimPage_Button_Back = "btn_Claim_Back";
    public const string ClaimPage_Button_Filter = "btn_Claim_Filter";
    /// <summary>
    /// Template with one {0} slot. Filled with 3, it gives btn_Claim_SummaryCard_3. The tooltip
    /// values below start with the same btn_Claim_SummaryCard_ text, but with
    /// DependentInfoRestrictionTooltip where the slot would be.
    /// </summary>
    public const string ClaimPage_Button_SummaryCard = "btn_Claim_SummaryCard_{0}";
    /// <summary>
    /// A btn_ value and a tooltip_ value share one body, and only the tag separates the control
    /// from its tooltip.
    /// </summary>
    public const string ClaimPage_SummaryCard_Button_DependentInfoRestrictionTooltip = "btn_Claim_SummaryCard_DependentInfoRestrictionTooltip";
    public const string ClaimPage_SummaryCard_Tooltip_DependentInfoRestrictionTooltip = "tooltip_Claim_SummaryCard_DependentInfoRestrictionTooltip";

    public const string ContactUsPage_Page = "pg_ContactUs";
    public const string ContactUsPage_Button_Back = "btn_ContactUs_Back";
    public const string ContactUsPage_BottomActionSheet = "btn_ContactUs_BottomActionSheet";
    /// <summary>
    /// Template with two slots. Filled with string.Format and the arguments 1 and 3, it gives
    /// btn_ContactUs_BottomActionSheet_Action_1_3. Passing a single argument makes string.Format
    /// throw a FormatException, because {1} has nothing to fill it.
    /// </summary>
    public const string ContactUsPage_Button_BottomActionSheet_Action = "btn_ContactUs_BottomActionSheet_Action_{0}_{1}";
    /// <summary>
    /// Customer care has two values, one for the phone number and one for the call action. The
    /// eSupport pair below splits the same way into email and call.
    /// </summary>
    public const string ContactUsPage_Button_CustomerCare_PhoneNumber = "btn_ContactUs_CustomerCare_PhoneNumber";
    public const string ContactUsPage_Button_CustomerCare_Call = "btn_ContactUs_CustomerCare_Call";
    public const string ContactUsPage_Button_SecureMessaging_StartMessage = "btn_ContactUs_SecureMessaging_StartMessage";
    public const string ContactUsPage_Button_eSupport_Email = "btn_ContactUs_eSupport_Email";
    public const string ContactUsPage_Button_eSupport_Call = "btn_ContactUs_eSupport_Call";
    /// <summary>
    /// These four values end in _Card yet use the btn_ tag, so a search for the card_ tag will not
    /// list them.
    /// </summary>
    public const string ContactUsPage_Button_CrisisLifeline_Card = "btn_ContactUs_CrisisLifeline_Card";
    public const string ContactUsPage_Button_Nami_Card = "btn_ContactUs_Nami_Card";
    public const string ContactUsPage_Button_CrisisTextLine_Card = "btn_ContactUs_CrisisTextLine_Card";
    public const string ContactUsPage_Button_BRADADEXCrisisHotline_Card = "btn_ContactUs_BRADADEXCrisisHotline_Card";

    public const string ClaimDetailPage_Page = "pg_ClaimDetail";
    public const string ClaimDetailPage_Button_Back = "btn_ClaimDetail_Back";
    /// <summary>
    /// This is the same btn_ and tooltip_ pairing as on the claim summary card, with ClaimDetail in
    /// place of the Claim_SummaryCard segments.
    /// </summary>
    public const string ClaimDetailPage_Button_DependentInfoRestrictionTooltip = "btn_ClaimDetail_DependentInfoRestrictionTooltip";
    public const string ClaimDetailPage_Tooltip_DependentInfoRestrictionTooltip = "tooltip_ClaimDetail_DependentInfoRestrictionTooltip";
    /// <summary>
    /// The explain-my-bill and service-details expanders are btn_ values ending in Expander. The
    /// tooltip and portal values further down repeat their section names as segments.
    /// </summary>
    public const string ClaimDetailPage_Button_ExplainMyBillExpander = "btn_ClaimDetail_ExplainMyBillExpander";
    public const string ClaimDetailPage_Button_ServiceDetailsExpander = "btn_ClaimDetail_ServiceDetailsExpander";
    public const string ClaimDetailPage_Button_EOBDocument = "btn_ClaimDetail_EOBDocument";
    /// <summary>
    /// The two contact values drop the From word found in their constant names:
    /// ContactUsFromEOBWillExist maps to btn_ClaimDetail_ContactUs_EOBWillExist.
    /// </summary>
    public const string ClaimDetailPage_Button_ContactUsFromEOBWillExist = "btn_ClaimDetail_ContactUs_EOBWillExist";
    public const string ClaimDetailPage_Button_ContactUsFromNoEobAdl = "btn_ClaimDetail_ContactUs_NoEobAdl";
    public const string ClaimDetailPage_Button_ADLDocument = "btn_ClaimDetail_ADLDocument";
    /// <summary>
    /// Six tooltip pairs follow. Each is a btn_ value and a tooltip_ value whose bodies match
    /// exactly, as ClaimDetail_ExplainMyBill_ followed by the topic and Tooltip.
    /// </summary>
    public const string ClaimDetailPage_ExplainMyBill_Button_YourBRADADEXDiscountTooltip = "btn_ClaimDetail_ExplainMyBill_YourBRADADEXDiscountTooltip";
    public const string ClaimDetailPage_ExplainMyBill_Tooltip_YourBRADADEXDiscountTooltip = "tooltip_ClaimDetail_ExplainMyBill_YourBRADADEXDiscountTooltip";
    public const string ClaimDetailPage_ExplainMyBill_Button_BRADADEXPaymentsTooltip = "btn_ClaimDetail_ExplainMyBill_BRADADEXPaymentsTooltip";
    public const string ClaimDetailPage_ExplainMyBill_Tooltip_BRADADEXPaymentsTooltip = "tooltip_ClaimDetail_ExplainMyBill_BRADADEXPaymentsTooltip";
    public const string ClaimDetailPage_ExplainMyBill_Button_CoPayTooltip = "btn_ClaimDetail_ExplainMyBill_CoPayTooltip";
    public const string ClaimDetailPage_ExplainMyBill_Tooltip_CoPayTooltip = "tooltip_ClaimDetail_ExplainMyBill_CoPayTooltip";
    public const string ClaimDetailPage_ExplainMyBill_Button_DeductibleTooltip = "btn_ClaimDetail_ExplainMyBill_DeductibleTooltip";
    public const string ClaimDetailPage_ExplainMyBill_Tooltip_DeductibleTooltip = "tooltip_ClaimDetail_ExplainMyBill_DeductibleTooltip";
    public const string ClaimDetailPage_ExplainMyBill_Button_CoInsuranceTooltip = "btn_ClaimDetail_ExplainMyBill_CoInsuranceTooltip";
    public const string ClaimDetailPage_ExplainMyBill_Tooltip_CoInsuranceTooltip = "tooltip_ClaimDetail_ExplainMyBill_CoInsuranceTooltip";
    public const string ClaimDetailPage_ExplainMyBill_Button_NonCoveredExpensesTooltip = "btn_ClaimDetail_ExplainMyBill_NonCoveredExpensesTooltip";
    public const string ClaimDetailPage_ExplainMyBill_Tooltip_NonCoveredExpensesTooltip = "tooltip_ClaimDetail_ExplainMyBill_NonCoveredExpensesTooltip";
    public const string ClaimDetailPage_ServiceDetails_Button_BradadexPortalUrl = "btn_ClaimDetail_ServiceDetails_BradadexPortalUrl";

    /// <summary>
    /// The address screen has two page values, Home and Mail. The controls below carry neither
    /// segment, so their strings are the same under both page values.
    /// </summary>
    public const string UpdateAddressPage_Home_Page = "pg_UpdateAddress_Home";
    public const string UpdateAddressPage_Mail_Page = "pg_UpdateAddress_Mail";
    public const string UpdateAddressPage_Button_Back = "btn_UpdateAddress_Back";
    /// <summary>
    /// This is the one chk_ value in the class.
    /// </summary>
    public const string UpdateAddressPage_CheckBox_UpdateFromHome = "chk_UpdateAddress_UpdateFromHome";
    public const string UpdateAddressPage_Entry_Street = "entry_UpdateAddress_Street";
    public const string UpdateAddressPage_Entry_Apt = "entry_UpdateAddress_Apt";
    public const string UpdateAddressPage_Entry_City = "entry_UpdateAddress_City";
    /// <summary>
    /// The state picker is a combobox_ value. Street, apartment, city and zip are entry_ values.
    /// </summary>
    public const string UpdateAddressPage_ComboBox_State = "combobox_UpdateAddress_State";
    public const string UpdateAddressPage_Entry_Zip = "entry_UpdateAddress_Zip";
    public const string UpdateAddressPage_Button_Save = "btn_UpdateAddress_Save";

    public const string UpdateEmailPage_Page = "pg_UpdateEmail";
    public const string UpdateEmailPage_Button_Back = "btn_UpdateEmail_Back";
    /// <summary>
    /// The new email and confirmation fields are two separate entry_ values, so each can be told
    /// apart.
    /// </summary>
    public const string UpdateEmailPage_Entry_NewEmail = "entry_UpdateEmail_NewEmail";
    public const string UpdateEmailPage_Entry_ConfirmNewEmail = "entry_UpdateEmail_ConfirmNewEmail";
    public const string UpdateEmailPage_Button_Save = "btn_UpdateEmail_Save";

    public const string UpdatePhoneNumbersPage_Page = "pg_UpdatePhoneNumbers";
    public const string UpdatePhoneNumbersPage_Button_Back = "btn_UpdatePhoneNumbers_Back";
    /// <summary>
    /// Primary and secondary phones each have an entry_ value and a mobile button. The secondary
    /// phone also has show and delete buttons.
    /// </summary>
    public const string UpdatePhoneNumbersPage_Button_PrimaryPhoneMobile = "btn_UpdatePhoneNumbers_PrimaryPhoneMobile";
    public const string UpdatePhoneNumbersPage_Button_ShowSecondaryPhone = "btn_UpdatePhoneNumbers_ShowSecondaryPhone";
    public const string UpdatePhoneNumbersPage_Button_DeleteSecondaryPhone = "btn_UpdatePhoneNumbers_DeleteSecondaryPhone";
    public const string UpdatePhoneNumbersPage_Button_SecondaryPhoneMobile = "btn_UpdatePhoneNumbers_SecondaryPhoneMobile";
    public const string UpdatePhoneNumbersPage_Entry_PrimaryPhoneNumber = "entry_UpdatePhoneNumbers_PrimaryPhoneNumber";
    public const string UpdatePhoneNumbersPage_Entry_SecondaryPhoneNumber = "entry_UpdatePhoneNumbers_SecondaryPhoneNumber";
    public const string UpdatePhoneNumbersPage_Button_SaveChanges = "btn_UpdatePhoneNumbers_SaveChanges";

    /// <summary>
    /// The sort-and-filter screen drops the Page word and uses the comboBox_ spelling for its two
    /// pickers. Its apply and reset buttons match the claims filter's pair.
    /// </summary>
    public const string InboxSortAndFilter_Page = "pg_InboxSortAndFilter";
    public const string InboxSortAndFilter_Button_Back = "btn_InboxSortAndFilter_Back";
    public const string InboxSortAndFilter_Button_Apply = "btn_InboxSortAndFilter_Apply";
    public const string InboxSortAndFilter_Button_Reset = "btn_InboxSortAndFilter_Reset";
    public const string InboxSortAndFilter_ComboBox_MemberOrDependent = "comboBox_InboxSortAndFilter_MemberOrDependent";
    public const string InboxSortAndFilter_ComboBox_SortByOptions = "comboBox_InboxSortAndFilter_SortByOptions";

    public const string WomensHealthPage_Page = "pg_WomensHealthPage";
    public const string WomensHealthPage_Button_Back = "btn_WomensHealthPage_Back";
    /// <summary>
    /// Women's health options use the card_ tag with the screen segment pg_WomensHealthPage also
    /// carries, Page word included.
    /// </summary>
    public const string WomensHealthPage_Card_MenopauseCare = "card_WomensHealthPage_MenopauseCare";
    public const string WomensHealthPage_Card_PregnancyDoula = "card_WomensHealthPage_PregnancyDoula";
    public const string WomensHealthPage_Card_LittleFootprints = "card_WomensHealthPage_LittleFootprints";

    public const string BenefitsAndCoverage_Page = "pg_BenefitsAndCoverage";
    public const string BenefitsAndCoverage_Button_Back = "btn_BenefitsAndCoverage_Back";
    /// <summary>
    /// The benefits member picker is spelled comboBox_.
    /// </summary>
    public const string BenefitsAndCoverage_ComboBox_SelectMember = "comboBox_BenefitsAndCoverage_SelectMember";

    /// <summary>
    /// Seven benefits tabs follow, each with its own expander pair under a tab segment: Medical,
    /// Pharmacy, Dental, Vision, SpendingAccounts, NationsBenefitCard and OtherInsurance.
    /// </summary>
    public const string BenefitsAndCoverage_MedicalTab_ServiceCategoryExpander_View = "btn_BenefitsAndCoverage_MedicalTab_ServiceCategoryExpander_View";
    public const string BenefitsAndCoverage_MedicalTab_ServiceCategoryExpander_Button = "btn_BenefitsAndCoverage_MedicalTab_ServiceCategoryExpander_Button";

    public const string BenefitsAndCoverage_PharmacyTab_ServiceCategoryExpander_View = "btn_BenefitsAndCoverage_PharmacyTab_ServiceCategoryExpander_View";
    public const string BenefitsAndCoverage_PharmacyTab_ServiceCategoryExpander_Button = "btn_BenefitsAndCoverage_PharmacyTab_ServiceCategoryExpander_Button";

    public const string BenefitsAndCoverage_DentalTab_ServiceCategoryExpander_View = "btn_BenefitsAndCoverage_DentalTab_ServiceCategoryExpander_View";
    public const string BenefitsAndCoverage_DentalTab_ServiceCategoryExpander_Button = "btn_BenefitsAndCoverage_DentalTab_ServiceCategoryExpander_Button";

    public const string BenefitsAndCoverage_VisionTab_ServiceCategoryExpander_View = "btn_BenefitsAndCoverage_VisionTab_ServiceCategoryExpander_View";
    public const string BenefitsAndCoverage_VisionTab_ServiceCategoryExpander_Button = "btn_BenefitsAndCoverage_VisionTab_ServiceCategoryExpander_Button";

    public const string BenefitsAndCoverage_SpendingAccountsTab_ServiceCategoryExpander_View = "btn_BenefitsAndCoverage_SpendingAccountsTab_ServiceCategoryExpander_View";
    public const string BenefitsAndCoverage_SpendingAccountsTab_ServiceCategoryExpander_Button = "btn_BenefitsAndCoverage_SpendingAccountsTab_ServiceCategoryExpander_Button";
    /// <summary>
    /// The spending accounts tab has three buttons beyond its expander pair: a single sign-on link,
    /// a call action and an email action.
    /// </summary>
    public const string BenefitsAndCoverage_SpendingAccountsTab_Button_GoToAlegeusSSO = "btn_BenefitsAndCoverage_SpendingAccountsTab_GoToAlegeusSSO";
    public const string BenefitsAndCoverage_SpendingAccountsTab_Button_CallForMyHealthSpend = "btn_BenefitsAndCoverage_SpendingAccountsTab_CallForMyHealthSpend";
    public const string BenefitsAndCoverage_SpendingAccountsTab_Button_EmailForMyHealthSpend = "btn_BenefitsAndCoverage_SpendingAccountsTab_EmailForMyHealthSpend";

    public const string BenefitsAndCoverage_NationsBenefitCardTab_ServiceCategoryExpander_View = "btn_BenefitsAndCoverage_NationsBenefitCardTab_ServiceCategoryExpander_View";
    public const string BenefitsAndCoverage_NationsBenefitCardTab_ServiceCategoryExpander_Button = "btn_BenefitsAndCoverage_NationsBenefitCardTab_ServiceCategoryExpander_Button";
    /// <summary>
    /// This tab has one button beyond its expander pair.
    /// </summary>
    public const string BenefitsAndCoverage_NationsBenefitCardTab_Button_NationsPrepaidExpenseCard = "btn_BenefitsAndCoverage_NationsBenefitCardTab_NationsPrepaidExpenseCard";

    public const string BenefitsAndCoverage_OtherInsuranceTab_ServiceCategoryExpander_View = "btn_BenefitsAndCoverage_OtherInsuranceTab_ServiceCategoryExpander_View";
    public const string BenefitsAndCoverage_OtherInsuranceTab_ServiceCategoryExpander_Button = "btn_BenefitsAndCoverage_OtherInsuranceTab_ServiceCategoryExpander_Button";

    public const string LittleFootprintsPage_Page = "pg_LittleFootprintsPage";
    public const string LittleFootprintsPage_Button_Back = "btn_LittleFootprintsPage_Back";
    public const string LittleFootprintsPage_Card_InfantFeedingSupport = "card_LittleFootprintsPage_InfantFeedingSupport";
    public const string LittleFootprintsPage_Card_PregnancyDoula = "card_LittleFootprintsPage_PregnancyDoula";
    /// <summary>
    /// Template whose slot follows the screen segment directly. Filled with InfantFeedingSupport,
    /// it gives exactly the value two lines up, so whether the result stays distinct depends on the
    /// argument.
    /// </summary>
    public const string LittleFootprintsPage_Card_VenderItem = "card_LittleFootprintsPage_{0}";

    public const string EverydayVirtualCarePage_Page = "pg_EverydayVirtualCarePage";
    public const string EverydayVirtualCarePage_Button_Back = "btn_EverydayVirtualCarePage_Back";
    /// <summary>
    /// The everyday virtual care screen has two card_ values, one per care type named in the
    /// constant.
    /// </summary>
    public const string EverydayVirtualCarePage_Card_IntegratedPrimaryCare = "card_EverydayVirtualCarePage_IntegratedPrimaryCare";
    public const string EverydayVirtualCarePage_Card_AdultAndPediatricUrgentCare = "card_EverydayVirtualCarePage_AdultAndPediatricUrgentCare";

    public const string ClaimsFilterPage_Page = "pg_ClaimsFilter";
    public const string ClaimsFilterPage_Button_Back = "btn_ClaimsFilter_Back";
    public const string ClaimsFilterPage_ComboBox_SortByOptions = "comboBox_ClaimsFilter_SortByOptions";
    public const string ClaimsFilterPage_ComboBox_ClaimTypeFilter = "comboBox_ClaimsFilter_ClaimTypeFilter";
    public const string ClaimsFilterPage_ComboBox_DateOfService = "comboBox_ClaimsFilter_DateOfService";
    /// <summary>
    /// Start and end dates are entry_ values. The date-of-service picker above them is a comboBox_
    /// value.
    /// </summary>
    public const string ClaimsFilterPage_Entry_StartDate = "entry_ClaimsFilter_StartDate";
    public const string ClaimsFilterPage_Entry_EndDate = "entry_ClaimsFilter_EndDate";
    /// <summary>
    /// Template with one member slot. Filled with 2, it gives btn_ClaimsFilter_MemberToggled_2.
    /// </summary>
    public const string ClaimsFilterPage_Button_MemberToggled = "btn_ClaimsFilter_MemberToggled_{0}";
    public const string ClaimsFilterPage_Button_Apply = "btn_ClaimsFilter_Apply";
    public const string ClaimsFilterPage_Button_Reset = "btn_ClaimsFilter_Reset";

    /// <summary>
    /// The page and card values keep BehavioralHealthCarePage, but the back button uses
    /// btn_BehavioralHealthCare_Back without the Page word.
    /// </summary>
    public const string BehavioralHealthCarePage_Page = "pg_BehavioralHealthCarePage";
    public const string BehavioralHealthCarePage_Button_Back = "btn_BehavioralHealthCare_Back";
    public const string BehavioralHealthCarePage_Card_OpioidAddictionTreatment = "card_BehavioralHealthCarePage_OpioidAddictionTreatment";
    public const string BehavioralHealthCarePage_Card_IntensiveOutpatientTherapy = "card_BehavioralHealthCarePage_IntensiveOutpatientTherapy";
    /// <summary>
    /// Template whose slot comes after the TherapyAndMedication segment. Filled with 1, it gives
    /// card_BehavioralHealthCarePage_TherapyAndMedication_1.
    /// </summary>
    public const string BehavioralHealthCarePage_Card_TherapyAndMedication = "card_BehavioralHealthCarePage_TherapyAndMedication_{0}";

    public const string PaymentCenterPage_Page = "pg_PaymentCenterPage";
    public const string PaymentCenterPage_Button_Back = "btn_PaymentCenterPage_Back";
    /// <summary>
    /// The three payment amount choices are btn_ values sharing a Radio segment.
    /// </summary>
    public const string PaymentCenterPage_RadioButton_OutstandingBalance = "btn_PaymentCenterPage_Radio_OutstandingBalance";
    public const string PaymentCenterPage_RadioButto_MonthlyStatementBalance = "btn_PaymentCenterPage_Radio_MonthlyStatementBalance";
    public const string PaymentCenterPage_RadioButto_OtherAmount = "btn_PaymentCenterPage_Radio_OtherAmount";
    /// <summary>
    /// The other-amount entry uses the entry_ tag, while the radio choice of the same name is a
    /// btn_ value, so the two strings differ.
    /// </summary>
    public const string PaymentCenterPage_Entry_OtherAmount = "entry_PaymentCenterPage_OtherAmount";
    public const string PaymentCenterPage_OverduePaymentExpander = "btn_PaymentCenterPage_OverduePaymentExpander";
    public const string PaymentCenterPage_FutureWithholdExpander = "btn_PaymentCenterPage_FutureWithholdExpander";
    /// <summary>
    /// The tooltip values on this screen use the btn_ tag and end in ToolTip with a capital T. The
    /// withhold tooltip's ContactUs value adds a segment before ToolTipContactUs.
    /// </summary>
    public const string PaymentCenterPage_ToolTip_PaymentType = "btn_PaymentCenterPage_PaymentTypeToolTip";
    public const string PaymentCenterPage_ToolTip_PaymentWithholdType = "btn_PaymentCenterPage_PaymentWithholdTypeToolTip";
    public const string PaymentCenterPage_ToolTip_PaymentWithholdTypeContactUs = "btn_PaymentCenterPage_PaymentWithholdType_ToolTipContactUs";
    /// <summary>
    /// AutoPay, ManageWallet, Continue and Payment are four separate button values with no card
    /// segment.
    /// </summary>
    public const string PaymentCenterPage_Button_AutoPay = "btn_PaymentCenterPage_AutoPay";
    public const string PaymentCenterPage_Button_ManageWallet = "btn_PaymentCenterPage_ManageWallet";
    public const string PaymentCenterPage_Button_Continue = "btn_PaymentCenterPage_Continue";
    public const string PaymentCenterPage_Button_Payment = "btn_PaymentCenterPage_Payment";
    public const string PaymentCenterPage_Label_OpenInvoice = "btn_PaymentCenterPage_OpenInvoice_Icon";
    public const string PaymentCenterPage_Icon_OpenInvoice = "btn_PaymentCenterPage_OpenInvoice_Label";
    public const string PaymentCenterPage_Button_PaymentHistoryTooltip = "btn_PaymentCenterPage_PaymentHistoryTooltip";
    public const string PaymentCenterPage_Button_PaymentChipView = "btn_PaymentCenterPage_PaymentChipView";

    public const string MultiPaymentCenterPage_Page = "pg_MultiPaymentCenterPage";
    public const string MultiPaymentCenterPage_Button_Back = "btn_MultiPaymentCenterPage_Back";
    public const string MultiPaymentCenterPage_Button_Payments = "btn_MultiPaymentCenterPage_Payments";
    /// <summary>
    /// This payment-type tooltip carries the MultiPaymentCenterPage segment, so it never equals the
    /// single payment screen's tooltip value.
    /// </summary>
    public const string MultiPaymentCenterPage_ToolTip_PaymentType = "btn_MultiPaymentCenterPage_PaymentTypeToolTip";

    public const string PreventiveCareRemindersPage_Page = "pg_PreventiveCareRemindersPage";
    public const string PreventiveCareRemindersPage_Button_Back = "btn_PreventiveCareRemindersPage_Back";
    /// <summary>
    /// Template whose value reads MemberItem even though the name says MemberSelected. Filled with
    /// 0, it gives btn_PreventiveCareRemindersPage_MemberItem_0.
    /// </summary>
    public const string PreventiveCareRemindersPage_Button_MemberSelected = "btn_PreventiveCareRemindersPage_MemberItem_{0}";

    public const string PreventiveCareRemindersDetailsPage_Page = "pg_PreventiveCareRemindersDetailsPage";
    public const string PreventiveCareRemindersDetailsPage_Button_Back = "btn_PreventiveCareRemindersDetailsPage_Back";
    public const string PreventiveCareRemindersDetailsPage_Button_OpenDoctorFacilitySearch = "btn_PreventiveCareRemindersDetailsPage_OpenDoctorFacilitySearch";
    /// <summary>
    /// Template for one provider row. Filled with 5, it gives
    /// btn_PreventiveCareRemindersDetailsPage_ProviderItem_5.
    /// </summary>
    public const string PreventiveCareRemindersDetailsPage_Button_ProviderSelected = "btn_PreventiveCareRemindersDetailsPage_ProviderItem_{0}";

    public const string VirtualCareTypeDetailsPage_Page = "pg_VirtualCareTypeDetails";
    public const string VirtualCareTypeDetailsPage_Button_Back = "btn_VirtualCareTypeDetails_Back";
    /// <summary>
    /// The four templates here put the slot in the middle. Filled with 2, this one gives
    /// btn_VirtualCareTypeDetails_2_StartWithMyVisit. The same argument used on all four yields
    /// strings that share the btn_VirtualCareTypeDetails_2_ prefix.
    /// </summary>
    public const string VirtualCareTypeDetailsPage_Button_StartWithMyVisit = "btn_VirtualCareTypeDetails_{0}_StartWithMyVisit";
    public const string VirtualCareTypeDetailsPage_Button_ScheduleVisit = "btn_VirtualCareTypeDetails_{0}_ScheduleVisit";
    public const string VirtualCareTypeDetailsPage_Button_VirtualCostTooltip = "btn_VirtualCareTypeDetails_{0}_VirtualCostTooltip";
    public const string VirtualCareTypeDetailsPage_Button_Secondary = "btn_VirtualCareTypeDetails_{0}_Secondary";
}
