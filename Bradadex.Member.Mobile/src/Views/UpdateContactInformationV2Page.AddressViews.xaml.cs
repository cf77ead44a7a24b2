/*
 * Builds, in code, the home and mailing address sections of the contact information page. Each
 * section shows address lines and a combined city, state and zip line, all bound by path to the
 * binding context's MemberCommunicationPreferences address fields. Each of those rows sits above a
 * placeholder box that is visible while the view model's IsLoading is true. Only the home address
 * section adds a button that opens the address update flow.
 */
using System.Windows.Input;
using CommunityToolkit.Maui.Converters;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

/// <summary>
/// FADE V2 version of UpdateContactInformationPage
/// </summary>
public partial class UpdateContactInformationV2Page : FadePage
{
    /// <summary>
    /// Rows stack in pairs, each label followed by its loading placeholder, with the update button
    /// last.
    /// </summary>
    private View CreateHomeAddressView()
    {
        var line1 = new Label();
        line1.SetBinding(Label.TextProperty, "MemberCommunicationPreferences.HomeAddress.Line1");
        var line1Placeholder = CreateLoadingPlaceholder();

        var line2 = new Label();
        line2.SetBinding(Label.TextProperty, "MemberCommunicationPreferences.HomeAddress.Line2");
        // Line2 is hidden when null or empty so an address without a second line leaves no blank
        // row, though its placeholder still shows while loading.
        line2.SetBinding(VisualElement.IsVisibleProperty, "MemberCommunicationPreferences.HomeAddress.Line2", converter: new IsStringNotNullOrEmptyConverter());
        var line2Placeholder = CreateLoadingPlaceholder();

        var citySpan = new Span();
        citySpan.SetBinding(Span.TextProperty, "MemberCommunicationPreferences.HomeAddress.City");
        var stateSpan = new Span();
        stateSpan.SetBinding(Span.TextProperty, "MemberCommunicationPreferences.HomeAddress.State");
        var zipCodeSpan = new Span();
        zipCodeSpan.SetBinding(Span.TextProperty, "MemberCommunicationPreferences.HomeAddress.ZipCode");
        // City, state and zip are joined into one label, so "Austin", "TX" and "78701" render as
        // "Austin, TX 78701"; the literal separators stay even when a bound part is empty.
        var cityStateZip = new Label
        {
            FormattedText = new FormattedString
            {
                Spans = { citySpan, new Span { Text = ", " }, stateSpan, new Span { Text = " " }, zipCodeSpan }
            }
        };
        var cityStateZipPlaceholder = CreateLoadingPlaceholder();

        var updateButton = new ImageButton();
        updateButton.SetBinding(ImageButton.SourceProperty, static (UpdateContactInformationViewModel vm) => vm.UpdateMailAddressIcon);
        // The "as ICommand" cast yields null if the command property is not an ICommand, which
        // leaves the button with no command.
        updateButton.SetBinding(ImageButton.CommandProperty, static (UpdateContactInformationViewModel vm) => vm.GoToUpdateAddressV2PageCommand as ICommand);
        // The button is hidden exactly while IsLoading is true, so it cannot be tapped before the
        // address has loaded.
        updateButton.SetBinding(VisualElement.IsVisibleProperty, static (UpdateContactInformationViewModel vm) => vm.IsLoading, converter: new InvertedBoolConverter());

        return new VerticalStackLayout
        {
            Children =
            {
                line1,
                line1Placeholder,
                line2,
                line2Placeholder,
                cityStateZip,
                cityStateZipPlaceholder,
                updateButton
            }
        };
    }

    private View CreateMailingAddressView()
    {
        var line1 = new Label();
        line1.SetBinding(Label.TextProperty, "MemberCommunicationPreferences.MailingAddress.Line1");
        var line1Placeholder = CreateLoadingPlaceholder();

        var line2 = new Label();
        line2.SetBinding(Label.TextProperty, "MemberCommunicationPreferences.MailingAddress.Line2");
        line2.SetBinding(VisualElement.IsVisibleProperty, "MemberCommunicationPreferences.MailingAddress.Line2", converter: new IsStringNotNullOrEmptyConverter());
        var line2Placeholder = CreateLoadingPlaceholder();

        var citySpan = new Span();
        citySpan.SetBinding(Span.TextProperty, "MemberCommunicationPreferences.MailingAddress.City");
        var stateSpan = new Span();
        stateSpan.SetBinding(Span.TextProperty, "MemberCommunicationPreferences.MailingAddress.State");
        var zipCodeSpan = new Span();
        zipCodeSpan.SetBinding(Span.TextProperty, "MemberCommunicationPreferences.MailingAddress.ZipCode");
        var cityStateZip = new Label
        {
            FormattedText = new FormattedString
            {
                Spans = { citySpan, new Span { Text = ", " }, stateSpan, new Span { Text = " " }, zipCodeSpan }
            }
        };

        // Same layout as the home section, but without an update button.
        return new VerticalStackLayout
        {
            Children =
            {
                line1,
                line1Placeholder,
                line2,
                line2Placeholder,
                cityStateZip
            }
        };
    }

    /// <summary>
    /// A new box is made on each call because a view can have only one parent; its fixed 16-unit
    /// height stands in for one text line while loading.
    /// </summary>
    private static BoxView CreateLoadingPlaceholder()
    {
        var placeholder = new BoxView { HeightRequest = 16 };
        placeholder.SetBinding(VisualElement.IsVisibleProperty, static (UpdateContactInformationViewModel vm) => vm.IsLoading);
        return placeholder;
    }
}
