/*
 * Backs a page that shows one primary care provider. The provider arrives through Shell query
 * parameters in ApplyQueryAttributes, and each button command or page hook records a named
 * analytics event. Selecting the provider logs its event and then navigates to the confirmation
 * page, passing the same provider object under the PrimaryCareProvider key.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.Extensions;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services;

namespace Bradadex.Member.Mobile.ViewModels
{
    public partial class ProviderDetailsViewModel
        (ICommunicationService communicationService, ITestableLogger<ProviderDetailsViewModel> logger, INavigationService navigationService, IAnalyticsService analyticsService)
            : ViewModelBase(communicationService, logger, navigationService: navigationService, analyticsService: analyticsService)
    {
        /// <summary>
        /// Generated PrimaryCareProvider property notifies bound views; it stays unset until the
        /// query supplies a non-null provider.
        /// </summary>
        [ObservableProperty]
        PrimaryCareProviderModel _primaryCareProvider;

        /// <summary>
        /// Exposed as GetDirectionsCommand; its body only records the click.
        /// </summary>
        [RelayCommand]
        private void GetDirections()
        {
            LogAnalyticsEvent(
                "ChangePCP (Mobile) - Click - Provider Details Get Directions Button",
                "core_change-pcp_provider-details-get-directions-button");
        }

        [RelayCommand]
        private void CallOffice()
        {
            LogAnalyticsEvent(
                "ChangePCP (Mobile) - Click - Provider Details Call Office Button",
                "core_change-pcp_provider-details-call-office-button");
        }

        [RelayCommand]
        private async Task SelectPCP()
        {
            LogAnalyticsEvent(
                "ChangePCP (Mobile) - Click - Provider Details Select PCP Button",
                "core_change-pcp_provider-details-select-pcp-button");

            // The key comes from nameof, as in ApplyQueryAttributes, so renaming the property
            // keeps both sides aligned.
            await GoToAsync("ConfirmPCPPage",
                new ShellNavigationQueryParameters
                {
                    { nameof(PrimaryCareProvider), PrimaryCareProvider }
                });
        }

        public override void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            // A missing key or null value leaves the current provider as it was instead of
            // clearing it.
            if (query.TryGetValue<PrimaryCareProviderModel>(nameof(PrimaryCareProvider), out var primaryCareProvider)
                && primaryCareProvider is not null)
            {
                PrimaryCareProvider = primaryCareProvider;
            }
            // Emptying the dictionary keeps the same values from being applied again if the page
            // is shown later, such as after navigating back.
            query.Clear();
        }

        protected override void LogPageViewAnalyticsEvent()
        {
            LogAnalyticsEvent(
                "ChangePCP (Mobile) - View - Provider Details Page",
                "core_change-pcp_provider-details-page-view");
        }

        protected override void LogBackButtonAnalyticsEvent()
        {
            LogAnalyticsEvent(
                "ChangePCP (Mobile) - Click - Provider Details Back Arrow Button",
                "core_change-pcp_provider-details-back-arrow-button");
        }
    }
}
