/*
 * Both values differ from their member names, so only the string literals act as keys.
 */
namespace Bradadex.Member.Mobile;

public static class LoginPreferenceConstants
{ 
    public const string FirstLoginDateTime = "FirstLoginInDateTime";
    public const string IsBiometricsToggled = "BiometricsChallenge";
}
