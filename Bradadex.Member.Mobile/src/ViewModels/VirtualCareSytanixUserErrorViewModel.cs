/*
 * Backs an error page in virtual care. It logs a page-view analytics event when shown. Its
 * FindCare command logs a click event and then navigates to the FindCarePage route.
 */
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Services;

namespace Bradadex.Member.Mobile.ViewModels;

public partial class VirtualCareSytanixUserErrorViewModel : ViewModelBase
{
	public VirtualCareSytanixUserErrorViewModel(IAnalyticsService analyticsService, ICommunicationService communicationService, INavigationService navigationService, ITestableLogger<VirtualCareSytanixUserErrorViewModel> logger)
		: base(communicationService, logger, navigationService, null, analyticsService)
	{ }

    protected override void LogPageViewAnalyticsEvent()
    {
        LogAnalyticsEvent("VirtualCare (Mobile) - View - SYTANIX Error Page", "core_virtual-care_SYTANIX-error-page-view");
    }

    [RelayCommand]
    private Task FindCare()
    {
        LogAnalyticsEvent("VirtualCare (Mobile) - Click - Find a Doctor Tool Link", "core_virtual-care_find-a-doc-link");
        // The click event is logged before navigation starts, so it is recorded even if the
        // returned navigation task fails.
        return GoToAsync("FindCarePage");
    }

}
