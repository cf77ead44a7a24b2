/*
 * Builds the infant feeding support vendor list and an optional pregnancy doula card from the
 * loaded family and from configured cost-share settings, and routes card taps to the V2 details
 * page. InitializeAsync runs the base setup and the family fetch at the same time, then builds the
 * cards, then clears the IsLoading flag that OnViewAppearing set. Which vendors appear depends on
 * the family's plan product IDs and its Medicaid flag. The section-visibility and
 * horizontal-scroll flags are derived from how many feeding vendors were added.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls.Shapes;

#nullable disable

namespace Bradadex.Member.Mobile.ViewModels;

public partial class LittleFootprintsViewModel : ViewModelBase
	{
		#region Initialization/Setup
		private readonly Services.Data.IConfigService _configService;
		/// <summary>
		/// Product IDs whose plans exclude the first infant feeding vendor; Contains on strings
		/// compares exactly and is case-sensitive.
		/// </summary>
		private readonly IReadOnlyList<string> _plansThatDontCoverVirtualCare = ["EARNOF1A", "PARNOF3B", "PARNOF4B"];

		[ObservableProperty]
		private ObservableCollection<Models.VendorModel> _infantFeedingSupportVendors;

		[ObservableProperty]
		private Models.VendorModel _pregnancyDoulaVendor;

		/// <summary>
		/// Starts true so the section stays visible until LoadInfantFeedingSupportVendors
		/// recomputes it.
		/// </summary>
		[ObservableProperty]
		private bool _showInfantFeedingSupportSection = true;

		[ObservableProperty]
		private bool _canScrollHorizontally;

		[RelayCommand]
		private async Task PregnancyDoulaCardTapped()
		{
			// Log Analytics event
			LogAnalyticsEvent($"VirtualCare (Mobile) - Click - Pregnancy Doula Support Card", "core_virtual-care_pregnancy-doula-support-card");
			
			// The doula card is built only for Medicaid HARP or EP families, so for other families
			// a tap logs the event and does nothing else.
			if (PregnancyDoulaVendor != null)
			{
				var navParams = new ShellNavigationQueryParameters
				{
					{"VirtualCareType", "Little Footprints"},
					{"VendorCard", PregnancyDoulaVendor}
				};

				await GoToAsync(nameof(Views.VirtualCareTypeDetailsV2Page), navParams);
			}
		}

		[RelayCommand]
		private async Task VendorCardTapped(string vendorName)
		{
			// Matches the command parameter against VendorName, exactly and case-sensitively. A
			// null list or no match returns early, without logging or navigating.
			var vendor = InfantFeedingSupportVendors?.FirstOrDefault(vendor =>
				string.Equals(vendorName, vendor.VendorName, StringComparison.Ordinal));

			if (vendor is null)
				return;

			// Both the event name and the target must be non-blank before an event is logged; both
			// feeding vendor cards built below set them.
			if (!string.IsNullOrWhiteSpace(vendor.HeapEventName) && !string.IsNullOrWhiteSpace(vendor.HeapUXTarget))
			{
				// Log Analytics event
				LogAnalyticsEvent(vendor.HeapEventName, vendor.HeapUXTarget);
			}
			
			// Passes the same two keys as the doula tap, so the details page receives the tapped
			// card under "VendorCard".
			await GoToAsync(nameof(Views.VirtualCareTypeDetailsV2Page), new Dictionary<string, object>
			{
				{"VirtualCareType", "Little Footprints"},
				{"VendorCard", vendor}
			});
		}
		
		public LittleFootprintsViewModel(
			Services.IAnalyticsService analyticsService,
			Services.ICommunicationService communicationService,
			Services.INavigationService navigationService,
			Services.ITestableLogger<LittleFootprintsViewModel> logger,
			Services.Data.Abstractions.IFamilyService familyService,
			Services.Data.IConfigService configService)
			: base(communicationService, logger, navigationService, familyService, analyticsService)
		{
			_configService = configService;
		}

		/// <summary>
		/// Family must be fetched before LoadVendorCards, because plan IDs, cost share and the
		/// Medicaid flag all come from it.
		/// </summary>
		public override async Task InitializeAsync()
		{
			await Task.WhenAll(
				base.InitializeAsync(),
				FetchFamilyAsync());

			LoadVendorCards();

			IsLoading = false;
		}

		public override void OnViewAppearing()
		{
			base.OnViewAppearing();

			IsLoading = true;
		}

		/// <summary>
		/// Returns defaultValue when the setting is null, empty or whitespace, and otherwise the
		/// untrimmed value: "  " gives "$0" while " $10 " stays " $10 ".
		/// </summary>
		private string GetCostShareValue(string vendor, string defaultValue = "$0")
		{
			var vendorValue = _configService.GetSettingValue<string>(vendor);
			
			return string.IsNullOrEmpty(vendorValue?.Trim()) ? defaultValue : vendorValue;
		}
		
		private void LoadVendorCards()
		{
			LoadInfantFeedingSupportVendors();

			// Matches only a non-null Family whose IsMedicaidHARPOrEP is true. Unlike the first
			// feeding vendor, the doula cost is not gated on HasCostShare.
			if (Family is { IsMedicaidHARPOrEP: true })
			{
				var maeVisitValue = $"{GetCostShareValue("PregnancyDoulaCostShare")}";

				PregnancyDoulaVendor = new Models.VendorModel
				{
					ImageName = "mae_logo",
					VendorName = "Mae",
					VisitCost = new Models.Observables.LocalizedString("VirtualCare_PerVisit", maeVisitValue),
					VisitImage = "virtual_or_inperson",
					VisitType = new Models.Observables.LocalizedString("VirtualCare_PregnancyDoulaSupport_PillText"),
					WaitTime = new Models.Observables.LocalizedString("VirtualCare_PregnancyDoulaSupport_MatchWithin24Hrs"),
					Description = new Models.Observables.LocalizedString("VirtualCare_PregnancyDoulaSupport_MaeOverview")
				};
			}
		}

		private void LoadInfantFeedingSupportVendors()
		{
			var infantFeedingSupportVendors = new List<Models.VendorModel>();

			var familyHasCostShare = (Family?.HasCostShare).GetValueOrDefault();
			// True when any plan has a product ID in the excluded list; a null Family or a null
			// Plans yields false, which keeps the first vendor.
			var planIdDontCoverVirtualCare = (Family?.Plans?.Any(plan => plan.ProductId != null &&
				_plansThatDontCoverVirtualCare.Contains(plan.ProductId))).GetValueOrDefault();

			var amvellVisitValue = $"{GetCostShareValue("AmwellLactationServicesCostShare")}";
			// The explicit "$0" equals the default, so both lookups fall back the same way.
			var clsVisitValue = $"{GetCostShareValue("CorporateLactationServicesCostShare", "$0")}";

			// A family with an excluded plan ID gets no card for this vendor.
			if (!planIdDontCoverVirtualCare)
			{
				infantFeedingSupportVendors.Add(new Models.VendorModel
				{
					ImageName = "amwell_icon",
					VendorName = "Amwell",
					VisitCost = new Models.Observables.LocalizedString("VirtualCare_PerVisit", familyHasCostShare ? amvellVisitValue : "$0"),
					VisitImage = "video_camera",
					VisitType = new Models.Observables.LocalizedString("VirtualCare_VideoCall"),
					WaitTime = new Models.Observables.LocalizedString("VirtualCare_Card_ResponseTime_7days"),
					Description = new Models.Observables.LocalizedString("VirtualCare_Little_Footprints_Amwell_ServiceDescription"),
					HeapEventName = "VirtualCare (Mobile) - Click - Amwell Lactation Card",
					HeapUXTarget = "core_virtual-care_amwell-lactation-card"
				});
			}

			// Added for every family, regardless of plan or cost-share flag, and it always shows
			// the configured cost or "$0".
			infantFeedingSupportVendors.Add(new Models.VendorModel
			{
				ImageName = "cls", 
				VendorName = "Corporate Lactation Services",
				VisitCost = new Models.Observables.LocalizedString("VirtualCare_PerVisit", clsVisitValue),
				VisitImage = "video_camera",
				VisitType = new Models.Observables.LocalizedString("VirtualCare_VideoCall"),
				WaitTime = new Models.Observables.LocalizedString("VirtualCare_Card_ResponseTime_Start_little_48hr"),
				Description = new Models.Observables.LocalizedString("VirtualCare_Little_Footprints_CLS_ServiceDescription"),
				HeapEventName = "VirtualCare (Mobile) - Click - CLS Card",
				HeapUXTarget = "core_virtual-care_cls-card"
			});
			
			// The second card is always added, so after a load the count is 1 or 2. With an
			// excluded plan the count is 1: the section shows and scrolling is off. Otherwise the
			// count is 2 and scrolling is on.
			ShowInfantFeedingSupportSection = infantFeedingSupportVendors.Count > 0;
			CanScrollHorizontally = infantFeedingSupportVendors.Count > 1;

			// Replaces the whole collection rather than appending to it, so a reload cannot
			// duplicate cards.
			InfantFeedingSupportVendors = new ObservableCollection<Models.VendorModel>(infantFeedingSupportVendors);
		}
		#endregion

		#region Analytics
		protected override void LogPageViewAnalyticsEvent()
		{
			LogAnalyticsEvent("VirtualCare (Mobile) - View - Little Footprints Page", "core_virtual-care_little-footprints-page-view");
		}

		/// <summary>
		/// Logged for the back arrow on this page, alongside the page-view event above.
		/// </summary>
		protected override void LogBackButtonAnalyticsEvent()
		{
			LogAnalyticsEvent("VirtualCare (Mobile) - View - Little Footprints Page Back Arrow", "core_virtual-care_little-footprints-page-back-arrow");
		}
		#endregion
	}
