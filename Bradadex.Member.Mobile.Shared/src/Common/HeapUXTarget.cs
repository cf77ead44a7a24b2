/*
 * Defines one static class of fixed text labels that name screen views, taps, toggles, snackbars
 * and other interface events, grouped by screen or feature under comments and regions. Every
 * member is a public const string, so the class keeps no state and has no methods or call order; a
 * caller reads HeapUXTarget.name and gets the literal. Most values are lower-case parts joined by
 * underscores, with hyphens joining words inside a part, so core_landing_claims-button splits into
 * core, landing and claims-button. Const values are copied into calling code at compile time, so a
 * changed value reaches callers only once they are rebuilt.
 */
namespace Bradadex.Member.Mobile.Common
{
	/// <summary>
	/// Because the class is static, it cannot be instantiated or inherited, and its members are
	/// reached through the type name alone. The grouping comments and #region blocks only organise
	/// the source and change no value. The compiler requires each identifier to be unique within
	/// the class, but nothing here requires unique values, so two identifiers can hold the same
	/// text. Check the existing strings before adding one. Renaming an identifier only affects the
	/// C# code, while editing a value changes the text callers get.
	/// </summary>
	public static class HeapUXTarget
    {
        //Remaining core login, sign-in and security page links

        public const string core_sign_in_and_security_update_communication_email = "core_sign-in-and-security_update-communication-email"; // Update Communication Email
        /// <summary>
        /// Split on underscores, this value gives three parts: core, sign-in-and-security and
        /// page-view. The middle part names the screen and the last part names the element or
        /// event, which is the shape most constants here follow. Joining multi-word names with
        /// hyphens keeps them whole when the value is split on underscores.
        /// </summary>
        public const string core_sign_in_and_security_page_view = "core_sign-in-and-security_page-view";
        /// <summary>
        /// Uses the same sign-in-and-security screen part as its neighbour. Keeping that middle
        /// text identical across a screen's labels is what lets them be grouped by splitting the
        /// value. The C# identifiers use underscores throughout, so they do not show where the
        /// value's parts begin.
        /// </summary>
        public const string core_sign_in_and_security_back_arrow = "core_sign-in-and-security_back-arrow";

        //Tab bar screens
        public const string core_tabbar_hometab = "core_tab-bar_home-tab";
        /// <summary>
        /// The identifier writes tabbar as one word, but the value spells this part tab-bar. The
        /// value, not the identifier, is the text callers receive, so a search of these values for
        /// tabbar matches none of them.
        /// </summary>
        public const string core_tabbar_virtualcaretab = "core_tab-bar_virtual-care-tab";
        /// <summary>
        /// Ends in id-cards-tab under the tab-bar part, which makes it a different string from
        /// core_id-cards_tab in the ID cards block. There id-cards is the screen part and tab is
        /// the element, so the two cannot stand in for one another.
        /// </summary>
        public const string core_tabbar_idcardstab = "core_tab-bar_id-cards-tab";
        /// <summary>
        /// This value and the next begin with clincal rather than core. Grouping values by their
        /// first part therefore puts these two tabs in a group of their own, apart from the three
        /// core_tab-bar entries above.
        /// </summary>
        public const string clincal_tabbar_claimstab = "clincal_tab-bar_claims-tab";
        /// <summary>
        /// Shares the clincal first part with the claims tab above. Changing either first part
        /// would move that label into another first-part group, which matters to anything that
        /// filters on the leading text.
        /// </summary>
        public const string clincal_tabbar_menutab = "clincal_tab-bar_menu-tab";

        //Header CTAs
        public const string core_header_menu_button = "core_header_menu-button";
        /// <summary>
        /// The header block uses header as its screen part. These two buttons therefore share no
        /// screen part with the tab-bar labels and stay separate from the menu tab above, even
        /// though both contain the word menu.
        /// </summary>
        public const string core_header_inbox_button = "core_header_inbox-button";

        //Landing Page
        public const string core_landing_view = "core_landing_view"; // existing heap links changed
        /// <summary>
        /// The landing page labels here share the landing screen part. Their element part is the
        /// control's name plus a control type where one is given, so virtual-care plus button gives
        /// virtual-care-button.
        /// </summary>
        public const string core_landing_virtualcarebutton = "core_landing_virtual-care-button";
        /// <summary>
        /// Unlike its neighbours, this element has no control type suffix, so doctor-search is the
        /// whole element. The menu page uses the same element text under its own screen part in
        /// core_menu_doctor-search.
        /// </summary>
        public const string core_landing_doctorsearch = "core_landing_doctor-search";
        public const string core_landing_claimsbutton = "core_landing_claims-button";
        /// <summary>
        /// Keeps ID in upper case inside ID-cards-button, while the ID cards block and the menu use
        /// id-cards in lower case. An ordinal, case-sensitive comparison treats ID-cards and
        /// id-cards as different text.
        /// </summary>
        public const string core_landing_IDcardsbutton = "core_landing_ID-cards-button";
        /// <summary>
        /// Deductibles is plural here, while the home screen uses the singular in
        /// core_home_deductible-view-all-link. A search over these values needs both spellings to
        /// collect the deductible labels.
        /// </summary>
        public const string core_landing_deductiblesbutton = "core_landing_deductibles-button";
        public const string core_landing_profilebutton = "core_landing_profile-button";
        /// <summary>
        /// The article link label and the title label on the next line differ only in their last
        /// word, link versus title. This keeps the two controls for one article item apart.
        /// </summary>
        public const string core_landing_articlelink = "core_landing_article-link";
        public const string core_landing_articletitle = "core_landing_article-title";

        //Virtual URgent Care modal
        public const string core_landing_modal_view = "core_landing_modal-view"; //Virtual URgent Care 
        /// <summary>
        /// The modal's labels stay under the landing screen part and put modal- at the front of the
        /// element. They therefore group with the landing page instead of forming their own screen
        /// group. View, close-button, phone-number and email-link make up the set.
        /// </summary>
        public const string core_landing_modal_close_button = "core_landing_modal-close-button"; //Virtual URgent Care 
        public const string core_landing_modal_phone_number = "core_landing_modal-phone-number"; //Virtual URgent Care 
        public const string core_landing_modal_email_link = "core_landing_modal-email-link";//Virtual URgent Care 

        //Contact Us Modal
        public const string core_landing_contactus = "core_landing_contact-us";

        //Payments link
        public const string core_landing_payments = "core_landing_payments"; // view 9.0
        /// <summary>
        /// Splitting on underscores gives four parts here: core, landing, payments and multi. Multi
        /// is joined with an underscore rather than a hyphen. The plain payments value above gives
        /// three parts, so the multi variant adds a part instead of changing the element text.
        /// </summary>
        public const string core_landing_payments_multi = "core_landing_payments_multi"; // view 9.0
        /// <summary>
        /// Also four parts, with button as a separate underscore part. Most button labels in this
        /// class end in -button inside the element, as core_landing_profile-button does, so
        /// payments_button is not matched by a search for payments-button.
        /// </summary>
        public const string core_landing_payments_button = "core_landing_payments_button"; // view 9.0

        //CHP
        public const string core_landing_CHP_HoH_profile_button = "core_landing_CHP-HoH_profile_button";
        /// <summary>
        /// Mixed case survives in CHP-HoH. Split on underscores, this value gives four parts,
        /// because document-center-button is hyphenated. The profile label on the line above gives
        /// five: core, landing, CHP-HoH, profile and button.
        /// </summary>
        public const string core_landing_CHP_HoH_document_center_button = "core_landing_CHP-HoH_document-center-button";

        //Secure messaging link
        public const string core_landing_secure_messaging = "core_landing_secure-messaging";

        //Find a doc Screen Navigation
        public const string core_findadoc_searchbutton = "core_find-a-doc_search-button";
        /// <summary>
        /// The identifiers in this block mix findadoc and find_a_doc, but every value spells the
        /// screen part find-a-doc. All four labels therefore fall into one screen group, whatever
        /// the identifier spelling.
        /// </summary>
        public const string core_findadoc_backbutton = "core_find-a-doc_back-button";
        public const string core_find_a_doc_view = "core_find-a-doc_view";
        /// <summary>
        /// The element part begins with digits and keeps every word hyphenated, so even this long
        /// phone-style name stays one part when the value is split on underscores.
        /// </summary>
        public const string core_find_a_doc_1_800_talk_bradadex = "core_find-a-doc_1-800-talk-bradadex";

        //Virtual Care Landing Page
        public const string core_virtualcare_backbutton = "core_virtual-care_back-button";
        /// <summary>
        /// Identifiers here write virtualcare as one word, but the values use virtual-care. That is
        /// the same screen part as the core_virtual_care_* constants further down, so both
        /// identifier styles name labels in one shared screen group.
        /// </summary>
        public const string core_virtualcare_startyourvisitbutton = "core_virtual-care_start-your-visit-button";
        /// <summary>
        /// Underscores inside landing_page_tooltip_opened split this value into six parts: core,
        /// virtual-care, landing, page, tooltip and opened. Its neighbours have three. The closed
        /// variant on the next line has the same six-part layout.
        /// </summary>
        public const string core_virtualcare_tooltipopened = "core_virtual-care_landing_page_tooltip_opened";
        public const string core_virtualcare_tooltipclosed = "core_virtual-care_landing_page_tooltip_closed";
        public const string core_virtualcare_carecoordinatornumber = "core_virtual-care_care-coordinator-number";
        public const string core_virtualcare_call911 = "core_virtual-care_call-911";
        public const string core_virtualcare_errorscreenview = "core_virtual-care_error-screen-view";
        /// <summary>
        /// Differs from the error-screen-view label above by an extra user part, which makes four
        /// parts instead of three. The two name separate error views and cannot be swapped.
        /// </summary>
        public const string core_virtualcare_user_errorscreenview = "core_virtual-care_user_error-screen-view";
        /// <summary>
        /// close_button uses an underscore, so this value has four parts. The form close label on
        /// the next line has five: core, virtual-care, form, close and button.
        /// </summary>
        public const string core_virtualcare_close_button = "core_virtual-care_close_button";
        public const string core_virtualcare_form_close_button = "core_virtual-care_form_close_button";

        //Virtual Care Member Select Consult Page
        public const string core_virtual_care_start_with_galileo_button = "core_virtual-care_start-with-galileo-button";
        /// <summary>
        /// These consult buttons end in -button inside one hyphenated element, so each value has
        /// three parts. The words before -button, such as medical-question, request-medication,
        /// lab-test and not-sure, are what tell them apart.
        /// </summary>
        public const string core_virtual_care_medical_question_button = "core_virtual-care_medical-question-button";
        public const string core_virtual_care_request_medication_button = "core_virtual-care_request-medication-button";
        public const string core_virtual_care_lab_test_button = "core_virtual-care_lab-test-button";
        public const string core_virtual_care_not_sure_button = "core_virtual-care_not-sure-button";

        /// <summary>
        /// The member selector labels put the page name and the event together in one hyphenated
        /// element, such as member-selector-consult-page-view. The sign-in-and-security labels
        /// instead keep the screen in its own part.
        /// </summary>
        public const string core_virtual_care_member_selector_consult_page_view = "core_virtual-care_member-selector-consult-page-view";
        public const string core_virtual_care_member_selector_consult_selection = "core_virtual-care_member-selector-consult-selection";
        public const string core_virtual_care_member_selector_consult_back_button = "core_virtual-care_member-selector-consult-back-button";
        /// <summary>
        /// Opening a tooltip and closing it use separate labels. The consult and after-visit opens
        /// here pair with the two closes a few lines below, and each pair differs only in its last
        /// word, open versus close.
        /// </summary>
        public const string core_virtual_care_member_selector_consult_tooltip_open = "core_virtual-care_member-selector-consult-tooltip-open";
        /// <summary>
        /// The identifier writes aftervisit as one word, while the value spells after-visit with a
        /// hyphen. The matching close label below keeps the same hyphenated form.
        /// </summary>
        public const string core_virtual_care_member_selector_aftervisit_tooltip_open = "core_virtual-care_member-selector-after-visit-tooltip-open";

        public const string core_virtual_care_member_selector_consult_tooltip_close = "core_virtual-care_member-selector-consult-tooltip-close";
        public const string core_virtual_care_member_selector_aftervisit_tooltip_close = "core_virtual-care_member-selector-after-visit-tooltip-close";


        /// <summary>
        /// The summaries page has the same view, selection and back-button trio as the consult page
        /// above, with summaries in place of consult in the element part.
        /// </summary>
        public const string core_virtual_care_member_selector_summaries_page_view = "core_virtual-care_member-selector-summaries-page-view";
        public const string core_virtual_care_member_selector_summaries_selection = "core_virtual-care_member-selector-summaries-selection";
        public const string core_virtual_care_member_selector_summaries_back_button = "core_virtual-care_member-selector-summaries-back-button";
        /// <summary>
        /// This is the bare view label for the virtual-care screen part. The landing-page-view
        /// label further down is a different string, so neither can stand in for the other.
        /// </summary>
        public const string core_virtual_care_view = "core_virtual-care_view";
        /// <summary>
        /// Discharge summaries has its own button label here, separate from the
        /// after-visit-summaries button that sits under the urgent care card label further down.
        /// </summary>
        public const string core_virtual_care_view_discharge_summaries_button = "core_virtual-care_view-discharge-summaries-button";

        /// <summary>
        /// The phone number step has view, back, field-entry and continue labels. Field-entry is
        /// the one in this group that names a text field rather than a button or a page.
        /// </summary>
        public const string core_virtual_care_phone_number_page_view = "core_virtual-care_phone-number-page-view";
        public const string core_virtual_care_phone_number_back_button = "core_virtual-care_phone-number-back-button";
        public const string core_virtual_care_phone_number_field_entry = "core_virtual-care_phone-number-field-entry";
        public const string core_virtual_care_phone_number_continue_button = "core_virtual-care_phone-number-continue-button";

        /// <summary>
        /// "SYTANIX" keeps its upper case inside the recorded label.
        /// </summary>
        public const string core_virtual_care_SYTANIX_error_page_view = "core_virtual-care_SYTANIX-error-page-view";
        /// <summary>
        /// Here find-a-doc appears inside the element part, as find-a-doc-link. In the find-a-doc
        /// block earlier, find-a-doc is the screen part itself, so a screen-part grouping does not
        /// bring the two together.
        /// </summary>
        public const string core_virtual_care_find_a_doc_link = "core_virtual-care_find-a-doc-link";
        public const string core_virtual_care_customer_care_link = "core_virtual-care_customer-care-link";

        /// <summary>
        /// landing-page-view is one hyphenated element, unlike the landing_page_tooltip labels
        /// earlier, which spread landing and page across separate underscore parts. A search for
        /// landing-page matches this value but not those.
        /// </summary>
        public const string core_virtual_care_landing_page_view = "core_virtual-care_landing-page-view";
        public const string core_virtual_care_urgent_care_card = "core_virtual-care_urgent-care-card";
        public const string core_virtual_care_everyday_health_care_card = "core_virtual-care_everyday-health-care-card";
        /// <summary>
        /// The identifier says pediatric_care_card, but the value reads
        /// pediatric-and-adolescent-care-card. The value is the text callers receive, and the
        /// matching page view and button below use the same longer wording.
        /// </summary>
        public const string core_virtual_care_pediatric_care_card = "core_virtual-care_pediatric-and-adolescent-care-card";
        public const string core_virtual_care_behavioral_health_care_card = "core_virtual-care_behavioral-health-care-card";
        //After visit summaries button is under urgent care card
        public const string core_virtual_care_after_visit_summaries_button = "core_virtual-care_urgent-care-after-visit-summaries-button";

        /// <summary>
        /// The identifier has nutrition_diet_care_card, while the value reads
        /// nutrition-and-diet-card with no care word. The page view on the next line does share the
        /// nutrition-and-diet wording.
        /// </summary>
        public const string core_virtual_care_nutrition_diet_care_card = "core_virtual-care_nutrition-and-diet-card";
        public const string core_virtual_care_nutrition_and_diet_page_view = "core_virtual-care_nutrition-and-diet-page-view";
        /// <summary>
        /// The identifier ends in nutrition_and_diet_button, but the value spells out
        /// nutrition-and-diet-start-with-myvisitnow-button. Matching on the value needs that full
        /// text.
        /// </summary>
        public const string core_virtual_care_nutrition_and_diet_button = "core_virtual-care_nutrition-and-diet-start-with-myvisitnow-button";

        public const string core_virtual_care_pregnancy_doula_support_card = "core_virtual-care_pregnancy-doula-support-card";
        public const string core_virtual_care_menopause_care_card = "core_virtual-care_menopause-care-card";
        /// <summary>
        /// The identifier says integrated_primary_care_card, but the value is the shorter
        /// primary-care-card. Searches on the value should not expect the word integrated.
        /// </summary>
        public const string core_virtual_care_integrated_primary_care_card = "core_virtual-care_primary-care-card";
        public const string core_virtual_care_pregnancy_doula_support_page_view = "core_virtual-care_pregnancy-doula-support-page-view";
        public const string core_virtual_care_pregnancy_doula_support_schedule_visit_button = "core_virtual-care_pregnancy-doula-support-schedule-visit-button";
        public const string core_virtual_care_menopause_care_page_view = "core_virtual-care_menopause-care-page-view";
        public const string core_virtual_care_menopause_care_go_to_elektra_button = "core_virtual-care_menopause-care-go-to-elektra-button";

        public const string core_virtual_care_urgent_care_page_view = "core_virtual-care_urgent-care-page-view";
        public const string core_virtual_care_urgent_care_start_your_visit_button = "core_virtual-care_urgent-care-start-your-visit-button";

        public const string core_virtual_care_everyday_health_care_page_view = "core_virtual-care_everyday-health-care-page-view";
        public const string core_virtual_care_everyday_healthcare_talk_to_doctor_button = "core_virtual-care_everyday-healthcare-talk-to-doctor-button";

        public const string core_virtual_care_pediatric_and_adolescent_care_page_view = "core_virtual-care_pediatric-and-adolescent-care-page-view";
        /// <summary>
        /// An underscore before start-your-visit-button splits this value into four parts. The
        /// urgent care start button above keeps urgent-care-start-your-visit-button as one element,
        /// so the two values split into different numbers of parts.
        /// </summary>
        public const string core_virtual_care_pediatric_and_adolescent_care_start_your_visit_button = "core_virtual-care_pediatric-and-adolescent-care_start-your-visit-button";

        /// <summary>
        /// The identifier names behavioral health, but the value reads
        /// everyday-healthcare-start-with-myvisitnow-button. Go by the value when tracing which
        /// text this constant supplies. The value also differs from the everyday healthcare
        /// talk-to-doctor label above.
        /// </summary>
        public const string core_virtual_care_behavioral_health_start_your_visit_button = "core_virtual-care_everyday-healthcare-start-with-myvisitnow-button";
        /// <summary>
        /// This value, behavioral-health-care-page-view, differs from
        /// core_virtual_care_behavioral_health_page_view_new further down,
        /// behavioral-health-page-view, only by the word care. They are two distinct labels.
        /// </summary>
        public const string core_virtual_care_behavioral_health_page_view = "core_virtual-care_behavioral-health-care-page-view";


        /// <summary>
        /// The secondary-page trio of tooltip open, tooltip close and back arrow has no page name
        /// in its values. The text alone therefore does not say which secondary page a label came
        /// from.
        /// </summary>
        public const string core_virtual_care_secondary_page_tooltip_open = "core_virtual-care_secondary-page-tooltip-open";
        public const string core_virtual_care_secondary_page_tooltip_close = "core_virtual-care_secondary-page-tooltip-close";
        public const string core_virtual_care_secondary_page_back_arrow = "core_virtual-care_secondary-page-back-arrow";

        /// <summary>
        /// The value has an apostrophe in women's. The apostrophe is part of the literal, and the
        /// women's health back arrow and category card use it too, so any code that compares or
        /// encodes these values has to carry it through unchanged.
        /// </summary>
        public const string core_virtual_care_womens_health_page_view = "core_virtual-care_women's-health-page-view";

        public const string core_virtual_care_behavioral_health_page_view_new = "core_virtual-care_behavioral-health-page-view";
        public const string core_virtual_care_behavioral_health_page_back_arrow = "core_virtual-care_behavioral-health-page-back-arrow";

        /// <summary>
        /// The identifier says everyday_care, but the value uses 24/7-care. The slash is plain text
        /// inside the element part, so the value still splits into three parts, and the 24/7
        /// category card below uses the same spelling.
        /// </summary>
        public const string core_virtual_care_everyday_care_page_view = "core_virtual-care_24/7-care-page-view";
        public const string core_virtual_care_everyday_care_page_back_arrow = "core_virtual-care_24/7-care-page-back-arrow";

        public const string core_virtual_care_womens_health_page_back_arrow = "core_virtual-care_women's-health-page-back-arrow";

        /// <summary>
        /// Partner cards follow a name-card pattern under the virtual-care screen part. The amwell
        /// identifier near the end of this block is the exception, since its value reads
        /// amwell-behavioral-health-card.
        /// </summary>
        public const string core_virtual_care_apti_card = "core_virtual-care_apti-card";
        public const string core_virtual_care_brave_card = "core_virtual-care_brave-card";
        public const string core_virtual_care_valera_card = "core_virtual-care_valera-card";
        public const string core_virtual_care_charlie_card = "core_virtual-care_charlie-card";
        public const string core_virtual_care_ophelia_card = "core_virtual-care_ophelia-card";
        public const string core_virtual_care_amwell_card = "core_virtual-care_amwell-behavioral-health-card";
        public const string core_virtual_care_array_card = "core_virtual-care_array-card";

        /// <summary>
        /// Each partner page below has a page-view label paired with a go-to button label, such as
        /// ophelia-page-view and go-to-ophelia-button. The amwell behavioral health pair uses
        /// schedule-visit-button instead of the go-to form.
        /// </summary>
        public const string core_virtual_care_ophelia_page_view = "core_virtual-care_ophelia-page-view";
        public const string core_virtual_care_go_to_ophelia_button = "core_virtual-care_go-to-ophelia-button";

        public const string core_virtual_care_array_page_view = "core_virtual-care_array-page-view";
        public const string core_virtual_care_go_to_array_button = "core_virtual-care_go-to-array-button";

        public const string core_virtual_care_charlie_page_view = "core_virtual-care_charlie-page-view";
        public const string core_virtual_care_go_to_charlie_button = "core_virtual-care_go-to-charlie-button";

        public const string core_virtual_care_apti_page_view = "core_virtual-care_apti-page-view";
        public const string core_virtual_care_go_to_apti_button = "core_virtual-care_go-to-apti-button";

        public const string core_virtual_care_valera_page_view = "core_virtual-care_valera-page-view";
        public const string core_virtual_care_go_to_valera_button = "core_virtual-care_go-to-valera-button";

        public const string core_virtual_care_brave_page_view = "core_virtual-care_brave-page-view";
        public const string core_virtual_care_go_to_brave_button = "core_virtual-care_go-to-brave-button";

        public const string core_virtual_care_amwell_behavioral_health_page_view = "core_virtual-care_amwell-behavioral-health-page-view";
        public const string core_virtual_care_amwell_behavioral_health_schedule_visit_button = "core_virtual-care_amwell-behavioral-health-schedule-visit-button";

        /// <summary>
        /// Lobby and category card labels sit together. The category cards are named after
        /// categories, 24/7-care, behavioral-health, women's-health and nutrition, rather than
        /// partners, so they never collide with the partner card strings above.
        /// </summary>
        public const string core_virtual_care_lobby_page_view = "core_virtual-care_lobby-page-view";
        public const string core_virtual_care_everyday_care_category_card = "core_virtual-care_24/7-care-category-card";
        public const string core_virtual_care_behavioral_health_category_card = "core_virtual-care_behavioral-health-category-card";
        public const string core_virtual_care_womens_health_category_card = "core_virtual-care_women's-health-category-card";
        public const string core_virtual_care_nutrition_category_card = "core_virtual-care_nutrition-category-card";

        /// <summary>
        /// Amwell lactation and cls each get a page-view label and a go-to button label, following
        /// the same pairing as the partner pages above.
        /// </summary>
        public const string core_virtual_care_amwell_lactation_page_view = "core_virtual-care_amwell-lactation-page-view";
        public const string core_virtual_care_go_to_amwell_lactation_button = "core_virtual-care_go-to-amwell-lactation-button";

        public const string core_virtual_care_cls_page_view = "core_virtual-care_cls-page-view";
        public const string core_virtual_care_go_to_cls_button = "core_virtual-care_go-to-cls-button";

        /// <summary>
        /// The little-footprints page has its own view and back-arrow labels. The cls and amwell
        /// lactation card labels listed under it leave little-footprints out of their values.
        /// </summary>
        public const string core_virtual_care_little_footprints_page_view = "core_virtual-care_little-footprints-page-view";
        public const string core_virtual_care_little_footprints_page_back_arrow = "core_virtual-care_little-footprints-page-back-arrow";
        /// <summary>
        /// The identifier includes little_footprints, yet the value is just
        /// core_virtual-care_cls-card. The amwell lactation card on the next line is built the same
        /// way, so neither value names the page the card sits on.
        /// </summary>
        public const string core_virtual_care_little_footprints_cls_card = "core_virtual-care_cls-card";
        public const string core_virtual_care_little_footprints_amwell_lactation_card = "core_virtual-care_amwell-lactation-card";
        /// <summary>
        /// Of the three card labels in this group, this program card is the one that keeps
        /// little-footprints in its value.
        /// </summary>
        public const string core_virtual_care_little_footprints_program_card = "core_virtual-care_little-footprints-program-card";

        //VIRTUAL CARE: OTHER SERVICES
        public const string core_otherservices_card1 = "core_other-services_card-1";
        /// <summary>
        /// These card labels are numbered rather than named, card-1 and card-2, and each card has a
        /// separate -title label. The number is fixed text, not built at run time, so another card
        /// would need new constants.
        /// </summary>
        public const string core_otherservices_card1title = "core_other-services_card-1-title";
        public const string core_otherservices_card2 = "core_other-services_card-2";
        public const string core_otherservices_card2title = "core_other-services_card-2-title";

        //ID CARDS
        public const string core_idcards_backbutton = "core_id-cards_back-button";
        /// <summary>
        /// id-cards is the screen part here, so this tab label splits into core, id-cards and tab.
        /// The identifiers in this block mix idcards and id_cards, but every value uses id-cards.
        /// </summary>
        public const string core_id_cards_tab = "core_id-cards_tab";
        public const string core_id_cards_view_additional_cards = "core_id-cards_view-additional-cards";
        public const string core_idcards_medicalidcard = "core_id-cards_medical-id-card";
        public const string core_idcards_sharecard = "core_id-cards_share-card";
        /// <summary>
        /// The modal_continue-button element contains an underscore, so this value splits into four
        /// parts with modal as its own part. The modal cancel label further down has the same
        /// layout.
        /// </summary>
        public const string core_id_cards_modal_continue_button = "core_id-cards_modal_continue-button";
        public const string core_idcards_dentalidcard = "core_id-cards_dental-id-card";
        /// <summary>
        /// The id-cards view label is separate from the ID-cards landing button and the tab-bar
        /// id-cards-tab label, because each sits under a different screen part.
        /// </summary>
        public const string core_id_cards_view = "core_id-cards_view";
        public const string core_id_cards_medical_tab = "core_id-cards_medical-tab";
        public const string core_id_cards_dental_tab = "core_id-cards_dental-tab";
        public const string core_id_cards_modal_cancel_button = "core_id-cards_modal_cancel-button";
        public const string core_id_cards_vendor_link = "core_id-cards_vendor-link";

        //TAB BAR SCREENS
        public const string core_tab_bar_home = "core_tab-bar_home";
        /// <summary>
        /// The tab bar labels here come in pairs of a tab-bar tap and a screen view, for example
        /// core_tab-bar_home and this core_home_view. The tab element is the plain screen name,
        /// unlike the home-tab wording in the earlier tab bar block.
        /// </summary>
        public const string core_home_view = "core_home_view";
        public const string core_tab_bar_medical = "core_tab-bar_medical";
        public const string core_medical_view = "core_medical_view";
        public const string core_tab_bar_pharmacy = "core_tab-bar_pharmacy";
        public const string core_pharmacy_view = "core_pharmacy_view";
        public const string core_tab_bar_dental = "core_tab-bar_dental";
        public const string core_dental_view = "core_dental_view";
        public const string core_tab_bar_vision = "core_tab-bar_vision";
        public const string core_vision_view = "core_vision_view";
        /// <summary>
        /// well-being stays hyphenated both in the tab element and in the view's screen part,
        /// giving core_tab-bar_well-being and core_well-being_view.
        /// </summary>
        public const string core_tab_bar_well_being = "core_tab-bar_well-being";
        public const string core_well_being_view = "core_well-being_view";

        //CORE HOME LINKS
        public const string core_home_payments_view_more_link = "core_home_payments_view-more-link";
        /// <summary>
        /// Most home screen labels put a section part between the screen and the element. This
        /// value splits into core, home, payments and make-payment-button.
        /// </summary>
        public const string core_home_payments_make_payment_button = "core_home_payments_make-payment-button";
        public const string core_home_recent_claims_view_all_link = "core_home_recent-claims_view-all-link";
        public const string core_home_recent_claims_arrow_button = "core_home_recent-claims_arrow-button";
        /// <summary>
        /// This deductible label keeps deductible-view-all-link as one element part, so it splits
        /// into three parts. The recent claims view-all label two lines up splits into four because
        /// recent-claims is its own part.
        /// </summary>
        public const string core_home_deductible_view_all_link = "core_home_deductible-view-all-link";
        /// <summary>
        /// learn-more-about is its own part with the topic after it, so this value and the benefits
        /// label on the next line differ only in their last part.
        /// </summary>
        public const string core_home_learn_more_about_deductibles_and_limits = "core_home_learn-more-about_deductibles-and-limits";
        public const string core_home_learn_more_about_benefits_and_coverage = "core_home_learn-more-about_benefits-and-coverage";
        /// <summary>
        /// manage-my-plan works as a section part followed by payments or claims. The medical,
        /// dental and pharmacy screens use the same section part under their own screen part, so
        /// core_medical_manage-my-plan_claims is a different string from this block's claims label.
        /// </summary>
        public const string core_home_manage_my_plan_payments = "core_home_manage-my-plan_payments";
        public const string core_home_manage_my_plan_claims = "core_home_manage-my-plan_claims";
        /// <summary>
        /// The same element, view-dependent-pcps, appears under the medical screen part at
        /// core_medical_view-dependent-pcps. Each screen keeps its own label.
        /// </summary>
        public const string core_home_view_dependent_pcps = "core_home_view-dependent-pcps";

        //CORE MEDICAL LINKS
        public const string core_medical_plus_button = "core_medical_plus-button";
        /// <summary>
        /// The medical, dental, pharmacy and vision screens each have separate plus and minus
        /// labels under their own screen part. The element text itself is plus-button or
        /// minus-button on each screen.
        /// </summary>
        public const string core_medical_minus_button = "core_medical_minus-button";
        public const string core_medical_virtual_urgent_care_card = "core_medical_virtual-urgent-care-card";
        public const string core_medical_all_virtual_care_options_link = "core_medical_all-virtual-care-options-link";
        /// <summary>
        /// Recent claims on medical use the section part recent-medical-claims, not recent-claims
        /// as on home. A search for recent-claims matches home's labels but not these.
        /// </summary>
        public const string core_medical_recent_medical_claims_view_all_link = "core_medical_recent-medical-claims_view-all-link";
        public const string core_medical_recent_medical_claims_arrow_button = "core_medical_recent-medical-claims_arrow-button";
        public const string core_medical_preventive_care_view_all_link = "core_medical_preventive-care_view-all-link";
        /// <summary>
        /// care-item-arrow-button sits under the preventive-care section, giving four parts: core,
        /// medical, preventive-care and care-item-arrow-button.
        /// </summary>
        public const string core_medical_preventive_care_care_item_arrow_button = "core_medical_preventive-care_care-item-arrow-button";
        public const string core_medical_preventive_care_view_dependent_preventive_care_link = "core_medical_preventive-care_view-dependent-preventive-care-link";
        public const string core_medical_manage_my_plan_claims = "core_medical_manage-my-plan_claims";
        public const string core_medical_manage_my_plan_deductibles_and_limits = "core_medical_manage-my-plan_deductibles-and-limits";
        public const string core_medical_manage_my_plan_medical_benefits_and_coverage = "core_medical_manage-my-plan_medical-benefits-and-coverage";
        /// <summary>
        /// select-pcp on medical is a single element part. The change-pcp and onboarding blocks
        /// later in the class hold their own select-pcp labels under other screen parts.
        /// </summary>
        public const string core_medical_select_pcp = "core_medical_select-pcp";
        public const string core_medical_view_member_guide_button = "core_medical_view-member-guide-button";
        public const string core_medical_view_dependent_pcps = "core_medical_view-dependent-pcps";

        //CORE DENTAL
        public const string core_dental_recent_dental_claims_view_all_link = "core_dental_recent-dental-claims_view-all-link";
        /// <summary>
        /// Dental follows the medical layout with a recent-dental-claims section part. The order of
        /// these declarations in source does not affect any value.
        /// </summary>
        public const string core_dental_recent_dental_claims_arrow_button = "core_dental_recent-dental-claims_arrow-button";
        public const string core_dental_manage_my_plan_dental_benefits_and_coverage = "core_dental_manage-my-plan_dental-benefits-and-coverage";
        public const string core_dental_manage_my_plan_claims = "core_dental_manage-my-plan_claims";
        public const string core_dental_plus_button = "core_dental_plus-button";
        public const string core_dental_minus_button = "core_dental_minus-button";

        //CORE PHARMACY
        public const string core_pharmacy_plus_button = "core_pharmacy_plus-button";
        public const string core_pharmacy_minus_button = "core_pharmacy_minus-button";
        public const string core_pharmacy_manage_prescriptions_button = "core_pharmacy_manage-prescriptions-button";
        public const string core_pharmacy_drug_cost_and_pharmacy_search_card = "core_pharmacy_drug-cost-and-pharmacy-search-card";
        public const string core_pharmacy_get_help_with_prescriptions_card = "core_pharmacy_get-help-with-prescriptions-card";
        /// <summary>
        /// recent-pharmacy-claims is the section part, matching the recent-medical-claims and
        /// recent-dental-claims naming on the other screens.
        /// </summary>
        public const string core_pharmacy_recent_pharmacy_claims_view_all_link = "core_pharmacy_recent-pharmacy-claims_view-all-link";
        public const string core_pharmacy_recent_pharmacy_claims_arrow_button = "core_pharmacy_recent-pharmacy-claims_arrow-button";
        public const string core_pharmacy_manage_my_plan_claims = "core_pharmacy_manage-my-plan_claims";
        public const string core_pharmacy_manage_my_plan_pharmacy_benefits_and_coverage = "core_pharmacy_manage-my-plan_pharmacy-benefits-and-coverage";

        /// <summary>
        /// These pharmacy-selection labels are three-part values with hyphenated elements. Select,
        /// call, directions and update each name a separate action on a chosen pharmacy.
        /// </summary>
        public const string core_pharmacy_select_pharmacy = "core_pharmacy_select-pharmacy";
        public const string core_pharmacy_call_pharmacy = "core_pharmacy_call-pharmacy";
        public const string core_pharmacy_get_pharmacy_directions = "core_pharmacy_get-pharmacy-directions";
        public const string core_pharmacy_update_pharmacy = "core_pharmacy_update-pharmacy";
        public const string core_pharmacy_faq_button = "core_pharmacy_faq-button";
        public const string core_pharmacy_view_more_medications_button = "core_pharmacy_view-more-medications-button";
        public const string core_pharmacy_claim_details_button = "core_pharmacy_claim-details-button";
        /// <summary>
        /// refillviacvs stays one lower-case word inside refillviacvs-button. The medication
        /// history block near the end of the class has a matching refillviacvs-button under a
        /// medication-history part.
        /// </summary>
        public const string core_pharmacy_refillviacvs_button = "core_pharmacy_refillviacvs-button";
        /// <summary>
        /// my-medication-plus-button and its minus partner differ from the plain plus-button and
        /// minus-button labels above, so the two sets of plus and minus controls can be told apart
        /// by value.
        /// </summary>
        public const string core_pharmacy_my_medication_plus_button = "core_pharmacy_my-medication-plus-button";
        public const string core_pharmacy_my_medication_minus_button = "core_pharmacy_my-medication-minus-button";

        //CORE TAB BAR PHARMACY - NEW LINKS FOR 7.2
        public const string core_pharmacy_myformulary_arrow_button = "core_pharmacy_myformulary-button";
        /// <summary>
        /// The formulary identifier just above ends in arrow_button, but its value is
        /// core_pharmacy_myformulary-button. This line's identifier says page_view, but its value
        /// is core_pharmacy_faq_view, four parts with faq as its own part. The back label on the
        /// next line folds faq into faq-page-back-click instead.
        /// </summary>
        public const string core_pharmacy_faq_page_view = "core_pharmacy_faq_view";
        public const string core_pharmacy_faq_back_click = "core_pharmacy_faq-page-back-click";
        public const string core_pharmacy_faqs_cvs_caremark_link = "core_pharmacy_faqs-cvs-caremark-link";
        /// <summary>
        /// FAQ question labels use faqs with an s, unlike the faq part of the view label above.
        /// Each numbered question, q1 to q4, has a separate open and close constant.
        /// </summary>
        public const string core_pharmacy_faqs_q1_accordion_open_click = "core_pharmacy_faqs-q1-accordion-open-click";
        public const string core_pharmacy_faqs_q1_accordion_close_click = "core_pharmacy_faqs-q1-accordion-close-click";
        public const string core_pharmacy_faqs_q2_accordion_open_click = "core_pharmacy_faqs-q2-accordion-open-click";
        public const string core_pharmacy_faqs_q2_accordion_close_click = "core_pharmacy_faqs-q2-accordion-close-click";
        public const string core_pharmacy_faqs_q3_accordion_open_click = "core_pharmacy_faqs-q3-accordion-open-click";
        public const string core_pharmacy_faqs_q3_accordion_close_click = "core_pharmacy_faqs-q3-accordion-close-click";
        public const string core_pharmacy_faqs_q4_accordion_open_click = "core_pharmacy_faqs-q4-accordion-open-click";
        public const string core_pharmacy_faqs_q4_accordion_close_click = "core_pharmacy_faqs-q4-accordion-close-click";
        /// <summary>
        /// The view label ends in button-view, naming the sort and filter view after its button.
        /// The apply, clear-all and close labels and the four dropdown labels below share the
        /// sort-and-filter prefix inside the element part.
        /// </summary>
        public const string core_pharmacy_sort_and_filter_button_view = "core_pharmacy_sort-and-filter-button-view";
        public const string core_pharmacy_sort_and_filter_apply_button = "core_pharmacy_sort-and-filter-apply-button";
        public const string core_pharmacy_sort_and_filter_clear_all_button = "core_pharmacy_sort-and-filter-clear-all-button";
        public const string core_pharmacy_sort_and_filter_close_button = "core_pharmacy_sort-and-filter-close-button";
        public const string core_pharmacy_sort_and_filter_member_dropdown = "core_pharmacy_sort-and-filter-member-dropdown";
        public const string core_pharmacy_sort_and_filter_prescriber_dropdown = "core_pharmacy_sort-and-filter-prescriber-dropdown";
        public const string core_pharmacy_sort_and_filter_year_dropdown = "core_pharmacy_sort-and-filter-year-dropdown";
        /// <summary>
        /// alphadate is one word inside the dropdown name. Keep it that way when matching, because
        /// alpha-date would be a different string.
        /// </summary>
        public const string core_pharmacy_sort_and_filter_alphadate_dropdown = "core_pharmacy_sort-and-filter-alphadate-dropdown";
        public const string core_pharmacy_check_order_status_card = "core_pharmacy_check-order-status-card";
        /// <summary>
        /// cvs-caremark-link here differs from faqs-cvs-caremark-link earlier by the faqs prefix,
        /// so the FAQ link and this pharmacy link stay apart.
        /// </summary>
        public const string core_pharmacy_cvs_caremark_link = "core_pharmacy_cvs-caremark-link";

        //CORE VISION
        public const string core_vision_minus_button = "core_vision_minus-button";
        public const string core_vision_plus_button = "core_vision_plus-button";
        public const string core_vision_manage_vision_benefits_button = "core_vision_manage-vision-benefits-button";

        //CORE MY BENEFITS SCREEN - NEW HEAP LINKS
        public const string core_my_benefits_view = "core_my-benefits_view";
        public const string core_my_benefits_back_button = "core_my-benefits_back-button";
        public const string core_my_benefits_select_member_dropdown = "core_my-benefits_select-member-dropdown";

        /// <summary>
        /// My benefits labels use my-benefits as the screen part. Medical, pharmacy, dental, vision
        /// and other insurance each have separate accordion open and close labels, while the
        /// spending accounts pair below leaves out the accordion word.
        /// </summary>
        public const string core_my_benefits_medical_accordion_open = "core_my-benefits_medical-accordion-open";
        public const string core_my_benefits_medical_accordion_close = "core_my-benefits_medical-accordion-close";
        public const string core_my_benefits_pharmacy_accordion_open = "core_my-benefits_pharmacy-accordion-open";
        public const string core_my_benefits_pharmacy_accordion_close = "core_my-benefits_pharmacy-accordion-close";
        /// <summary>
        /// manage-prescriptions-button here sits behind pharmacy- within the my-benefits screen
        /// part. That makes it distinct from core_pharmacy_manage-prescriptions-button on the
        /// pharmacy screen.
        /// </summary>
        public const string core_my_benefits_pharmacy_manage_prescriptions_button = "core_my-benefits_pharmacy-manage-prescriptions-button";
        public const string core_my_benefits_dental_accordion_open = "core_my-benefits_dental-accordion-open";
        public const string core_my_benefits_dental_accordion_close = "core_my-benefits_dental-accordion-close";
        public const string core_my_benefits_vision_accordion_open = "core_my-benefits_vision-accordion-open";
        public const string core_my_benefits_vision_accordion_close = "core_my-benefits_vision-accordion-close";
        public const string core_my_benefits_vision_manage_vision_benefits_button = "core_my-benefits_vision-manage-vision-benefits-button";
        
        public const string core_my_benefits_dental_manage_dental_benefits_button = " core_my-benefits_dental-manage-dental-benefits-button";
        public const string core_dental_manage_dental_benefits_button = " core_dental_manage-dental-benefits-button";
        public const string core_my_benefits_spending_accounts_open = "core_my-benefits_spending-accounts-open";
        public const string core_my_benefits_spending_accounts_close = "core_my-benefits_spending-accounts-close";
        /// <summary>
        /// The spending accounts sign-in, phone-number and email links all keep spending-accounts-
        /// at the front of their element part.
        /// </summary>
        public const string core_my_benefits_spending_accounts_sign_in_link = "core_my-benefits_spending-accounts-sign-in-link";
        public const string core_my_benefits_spending_accounts_phone_number_link = "core_my-benefits_spending-accounts-phone-number-link";
        public const string core_my_benefits_spending_accounts_email_link = "core_my-benefits_spending-accounts-email-link";
        public const string core_my_benefits_other_insurance_accordion_open = "core_my-benefits_other-insurance-accordion-open";
        public const string core_my_benefits_other_insurance_accordion_close = "core_my-benefits_other-insurance-accordion-close";
        /// <summary>
        /// The identifier has no medical word, but the value reads
        /// medical-view-member-guide-button. The download snackbar labels after it drop medical and
        /// start their element with member-guide-download.
        /// </summary>
        public const string core_my_benefits_view_member_guide_button = "core_my-benefits_medical-view-member-guide-button";
        /// <summary>
        /// Download progress has started, completed, view-document and error labels, and the error
        /// snackbar also has close and contact-us variants. The document center and secure
        /// messaging blocks later use the same started, completed and error wording.
        /// </summary>
        public const string core_my_benefits_member_guide_download_started_snackbar = "core_my-benefits_member-guide-download-started-snackbar";
        public const string core_my_benefits_member_guide_download_completed_snackbar = "core_my-benefits_member-guide-download-completed-snackbar";
        public const string core_my_benefits_member_guide_download_view_document = "core_my-benefits_member-guide-download-view-document";
        public const string core_my_benefits_member_guide_download_error_snackbar = "core_my-benefits_member-guide-download-error-snackbar";
        public const string core_my_benefits_member_guide_download_error_snackbar_close = "core_my-benefits_member-guide-download-error-snackbar-close";
        public const string core_my_benefits_member_guide_download_error_snackbar_contact_us = "core_my-benefits_member-guide-download-error-snackbar-contact-us";

        //CORE CLAIMS
        public const string core_claims_adl = "core_claims_adl";
        public const string core_claims_backbutton = "core_claims_back-button";
        public const string core_claims_searchinput = "core_claims_search-input";
        public const string core_claims_filtersortbutton = "core_claims_filter-sort-button";
        /// <summary>
        /// Save and cancel use the filter-sort- prefix, while apply and reset-all use filter-
        /// alone. A search for filter-sort therefore misses the apply and reset-all labels.
        /// </summary>
        public const string core_claims_filter_save_button = "core_claims_filter-sort-save-button";
        public const string core_claims_filter_apply_button = "core_claims_filter-apply-button";
        public const string core_claims_filter_cancel_button = "core_claims_filter-sort-cancel-button";
        public const string core_claims_filter_reset_all_button = "core_claims_filter-reset-all-button";
        /// <summary>
        /// The identifiers here say selected_*, but the values end in -dropdown after a filter-sort
        /// part, four parts each. The identifier claimtype maps to type-dropdown, not claim-type.
        /// </summary>
        public const string core_claims_filter_selected_date_of_service = "core_claims_filter-sort_date-of-service-dropdown";
        public const string core_claims_filter_selected_sortby = "core_claims_filter-sort_sort-by-dropdown";
        public const string core_claims_filter_selected_claimtype = "core_claims_filter-sort_type-dropdown";
        /// <summary>
        /// The identifier says start_date_entry, while the value ends in date-picker-start-date.
        /// The end date label on the next line follows the same form.
        /// </summary>
        public const string core_claims_filter_start_date_entry = "core_claims_filter-sort-date-picker-start-date";
        public const string core_claims_filter_end_date_entry = "core_claims_filter-sort-date-picker-end-date";
        /// <summary>
        /// filter-sort-page-view is one element part, so this value splits into three parts, unlike
        /// the four-part dropdown labels just above.
        /// </summary>
        public const string core_claims_filter_page_view = "core_claims_filter-sort-page-view";
        public const string core_claims_claim = "core_claims_claim";
        public const string core_claims_claimchip = "core_claims_claim-chip";
        public const string core_claims_explainmybilldropdown = "core_claims_explain-my-bill-dropdown";
        /// <summary>
        /// The identifiers keep "bradadex" while the labels say "bradadex"; the label text is what
        /// gets recorded.
        /// </summary>
        public const string core_claims_yourmvpdiscount = "core_claims_your-bradadex-discount";
        public const string core_claims_yourmvpdiscountclose = "core_claims_your-bradadex-discount-close";
        public const string core_claims_mvppayments = "core_claims_bradadex-payments";
        public const string core_claims_mvppaymentsclose = "core_claims_bradadex-payments-close";
        /// <summary>
        /// The identifiers say tooltip opened and closed, but the values read provider-hidden and
        /// provider-hidden-close. Follow the value text when searching for these labels.
        /// </summary>
        public const string core_claims_provider_tooltip_opened = "core_claims_provider-hidden";
        public const string core_claims_provider_tooltip_closed = "core_claims_provider-hidden-close";
        /// <summary>
        /// Each cost explanation below has an open label and a -close label: co-pay, deductible,
        /// co-insurance and non-covered-expenses. The values hyphenate words such as co-pay where
        /// the identifiers write copay.
        /// </summary>
        public const string core_claims_copay = "core_claims_co-pay";
        public const string core_claims_copayclose = "core_claims_co-pay-close";
        public const string core_claims_deductible = "core_claims_deductible";
        public const string core_claims_deductibleclose = "core_claims_deductible-close";
        public const string core_claims_coinsurance = "core_claims_co-insurance";
        public const string core_claims_coinsuranceclose = "core_claims_co-insurance-close";
        public const string core_claims_noncoveredexpenses = "core_claims_non-covered-expenses";
        public const string core_claims_noncoveredexpensesclose = "core_claims_non-covered-expenses-close";
        public const string core_claims_servicedetailsdropdown = "core_claims_service-details-dropdown";
        public const string core_claims_onlineaccountlink = "core_claims_online-account-link";
        public const string core_claims_explanationofbenefits = "core_claims_explanation-of-benefits";
        /// <summary>
        /// core_claims_view and core_claims_view-details-page are different strings. The second
        /// keeps the claims screen part and uses view-details-page as its element rather than a
        /// separate details screen part.
        /// </summary>
        public const string core_claims_view = "core_claims_view";
        public const string core_claims_details_page = "core_claims_view-details-page";
        public const string core_claims_dental_vendor_link = "core_claims_dental-vendor-link";
        /// <summary>
        /// This claims error view uses error as the screen part and claims-view as the element, so
        /// it groups with the other error labels rather than with claims.
        /// </summary>
        public const string core_error_claims_view = "core_error_claims-view";
        /// <summary>
        /// function-error is its own screen part, shared with the reload-link,
        /// contact-esupport-link and esupport-email-link labels further down.
        /// </summary>
        public const string core_function_error_no_claims_available = "core_function-error_no-claims-available";
        public const string core_claims_load_eob_screen = "core_claims_load-eob-screen";
        /// <summary>
        /// load-adl-screen and load-eob-screen on the line above carry a load- prefix that the
        /// plain adl and explanation-of-benefits labels earlier lack, so each pair is two separate
        /// strings.
        /// </summary>
        public const string core_claims_load_adl_screen = "core_claims_load-adl-screen";
        public const string core_claims_pharmacy_vendor_link = "core_claims_pharmacy-vendor-link";

        //Core Menu Page
        public const string core_menu_profile = "core_menu_profile";
        /// <summary>
        /// This value splits into four parts with settings after profile, so its first three parts
        /// are the same as core_menu_profile on the line above.
        /// </summary>
        public const string core_menu_profile_settings = "core_menu_profile_settings";
        public const string core_menu_virtualcare = "core_menu_virtual-care";
        public const string core_menu_doctorsearch = "core_menu_doctor-search";
        public const string core_menu_claims = "core_menu_claims";
        public const string core_menu_deductiblesandlimits = "core_menu_deductibles-and-limits";
        public const string core_menu_idcards = "core_menu_id-cards";
        public const string core_menu_preventivecarereminders = "core_menu_preventive-care-reminders";
        public const string core_menu_contactus = "core_menu_contact-us";
        /// <summary>
        /// logout-button here and sign-out-button in the profile page block below both sit under
        /// the menu screen part, but they are distinct strings.
        /// </summary>
        public const string core_menu_logout_button = "core_menu_logout-button";
        public const string core_menu_exit = "core_menu_exit";
        public const string core_menu_payments = "core_menu_payments";
        /// <summary>
        /// Like the landing payments labels, this multi-plan variant adds _multi as a fourth part
        /// to the core_menu_payments value on the line above.
        /// </summary>
        public const string core_menu_payments_multi = "core_menu_payments_multi";

        //Menu links added 7.2
        public const string core_menu_document_center = "core_menu_document-center";
        public const string core_menu_estimate_treatment_costs = "core_menu_estimate-treatment-costs";
        public const string core_menu_drug_cost_and_pharmacy_search = "core_menu_drug-cost-and-pharmacy-search";
        public const string core_menu_swipe_view = "core_menu_swipe-view";
        public const string core_menu_view = "core_menu_view";

        //Profile Page
        public const string core_menu_edit_contact_info = "core_menu_edit-contact-info";
        /// <summary>
        /// These profile page labels use menu as their screen part, not profile, so they group with
        /// the menu page. The later profile block uses core_profile_ instead.
        /// </summary>
        public const string core_menu_edit_sign_in_details = "core_menu_edit-sign-in-details";
        public const string core_menu_edit_communication_preferences = "core_menu_edit-communication-preferences";
        public const string core_menu_view_document_center = "core_menu_view-document-center";
        public const string core_menu_sign_out_button = "core_menu_sign-out-button";
        /// <summary>
        /// app-language here is a menu element. The app language screen itself has its own
        /// app-language screen part near the end of the class.
        /// </summary>
        public const string core_menu_app_language = "core_menu_app-language";

        //Screens that are navigated to from the Menu Page
        public const string core_care_drawer_find_care = "core_care-drawer_find-care";
        /// <summary>
        /// care-drawer is the screen part for these labels. The drawer links added below keep it,
        /// and the find-dentist labels then put find-dentist into the element or their own part.
        /// </summary>
        public const string core_care_drawer_virtual_care = "core_care-drawer_virtual-care";
        public const string core_care_drawer_id_cards = "core_care-drawer_id-cards";
        public const string core_care_drawer_find_pharmacy = "core_care-drawer_find-pharmacy";

        //Drawer link added 7.2
        public const string core_care_drawer_find_dentist = "core_care-drawer_find-dentist";
        public const string core_care_drawer_estimate_treatment_costs = "core_care-drawer_estimate-treatment-costs";
        public const string core_care_drawer_estimate_rx_costs = "core_care-drawer_estimate-rx-costs";
        public const string core_care_drawer_document_center = "core_care-drawer_document-center";
        public const string core_care_drawer_profile_and_settings = "core_care-drawer_profile-and-settings";
        public const string core_care_drawer_contact_us = "core_care-drawer_contact-us";

        public const string core_care_drawer_find_dentist_page_view = "core_care-drawer_find-dentist-page-view";
        /// <summary>
        /// The identifier ends in back_click, but the value ends in find-dentist-page-back-arrow.
        /// This value and the page view above are three-part values with find-dentist inside the
        /// element.
        /// </summary>
        public const string core_care_drawer_find_dentist_page_back_click = "core_care-drawer_find-dentist-page-back-arrow";
        /// <summary>
        /// This value splits into four parts: core, care-drawer, find-dentist and
        /// faqs-q1-accordion-open-click. Questions run q1 to q4, each with an open and a close
        /// label.
        /// </summary>
        public const string core_care_drawer_find_dentist_faqs_q1_accordion_open_click = "core_care-drawer_find-dentist_faqs-q1-accordion-open-click";
        public const string core_care_drawer_find_dentist_faqs_q1_accordion_close_click = "core_care-drawer_find-dentist_faqs-q1-accordion-close-click";
        public const string core_care_drawer_find_dentist_faqs_q2_accordion_open_click = "core_care-drawer_find-dentist_faqs-q2-accordion-open-click";
        public const string core_care_drawer_find_dentist_faqs_q2_accordion_close_click = "core_care-drawer_find-dentist_faqs-q2-accordion-close-click";
        public const string core_care_drawer_find_dentist_faqs_q3_accordion_open_click = "core_care-drawer_find-dentist_faqs-q3-accordion-open-click";
        public const string core_care_drawer_find_dentist_faqs_q3_accordion_close_click = "core_care-drawer_find-dentist_faqs-q3-accordion-close-click";
        public const string core_care_drawer_find_dentist_faqs_q4_accordion_open_click = "core_care-drawer_find-dentist_faqs-q4-accordion-open-click";
        public const string core_care_drawer_find_dentist_faqs_q4_accordion_close_click = "core_care-drawer_find-dentist_faqs-q4-accordion-close-click";
        /// <summary>
        /// The last three find-dentist identifiers end in _click or _link, but two values leave out
        /// click: find-dentist-benefits-online-account-link and find-dentist-otc-benefit-page.
        /// </summary>
        public const string core_care_drawer_find_dentist_benefits_online_account_link_click = "core_care-drawer_find-dentist-benefits-online-account-link";
        public const string core_care_drawer_find_dentist_otc_benefit_page_click = "core_care-drawer_find-dentist-otc-benefit-page";
        public const string core_care_drawer_find_dentist_member_guide_link = "core_care-drawer_find-dentist-member-guide-link";

        //Profile Page

        public const string core_profile_backbutton = "core_profile_back-button";
        /// <summary>
        /// The profile block uses profile as its screen part, separate from the profile-settings
        /// screen part that the settings labels below use.
        /// </summary>
        public const string core_profile_profilecard = "core_profile_profile-card";
        public const string core_profile_view = "core_profile_view";
        /// <summary>
        /// Contact-us labels appear under several screen parts: landing, menu, care-drawer, error
        /// and here profile as contact-us-link. Each combination is its own string, so use the one
        /// for the screen the control sits on.
        /// </summary>
        public const string core_profile_contact_us_link = "core_profile_contact-us-link";
        /// <summary>
        /// The identifier starts core_profile_and_settings, but the value uses profile-settings as
        /// the screen part, the same part as the profile and settings labels below.
        /// </summary>
        public const string core_profile_and_settings_spouse_and_dependent_dropdown = "core_profile-settings_spouse-dependents-dropdown";

        //Profile and Settings Page
        public const string core_profile_settings_page_view = "core_profile-settings_view";
        /// <summary>
        /// The comm-pref button, account sign-in and linked social accounts labels share the
        /// profile-settings screen part with the three-part profile-settings_view value above.
        /// </summary>
        public const string core_profile_settings_comm_pref_button = "core_profile-settings_comm-pref-button";
        /// <summary>
        /// The save error labels name the contact route, esupport-email-link or phone-number-link,
        /// after a save-error- prefix in the element.
        /// </summary>
        public const string core_profile_settings_save_error_esupport_email_link = "core_profile-settings_save-error-esupport-email-link";
        public const string core_profile_settings_save_error_phone_number_link = "core_profile-settings_save-error-phone-number-link";
        public const string core_profile_settings_account_sign_in = "core_profile-settings_account-sign-in";
        public const string core_profile_settings_linked_social_accounts = "core_profile-settings_linked-social-accounts";

        //Edit Contact Info Page
        public const string core_profile_settings_contact_info_page_view = "core_profile-settings_contact-info-view";
        public const string core_profile_settings_contact_info_button = "core_profile-settings_contact-info-button";
        public const string core_profile_settings_contact_info_view = "core_profile-settings_contact-info-view";
        public const string core_profile_settings_contact_info_back_arrow = "core_profile-settings_contact-info-back-arrow";


        //Deductibles and Limits Page
        public const string core_dl_backbutton = "core_dl_back-button";
        /// <summary>
        /// dl is the screen part for this whole block. Tabs, tooltips, closes and dropdowns stay
        /// three parts with the detail folded into the element, such as selecteddaterange-dropdown
        /// here.
        /// </summary>
        public const string core_dl_selecteddaterangedropdown = "core_dl_selecteddaterange-dropdown";
        public const string core_dl_medicaltab = "core_dl_medical-tab";
        public const string core_dl_dentaltab = "core_dl_dental-tab";
        public const string core_dl_innetworktab = "core_dl_in-network-tab";
        public const string core_dl_outofnetworktab = "core_dl_out-of-network-tab";
        /// <summary>
        /// Each yearly limit has a tooltip label and a -close label. The medical ones also have a
        /// -dropdown label, while the dental and domestic ones have tooltip and close only.
        /// </summary>
        public const string core_dl_yearlyinnetworkdeductiblestooltip = "core_dl_yearly-in-network-deductibles-tooltip";
        public const string core_dl_yearlyinnetworkdeductiblesclose = "core_dl_yearly-in-network-deductibles-close";
        public const string core_dl_yearlyinnetworkdeductiblesdropdown = "core_dl_yearly-in-network-deductibles-dropdown";
        public const string core_dl_yearlyoutofnetworkdeductiblestooltip = "core_dl_yearly-out-of-network-deductibles-tooltip";
        public const string core_dl_yearlyoutofnetworkdeductiblesclose = "core_dl_yearly-out-of-network-deductibles-close";
        public const string core_dl_yearlyoutofnetworkdeductiblesdropdown = "core_dl_yearly-out-of-network-deductibles-dropdown";
        public const string core_dl_yearlyinnetworkoutofpockettooltip = "core_dl_yearly-in-network-out-of-pocket-tooltip";
        public const string core_dl_yearlyinnetworkoutofpocketclose = "core_dl_yearly-in-network-out-of-pocket-close";
        public const string core_dl_yearlyinnetworkoutofpocketdropdown = "core_dl_yearly-in-network-out-of-pocket-dropdown";
        public const string core_dl_yearlyoutofnetworkoutofpockettooltip = "core_dl_yearly-out-of-network-out-of-pocket-tooltip";
        public const string core_dl_yearlyoutofnetworkoutofpocketclose = "core_dl_yearly-out-of-network-out-of-pocket-close";
        public const string core_dl_yearlyoutofnetworkoutofpocketdropdown = "core_dl_yearly-out-of-network-out-of-pocket-dropdown";
        public const string core_dl_yearlyinnetworkdentaldeductiblestooltip = "core_dl_yearly-in-network-dental-deductibles-tooltip";
        public const string core_dl_yearlyinnetworkdentaldeductiblesclose = "core_dl_yearly-in-network-dental-deductibles-close";
        public const string core_dl_yearlyinnetworkdentaloutofpockettooltip = "core_dl_yearly-in-network-dental-out-of-pocket-tooltip";
        public const string core_dl_yearlyinnetworkdentaloutofpocketclose = "core_dl_yearly-in-network-dental-out-of-pocket-close";
        public const string core_dl_yearlydomesticdeductibletooltip = "core_dl_yearly-domestic-deductible-tooltip";
        public const string core_dl_yearlydomesticdeductibleclose = "core_dl_yearly-domestic-deductible-close";

        /// <summary>
        /// This dental deductible tooltip has no close label beside it. Its counterpart,
        /// dental-deductible-close, is in the deductible updates block below.
        /// </summary>
        public const string core_dl_dental_deductible_tooltip = "core_dl_dental-deductible-tooltip";

        /// <summary>
        /// other-limits under dl has plain, medical and dental variants, and the back button below
        /// has the same three variants.
        /// </summary>
        public const string core_dl_otherlimits = "core_dl_other-limits";
        public const string core_dl_otherlimits_medical = "core_dl_other-limits-medical";
        public const string core_dl_otherlimits_dental = "core_dl_other-limits-dental";
        public const string core_dl_backbutton_medical = "core_dl_back-button-medical";
        public const string core_dl_backbutton_dental = "core_dl_back-button-dental";
        public const string core_dl_third_party_dental_link = "core_dl_third-party-dental-link";
        /// <summary>
        /// This dropdown uses other-limits as its screen part, separate from dl. The medical and
        /// dental variants below add -medical or -dental inside the element, so they stay three
        /// parts.
        /// </summary>
        public const string core_otherlimits_currentplanyeardropdown = "core_other-limits_current-plan-year-dropdown";

        //Deductible updates 7.2
        public const string core_otherlimits_currentplanyeardropdown_medical = "core_other-limits_current-plan-year-dropdown-medical";
        public const string core_otherlimits_currentplanyeardropdown_dental = "core_other-limits_current-plan-year-dropdown-dental";
        /// <summary>
        /// core_dl_tooltip is a bare tooltip element that names no limit, unlike the specific
        /// tooltip labels above.
        /// </summary>
        public const string core_dl_tooltip = "core_dl_tooltip";
        public const string core_dl_dentaldeductibleclose = "core_dl_dental-deductible-close";
        public const string core_dl_dentaloutofpockettooltip = "core_dl_dental-out-of-pocket-tooltip";
        public const string core_dl_dentaloutofpocketclose = "core_dl_dental-out-of-pocket-close";
        /// <summary>
        /// core_dl_view names the dl screen view. core_error_dl-view in the error block is a
        /// separate label under the error screen part.
        /// </summary>
        public const string core_dl_view = "core_dl_view";

        //Preventive Care Reminders
        public const string core_preventive_care_reminders_view = "core_preventive-care-reminders_view";
        /// <summary>
        /// The reminder labels use preventive-care-reminders as the screen part, with back-button
        /// labels for several levels: the main view, member reminders, the member view and the
        /// selected care view.
        /// </summary>
        public const string core_preventive_care_reminders_back_button = "core_preventive-care-reminders_back-button";
        public const string core_preventive_care_reminders_member_reminders_back_button = "core_preventive-care-reminders_member-reminders-back-button";
        /// <summary>
        /// This back button uses preventive-care without -reminders as its screen part, so it does
        /// not group with the other labels in this block.
        /// </summary>
        public const string core_preventive_care_back_button = "core_preventive-care_back-button";
        public const string core_preventive_care_reminders_member_selection_button = "core_preventive-care-reminders_member-selection-button";
        public const string core_preventive_care_reminders_member_view = "core_preventive-care-reminders_member-view";
        public const string core_preventive_care_reminders_care_reminder = "core_preventive-care-reminders_care-reminder";
        public const string core_preventive_care_reminders_member_view_back_button = "core_preventive-care-reminders_member-view-back-button";
        public const string core_preventive_care_reminders_selected_care_view = "core_preventive-care-reminders_selected-care-view";
        public const string core_preventive_care_reminders_selected_care_back_button = "core_preventive-care-reminders_selected-care-back-button";
        public const string core_preventive_care_reminders_explanation_tooltip = "core_preventive-care-reminders_explanation-tooltip";
        public const string core_preventive_care_reminders_doctor_search_link = "core_preventive-care-reminders_doctor-search-link";
        public const string core_preventive_care_reminders_doctor_phone_number = "core_preventive-care-reminders_doctor-phone-number";
        /// <summary>
        /// schedule-same-visit-item is one element. It sits beside the doctor-search-link and
        /// doctor-phone-number labels under the same screen part.
        /// </summary>
        public const string core_preventive_care_reminders_schedule_same_visit_item = "core_preventive-care-reminders_schedule-same-visit-item";

        //Contact Us
        public const string core_contact_us_view = "core_contact-us_view";
        /// <summary>
        /// Identifiers in this block switch between contact_us and contactus, but every value here
        /// uses contact-us as the screen part.
        /// </summary>
        public const string core_contactus_backbutton = "core_contact-us_back-button";
        /// <summary>
        /// The call button, contact form link and technical support button have compound element
        /// names such as call-customer-care-button. The separate customer-care-phone-number label
        /// below names the number itself.
        /// </summary>
        public const string core_contactus_callcustomercarebutton = "core_contact-us_call-customer-care-button";
        public const string core_contactus_customercarecontactformlink = "core_contact-us_customer-care-contact-form-link";
        public const string core_contactus_gettechnicalsupportbutton = "core_contact-us_get-technical-support-button";
        public const string core_contact_us_send_message_button = "core_contact-us_send-message-button";
        public const string core_contact_us_thankyousnackbar = "core_contact-us_thank-you-snackbar";
        public const string core_contact_us_sendmessageerror = "core_contact-us_send-message-error";
        public const string core_contact_us_preferredcontactmethodtoggle = "core_contact-us_preferred-contact-method-toggle";
        public const string core_contact_us_start_a_message_button = "core_contact-us_start-a-message-button";
        public const string core_contact_us_customer_care_phone_number = "core_contact-us_customer-care-phone-number";

        /// <summary>
        /// Each support line has a -card label, and its action buttons below repeat the card's name
        /// before the action, for example nami-help-line-email-button and
        /// nami-help-line-call-button.
        /// </summary>
        public const string core_contact_us_suicide_and_crisis_lifeline_card = "core_contact-us_suicide-and-crisis-lifeline-card";
        public const string core_contact_us_nami_help_line_card = "core_contact-us_nami-help-line-card";
        public const string core_contact_us_crisis_text_line_card = "core_contact-us_crisis-text-line-card";
        public const string core_contact_us_bradadex_crisis_hotline_card = "core_contact-us_bradadex-crisis-hotline-card";

        public const string core_contact_us_suicide_and_crisis_lifeline_text_chat_button = "core_contact-us_suicide-and-crisis-lifeline-text-chat-button";
        public const string core_contact_us_suicide_and_crisis_lifeline_call_button = "core_contact-us_suicide-and-crisis-lifeline-call-button";
        public const string core_contact_us_nami_help_line_email_button = "core_contact-us_nami-help-line-email-button";
        public const string core_contact_us_nami_help_line_call_button = "core_contact-us_nami-help-line-call-button";
        /// <summary>
        /// technical-support-email-button comes after the crisis line labels but shares only the
        /// contact-us screen part with them.
        /// </summary>
        public const string core_contact_us_technical_support_email_button = "core_contact-us_technical-support-email-button";

        //Communication Preferences
        public const string core_comm_pref_go_paperless_toggle = "core_comm-pref_go-paperless-toggle";
        /// <summary>
        /// Communication preference labels use comm-pref as the screen part. The element names the
        /// control and its type: toggle, dropdown or checkbox.
        /// </summary>
        public const string core_comm_pref_email_toggle = "core_comm-pref_email-toggle";
        public const string core_comm_pref_phone_toggle = "core_comm-pref_phone-toggle"; 
        public const string core_comm_pref_more_options_dropdown = "core_comm-pref_more-options-dropdown";
        public const string core_comm_pref_care_related_toggle = "core_comm-pref_care-related-toggle";
        public const string core_comm_pref_plan_related_toggle = "core_comm-pref_plan-related-toggle";
        public const string core_comm_pref_billing_related_toggle = "core_comm-pref_billing-related-toggle";
        /// <summary>
        /// paperless-plan-documents and paper-plan-documents on the next line differ by the letters
        /// less, so a prefix search for paper matches both.
        /// </summary>
        public const string core_comm_pref_paperless_plan_documents = "core_comm-pref_paperless-plan-documents";
        public const string core_comm_pref_paper_plan_documents = "core_comm-pref_paper-plan-documents";
        public const string core_comm_pref_updates_and_insights_toggle = "core_comm-pref_updates-and-insights-toggle";
        public const string core_comm_pref_updates_and_insights_accordion = "core_comm-pref_updates-and-insights-accordion";
        public const string core_comm_pref_your_care_management_checkbox = "core_comm-pref_your-care-management-checkbox";
        public const string core_comm_pref_education_and_resources_checkbox = "core_comm-pref_education-and-resources-checkbox";
        public const string core_comm_pref_events_and_promotions_checkbox = "core_comm-pref_events-and-promotions-checkbox";
        public const string core_comm_pref_provide_feedback_checkbox = "core_comm-pref_provide-feedback-checkbox";

        //Comm Prefs updates 7.2
        public const string core_comm_pref_text_message_toggle = "core_comm-pref_text-message-toggle";
        public const string core_comm_pref_sms_terms_of_use_link = "core_comm-pref_sms-terms-of-use-link";
        public const string core_comm_pref_txtmvp_click = "core_comm-pref_txtmvp-click";
        public const string core_comm_pref_provide_mobile_phone_number = "core_comm-pref_provide-mobile-phone-number";
        public const string core_comm_pref_communication_email_click = "core_comm-pref_communication-email-click";
        public const string core_comm_pref_update_mobile_phone_number = "core_comm-pref_update-mobile-phone-number";
        public const string core_comm_pref_provide_mobile_phone_number_snackbar = "core_comm-pref_provide-mobile-phone-number-snackbar";
        public const string core_comm_pref_provide_mobile_phone_number_snackbar_close = "core_comm-pref_provide-mobile-phone-number-snackbar-close";
        /// <summary>
        /// These two use profile-settings as the screen part, not comm-pref, even though they sit
        /// among the communication preference labels. Splitting the value shows the difference.
        /// </summary>
        public const string core_profile_settings_comm_pref_view = "core_profile-settings_comm-pref-view";
        public const string core_profile_settings_comm_pref_back_arrow = "core_profile-settings_comm-pref-back-arrow";

        //Edit mobile number lp
        public const string core_contact_info_edit_phone_number_success_snackbar = "core_contact-info_edit-phone-number-success-snackbar";
        /// <summary>
        /// Edit results come in triples: success snackbar, error snackbar and error snackbar close.
        /// This contact-info triple and the comm-pref triples that follow share that layout.
        /// </summary>
        public const string core_contact_info_edit_phone_number_error_snackbar = "core_contact-info_edit-phone-number-error-snackbar";
        public const string core_contact_info_edit_phone_number_error_snackbar_close = "core_contact-info_edit-phone-number-error-snackbar-close";

        public const string core_comm_pref_plan_documents_success_snackbar = "core_comm-pref_plan-documents-success-snackbar";
        public const string core_comm_pref_plan_documents_error_snackbar = "core_comm-pref_plan-documents-error-snackbar";
        public const string core_comm_pref_plan_documents_error_snackbar_close = "core_comm-pref_plan-documents-error-snackbar-close";

        public const string core_comm_pref_text_message_toggle_success_snackbar = "core_comm-pref_text-message-toggle-success-snackbar";
        public const string core_comm_pref_text_message_toggle_error_snackbar = "core_comm-pref_text-message-toggle-error-snackbar";
        public const string core_comm_pref_text_message_toggle_error_snackbar_close = "core_comm-pref_text-message-toggle-error-snackbar-close";
        
        /// <summary>
        /// The updates-and-insights toggle and its sub-categories have separate triples, differing
        /// in toggle versus sub-categories inside the element.
        /// </summary>
        public const string core_comm_pref_updates_and_insights_toggle_success_snackbar = "core_comm-pref_updates-and-insights-toggle-success-snackbar";
        public const string core_comm_pref_updates_and_insights_toggle_error_snackbar = "core_comm-pref_updates-and-insights-toggle-error-snackbar";
        public const string core_comm_pref_updates_and_insights_toggle_error_snackbar_close = "core_comm-pref_updates-and-insights-toggle-error-snackbar-close";
        
        public const string core_comm_pref_updates_and_insights_sub_categories_success_snackbar = "core_comm-pref_updates-and-insights-sub-categories-success-snackbar";
        public const string core_comm_pref_updates_and_insights_sub_categories_error_snackbar = "core_comm-pref_updates-and-insights-sub-categories-error-snackbar";
        public const string core_comm_pref_updates_and_insights_sub_categories_error_snackbar_close = "core_comm-pref_updates-and-insights-sub-categories-error-snackbar-close";

        //Document Center 
        public const string core_document_center_page_view = "core_document-center_page-view";
        /// <summary>
        /// Document center labels use document-center as the screen part, and its error page has
        /// its own view, back arrow and contact-us labels.
        /// </summary>
        public const string core_document_center_back_arrow_button = "core_document-center_back-arrow-button";
        public const string core_document_center_member_dropdown = "core_document-center_member-dropdown";
        public const string core_document_center_sort_documents_button = "core_document-center_sort-documents-button";
        public const string core_document_center_document_link = "core_document-center_document-link";
        public const string core_document_center_error_page_view = "core_document-center_error-page-view";
        /// <summary>
        /// The identifier ends in back_arrow, while the value ends in back-arrow-button.
        /// </summary>
        public const string core_document_center_error_page_back_arrow = "core_document-center_error-page-back-arrow-button";
        public const string core_document_center_error_page_contact_us = "core_document-center_error-page-contact-us"; 

        /// <summary>
        /// The document center download snackbars match the member guide ones in my benefits:
        /// started, completed, error, error close and error contact-us.
        /// </summary>
        public const string core_document_center_file_download_started_snackbar = "core_document-center_file-download-started-snackbar";
        public const string core_document_center_file_download_completed_snackbar = "core_document-center_file-download-completed-snackbar";
        public const string core_document_center_file_download_error_snackbar = "core_document-center_file-download-error-snackbar";
        public const string core_document_center_file_download_error_snackbar_close = "core_document-center_file-download-error-snackbar-close";
        public const string core_document_center_file_download_error_snackbar_contact_us = "core_document-center_file-download-error-snackbar-contact-us"; 

        /// <summary>
        /// The completed snackbar's view-file label and the view-document label on the next line
        /// are two separate strings.
        /// </summary>
        public const string core_document_center_file_download_completed_snackbar_view_file = "core_document-center_file-download-completed-snackbar-view-file";
        public const string core_document_center_file_download_view_document = "core_document-center_file-download-view-document";


        //Esimate treatment costs linkes 
        public const string core_estimate_treatment_costs_page_view = "core_estimate-treatment-costs_page-view";
        /// <summary>
        /// The estimate block has a page view, a back arrow button and an estimate-costs button,
        /// all under estimate-treatment-costs as the screen part.
        /// </summary>
        public const string core_estimate_treatment_costs_back_arrow_button = "core_estimate-treatment-costs_back-arrow-button";
        public const string core_estimate_treatment_costs_estimate_costs_button = "core_estimate-treatment-costs_estimate-costs-button";

        //Login - Biometrics
        public const string core_login_bio_authentication_successful = "core_login_bio-authentication-successful";
        /// <summary>
        /// The biometric outcomes successful, retry and denial are three labels under login, next
        /// to this biometrics-toggle control label.
        /// </summary>
        public const string core_login_biometrics_toggle = "core_login_biometrics-toggle";
        public const string core_login_bio_authentication_retry = "core_login_bio-authentication-retry";
        public const string core_login_bio_authentication_denial = "core_login_bio-authentication-denial";

        //Login
        public const string core_login_view = "core_login_view";
        /// <summary>
        /// Each sign-in route has its own label: email, google, facebook and apple sign-in, plus
        /// other-sign-in-button.
        /// </summary>
        public const string core_login_email_sign_in = "core_login_email-sign-in";
        public const string core_login_other_sign_in_button = "core_login_other-sign-in-button";
        public const string core_login_register_now_link = "core_login_register-now-link";
        public const string core_login_need_help_link = "core_login_need-help-link";
        public const string core_login_bio_challenge_button = "core_login_bio-challenge-button";
        public const string core_login_google_sign_in = "core_login_google-sign-in";
        public const string core_login_facebook_sign_in = "core_login_facebook-sign-in";
        public const string core_login_apple_sign_in = "core_login_apple-sign-in";
        public const string core_login_terms_and_conditions_link = "core_login_terms-and-conditions-link";
        public const string core_login_privacy_notice_link = "core_login_privacy-notice-link";
        public const string core_login_login_error_snackbar = "core_login_login-error-snackbar";
        /// <summary>
        /// MFA stays upper case both in this error screen label and in its try-again button label
        /// on the next line.
        /// </summary>
        public const string core_login_MFA_error_screen = "core_login_MFA-error-screen";
        public const string core_login_MFA_error_sign_in_and_try_again_button = "core_login_MFA-error-sign-in-and-try-again-button";
        /// <summary>
        /// Although listed with the login labels, this value uses function-error as its screen
        /// part, like the other function-error labels.
        /// </summary>
        public const string core_function_error_reload_link = "core_function-error_reload-link";

        //Core Error
        public const string core_error_view_id_card_error = "core_error_view-id-card-error";
        /// <summary>
        /// error is the screen part for most of this block. The element names the card or link
        /// involved, such as contact-esupport-link or medical-id-card-view-error.
        /// </summary>
        public const string core_error_contact_esupport_link = "core_error_contact-esupport-link";
        public const string core_error_esupport_email_link = "core_error_esupport-email-link";
        public const string core_error_customer_care_link = "core_error_customer-care-link";
        public const string core_error_medical_id_card_view_error = "core_error_medical-id-card-view-error";
        public const string core_error_dental_id_card_view_error = "core_error_dental-id-card-view-error";
        public const string core_error_application_timeout = "core_error_application-timeout";
        public const string core_error_no_wifi_connection = "core_error_no-wifi-connection";
        public const string core_function_error_contact_esupport_link = "core_function-error_contact-esupport-link";
        public const string core_function_error_esupport_email_link = "core_function-error_esupport-email-link";
        public const string core_error_dl_view = "core_error_dl-view";
        public const string core_error_phone_number_link = "core_error_phone-number-link";

        /// <summary>
        /// These global screens use loading as their screen part with a global- prefix on the
        /// element.
        /// </summary>
        public const string core_loading_global_error_screen = "core_loading_global-error-screen";
        public const string core_loading_global_maintenance_screen = "core_loading_global-maintenance-screen";
        public const string core_loading_global_forced_upgrade_screen = "core_loading_global-forced-upgrade-screen";
        public const string core_loading_global_forced_upgrade_screen_update_button = "core_loading_global-forced-upgrade-screen-update-button";

        //Error
        public const string core_error_contact_us = "core_error_contact-us";
        /// <summary>
        /// contact-form here and contact-us on the line above are both under the error screen part,
        /// so they are separate strings.
        /// </summary>
        public const string core_error_contact_form = "core_error_contact-form";
        public const string core_error_profile = "core_error_profile";
        public const string core_error_claim = "core_error_claim";
        public const string core_error_virtual_care = "core_error_virtual-care";
        public const string core_error_doctor_search = "core_error_doctor-search";
        public const string core_error_getting_account_ready = "core_error_getting-account-ready";
        public const string core_error_getting_account_ready_back_arrow = "core_error_getting-account-ready-back-arrow";
        /// <summary>
        /// The identifier ends in customer_care_link, but the value ends in
        /// customer-care-center-link.
        /// </summary>
        public const string core_error_getting_account_ready_customer_care_link = "core_error_getting-account-ready-customer-care-center-link";

        //Payments
        public const string core_payments_single_plan_page = $"core_payments_single-plan-page";
        public const string core_payments_multi_plan_page = "core_payments_multi-plan-page";
        /// <summary>
        /// Like the single-plan page label two lines up, this uses the $ interpolated-string prefix
        /// with no placeholders, so the constant is exactly the plain text. A const interpolated
        /// string compiles only when every part is constant, which holds for both.
        /// </summary>
        public const string core_payments_multi_plan_item_selected = $"core_payments_multi-plan-item-selected";
        public const string core_payments_set_up_auto_pay_button = "core_payments_set-up-auto-pay-button";
        public const string core_payments_manage_auto_pay_button = "core_payments_manage-auto-pay-button";
        public const string core_payments_manage_wallet_button = "core_payments_manage-wallet-button";
        public const string core_payments_make_payment_button = "core_payments_make-payment-button";
        public const string core_payments_outstanding_radio = "core_payments_outstanding-radio";
        public const string core_payments_monthly_statement_radio = "core_payments_monthly-statement-radio";
        public const string core_payments_other_amount_radio = "core_payments_other-amount-radio";
        public const string core_payments_enter_amount_text_field = "core_payments_enter-amount-text-field";
        public const string core_payments_instamed_webview_close = "core_payments_instamed-webview-close";
        public const string core_payments_plans_page = "core_payments_plans-page";
        public const string core_payments_plan_card = "core_payments_plan-card";
        /// <summary>
        /// This value splits into five parts: core, payments, plan, item and selected.
        /// core_payments_multi-plan-item-selected keeps its multi-plan item text in one part.
        /// </summary>
        public const string core_payments_plan_item_selected = "core_payments_plan_item_selected";
        /// <summary>
        /// plan_back-button gives four parts, while multi_plan_back-button on the next line gives
        /// five, because multi and plan become separate parts there.
        /// </summary>
        public const string core_payments_plan_back_button = "core_payments_plan_back-button";
        public const string core_payments_multi_plan_back_button = "core_payments_multi_plan_back-button";
        public const string core_payments_connection_error = "core_payments_connection-error";
        public const string core_payments_bradadex_help_number = "core_payments_bradadex-help-number";
        public const string core_payments_invoice = "core_payments_invoice";
        public const string core_payments_view_invoice = "core_payments_view-invoice";
        /// <summary>
        /// The identifiers say opened and closed, but the values end in status-tooltip-open and
        /// status-tooltip-close.
        /// </summary>
        public const string core_payments_status_tooltip_opened = "core_payments_status-tooltip-open";
        public const string core_payments_status_tooltip_closed = "core_payments_status-tooltip-close";
        /// <summary>
        /// Each tooltip here has an open label with no suffix and a -close label, for
        /// monthly-premium-payment and binder-payments.
        /// </summary>
        public const string core_payments_monthly_premium_payment_tooltip = "core_payments_monthly-premium-payment-tooltip";
        public const string core_payments_monthly_premium_payment_tooltip_close = "core_payments_monthly-premium-payment-tooltip-close";
        public const string core_payments_binder_payments_tooltip = "core_payments_binder-payments-tooltip";
        public const string core_payments_binder_payments_tooltip_close = "core_payments_binder-payments-tooltip-close";
        /// <summary>
        /// Processing, scheduled and declined snackbars have separate labels, followed by one
        /// error-snackbar-close label rather than one close label per snackbar.
        /// </summary>
        public const string core_payments_payment_processing_snackbar = "core_payments_payment-processing-snackbar";
        public const string core_payments_payment_scheduled_snackbar = "core_payments_payment-scheduled-snackbar";
        public const string core_payments_payment_declined_snackbar = "core_payments_payment-declined-snackbar";
        public const string core_payments_error_snackbar_close = "core_payments_error-snackbar-close";
        public const string core_payments_modal_phone_number = "core_payments_modal-phone-number";
        public const string core_payments_modal = "core_payments_modal";
        public const string core_payments_continue_button = "core_payments_continue-button";
        public const string core_payments_modal_close_button = "core_payments_modal-close-button";
        public const string core_payments_disable_auto_pay_modal_close_button = "core_payments_disable-auto-pay-modal-close-button";
        public const string core_payments_disable_auto_pay_modal = "core_payments_disable-auto-pay-modal";
        public const string core_payments_invoice_error_snackbar = "core_payments_invoice-error-snackbar";
        public const string core_payments_invoice_error_snackbar_close = "core_payments_invoice-error-snackbar-close";
        public const string core_payments_invoice_error_snackbar_customer_care_link = "core_payments_invoice-error-snackbar-customer-care-link";
        public const string core_payments_payment_page = "core_payments_payment-page";
        public const string core_payments_termed_member_banner_expand = "core_payments_termed-member-banner-expand";
        public const string core_payments_termed_member_banner_collapse = "core_payments_termed-member-banner-collapse";
        public const string core_payments_termed_member_banner_customer_care_center_link = "core_payments_termed-member-banner-customer-care-center-link";
        public const string core_payments_termed_member_banner_contact_us_link = "core_payments_termed-member-banner-contact-us-link";

        /// <summary>
        /// The identifiers say withhold informational tooltip, while the values read
        /// active-medicare-withhold-informational-expand and -collapse. The third identifier ends
        /// in customer_care_link, but its value ends in contact-us-link.
        /// </summary>
        public const string core_payments_active_withhold_informational_tooltip = "core_payments_active-medicare-withhold-informational-expand";
        public const string core_payments_active_withhold_informational_tooltip_close = "core_payments_active-medicare-withhold-informational-collapse";
        public const string core_payments_active_withhold_informational_customer_care_link = "core_payments_active-medicare-withhold-informational-contact-us-link";

        /// <summary>
        /// The upcoming withhold banner uses expand, collapse and contact-us-link, like the termed
        /// member banner above.
        /// </summary>
        public const string core_payments_upcoming_medicare_withhold_banner_expand = "core_payments_upcoming-medicare-withhold-banner-expand";
        public const string core_payments_upcoming_medicare_withhold_banner_collapse = "core_payments_upcoming-medicare-withhold-banner-collapse";
        public const string core_payments_upcoming_medicare_withhold_banner_contact_us_link = "core_payments_upcoming-medicare-withhold-banner-contact-us-link";

        #region Secure Messaging
        //Secure Messages - Inbox
        public const string core_secure_messaging_new_message = "core_secure-messaging_new-message";
        /// <summary>
        /// The identifier says message_page_view, but the value reads messages-page-view with an s,
        /// and the back arrow label after it uses messages- as well.
        /// </summary>
        public const string core_secure_messaging_message_page_view = "core_secure-messaging_messages-page-view";
        public const string core_secure_messaging_message_back_arrow = "core_secure-messaging_messages-back-arrow-button";
        public const string core_secure_messaging_inbox_tab = "core_secure-messaging_inbox-tab";
        public const string core_secure_messaging_draft_tab = "core_secure-messaging_draft-tab";
        public const string core_secure_messaging_archive_tab = "core_secure-messaging_archive-tab";
        /// <summary>
        /// Several identifiers in this region spell reply as replay, but the values say reply, here
        /// messages-reply-button. Search by the value text.
        /// </summary>
        public const string core_secure_messaging_replay_button = "core_secure-messaging_messages-reply-button";

        public const string core_secure_messaging_message_thread_page_view = "core_secure-messaging_message-thread-page-view";
        public const string core_secure_messaging_message_thread_back_button = "core_secure-messaging_message-thread-back-arrow-button";

        // New Message
        public const string core_secure_messaging_click_messagecard = "core_secure-messaging_messages-click-message-card";
        public const string core_secure_messaging_new_message_page_view = "core_secure-messaging_new-message-page-view";
        public const string core_secure_messaging_new_message_close_button = "core_secure-messaging_new-message-close-button";
        public const string core_secure_messaging_member_dropdown = "core_secure-messaging_member-dropdown";
        public const string core_secure_messaging_enter_topic_text_field = "core_secure-messaging_enter-topic-text-field";
        public const string core_secure_messaging_enter_message_text_field = "core_secure-messaging_enter-message-text-field";
        /// <summary>
        /// The discard modal has a view label plus discard and cancel buttons, each with
        /// discard-message-modal- at the front of the element.
        /// </summary>
        public const string core_secure_messaging_discard_modal_discard_button = "core_secure-messaging_discard-message-modal-discard-message-button";
        public const string core_secure_messaging_discard_modal_view = "core_secure-messaging_discard-message-modal-view";
        public const string core_secure_messaging_discard_modal_cancel_button = "core_secure-messaging_discard-message-modal-cancel-button";
        public const string core_secure_messaging_replay_page = "core_secure-messaging_reply-page-view";
        public const string core_secure_messaging_replay_page_close = "core_secure-messaging_reply-page-close";
        /// <summary>
        /// The identifier spells textfeild, but the value reads message-response-text-field.
        /// </summary>
        public const string core_secure_messaging_response_textfeild = "core_secure-messaging_message-response-text-field";
        /// <summary>
        /// The upload and discard footer labels come in reply- and new-message- versions, so each
        /// compose screen has its own strings.
        /// </summary>
        public const string core_secure_messaging_upload_reply = "core_secure-messaging_reply-upload-attachments-footer";
        public const string core_secure_messaging_upload_new_message = "core_secure-messaging_new-message-upload-attachments-footer";
        public const string core_secure_messaging_reply_discard = "core_secure-messaging_reply-discard-message-footer";
        public const string core_secure_messaging_new_message_discard = "core_secure-messaging_new-message-discard-message-footer";
        /// <summary>
        /// There are three sort labels: sort-messages-button, sort-and-filter-messages-button and,
        /// inside the sort and filter view, sort-and-filter-sort-messages-button. They differ only
        /// by prefix, so keep them straight.
        /// </summary>
        public const string core_secure_messaging_sort_messages_button = "core_secure-messaging_sort-messages-button";
        public const string core_secure_messaging_sort_and_filter_messages_button = "core_secure-messaging_sort-and-filter-messages-button";
        public const string core_secure_messaging_sort_and_filter_page_view = "core_secure-messaging_sort-and-filter-page-view";
        public const string core_secure_messaging_sort_and_filter_close_button = "core_secure-messaging_sort-and-filter-close-button";
        public const string core_secure_messaging_sort_and_filter_member_dropdown = "core_secure-messaging_sort-and-filter-member-dropdown";
        public const string core_secure_messaging_sort_and_filter_sort_messages_button = "core_secure-messaging_sort-and-filter-sort-messages-button";
        public const string core_secure_messaging_sort_and_filter_apply_button = "core_secure-messaging_sort-and-filter-apply-button";
        public const string core_secure_messaging_sort_and_filter_reset_button = "core_secure-messaging_sort-and-filter-reset-button";
        /// <summary>
        /// Archive and favorite each have a button label plus success, error, error close and error
        /// contact-us snackbar labels.
        /// </summary>
        public const string core_secure_messaging_messages_archive_button = "core_secure-messaging_messages-archive-button";
        public const string core_secure_messaging_archive_message_success_snackbar = "core_secure-messaging_archive-message-success-snackbar";
        public const string core_secure_messaging_archive_message_error_snackbar = "core_secure-messaging_archive-message-error-snackbar";
        public const string core_secure_messaging_archive_message_error_snackbar_close = "core_secure-messaging_archive-message-error-snackbar-close";
        public const string core_secure_messaging_archive_message_error_snackbar_contact_us = "core_secure-messaging_archive-message-error-snackbar-contact-us";
        public const string core_secure_messaging_messages_favorite_button = "core_secure-messaging_messages-favorite-button";
        public const string core_secure_messaging_favorite_message_success_snackbar = "core_secure-messaging_favorite-message-success-snackbar";
        public const string core_secure_messaging_favorite_message_error_snackbar = "core_secure-messaging_favorite-message-error-snackbar";
        public const string core_secure_messaging_favorite_message_error_snackbar_close = "core_secure-messaging_favorite-message-error-snackbar-close";
        public const string core_secure_messaging_favorite_message_error_snackbar_contact_us = "core_secure-messaging_favorite-message-error-snackbar-contact-us";
        public const string core_secure_messaging_new_message_send_button = "core_secure-messaging_new-message-send-button";
        public const string core_secure_messaging_reply_send_button = "core_secure-messaging_reply-send-button";
        /// <summary>
        /// The identifiers leave out send, but these values read send-message-success-snackbar,
        /// send-message-error-snackbar and send-message-error-snackbar-close.
        /// </summary>
        public const string core_secure_messaging_success_snackbar = "core_secure-messaging_send-message-success-snackbar";
        public const string core_secure_messaging_error_snackbar = "core_secure-messaging_send-message-error-snackbar";
        public const string core_secure_messaging_error_snackbar_close = "core_secure-messaging_send-message-error-snackbar-close";
        /// <summary>
        /// The sort and filter error snackbar has close and contact-us variants, all with
        /// sort-and-filter-error-snackbar at the front of the element.
        /// </summary>
        public const string core_secure_messaging_sort_and_filter_error_snackbar = "core_secure-messaging_sort-and-filter-error-snackbar";
        public const string core_secure_messaging_sort_and_filter_error_snackbar_close = "core_secure-messaging_sort-and-filter-error-snackbar-close";
        public const string core_secure_messaging_sort_and_filter_error_snackbar_contact_us = "core_secure-messaging_sort-and-filter-error-snackbar-contact-us";

        //Secure Messaging New Message Attachments
        public const string core_secure_messaging_newmessage_upload_photos = "core_secure-messaging_new-message-upload-photos-button";
        /// <summary>
        /// The identifiers write newmessage as one word, while the values read
        /// new-message-upload-photos-button and the like. The reply versions below use
        /// reply-upload-.
        /// </summary>
        public const string core_secure_messaging_newmessage_upload_camera = "core_secure-messaging_new-message-upload-camera-button";
        public const string core_secure_messaging_newmessage_cancel_upload = "core_secure-messaging_new-message-upload-cancel-upload-button";
        public const string core_secure_messaging_reply_upload_photos = "core_secure-messaging_reply-upload-photos-button";
        public const string core_secure_messaging_reply_upload_camera = "core_secure-messaging_reply-upload-camera-button";
        public const string core_secure_messaging_reply_cancel_upload = "core_secure-messaging_reply-upload-cancel-upload-button";
        /// <summary>
        /// Although listed with the attachments, this value continues the send-message error
        /// snackbar set above and ends in send-message-error-snackbar-contact-us.
        /// </summary>
        public const string core_secure_messaging_error_snackbar_contact_us = "core_secure-messaging_send-message-error-snackbar-contact-us";
        public const string core_secure_messaging_new_message_upload_files_button = "core_secure-messaging_new-message-upload-files-button";
        public const string core_secure_messaging_reply_upload_files_button = "core_secure-messaging_reply-upload-files-button";
        /// <summary>
        /// remove-attachment has no reply- or new-message- prefix, unlike the upload labels above.
        /// </summary>
        public const string core_secure_messaging_remove_attachment = "core_secure-messaging_remove-attachment";

        //Secure Messaging Message Thread
        public const string core_secure_messaging_message_thread_favorite_button = "core_secure-messaging_message-thread-favorite-button";
        /// <summary>
        /// The thread favorite and archive buttons use message-thread- in the element, separate
        /// from the messages-favorite-button and messages-archive-button labels above.
        /// </summary>
        public const string core_secure_messaging_message_thread_archive_button = "core_secure-messaging_message-thread-archive-button";
        public const string core_secure_messaging_thread_replay_button = "core_secure-messaging_message-thread-reply-button";
        /// <summary>
        /// The identifiers write messagethread, but the values use message-thread- for the view
        /// attachments button, drawer, document link and drawer close.
        /// </summary>
        public const string core_secure_messaging_messagethread_view_attachments_button = "core_secure-messaging_message-thread-view-attachments-button";
        public const string core_secure_messaging_messagethread_view_attachment_drawer = "core_secure-messaging_message-thread-view-attachment-drawer";
        public const string core_secure_messaging_messagethread_document_link = "core_secure-messaging_message-thread-document-link";
        public const string core_secure_messaging_messagethread_attachment_drawer_close = "core_secure-messaging_message-thread-attachment-drawer-close";

        //Secure Messaging Bulk Update
        public const string core_secure_messaging_messages_bulk_update_edit_button = "core_secure-messaging_messages-bulk-update-edit-button";
        /// <summary>
        /// Bulk update edit and cancel use messages-bulk-update-, while selecting and deselecting a
        /// card use bulk-update- without the messages prefix.
        /// </summary>
        public const string core_secure_messaging_messages_bulk_update_cancel_button = "core_secure-messaging_messages-bulk-update-cancel-button";
        public const string core_secure_messaging_bulk_update_select_message_card = "core_secure-messaging_bulk-update-select-message-card";
        public const string core_secure_messaging_bulk_update_deselect_message_card = "core_secure-messaging_bulk-update-deselect-message-card";

        /// <summary>
        /// The identifiers say start and complete, but the values read
        /// file-download-started-snackbar and file-download-completed-snackbar.
        /// </summary>
        public const string core_secure_messaging_file_download_start_snackbar = "core_secure-messaging_file-download-started-snackbar";
        public const string core_secure_messaging_file_download_complete_snackbar = "core_secure-messaging_file-download-completed-snackbar";
        public const string core_secure_messaging_file_download_error_snackbar = "core_secure-messaging_file-download-error-snackbar";
        public const string core_secure_messaging_file_download_error_snackbar_close = "core_secure-messaging_file-download-error-snackbar-close";
        /// <summary>
        /// contactus in the identifier becomes contact-us in the value.
        /// </summary>
        public const string core_secure_messaging_file_download_error_snackbar_contactus = "core_secure-messaging_file-download-error-snackbar-contact-us";


        /// <summary>
        /// Favorite, unfavorite, archive and unarchive each have their own bulk-update footer
        /// label.
        /// </summary>
        public const string core_secure_messaging_bulk_update_favorite_footer = "core_secure-messaging_bulk-update-favorite-footer";
        public const string core_secure_messaging_bulk_update_unfavorite_footer = "core_secure-messaging_bulk-update-unfavorite-footer";
        public const string core_secure_messaging_bulk_update_archive_footer = "core_secure-messaging_bulk-update-archive-footer";
        public const string core_secure_messaging_bulk_update_unarchive_footer = "core_secure-messaging_bulk-update-unarchive-footer";

        public const string core_secure_messaging_file_download_completed_snackbar_view_file = "core_secure-messaging_file-download-completed-snackbar-view-file";
        public const string core_secure_messaging_file_download_view_document = "core_secure-messaging_file-download-view-document";


        //Secure Message Modal's and Errors
        public const string core_secure_messaging_error_page_view = "core_secure-messaging_error-page-view";
        /// <summary>
        /// The error page back arrow ends in back-arrow-button, like the message thread back label
        /// earlier.
        /// </summary>
        public const string core_secure_messaging_error_page_back_arrow = "core_secure-messaging_error-page-back-arrow-button";
        public const string core_secure_messaging_error_page_contact_us = "core_secure-messaging_error-page-contact-us";
        /// <summary>
        /// The identifiers say server_error, but the values read messages-error-snackbar,
        /// messages-error-snackbar-close and messages-error-snackbar-contact-us.
        /// </summary>
        public const string core_secure_messaging_server_error_snackbar = "core_secure-messaging_messages-error-snackbar";
        public const string core_secure_messaging_server_error_snackbar_close = "core_secure-messaging_messages-error-snackbar-close";
        public const string core_secure_messaging_server_error_snackbar_contactus = "core_secure-messaging_messages-error-snackbar-contact-us";

        #endregion 

        #region Drug Cost and Pharmacy Search

        //Drug and Pharmacy Search
        public const string core_drug_pharmacy_search_clear_button_click = "core_drug-cost-and-pharmacy-search_drug-and-pharmacy-clear-prescription-text-field";
        /// <summary>
        /// The first two drug search identifiers are short, but both values spell out
        /// drug-and-pharmacy- under the drug-cost-and-pharmacy-search screen part. This one ends in
        /// prescription-form-dropdown.
        /// </summary>
        public const string core_drug_pharmacy_search_drop_down_selection = "core_drug-cost-and-pharmacy-search_drug-and-pharmacy-prescription-form-dropdown";

        // Cost results page
        public const string core_drug_cost_and_pharmacy_search_cost_results_page_close = "core_drug-cost-and-pharmacy-search_cost-results-page-close";
        /// <summary>
        /// Selecting a pharmacy from the results has a button label plus success, error, error
        /// close and error contact-us snackbar labels.
        /// </summary>
        public const string core_drug_cost_and_pharmacy_search_pharmacy_results_select_pharmacy_button = "core_drug-cost-and-pharmacy-search_pharmacy-results-select-pharmacy-button";
        public const string core_drug_cost_and_pharmacy_search_select_pharmacy_success_snackbar = "core_drug-cost-and-pharmacy-search_select-pharmacy-success-snackbar";
        public const string core_drug_cost_and_pharmacy_search_select_pharmacy_error_snackbar = "core_drug-cost-and-pharmacy-search_select-pharmacy-error-snackbar";
        public const string core_drug_cost_and_pharmacy_search_select_pharmacy_error_snackbar_close = "core_drug-cost-and-pharmacy-search_select-pharmacy-error-snackbar-close";
        public const string core_drug_cost_and_pharmacy_search_select_pharmacy_error_snackbar_contact_us = "core_drug-cost-and-pharmacy-search_select-pharmacy-error-snackbar-contact-us";

        // Drug and pharmacy search
        public const string core_drug_cost_and_pharmacy_search_drug_and_pharmacy_page_view = "core_drug-cost-and-pharmacy-search_drug-and-pharmacy-page-view";
        public const string core_drug_cost_and_pharmacy_search_drug_and_pharmacy_back_arrow_button = "core_drug-cost-and-pharmacy-search_drug-and-pharmacy-back-arrow-button";
        public const string core_drug_cost_and_pharmacy_search_drug_and_pharmacy_prescription_text_field = "core_drug-cost-and-pharmacy-search_drug-and-pharmacy-prescription-text-field";
        public const string core_drug_cost_and_pharmacy_search_drug_and_pharmacy_change_prescription_text_field = "core_drug-cost-and-pharmacy-search_drug-and-pharmacy-change-prescription-text-field";
        public const string core_drug_cost_and_pharmacy_search_drug_and_pharmacy_member_dropdown = "core_drug-cost-and-pharmacy-search_drug-and-pharmacy-member-dropdown";
        /// <summary>
        /// Select-pharmacy appears three times with different prefixes: drug-and-pharmacy here,
        /// pharmacy-results above and drug-cost-results below. Each is its own string.
        /// </summary>
        public const string core_drug_cost_and_pharmacy_search_drug_and_pharmacy_select_pharmacy_button = "core_drug-cost-and-pharmacy-search_drug-and-pharmacy-select-pharmacy-button";

        // Pharmacy search
        public const string core_drug_cost_and_pharmacy_search_pharmacy_search_page_view = "core_drug-cost-and-pharmacy-search_pharmacy-search-page-view";
        public const string core_drug_cost_and_pharmacy_search_pharmacy_search_back_arrow_button = "core_drug-cost-and-pharmacy-search_pharmacy-search-back-arrow-button";
        public const string core_drug_cost_and_pharmacy_search_pharmacy_search_zip_code_text_field = "core_drug-cost-and-pharmacy-search_pharmacy-search-zip-code-text-field";
        public const string core_drug_cost_and_pharmacy_search_pharmacy_search_results_button = "core_drug-cost-and-pharmacy-search_pharmacy-search-results-button";
        // Pharmacy search results 
        public const string core_drug_cost_and_pharmacy_search_pharmacy_results_page_view = "core_drug-cost-and-pharmacy-search_pharmacy-results-page-view";
        public const string core_drug_cost_and_pharmacy_search_pharmacy_results_back_arrow_button = "core_drug-cost-and-pharmacy-search_pharmacy-results-back-arrow-button";
        public const string core_drug_cost_and_pharmacy_search_pharmacy_results_refine_pharmacy_search_button = "core_drug-cost-and-pharmacy-search_pharmacy-results-refine-pharmacy-search-button";

        // Drug and pharmacy
        public const string core_drug_cost_and_pharmacy_search_drug_and_pharmacy_update_selected_pharmacy_button = "core_drug-cost-and-pharmacy-search_drug-and-pharmacy-update-selected-pharmacy-button";
        public const string core_drug_cost_and_pharmacy_search_drug_and_pharmacy_directions_to_pharmacy_button = "core_drug-cost-and-pharmacy-search_drug-and-pharmacy-directions-to-pharmacy-button";

        // Cost results
        public const string core_drug_cost_and_pharmacy_search_drug_cost_results_price_new_drug_button = "core_drug-cost-and-pharmacy-search_drug-cost-results-price-new-drug-button";
        /// <summary>
        /// price-new-drug-button and refine-current-search-button are distinct from the bare
        /// refine-search label two lines below.
        /// </summary>
        public const string core_drug_cost_and_pharmacy_search_drug_cost_results_refine_current_search_button = "core_drug-cost-and-pharmacy-search_drug-cost-results-refine-current-search-button";
        public const string core_drug_cost_and_pharmacy_search_drug_cost_results_select_pharmacy_button = "core_drug-cost-and-pharmacy-search_drug-cost-results-select-pharmacy-button";
        public const string core_drug_cost_and_pharmacy_search_drug_cost_results_refine_search = "core_drug-cost-and-pharmacy-search_drug-cost-results-refine-search";
        public const string core_drug_cost_and_pharmacy_search_drug_cost_results_back_arrow_button = "core_drug-cost-and-pharmacy-search_drug-cost-results-back-arrow-button";
        /// <summary>
        /// drug-cost-results-page-view and cost-results-page-view three lines below differ by the
        /// drug- prefix. The cost-results-page-close label earlier uses the shorter form.
        /// </summary>
        public const string core_drug_cost_and_pharmacy_search_drug_cost_results_page_view = "core_drug-cost-and-pharmacy-search_drug-cost-results-page-view";
        /// <summary>
        /// Call pharmacy, directions to pharmacy and update pharmacy exist under both
        /// drug-and-pharmacy and drug-cost-results, so each screen keeps its own label.
        /// </summary>
        public const string core_drug_cost_and_pharmacy_search_drug_and_pharmacy_call_pharmacy_button = "core_drug-cost-and-pharmacy-search_drug-and-pharmacy-call-pharmacy-button";
        public const string core_drug_cost_and_pharmacy_search_drug_cost_results_cost_details_link = "core_drug-cost-and-pharmacy-search_drug-cost-results-cost-details-link";
        public const string core_drug_cost_and_pharmacy_search_cost_results_page_view = "core_drug-cost-and-pharmacy-search_cost-results-page-view";
        public const string core_drug_cost_and_pharmacy_search_drug_cost_results_call_pharmacy_button = "core_drug-cost-and-pharmacy-search_drug-cost-results-call-pharmacy-button";
        public const string core_drug_cost_and_pharmacy_search_drug_cost_results_directions_to_pharmacy_button = "core_drug-cost-and-pharmacy-search_drug-cost-results-directions-to-pharmacy-button";
        /// <summary>
        /// The identifier says update_pharmacy_button, but the value reads
        /// update-selected-pharmacy-button.
        /// </summary>
        public const string core_drug_cost_and_pharmacy_search_drug_cost_results_update_pharmacy_button = "core_drug-cost-and-pharmacy-search_drug-cost-results-update-selected-pharmacy-button";
        public const string core_drug_cost_and_pharmacy_search_pharmacy_results_pharmacy_list = "core_drug-cost-and-pharmacy-search_pharmacy-results-pharmacy-list";
        public const string core_drug_cost_and_pharmacy_search_pharmacy_results_pharmacy_pin = "core_drug-cost-and-pharmacy-search_pharmacy-results-pharmacy-pin";

        public const string core_drug_cost_and_pharmacy_search_drug_cost_results_drug_card_tooltip_close = "core_drug-cost-and-pharmacy-search_drug-cost-results-drug-card-tooltip-close";
        public const string core_drug_cost_and_pharmacy_search_drug_cost_results_drug_card_tooltip_open = "core_drug-cost-and-pharmacy-search_drug-cost-results-drug-card-tooltip-open";

        //Payers specific to BRADADEX
        public const string core_drug_cost_and_pharmacy_search_drug_card_tooltip_open = "core_drug-cost-and-pharmacy-search_drug-cost-results-drug-card-tooltip-open";
        /// <summary>
        /// This close label and the open label on the line above hold the same text as the drug
        /// card tooltip close and open constants just above, so either pair yields identical
        /// values.
        /// </summary>
        public const string core_drug_cost_and_pharmacy_search_drug_card_tooltip_close = "core_drug-cost-and-pharmacy-search_drug-cost-results-drug-card-tooltip-close";

        // Drug and pharmacy search 7.3
        public const string core_drug_cost_and_pharmacy_search_drug_and_pharmacy_page_view_drug_pricing_button = "core_drug-cost-and-pharmacy-search_drug-and-pharmacy-view-drug-pricing-button";
        #endregion

        #region Well Being

        #region Well Being Home

        //Reimbursement year toggle
        public const string core_well_being_reimbursement_year_toggle_click = "core_well-being_reimbursement-year-toggle-click";

        #endregion

        #region Reimbursement Landing Page

        //Reimbursement year toggle
        public const string core_well_being_reimbursements_year_toggle_click = "core_well-being-reimbursements_year-toggle-click";

        //Back arrow and close buttons
        public const string core_well_being_reimbursements_back_click = "core_well-being-reimbursements_back-click";

        //Landing page view
        public const string core_well_being_reimbursements_landing_page_view = "core_well-being-reimbursements_landing-page-view";

        //Reimbursement credit tooltips
        public const string core_well_being_reimbursement_credit_tooltip_open_click = "core_well-being_reimbursement-credit-tooltip-open-click";
        /// <summary>
        /// This close label pairs with the open label on the line above. The pair uses well-being
        /// as the screen part with reimbursement- in the element, while the credit tooltip labels
        /// in the FAQ region use well-being-reimbursements as the screen part.
        /// </summary>
        public const string core_well_being_reimbursement_credit_tooltip_close_click = "core_well-being_reimbursement-credit-tooltip-close-click";

        //Request a reimbursement
        public const string core_well_being_request_a_reimbursement_click = "core_well-being_request-a-reimbursement-click";

        //Learn more button
        public const string core_well_being_reimbursement_learn_more_click = "core_well-being_reimbursement-learn-more-click";

        //Discounts 
        public const string core_well_being_discounts_click = "core_well-being_discounts-click";

        #endregion

        #region Menu Drawer

        /// <summary>
        /// The drawer uses well-being-drawer as its screen part, separate from the well-being and
        /// well-being-reimbursements screen parts.
        /// </summary>
        public const string core_well_being_drawer_get_reimbursed_click = "core_well-being-drawer_get-reimbursed-click";

        //Recent claims
        public const string core_well_being_recent_claims_view_all_link = "core_well-being_claim-view-all-click";
        /// <summary>
        /// The identifiers say recent claims view-all and arrow button, but the values read
        /// claim-view-all-click and claim-detail-click.
        /// </summary>
        public const string core_well_being_recent_claims_arrow_button = "core_well-being_claim-detail-click";

        #endregion

        #region FAQ's

        //Reimbursement year toggle
        public const string core_well_being_reimbursements_credit_tooltip_open_click = "core_well-being-reimbursements_credit-tooltip-open-click";
        /// <summary>
        /// This credit tooltip pair differs from the earlier reimbursement-credit pair only in its
        /// screen part and wording, so searches need the exact value.
        /// </summary>
        public const string core_well_being_reimbursements_credit_tooltip_close_click = "core_well-being-reimbursements_credit-tooltip-close-click";

        //Request a reimbursement
        public const string core_well_being_reimbursements_request_a_reimbursement_click = "core_well-being-reimbursements_request-a-reimbursement-click";

        //Wellbeing categorie accordions - social wellness
        public const string core_well_being_reimbursements_social_accordion_open_click = "core_well-being-reimbursements_social-accordion-open-click";
        /// <summary>
        /// Each well-being category here has an accordion open and close pair: social,
        /// surroundings, physical, mindspirit, financial and non-qualifying. The values write
        /// mindspirit and nonqualifying as single words.
        /// </summary>
        public const string core_well_being_reimbursements_social_accordion_close_click = "core_well-being-reimbursements_social-accordion-close-click";

        //Wellbeing categorie accordions - surroundings wellness
        public const string core_well_being_reimbursements_surroundings_accordion_open_click = "core_well-being-reimbursements_surroundings-accordion-open-click";
        public const string core_well_being_reimbursements_surroundings_accordion_close_click = "core_well-being-reimbursements_surroundings-accordion-close-click";

        //Wellbeing categorie accordions - physical wellness
        public const string core_well_being_reimbursements_physical_accordion_open_click = "core_well-being-reimbursements_physical-accordion-open-click";
        public const string core_well_being_reimbursements_physical_accordion_close_click = "core_well-being-reimbursements_physical-accordion-close-click";

        //Wellbeing categorie accordions - mindspirit wellness
        public const string core_well_being_reimbursements_mindspirit_accordion_open_click = "core_well-being-reimbursements_mindspirit-accordion-open-click";
        public const string core_well_being_reimbursements_mindspirit_accordion_close_click = "core_well-being-reimbursements_mindspirit-accordion-close-click";

        //Wellbeing categorie accordions - financial wellness
        public const string core_well_being_reimbursements_financial_accordion_open_click = "core_well-being-reimbursements_financial-accordion-open-click";
        public const string core_well_being_reimbursements_financial_accordion_close_click = "core_well-being-reimbursements_financial-accordion-close-click";

        //Wellbeing categorie accordions - non qualifying well-being expense
        public const string core_well_being_reimbursements_nonqualifying_accordion_open_click = "core_well-being-reimbursements_nonqualifying-accordion-open-click";
        /// <summary>
        /// nonqualifying has no hyphen in either value of this pair.
        /// </summary>
        public const string core_well_being_reimbursements_nonqualifying_accordion_close_click = "core_well-being-reimbursements_nonqualifying-accordion-close-click";

        #endregion

        #region Address Confirmation

        //Address confirmation page
        public const string core_well_being_reimbursements_address_confirmation_page_view = "core_well-being-reimbursements_address-confirmation-view";

        //Close button
        public const string core_well_being_reimbursements_address_confirmation_close_click = "core_well-being-reimbursements_confirm-address-close-click";

        //Back arrow button
        public const string core_well_being_reimbursements_address_confirmation_back_click = "core_well-being-reimbursements_confirm-address-back-click";

        //Confirm button
        public const string core_well_being_reimbursements_address_confirm_click = "core_well-being-reimbursements_confirm-address-click";

        #endregion

        #region Filing a Request

        #region Purchase Details

        //View
        public const string core_well_being_reimbursements_purchase_details_page_view = "core_well-being-reimbursements_purchase-details-view";

        //Close modal
        public const string core_well_being_reimbursements_purchase_details_close_click = "core_well-being-reimbursements_purchase-details-close-click";

        //Back
        public const string core_well_being_reimbursements_purchase_details_back_click = "core_well-being-reimbursements_purchase-details-back-click";

        //Field Entry
        public const string core_well_being_reimbursements_purchase_details_field_change = "core_well-being-reimbursements_purchase-details-field-change";

        //Field Selection
        public const string core_well_being_reimbursements_purchase_details_field_click = "core_well-being-reimbursements_purchase-details-field-click";

        //Continue
        public const string core_well_being_reimbursements_purchase_details_continue_click = "core_well-being-reimbursements_purchase-details-continue-click";

        #endregion

        #region Step Progress Modal

        //Exit form
        public const string core_well_being_reimbursements_progress_modal_exit_form_click = "core_well-being-reimbursements_progress-modal-exit-form-click";

        //Cancel
        public const string core_well_being_reimbursements_progress_modal_cancel_click = "core_well-being-reimbursements_progress-modal-cancel-click";

        //View
        public const string core_well_being_reimbursements_progress_modal_view = "core_well-being-reimbursements_progress-modal-view";

        #endregion

        #region Select Category

        //View
        public const string core_well_being_reimbursements_select_category_view = "core_well-being-reimbursements_select-category-view";

        //Close modal
        public const string core_well_being_reimbursements_select_category_close_click = "core_well-being-reimbursements_select-category-close-click";

        //Back
        public const string core_well_being_reimbursements_select_category_back_click = "core_well-being-reimbursements_select-category-back-click";

        //Continue
        public const string core_well_being_reimbursements_select_category_continue_click = "core_well-being-reimbursements_select-category-continue-click";

        //Select Social
        public const string core_well_being_reimbursements_select_category_social_select_click = "core_well-being-reimbursements_select-category-social-select-click";

        //Accordion Open - Social
        public const string core_well_being_reimbursements_select_category_social_accordion_open_click = "core_well-being-reimbursements_select-category-social-accordion-open-click";

        //Accordion Close - Social
        public const string core_well_being_reimbursements_select_category_social_accordion_close_click = "core_well-being-reimbursements_select-category-social-accordion-close-click";

        //Deselect - Social
        public const string core_well_being_reimbursements_select_category_social_deselect_click = "core_well-being-reimbursements_select-category-social-deselect-click";

        //Select Surroundings
        public const string core_well_being_reimbursements_select_category_surroundings_select_click = "core_well-being-reimbursements_select-category-surroundings-select-click";

        //Deselect Surroundings
        public const string core_well_being_reimbursements_select_category_surroundings_deselect_click = "core_well-being-reimbursements_select-category-surroundings-deselect-click";

        //Accordion Open - Surroundings
        public const string core_well_being_reimbursements_select_category_surroundings_accordion_open_click = "core_well-being-reimbursements_select-category-surroundings-accordion-open-click";

        //Accordion Close - Surroundings
        public const string core_well_being_reimbursements_select_category_surroundings_accordion_close_click = "core_well-being-reimbursements_select-category-surroundings-accordion-close-click";

        #endregion

        #region Select Date and Cost

        //View
        public const string core_well_being_reimbursements_date_and_cost_view = "core_well-being-reimbursements_date-and-cost-view";

        //Close modal
        public const string core_well_being_reimbursements_date_and_cost_close_click = "core_well-being-reimbursements_date-and-cost-close-click";

        //Back
        public const string core_well_being_reimbursements_date_and_cost_back_click = "core_well-being-reimbursements_date-and-cost-back-click";

        //Continue
        public const string core_well_being_reimbursements_date_and_cost_continue_click = "core_well-being-reimbursements_date-and-cost-continue-click";

        //Purchase Date Entry
        public const string core_well_being_reimbursements_date_and_cost_purchase_date_entry = "core_well-being-reimbursements_date-of-purchase-field-click";

        //Purchase Date Picker
        public const string core_well_being_reimbursements_date_and_cost_purchase_date_picker = "core_well-being-reimbursements_date-of-purchase-date-picker-click";

        //Purchase Date Change
        public const string core_well_being_reimbursements_date_and_cost_purchase_date_change = "core_well-being-reimbursements_date-of-purchase-field-change";

        //Purchase Cost Entry
        public const string core_well_being_reimbursements_date_and_cost_purchase_cost_entry = "core_well-being-reimbursements_item-cost-field-click";

        //Purchase Cost Change
        public const string core_well_being_reimbursements_date_and_cost_cost_change = "core_well-being-reimbursements_item-cost-field-change";

        #endregion

        #region Upload Receipts

        #region Select Category Pt. 2

        //Select Physical
        public const string core_well_being_reimbursements_select_category_physical_select_click = "core_well-being-reimbursements_select-category-physical-select-click";

        //Deselect Physical
        public const string core_well_being_reimbursements_select_category_physical_deselect_click = "core_well-being-reimbursements_select-category-physical-deselect-click";

        //Accordion Open - Physical
        public const string core_well_being_reimbursements_select_category_physical_accordion_open_click = "core_well-being-reimbursements_select-category-physical-accordion-open-click";

        //Accordion Close - Physical
        public const string core_well_being_reimbursements_select_category_physical_accordion_close_click = "core_well-being-reimbursements_select-category-physical-accordion-close-click";

        //Select Financial
        public const string core_well_being_reimbursements_select_category_financial_select_click = "core_well-being-reimbursements_select-category-financial-select-click";

        //Deselect Financial
        public const string core_well_being_reimbursements_select_category_financial_deselect_click = "core_well-being-reimbursements_select-category-financial-deselect-click";

        //Accordion Open - Financial
        public const string core_well_being_reimbursements_select_category_financial_accordion_open_click = "core_well-being-reimbursements_select-category-financial-accordion-open-click";

        //Accordion Close - Financial
        public const string core_well_being_reimbursements_select_category_financial_accordion_close_click = "core_well-being-reimbursements_select-category-financial-accordion-close-click";

        //Select Mind
        public const string core_well_being_reimbursements_select_category_mind_select_click = "core_well-being-reimbursements_select-category-mind-select-click";

        //Deselect Mind
        public const string core_well_being_reimbursements_select_category_mind_deselect_click = "core_well-being-reimbursements_select-category-mind-deselect-click";

        //Accordion Open - Mind
        public const string core_well_being_reimbursements_select_category_mind_accordion_open_click = "core_well-being-reimbursements_select-category-mind-accordion-open-click";

        //Accordion Close - Mind
        public const string core_well_being_reimbursements_select_category_mind_accordion_close_click = "core_well-being-reimbursements_select-category-mind-accordion-close-click";

        #endregion

        //View
        public const string core_well_being_reimbursements_upload_receipts_view = "core_well-being-reimbursements_upload-receipts-view";

        //Back button
        public const string core_well_being_reimbursements_upload_receipts_back_click = "core_well-being-reimbursements_upload-receipts-back-click";

        //Close button
        public const string core_well_being_reimbursements_upload_receipts_close_click = "core_well-being-reimbursements_upload-receipts-close-click";

        //Continue button
        public const string core_well_being_reimbursements_upload_receipts_continue_click = "core_well-being-reimbursements_upload-receipts-continue-click";

        #endregion

        #region Review Request

        //View
        public const string core_well_being_reimbursements_review_request_view = "core_well-being-reimbursements_review-details-view";

        //Back button
        public const string core_well_being_reimbursements_review_request_back_click = "core_well-being-reimbursements_review-page-back-click";

        //Close button
        public const string core_well_being_reimbursements_review_request_close_click = "core_well-being-reimbursements_review-page-close-click";

        //Continue button
        public const string core_well_being_reimbursements_review_request_continue_click = "core_well-being-reimbursements_review-continue-click";

        //Tax tooltip open
        public const string core_well_being_reimbursements_review_request_tax_tooltip_open = "core_well-being-reimbursements_review-tax-tooltip-open-click";

        //Tax tooltip close
        public const string core_well_being_reimbursements_review_request_tax_tooltip_close = "core_well-being-reimbursements_review-tax-tooltip-close-click";

        #endregion

        #region Signature Page

        //View
        public const string core_well_being_reimbursements_signature_view = "core_well-being-reimbursements_signature-view";

        //Back button
        public const string core_well_being_reimbursements_signature_page_back_click = "core_well-being-reimbursements_signature-page-back-click";

        //Close button
        public const string core_well_being_reimbursements_signature_page_close_click = "core_well-being-reimbursements_signature-page-close-click";

        //Name field selection
        public const string core_well_being_reimbursements_signature_name_field_click = "core_well-being-reimbursements_signature-name-field-click";

        //Name field entry
        public const string core_well_being_reimbursements_signature_name_field_change = "core_well-being-reimbursements_signature-name-field-change";

        //Checkbox section
        public const string core_well_being_reimbursements_signature_checkbox_click = "core_well-being-reimbursements_signature-checkbox-click";

        //Submit button
        public const string core_well_being_reimbursements_signature_submit_click = "core_well-being-reimbursements_signature-submit-click";

        //Terms and conditions open
        public const string core_well_being_reimbursements_signature_terms_and_conditions_click = "core_well-being-reimbursements_signature-terms-and-conditions-click";

        //Terms and conditions view
        public const string core_well_being_reimbursements_signature_terms_and_conditions_page_view = "core_well-being-reimbursements_signature-terms-and-conditions-page-view";

        //Terms and conditions close
        public const string core_well_being_reimbursements_signature_terms_and_conditions_close_click = "core_well-being-reimbursements_signature-terms-and-conditions-close-click";

        #endregion

        #region Submission Confirmation

        //View
        public const string core_well_being_reimbursements_confirmation_page_view = "core_well-being-reimbursements_confirmation-page-view";

        //Close in header
        public const string core_well_being_reimbursements_confirmation_page_close_header_click = "core_well-being-reimbursements_confirmation-page-close-header-click";

        //Claims page
        public const string core_well_being_reimbursements_confirmation_page_claims_page_click = "core_well-being-reimbursements_confirmation-page-claims-page-click";

        //Add new reimbursement
        public const string core_well_being_reimbursements_confirmation_new_reimbursement_click = "core_well-being-reimbursements_confirmation-new-reimbursement-click";

        //Close button
        public const string core_well_being_reimbursements_confirmation_page_close_button_click = "core_well-being-reimbursements_confirmation-page-close-button-click";

        #endregion

        #endregion

        #region Review Page

        //Adding or updating items
        public const string core_well_being_reimbursements_review_request_item_or_service_description_card_click = "core_well-being-reimbursements_review-edit-item-click";

        //Cateogry card
        public const string core_well_being_reimbursements_review_request_wellbeing_category_card_click = "core_well-being-reimbursements_review-edit-category-click";

        //Purchase Details card
        public const string core_well_being_reimbursements_review_request_purchase_details_card_click = "core_well-being-reimbursements_review-edit-purchase-details-click";

        //Uploads card
        public const string core_well_being_reimbursements_review_request_uploads_card_click = "core_well-being-reimbursements_review-uploads-click";

        #endregion

        #region Amount Met Modal

        //View
        public const string core_well_being_reimbursements_amount_met_modal_view = "core_well-being-reimbursements_amount-met-modal-view";

        //Close button
        public const string core_well_being_reimbursements_amount_met_modal_dismiss_click = "core_well-being-reimbursements_amount-met-modal-dismiss-click";

        //Go to claims page
        public const string core_well_being_reimbursements_amount_met_modal_go_to_claims_click = "core_well-being-reimbursements_amount met-modal-go-to-claims-click";


        #endregion

        #region Error State

        //Load information button
        public const string core_well_being_reimbursement_error_reload_info_click = "core_well-being-reimbursements_reload-information-click";
        /// <summary>
        /// This reload label adds faqs- before reload-information-click, which separates it from
        /// the general reload label on the line above.
        /// </summary>
        public const string core_well_being_reimbursement_error_faq_reload_info_click = "core_well-being-reimbursements_faqs-reload-information-click";
        /// <summary>
        /// The submission error snackbar has close and contact-us variants, like the other error
        /// snackbar sets in this class.
        /// </summary>
        public const string core_well_being_reimbursements_submission_error_snackbar = "core_well-being-reimbursements_submission-error-snackbar";
        public const string core_well_being_reimbursements_submission_error_snackbar_close = "core_well-being-reimbursements_submission-error-snackbar-close";
        public const string core_well_being_reimbursements_submission_error_snackbar_contact_us = "core_well-being-reimbursements_submission-error-snackbar-contact-us";

        #endregion

        #region Reimbursement Receipts Upload

        //Upload Attachment Button Click
        public const string core_well_being_reimbursements_upload_attachment_click = "core_well-being-reimbursements_upload-attachment-click";
        /// <summary>
        /// Photos, camera and files each have their own click label after the general
        /// upload-attachment click, and cancel-upload and delete-attachment complete the set.
        /// </summary>
        public const string core_well_being_reimbursements_upload_photos_click = "core_well-being-reimbursements_upload-photos-click";
        public const string core_well_being_reimbursements_upload_camera_click = "core_well-being-reimbursements_upload-camera-click";
        public const string core_well_being_reimbursements_upload_files_click = "core_well-being-reimbursements_upload-files-click";
        public const string core_well_being_reimbursements_cancel_upload_click = "core_well-being-reimbursements_cancel-upload-click";
        public const string core_well_being_reimbursements_delete_attachment_click = "core_well-being-reimbursements_delete-attachment-click";

        #endregion

        #region Other Services

        #region SilverSneakers 

        //SilverSneakers Click
        public const string core_well_being_silversneakers_click = "core_well-being_silversneakers-click";

        #endregion
        #region View Recent Claims

        //Drawer View All
        public const string core_well_being_drawer_recent_claims_click = "core_well-being-drawer_recent-claims-click";

        #endregion

        #region Vitality Healthy Rewards

        //Account Already Exists
        public const string core_well_being_vitality_sso_click = "core_well-being_vitality-sso-click";

        #endregion
        #region Discounts

        //Choose Healthy
        public const string core_well_being_discounts_choosehealthy_click = "core_well-being_discounts_choosehealthy-click";

        //SilverSneakers
        public const string core_well_being_discounts_silversneakers_click = "core_well-being_discounts_silversneakers-click";

        #endregion

        #region MyFitnessPal

        //Drawer ID Cards
        public const string core_well_being_drawer_id_cards_click = "core_well-being-drawer_id-cards-click";

        #endregion

        #region Vitality Healthy Rewards

        //Account Already Exists
        public const string core_well_being_vitality_non_member_sso_click = "core_well-being_vitality-non-member_sso-click";

        #endregion

        #endregion

        #region FAQ 8.0

        //FAQ
        public const string core_well_being_reimbursements_faqs_click = "core_well-being-reimbursements_faqs-click";
        /// <summary>
        /// The FAQ page view and back labels go with the faqs-click label on the line above.
        /// Questions run q1 through q8, each with an open and a close label.
        /// </summary>
        public const string core_well_being_reimbursements_faqs_page_view = "core_well-being-reimbursements_faqs-page-view";
        public const string core_well_being_reimbursements_faqs_back_click = "core_well-being-reimbursements_faqs-back-click";
        public const string core_well_being_reimbursements_faqs_q1_accordion_open_click = "core_well-being-reimbursements_faqs-q1-accordion-open-click";
        public const string core_well_being_reimbursements_faqs_q1_accordion_close_click = "core_well-being-reimbursements_faqs-q1-accordion-close-click";
        public const string core_well_being_reimbursements_faqs_q2_accordion_open_click = "core_well-being-reimbursements_faqs-q2-accordion-open-click";
        public const string core_well_being_reimbursements_faqs_q2_accordion_close_click = "core_well-being-reimbursements_faqs-q2-accordion-close-click";
        public const string core_well_being_reimbursements_faqs_q3_accordion_open_click = "core_well-being-reimbursements_faqs-q3-accordion-open-click";
        public const string core_well_being_reimbursements_faqs_q3_accordion_close_click = "core_well-being-reimbursements_faqs-q3-accordion-close-click";
        public const string core_well_being_reimbursements_faqs_q4_accordion_open_click = "core_well-being-reimbursements_faqs-q4-accordion-open-click";
        public const string core_well_being_reimbursements_faqs_q4_accordion_close_click = "core_well-being-reimbursements_faqs-q4-accordion-close-click";
        public const string core_well_being_reimbursements_faqs_q5_accordion_open_click = "core_well-being-reimbursements_faqs-q5-accordion-open-click";
        public const string core_well_being_reimbursements_faqs_q5_accordion_close_click = "core_well-being-reimbursements_faqs-q5-accordion-close-click";
        public const string core_well_being_reimbursements_faqs_q6_accordion_open_click = "core_well-being-reimbursements_faqs-q6-accordion-open-click";
        public const string core_well_being_reimbursements_faqs_q6_accordion_close_click = "core_well-being-reimbursements_faqs-q6-accordion-close-click";
        public const string core_well_being_reimbursements_faqs_q7_accordion_open_click = "core_well-being-reimbursements_faqs-q7-accordion-open-click";
        public const string core_well_being_reimbursements_faqs_q7_accordion_close_click = "core_well-being-reimbursements_faqs-q7-accordion-close-click";
        public const string core_well_being_reimbursements_faqs_q8_accordion_open_click = "core_well-being-reimbursements_faqs-q8-accordion-open-click";
        public const string core_well_being_reimbursements_faqs_q8_accordion_close_click = "core_well-being-reimbursements_faqs-q8-accordion-close-click";

        //Vitality FAQ

        //FAQ (In-app)
        public const string core_well_being_vitality_faq_open_page_click = "core_well-being_vitality-faq-open-page-click";
        /// <summary>
        /// The Vitality FAQ labels use well-being as the screen part with vitality-faq- in the
        /// element. The back label reads vitality-faq-page-back-click, and questions run q1 to q3.
        /// </summary>
        public const string core_well_being_vitality_faq_page_view = "core_well-being_vitality-faq-page-view";
        public const string core_well_being_vitality_faq_back_click = "core_well-being_vitality-faq-page-back-click";
        public const string core_well_being_vitality_faq_q1_accordion_open_click = "core_well-being_vitality-faq-q1-accordion-open-click";
        public const string core_well_being_vitality_faq_q1_accordion_close_click = "core_well-being_vitality-faq-q1-accordion-close-click";
        public const string core_well_being_vitality_faq_q2_accordion_open_click = "core_well-being_vitality-faq-q2-accordion-open-click";
        public const string core_well_being_vitality_faq_q2_accordion_close_click = "core_well-being_vitality-faq-q2-accordion-close-click";
        public const string core_well_being_vitality_faq_q3_accordion_open_click = "core_well-being_vitality-faq-q3-accordion-open-click";
        public const string core_well_being_vitality_faq_q3_accordion_close_click = "core_well-being_vitality-faq-q3-accordion-close-click";

        #endregion

        #endregion

        #region App Language
        /// <summary>
        /// App language uses app-language as the screen part. The identifiers end in page_view,
        /// back_click, dropdown_click and save_click, while the values read app-language_view,
        /// back-arrow-button, language-dropdown and save-button.
        /// </summary>
        public const string core_app_language_page_view = "core_app-language_view";
        public const string core_app_language_back_click = "core_app-language_back-arrow-button";
        public const string core_app_language_dropdown_click = "core_app-language_language-dropdown";
        public const string core_app_language_save_click = "core_app-language_save-button";
        /// <summary>
        /// Saving the language has a success snackbar label plus error, error close and error
        /// contact-us labels.
        /// </summary>
        public const string core_app_language_save_language_success_snackbar = "core_app-language_save-language-success-snackbar";
        public const string core_app_language_save_language_error_snackbar = "core_app-language_save-language-error-snackbar";
        public const string core_app_language_save_language_error_snackbar_close = "core_app-language_save-language-error-snackbar-close";
        public const string core_app_language_save_language_error_snackbar_contact_us = "core_app-language_save-language-error-snackbar-contact-us";
        /// <summary>
        /// The identifier ends in link_click, but the value ends in
        /// communication-language-preference-link without click.
        /// </summary>
        public const string core_app_language_communication_language_preference_link_click = "core_app-language_communication-language-preference-link";
        #endregion


        #region Address Edit Screen

        /// <summary>
        /// Address edit labels use profile-settings as the screen part. Mailing and home addresses
        /// have separate back arrow labels.
        /// </summary>
        public const string core_profile_settings_address_edit = "core_profile-settings_address-edit";
        public const string core_profile_settings_mailing_address_edit_back_arrow = "core_profile-settings_mailing-address-edit-back-arrow";
        public const string core_profile_settings_home_address_edit_back_arrow = "core_profile-settings_home-address-edit-back-arrow";
        public const string core_profile_settings_match_address_checkbox = "core_profile-settings_match-address-checkbox";
        /// <summary>
        /// save-button is a general element name under profile-settings. The success and error
        /// labels that follow name the address explicitly.
        /// </summary>
        public const string core_profile_settings_save_button = "core_profile-settings_save-button";
        public const string core_profile_settings_save_address_success = "core_profile-settings_save-address-success";
        public const string core_profile_settings_save_address_error = "core_profile-settings_save-address-error";
        public const string core_profile_settings_save_address_error_close = "core_profile-settings_save-address-error-close";
        public const string core_profile_settings_save_address_error_contact_us = "core_profile-settings_save-address-error-contact-us";
        #endregion

        #region Edit Email LP
        /// <summary>
        /// The identifiers in this block start with core_profile_settings, but every value uses
        /// contact-info as the screen part with comm-email in the element, such as
        /// contact-info_comm-email-edit-icon.
        /// </summary>
        public const string core_profile_settings_edit_email_icon = "core_contact-info_comm-email-edit-icon";
        public const string core_profile_settings_view_update_email_page = "core_contact-info_comm-email-edit-view";
        public const string core_profile_settings_update_email_save = "core_contact-info_comm-email-save-button";
        public const string core_profile_settings_email_save_success = "core_contact-info_save-comm-email-success";
        public const string core_profile_settings_email_save_error = "core_contact-info_save-comm-email-error";
        public const string core_profile_settings_email_back_arrow = "core_contact-info_comm-email-edit-back-arrow";
        public const string core_profile_settings_email_error_close = "core_contact-info_save-comm-email-error-close";
        public const string core_profile_settings_email_error_contact_us = "core_contact-info_save-comm-email-error-contact-us";

        #endregion
        #region  Edit Phone Number LP
        public const string core_contact_info_phone_number_edit_icon = "core_contact-info_phone-number-edit-icon";
        public const string core_contact_info_edit_phone_number_view = "core_contact-info_edit-phone-number-view";
        public const string core_contact_info_edit_phone_number_back_arrow = "core_contact-info_edit-phone-number-back-arrow";
        /// <summary>
        /// Primary and secondary phone fields each have an entry label, a change label and a mobile
        /// checkbox label, and entry and change are separate strings.
        /// </summary>
        public const string core_contact_info_edit_phone_number_primary_phone_field_entry = "core_contact-info_edit-phone-number-primary-phone-field-entry";
        public const string core_contact_info_edit_phone_number_primary_phone_field_change = "core_contact-info_edit-phone-number-primary-phone-field-change";
        public const string core_contact_info_edit_phone_number_primary_phone_mobile_checkbox = "core_contact-info_edit-phone-number-primary-phone-mobile-checkbox";
        public const string core_contact_info_edit_phone_number_add_secondary_phone = "core_contact-info_edit-phone-number-add-secondary-phone";
        public const string core_contact_info_edit_phone_number_secondary_phone_field_entry = "core_contact-info_edit-phone-number-secondary-phone-field-entry";
        public const string core_contact_info_edit_phone_number_secondary_phone_field_change = "core_contact-info_edit-phone-number-secondary-phone-field-change";
        public const string core_contact_info_edit_phone_number_secondary_phone_mobile_checkbox = "core_contact-info_edit-phone-number-secondary-phone-mobile-checkbox";
        /// <summary>
        /// save-changes is the only save label in this phone block; its success and error snackbars
        /// sit with the edit mobile number labels earlier, under contact-info.
        /// </summary>
        public const string core_contact_info_edit_phone_number_save_changes = "core_contact-info_edit-phone-number-save-changes";
        #endregion

        //Renewal Modal
        public const string core_recertification_priorrenewaldeadline_modalview = "core_recertification_prior-renewal-deadline-modal-view";
        /// <summary>
        /// Prior and passed renewal deadline modals have separate view labels under the
        /// recertification screen part.
        /// </summary>
        public const string core_recertification_passedrenewaldeadline_modalview = "core_recertification_passed-renewal-deadline-modal-view";
        /// <summary>
        /// The identifiers write mvp, but these values read
        /// bradadex-renewal-specialist-phone-number and call-bradadex-renewal-specialist-button.
        /// </summary>
        public const string core_recertification_mvprenewalspecialist_phonenumber = "core_recertification_bradadex-renewal-specialist-phone-number";
        public const string core_recertification_renew_plan_url = "core_recertification_renew-plan-url";
        public const string core_recertification_callmvprenewalspecialist_button = "core_recertification_call-bradadex-renewal-specialist-button";
        public const string core_recertification_dismiss_button = "core_recertification_dismiss-button";

        #region Profile and Settings

        /// <summary>
        /// Each cannot-edit modal has a view label and buttons named for the party to contact. The
        /// employer modal has only an ok button, and the subscriber modal has a view-id-card button
        /// instead of a contact button.
        /// </summary>
        public const string core_profile_settings_cannot_edit_contact_us_modal_view = "core_profile-settings_cannot-edit-contact-us-modal-view";
        public const string core_profile_settings_cannot_edit_contact_us_modal_contact_us_button = "core_profile-settings_cannot-edit-contact-us-modal-contact-us-button";
        public const string core_profile_settings_cannot_edit_contact_us_modal_cancel_button = "core_profile-settings_cannot-edit-contact-us-modal-cancel-button";

        public const string core_profile_settings_cannot_edit_contact_social_services_modal_view = "core_profile-settings_cannot-edit-contact-social-services-modal-view";
        public const string core_profile_settings_cannot_edit_contact_social_services_modal_contact_social_services_button = "core_profile-settings_cannot-edit-contact-social-services-modal-contact-social-services-button";
        public const string core_profile_settings_cannot_edit_contact_social_services_modal_cancel_button = "core_profile-settings_cannot-edit-contact-social-services-modal-cancel-button";

        public const string core_profile_settings_cannot_edit_contact_nysoh_modal_view = "core_profile-settings_cannot-edit-contact-nysoh-modal-view";
        public const string core_profile_settings_cannot_edit_contact_nysoh_modal_contact_nysoh_button = "core_profile-settings_cannot-edit-contact-nysoh-modal-contact-nysoh-button";
        public const string core_profile_settings_cannot_edit_contact_nysoh_modal_cancel_button = "core_profile-settings_cannot-edit-contact-nysoh-modal-cancel-button";

        public const string core_profile_settings_cannot_edit_contact_vhc_modal_view = "core_profile-settings_cannot-edit-contact-vhc-modal-view";
        public const string core_profile_settings_cannot_edit_contact_vhc_modal_contact_vhc_button = "core_profile-settings_cannot-edit-contact-vhc-modal-contact-vhc-button";
        public const string core_profile_settings_cannot_edit_contact_vhc_modal_cancel_button = "core_profile-settings_cannot-edit-contact-vhc-modal-cancel-button";

        public const string core_profile_settings_cannot_edit_contact_employer_modal_view = "core_profile-settings_cannot-edit-contact-employer-modal-view";
        public const string core_profile_settings_cannot_edit_contact_employer_modal_ok_button = "core_profile-settings_cannot-edit-contact-employer-modal-ok-button";

        public const string core_profile_settings_cannot_edit_contact_subscriber_modal_view = "core_profile-settings_cannot-edit-contact-subscriber-modal-view";
        public const string core_profile_settings_cannot_edit_contact_subscriber_modal_view_id_card_button = "core_profile-settings_cannot-edit-contact-subscriber-modal-view-id-card-button";
        public const string core_profile_settings_cannot_edit_contact_subscriber_modal_cancel_button = "core_profile-settings_cannot-edit-contact-subscriber-modal-cancel-button";

        #endregion

        //Change PCP
        public const string core_change_pcp_select_new_pcp_view = "core_change-pcp_select-new-pcp-view";
        /// <summary>
        /// Change PCP labels use change-pcp as the screen part, with select-new-pcp,
        /// provider-details, member-provider-assignment or confirm-pcp at the front of the element
        /// to name the page.
        /// </summary>
        public const string core_change_pcp_select_new_pcp_back_arrow_button = "core_change-pcp_select-new-pcp-back-arrow-button";
        public const string core_change_pcp_select_new_pcp_disclaimer_close = "core_change-pcp_select-new-pcp-disclaimer-close";
        public const string core_change_pcp_select_new_pcp_provider_card_detail = "core_change-pcp_select-new-pcp-provider-card-detail";
        public const string core_change_pcp_select_new_pcp_provider_call_office = "core_change-pcp_select-new-pcp-provider-call-office";
        public const string core_change_pcp_select_new_pcp_provider_select = "core_change-pcp_select-new-pcp-provider-select";
        public const string core_change_pcp_select_new_pcp_sort_and_filter_close = "core_change-pcp_select-new-pcp-sort-and-filter-close";
        public const string core_change_pcp_select_new_pcp_sort_and_filter_clear_all_button = "core_change-pcp_select-new-pcp-sort-and-filter-clear-all-button";
        public const string core_change_pcp_select_new_pcp_sort_and_filter_apply_button = "core_change-pcp_select-new-pcp-sort-and-filter-apply-button";
        public const string core_change_pcp_provider_details_page_view = "core_change-pcp_provider-details-page-view";
        public const string core_change_pcp_provider_details_back_arrow_button = "core_change-pcp_provider-details-back-arrow-button";
        public const string core_change_pcp_provider_details_get_directions_button = "core_change-pcp_provider-details-get-directions-button";
        public const string core_change_pcp_provider_details_call_office_button = "core_change-pcp_provider-details-call-office-button";
        public const string core_change_pcp_provider_details_select_pcp_button = "core_change-pcp_provider-details-select-pcp-button";
        public const string core_change_pcp_select_new_pcp_edit_distance_icon = "core_change-pcp_select-new-pcp-edit-distance-icon";
        public const string core_change_pcp_select_new_pcp_refine_distance_button = "core_change-pcp_select-new-pcp-refine-distance-button";
        public const string core_change_pcp_select_new_pcp_sort_and_filter_button = "core_change-pcp_select-new-pcp-sort-and-filter-button";
        public const string core_change_pcp_select_new_pcp_refine_filters_button = "core_change-pcp_select-new-pcp-refine-filters-button";
        /// <summary>
        /// The word search appears twice: once as the search form's prefix and once in
        /// search-by-dropdown. Keep both when matching.
        /// </summary>
        public const string core_change_pcp_select_new_pcp_search_search_by_dropdown = "core_change-pcp_select-new-pcp-search-search-by-dropdown";
        public const string core_change_pcp_select_new_pcp_search_mile_radius_dropdown = "core_change-pcp_select-new-pcp-search-mile-radius-dropdown";
        /// <summary>
        /// Each text field in the search and filter forms has a plain label and a -change label,
        /// such as zip-code-text-field and zip-code-text-field-change.
        /// </summary>
        public const string core_change_pcp_select_new_pcp_search_zip_code_text_field = "core_change-pcp_select-new-pcp-search-zip-code-text-field";
        public const string core_change_pcp_select_new_pcp_search_zip_code_text_field_change = "core_change-pcp_select-new-pcp-search-zip-code-text-field-change";
        public const string core_change_pcp_select_new_pcp_search_city_text_field = "core_change-pcp_select-new-pcp-search-city-text-field";
        public const string core_change_pcp_select_new_pcp_search_city_text_field_change = "core_change-pcp_select-new-pcp-search-city-text-field-change";
        public const string core_change_pcp_select_new_pcp_search_county_text_field = "core_change-pcp_select-new-pcp-search-county-text-field";
        public const string core_change_pcp_select_new_pcp_search_county_text_field_change = "core_change-pcp_select-new-pcp-search-county-text-field-change";
        public const string core_change_pcp_select_new_pcp_search_state_dropdown = "core_change-pcp_select-new-pcp-search-state-dropdown";
        public const string core_change_pcp_select_new_pcp_search_cancel_button = "core_change-pcp_select-new-pcp-search-cancel-button";
        public const string core_change_pcp_select_new_pcp_search_search_button = "core_change-pcp_select-new-pcp-search-search-button";
        public const string core_change_pcp_select_new_pcp_sort_and_filter_language_spoken_dropdown = "core_change-pcp_select-new-pcp-sort-and-filter-language-spoken-dropdown";
        public const string core_change_pcp_select_new_pcp_sort_and_filter_provider_first_name_text_field = "core_change-pcp_select-new-pcp-sort-and-filter-provider-first-name-text-field";
        public const string core_change_pcp_select_new_pcp_sort_and_filter_provider_first_name_text_field_change = "core_change-pcp_select-new-pcp-sort-and-filter-provider-first-name-text-field-change";
        public const string core_change_pcp_select_new_pcp_sort_and_filter_provider_last_name_text_field = "core_change-pcp_select-new-pcp-sort-and-filter-provider-last-name-text-field";
        public const string core_change_pcp_select_new_pcp_sort_and_filter_provider_last_name_text_field_change = "core_change-pcp_select-new-pcp-sort-and-filter-provider-last-name-text-field-change";
        /// <summary>
        /// The three gender options each have their own label and end in -option, not -button.
        /// </summary>
        public const string core_change_pcp_select_new_pcp_sort_and_filter_gender_no_preference_option = "core_change-pcp_select-new-pcp-sort-and-filter-gender-no-preference-option";
        public const string core_change_pcp_select_new_pcp_sort_and_filter_gender_male_option = "core_change-pcp_select-new-pcp-sort-and-filter-gender-male-option";
        public const string core_change_pcp_select_new_pcp_sort_and_filter_gender_female_option = "core_change-pcp_select-new-pcp-sort-and-filter-gender-female-option";
        public const string core_change_pcp_member_provider_assignment_page_view = "core_change-pcp_member-provider-assignment-page-view";
        public const string core_change_pcp_member_provider_assignment_back_arrow_button = "core_change-pcp_member-provider-assignment-back-arrow-button";
        public const string core_change_pcp_member_provider_assignment_provider_card_detail = "core_change-pcp_member-provider-assignment-provider-card-detail";
        public const string core_change_pcp_member_provider_assignment_provider_card_get_directions = "core_change-pcp_member-provider-assignment-provider-card-get-directions";
        public const string core_change_pcp_member_provider_assignment_provider_card_call_office = "core_change-pcp_member-provider-assignment-provider-card-call-office";
        public const string core_change_pcp_member_provider_assignment_select_pcp = "core_change-pcp_member-provider-assignment-select-pcp";
        /// <summary>
        /// The identifier says page_view, but the value reads confirm-pcp-view. The get directions
        /// and call office labels after it also leave button out of their values.
        /// </summary>
        public const string core_change_pcp_confirm_pcp_page_view = "core_change-pcp_confirm-pcp-view";
        public const string core_change_pcp_confirm_pcp_back_arrow_button = "core_change-pcp_confirm-pcp-back-arrow-button";
        public const string core_change_pcp_confirm_pcp_get_directions_button = "core_change-pcp_confirm-pcp-get-directions";
        public const string core_change_pcp_confirm_pcp_call_office_button = "core_change-pcp_confirm-pcp-call-office";
        /// <summary>
        /// Checking and unchecking the email box are separate labels, email-check and
        /// email-uncheck.
        /// </summary>
        public const string core_change_pcp_confirm_pcp_email_check = "core_change-pcp_confirm-pcp-email-check";
        public const string core_change_pcp_confirm_pcp_email_uncheck = "core_change-pcp_confirm-pcp-email-uncheck";
        public const string core_change_pcp_confirm_pcp_cancel_button = "core_change-pcp_confirm-pcp-cancel-button";
        public const string core_change_pcp_confirm_pcp_confirm_changes_button = "core_change-pcp_confirm-pcp-confirm-changes-button";

        //Onboarding
        public const string core_onboarding_welcome_get_started_button_click = "core_onboarding_welcome-get-started-button-click";
        /// <summary>
        /// Onboarding labels use onboarding as the screen part. Steps are spelled out as step-one
        /// and step-two, and carousel pages are numbered 1 to 3.
        /// </summary>
        public const string core_onboarding_welcome_page_view = "core_onboarding_welcome-page-view";
        public const string core_onboarding_step_one_page_view = "core_onboarding_step-one-page-view";
        public const string core_onboarding_step_one_language_english_click = "core_onboarding_step-one-language-english-click";
        public const string core_onboarding_step_one_language_spanish_click = "core_onboarding_step-one-language-spanish- click";
        /// <summary>
        /// The identifier says continue_click, while the value reads
        /// step-one-continue-button-click.
        /// </summary>
        public const string core_onboarding_step_one_continue_click = "core_onboarding_step-one-continue-button-click";
        /// <summary>
        /// app_language uses underscores here, so this value splits into five parts: core,
        /// onboarding, app, language and save-success. The error and error-close labels after it do
        /// the same.
        /// </summary>
        public const string core_onboarding_app_language_save_success = "core_onboarding_app_language_save-success";
        public const string core_onboarding_app_language_save_error = "core_onboarding_app_language_save-error";
        public const string core_onboarding_app_language_save_error_close = "core_onboarding_app_language_save-error-close";
        public const string core_onboarding_step_two_page_view = "core_onboarding_step-two-page-view";
        public const string core_onboarding_step_two_back_click = "core_onboarding_step-two-back-click";
        public const string core_onboarding_step_two_paperless_optout_click = "core_onboarding_step-two-paperless-optout-click";
        public const string core_onboarding_step_two_paperless_optin_click = "core_onboarding_step-two-paperless-optin-click";
        public const string core_onboarding_step_two_sms_optin_click = "core_onboarding_step-two-sms-optin-click";
        public const string core_onboarding_step_two_sms_optout_click = "core_onboarding_step-two-sms-optout-click";
        public const string core_onboarding_step_two_mobile_phone_enter_click = "core_onboarding_step-two-mobile-phone-enter-click";
        public const string core_onboarding_step_two_mobile_phone_enter_change = "core_onboarding_step-two-mobile-phone-enter-change";
        public const string core_onboarding_step_two_close_click = "core_onboarding_step-two-close-click";
        public const string core_onboarding_step_two_continue_button_click = "core_onboarding_step-two-continue-button-click";
        /// <summary>
        /// comm_preferences also uses an underscore, giving five parts: core, onboarding, comm,
        /// preferences and save-success.
        /// </summary>
        public const string core_onboarding_comm_preferences_save_success = "core_onboarding_comm_preferences_save-success";
        public const string core_onboarding_comm_preferences_save_error = "core_onboarding_comm_preferences_save-error";
        public const string core_onboarding_comm_preferences_save_error_close = "core_onboarding_comm_preferences_save-error-close";
        /// <summary>
        /// key_benefits splits into two parts, so this value has four: core, onboarding, key and
        /// benefits-page-view.
        /// </summary>
        public const string core_onboarding_key_benefits_page_view = "core_onboarding_key_benefits-page-view";
        public const string core_onboarding_key_benefits_back_click = " core_onboarding_key_benefits-back-click";
        public const string core_onboarding_key_benefits_close_click = "core_onboarding_key_benefits-close-click";
        public const string core_onboarding_key_benefits_continue_button_click = "core_onboarding_key_benefits-continue-button-click";
        /// <summary>
        /// id-card is singular here, unlike the id-cards screen part elsewhere. Its modal labels
        /// below use id-card_modal_ and split into five parts.
        /// </summary>
        public const string core_onboarding_id_card_page_view = "core_onboarding_id-card-page-view";
        public const string core_onboarding_id_card_back_click = "core_onboarding_id-card-back-click";
        public const string core_onboarding_id_card_close_click = "core_onboarding_id-card-close-click";
        public const string core_onboarding_id_card_continue_button_click = "core_onboarding_id-card-continue-button-click";
        public const string core_onboarding_id_card_share_card_button_click = "core_onboarding_id-card-share-card-button-click";
        public const string core_onboarding_id_card_modal_continue_button = "core_onboarding_id-card_modal_continue-button";
        public const string core_onboarding_id_card_modal_cancel_button = "core_onboarding_id-card_modal_cancel-button";
        /// <summary>
        /// The carousel pages have numbered view labels, 1 to 3, but share one back, close and
        /// continue label.
        /// </summary>
        public const string core_onboarding_carousel_1_page_view = "core_onboarding_carousel-1-page-view";
        public const string core_onboarding_carousel_2_page_view = "core_onboarding_carousel-2-page-view";
        public const string core_onboarding_carousel_3_page_view = "core_onboarding_carousel-3-page-view";
        public const string core_onboarding_carousel_back_click = "core_onboarding_carousel-back-click";
        public const string core_onboarding_carousel_close_click = "core_onboarding_carousel-close-click";
        public const string core_onboarding_carousel_continue_button_click = "core_onboarding_carousel-continue-button-click";
        /// <summary>
        /// The onboarding select-pcp step has view, back, close and skip-for-now labels plus a
        /// button label. All are separate from the select-pcp labels on the medical screen and in
        /// change-pcp.
        /// </summary>
        public const string core_onboarding_select_pcp_page_view = "core_onboarding_select-pcp-page-view";
        public const string core_onboarding_select_pcp_back_click = "core_onboarding_select-pcp-back-click";
        public const string core_onboarding_select_pcp_close_click = "core_onboarding_select-pcp-close-click";
        public const string core_onboarding_select_pcp_skip_for_now_click = "core_onboarding_select-pcp-skip-for-now-click";
        public const string core_onboarding_select_pcp_button_click = "core_onboarding_select-pcp-button-click";

        //Core Pharmacy  (7.2 Link Updates)
        public const string core_pharmacy_myformulary_view = "core_pharmacy_myformulary-view";
        /// <summary>
        /// Formulary labels put myformulary- at the front of the pharmacy element.
        /// view-my-formulary-link and my-benefits-link are two separate links under that prefix.
        /// </summary>
        public const string core_pharmacy_myformulary_back_button = "core_pharmacy_myformulary-back-button";
        public const string core_pharmacy_myformulary_my_benefits_link = "core_pharmacy_myformulary-my-benefits-link";
        public const string core_pharmacy_myformulary_view_my_formulary_link = "core_pharmacy_myformulary-view-my-formulary-link";

        //New Heap Links for Pharmacy Med History
        public const string core_pharmacy_medication_history_view = "core_pharmacy_medication_history_view";
        public const string core_pharmacy_medication_history_back_button = "core_pharmacy_medication-history_back-button";
        public const string core_pharmacy_medication_history_sort_and_filter_button = "core_pharmacy_medication-history_sort-and-filter-button";
        public const string core_pharmacy_medication_history_my_medication_plus_button = "core_pharmacy_medication-history_my-medication-plus-button";
        public const string core_pharmacy_medication_history_my_medication_minus_button = "core_pharmacy_medication-history_my-medication-minus-button";
        public const string core_pharmacy_medication_history_claim_details_button = "core_pharmacy_medication-history_claim-details-button";
        /// <summary>
        /// refillviacvs-button matches the pharmacy screen's element but sits under the
        /// medication-history part, so the two values stay distinct.
        /// </summary>
        public const string core_pharmacy_medication_history_refillviacvs_button = "core_pharmacy_medication-history_refillviacvs-button";
    }
}
