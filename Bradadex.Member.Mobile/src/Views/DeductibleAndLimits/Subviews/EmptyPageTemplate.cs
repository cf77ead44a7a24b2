namespace Bradadex.Member.Mobile.Enumerations;

/// <summary>
/// The placeholder a list view shows in place of its items.
/// </summary>
public enum EmptyPageTemplate
{
    NoItem
}
