/*
 * Holds the secure messaging area's keys as public constants of a static class, each valued
 * through nameof so the text equals the identifier; for example, SecureMessaging_Send is
 * "SecureMessaging_Send". Going by their names, they span the inbox and archive tabs, bulk star
 * and archive actions, sort and filter choices, attachments and the new message page. The class
 * keeps no state and runs no code. It only turns each member access into a fixed string known at
 * compile time.
 */
namespace Bradadex.Member.Mobile.Resources.Strings.SecureMessaging;

// do not change these to be vals or readonly... it must be constant for the attributes
public static class SecureMessagingResourcesKeys
{
    /// <summary>
    /// Whether the compiler binds the nameof argument to this constant or to the namespace segment
    /// of the same name, the result is the text "SecureMessaging". Unlike every other key here, it
    /// has no underscore and suffix.
    /// </summary>
    public const string SecureMessaging = nameof(SecureMessaging);
    public const string SecureMessaging_Archieve_NoMessage_Text = nameof(SecureMessaging_Archieve_NoMessage_Text);
    public const string SecureMessaging_ArchivedTab_Title = nameof(SecureMessaging_ArchivedTab_Title);
    public const string SecureMessaging_AttachmentControlMalwareBottomTextLine1 = nameof(SecureMessaging_AttachmentControlMalwareBottomTextLine1);
    public const string SecureMessaging_AttachmentControlMalwareBottomTextLine2 = nameof(SecureMessaging_AttachmentControlMalwareBottomTextLine2);
    public const string SecureMessaging_AttachmentsText = nameof(SecureMessaging_AttachmentsText);
    public const string SecureMessaging_Benefits_Question_Placeholder = nameof(SecureMessaging_Benefits_Question_Placeholder);
    public const string SecureMessaging_CancelUploadButton = nameof(SecureMessaging_CancelUploadButton);
    /// <summary>
    /// The digit is part of the identifier and thus of the value, "SecureMessaging_CountOf5". This
    /// class sets no count or limit; it only names a key.
    /// </summary>
    public const string SecureMessaging_CountOf5 = nameof(SecureMessaging_CountOf5);
    public const string SecureMessaging_FileLimitExceed_Message = nameof(SecureMessaging_FileLimitExceed_Message);
    public const string SecureMessaging_FooterDiscard = nameof(SecureMessaging_FooterDiscard);
    public const string SecureMessaging_FooterHideAttachments = nameof(SecureMessaging_FooterHideAttachments);
    public const string SecureMessaging_FooterReply = nameof(SecureMessaging_FooterReply);
    public const string SecureMessaging_FooterUpload = nameof(SecureMessaging_FooterUpload);
    public const string SecureMessaging_FooterViewAttachments = nameof(SecureMessaging_FooterViewAttachments);
    public const string SecureMessaging_Inbox_ArchiveApiError_Snackbar_Text = nameof(SecureMessaging_Inbox_ArchiveApiError_Snackbar_Text);
    public const string SecureMessaging_Inbox_Expiring = nameof(SecureMessaging_Inbox_Expiring);
    public const string SecureMessaging_Inbox_NoMessage_Text = nameof(SecureMessaging_Inbox_NoMessage_Text);
    public const string SecureMessaging_InboxEmptyTab_Title = nameof(SecureMessaging_InboxEmptyTab_Title);
    public const string SecureMessaging_InboxPage_ApiErrorMessage = nameof(SecureMessaging_InboxPage_ApiErrorMessage);
    public const string SecureMessaging_InboxPage_ArchiveErrorMessage = nameof(SecureMessaging_InboxPage_ArchiveErrorMessage);
    public const string SecureMessaging_InboxPage_ArchiveSuccessMessage = nameof(SecureMessaging_InboxPage_ArchiveSuccessMessage);
    /// <summary>
    /// The bulk keys come in pairs, a short one and one ending in Text, and each of the eight has
    /// its own value.
    /// </summary>
    public const string SecureMessaging_InboxPage_BulkArchiving = nameof(SecureMessaging_InboxPage_BulkArchiving);
    public const string SecureMessaging_InboxPage_BulkArchivingText = nameof(SecureMessaging_InboxPage_BulkArchivingText);
    public const string SecureMessaging_InboxPage_BulkStarring = nameof(SecureMessaging_InboxPage_BulkStarring);
    public const string SecureMessaging_InboxPage_BulkStarringText = nameof(SecureMessaging_InboxPage_BulkStarringText);
    public const string SecureMessaging_InboxPage_BulkUnarchiving = nameof(SecureMessaging_InboxPage_BulkUnarchiving);
    public const string SecureMessaging_InboxPage_BulkUnarchivingText = nameof(SecureMessaging_InboxPage_BulkUnarchivingText);
    public const string SecureMessaging_InboxPage_BulkUnstarring = nameof(SecureMessaging_InboxPage_BulkUnstarring);
    public const string SecureMessaging_InboxPage_BulkUnstarringText = nameof(SecureMessaging_InboxPage_BulkUnstarringText);
    public const string SecureMessaging_InboxPage_CancelButtonText = nameof(SecureMessaging_InboxPage_CancelButtonText);
    public const string SecureMessaging_InboxPage_EditButtonText = nameof(SecureMessaging_InboxPage_EditButtonText);
    public const string SecureMessaging_InboxPage_Message_UnarchiveSuccess = nameof(SecureMessaging_InboxPage_Message_UnarchiveSuccess);
    /// <summary>
    /// SecureMessaging_InboxPage_Messages_Unstar and SecureMessaging_InboxPage_UnstarMessage are
    /// distinct keys with distinct values, as is SecureMessaging_Message_Unstar below. Similar
    /// wording in names does not make them aliases.
    /// </summary>
    public const string SecureMessaging_InboxPage_Messages_Unstar = nameof(SecureMessaging_InboxPage_Messages_Unstar);
    public const string SecureMessaging_InboxPage_ServerApiErrorMessage = nameof(SecureMessaging_InboxPage_ServerApiErrorMessage);
    public const string SecureMessaging_InboxPage_StarErrorMessage = nameof(SecureMessaging_InboxPage_StarErrorMessage);
    public const string SecureMessaging_InboxPage_StarMessage = nameof(SecureMessaging_InboxPage_StarMessage);
    public const string SecureMessaging_InboxPage_TitleText = nameof(SecureMessaging_InboxPage_TitleText);
    public const string SecureMessaging_InboxPage_UnarchiveErrorMessage = nameof(SecureMessaging_InboxPage_UnarchiveErrorMessage);
    public const string SecureMessaging_InboxPage_UnarchiveSuccessMessage = nameof(SecureMessaging_InboxPage_UnarchiveSuccessMessage);
    public const string SecureMessaging_InboxPage_UnstarErrorMessage = nameof(SecureMessaging_InboxPage_UnstarErrorMessage);
    public const string SecureMessaging_InboxPage_UnstarMessage = nameof(SecureMessaging_InboxPage_UnstarMessage);
    /// <summary>
    /// Sort and filter keys share the SecureMessaging_InboxSortAndFilter_ prefix followed by a
    /// section word such as SortBy or FilterBy. The prefix is plain text inside each value, not
    /// structure the compiler enforces.
    /// </summary>
    public const string SecureMessaging_InboxSortAndFilter_ApplyChanges = nameof(SecureMessaging_InboxSortAndFilter_ApplyChanges);
    public const string SecureMessaging_InboxSortAndFilter_ErrorMessage = nameof(SecureMessaging_InboxSortAndFilter_ErrorMessage);
    public const string SecureMessaging_InboxSortAndFilter_FilterBy_AllMembers = nameof(SecureMessaging_InboxSortAndFilter_FilterBy_AllMembers);
    public const string SecureMessaging_InboxSortAndFilter_FilterBy_DependentMessage = nameof(SecureMessaging_InboxSortAndFilter_FilterBy_DependentMessage);
    public const string SecureMessaging_InboxSortAndFilter_FilterBy_Header = nameof(SecureMessaging_InboxSortAndFilter_FilterBy_Header);
    public const string SecureMessaging_InboxSortAndFilter_Reset = nameof(SecureMessaging_InboxSortAndFilter_Reset);
    public const string SecureMessaging_InboxSortAndFilter_SortBy_Header = nameof(SecureMessaging_InboxSortAndFilter_SortBy_Header);
    /// <summary>
    /// The two sort options differ only in word order, NewestToOldest against OldestToNewest, and
    /// their values differ the same way. Nothing here marks either as a default.
    /// </summary>
    public const string SecureMessaging_InboxSortAndFilter_SortBy_NewestToOldest = nameof(SecureMessaging_InboxSortAndFilter_SortBy_NewestToOldest);
    public const string SecureMessaging_InboxSortAndFilter_SortBy_OldestToNewest = nameof(SecureMessaging_InboxSortAndFilter_SortBy_OldestToNewest);
    public const string SecureMessaging_InboxTab_Title = nameof(SecureMessaging_InboxTab_Title);
    /// <summary>
    /// InvalidFileType has a _Message and a _Title key, while FileLimitExceed has only a _Message
    /// key. Each name exists only as written, so code cannot derive a key by appending a suffix
    /// unless a constant with that exact name is declared.
    /// </summary>
    public const string SecureMessaging_InvalidFileType_Message = nameof(SecureMessaging_InvalidFileType_Message);
    public const string SecureMessaging_InvalidFileType_Title = nameof(SecureMessaging_InvalidFileType_Title);
    public const string SecureMessaging_Message_Archive = nameof(SecureMessaging_Message_Archive);
    public const string SecureMessaging_Message_Discard_Text = nameof(SecureMessaging_Message_Discard_Text);
    public const string SecureMessaging_Message_Empty_Text = nameof(SecureMessaging_Message_Empty_Text);
    public const string SecureMessaging_Message_Placeholder = nameof(SecureMessaging_Message_Placeholder);
    public const string SecureMessaging_Message_Response_Text = nameof(SecureMessaging_Message_Response_Text);
    public const string SecureMessaging_Message_Star = nameof(SecureMessaging_Message_Star);
    public const string SecureMessaging_Message_Thread_TitleText = nameof(SecureMessaging_Message_Thread_TitleText);
    public const string SecureMessaging_Message_Unarchive = nameof(SecureMessaging_Message_Unarchive);
    public const string SecureMessaging_Message_Unstar = nameof(SecureMessaging_Message_Unstar);
    public const string SecureMessaging_MessageBanner_NoLongerActive = nameof(SecureMessaging_MessageBanner_NoLongerActive);
    /// <summary>
    /// Over12Hidden carries its number only as text in the key
    /// "SecureMessaging_MessageBanner_Over12Hidden". No threshold or hiding rule is defined in this
    /// class.
    /// </summary>
    public const string SecureMessaging_MessageBanner_Over12Hidden = nameof(SecureMessaging_MessageBanner_Over12Hidden);
    public const string SecureMessaging_MessageBanner_RecievedYourMessage = nameof(SecureMessaging_MessageBanner_RecievedYourMessage);
    public const string SecureMessaging_MessageBanner_WillExpireSoon = nameof(SecureMessaging_MessageBanner_WillExpireSoon);
    /// <summary>
    /// Uppercase letters inside the identifier are kept, giving
    /// "SecureMessaging_BRADADEXCustomerCareTeam". This line's position among the others has no
    /// effect, because consts are not looked up by order.
    /// </summary>
    public const string SecureMessaging_BRADADEXCustomerCareTeam = nameof(SecureMessaging_BRADADEXCustomerCareTeam);
    public const string SecureMessaging_NewMessage = nameof(SecureMessaging_NewMessage);
    public const string SecureMessaging_NewMessage_DiscardDescription = nameof(SecureMessaging_NewMessage_DiscardDescription);
    public const string SecureMessaging_NewMessage_DiscardMessage_Text = nameof(SecureMessaging_NewMessage_DiscardMessage_Text);
    public const string SecureMessaging_NewMessage_DiscardTitle = nameof(SecureMessaging_NewMessage_DiscardTitle);
    public const string SecureMessaging_NewMessage_ErrorSnack = nameof(SecureMessaging_NewMessage_ErrorSnack);
    public const string SecureMessaging_NewMessage_SuccessSnack = nameof(SecureMessaging_NewMessage_SuccessSnack);
    /// <summary>
    /// Page-specific keys repeat the page name, SecureMessaging_NewMessagePage_. That separates
    /// them from the SecureMessaging_NewMessage_ keys above, even though both start with the same
    /// words.
    /// </summary>
    public const string SecureMessaging_NewMessagePage_DependentDropdownMessage = nameof(SecureMessaging_NewMessagePage_DependentDropdownMessage);
    public const string SecureMessaging_NewMessagePage_MemberOrDependent = nameof(SecureMessaging_NewMessagePage_MemberOrDependent);
    public const string SecureMessaging_NewMessagePage_Message = nameof(SecureMessaging_NewMessagePage_Message);
    public const string SecureMessaging_NewMessagePage_Topic = nameof(SecureMessaging_NewMessagePage_Topic);
    public const string SecureMessaging_Send = nameof(SecureMessaging_Send);
    public const string SecureMessaging_Sending = nameof(SecureMessaging_Sending);
    public const string SecureMessaging_Topic_Empty_Text = nameof(SecureMessaging_Topic_Empty_Text);
    /// <summary>
    /// Each value is embedded at compile time into every assembly that references it. After
    /// renaming this key or any other, all such assemblies need rebuilding to pick up the new text.
    /// </summary>
    public const string SecureMessaging_YourUploads = nameof(SecureMessaging_YourUploads);
}
