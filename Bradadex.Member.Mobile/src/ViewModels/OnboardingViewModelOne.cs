using System.Collections.Immutable;
using System.ComponentModel;
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bradadex.Common.Extensions;
using static Bradadex.Member.Mobile.Constants;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Authentication;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.Services.Dialogs;
using Bradadex.Member.Mobile.Services.Onboarding;
using Bradadex.Member.Mobile.Views;
using Bradadex.Member.Mobile.Resources.Strings;

namespace Bradadex.Member.Mobile.ViewModels;

/// <summary>
/// The onboarding view model one.
/// </summary>
public partial class OnboardingViewModelOne : OnboardingViewModelBase
{
	#region Private Fields

	private readonly IDialogService _dialogService;
	private ILocalizationManager _localizationManager;

	#endregion

	#region Observable Properties

	///<summary>
	///Gets or sets the languages.
	///Need to initialize to empty list in order to allow design binding.
	///</summary>
	[ObservableProperty]
	private IList<KeyValuePair<string, CultureInfo>> _languages = new List<KeyValuePair<string, CultureInfo>>();

	///<summary>
	///Gets or sets the selected language.
	///</summary>
	[ObservableProperty]
	private KeyValuePair<string, CultureInfo> _selectedLanguage;

	/// <summary>
	/// Gets or sets the continue button text.
	/// </summary>
	[ObservableProperty]
	public LocalizedString _continueButtonText;

	#endregion

	#region Private Fields

	/// <summary>
	/// Gets or sets the Bradeno language.
	/// </summary>
	private CultureInfo _bradenoLanguage;

	/// <summary>
	/// Gets or sets the original language.
	/// </summary>
	private CultureInfo _originalLanguage;

	#endregion

	#region Constructors

	/// <summary>
	/// Initializes a new instance of the <see cref="OnboardingViewModelOne"/> class.
	/// </summary>
	/// <param name="analyticsService">The analytics tracking service.</param>
	/// <param name="communicationService">The communication service.</param>
	/// <param name="familyService">The family service.</param>
	/// <param name="navigationService">The navigation service.</param>
	/// <param name="logger">The logger.</param>
	/// <param name="bradenoAuthenticationService">The bradeno authentication service.</param>
	/// <param name="dialogService">The dialog service.</param>
	/// <param name="localizationManager">The localization manager.</param>
	/// <param name="onboardingService">The onboarding service.</param>
	public OnboardingViewModelOne(
		IAnalyticsService analyticsService,
		ICommunicationService communicationService,
		IFamilyService familyService,
		INavigationService navigationService,
		ITestableLogger<OnboardingViewModelBase> logger,
		IBradenoAuthenticationService bradenoAuthenticationService,
		IDialogService dialogService,
		ILocalizationManager localizationManager,
			IOnboardingService onboardingService)
		: base(analyticsService, communicationService, familyService, navigationService, logger, bradenoAuthenticationService, localizationManager, onboardingService)
	{
		_dialogService = dialogService;
		_localizationManager = localizationManager;
	}

	#endregion

	/// <summary>
	/// Any culture whose name is not "en-US" is logged as the Spanish choice, so adding a third
	/// supported culture would report it as Spanish.
	/// </summary>
	[RelayCommand]
	private void OnLanguageChanged(KeyValuePair<string, CultureInfo> language)
	{
		if (language.Value.Name.Equals("en-US", StringComparison.OrdinalIgnoreCase))
		{
			LogAnalyticsEvent("Onboarding (Mobile) Click - Step One English", "core_onboarding_step-one-language-english-click");
		}
		else
		{
				LogAnalyticsEvent("Onboarding (Mobile) Click - Step One Spanish", "core_onboarding_step-one-language-spanish- click");
		}
	}

	#region Methods

	/// <summary>
	/// Does nothing when no language is selected, which happens when the current culture is absent
	/// from the supported list or when SetLanguages returned early.
	/// </summary>
	public override async Task NextStep()
	{
		LogAnalyticsEvent("Onboarding (Mobile) - Click - Step One Continue Button", "core_onboarding_step-one-continue-button-click");

		if (SelectedLanguage.Value != null)
		{
			// Picking the language already in use skips the save call, the snackbar and the delay,
			// and goes straight to step two.
			if (SelectedLanguage.Value == _originalLanguage)
			{
				await GoToAsync("OnboardingPageTwo");
				return;
			}

			var selectedCulture = SelectedLanguage.Value;
			// ConfigureAwait(true) keeps the rest of the method on the UI thread, which the
			// snackbar and navigation need.
			var isSuccessful = await _localizationManager.SetMemberLanguageAsync(selectedCulture).ConfigureAwait(true);

			if (isSuccessful)
			{
				LogAnalyticsEvent("Onboarding (Mobile) - View - App Language Save Success Message", "core_onboarding_app_language_save-success");

				await _dialogService.DisplaySnackbarAsync(_localizationManager.GetValue("Common_SuccessSnackText"), SnackbarType.Default)
									.ConfigureAwait(true);
			}
			else
			{
				LogAnalyticsEvent("Onboarding (Mobile) - View - App Language Save Error Message", "core_onboarding_app_language_save-error");

				await _dialogService.DisplaySnackbarAsync(_localizationManager.GetValue("Common_Profile_And_Settings_Error_Message"),
														  SnackbarType.Alert,
														  null,
														  () => LogAnalyticsEvent("Onboarding (Mobile) - Click - App Language Save Error Message Close",
															"core_onboarding_app_language_save-error-close")).ConfigureAwait(true);
			}

			// Navigation runs whether the save succeeded or failed, so a failed save never blocks
			// onboarding.
			await Task.Delay(500).ConfigureAwait(true); // We give the "set/save to API" a moment to make sure the user has time to see the snack bar

			await GoToAsync("OnboardingPageTwo");
		}
	}

	/// <summary>
	/// IsLoading was set true in OnViewAppearing; it is only cleared here, after the language list
	/// is built.
	/// </summary>
	public override async Task InitializeAsync()
	{
		await base.InitializeAsync().ConfigureAwait(true);

		SetLanguages();

		IsLoading = false;
	}

	protected override void SetTitleAndCurrentStep()
	{
		base.SetTitleAndCurrentStep();

		CurrentStep = 1;

		// The title is built lazily, so a culture change re-evaluates the format string with the
		// current step and total.
		OnboardingStepTitle = new LocalizedString(() => string.Format(LocalizationManager.Current.GetValue("Onboarding_StepLabel_One"), CurrentStep, TotalSteps));
	}

	public override void OnViewAppearing()
	{
		base.OnViewAppearing();

		// Creating a new LocalizedString each time the view appears keeps the button text in the
		// language just saved.
		ContinueButtonText = new LocalizedString("Onboarding_Button_Continue");

		IsLoading = true;
	}

	protected override void LogPageViewAnalyticsEvent()
	{
		base.LogPageViewAnalyticsEvent();

		LogAnalyticsEvent("Onboarding (Mobile) - View - Step One", "core_onboarding_step-one-page-view");
	}

	/// <summary>
	/// Sets the languages.
	/// </summary>
	private void SetLanguages()
	{
		// When no current culture is known, the step is flagged as not ready and no language list
		// is built, so NextStep does nothing.
		_bradenoLanguage = _localizationManager.CurrentCulture;
		if (_bradenoLanguage == null)
		{
			AccountNotReady = true;
			return;
		}

		Languages = LocalizationManager.SupportedCultures.Select(x => KeyValuePair.Create(x.DisplayName(), x)).ToList();

		// If the current culture is not among the supported cultures, this yields a default pair
		// with a null Value.
		SelectedLanguage = Languages.FirstOrDefault(x => x.Value.Equals(_bradenoLanguage));

		// Remembered so NextStep can tell whether the member actually changed the language.
		_originalLanguage = SelectedLanguage.Value;
	}

	#endregion
}
