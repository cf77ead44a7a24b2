/*
 * Declares members to start and stop a session and to read IsSessionActive.
 */
namespace Bradadex.Member.Mobile.Services
{
    public interface IBackgroundService
    {
        bool IsSessionActive { get; }

        void StartSession();
        void StopSession();
    }
}
