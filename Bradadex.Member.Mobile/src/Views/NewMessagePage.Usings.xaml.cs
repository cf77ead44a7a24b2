using CommunityToolkit.Mvvm.Messaging;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class NewMessagePage : FadePage
{
}
