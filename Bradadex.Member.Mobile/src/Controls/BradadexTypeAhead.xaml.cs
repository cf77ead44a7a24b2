/*
 * A type-ahead input control that shows a suggestion list under an entry and exposes the list
 * items, entered text, loading state and several commands as bindable properties. Text changes go
 * through OnTextChanged, which calls TextChangedCommand only while IsUserTyped is set; picking a
 * suggestion clears that flag first. Changes to the items, the loading state or ShowResults
 * recompute SuggestionHeight. ShowResults turns on when Text is longer than two characters, or
 * when suggestions arrive for text that differs from the last picked value.
 */
using System.Windows.Input;

namespace Bradadex.Member.Mobile.Controls;

public partial class BradadexTypeAhead
{
    public static readonly BindableProperty ItemsSourceProperty =
        BindableProperty.Create(nameof(ItemsSource), typeof(System.Collections.IEnumerable), typeof(BradadexTypeAhead), null,
            BindingMode.OneWay,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                // Only collections that raise change notifications are handled here, so assigning
                // a plain IEnumerable stores it but neither shows nor resizes the list.
                if (newValue is System.Collections.Specialized.INotifyCollectionChanged observableCollection)
                {
                    if (bindable is BradadexTypeAhead typeAhead)
                    {
                        typeAhead.ShowSuggestions();
                        typeAhead.ResizeHeightRequest();
                    }

                    // Every later add, remove or reset in the collection runs the same
                    // show-and-resize pair, so the height follows the live item count.
                    observableCollection.CollectionChanged += (sender, args) =>
                    {
                        if (bindable is BradadexTypeAhead typeAhead)
                        {
                            typeAhead.ShowSuggestions();
                            typeAhead.ResizeHeightRequest();
                        }
                    };
                }
            });

    /// <summary>
    /// Changing ShowResults only recomputes the height; visibility of the list itself is driven by
    /// the value, not by this callback.
    /// </summary>
    public static readonly BindableProperty ShowResultsProperty =
        BindableProperty.Create(nameof(ShowResults), typeof(bool), typeof(BradadexTypeAhead), null, BindingMode.OneWay,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                if (bindable is BradadexTypeAhead typeAhead)
                {
                    typeAhead.ResizeHeightRequest();
                }
            });

    public static readonly BindableProperty SuggestionHeightProperty = BindableProperty.Create(nameof(SuggestionHeight),
        typeof(double), typeof(BradadexTypeAhead), 0.0, BindingMode.OneWay);

    public static readonly BindableProperty TextProperty = BindableProperty.Create(
        nameof(Text), typeof(string), typeof(BradadexTypeAhead), default(string),
        BindingMode.TwoWay, propertyChanged: OnTextChanged);

    public static readonly BindableProperty SuggestionsLoadingProperty = BindableProperty.Create(
        nameof(SuggestionsLoading), typeof(bool), typeof(BradadexTypeAhead), null, BindingMode.OneWay,
        propertyChanged: (bindable, oldValue, newValue) =>
        {
            if (bindable is BradadexTypeAhead typeAhead)
            {
                typeAhead.ShowSuggestions();
                typeAhead.ResizeHeightRequest();
            }
        });

    public static readonly BindableProperty SuggestedValueSelectedProperty = BindableProperty.Create(
        nameof(SuggestedValueSelected), typeof(ICommand), typeof(BradadexTypeAhead), default(ICommand),
        BindingMode.OneWay);

    public static readonly BindableProperty RefreshCommandProperty = BindableProperty.Create(
        nameof(RefreshCommand), typeof(ICommand), typeof(BradadexTypeAhead), default(ICommand),
        BindingMode.OneWay);

    public static readonly BindableProperty FocusCommandProperty = BindableProperty.Create(
        nameof(FocusCommand), typeof(ICommand), typeof(BradadexTypeAhead), default(ICommand),
        BindingMode.OneWay);

    public static readonly BindableProperty TextChangedCommandProperty = BindableProperty.Create(
        nameof(TextChangedCommand), typeof(ICommand), typeof(BradadexTypeAhead), default(ICommand),
        BindingMode.OneWay);

    public static readonly BindableProperty EntryClearedCommandProperty = BindableProperty.Create(
        nameof(EntryClearedCommand), typeof(ICommand), typeof(BradadexTypeAhead), default(ICommand),
        BindingMode.OneWay);
    
    /// <summary>
    /// Text of the last suggestion picked by tap; ShowSuggestions compares it with Text so the list
    /// stays closed while the entry still holds that selection.
    /// </summary>
    private string _selectedValue;

    public System.Collections.IEnumerable ItemsSource
    {
        get => (System.Collections.IEnumerable)GetValue(ItemsSourceProperty);
        set => SetValue(ItemsSourceProperty, value);
    }

    public double SuggestionHeight
    {
        get => (double)GetValue(SuggestionHeightProperty);
        set => SetValue(SuggestionHeightProperty, value);
    }

    public bool ShowResults
    {
        get => (bool)GetValue(ShowResultsProperty);
        set => SetValue(ShowResultsProperty, value);
    }

    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }
    public bool SuggestionsLoading
    {
        get => (bool)GetValue(SuggestionsLoadingProperty);
        set => SetValue(SuggestionsLoadingProperty, value);
    }

    public ICommand SuggestedValueSelected
    {
        get => (ICommand)GetValue(SuggestedValueSelectedProperty);
        set => SetValue(SuggestedValueSelectedProperty, value);
    }

    public ICommand RefreshCommand
    {
        get => (ICommand)GetValue(RefreshCommandProperty);
        set => SetValue(RefreshCommandProperty, value);
    }

    public ICommand FocusCommand
    {
        get => (ICommand)GetValue(FocusCommandProperty);
        set => SetValue(FocusCommandProperty, value);
    }
    
    public ICommand TextChangedCommand
    {
        get => (ICommand)GetValue(TextChangedCommandProperty);
        set => SetValue(TextChangedCommandProperty, value);
    }
    
    public ICommand EntryClearedCommand
    {
        get => (ICommand)GetValue(EntryClearedCommandProperty);
        set => SetValue(EntryClearedCommandProperty, value);
    }
    
    /// <summary>
    /// Each read builds a new Command instance that calls UserStoppedTyping.
    /// </summary>
    public Command UserStoppedTypingCommand => new(UserStoppedTyping);
    /// <summary>
    /// Marks whether the next text change counts as user input; false makes OnTextChanged skip
    /// TextChangedCommand once and re-arm the flag.
    /// </summary>
    public bool IsUserTyped { get; set; } = false;

    public BradadexTypeAhead()
    {
        InitializeComponent();

        PropertyChanged += BradadexTypeAhead_PropertyChanged;
    }

    private void BorderlessEntry_Focused(object sender, FocusEventArgs e)
    {
        FocusCommand?.Execute(null);
    }
    
    private void BorderlessEntry_Unfocused(object sender, FocusEventArgs e)
    {
        // Results are hidden on blur only when the control sits inside a Layout; otherwise
        // ShowResults is left as it was.
        if (Parent is Layout)
        {
            ShowResults = false;
        }
    }
    
    private void ClearButtonTapped(object sender, EventArgs e)
    {
        // Setting Text to empty also runs OnTextChanged and the PropertyChanged handler, which
        // already sets ShowResults false because the length is 0.
        Text = string.Empty;
        ShowResults = false;

        EntryClearedCommand?.Execute(sender);
    }

    private void BradadexTypeAhead_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (!string.IsNullOrEmpty(e.PropertyName))
        {
            if (e.PropertyName == nameof(Text))
            {
                // A null Text compares as false, so "ab" or null hides results and "abc" shows
                // them; the new value then resizes the list through ShowResults' callback.
                ShowResults = Text?.Length > 2;
            }
        }
    }

    private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
    {
        if (e is TappedEventArgs tappedEvent)
        {
            // Clearing the flag before writing the entry text means a resulting change to Text is
            // treated as non-user input and does not call TextChangedCommand.
            IsUserTyped = false;
            entry.Text = tappedEvent.Parameter?.ToString();
            _selectedValue = entry.Text;
            SuggestedValueSelected?.Execute(_selectedValue);
            IsUserTyped = false;
            ShowResults = false;
        }
    }
    
    /// <summary>
    /// Counts the items by enumerating ItemsSource, then applies a fixed order: loading wins with
    /// 120, hidden results give 0, and only then does the count pick a height.
    /// </summary>
    private void ResizeHeightRequest()
    {

        int counter = 0;
        if (ItemsSource != null)
        {
            foreach (var i in ItemsSource)
            {
                counter++;
            }
        }

        if (SuggestionsLoading)
        {
            SuggestionHeight = 120;
            return;
        }

        if (!ShowResults)
        {
            SuggestionHeight = 0;
            return;
        }

        // For example 0 items give 40, 1 gives 50, 3 give 120, and 7 or more are capped at 270.
        switch (counter)
        {
            case 0:
                SuggestionHeight = 40;
                break;
            case 1:
                SuggestionHeight = 50;
                break;
            case 2:
                SuggestionHeight = 80;
                break;
            case 3:
                SuggestionHeight = 120;
                break;
            case 4:
                SuggestionHeight = 160;
                break;
            case 5:
                SuggestionHeight = 200;
                break;
            case 6:
                SuggestionHeight = 240;
                break;
            default:
                SuggestionHeight = 270;
                break;
        }
    }
    
    /// <summary>
    /// When IsUserTyped is true the new text goes to TextChangedCommand; otherwise this change is
    /// swallowed and the flag is set so the next change is forwarded.
    /// </summary>
    private static void OnTextChanged(BindableObject bindable, object oldValue,
        object newValue)
    {
        if (bindable is BradadexTypeAhead typeAhead)
        {
            if (typeAhead.IsUserTyped)
            {
                typeAhead.TextChangedCommand?.Execute(newValue);
            }
            else
            {
                if (typeAhead.IsUserTyped is false)
                {
                    typeAhead.IsUserTyped = true;
                }
            }
        }
    }
    
    private void UserStoppedTyping()
    {
        // Runs on the main thread so the flag check and RefreshCommand happen on the UI thread
        // whichever thread invokes UserStoppedTypingCommand.
        MainThread.BeginInvokeOnMainThread(() =>
        {
            if (IsUserTyped)
            {
                RefreshCommand?.Execute(this);
            }
            else
            {
                // After a programmatic change such as a tap selection, a typing pause only re-arms
                // the flag instead of refreshing.
                IsUserTyped = true;
            }
        });
    }

    /// <summary>
    /// Only ever turns results on; with no selection yet, or with text differing from it (picked
    /// "Apple", text "Appl"), ShowResults becomes true, while text equal to the selection leaves it
    /// unchanged.
    /// </summary>
    public void ShowSuggestions()
    {
        if (_selectedValue == null || _selectedValue != Text)
        {
            ShowResults = true;
        }
    }
}
