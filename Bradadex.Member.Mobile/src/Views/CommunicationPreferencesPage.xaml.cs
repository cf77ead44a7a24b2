using Microsoft.Extensions.Logging;
using Bradadex.Member.Mobile.ViewModels.Members;

namespace Bradadex.Member.Mobile.Views;

public partial class CommunicationPreferencesPage : FadePage
{
    /// <summary>
    /// Binds the page to the injected view model and mirrors its IsLoading flag onto
    /// LoadingOverlay. The constructor runs once per page instance, so the reset here only covers a
    /// view model that arrives already loading.
    /// </summary>
    public CommunicationPreferencesPage(CommunicationPreferencesViewModel viewModel, ILogger<CommunicationPreferencesPage> logger)
        : base(logger)
    {
        InitializeComponent();
        BindingContext = viewModel;
        Title = "Communication Preferences";
        
        // Subscribe to IsLoading changes to update overlay visibility in real-time
        if (BindingContext is CommunicationPreferencesViewModel vm)
        {
            // The handler is never removed, so it lives as long as the view model holds this page.
            // Only IsLoading changes move the overlay.
            vm.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(CommunicationPreferencesViewModel.IsLoading))
                {
                    LoadingOverlay.IsVisible = vm.IsLoading;
                }
            };
            
            // Make sure the spinner starts hidden
            System.Diagnostics.Debug.WriteLine($"[DEBUG] CommunicationPreferencesPage: OnAppearing - IsLoading: {vm.IsLoading}");
            // Setting false raises PropertyChanged through the handler above, which hides the
            // overlay.
            if (vm.IsLoading)
            {
                vm.IsLoading = false;
                System.Diagnostics.Debug.WriteLine($"[DEBUG] CommunicationPreferencesPage: Reset IsLoading to false on page appear");
            }
        }
    }

    /// <summary>
    /// Clearing IsLoading here stops a save still in progress from leaving the overlay up after
    /// navigation away.
    /// </summary>
    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        
        // Always reset loading state to false when page disappears
        // This ensures the loading spinner doesn't persist when navigating away (back button, nav drawer, etc.)
        if (BindingContext is CommunicationPreferencesViewModel vm && vm.IsLoading)
        {
            vm.IsLoading = false;
            System.Diagnostics.Debug.WriteLine($"[DEBUG] CommunicationPreferencesPage: Reset loading state on disappear");
        }
    }

    /// <summary>
    /// Clears the flag before base handling, so the overlay is gone whether or not navigation
    /// proceeds.
    /// </summary>
    protected override bool OnBackButtonPressed()
    {
        // Always reset loading state to false when back button is pressed
        // so the loading spinner doesn't appear when re-entering the page
        if (BindingContext is CommunicationPreferencesViewModel vm && vm.IsLoading)
        {
            vm.IsLoading = false;
            System.Diagnostics.Debug.WriteLine($"[DEBUG] CommunicationPreferencesPage: Hardware back button pressed while loading - reset state and allowing navigation");
        }
        
        // Allow the back button to navigate back
        return base.OnBackButtonPressed();
    }
}
