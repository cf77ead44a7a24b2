/*
 * Backs a dashboard for non-members that promotes the Vitality program. It fills a title,
 * subtitle, button text and three feature cards with localized content, and offers commands that
 * open the profile page or a web view. OnViewAppearing raises IsLoading and InitializeAsync lowers
 * it once base initialization and the card content are done. Navigation and analytics go through
 * helpers inherited from ViewModelBase.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using static Bradadex.Member.Mobile.Constants;
using Bradadex.Member.Mobile.Extensions;
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace Bradadex.Member.Mobile.ViewModels
{
    public partial class NonMemberDashboardViewModel : ViewModelBase
    {
        /// <summary>
        /// The generated VitalityInformations property raises change notification; the collection
        /// is replaced as a whole rather than edited in place.
        /// </summary>
        [ObservableProperty]
        ObservableCollection<VitalityModel> _vitalityInformations = new();

        /// <summary>
        /// VitalityTitle keeps the same FormattedString instance; only its spans are rebuilt on
        /// each load.
        /// </summary>
        [ObservableProperty]
        FormattedString _VitalityTitle = new FormattedString();

        [ObservableProperty]
        LocalizedString _VitalitySubtitle;

        [ObservableProperty]
        LocalizedString _VitalityButtonText;

        public NonMemberDashboardViewModel(ICommunicationService communicationService, INavigationService navigationService, IFamilyService familyService, IAnalyticsService analyticsService, ITestableLogger<NonMemberDashboardViewModel> logger)
                : base(communicationService, logger, navigationService, familyService, analyticsService)
        {
        }

        [RelayCommand]
        private async Task GoToProfile() => await GoToAsync("ProfilePage");

        [RelayCommand]
        private async Task OpenVitality()
        {
            // The click is logged before navigating, so the event is recorded even if navigation
            // then fails.
            LogAnalyticsEvent("Well-Being Vitality (Mobile) - Click - Non-member SSO Link", "core_well-being_vitality-non-member_sso-click");

            // This query parameter tells the shared web view page to show its Vitality content.
            var parameters = new ShellNavigationQueryParameters
            {
                { "BaseWebViewPageType", BaseWebViewViewModel.BaseWebViewPageType.Vitality }
            };

            await GoToAsync("BaseWebViewPage", parameters);
        }

        public override async Task InitializeAsync()
        {
            // Base initialization finishes first. The card content is then built synchronously,
            // and only after that is loading cleared.
            await base.InitializeAsync();
            GetVitalityInformation();

            IsLoading = false;
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            IsLoading = true;
        }

        private void GetVitalityInformation()
        {
            // Clearing first keeps repeated initialization from stacking duplicate header spans.
            VitalityTitle.Spans.Clear();
            // The header is a single uppercase span whose style is looked up from app resources by
            // key.
            VitalityTitle.Spans.Add(new LocalizedSpan
            {
                LocalizedText = new LocalizedString("WellBeing_Vitality_Header"),
                Style = ResourcesHelper.GetValue<Style>("DashboardCardTitleSpan"),
                TextTransform = TextTransform.Uppercase
            });
            VitalitySubtitle = new LocalizedString("WellBeing_Vitality_Description");
            VitalityButtonText = new LocalizedString("WellBeing_Vitality_LetsGo");
            var vitalityInformations = new List<VitalityModel>
            {
                new VitalityModel
                {
                    ImageName = "vitality_search",
                    Title = new LocalizedString("WellBeing_Rewards_Health_Opportunities_Title"),
                    Description = new LocalizedString("WellBeing_Rewards_Health_Opportunities_Description")
                },
                new VitalityModel
                {
                    ImageName = "vitality_goals",
                    Title = new LocalizedString("WellBeing_Rewards_Goals_Title"),
                    Description = new LocalizedString("WellBeing_Rewards_Goals_Description")
                },
                new VitalityModel
                {
                    ImageName = "vitality_rewards",
                    Title = new LocalizedString("WellBeing_Engage_And_Elevate_Title"),
                    Description = new LocalizedString("WellBeing_Engage_And_Elevate_Description")
                }
            };

            // Assigning a new collection raises one property change, so the view rebinds once
            // instead of reacting to three separate Add notifications.
            VitalityInformations = new ObservableCollection<VitalityModel>(vitalityInformations);
        }
    }
}
