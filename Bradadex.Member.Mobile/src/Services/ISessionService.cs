/*
 * Holds a session flag for the PCP disclaimer, plus a Reset call.
 */
namespace Bradadex.Member.Mobile.Services;

public interface ISessionService
{
    bool HasDismissedChangePCPDisclaimer { get; set; }
    void Reset();
}
