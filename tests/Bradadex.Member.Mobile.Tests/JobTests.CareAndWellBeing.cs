using Bradadex.Host;

namespace Bradadex.Member.Mobile.Tests;

/// <summary>Care, pharmacy and well-being jobs, reached by taps from the dashboard.</summary>
public partial class JobTests
{
	[Fact] // the Medical tab's preventive care card leads to all reminders and to a reminder's details
	public async Task PreventiveCareCardOpensTheReminders()
	{
		await Go("//LoginPage/DashboardPage");
		await Tap("Medical");
		Shows(await Tap("btn_MedicalView_PreventiveCareCard_CardTitle"), "(PreventiveCareRemindersPage)", "Leo (2)");
		await HostedApp.BackAsync();
		Shows(await Tap("Annual flu shot"), "(PreventiveCareRemindersDetailsPage)", "A yearly flu vaccine is covered at no cost in network.");
	}

	[Fact] // onboarding offers the member who needs a PCP to choose one; the providers narrow by language and last name
	public async Task OnboardingOffersAPcpWhoseListSortAndFilterNarrows()
	{
		await SignedIn("kim");
		foreach (var step in new[] { "Button get started", "Button continue", "Button save and continue", "Continue" })
			await Tap(step);
		Shows(await Tap("Button skip and continue"), "(OnboardingPageSix)");
		await Tap("Button select PCP");
		await Tap("Sort and Filter");
		await Tap("Language no preference");
		await Tap("Spanish");
		await HostedApp.TypeAsync("Last name", "Provider");
		var page = await Tap("Apply");
		Shows(page, "(SelectPCPPage)", "English, Arabic, Spanish");
		Assert.Single(page.Split('\n'), line => line.StartsWith("- Dr. Sample Provider"));
	}

	[Fact] // the renewal reminder greets a Medicaid member whose renewal date is near
	public async Task MedicaidMemberIsRemindedToRenew() => Shows(await SignedIn("ana"), "(DashboardPage)", "== popup == (Confirm)", "Time to renew");

	[Fact] // vendor rows of behavioral health and Little Footprints open their vendor
	public async Task VendorRowsOpenTheirVendor()
	{
		await Go("//LoginPage/DashboardPage");
		await Tap("Medical");
		await Tap("All virtual care options");
		await Tap("Behavioral health");
		Shows(await Tap("Brave Health"), "(VirtualCareTypeDetailsV2Page)", "Brave Health");
		await HostedApp.BackAsync();
		await HostedApp.BackAsync();
		await Tap("Women health");
		await Tap("Little Footprints");
		Shows(await Tap("Corporate Lactation Services"), "(VirtualCareTypeDetailsV2Page)", "LF CLS infant feeding support");
	}

	[Fact] // Jane's dental plan is commercial: Find dentist shows the commercial FAQ
	public async Task FindDentistShowsTheCommercialFaq()
	{
		await Go("//LoginPage/DashboardPage");
		Shows(await Tap("Find dentist"), "(FindDentistPage)", "Find dentist FAQ commercial title 1");
	}

	[Fact] // the footer leads to the doctor search and the treatment cost estimator
	public async Task FooterOpensFindCareAndEstimateTreatmentCosts()
	{
		await Go("//LoginPage/DashboardPage");
		Shows(await Tap("Find care"), "(FindCarePage)");
		await HostedApp.BackAsync();
		Shows(await Tap("Estimate treatment costs"), "(EstimateCostPage)");
	}

	[Fact] // the subscriber is listed with her family: first for drug pricing, and a first pick selects her
	public async Task MemberListsOfferTheSubscriber()
	{
		await Go("//LoginPage/DashboardPage");
		Shows(await Tap("Estimate Rx costs"), "[picker : Jane Rivera]");
		await HostedApp.GoAsync("MedicationFilterPage");
		await Tap("MemberFilterDropDown");
		Shows(await Tap("Jane Rivera"), "History sort by member\nJane Rivera");
	}

	[Theory] // well-being vendors open with the addresses the config carries
	[InlineData("jane", "Choose healthy discounts", "healthy-discounts")]
	[InlineData("rosa", "Silver Sneakers", "silver-sneakers")]
	public async Task WellBeingOpensItsVendor(string member, string vendor, string path)
	{
		await Go("//LoginPage/DashboardPage", member);
		await Tap("Well-being");
		await Tap(vendor);
		Assert.Contains($"[launcher] http://127.0.0.1:5080/vendors/{path}", _device.ToString());
	}

	[Fact] // choosing 2025 shows 2025's reimbursement, on the card and on the reimbursements page
	public async Task ReimbursementPlanYearSwitches()
	{
		await Go("//LoginPage/DashboardPage");
		await Tap("Well-being");
		await Tap("btn_WellBeingView_SegmentedControl_ReimbursementCard_SegmentedControl");
		Shows(await Tap("2025"), "2025\n150\n150\n0");
		await Tap("Learn more about");
		await Tap("combobox_WellBeingReimbursements_PlanYears");
		Shows(await Tap("2025"), "2025\n$150.00\n$150.00\n$0.00");
	}

	// a reimbursement request goes from the address to the signature; the thank-you page follows the backend's
	// filed claim. The purchase is older than the 90 days the claims list shows, so the other jobs' lists stay as they are.
	[Fact]
	public async Task MemberRequestsAReimbursement()
	{
		var receipt = Path.Combine(Directory.CreateTempSubdirectory().FullName, "receipt.pdf");
		File.WriteAllText(receipt, "%PDF-1.4");
		await Go("//LoginPage/DashboardPage");
		await Tap("Well-being");
		await Tap("Get reimbursed");
		await Tap("Reimbursement confirm my address");
		await HostedApp.TypeAsync("Reimbursement add purchase details item or service placeholder", "Yoga class pass");
		await Tap("Reimbursement continue");
		await Tap("Physical");
		await Tap("Reimbursement continue");
		await HostedApp.TypeAsync("Reimbursement date cost purchase date placeholder", DateTime.Today.AddDays(-120).ToString("MM/dd/yyyy"));
		await HostedApp.TypeAsync("Reimbursement date cost item or service cost placeholder", "45.00");
		await Tap("Reimbursement continue");
		await Tap("Add a receipt");
		await HostedApp.RunAsync($"pick {receipt}");
		await Tap("Choose a file");
		Shows(await Tap("Reimbursement continue"), "(ReviewRequestPage)", "Yoga class pass", "Physical", "Paid $45.00", "receipt.pdf");
		await Tap("Reimbursement continue");
		await HostedApp.TypeAsync("Reimbursement signature first and last name", "Jane Rivera");
		await Tap("IsCheckedTermsAndConditions");
		Shows(await Tap("Reimbursement submit"), "(ThankYouPage)", "Your reimbursement request has been submitted.");
	}
}
