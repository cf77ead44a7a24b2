/*
 * Wraps the injected MAUI dialer, email, SMS, share and launcher services behind one set of calls.
 * Each public method checks its input, and where relevant whether the platform supports the
 * action, before doing anything. Each method catches its own exceptions, logs them, and returns
 * false or simply ends. OpenDirectionsAsync builds a maps URL for the current platform and hands
 * it to OpenAsync. SendEmail also goes through the launcher on iOS.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.Communication;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using Bradadex.Member.Mobile.Resources.Strings.Common;

namespace Bradadex.Member.Mobile.Services;

/// <summary>
/// Wraps dialer, email, SMS, share and map launches; failures are logged and reported as false or
/// ignored.
/// </summary>
public class CommunicationService : ICommunicationService
{
    private readonly IPhoneDialer _phoneDialer;
    private readonly IEmail _email;
    private readonly ISms _sms;
    private readonly ITestableLogger<CommunicationService> _logger;
    private readonly IDeviceInfo _deviceInfo;
    private readonly IShare _share;
    private readonly ILauncher _launcher;

    public CommunicationService(IPhoneDialer phoneDialer, IEmail email, ISms sms, ITestableLogger<CommunicationService> logger, IDeviceInfo deviceInfo, IShare share, ILauncher launcher)
    {
        _phoneDialer = phoneDialer;
        _email = email;
        _sms = sms;
        _logger = logger;
        _deviceInfo = deviceInfo;
        _share = share;
        _launcher = launcher;
    }

    public bool MakePhoneCall(string number)
    {
        try
        {
            // An empty number or an unsupported dialer returns false without trying.
            if (_phoneDialer.IsSupported && !string.IsNullOrEmpty(number))
            {
                _phoneDialer.Open(number);
                return true;
            }
        }
        catch(Exception ex)
        {
            // The exception is swallowed here and the method falls through to return false, so
            // callers only see the bool.
            _logger.LogError(ex, "Failed to open dialer for: " + number);
        }
        return false;
    }

    public async Task<bool> SendEmail(string emailaddress)
    {
        try
        {
            if (_email.IsComposeSupported && !string.IsNullOrEmpty(emailaddress))
            {
                var message = new EmailMessage
                {
                    BodyFormat = EmailBodyFormat.PlainText,
                    To = new List<string>(1) { emailaddress }
                };

                // On iOS the mailto URI is opened through the launcher instead of the compose API;
                // subject and body are escaped.
                if (_deviceInfo.Platform == DevicePlatform.iOS)
                {
                    var uri = $"mailto:{emailaddress}?subject={Uri.EscapeDataString(message.Subject ?? string.Empty)}&body={Uri.EscapeDataString(message.Body ?? string.Empty)}";
                    // This branch returns the launcher's own result, so false here means the mail
                    // URI could not be opened.
                    return await _launcher.TryOpenAsync(uri);
                }
                else
                {
                    // True only means the compose screen was requested without throwing; it does
                    // not report whether the message was sent.
                    await _email.ComposeAsync(message);
                    return true;
                }
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to send email to: " + emailaddress);
        }
        return false;
    }

    public async Task<bool> SendSms(string messageText, string recipient)
    {
        try
        {
            // Only the recipient is checked; an empty messageText still opens the composer.
            if (_sms.IsComposeSupported && !string.IsNullOrEmpty(recipient))
            {
                var message = new SmsMessage(messageText, recipient);
                await _sms.ComposeAsync(message);
                return true;
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to send sms to: " + recipient);
        }
        return false;
    }

    public async Task ShareContentToShareSheet(string title, IEnumerable<string> files)
    {
        try
        {
            // Any exception from these checks is caught below and logged with the share error
            // message.
            Bradadex.Common.Utilities.ParamRequireNotNull(title, nameof(title));
            Bradadex.Common.Utilities.ParamRequireNotNull(files, nameof(files));

            // Select is lazy; the ShareFile objects are built by Any and again when the request
            // enumerates them.
            var shareFiles = files!.Select(f => new ShareFile(f));
            // An empty file list makes no share request, writes no console line and returns
            // quietly.
            if (shareFiles.Any())
            {
                Console.WriteLine("Sharing files " + string.Join(",", files));
                var shareRequest = new ShareMultipleFilesRequest(title, shareFiles)
                {
                    PresentationSourceBounds = _deviceInfo.Idiom == DeviceIdiom.Tablet
                        ? new Rect(0, 20, 0, 0)
                        : Rect.Zero
                };
                await _share.RequestAsync(shareRequest);
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, CommonResources.Common_ShareContentErrorMessage);
        }
    }

    public async Task OpenDirectionsAsync(string address)
    {
        try
        {
            // Spaces become "+", e.g. "1 Main St" gives "1+Main+St"; other reserved characters are
            // percent-escaped.
            address = Uri.EscapeDataString(address).Replace("%20", "+", StringComparison.Ordinal);
            var url = _deviceInfo.Platform == DevicePlatform.iOS ? $"http://maps.apple.com/?daddr={address}" : $"http://maps.google.com/?daddr={address}";
            // The bool from OpenAsync is discarded, so a failed launch is logged there but never
            // reported to this caller.
            await OpenAsync(url);
        }
        catch (Exception ex)
        {
            // OpenAsync handles its own failures, so this catch mainly covers EscapeDataString,
            // which throws on a null address.
            _logger.LogError(ex, CommonResources.Common_MapDirectionsErrorMessage);
        }
    }

    public async Task<bool> OpenAsync(string uri)
    {
        try
        {
            // Blank input returns false; a malformed URI throws in the Uri constructor, is logged,
            // and also returns false.
            if (!string.IsNullOrWhiteSpace(uri))
            {
                return await _launcher.TryOpenAsync(new Uri(uri));
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to open uri: " + uri);
        }
        return false;
    }
}
