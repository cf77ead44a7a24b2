/*
 * Dental vendor names as display text, with spaces and letter case as written.
 */
namespace Bradadex.Member.Mobile;

public static class Dental3rdPartyTypes
{
    public const string Delta = "Delta Dental";
    public const string DentaQuest = "DentaQuest";
    public const string NationsDental = "Nations Dental";
}
