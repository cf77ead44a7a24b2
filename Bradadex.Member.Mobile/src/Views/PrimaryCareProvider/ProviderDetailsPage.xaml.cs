using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views.PrimaryCareProvider;

public partial class ProviderDetailsPage : FadePage
{
}
