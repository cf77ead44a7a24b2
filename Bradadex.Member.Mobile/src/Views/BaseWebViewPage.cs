/*
 * Hosts a web view page whose BindingContext is a BaseWebViewViewModel. Appearing marks the view
 * model as loading, navigation events go to the view model, and back is handed to the view model's
 * BackCommand. Disappearing notifies the loading screen control.
 */
namespace Bradadex.Member.Mobile.Views;

public partial class BaseWebViewPage : FadePage
{
    /// <summary>
    /// Defaults to "back" and binds one way.
    /// </summary>
    public static readonly Microsoft.Maui.Controls.BindableProperty LeftImageProperty =
        Microsoft.Maui.Controls.BindableProperty.Create(nameof(LeftImage), typeof(string), typeof(BaseWebViewPage), "back", Microsoft.Maui.Controls.BindingMode.OneWay);
    public string LeftImage
    {
        get => (string)GetValue(LeftImageProperty);
        set => SetValue(LeftImageProperty, value);
    }

    /// <summary>
    /// Null if BindingContext is replaced by another type, and the commands below then do nothing.
    /// </summary>
    public Bradadex.Member.Mobile.ViewModels.BaseWebViewViewModel? ViewModel => BindingContext as Bradadex.Member.Mobile.ViewModels.BaseWebViewViewModel;

    public BaseWebViewPage(Bradadex.Member.Mobile.ViewModels.BaseWebViewViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }

    protected override void OnAppearing()
    {
        // Sets IsLoading before the base appearance logic runs.
        if (BindingContext is Bradadex.Member.Mobile.ViewModels.BaseWebViewViewModel viewModel)
            viewModel.IsLoading = true;
        base.OnAppearing();
    }

    protected override void OnDisappeared()
    {
        // Passes this page as the command parameter.
        loadingScreen.OnPageDisappearing.Execute(this);
    }

    /// <summary>
    /// The toolkit generates a command from this method, with the "On" prefix dropped from its
    /// name.
    /// </summary>
    [global::CommunityToolkit.Mvvm.Input.RelayCommand]
    public virtual System.Threading.Tasks.Task OnWebViewNavigated(Microsoft.Maui.Controls.WebNavigatedEventArgs e)
    {
        ViewModel?.WebViewNavigated(e);
        return System.Threading.Tasks.Task.CompletedTask;
    }

    [global::CommunityToolkit.Mvvm.Input.RelayCommand]
    public virtual System.Threading.Tasks.Task OnWebViewNavigating(Microsoft.Maui.Controls.WebNavigatingEventArgs e)
    {
        // Does nothing here, so subclasses can override it.
        return System.Threading.Tasks.Task.CompletedTask;
    }

    [global::CommunityToolkit.Mvvm.Input.RelayCommand]
    public virtual System.Threading.Tasks.Task OnBack()
    {
        // Runs only when CanExecute returns true, and returns the command's task so callers can
        // await it.
        if (ViewModel?.BackCommand.CanExecute(null) == true) return ViewModel.BackCommand.ExecuteAsync(null);
        return System.Threading.Tasks.Task.CompletedTask;
    }
}
