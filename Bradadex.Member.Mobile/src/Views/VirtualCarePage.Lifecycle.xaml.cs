using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Bradadex.Member.Mobile.ViewModels;
using Bradadex.Member.Mobile.Services.Dialogs;
using FadeInCommand = Bradadex.Member.Mobile.ViewActions.NonParameterAction.FadeInCommand;
using FadeOutCommand = Bradadex.Member.Mobile.ViewActions.NonParameterAction.FadeOutCommand;

namespace Bradadex.Member.Mobile.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class VirtualCarePage : FadePage {
    private readonly ILogger<VirtualCarePage> _logger;
    private readonly IServiceProvider _serviceProvider;
    private readonly IConfiguration _configuration;
    private IDialogService _pageService => _serviceProvider.GetRequiredService<IDialogService>();


    public VirtualCarePage(VirtualCareViewModel viewModel, ILogger<VirtualCarePage> logger, 
    IServiceProvider serviceProvider, IConfiguration configuration) : base() {
        InitializeComponent();
        BindingContext = viewModel ?? throw new ArgumentNullException(nameof(viewModel));
        _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        _serviceProvider = serviceProvider ?? throw new ArgumentNullException(nameof(serviceProvider));
        _configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));

        this.layout.Resources.Clear();
        this.layout.Resources = Shell.Current.Resources;
        this.Loaded += OnPageLoaded;

        TranslationY = 20;

#if ANDROID
HeapPageAnalytics.Instance.PageVisited("VIRTUAL CARE PAGE");
#endif
    }

    protected override async void OnAppearing() {
        base.OnAppearing();
        await FadeInCommand.ExecuteAsync(this);
    }

    protected override async void OnDisappearing() {
        base.OnDisappearing();
        await FadeOutCommand.ExecuteAsync(this);
    }

    protected override async void OnNavigatedTo(NavigatedToEventArgs args) {
        base.OnNavigatedTo(args);
        await Task.CompletedTask;
    }

    protected override async void OnNavigatedFrom(NavigatedFromEventArgs args) {
        base.OnNavigatedFrom(args);
        await Task.CompletedTask;
    }

    private async void OnPageLoaded(object sender, EventArgs e) {
        try {
            var viewModel = BindingContext as VirtualCareViewModel;
            if (viewModel is null) {
                throw new Exception("Error setting up page.");
            }

            await viewModel.InitializePageAsync();
        } catch (Exception ex) {
             bool isConnectionError = false;

            var innerEx = ex.InnerException;
            while (innerEx is not null) {
                if (innerEx is HttpRequestException) {
                    isConnectionError = true;
                    break;
                }

                innerEx = innerEx.InnerException;
            }

            try {
                if (isConnectionError) {
                    _logger.LogError($"Connection error in OnPageLoaded: {ex.Message}");

                    await _pageService.DisplayPopup("Connection Error",
                    "Unable to connect to server. Please check your internet connection and try again.",
                    "Ok", color: true);
                } else {
                    _logger.LogError($"Error in OnPageLoaded: {ex.Message}");

                    await _pageService.DisplayPopup("Error",
                    "Something went wrong please try again later.",
                    "Ok", color: true);
                }
                await Task.Delay(1000);
                await ViewActions.NonParameterAction.BackCommand.ExecuteAsync();
            } catch (Exception DisplayError) {
                _logger.LogError(DisplayError.Message);
            }
        }
    }
}
