/*
 * Builds the provider details page. It binds the view model, loads the XAML, and sets up
 * accessibility for the page and its container. It then restyles the office number label as an
 * underlined link-styled span. Finally it gives the view model's provider to both the call and
 * directions tap gestures as their command parameter.
 */
using Bradadex.Member.Mobile.Extensions;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views.PrimaryCareProvider;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ProviderDetailsPage : FadePage
{
    public ProviderDetailsPage(ProviderDetailsViewModel viewModel)
    {
        BindingContext = viewModel;
        InitializeComponent();
        StartAccessibility();
        // This runs after InitializeComponent because it copies the label's loaded text into a new
        // span.
        ConfigureFormattedText();
        CallPhoneNumberTapGesture.CommandParameter = viewModel.PrimaryCareProvider;
        GetDirectionsTapGesture.CommandParameter = viewModel.PrimaryCareProvider;
    }

    private void StartAccessibility()
    {
        AccessibleGestureProvider.SetAccessibilityProperties(this);
        AccessibleGestureProvider.StartHierarchyAccessibility(StackLayoutContainer);
    }

    private void ConfigureFormattedText()
    {

        var spanOfficeNumberValue = new Span
        {
            Style = (Style)Application.Current.Resources["styleSpanLinkMappText"],
            TextDecorations = TextDecorations.Underline,
            Text = OfficeNumberLabel?.Text
        };

        var formattedTextOfficeNumber = new FormattedString();
        formattedTextOfficeNumber.Spans.Add(spanOfficeNumberValue);
        OfficeNumberLabel!.FormattedText = formattedTextOfficeNumber;
    }
}
