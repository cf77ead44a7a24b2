/*
 * Defines a fixed set of string keys for the virtual care screens. Each key is a public constant
 * whose value comes from nameof, so the value is exactly the constant's own identifier. Callers
 * read a key as VirtualCareResourcesKeys.Name and pass the string to whatever text lookup they
 * use, which gives compile-time checking instead of a hand-typed literal. There is no state, no
 * method and no required order of calls; the class is only a table of names. Because value and
 * identifier are the same text, renaming a constant changes the key it supplies, so any stored
 * text entry under the old spelling must be renamed with it.
 */
namespace Bradadex.Member.Mobile.Resources.Strings.VirtualCare;

/// <summary>
/// Declared static so it cannot be instantiated or inherited; it only holds constants. Every member
/// is a public const string, which the compiler copies into each call site at build time, so an
/// assembly that uses a key keeps the old value until it is rebuilt. Being constants rather than
/// static readonly fields, they can also appear in switch case labels and attribute arguments.
/// </summary>
public static class VirtualCareResourcesKeys
{
    /// <summary>
    /// nameof yields the simple identifier without the class name, so this value is
    /// VirtualCare_24_7_care and not VirtualCareResourcesKeys.VirtualCare_24_7_care. The same holds
    /// for every constant below, and no two can share a value, since C# forbids two members of one
    /// class with the same name.
    /// </summary>
    public const string VirtualCare_24_7_care = nameof(VirtualCare_24_7_care);

    /// <summary>
    /// Keys that differ only by a suffix, like this one and the one above, hold two independent
    /// values, so changing the text under one key leaves the other untouched.
    /// </summary>
    public const string VirtualCare_24_7_care_Description = nameof(VirtualCare_24_7_care_Description);

    public const string VirtualCare_AdultAndPediatricUrgentCare_Header = nameof(VirtualCare_AdultAndPediatricUrgentCare_Header);

    public const string VirtualCare_AdultAndPediatricUrgentCare_SytanixOverview = nameof(VirtualCare_AdultAndPediatricUrgentCare_SytanixOverview);

    /// <summary>
    /// This key and VirtualCare_SummariesLink further down differ in the identifier and therefore
    /// in the value, so each needs its own text entry if both are read.
    /// </summary>
    public const string VirtualCare_AfterVisitSummariesLink = nameof(VirtualCare_AfterVisitSummariesLink);

    public const string VirtualCare_AllVirtualCareOptions = nameof(VirtualCare_AllVirtualCareOptions);

    public const string VirtualCare_Aptihealth_Description = nameof(VirtualCare_Aptihealth_Description);

    /// <summary>
    /// The digits and underscores in the age keys are only part of the identifier, and nameof
    /// copies them verbatim. This value is VirtualCare_Attributes_Ages11_64; no numeric range is
    /// stored anywhere, so no code can read an age limit from these constants.
    /// </summary>
    public const string VirtualCare_Attributes_Ages11_64 = nameof(VirtualCare_Attributes_Ages11_64);

    public const string VirtualCare_Attributes_Ages12Plus = nameof(VirtualCare_Attributes_Ages12Plus);

    public const string VirtualCare_Attributes_Ages13Plus = nameof(VirtualCare_Attributes_Ages13Plus);

    public const string VirtualCare_Attributes_Ages18Plus = nameof(VirtualCare_Attributes_Ages18Plus);

    public const string VirtualCare_Attributes_Ages5Up = nameof(VirtualCare_Attributes_Ages5Up);

    public const string VirtualCare_Attributes_AllAges = nameof(VirtualCare_Attributes_AllAges);

    public const string VirtualCare_Attributes_EnglishSpanish = nameof(VirtualCare_Attributes_EnglishSpanish);

    public const string VirtualCare_Attributes_GroupTherapy = nameof(VirtualCare_Attributes_GroupTherapy);

    public const string VirtualCare_Attributes_InAppMessaging = nameof(VirtualCare_Attributes_InAppMessaging);

    public const string VirtualCare_Attributes_Multilingual = nameof(VirtualCare_Attributes_Multilingual);

    /// <summary>
    /// The behavioral keys come in numbered lines: Details has Line1 and Line2, and WhatToExpect
    /// has Line1 through Line3. The numbers exist only in the names, and this class offers no way
    /// to enumerate them. Adding a further line means declaring a new constant and updating
    /// whatever code lists the existing ones.
    /// </summary>
    public const string VirtualCare_Behavioral_ConnectText = nameof(VirtualCare_Behavioral_ConnectText);

    public const string VirtualCare_Behavioral_Details_Line1 = nameof(VirtualCare_Behavioral_Details_Line1);

    public const string VirtualCare_Behavioral_Details_Line2 = nameof(VirtualCare_Behavioral_Details_Line2);

    public const string VirtualCare_Behavioral_Health = nameof(VirtualCare_Behavioral_Health);

    public const string VirtualCare_Behavioral_Health_Description = nameof(VirtualCare_Behavioral_Health_Description);

    public const string VirtualCare_Behavioral_WhatToExpect_Line1 = nameof(VirtualCare_Behavioral_WhatToExpect_Line1);

    public const string VirtualCare_Behavioral_WhatToExpect_Line2 = nameof(VirtualCare_Behavioral_WhatToExpect_Line2);

    public const string VirtualCare_Behavioral_WhatToExpect_Line3 = nameof(VirtualCare_Behavioral_WhatToExpect_Line3);

    /// <summary>
    /// This second behavioral series runs WhatToExpect to Line4. Its keys differ from the
    /// VirtualCare_Behavioral_ series above even where the suffixes match, because the prefix
    /// differs.
    /// </summary>
    public const string VirtualCare_BehavioralHealth_Charlie_Overview = nameof(VirtualCare_BehavioralHealth_Charlie_Overview);

    public const string VirtualCare_BehavioralHealth_Charlie_WhatToExpect_Line1 = nameof(VirtualCare_BehavioralHealth_Charlie_WhatToExpect_Line1);

    public const string VirtualCare_BehavioralHealth_Charlie_WhatToExpect_Line2 = nameof(VirtualCare_BehavioralHealth_Charlie_WhatToExpect_Line2);

    public const string VirtualCare_BehavioralHealth_Charlie_WhatToExpect_Line3 = nameof(VirtualCare_BehavioralHealth_Charlie_WhatToExpect_Line3);

    public const string VirtualCare_BehavioralHealth_Charlie_WhatToExpect_Line4 = nameof(VirtualCare_BehavioralHealth_Charlie_WhatToExpect_Line4);

    public const string VirtualCare_Brave_Description = nameof(VirtualCare_Brave_Description);

    /// <summary>
    /// The Card keys come as Header and Text pairs for behavioral, everyday, pediatric and urgent
    /// care. Menopause and Nutrition_Diet have a Header only, so code that fetches a Text key for
    /// every card has no constant for those two.
    /// </summary>
    public const string VirtualCare_Card_Behavioral_Header = nameof(VirtualCare_Card_Behavioral_Header);

    public const string VirtualCare_Card_Behavioral_Text = nameof(VirtualCare_Card_Behavioral_Text);

    public const string VirtualCare_Card_Everyday_Header = nameof(VirtualCare_Card_Everyday_Header);

    public const string VirtualCare_Card_Everyday_Text = nameof(VirtualCare_Card_Everyday_Text);

    public const string VirtualCare_Card_Menopause_Header = nameof(VirtualCare_Card_Menopause_Header);

    public const string VirtualCare_Card_Nutrition_Diet_Header = nameof(VirtualCare_Card_Nutrition_Diet_Header);

    public const string VirtualCare_Card_Pediatric_Header = nameof(VirtualCare_Card_Pediatric_Header);

    public const string VirtualCare_Card_Pediatric_Text = nameof(VirtualCare_Card_Pediatric_Text);

    /// <summary>
    /// Each response time key carries its span only in its name, such as 20min, 2hr or 7_28days.
    /// The stored value is again just the identifier, for example
    /// VirtualCare_Card_ResponseTime_7_28days, so response times cannot be sorted or compared from
    /// these values.
    /// </summary>
    public const string VirtualCare_Card_ResponseTime_20min = nameof(VirtualCare_Card_ResponseTime_20min);

    public const string VirtualCare_Card_ResponseTime_2hr = nameof(VirtualCare_Card_ResponseTime_2hr);

    public const string VirtualCare_Card_ResponseTime_2Weeks = nameof(VirtualCare_Card_ResponseTime_2Weeks);

    public const string VirtualCare_Card_ResponseTime_30Days = nameof(VirtualCare_Card_ResponseTime_30Days);

    public const string VirtualCare_Card_ResponseTime_7_28days = nameof(VirtualCare_Card_ResponseTime_7_28days);

    public const string VirtualCare_Card_ResponseTime_7days = nameof(VirtualCare_Card_ResponseTime_7days);

    /// <summary>
    /// The Start_ variants are separate keys from the plain spans above. Start_24hr and
    /// Start_little_24hr both mention 24hr yet have different values, so the caller decides which
    /// one applies.
    /// </summary>
    public const string VirtualCare_Card_ResponseTime_Start_24hr = nameof(VirtualCare_Card_ResponseTime_Start_24hr);

    public const string VirtualCare_Card_ResponseTime_Start_little_24hr = nameof(VirtualCare_Card_ResponseTime_Start_little_24hr);

    public const string VirtualCare_Card_ResponseTime_Start_little_48hr = nameof(VirtualCare_Card_ResponseTime_Start_little_48hr);

    public const string VirtualCare_Card_UrgentCare_Header = nameof(VirtualCare_Card_UrgentCare_Header);

    public const string VirtualCare_Card_UrgentCare_Text = nameof(VirtualCare_Card_UrgentCare_Text);

    /// <summary>
    /// VirtualCare_Details is a key of its own, not a prefix the class expands. The Details_ keys
    /// that follow are unrelated constants that happen to start with the same text.
    /// </summary>
    public const string VirtualCare_Details = nameof(VirtualCare_Details);

    public const string VirtualCare_Details_AvailableForPatients18AndOver = nameof(VirtualCare_Details_AvailableForPatients18AndOver);

    public const string VirtualCare_Details_ConnectWithDoctor20MinuteAverage = nameof(VirtualCare_Details_ConnectWithDoctor20MinuteAverage);

    public const string VirtualCare_Details_FirstTimeUsersRegister = nameof(VirtualCare_Details_FirstTimeUsersRegister);

    public const string VirtualCare_Details_InAppDoctorChat = nameof(VirtualCare_Details_InAppDoctorChat);

    public const string VirtualCare_Details_InAppResponse = nameof(VirtualCare_Details_InAppResponse);

    /// <summary>
    /// NoAppointmentNecessary and NoAppointmentNeeded are two distinct keys with distinct values,
    /// so text must exist under both names if both are used.
    /// </summary>
    public const string VirtualCare_Details_NoAppointmentNecessary = nameof(VirtualCare_Details_NoAppointmentNecessary);

    public const string VirtualCare_Details_NoAppointmentNeeded = nameof(VirtualCare_Details_NoAppointmentNeeded);

    public const string VirtualCare_Details_PhoneCallWithADoctor = nameof(VirtualCare_Details_PhoneCallWithADoctor);

    public const string VirtualCare_Details_VisitOnBehalfOfDependent = nameof(VirtualCare_Details_VisitOnBehalfOfDependent);

    /// <summary>
    /// The Elektra keys pair a Goto key with a four-line WhatToExpect series. The MenopauseCare
    /// group further down has its own GoToElektra_Text key, which is a separate value from this
    /// one.
    /// </summary>
    public const string VirtualCare_Elektra_Goto = nameof(VirtualCare_Elektra_Goto);

    public const string VirtualCare_Elektra_WhatToExpect_Line1 = nameof(VirtualCare_Elektra_WhatToExpect_Line1);

    public const string VirtualCare_Elektra_WhatToExpect_Line2 = nameof(VirtualCare_Elektra_WhatToExpect_Line2);

    public const string VirtualCare_Elektra_WhatToExpect_Line3 = nameof(VirtualCare_Elektra_WhatToExpect_Line3);

    public const string VirtualCare_Elektra_WhatToExpect_Line4 = nameof(VirtualCare_Elektra_WhatToExpect_Line4);

    public const string VirtualCare_EverydayHealthCare_ConnectText = nameof(VirtualCare_EverydayHealthCare_ConnectText);

    public const string VirtualCare_Galileo_Header = nameof(VirtualCare_Galileo_Header);

    public const string VirtualCare_InAppMessaging_PillText = nameof(VirtualCare_InAppMessaging_PillText);

    public const string VirtualCare_IntegratedPrimaryCare_GalileoOverview = nameof(VirtualCare_IntegratedPrimaryCare_GalileoOverview);

    public const string VirtualCare_IntegratedPrimaryCare_Header = nameof(VirtualCare_IntegratedPrimaryCare_Header);

    public const string VirtualCare_Intensive_Outpatient_Therapy = nameof(VirtualCare_Intensive_Outpatient_Therapy);

    public const string VirtualCare_IntensiveOutpatientTherapy_CharlieHealthOverview = nameof(VirtualCare_IntensiveOutpatientTherapy_CharlieHealthOverview);

    /// <summary>
    /// The LF_CLS group has the longest numbered series in the class, Line1 through Line5. Its
    /// Description, Disclaimer, Note and StartInAsLittle keys are independent of the numbered ones.
    /// </summary>
    public const string VirtualCare_LF_CLS_Description = nameof(VirtualCare_LF_CLS_Description);

    public const string VirtualCare_LF_CLS_Disclaimer = nameof(VirtualCare_LF_CLS_Disclaimer);

    public const string VirtualCare_LF_CLS_Infant_Feeding_Support = nameof(VirtualCare_LF_CLS_Infant_Feeding_Support);

    public const string VirtualCare_LF_CLS_Note = nameof(VirtualCare_LF_CLS_Note);

    public const string VirtualCare_LF_CLS_StartInAsLittle = nameof(VirtualCare_LF_CLS_StartInAsLittle);

    public const string VirtualCare_LF_CLS_WhatToExpect_Line1 = nameof(VirtualCare_LF_CLS_WhatToExpect_Line1);

    public const string VirtualCare_LF_CLS_WhatToExpect_Line2 = nameof(VirtualCare_LF_CLS_WhatToExpect_Line2);

    public const string VirtualCare_LF_CLS_WhatToExpect_Line3 = nameof(VirtualCare_LF_CLS_WhatToExpect_Line3);

    public const string VirtualCare_LF_CLS_WhatToExpect_Line4 = nameof(VirtualCare_LF_CLS_WhatToExpect_Line4);

    public const string VirtualCare_LF_CLS_WhatToExpect_Line5 = nameof(VirtualCare_LF_CLS_WhatToExpect_Line5);

    /// <summary>
    /// Keys under VirtualCare_Little_Footprints_ and VirtualCare_LittleFootprints_ differ by one
    /// underscore and so produce different values; a lookup built with one spelling will not find
    /// text stored under the other.
    /// </summary>
    public const string VirtualCare_LF_Corporate_Lactation_Services = nameof(VirtualCare_LF_Corporate_Lactation_Services);

    public const string VirtualCare_Little_Footprints = nameof(VirtualCare_Little_Footprints);

    public const string VirtualCare_Little_Footprints_Amwell_ConnectText = nameof(VirtualCare_Little_Footprints_Amwell_ConnectText);

    public const string VirtualCare_Little_Footprints_Amwell_ServiceDescription = nameof(VirtualCare_Little_Footprints_Amwell_ServiceDescription);

    public const string VirtualCare_Little_Footprints_Amwell_ToolTip = nameof(VirtualCare_Little_Footprints_Amwell_ToolTip);

    public const string VirtualCare_Little_Footprints_Amwell_WhatToExpect_Line1 = nameof(VirtualCare_Little_Footprints_Amwell_WhatToExpect_Line1);

    public const string VirtualCare_Little_Footprints_Amwell_WhatToExpect_Line2 = nameof(VirtualCare_Little_Footprints_Amwell_WhatToExpect_Line2);

    public const string VirtualCare_Little_Footprints_Amwell_WhatToExpect_Line3 = nameof(VirtualCare_Little_Footprints_Amwell_WhatToExpect_Line3);

    public const string VirtualCare_Little_Footprints_CLS_ServiceDescription = nameof(VirtualCare_Little_Footprints_CLS_ServiceDescription);

    public const string VirtualCare_Little_Footprints_Maternity_Support_Program = nameof(VirtualCare_Little_Footprints_Maternity_Support_Program);

    public const string VirtualCare_Little_Footprints_Select_Multiple = nameof(VirtualCare_Little_Footprints_Select_Multiple);

    public const string VirtualCare_LittleFootprints_Description_Text = nameof(VirtualCare_LittleFootprints_Description_Text);

    public const string VirtualCare_LittleFootprints_InfantFeedingSupport_Header = nameof(VirtualCare_LittleFootprints_InfantFeedingSupport_Header);

    /// <summary>
    /// Member_ and MemberSelect_ are two prefixes as well. The first five constants use
    /// Member_Select or Member_Disclaimer, while the three tooltip keys use MemberSelect with no
    /// underscore.
    /// </summary>
    public const string VirtualCare_Member_Disclaimer_Text = nameof(VirtualCare_Member_Disclaimer_Text);
    
    public const string VirtualCare_Member_Select_Consultation_Text = nameof(VirtualCare_Member_Select_Consultation_Text);
    
    public const string VirtualCare_Member_Select_Summary_Text = nameof(VirtualCare_Member_Select_Summary_Text);
    
    public const string VirtualCare_Member_Select_Text = nameof(VirtualCare_Member_Select_Text);

    public const string VirtualCare_Member_Select_Title = nameof(VirtualCare_Member_Select_Title);

    public const string VirtualCare_MemberSelect_Consultation_ToolTip_Text = nameof(VirtualCare_MemberSelect_Consultation_ToolTip_Text);

    public const string VirtualCare_MemberSelect_Pediatric_ToolTip_Text = nameof(VirtualCare_MemberSelect_Pediatric_ToolTip_Text);

    public const string VirtualCare_MemberSelect_Summaries_ToolTip_Text = nameof(VirtualCare_MemberSelect_Summaries_ToolTip_Text);

    /// <summary>
    /// The MenopauseCare group holds a WhatToExpect series of four lines, plus tooltip, disclaimer
    /// and connect keys that are independent of it.
    /// </summary>
    public const string VirtualCare_MenopauseCare_Certified_Clinicians_Disclaimer = nameof(VirtualCare_MenopauseCare_Certified_Clinicians_Disclaimer);

    public const string VirtualCare_MenopauseCare_ConnectText = nameof(VirtualCare_MenopauseCare_ConnectText);

    public const string VirtualCare_MenopauseCare_GoToElektra_Text = nameof(VirtualCare_MenopauseCare_GoToElektra_Text);

    public const string VirtualCare_MenopauseCare_Header = nameof(VirtualCare_MenopauseCare_Header);

    /// <summary>
    /// This key has the same span in its name as VirtualCare_Card_ResponseTime_2Weeks but a
    /// separate value, so editing the text of one does not change the other.
    /// </summary>
    public const string VirtualCare_MenopauseCare_ResponseTime_2Weeks = nameof(VirtualCare_MenopauseCare_ResponseTime_2Weeks);

    public const string VirtualCare_MenopauseCare_Tooltip_Text = nameof(VirtualCare_MenopauseCare_Tooltip_Text);

    public const string VirtualCare_MenopauseCare_WhatToExpect_Line1 = nameof(VirtualCare_MenopauseCare_WhatToExpect_Line1);

    public const string VirtualCare_MenopauseCare_WhatToExpect_Line2 = nameof(VirtualCare_MenopauseCare_WhatToExpect_Line2);

    public const string VirtualCare_MenopauseCare_WhatToExpect_Line3 = nameof(VirtualCare_MenopauseCare_WhatToExpect_Line3);

    public const string VirtualCare_MenopauseCare_WhatToExpect_Line4 = nameof(VirtualCare_MenopauseCare_WhatToExpect_Line4);

    /// <summary>
    /// Nutrition keys use three prefixes: VirtualCare_Nutrition, VirtualCare_Nutrition_Description
    /// and the VirtualCare_NutritionDiet_ series. Only the last has the numbered Details and
    /// WhatToExpect lines.
    /// </summary>
    public const string VirtualCare_Nutrition = nameof(VirtualCare_Nutrition);

    public const string VirtualCare_Nutrition_Description = nameof(VirtualCare_Nutrition_Description);

    public const string VirtualCare_NutritionDiet_ConnectText = nameof(VirtualCare_NutritionDiet_ConnectText);

    public const string VirtualCare_NutritionDiet_Details_Line1 = nameof(VirtualCare_NutritionDiet_Details_Line1);

    public const string VirtualCare_NutritionDiet_Details_Line2 = nameof(VirtualCare_NutritionDiet_Details_Line2);

    public const string VirtualCare_NutritionDiet_Header = nameof(VirtualCare_NutritionDiet_Header);

    public const string VirtualCare_NutritionDiet_PillText = nameof(VirtualCare_NutritionDiet_PillText);

    public const string VirtualCare_NutritionDiet_ScheduleVisit = nameof(VirtualCare_NutritionDiet_ScheduleVisit);

    public const string VirtualCare_NutritionDiet_WhatToExpect_Line1 = nameof(VirtualCare_NutritionDiet_WhatToExpect_Line1);

    public const string VirtualCare_NutritionDiet_WhatToExpect_Line2 = nameof(VirtualCare_NutritionDiet_WhatToExpect_Line2);

    public const string VirtualCare_NutritionDiet_WhatToExpect_Line3 = nameof(VirtualCare_NutritionDiet_WhatToExpect_Line3);

    public const string VirtualCare_Opiod_Additional_Treatment = nameof(VirtualCare_Opiod_Additional_Treatment);

    public const string VirtualCare_OpioidAddictionTreatment_OpheliaOverview = nameof(VirtualCare_OpioidAddictionTreatment_OpheliaOverview);
    
    /// <summary>
    /// This page title key and VirtualCare_WomensHealth_PageTitle at the end of the class are
    /// separate values.
    /// </summary>
    public const string VirtualCare_PageTitle = nameof(VirtualCare_PageTitle);

    public const string VirtualCare_PediatricAdolescentCare_ConnectText = nameof(VirtualCare_PediatricAdolescentCare_ConnectText);

    /// <summary>
    /// PerMonth and PerVisit are keys only; nothing here holds or computes a price.
    /// </summary>
    public const string VirtualCare_PerMonth = nameof(VirtualCare_PerMonth);

    public const string VirtualCare_PerVisit = nameof(VirtualCare_PerVisit);

    /// <summary>
    /// Phone call has three pill keys: VirtualCare_PhoneCall_PillText, VirtualCare_Pill_PhoneCall
    /// and VirtualCare_VisitType_PhoneCall_PillText. Each is its own value, so all three need text
    /// if all three are read.
    /// </summary>
    public const string VirtualCare_PhoneCall_PillText = nameof(VirtualCare_PhoneCall_PillText);
    
    public const string VirtualCare_Pill_Message = nameof(VirtualCare_Pill_Message);

    public const string VirtualCare_Pill_PhoneCall = nameof(VirtualCare_Pill_PhoneCall);

    public const string VirtualCare_Pill_VideoAppointment = nameof(VirtualCare_Pill_VideoAppointment);

    /// <summary>
    /// The pregnancy and doula group has overview, info, schedule and pill keys but no numbered
    /// lines. MatchWithin24Hrs, like the response time keys, keeps its duration only in its name.
    /// </summary>
    public const string VirtualCare_PregnancyDoulaSupport_ElektraOverview = nameof(VirtualCare_PregnancyDoulaSupport_ElektraOverview);

    public const string VirtualCare_PregnancyDoulaSupport_FirstTimeUsersInfo = nameof(VirtualCare_PregnancyDoulaSupport_FirstTimeUsersInfo);

    public const string VirtualCare_PregnancyDoulaSupport_Header = nameof(VirtualCare_PregnancyDoulaSupport_Header);

    public const string VirtualCare_PregnancyDoulaSupport_InitialConsultationInfo = nameof(VirtualCare_PregnancyDoulaSupport_InitialConsultationInfo);

    public const string VirtualCare_PregnancyDoulaSupport_MaeAccessInfo = nameof(VirtualCare_PregnancyDoulaSupport_MaeAccessInfo);

    public const string VirtualCare_PregnancyDoulaSupport_MaeOverview = nameof(VirtualCare_PregnancyDoulaSupport_MaeOverview);

    public const string VirtualCare_PregnancyDoulaSupport_MaeText = nameof(VirtualCare_PregnancyDoulaSupport_MaeText);

    public const string VirtualCare_PregnancyDoulaSupport_MatchWithin24Hrs = nameof(VirtualCare_PregnancyDoulaSupport_MatchWithin24Hrs);

    public const string VirtualCare_PregnancyDoulaSupport_PillText = nameof(VirtualCare_PregnancyDoulaSupport_PillText);

    public const string VirtualCare_PregnancyDoulaSupport_ScheduleVisit = nameof(VirtualCare_PregnancyDoulaSupport_ScheduleVisit);

    public const string VirtualCare_Select_Category = nameof(VirtualCare_Select_Category);

    /// <summary>
    /// The 911 pair differs by the NonBold suffix. That suffix is part of the value, and the class
    /// holds no styling, so how each key is displayed is up to the caller.
    /// </summary>
    public const string VirtualCare_SeriousEmergencies911 = nameof(VirtualCare_SeriousEmergencies911);

    public const string VirtualCare_SeriousEmergencies911_NonBold = nameof(VirtualCare_SeriousEmergencies911_NonBold);

    /// <summary>
    /// There are two SSO error sets. SSO_Error_ has Header, Line1 and Line2; SSO_User_ has
    /// ErrorHeader, ErrorBody_Line1, ErrorBody_Line2 and ErrorBody_Doctor. The sets share no
    /// values, so a screen showing one set never picks up text from the other.
    /// </summary>
    public const string VirtualCare_SSO_Error_Header = nameof(VirtualCare_SSO_Error_Header);

    public const string VirtualCare_SSO_Error_Line1 = nameof(VirtualCare_SSO_Error_Line1);

    public const string VirtualCare_SSO_Error_Line2 = nameof(VirtualCare_SSO_Error_Line2);

    public const string VirtualCare_SSO_User_ErrorBody_Doctor = nameof(VirtualCare_SSO_User_ErrorBody_Doctor);

    public const string VirtualCare_SSO_User_ErrorBody_Line1 = nameof(VirtualCare_SSO_User_ErrorBody_Line1);

    public const string VirtualCare_SSO_User_ErrorBody_Line2 = nameof(VirtualCare_SSO_User_ErrorBody_Line2);

    public const string VirtualCare_SSO_User_ErrorHeader = nameof(VirtualCare_SSO_User_ErrorHeader);

    public const string VirtualCare_StartVisit_Text = nameof(VirtualCare_StartVisit_Text);

    public const string VirtualCare_StartWithMyVisit_Text = nameof(VirtualCare_StartWithMyVisit_Text);

    public const string VirtualCare_SummariesLink = nameof(VirtualCare_SummariesLink);

    public const string VirtualCare_TalkToAGalileoDoctor = nameof(VirtualCare_TalkToAGalileoDoctor);

    public const string VirtualCare_Therapy_And_Medication_Management = nameof(VirtualCare_Therapy_And_Medication_Management);

    public const string VirtualCare_Top_AnywhereText = nameof(VirtualCare_Top_AnywhereText);

    public const string VirtualCare_Top_SelectOption = nameof(VirtualCare_Top_SelectOption);
    
    public const string VirtualCare_UrgentCare_ConnectText = nameof(VirtualCare_UrgentCare_ConnectText);

    public const string VirtualCare_Valera_Description = nameof(VirtualCare_Valera_Description);

    public const string VirtualCare_Video_Appointment_PillText = nameof(VirtualCare_Video_Appointment_PillText);

    public const string VirtualCare_VideoCall = nameof(VirtualCare_VideoCall);

    public const string VirtualCare_VirtualUrgentCare = nameof(VirtualCare_VirtualUrgentCare);

    public const string VirtualCare_VisitCost_Text = nameof(VirtualCare_VisitCost_Text);

    /// <summary>
    /// The five VisitNumberPage keys cover header, number header, question, continue and error
    /// text. Each value is just its identifier, so any placeholders or formatting belong to the
    /// text the caller looks up, not to these constants.
    /// </summary>
    public const string VirtualCare_VisitNumberPage_ContinueText = nameof(VirtualCare_VisitNumberPage_ContinueText);

    public const string VirtualCare_VisitNumberPage_ErrorText = nameof(VirtualCare_VisitNumberPage_ErrorText);

    public const string VirtualCare_VisitNumberPage_HeaderText = nameof(VirtualCare_VisitNumberPage_HeaderText);

    public const string VirtualCare_VisitNumberPage_NumberHeaderText = nameof(VirtualCare_VisitNumberPage_NumberHeaderText);

    public const string VirtualCare_VisitNumberPage_QuestionText = nameof(VirtualCare_VisitNumberPage_QuestionText);

    /// <summary>
    /// These VisitType_ pill keys exist for messaging and phone call only. For video, the class has
    /// VirtualCare_Video_Appointment_PillText and VirtualCare_Pill_VideoAppointment but no
    /// VisitType_ variant.
    /// </summary>
    public const string VirtualCare_VisitType_InAppMessaging_PillText = nameof(VirtualCare_VisitType_InAppMessaging_PillText);

    public const string VirtualCare_VisitType_PhoneCall_PillText = nameof(VirtualCare_VisitType_PhoneCall_PillText);

    public const string VirtualCare_WhatToExpect = nameof(VirtualCare_WhatToExpect);

    public const string VirtualCare_Women_Health = nameof(VirtualCare_Women_Health);

    public const string VirtualCare_Women_Health_Description = nameof(VirtualCare_Women_Health_Description);

    /// <summary>
    /// Like every member, this one takes its value from nameof. A new key is one more line of the
    /// same shape, with nameof naming the new constant itself; pointing nameof at a different
    /// constant would give the new key that constant's value.
    /// </summary>
    public const string VirtualCare_WomensHealth_PageTitle = nameof(VirtualCare_WomensHealth_PageTitle);
}
