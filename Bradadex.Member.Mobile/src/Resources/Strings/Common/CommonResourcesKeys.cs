/*
 * Holds the shared string keys used across screens, such as dialog buttons, gender and
 * relationship labels, payment history types, download and error messages, units of time and
 * single symbols. There is one public constant per key, and each is set to its own identifier.
 * Being const, the values are compiled into each use site and can serve in attributes or switch
 * cases. A value is matched exactly as written, so its spelling and casing must stay in step with
 * the resource entry.
 */
namespace Bradadex.Member.Mobile.Resources.Strings.Common;

public static class CommonResourcesKeys
{
    public const string Common_AppReviewServiceErrorMessage = "Common_AppReviewServiceErrorMessage";
    /// <summary>
    /// Single symbols such as the asterisk, dollar sign, dot and period each get their own key,
    /// separate from any wording around them.
    /// </summary>
    public const string Common_Asterisk = "Common_Asterisk";
    public const string Common_Close_Button = "Common_Close_Button";
    public const string Common_ContactUs = "Common_ContactUs";
    public const string Common_DatePicker = "Common_DatePicker";
    public const string Common_Day = "Common_Day";
    public const string Common_Dental = "Common_Dental";
    public const string Common_Dependent = "Common_Dependent";
    /// <summary>
    /// The three document categories are separate keys, and there is no key here for a combined or
    /// unknown category.
    /// </summary>
    public const string Common_DocumentCategory_BillingRelated = "Common_DocumentCategory_BillingRelated";
    public const string Common_DocumentCategory_CareRelated = "Common_DocumentCategory_CareRelated";
    public const string Common_DocumentCategory_PlanRelated = "Common_DocumentCategory_PlanRelated";
    public const string Common_DollarSign = "Common_DollarSign";
    public const string Common_Dot = "Common_Dot";
    public const string Common_DownloadCompletedMessage = "Common_DownloadCompletedMessage";
    public const string Common_DownloadErrorMessage = "Common_DownloadErrorMessage";
    public const string Common_DownloadStartedMessage = "Common_DownloadStartedMessage";
    public const string Common_Empty = "Common_Empty";
    public const string Common_Error_TryAgain = "Common_Error_TryAgain";
    public const string Common_FileUploadCount = "Common_FileUploadCount";
    /// <summary>
    /// The account-type keys (FSA, HRA, HSA) are fully upper-case after the prefix, and the values
    /// match that casing.
    /// </summary>
    public const string Common_FSA = "Common_FSA";
    /// <summary>
    /// Gender has three keys, one of them for no preference.
    /// </summary>
    public const string Common_Gender_Female = "Common_Gender_Female";
    public const string Common_Gender_Male = "Common_Gender_Male";
    public const string Common_Gender_NoPreferences = "Common_Gender_NoPreferences";
    /// <summary>
    /// The generic dialog has four button keys. These are separate from Common_Ok, Common_Yes and
    /// Common_No further down, so changing one set's wording does not change the other's.
    /// </summary>
    public const string Common_GenericDialog_CancelButtonText = "Common_GenericDialog_CancelButtonText";
    public const string Common_GenericDialog_ConfirmButtonText = "Common_GenericDialog_ConfirmButtonText";
    public const string Common_GenericDialog_DismissButtonText = "Common_GenericDialog_DismissButtonText";
    public const string Common_GenericDialog_OkButtonText = "Common_GenericDialog_OkButtonText";
    public const string Common_GetDirections = "Common_GetDirections";
    public const string Common_GettingAccountReady = "Common_GettingAccountReady";
    public const string Common_HRA = "Common_HRA";
    public const string Common_HSA = "Common_HSA";
    public const string Common_In_Network = "Common_In_Network";
    public const string Common_LimitedAccessMessage = "Common_LimitedAccessMessage";
    public const string Common_Loading = "Common_Loading";
    public const string Common_MapDirectionsErrorMessage = "Common_MapDirectionsErrorMessage";
    /// <summary>
    /// There are three media source keys: camera, files and photos.
    /// </summary>
    public const string Common_MediaCamera = "Common_MediaCamera";
    public const string Common_MediaFiles = "Common_MediaFiles";
    public const string Common_MediaPhotos = "Common_MediaPhotos";
    public const string Common_Medical = "Common_Medical";
    public const string Common_MemberOrDependent = "Common_MemberOrDependent";
    public const string Common_Mi_Formatted = "Common_Mi_Formatted";
    public const string Common_Month = "Common_Month";
    /// <summary>
    /// The upper-case BRADADEX is part of this lookup string, so the entry name must use the same
    /// casing.
    /// </summary>
    public const string Common_BRADADEX = "Common_BRADADEX";
    public const string Common_New = "Common_New";
    public const string Common_No = "Common_No";
    /// <summary>
    /// These two error keys keep underscores between words, unlike most keys here, and the values
    /// match exactly.
    /// </summary>
    public const string Common_No_Email_Error = "Common_No_Email_Error";
    public const string Common_No_Phone_Error = "Common_No_Phone_Error";
    public const string Common_Ok = "Common_Ok";
    public const string Common_OneMoment = "Common_OneMoment";
    public const string Common_Out_Of_Network = "Common_Out_Of_Network";
    /// <summary>
    /// Six payment history types are keyed. Adding a type needs both a constant here and a resource
    /// entry.
    /// </summary>
    public const string Common_PaymentHistoryTypes_InsufficientFunds = "Common_PaymentHistoryTypes_InsufficientFunds";
    public const string Common_PaymentHistoryTypes_Payment = "Common_PaymentHistoryTypes_Payment";
    public const string Common_PaymentHistoryTypes_PaymentRefund = "Common_PaymentHistoryTypes_PaymentRefund";
    public const string Common_PaymentHistoryTypes_RefundReversal = "Common_PaymentHistoryTypes_RefundReversal";
    public const string Common_PaymentHistoryTypes_TransferIn = "Common_PaymentHistoryTypes_TransferIn";
    public const string Common_PaymentHistoryTypes_TransferOut = "Common_PaymentHistoryTypes_TransferOut";
    public const string Common_Period = "Common_Period";
    /// <summary>
    /// Singular and plural month texts are separate keys, PerMonth and PerMonths. Nothing here
    /// chooses between them.
    /// </summary>
    public const string Common_PerMonth = "Common_PerMonth";
    public const string Common_PerMonths = "Common_PerMonths";
    public const string Common_Pharmacy = "Common_Pharmacy";
    public const string Common_Profile_And_Settings_Error_Message = "Common_Profile_And_Settings_Error_Message";
    public const string Common_Saving = "Common_Saving";
    public const string Common_ShareContentErrorMessage = "Common_ShareContentErrorMessage";
    public const string Common_Sort = "Common_Sort";
    public const string Common_SortAndFilter = "Common_SortAndFilter";
    /// <summary>
    /// The relationship labels Spouse, Subscriber and Dependent are separate keys from
    /// Common_MemberOrDependent, which is declared above.
    /// </summary>
    public const string Common_Spouse = "Common_Spouse";
    public const string Common_Subscriber = "Common_Subscriber";
    /// <summary>
    /// The stems here differ: SnackBar in the first key, Snack in the second. Both values are
    /// written as they stand.
    /// </summary>
    public const string Common_SuccessSnackBarAlt = "Common_SuccessSnackBarAlt";
    public const string Common_SuccessSnackText = "Common_SuccessSnackText";
    public const string Common_Update = "Common_Update";
    public const string Common_Version = "Common_Version";
    public const string Common_ViewAll = "Common_ViewAll";
    public const string Common_ViewFile = "Common_ViewFile";
    public const string Common_ViewMore = "Common_ViewMore";
    public const string Common_Vision = "Common_Vision";
    public const string Common_Year = "Common_Year";
    public const string Common_Yes = "Common_Yes";
}
