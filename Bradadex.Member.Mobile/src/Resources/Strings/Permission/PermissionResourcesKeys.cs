/*
 * Holds four text keys for a notification permission prompt (a title, a message, and grant and
 * deny choices), each valued as its own identifier.
 */
namespace Bradadex.Member.Mobile.Resources.Strings.Permission;

public static class PermissionResourcesKeys
{
    public const string Permission_Deny = "Permission_Deny";
    public const string Permission_Grant = "Permission_Grant";
    public const string Permission_Notification_Message = "Permission_Notification_Message";
    public const string Permission_Notification_Title = "Permission_Notification_Title";
}
