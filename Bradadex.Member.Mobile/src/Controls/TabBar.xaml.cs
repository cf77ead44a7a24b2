/*
 * A MAUI content view that holds the tab bar's styling values as bindable properties and drives
 * tab switching. Assigning TabItems passes the list to the TabContainer's Setup. Assigning
 * SelectedTabItem deselects and hides the previous item's lazy view, then selects and shows the
 * new one, loading it on first display, and finally raises SelectedTabChanged. Because Setup runs
 * only from the TabItems change callback, TabContainer must already be set when TabItems is
 * assigned, or the items never reach the container.
 */
using Microsoft.Maui.Controls;
using System.Windows.Input;

namespace Bradadex.Member.Mobile.Controls;

public partial class TabBar : ContentView
{
    /// <summary>
    /// No change callback is registered here, so assigning a container after TabItems does not call
    /// Setup for the existing list.
    /// </summary>
    public static readonly BindableProperty TabContainerProperty = BindableProperty.Create(nameof(TabContainer), typeof(TabContainer), typeof(TabBar), default);
    public TabContainer TabContainer
    {
        get => (TabContainer)GetValue(TabContainerProperty);
        set => SetValue(TabContainerProperty, value);
    }

    public static readonly BindableProperty TabWidthProperty = BindableProperty.Create(nameof(TabWidth), typeof(double), typeof(TabBar), -1.0);
    public double TabWidth
    {
        get => (double)GetValue(TabWidthProperty);
        set => SetValue(TabWidthProperty, value);
    }

    public static readonly BindableProperty TabHeightProperty = BindableProperty.Create(nameof(TabHeight), typeof(double), typeof(TabBar), 55.0);
    public double TabHeight
    {
        get => (double)GetValue(TabHeightProperty);
        set => SetValue(TabHeightProperty, value);
    }

    public static readonly BindableProperty TabLineHeightProperty = BindableProperty.Create(nameof(TabLineHeight), typeof(double), typeof(TabBar), 5.0);
    public double TabLineHeight
    {
        get => (double)GetValue(TabLineHeightProperty);
        set => SetValue(TabLineHeightProperty, value);
    }

    public static readonly BindableProperty TabFontSizeProperty = BindableProperty.Create(nameof(TabFontSize), typeof(double), typeof(TabBar), 12.0);
    public double TabFontSize
    {
        get => (double)GetValue(TabFontSizeProperty);
        set => SetValue(TabFontSizeProperty, value);
    }

    public static readonly BindableProperty FontFamilyProperty = BindableProperty.Create(nameof(FontFamily), typeof(string), typeof(TabBar), "SourceSansProSemiBold");
    public string FontFamily
    {
        get => (string)GetValue(FontFamilyProperty);
        set => SetValue(FontFamilyProperty, value);
    }

    public static readonly BindableProperty TabBackgroundColorProperty = BindableProperty.Create(nameof(TabBackgroundColor), typeof(Color), typeof(TabBar), Colors.White);
    public Color TabBackgroundColor
    {
        get => (Color)GetValue(TabBackgroundColorProperty);
        set => SetValue(TabBackgroundColorProperty, value);
    }

    public static readonly BindableProperty SelectedTabColorProperty = BindableProperty.Create(nameof(SelectedTabColor), typeof(Color), typeof(TabBar), default);
    public Color SelectedTabColor
    {
        get => (Color)GetValue(SelectedTabColorProperty);
        set => SetValue(SelectedTabColorProperty, value);
    }

    public static readonly BindableProperty SelectedTabTextColorProperty = BindableProperty.Create(nameof(SelectedTabTextColor), typeof(Color), typeof(TabBar), default);
    public Color SelectedTabTextColor
    {
        get => (Color)GetValue(SelectedTabTextColorProperty);
        set => SetValue(SelectedTabTextColorProperty, value);
    }

    public static readonly BindableProperty DefaultTabColorProperty = BindableProperty.Create(nameof(DefaultTabColor), typeof(Color), typeof(TabBar), default);
    public Color DefaultTabColor
    {
        get => (Color)GetValue(DefaultTabColorProperty);
        set => SetValue(DefaultTabColorProperty, value);
    }

    /// <summary>
    /// Only replacing the list instance fires OnTabItemsChanged; adding to or removing from the
    /// same list raises nothing, because no collection events are subscribed.
    /// </summary>
    public static readonly BindableProperty TabItemsProperty = BindableProperty.Create(nameof(TabItems), typeof(IList<TabItems>), typeof(TabBar), default(IList<TabItems>), propertyChanged: OnTabItemsChanged);
    public IList<TabItems> TabItems
    {
        get => (IList<TabItems>)GetValue(TabItemsProperty);
        set => SetValue(TabItemsProperty, value);
    }

    /// <summary>
    /// The bindable is cast back to TabBar because the callback is static and shared by every
    /// instance.
    /// </summary>
    static void OnTabItemsChanged(BindableObject bindableObject, object oldValue, object newValue)
    {
        if (bindableObject is TabBar tabBar)
        {
            tabBar.SetupContainer();
        }
    }

    /// <summary>
    /// TwoWay mode pushes a value set on the control back to its binding source. The callback runs
    /// only when the new value differs from the old one, so reselecting the current item does
    /// nothing.
    /// </summary>
    public static readonly BindableProperty SelectedTabItemProperty = BindableProperty.Create(nameof(SelectedTabItem), typeof(TabItems), typeof(TabBar), default(TabItems), BindingMode.TwoWay, propertyChanged: OnSelectedTabItemChanged);
    public TabItems SelectedTabItem
    {
        get => (TabItems)GetValue(SelectedTabItemProperty);
        set => SetValue(SelectedTabItemProperty, value);
    }

    /// <summary>
    /// The property setter does not wait for this callback, so control returns to the caller while
    /// a first-time view load may still be running.
    /// </summary>
    static async void OnSelectedTabItemChanged(BindableObject bindableObject, object oldValue, object newValue)
    {
        if (bindableObject is TabBar tabBar)
        {
            await tabBar.UpdateSelectedTab(oldValue as TabItems, newValue as TabItems);
        }
    }

    public event EventHandler SelectedTabChanged;

    public static readonly BindableProperty SelectedTabChangedCommandProperty = BindableProperty.Create(nameof(SelectedTabChangedCommand), typeof(ICommand), typeof(TabBar), default(ICommand));
    public ICommand SelectedTabChangedCommand
    {
        get => (ICommand)GetValue(SelectedTabChangedCommandProperty);
        set => SetValue(SelectedTabChangedCommandProperty, value);
    }

    public TabBar()
    {
        InitializeComponent();
    }

    /// <summary>
    /// With no container set, the call is skipped and the items are not shown.
    /// </summary>
    void SetupContainer()
    {
        TabContainer?.Setup(TabItems);
    }

    /// <summary>
    /// Steps run in a fixed order: the old view is hidden before the new one is shown, and the new
    /// view is made visible before it loads. For example, switching from tab A to a never-opened
    /// tab B sets A unselected, hides it and calls its disappeared hook, then selects B, shows it,
    /// awaits its load and calls its appeared hook.
    /// </summary>
    async Task UpdateSelectedTab(TabItems previousTabItem, TabItems currentTabItem)
    {
        if (previousTabItem != null)
        {
            previousTabItem.IsSelected = false;

            if (previousTabItem.LazyView != null)
            {
                previousTabItem.LazyView.IsVisible = false;
                previousTabItem.LazyView.OnViewDisappeared();
            }
        }

        if (currentTabItem != null)
        {
            currentTabItem.IsSelected = true;

            if (currentTabItem.LazyView != null)
            {
                currentTabItem.LazyView.IsVisible = true;

                // A view that reports it has already loaded is not loaded again, so switching back
                // to B goes straight to its appeared hook.
                if (!currentTabItem.LazyView.HasLazyViewLoaded)
                {
                    await currentTabItem.LazyView.LoadViewAsync();
                }

                currentTabItem.LazyView.OnViewAppeared();
            }
        }

        // The event carries no data and fires even when both items are null, so handlers must read
        // SelectedTabItem to learn the new tab.
        SelectedTabChanged?.Invoke(this, EventArgs.Empty);
    }
}
