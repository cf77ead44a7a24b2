/*
 * One custom HTTP header name; HTTP compares header names without regard to case.
 */
namespace Bradadex.Member.Mobile;
public static class InternalHeader
{
    public const string XForceRefresh = "X-Force-Refresh";
}
