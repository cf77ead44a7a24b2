/*
 * Modal type labels as display text.
 */
namespace Bradadex.Member.Mobile;

public static class ModalTypeConstants
{
    public const string Dependent = "Dependent";
    public const string Employer = "Employer";
    public const string Bradadex = "BRADADEX";
    public const string NewYork = "New York";
    public const string SocialServices = "Social Services";
    public const string Vermont = "Vermont";
    /// <summary>
    /// A single space rather than an empty string, so IsNullOrEmpty returns false for it while
    /// IsNullOrWhiteSpace returns true.
    /// </summary>
    public const string Other = " ";
}
