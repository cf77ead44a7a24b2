/*
 * Builds one Star column per item of ItemsSource, each holding a RadioButton in a group unique to
 * this control, so checking one unchecks the others. Selection flows both ways: a checked segment
 * writes SelectedItem, and any SelectedItem change, from a segment or from a two-way binding,
 * re-marks the segments and then notifies through the event and the command. ItemsSource,
 * DisplayControlTemplate and CornerRadius changes rebuild every segment; SelectedBackgroundColor
 * only repaints them.
 */
using System.Collections;
using System.Windows.Input;

namespace Bradadex.Member.Mobile.Controls;

/// <summary>
/// A row of segments, one per item of ItemsSource: radio buttons of one group, each drawn from
/// DisplayControlTemplate with the item as its content (the item's text without one). Checking a
/// segment selects its item, which raises SelectedItemChanged and runs SelectedItemChangedCommand.
/// </summary>
public class SegmentedControl : ContentView
{
    public static readonly BindableProperty ItemsSourceProperty =
        BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(SegmentedControl), propertyChanged: OnItemsChanged);

    public static readonly BindableProperty SelectedItemProperty =
        BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(SegmentedControl), defaultBindingMode: BindingMode.TwoWay, propertyChanged: OnSelectedItemChanged);

    public static readonly BindableProperty SelectedItemChangedCommandProperty =
        BindableProperty.Create(nameof(SelectedItemChangedCommand), typeof(ICommand), typeof(SegmentedControl));

    public static readonly BindableProperty DisplayControlTemplateProperty =
        BindableProperty.Create(nameof(DisplayControlTemplate), typeof(ControlTemplate), typeof(SegmentedControl), propertyChanged: OnItemsChanged);

    public static readonly BindableProperty SelectedBackgroundColorProperty =
        BindableProperty.Create(nameof(SelectedBackgroundColor), typeof(Color), typeof(SegmentedControl), Colors.White, propertyChanged: (b, o, n) => ((SegmentedControl)b).UpdateSelection());

    public static readonly BindableProperty CornerRadiusProperty =
        BindableProperty.Create(nameof(CornerRadius), typeof(CornerRadius), typeof(SegmentedControl), new CornerRadius(8), propertyChanged: OnItemsChanged);

    readonly Grid _segments = new() { ColumnSpacing = 0 };
    /// <summary>
    /// A fresh GUID per instance keeps two controls on one page from sharing a radio group.
    /// </summary>
    readonly string _group = Guid.NewGuid().ToString();

    public SegmentedControl()
    {
        Content = _segments;
    }

    public event EventHandler<SelectedItemChangedEventArgs> SelectedItemChanged;

    public IEnumerable ItemsSource
    {
        get => (IEnumerable)GetValue(ItemsSourceProperty);
        set => SetValue(ItemsSourceProperty, value);
    }

    public object SelectedItem
    {
        get => GetValue(SelectedItemProperty);
        set => SetValue(SelectedItemProperty, value);
    }

    public ICommand SelectedItemChangedCommand
    {
        get => (ICommand)GetValue(SelectedItemChangedCommandProperty);
        set => SetValue(SelectedItemChangedCommandProperty, value);
    }

    public ControlTemplate DisplayControlTemplate
    {
        get => (ControlTemplate)GetValue(DisplayControlTemplateProperty);
        set => SetValue(DisplayControlTemplateProperty, value);
    }

    public Color SelectedBackgroundColor
    {
        get => (Color)GetValue(SelectedBackgroundColorProperty);
        set => SetValue(SelectedBackgroundColorProperty, value);
    }

    public CornerRadius CornerRadius
    {
        get => (CornerRadius)GetValue(CornerRadiusProperty);
        set => SetValue(CornerRadiusProperty, value);
    }

    static void OnItemsChanged(BindableObject bindable, object oldValue, object newValue) =>
        ((SegmentedControl)bindable).BuildSegments();

    static void OnSelectedItemChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var control = (SegmentedControl)bindable;
        control.UpdateSelection();

        // The index is looked up in the current ItemsSource by equality; a value missing from the
        // items gives -1.
        var items = control.ItemsSource?.Cast<object>().ToList() ?? [];
        control.SelectedItemChanged?.Invoke(control, new SelectedItemChangedEventArgs(newValue, items.IndexOf(newValue)));
        // The command receives the new item itself, not its index.
        if (control.SelectedItemChangedCommand?.CanExecute(newValue) == true)
            control.SelectedItemChangedCommand.Execute(newValue);
    }

    void BuildSegments()
    {
        _segments.Children.Clear();
        _segments.ColumnDefinitions.Clear();

        // A null ItemsSource yields no segments; only replacing ItemsSource rebuilds, so adding to
        // the same collection leaves the segments as they were.
        var items = ItemsSource?.Cast<object>().ToList() ?? [];
        foreach (var item in items)
        {
            // A segment is a radio button holding the item as its content, drawn by DisplayControlTemplate (whose
            // bindings read the item through the templated parent's Content and switch on its Checked state).
            var segment = new RadioButton { Content = item, GroupName = _group, ControlTemplate = DisplayControlTemplate };
            // Only a check, not an uncheck, writes SelectedItem; setting the item that is already
            // selected raises no property change, so nothing is notified twice.
            segment.CheckedChanged += (_, e) => { if (e.Value) SelectedItem = item; };

            _segments.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));
            // The column is the child count before adding, so the third item goes into column 2.
            Grid.SetColumn(segment, _segments.Children.Count);
            _segments.Children.Add(segment);
        }

        // Reapplies SelectedItem to the new segments, whose IsChecked starts false.
        UpdateSelection();
    }

    void UpdateSelection()
    {
        foreach (var segment in _segments.Children.OfType<RadioButton>())
        {
            // Matching uses Equals, so an item must compare equal to SelectedItem; checking a
            // segment here raises CheckedChanged, which writes back the same SelectedItem and so
            // changes nothing.
            segment.IsChecked = Equals(segment.Content, SelectedItem);
            // Unchecked segments are made transparent, leaving the template's own look.
            segment.BackgroundColor = segment.IsChecked ? SelectedBackgroundColor : Colors.Transparent;
        }
    }
}
