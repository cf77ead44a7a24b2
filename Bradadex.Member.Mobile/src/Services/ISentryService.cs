/*
 * Wraps Sentry reporting: messages, transactions, named events with optional string properties and
 * a category, and changes in the user's sign-in state.
 */
using Sentry;

namespace Bradadex.Member.Mobile.Services;
public interface ISentryService
{
    void CaptureMessage(string message);
    TransactionTracer StartTransaction(string name, string operation);
    void TrackEvent(string eventName, Dictionary<string, string>? properties = default, string category = "");
    void UserAuthenticated();
    void UserLoggedOut();
}
