namespace Bradadex.Member.Mobile.Tests;

/// <summary>The dashboard's footer, alert and the pages its plan branches lead to (issue 15).</summary>
public partial class JobTests
{
	[Theory] // J6: a footer link opens its page: a primary icon, a row past the icons, an "other help" row
	[InlineData("ID cards", "(IdCardPage)")]
	[InlineData("Find dentist", "(FindDentistPage)")]
	[InlineData("Other help", "(ContactUsPage)")]
	public async Task FooterQuickLinkOpensItsPage(string link, string page)
	{
		await Go("//LoginPage/DashboardPage");
		Shows(await Tap(link), page);
	}

	[Fact] // J6: the config's alert switches turn the dashboard alert on, and the page shows the alert's page
	public async Task DashboardShowsTheGlobalAlert() =>
		Shows(await Go("//LoginPage/DashboardPage"), "[web http://127.0.0.1:5080/alerts/dashboard]");
}
