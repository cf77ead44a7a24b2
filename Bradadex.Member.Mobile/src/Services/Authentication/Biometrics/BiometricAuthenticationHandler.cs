/*
 * Bridges AndroidX biometric prompt callbacks to an awaitable task: callers pass the handler to
 * the prompt and await GetTask, which completes with the first outcome reported. Success, errors
 * and a dialog button click each try to set the result. Later callbacks are ignored because
 * TrySetResult never overwrites a completed task.
 */
#nullable enable

using Android.Content;
using AndroidX.Biometric;
using Java.Lang;
using String = System.String;

namespace Bradadex.Member.Mobile.Services.Authentication.Biometrics;

public class BiometricAuthenticationHandler : BiometricPrompt.AuthenticationCallback, IDialogInterfaceOnClickListener
{
    private readonly System.Threading.Tasks.TaskCompletionSource<AuthenticationResult?> _taskCompletionSource = new();

    public System.Threading.Tasks.Task<AuthenticationResult?> GetTask()
    {
        return _taskCompletionSource.Task;
    }

    /// <summary>
    /// A single unrecognised attempt does not complete the task, since only success, errors and
    /// clicks are handled here.
    /// </summary>
    public override void OnAuthenticationSucceeded(BiometricPrompt.AuthenticationResult result)
    {
        base.OnAuthenticationSucceeded(result);
        _taskCompletionSource.TrySetResult(new AuthenticationResult { Status = AuthenticationResultStatus.Succeeded });
    }

    public override void OnAuthenticationError(int errorCode, ICharSequence? errString)
    {
        base.OnAuthenticationError(errorCode, errString);
        // Lockout maps to TooManyAttempts, user cancel and the negative button map to Canceled,
        // and any other code maps to Failed; the platform message is kept, or empty when absent.
        _taskCompletionSource.TrySetResult(new AuthenticationResult
        {
            ErrorMessage = errString?.ToString() ?? String.Empty,
            Status = errorCode switch
            {
                BiometricPrompt.ErrorLockout => AuthenticationResultStatus.TooManyAttempts,
                BiometricPrompt.ErrorUserCanceled => AuthenticationResultStatus.Canceled,
                BiometricPrompt.ErrorNegativeButton => AuthenticationResultStatus.Canceled,
                _ => AuthenticationResultStatus.Failed
            }
        });
    }

    public void OnClick(IDialogInterface? dialog, int which)
    {
        _taskCompletionSource.TrySetResult(new AuthenticationResult { Status = AuthenticationResultStatus.Canceled });
    }
}
