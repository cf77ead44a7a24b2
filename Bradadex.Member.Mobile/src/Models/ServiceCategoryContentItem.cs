using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// One row of a service category: an optional label and either plain or rich content. A row
/// with neither label nor content is drawn as a divider.
/// </summary>
public class ServiceCategoryContentItem
{
    public LocalizedString Label { get; set; }

    public FontAttributes LabelFontAttribute { get; set; }

    public LocalizedString ContentText { get; set; }

    public FormattedString ContentRichText { get; set; }
}
