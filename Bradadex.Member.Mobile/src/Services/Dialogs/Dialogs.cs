/*
 * Enums that choose a dialog's icon and a snackbar's style.
 */
namespace Bradadex.Member.Mobile.Services.Dialogs;

public enum DialogIcon
{
    None,
    Info,
    Alert,
}

public enum SnackbarType
{
    Default,
    Alert
}
