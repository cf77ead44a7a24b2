using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.ViewModels;
using CommunityToolkit.Maui.Views;
using Bradadex.Member.Mobile.Controls;
using CommunityToolkit.Mvvm.Messaging;

namespace Bradadex.Member.Mobile.Views;

/// <summary>
/// Secure message thread page code behind
/// </summary>
public partial class MessageThreadPage : FadePage
{
    /// <summary>
    /// Overrides the FadePage setting so this page always asks for the navigation bar to be hidden,
    /// whatever the base default is.
    /// </summary>
    protected override bool ForceHideNavigationBar => true;
}
