/*
 * Onboarding step four shows the ID card already held by the onboarding service instead of loading
 * one itself. InitializeAsync picks the first usable card and builds the display model and image
 * sources from its in-memory document bytes. When no card qualifies, only the no-card view is
 * flagged. Sharing writes those same bytes to files in the cache folder before opening the share
 * sheet. The step number shown depends on whether the key-benefits step was suppressed earlier in
 * onboarding.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Storage;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.IdCards;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Authentication;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.Services.Onboarding;

namespace Bradadex.Member.Mobile.ViewModels;

/// <summary>
/// Onboarding step four: the member's ID card as onboarding loaded it, with sharing.
/// </summary>
public partial class OnboardingViewModelFour : OnboardingViewModelBase
{
	[ObservableProperty]
	private IDCardDetailModel _displayedIdCardDetailModel;

	[ObservableProperty]
	private bool _showNoIdCard;

	[ObservableProperty]
	private bool _isFutureEffective;

	public OnboardingViewModelFour(IAnalyticsService analyticsService, ICommunicationService communicationService, IFamilyService familyService,
		INavigationService navigationService, ITestableLogger<OnboardingViewModelBase> logger, IBradenoAuthenticationService bradenoAuthenticationService,
		ILocalizationManager localizationManager, IOnboardingService onboardingService)
		: base(analyticsService, communicationService, familyService, navigationService, logger, bradenoAuthenticationService, localizationManager, onboardingService) { }

	/// <summary>
	/// Shows the first active card's images; with none the no-card view shows.
	/// </summary>
	public override async Task InitializeAsync()
	{
		await base.InitializeAsync();

		// False when there is no family.
		IsFutureEffective = Family?.MedicalPlanStatus == PlanStatus.FutureEffective;
		// A card qualifies only if it is active and has at least one document with a non-empty
		// payload. A card with null Documents is skipped.
		var card = _onboardingService.IdCardInformation?.FirstOrDefault(c => c.IsActive && c.Documents?.Any(d => d.Payload?.Length > 0) == true);
		DisplayedIdCardDetailModel = card is null ? null : new IDCardDetailModel
		{
			Id = card.MemberId,
			GroupNumber = card.GroupNumber,
			PlanType = card.PlanType,
			Type = card.CardType,
			HasIdCardImage = true,
			IdCardMediaItems = new ObservableCollection<MediaItem>(card.Documents),
			IdCardImageSources = new ObservableCollection<ImageSourceHolder>(card.Documents.Where(d => d.Payload?.Length > 0)
				.Select(d => new ImageSourceHolder { SourceImage = ImageSource.FromStream(() => new MemoryStream(d.Payload)) }))
		};
		ShowNoIdCard = DisplayedIdCardDetailModel is null;
	}

	protected override void SetTitleAndCurrentStep()
	{
		base.SetTitleAndCurrentStep();

		// The step is 3 when the key-benefits step is skipped, and 4 otherwise, so the numbering
		// stays continuous.
		CurrentStep = _onboardingService?.ShouldSuppressKeyBenefits == true ? 3 : 4;
		OnboardingStepTitle = new LocalizedString(() => string.Format(LocalizationManager.Current.GetValue("Onboarding_StepLabel_One"), CurrentStep, TotalSteps));
	}

	/// <summary>
	/// Writes the card's images to the cache folder and hands them to the share sheet.
	/// </summary>
	[RelayCommand]
	private async Task ShareIdCard()
	{
		// Returns without logging or sharing when there is no card or it has no documents.
		if (DisplayedIdCardDetailModel?.IdCardMediaItems is not { Count: > 0 } items)
			return;

		LogAnalyticsEvent("Onboarding (Mobile) - Click - ID Card Share Button", "core_onboarding_id-card-share-button-click");
		var files = new List<ShareFile>();
		foreach (var item in items.Where(i => i.Payload?.Length > 0))
		{
			// A document without a name gets a name from the number of files written so far. For
			// example, two unnamed documents become IdCard1.png and IdCard2.png. A named document
			// overwrites any cache file of the same name.
			var path = Path.Combine(FileSystem.CacheDirectory, item.Name ?? $"IdCard{files.Count + 1}.png");
			await File.WriteAllBytesAsync(path, item.Payload);
			files.Add(new ShareFile(path));
		}
		// All written files are shared in one request, under the localized share-card title.
		await Share.Default.RequestAsync(new ShareMultipleFilesRequest(LocalizationManager.Current.GetValue("Onboarding_Button_ShareCard"), files));
	}

	public override Task NextStep()
	{
		LogAnalyticsEvent("Onboarding (Mobile) - Click - ID Card Continue Button", "core_onboarding_id-card-continue-button-click");
		return GoToAsync("OnboardingPageFive");
	}
}
