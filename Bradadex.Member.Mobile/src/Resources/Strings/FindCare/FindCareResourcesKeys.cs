/*
 * Holds the find care and doctor search keys as public string constants, and each value spells out
 * its identifier exactly.
 */
namespace Bradadex.Member.Mobile.Resources.Strings.FindCare
{
    public static class FindCareResourcesKeys
    {
        /// <summary>
        /// The bare FindCare key holds just "FindCare", and every other value in this class starts
        /// with that text.
        /// </summary>
        public const string FindCare = "FindCare";
        /// <summary>
        /// The future member error text is stored as numbered line keys, each its own constant,
        /// with no code here joining them.
        /// </summary>
        public const string FindCare_DoctorSearch_FutureMemberErrorLine1 = "FindCare_DoctorSearch_FutureMemberErrorLine1";
        public const string FindCare_DoctorSearch_FutureMemberErrorLine2 = "FindCare_DoctorSearch_FutureMemberErrorLine2";
        public const string FindCare_DoctorSearch_FutureMemberErrorLine3 = "FindCare_DoctorSearch_FutureMemberErrorLine3";
        public const string FindCare_DoctorSearch_FutureMemberErrorLine5 = "FindCare_DoctorSearch_FutureMemberErrorLine5";
        public const string FindCare_DoctorSearch_FutureMemberErrorLine6 = "FindCare_DoctorSearch_FutureMemberErrorLine6";
        public const string FindCare_Loading_Text = "FindCare_Loading_Text";
        public const string FindCare_SearchDoctor_HeaderText = "FindCare_SearchDoctor_HeaderText";
        public const string FindCare_SearchDoctorPage_ByNameType_Text = "FindCare_SearchDoctorPage_ByNameType_Text";
        /// <summary>
        /// FindDoctor_text ends in a lower-case text while its neighbours end in Text, and its
        /// value keeps that casing.
        /// </summary>
        public const string FindCare_SearchDoctorPage_FindDoctor_text = "FindCare_SearchDoctorPage_FindDoctor_text";
        public const string FindCare_SearchDoctorPage_Search_Text = "FindCare_SearchDoctorPage_Search_Text";
    }
}
