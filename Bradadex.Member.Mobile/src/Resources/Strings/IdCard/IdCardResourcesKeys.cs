/*
 * Holds the keys for the ID card screens, card sharing and missing-card messages as public string
 * constants in a static class. Every key starts with IdCard_, and each value repeats its
 * identifier exactly, so IdCard_Title holds "IdCard_Title".
 */
namespace Bradadex.Member.Mobile.Resources.Strings.IdCard
{
    public static class IdCardResourcesKeys
    {
        public const string IdCard_Delta_Dental = "IdCard_Delta_Dental";
        public const string IdCard_FullScreenPageTitle = "IdCard_FullScreenPageTitle";
        /// <summary>
        /// The future no-card description comes as two separate constants, Line1 and Line2.
        /// </summary>
        public const string IdCard_Future_NoCard_Description_Line1 = "IdCard_Future_NoCard_Description_Line1";
        public const string IdCard_Future_NoCard_Description_Line2 = "IdCard_Future_NoCard_Description_Line2";
        /// <summary>
        /// The Missing_Card_Error_, NoCardsFoundPage_ and NoneFound keys are three separate sets of
        /// values, and nothing here chooses among them.
        /// </summary>
        public const string IdCard_Missing_Card_Error_Header = "IdCard_Missing_Card_Error_Header";
        public const string IdCard_Missing_Card_Error_Subtext = "IdCard_Missing_Card_Error_Subtext";
        public const string IdCard_NoCardsFoundPage_MainErrorMessage = "IdCard_NoCardsFoundPage_MainErrorMessage";
        public const string IdCard_NoCardsFoundPage_SecondaryErrorMessage1 = "IdCard_NoCardsFoundPage_SecondaryErrorMessage1";
        public const string IdCard_NoneFoundPrimary = "IdCard_NoneFoundPrimary";
        public const string IdCard_NoneFoundSecondary = "IdCard_NoneFoundSecondary";
        /// <summary>
        /// The radio button keys come as a Dental and Medical pair. They match the
        /// Template_DentalTitle and Template_MedicalTitle keys below only through their names.
        /// </summary>
        public const string IdCard_RadioButton_Dental = "IdCard_RadioButton_Dental";
        public const string IdCard_RadioButton_Medical = "IdCard_RadioButton_Medical";
        public const string IdCard_Reload_ID_Card = "IdCard_Reload_ID_Card";
        /// <summary>
        /// The Share_ keys cover an error message, a legal disclosure message and a sheet title.
        /// </summary>
        public const string IdCard_Share_ErrorMessage = "IdCard_Share_ErrorMessage";
        public const string IdCard_Share_LegalDisclosureMessage = "IdCard_Share_LegalDisclosureMessage";
        public const string IdCard_Share_SheetTitle = "IdCard_Share_SheetTitle";
        public const string IdCard_Template_DentalTitle = "IdCard_Template_DentalTitle";
        public const string IdCard_Template_GroupNoLabel = "IdCard_Template_GroupNoLabel";
        public const string IdCard_Template_MedicalTitle = "IdCard_Template_MedicalTitle";
        public const string IdCard_Template_MemberIDLabel = "IdCard_Template_MemberIDLabel";
        public const string IdCard_Template_PlanTypeLabel = "IdCard_Template_PlanTypeLabel";
        public const string IdCard_Template_ShareCardButton = "IdCard_Template_ShareCardButton";
        public const string IdCard_ThirdParty_Message = "IdCard_ThirdParty_Message";
        public const string IdCard_Title = "IdCard_Title";
    }
}
