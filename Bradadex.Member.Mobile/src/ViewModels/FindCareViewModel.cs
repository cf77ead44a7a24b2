/*
 * Backs the find-care screen. It loads family data alongside the base initialization, opens the
 * shared web view page in find-a-doctor mode and dials a fixed support number. IsLoading is set
 * when the view appears and cleared once both initialization tasks finish.
 */
using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data.Abstractions;

namespace Bradadex.Member.Mobile.ViewModels;

public partial class FindCareViewModel : ViewModelBase
{
  private readonly ITestableLogger<FindCareViewModel> _logger;
  private readonly IPhoneDialer _phoneDialer;
  
  public FindCareViewModel(
    IAnalyticsService analyticsService,
    ICommunicationService communicationService,
    IFamilyService familyService,
    INavigationService navigationService,
    IPhoneDialer phoneDialer,
    ITestableLogger<FindCareViewModel> logger,
    ILocalizationManager localizationManager)
      : base(
        communicationService,
        logger,
        navigationService,
        familyService,
        analyticsService)
  {
    _logger = logger;
    _phoneDialer = phoneDialer;
    _localizationManager = localizationManager;
  }
  
  readonly ILocalizationManager _localizationManager;

  
  public override async Task InitializeAsync()
  {
    // Both tasks run at the same time. If either throws, the exception leaves this method before
    // IsLoading is reset.
    await Task.WhenAll(
      base.InitializeAsync(),
      FetchFamilyAsync(isCallItFamily: false));

    IsLoading = false;
  } 

  public override void OnViewAppearing()
  {
    base.OnViewAppearing();

    // Sets the loading flag after the base appearance handling; InitializeAsync clears it.
    IsLoading = true;
  }

  [RelayCommand]
  public async Task DoctorSearch()
  {
    LogAnalyticsEvent("DoctorSearch (Mobile) - Click - Search Button", 
      "core_find-a-doc_search-button");

    // Go to Find A Doc screen
    ShellNavigationQueryParameters parameters = new()
    {
      { nameof(BaseWebViewViewModel.BaseWebViewPageType), BaseWebViewViewModel.BaseWebViewPageType.FindADoctor }
    };
    
    await GoToAsync("BaseWebViewPage", parameters);
  }

  [RelayCommand]
  private void CallSupportNumber()
  {
    // Any exception from the dialer is logged and swallowed, so the command completes without
    // raising an error.
    try
    {
      _phoneDialer.Open("1-800-555-0199");
    }
    catch (Exception e)
    {
      _logger.LogError(e, "Doctor Search Support Number Call Failed");
    }
  }
  
  /// <summary>
  /// Gives the base class this screen's page-view event to log.
  /// </summary>
  protected override void LogPageViewAnalyticsEvent() =>
    LogAnalyticsEvent("DoctorSearch (Mobile) - View - Find a Doctor Page",
      "core_find-a-doc_view");

  protected override void LogBackButtonAnalyticsEvent() =>
    LogAnalyticsEvent("DoctorSearch (Mobile) - Click - Back Arrow Button",
      "core_find-a-doc_back-button");
}
