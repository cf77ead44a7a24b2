/*
 * A collapsible section that paints its own background in a gray resource colour while open and
 * makes it transparent when closed. It also exposes a bindable localized title and a header colour
 * that raises a change notification on each set.
 */
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Views;
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Controls.Expanders;

public partial class ClaimsExpander : Expander
{
    private Color _headerBackgroundColor;

	public ClaimsExpander()
	{
		InitializeComponent();

		ExpandedChanged += ClaimsExpander_ExpandedChanged;
    }

    ~ClaimsExpander()
    {
        ExpandedChanged -= ClaimsExpander_ExpandedChanged;
    }

    private void ClaimsExpander_ExpandedChanged(object sender, ExpandedChangedEventArgs e)
    {
		// Senders that are not a ClaimsExpander are ignored.
		if (sender is not ClaimsExpander claimsExpander)
		{
			return;
		}

		if (claimsExpander.IsExpanded)
		{
			// Falls back to Colors.Gray when the "Gray-100" resource can't be found.
			claimsExpander.BackgroundColor = ResourcesHelper.GetValue<Color>("Gray-100", Colors.Gray);
		}
		else
		{
			claimsExpander.BackgroundColor = Colors.Transparent;
		}
	}

    public LocalizedString Title
    {
        get => (LocalizedString)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }
    /// <summary>
    /// When unset, Title reads LocalizedString.Empty.
    /// </summary>
    public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(LocalizedString), typeof(ClaimsExpander), LocalizedString.Empty);

    public Color HeaderBackgroundColor
    {
        get => _headerBackgroundColor;
        set
        {
            _headerBackgroundColor = value;
            // HeaderBackgroundColor is not a bindable property, so bindings only see new values
            // through this notification, raised under the caller's name "HeaderBackgroundColor".
            OnPropertyChanged();
        }
    }
}
