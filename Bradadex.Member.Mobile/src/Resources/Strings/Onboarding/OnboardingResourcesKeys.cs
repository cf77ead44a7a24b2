/*
 * Declares the onboarding flow's text keys as string constants, each equal to its own identifier.
 * Blank lines split the members into blocks (buttons, carousel, language and later steps, step
 * six, step three, step two, step labels, welcome), and each block is sorted by spelling. Step and
 * slide numbers are written as words in the names. Because of that, alphabetical order does not
 * follow numeric order, and declaration order says nothing about the order of the flow.
 */
namespace Bradadex.Member.Mobile.Resources.Strings.Onboarding;

public static class OnboardingResourcesKeys
{
    /// <summary>
    /// Button keys form the first block. `Onboarding_Button_SkipAndContinue` and
    /// `Onboarding_Button_SkipForNow` are distinct strings despite the shared `Skip` stem.
    /// </summary>
    public const string Onboarding_Button_Continue = "Onboarding_Button_Continue";
    public const string Onboarding_Button_GetStarted = "Onboarding_Button_GetStarted";
    public const string Onboarding_Button_GoToBradenoHome = "Onboarding_Button_GoToBradenoHome";
    public const string Onboarding_Button_SaveAndContinue = "Onboarding_Button_SaveAndContinue";
    public const string Onboarding_Button_SelectPCP = "Onboarding_Button_SelectPCP";
    public const string Onboarding_Button_ShareCard = "Onboarding_Button_ShareCard";
    public const string Onboarding_Button_SkipAndContinue = "Onboarding_Button_SkipAndContinue";
    public const string Onboarding_Button_SkipForNow = "Onboarding_Button_SkipForNow";

    /// <summary>
    /// The slides are named with spelled-out numbers, so sorting puts `Slide_Three` before
    /// `Slide_Two`. Code that walks the carousel cannot rely on the order in which these fields are
    /// declared.
    /// </summary>
    public const string Onboarding_Carousel_SubText_Slide_One = "Onboarding_Carousel_SubText_Slide_One";
    public const string Onboarding_Carousel_SubText_Slide_Three = "Onboarding_Carousel_SubText_Slide_Three";
    public const string Onboarding_Carousel_SubText_Slide_Two = "Onboarding_Carousel_SubText_Slide_Two";

    /// <summary>
    /// This block mixes language preference and personalization keys with step four and step five
    /// keys, all sorted together. `Step_Five` comes before `Step_Four` because "Fi" sorts before
    /// "Fo".
    /// </summary>
    public const string Onboarding_Language_Preference = "Onboarding_Language_Preference";
    public const string Onboarding_Language_Preference_SubTitle = "Onboarding_Language_Preference_SubTitle";
    public const string Onboarding_Personalize_experience = "Onboarding_Personalize_experience";
    public const string Onboarding_Step_Five_Title = "Onboarding_Step_Five_Title";
    public const string Onboarding_Step_Four_IdCard_Description = "Onboarding_Step_Four_IdCard_Description";
    public const string Onboarding_Step_Four_IdCard_Disclaimer = "Onboarding_Step_Four_IdCard_Disclaimer";
    public const string Onboarding_Step_Four_IdCardImportance = "Onboarding_Step_Four_IdCardImportance";
    public const string Onboarding_Step_Four_Title = "Onboarding_Step_Four_Title";

    public const string Onboarding_Step_Six_Description = "Onboarding_Step_Six_Description";
    public const string Onboarding_Step_Six_Title = "Onboarding_Step_Six_Title";

    public const string Onboarding_Step_Three_FutureEffectiveNotice = "Onboarding_Step_Three_FutureEffectiveNotice";
    public const string Onboarding_Step_Three_Preventive_Care_Description = "Onboarding_Step_Three_Preventive_Care_Description";
    public const string Onboarding_Step_Three_Preventive_Care_Title = "Onboarding_Step_Three_Preventive_Care_Title";
    public const string Onboarding_Step_Three_Silver_Sneakers_Description = "Onboarding_Step_Three_Silver_Sneakers_Description";
    public const string Onboarding_Step_Three_Silver_Sneakers_Title = "Onboarding_Step_Three_Silver_Sneakers_Title";
    public const string Onboarding_Step_Three_Title = "Onboarding_Step_Three_Title";
    public const string Onboarding_Step_Three_Virtual_Care_Description = "Onboarding_Step_Three_Virtual_Care_Description";
    public const string Onboarding_Step_Three_Virtual_Care_Title = "Onboarding_Step_Three_Virtual_Care_Title";
    /// <summary>
    /// `_0_Dollar` is a separate key beside `Onboarding_Step_Three_Virtual_Care_Title`, not a
    /// formatted form of it. The underscored 0 is part of the value as written.
    /// </summary>
    public const string Onboarding_Step_Three_Virtual_Care_Title_0_Dollar = "Onboarding_Step_Three_Virtual_Care_Title_0_Dollar";
    public const string Onboarding_Step_Three_WellBeing_Reimbursements_Description = "Onboarding_Step_Three_WellBeing_Reimbursements_Description";
    public const string Onboarding_Step_Three_WellBeing_Reimbursements_Title = "Onboarding_Step_Three_WellBeing_Reimbursements_Title";

    public const string Onboarding_Step_Two_DisclaimerText = "Onboarding_Step_Two_DisclaimerText";
    public const string Onboarding_Step_Two_MobilePhoneNumber = "Onboarding_Step_Two_MobilePhoneNumber";
    /// <summary>
    /// These two error keys differ only by `Valid` in the middle. A single wrong letter in a
    /// literal would pick the other message, which is what referencing the constants guards
    /// against.
    /// </summary>
    public const string Onboarding_Step_Two_MobilePhoneNumber_Error_Msg = "Onboarding_Step_Two_MobilePhoneNumber_Error_Msg";
    public const string Onboarding_Step_Two_MobilePhoneNumberValid_Error_Msg = "Onboarding_Step_Two_MobilePhoneNumberValid_Error_Msg";
    public const string Onboarding_Step_Two_PaperlessPreferencesText = "Onboarding_Step_Two_PaperlessPreferencesText";
    public const string Onboarding_Step_Two_PlanInfoDocumentsDescriptionText = "Onboarding_Step_Two_PlanInfoDocumentsDescriptionText";
    public const string Onboarding_Step_Two_SMSPreferencesDescriptionText = "Onboarding_Step_Two_SMSPreferencesDescriptionText";
    public const string Onboarding_Step_Two_SMSPreferencesText = "Onboarding_Step_Two_SMSPreferencesText";
    public const string Onboarding_Step_Two_Title = "Onboarding_Step_Two_Title";

    /// <summary>
    /// There are step labels from One to Six, sorted by spelling as Five, Four, One, Six, Three,
    /// Two. The step number lives in the name only and is not a numeric field.
    /// </summary>
    public const string Onboarding_StepLabel_Five = "Onboarding_StepLabel_Five";
    public const string Onboarding_StepLabel_Four = "Onboarding_StepLabel_Four";
    public const string Onboarding_StepLabel_One = "Onboarding_StepLabel_One";
    public const string Onboarding_StepLabel_Six = "Onboarding_StepLabel_Six";
    public const string Onboarding_StepLabel_Three = "Onboarding_StepLabel_Three";
    public const string Onboarding_StepLabel_Two = "Onboarding_StepLabel_Two";

    public const string Onboarding_Welcome_Button = "Onboarding_Welcome_Button";
    public const string Onboarding_Welcome_Label = "Onboarding_Welcome_Label";
}
