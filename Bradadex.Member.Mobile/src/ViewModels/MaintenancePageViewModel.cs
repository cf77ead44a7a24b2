using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.ViewModels.Kickout;

namespace Bradadex.Member.Mobile.ViewModels;

/// <summary>
/// The app is not available (the version API's message is shown) or a critical update is needed
/// (the member is sent to the store). Reached from the sign-in page with the page type and the
/// address or text to show.
/// </summary>
public partial class MaintenancePageViewModel(
    IAppStoreServices appStoreServices,
    IAppInfo appInfo,
    ICommunicationService communicationService,
    INavigationService navigationService,
    ITestableLogger<MaintenancePageViewModel> logger)
    : ViewModelBase(communicationService, logger, navigationService), IMaintenancePageType
{
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsCriticalUpdateMode))]
    private MaintenancePageType? _pageType;

    [ObservableProperty]
    private WebViewSource _webViewSource;

    public bool IsCriticalUpdateMode => PageType == MaintenancePageType.CriticalUpdateNeccessary;

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        if (query.TryGetValue(NavigationParametersConstants.MaintenancePageType, out var type))
            PageType = (MaintenancePageType)type;

        // An address is opened; anything else is the text (HTML) the version API sent.
        if (query.TryGetValue(NavigationParametersConstants.MaintenancePageUrl, out var content) && content is string text && !string.IsNullOrWhiteSpace(text))
            WebViewSource = Uri.TryCreate(text, UriKind.Absolute, out _) ? new UrlWebViewSource { Url = text } : new HtmlWebViewSource { Html = text };
    }

    /// <summary>
    /// The app's own store entry has no scheme, so the store opens on the app's page.
    /// </summary>
    [RelayCommand]
    private Task UpdateNow() => appStoreServices.OpenAppAsync(new AffiliateApp { Name = appInfo.Name, GooglePlayId = appInfo.PackageName });
}
