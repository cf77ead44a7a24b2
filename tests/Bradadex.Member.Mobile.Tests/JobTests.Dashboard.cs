namespace Bradadex.Member.Mobile.Tests;

/// <summary>The dashboard's footer, alert and the pages its plan branches lead to.</summary>
public partial class JobTests
{
	[Theory] // a footer link opens its page: a primary icon, a row past the icons, an "other help" row
	[InlineData("ID cards", "(IdCardPage)")]
	[InlineData("Find dentist", "(FindDentistPage)")]
	[InlineData("Other help", "(ContactUsPage)")]
	public async Task FooterQuickLinkOpensItsPage(string link, string page)
	{
		await Go("//LoginPage/DashboardPage");
		Shows(await Tap(link), page);
	}

	[Fact] // the config's alert switches turn the dashboard alert on, and the page shows the alert's page
	public async Task DashboardShowsTheGlobalAlert() =>
		Shows(await Go("//LoginPage/DashboardPage"), "[web http://127.0.0.1:5080/alerts/dashboard]");

	[Fact] // after the "no member" warning, switching a member back on lets the filter apply again
	public async Task ClaimsFilterAppliesAgainOnceAMemberIsSwitchedBackOn()
	{
		await Go("ClaimsPage");
		await Tap("Filter and sort (2)");
		await Tap("btn_ClaimsFilter_MemberToggled_B100245301");
		await Tap("btn_ClaimsFilter_MemberToggled_B100245302");
		Shows(await Tap("Apply"), "(ClaimsFilterPage)", "Member warning message");
		await Tap("btn_ClaimsFilter_MemberToggled_B100245302");
		Shows(await Tap("Apply"), "(ClaimsPage)", "Showing 2 claims", "Pine Bush Pediatrics");
	}

	[Fact] // benefits opened from the Dental tab show the dental plan's rows
	public async Task BenefitsFromTheDentalTabShowTheDentalRows()
	{
		await Go("//LoginPage/DashboardPage");
		await Tap("Dental");
		Shows(await Tap("Benefits and coverage"), "(BenefitsAndCoveragePage)", "[switch on IsDentalTabExpanded]", "Effective date", "Plan year");
	}

	[Theory] // the Vision tab's manage button opens EyeMed's site, the Medicare one for a Medicare member
	[InlineData("jane", "http://127.0.0.1:5080/vendors/eyemed/commercial")]
	[InlineData("rosa", "http://127.0.0.1:5080/vendors/eyemed/medicare")]
	public async Task VisionTabOpensTheMembersEyeMedSite(string member, string site)
	{
		await Go("//LoginPage/DashboardPage", member);
		await Tap("Vision");
		Shows(await Tap("Manage benefits: Vision"), "(BaseWebViewPage)", $"[web {site}]");
	}

	[Fact] // a Medicare member's Well-being tab is the Medicare one, and customer care is the Medicare line
	public async Task MedicareMemberGetsTheMedicareWellBeingTabAndCareLine()
	{
		await Go("//LoginPage/DashboardPage", "rosa");
		Shows(await Tap("Well-being"), "Silver Sneakers");
		Shows(await Tap("Other help"), "(ContactUsPage)", "Medicare year round");
	}

	[Fact] // a DSNP member of the Nations groups gets the Nations card on Home and manages dental at Nations
	public async Task NationsMemberSeesTheCardAndManagesDentalAtNations()
	{
		Shows(await Go("//LoginPage/DashboardPage", "rosa"), "Nations benefit card", "Nations prepaid expense OTC");
		await Tap("Dental");
		Shows(await Tap("Manage dental allowance"), "(BaseWebViewPage)", "[web http://127.0.0.1:5080/vendors/nations/benefits]");
	}

	[Fact] // the dental deductibles are listed under the network the portal names; an aggregate one starts folded
	public async Task DentalDeductiblesShowTheirAccumulators()
	{
		await Go("//LoginPage/DashboardPage");
		await Tap("Deductibles and limits");
		Shows(await Tap("Dental"), "Dental annual deductible", "$100.00", "Dental annual maximum benefit\nSpent\nout of\n$310.00\n$1,500.00\n$1,190 remaining toward your Out of pocket flavor\nShow details");
	}

	[Fact] // the ID card page switches to the dental card, shares its images and shows a side full screen
	public async Task IdCardPageSwitchesSharesAndShowsFullScreen()
	{
		await Go("//LoginPage/DashboardPage");
		Shows(await Tap("ID cards"), "[button Medical]", "[button btn_IdCard_ViewFullScreen]", "Bradadex Silver PPO");
		Shows(await Tap("Dental"), "Bradadex Dental Plus");
		await Tap("Share my card");
		Assert.Contains("Dental-B100245301-front.png", _device.ToString());
		Shows(await Tap("btn_IdCard_ViewFullScreen"), "(IdCardFullScreenPage)");
	}

	[Fact] // the route the claims filter takes on an error shows the API error view
	public async Task ApiErrorRouteShowsTheApiErrorView() => Shows(await Go(PageNameConstants.ApiErrorPage), "(ApiErrorPage)", "Message line 1");
}
