/*
 * Holds the string keys for the dental benefits and find-a-dentist screens: bullet points, FAQ
 * titles and descriptions, and header texts. The FAQ and header keys come in a plain set and a
 * Commercial set, and each set is looked up by its own keys. Each public constant's value equals
 * its own name and is compiled into every use site, so spelling must match the entries exactly.
 */
namespace Bradadex.Member.Mobile.Resources.Strings.Dashboard.Dental;

public static class DentalResourcesKeys
{
    public const string Dental_BenefitsAndCoverage_Title = "Dental_BenefitsAndCoverage_Title";
    public const string Dental_Claims_Title_Text = "Dental_Claims_Title_Text";
    /// <summary>
    /// The two bullet points and their title are three separate keys. A third bullet needs a new
    /// constant and entry.
    /// </summary>
    public const string Dental_FindDentist_Bullets_Point_One = "Dental_FindDentist_Bullets_Point_One";
    public const string Dental_FindDentist_Bullets_Point_Two = "Dental_FindDentist_Bullets_Point_Two";
    public const string Dental_FindDentist_Bullets_Title = "Dental_FindDentist_Bullets_Title";
    public const string Dental_FindDentist_FAQ = "Dental_FindDentist_FAQ";
    /// <summary>
    /// The Commercial FAQ has three titles and three descriptions. Description3 is split into three
    /// line keys instead of one.
    /// </summary>
    public const string Dental_FindDentist_FAQ_Commercial_Description1 = "Dental_FindDentist_FAQ_Commercial_Description1";
    public const string Dental_FindDentist_FAQ_Commercial_Description2 = "Dental_FindDentist_FAQ_Commercial_Description2";
    public const string Dental_FindDentist_FAQ_Commercial_Description3_Line1 = "Dental_FindDentist_FAQ_Commercial_Description3_Line1";
    public const string Dental_FindDentist_FAQ_Commercial_Description3_Line2 = "Dental_FindDentist_FAQ_Commercial_Description3_Line2";
    public const string Dental_FindDentist_FAQ_Commercial_Description3_Line3 = "Dental_FindDentist_FAQ_Commercial_Description3_Line3";
    public const string Dental_FindDentist_FAQ_Commercial_Title1 = "Dental_FindDentist_FAQ_Commercial_Title1";
    public const string Dental_FindDentist_FAQ_Commercial_Title2 = "Dental_FindDentist_FAQ_Commercial_Title2";
    public const string Dental_FindDentist_FAQ_Commercial_Title3 = "Dental_FindDentist_FAQ_Commercial_Title3";
    /// <summary>
    /// The plain FAQ has four titles. Descriptions 1 to 3 are single keys, while Description4 is
    /// split into six line keys, Line1 to Line6.
    /// </summary>
    public const string Dental_FindDentist_FAQ_Description1 = "Dental_FindDentist_FAQ_Description1";
    public const string Dental_FindDentist_FAQ_Description2 = "Dental_FindDentist_FAQ_Description2";
    public const string Dental_FindDentist_FAQ_Description3 = "Dental_FindDentist_FAQ_Description3";
    public const string Dental_FindDentist_FAQ_Description4_Line1 = "Dental_FindDentist_FAQ_Description4_Line1";
    public const string Dental_FindDentist_FAQ_Description4_Line2 = "Dental_FindDentist_FAQ_Description4_Line2";
    public const string Dental_FindDentist_FAQ_Description4_Line3 = "Dental_FindDentist_FAQ_Description4_Line3";
    public const string Dental_FindDentist_FAQ_Description4_Line4 = "Dental_FindDentist_FAQ_Description4_Line4";
    public const string Dental_FindDentist_FAQ_Description4_Line5 = "Dental_FindDentist_FAQ_Description4_Line5";
    public const string Dental_FindDentist_FAQ_Description4_Line6 = "Dental_FindDentist_FAQ_Description4_Line6";
    public const string Dental_FindDentist_FAQ_Title1 = "Dental_FindDentist_FAQ_Title1";
    public const string Dental_FindDentist_FAQ_Title2 = "Dental_FindDentist_FAQ_Title2";
    public const string Dental_FindDentist_FAQ_Title3 = "Dental_FindDentist_FAQ_Title3";
    public const string Dental_FindDentist_FAQ_Title4 = "Dental_FindDentist_FAQ_Title4";
    /// <summary>
    /// Each header set, Commercial and plain, has its own Description, SubTitle and Title key.
    /// </summary>
    public const string Dental_FindDentist_Header_Commercial_Description = "Dental_FindDentist_Header_Commercial_Description";
    public const string Dental_FindDentist_Header_Commercial_SubTitle = "Dental_FindDentist_Header_Commercial_SubTitle";
    public const string Dental_FindDentist_Header_Commercial_Title = "Dental_FindDentist_Header_Commercial_Title";
    public const string Dental_FindDentist_Header_Description = "Dental_FindDentist_Header_Description";
    public const string Dental_FindDentist_Header_SubTitle = "Dental_FindDentist_Header_SubTitle";
    public const string Dental_FindDentist_Header_Title = "Dental_FindDentist_Header_Title";
    public const string Dental_FindDentist_Title = "Dental_FindDentist_Title";
}
