using Bradadex.Member.Mobile.Services;

namespace Bradadex.Member.Mobile.Helpers;

/// <summary>
/// Markup extension giving the text of the resource TranslationKey in the current culture, or
/// Default when no resource holds the key.
/// </summary>
[AcceptEmptyServiceProvider]
public class TranslationExtension : IMarkupExtension<string>
{
    public string TranslationKey { get; set; }

    public string Default { get; set; }

    public string ProvideValue(IServiceProvider serviceProvider)
    {
        var text = string.IsNullOrEmpty(TranslationKey) ? null : LocalizationManager.Current.GetValue(TranslationKey);
        return string.IsNullOrEmpty(text) ? Default : text;
    }

    object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
}
