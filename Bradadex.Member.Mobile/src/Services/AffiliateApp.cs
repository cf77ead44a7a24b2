namespace Bradadex.Member.Mobile.Services;

/// <summary>
/// A partner app the member can be sent to: opened through its URL scheme or, on Android, its
/// package; otherwise its store page.
/// </summary>
public class AffiliateApp
{
    public string Name { get; set; }

    /// <summary>
    /// Scheme without "://", e.g. "myapp".
    /// </summary>
    public string AppUrlScheme { get; set; }

    /// <summary>
    /// The Google Play id, which is also the Android package name.
    /// </summary>
    public string GooglePlayId { get; set; }

    public string Phone { get; set; }

    public string Email { get; set; }
}
