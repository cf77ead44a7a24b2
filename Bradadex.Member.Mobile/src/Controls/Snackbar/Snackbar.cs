using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Controls.Shapes;

namespace Bradadex.Member.Mobile.Controls.Snackbar;

/// <summary>
/// A bar with a formatted message and an action button (an image, usually a close cross), shown
/// over the current page. Tapping the button runs the action and closes the bar; otherwise it
/// closes by itself once the duration has passed. A duration of zero or less keeps it until the
/// button is tapped.
/// </summary>
public class Snackbar : Popup
{
    private readonly Action? _action;
    private readonly TimeSpan _duration;

    public Snackbar(FormattedString message, string actionButtonImage, Action? action, TimeSpan duration, SnackbarOptions visualOptions)
    {
        _action = action;
        _duration = duration;

        var label = new Label
        {
            FormattedText = message,
            TextColor = visualOptions.TextColor,
            FontFamily = visualOptions.Font.Family,
            FontSize = visualOptions.Font.Size,
            VerticalOptions = LayoutOptions.Center
        };

        var actionButton = new ImageButton
        {
            Source = actionButtonImage,
            WidthRequest = 24,
            HeightRequest = 24,
            VerticalOptions = LayoutOptions.Center
        };
        actionButton.Clicked += OnActionClicked;

        var grid = new Grid
        {
            ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto) },
            ColumnSpacing = 12
        };
        grid.Add(label, 0);
        grid.Add(actionButton, 1);

        Content = new Border
        {
            BackgroundColor = visualOptions.BackgroundColor,
            StrokeThickness = 0,
            StrokeShape = new RoundRectangle { CornerRadius = visualOptions.CornerRadius },
            Padding = new Thickness(16, 12),
            Content = grid
        };
    }

    /// <summary>
    /// Shows the bar on the current page and returns; it does not wait for the bar to close.
    /// </summary>
    public Task ShowAsync()
    {
        var page = Application.Current?.Windows.FirstOrDefault()?.Page
            ?? throw new InvalidOperationException("Application Current Page cannot be null.");

        (page is Shell shell ? shell.CurrentPage ?? page : page).ShowPopup(this);

        if (_duration > TimeSpan.Zero)
        {
            _ = CloseAfterDurationAsync();
        }

        return Task.CompletedTask;
    }

    private async Task CloseAfterDurationAsync()
    {
        await Task.Delay(_duration);
        // Closed on the UI thread; closing a bar already closed through its button does nothing.
        await (Dispatcher is { } dispatcher ? dispatcher.DispatchAsync(() => CloseAsync()) : CloseAsync());
    }

    private void OnActionClicked(object? sender, EventArgs e)
    {
        _action?.Invoke();
        Close();
    }
}
