/*
 * Routes app diagnostics to the Sentry SDK: info-level messages, breadcrumbs for tracked events,
 * transactions wrapped in TransactionTracer, and the scope's user, set on sign-in and cleared on
 * sign-out.
 */
using Bradadex.Member.Mobile.Models.Config;
using Bradadex.Member.Mobile.Services.Authentication;
using Sentry;

namespace Bradadex.Member.Mobile.Services;

public class SentryService : ISentryService
{
    private readonly IBradenoAuthenticationService _authenticationService;
    public const string Category = "Heap Event";

    public SentryService(IBradenoAuthenticationService authenticationService)
    {
        _authenticationService = authenticationService;
    }

    public void CaptureMessage(string message)
    {
        SentrySdk.CaptureMessage(message, SentryLevel.Info);
    }

    public TransactionTracer StartTransaction(string name, string operation)
    {
        return TransactionTracer.StartTransaction(name, operation);
    }

    public void TrackEvent(string eventName, Dictionary<string, string>? properties = null, string category = "")
    {
        // Events become breadcrumbs, not Sentry events; a null or empty category falls back to
        // Category.
        var usedCategory = !string.IsNullOrEmpty(category) ? category : Category;
        SentrySdk.AddBreadcrumb(eventName, usedCategory, data: properties);
    }

    public void UserAuthenticated()
    {
        var user = _authenticationService.CurrentlyLoggedInUser;
        SentrySdk.ConfigureScope(scope =>
        {
            // Only the hashed member id is attached, as the username, or an empty string when it
            // is null.
            scope.User = new SentryUser
            {
                Username = user.HashedMemberId ?? ""
            };
        });
    }

    public void UserLoggedOut()
    {
        SentrySdk.ConfigureScope(scope =>
        {
            // A fresh SentryUser replaces the earlier one, removing the username set by
            // UserAuthenticated.
            scope.User = new SentryUser();
        });
    }
}

public sealed class TransactionTracer
{
    private readonly ITransactionTracer _transactionTracer;

    public TransactionTracer(ITransactionTracer transactionTracer)
    {
        _transactionTracer = transactionTracer;
    }

    public static TransactionTracer StartTransaction(string name, string operation)
    {
        var transaction = SentrySdk.StartTransaction(name, operation);

        return new TransactionTracer(transaction);
    }

    public void Finish()
    {
        // The null-conditional call makes Finish do nothing when the wrapper was built with a null
        // tracer.
        _transactionTracer?.Finish();
    }
}
