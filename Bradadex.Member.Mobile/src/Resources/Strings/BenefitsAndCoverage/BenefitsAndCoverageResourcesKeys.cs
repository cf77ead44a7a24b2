/*
 * Declares a flat list of public string constants for the benefits-and-coverage screens, where
 * each constant's value is spelled exactly like its own identifier. Nothing here runs or holds
 * state: callers use these constants in place of literal strings, so a misspelled identifier fails
 * to compile, where a misspelled literal would still compile. Related entries share name prefixes
 * such as Manage_Dental, NationsBenefitCard_FAQ or NationsPrepaidExpense_Filter, and suffixes like
 * _Desc, _LineN or _PartN split one piece of text across several numbered keys.
 */
namespace Bradadex.Member.Mobile.Resources.Strings.BenefitsAndCoverage;

/// <summary>
/// Being static, the class cannot be instantiated and only groups constants. Because they are
/// const, the C# compiler copies each value into every place that uses it, so a changed value
/// reaches another assembly only when that assembly is rebuilt. The entries run in case-insensitive
/// alphabetical order with underscore ahead of letters: Manage_Spending_Accounts comes before
/// ManageBenefits, and NationsPrepaidExpense_TransactionIdFormatted comes before
/// NationsPrepaidExpenseCard.
/// </summary>
public static class BenefitsAndCoverageResourcesKeys
{
    /// <summary>
    /// Renaming an identifier does not change its value, so the literal must be edited in step to
    /// keep the name-equals-value pattern that every entry here follows. Any string it is matched
    /// against must then be renamed as well.
    /// </summary>
    public const string BenefitsAndCoverage_BenefitsAndCoverage = "BenefitsAndCoverage_BenefitsAndCoverage";
    public const string BenefitsAndCoverage_Coverage_Starts = "BenefitsAndCoverage_Coverage_Starts";
    public const string BenefitsAndCoverage_Dental = "BenefitsAndCoverage_Dental";
    public const string BenefitsAndCoverage_EffectiveDate = "BenefitsAndCoverage_EffectiveDate";
    public const string BenefitsAndCoverage_EmergencyRoom = "BenefitsAndCoverage_EmergencyRoom";
    public const string BenefitsAndCoverage_GroupName = "BenefitsAndCoverage_GroupName";
    public const string BenefitsAndCoverage_Inactive_As_Of = "BenefitsAndCoverage_Inactive_As_Of";
    /// <summary>
    /// The Manage_Dental keys sit in one run because they share that prefix. Allowance, Benefits,
    /// Disclaimer and Note_Text are single keys, while the disclaimer description is split into
    /// numbered parts.
    /// </summary>
    public const string BenefitsAndCoverage_Manage_Dental_Allowance = "BenefitsAndCoverage_Manage_Dental_Allowance";
    public const string BenefitsAndCoverage_Manage_Dental_Benefits = "BenefitsAndCoverage_Manage_Dental_Benefits";
    public const string BenefitsAndCoverage_Manage_Dental_Disclaimer = "BenefitsAndCoverage_Manage_Dental_Disclaimer";
    /// <summary>
    /// The disclaimer description is three separate keys, Part1 to Part3, rather than one, so each
    /// part is fetched on its own. Adding a fourth part means adding a new constant with the next
    /// number, which sorts right after Part3.
    /// </summary>
    public const string BenefitsAndCoverage_Manage_Dental_Disclaimer_Description_Part1 = "BenefitsAndCoverage_Manage_Dental_Disclaimer_Description_Part1";
    public const string BenefitsAndCoverage_Manage_Dental_Disclaimer_Description_Part2 = "BenefitsAndCoverage_Manage_Dental_Disclaimer_Description_Part2";
    public const string BenefitsAndCoverage_Manage_Dental_Disclaimer_Description_Part3 = "BenefitsAndCoverage_Manage_Dental_Disclaimer_Description_Part3";
    public const string BenefitsAndCoverage_Manage_Dental_Note_Text = "BenefitsAndCoverage_Manage_Dental_Note_Text";
    public const string BenefitsAndCoverage_Manage_Spending_Accounts = "BenefitsAndCoverage_Manage_Spending_Accounts";
    public const string BenefitsAndCoverage_ManageBenefits = "BenefitsAndCoverage_ManageBenefits";
    public const string BenefitsAndCoverage_ManageMyPlan = "BenefitsAndCoverage_ManageMyPlan";
    /// <summary>
    /// This key carries a _Title suffix, unlike most headings here such as Medical or Vision, which
    /// are bare words. Medical has both a bare key and a _Title key, declared next to each other.
    /// </summary>
    public const string BenefitsAndCoverage_ManageNationsBenefits_Title = "BenefitsAndCoverage_ManageNationsBenefits_Title";
    public const string BenefitsAndCoverage_Medical = "BenefitsAndCoverage_Medical";
    public const string BenefitsAndCoverage_Medical_Title = "BenefitsAndCoverage_Medical_Title";
    public const string BenefitsAndCoverage_Medical_ViewMemberGuide = "BenefitsAndCoverage_Medical_ViewMemberGuide";
    public const string BenefitsAndCoverage_MyBenefits = "BenefitsAndCoverage_MyBenefits";
    public const string BenefitsAndCoverage_NationsBenefitCard = "BenefitsAndCoverage_NationsBenefitCard";
    public const string BenefitsAndCoverage_NationsBenefitCard_Description = "BenefitsAndCoverage_NationsBenefitCard_Description";
    public const string BenefitsAndCoverage_NationsBenefitCard_DescriptionLink = "BenefitsAndCoverage_NationsBenefitCard_DescriptionLink";
    /// <summary>
    /// The FAQ descriptions are numbered 1 to 12 but compared as text, so 1, 10, 11 and 12 come
    /// before 2. Descriptions 1, 4, 6, 8, 9, 10 and 11 are single keys. The others are split into
    /// _LineN keys, for example Description12 into Line1 and Line2.
    /// </summary>
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Description1 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Description1";
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Description10 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Description10";
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Description11 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Description11";
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Description12_Line1 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Description12_Line1";
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Description12_Line2 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Description12_Line2";
    /// <summary>
    /// Description2 runs over five line keys, Line1 to Line5. Description3 below has four, and
    /// Description5 has eight, so code that joins them must know each count, since no total is
    /// recorded here.
    /// </summary>
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Description2_Line1 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Description2_Line1";
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Description2_Line2 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Description2_Line2";
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Description2_Line3 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Description2_Line3";
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Description2_Line4 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Description2_Line4";
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Description2_Line5 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Description2_Line5";
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Description3_Line1 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Description3_Line1";
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Description3_Line2 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Description3_Line2";
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Description3_Line3 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Description3_Line3";
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Description3_Line4 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Description3_Line4";
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Description4 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Description4";
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Description5_Line1 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Description5_Line1";
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Description5_Line2 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Description5_Line2";
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Description5_Line3 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Description5_Line3";
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Description5_Line4 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Description5_Line4";
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Description5_Line5 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Description5_Line5";
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Description5_Line6 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Description5_Line6";
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Description5_Line7 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Description5_Line7";
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Description5_Line8 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Description5_Line8";
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Description6 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Description6";
    /// <summary>
    /// Description7 is declared both as a single key and as four line keys, Line1 to Line4. The
    /// single key sorts first because it is a prefix of the others. Both forms exist, so removing
    /// either one breaks any caller that names it.
    /// </summary>
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Description7 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Description7";
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Description7_Line1 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Description7_Line1";
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Description7_Line2 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Description7_Line2";
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Description7_Line3 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Description7_Line3";
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Description7_Line4 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Description7_Line4";
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Description8 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Description8";
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Description9 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Description9";
    /// <summary>
    /// Two disclaimer keys follow the descriptions. They sort after them because "Di" in Disclaimer
    /// follows "De" in Description.
    /// </summary>
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Disclaimer1 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Disclaimer1";
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Disclaimer2 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Disclaimer2";
    /// <summary>
    /// Twelve title keys, 1 to 12, line up by number with the twelve description numbers above.
    /// They use the same text ordering: Title1, Title10, Title11, Title12, then Title2 to Title9.
    /// </summary>
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Title1 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Title1";
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Title10 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Title10";
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Title11 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Title11";
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Title12 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Title12";
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Title2 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Title2";
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Title3 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Title3";
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Title4 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Title4";
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Title5 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Title5";
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Title6 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Title6";
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Title7 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Title7";
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Title8 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Title8";
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQ_Title9 = "BenefitsAndCoverage_NationsBenefitCard_FAQ_Title9";
    /// <summary>
    /// FAQs differs from the FAQ_ prefix by one letter. It lands after Title9 because underscore
    /// sorts ahead of "s".
    /// </summary>
    public const string BenefitsAndCoverage_NationsBenefitCard_FAQs = "BenefitsAndCoverage_NationsBenefitCard_FAQs";
    /// <summary>
    /// CheckProductEligibility, FindStores and ReplaceCard each come as a pair: a bare key plus one
    /// with a _Desc suffix. The suffixed key directly follows its partner in the sorted order.
    /// </summary>
    public const string BenefitsAndCoverage_NationsBenefits_CheckProductEligibility = "BenefitsAndCoverage_NationsBenefits_CheckProductEligibility";
    public const string BenefitsAndCoverage_NationsBenefits_CheckProductEligibility_Desc = "BenefitsAndCoverage_NationsBenefits_CheckProductEligibility_Desc";
    public const string BenefitsAndCoverage_NationsBenefits_FindStores = "BenefitsAndCoverage_NationsBenefits_FindStores";
    public const string BenefitsAndCoverage_NationsBenefits_FindStores_Desc = "BenefitsAndCoverage_NationsBenefits_FindStores_Desc";
    public const string BenefitsAndCoverage_NationsBenefits_IntroText = "BenefitsAndCoverage_NationsBenefits_IntroText";
    public const string BenefitsAndCoverage_NationsBenefits_ReplaceCard = "BenefitsAndCoverage_NationsBenefits_ReplaceCard";
    public const string BenefitsAndCoverage_NationsBenefits_ReplaceCard_Desc = "BenefitsAndCoverage_NationsBenefits_ReplaceCard_Desc";
    /// <summary>
    /// SSO_Loading_Text mixes underscores into a phrase, while the similar
    /// SpendingAccountsLoadingText further down does not. The two spellings are distinct keys and
    /// must be matched exactly as written.
    /// </summary>
    public const string BenefitsAndCoverage_NationsBenefits_SSO_Loading_Text = "BenefitsAndCoverage_NationsBenefits_SSO_Loading_Text";
    public const string BenefitsAndCoverage_NationsBenefits_Subheading = "BenefitsAndCoverage_NationsBenefits_Subheading";
    /// <summary>
    /// The NationsPrepaidExpense entries form the largest group. Approved, BenefitLoad, Declined
    /// and Reversal are scattered through it by alphabetical order rather than kept together.
    /// </summary>
    public const string BenefitsAndCoverage_NationsPrepaidExpense_Approved = "BenefitsAndCoverage_NationsPrepaidExpense_Approved";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_BenefitLoad = "BenefitsAndCoverage_NationsPrepaidExpense_BenefitLoad";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_Declined = "BenefitsAndCoverage_NationsPrepaidExpense_Declined";
    /// <summary>
    /// Dental, Grocery and OTC each have four keys: a bare key plus _Answer, _Question and _Title.
    /// Because of the alphabetical order, the three sets are spread out, at Dental here, Grocery
    /// further down and OTC after OfTotalBalance.
    /// </summary>
    public const string BenefitsAndCoverage_NationsPrepaidExpense_Dental = "BenefitsAndCoverage_NationsPrepaidExpense_Dental";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_Dental_Answer = "BenefitsAndCoverage_NationsPrepaidExpense_Dental_Answer";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_Dental_Question = "BenefitsAndCoverage_NationsPrepaidExpense_Dental_Question";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_Dental_Title = "BenefitsAndCoverage_NationsPrepaidExpense_Dental_Title";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_ExpiresOn = "BenefitsAndCoverage_NationsPrepaidExpense_ExpiresOn";
    /// <summary>
    /// The bare Filter key and Filter_Apply_Changes come before the Filter_by_ entries, and
    /// Filter_Reset closes the run. This follows case-insensitive order, A before b before R.
    /// </summary>
    public const string BenefitsAndCoverage_NationsPrepaidExpense_Filter = "BenefitsAndCoverage_NationsPrepaidExpense_Filter";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_Filter_Apply_Changes = "BenefitsAndCoverage_NationsPrepaidExpense_Filter_Apply_Changes";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_Filter_by_Current_Month = "BenefitsAndCoverage_NationsPrepaidExpense_Filter_by_Current_Month";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_Filter_by_Current_Plan_Year = "BenefitsAndCoverage_NationsPrepaidExpense_Filter_by_Current_Plan_Year";
    /// <summary>
    /// The custom-range keys come as a base key, start and end date keys, an invalid-date key, and
    /// two ordering keys, End_Before_Start and Start_After_End. The two ordering keys are separate,
    /// so the pair describes one range condition from either side.
    /// </summary>
    public const string BenefitsAndCoverage_NationsPrepaidExpense_Filter_by_Custom = "BenefitsAndCoverage_NationsPrepaidExpense_Filter_by_Custom";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_Filter_by_Custom_End_Before_Start = "BenefitsAndCoverage_NationsPrepaidExpense_Filter_by_Custom_End_Before_Start";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_Filter_by_Custom_End_Date = "BenefitsAndCoverage_NationsPrepaidExpense_Filter_by_Custom_End_Date";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_Filter_by_Custom_Invalid_Date = "BenefitsAndCoverage_NationsPrepaidExpense_Filter_by_Custom_Invalid_Date";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_Filter_by_Custom_Start_After_End = "BenefitsAndCoverage_NationsPrepaidExpense_Filter_by_Custom_Start_After_End";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_Filter_by_Custom_Start_Date = "BenefitsAndCoverage_NationsPrepaidExpense_Filter_by_Custom_Start_Date";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_Filter_by_Date = "BenefitsAndCoverage_NationsPrepaidExpense_Filter_by_Date";
    /// <summary>
    /// The past-day options compare as text, so Past_30_Days sorts before Past_7_Days, and
    /// Past_90_Days comes last. Adding a Past_14 key would place it before Past_30.
    /// </summary>
    public const string BenefitsAndCoverage_NationsPrepaidExpense_Filter_by_Past_30_Days = "BenefitsAndCoverage_NationsPrepaidExpense_Filter_by_Past_30_Days";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_Filter_by_Past_7_Days = "BenefitsAndCoverage_NationsPrepaidExpense_Filter_by_Past_7_Days";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_Filter_by_Past_90_Days = "BenefitsAndCoverage_NationsPrepaidExpense_Filter_by_Past_90_Days";
    /// <summary>
    /// The purse filter has a bare key and three options: All, Dental and OTC. Dental and OTC match
    /// the question groups of the same names. No Grocery purse option is declared, although a
    /// Grocery question group exists.
    /// </summary>
    public const string BenefitsAndCoverage_NationsPrepaidExpense_Filter_by_Purse = "BenefitsAndCoverage_NationsPrepaidExpense_Filter_by_Purse";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_Filter_by_Purse_All = "BenefitsAndCoverage_NationsPrepaidExpense_Filter_by_Purse_All";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_Filter_by_Purse_Dental = "BenefitsAndCoverage_NationsPrepaidExpense_Filter_by_Purse_Dental";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_Filter_by_Purse_OTC = "BenefitsAndCoverage_NationsPrepaidExpense_Filter_by_Purse_OTC";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_Filter_Reset = "BenefitsAndCoverage_NationsPrepaidExpense_Filter_Reset";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_Grocery = "BenefitsAndCoverage_NationsPrepaidExpense_Grocery";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_Grocery_Answer = "BenefitsAndCoverage_NationsPrepaidExpense_Grocery_Answer";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_Grocery_Question = "BenefitsAndCoverage_NationsPrepaidExpense_Grocery_Question";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_Grocery_Title = "BenefitsAndCoverage_NationsPrepaidExpense_Grocery_Title";
    /// <summary>
    /// GroceryOTCUtilities_Title comes after Grocery_Title because underscore sorts ahead of the
    /// "O" that continues the longer name.
    /// </summary>
    public const string BenefitsAndCoverage_NationsPrepaidExpense_GroceryOTCUtilities_Title = "BenefitsAndCoverage_NationsPrepaidExpense_GroceryOTCUtilities_Title";
    /// <summary>
    /// Month and Monthly, like Quarter and Quarterly below, are separate keys that differ only by a
    /// suffix. Each shorter name sorts first because it is a prefix of the longer one.
    /// </summary>
    public const string BenefitsAndCoverage_NationsPrepaidExpense_Month = "BenefitsAndCoverage_NationsPrepaidExpense_Month";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_Monthly = "BenefitsAndCoverage_NationsPrepaidExpense_Monthly";
    /// <summary>
    /// MyPurseBalance and MyPurseBalances differ only by a trailing "s". Both are declared, so a
    /// caller picks the singular or plural form by choosing the constant.
    /// </summary>
    public const string BenefitsAndCoverage_NationsPrepaidExpense_MyPurseBalance = "BenefitsAndCoverage_NationsPrepaidExpense_MyPurseBalance";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_MyPurseBalances = "BenefitsAndCoverage_NationsPrepaidExpense_MyPurseBalances";
    /// <summary>
    /// The link text is split into three numbered keys, Text1 to Text3. The separate _Button key
    /// sorts after them because "NationsBenefitL" precedes "NationsBenefits" alphabetically.
    /// </summary>
    public const string BenefitsAndCoverage_NationsPrepaidExpense_NationsBenefitLink_Text1 = "BenefitsAndCoverage_NationsPrepaidExpense_NationsBenefitLink_Text1";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_NationsBenefitLink_Text2 = "BenefitsAndCoverage_NationsPrepaidExpense_NationsBenefitLink_Text2";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_NationsBenefitLink_Text3 = "BenefitsAndCoverage_NationsPrepaidExpense_NationsBenefitLink_Text3";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_NationsBenefits_Button = "BenefitsAndCoverage_NationsPrepaidExpense_NationsBenefits_Button";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_OfTotalBalance = "BenefitsAndCoverage_NationsPrepaidExpense_OfTotalBalance";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_OTC = "BenefitsAndCoverage_NationsPrepaidExpense_OTC";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_OTC_Answer = "BenefitsAndCoverage_NationsPrepaidExpense_OTC_Answer";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_OTC_Question = "BenefitsAndCoverage_NationsPrepaidExpense_OTC_Question";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_OTC_Title = "BenefitsAndCoverage_NationsPrepaidExpense_OTC_Title";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_Quarter = "BenefitsAndCoverage_NationsPrepaidExpense_Quarter";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_Quarterly = "BenefitsAndCoverage_NationsPrepaidExpense_Quarterly";
    /// <summary>
    /// RecentTransactions has a bare key, a two-line description and an EmptyText key. The order is
    /// Description_Line1, Description_Line2, then EmptyText, as "D" precedes "E".
    /// </summary>
    public const string BenefitsAndCoverage_NationsPrepaidExpense_RecentTransactions = "BenefitsAndCoverage_NationsPrepaidExpense_RecentTransactions";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_RecentTransactions_Description_Line1 = "BenefitsAndCoverage_NationsPrepaidExpense_RecentTransactions_Description_Line1";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_RecentTransactions_Description_Line2 = "BenefitsAndCoverage_NationsPrepaidExpense_RecentTransactions_Description_Line2";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_RecentTransactions_EmptyText = "BenefitsAndCoverage_NationsPrepaidExpense_RecentTransactions_EmptyText";
    /// <summary>
    /// Remaining, Reversal, Spent and TotalBalance sit between the transaction keys in alphabetical
    /// order. Reversal_Tooltip directly follows Reversal because the shorter name is its prefix.
    /// </summary>
    public const string BenefitsAndCoverage_NationsPrepaidExpense_Remaining = "BenefitsAndCoverage_NationsPrepaidExpense_Remaining";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_Reversal = "BenefitsAndCoverage_NationsPrepaidExpense_Reversal";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_Reversal_Tooltip = "BenefitsAndCoverage_NationsPrepaidExpense_Reversal_Tooltip";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_Spent = "BenefitsAndCoverage_NationsPrepaidExpense_Spent";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_TotalBalance = "BenefitsAndCoverage_NationsPrepaidExpense_TotalBalance";
    public const string BenefitsAndCoverage_NationsPrepaidExpense_TransactionIdFormatted = "BenefitsAndCoverage_NationsPrepaidExpense_TransactionIdFormatted";
    /// <summary>
    /// This card key closes the NationsPrepaidExpense entries. It sorts after every
    /// NationsPrepaidExpense_ key because underscore ranks ahead of "C".
    /// </summary>
    public const string BenefitsAndCoverage_NationsPrepaidExpenseCard = "BenefitsAndCoverage_NationsPrepaidExpenseCard";
    public const string BenefitsAndCoverage_OrderApplied = "BenefitsAndCoverage_OrderApplied";
    public const string BenefitsAndCoverage_OtherInsurance = "BenefitsAndCoverage_OtherInsurance";
    /// <summary>
    /// NoOtherInsurance extends the OtherInsurance key with one suffix and directly follows it.
    /// </summary>
    public const string BenefitsAndCoverage_OtherInsurance_NoOtherInsurance = "BenefitsAndCoverage_OtherInsurance_NoOtherInsurance";
    public const string BenefitsAndCoverage_PCPRequired = "BenefitsAndCoverage_PCPRequired";
    public const string BenefitsAndCoverage_Pharmacy = "BenefitsAndCoverage_Pharmacy";
    public const string BenefitsAndCoverage_PharmacyButtonText = "BenefitsAndCoverage_PharmacyButtonText";
    /// <summary>
    /// Pill_Active_Text sorts between PharmacyButtonText and PlanAndBenefitInfo, since "Ph" &lt;
    /// "Pi" &lt; "Pl".
    /// </summary>
    public const string BenefitsAndCoverage_Pill_Active_Text = "BenefitsAndCoverage_Pill_Active_Text";
    public const string BenefitsAndCoverage_PlanAndBenefitInfo = "BenefitsAndCoverage_PlanAndBenefitInfo";
    public const string BenefitsAndCoverage_PlanType = "BenefitsAndCoverage_PlanType";
    public const string BenefitsAndCoverage_PlanYear = "BenefitsAndCoverage_PlanYear";
    public const string BenefitsAndCoverage_PrimaryCare = "BenefitsAndCoverage_PrimaryCare";
    public const string BenefitsAndCoverage_Specialist = "BenefitsAndCoverage_Specialist";
    /// <summary>
    /// The NotRegistered text comes in three pieces named AfterEmail, BeforePhone and Or. The
    /// suffixes name a position relative to an email and a phone number, not a reading order, so
    /// the keys appear here in alphabetical order only.
    /// </summary>
    public const string BenefitsAndCoverage_SpendingAccount_NotRegistered_AfterEmail = "BenefitsAndCoverage_SpendingAccount_NotRegistered_AfterEmail";
    public const string BenefitsAndCoverage_SpendingAccount_NotRegistered_BeforePhone = "BenefitsAndCoverage_SpendingAccount_NotRegistered_BeforePhone";
    public const string BenefitsAndCoverage_SpendingAccount_NotRegistered_Or = "BenefitsAndCoverage_SpendingAccount_NotRegistered_Or";
    public const string BenefitsAndCoverage_SpendingAccount_SignIn_1 = "BenefitsAndCoverage_SpendingAccount_SignIn_1";
    public const string BenefitsAndCoverage_SpendingAccount_SingIn_2 = "BenefitsAndCoverage_SpendingAccount_SingIn_2";
    /// <summary>
    /// SpendingAccounts follows the SpendingAccount_ keys because underscore sorts ahead of "s".
    /// SpendingAccountsLoadingText follows it because the shorter name is its prefix.
    /// </summary>
    public const string BenefitsAndCoverage_SpendingAccounts = "BenefitsAndCoverage_SpendingAccounts";
    public const string BenefitsAndCoverage_SpendingAccountsLoadingText = "BenefitsAndCoverage_SpendingAccountsLoadingText";
    /// <summary>
    /// Unavailable is a single key with no area prefix beyond the shared one, placed between
    /// SpendingAccountsLoadingText and UrgentCare by alphabetical order.
    /// </summary>
    public const string BenefitsAndCoverage_Unavailable = "BenefitsAndCoverage_Unavailable";
    public const string BenefitsAndCoverage_UrgentCare = "BenefitsAndCoverage_UrgentCare";
    /// <summary>
    /// Vision is the last entry. A new key goes at its alphabetical position with its value spelled
    /// like its identifier, so one starting with a letter after V would follow this line.
    /// </summary>
    public const string BenefitsAndCoverage_Vision = "BenefitsAndCoverage_Vision";
}
