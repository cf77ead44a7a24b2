using CommunityToolkit.Mvvm.ComponentModel;

namespace Bradadex.Member.Mobile.ViewModels;

/// <summary>
/// View model of the PCP search results: the only sender whose <see cref="Messages.PCPSearchViewMessage"/>
/// page data the search page keeps.
/// </summary>
public class GetPcpViewModel : ObservableObject
{
}
