/*
 * One help link for the login page, stored with its scheme.
 */
namespace Bradadex.Member.Mobile;

public static class LoginPageConstants
{
    public const string LoginPage_NeedHelp_URL = "https://www.health-plan.example/site-help";
}
