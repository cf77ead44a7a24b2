/*
 * Builds two virtual care vendor cards, one for urgent care and one for primary care, and routes
 * taps on them to a details page. InitializeAsync runs the base setup and the family fetch at the
 * same time, then builds the cards, then clears IsLoading. OnViewAppearing sets IsLoading, and
 * InitializeAsync clears it. Each tap logs an analytics event. It then opens the V2 details page
 * with the card when the card exists and the "VirtualCare" feature flag is on; otherwise it opens
 * the older details page with only the care type label.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

#nullable disable

namespace Bradadex.Member.Mobile.ViewModels;

public partial class EverydayVirtualCareViewModel : ViewModelBase
{
	/// <summary>
	/// Supplies the "VirtualCare" feature flag read on each tap and the cost-share settings read
	/// while building the cards.
	/// </summary>
	private readonly Services.Data.IConfigService _configService;

	/// <summary>
	/// Null until LoadVendorCards runs, so a tap made before initialization finishes takes the
	/// fallback route.
	/// </summary>
	[ObservableProperty]
	private Models.VendorModel _adultAndPediatricUrgentCareVendor;

	[ObservableProperty]
	private Models.VendorModel _integratedPrimaryCareVendor;

	[RelayCommand]
	private async Task AdultAndPediatricUrgentCareCardTapped()
	{
		// Log Analytics event
		LogAnalyticsEvent("VirtualCare (Mobile) - Click - Urgent Care Card", "core_virtual-care_urgent-care-card");

		// Both conditions must hold: a missing card or a disabled flag sends the user to the older
		// page, which gets no card.
		if (AdultAndPediatricUrgentCareVendor != null && _configService.GetFeatureValue("VirtualCare"))
		{
			// The V2 page gets the card object itself under "VendorCard", along with the care type
			// label.
			var navParams = new ShellNavigationQueryParameters
			{
				{"VirtualCareType", "Urgent Care"},
				{"VendorCard", AdultAndPediatricUrgentCareVendor}
			};

			await GoToAsync(nameof(Views.VirtualCareTypeDetailsV2Page), navParams);
		}
		else
		{
			// The fallback passes only the care type label, so the older page has to work without
			// a vendor card.
			var navParams = new ShellNavigationQueryParameters
			{
				{"VirtualCareType", "Urgent Care"}
			};

			await GoToAsync(nameof(Views.VirtualCareTypeDetailsPage), navParams);
		}
	}

	[RelayCommand]
	private async Task IntegratedPrimaryCareCardTapped()
	{
		// Log Analytics event
		LogAnalyticsEvent("VirtualCare (Mobile) - Click - Primary Care Card", "core_virtual-care_primary-care-card");

		// Uses the same gating as the urgent care tap, so a missing card or a disabled flag falls
		// back to the older page.
		if (IntegratedPrimaryCareVendor != null && _configService.GetFeatureValue("VirtualCare"))
		{
			var navParams = new ShellNavigationQueryParameters
			{
				{"VirtualCareType", "Everyday Health Care"},
				{"VendorCard", IntegratedPrimaryCareVendor}
			};

			await GoToAsync(nameof(Views.VirtualCareTypeDetailsV2Page), navParams);
		}
		else
		{
			var navParams = new ShellNavigationQueryParameters
			{
				{"VirtualCareType", "Everyday Health Care"}
			};

			await GoToAsync(nameof(Views.VirtualCareTypeDetailsPage), navParams);
		}
	}

	public EverydayVirtualCareViewModel(
		Services.IAnalyticsService analyticsService,
		Services.ICommunicationService communicationService,
		Services.INavigationService navigationService,
		Services.ITestableLogger<WomensHealthViewModel> logger,
		Services.Data.Abstractions.IFamilyService familyService,
		Services.Data.IConfigService configService)
		: base(communicationService, logger, navigationService, familyService, analyticsService)
	{
		_configService = configService;
	}

	/// <summary>
	/// The family must be loaded before LoadVendorCards, because the cost share comes from Family;
	/// WhenAll runs the two awaits side by side and waits for both.
	/// </summary>
	public override async Task InitializeAsync()
	{
		await Task.WhenAll(
			base.InitializeAsync(),
			FetchFamilyAsync());

		LoadVendorCards();

		// If either awaited task throws, the exception propagates and this line is not reached.
		IsLoading = false;
	}

	public override void OnViewAppearing()
	{
		base.OnViewAppearing();

		// Marks the page as loading each time it appears; InitializeAsync resets it once the cards
		// are built.
		IsLoading = true;
	}

	private void LoadVendorCards()
	{
		// Add cost share for members with it
		var familyHasCostShare = (Family?.HasCostShare).GetValueOrDefault();
		var sytanixVisitValue = "$0";
		var galileoVisitValue = "$0";
		if (familyHasCostShare)
		{
			// The interpolation turns a missing setting into an empty string. For example, a
			// cost-share family with the setting "$15" shows "$15", but with no setting it shows
			// "".
			sytanixVisitValue = $"{_configService.GetSettingValue<string>("SYTANIXCostShare")}";
			galileoVisitValue = $"{_configService.GetSettingValue<string>("GalileoCostShare")}";
		}
		// Add cards
		AdultAndPediatricUrgentCareVendor = new Models.VendorModel
		{
			ImageName = "sytanix_logo",
			VendorName = "SYTANIX",
			VisitCost = new Models.Observables.LocalizedString("VirtualCare_PerVisit", familyHasCostShare ? sytanixVisitValue : "$0"),
			VisitImage = "phone_solid1",
			VisitType = new Models.Observables.LocalizedString("VirtualCare_VisitType_PhoneCall_PillText"),
			WaitTime = new Models.Observables.LocalizedString("VirtualCare_Card_ResponseTime_20min"),
			Description = new Models.Observables.LocalizedString("VirtualCare_AdultAndPediatricUrgentCare_SytanixOverview"),
			Attributes = new List<Models.Observables.LocalizedString>
			{
				new("VirtualCare_Attributes_AllAges")
			}
		};

		IntegratedPrimaryCareVendor = new Models.VendorModel
		{
			ImageName = "galileo_logo",
			VendorName = "Galileo",
			VisitCost = new Models.Observables.LocalizedString("VirtualCare_PerVisit", familyHasCostShare ? galileoVisitValue : "$0"),
			VisitImage = "mobile_solid",
			VisitType = new Models.Observables.LocalizedString("VirtualCare_VisitType_InAppMessaging_PillText"),
			WaitTime = new Models.Observables.LocalizedString("VirtualCare_Card_ResponseTime_2hr"),
			Description = new Models.Observables.LocalizedString("VirtualCare_IntegratedPrimaryCare_GalileoOverview"),
			Attributes = new List<Models.Observables.LocalizedString>
			{
				new("VirtualCare_Attributes_Ages18Plus"),
				new("VirtualCare_Attributes_Multilingual")
			}
		};
	}

	/// <summary>
	/// Reports the page view under the page's 24/7 care event names.
	/// </summary>
	protected override void LogPageViewAnalyticsEvent()
	{
		LogAnalyticsEvent("VirtualCare (Mobile) - View - 24/7 Care Page", "core_virtual-care_24/7-care-page-view");
	}
	protected override void LogBackButtonAnalyticsEvent()
	{
		LogAnalyticsEvent("VirtualCare (Mobile) - View - 24/7 Care Page Back Arrow", "core_virtual-care_24/7-care-page-back-arrow");
	}
}
