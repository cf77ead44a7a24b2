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

	[Fact] // J8: after the "no member" warning, switching a member back on lets the filter apply again
	public async Task ClaimsFilterAppliesAgainOnceAMemberIsSwitchedBackOn()
	{
		await Go("ClaimsPage");
		await Tap("Filter and sort (1)");
		await Tap("btn_ClaimsFilter_MemberToggled_B100245301");
		Shows(await Tap("Apply"), "(ClaimsFilterPage)", "Member warning message");
		await Tap("btn_ClaimsFilter_MemberToggled_B100245302");
		Shows(await Tap("Apply"), "(ClaimsPage)", "Showing 2 claims", "Pine Bush Pediatrics");
	}

	[Fact] // J10: benefits opened from the Dental tab show the dental plan's rows
	public async Task BenefitsFromTheDentalTabShowTheDentalRows()
	{
		await Go("//LoginPage/DashboardPage");
		await Tap("Dental");
		Shows(await Tap("Benefits and coverage"), "(BenefitsAndCoveragePage)", "[switch on IsDentalTabExpanded]", "Effective date", "Plan year");
	}

	[Theory] // J10: the Vision tab's manage button opens EyeMed's site, the Medicare one for a Medicare member
	[InlineData("jane", "http://127.0.0.1:5080/vendors/eyemed/commercial")]
	[InlineData("rosa", "http://127.0.0.1:5080/vendors/eyemed/medicare")]
	public async Task VisionTabOpensTheMembersEyeMedSite(string member, string site)
	{
		await Go("//LoginPage/DashboardPage", member);
		await Tap("Vision");
		Shows(await Tap("Manage benefits: Vision"), "(BaseWebViewPage)", $"[web {site}]");
	}

	[Fact] // J30: a Medicare member's Well-being tab is the Medicare one, and customer care is the Medicare line
	public async Task MedicareMemberGetsTheMedicareWellBeingTabAndCareLine()
	{
		await Go("//LoginPage/DashboardPage", "rosa");
		Shows(await Tap("Well-being"), "Silver Sneakers");
		Shows(await Tap("Other help"), "(ContactUsPage)", "Medicare year round");
	}
}
