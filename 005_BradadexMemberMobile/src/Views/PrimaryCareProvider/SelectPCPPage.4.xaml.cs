using CommunityToolkit.Mvvm.Messaging;
using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.Services;

namespace Bradadex.Member.Mobile.Views.PrimaryCareProvider;

public partial class SelectPCPPage : FadePage, IRecipient<PCPSearchViewMessage>
{
}
