/*
 * Lets a tap on a view flip the selection of the IRadioItem attached to it. Setting the RadioItem
 * attached property adds a RadioItemToggleBehavior to the view. On attach, that behavior adds a
 * tap recognizer whose parameter is the attached item. On detach, it removes that same recognizer.
 */
using Bradadex.Member.Mobile.Extensions;
using Microsoft.Maui.Controls;

namespace Bradadex.Member.Mobile.Helpers.RadioItemGroup;

public class RadioItemToggleBehavior : Behavior<View>
{
    public static readonly BindableProperty RadioItemProperty = BindableProperty.CreateAttached( "RadioItem",
                                                                                                 typeof( IRadioItem ),
                                                                                                 typeof( RadioItemToggleBehavior ),
                                                                                                 null,
                                                                                                 BindingMode.OneWay,
                                                                                                 null,
                                                                                                 ( bindable, _, value ) =>
                                                                                                 {
                                                                                                     // Only View elements are handled, because gesture
                                                                                                     // recognizers live on View.
                                                                                                     if(bindable is not View visualElement)
                                                                                                         return;

                                                                                                     // Toggle behaviors from an earlier value are cleared
                                                                                                     // first, so repeated sets don't stack taps that
                                                                                                     // would flip the item twice.
                                                                                                     visualElement.RemoveAllBehaviors<RadioItemToggleBehavior>();

                                                                                                     // A null value, or one that is not an IRadioItem,
                                                                                                     // leaves the view without a new toggle behavior.
                                                                                                     if(value is IRadioItem)
                                                                                                         visualElement.Behaviors.Add(new RadioItemToggleBehavior());
                                                                                                 } );

    /// <summary>
    /// Kept so that detaching removes only the recognizer this instance added.
    /// </summary>
    private GestureRecognizer? _gestureRecognizer;

    public static IRadioItem? GetRadioItem( BindableObject view )
    {
        return (IRadioItem?)view.GetValue(RadioItemToggleBehavior.RadioItemProperty);
    }

    public static void SetRadioItem( BindableObject view, IRadioItem value )
    {
        view.SetValue( RadioItemToggleBehavior.RadioItemProperty, value );
    }

    protected override void OnAttachedTo( View bindable )
    {
        // The item is read once, at attach time. Each later change to RadioItem adds a fresh
        // behavior, which reads the current item again.
        _gestureRecognizer = new TapGestureRecognizer { Command = new Command( arg =>
                                                                               {
                                                                                   if(arg is not IRadioItem radioItem)
                                                                                       return;

                                                                                   // Each tap inverts the flag. A selected item becomes
                                                                                   // unselected, so nothing here forces it to stay
                                                                                   // selected the way a radio button would.
                                                                                   radioItem.IsSelected = !radioItem.IsSelected;
                                                                               } ),
                                                        CommandParameter = GetRadioItem( bindable ) };
        bindable.GestureRecognizers.Add( _gestureRecognizer );
    }

    protected override void OnDetachingFrom( View bindable )
    {
        // Matching is by reference, so other gesture recognizers on the view are kept.
        bindable.GestureRecognizers.RemoveAll( gestureRecognizer => gestureRecognizer == _gestureRecognizer );
        _gestureRecognizer = null;
    }
}
