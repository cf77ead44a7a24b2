using Bradadex.Member.Mobile.ViewModels;
using Bradadex.Member.Mobile.Extensions.Localization;

namespace Bradadex.Member.Mobile.Views;

/// <summary>
/// Maintenance page that displays app maintenance/update information with a WebView.
/// </summary>
public partial class MaintenancePage : FadePage
{
    /// <summary>
    /// Initializes a new instance of the MaintenancePage class
    /// </summary>
    /// <param name="vm">The maintenance page ViewModel</param>
    public MaintenancePage(MaintenancePageViewModel vm)
    {
        // InitializeComponent must run before BindingContext is set, so the XAML bindings to
        // WebViewSource, UpdateNowCommand and IsCriticalUpdateMode exist first.
        InitializeComponent();
        BindingContext = vm;
    }
}
