using Bradadex.Member.Mobile.Models.Config;
using Bradadex.Member.Mobile.Services.Data;
using ZENMETO;
#if ANDROID
using static ZENMETO.SYTANIX;
#endif

namespace Bradadex.Member.Mobile.Services;

public class SytanixService : ISytanixService
{
    private readonly IConfigService _configService;
    private readonly ISentryService _sentryService;
    private readonly IMainThreadService _threadService;
#if ANDROID
    private readonly ZENMETO.SYTANIX _sytanix;
#endif

    public SytanixService(
        IMainThreadService threadService,
        IConfigService configService,
        BackgroundServiceSettings backgroundServiceSettings,
        ISentryService sentryService)
    {
        _configService = configService;
        _threadService = threadService;
        _sentryService = sentryService;

#if ANDROID
        // The timeout is cast to int, so any fractional minutes are dropped, for example 15.9
        // becomes 15.
        _sytanix = new ZENMETO.SYTANIX(GetAppEnvironment(), (int)backgroundServiceSettings.SessionActivityTimeoutMinutes);
#endif
    }

    public void OpenVirtualCare(string mpi, string phoneNumber, string email, SytanixResponseHandler responseHandler)
    {
        // SDK work is posted to the main thread and the method returns before the visit opens.
        // Results arrive only through responseHandler.
        _threadService.BeginInvokeOnMainThread(() =>
        {
            TransactionTracer? transaction = _sentryService.StartTransaction(GetType().Name ?? "", nameof(OpenVirtualCare));

            // Only masked identifiers go into tracking. The raw values are passed just to the SDK.
            var dictionary = new Dictionary<string, string>
                {
                    { "Mpi", MaskData.Mask(mpi)},
                    { "PhoneNumber", MaskData.Mask(phoneNumber)},
                    { "Email", MaskData.Mask(email)}
                };

            _sentryService.TrackEvent(
                nameof(OpenVirtualCare),
                dictionary,
                "SYTANIX");

            // This transaction covers only the tracking step, not the visit. The response gets its
            // own transaction.
            transaction?.Finish();

#if ANDROID
            _sytanix.VirtualCare(mpi, phoneNumber, email, (responseType, errorType, message) =>
            {
                TransactionTracer? transaction = _sentryService.StartTransaction(GetType().Name ?? "", "VirtualCareResponse");

                SYTANIXResponseType sytaNixResponseType = GetResponseType(responseType);
                SYTANIXErrorType sytaNixErrorType = GetErrorType(errorType);

                // The SDK message is tracked unmasked, as it comes back.
                var dictionary = new Dictionary<string, string>
                {
                    { "ResponseType", sytaNixResponseType.ToString() },
                    { "ErrorType", sytaNixErrorType.ToString() },
                    { "Message", message }
                };

                _sentryService.TrackEvent(
                    "VirtualCareResponse",
                    dictionary,
                    "SYTANIX");

                transaction?.Finish();

                responseHandler(sytaNixResponseType, sytaNixErrorType, message);
            });
#else
            // No SYTANIX SDK off Android: the visit cannot open, so the caller hears of it as an error.
            responseHandler(SYTANIXResponseType.ERROR, SYTANIXErrorType.SYTANIX_EXCEPTION, "Virtual care is available on Android only.");
#endif
        });
    }

    public void OpenAllVisits(string mpi, SytanixResponseHandler responseHandler)
    {
        _threadService.BeginInvokeOnMainThread(() =>
        {
            TransactionTracer? transaction = _sentryService.StartTransaction(GetType().Name ?? "", nameof(OpenAllVisits));

            var dictionary = new Dictionary<string, string>
                {
                    { "Mpi", MaskData.Mask(mpi) },
                };

            _sentryService.TrackEvent(nameof(OpenAllVisits), dictionary, "SYTANIX");

            transaction?.Finish();

#if ANDROID
            _sytanix.AllVisits(mpi, (responseType, errorType, message) =>
            {
                TransactionTracer? transaction = _sentryService.StartTransaction(GetType().Name ?? "", "AllVisitsResponse");
                SYTANIXResponseType sytaNixResponseType = GetResponseType(responseType);
                SYTANIXErrorType sytaNixErrorType = GetErrorType(errorType);

                var dictionary = new Dictionary<string, string>
                {
                    { "ResponseType", sytaNixResponseType.ToString() },
                    { "ErrorType", sytaNixErrorType.ToString() },
                    { "Message", message }
                };

                _sentryService.TrackEvent("AllVisitsResponse", dictionary, "SYTANIX");

                transaction?.Finish();

                responseHandler(sytaNixResponseType, sytaNixErrorType, message);
            });
#else
            // No SYTANIX SDK off Android: the visit cannot open, so the caller hears of it as an error.
            responseHandler(SYTANIXResponseType.ERROR, SYTANIXErrorType.SYTANIX_EXCEPTION, "Virtual care is available on Android only.");
#endif
        });
    }

    private AppEnv GetAppEnvironment()
    {
        string sytanixEnvironment = _configService.GetSettingValue<string>("SytanixEnv");

        // Any missing or unrecognized SytanixEnv value falls back to QA and never to Prod.
        return sytanixEnvironment switch
        {
            "QA" => AppEnv.QA,
            "Staging" => AppEnv.STAGING,
            "Prod" => AppEnv.PROD,
            _ => AppEnv.QA
        };
    }

    /// <summary>
    /// Unknown SDK response types count as errors.
    /// </summary>
    private SYTANIXResponseType GetResponseType(ResponseType responseType)
    {
        return responseType switch
        {
            ResponseType.ERROR => SYTANIXResponseType.ERROR,
            ResponseType.SUCCESS => SYTANIXResponseType.SUCCESS,
            _ => SYTANIXResponseType.ERROR
        };
    }

    private SYTANIXErrorType GetErrorType(ErrorType errorType)
    {
        return errorType switch
        {
            ErrorType.NULL => SYTANIXErrorType.NULL,
            ErrorType.INACTIVITY_TIME_OUT => SYTANIXErrorType.INACTIVITY_TIME_OUT,
            ErrorType.USER_EXCEPTION => SYTANIXErrorType.USER_EXCEPTION,
            ErrorType.SYTANIX_EXCEPTION => SYTANIXErrorType.SYTANIX_EXCEPTION,
            ErrorType.CLOSE_BUTTON => SYTANIXErrorType.CLOSE_BUTTON,
            _ => SYTANIXErrorType.NULL
        };
    }
}
