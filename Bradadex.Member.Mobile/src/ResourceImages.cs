/*
 * Image name strings, one constant each, kept in one static class. Values are lowercase with
 * underscores, and many differ from their member names in word order, suffix or spelling, so an
 * image has to be looked up by its string value, not by the identifier. Several groups pair a base
 * name with variants such as _selected, _light, _gray or _solid.
 */
namespace Bradadex.Member.Mobile;

public static class ResourceImages
{
    /// <summary>
    /// Provider images mix the _icon and _logo suffixes with no rule between them, so each value
    /// must be copied exactly.
    /// </summary>
    public const string Amwell = "amwell_icon";
    public const string AptiHealth = "aptihealth_logo";
    /// <summary>
    /// Member Array holds array_icon, while VirtualCareType names its member ArrayHealth.
    /// </summary>
    public const string Array = "array_icon";
    /// <summary>
    /// Holds just back, with no arrow in the value.
    /// </summary>
    public const string BackArrow = "back";
    public const string BehavioralCare = "behavioralcare";
    /// <summary>
    /// Three biometric variants share the biometric_ prefix: faceid, fingerprint and generic.
    /// </summary>
    public const string BiometricFaceId = "biometric_faceid";
    public const string BiometricFingerprint = "biometric_fingerprint";
    public const string BiometricGeneric = "biometric_generic";
    public const string Brave = "brave_logo";
    public const string Calendar = "calendar";
    public const string Cancel = "cancel";
    public const string CancelBordered = "cancel_bordered";
    /// <summary>
    /// Word order flips here: CancelLight holds light_cancel, while other light variants such as
    /// CircleExclamationLight put _light at the end.
    /// </summary>
    public const string CancelLight = "light_cancel";
	public const string CheckmarkCircle = "checkmark_circle";
	public const string CircleDashedLight = "circle_dashed_light";
    public const string CircleExclamation = "circle_exclamation";
    public const string CircleExclamationLight = "circle_exclamation_light";
    public const string ClipboardListCheck = "clipboard_list_check";
	public const string Close = "close";
	public const string Chat = "chat";
	/// <summary>
	/// Uppercase member CLS holds the lowercase value cls.
	/// </summary>
	public const string CLS = "cls";
	public const string DashboardHeader = "dashboard_header";
	public const string Dental = "dental";
	public const string DentalClaim = "dental_claim";
	public const string DentalSelected = "dental_selected";
	/// <summary>
	/// Dropdown arrow pair; the up variant inserts _up_ before arrow.
	/// </summary>
	public const string DropDownArrow = "dropdown_arrow";
	public const string DropDownUpArrow = "dropdown_up_arrow";
	public const string DrugCostSearchNoResults = "drug_cost_search_no_results";
    public const string DocumentsEmpty = "documents_empty";
    public const string Elektra = "elektra_logo";
    public const string EstimateCost = "estimate_cost";
    public const string EverydayCare = "everydaycare";
	/// <summary>
	/// General expander images; the pharmacy expanders near the end of the class are separate
	/// values.
	/// </summary>
	public const string ExpanderClosed = "expander_closed";
	public const string ExpanderOpen = "expander_open";
	public const string Eye = "eye";
	/// <summary>
	/// Member VisionGlasses holds glasses_light, which adds a _light suffix and leaves out vision.
	/// </summary>
	public const string VisionGlasses = "glasses_light";
	public const string FacilityClaim = "facility_claim";
	/// <summary>
	/// Three PDF images: the plain value has no color suffix, and the others add _red or _gray.
	/// </summary>
	public const string FilePdfLight = "file_pdf_light";
	public const string FilePdfLightRed = "file_pdf_light_red";
	public const string FilePdfLightGray = "file_pdf_light_gray";
	public const string FindCare = "find_care";
	public const string Galileo = "galileo_logo";
	/// <summary>
	/// Member HandHoldingHeart holds hands_holding_heart, with a plural hands.
	/// </summary>
	public const string HandHoldingHeart = "hands_holding_heart";
    public const string Heartbeat = "heartbeat";
    public const string Home = "home";
    /// <summary>
    /// Base and _selected pairs exist for Home, Medical, Pharmacy, Dental, Vision and WellBeing,
    /// the same six names as the TabType members.
    /// </summary>
    public const string HomeSelected = "home_selected";
    public const string Hospital = "hospital";
    public const string IdCard = "id_card";
    public const string Inbox = "inbox";
    public const string Leave = "leave";
    public const string MagnifyingGlass = "magnifying_glass";
    public const string Mae = "mae_logo";
    public const string Mailbox = "mailbox";
    public const string Medical = "medical";
    public const string MedicalClaim = "medical_claim";
    public const string MedicalSelected = "medical_selected";
    public const string Message = "message";
    public const string Menu = "menu";
    /// <summary>
    /// Member ValvoRioIcon holds the all-lowercase valvorio_icon.
    /// </summary>
    public const string ValvoRioIcon = "valvorio_icon";
    public const string NewIcon = "new_icon";
    public const string NoClaims = "no_claims";
    public const string NoNetwork = "no_network";
    public const string PediatricCare = "pediatriccare";
    public const string PersonPregnant = "person_pregnant";
    public const string Pharmacy = "pharmacy";
	public const string PharmacyClaim = "pharmacy_claim";
	public const string PharmacySelected = "pharmacy_selected";
	public const string PharmacySearchNoResults = "pharmacy_search_no_results";
	public const string Phone = "phone";
    public const string Pill = "pill";
    /// <summary>
    /// Right arrow images differ only by suffix: none, _gray, _red or _dashed.
    /// </summary>
    public const string RightArrow = "right_arrow";
	public const string RightArrowGray = "right_arrow_gray";
	public const string RightArrowRed = "right_arrow_red";
	public const string RightArrowDashed = "right_arrow_dashed";
	public const string SampleIdCard = "sample_idcard";
	public const string ShieldCheck = "shield_check";
	public const string SortFunnel = "sort_funnel";
	public const string SquareXmark = "square_xmark";
	public const string Tooth = "tooth";
	public const string TruckFast = "truck_fast";
    public const string UpArrowDrawer = "up_arrow_drawer";
    public const string Sytanix = "sytanix_logo";
    public const string UrgentCare = "urgentcare";
    public const string Valera = "valera_logo";
    public const string VideoCamera = "video_camera";
    public const string VirtualCare = "virtual_care";
    public const string VirtualOrInPerson = "virtual_or_inperson";
    public const string Vision = "vision";
    public const string VisionSelected = "vision_selected";
    public const string Wallet = "wallet";
    public const string WarningTriangleExclamation = "warning_triangle_exclamation";
    public const string WarningTriangleExclamationLight = "warning_triangle_exclamation_light";
    public const string WellBeing = "wellbeing";
    public const string WellBeingSelected = "wellbeing_selected";
    public const string ClaimProcessed = "claim_processed";
    public const string System = "system";
    /// <summary>
    /// Enabled and disabled map pin images; ActiveMarker and DefaultMarker further down are
    /// different values.
    /// </summary>
    public const string MapPinEnabled = "map_pin_enabled";
    public const string MapPinDisabled = "map_pin_disabled";
    public const string Info = "info";
    public const string Edit = "edit";
    public const string Email = "email";
    public const string Location = "location";
    public const string ContactNumber = "contact_number";
    public const string PrescriptionHelp = "prescription_help";
	/// <summary>
	/// These two values run words together without underscores, unlike most entries in this class.
	/// </summary>
	public const string DrugAndPharmacySearch = "drugandpharmacysearch";
	public const string CheckOrderStatus = "checkorderstatus";
	public const string Archive = "archive";
	public const string Attachment = "attachment";
	public const string Download = "download";
	/// <summary>
	/// Lowercase member star holds favorite, and its partner UnStar holds unfavorite, so neither
	/// value contains the word star.
	/// </summary>
	public const string star = "favorite";
	public const string Filter = "filter";
	public const string NewMessageThread = "new_message_thread";
	public const string NewMessage = "new_message";
	public const string Reply = "reply";
	public const string ReplySwipe = "reply_swipe";
	public const string HasReply = "has_reply";
	/// <summary>
	/// UnArchive holds unarchive written as one word.
	/// </summary>
	public const string UnArchive = "unarchive";
	public const string UnStar = "unfavorite";
	public const string ArchiveEmpty = "archive_empty";
	public const string InboxEmpty = "inbox_empty";
	public const string Upload = "upload";
	public const string DetailsRight = "details_right";
	public const string Sort = "sort";
	public const string MemberPreventiveHeader = "member_preventive_header";
	/// <summary>
	/// Two sort direction images whose values differ only in which arrow comes first.
	/// </summary>
	public const string ArrowUpArrowDown = "arrow_up_arrow_down";
	public const string ArrowDownArrowUp = "arrow_down_arrow_up";
	public const string ArrowUpRightFromSquare = "arrow_up_right_from_square";
	public const string PickPhoto = "pick_photo";
	public const string TakePhoto = "take_photo";
	public const string Files = "files";
	/// <summary>
	/// InfoCircle holds info_circle; CircleInfo further down holds information_circle, a different
	/// string.
	/// </summary>
	public const string InfoCircle = "info_circle";
	public const string ActiveMarker = "active_marker";
	public const string DefaultMarker = "default_marker";
	public const string CalendarReminder = "caledar_reminder";
	public const string Alarm = "alarm";
	public const string NoReply = "noreply";
	public const string Print = "print";
	public const string NutritionAndDiet = "nutrition_diet";
	public const string GetReimbursed = "get_reimbursed";
	/// <summary>
	/// Reimbursement images share the reimbursement_ prefix; the first five follow the
	/// WellBeingCategory members in the same order, with MindSpirit written as mind_spirit, and the
	/// sixth covers non-qualifying purchases.
	/// </summary>
	public const string ReimbursementSocial = "reimbursement_social";
	public const string ReimbursementSurroundings = "reimbursement_surroundings";
	public const string ReimbursementPhysical = "reimbursement_physical";
	public const string ReimbursementFinancial = "reimbursement_financial";
	public const string ReimbursementMindSpirit = "reimbursement_mind_spirit";
	public const string ReimbursementNonQualifyingPurchase = "reimbursement_non_qualifying_purchase";
	public const string Leaf = "leaf";
	public const string Envelope = "envelope";
	/// <summary>
	/// Paired values checked and unchecked for the two states.
	/// </summary>
	public const string Checked = "checked";
	public const string UnChecked = "unchecked";
	public const string TextMessage = "text_message";
    public const string CircleCheckDuotoneSolid = "circle_check_duotone_solid";
    public const string TextSmsExclamation = "text_sms_exclamation";
	public const string FindDentistHeader = "find_a_dentist_header";
    /// <summary>
    /// PhoneSolid and PhoneSolid1 are two separate values, phone_solid and phone_solid1.
    /// </summary>
    public const string PhoneSolid = "phone_solid";
    public const string PhoneSolid1 = "phone_solid1";
    public const string MobileSolid = "mobile_solid";
    public const string MapLocationDotSolid = "map_location_dot_solid";
	public const string LocationDotSolid = "location_dot_solid";
	public const string ShieldCheckSolid = "shield_check_solid";
	public const string CircleStethoscopeDuotoneSolid = "circle_stethoscope_duotone_solid";
	/// <summary>
	/// The gray variant adds _gray to the CircleStethoscopeDuotoneSolid stem.
	/// </summary>
	public const string CircleStethoscopeDuotoneSolidGray = "circle_stethoscope_duotone_solid_gray";
	public const string HospitalSolid = "hospital_solid";
	public const string MedicalNoteSolid = "medical_note_solid";
	public const string Globe = "globe";
	/// <summary>
	/// Member MessageText holds message_text_duotone, which adds _duotone.
	/// </summary>
	public const string MessageText = "message_text_duotone";
    public const string PlanWellBeing = "plan_well_being";
	public const string PlanVirtualCare = "plan_virtual_care";
	public const string PlanPreventiveCare = "plan_preventive_care";
	/// <summary>
	/// Member WomenHealthCare holds womens_health, without care.
	/// </summary>
	public const string WomenHealthCare = "womens_health";
    /// <summary>
    /// These _updated values split their stems with underscores, unlike the older behavioralcare
    /// and everydaycare values, so the old and new values share no prefix.
    /// </summary>
    public const string BehavioralCareUpdated = "behavioral_care_updated";
	public const string EverydayCareUpdated = "everyday_care_updated";
	public const string NutritionCareUpdated = "nutrition_care_updated";
    public const string NoData = "no_data";
    /// <summary>
    /// Member CharlieHealth, while the VirtualCareType member is just Charlie.
    /// </summary>
    public const string CharlieHealth = "charlie_health_logo";
    public const string Ophelia = "ophelia_logo";
    public const string Doctor = "doctor";
    public const string RecentClaims = "recent_claims";
    public const string VitalitySearch = "vitality_search";
    public const string VitalityGoals = "vitality_goals";
    public const string VitalityRewards = "vitality_rewards";
    public const string CircleBadgeCheck = "circle_badge_check";
    public const string CircleCreditCard = "circle_credit_card";
    public const string CircleLocationMarker = "circle_location_marker";
    public const string ExternalLink = "external_link";
    public const string CircleInfo = "information_circle";
	/// <summary>
	/// Little_Footprints and Pills_Duotone keep underscores in their member names, unlike the rest
	/// of the class.
	/// </summary>
	public const string Little_Footprints = "little_footprints";
    public const string Pills_Duotone = "pills_duotone";
    /// <summary>
    /// Holds pills_duotone_gray_circle, a gray circled variant of the Pills_Duotone stem.
    /// </summary>
    public const string PillsWithCircle = "pills_duotone_gray_circle";
	/// <summary>
	/// Pharmacy expander pair, separate from ExpanderClosed and ExpanderOpen.
	/// </summary>
	public const string PharmacyExpanderClosed = "pharmacy_expander_closed";
	public const string PharmacyExpanderOpen = "pharmacy_expander_open";
	public const string InfoSquare = "info_square";
	public const string OnboardingSelectPCP = "onboarding_select_pcp";
	public const string ShoppingBasketDuotone = "shopping_basket_duotone";
	public const string Bulb = "bulb";
	
}
