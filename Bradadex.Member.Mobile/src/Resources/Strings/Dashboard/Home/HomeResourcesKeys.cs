/*
 * Holds the string keys for the home tab, mostly primary care provider texts; each value equals
 * its constant's name.
 */
namespace Bradadex.Member.Mobile.Resources.Strings.Dashboard.Home;

public static class HomeResourcesKeys
{
    public const string Home_LearnMoreAbout = "Home_LearnMoreAbout";
    public const string Home_PrimaryCareProvider_Empty = "Home_PrimaryCareProvider_Empty";
    public const string Home_PrimaryCareProvider_Select_PCP = "Home_PrimaryCareProvider_Select_PCP";
    public const string Home_PrimaryCareProvider_Title = "Home_PrimaryCareProvider_Title";
    public const string Home_Title = "Home_Title";
}
