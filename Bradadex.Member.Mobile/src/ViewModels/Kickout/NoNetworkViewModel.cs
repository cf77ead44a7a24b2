using Bradadex.Member.Mobile.Services;

namespace Bradadex.Member.Mobile.ViewModels.Kickout;

/// <summary>
/// The no-network page: the header's back button (BackCommand of the base) returns to the page
/// that could not load.
/// </summary>
public partial class NoNetworkViewModel(
    ICommunicationService communicationService,
    INavigationService navigationService,
    ITestableLogger<NoNetworkViewModel> logger)
    : ViewModelBase(communicationService, logger, navigationService)
{
}
