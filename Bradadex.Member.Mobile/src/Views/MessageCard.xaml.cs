/*
 * Displays one message thread as a card and exposes the thread and its action commands as bindable
 * properties that a parent view sets or binds. The tap handler runs BulkTappedCommand with the
 * thread's Id. Changing IsEditMode closes the card's swipe view, and so does a new non-null
 * binding context, so swiped-open actions don't carry over into another mode or onto another item.
 */
namespace Bradadex.Member.Mobile.Views;

using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.Models;
using System.Windows.Input;

public partial class MessageCard : ContentView
{
    public const int BulkEditWidth = 48;

    /// <summary>
    /// Defaults to null, so Thread stays null until a binding or assignment sets it.
    /// </summary>
    public static readonly BindableProperty ThreadProperty = BindableProperty.Create(
        nameof(Thread),
        typeof(Threads),
        typeof(MessageCard),
        default(Threads));

    public static readonly BindableProperty MessageClickedProperty = BindableProperty.Create(
        nameof(MessageClicked),
        typeof(ICommand),
        typeof(MessageCard));

    public static readonly BindableProperty ReplyClickedProperty = BindableProperty.Create(
        nameof(ReplyClicked),
        typeof(ICommand),
        typeof(MessageCard));

    public static readonly BindableProperty ArchiveClickedProperty = BindableProperty.Create(
        nameof(ArchiveClicked),
        typeof(ICommand),
        typeof(MessageCard));

    public static readonly BindableProperty StarClickedProperty = BindableProperty.Create(
        nameof(StarClicked),
        typeof(ICommand),
        typeof(MessageCard));

    public static readonly BindableProperty BulkTappedCommandProperty = BindableProperty.Create(
        nameof(BulkTappedCommand),
        typeof(ICommand),
        typeof(MessageCard),
        null);

    public static readonly BindableProperty IsEditModeProperty = BindableProperty.Create(
        nameof(IsEditMode),
        typeof(bool),
        typeof(MessageCard),
        propertyChanged: (bindable, oldValue, newValue) =>
        {
            // The callback runs only when the value actually changes, and a bool property always
            // passes this check. So switching either way closes the swipe view with animation, and
            // actions revealed in one mode don't stay open in the other.
            if (newValue is bool value)
            {
                ((MessageCard)bindable).swipeView.Close(true);                
            }
        });

    public Threads Thread
    {
        get => (Threads)GetValue(ThreadProperty);
        set => SetValue(ThreadProperty, value);
    }

    public ICommand MessageClicked
    {
        get => (ICommand)GetValue(MessageClickedProperty);
        set => SetValue(MessageClickedProperty, value);
    }

    public ICommand ReplyClicked
    {
        get => (ICommand)GetValue(ReplyClickedProperty);
        set => SetValue(ReplyClickedProperty, value);
    }

    public ICommand ArchiveClicked
    {
        get => (ICommand)GetValue(ArchiveClickedProperty);
        set => SetValue(ArchiveClickedProperty, value);
    }

    public ICommand StarClicked
    {
        get => (ICommand)GetValue(StarClickedProperty);
        set => SetValue(StarClickedProperty, value);
    }

    public ICommand BulkTappedCommand
    {
        get => (ICommand)GetValue(BulkTappedCommandProperty);
        set => SetValue(BulkTappedCommandProperty, value);
    }

    public bool IsEditMode
    {
        get => (bool)GetValue(IsEditModeProperty);
        set => SetValue(IsEditModeProperty, value);
    }

    public MessageCard()
	{
		InitializeComponent();
    }

    private void TapGestureRecognizer_Tapped(object sender, TappedEventArgs e)
    {
        // The command gets only the thread's Id, not the Threads object. Because the call is
        // null-conditional, nothing runs when no command is bound.
        BulkTappedCommand?.Execute(Thread.Id);
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        if (BindingContext is not null)
        {
            // Closing without animation resets any swipe left open while the card showed its
            // previous item. Otherwise the new item would appear already swiped open.
            swipeView.Close(false);
        }
    }
}
