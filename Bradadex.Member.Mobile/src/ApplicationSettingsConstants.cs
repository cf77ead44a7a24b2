namespace Bradadex.Member.Mobile;

public static class ApplicationSettingsConstants
{
    /// <summary>
    /// Two age thresholds one year apart, kept as whole years.
    /// </summary>
    public const int AgeToHideGetCare = 17;
    public const int AgeToShowGetHelpWithPrescriptions = 18;
}
