/*
 * Drives the last step of a well-being reimbursement, where the user types a name and ticks a
 * terms checkbox. OnSubmit validates both inputs and builds a claim from the inherited
 * ReimbursementRequest. It then takes a relative status path out of the returned StatusUrl and
 * polls GetClaimIdAsync, with ShouldPollClaimIdApi deciding when to stop. A settled output goes to
 * ThankYouPage as SubmittedClaimId. Any other outcome hides the loading overlay and shows the
 * customer-service snackbar. Most handlers also log an analytics event.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.Services.Dialogs;

namespace Bradadex.Member.Mobile.ViewModels
{
	public partial class SignatureViewModel : WellBeingViewModelBase
	{
		private readonly IDialogService _dialogService;
		private readonly ILocalizationManager _localizationManager;
		private readonly IWellBeingService _wellBeingService;
		/// <summary>
		/// Marker that StatusUrl is split on; the text between its first and second occurrence
		/// becomes the path passed to GetClaimIdAsync.
		/// </summary>
		private const string MyApiString = "my-api";
		// Five seconds apart, so a status that never settles is given up after a minute.
		private const int MaxClaimIdPolls = 12;
		/// <summary>
		/// Set on the first non-empty name edit, so the name-field change event is logged at most
		/// once per view-model instance.
		/// </summary>
		private bool _isFirstTimeFirstAndLastNameChange;

		[ObservableProperty]
		public partial ValidatableObject<string>? FirstAndLastName { get; set; }

		[ObservableProperty]
		public partial bool IsCheckedTermsAndConditions { get; set; }

		[ObservableProperty]
		public partial bool ShowValidationError { get; set; }

		/// <summary>
		/// Returns false for a response with no value and a 404 ApiException, so a missing status
		/// stops polling at once. Otherwise it keeps polling while there is no status, value or
		/// output, or while the output reports failure with non-empty Errors. For example,
		/// IsSuccessful false with empty Errors returns false, and the loop ends holding that
		/// output.
		/// </summary>
		private static bool ShouldPollClaimIdApi(Response<ClaimStatusIdResult>? status)
		{
			if (status is not null && status.Value is null && status.ApiException?.StatusCode == 404)
			{
				return false;
			}

			var output = status?.Value?.Output;
			return status?.Value is null
				|| output is null
				|| (!output.IsSuccessful && !string.IsNullOrEmpty(output.Errors));
		}

		[RelayCommand]
		private void OnFirstAndLastNameTextChanged()
		{
			if (!_isFirstTimeFirstAndLastNameChange && !string.IsNullOrEmpty(FirstAndLastName!.Value))
			{
				_isFirstTimeFirstAndLastNameChange = true;
				LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Change - Signature Name Field", "core_well-being-reimbursements_signature-name-field-change", null);
			}
			// Validate only acts once both inputs are filled, so typing can clear a shown error
			// but never raises one.
			Validate();
		}

		[RelayCommand]
		private void OnFirstAndLastNameFocus(bool isFocused)
		{
			if (isFocused)
			{
				LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Signature Name Field", "core_well-being-reimbursements_signature-name-field-click", null);
			}
		}

		[RelayCommand]
		private void OnTermsAndConditionsChecked()
		{
			LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Signature Checkbox", "core_well-being-reimbursements_signature-checkbox-click",
				new Dictionary<string, string>
				{
					{ "Checkbox", IsCheckedTermsAndConditions ? "Check" : "Uncheck" }
				});
			Validate();
		}

		[RelayCommand]
		private async Task OnTermsAndConditions()
		{
			LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Signature Terms and Conditions", "core_well-being-reimbursements_signature-terms-and-conditions-click", null);
			await GoToAsync("TermsAndConditionsPage", null);
		}

		[RelayCommand]
		private async Task OnSubmit()
		{
			LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Signature Submit", "core_well-being-reimbursements_signature-submit-click", null);
			// The only place that can set the error to true; Validate afterwards only recomputes
			// it while both inputs look filled.
			ShowValidationError = !FirstAndLastName!.Validate() || !IsCheckedTermsAndConditions;

			if (!ShowValidationError)
			{
				_dialogService.ShowLoadingOverlay(_localizationManager.GetValue("WellBeing_Submitting_Your_Request"));

				var response = await _wellBeingService.CreateWellbeingClaimAsync(new CreateWellbeingClaimRequestModel
				{
					AcceptTermsAndConditions = IsCheckedTermsAndConditions,
					Category = ReimbursementRequest.Category?.Category ?? string.Empty,
					Cost = Convert.ToDouble(ReimbursementRequest.PurchaseAmount),
					Date = ReimbursementRequest.PurchaseDate,
					Description = ReimbursementRequest.ItemOrServiceDescription,
					Signature = FirstAndLastName.Value,
					Files = ReimbursementRequest.Attachments!,
				});

				// Splitting "a/my-api/b" gives ["a", "/b"], so "/b" is used. A StatusUrl without
				// the marker yields one part, and a null StatusUrl yields no parts; both leave an
				// empty path, which takes the error branch below.
				var parts = response?.Value?.StatusUrl?.Split(new[] { MyApiString }, StringSplitOptions.None);
				var statusUrl = parts is not null && parts.Length > 1
					? parts[1]
					: string.Empty;

				if (response?.Value is not null && !string.IsNullOrEmpty(statusUrl))
				{
					var status = await _wellBeingService.GetClaimIdAsync(statusUrl!);

					// The loop ends when ShouldPollClaimIdApi returns false or after MaxClaimIdPolls
					// more requests. The loading overlay stays up the whole time.
					var polls = 0;
					while (ShouldPollClaimIdApi(status) && polls++ < MaxClaimIdPolls)
					{
						await Task.Delay(TimeSpan.FromSeconds(5));
						status = await _wellBeingService.GetClaimIdAsync(statusUrl!);
					}

					// The output is passed on whether or not it reports success; ThankYouViewModel
					// reads it as a ClaimStatusIdResultOutput.
					if (status?.Value?.Output is not null)
					{
						// The overlay is hidden here before navigating; every other exit hides it
						// inside ShowContatUsSnackbar.
						_dialogService.HideLoadingOverlay();
						await GoToAsync("ThankYouPage", new ShellNavigationQueryParameters
						{
							{ "SubmittedClaimId", status.Value.Output }
						});
					}
					else
					{
						await ShowContatUsSnackbar();
					}
				}
				else
				{
					LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - View - Submission Error Snackbar", "core_well-being-reimbursements_submission-error-snackbar", null);
					await ShowContatUsSnackbar();
				}
			}
		}

		/// <summary>
		/// Hides the loading overlay first, then awaits the error snackbar. Its close callback only
		/// logs; its contact-us callback opens ContactUsPage only when ShowExitForm returns true.
		/// </summary>
		private async Task ShowContatUsSnackbar()
		{
			_dialogService.HideLoadingOverlay();
			await _dialogService.DisplayCustomerServiceSnackBarAsync(_localizationManager.GetValue("WellBeing_Reimbursement_ClaimError_Message"),
				() => LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Submission Error Snackbar Close", "core_well-being-reimbursements_submission-error-snackbar-close", null),
				async () =>
				{
					LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Submission Error Snackbar Contact Us", "core_well-being-reimbursements_submission-error-snackbar-contact-us", null);
					if (await ShowExitForm())
					{
						await GoToAsync("ContactUsPage", new ShellNavigationQueryParameters
		 			{
						{ "NavigateBackToDashboard", true }
		 			});
					}
				});
		}

		public SignatureViewModel(ICommunicationService communicationService,
			INavigationService navigationService,
			ITestableLogger<SignatureViewModel> logger,
			IAnalyticsService analyticsService,
			IWellBeingService wellBeingService,
			IDialogService dialogService,
			ILocalizationManager localizationManager) :
			base(communicationService, logger, navigationService, analyticsService, dialogService, localizationManager)
		{
			_dialogService = dialogService;
			_localizationManager = localizationManager;
			_wellBeingService = wellBeingService;
			// Starting from an empty string rather than null keeps the null-forgiving reads of
			// FirstAndLastName.Value in the handlers from dereferencing null.
			FirstAndLastName = new ValidatableObject<string> { Value = string.Empty };
			FirstAndLastName.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = LocalizedString.Empty });
		}

		protected override void LogPageViewAnalyticsEvent()
		{
			LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - View - Signature Page", "core_well-being-reimbursements_signature-view", null);
		}

		protected override void LogBackButtonAnalyticsEvent()
		{
			LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Signature Page Back", "core_well-being-reimbursements_signature-page-back-click", null);
		}
		protected override void LogCloseButtonAnalyticsEvent()
		{
			LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Signature Page Close", "core_well-being-reimbursements_signature-page-close-click", null);
		}

		/// <summary>
		/// Recomputes the error only when the name is non-empty and the box is checked. Inside that
		/// branch the checkbox term is already true, so the result depends only on the name's
		/// rules. Emptying the name or unchecking the box leaves the current flag unchanged.
		/// </summary>
		void Validate()
		{
			if (!string.IsNullOrEmpty(FirstAndLastName!.Value) && IsCheckedTermsAndConditions)
			{
				ShowValidationError = !FirstAndLastName.Validate() || !IsCheckedTermsAndConditions;
			}
		}
	}
}
