namespace Bradadex.Member.Mobile.Controls;

/// <summary>
/// A card holding one view. PropagateScrollEvents tells the platform whether scrolls started on the card
/// reach the scroll view around it.
/// </summary>
public class CardView : ContentView
{
    public bool PropagateScrollEvents { get; set; } = true;
}
