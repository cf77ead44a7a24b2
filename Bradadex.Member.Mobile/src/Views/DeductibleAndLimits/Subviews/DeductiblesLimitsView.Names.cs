using CommunityToolkit.Maui.Views;
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.Views.DeductibleAndLimits.Templates;

namespace Bradadex.Member.Mobile.Views.DeductibleAndLimits.Subviews;

/// <summary>
/// The named elements InitializeComponent assigns, and the loaders of the item templates it declares.
/// </summary>
public partial class DeductiblesLimitsView
{
    private DeductiblesLimitsView self;
    private ToolTipView headerToolTip;
    private Label carryOverLabel;
    private ToolTipView carryOverToolTip;
    private Expander individualUsageExpander;

    /// <summary>
    /// The host of the placeholder templates: the view itself, whose content they replace.
    /// </summary>
    private ContentView Template => this;

    private abstract class TemplateLoader
    {
        public DeductiblesLimitsView root;
        public object[] parentValues;
    }

    private sealed class AggregateTemplateLoader : TemplateLoader
    {
        public object LoadDataTemplate() => new AggregateDollarLimitTemplate();
    }

    private sealed class EmbeddedTemplateLoader : TemplateLoader
    {
        public object LoadDataTemplate() => DeductiblesLimitsView.LoadDataTemplate();
    }

    private sealed class NoItemTemplateLoader : TemplateLoader
    {
        public object LoadDataTemplate() => new NoItemTemplate();
    }
}
