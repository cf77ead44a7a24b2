namespace Bradadex.Member.Mobile.SavedState.Services;

/// <summary>
/// Remembers the dashboard feature the member used last; PatternSave persists it to Preferences.
/// </summary>
public class BradadexService
{
    const string LastFeatureKey = "SavedState.FeatureLast";

    EnumDashboard? _featureLast;

    public void FeatureLast(EnumDashboard feature) => _featureLast = feature;

    public void PatternSave()
    {
        if (_featureLast is { } feature)
        {
            Preferences.Default.Set(LastFeatureKey, feature.ToString());
        }
    }
}
