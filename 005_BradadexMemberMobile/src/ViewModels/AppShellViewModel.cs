using CommunityToolkit.Mvvm.ComponentModel;

namespace Bradadex.Member.Mobile.ViewModels;

/// <summary>
/// The Shell's binding context (the App is handed one too). The Shell holds no menu or tab state
/// of its own: its only content is the sign-in page, and every other page is a registered route.
/// </summary>
public partial class AppShellViewModel : ObservableObject
{
}
