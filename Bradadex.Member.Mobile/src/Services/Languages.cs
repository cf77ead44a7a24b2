/*
 * Culture names for English and Spanish, both in the US region.
 */
namespace Bradadex.Member.Mobile.Services;

public static class Languages
{
    public const string English = "en-US";
    public const string Spanish = "es-US";
}
