/*
 * Backs the terms-and-conditions page opened from the signature step. It only supplies that page's
 * view and back-button analytics events and adds no state or commands of its own.
 */
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Dialogs;

namespace Bradadex.Member.Mobile.ViewModels
{
	public partial class TermsAndConditionsViewModel : WellBeingViewModelBase
	{
		public TermsAndConditionsViewModel(ICommunicationService communicationService,
			ITestableLogger<TermsAndConditionsViewModel> logger,
			INavigationService navigationService,
			IAnalyticsService analyticsService,
			IDialogService dialogService,
			ILocalizationManager localizationManager) :
			base(communicationService, logger, navigationService, analyticsService, dialogService, localizationManager)
		{
		}

		protected override void LogPageViewAnalyticsEvent()
		{
			LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - View - Signature Terms and Conditions Page", "core_well-being-reimbursements_signature-terms-and-conditions-page-view", null);
		}
		/// <summary>
		/// The back override logs an event labelled as a close click, so the page's back action is
		/// reported as closing the terms page.
		/// </summary>
		protected override void LogBackButtonAnalyticsEvent()
		{
			LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Signature Terms and Conditions Close", "core_well-being-reimbursements_signature-terms-and-conditions-close-click", null);
		}
	}
}
