namespace Bradadex.Member.Mobile;

/// <summary>
/// Shell route names of the pages MauiProgram registers, read through nameof.
/// </summary>
public static class AppPages
{
    public const string LoginPage = nameof(LoginPage);
    public const string DashboardPage = nameof(DashboardPage);
    public const string ProviderDetailsPage = nameof(ProviderDetailsPage);
    public const string SelectPCPPage = nameof(SelectPCPPage);
}
