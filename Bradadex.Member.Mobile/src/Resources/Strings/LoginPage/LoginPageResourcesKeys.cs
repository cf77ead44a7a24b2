/*
 * Holds the login screen's text keys as string constants. Each value is exactly its own
 * identifier, so `nameof` on a field gives the same string as the field's value. Because the
 * members are `const`, the compiler copies each literal into every place that reads it, so a
 * changed value takes effect there only after those callers are rebuilt.
 */
namespace Bradadex.Member.Mobile.Resources.Strings.LoginPage;

public static class LoginPageResourcesKeys
{
    public const string LoginPage_BiometricFaceID = "LoginPage_BiometricFaceID";
    public const string LoginPage_BiometricFingerprint = "LoginPage_BiometricFingerprint";
    public const string LoginPage_BiometricGeneric = "LoginPage_BiometricGeneric";
    public const string LoginPage_BiometricGenericRequestQuestion = "LoginPage_BiometricGenericRequestQuestion";
    public const string LoginPage_BiometricRequestQuestion = "LoginPage_BiometricRequestQuestion";
    public const string LoginPage_BiometricsEnableDescription = "LoginPage_BiometricsEnableDescription";
    public const string LoginPage_BiometricsEnableToggle = "LoginPage_BiometricsEnableToggle";
    public const string LoginPage_BiometricSettings = "LoginPage_BiometricSettings";
    /// <summary>
    /// This is a separate key from `LoginPage_BiometricSettings` above. The two values differ only
    /// by the trailing `_Hyperlink`, and string comparison treats them as unrelated keys.
    /// </summary>
    public const string LoginPage_BiometricSettings_Hyperlink = "LoginPage_BiometricSettings_Hyperlink";
    public const string LoginPage_ConfigApiErrorSnackbar = "LoginPage_ConfigApiErrorSnackbar";
    public const string LoginPage_LifeThreateningEmergenciesLine1Text = "LoginPage_LifeThreateningEmergenciesLine1Text";
    public const string LoginPage_LifeThreateningEmergenciesLine2Text = "LoginPage_LifeThreateningEmergenciesLine2Text";
    public const string LoginPage_Loading_LoadingText = "LoginPage_Loading_LoadingText";
    public const string LoginPage_NeedHelpButtonText = "LoginPage_NeedHelpButtonText";
    public const string LoginPage_RegisterButtonText = "LoginPage_RegisterButtonText";
    public const string LoginPage_SignInButtonText = "LoginPage_SignInButtonText";
}
