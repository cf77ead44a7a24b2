using Bradadex.Member.Mobile.ViewModels;
using Microsoft.Extensions.Logging;

namespace Bradadex.Member.Mobile.Views;

/// <summary>
/// Represents the page that displays the web view used to pay for an appointment with InstaMed. 
/// </summary>
public partial class InstaMedWebViewPage : BaseWebViewPage
{
    private readonly ILogger<InstaMedWebViewPage> _logger;

    /// <summary>
    /// Gets the cast Binding Context value.
    /// </summary>
    public InstaMedWebViewViewModel ViewModel => BindingContext as InstaMedWebViewViewModel;

    /// <summary>
    /// Initializes a new instance of the <see cref="InstaMedWebViewPage"/> class.
    /// </summary>
    public InstaMedWebViewPage(ILogger<InstaMedWebViewPage> logger, InstaMedWebViewViewModel instaMedWebViewViewModel) : base(instaMedWebViewViewModel)
    {
        InitializeComponent();
        _logger = logger;
    }

    /// <inheritdoc />
    /// <filterpriority>2</filterpriority>
    /// <summary>
    /// Occurs after the WebView engine completes the navigation.
    /// </summary>
    public override async Task OnWebViewNavigated(WebNavigatedEventArgs e)
    {
        // The injected script reads DOM elements and must run on the UI thread; a missing config
        // means the element ids and redirect urls cannot be built, so nothing is injected.
        await MainThread.InvokeOnMainThreadAsync(async () =>
        {
            if (ViewModel?.PaymentsConfig == null)
            {
                _logger.LogInformation("Payments Config shouldn't be null.");
                return;
            }

            // Because of an interesting quirk with the WebView navigation, calling a second JavaScript script eliminates a delay on the 
            // Payment is Done page, when the "Back" button is tapped.
            // The method needs to be the first method called on the event for the delay to happen.
            await this.webView.EvaluateJavaScriptAsync($@"var doneButton1 = document.getElementById('{ViewModel.PaymentsConfig.PaymentDoneButtonId1}'); " +
                $"var doneButton2 = document.getElementById('{ViewModel.PaymentsConfig.PaymentDoneButtonId2}'); " +
                $"var paymentStatus1 = document.getElementById('{ViewModel.PaymentsConfig.PaymentStatusId1}'); " +
                $"var paymentStatus2 = document.getElementById('{ViewModel.PaymentsConfig.PaymentStatusId2}'); " +
                $"var paymentScheduled1 = document.getElementById('{ViewModel.PaymentsConfig.PaymentScheduledId1}'); " +
                $"var paymentScheduled2 = document.getElementById('{ViewModel.PaymentsConfig.PaymentScheduledId2}'); " +
                $"var paymentStatusNonNull; " +
                $"if( paymentStatus1 != null ) {{  " +
                $"    paymentStatusNonNull = paymentStatus1; " +
                $"}} " +
                $"if( paymentStatus2 != null ) {{  " +
                $"    paymentStatusNonNull = paymentStatus2; " +
                $"}} " +
                $"function doneReturn(event) {{ " +
                $"    window.location.href = getRedirectUrl(); " +
                $"    event.stopImmediatePropagation(); " +
                $"}} " +
                $"function getRedirectUrl() {{ " +
                $"    if(paymentStatusNonNull.textContent.includes('{ViewModel.ApprovedStatus.Value}')) " +
                $"    {{  " +
                $"        return '{ViewModel.PaymentSuccessUrl}'; " +
                $"    }}  " +
                $"    else if (paymentStatusNonNull.textContent.includes('{ViewModel.ScheduledStatus.Value}'))  " +
                $"    {{  " +
                $"        var regex = '[0-9]{{1,2}}/[0-9]{{1,2}}/[0-9]{{4}}'; " +
                $"        var scheduledDate = paymentScheduled1.textContent.match(regex); " +
                $"        return '{ViewModel.PaymentScheduledUrl}' + scheduledDate;  " +
                $"    }}  " +
                $"    else if (paymentStatusNonNull.textContent.includes('{ViewModel.DeclinedStatus.Value}'))  " +
                $"    {{  " +
                $"        return '{ViewModel.PaymentFailedUrl}'; " +
                $"    }}  " +
                $"    else  " +
                $"    {{  " +
                $"        return '{ViewModel.PaymentsConfig.PaymentDoneReturnUrl}'; " +
                $"    }} " +
                $"}} " +
                $"doneButton1.addEventListener('click', doneReturn , true); " +
                $"doneButton2.addEventListener('click', doneReturn , true); ");
        });
        
        // Runs after the script so the base navigated handling sees the page with the done-button
        // listeners already attached.
        await base.OnWebViewNavigated(e);
    }

    /// <inheritdoc />
    /// <filterpriority>2</filterpriority>
    /// <summary>
    /// Occurs when the WebView begins loading a new document.
    /// </summary>
    /// <returns>Awaitable 'Task'.</returns>
    public override async Task OnWebViewNavigating(WebNavigatingEventArgs e)
    {
        try
        {
            if (ViewModel?.PaymentsConfig == null)
            {
                // Throwing routes a missing config through the catch below, which logs and falls
                // back to the plain back command.
                throw new Exception("View model and payments config shouldn't be null.");
            }

            // Check that the event was passed specific arguments by InstaMed and execute them.
            if (ViewModel.PaymentsConfig.PaymentDoneReturnUrl != null && e.Url.Contains(ViewModel.PaymentsConfig.PaymentDoneReturnUrl, StringComparison.InvariantCultureIgnoreCase))
            {
                // The payment page redirects to the done-return url, possibly carrying a status
                // suffix; any url containing it, ignoring case, hands the full url to the view
                // model to pick the result screen.
                await ViewModel.InstaMedGoBackCommand.ExecuteAsync(e.Url);
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, ex.Message);
            // Back is only invoked when the command allows it, so a missing view model or a
            // disabled command leaves the page in place after logging.
            if (ViewModel?.BackCommand.CanExecute(null) == true)
            {
                await ViewModel.BackCommand.ExecuteAsync(null);
            }
        }
    }

    /// <summary>
    /// Override the device back button pressing.
    /// </summary>
    /// <returns></returns>
    protected override bool OnBackButtonPressed()
    {
        // Returning true stops the platform from popping the page itself; OnBack decides the
        // destination and is not awaited here.
        OnBack();
        return true;
    }

    /// <summary>
    /// Overridden for custom back button logic on the page.
    /// </summary>
    /// <returns>Awaitable 'Task'.</returns>
    public override async Task OnBack()
    {
        try
        {
            if (ViewModel == null)
            {
                throw new Exception("View model shouldn't be null.");
            }

            // Calls the getRedirectUrl function defined by the script injected on navigation, so
            // the device back button leads to the same result screen as the done buttons; a
            // scheduled status appends the date matched from the page, for example 3/7/2025.
            var redirectUrl = await MainThread.InvokeOnMainThreadAsync(() => this.webView.EvaluateJavaScriptAsync("getRedirectUrl();"));

            // An empty or whitespace result means the script returned nothing usable, so the
            // member is simply taken back.
            if (!string.IsNullOrWhiteSpace(redirectUrl))
            {
                await ViewModel.InstaMedGoBackCommand.ExecuteAsync(redirectUrl);
            }
            else
            {
                await ViewModel.BackCommand.ExecuteAsync(null);
            }
        }
        catch (Exception e)
        {
            // Any failure, including a script error from a page that lacks the status element,
            // ends in a logged error and the ordinary back navigation.
            _logger.LogError(e, e.Message);
            if (ViewModel?.BackCommand.CanExecute(null) == true)
            {
                await ViewModel.BackCommand.ExecuteAsync(null);
            }
        }
    }
}
