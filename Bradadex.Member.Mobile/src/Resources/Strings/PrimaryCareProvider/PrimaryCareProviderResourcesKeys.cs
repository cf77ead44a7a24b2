/*
 * Supplies the primary care provider area with compile-time string keys, one public const per key,
 * each set through nameof so that its value is exactly its own identifier. Because the class is
 * static and holds only constants, code reaches a key as
 * PrimaryCareProviderResourcesKeys.PrimaryCareProvider_About and gets the text
 * "PrimaryCareProvider_About". No instance, initialization order or shared mutable state is
 * involved. Adding a key is one new line of the same shape, and renaming an identifier renames its
 * value in the same step.
 */
namespace Bradadex.Member.Mobile.Resources.Strings.PrimaryCareProvider;

// do not change these to be vals or readonly... it must be constant for the attributes
public static class PrimaryCareProviderResourcesKeys
{
    /// <summary>
    /// nameof is evaluated by the compiler, so this line costs nothing at run time and the value
    /// cannot drift from the identifier: it is always "PrimaryCareProvider_About". A hand-typed
    /// string literal would let the two diverge silently.
    /// </summary>
    public const string PrimaryCareProvider_About = nameof(PrimaryCareProvider_About);
    public const string PrimaryCareProvider_AcceptingNewPatients = nameof(PrimaryCareProvider_AcceptingNewPatients);
    public const string PrimaryCareProvider_Address = nameof(PrimaryCareProvider_Address);
    public const string PrimaryCareProvider_Apply = nameof(PrimaryCareProvider_Apply);
    public const string PrimaryCareProvider_CallOffice = nameof(PrimaryCareProvider_CallOffice);
    /// <summary>
    /// nameof returns the whole identifier, underscores included, so this value is
    /// "PrimaryCareProvider_Cancel_ButtonText". Nothing splits the name at underscores or strips
    /// the prefix.
    /// </summary>
    public const string PrimaryCareProvider_Cancel_ButtonText = nameof(PrimaryCareProvider_Cancel_ButtonText);
    public const string PrimaryCareProvider_City = nameof(PrimaryCareProvider_City);
    public const string PrimaryCareProvider_ClearAll = nameof(PrimaryCareProvider_ClearAll);
    public const string PrimaryCareProvider_ConfirmChanges_ButtonText = nameof(PrimaryCareProvider_ConfirmChanges_ButtonText);
    public const string PrimaryCareProvider_ConfirmSelection = nameof(PrimaryCareProvider_ConfirmSelection);
    public const string PrimaryCareProvider_ConfirmSelectionFor = nameof(PrimaryCareProvider_ConfirmSelectionFor);
    public const string PrimaryCareProvider_County = nameof(PrimaryCareProvider_County);
    public const string PrimaryCareProvider_CurrentPlan = nameof(PrimaryCareProvider_CurrentPlan);
    public const string PrimaryCareProvider_Disclaimer = nameof(PrimaryCareProvider_Disclaimer);
    public const string PrimaryCareProvider_EffectiveDate = nameof(PrimaryCareProvider_EffectiveDate);
    public const string PrimaryCareProvider_EmailCopyOfSelection = nameof(PrimaryCareProvider_EmailCopyOfSelection);
    public const string PrimaryCareProvider_Empty_Message = nameof(PrimaryCareProvider_Empty_Message);
    public const string PrimaryCareProvider_FilterBy = nameof(PrimaryCareProvider_FilterBy);
    public const string PrimaryCareProvider_FirstName = nameof(PrimaryCareProvider_FirstName);
    public const string PrimaryCareProvider_FuturePlan = nameof(PrimaryCareProvider_FuturePlan);
    public const string PrimaryCareProvider_Gender = nameof(PrimaryCareProvider_Gender);
    public const string PrimaryCareProvider_InNetworkResults = nameof(PrimaryCareProvider_InNetworkResults);
    public const string PrimaryCareProvider_Language_NoPreference = nameof(PrimaryCareProvider_Language_NoPreference);
    public const string PrimaryCareProvider_LanguageSpoken = nameof(PrimaryCareProvider_LanguageSpoken);
    public const string PrimaryCareProvider_LanguagesSpoken = nameof(PrimaryCareProvider_LanguagesSpoken);
    public const string PrimaryCareProvider_LastName = nameof(PrimaryCareProvider_LastName);
    public const string PrimaryCareProvider_Location = nameof(PrimaryCareProvider_Location);
    public const string PrimaryCareProvider_Member_Disclaimer = nameof(PrimaryCareProvider_Member_Disclaimer);
    public const string PrimaryCareProvider_Member_Section_SubTitle = nameof(PrimaryCareProvider_Member_Section_SubTitle);
    public const string PrimaryCareProvider_MileRadius = nameof(PrimaryCareProvider_MileRadius);
    /// <summary>
    /// The value holds no placeholders of its own, only the text
    /// "PrimaryCareProvider_MilesFormatted". Whatever the name suggests about formatting applies to
    /// text obtained with this key elsewhere, not to the key.
    /// </summary>
    public const string PrimaryCareProvider_MilesFormatted = nameof(PrimaryCareProvider_MilesFormatted);
    public const string PrimaryCareProvider_NewSelection = nameof(PrimaryCareProvider_NewSelection);
    public const string PrimaryCareProvider_NotWhatLookingFor = nameof(PrimaryCareProvider_NotWhatLookingFor);
    public const string PrimaryCareProvider_PageTitle = nameof(PrimaryCareProvider_PageTitle);
    public const string PrimaryCareProvider_PhoneNumber = nameof(PrimaryCareProvider_PhoneNumber);
    public const string PrimaryCareProvider_ProviderFirstName = nameof(PrimaryCareProvider_ProviderFirstName);
    public const string PrimaryCareProvider_ProviderLastName = nameof(PrimaryCareProvider_ProviderLastName);
    /// <summary>
    /// Values mirror names, and C# forbids two members of one class with the same name, so no two
    /// keys in this class can collide. A duplicate would be a compile error rather than two lookups
    /// sharing one entry.
    /// </summary>
    public const string PrimaryCareProvider_ProviderLastName_Error_Required = nameof(PrimaryCareProvider_ProviderLastName_Error_Required);
    public const string PrimaryCareProvider_RefineDistance = nameof(PrimaryCareProvider_RefineDistance);
    public const string PrimaryCareProvider_RefineFilters = nameof(PrimaryCareProvider_RefineFilters);
    public const string PrimaryCareProvider_Search_ButtonText = nameof(PrimaryCareProvider_Search_ButtonText);
    public const string PrimaryCareProvider_SearchBy = nameof(PrimaryCareProvider_SearchBy);
    public const string PrimaryCareProvider_Select = nameof(PrimaryCareProvider_Select);
    public const string PrimaryCareProvider_Select_PCP = nameof(PrimaryCareProvider_Select_PCP);
    public const string PrimaryCareProvider_SortFilter = nameof(PrimaryCareProvider_SortFilter);
    public const string PrimaryCareProvider_State = nameof(PrimaryCareProvider_State);
    public const string PrimaryCareProvider_Title = nameof(PrimaryCareProvider_Title);
    public const string PrimaryCareProvider_VerifyEffectiveDateText = nameof(PrimaryCareProvider_VerifyEffectiveDateText);
    public const string PrimaryCareProvider_View_Dependent = nameof(PrimaryCareProvider_View_Dependent);
    public const string PrimaryCareProvider_ZipCode = nameof(PrimaryCareProvider_ZipCode);
    /// <summary>
    /// Consumers of a const have its value copied into their own compiled code. After changing or
    /// removing this line, every assembly that uses it must be rebuilt to see the change.
    /// </summary>
    public const string PrimaryCareProvider_ZipCodeFormatted = nameof(PrimaryCareProvider_ZipCodeFormatted);

}
