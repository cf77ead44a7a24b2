using Bradadex.Member.Mobile.Services;

namespace Bradadex.Member.Mobile.ViewModels
{
    public partial class SelectNewPCPViewModel
        (ICommunicationService communicationService, ITestableLogger<SelectNewPCPViewModel> logger, INavigationService navigationService, IAnalyticsService analyticsService)
            : ViewModelBase(communicationService, logger, navigationService: navigationService, analyticsService: analyticsService)
    {
    }
}
