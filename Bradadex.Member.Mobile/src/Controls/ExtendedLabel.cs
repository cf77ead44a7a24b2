namespace Bradadex.Member.Mobile.Controls;

/// <summary>
/// Label of the vendor cards, styled through StyleClass.
/// </summary>
public class ExtendedLabel : Label
{
}
