namespace Bradadex.Member.Mobile.Views.PrimaryCareProvider;

/// <summary>
/// Base of the pages a view model navigates to by type (route = class name).
/// </summary>
public abstract class APage : FadePage
{
}
