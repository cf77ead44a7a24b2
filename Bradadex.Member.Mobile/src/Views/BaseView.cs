/*
 * Lays out the page parts inside an inner three-row grid, and places the overlay and the popup
 * directly on the outer grid, so those two cover everything. Header, Body and PopupView are moved
 * between the two grids when they are set, and every relevant property change calls ApplyParts.
 * ApplyParts then reapplies rows, visibility, input blocking and the global message source from
 * the current property values.
 */
using System.Windows.Input;

namespace Bradadex.Member.Mobile.Views;

/// <summary>
/// Page chrome: a Header row above a Body row, the global message's page above both while
/// IsGlobalMessageVisible is true, and a PopupView shown over all on a dimmed overlay while
/// IsPopupVisible is true. Tapping the overlay runs OverlayCommand. The view is a
/// single cell, so views added to it later (a combo box drop-down placed by its margin) lie over
/// the whole page.
/// </summary>
public class BaseView : Grid
{
    /// <summary>
    /// The overlay uses this value, and the popup is placed one above it.
    /// </summary>
    const int OverlayZIndex = 100;

    public static readonly BindableProperty HeaderProperty =
        BindableProperty.Create(nameof(Header), typeof(View), typeof(BaseView), propertyChanged: OnPartChanged);

    public static readonly BindableProperty BodyProperty =
        BindableProperty.Create(nameof(Body), typeof(View), typeof(BaseView), propertyChanged: OnPartChanged);

    public static readonly BindableProperty PopupViewProperty =
        BindableProperty.Create(nameof(PopupView), typeof(View), typeof(BaseView), propertyChanged: OnPartChanged);

    public static readonly BindableProperty IsPopupVisibleProperty =
        BindableProperty.Create(nameof(IsPopupVisible), typeof(bool), typeof(BaseView), false, propertyChanged: (b, o, n) => ((BaseView)b).ApplyParts());

    /// <summary>
    /// True lets the Body take the header row too, under the Header (a header scrolled away).
    /// </summary>
    public static readonly BindableProperty IsHeaderHiddenProperty =
        BindableProperty.Create(nameof(IsHeaderHidden), typeof(bool), typeof(BaseView), false, propertyChanged: (b, o, n) => ((BaseView)b).ApplyParts());

    /// <summary>
    /// While true the Body takes no input.
    /// </summary>
    public static readonly BindableProperty IsLoadingProperty =
        BindableProperty.Create(nameof(IsLoading), typeof(bool), typeof(BaseView), false, propertyChanged: (b, o, n) => ((BaseView)b).ApplyParts());

    public static readonly BindableProperty IsGlobalMessageVisibleProperty =
        BindableProperty.Create(nameof(IsGlobalMessageVisible), typeof(bool), typeof(BaseView), false, propertyChanged: (b, o, n) => ((BaseView)b).ApplyParts());

    /// <summary>
    /// Address of the page the global message shows.
    /// </summary>
    public static readonly BindableProperty GlobalMessageUrlProperty =
        BindableProperty.Create(nameof(GlobalMessageUrl), typeof(string), typeof(BaseView), propertyChanged: (b, o, n) => ((BaseView)b).ApplyParts());

    public static readonly BindableProperty OverlayCommandProperty =
        BindableProperty.Create(nameof(OverlayCommand), typeof(ICommand), typeof(BaseView));

    public static readonly BindableProperty OverlayCommandParamProperty =
        BindableProperty.Create(nameof(OverlayCommandParam), typeof(object), typeof(BaseView));

    readonly Grid _frame;
    readonly BoxView _overlay;
    readonly WebView _globalMessage;

    public BaseView()
    {
        // The rows are: row 0 (Auto) for the global message, row 1 (Auto) for the Header, and row
        // 2 (Star) for the Body.
        _frame = new Grid { RowDefinitions = [new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star)], RowSpacing = 0 };
        Children.Add(_frame);

        // The global message has a fixed height of 80 and stays in row 0, because it never gets a
        // row set.
        _globalMessage = new WebView { HeightRequest = 80, IsVisible = false, AutomationId = "web_GlobalMessage" };
        _frame.Children.Add(_globalMessage);

        // The overlay is a child of the outer grid, so it spans the whole page and not just one
        // row.
        _overlay = new BoxView { Color = Colors.Black, Opacity = 0.4, IsVisible = false, ZIndex = OverlayZIndex };
        var overlayTap = new TapGestureRecognizer();
        overlayTap.Tapped += (_, _) =>
        {
            // The command runs only when it is set and CanExecute returns true for
            // OverlayCommandParam.
            if (OverlayCommand?.CanExecute(OverlayCommandParam) == true)
                OverlayCommand.Execute(OverlayCommandParam);
        };
        _overlay.GestureRecognizers.Add(overlayTap);
        Children.Add(_overlay);
    }

    public View Header
    {
        get => (View)GetValue(HeaderProperty);
        set => SetValue(HeaderProperty, value);
    }

    public View Body
    {
        get => (View)GetValue(BodyProperty);
        set => SetValue(BodyProperty, value);
    }

    public View PopupView
    {
        get => (View)GetValue(PopupViewProperty);
        set => SetValue(PopupViewProperty, value);
    }

    public bool IsPopupVisible
    {
        get => (bool)GetValue(IsPopupVisibleProperty);
        set => SetValue(IsPopupVisibleProperty, value);
    }

    public bool IsHeaderHidden
    {
        get => (bool)GetValue(IsHeaderHiddenProperty);
        set => SetValue(IsHeaderHiddenProperty, value);
    }

    public bool IsLoading
    {
        get => (bool)GetValue(IsLoadingProperty);
        set => SetValue(IsLoadingProperty, value);
    }

    public bool IsGlobalMessageVisible
    {
        get => (bool)GetValue(IsGlobalMessageVisibleProperty);
        set => SetValue(IsGlobalMessageVisibleProperty, value);
    }

    public string GlobalMessageUrl
    {
        get => (string)GetValue(GlobalMessageUrlProperty);
        set => SetValue(GlobalMessageUrlProperty, value);
    }

    public ICommand OverlayCommand
    {
        get => (ICommand)GetValue(OverlayCommandProperty);
        set => SetValue(OverlayCommandProperty, value);
    }

    public object OverlayCommandParam
    {
        get => GetValue(OverlayCommandParamProperty);
        set => SetValue(OverlayCommandParamProperty, value);
    }

    static void OnPartChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var baseView = (BaseView)bindable;
        if (oldValue is View oldView)
        {
            // A replaced view could be in either grid, so it is removed from both.
            baseView._frame.Children.Remove(oldView);
            baseView.Children.Remove(oldView);
        }

        if (newValue is View newView)
        {
            // The property already holds the new value here, so comparing against each property
            // shows which part changed.
            if (newView == baseView.PopupView)
                baseView.Children.Add(newView);
            else if (newView == baseView.Body)
                baseView._frame.Children.Insert(0, newView);
            else
                baseView._frame.Children.Add(newView);
        }

        baseView.ApplyParts();
    }

    void ApplyParts()
    {
        _globalMessage.IsVisible = IsGlobalMessageVisible;
        // The source is reassigned only when the URL differs, so the page does not reload on
        // unrelated changes. With a null URL and no source, both sides are null and nothing is
        // assigned.
        if ((_globalMessage.Source as UrlWebViewSource)?.Url != GlobalMessageUrl)
            _globalMessage.Source = GlobalMessageUrl;

        if (Header is not null)
            Grid.SetRow(Header, 1);

        if (Body is not null)
        {
            // With the header hidden, the Body gets row 1 and a span of 2. Otherwise it gets row 2
            // and a span of 1.
            Grid.SetRow(Body, IsHeaderHidden ? 1 : 2);
            Grid.SetRowSpan(Body, IsHeaderHidden ? 2 : 1);
            // While loading, taps pass through the Body.
            Body.InputTransparent = IsLoading;
        }

        if (PopupView is not null)
        {
            // The popup sits at 101, one above the overlay at 100, so the popup stays tappable.
            PopupView.ZIndex = OverlayZIndex + 1;
            PopupView.IsVisible = IsPopupVisible;
        }

        // The overlay is shown and hidden together with the popup.
        _overlay.IsVisible = IsPopupVisible;
    }
}
