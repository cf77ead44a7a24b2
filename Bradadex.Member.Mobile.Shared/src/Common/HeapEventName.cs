/*
 * Defines the fixed event-name texts the mobile member app uses for page views, clicks, field
 * changes and snackbar displays, grouped by screen. Nearly every text has the shape 'Area (Mobile)
 * - Action - Target'; for example 'Claims (Mobile) - Click - Claim' splits on ' - ' into area
 * 'Claims (Mobile)', action 'Click' and target 'Claim'. Readers of a constant get its text, never
 * its field name, so renaming a field keeps the event the same while editing the text makes a new
 * name. Because the members are const, C# copies each value into the code that reads it at compile
 * time, so an edited value reaches another assembly only after that assembly is rebuilt. Several
 * fields carry identical text, so they name one event. The class has no state and no methods, so
 * there is no call order to keep.
 */
namespace Bradadex.Member.Mobile.Common
{
    /// <summary>
    /// Heap Event names
    /// </summary>
    public static class HeapEventName
    {
        // ---------------------- Navigation/Header -----------------------------
        public const string TabBarMobileClickHomeTab = "TabBar (Mobile) - Click - Home Tab";
        /// <summary>
        /// Tab bar clicks come one constant per tab, and the texts differ only in the target, such
        /// as 'Virtual Care Tab' here and 'Home Tab' just above. A new tab needs its own constant
        /// with the same 'TabBar (Mobile) - Click -' lead. The home tab text above is repeated word
        /// for word by TabBarClickHomeTab in the home page group, so both fields give one event
        /// name, and editing only one of them splits that event in two.
        /// </summary>
        public const string TabBarMobileClickVirtualCareTab = "TabBar (Mobile) - Click - Virtual Care Tab";
        /// <summary>
        /// The area part of this text is 'TabBar (Mobile)', not the 'IDCards (Mobile)' area of the
        /// ID card screen. A tab bar click on the ID card tab therefore groups with the other tab
        /// clicks, not with the ID card screen events further down.
        /// </summary>
        public const string TabBarMobileClickIDCardTab = "TabBar (Mobile) - Click - ID Card Tab";
        /// <summary>
        /// This is the claims entry from the tab bar only. MenuMobileClickClaims and
        /// LandingMobileClickClaimsButton reach the same screen with the areas 'Menu (Mobile)' and
        /// 'Landing (Mobile)', so each way into claims keeps its own name.
        /// </summary>
        public const string TabBarMobileClickClaimsTab = "TabBar (Mobile) - Click - Claims Tab";
        /// <summary>
        /// The target reads 'Menu tab' exactly as written. Event names are plain strings, and an
        /// ordinal comparison, the default for C# string equality, treats case as significant, so a
        /// change to the casing here produces a different name.
        /// </summary>
        public const string TabBarMobileClickMenutab = "TabBar (Mobile) - Click - Menu tab";

        /// <summary>
        /// Header events use the area 'Header (Mobile)', although their field names leave out the
        /// word Mobile. The platform tag is carried by the text, not by the field name.
        /// </summary>
        public const string HeaderClickInboxButton = "Header (Mobile) - Click - Inbox Button";
        /// <summary>
        /// This header menu button is kept apart from TabBarMobileClickMenutab, so a menu opened
        /// from the header and one opened from the tab bar report different names.
        /// </summary>
        public const string HeaderClickMenuButton = "Header (Mobile) - Click - Menu Button";

        // ---------------------- Landing -----------------------------
        public const string LandingMobileViewLandingPage = "Landing (Mobile) - View - Landing Page";    
        /// <summary>
        /// Each shortcut on the landing screen has its own constant, so one destination reached
        /// from landing, the menu or the tab bar reports under a different area each time. For
        /// example, doctor search from here is 'Landing (Mobile) - Click - Doctor Search', and from
        /// the menu it is 'Menu (Mobile) - Click - Doctor Search'.
        /// </summary>
        public const string LandingMobileClickVirtualCareButton = "Landing (Mobile) - Click - Virtual Care Button";
        public const string LandingMobileClickDoctorSearch = "Landing (Mobile) - Click - Doctor Search";
        /// <summary>
        /// The claims button on landing differs from the tab bar and menu claims entries only by
        /// its area and by the word 'Button' in its target.
        /// </summary>
        public const string LandingMobileClickClaimsButton = "Landing (Mobile) - Click - Claims Button";
        public const string LandingMobileClickIDCardsButton = "Landing (Mobile) - Click - ID Cards Button";
        /// <summary>
        /// The deductibles button text uses the 'Landing (Mobile)' area. The menu's deductibles
        /// entry is 'Deductibles and Limits' under 'Menu (Mobile)', so the two never match by
        /// target alone.
        /// </summary>
        public const string LandingMobileClickDeductiblesButton = "Landing (Mobile) - Click - Deductibles Button";
        public const string LandingMobileClickProfileButton = "Landing (Mobile) - Click - Profile Button";
        /// <summary>
        /// Article link and article title are separate clicks, so a tap on the title and a tap on
        /// the link are counted as two different events.
        /// </summary>
        public const string LandingMobileClickArticleLink = "Landing (Mobile) - Click - Article Link";
        public const string LandingMobileClickArticleTitle = "Landing (Mobile) - Click - Article Title";
        /// <summary>
        /// The field name says payment center, but the text's target is 'Menu Payments'. This text
        /// differs from MenuPaymentCenter only in its area part, 'Landing (Mobile)' against 'Menu
        /// (Mobile)'. Search for this event by its text, not by its field name.
        /// </summary>
        public const string LandingMobileClickPaymentCenter = "Landing (Mobile) - Click - Menu Payments";
        /// <summary>
        /// This is the 'Multi' partner of the constant above. Its text is that text plus ' Multi',
        /// so the two payment choices on landing can be told apart by the final word.
        /// </summary>
        public const string LandingMobileClickPaymentCenterMulti = "Landing (Mobile) - Click - Menu Payments Multi";
        public const string LandingMobileClickContactUs = "Landing (Mobile) - Click - Contact Us";
        public const string LandingMobileClickPaymentsButton = "Landing (Mobile) - Click - Payments Button";
        /// <summary>
        /// The target carries the label 'CHP HoH' as written. Together with
        /// LandingMobileClickCHPHoHDocumentCenterButton below, these are the landing texts whose
        /// target contains that label.
        /// </summary>
        public const string LandingMobileClickCHPHoHProfileButton = "Landing (Mobile) - Click - CHP HoH Profile Button";
        /// <summary>
        /// Landing modal events form a set: one View when the modal shows, then one Click per
        /// control in it (close, phone number and email). For example, 50 views and 35 close clicks
        /// mean 15 displays ended some other way than the close button.
        /// </summary>
        public const string LandingMobileViewModal = "Landing (Mobile) - View - Modal";
        public const string LandingMobileClickModalCloseButton = "Landing (Mobile) - Click - Modal Close Button";
        public const string LandingMobileClickModalPhoneNumber = "Landing (Mobile) - Click - Modal Phone Number";
        /// <summary>
        /// The field name ends in Email, but the text ends in 'Modal Email Link'. The text is what
        /// identifies the event.
        /// </summary>
        public const string LandingMobileClickModalEmail = "Landing (Mobile) - Click - Modal Email Link";
        public const string LandingMobileClickCHPHoHDocumentCenterButton = "Landing (Mobile) - Click - CHP HoH Document Center Button";
        /// <summary>
        /// The field is named SecureMessaging, but its text is in the landing area, 'Landing
        /// (Mobile) - Click - Secure Messaging'. The messaging screen's own events use the
        /// 'SecureMessaging (Mobile)' area further down, so this entry point stays separate from
        /// them.
        /// </summary>
        public const string SecureMessaging = "Landing (Mobile) - Click - Secure Messaging";

        // ---------------------- Doctor Search -----------------------------
        public const string DoctorSearchMobileClickSearchButton = "DoctorSearch (Mobile) - Click - Search Button";
        /// <summary>
        /// The doctor search group also has a back arrow click, a page view and a phone number
        /// click, besides the search button above. All four share the area 'DoctorSearch (Mobile)',
        /// written without a space.
        /// </summary>
        public const string DoctorSearchMobileClickBackArrowButton = "DoctorSearch (Mobile) - Click - Back Arrow Button";
        /// <summary>
        /// This page view uses the 'View' action. Its target names the page 'Find a Doctor Page',
        /// not 'Doctor Search', so a search by target has to use that wording.
        /// </summary>
        public const string DoctorSearchMobilePageView = "DoctorSearch (Mobile) - View - Find a Doctor Page";
        /// <summary>
        /// The field name begins with ActiveCoverage, but the text places this click in the
        /// 'DoctorSearch (Mobile)' area. The area in the text, not the field prefix, decides where
        /// the event groups.
        /// </summary>
        public const string ActiveCoverageDrSearchNumber = "DoctorSearch (Mobile) - Click - 1-800-TALK-BRADADEX Number";
        

        // ---------------------- Virtual Care -----------------------------
        public const string VirtualCareMobileClickBackArrowButton = "VirtualCare (Mobile) - Click - Back Arrow Button";
        /// <summary>
        /// This is the start button of the general virtual care screen. The care-type pages below
        /// (urgent, everyday, pediatric and others) each have their own start or go-to constant, so
        /// this one stands only for the general button.
        /// </summary>
        public const string VirtualCareMobileClickStartYourVisitButton = "VirtualCare (Mobile) - Click - Start Your Visit Button";
        /// <summary>
        /// Tooltip open and close are separate events so that they can be paired. This pair uses
        /// 'Virtual Care (Mobile)' with a space, while most virtual care texts use 'VirtualCare
        /// (Mobile)', so a match on the area prefix has to accept both spellings to find every
        /// virtual care event.
        /// </summary>
        public const string VirtualCareToolTipOpened = "Virtual Care (Mobile) - Click - Open Landing Page Tooltip";
        public const string VirtualCareToolTipClosed = "Virtual Care (Mobile) - Click - Close Landing Page Tooltip";
        /// <summary>
        /// The care coordinator number and the emergency call below are separate click constants
        /// with the 'VirtualCare (Mobile)' area. Each tap on one of them gives one event under its
        /// own target.
        /// </summary>
        public const string VirtualCareCallCareCoordinator = "VirtualCare (Mobile) - Click - Care Coordinator Number";
        public const string VirtualCareCall911 = "VirtualCare (Mobile) - Click - Call 911";
        /// <summary>
        /// There are two different error views. One target names an SSO error screen, and
        /// VirtualCareUserErrorView names a user error screen, so the two failure screens are
        /// counted apart.
        /// </summary>
        public const string VirtualCareErrorView = "VirtualCare (Mobile) - View - SSO Error Screen";
        public const string VirtualCareUserErrorView = "VirtualCare (Mobile) - View - User Error Screen";
        /// <summary>
        /// The close button for virtual care is a Click in the 'VirtualCare (Mobile)' area. It is
        /// separate from the back arrow constant at the top of this group.
        /// </summary>
        public const string VirtualCareClickCloseVirtualCare = "VirtualCare (Mobile) - Click - Close Virtual Care Button";
        /// <summary>
        /// This is the only text in this class whose action part is 'Event' instead of View, Click
        /// or Change. Any breakdown by action needs a fourth bucket for it.
        /// </summary>
        public const string VirtualCareIntakeFormCompleteEvent = "VirtualCare (Mobile) - Event - Intake Form Complete";

        /// <summary>
        /// The everyday care choice buttons are five constants, one per choice: a start button, a
        /// medical question, a medication request, a lab test request and a not-sure option. Every
        /// one of them is a Click in the 'VirtualCare (Mobile)' area.
        /// </summary>
        public const string VirtualCareEverydayCareStartWithGalileoButton = "VirtualCare (Mobile) - Click - Start with Galileo Button";
        /// <summary>
        /// The field name runs 'AskaMedicalQuestion' together, while the text target is just
        /// 'Medical Question Button'. Go by the text when looking for this event.
        /// </summary>
        public const string VirtualCareEverydayCareAskaMedicalQuestionButton = "VirtualCare (Mobile) - Click - Medical Question Button";
        public const string VirtualCareEverydayCareRequestaMedicationButton = "VirtualCare (Mobile) - Click - Request a Medication Button";
        public const string VirtualCareEverydayCareRequestaLabTestButton = "VirtualCare (Mobile) - Click - Request a Lab Test Button";
        /// <summary>
        /// The field says ImNotSure, while the text target is 'Not Sure Button'.
        /// </summary>
        public const string VirtualCareEverydayCareImNotSureButton = "VirtualCare (Mobile) - Click - Not Sure Button";

        /// <summary>
        /// The member selector for consultations has a page view, a selection click and a back
        /// click, plus tooltip open and close pairs. The summaries selector further down mirrors
        /// the first three, so selection clicks divided by page views can be compared across the
        /// two flows; for example, 30 selections over 60 views is one half.
        /// </summary>
        public const string VirtualCareMemberSelectorConsultationPage = "VirtualCare (Mobile) - View - Member Selector Consultation Page";
        public const string VirtualCareMemberSelectorConsultationSelection = "VirtualCare (Mobile) - Click - Member Selector Consultation Selection";
        public const string VirtualCareMemberSelectorConsultationBackButton = "VirtualCare (Mobile) - Click - Member Selector Consultation Back Button";
        /// <summary>
        /// The selector has two tooltips, consult and after-visit, each with an open constant here
        /// and a close constant below. The tooltip texts shorten 'Consultation' to 'Consult'.
        /// </summary>
        public const string VirtualCareMemberSelectorConsultationTooltipOpen = "VirtualCare (Mobile) - Click - Member Selector Consult Tooltip Open";
        public const string VirtualCareMemberSelectorAfterVisitTooltipOpen = "VirtualCare (Mobile) - Click - Member Selector After-Visit Tooltip Open";
        /// <summary>
        /// These are the close partners of the two opens above. Because open and close are distinct
        /// names, 12 opens and 9 closes of one tooltip mean 3 opens had no matching close event.
        /// </summary>
        public const string VirtualCareMemberSelectorConsultationTooltipClose = "VirtualCare (Mobile) - Click - Member Selector Consult Tooltip Close";
        public const string VirtualCareMemberSelectorAfterVisitTooltipClose = "VirtualCare (Mobile) - Click - Member Selector After-Visit Tooltip Close";

        /// <summary>
        /// The summaries selector has the same three events as the consultation selector: page
        /// view, selection and back button. Only the word 'Summaries' in place of 'Consultation'
        /// tells them apart.
        /// </summary>
        public const string VirtualCareMemberSelectorSummariesPage = "VirtualCare (Mobile) - View - Member Selector Summaries Page";
        public const string VirtualCareMemberSelectorSummariesSelection = "VirtualCare (Mobile) - Click - Member Selector Summaries Selection";
        public const string VirtualCareMemberSelectorSummariesBackButton = "VirtualCare (Mobile) - Click - Member Selector Summaries Back Button";

        /// <summary>
        /// The target 'Virtual Care View' has a Click action. The view of the virtual care landing
        /// page itself is the separate VirtualCareMobileViewLandingPage below.
        /// </summary>
        public const string VirtualCareMobileClickVirtualCareView = "VirtualCare (Mobile) - Click - Virtual Care View";
        /// <summary>
        /// The discharge summaries button is a separate click from the after-visit summaries button
        /// of the landing cards, VirtualCareMobileClickSummariesButton, whose target names urgent
        /// care after-visit summaries.
        /// </summary>
        public const string VirtualCareMobileClickViewDischargeSummariesButton = "VirtualCare (Mobile) - Click - View Discharge Summaries Button";

        /// <summary>
        /// The phone number page has one view plus back, field entry and continue clicks. All four
        /// field names begin with 'VirtualCareMobileView', but only this first text uses the View
        /// action; the other three texts are Clicks.
        /// </summary>
        public const string VirtualCareMobileViewPhoneNumberPage = "VirtualCare (Mobile) - View - Phone Number Page";
        public const string VirtualCareMobileViewPhoneNumberBackButton = "VirtualCare (Mobile) - Click - Phone Number Back Button";
        /// <summary>
        /// The field entry is recorded with the Click action. Other screens use the Change action
        /// for an edited value, so this name records a tap on the field, not a change of its
        /// content.
        /// </summary>
        public const string VirtualCareMobileViewPhoneNumberFieldEntry = "VirtualCare (Mobile) - Click - Phone Number Field Entry";
        public const string VirtualCareMobileViewPhoneNumberContinueButton = "VirtualCare (Mobile) - Click - Phone Number Continue Button";

        /// <summary>
        /// The error page group is named with SYTANIX as written. It has a page view and a customer
        /// care link click, and the find-a-doctor link between them carries no SYTANIX label in its
        /// text.
        /// </summary>
        public const string VirtualCareMobileViewSYTANIXErrorPage = "VirtualCare (Mobile) - View - SYTANIX Error Page";
        public const string VirtualCareMobileClickFindADoctorToolLink = "VirtualCare (Mobile) - Click - Find a Doctor Tool Link";
        public const string VirtualCareMobileClickSYTANIXErrorCustomerCareLink = "VirtualCare (Mobile) - Click - SYTANIX Error Customer Care Link";

        /// <summary>
        /// The virtual care landing page view comes first, then one click constant per care card.
        /// Each card has its own name, so clicks can be counted per card: urgent, everyday and
        /// pediatric here, and more cards just below.
        /// </summary>
        public const string VirtualCareMobileViewLandingPage = "VirtualCare (Mobile) - View - Virtual Care Landing Page";
        public const string VirtualCareMobileClickUrgentCareCard = "VirtualCare (Mobile) - Click - Urgent Care Card";
        public const string VirtualCareMobileClickEverydayCareCard = "VirtualCare (Mobile) - Click - Everyday Health Care Card";
        public const string VirtualCareMobileClickPediatricCareCard = "VirtualCare (Mobile) - Click - Pediatric and Adolescent Care Card";
        /// <summary>
        /// The field says SummariesButton, but the text target is the urgent care after-visit
        /// summaries button on the landing page.
        /// </summary>
        public const string VirtualCareMobileClickSummariesButton = "VirtualCare (Mobile) - Click - Urgent Care After-Visit Summaries Button";

        /// <summary>
        /// This is a second set of care cards. Every text here ends in 'Card' after a Click action,
        /// the same form as the set above, so a new card follows the pattern 'VirtualCare (Mobile)
        /// - Click - &lt;name&gt; Card'.
        /// </summary>
        public const string VirtualCareMobileClickBehavioralHealthCareCard = "VirtualCare (Mobile) - Click - Behavioral Health Care Card";
        public const string VirtualCareMobileClickNutritionDietCareCard = "VirtualCare (Mobile) - Click - Nutrition and Diet Card";
        public const string VirtualCareMobileClickPregnancyDoulaSupportCard = "VirtualCare (Mobile) - Click - Pregnancy Doula Support Card";
        public const string VirtualCareMobileClickMenopauseCareCard = "VirtualCare (Mobile) - Click - Menopause Care Card";
        /// <summary>
        /// The field says IntegratedPrimary, while the text target is 'Primary Care Card'.
        /// </summary>
        public const string VirtualCareMobileClickIntegratedPrimaryCard = "VirtualCare (Mobile) - Click - Primary Care Card";

        /// <summary>
        /// From here on, each care type has a page view and a start, schedule or go-to button.
        /// Button clicks divided by page views give a conversion per type; for example, 40 start
        /// clicks over 200 views is 20 percent.
        /// </summary>
        public const string UrgentCarePageView = "VirtualCare (Mobile) - View - Urgent Care Page";
        /// <summary>
        /// The urgent care start text ends in 'Start Your Visit Button', the same button wording as
        /// the general start button, and the 'Urgent Care' part of the target tells them apart.
        /// </summary>
        public const string UrgentCareStartVisit = "VirtualCare (Mobile) - Click - Urgent Care Start Your Visit Button";

        /// <summary>
        /// For the everyday care page, the start event's text says 'Talk to Doctor Button',
        /// although the field is named StartVisit.
        /// </summary>
        public const string EverydayCarePageView = "VirtualCare (Mobile) - View - Everyday Health Care Page";
        public const string EverydayCareStartVisit = "VirtualCare (Mobile) - Click - Everyday Health Care Talk to Doctor Button";

        /// <summary>
        /// The pediatric and adolescent pair follows the view-then-start form. Its target repeats
        /// the full care name, 'Pediatric and Adolescent Care'.
        /// </summary>
        public const string PediatricAdolescentPageView = "VirtualCare (Mobile) - View - Pediatric and Adolescent Care Page";
        public const string PediatricAdolescentStartVisit = "VirtualCare (Mobile) - Click - Pediatric and Adolescent Care Start Your Visit Button";

        /// <summary>
        /// In the behavioral health pair, the button constant is declared before the view constant,
        /// unlike its neighbours. The order in which constants are declared has no effect on their
        /// values.
        /// </summary>
        public const string BehavioralHealthStartVisit = "VirtualCare (Mobile) - Click - Behavioral Health Care Start With MyVisitNow Button";
        public const string BehavioralHealthView = "VirtualCare (Mobile) - View - Behavioral Health Care Page";

        /// <summary>
        /// The nutrition and diet page has a view and a start button whose text, like the
        /// behavioral health start above, ends in a 'Start With ... Button' target.
        /// </summary>
        public const string NutritionDietPageView = "VirtualCare (Mobile) - View - Nutrition and Diet Page";
        public const string NutritionDietStartVisit = "VirtualCare (Mobile) - Click - Nutrition and Diet Start With MyVisitNow Button";

        /// <summary>
        /// The pregnancy doula page uses 'Schedule Visit Button' as its button target, not a start
        /// or go-to wording.
        /// </summary>
        public const string PregnancyDoulaPageView = "VirtualCare (Mobile) - View - Pregnancy Doula Support Page";
        public const string PregnancyDoulaScheduleVisit = "VirtualCare (Mobile) - Click - Pregnancy Doula Support Schedule Visit Button";

        /// <summary>
        /// These field names begin with Pregnancy, while the texts name 'Menopause Care'. The text
        /// is the identifier, so a search for menopause events finds both.
        /// </summary>
        public const string PregnancyMenopauseCarePageView = "VirtualCare (Mobile) - View - Menopause Care Page";
        public const string PregnancyMenopauseCareGoToElektraButton = "VirtualCare (Mobile) - Click - Menopause Care Go to Elektra Button";

        /// <summary>
        /// This is the secondary page tooltip pair and its back arrow. As with the landing tooltip
        /// pair above, the two tooltip texts use 'Virtual Care (Mobile)' with a space, while the
        /// back arrow uses 'VirtualCare (Mobile)'.
        /// </summary>
        public const string SecondaryVirtualCareOpenTooltip = "Virtual Care (Mobile) - Click - Open Secondary Page Tooltip";
        public const string SecondaryVirtualCareCloseTooltip = "Virtual Care (Mobile) - Click - Close Secondary Page Tooltip";
        public const string SecondaryVirtualCareBackArrow = "VirtualCare (Mobile) - Click - Secondary Page Back Arrow";

        /// <summary>
        /// The women's health page view's target is 'Women's Health Page'. The apostrophe is part
        /// of the text, so it needs no escaping inside a C# string literal.
        /// </summary>
        public const string WomensHealthPageView = "VirtualCare (Mobile) - View - Women's Health Page";
        /// <summary>
        /// This is a behavioral health page view with the target 'Behavioral Health Page'.
        /// BehavioralHealthView above has the target 'Behavioral Health Care Page', so the two are
        /// separate events.
        /// </summary>
        public const string VirtualCareBehavioralHealthPageView = "VirtualCare (Mobile) - View - Behavioral Health Page";
        public const string VirtualCareBehavioralHealthBackClick = "VirtualCare (Mobile) - View - Behavioral Health Page Back Arrow";

        /// <summary>
        /// The field names call this page EverydayVirtualCare, while the text names it '24/7 Care
        /// Page'. The slash is part of the text, so any splitting of these names should be done on
        /// ' - ', not on '/'.
        /// </summary>
        public const string EverydayVirtualCarePageView = "VirtualCare (Mobile) - View - 24/7 Care Page";

        public const string EverydayVirtualCarePageViewBackButton = "VirtualCare (Mobile) - View - 24/7 Care Page Back Arrow";
        public const string WomensHealthPageBackArrow = "VirtualCare (Mobile) - View - Women's Health Page Back Arrow";

        /// <summary>
        /// Named third-party cards on the virtual care screens have one click constant each. Only
        /// the name in each text changes, so a new option needs a new constant in the same 'Click -
        /// &lt;name&gt; Card' form.
        /// </summary>
        public const string VirtualCareClickAptiCard = "VirtualCare (Mobile) - Click - Apti Card";
        public const string VirtualCareClickBraveCard = "VirtualCare (Mobile) - Click - Brave Card";
        public const string VirtualCareClickValeraCard = "VirtualCare (Mobile) - Click - Valera Card";
        public const string VirtualCareClickAmwellCard = "VirtualCare (Mobile) - Click - Amwell Behavioral Health Card";
        public const string VirtualCareArrayCard = "VirtualCare (Mobile) - Click - Array Card";
        public const string VirtualCareMobileCharlieCardClick = "VirtualCare (Mobile) - Click - Charlie Card";
        public const string VirtualCareMobileOpheliaCardClick = "VirtualCare (Mobile) - Click - Ophelia Card";

        /// <summary>
        /// From here, each third-party option has a page view and a go-to button, with the view
        /// declared first and the button second, one pair per option.
        /// </summary>
        public const string VirtualCareMobileOpheliaPageView = "VirtualCare (Mobile) - View - Ophelia Page";
        public const string VirtualCareClickGotoOpheliaButton = "VirtualCare (Mobile) - Click - Go to Ophelia Button";

        public const string VirtualCareViewArrayPage = "VirtualCare (Mobile) - View - Array Page";
        public const string VirtualCareClickGotoArrayButton = "VirtualCare (Mobile) - Click - Go to Array Button";

        public const string VirtualCareMobileCharliePageView = "VirtualCare (Mobile) - View - Charlie Page";
        public const string VirtualCareMobileCharlieClickGoToButton = "VirtualCare (Mobile) - Click - Go to Charlie Button";

        public const string VirtualCareViewAptiPage = "VirtualCare (Mobile) - View - Apti Page";
        public const string VirtualCareClickGotoAptiButton = "VirtualCare (Mobile) - Click - Go to Apti Button";

        public const string VirtualCareViewValeraPage = "VirtualCare (Mobile) - View - Valera Page";
        public const string VirtualCareClickGoToValeraButton = "VirtualCare (Mobile) - Click - Go to Valera Button";

        public const string VirtualCareViewBravePage = "VirtualCare (Mobile) - View - Brave Page";
        public const string VirtualCareClickGotoBraveButton = "VirtualCare (Mobile) - Click - Go to Brave Button";

        /// <summary>
        /// This pair's button target is a schedule-visit button, not a 'Go to' button like the
        /// other pairs around it.
        /// </summary>
        public const string VirtualCareViewAmwellBehavioralHealthPage = "VirtualCare (Mobile) - View - Amwell Behavioral Health Page";
        public const string VirtualCareClickAmwellBehavioralHealthScheduleVisitButton = "VirtualCare (Mobile) - Click - Amwell Behavioral Health Schedule Visit Button";

        /// <summary>
        /// The lobby page view has the target 'Virtual Care Lobby Page'. It is a different page
        /// view from VirtualCareMobileViewLandingPage.
        /// </summary>
        public const string VirtualCareMobileViewVirtualCareLobbyPage = "VirtualCare (Mobile) - View - Virtual Care Lobby Page";

        /// <summary>
        /// There are four category cards on the lobby: 24/7 care, behavioral health, women's health
        /// and nutrition. Each is a Click whose target ends in 'Category Card', which keeps them
        /// apart from the single-option cards above, whose targets end in 'Card' only.
        /// </summary>
        public const string VirtualCareMobileEverydayCareCategoryCardClick = "VirtualCare (Mobile) - Click - 24/7 Care Category Card";
        public const string VirtualCareMobileBehavioralHealthCategoryCardClick = "VirtualCare (Mobile) - Click - Behavioral Health Category Card";
        public const string VirtualCareMobileWomensHealthCategoryCardClick = "VirtualCare (Mobile) - Click - Women's Health Category Card";
        public const string VirtualCareMobileNutritionCategoryCardClick = "VirtualCare (Mobile) - Click - Nutrition Category Card";

        /// <summary>
        /// The lactation page has a view and a go-to button in the same form as the option pairs
        /// above.
        /// </summary>
        public const string VirtualCareMobileAmwellLactationPageView = "VirtualCare (Mobile) - View - Amwell Lactation Page";
        public const string VirtualCareMobileGotoAmwellLactationButton = "VirtualCare (Mobile) - Click - Go to Amwell Lactation Button";

        /// <summary>
        /// The CLS page view and go-to button are used as written and follow the same
        /// view-then-button form.
        /// </summary>
        public const string VirtualCareCLSPageView = "VirtualCare (Mobile) - View - CLS Page";
        public const string VirtualCareClickGotoCLSButton = "VirtualCare (Mobile) - Click - Go to CLS Button";
        /// <summary>
        /// This program page view is followed by a back arrow constant and three card clicks: two
        /// option cards and the program's own card.
        /// </summary>
        public const string VirtualCareLittleFootprintsPageView = "VirtualCare (Mobile) - View - Little Footprints Page";
        public const string VirtualCareLittleFootprintsPageBackArrow = "VirtualCare (Mobile) - View - Little Footprints Page Back Arrow";
        /// <summary>
        /// Card targets here leave the page name out, as in 'CLS Card'. A card click alone
        /// therefore does not say which page held the card.
        /// </summary>
        public const string VirtualCareLittleFootprintsCLSCard = "VirtualCare (Mobile) - Click - CLS Card";
        public const string VirtualCareLittleFootprintsAmwellLactationCard = "VirtualCare (Mobile) - Click - Amwell Lactation Card";
        public const string VirtualCareLittleFootprintsProgramCard = "VirtualCare (Mobile) - Click - Little Footprints Program Card";

        // ---------------------- ID Cards -----------------------------
        public const string IDCardsMobileClickBackArrowButton = "IDCards (Mobile) - Click - Back Arrow Button";
        /// <summary>
        /// The target 'Tab' carries no tab name. IDCardsMedicalTab and IDCardsDentalTab below do
        /// carry the tab in their text, so both forms exist side by side.
        /// </summary>
        public const string IDCardsMobileClickTab = "IDCards (Mobile) - Click - Tab";
        public const string IDCardsMobileClickMedicalIDCard = "IDCards (Mobile) - Click - Medical ID Card";
        /// <summary>
        /// In the share flow, the share card click opens a modal, and the modal's cancel and
        /// continue buttons have their own constants. Their texts name them 'Modal Cancel Button'
        /// and 'Modal Continue Button', without the word Share.
        /// </summary>
        public const string IDCardsMobileClickShareCard = "IDCards (Mobile) - Click - Share Card";
        public const string IDCardsMobileClickShareCardCancel = "IDCards (Mobile) - Click - Modal Cancel Button";
        /// <summary>
        /// This field name has no 'Click' in it, but the action in its text is Click, like the
        /// cancel constant above.
        /// </summary>
        public const string IDCardsMobileShareCardContinue = "IDCards (Mobile) - Click - Modal Continue Button";
        public const string IDCardsMobileClickDentalIDCard = "IDCards (Mobile) - Click - Dental ID Card";
        /// <summary>
        /// The ID card page view uses the area 'IDCards (Mobile)'. The reload link below and the ID
        /// card events inside the region further down use 'ID Cards (Mobile)' with a space, so the
        /// two spellings sort into separate areas.
        /// </summary>
        public const string IDCardsMobileView = "IDCards (Mobile) - View - ID Cards Page";
        /// <summary>
        /// The third party vendor link click has a generic target. The card or vendor involved is
        /// not part of the text.
        /// </summary>
        public const string IDCardsThirdPartyLink = "IDCards (Mobile) - Click - Third Party Vendor Link";
        public const string IDCardsMedicalTab = "IDCards (Mobile) - Click - Medical Tab";
        public const string IDCardsDentalTab = "IDCards (Mobile) - Click - Dental Tab";
        /// <summary>
        /// The reload link uses 'ID Cards (Mobile)' with a space, unlike the rest of this group.
        /// </summary>
        public const string IdCardsReload = "ID Cards (Mobile) - Click - Reload Link";

        // ---------------------- Home Page -----------------------------
        public const string TabBarClickHomeTab = "TabBar (Mobile) - Click - Home Tab";
        /// <summary>
        /// Each tab click is followed by a view of that tab's screen. Click constants use the
        /// 'TabBar (Mobile)' area, while view constants use the tab's own area, for example
        /// 'Medical (Mobile) - View - Medical Tab', so a tab click and the view that follows land
        /// under different areas. TabBarClickHomeTab above has the same text as
        /// TabBarMobileClickHomeTab at the top of the class.
        /// </summary>
        public const string TabBarClickMedicalTab = "TabBar (Mobile) - Click - Medical Tab";
        public const string MedicalViewMedicalTab = "Medical (Mobile) - View - Medical Tab";
        public const string TabBarClickPharmacyTab = "TabBar (Mobile) - Click - Pharmacy Tab";
        public const string PharmacyViewPharmacyTab = "Pharmacy (Mobile) - View - Pharmacy Tab";
        public const string TabBarClickDentalTab = "TabBar (Mobile) - Click - Dental Tab";
        public const string DentalViewDentalTab = "Dental (Mobile) - View - Dental Tab";
        public const string TabBarClickVisionTab = "TabBar (Mobile) - Click - Vision Tab";
        public const string VisionViewVisionTab = "Vision (Mobile) - View - Vision Tab";
        public const string TabBarClickWellBeingTab = "TabBar (Mobile) - Click - Well-Being Tab";
        public const string WellBeingViewWellBeingTab = "Well-Being (Mobile) - View - Well-Being Tab";
        /// <summary>
        /// The home tab view uses the area 'Home (Mobile)', like the home tab clicks that follow,
        /// and not the 'TabBar (Mobile)' area of the tab click itself.
        /// </summary>
        public const string HomeViewHomeTab = "Home (Mobile) - View - Home Tab";
        /// <summary>
        /// The home payment card has a view-more link and a make-a-payment button. The payments
        /// screen has its own MakeAPayment constant in the 'Payments (Mobile)' area, so a payment
        /// started from home and one started on the payments screen keep different names.
        /// </summary>
        public const string HomeClickPaymentsViewMoreLink = "Home (Mobile) - Click - Payments View More Link";
        public const string HomeClickPaymentsMakeAPaymentButton = "Home (Mobile) - Click - Payments Make a Payment Button";
        /// <summary>
        /// The recent claims view-all link and the per-claim arrow button recur on the medical,
        /// dental and pharmacy tabs with the tab named in the target, such as 'Recent Medical
        /// Claims View All Link'.
        /// </summary>
        public const string HomeClickRecentClaimsViewAllLink = "Home (Mobile) - Click - Recent Claims View All Link";
        public const string HomeClickRecentClaimsArrowButton = "Home (Mobile) - Click - Recent Claims Arrow Button";
        /// <summary>
        /// The deductible card has two separate links, view-all and learn-more. The learn-more
        /// target spells out 'Deductibles and Limits'.
        /// </summary>
        public const string HomeClickDeductibleViewAllLink = "Home (Mobile) - Click - Deductible View All Link";
        public const string HomeClickDeductibleLearnMoreLink = "Home (Mobile) - Click - Learn More About Deductibles and Limits Link";
        public const string HomeClickBenefitsAndCoverageLearnMoreLink = "Home (Mobile) - Click - Learn More About Benefits and Coverage Link";
        /// <summary>
        /// The 'Manage My Plan' links exist per tab. The home versions name only 'Payments' and
        /// 'Claims' in their targets, while the medical, dental and pharmacy versions add the tab's
        /// own words.
        /// </summary>
        public const string HomeClickManageMyPlanPaymentsLink = "Home (Mobile) - Click - Manage My Plan Payments Link";
        public const string HomeClickManageMyPlanClaimsLink = "Home (Mobile) - Click - Manage My Plan Claims Link";
        /// <summary>
        /// The field name begins with HomeView, but the action in the text is Click.
        /// MedicalViewDependentPCPsClick has the same target under the 'Medical (Mobile)' area.
        /// </summary>
        public const string HomeViewDependentPCPsClick = "Home (Mobile) - Click - View Dependent PCPs";

        // ---------------------- Medical Tab -----------------------------
        public const string MedicalAccordionOpenButton = "Medical (Mobile) - Click - Accordion Open Button";
        /// <summary>
        /// Accordion open and close are separate events. The Dental, Pharmacy and Vision tabs each
        /// have a pair with the same targets, 'Accordion Open Button' and 'Accordion Close Button',
        /// told apart only by the area part.
        /// </summary>
        public const string MedicalAccordionCloseButton = "Medical (Mobile) - Click - Accordion Close Button";
        public const string MedicalVirtualUrgentCareCard = "Medical (Mobile) - Click- Virtual Urgent Care Card";
        /// <summary>
        /// The all-virtual-care-options link is a Click in the 'Medical (Mobile)' area, separate
        /// from the card click just above it.
        /// </summary>
        public const string MedicalAllVirtualCareOptionsLink = "Medical (Mobile) - Click - All Virtual Care Options Link";
        /// <summary>
        /// The medical recent-claims pair puts 'Medical' into its targets, which keeps them apart
        /// from the home tab pair with the same links.
        /// </summary>
        public const string MedicalRecentClaimsViewAllLink = "Medical (Mobile) - Click - Recent Medical Claims View All Link";
        public const string MedicalRecentClaimsArrowButton = "Medical (Mobile) - Click - Recent Medical Claims Arrow Button";
        /// <summary>
        /// Preventive care on the medical tab has a view-all link and a per-item arrow, plus a link
        /// to dependents' preventive care below.
        /// </summary>
        public const string MedicalPreventiveCareViewAllLink = "Medical (Mobile) - Click - Preventive Care View All Link";
        public const string MedicalPreventiveCareItemArrowButton = "Medical (Mobile) - Click - Preventive Care Item Arrow Button";
        public const string MedicalViewDependentPreventiveCareLink = "Medical (Mobile) - Click - View Dependent Preventive Care Link";
        /// <summary>
        /// There are three 'Manage My Plan' links on the medical tab, for claims, deductibles and
        /// limits, and medical benefits and coverage, each its own click constant.
        /// </summary>
        public const string MedicalManageMyPlanClaimsLink = "Medical (Mobile) - Click - Manage My Plan Claims Link";
        public const string MedicalManageMyPlanDeductiblesAndLimitsLink = "Medical (Mobile) - Click - Manage My Plan Deductibles and Limits Link";
        public const string MedicalManageMyPlanMedicalBenefitsAndCoverageLink = "Medical (Mobile) - Click - Manage My Plan Medical Benefits and Coverage Link";
        /// <summary>
        /// The target 'Select PCP' is used as written.
        /// </summary>
        public const string MedicalSelectPCPClicked = "Medical (Mobile) - Click - Select PCP";
        /// <summary>
        /// The member guide button click in the 'Medical (Mobile)' area has a counterpart in My
        /// Benefits, MyBenefitsViewMemberGuideClicked, whose target adds 'Medical'.
        /// </summary>
        public const string MedicalViewMemberGuideClicked = "Medical (Mobile) - Click - View Member Guide Button";
        /// <summary>
        /// This has the same target as HomeViewDependentPCPsClick, but under the 'Medical (Mobile)'
        /// area, so dependents' PCPs opened from home and from the medical tab stay separate.
        /// </summary>
        public const string MedicalViewDependentPCPsClick = "Medical (Mobile) - Click - View Dependent PCPs";

        // ---------------------- Dental Tab -----------------------------
        public const string DentalRecentClaimsViewAllLink = "Dental (Mobile) - Click - Recent Dental Claims View All Link";
        /// <summary>
        /// The manage-dental-benefits button click is separate from the My Benefits constant for
        /// the dental button inside that page's dental accordion.
        /// </summary>
        public const string DentalManageDentalBenefitsButton = "Dental (Mobile) - Click - Manage Dental Benefits Button";
        public const string DentalRecentClaimsArrowButton = "Dental (Mobile) - Click - Recent Dental Claims Arrow Button";
        public const string DentalManageMyPlanDentalBenefitsAndCoverageLink = "Dental (Mobile) - Click - Manage My Plan Dental Benefits and Coverage Link";
        public const string DentalManageMyPlanClaimsLink = "Dental (Mobile) - Click - Manage My Plan Claims Link";
        /// <summary>
        /// These are the dental accordion open and close constants, whose targets match the medical
        /// and vision ones; only 'Dental (Mobile)' in the area tells them apart.
        /// </summary>
        public const string DentalAccordionOpen = "Dental (Mobile) - Click - Accordion Open Button";
        public const string DentalAccordionClose = "Dental (Mobile) - Click - Accordion Close Button";

        // ---------------------- Pharmacy Tab -----------------------------
        public const string PharmacyServiceCategoryOpened = "Pharmacy (Mobile) - Click - Accordion Open Button";
        /// <summary>
        /// The field names say ServiceCategory, but the texts are the generic accordion open and
        /// close targets in the 'Pharmacy (Mobile)' area. Counts of accordion use per tab therefore
        /// have to be filtered by area.
        /// </summary>
        public const string PharmacyServiceCategoryClosed = "Pharmacy (Mobile) - Click - Accordion Close Button";
        /// <summary>
        /// The field name mentions a vendor, but the text's target is 'Manage Prescriptions
        /// Button'. The same button under My Benefits has its own constant with the 'MyBenefits
        /// (Mobile)' area and a 'Pharmacy' prefix on the target.
        /// </summary>
        public const string PharmacyServiceCategoryCVSButtonClicked = "Pharmacy (Mobile) - Click - Manage Prescriptions Button"; 
        /// <summary>
        /// The drug cost and pharmacy search card on the pharmacy tab is one of three ways into
        /// that search. The menu and the care drawer each have their own constants for it.
        /// </summary>
        public const string DrugCostPharmacySearchCardClicked = "Pharmacy (Mobile) - Click - Drug Cost and Pharmacy Search Card";
        public const string PharmacyGetHelpWithPrescriptionsCardTapped = "Pharmacy (Mobile) - Click - Get Help With Prescriptions Card";
        /// <summary>
        /// The pharmacy recent-claims links add 'Pharmacy' to their targets, as the medical and
        /// dental ones add their tab names.
        /// </summary>
        public const string RecentPharmacyClaimsViewAllClicked = "Pharmacy (Mobile) - Click - Recent Pharmacy Claims View All Link";
        public const string RecentPharmacyClaimsArrowButton = "Pharmacy (Mobile) - Click - Recent Pharmacy Claims Arrow Button";
        public const string PharmacyClickManageMyPlanClaimsLink = "Pharmacy (Mobile) - Click - Manage My Plan Claims Link";
        public const string PharmacyManageMyPlanBenefitsAndCoverageLink = "Pharmacy (Mobile) - Click - Manage My Plan Pharmacy Benefits and Coverage Link";
        /// <summary>
        /// Pharmacy selection, call, directions and update clicks on this tab parallel the drug
        /// cost search's call, directions and update constants. The 'DrugCost/PharmacySearch
        /// (Mobile)' area keeps those apart.
        /// </summary>
        public const string PharmacySelectPharmacy = "Pharmacy (Mobile) - Click - Select Pharmacy";
        public const string PharmacyClickCallPharmacyButton = "Pharmacy (Mobile) - Click - Call Pharmacy";
        public const string PharmacyClickGetPharmacyDirectionsButton = "Pharmacy (Mobile) - Click - Get Pharmacy Directions";
        public const string PharmacyClickUpdatePharmacyButton = "Pharmacy (Mobile) - Click - Update Pharmacy";
        /// <summary>
        /// The 'Other FAQ Link' click sits in the pharmacy area. The pharmacy FAQ page's own events
        /// begin with PharmacyFAQPageView below.
        /// </summary>
        public const string PharmacyOtherFAQLink = "Pharmacy (Mobile) - Click - Other FAQ Link";
        /// <summary>
        /// The view-more medications button is a Click separate from the medication history page
        /// view, which has its own View constant further down.
        /// </summary>
        public const string PharmacyViewMoreMedicationClicked = "Pharmacy (Mobile) - Click - View More Medications Button";
        /// <summary>
        /// The claim details and refill buttons exist twice: here on the pharmacy tab, and under
        /// Medication History below, where the target carries a 'Medication History - ' prefix.
        /// </summary>
        public const string PharmacyClickClaimDetailsButton = "Pharmacy (Mobile) - Click - Claim Details Button";
        public const string PharmacyClickRefillViaCVSButton = "Pharmacy (Mobile) - Click - Refill via CVS Button";
        /// <summary>
        /// The my-medication accordion has its own open and close pair, separate from the generic
        /// pharmacy accordion pair above.
        /// </summary>
        public const string PharmacyClickMyMedicationAccordionOpenButton = "Pharmacy (Mobile) - Click - My Medication Accordion Open Button";
        public const string PharmacyClickMyMedicationAccordionCloseButton = "Pharmacy (Mobile) - Click - My Medication Accordion Close Button";
        /// <summary>
        /// The field name says ArrowButton, but the text target is 'Manage My Plan My Formulary
        /// Link'.
        /// </summary>
        public const string PharmacyClicMyFormularyArrowButton = "Pharmacy (Mobile) - Click - Manage My Plan My Formulary Link";

        /// <summary>
        /// The pharmacy FAQ page has a view, a back click, one link and four numbered accordions,
        /// Q1 to Q4, each with an open and a close constant. The number is fixed in the text and is
        /// not taken from the position on screen at run time.
        /// </summary>
        public const string PharmacyFAQPageView = "Pharmacy (Mobile) - View - FAQ";
        public const string PharmacyFAQBackClick = "Pharmacy (Mobile) - Click - FAQ Page Back";
        public const string PharmacyFAQCvsCaremarkLinkClick = "Pharmacy (Mobile) - Click - FAQs CVS Caremark Link";
        /// <summary>
        /// Question n uses 'FAQs Qn Accordion Open' and 'FAQs Qn Accordion Close', so Q1 here and
        /// Q2 to Q4 below differ only in that digit. A fifth question would need two new constants.
        /// </summary>
        public const string PharmacyFAQQ1AccordionOpenClick = "Pharmacy (Mobile) - Click - FAQs Q1 Accordion Open";
        public const string PharmacyFAQQ1AccordionCloseClick = "Pharmacy (Mobile) - Click - FAQs Q1 Accordion Close";
        public const string PharmacyFAQQ2AccordionOpenClick = "Pharmacy (Mobile) - Click - FAQs Q2 Accordion Open";
        public const string PharmacyFAQQ2AccordionCloseClick = "Pharmacy (Mobile) - Click - FAQs Q2 Accordion Close";
        public const string PharmacyFAQQ3AccordionOpenClick = "Pharmacy (Mobile) - Click - FAQs Q3 Accordion Open";
        public const string PharmacyFAQQ3AccordionCloseClick = "Pharmacy (Mobile) - Click - FAQs Q3 Accordion Close";
        public const string PharmacyFAQQ4AccordionOpenClick = "Pharmacy (Mobile) - Click - FAQs Q4 Accordion Open";
        public const string PharmacyFAQQ4AccordionCloseClick = "Pharmacy (Mobile) - Click - FAQs Q4 Accordion Close";

        /// <summary>
        /// Pharmacy sort and filter has one page view, then apply, clear-all and close clicks, then
        /// one click per dropdown: member, prescriber, year and alpha/date.
        /// </summary>
        public const string PharmacySortAndFilterPageView = "Pharmacy (Mobile) - View - Sort and Filter Page";
        public const string PharmacySortAndFilterApplyButtonClick = "Pharmacy (Mobile) - Click - Sort and Filter Apply Button";
        public const string PharmacySortAndFilterClearAllButtonClick = "Pharmacy (Mobile) - Click - Sort and Filter Clear All Button";
        public const string PharmacySortAndFilterCloseButtonClick = "Pharmacy (Mobile) - Click - Sort and Filter Close Button";
        /// <summary>
        /// Dropdown events are Clicks. The value chosen in the dropdown is not part of any of these
        /// texts.
        /// </summary>
        public const string PharmacySortAndFilterMemberDropdown = "Pharmacy (Mobile) - Click - Sort and Filter Member Dropdown";
        public const string PharmacySortAndFilterPrescriberDropdown = "Pharmacy (Mobile) - Click - Sort and Filter Prescriber Dropdown";
        public const string PharmacySortAndFilterYearDropdown = "Pharmacy (Mobile) - Click - Sort and Filter Year Dropdown";
        public const string PharmacySortAndFilterAlphaDateDropdown = "Pharmacy (Mobile) - Click - Sort and Filter Alpha/Date Dropdown";
        /// <summary>
        /// This link click is distinct from the FAQ link constant above, whose target has 'FAQs' in
        /// front of the same words.
        /// </summary>
        public const string PharmacyCVSCaremarkLinkClick = "Pharmacy (Mobile) - Click - CVS Caremark Link";
        /// <summary>
        /// The check-order-status card click sits in the pharmacy area, separate from the care
        /// drawer and menu entries.
        /// </summary>
        public const string PharmacyCheckOrderStatusCardClick = "Pharmacy (Mobile) - Click - Check Order Status Card";

        // ---------------------- Vision Tab -----------------------------
        public const string VisionClickAccordionCloseButton = "Vision (Mobile) - Click - Accordion Close Button";
        /// <summary>
        /// The vision accordion pair lists close before open, but the declaration order has no
        /// effect; the texts match the other tabs' accordion targets under 'Vision (Mobile)'.
        /// </summary>
        public const string VisionClickAccordionOpenButton = "Vision (Mobile) - Click - Accordion Open Button";
        /// <summary>
        /// The manage-vision-benefits button click in the 'Vision (Mobile)' area has a My Benefits
        /// counterpart with the target 'Vision Manage Vision Benefits Button'.
        /// </summary>
        public const string VisionClickManageVisionBenefitsButton = "Vision (Mobile) - Click - Manage Vision Benefits Button";

        // ---------------------- Pharmacy Tab - My Formulary -------------
        public const string PharmacyMyFormularyPageView = "Pharmacy (Mobile) - View - My Formulary Page View";
        /// <summary>
        /// The my formulary screen has a view, back, a my-benefits link and a view-my-formulary
        /// click. The page view text repeats 'Page View' in its target: 'View - My Formulary Page
        /// View'.
        /// </summary>
        public const string PharmacyMyFormularyBackButtonClick = "Pharmacy (Mobile) - Click - My Formulary Back Button";
        public const string PharmacyMyFormularyMyBenefitsLinkClick = "Pharmacy (Mobile) - Click - My Formulary My Benefits Link";
        public const string PharmacyMyFormularyViewMyFormularyClick = "Pharmacy (Mobile) - Click - My Formulary View My Formulary";

        /// <summary>
        /// The medication history page view, like the my formulary view, repeats 'Page View' in its
        /// target. The medication history events that follow stay in the 'Pharmacy (Mobile)' area.
        /// </summary>
        public const string MedicationHistoryPageView = "Pharmacy (Mobile) - View - Medication History Page View";
        public const string MedicationHistoryBackButton = "Pharmacy (Mobile) - Click -  Medication History - Back Button";
        /// <summary>
        /// Each medication history target starts with 'Medication History - ', which adds a
        /// segment. Splitting this text on ' - ' gives four parts: 'Pharmacy (Mobile)', 'Click',
        /// 'Medication History' and 'Sort and Filter Button', not the usual three.
        /// </summary>
        public const string MedicationHistorySortAndFilterButton = "Pharmacy (Mobile) - Click - Medication History - Sort and Filter Button";
        /// <summary>
        /// The field names say Plus and Minus, while the texts say accordion open and close.
        /// </summary>
        public const string MedicationHistoryMyMedicationPlusButton = "Pharmacy (Mobile) - Click - Medication History - My Medication Accordion Open Button";
        public const string MedicationHistoryMyMedicationMinusButton = "Pharmacy (Mobile) - Click - Medication History - My Medication Accordion Close Button";
        /// <summary>
        /// The claim details and refill clicks from medication history repeat the pharmacy tab's
        /// targets behind the 'Medication History - ' prefix.
        /// </summary>
        public const string MedicationHistoryClaimDetailsButton = "Pharmacy (Mobile) - Click - Medication History - Claim Details Button";
        public const string MedicationHistoryRefillViaCVSButton = "Pharmacy (Mobile) - Click - Medication History - Refill via CVS Button";

        // ---------------------- My Benefits -----------------------------
        public const string MyBenefitsPageView = "MyBenefits (Mobile) - View - Page";
        /// <summary>
        /// The My Benefits page has a view and a back click, then an open and a close for each of
        /// six accordions: medical, pharmacy, dental, vision, spending accounts and other
        /// insurance.
        /// </summary>
        public const string MyBenefitsClickBackButton = "MyBenefits (Mobile) - Click - Back Button";
        /// <summary>
        /// This uses the 'Change' action for the member dropdown. Every other My Benefits entry is
        /// a Click, apart from the page View and the snackbar views below.
        /// </summary>
        public const string MyBenefitsSelectMemberDropdown = "MyBenefits (Mobile) - Change - Select Member Dropdown";
        public const string MyBenefitsMedicalAccordionOpen = "MyBenefits (Mobile) - Click - Medical Accordion Open";
        public const string MyBenefitsMedicalAccordionClose = "MyBenefits (Mobile) - Click - Medical Accordion Close";
        public const string MyBenefitsPharmacyAccordionOpen = "MyBenefits (Mobile) - Click - Pharmacy Accordion Open";
        public const string MyBenefitsPharmacyAccordionClose = "MyBenefits (Mobile) - Click - Pharmacy Accordion Close";
        /// <summary>
        /// The pharmacy manage-prescriptions button inside My Benefits adds 'Pharmacy' to its
        /// target, which keeps it apart from the pharmacy tab's constant with the same button name.
        /// </summary>
        public const string MyBenefitsPharmacyCVSButtonClicked = "MyBenefits (Mobile) - Click - Pharmacy Manage Prescriptions Button";
        public const string MyBenefitsDentalAccordionOpen = "MyBenefits (Mobile) - Click - Dental Accordion Open";
        public const string MyBenefitsDentalAccordionClose = "MyBenefits (Mobile) - Click - Dental Accordion Close";
        public const string MyBenefitsVisionAccordionOpen = "MyBenefits (Mobile) - Click - Vision Accordion Open";
        public const string MyBenefitsVisionAccordionClose = "MyBenefits (Mobile) - Click - Vision Accordion Close";
        public const string MyBenefitsSpendingAccountsAccordionOpen = "MyBenefits (Mobile) - Click - Spending Accounts Accordion Open";
        public const string MyBenefitsSpendingAccountsAccordionClose = "MyBenefits (Mobile) - Click - Spending Accounts Accordion Close";
        /// <summary>
        /// The spending accounts links are sign-in, phone number and email, each a Click whose
        /// target starts with 'Spending Accounts'.
        /// </summary>
        public const string MyBenefitsSpendingAccountsSignInLink = "MyBenefits (Mobile) - Click - Spending Accounts Sign In Link";
        public const string MyBenefitsSpendingAccountsPhoneNumberLink = "MyBenefits (Mobile) - Click - Spending Accounts Phone Number Link";
        public const string MyBenefitsSpendingAccountsEmailLink = "MyBenefits (Mobile) - Click - Spending Accounts Email Link";
        public const string MyBenefitsOtherInsuranceAccordionOpen = "MyBenefits (Mobile) - Click - Other Insurance Accordion Open";
        public const string MyBenefitsOtherInsuranceAccordionClose = "MyBenefits (Mobile) - Click - Other Insurance Accordion Close";
        /// <summary>
        /// The vision accordion's manage button has the target 'Vision Manage Vision Benefits
        /// Button'.
        /// </summary>
        public const string MyBenefitsClickVisionManageVisionBenefitsButton = "MyBenefits (Mobile) - Click - Vision Manage Vision Benefits Button";
        /// <summary>
        /// Although the field name contains 'Vision', the text is the dental benefits button,
        /// 'Dental Manage Dental Benefits Button'. The text decides which event this is.
        /// </summary>
        public const string MyBenefitsClickVisionManageDentalBenefitsButton = "MyBenefits (Mobile) - Click - Dental Manage Dental Benefits Button";
        /// <summary>
        /// The member guide button inside the medical accordion has a target that begins with
        /// 'Medical', which sets it apart from the medical tab's own member guide click.
        /// </summary>
        public const string MyBenefitsViewMemberGuideClicked = "MyBenefits (Mobile) - Click - Medical View Member Guide Button";


        // My Benefits Member Guide
        public const string MyBenefitsViewMemberGuideDownloadStartedSnackbar = "MyBenefits (Mobile) - View - Member Guide Download Started Snackbar";
        /// <summary>
        /// The member guide download snackbars run through started, completed and document view; an
        /// error snackbar offers close and contact-us, each with its own click constant. Document
        /// Center and Secure Messaging below use the same set of targets in their own areas.
        /// </summary>
        public const string MyBenefitsViewMemberGuideDownloadCompletedSnackbar = "MyBenefits (Mobile) - View - Member Guide Download Completed Snackbar";
        public const string MyBenefitsViewMemberGuideDownloadDocumentView = "MyBenefits (Mobile) - View - Member Guide Download Document View";
        public const string MyBenefitsViewMemberGuideDownloadErrorSnackbar = "MyBenefits (Mobile) - View - Member Guide Download Error Snackbar";
        /// <summary>
        /// The two click constants for the error snackbar, close and contact-us, belong only to the
        /// error case. The started and completed snackbars have view constants only.
        /// </summary>
        public const string MyBenefitsClickMemberGuideDownloadErrorSnackbarClose = "MyBenefits (Mobile) - Click - Member Guide Download Error Snackbar Close";
        public const string MyBenefitsClickMemberGuideDownloadErrorSnackbarContactUs = "MyBenefits (Mobile) - Click - Member Guide Download Error Snackbar Contact Us";

        // ---------------------- Claims -----------------------------
        //Normal User Flow
        public const string ClaimsMobileClickBackArrowButton = "Claims (Mobile) - Click - Back Arrow Button";
        /// <summary>
        /// The 'ADL Link' click is used as written. LoadAdlDoc further down is the view of an 'ADL
        /// Load Screen' in the same Claims area.
        /// </summary>
        public const string ClaimsMobileClickADL = "Claims (Mobile) - Click - ADL Link";

        //Filter & Sort
        public const string ClaimsMobileChangeSearchInput = "Claims (Mobile) - Change - Search Input";
        /// <summary>
        /// The field names say Change and DD, but the text action for the three dropdowns is Click.
        /// Only the search input above and the two date picker entries below use the Change action.
        /// </summary>
        public const string ClaimsMobileChangeFilterDateOfServiceDD = "Claims (Mobile) - Click - Filter Date of Service Dropdown";
        public const string ClaimsMobileChangeFilterSortByDD = "Claims (Mobile) - Click - Filter Sort By Dropdown";
        public const string ClaimsMobileChangeFilterClaimTypeDD = "Claims (Mobile) - Click - Filter Type Dropdown";
        /// <summary>
        /// The filter sort button, save and cancel clicks share the 'Filter Sort' target words; the
        /// reset-all and apply buttons below have shorter targets.
        /// </summary>
        public const string ClaimsMobileClickFilterSortButton = "Claims (Mobile) - Click - Filter Sort Button";
        public const string ClaimsMobileClickFilterSaveButton = "Claims (Mobile) - Click - Filter Sort Save Button";
        public const string ClaimsMobileClickFilterCancelButton = "Claims (Mobile) - Click - Filter Sort Cancel Button";
        /// <summary>
        /// The custom range start and end dates are Change events. The dates picked are not part of
        /// the text.
        /// </summary>
        public const string ClaimsMobileClickFilterStartDateEntry = "Claims (Mobile) - Change - Custom Range Date Picker Start Date";
        public const string ClaimsMobileClickFilterEndDateEntry = "Claims (Mobile) - Change - Custom Range Date Picker End Date";
        /// <summary>
        /// The reset-all and apply clicks are separate from the 'Filter Sort Save' and 'Filter Sort
        /// Cancel' constants above, so the four buttons report four names.
        /// </summary>
        public const string ClaimsMobileClickResetAllButton = "Claims (Mobile) - Click - Reset All Button";
        public const string ClaimsMobileClickApplyButton = "Claims (Mobile) - Click - Apply Button";

        //Claim List Actions
        public const string ClaimsMobileClickClaim = "Claims (Mobile) - Click - Claim";
        /// <summary>
        /// Clicking a claim and clicking a claim chip give two different names in the claim list.
        /// </summary>
        public const string ClaimsMobileClickClaimChip = "Claims (Mobile) - Click - Claim Chip";

        //Claim Details Actions
        public const string ClaimsMobileClickExplainMyBillDropdown = "Claims (Mobile) - Click - Explain My Bill Dropdown";
        /// <summary>
        /// The explain-my-bill area has both a dropdown click and an accordion click, each with its
        /// own target.
        /// </summary>
        public const string ClaimsMobileClickExplainMyBillAccordion = "Claims (Mobile) - Click - Explain My Bill Accordion";
        /// <summary>
        /// Each explanation popup in claim details has an open click and a matching click whose
        /// target ends in ' Close': discount, payments, copay, deductible, coinsurance and
        /// non-covered expenses. The explanation-of-benefits click below has no close partner.
        /// </summary>
        public const string ClaimsMobileClickYourBRADADEXDiscount = "Claims (Mobile) - Click - Your BRADADEX Discount";
        public const string ClaimsMobileClickYourBRADADEXDiscountClose = "Claims (Mobile) - Click - Your BRADADEX Discount Close";
        public const string ClaimsMobileClickBRADADEXPayments = "Claims (Mobile) - Click - BRADADEX Payments";
        public const string ClaimsMobileClickBRADADEXPaymentsClose = "Claims (Mobile) - Click - BRADADEX Payments Close";
        /// <summary>
        /// The copay pair shows the form: open 'CoPay', close 'CoPay Close'. Opens minus closes
        /// gives the popups left without a close event; for example, 20 minus 18 is 2.
        /// </summary>
        public const string ClaimsMobileClickCoPay = "Claims (Mobile) - Click - CoPay";
        public const string ClaimsMobileClickCoPayClose = "Claims (Mobile) - Click - CoPay Close";
        public const string ClaimsMobileClickDeductible = "Claims (Mobile) - Click - Deductible";
        public const string ClaimsMobileClickDeductibleClose = "Claims (Mobile) - Click - Deductible Close";
        public const string ClaimsMobileClickCoInsurance = "Claims (Mobile) - Click - CoInsurance";
        public const string ClaimsMobileClickCoInsuranceClose = "Claims (Mobile) - Click - CoInsurance Close";
        public const string ClaimsMobileClickExplanationofBenefits = "Claims (Mobile) - Click - Explanation of Benefits";
        public const string ClaimsMobileClickNonCoveredExpenses = "Claims (Mobile) - Click - NonCovered Expenses";
        public const string ClaimsMobileClickNonCoveredExpensesClose = "Claims (Mobile) - Click - NonCovered Expenses Close";
        /// <summary>
        /// The service details dropdown click and the online account link close out the claim
        /// details actions.
        /// </summary>
        public const string ClaimsMobileClickServiceDetailsDropdown = "Claims (Mobile) - Click - Service Details Dropdown";
        public const string ClaimsMobileClickOnlineAccountLink = "Claims (Mobile) - Click - Online Account Link";

        //Claims List/Filter/Details Screen 
        public const string ClaimsMobilViewPage = "Claims (Mobile) - View - Claims Page View";
        /// <summary>
        /// This text is the same as ClaimsMobilViewPage just above, so either field gives one event
        /// name. Changing only one of the two values would separate them.
        /// </summary>
        public const string ClaimsMobileViewPage = "Claims (Mobile) - View - Claims Page View";
        /// <summary>
        /// The filter sort page view's target is 'Filter Sort Page', which links it to the filter
        /// sort button click above.
        /// </summary>
        public const string ClaimsMobileFilterPageView = "Claims (Mobile) - View - Filter Sort Page";
        /// <summary>
        /// In the provider tooltip pair, the targets are 'Provider Hidden' and 'Provider Hidden
        /// Close'.
        /// </summary>
        public const string ClaimsMobileProviderToolTipOpened = "Claims (Mobile) - Click - Provider Hidden";
        public const string ClaimsMobileProviderToolTipClosed = "Claims (Mobile) - Click - Provider Hidden Close";
        /// <summary>
        /// The claim details page view's target is 'Claims Details Page View', which repeats 'View'
        /// inside the target as the list page does.
        /// </summary>
        public const string ClaimsMobileClaimsDetailsPage = "Claims (Mobile) - View - Claims Details Page View";

        /// <summary>
        /// The global error and no-claims warning are both Views in the Claims area, so they are
        /// counted separately from the claim error page constant CaseClaim further down.
        /// </summary>
        public const string ClaimsGlobalErrorPage = "Claims (Mobile) - View - Global Error";
        public const string ClaimsNoClaimsAvailableWarning = "Claims (Mobile) - View - No Claims Available Warning";

        //vendor Link Actions Clicked
        public const string ClaimsDentalVendorLink = "Claims (Mobile) - Click - Dental Vendor Link";
        public const string ClaimsPharmacyVendorLink = "Claims (Mobile) - Click - Pharmacy Vendor Link";

        //Load Doc View
        public const string LoadEobDoc = "Claims (Mobile) - View - EOB Load Screen";
        public const string LoadAdlDoc = "Claims (Mobile) - View - ADL Load Screen";
        // ---------------------- Menu Page -----------------------------
        public const string MenuMobileClickProfile = "Menu (Mobile) - Click - Profile";
        /// <summary>
        /// There is one click constant per menu item. Most menu destinations also have a landing,
        /// tab bar or care drawer constant, told apart by the area part.
        /// </summary>
        public const string MenuMobileClickVirtualCare = "Menu (Mobile) - Click - Virtual Care";
        public const string MenuMobileClickDoctorSearch = "Menu (Mobile) - Click - Doctor Search";
        public const string MenuMobileClickClaims = "Menu (Mobile) - Click - Claims";
        public const string MenuMobileClickDeductiblesandLimits = "Menu (Mobile) - Click - Deductibles and Limits";
        public const string MenuMobileClickIDCards = "Menu (Mobile) - Click - ID Cards";
        public const string MenuMobileClickPreventiveCareReminders = "Menu (Mobile) - Click - Preventive Care Reminders";
        public const string MenuMobileClickContactUs = "Menu (Mobile) - Click - Contact Us";
        /// <summary>
        /// The swipe menu view and MenuMobileViewMenu below are separate View events, with the
        /// targets 'Swipe Menu' and 'Menu'.
        /// </summary>
        public const string MenuMobileClickViewSwipeMenu = "Menu (Mobile) - View - Swipe Menu";
        /// <summary>
        /// The exit button and log out button are distinct clicks. MenuMobileClickSignOutButton
        /// below has yet another target, 'Sign Out Button'.
        /// </summary>
        public const string MenuMobileExitOut = "Menu (Mobile) - Click - Exit Button";
        public const string MenuLogout = "Menu (Mobile) - Click - Log Out Button";
        /// <summary>
        /// The target 'Menu Payments' matches LandingMobileClickPaymentCenter's target; only the
        /// area part differs.
        /// </summary>
        public const string MenuPaymentCenter = "Menu (Mobile) - Click - Menu Payments";
        public const string MenuDocumentCenter = "Menu (Mobile) - Click - Document Center";
        public const string MenuEstimateTreatmentCosts = "Menu (Mobile) - Click - Estimate Treatment Costs";
        /// <summary>
        /// The drug cost / pharmacy search menu item keeps the slash in its target. The care
        /// drawer's equivalent target is 'Estimate Rx Costs'.
        /// </summary>
        public const string MenuDrugCostPharmacySearch = "Menu (Mobile) - Click - Drug Cost/Pharmacy Search";
        public const string MenuMobileViewMenu = "Menu (Mobile) - View - Menu";

        /// <summary>
        /// Profile edits from the menu have one click each for contact information, sign-in details
        /// and communication preferences. The pages they lead to have their own View constants in
        /// the Profile &amp; Settings groups.
        /// </summary>
        public const string MenuMobileClickEditContactInformation = "Menu (Mobile) - Click - Edit Contact Information";
        public const string MenuMobileClickEditSignInDetails = "Menu (Mobile) - Click - Edit Sign-in Details";
        public const string MenuMobileClickEditCommunicationPreferences = "Menu (Mobile) - Click - Edit Communication Preferences";
        public const string MenuMobileClickViewDocumentCenter = "Menu (Mobile) - Click - View Document Center";
        /// <summary>
        /// The sign out button has the target 'Sign Out Button', separate from MenuLogout's 'Log
        /// Out Button'.
        /// </summary>
        public const string MenuMobileClickSignOutButton = "Menu (Mobile) - Click - Sign Out Button";
        public const string MenuMobileClickAppLanguage = "Menu (Mobile) - Click - App Language";
        /// <summary>
        /// This is the multi-plan partner of MenuPaymentCenter. The text only adds ' Multi'.
        /// </summary>
        public const string MenuPaymentCenterMulti = "Menu (Mobile) - Click - Menu Payments Multi";

        /// <summary>
        /// The care drawer has ten click constants with the 'CareDrawer (Mobile)' area, followed by
        /// the find-dentist page group.
        /// </summary>
        public const string CareDrawerMobileClickFindCare = "CareDrawer (Mobile) - Click - Find Care";
        public const string CareDrawerMobileClickVirutalCare = "CareDrawer (Mobile) - Click - Virtual Care";
        public const string CareDrawerMobileClickIdCards = "CareDrawer (Mobile) - Click - ID Cards";
        public const string CareDrawerMobileClickFindPharmacy = "CareDrawer (Mobile) - Click - Find Pharmacy";
        public const string CareDrawerMobileClickFindDentist = "CareDrawer (Mobile) - Click - Find Dentist";
        public const string CareDrawerMobileClickEstimateTreatmentCosts = "CareDrawer (Mobile) - Click - Estimate Treatment Costs";
        public const string CareDrawerMobileClickEstimateRxCosts = "CareDrawer (Mobile) - Click - Estimate Rx Costs";
        public const string CareDrawerMobileClickDocumentCenter = "CareDrawer (Mobile) - Click - Document Center";
        public const string CareDrawerMobileClickProfileAndSettings = "CareDrawer (Mobile) - Click - Profile and Settings";
        public const string CareDrawerMobileClickContactUs = "CareDrawer (Mobile) - Click - Contact Us";
	    /// <summary>
	    /// The find dentist page has a view, a back arrow, four FAQ accordions with open and close,
	    /// and three links: online account, OTC benefit page and member guide.
	    /// </summary>
	    public const string CareDrawerFindDentistPageView = "CareDrawer (Mobile) - View - Find Dentist Page";
        public const string CareDrawerFindDentistBackArrowClick = "CareDrawer (Mobile) - Click - Find Dentist Page Back Arrow";
        /// <summary>
        /// Find dentist FAQ constants number their questions Q1 to Q4 in the text, the same scheme
        /// as the pharmacy FAQ, with 'Find Dentist' added to the target.
        /// </summary>
        public const string CareDrawerFindDentistFAQsQ1AccordionOpenClick = "CareDrawer (Mobile) - Click - Find Dentist FAQs Q1 Accordion Open";
        public const string CareDrawerFindDentistFAQsQ1AccordionCloseClick = "CareDrawer (Mobile) - Click - Find Dentist FAQs Q1 Accordion Close";
        public const string CareDrawerFindDentistFAQsQ2AccordionOpenClick = "CareDrawer (Mobile) - Click - Find Dentist FAQs Q2 Accordion Open";
        public const string CareDrawerFindDentistFAQsQ2AccordionCloseClick = "CareDrawer (Mobile) - Click - Find Dentist FAQs Q2 Accordion Close";
        public const string CareDrawerFindDentistFAQsQ3AccordionOpenClick = "CareDrawer (Mobile) - Click - Find Dentist FAQs Q3 Accordion Open";
        public const string CareDrawerFindDentistFAQsQ3AccordionCloseClick = "CareDrawer (Mobile) - Click - Find Dentist FAQs Q3 Accordion Close";
        public const string CareDrawerFindDentistFAQsQ4AccordionOpenClick = "CareDrawer (Mobile) - Click - Find Dentist FAQs Q4 Accordion Open";
        public const string CareDrawerFindDentistFAQsQ4AccordionCloseClick = "CareDrawer (Mobile) - Click - Find Dentist FAQs Q4 Accordion Close";
        /// <summary>
        /// The online account and OTC links are written without spaces around '=' in the source,
        /// which has no effect on the value.
        /// </summary>
        public const string CareDrawerFindDentistBenefitsOnlineAccountLinkClick="CareDrawer (Mobile) - Click - Find Dentist Benefits Online Account Link";
        public const string CareDrawerFindDentistOTCBenefitPageClick="CareDrawer (Mobile) - Click - Find Dentist OTC Benefit Page";
        public const string CareDrawerFindDentistClickMemberGuideLink = "CareDrawer (Mobile) - Click - Find Dentist Member Guide Link";

        // ---------------------- Profile Page -----------------------------
        public const string ProfileMobileClickBackArrowButton = "Profile (Mobile) - Click - Back Arrow Button";
        /// <summary>
        /// The profile card click and the profile-and-settings click are separate. The latter's
        /// text uses the 'Profile (Mobile)' area, not 'Profile&amp;Settings (Mobile)'.
        /// </summary>
        public const string ProfileMobileClickProfileCard = "Profile (Mobile) - Click - Profile Card";
        /// <summary>
        /// This records a Click with the target 'Profile and Settings Page'. Profile_Settings_Page
        /// below is the page View under the 'Profile&amp;Settings (Mobile)' area.
        /// </summary>
        public const string ProfileAndSettingsClick = "Profile (Mobile) - Click - Profile and Settings Page";
        /// <summary>
        /// This constant sits in the profile group but uses the 'Profile&amp;Settings (Mobile)'
        /// area, with the target 'Communication Preferences Button'.
        /// </summary>
        public const string ProfileAndSettingsCommPrefArrowClick = "Profile&Settings (Mobile) - Click - Communication Preferences Button";
        public const string ProfileMobileView = "Profile (Mobile) - View - Profile";
        public const string ProfileContactUsLink = "Profile (Mobile) - Click - Contact Us Link";
        /// <summary>
        /// The spouse and dependents dropdown click also uses the 'Profile&amp;Settings (Mobile)'
        /// area.
        /// </summary>
        public const string SpouseAndDependentsClickDropdown = "Profile&Settings (Mobile) - Click - Spouse and Dependents Dropdown";

        // ---------------------- Profile & Settings Page -----------------------------
        public const string Profile_Settings_Page = "Profile&Settings (Mobile) - View - Profile & Settings Page";
        /// <summary>
        /// The contact information button click is followed by that page's view.
        /// </summary>
        public const string ContactInfoClick = "Profile&Settings (Mobile) - Click - Contact Information Button";
        /// <summary>
        /// This text is the same as ContactInformationPageView further down, so both fields name
        /// one event.
        /// </summary>
        public const string ContactInfoPage = "Profile&Settings (Mobile) - View - Contact Information Page";

        //eSupport Links Profile Page
        public const string ErrorSnackBarEmailSupport = "Profile&Settings (Mobile) - Click - Save Error Snackbar eSupport Email Link";
        /// <summary>
        /// The error snackbar support links are an email link and a phone number link, both in the
        /// 'Profile&amp;Settings (Mobile)' area.
        /// </summary>
        public const string ErrorSnackBarPhoneSupport = "Profile&Settings (Mobile) - Click - Save Error Snackbar Phone Number Link";
        /// <summary>
        /// The account sign-in and linked social accounts clicks lead away from Profile &amp;
        /// Settings. The sign-in page has its own view constant in the Sign-In and Security group.
        /// </summary>
        public const string ProfileAndSettingsNavigateToAccountSignIn = "Profile&Settings (Mobile) - Click - Account Sign In Link";
        public const string ProfileAndSettingsNavigateToLinkedSocialAccounts = "Profile&Settings (Mobile) - Click - Linked Social Accounts";

        /// <summary>
        /// The phone number edit snackbars are success, error and error close. Only the error
        /// snackbar has a close constant.
        /// </summary>
        public const string ContactInformationEditPhoneNumberSuccessSnackbar = "Contact Information (Mobile) - View - Edit Phone Number Success Snackbar";
        public const string ContactInformationEditPhoneNumberErrorSnackbar = "Contact Information (Mobile) - View - Edit Phone Number Error Snackbar";
        public const string ContactInformationEditPhoneNumberErrorSnackbarClose = "Contact Information (Mobile) - Click - Edit Phone Number Error Snackbar Close";

        /// <summary>
        /// This text is the same as CommunicationPreferencesPageView below, so both fields name one
        /// event.
        /// </summary>
        public const string CommunicationPreferencesPage = "Profile&Settings (Mobile) - View - Communication Preferences Page";

        /// <summary>
        /// Each toggle has one Click constant. The text does not record whether the toggle went on
        /// or off, so the direction is not part of the name.
        /// </summary>
        public const string CommunicationPreferencesGoPaperlessToggle = "Communication Preferences (Mobile) - Click - Go Paperless Toggle";
        public const string CommunicationPreferencesStayInformedEmailToggle = "Communication Preferences (Mobile) - Click - Email Toggle";
        public const string CommunicationPreferencesStayInformedPhoneToggle = "Communication Preferences (Mobile) - Click - Phone Toggle";
        public const string CommunicationPreferencesMorePaperlessOptionsDropdown = "Communication Preferences (Mobile) - Click - More Paperless Options Dropdown";
        /// <summary>
        /// The care-related, plan-related and billing-related document toggles are three constants
        /// that differ only in their first words.
        /// </summary>
        public const string CommunicationPreferencesCareRelatedDocsToggle = "Communication Preferences (Mobile) - Click - Care-Related Documents Toggle";
        public const string CommunicationPreferencesPlanRelatedDocsToggle = "Communication Preferences (Mobile) - Click - Plan-Related Documents Toggle";
        public const string CommunicationPreferencesBillingRelatedDocsToggle = "Communication Preferences (Mobile) - Click - Billing-Related Documents Toggle";
        public const string CommunicationPreferencesPaperlessPlanDocuments = " Communication Preferences (Mobile) - Click - Paperless Plan Documents";
        /// <summary>
        /// The paper plan documents option is the partner of the paperless plan documents constant
        /// just above; both are Clicks on the plan documents choice.
        /// </summary>
        public const string CommunicationPreferencesPaperPlanDocuments = "Communication Preferences (Mobile) - Click - Paper Plan Documents";
        /// <summary>
        /// The updates-and-insights group has one toggle and one accordion click, followed by the
        /// four category checkboxes.
        /// </summary>
        public const string CommunicationPreferencesUpdatesAndInsightsToggle = "Communication Preferences (Mobile) - Click - Updates and Insights Toggle";
        public const string CommunicationPreferencesUpdatesAndInsightsAccordion = "Communication Preferences (Mobile) - Click - Updates and Insights Accordion";
        /// <summary>
        /// The four checkboxes are care management, education and resources, events and promotions,
        /// and provide feedback. The '&amp;' in the texts is literal.
        /// </summary>
        public const string CommunicationPreferencesYourCareManagementCheckbox = "Communication Preferences (Mobile) - Click - Your Care Management Checkbox";
        public const string CommunicationPreferencesEducationResourcesCheckbox = "Communication Preferences (Mobile) - Click - Education & Resources Checkbox";
        public const string CommunicationPreferencesEventsPromotionsCheckbox = "Communication Preferences (Mobile) - Click - Events & Promotions Checkbox";
        public const string CommunicationPreferencesProvideFeedbackCheckbox = "Communication Preferences (Mobile) - Click - Provide Feedback Checkbox";
        /// <summary>
        /// The text message toggle and the SMS terms-of-use link are both Clicks in the
        /// Communication Preferences area.
        /// </summary>
        public const string CommunicationPreferencesTextMessageToggle = "Communication Preferences (Mobile) - Click - Text Message Toggle";
        public const string CommunicationPreferencesSMSTermsOfUseLink = "Communication Preferences (Mobile) - Click - SMS Terms of Use Link";
        /// <summary>
        /// TXTMVP is used as written, both in the field and in the text.
        /// </summary>
        public const string CommunicationPreferencesTXTMVPClick = "Communication Preferences (Mobile) - Click - TXTMVP";
        /// <summary>
        /// Providing a mobile phone number has a click, a snackbar view and a snackbar close.
        /// Updating the number has its own click below.
        /// </summary>
        public const string CommunicationPreferencesProvideMobilePhoneNumber = "Communication Preferences (Mobile) - Click - Provide Mobile Phone Number";
        public const string CommunicationPreferencesProvideMobilePhoneNumberSnackbar = "Communication Preferences (Mobile) - View - Provide Mobile Phone Number Snackbar";
        public const string CommunicationPreferencesProvideMobilePhoneNumberSnackbarClose = "Communication Preferences (Mobile) - Click - Provide Mobile Phone Number Snackbar Close";
        public const string CommunicationPreferencesUpdateMobilePhoneNumber = "Communication Preferences (Mobile) - Click - Update Mobile Phone Number";
        public const string CommunicationPreferencesCommunicationEmailClick = "Communication Preferences (Mobile) - Click - Communication Email";

        /// <summary>
        /// This is the same text as CommunicationPreferencesPage above, in the
        /// 'Profile&amp;Settings (Mobile)' area.
        /// </summary>
        public const string CommunicationPreferencesPageView = "Profile&Settings (Mobile) - View - Communication Preferences Page";
        public const string CommunicationPreferencesBackArrowClick = "Profile&Settings (Mobile) - Click - Communication Preferences Back Arrow";
        //Communication Preferences Snackbars
        public const string CommunicationPreferencesPlanDocumentsSuccessSnackbar = "Communication Preferences (Mobile) - View - Plan Documents Success Snackbar";
        public const string CommunicationPreferencesPlanDocumentsErrorSnackbar = "Communication Preferences (Mobile) - View - Plan Documents Error Snackbar";
        public const string CommunicationPreferencesPlanDocumentsErrorSnackbarClose = "Communication Preferences (Mobile) - Click - Plan Documents Error Snackbar Close";
        /// <summary>
        /// The text message toggle's three snackbar constants follow the same success, error, close
        /// order as the plan documents ones above.
        /// </summary>
        public const string CommunicationPreferencesTextMessageToggleSuccessSnackbar = "Communication Preferences (Mobile) - View - Text Message Toggle Success Snackbar";
        public const string CommunicationPreferencesTextMessageToggleErrorSnackbar = "Communication Preferences (Mobile) - View - Text Message Toggle Error Snackbar";
        public const string CommunicationPreferencesTextMessageToggleErrorSnackbarClose = "Communication Preferences (Mobile) - Click - Text Message Toggle Error Snackbar Close";
        /// <summary>
        /// The updates-and-insights toggle snackbars are separate from the sub-category snackbars
        /// below, so a save of the toggle and a save of the checkboxes report differently.
        /// </summary>
        public const string CommunicationPreferencesUpdatesAndInsightsToggleSuccessSnackbar = "Communication Preferences (Mobile) - View - Updates and Insights Toggle Success Snackbar";
        public const string CommunicationPreferencesUpdatesAndInsightsToggleErrorSnackbar = "Communication Preferences (Mobile) - View - Updates and Insights Toggle Error Snackbar";
        public const string CommunicationPreferencesUpdatesAndInsightsToggleErrorSnackbarClose = "Communication Preferences (Mobile) - Click - Updates and Insights Toggle Error Snackbar Close";
        public const string CommunicationPreferencesUpdatesAndInsightsSubCategoriesSuccessSnackbar = "Communication Preferences (Mobile) - View - Updates and Insights Sub Categories Success Snackbar";
        public const string CommunicationPreferencesUpdatesAndInsightsSubCategoriesErrorSnackbar = "Communication Preferences (Mobile) - View - Updates and Insights Sub Categories Error Snackbar";
        public const string CommunicationPreferencesUpdatesAndInsightsSubCategoriesErrorSnackbarClose = "Communication Preferences (Mobile) - Click - Updates and Insights Sub Categories Error Snackbar Close";

        /// <summary>
        /// This text is the same as ContactInfoPage above, so both fields name one event.
        /// </summary>
        public const string ContactInformationPageView = "Profile&Settings (Mobile) - View - Contact Information Page";
        public const string ContactInformationBackArrowClick = "Profile&Settings (Mobile) - Click - Contact Information Back Arrow";

        // ---------------------- Deductible Page -----------------------------
        public const string DLMobileClickBackButton = "D&L (Mobile) - Click - Back Button";
        /// <summary>
        /// The deductibles and limits area is written 'D&amp;L (Mobile)'. These are year
        /// selections, then tabs for medical and dental and for in- and out-of-network.
        /// </summary>
        public const string DLMobileClickCurrentPlanYearDropdown = "D&L (Mobile) - Click - Current Year Selection";
        public const string DLMobileClickPreviousPlanYearDropdown = "D&L (Mobile) - Click - Previous Year Selection";
        public const string DLMobileClickMedicalTab = "D&L (Mobile) - Click - Medical Tab";
        public const string DLMobileClickDentalTab = "D&L (Mobile) - Click - Dental Tab";
        public const string DLMobileClickInNetworkTab = "D&L (Mobile) - Click - In Network Tab";
        public const string DLMobileClickOutofNetworkTab = "D&L (Mobile) - Click - Out of Network Tab";
        /// <summary>
        /// Each yearly measure has a Tooltip click and a Close click, and the four network measures
        /// also have a Dropdown click. In- and out-of-network deductibles and out-of-pocket have
        /// all three; the dental and domestic ones below have only tooltip and close.
        /// </summary>
        public const string DLMobileClickYearlyInNetworkDeductiblesTooltip = "D&L (Mobile) - Click - Yearly In Network Deductibles Tooltip";
        public const string DLMobileClickYearlyInNetworkDeductiblesClose = "D&L (Mobile) - Click - Yearly In Network Deductibles Close";
        public const string DLMobileClickYearlyInNetworkDeductiblesDropdown = "D&L (Mobile) - Click - Yearly In Network Deductibles Dropdown";
        public const string DLMobileClickYearlyOutofNetworkDeductiblesTooltip = "D&L (Mobile) - Click - Yearly Out of Network Deductibles Tooltip";
        public const string DLMobileClickYearlyOutofNetworkDeductiblesClose = "D&L (Mobile) - Click - Yearly Out of Network Deductibles Close";
        public const string DLMobileClickYearlyOutofNetworkDeductiblesDropdown = "D&L (Mobile) - Click - Yearly Out of Network Deductibles Dropdown";
        public const string DLMobileClickYearlyInNetworkOutofPocketTooltip = "D&L (Mobile) - Click - Yearly In Network Out of Pocket Tooltip";
        public const string DLMobileClickYearlyInNetworkOutofPocketClose = "D&L (Mobile) - Click - Yearly In Network Out of Pocket Close";
        public const string DLMobileClickYearlyInNetworkOutofPocketDropdown = "D&L (Mobile) - Click - Yearly In Network Out of Pocket Dropdown";
        public const string DLMobileClickYearlyOutofNetworkOutofPocketTooltip = "D&L (Mobile) - Click - Yearly Out of Network Out of Pocket Tooltip";
        public const string DLMobileClickYearlyOutofNetworkOutofPocketClose = "D&L (Mobile) - Click - Yearly Out of Network Out of Pocket Close";
        public const string DLMobileClickYearlyOutofNetworkOutofPocketDropdown = "D&L (Mobile) - Click - Yearly Out of Network Out of Pocket Dropdown";
        /// <summary>
        /// The dental in-network measures have tooltip and close only, with no dropdown constant.
        /// </summary>
        public const string DLMobileClickYearlyInNetworkDentalDeductiblesTooltip = "D&L (Mobile) - Click - Yearly In Network Dental Deductibles Tooltip";
        public const string DLMobileClickYearlyInNetworkDentalDeductiblesClose = "D&L (Mobile) - Click - Yearly In Network Dental Deductibles Close";
        public const string DLMobileClickYearlyInNetworkDentalOutofPocketTooltip = "D&L (Mobile) - Click - Yearly In Network Dental Out of Pocket Tooltip";
        public const string DLMobileClickYearlyInNetworkDentalOutofPocketClose = "D&L (Mobile) - Click - Yearly In Network Dental Out of Pocket Close";
        /// <summary>
        /// The domestic deductible pair has a tooltip and a close.
        /// </summary>
        public const string DLMobileClickYearlyDomesticDeductibleTooltip = "D&L (Mobile) - Click - Yearly Domestic Deductible Tooltip";
        public const string DLMobileClickYearlyDomesticDeductibleClose = "D&L (Mobile) - Click - Yearly Domestic Deductible Close";
        /// <summary>
        /// Other limits come as a generic constant plus medical and dental variants for three
        /// controls: the click, the back button and the current plan year dropdown, which makes
        /// nine constants.
        /// </summary>
        public const string DLMobileClickOtherLimits = "D&L (Mobile) - Click - Other Limits";
        public const string DLMobileClickOtherLimitsMedical = "D&L (Mobile) - Click - Medical Other Limits";
        public const string DLMobileClickOtherLimitsDental = "D&L (Mobile) - Click - Dental Other Limits";
        public const string DLMobileClickOtherLimitsBackButton = "D&L (Mobile) - Click - Other Limits Back Button";
        public const string DLMobileClickOtherLimitsBackButtonMedical = "D&L (Mobile) - Click - Medical Other Limits Back Button";
        public const string DLMobileClickOtherLimitsBackButtonDental = "D&L (Mobile) - Click - Dental Other Limits Back Button";
        /// <summary>
        /// In the dropdown variants, the texts put 'Medical' or 'Dental' before 'Other Limits', as
        /// the click and back button variants above do.
        /// </summary>
        public const string DLMobileClickOtherLimitsCurrentPlanYearDropdown = "D&L (Mobile) - Click - Other Limits Current Plan Year Dropdown";
        public const string DLMobileClickOtherLimitsCurrentPlanYearDropdownMedical = "D&L (Mobile) - Click - Medical Other Limits Current Plan Year Dropdown";
        public const string DLMobileClickOtherLimitsCurrentPlanYearDropdownDental = "D&L (Mobile) - Click - Dental Other Limits Current Plan Year Dropdown";
        /// <summary>
        /// The dental deductible and dental out-of-pocket tooltips are separate from the 'Yearly In
        /// Network Dental' constants above, and their targets leave out 'Yearly In Network'.
        /// </summary>
        public const string DLMobileClickDentalDeductibleTooltip = "D&L (Mobile) - Click - Dental Deductible Tooltip";
        public const string DLMobileClickDentalDeductibleClose = "D&L (Mobile) - Click - Dental Deductible Close";
        public const string DLMobileClickDentalOutofPocketTooltip = "D&L (Mobile) - Click - Dental Out of Pocket Tooltip";
        public const string DLMobileClickDentalOutofPocketClose = "D&L (Mobile) - Click - Dental Out of Pocket Close";
        /// <summary>
        /// The field says SelectedDateRange, but the text target is 'Current Plan Year Dropdown',
        /// separate from DLMobileClickCurrentPlanYearDropdown's 'Current Year Selection'.
        /// </summary>
        public const string DLClickSelectedDateRangeDropdown = "D&L (Mobile) - Click - Current Plan Year Dropdown";      

        /// <summary>
        /// The page view, the error page and the eSupport email and phone links for deductibles and
        /// limits.
        /// </summary>
        public const string DLMobileViewPage = "D&L (Mobile) - View - Deductibles & Limits Page";
        public const string DedLimitsGlobalErrorPage = "D&L (Mobile) - View - D&L Error Page";
        /// <summary>
        /// The eSupport email and phone links appear on the deductibles and limits screen under its
        /// own area, separate from the Profile &amp; Settings snackbar links.
        /// </summary>
        public const string DedLimitseSupportEmailLink = "D&L (Mobile) - Click - eSupport Email Link";
        public const string DedLimitseSupportPhoneLink = "D&L (Mobile) - Click - Phone Number Link";

        public const string DLMobileClickThirdPartyDental = "D&L(Mobile) - Click - Third Party Dental Link";

        // ---------------------- Preventive Care Reminders Page -----------------------------
        public const string PreventiveCareRemindersPageView = "PreventiveCareReminders (Mobile) - View - Preventive Care Reminders Page";    
        public const string PreventiveCareRemindersMobileClickBackButton = "PreventiveCareReminders (Mobile) - Click - Back Button";
		/// <summary>
		/// This back button's area is 'Preventive Care (Mobile)', while the surrounding constants
		/// use 'PreventiveCareReminders (Mobile)'.
		/// </summary>
		public const string PreventiveCareMobileClickBackButton = "Preventive Care (Mobile) - Click - Back Button";
        /// <summary>
        /// The member selection button click comes before the member reminders page view.
        /// </summary>
        public const string PreventiveCareRemindersMobileClickMemberSelectionButton = "PreventiveCareReminders (Mobile) - Click - Member Selection Button";
        /// <summary>
        /// The member reminders page view and the care reminder click; the selected care reminder
        /// page has its own view and back constants below.
        /// </summary>
        public const string MemberPreventativeCarePageViewed = "PreventiveCareReminders (Mobile) - View - Member Reminders Page";
        public const string MemberPreventativeCareDetailArrowClicked = "PreventiveCareReminders (Mobile) - Click - Care Reminder Button";
        /// <summary>
        /// This member reminders back button's target is 'Member Reminders Page Back Button'.
        /// PreventiveCareRemindersMobileClickMemberRemindersBackButton below has 'Member Reminders
        /// Back Button', so the two are distinct events.
        /// </summary>
        public const string MemberPreventiveCareMobileClickBackButton = "PreventiveCareReminders (Mobile) - Click - Member Reminders Page Back Button";
        public const string MemberPreventiveClickOpenCareExplanationTooltip = "PreventiveCareReminders (Mobile) - Click - Care Explanation Tooltip";
        /// <summary>
        /// The selected care reminder page view and its back button form a pair.
        /// </summary>
        public const string PreventiveCareRemindersSelectedCareReminderPageView = "PreventiveCareReminders (Mobile) - View - Selected Care Reminder Page";
        public const string SelectedCareReminderPageBackArrowButton = "PreventiveCareReminders (Mobile) - Click - Selected Care Reminder Back Button";

        /// <summary>
        /// Links from a care reminder are the doctor/facility search link, the physician phone
        /// number and the schedule-with-same-visit item, one click constant each.
        /// </summary>
        public const string PreventiveCareRemindersDoctorFacilitySearchLink = "PreventiveCareReminders (Mobile) - Click - Doctor/Facility Search Link";
        public const string PreventiveCareRemindersPhoneNumber = "PreventiveCareReminders (Mobile) - Click - Physician Phone Number";
        public const string PreventiveCareRemindersMobileClickScheduleWithSameVisitItem = "PreventiveCareReminders (Mobile) - Click - Schedule With Same Visit Item";
        public const string PreventiveCareRemindersMobileClickMemberRemindersBackButton = "PreventiveCareReminders (Mobile) - Click - Member Reminders Back Button";

        // ---------------------- Contact Us Page -----------------------------
        public const string ContactUsMobilePageView = "ContactUs (Mobile) - View - Contact Us Page";
        /// <summary>
        /// The contact us page has a view and a back click, then customer care call and form link
        /// clicks and technical support button and email clicks.
        /// </summary>
        public const string ContactUsMobileClickBackButton = "ContactUs (Mobile) - Click - Back Button";
        public const string ContactUsMobileClickCallCustomerCareButton = "ContactUs (Mobile) - Click - Call Customer Care Button";
        public const string ContactUsMobileClickCustomerCareContactFormLink = "ContactUs (Mobile) - Click - Customer Care Contact Form Link";
        /// <summary>
        /// Technical support has a button click and an email button click.
        /// </summary>
        public const string ContactUsMobileClickGetTechnicalSupportButton = "ContactUs (Mobile) - Click - Get Technical Support Button";
        public const string ContactUsMobileClickTechnicalSupportEmailButton = "ContactUs (Mobile) - Click - Technical Support Email Button";

        // ---------------------- Contact Form Page -----------------------------
        public const string ContactUsSendMessageButton = "ContactUs (Mobile) - Click - Send Message Button";
        public const string ContactUsThankYouSnackBar = "ContactUs (Mobile) - View - Thank You Snackbar";
        public const string ContactUsSendMessageError = "ContactUs (Mobile) - View - Send Message Error";

        /// <summary>
        /// The preferred contact method toggle, the start-a-message button and the customer care
        /// phone number are further Clicks in the contact us area.
        /// </summary>
        public const string ContactUsToggleContactMethod = "ContactUs (Mobile) - Click - Preferred Contact Method Toggle";
        public const string ContactUsClickstartAMessage = "ContactUs (Mobile) - Click - Start a Message Button";
        public const string ContactUsClickCustomerCare = "ContactUs (Mobile) - Click - Customer Care Phone Number";

        /// <summary>
        /// There are four support line cards, each a Click ending in 'Card', followed by call, chat
        /// and email buttons for two of those lines.
        /// </summary>
        public const string ContactUsClickSuicideAndCrisisLifelineCard = "ContactUs (Mobile) - Click - Suicide and Crisis Lifeline Card";
        public const string ContactUsClickNAMIHelpLineCard = "ContactUs (Mobile) - Click - NAMI Help Line Card";
        public const string ContactUsClickCrisisTextLineCard = "ContactUs (Mobile) - Click - Crisis Text Line Card";
        public const string ContactUsClickBRADADEXCrisisHotlineCard = "ContactUs (Mobile) - Click - BRADADEX Crisis Hotline Card";

        /// <summary>
        /// The chat target is written 'Text/Chat Button' with a slash. The call button below pairs
        /// with it for the same line.
        /// </summary>
        public const string ContactUsClickSuicideandCrisisLifelineChatButton = "ContactUs (Mobile) - Click - Suicide and Crisis Lifeline Text/Chat Button";
        public const string ContactUsClickSuicideAndCrisisLifelineCallButton = "ContactUs (Mobile) - Click - Suicide and Crisis Lifeline Call Button";
        /// <summary>
        /// The help line's email and call buttons are two Click constants.
        /// </summary>
        public const string ContactUsClickNAMIHelpLineEmailButton = "ContactUs (Mobile) - Click - NAMI Help Line Email Button";
        public const string ContactUsClickNAMIHelpLineCallButton = "ContactUs (Mobile) - Click - NAMI Help Line Call Button";


        // ---------------------- Login Screen -----------------------------
        public const string LoginBiometricsAuthenticationSuccessful = "Login (Mobile) - View - Biometrics Authentication Successful";
        /// <summary>
        /// The biometrics outcomes are success and denial as Views and retry as a Click. The
        /// biometrics toggle below is a separate Click.
        /// </summary>
        public const string LoginBiometricsAuthenticationRetry = "Login (Mobile) - Click - Biometrics Authentication Retry";
        public const string LoginBiometricsAuthenticationDenial = "Login (Mobile) - View - Biometrics Authentication Denial";
        public const string BiometricsSwitchToggle = "Login (Mobile) - Click - Biometrics Toggle";
        /// <summary>
        /// The login page view is followed by the sign-in option clicks.
        /// </summary>
        public const string LoginView = "Login (Mobile) - View - Login Page";
        /// <summary>
        /// Email sign-in and other sign-in options are two separate button clicks.
        /// </summary>
        public const string LoginSignInWithEmailButton = "Login (Mobile) - Click - Email Sign In Button";
        public const string LoginOtherSignInOptions = "Login (Mobile) - Click - Other Sign In Button";
        public const string LoginRegisterNowLink = "Login (Mobile) - Click - Register Now Link";
        public const string LoginNeedHelpLink = "Login (Mobile) - Click - Need Help Link";
        /// <summary>
        /// There are three biometric button clicks, fingerprint, face and fallback, one constant
        /// each.
        /// </summary>
        public const string LoginBiometricFingerprintButton = "Login (Mobile) - Click - Biometric Fingerprint Button";
        public const string LoginBiometricFaceIDButton = "Login (Mobile) - Click - Biometric Face ID Button";
        public const string LoginBiometricFallbackButton = "Login (Mobile) - Click - Fallback Bio Button";
        /// <summary>
        /// There are three third-party sign-in buttons, one click constant each, sharing the target
        /// ending 'Sign In Button'.
        /// </summary>
        public const string LoginGoogleSignIn = "Login (Mobile) - Click - Google Sign In Button";
        public const string LoginFacebookSignIn = "Login (Mobile) - Click - Facebook Sign In Button";
        public const string LoginAppleSignIn = "Login (Mobile) - Click - Apple Sign In Button";
        /// <summary>
        /// The terms and conditions and privacy notice links are Clicks on the login page.
        /// </summary>
        public const string LoginTermsAndConditionsLink = "Login (Mobile) - Click - Terms and Conditions Link";
        public const string LoginPrivacyNoticeLink = "Login (Mobile) - Click - Privacy Notice Link";
        /// <summary>
        /// The login error snackbar is a View. The MFA error screen below has its own view and a
        /// retry button click.
        /// </summary>
        public const string LoginViewLoginErrorSnackBar = "Login (Mobile) - View - Login Error Snackbar";
        public const string MFAErrorScreenPageView = "Login (Mobile) - View - MFA Error Screen";
        public const string MFAErrorScreenSignInAndTryAgainClicked = "Login (Mobile) - Click - MFA Error Sign In and Try Again Button";
        #region ID Card Refactor Events
        // ---------------------- ID Cards Global Error -----------------------------
        public const string IDCardsGlobalError = "ID Cards (Mobile) - View - ID Card Global Error";
        /// <summary>
        /// The eSupport link, eSupport email link and customer care link each have a separate
        /// constant under 'ID Cards (Mobile)'.
        /// </summary>
        public const string IDCardseSupportLink = "ID Cards (Mobile) - Click - Global Contact eSupport Link";
        public const string IDCardseSupportEmailLink = "ID Cards (Mobile) - Click - Global eSupport Email Link";
        public const string IDCardsCustomerCareLink = "ID Cards (Mobile) - Click - Customer Care Link";

        // ---------------------- View Medical ID Cards -----------------------------
        public const string IDCardsMedicalCardError = "ID Cards (Mobile) - View - Medical ID Card";
        /// <summary>
        /// The field name says DentalCardError, but the text records a View of 'Dental ID Card'.
        /// The text decides which event this is.
        /// </summary>
        public const string IDCardsDentalCardError = "ID Cards (Mobile) - View - Dental ID Card";
        public const string IDCardsFunctioneSupportLink = "ID Cards (Mobile) - Click - Contact eSupport Link";
        /// <summary>
        /// This text is the same as IDCardsFunctioneSupportLink just above, so both fields name one
        /// event.
        /// </summary>
        public const string IDCardsFunctioneSupportEmailLink = "ID Cards (Mobile) - Click - Contact eSupport Link";

        //Document Center 
        public const string DocumentCenterViewPage = "DocumentCenter (Mobile) - View - Document Center Page";
        /// <summary>
        /// The document center has a view, a back arrow, a member dropdown, a document link and a
        /// sort button, then an error page with its own view, back and contact-us constants.
        /// </summary>
        public const string DocumentCenterBackArrowButton = "DocumentCenter (Mobile) - Click - Back Arrow Button";
        public const string DocumentCenterMemberDropdown = "DocumentCenter (Mobile) - Click - Member Dropdown";
        public const string DocumentCenterDocumentLinkClick = "DocumentCenter (Mobile) - Click - Document Link";
        public const string DocumentCenterSortButton = "DocumentCenter (Mobile) - Click - Sort Documents Button";
        /// <summary>
        /// The document center error page view, back arrow and contact-us click are in the
        /// 'DocumentCenter (Mobile)' area.
        /// </summary>
        public const string DocumentCenterErrorPageView = "DocumentCenter (Mobile) - View - Error Page";
        public const string DocumentCenterErrorPageBackArrowClick = "DocumentCenter (Mobile) - Click - Error Page Back Arrow Button";
        public const string DocumentCenterErrorPageContactUs = "DocumentCenter (Mobile) - Click - Error Page Contact Us";

        /// <summary>
        /// File download snackbars are started, completed and error views, the error close and
        /// contact-us clicks, a view-file click on the completed snackbar and a document view.
        /// </summary>
        public const string DocumentCenterViewFileDownloadStartedSnackBar = "DocumentCenter (Mobile) - View - File Download Started Snackbar";
        public const string DocumentCenterViewFileDownloadCompletedSnackbar = "DocumentCenter (Mobile) - View - File Download Completed Snackbar";
        public const string DocumentCenterViewFileDownloadErrorSnackbar = "DocumentCenter (Mobile) - View - File Download Error Snackbar";
        public const string DocumentCenterClickFileDownloadErrorSnackbarClose = "DocumentCenter (Mobile) - Click - File Download Error Snackbar Close";
        public const string DocumentCenterClickFileDownloadErrorSnackbarContactUs = "DocumentCenter (Mobile) - Click - File Download Error Snackbar Contact Us";
        /// <summary>
        /// Only the completed snackbar has a view-file click. The document view below is the View
        /// that can follow it.
        /// </summary>
        public const string DocumentCenterClickFileDownloadCompletedSnackbarViewFile = "DocumentCenter (Mobile) - Click - File Download Completed Snackbar View File";
        public const string DocumentCenterViewFileDownloadDocumentView = "DocumentCenter (Mobile) - View - File Download Document View";

        // ---------------------- Secure Messaging ----------------------------------
        public const string SecureMessagingNewMessage = "SecureMessaging (Mobile) - Click - New Message";
        /// <summary>
        /// Secure messaging's message page events are back, view, inbox, draft and archive tabs, a
        /// sort button and a sort-and-filter button.
        /// </summary>
        public const string SecureMessagingBackArrowButton = "SecureMessaging (Mobile) - Click - Messages Back Arrow Button";
        public const string SecureMessagingViewMessagePage = "SecureMessaging (Mobile) - View - Messages Page";
        public const string SecureMessagingClickInboxTab = "SecureMessaging (Mobile) - Click - Inbox Tab";
        public const string SecureMessagingClickDraftTab = "SecureMessaging (Mobile) - Click - Draft Tab";
        public const string SecureMessagingClickArchiveTab = "SecureMessaging (Mobile) - Click - Archive Tab";
        /// <summary>
        /// The sort-messages button and the sort-and-filter button are distinct constants with
        /// different targets.
        /// </summary>
        public const string SecureMessagingSortMessagesButton = "SecureMessaging (Mobile) - Click - Sort Messages Button";
        public const string SecureMessagingSortAndFilterButton = "SecureMessaging (Mobile) - Click - Sort and Filter Messages Button";

        /// <summary>
        /// The new message page has a view, a close click, a member dropdown and topic and message
        /// field clicks.
        /// </summary>
        public const string SecureMessagingViewNewMessagePage = "SecureMessaging (Mobile) - View - New Message Page";
        public const string SecureMessagingNewMessageCloseButton = "SecureMessaging (Mobile) - Click - New Message Close Button";
        public const string SecureMessagingNewMessageDropDown = "SecureMessaging (Mobile) - Click - Member Dropdown";
        public const string SecureMessagingNewMessageTopicField = "SecureMessaging (Mobile) - Click - Enter Topic Text Field";
        public const string SecureMessagingNewMessageMessageField = "SecureMessaging (Mobile) - Click - Enter Message Text Field";

        /// <summary>
        /// The field names spell Replay, while the texts say Reply. The text is the event name.
        /// </summary>
        public const string SecureMessagingClickMessageReplayButton = "SecureMessaging (Mobile) - Click - Messages Reply Button";
        /// <summary>
        /// The message thread page view and its back arrow form a pair.
        /// </summary>
        public const string SecureMessagingViewMessageThreadPage = "SecureMessaging (Mobile) - View - Message Thread Page";
        public const string SecureMessagingClickMessageThreadBack = "SecureMessaging (Mobile) - Click - Message Thread Back Arrow Button";

        public const string SecureMessagingClickMessageCard = "SecureMessaging (Mobile) - Click - Messages Card";

        /// <summary>
        /// The discard message modal has a view and cancel and discard buttons. The field names say
        /// Model, while the texts say Modal.
        /// </summary>
        public const string SecureMessagingClickDiscardModelCancelButton = "SecureMessaging (Mobile) - Click - Discard Message Modal Cancel Button";
        public const string SecureMessagingClickDiscardModelDiscardButton = "SecureMessaging (Mobile) - Click - Discard Message Modal Discard Message Button";
        public const string SecureMessagingViewDiscardModel = "SecureMessaging (Mobile) - View - Discard Message Modal";
        /// <summary>
        /// The reply page view and close click, then the response text field click.
        /// </summary>
        public const string SecureMessagingViewReplayPage = "SecureMessaging (Mobile) - View - Reply Page";
        public const string SecureMessagingClickReplayPageClose = "SecureMessaging (Mobile) - Click - Reply Page Close";
        public const string SecureMessagingEnterResponseText = "SecureMessaging (Mobile) - Click - Enter Message Response Text Field";
        /// <summary>
        /// The upload and discard footers have separate constants for reply and new message, one
        /// per context.
        /// </summary>
        public const string SecureMessagingClicKReplyUpload = "SecureMessaging (Mobile) - Click - Reply Upload Attachments Footer";
        public const string SecureMessagingClickNewMessageUpload = "SecureMessaging (Mobile) - Click - New Message Upload Attachments Footer";
        public const string SecureMessagingClickReplyDiscardFooter = "SecureMessaging (Mobile) - Click - Reply Discard Message Footer";
        public const string SecureMessagingClickNewMessageDiscardFooter = "SecureMessaging (Mobile) - Click - New Message Discard Message Footer";

     
        /// <summary>
        /// The secure messaging sort and filter page has a view and a close button, then member
        /// dropdown, sort, apply and reset clicks.
        /// </summary>
        public const string SecureMessagingSortAndFilterPageView = "SecureMessaging (Mobile) - View - Sort and Filter Page";
        public const string SecureMessagingSortAndFilterCloseButton = "SecureMessaging (Mobile) - Click - Sort and Filter Close Button";

        /// <summary>
        /// The sort and filter page's member dropdown, sort, apply and reset buttons each have a
        /// Click whose target starts with 'Sort and Filter'.
        /// </summary>
        public const string SecureMessagingSortAndFilterMemberDropdown = "SecureMessaging (Mobile) - Click - Sort and Filter Member Dropdown";
        public const string SecureMessagingSortAndFilterSortButton = "SecureMessaging (Mobile) - Click - Sort and Filter Sort Messages Button";
        public const string SecureMessagingSortAndFilterApplyButton = "SecureMessaging (Mobile) - Click - Sort and Filter Apply Button";
        public const string SecureMessagingSortAndFilterResetButton = "SecureMessaging (Mobile) - Click - Sort and Filter Reset Button";

        /// <summary>
        /// The archive action has a click, then success and error snackbar views, then error close
        /// and contact-us clicks. The favorite action just below repeats the same five-constant
        /// form.
        /// </summary>
        public const string SecureMessagingClickMessagesArchiveButton = "SecureMessaging (Mobile) - Click - Messages Archive Button";
        public const string SecureMessagingViewArchiveMessageSuccessSnackbar = "SecureMessaging (Mobile) - View - Archive Message Success Snackbar";
        public const string SecureMessagingViewArchiveMessageErrorSnackbar = "SecureMessaging (Mobile) - View - Archive Message Error Snackbar";
        public const string SecureMessagingClickArchiveMessageErrorSnackbarClose = "SecureMessaging (Mobile) - Click - Archive Message Error Snackbar Close";
        public const string SecureMessagingClickArchiveMessageErrorSnackbarContactUs = "SecureMessaging (Mobile) - Click - Archive Message Error Snackbar Contact Us";
        /// <summary>
        /// The favorite button and its snackbars mirror the archive set above, with 'Favorite' in
        /// place of 'Archive'.
        /// </summary>
        public const string SecureMessagingClickMessagesFavoriteButton = "SecureMessaging (Mobile) - Click - Messages Favorite Button";
        public const string SecureMessagingViewFavoriteMessageSuccessSnackbar = "SecureMessaging (Mobile) - View - Favorite Message Success Snackbar";
        public const string SecureMessagingViewFavoriteMessageErrorSnackbar = "SecureMessaging (Mobile) - View - Favorite Message Error Snackbar";
        public const string SecureMessagingClickFavoriteMessageErrorSnackbarClose = "SecureMessaging (Mobile) - Click - Favorite Message Error Snackbar Close";
        public const string SecureMessagingClickFavoriteMessageErrorSnackbarContactUs = "SecureMessaging (Mobile) - Click - Favorite Message Error Snackbar Contact Us";
        /// <summary>
        /// The sort and filter error snackbar has a view and close and contact-us clicks.
        /// </summary>
        public const string SecureMessagingViewSortAndFilterErrorSnackbar = "SecureMessaging (Mobile) - View - Sort and Filter Error Snackbar";
        public const string SecureMessagingClickSortAndFilterErrorSnackbarClose = "SecureMessaging (Mobile) - Click - Sort and Filter Error Snackbar Close";
        public const string SecureMessagingClickSortAndFilterErrorSnackbarContactUs = "SecureMessaging (Mobile) - Click - Sort and Filter Error Snackbar Contact Us";

        /// <summary>
        /// The upload choices are photos, camera and cancel, once for a new message and once for a
        /// reply. The file-upload buttons appear further down as a separate pair.
        /// </summary>
        public const string SecureMessagingNewMessageUploadPhotos = "SecureMessaging (Mobile) - Click - New Message Upload Photos Button";
        public const string SecureMessagingNewMessageUploadCamera = "SecureMessaging (Mobile) - Click - New Message Upload Camera Button";
        public const string SecureMessagingNewMessageCancelUpload = "SecureMessaging (Mobile) - Click - New Message Upload Cancel Upload Button";
        public const string SecureMessagingReplyUploadPhotos = "SecureMessaging (Mobile) - Click - Reply Upload Photos Button";
        public const string SecureMessagingReplyUploadCamera = "SecureMessaging (Mobile) - Click - Reply Upload Camera Button";
        public const string SecureMessagingReplyCancelUpload = "SecureMessaging (Mobile) - Click - Reply Upload Cancel Upload Button";
        /// <summary>
        /// The send message snackbar has an error view, error close, error contact-us and a success
        /// view.
        /// </summary>
        public const string SecureMessagingErrorSnackbarClose = "SecureMessaging (Mobile) - Click - Send Message Error Snackbar Close";
        public const string SecureMessagingErrorSnackbar = "SecureMessaging (Mobile) - View - Send Message Error Snackbar";
        /// <summary>
        /// This text is the same as SecureMessagingClickerrorSnackbarContactUs below, so both
        /// fields name one event.
        /// </summary>
        public const string SecureMessagingErrorSnackbarContactUs = "SecureMessaging (Mobile) - Click - Send Message Error Snackbar Contact Us";
        public const string SecureMessagingSuccessSnackbar = "SecureMessaging (Mobile) - View - Send Message Success Snackbar";
        /// <summary>
        /// The new message send button and the reply send button are two Click constants.
        /// </summary>
        public const string SecureMessagingNewMessageClickSendButton = "SecureMessaging (Mobile) - Click - New Message Send Button";
        public const string SecureMessagingReplyClickSendButton = "SecureMessaging (Mobile) - Click - Reply Send Button";
        /// <summary>
        /// This is the same text as SecureMessagingErrorSnackbarContactUs above.
        /// </summary>
        public const string SecureMessagingClickerrorSnackbarContactUs = "SecureMessaging (Mobile) - Click - Send Message Error Snackbar Contact Us";
        /// <summary>
        /// The file upload buttons for a new message and a reply complete the photo, camera and
        /// file choices.
        /// </summary>
        public const string SecureMessagingNewMessageFileButton = "SecureMessaging (Mobile) - Click - New Message Upload Files Button";
        public const string SecureMessagingReplyFileButton = "SecureMessaging (Mobile) - Click - Reply Upload Files Button";
        public const string SecureMessagingRemoveAttachmentButton = "SecureMessaging (Mobile) - Click - Remove Attachment";
        /// <summary>
        /// The message thread's favorite, archive and reply buttons are separate from the message
        /// list's favorite and archive buttons, whose targets begin 'Messages'.
        /// </summary>
        public const string SecureMessagingMessageThreadFavoriteButton = "SecureMessaging (Mobile) - Click - Message Thread Favorite Button";
        public const string SecureMessagingMessageThreadArchiveButton = "SecureMessaging (Mobile) - Click - Message Thread Archive Button";
        public const string SecureMessagingViewReplayButtonClick = "SecureMessaging (Mobile) - Click - Message Thread Reply Button";
        /// <summary>
        /// The attachments button click, the drawer view, a document link click and the drawer
        /// close form the thread attachment set.
        /// </summary>
        public const string SecureMessagingViewAttachmentsButton = "SecureMessaging (Mobile) - Click - Message Thread View Attachments Button";
        public const string SecureMessagingViewAttachmentDrawer = "SecureMessaging (Mobile) - View - Message Thread Attachment Drawer";
        public const string SecureMessagingClickDocumentLink = "SecureMessaging (Mobile) - Click - Message Thread Document Link";
        public const string SecureMessagingCloseAttachmentDrawer = "SecureMessaging (Mobile) - Click - Message Thread Attachment Drawer Close";
        /// <summary>
        /// Bulk update has edit and cancel buttons, select and deselect message card clicks and
        /// four footer actions: favorite, unfavorite, archive and unarchive.
        /// </summary>
        public const string SecureMessagingClickMessagesBulkUpdateEditButton = "SecureMessaging (Mobile) - Click - Messages Bulk Update Edit Button";
        public const string SecureMessagingClickMessagesBulkUpdateCancelButton = "SecureMessaging (Mobile) - Click - Messages Bulk Update Cancel Button";
        public const string SecureMessagingClickBulkUpdateSelectMessageCard = "SecureMessaging (Mobile) - Click - Bulk Update Select Message Card";
        public const string SecureMessagingClickBulkUpdateDeselectMessageCard = "SecureMessaging (Mobile) - Click - Bulk Update Deselect Message Card";
        /// <summary>
        /// The file download snackbars in messaging follow the same targets as the document center
        /// set, under 'SecureMessaging (Mobile)'.
        /// </summary>
        public const string SecureMessagingFileDownloadStartSnackbar = "SecureMessaging (Mobile) - View - File Download Started Snackbar";
        public const string SecureMessagingFileDownloadCompleteSnackbar = "SecureMessaging (Mobile) - View - File Download Completed Snackbar";
        public const string SecureMessagingFileDownloadErrorSnackbar = "SecureMessaging (Mobile) - View - File Download Error Snackbar";
        public const string SecureMessagingFileDownloadErrorCloseSnackbar = "SecureMessaging (Mobile) - Click - File Download Error Snackbar Close";
        public const string SecureMessagingFileDownloadErrorContactUsSnackbar = "SecureMessaging (Mobile) - Click - File Download Error Snackbar Contact Us";
        /// <summary>
        /// The bulk footer actions come in pairs, favorite with unfavorite and archive with
        /// unarchive, so the direction is part of the name.
        /// </summary>
        public const string SecureMessagingClickBulkUpdateFavoriteFooter = "SecureMessaging (Mobile) - Click - Bulk Update Favorite Footer";
        public const string SecureMessagingClickBulkUpdateUnfavoriteFooter = "SecureMessaging (Mobile) - Click - Bulk Update Unfavorite Footer";
        public const string SecureMessagingClickBulkUpdateArchiveFooter = "SecureMessaging (Mobile) - Click - Bulk Update Archive Footer";
        public const string SecureMessagingClickBulkUpdateUnarchiveFooter = "SecureMessaging (Mobile) - Click - Bulk Update Unarchive Footer";
        /// <summary>
        /// The completed snackbar's view-file click and the document view that may follow it mirror
        /// the document center pair.
        /// </summary>
        public const string SecureMessagingClickFileDownloadCompletedSnackbarViewFile = "SecureMessaging (Mobile) - Click - File Download Completed Snackbar View File";
        public const string SecureMessagingViewFileDownloadDocumentView = "SecureMessaging (Mobile) - View - File Download Document View";

        /// <summary>
        /// The messaging error page has a view, a back arrow and a contact-us click.
        /// </summary>
        public const string SecureMessagingErrorPageView = "SecureMessaging (Mobile) - View - Error Page";
        public const string SecureMessagingErrorPageBackArrowClick = "SecureMessaging (Mobile) - Click - Error Page Back Arrow Button";
        public const string SecureMessagingErrorPageContactUs = "SecureMessaging (Mobile) - Click - Error Page Contact Us";

        /// <summary>
        /// The messages server error snackbar has a view and close and contact-us clicks, with
        /// targets starting 'Messages Error Snackbar'.
        /// </summary>
        public const string SecureMessagingServerErrorSnackbar = "SecureMessaging (Mobile) - View - Messages Error Snackbar";
        public const string SecureMessagingServerErrorCloseSnackbar = "SecureMessaging (Mobile) - Click - Messages Error Snackbar Close";
        public const string SecureMessagingServerErrorContactUsSnackbar = "SecureMessaging (Mobile) - Click - Messages Error Snackbar Contact Us";
       



        //Estimate Treatment Costs
        public const string EstimateTreatmentCostsViewPage = "EstimateTreatmentCosts (Mobile) - View - Estimate Treatment Costs Page";
        /// <summary>
        /// Estimate treatment costs has a page view, a back arrow and an estimate costs button.
        /// </summary>
        public const string EstimateTreatmentCostsClickBackArrowButton = "EstimateTreatmentCosts (Mobile) - Click - Back Arrow Button";
        public const string EstimateTreatmentCostsEstimateCostsButton = "EstimateTreatmentCosts (Mobile) - Click - Estimate Costs Button";

        //Drug and Pharmacy Search
        public const string DrugCostPharmacySearchViewDrugPharmacyPage = "DrugCost/PharmacySearch (Mobile) - View - Drug and Pharmacy Page";
        public const string DrugCostPharmacySearchClickDrugAndPharmacyBackArrowButton = "DrugCost/PharmacySearch (Mobile) - Click - Drug and Pharmacy Back Arrow Button";
        public const string DrugCostPharmacySearchClickDrugAndPharmacyPrescriptionTextField = "DrugCost/PharmacySearch (Mobile) - Click - Drug and Pharmacy Prescription Text Field";
        /// <summary>
        /// The prescription text field has both a Click and a Change constant, so focusing the
        /// field and changing its value give different names.
        /// </summary>
        public const string DrugCostPharmacySearchChangeDrugAndPharmacyPrescriptionTextField = "DrugCost/PharmacySearch (Mobile) - Change - Drug and Pharmacy Prescription Text Field";
        public const string DrugCostPharmacySearchClickDrugAndPharmacyMemberDropdown = "DrugCost/PharmacySearch (Mobile) - Click - Drug and Pharmacy Member Dropdown";
        public const string DrugCostPharmacySearchClickDrugAndPharmacySelectPharmacyButton = "DrugCost/PharmacySearch (Mobile) - Click - Drug and Pharmacy Select Pharmacy Button";

        /// <summary>
        /// The pharmacy search page has a view, a back arrow, a zip code field click and a results
        /// button click.
        /// </summary>
        public const string DrugCostPharmacySearchViewPharmacySearchPage = "DrugCost/PharmacySearch (Mobile) - View - Pharmacy Search Page";
        public const string DrugCostPharmacySearchClickPharmacySearchBackArrowButton = "DrugCost/PharmacySearch (Mobile) - Click - Pharmacy Search Back Arrow Button";
        public const string DrugCostPharmacySearchClickPharmacySearchZipCodeTextField = "DrugCost/PharmacySearch (Mobile) - Click - Pharmacy Search Zip Code Text Field";
        public const string DrugCostPharmacySearchClickPharmacySearchResultsButton = "DrugCost/PharmacySearch (Mobile) - Click - Pharmacy Search Results Button";


        /// <summary>
        /// The pharmacy results page has a view, back and refine-search clicks, then the
        /// drug-and-pharmacy update, directions and call buttons.
        /// </summary>
        public const string DrugCostPharmacySearchViewPharmacyResultsPage = "DrugCost/PharmacySearch (Mobile) - View - Pharmacy Results Page";
        public const string DrugCostPharmacySearchClickPharmacyResultsBackArrowButton = "DrugCost/PharmacySearch (Mobile) - Click - Pharmacy Results Back Arrow Button";
        public const string DrugCostPharmacySearchClickPharmacyResultsRefinePharmacySearchButton = "DrugCost/PharmacySearch (Mobile) - Click - Pharmacy Results Refine Pharmacy Search Button";
        public const string DrugCostPharmacySearchClickDrugPharmacyUpdateSelectedPharmacyButton = "DrugCost/PharmacySearch (Mobile) - Click - Drug and Pharmacy Update Selected Pharmacy Button";
        public const string DrugCostPharmacySearchClickDrugPharmacyDirectionsToPharmacyButton = "DrugCost/PharmacySearch (Mobile) - Click - Drug and Pharmacy Directions to Pharmacy Button";
        public const string DrugCostPharmacySearchClickDrugPharmacyCallPharmacyButton = "DrugCost/PharmacySearch (Mobile) - Click - Drug and Pharmacy Call Pharmacy Button";

        /// <summary>
        /// The prescription clear button, the prescription form dropdown and the cost results page
        /// close are Clicks in the drug cost area.
        /// </summary>
        public const string DrugCostPharmacySearchClearButtonClick = "DrugCost/PharmacySearch (Mobile) - Click - Drug and Pharmacy Clear Prescription Text Field";
        public const string DrugCostPharmacySearchDropDownSelection = "DrugCost/PharmacySearch (Mobile) - Click - Drug and Pharmacy Prescription Form Dropdown";
        public const string DrugCostPharmacySearchCostResultsPageCloseClick = "DrugCost/PharmacySearch (Mobile) - Click - Cost Results Page Close";

        /// <summary>
        /// The select pharmacy button click is followed by success and error snackbar views and
        /// error close and contact-us clicks.
        /// </summary>
        public const string DrugCostPharmacySearchSelectPharmacyButtonClick = "DrugCost/PharmacySearch (Mobile) - Click - Select Pharmacy Button";
        //DrugCostandPharmacySearch Snackbars
        public const string DrugCostPharmacySearchSelectPharmacySuccessSnackbarView = "DrugCost/PharmacySearch (Mobile) - View - Select Pharmacy Success Snackbar";
        /// <summary>
        /// The select pharmacy error snackbar has close and contact-us follow-ups; the success
        /// snackbar has a view only.
        /// </summary>
        public const string DrugCostPharmacySearchSelectPharmacyErrorSnackbarView = "DrugCost/PharmacySearch (Mobile) - View - Select Pharmacy Error Snackbar";
        public const string DrugCostPharmacySearchSelectPharmacyErrorSnackbarCloseClick = "DrugCost/PharmacySearch (Mobile) - Click - Select Pharmacy Error Snackbar Close";
        public const string DrugCostPharmacySearchSelectPharmacyErrorSnackbarContactUsClick = "DrugCost/PharmacySearch (Mobile) - Click - Select Pharmacy Error Snackbar Contact Us";


        /// <summary>
        /// The view-drug-pricing button sits on the drug and pharmacy page, separate from the drug
        /// cost results constants below.
        /// </summary>
        public const string DrugCostPharmacySearchClickDrugAndPharmacyViewDrugPricingButton = "DrugCost/PharmacySearch (Mobile) - Click - Drug and Pharmacy View Drug Pricing Button";

        /// <summary>
        /// The drug cost results page has a view, back, refine search, call, directions, update,
        /// select pharmacy, refine current search and price-new-drug clicks.
        /// </summary>
        public const string DrugCostPharmacySearchDrugCostResultViewResultPage = "DrugCost/PharmacySearch (Mobile) - View - Drug Cost Results Page";
        public const string DrugCostPharmacySearchDrugCostResultBackArrowButton = "DrugCost/PharmacySearch (Mobile) - Click - Drug Cost Results Back Arrow Button";
        public const string DrugCostPharmacySearchDrugCostResultRefineSearch = "DrugCost/PharmacySearch (Mobile) - Click - Drug Cost Results Refine Search";
        public const string DrugCostPharmacySearchDrugCostResultCallPharmacyButton = "DrugCost/PharmacySearch (Mobile) - Click - Drug Cost Results Call Pharmacy Button";
        public const string DrugCostPharmacySearchDrugCostResultDirectionsToPharmacyButton = "DrugCost/PharmacySearch (Mobile) - Click - Drug Cost Results Directions to Pharmacy Button";
        public const string DrugCostPharmacySearchDrugCostResultUpdatePharmacyButton = "DrugCost/PharmacySearch (Mobile) - Click - Drug Cost Results Update Selected Pharmacy Button";
        /// <summary>
        /// The drug cost results page has its own select pharmacy click, separate from
        /// DrugCostPharmacySearchSelectPharmacyButtonClick above, whose target has no 'Drug Cost
        /// Results' prefix.
        /// </summary>
        public const string DrugCostPharmacySearchDrugCostResultClickSelectPharmacyButton = "DrugCost/PharmacySearch (Mobile) - Click - Drug Cost Results Select Pharmacy Button";
        public const string DrugCostPharmacySearchDrugCostResultRefineCurrentSearch = "DrugCost/PharmacySearch (Mobile) - Click - Drug Cost Results Refine Current Search Button";
        public const string DrugCostPharmacySearchDrugCostResultPriceNewDrugClick = "DrugCost/PharmacySearch (Mobile) - Click - Drug Cost Results Price New Drug Button";

        /// <summary>
        /// The 'Cost Results Page' view is a separate event from the 'Drug Cost Results Page' view
        /// above. DrugCostPharmacySearchCostResultsPageCloseClick has the target 'Cost Results Page
        /// Close'.
        /// </summary>
        public const string DrugCostPharmacySearchCostResultPage = "DrugCost/PharmacySearch (Mobile) - View - Cost Results Page";
        public const string DrugCostPharmacySearchClickCostDetails = "DrugCost/PharmacySearch (Mobile) - Click - Drug Cost Results Cost Details Link";

        /// <summary>
        /// On pharmacy results, a tap on a list row and a tap on a map pin are separate Clicks.
        /// </summary>
        public const string DrugCostPharmacySearchPharmacyResultsPharmacyListClick = "DrugCost/PharmacySearch (Mobile) - Click - Pharmacy Results Pharmacy List";
        public const string DrugCostPharmacySearchPharmacyResultsPharmacyPinClick = "DrugCost/PharmacySearch (Mobile) - Click - Pharmacy Results Pharmacy Pin";

        /// <summary>
        /// The drug card tooltip has an open and close pair on the drug cost results page.
        /// </summary>
        public const string DrugCostPharmacySearchDrugCardTooltipOpen = "DrugCost/PharmacySearch (Mobile) - Click - Drug Cost Results Drug Card Tooltip Open";
        public const string DrugCostPharmacySearchDrugCardTooltipClose = "DrugCost/PharmacySearch (Mobile) - Click - Drug Cost Results Drug Card Tooltip Close";
        #endregion

        // ---------------------- Well-Being Page -----------------------------
        //Landing Page
        public const string WellBeingReimbursementYearToggleClick = "Well-Being (Mobile) - Click - Reimbursement Year Toggle";
        //Learn More Page
        public const string WellBeingReimbursementLearnMoreYearToggleClick = "Well-Being Reimbursements (Mobile) - Click - Year Toggle";
        /// <summary>
        /// The learn-more page back click and the landing view use the 'Well-Being Reimbursements
        /// (Mobile)' area, not the 'Well-Being (Mobile)' area of the landing year toggle above.
        /// </summary>
        public const string WellBeingReimbursementLearnMoreBack = "Well-Being Reimbursements (Mobile) - Click - Back";
        /// <summary>
        /// Although it is listed under Learn More, this text's target is 'Well-Being Landing Page'
        /// in the reimbursements area.
        /// </summary>
        public const string WellBeingReimbursementLearnMoreLandingPage = "Well-Being Reimbursements (Mobile) - View - Well-Being Landing Page";
        //Landing Page
        public const string WellBeingCreditTooltipOpenClick = "Well-Being (Mobile) - Click - Credit Tooltip Open";
        /// <summary>
        /// The credit tooltip pair, then request-a-reimbursement, learn-more, discounts and drawer
        /// get-reimbursed clicks, all under 'Well-Being (Mobile)'.
        /// </summary>
        public const string WellBeingCreditTooltipCloseClick = "Well-Being (Mobile) - Click - Credit Tooltip Close";
        public const string WellBeingRequestAReimbursementClick = "Well-Being (Mobile) - Click - Request a Reimbursement";
        public const string WellBeingReimbursementLearnMoreClick = "Well-Being (Mobile) - Click - Reimbursement Learn More";
        public const string WellBeingReimbursementDiscountsClick = "Well-Being (Mobile) - Click - Discounts";
        public const string WellBeingDrawerGetReimbursedClick = "Well-Being (Mobile) - Click - Drawer Get Reimbursed";
        /// <summary>
        /// The well-being recent claims view-all text uses the target 'Claim View All', shorter
        /// than the other tabs' 'Recent ... Claims View All Link'.
        /// </summary>
        public const string WellBeingRecentClaimsViewAllLink = "Well-Being (Mobile) - Click - Claim View All";
        public const string WellBeingRecentClaimsArrowButton = " Well-Being (Mobile) - Click - Claim Detail";

        //Landing Page
        public const string WellBeingReimbursementsCreditTooltipOpenClick = "Well-Being Reimbursements (Mobile) - Click - Credit Tooltip Open";
        /// <summary>
        /// The reimbursements tooltip pair and request click repeat the landing ones under the
        /// 'Well-Being Reimbursements (Mobile)' area. Six accordions follow, each with open and
        /// close: social, surroundings, physical, mind-spirit, financial and non-qualifying.
        /// </summary>
        public const string WellBeingReimbursementsCreditTooltipCloseClick = "Well-Being Reimbursements (Mobile) - Click - Credit Tooltip Close";
        public const string WellBeingReimbursementsRequestAReimbursementClick = "Well-Being Reimbursements (Mobile) - Click - Request a Reimbursement";
        public const string WellBeingReimbursementsClickSocialAccordionOpen = "Well-Being Reimbursements (Mobile) - Click - Social Accordion Open";
        public const string WellBeingReimbursementsClickSocialAccordionClose = "Well-Being Reimbursements (Mobile) - Click - Social Accordion Close";
        public const string WellBeingReimbursementsClickSurroundingsAccordionOpen = "Well-Being Reimbursements (Mobile) - Click - Surroundings Accordion Open";
        public const string WellBeingReimbursementsClickSurroundingsAccordionClose = "Well-Being Reimbursements (Mobile) - Click - Surroundings Accordion Close";
        public const string WellBeingReimbursementsClickPhysicalAccordionOpen = "Well-Being Reimbursements (Mobile) - Click - Physical Accordion Open";
        public const string WellBeingReimbursementsClickPhysicalAccordionClose = "Well-Being Reimbursements (Mobile) - Click - Physical Accordion Close";
        /// <summary>
        /// The texts write the category as 'Mindspirit', while the field names use MindSpirit.
        /// </summary>
        public const string WellBeingReimbursementsClickMindSpiritAccordionOpen = "Well-Being Reimbursements (Mobile) - Click - Mindspirit Accordion Open";
        public const string WellBeingReimbursementsClickMindSpiritAccordionClose = "Well-Being Reimbursements (Mobile) - Click - Mindspirit Accordion Close";
        public const string WellBeingReimbursementsClickFinancialAccordionOpen = "Well-Being Reimbursements (Mobile) - Click - Financial Accordion Open";
        public const string WellBeingReimbursementsClickFinancialAccordionClose = "Well-Being Reimbursements (Mobile) - Click - Financial Accordion Close";
        public const string WellBeingReimbursementsClickNonQualifyingAccordionOpen = "Well-Being Reimbursements (Mobile) - Click - Non-Qualifying Accordion Open";
        public const string WellBeingReimbursementsClickNonQualifyingAccordionClose = "Well-Being Reimbursements (Mobile) - Click - Non-Qualifying Accordion Close";

        //Address Confirmation Page
        public const string WellBeingReimbursementsAddressConfirmationPage = "Well-Being Reimbursements (Mobile) - View - Address Confirmation Page";
        /// <summary>
        /// The address confirmation page has a view, close, back and confirm-address clicks.
        /// </summary>
        public const string WellBeingReimbursementsAddressConfirmationCloseClick = "Well-Being Reimbursements (Mobile) - Click - Address Confirmation Close";
        public const string WellBeingReimbursementsAddressConfirmationBackClick = "Well-Being Reimbursements (Mobile) - Click - Address Confirmation Back";
        public const string WellBeingReimbursementsAddressConfirmClick = "Well-Being Reimbursements (Mobile) - Click - Confirm Address Click";

        //Purchase Details Page
        public const string WellBeingReimbursementsPurchaseDetailsPage = "Well-Being Reimbursements (Mobile) - View - Purchase Details Page";
        /// <summary>
        /// The purchase details page has a view, close and back, a field Change and a field Click,
        /// then continue.
        /// </summary>
        public const string WellBeingReimbursementsPurchaseDetailsCloseClick = "Well-Being Reimbursements (Mobile) - Click - Purchase Details Close";
        public const string WellBeingReimbursementsPurchaseDetailsBackClick = "Well-Being Reimbursements (Mobile) - Click - Purchase Details Back";
        /// <summary>
        /// The field has both Change and Click constants, so a tap into the field and an edited
        /// value give different names.
        /// </summary>
        public const string WellBeingReimbursementsPurchaseDetailsFieldChange = "Well-Being Reimbursements (Mobile) - Change - Purchase Details Field";
        public const string WellBeingReimbursementsPurchaseDetailsFieldClick = "Well-Being Reimbursements (Mobile) - Click - Purchase Details Field";
        public const string WellBeingReimbursementsPurchaseDetailsContinueClick = "Well-Being Reimbursements (Mobile) - Click - Purchase Details Continue";

        //Exit Form Page
        public const string WellBeingReimbursementsProgressModalExitFormClick = "Well-Being Reimbursements (Mobile) - Click - Progress Modal Exit Form";
        public const string WellBeingReimbursementsProgressModalCancelClick = "Well-Being Reimbursements (Mobile) - Click - Progress Modal Cancel";
        public const string WellBeingReimbursementsProgressModalView = "Well-Being Reimbursements (Mobile) - View - Progress Modal";

        //Select Category Page
        public const string WellBeingReimbursementsSelectCategoryPage = "Well-Being Reimbursements (Mobile) - View - Select Category Page";
        /// <summary>
        /// The select category page has a view, close, back and continue, then per-category select,
        /// deselect and accordion open and close clicks.
        /// </summary>
        public const string WellBeingReimbursementsSelectCategoryCloseClick = "Well-Being Reimbursements (Mobile) - Click - Select Category Close";
        public const string WellBeingReimbursementsSelectCategoryBackClick = "Well-Being Reimbursements (Mobile) - Click - Select Category Back";
        public const string WellBeingReimbursementsSelectCategoryContinueClick = "Well-Being Reimbursements (Mobile) - Click - Select Category Continue Click";
        /// <summary>
        /// Social and surroundings have select, deselect and accordion constants here. Physical,
        /// financial and mind have theirs further down under the date and cost heading; where they
        /// are declared has no effect on their values.
        /// </summary>
        public const string WellBeingReimbursementsSelectCategorySocialSelectClick = "Well-Being Reimbursements (Mobile) - Click - Select Category Social Select";
        public const string WellBeingReimbursementsSelectCategorySocialAccordionOpenClick = "Well-Being Reimbursements (Mobile) - Click - Select Category Social Accordion Open";
        public const string WellBeingReimbursementsSelectCategorySocialAccordionCloseClick = "Well-Being Reimbursements (Mobile) - Click - Select Category Social Accordion Close";
        public const string WellBeingReimbursementsSelectCategorySocialDeselectClick = "Well-Being Reimbursements (Mobile) - Click - Select Category Social Deselect";
        public const string WellBeingReimbursementsSelectCategorySurroundingsSelectClick = "Well-Being Reimbursements (Mobile) - Click - Select Category Surroundings Select";
        public const string WellBeingReimbursementsSelectCategorySurroundingsDeselectClick = "Well-Being Reimbursements (Mobile) - Click - Select Category Surroundings Deselect";
        public const string WellBeingReimbursementsSelectCategorySurroundingsAccordionOpenClick = "Well-Being Reimbursements (Mobile) - Click - Select Category Surroundings Accordion Open";
        public const string WellBeingReimbursementsSelectCategorySurroundingsAccordionCloseClick = "Well-Being Reimbursements (Mobile) - Click - Select Category Surroundings Accordion Close";

        //Date Cost Page
        public const string WellBeingReimbursementsDateAndCostPage = "Well-Being Reimbursements (Mobile) - View - Date and Cost Page";
        /// <summary>
        /// The date and cost page has a view, close, back and continue clicks.
        /// </summary>
        public const string WellBeingReimbursementsDateAndCostCloseClick = "Well-Being Reimbursements (Mobile) - Click - Date and Cost Close";
        public const string WellBeingReimbursementsDateAndCostBackClick = "Well-Being Reimbursements (Mobile) - Click - Date and Cost Back";
        public const string WellBeingReimbursementsDateAndCostContinueClick = "Well-Being Reimbursements (Mobile) - Click - Date and Cost Continue";
        /// <summary>
        /// The purchase date has three events: the field click, the date picker click and the field
        /// change.
        /// </summary>
        public const string WellBeingReimbursementsDateAndCostPurchaseDateEntry = "Well-Being Reimbursements (Mobile) - Click - Date of Purchase Field Click";
        public const string WellBeingReimbursementsDateAndCostPurchaseDatePicker = "Well-Being Reimbursements (Mobile) - Click - Date of Purchase Date Picker Click";
        public const string WellBeingReimbursementsDateAndCostPurchaseDateChange = "Well-Being Reimbursements (Mobile) - Change - Date of Purchase Field";
        /// <summary>
        /// The item cost has a field click and a field change.
        /// </summary>
        public const string WellBeingReimbursementsDateAndCostCostEntry = "Well-Being Reimbursements (Mobile) - Click - Item Cost Field Click";
        public const string WellBeingReimbursementsDateAndCostCostChange = "Well-Being Reimbursements (Mobile) - Change - Item Cost Field";
        public const string WellBeingReimbursementsSelectCategoryPhysicalSelect = "Well-Being Reimbursements (Mobile) - Click - Select Category Physical  Select";
        /// <summary>
        /// The select-category constants continue here under the date and cost heading: physical,
        /// financial and mind, each with select, deselect and accordion open and close.
        /// </summary>
        public const string WellBeingReimbursementsSelectCategoryPhysicalDeselect = "Well-Being Reimbursements (Mobile) - Click - Select Category Physical Deselect";
        public const string WellBeingReimbursementsSelectCategoryPhysicalAccordionOpen = "Well-Being Reimbursements (Mobile) - Click - Select Category Physical Accordion Open";
        public const string WellBeingReimbursementsSelectCategoryPhysicalAccordionClose = "Well-Being Reimbursements (Mobile) - Click - Select Category Physical Accordion Close";
        /// <summary>
        /// The financial category's four constants follow the same select, deselect, open, close
        /// order as the physical ones.
        /// </summary>
        public const string WellBeingReimbursementsSelectCategoryFinancialSelect = "Well-Being Reimbursements (Mobile) - Click - Select Category Financial Select";
        public const string WellBeingReimbursementsSelectCategoryFinancialDeselect = "Well-Being Reimbursements (Mobile) - Click - Select Category Financial Deselect";
        public const string WellBeingReimbursementsSelectCategoryFinancialAccordionOpen = "Well-Being Reimbursements (Mobile) - Click - Select Category Financial Accordion Open";
        public const string WellBeingReimbursementsSelectCategoryFinancialAccordionClose = "Well-Being Reimbursements (Mobile) - Click - Select Category Financial Accordion Close";
        public const string WellBeingReimbursementsSelectCategoryMindSelect = "Well-Being Reimbursements (Mobile) - Click - Select Category Mind Select";
        public const string WellBeingReimbursementsSelectCategoryMindDeselect = "Well-Being Reimbursements (Mobile) - Click - Select Category Mind Deselect";
        public const string WellBeingReimbursementsSelectCategoryMindAccordionOpen = "Well-Being Reimbursements (Mobile) - Click - Select Category Mind Accordion Open";
        public const string WellBeingReimbursementsSelectCategoryMindAccordionClose = "Well-Being Reimbursements (Mobile) - Click - Select Category Mind Accordion Close";
		
		//Upload Receipts Page
        public const string WellBeingReimbursementsUploadReceiptsPage = "Well-Being Reimbursements (Mobile) - View - Upload Receipts Page";
        /// <summary>
        /// The upload receipts page has a view, back, close and continue clicks.
        /// </summary>
        public const string WellBeingReimbursementsUploadReceiptsBackClick = "Well-Being Reimbursements (Mobile) - Click - Upload Receipts Back";
        public const string WellBeingReimbursementsUploadReceiptsCloseClick = "Well-Being Reimbursements (Mobile) - Click - Upload Receipts Close";
        public const string WellBeingReimbursementsUploadReceiptsContinueClick = "Well-Being Reimbursements (Mobile) - Click - Upload Receipts Continue";

        //Review and Submit Request Details Page
        public const string WellBeingReimbursementsReviewRequestPage = "Well-Being Reimbursements (Mobile) - View - Review Details Page";
        /// <summary>
        /// The review page has a view, back, close and continue, then a tax tooltip open and close
        /// pair.
        /// </summary>
        public const string WellBeingReimbursementsReviewRequestBackClick = "Well-Being Reimbursements (Mobile) - Click - Review Page Back";
        public const string WellBeingReimbursementsReviewRequestCloseClick = "Well-Being Reimbursements (Mobile) - Click - Review Page Close";
        public const string WellBeingReimbursementsReviewRequestContinueClick = "Well-Being Reimbursements (Mobile) - Click - Review Continue";
        public const string WellBeingReimbursementsReviewRequestTaxTooltipOpen = "Well-Being Reimbursements (Mobile) - Click - Review Tax Tooltip Open";
        public const string WellBeingReimbursementsReviewRequestTaxTooltipClose = "Well-Being Reimbursements (Mobile) - Click - Review Tax Tooltip Close";

        //Sign and Submit Request Page
        public const string WellBeingReimbursementsSignaturePage = "Well-Being Reimbursements (Mobile) - View - Signature Page";
        /// <summary>
        /// The signature page has a view, back and close, a name field click and change, a checkbox
        /// click, a submit click and a terms and conditions click, view and close.
        /// </summary>
        public const string WellBeingReimbursementsSignatureBackClick = "Well-Being Reimbursements (Mobile) - Click - Signature Page Back";
        public const string WellBeingReimbursementsSignatureCloseClick = "Well-Being Reimbursements (Mobile) - Click - Signature Page Close";
        public const string WellBeingReimbursementsSignatureFieldClick = "Well-Being Reimbursements (Mobile) - Click - Signature Name Field";
        public const string WellBeingReimbursementsSignatureFieldChange = "Well-Being Reimbursements (Mobile) - Change - Signature Name Field";
        public const string WellBeingReimbursementsSignatureCheckboxClick = "Well-Being Reimbursements (Mobile) - Click - Signature Checkbox";
        public const string WellBeingReimbursementsSignatureSubmitClick = "Well-Being Reimbursements (Mobile) - Click - Signature Submit";
        /// <summary>
        /// The terms and conditions on the signature page have a click, a page view and a close,
        /// all under the reimbursements area.
        /// </summary>
        public const string WellBeingReimbursementsSignatureTermsAndConditionsClick = "Well-Being Reimbursements (Mobile) - Click - Signature Terms and Conditions";
        public const string WellBeingReimbursementsSignatureTermsAndConditionsPageView = "Well-Being Reimbursements (Mobile) - View - Signature Terms and Conditions Page";
        public const string WellBeingReimbursementsSignatureTermsAndConditionsCloseClick = "Well-Being Reimbursements (Mobile) - Click - Signature Terms and Conditions Close";

        //Confirmation Page
        public const string WellBeingReimbursementsConfirmationPage = "Well-Being Reimbursements (Mobile) - View - Confirmation Page";
        /// <summary>
        /// The confirmation page has a view, a header close, a claims-page click, a
        /// new-reimbursement click and a button close. The two close constants are separate events.
        /// </summary>
        public const string WellBeingReimbursementsConfirmationHeaderCloseClick = "Well-Being Reimbursements (Mobile) - Click - Confirmation Page Header Close";
        public const string WellBeingReimbursementsConfirmationClaimsClick = "Well-Being Reimbursements (Mobile) - Click - Confirmation Claims Page";
        public const string WellBeingReimbursementsConfirmationNewReimbursementClick = "Well-Being Reimbursements (Mobile) - Click - Confirmation New Reimbursement";
        public const string WellBeingReimbursementsConfirmationCloseClick = "Well-Being Reimbursements (Mobile) - Click - Confirmation Page Button Close";

        //Sign and Submit Request Page
        public const string WellBeingReimbursementsReviewRequestItemOrServiceDescriptionCardClick = "Well-Being Reimbursements (Mobile) - Click - Review Edit Item";
        /// <summary>
        /// On the review page there are four card clicks for editing the item, category and
        /// purchase details and for reviewing uploads.
        /// </summary>
        public const string WellBeingReimbursementsReviewRequestWellBeingCategoryCardClick = "Well-Being Reimbursements (Mobile) - Click - Review Edit Category";
        public const string WellBeingReimbursementsReviewRequestPurchaseDetailCardClick = "Well-Being Reimbursements (Mobile) - Click - Review Edit Purchase Details";
        public const string WellBeingReimbursementsReviewRequestUploadCardClick = "Well-Being Reimbursements (Mobile) - Click - Review Uploads";

        //Amount Met Modal
        public const string WellBeingReimbursementsAmountMetModalView = "Well-Being Reimbursements (Mobile) - View - Amount Met Modal";
        /// <summary>
        /// The amount met modal has a view, a dismiss click and a go-to-claims click.
        /// </summary>
        public const string WellBeingReimbursementsAmountMetModalDismiss = "Well-Being Reimbursements (Mobile) - Click - Amount Met Modal Dismiss";
        public const string WellBeingReimbursementsAmountMetModalGoToClaims = "Well-Being Reimbursements (Mobile) - Click - Amount Met Modal Go to Claims";

        //Global Error
        public const string WellBeingReimbursementErrorReloadInfoClick = "Well-Being Reimbursements (Mobile) - Click - Reload Information";
        /// <summary>
        /// The error reload and FAQ reload clicks are followed by the submission error snackbar
        /// view and its close and contact-us clicks.
        /// </summary>
        public const string WellBeingReimbursementErrorFaqReloadInfoClick = "Well-Being Reimbursements (Mobile) - Click - FAQs Reload Information";
        public const string WellBeingReimbursementViewSubmissionErrorSnackbar = "Well-Being Reimbursements (Mobile) - View - Submission Error Snackbar";
        public const string WellBeingReimbursementSubmissionErrorSnackbarCloseClick = "Well-Being Reimbursements (Mobile) - Click - Submission Error Snackbar Close";
        public const string WellBeingReimbursementSubmissionErrorSnackbarContactUsClick = "Well-Being Reimbursements (Mobile) - Click - Submission Error Snackbar Contact Us";

        //Attachment Drawer
        public const string WellBeingReimbursementUploadAttachmentClick = "Well-Being Reimbursements (Mobile) - Click - Upload Attachment";
        /// <summary>
        /// The attachment drawer clicks are upload attachment, photos, camera, files, cancel and
        /// delete, one constant each.
        /// </summary>
        public const string WellBeingReimbursementUploadPhotosClick = "Well-Being Reimbursements (Mobile) - Click - Upload Photos";
        public const string WellBeingReimbursementUploadCameraClick = "Well-Being Reimbursements (Mobile) - Click - Upload Camera";
        public const string WellBeingReimbursementUploadFilesClick = "Well-Being Reimbursements (Mobile) - Click - Upload Files";
        public const string WellBeingReimbursementCancelUploadClick = "Well-Being Reimbursements (Mobile) - Click - Cancel Upload";
        public const string WellBeingReimbursementDeleteAttachmentClick = "Well-Being Reimbursements (Mobile) - Click - Delete Attachment";

        /// <summary>
        /// This program click under 'Well-Being (Mobile)' has a counterpart with the same target in
        /// the 'Well-Being Discounts (Mobile)' area below.
        /// </summary>
        public const string WellBeingSilverSneakersClick = "Well-Being (Mobile) - Click - SilverSneakers";
        /// <summary>
        /// The drawer recent claims click and the drawer ID cards click below are the well-being
        /// drawer's links.
        /// </summary>
        public const string WellBeingDrawerRecentClaimsClick = "Well-Being (Mobile) - Click - Drawer Recent Claims";

        //Well-Being Guide Page
        public const string WellBeingVitalitySsoClick = "Well-Being Vitality (Mobile) - Click - SSO Link";

        //Well-Being Discounts Page
        public const string WellBeingDiscountsChooseHealthyClick = "Well-Being Discounts (Mobile) - Click - ChooseHealthy";
        /// <summary>
        /// This discount click repeats a target used in the 'Well-Being (Mobile)' area above, but
        /// here under 'Well-Being Discounts (Mobile)'.
        /// </summary>
        public const string WellBeingDiscountsSilverSneakersClick = "Well-Being Discounts (Mobile) - Click - SilverSneakers";

        public const string WellBeingDrawerIDCardsClick = "Well-Being (Mobile) - Click - Drawer ID Cards";
        /// <summary>
        /// This is the non-member version of the SSO link click declared under the guide page
        /// heading. It uses the same area and adds 'Non-member' to the target.
        /// </summary>
        public const string NonMemberVitalitySsoClick = "Well-Being Vitality (Mobile) - Click - Non-member SSO Link";
        //FAQ Reimbursements
        public const string WellBeingReimbursementsFAQsClick = "Well-Being Reimbursements (Mobile) - Click - FAQs Click";
        /// <summary>
        /// The reimbursements FAQs have a click, a page view and a back click, then eight numbered
        /// questions, Q1 to Q8, each with open and close, which makes sixteen accordion constants.
        /// </summary>
        public const string WellBeingReimbursementsFAQsLandingPage = "Well-Being Reimbursements (Mobile) - View - FAQs Page";
        public const string WellBeingReimbursementsFAQsBacK = "Well-Being Reimbursements (Mobile) - Click - FAQs Back";
        /// <summary>
        /// Each question n has an open and a close text differing only in the final word. Q1 here
        /// through Q8 below follow that form, so a ninth question needs two new constants.
        /// </summary>
        public const string WellBeingReimbursementsFAQsQ1AccordionOpenClick = "Well-Being Reimbursements (Mobile) - Click - FAQs Q1 Accordion Open";
        public const string WellBeingReimbursementsFAQsQ1AccordionCloseClick = "Well-Being Reimbursements (Mobile) - Click - FAQs Q1 Accordion Close";
        public const string WellBeingReimbursementsFAQsQ2AccordionOpenClick = "Well-Being Reimbursements (Mobile) - Click - FAQs Q2 Accordion Open";
        public const string WellBeingReimbursementsFAQsQ2AccordionCloseClick = "Well-Being Reimbursements (Mobile) - Click - FAQs Q2 Accordion Close";
        public const string WellBeingReimbursementsFAQsQ3AccordionOpenClick = "Well-Being Reimbursements (Mobile) - Click - FAQs Q3 Accordion Open";
        public const string WellBeingReimbursementsFAQsQ3AccordionCloseClick = "Well-Being Reimbursements (Mobile) - Click - FAQs Q3 Accordion Close";
        public const string WellBeingReimbursementsFAQsQ4AccordionOpenClick = "Well-Being Reimbursements (Mobile) - Click - FAQs Q4 Accordion Open";
        public const string WellBeingReimbursementsFAQsQ4AccordionCloseClick = "Well-Being Reimbursements (Mobile) - Click - FAQs Q4 Accordion Close";
        public const string WellBeingReimbursementsFAQsQ5AccordionOpenClick = "Well-Being Reimbursements (Mobile) - Click - FAQs Q5 Accordion Open";
        public const string WellBeingReimbursementsFAQsQ5AccordionCloseClick = "Well-Being Reimbursements (Mobile) - Click - FAQs Q5 Accordion Close";
        public const string WellBeingReimbursementsFAQsQ6AccordionOpenClick = "Well-Being Reimbursements (Mobile) - Click - FAQs Q6 Accordion Open";
        public const string WellBeingReimbursementsFAQsQ6AccordionCloseClick = "Well-Being Reimbursements (Mobile) - Click - FAQs Q6 Accordion Close";
        public const string WellBeingReimbursementsFAQsQ7AccordionOpenClick = "Well-Being Reimbursements (Mobile) - Click - FAQs Q7 Accordion Open";
        public const string WellBeingReimbursementsFAQsQ7AccordionCloseClick = "Well-Being Reimbursements (Mobile) - Click - FAQs Q7 Accordion Close";
        public const string WellBeingReimbursementsFAQsQ8AccordionOpenClick = "Well-Being Reimbursements (Mobile) - Click - FAQs Q8 Accordion Open";
        public const string WellBeingReimbursementsFAQsQ8AccordionCloseClick = "Well-Being Reimbursements (Mobile) - Click - FAQs Q8 Accordion Close";
        //FAQ Vitality
        public const string WellBeingVitalityFAQOpenClick = "Well-Being Vitality (Mobile) - Click - Open FAQ Page";
        /// <summary>
        /// The second FAQ set has an open-page click, a page view and a back click, then three
        /// questions, Q1 to Q3, with open and close. Its targets say 'FAQ' where the reimbursements
        /// set says 'FAQs'.
        /// </summary>
        public const string WellBeingVitalityFAQPageView = "Well-Being Vitality (Mobile) - View - FAQ Page";
        public const string WellBeingVitalityFAQBackClick = "Well-Being Vitality (Mobile) - Click - FAQ Page Back";
        public const string WellBeingVitalityFAQQ1AccordionOpenClick = "Well-Being Vitality (Mobile) - Click - FAQ Q1 Accordion Open";
        public const string WellBeingVitalityFAQQ1AccordionCloseClick = "Well-Being Vitality (Mobile) - Click - FAQ Q1 Accordion Close";
        public const string WellBeingVitalityFAQQ2AccordionOpenClick = "Well-Being Vitality (Mobile) - Click - FAQ Q2 Accordion Open";
        public const string WellBeingVitalityFAQQ2AccordionCloseClick = "Well-Being Vitality (Mobile) - Click - FAQ Q2 Accordion Close";
        public const string WellBeingVitalityFAQQ3AccordionOpenClick = "Well-Being Vitality (Mobile) - Click - FAQ Q3 Accordion Open";
        public const string WellBeingVitalityFAQQ3AccordionCloseClick = "Well-Being Vitality (Mobile) - Click - FAQ Q3 Accordion Close";

        // ---------------------- Profile & Settings App Language Page -----------------------------
        public const string AppLanguagePageView = "AppLanguage (Mobile) - View - Page";
        /// <summary>
        /// The app language page has a view, back, a language dropdown and save, then save success
        /// and error views and error close and contact-us clicks.
        /// </summary>
        public const string AppLanguageBackArrowClick = "AppLanguage (Mobile) - Click - Back Arrow Button";
        public const string AppLanguageDropdownClick = "AppLanguage (Mobile) - Click - Language Dropdown";
        public const string AppLanguageSaveClick = "AppLanguage (Mobile) - Click - Save Button";
        /// <summary>
        /// The save success snackbar has a view only, while the error snackbar has close and
        /// contact-us follow-ups.
        /// </summary>
        public const string AppLanguageSaveSuccess = "AppLanguage (Mobile) - View - Save Language Success Snackbar";
        public const string AppLanguageSaveError = "AppLanguage (Mobile) - View - Save Language Error Snackbar";
        public const string AppLanguageSaveErrorClose = "AppLanguage (Mobile) - Click - Save Language  Error Snackbar Close";
        public const string AppLanguageSaveErrorContactUs = "AppLanguage (Mobile) - Click - Save Language Error Snackbar Contact Us";
        //Profile and Settings Page App Language             
        public const string AppLanguageCommunicationLanguagePreferenceLinkClick="AppLanguage (Mobile) - Click - Communication Language Preference Link";
        
        // ---------------------- Update Address Page -----------------------------
        public const string UpdateAddressPage = "Profile&Settings (Mobile) - View - Address Edit Page";
        /// <summary>
        /// The update-address constants and the address-edit constants below share texts pairwise:
        /// UpdateAddressPage with AddressEditPageView, this one with MatchAddressCheckboxClick, and
        /// so on through the error message. Each pair names one event.
        /// </summary>
        public const string UpdateAddressMatchAddressClicked = "Profile&Settings (Mobile) - Click - Match Address Checkbox";
        public const string UpdateAddressSaveButtonClicked = "Profile&Settings (Mobile) - Click - Save Address Button";
        public const string UpdateAddressSuccess = "Profile&Settings (Mobile) - View - Save Address Success Message";
        public const string UpdateAddressError = "Profile&Settings (Mobile) - View - Save Address Error Message";
        public const string UpdateAddressHomeBackButtonClicked = "Profile&Settings (Mobile) - Click - Home Address Edit Back Arrow";
        public const string UpdateAddressMailingBackButtonClicked = "Profile&Settings (Mobile) - Click - Mailing Address Edit Back Arrow";
        public const string AddressEditPageView = "Profile&Settings (Mobile) - View - Address Edit Page";
        /// <summary>
        /// This text is the same as UpdateAddressMailingBackButtonClicked above.
        /// </summary>
        public const string MailingAddressEditBackArrowClick = "Profile&Settings (Mobile) - Click - Mailing Address Edit Back Arrow";
        /// <summary>
        /// This text is the same as UpdateAddressHomeBackButtonClicked above.
        /// </summary>
        public const string HomeAddressEditBackArrowClick = "Profile&Settings (Mobile) - Click - Home Address Edit Back Arrow";
        public const string MatchAddressCheckboxClick = "Profile&Settings (Mobile) - Click - Match Address Checkbox";
        /// <summary>
        /// This text is the same as UpdateAddressSaveButtonClicked above.
        /// </summary>
        public const string SaveAddressButtonClick = "Profile&Settings (Mobile) - Click - Save Address Button";
        public const string SaveAddressSuccessMessage = "Profile&Settings (Mobile) - View - Save Address Success Message";
        public const string SaveAddressErrorMessage = "Profile&Settings (Mobile) - View - Save Address Error Message";
        /// <summary>
        /// Only the save error message has close and contact constants; the success message has
        /// none.
        /// </summary>
        public const string SaveAddressErrorMessageClose = "Profile&Settings (Mobile) - View - Save Address Error Message Close";
        public const string SaveAddressErrorMessageContact = "Profile&Settings (Mobile) - View - Save Address Error Message Contact";
        //Contact Information Email Edit Page
        public const string EditEmailIcon = "Contact Information (Mobile) - Click - Communication Email Edit Button";
        /// <summary>
        /// The communication email edit page has a view, save, success, error and back arrow, after
        /// the edit icon click above.
        /// </summary>
        public const string UpdateEmailPage = "Contact Information (Mobile) - View - Communication Email Edit Page";
        public const string UpdateEmailSaveButton = "Contact Information (Mobile) - Click - Communication Email Save Button";
        public const string UpdateEmailSuccess = "Contact Information (Mobile) - View - Save Communication Email Success Message";
        public const string UpdateEmailError = "Contact Information (Mobile) - View - Save Communication Email Error Message";
        public const string UpdateEmailBackButton = "Contact Information (Mobile) - Click - Communication Email Edit Back Arrow";
        public const string UpdateEmailSnackbarClose = "Contact Information: Communication Email Save Error Snackbar Close";
        public const string UpdateEmailSnackbarContactUs = "Contact Information: Communication Email Save Error Snackbar Contact Us";
        //Contact Information Phone Number Edit Page
        public const string PhoneNumberEditButtonClick = "Contact Information (Mobile) - Click - Phone Number Edit Button";
        /// <summary>
        /// The phone number edit page has a view, back, primary field click and change, a primary
        /// mobile checkbox, add-secondary, secondary field click and change, a secondary mobile
        /// checkbox, and save.
        /// </summary>
        public const string EditPhoneNumberPageView = "Contact Information (Mobile) - View - Edit Phone Number Page";
        public const string EditPhoneNumberBackArrow = "Contact Information (Mobile) - Click - Edit Phone Number Back Arrow";
        public const string EditPhoneNumberPrimaryPhoneFieldEntry = "Contact Information (Mobile) - Click - Edit Phone Number Primary Phone Field Entry";
        /// <summary>
        /// The primary phone field has both a Click for entry and a Change for its value, the same
        /// split as the secondary field below.
        /// </summary>
        public const string EditPhoneNumberPrimaryPhoneField = "Contact Information (Mobile) - Change - Edit Phone Number Primary Phone Field";
        public const string EditPhoneNumberPrimaryPhoneMobileCheckbox = "Contact Information (Mobile) - Click - Edit Phone Number Primary Phone Mobile Checkbox";
        /// <summary>
        /// The add-secondary-phone click comes before the secondary field constants that follow.
        /// </summary>
        public const string EditPhoneNumberAddSecondaryPhone = "Contact Information (Mobile) - Click - Edit Phone Number Add Secondary Phone";
        public const string EditPhoneNumberSecondaryPhoneFieldEntry = "Contact Information (Mobile) - Click - Edit Phone Number Secondary Phone Field Entry";
        public const string EditPhoneNumberSecondaryPhoneField = "Contact Information (Mobile) - Change - Edit Phone Number Secondary Phone Field";
        public const string EditPhoneNumberSecondaryPhoneMobileCheckbox = "Contact Information (Mobile) - Click - Edit Phone Number Secondary Phone Mobile Checkbox";
        public const string EditPhoneNumberSaveChanges = "Contact Information (Mobile) - Click - Edit Phone Number Save Changes";
        //Contact Information Sign In adn Security Page
        public const string SignInAndSecurityPageView = "Sign-In and Security (Mobile) - View - Sign-In and Security Page";
        /// <summary>
        /// Sign-in and security has a page view, a back arrow and an update-communication-email
        /// click.
        /// </summary>
        public const string SignInAndSecurityBackArrow = "Sign-In and Security (Mobile) - Click - Sign-In and Security Back Arrow";
        public const string SignInAndSecurityUpdateCommunicationEmail = "Sign-In and Security (Mobile) - Click - Sign-In and Security Update Communication Email";
        //Contact Information recert modals
        public const string RecertificationViewPriorRenewalDeadlineModal = "Recertification (Mobile) - View - Prior Renewal Deadline Modal";
        /// <summary>
        /// There are two recertification modals, prior-deadline and passed-deadline, each a View.
        /// They are followed by phone number, renew URL, call button and dismiss clicks.
        /// </summary>
        public const string RecertificationViewPassedRenewalDeadlineModal = "Recertification (Mobile) - View - Passed Renewal Deadline Modal";
        public const string RecertificationClickBRADADEXRenewalSpecialistPhoneNumber = "Recertification (Mobile) - Click - BRADADEX Renewal Specialist Phone Number";
        public const string RecertificationClickRenewPlanURL = "Recertification (Mobile) - Click - Renew Plan URL";
        public const string RecertificationClickCallBRADADEXRenewalSpecialistButton = "Recertification (Mobile) - Click - Call BRADADEX Renewal Specialist Button";
        /// <summary>
        /// The dismiss button has one constant, with no modal named in its text.
        /// </summary>
        public const string RecertificationClickDismissButton = "Recertification (Mobile) - Click - Dismiss Button";

        
        /// <summary>
        /// The cannot-edit modals each have a view and their own buttons: four have view, contact
        /// and cancel; the employer modal has view and OK; the subscriber modal has view,
        /// view-ID-card and cancel.
        /// </summary>
        public const string BRADADEXModalModalView = "Profile&Settings (Mobile) - View - Cannot Edit Contact Us Modal";
        public const string BRADADEXModalContactUs = "Profile&Settings (Mobile) - Click - Cannot Edit Contact Us Modal Contact Us Button";
        public const string BRADADEXModalCancel = "Profile&Settings (Mobile) - Click - Cannot Edit Contact Us Modal Cancel Button";
        public const string SocialServicesModalView = "Profile&Settings (Mobile) - View - Cannot Edit Contact Social Services Modal";
        public const string SocialServicesModalContact = "Profile&Settings (Mobile) - Click - Cannot Edit Contact Social Services Modal Contact Social Services Button";
        public const string SocialServicesModalCancel = "Profile&Settings (Mobile) - Click - Cannot Edit Contact Social Services Modal Cancel Button";
        /// <summary>
        /// The text's label differs from the field name, so search by the text.
        /// </summary>
        public const string NewYorkModalView = "Profile&Settings (Mobile) - View - Cannot Edit Contact NYSOH Modal";
        public const string NewYorkModalContact = "Profile&Settings (Mobile) - Click - Cannot Edit Contact NYSOH Modal Contact NYSOH Button";
        public const string NewYorkModalCancel = "Profile&Settings (Mobile) - Click - Cannot Edit Contact NYSOH Modal Cancel Button";
        public const string VermontModalView = "Profile&Settings (Mobile) - View - Cannot Edit Contact VHC Modal";
        public const string VermontModalContact = "Profile&Settings (Mobile) - Click - Cannot Edit Contact VHC Modal Contact VHC Button";
        public const string VermontModalCancel = "Profile&Settings (Mobile) - Click - Cannot Edit Contact VHC Modal Cancel Button";
        /// <summary>
        /// The employer modal has an OK button click and no cancel constant.
        /// </summary>
        public const string EmployerModalView = "Profile&Settings (Mobile) - View - Cannot Edit Contact Employer Modal";
        public const string EmployerModalClick = "Profile&Settings (Mobile) - Click - Cannot Edit Contact Employer Modal OK Button";
        /// <summary>
        /// The field names say Dependent, but the texts name a 'Subscriber Modal'.
        /// </summary>
        public const string DependentModalView = "Profile&Settings (Mobile) - View - Cannot Edit Contact Subscriber Modal";
        public const string DependentModalClick = "Profile&Settings (Mobile) - Click - Cannot Edit Contact Subscriber Modal View ID Card Button";
        public const string DependentModalCancel = "Profile&Settings (Mobile) - Click - Cannot Edit Contact Subscriber Modal Cancel Button";

        // ---------------------- Change PCP Page -----------------------------
        public const string ChangePCPPageView = "ChangePCP (Mobile) - View - Select New PCP Page";
        /// <summary>
        /// The select new PCP page has a view, back, disclaimer close, provider card detail, call
        /// and select clicks, and the sort and filter close, clear-all and apply buttons.
        /// </summary>
        public const string ChangePCPBackArrowClick = "ChangePCP (Mobile) - Click - Select New PCP Back Arrow Button";
        public const string ChangePCPDisclaimerCloseClick = "ChangePCP (Mobile) - Click - Select New PCP Disclaimer Close";
        public const string ChangePCPProviderCardDetailClick = "ChangePCP (Mobile) - Click - Select New PCP Provider Card Detail";
        public const string ChangePCPProviderCardCallOfficeClick = "ChangePCP (Mobile) - Click - Select New PCP Provider Card Call Office";
        public const string ChangePCPProviderCardSelectClick = "ChangePCP (Mobile) - Click - Select New PCP Provider Card Select";
        public const string ChangePCPSortAndFilterCloseClick = "ChangePCP (Mobile) - Click - Select New PCP Sort and Filter Close";
        public const string ChangePCPSortAndFilterClearAllClick = "ChangePCP (Mobile) - Click - Select New PCP Sort and Filter Clear All Button";
        public const string ChangePCPSortAndFilterApplyClick = "ChangePCP (Mobile) - Click - Select New PCP Sort and Filter Apply Button";
        /// <summary>
        /// The provider details page has a view, back, get directions, call office and select PCP
        /// clicks.
        /// </summary>
        public const string ChangePCPProviderDetailsPageView = "ChangePCP (Mobile) - View - Provider Details Page";
        public const string ChangePCPProviderDetailsBackArrowClick = "ChangePCP (Mobile) - Click - Provider Details Back Arrow Button";
        public const string ChangePCPProviderDetailsGetDirectionsClick = "ChangePCP (Mobile) - Click - Provider Details Get Directions Button";
        public const string ChangePCPProviderDetailsCallOfficeClick = "ChangePCP (Mobile) - Click - Provider Details Call Office Button";
        public const string ChangePCPProviderDetailsSelectPCPClick = "ChangePCP (Mobile) - Click - Provider Details Select PCP Button";
        /// <summary>
        /// The distance edit and refine buttons, the sort and filter button and the refine filters
        /// button sit on the select new PCP page.
        /// </summary>
        public const string ChangePCPEditDistanceClick = "ChangePCP (Mobile) - Click - Select New PCP Edit Distance Icon";
        public const string ChangePCPRefineDistanceClick = "ChangePCP (Mobile) - Click - Select New PCP Refine Distance Button";
        public const string ChangePCPSortAndFilterClick = "ChangePCP (Mobile) - Click - Select New PCP Sort and Filter Button";
        public const string ChangePCPRefineFilterClick = "ChangePCP (Mobile) - Click - Select New PCP Refine Filters Button";
        /// <summary>
        /// The search form's text fields, zip code, city and county, each have a Click and a Change
        /// constant. State is a dropdown with a Click only. Cancel and search buttons follow.
        /// </summary>
        public const string ChangePCPSearchByDropdownClick = "ChangePCP (Mobile) - Click - Select New PCP Search Search By Dropdown";
        public const string ChangePCPMileRadiusDropdownClick = "ChangePCP (Mobile) - Click - Select New PCP Search Mile Radius Dropdown";
        public const string ChangePCPZipCodeTextFieldClick = "ChangePCP (Mobile) - Click - Select New PCP Search Zip Code Text Field";
        public const string ChangePCPZipCodeTextFieldChange = "ChangePCP (Mobile) - Change - Select New PCP Search Zip Code Text Field";
        public const string ChangePCPCityClick = "ChangePCP (Mobile) - Click - Select New PCP Search City Text Field";
        public const string ChangePCPCityChange = "ChangePCP (Mobile) - Change - Select New PCP Search City Text Field";
        public const string ChangePCPCountyClick = "ChangePCP (Mobile) - Click - Select New PCP Search County Text Field";
        public const string ChangePCPCountyChange = "ChangePCP (Mobile) - Change - Select New PCP Search County Text Field";
        public const string ChangePCPStateClick = "ChangePCP (Mobile) - Click - Select New PCP Search State Dropdown";
        public const string ChangePCPCancelClick = "ChangePCP (Mobile) - Click - Select New PCP Search Cancel Button";
        public const string ChangePCPSearchClick = "ChangePCP (Mobile) - Click - Select New PCP Search Search Button";
        /// <summary>
        /// The sort and filter fields are a language dropdown, provider first and last name fields
        /// with Click and Change, and three gender options.
        /// </summary>
        public const string ChangePCPSortAndFilterLanguageSpokenDropdownClick = "ChangePCP (Mobile) - Click - Select New PCP Sort and Filter Language Spoken Dropdown";
        public const string ChangePCPSortAndFilterProviderFirstNameTextFieldClick = "ChangePCP (Mobile) - Click - Select New PCP Sort and Filter Provider First Name Text Field";
        public const string ChangePCPSortAndFilterProviderFirstNameTextFieldChange = "ChangePCP (Mobile) - Change - Select New PCP Sort and Filter Provider First Name Text Field";
        public const string ChangePCPSortAndFilterProviderLastNameTextFieldClick = "ChangePCP (Mobile) - Click - Select New PCP Sort and Filter Provider Last Name Text Field";
        public const string ChangePCPSortAndFilterProviderLastNameTextFieldChange = "ChangePCP (Mobile) - Change - Select New PCP Sort and Filter Provider Last Name Text Field";
        /// <summary>
        /// Each gender option is its own click constant, so the chosen option is part of the name.
        /// </summary>
        public const string ChangePCPSortAndFilterGenderNoPreferenceOptionClick = "ChangePCP (Mobile) - Click - Select New PCP Sort and Filter Gender No Preference Option";
        public const string ChangePCPSortAndFilterGenderMaleOptionClick = "ChangePCP (Mobile) - Click - Select New PCP Sort and Filter Gender Male Option";
        public const string ChangePCPSortAndFilterGenderFemaleOptionClick = "ChangePCP (Mobile) - Click - Select New PCP Sort and Filter Gender Female Option";
        /// <summary>
        /// The member provider assignment page has a view, back, provider card detail, directions,
        /// call and select PCP clicks.
        /// </summary>
        public const string ChangeMemberProviderAssignmentPageView = "ChangePCP (Mobile) - View - Member Provider Assignment Page";
        public const string ChangeMemberProviderAssignmentBackArrowClick = "ChangePCP (Mobile) - Click - Member Provider Assignment Back Arrow Button";
        public const string ChangeMemberProviderAssignmentProviderCardDetailClick = "ChangePCP (Mobile) - Click - Member Provider Assignment Provider Card Detail";
        public const string ChangeMemberProviderAssignmentProviderCardGetDirectionsClick = "ChangePCP (Mobile) - Click - Member Provider Assignment Provider Card Get Directions";
        public const string ChangeMemberProviderAssignmentProviderCardCallOfficeClick = "ChangePCP (Mobile) - Click - Member Provider Assignment Provider Card Call Office";
        public const string ChangeMemberProviderAssignmentSelectPCPClick = "ChangePCP (Mobile) - Click - Member Provider Assignment Select PCP";
        /// <summary>
        /// The confirm PCP page has a view, back, directions, call, email check and uncheck, cancel
        /// and confirm. Email check and uncheck are separate names, so the direction is recorded.
        /// </summary>
        public const string ChangePCPConfirmPCPPageView = "ChangePCP (Mobile) - View - Confirm PCP Page";
        public const string ChangePCPConfirmPCPBackArrowButtonClick = "ChangePCP (Mobile) - Click - Confirm PCP Back Arrow Button";
        public const string ChangePCPConfirmPCPGetDirectionsClick = "ChangePCP (Mobile) - Click - Confirm PCP Get Directions";
        public const string ChangePCPConfirmPCPCallOfficeClick = "ChangePCP (Mobile) - Click - Confirm PCP Call Office";
        public const string ChangePCPConfirmPCPEmailCheck = "ChangePCP (Mobile) - Click - Confirm PCP Email Check";
        public const string ChangePCPConfirmPCPEmailUncheck = "ChangePCP (Mobile) - Click - Confirm PCP Email Uncheck";
        public const string ChangePCPConfirmPCPCancelButton = "ChangePCP (Mobile) - Click - Confirm PCP Cancel Button";
        public const string ChangePCPConfirmPCPConfirmChangesButton = "ChangePCP (Mobile) - Click - Confirm PCP Confirm Changes Button";

        // ---------------------- Onboarding Page -----------------------------
        public const string OnboardWelcomePageGetStartedButton = "Onboarding (Mobile) - Click - Welcome Page Get Started Button";
        public const string OnboardWelcomePageView = "Onboarding (Mobile) - View - Welcome Page";
        /// <summary>
        /// Step one has a page view, English and Spanish choices and a continue button.
        /// </summary>
        public const string OnboardingStepOnePageView = "Onboarding (Mobile) - View - Step One";
        public const string OnboardingStepOneLanguageEnglishClick = "Onboarding (Mobile) Click - Step One English";
        public const string OnboardingStepOneLanguageSpanishClick = "Onboarding (Mobile) Click - Step One Spanish";
        public const string OnboardingStepOneContinueClick = "Onboarding (Mobile) - Click - Step One Continue Button";
        /// <summary>
        /// The app language save during onboarding has success and error message views and an error
        /// close click.
        /// </summary>
        public const string OnboardingViewAppLanguageSaveSuccessMessage = "Onboarding (Mobile) - View - App Language Save Success Message";
        public const string OnboardingViewAppLanguageSaveErrorMessage = "Onboarding (Mobile) - View - App Language Save Error Message";
        public const string OnboardingClickAppLanguageSaveErrorMessageClose = "Onboarding (Mobile) - Click - App Language Save Error Message Close";
        /// <summary>
        /// Step two has a view, back, paperless opt-out and opt-in, SMS opt-out and opt-in, mobile
        /// phone field click and change, continue and close.
        /// </summary>
        public const string OnboardingViewStepTwo = "Onboarding (Mobile) - View - Step Two";
        public const string OnboardingClickStepTwoBack = "Onboarding (Mobile) - Click - Step Two Back";
        /// <summary>
        /// Opt in and opt out are separate constants, so the chosen direction is part of the event
        /// name.
        /// </summary>
        public const string OnboardingStepTwoPaperlessOptOut = "Onboarding (Mobile) Click - Step Two Paperless Opt Out";
        public const string OnboardingStepTwoPaperlessOptIn = "Onboarding (Mobile) Click - Step Two Paperless Opt In";
        public const string OnboardingStepTwoSMSOptOut = "Onboarding (Mobile) Click - Step Two SMS Opt Out";
        public const string OnboardingStepTwoSMSOptIn = "Onboarding (Mobile) Click - Step Two SMS Opt In";
        public const string OnboardingStepTwoMobilePhoneFieldClick = "Onboarding (Mobile) Click - Step Two Mobile Phone Field";
        public const string OnboardingStepTwoContinueClick = "Onboarding (Mobile) - Click - Step Two Continue Button";
        public const string OnboardingStepTwoMobilePhoneFieldChange = "Onboarding (Mobile) Change - Step Two Mobile Phone Field";
        public const string OnboardingStepTwoClose = "Onboarding (Mobile) - Click - Step Two Close";
        public const string OnboardingStepThreeContinueClick = "Onboarding (Mobile) - Click - Step Three Continue Button";
        /// <summary>
        /// This text is the same as OnboardingClickIDCardShareCardButton further down, so both
        /// fields name one event.
        /// </summary>
        public const string OnboardingStepFourMobileClickShareCard = "Onboarding (Mobile) - Click - ID Card Share Card Button";
        /// <summary>
        /// The communication preferences save messages during onboarding are success and error
        /// views and an error close.
        /// </summary>
        public const string OnboardingViewCommPreferencesSaveSuccessMessage = "Onboarding (Mobile) - View - Comm Preferences Save Success Message";
        public const string OnboardingViewCommPreferencesSaveErrorMessage = "Onboarding (Mobile) - View - Comm Preferences Save Error Message";
        public const string OnboardingViewCommPreferencesSaveErrorMessageClose = "Onboarding (Mobile) - Click - Comm Preferences Save Error Message Close";
        /// <summary>
        /// The key benefits step has a view, back, close and continue.
        /// </summary>
        public const string OnboardingViewKeyBenefits = "Onboarding (Mobile) - View - Key Benefits";
        public const string OnboardingClickKeyBenefitsBack = "Onboarding (Mobile) - Click - Key Benefits Back";
        public const string OnboardingClickKeyBenefitsClose = "Onboarding (Mobile) - Click - Key Benefits Close";
        public const string OnboardingClickKeyBenefitsContinueButton = "Onboarding (Mobile) - Click - Key Benefits Continue Button";
        /// <summary>
        /// The onboarding ID card step has a view, back, close and continue, a share card button
        /// and a modal with continue and cancel.
        /// </summary>
        public const string OnboardingViewIDCard = "Onboarding (Mobile) - View - ID Card";
        public const string OnboardingClickIDCardBack = "Onboarding (Mobile) - Click - ID Card Back";
        public const string OnboardingClickIDCardClose = "Onboarding (Mobile) - Click - ID Card Close";
        public const string OnboardingClickIDCardContinueButton = "Onboarding (Mobile) - Click - ID Card Continue Button";
        public const string OnboardingClickIDCardShareCardButton = "Onboarding (Mobile) - Click - ID Card Share Card Button";
        public const string OnboardingClickIDCardModalContinueButton = "Onboarding (Mobile) - Click - ID Card Modal Continue Button";
        public const string OnboardingClickIDCardModalCancelButton = "Onboarding (Mobile) - Click - ID Card Modal Cancel Button";
        /// <summary>
        /// There are three carousel views, numbered 1 to 3 in the text. Back, close and continue
        /// have one constant each, shared by every slide.
        /// </summary>
        public const string OnboardingViewCarousel1 = "Onboarding (Mobile) - View - Carousel 1";
        public const string OnboardingViewCarousel2 = "Onboarding (Mobile) - View - Carousel 2";
        public const string OnboardingViewCarousel3 = "Onboarding (Mobile) - View - Carousel 3";
        public const string OnboardingClickCarouselBack = "Onboarding (Mobile) - Click - Carousel Back";
        public const string OnboardingClickCarouselClose = "Onboarding (Mobile) - Click - Carousel Close";
        public const string OnboardingClickCarouselContinueButton = "Onboarding (Mobile) - Click - Carousel Continue Button";
        /// <summary>
        /// The select PCP step has a view, back, close, skip-for-now and select button.
        /// </summary>
        public const string OnboardingViewSelectPCP = "Onboarding (Mobile) - View - Select PCP";
        public const string OnboardingClickSelectPCPBack = "Onboarding (Mobile) - Click - Select PCP Back";
        public const string OnboardingClickSelectPCPClose = "Onboarding (Mobile) - Click - Select PCP Close";
        public const string OnboardingClickSelectPCPSkipForNow = "Onboarding (Mobile) - Click - Select PCP Skip for Now";
        public const string OnboardingClickSelectPCPButton = "Onboarding (Mobile) - Click - Select PCP Button";


        //Global View No WiFi Connection Page
        public const string GlobalViewNoWiFiConnectionPage = "Global (Mobile) - View - No WiFi Connection Page";

        /// <summary>
        /// The field is named CaseClaim; the text is the claim error page view in the Claims area.
        /// </summary>
        public const string CaseClaim = "Claims (Mobile) - View - Claim Error Page";

        /// <summary>
        /// The application timeout view is in the 'Global (Mobile)' area, like the no-WiFi view
        /// above.
        /// </summary>
        public const string GlobalApplicationTimeout = "Global (Mobile) - View - Application Timeout";

        /// <summary>
        /// The field is named just VirtualCare; the text is the virtual care error page view under
        /// 'Virtual Care (Mobile)'.
        /// </summary>
        public const string VirtualCare = "Virtual Care (Mobile) - View - Virtual Care Error Page";

        // Contact Us eSupport
        public const string ContactUsPageError = "Contact Us (Mobile) - View - Contact Us Error Link";
        /// <summary>
        /// The contact form error view uses 'Contact Form (Mobile)' as its area, separate from the
        /// 'ContactUs (Mobile)' area of the contact form events above.
        /// </summary>
        public const string CustomerCareContactForm = "Contact Form (Mobile) - View - Contact Form Error";

        public const string ProfileError = "Profile (Mobile) - View - Profile Error Screen";

        /// <summary>
        /// The doctor search error page uses 'Doctor Search (Mobile)' with a space, unlike the
        /// 'DoctorSearch (Mobile)' area of the doctor search group.
        /// </summary>
        public const string DoctorSearchError = "Doctor Search (Mobile) - View - Doctor Search Error Page";

        //Loading Screen
        public const string LoadingMobileViewGlobalLoadingScreen = "Loading (Mobile) - View - Global Loading Screen";
        /// <summary>
        /// The maintenance screen and the forced upgrade screen are views in the 'Loading (Mobile)'
        /// area. The forced upgrade screen has an update button click.
        /// </summary>
        public const string GlobalMaintenanceScreen = "Loading (Mobile) - View - Maintenance Screen";
        public const string ForcedUpdateScreen = "Loading (Mobile) - View - Forced Upgrade Screen";
        public const string ForcedUpdateButton = "Loading (Mobile) - Click - Forced Upgrade Update Button";

        //Global View Getting Account Ready 
        public const string GlobalViewGettingAccountReadyScreen = "Global (Mobile) - View - Getting Account Ready Screen";
        /// <summary>
        /// The getting-account-ready screen has a view, a back arrow and a customer care link.
        /// </summary>
        public const string GlobalViewGettingAccountReadyScreenBackArrow = "Global (Mobile) - Click - Getting Account Ready Screen Back Arrow";
        public const string GlobalViewGettingAccountReadyCustomerCareLink = "Global (Mobile) - Click - Getting Account Ready Customer Care Center Link";

        // ---------------------- Payment Page -----------------------------
        public const string SetupAutopay = "Payments (Mobile) - Click - Set Up Auto Pay Button";
        /// <summary>
        /// Payments has auto pay setup and manage, wallet and make-a-payment clicks, each a
        /// separate button.
        /// </summary>
        public const string ManageAutopay = "Payments (Mobile) - Click - Manage Auto Pay Button";
        public const string ManageWallet = "Payments (Mobile) - Click - Manage Wallet Button";
        public const string MakeAPayment = "Payments (Mobile) - Click - Make a Payment Button";
        /// <summary>
        /// The payment amount radios are outstanding balance, monthly statement balance and other
        /// amount; the amount field has a Click and a Change.
        /// </summary>
        public const string PaymentsOutstandingBalance = "Payments (Mobile) - Click - Outstanding Balance Radio";
        public const string PaymentsMonthlyStatementBalance = "Payments (Mobile) - Click - Monthly Statement Balance Radio";
        public const string PaymentsOtherRadio = "Payments (Mobile) - Click - Other Amount Radio";
        public const string PaymentsEnterAmountTextFieldClick = "Payments (Mobile) - Click - Enter Amount Text Field";
        public const string PaymentsEnterAmountTextFieldChange = "Payments (Mobile) - Change - Enter Amount Text Field";
        /// <summary>
        /// The payments page views are make-a-payment, single plan, multi-plan and plans page, each
        /// its own View.
        /// </summary>
        public const string PaymentCenterPageViewed = "Payments (Mobile) - View - Make a Payment Page";
        public const string PaymentsPageSinglePlanPage = "Payments (Mobile) - View - Single Plan Page";
        public const string PaymentsPageMultiPlanPage = "Payments (Mobile) - View - Multi-Plan Page";
        /// <summary>
        /// The plan item selection and plan card clicks are separate constants in the payments
        /// area.
        /// </summary>
        public const string PaymentsPlanItemSelected = "Payments (Mobile) - Click - Plan Item Selected";
        public const string PaymentsPlansPage = "Payments (Mobile) - View - Plans Page";
        public const string PaymentsPlanCard = "Payments (Mobile) - Click - Plan Card";
        /// <summary>
        /// This is the close click for the payment webview; the vendor name is part of its text.
        /// </summary>
        public const string PaymentsInstamedWebviewClose = "Payments (Mobile) - Click - InstaMed WebView Close";
        /// <summary>
        /// The plan back button and the multi-plan back button are separate, so each view's exit
        /// has its own name.
        /// </summary>
        public const string PaymentsPlanViewBackButton = "Payments (Mobile) - Click - Plan Back Button";
        public const string PaymentMultiPlanViewBackButton = "Payments (Mobile) - Click - Multi-Plan Back Button";
        /// <summary>
        /// The connection error page view is followed by a help number click.
        /// </summary>
        public const string PaymentsConnectionError = "Payments (Mobile) - View - Connection Error Page";
        public const string PaymentsConnectionErrorBRADADEXHelpNumber = "Payments (Mobile) - Click - BRADADEX Help Number";

        /// <summary>
        /// There are two invoice constants here, the PDF click and the invoice view.
        /// </summary>
        public const string PaymentsUserViewsInvoiceViaPDFButtonClick = "Payments (Mobile) - Click - Invoice PDF";
        public const string PaymentsUserViewsInvoiceViaLinkClick = "Payments (Mobile) - View - Invoice";

        /// <summary>
        /// The payment status tooltip has open and close; the monthly premium and binder tooltips
        /// each have a tooltip and a tooltip close.
        /// </summary>
        public const string PaymentsClickOpenPaymentStatusTooltip = "Payments (Mobile) - Click - Open Payment Status Tooltip";
        public const string PaymentsClickClosePaymentStatusTooltip = "Payments (Mobile) - Click - Close Payment Status Tooltip";
        public const string PaymentsMonthlyPremiumPaymentTooltip = "Payments (Mobile) - Click - Monthly Premium Payments Tooltip";
        public const string PaymentsMonthlyPremiumPaymentTooltipClose = "Payments (Mobile) - Click - Monthly Premium Payments Tooltip Close";
        public const string PaymentsBinderPaymentTooltip = "Payments (Mobile) - Click - Binder Payment Tooltip";
        public const string PaymentsBinderPaymentTooltipClose = "Payments (Mobile) - Click - Binder Payment Tooltip Close";

        /// <summary>
        /// The continue button is followed by processing, scheduled and declined snackbar views and
        /// an error snackbar close.
        /// </summary>
        public const string PaymentsContinueButton = "Payments (Mobile) - Click - Continue Button";
        public const string PaymentsViewPaymentProcessingSnackbar = "Payments (Mobile) - View - Payment Processing Snackbar";
        public const string PaymentsViewPaymentScheduledSnackbar = "Payments (Mobile) - View - Payment Scheduled Snackbar";
        public const string PaymentsViewPaymentDeclinedSnackbar = "Payments (Mobile) - View - Payment Declined Snackbar";
        public const string PaymentsClickErrorSnackbarClose = "Payments (Mobile) - Click - Error Snackbar Close";

        /// <summary>
        /// The payments modal has a view, a phone number click and a close; the disable auto pay
        /// modal has its own view and close.
        /// </summary>
        public const string PaymentsClickModalPhoneNumber = "Payments (Mobile) - Click - Modal Phone Number";
        public const string PaymentsViewModal = "Payments (Mobile) - View - Modal";
        public const string PaymentsAutoPayPopup = "Payments (Mobile) - View - Disable Auto Pay Modal";
        public const string PaymentsClickAutoPayPopupCloseButton = "Payments (Mobile) - Click - Disable Auto Pay Modal Close Button";
        public const string PaymentsClickModalCloseButton = "Payments (Mobile) - Click - Modal Close Button";
        /// <summary>
        /// The invoice error snackbar has a view, a close and a customer care link click.
        /// </summary>
        public const string PaymentsViewInvoiceErrorSnackbar = "Payments (Mobile) - View - Invoice Error Snackbar";
        public const string PaymentsClickInvoiceErrorSnackbarClose = "Payments (Mobile) - Click - Invoice Error Snackbar Close";
        public const string PaymentsClickInvoiceErrorSnackbarCustomerCareLink = "Payments (Mobile) - Click - Invoice Error Snackbar Customer Care Link";
        public const string PaymentsInvoices = "Payments (Mobile) - Click - Invoice";

        /// <summary>
        /// The termed member banner has expand and collapse clicks and customer care and contact-us
        /// links.
        /// </summary>
        public const string PaymentsTermedMemberBannerExpandClick = "Payments (Mobile) - Click - Expand Termed Member Banner";
        public const string PaymentsTermedMemberBannerCollapseClick = "Payments (Mobile) - Click - Collapse Termed Member Banner";
        public const string PaymentsTermedMemberBannerCustomerCareLinkClick = "Payments (Mobile) - Click - Termed Member Banner Customer Care Center Link";
        public const string PaymentsTermedMemberBannerContactUsLinkClick = "Payments (Mobile) - Click - Termed Member Banner Contact Us Link";

        /// <summary>
        /// The withhold information has expand, collapse and contact-us link clicks; the upcoming
        /// withhold banner below has the same three.
        /// </summary>
        public const string PaymentsActiveWithholdInfoTooltip = "Payments (Mobile) - Click - Active Medicare Withhold Informational Expand";
        public const string PaymentsActiveWithholdInfoTooltipClose = "Payments (Mobile) - Click - Active Medicare Withhold Informational Collapse";
        public const string PaymentsActiveWithholdCustomerCareLink = "Payments (Mobile) - Click - Active Medicare Withhold Informational Contact Us Link";
        /// <summary>
        /// The upcoming withhold banner's expand, collapse and contact-us link are the last three
        /// constants in the class.
        /// </summary>
        public const string PaymentsClickUpcomingMedicareWithholdBannerExpand = "Payments (Mobile) - Click - Upcoming Medicare Withhold Banner Expand";
        public const string PaymentsClickUpcomingMedicareWithholdBannerCollapse = "Payments (Mobile) - Click - Upcoming Medicare Withhold Banner Collapse";
        public const string PaymentsClickUpcomingMedicareWithholdBannerContactUsLink = "Payments (Mobile) - Click - Upcoming Medicare Withhold Banner Contact Us Link";
    }
}
