/*
 * Hooks that attach a DashUnderlineLabel to a platform view, detach it, and refresh it.
 */
namespace Bradadex.Member.Mobile.Controls;

public interface IPlatformDashUnderlineLabel
{
    void Connected(DashUnderlineLabel virtualView);

    void Disconnected();

    void Update();
}
