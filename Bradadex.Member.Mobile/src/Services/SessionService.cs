/*
 * Holds per-session UI state, and Reset sets the change-PCP disclaimer dismissal back to false.
 */
namespace Bradadex.Member.Mobile.Services
{
    public class SessionService : ISessionService
    {
        public bool HasDismissedChangePCPDisclaimer { get; set; }

        public void Reset()
        {
            HasDismissedChangePCPDisclaimer = false;
        }
    }
}
