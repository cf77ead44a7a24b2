/*
 * Hosts the InstaMed payment site in a web view and turns the page it finally redirects to into a
 * payment result. ApplyQueryAttributes loads the payments config and takes the sign-on URL from
 * the navigation query. It loads that URL only if it parses as an absolute URI, and otherwise
 * raises HasUrlFormatError. InstaMedGoBack compares the redirect URL with three URLs built from
 * the config's return URL, then pops back with a PaymentResponse. Back pops with only the
 * navigation flag. The config has to be loaded before InstaMedGoBack runs, because the three URLs
 * are derived from it.
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Config;
using Bradadex.Config.Api.Client.Abstractions;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace Bradadex.Member.Mobile.ViewModels;

public partial class InstaMedWebViewViewModel : BaseWebViewViewModel
{
    ///////////////////////////////////////////////////////////////////////
    //  PROPERTIES
    ///////////////////////////////////////////////////////////////////////
    #region PROPERTIES
    [ObservableProperty]
    private PaymentsConfig _paymentsConfig;
    /// <summary>
    /// With a return URL of R this gives "R?paymentsuccess=false". If the config is null, the
    /// concatenation still yields the bare query suffix, so matching then relies on the suffix
    /// alone.
    /// </summary>
    public string PaymentFailedUrl => PaymentsConfig?.PaymentDoneReturnUrl + "?paymentsuccess=false";
    /// <summary>
    /// Ends at the equals sign, so it matches any redirect that carries a scheduled date, whatever
    /// the date value is.
    /// </summary>
    public string PaymentScheduledUrl => PaymentsConfig?.PaymentDoneReturnUrl + "?scheduledDate=";
    public string PaymentSuccessUrl => PaymentsConfig?.PaymentDoneReturnUrl + "?paymentsuccess=true";

    /// <summary>
    /// Set when the sign-on URL is missing or not absolute; in that case the URL is never handed to
    /// the web view.
    /// </summary>
    [ObservableProperty]
    private bool _hasUrlFormatError;

    #region LOCALIZABLES
    public LocalizedString ApprovedStatus = new("Instamed_PaymentStatus_Approved");
    public LocalizedString DeclinedStatus = new("Instamed_PaymentStatus_Declined");
    public LocalizedString ScheduledStatus = new("Instamed_PaymentStatus_Scheduled");

    #endregion LOCALIZABLES
    #endregion PROPERTIES


    ///////////////////////////////////////////////////////////////////////
    //  CONSTRUCTOR
    ///////////////////////////////////////////////////////////////////////
    #region CONSTRUCTOR
    public InstaMedWebViewViewModel(
        IAnalyticsService analyticsService,
        ICommunicationService communicationService,
        IConfigService configService,
        IMainThreadService mainThreadService,
        INavigationService navigationService,
        ITestableLogger<InstaMedWebViewViewModel> logger,
        IWebViewService webViewService,
        ILocalizationManager localizationManager
    ) : base(navigationService, webViewService, mainThreadService, configService, communicationService, logger, localizationManager)
    {
        PageType = BaseWebViewPageType.Instamed;
        PageTitle = new LocalizedString("PaymentCenter_Title");
    }
    #endregion


    ///////////////////////////////////////////////////////////////////////
    //  OVERRIDEN METHODS
    ///////////////////////////////////////////////////////////////////////
    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        var instaMedSSOUrl = "";

        IsLoading = true;

        LogAnalyticsEvent(
            "Loading (Mobile) - View - Global Loading Screen",
            "core_loading_global-error-screen");

        // Read before anything else, since PaymentSuccessUrl, PaymentFailedUrl and
        // PaymentScheduledUrl are all computed from this config.
        PaymentsConfig = _configService.GetSettingValue<PaymentsConfig>("PaymentsConfig");
        // A missing key or a non-string value leaves the URL empty, which then fails validation
        // below, and the loading texts are not set here.
        if (query.TryGetValue("InstamedSSOUrl", out var value) && value is string instamedSSOUrl)
        {
            instaMedSSOUrl = instamedSSOUrl;
            LoadingTopText = new LocalizedString("PaymentCenter_LoadingScreenText_Top");
            LoadingBottomText = new LocalizedString("PaymentCenter_LoadingScreenText_Bottom");
        }

        HasUrlFormatError = !IsValidUri(instaMedSSOUrl);
        if (!HasUrlFormatError)
        {
            WebViewUrl = instaMedSSOUrl;
        }
    }

    [RelayCommand]
    public Task InstaMedGoBack(string redirectUrl)
    {
        PaymentResponse paymentResponse = new();

        // Checked in the order success, failed, scheduled, and the first match wins. A redirect of
        // "R?paymentsuccess=true&x=1" still counts as success because a substring match is used.
        if (redirectUrl.Contains(PaymentSuccessUrl, StringComparison.InvariantCultureIgnoreCase))
        {
            paymentResponse.PaymentStatus = PaymentStatus.Succeeded;
        }
        else if (redirectUrl.Contains(PaymentFailedUrl, StringComparison.InvariantCultureIgnoreCase))
        {
            paymentResponse.PaymentStatus = PaymentStatus.Failed;
        }
        else if (redirectUrl.Contains(PaymentScheduledUrl, StringComparison.InvariantCultureIgnoreCase))
        {
            // Pulls scheduledDate out of the redirect's query string so it can be turned into
            // ScheduledDate.
            var queryParams = HttpUtility.ParseQueryString(new Uri(redirectUrl).Query);
            // Parses with the device's current culture, so the same date text can give different
            // dates on devices with different regional formats.
            if(queryParams.Get("scheduledDate") is { } ScheduleDate && 
                DateTime.TryParse(
                    ScheduleDate, 
                    new CultureInfo(CultureInfo.CurrentCulture.Name), 
                    out var res))
            {
                paymentResponse.PaymentStatus = PaymentStatus.Scheduled;
                paymentResponse.ScheduledDate = res;
            }
            else
            {
                // A scheduled redirect with a missing or unreadable date is still reported as a
                // success, just without a date.
                paymentResponse.PaymentStatus = PaymentStatus.Succeeded;
            }
        }
        else
        {
            // Any redirect that matches none of the three URLs is reported as Timeout.
            paymentResponse.PaymentStatus = PaymentStatus.Timeout;
        }

        // The previous page receives both the origin flag and the result under the keys
        // IsNavFromInstamed and PaymentResponse.
        return NavigationService.PopAsync(new ShellNavigationQueryParameters
        {
            { "IsNavFromInstamed", true }, { "PaymentResponse", paymentResponse }
        });
    }

    /// <summary>
    /// Unlike InstaMedGoBack, this sends no PaymentResponse, so the previous page only learns that
    /// it came back from InstaMed.
    /// </summary>
    public override async Task Back()
    {
        await NavigationService.PopAsync(new ShellNavigationQueryParameters
        {
            { "IsNavFromInstamed", true }
        });
    }


    ///////////////////////////////////////////////////////////////////////
    //  PRIVATE METHODS
    ///////////////////////////////////////////////////////////////////////
    #region PRIVATE METHODS
    private bool IsValidUri(string uri)
    {
        var isValid = false;
        
        // Null or empty counts as invalid without any parsing. Otherwise only absolute URIs pass,
        // so a relative path such as "pay/start" fails.
        if (!string.IsNullOrEmpty(uri))
        {
            isValid = Uri.TryCreate(uri, UriKind.Absolute, out _);
        }
        
        return isValid;
    }
    #endregion
}
