/*
 * Backs a review screen that shows a reimbursement request's description, category, date-and-cost
 * text and attachments, all copied from the base class's ReimbursementRequest once initialization
 * finishes. Each edit command goes back to an earlier page, passing the same request with an edit
 * flag. Continue moves on to the signature page. Most actions log an analytics event, and the
 * messenger announces when the data has loaded and asks for a scroll when the tax tooltip opens.
 */
using System.Collections.ObjectModel;

using Microsoft.Maui.Controls;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.BrowserExtended;
using Bradadex.Member.Mobile.Services.Dialogs;

namespace Bradadex.Member.Mobile.ViewModels
{
	public partial class ReviewRequestViewModel : WellBeingViewModelBase
	{
		/// <summary>
		/// BindData replaces this collection with a new one instead of editing it, so the generated
		/// property raises a change notification.
		/// </summary>
		[ObservableProperty]
		private ObservableCollection<AttachmentModel> _attachments = new ObservableCollection<AttachmentModel>(); // nosemgrep: vuln-package-check-verification.vuln-package-check-verification

		[ObservableProperty]
		private string _itemOrServiceDescription;

		[ObservableProperty]
		private string _category;

		[ObservableProperty]
		private LocalizedString _purchaseDateAndCost;

		[ObservableProperty]
		private bool _isTaxToolTipSelected;

		private readonly ILocalizationManager _localizationManager;
		private readonly ITestableBrowser _testableBrowser;
		private readonly IMessengerWrapper _messenger;

		public ReviewRequestViewModel
		(
			ICommunicationService communicationService,
			ITestableLogger<ReviewRequestViewModel> logger,
			INavigationService navigationService,
			IAnalyticsService analyticsService,
			IDialogService dialogService,
			ILocalizationManager localizationManager,
			ITestableBrowser testableBrowser,
			IMessengerWrapper messenger
		)
			: base(communicationService, logger, navigationService, analyticsService, dialogService, localizationManager)
		{
			_localizationManager = localizationManager;
			_testableBrowser = testableBrowser;
			_messenger = messenger;
		}

		protected override void LogPageViewAnalyticsEvent()
		{
			LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - View - Review Details Page", "core_well-being-reimbursements_review-details-view");
		}

		protected override void LogBackButtonAnalyticsEvent()
		{
			LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Review Page Back", "core_well-being-reimbursements_review-page-back-click");
		}

		protected override void LogCloseButtonAnalyticsEvent()
		{
			LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Review Page Close", "core_well-being-reimbursements_review-page-close-click");
		}

		public override async Task InitializeAsync()
		{
			// Loading is set before base initialization so the busy state covers both the base
			// work and BindData.
			IsLoading = true;
			await base.InitializeAsync();
			BindData();
			// Loading stays on for another 500 ms after binding. "DataLoaded" is sent only after
			// IsLoading is cleared.
			await Task.Delay(500);
			IsLoading = false;
			_messenger.Send("DataLoaded");
		}

		public override void OnViewAppearing()
		{
			base.OnViewAppearing();
			// In this class, only InitializeAsync sets IsLoading back to false.
			IsLoading = true;
		}

		public override void OnViewDisappearing()
		{
			// The tooltip is closed before the base handler runs, so it starts collapsed the next
			// time the page appears.
			IsTaxToolTipSelected = false;
			base.OnViewDisappearing();
		}

		[RelayCommand]
		private async Task OnContinue()
		{
			LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Review Continue", "core_well-being-reimbursements_review-continue-click");
			await GoToAsync("SignaturePage");
		}

		[RelayCommand]
		private async Task OnTaxTooltipExpanded()
		{
			LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Review Tax Tooltip Open", "core_well-being-reimbursements_review-tax-tooltip-open-click");
			// Waits 500 ms after the tooltip expands, then asks the messenger's receiver to scroll
			// to the end.
			await Task.Delay(500);
			_messenger.Send(new ScrollTo(ScrollTo.ScrollPosition.End, ScrollTo.ScrollPosition.None));
		}

		[RelayCommand]
		private void OnTaxTooltipCollapsed()
		{
			LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Review Tax Tooltip Close", "core_well-being-reimbursements_review-tax-tooltip-close-click");
		}

		[RelayCommand]
		private async Task OnTaxLink()
		{
			// Opens a fixed external tax-form page in the browser. Unlike the other commands, it
			// logs no analytics.
			await _testableBrowser.OpenAsync("https://www.irs.gov/forms-pubs/about-form-1099-misc");
		}

		[RelayCommand]
		private async Task OnEditItemOrServiceDescription()
		{
			LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Review Edit Item", "core_well-being-reimbursements_review-edit-item-click");
			// The edit commands share this pattern. They pass the current ReimbursementRequest
			// instance with EditReimbursementRequest set to true, and they differ only in the
			// route and the analytics event.
			await GoToAsync(
				"AddPurchaseDetailsPage",
				new ShellNavigationQueryParameters
				{
					{ "ReimbursementRequest", ReimbursementRequest },
					{ "EditReimbursementRequest", true }
				}
			);
		}

		[RelayCommand]
		private async Task OnEditCategory()
		{
			LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Review Edit Category", "core_well-being-reimbursements_review-edit-category-click");
			await GoToAsync(
				"SelectCategoryPage",
				new ShellNavigationQueryParameters
				{
					{ "ReimbursementRequest", ReimbursementRequest },
					{ "EditReimbursementRequest", true }
				}
			);
		}

		[RelayCommand]
		private async Task OnEditPurchaseDateAndCost()
		{
			LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Review Edit Purchase Details", "core_well-being-reimbursements_review-edit-purchase-details-click");
			await GoToAsync(
				"DateAndCostPage",
				new ShellNavigationQueryParameters
				{
					{ "ReimbursementRequest", ReimbursementRequest },
					{ "EditReimbursementRequest", true }
				}
			);
		}

		[RelayCommand]
		private async Task OnEditUploads()
		{
			LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Review Uploads", "core_well-being-reimbursements_review-uploads-click");
			await GoToAsync(
				"UploadReceiptPage",
				new ShellNavigationQueryParameters
				{
					{ "ReimbursementRequest", ReimbursementRequest },
					{ "EditReimbursementRequest", true }
				}
			);
		}

		/// <summary>
		/// ReimbursementRequest must be non-null, because it is dereferenced without a check.
		/// Category becomes null if either Category or Title is missing.
		/// </summary>
		private void BindData()
		{
			ItemOrServiceDescription = ReimbursementRequest.ItemOrServiceDescription;
			Category = ReimbursementRequest.Category?.Title?.Value;
			// The arguments are passed to the "WellBeing_Review_PaidOn" entry in this order: the
			// localized dollar sign, the amount, then the date.
			PurchaseDateAndCost =
				new LocalizedString(
					"WellBeing_Review_PaidOn",
					_localizationManager.GetValue("Common_DollarSign"),
					ReimbursementRequest.PurchaseAmount,
					ReimbursementRequest.PurchaseDate
				);
			// The old collection is emptied first, so anything still holding it sees no
			// attachments. Building the new collection throws ArgumentNullException if
			// ReimbursementRequest.Attachments is null.
			Attachments.Clear();
			Attachments = new ObservableCollection<AttachmentModel>(ReimbursementRequest.Attachments);
		}
	}
}
