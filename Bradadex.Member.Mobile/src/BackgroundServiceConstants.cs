/*
 * Defines key names for session timestamps, tick values and download-snackbar state. Each value
 * equals its member name through nameof, so renaming a member changes the key, and anything saved
 * under the old text will no longer be found with it.
 */
namespace Bradadex.Member.Mobile;

public static class BackgroundServiceConstants
{
    public const string UserSessionActivityTimestamp = nameof(UserSessionActivityTimestamp);
    public const string UserSessionStartTimestamp = nameof(UserSessionStartTimestamp);

    public const string FirstTick = nameof(FirstTick);
    public const string MostRecentTick = nameof(MostRecentTick);
    public const string StoredTargetTick = nameof(StoredTargetTick);
    public const string CheckBackOldTime = nameof(CheckBackOldTime);
    public const string CheckBackReKickTime = nameof(CheckBackReKickTime);

    public const string ShowDownloadFileSnackbar = nameof(ShowDownloadFileSnackbar);
    public const string DownloadStartedFrom = nameof(DownloadStartedFrom);
    public const string FileDownloadedSuccessfully = nameof(FileDownloadedSuccessfully);
    public const string SnackbarThreshold = nameof(SnackbarThreshold);
    public const string FileDownloadFileName = nameof(FileDownloadFileName);
}
