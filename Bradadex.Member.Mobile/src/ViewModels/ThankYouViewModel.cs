/*
 * Backs the confirmation page shown after a claim is submitted. ApplyQueryAttributes picks up the
 * reimbursement model and the claim status output, preferring the current-year claim id for
 * ClaimNumber. The commands leave for the dashboard, start a new request with the reset model, or
 * open the claims list filtered to the last 90 days. Back goes through OnClose(false), so it logs
 * the header-close event.
 */
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services;

namespace Bradadex.Member.Mobile.ViewModels
{
	public partial class ThankYouViewModel : ViewModelBase
	{
		/// <summary>
		/// Defaults to a new model, so OnStartNewReimbursementRequest has something to reset even
		/// when no request was passed in.
		/// </summary>
		private ReimbursementRequestModel _reimbursementRequest = new ReimbursementRequestModel();

		[ObservableProperty]
		public partial string ClaimNumber { get; set; }

		public ThankYouViewModel(ICommunicationService communicationService,
			INavigationService navigationService,
			ITestableLogger<ThankYouViewModel> logger,
			IAnalyticsService analyticsService) :
			base(communicationService, logger, navigationService, null, analyticsService)
		{
		}

		public override void ApplyQueryAttributes(IDictionary<string, object> query)
		{
			base.ApplyQueryAttributes(query);

			// A value of another type is ignored and the previous model is kept.
			if (query.TryGetValue("ReimbursementRequest", out var request))
			{
				var model = request as ReimbursementRequestModel;
				if (model is not null)
				{
					_reimbursementRequest = model;
				}
			}

			// Sent by SignatureViewModel after polling. If both claim ids are empty or Data is
			// null, ClaimNumber keeps its earlier value.
			if (query.TryGetValue("SubmittedClaimId", out var submittedClaim))
			{
				var claimStatusResult = submittedClaim as ClaimStatusIdResultOutput;
				if (claimStatusResult is not null)
				{
					if (claimStatusResult.Data is not null)
					{
						if (!string.IsNullOrEmpty(claimStatusResult.Data.CurrentYearClaimId))
						{
							ClaimNumber = claimStatusResult.Data.CurrentYearClaimId!;
						}
						else if (!string.IsNullOrEmpty(claimStatusResult.Data.PreviousYearClaimId))
						{
							ClaimNumber = claimStatusResult.Data.PreviousYearClaimId!;
						}
					}
				}
			}
		}

		protected override void LogPageViewAnalyticsEvent()
		{
			LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - View - Confirmation Page", "core_well-being-reimbursements_confirmation-page-view", null);
		}

		[RelayCommand]
		private async Task OnClose(bool? isFromBottom)
		{
			if (isFromBottom == true)
			{
				LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Confirmation Page Button Close", "core_well-being-reimbursements_confirmation-page-close-button-click", null);
			}
			else
			{
				LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Confirmation Page Header Close", "core_well-being-reimbursements_confirmation-page-close-header-click", null);
			}
			await GoToAsync("//LoginPage/DashboardPage", null);
		}

		[RelayCommand]
		private async Task OnStartNewReimbursementRequest()
		{
			LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Confirmation New Reimbursement", "core_well-being-reimbursements_confirmation-new-reimbursement-click", null);
			// The model is reset before being passed on, so the purchase-details page starts empty
			// and is flagged as a new request.
			_reimbursementRequest.Reset();
			await GoToAsync("//LoginPage/DashboardPage/RequestReimbursementPage/AddPurchaseDetailsPage", new ShellNavigationQueryParameters
			{
				{ "ReimbursementRequest", _reimbursementRequest },
				{ "IsNewReimbursementRequest", true }
			});
		}

		[RelayCommand]
		private async Task OnClaims()
		{
			LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Confirmation Claims Page", "core_well-being-reimbursements_confirmation-page-claims-page-click", null);
			// Local time; the range runs from 90 days back to today, both formatted with the
			// current culture's short date pattern.
			var currentDate = DateTime.Now;

			var queryParams = new ShellNavigationQueryParameters
			{
				{
					"ClaimsFilterOptions", new ClaimsFilterOptions
					{
						ClaimTypeFilter = ClaimsConstants.ClaimTypeFilter.Wellbeing,
						ClaimsDateStartFilter = currentDate.AddDays(-90).ToShortDateString(),
						ClaimsDateEndFilter = currentDate.ToShortDateString(),
						DateOfServiceFilter = ClaimsConstants.DateOfServiceFilter.Past90Days
					}
				}
			};

			await GoToAsync("//LoginPage/DashboardPage/ClaimsPage", queryParams);
		}

		public override async Task Back()
		{
			// Passing false selects the header-close analytics event rather than the bottom-button
			// one.
			await OnClose(false);
		}
	}
}
