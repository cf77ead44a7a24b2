namespace Bradadex.Member.Mobile.SavedState.Services;

/// <summary>
/// Dashboard features whose use BradadexService records.
/// </summary>
public enum EnumDashboard
{
    DeductiblesView
}
