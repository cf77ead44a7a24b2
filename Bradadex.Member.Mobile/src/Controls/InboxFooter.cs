/*
 * Holds, as bindable properties, the commands, titles and sort state a footer needs, and builds a
 * default two-column footer from the sort and new-message ones. The default content never reads
 * the star or archive properties, so those take effect only through a replacement template. Button
 * labels come from LocalizedString objects that each footer creates for itself.
 */
using System.Windows.Input;
using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Controls;

/// <summary>
/// Inbox footer. Its own content is the sorting footer (sort and filter with the applied count,
/// new message); a page swaps in a ControlTemplate, such as the bulk edit footer with star and
/// archive buttons, that binds to these properties.
/// </summary>
public class InboxFooter : ContentView
{
    public static readonly BindableProperty NewButtonClickedProperty =
        BindableProperty.Create(nameof(NewButtonClicked), typeof(ICommand), typeof(InboxFooter));

    public static readonly BindableProperty SortButtonClickedProperty =
        BindableProperty.Create(nameof(SortButtonClicked), typeof(ICommand), typeof(InboxFooter));

    public static readonly BindableProperty StarButtonClickedProperty =
        BindableProperty.Create(nameof(StarButtonClicked), typeof(ICommand), typeof(InboxFooter));

    public static readonly BindableProperty ArchiveButtonClickedProperty =
        BindableProperty.Create(nameof(ArchiveButtonClicked), typeof(ICommand), typeof(InboxFooter));

    public static readonly BindableProperty StarButtonTitleProperty =
        BindableProperty.Create(nameof(StarButtonTitle), typeof(string), typeof(InboxFooter));

    public static readonly BindableProperty ArchiveButtonTitleProperty =
        BindableProperty.Create(nameof(ArchiveButtonTitle), typeof(string), typeof(InboxFooter));

    /// <summary>
    /// False by default, so the sort button stays hidden until a page turns this on.
    /// </summary>
    public static readonly BindableProperty CanSortAndFilterProperty =
        BindableProperty.Create(nameof(CanSortAndFilter), typeof(bool), typeof(InboxFooter), false);

    /// <summary>
    /// Shown inside the sort button's parentheses, zero included.
    /// </summary>
    public static readonly BindableProperty SortAndFilterCountProperty =
        BindableProperty.Create(nameof(SortAndFilterCount), typeof(int), typeof(InboxFooter), 0);

    public InboxFooter()
    {
        var sortTitle = new LocalizedString("Common_SortAndFilter");
        var sort = new Button();
        // Joins the localized Value and SortAndFilterCount through "{0} ({1})". For example, a
        // Value of "Sort" and a count of 3 give "Sort (3)", and a change to either input updates
        // the text.
        sort.SetBinding(Button.TextProperty, new MultiBinding
        {
            Bindings = { new Binding(nameof(LocalizedString.Value), source: sortTitle), new Binding(nameof(SortAndFilterCount), source: this) },
            StringFormat = "{0} ({1})",
        });
        // With a null command the button still appears but does nothing when tapped.
        sort.SetBinding(Button.CommandProperty, new Binding(nameof(SortButtonClicked), source: this));
        sort.SetBinding(IsVisibleProperty, new Binding(nameof(CanSortAndFilter), source: this));

        var newMessage = new Button { HorizontalOptions = LayoutOptions.End };
        // This LocalizedString is referenced only as this binding's source; no other reference to
        // it is kept here.
        newMessage.SetBinding(Button.TextProperty, new Binding(nameof(LocalizedString.Value), source: new LocalizedString("Common_New")));
        newMessage.SetBinding(Button.CommandProperty, new Binding(nameof(NewButtonClicked), source: this));

        // Sort takes the star column and new message the Auto column, so the new-message button
        // keeps its natural width even when the sort button is hidden.
        var footer = new Grid { Padding = new Thickness(16, 8), ColumnDefinitions = [new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto)] };
        footer.Add(sort, 0);
        footer.Add(newMessage, 1);
        Content = footer;
    }

    public ICommand NewButtonClicked { get => (ICommand)GetValue(NewButtonClickedProperty); set => SetValue(NewButtonClickedProperty, value); }

    public ICommand SortButtonClicked { get => (ICommand)GetValue(SortButtonClickedProperty); set => SetValue(SortButtonClickedProperty, value); }

    public ICommand StarButtonClicked { get => (ICommand)GetValue(StarButtonClickedProperty); set => SetValue(StarButtonClickedProperty, value); }

    public ICommand ArchiveButtonClicked { get => (ICommand)GetValue(ArchiveButtonClickedProperty); set => SetValue(ArchiveButtonClickedProperty, value); }

    public string StarButtonTitle { get => (string)GetValue(StarButtonTitleProperty); set => SetValue(StarButtonTitleProperty, value); }

    public string ArchiveButtonTitle { get => (string)GetValue(ArchiveButtonTitleProperty); set => SetValue(ArchiveButtonTitleProperty, value); }

    public bool CanSortAndFilter { get => (bool)GetValue(CanSortAndFilterProperty); set => SetValue(CanSortAndFilterProperty, value); }

    public int SortAndFilterCount { get => (int)GetValue(SortAndFilterCountProperty); set => SetValue(SortAndFilterCountProperty, value); }
}
