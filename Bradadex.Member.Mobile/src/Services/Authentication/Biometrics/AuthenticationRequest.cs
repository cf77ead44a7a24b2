/*
 * Describes a biometric prompt: title and reason are fixed at construction, while cancel and
 * fallback titles start empty, help texts start as a fresh set, and confirmation defaults to
 * required.
 */
#nullable enable

namespace Bradadex.Member.Mobile.Services.Authentication.Biometrics;

public class AuthenticationRequest
{
    public AuthenticationRequest(string title, string reason)
    {
        Title = title;
        Reason = reason;
        CancelTitle = string.Empty;
        FallbackTitle = string.Empty;
        HelpTexts = new();
        ConfirmationRequired = true;
    }

    public string Title { get; }

    public string Reason { get; }

    public string CancelTitle { get; set; }

    public string FallbackTitle { get; set; }

    public AuthenticationHelpTexts HelpTexts { get; }

    public AuthenticationStrength Strength { get; set; }

    public bool ConfirmationRequired { get; set; }
}
