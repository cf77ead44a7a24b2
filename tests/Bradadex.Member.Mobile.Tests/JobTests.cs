/*
 * Runs the member's jobs end to end through HostedApp. Each test starts the app, signs a member
 * in, moves to a route, then taps and types by visible label or automation id. Checks are made on
 * the text that Render returns and on what was written to the device writer. SignedIn, Go, Tap and
 * Shows build on each other: Go always calls SignedIn first, so every Go begins a new session,
 * while calling HostedApp.GoAsync directly stays in the current one. The rendered text marks the
 * current page as "(PageName)", and buttons, entries and web views in square brackets. The device
 * writer receives lines such as "[webview]", "[dialer] ..." and "[launcher] ...". HostedApp is
 * static, so these tests share one app per process and must not overlap.
 */
using Bradadex.Host;

namespace Bradadex.Member.Mobile.Tests;

/// <summary>
/// The host's app, its backend stand-in (ports 5080/5081) and the sign-in are one per process: their tests run here,
/// one at a time and alone.
/// </summary>
[CollectionDefinition(Name, DisableParallelization = true)]
public class HostedAppCollection
{
	/// <summary>
	/// The same constant is used by the definition and by each Collection attribute, so the two
	/// can't drift apart.
	/// </summary>
	public const string Name = "HostedApp";
}

/// <summary>
/// The member's jobs, each started as the host starts the app (MauiProgram.CreateMauiApp, the
/// App, its window), signed in through the app's own sign-in against the backend stand-in, then driven through its
/// pages as the host's commands drive them; what the page shows and what the device was asked to open are checked.
/// </summary>
[Collection(HostedAppCollection.Name)]
public partial class JobTests
{
	/// <summary>
	/// xUnit creates a new class instance for each test, so each test gets its own empty device
	/// log.
	/// </summary>
	private readonly StringWriter _device = new();

	/// <summary>Starts the app as a phone does and signs the member in by tapping the login page's sign-in button.</summary>
	private async Task<string> SignedIn(string member = "jane")
	{
		// Output is set before Start so that anything the device is asked to do during startup is
		// captured too.
		HostedApp.Output = _device;
		HostedApp.Start(MauiProgram.CreateMauiApp, member);
		await HostedApp.SignInAsync(member);
		return HostedApp.Render();
	}

	private async Task<string> Go(string route, string member = "jane")
	{
		// Each call restarts the app and signs in again, so state seen after a second Go must have
		// come back from the backend.
		await SignedIn(member);
		await HostedApp.GoAsync(route);
		return HostedApp.Render();
	}

	/// <summary>
	/// Render is taken after the tap completes, so the returned text reflects the page the tap led
	/// to.
	/// </summary>
	private static async Task<string> Tap(string target)
	{
		await HostedApp.TapAsync(target);
		return HostedApp.Render();
	}

	private static void Shows(string page, params string[] texts)
	{
		// Each text only has to appear somewhere on the page; neither order nor position is
		// checked, and with no texts the check passes.
		foreach (var text in texts)
			Assert.Contains(text, page);
	}

	[Fact]
	public async Task MemberSignsIn() => Assert.Contains("Jane", await SignedIn());

	[Fact]
	public async Task NewMemberWalksOnboardingToTheDashboard()
	{
		// Each Tap returns the page it leads to, so every step checks the page and its step
		// counter before the next tap.
		Shows(await SignedIn(), "Welcome, Jane");
		Shows(await Tap("Button get started"), "(OnboardingPageOne)", "Step 1 of 6");
		Shows(await Tap("Button continue"), "(OnboardingPageTwo)", "Step 2 of 6");
		Shows(await Tap("Button save and continue"), "(OnboardingPageThree)", "Step 3 of 6", "well being reimbursements: 150");
		Shows(await Tap("Continue"), "(OnboardingPageFour)", "[button Share ID Card]");
		Shows(await Tap("Next"), "(OnboardingPageFive)", "Step 5 of 6");
		Shows(await Tap("Button skip and continue"), "(DashboardPage)", "Hi, Jane");
	}

	[Fact]
	public async Task MemberSignsOutFromProfile()
	{
		await Go("ProfilePage");
		Shows(await Tap("Sign out"), "(LoginPage)", "[button Sign in]");
	}

	[Fact]
	public async Task NewAccountIsRegisteredAndSignedIn()
	{
		// Starts without signing in, so Register is tapped on the login page.
		HostedApp.Output = _device;
		HostedApp.Start(MauiProgram.CreateMauiApp, "jane");
		var page = await Tap("Register");
		Assert.DoesNotContain("(LoginPage)", page);
		Assert.Contains("Jane", page);
	}

	[Fact]
	public async Task FailedSignInShowsTheErrorOnTheLoginPage() => Shows(await SignedIn("nobody"), "(LoginPage)", "Message line 1");

	[Fact]
	public async Task DashboardShowsBalanceRecentClaimAndPlans() =>
		Shows(await Go("//LoginPage/DashboardPage"), "Hi, Jane", "$412.50", "C26110401", "Bradadex Silver PPO");

	[Fact]
	public async Task NonMemberGetsTheNonMemberDashboard() => Shows(await SignedIn("sam"), "(NonMemberDashboardPage)", "Vitality");

	[Fact]
	public async Task ClaimsListShowsTheMembersClaims() =>
		Shows(await Go("ClaimsPage"), "Showing 5 claims", "Capital Family Medicine", "$500.00");

	[Fact]
	public async Task BenefitsShowTheMemberAndCategories() =>
		Shows(await Go("BenefitsAndCoveragePage"), "Jane Rivera", "B100245301", "Dental", "Vision");

	[Fact]
	public async Task IdCardShowsTheMemberId() => Shows(await Go("IdCardPage"), "B100245301");

	[Fact]
	public async Task FindCareOpensTheDoctorSearch()
	{
		await Go("FindCarePage");
		Shows(await Tap("Search"), "(BaseWebViewPage)");
		// Opening a web view shows up in the device log, so that is checked alongside the page.
		Assert.Contains("[webview]", _device.ToString());
	}

	[Fact]
	public async Task EstimateCostOpensTheCostEstimator()
	{
		await Go("EstimateCostPage");
		Shows(await Tap("Estimate costs"), "(BaseWebViewPage)");
		Assert.Contains("[webview]", _device.ToString());
	}

	[Fact]
	public async Task PreventiveCareRemindersShowEachMember()
	{
		Shows(await Go("PreventiveCareRemindersPage"), "Jane (2)", "Leo (2)");
		Shows(await Tap("Jane (2)"), "Annual flu shot", "Cervical cancer screening");
	}

	[Fact]
	public async Task VirtualCareShowsTheCareTypes() => Shows(await Go("VirtualCarePage"), "Card urgent care", "Card behavioral");

	[Fact]
	public async Task WomensHealthShowsItsVendors() => Shows(await Go("WomensHealthPage"), "Elektra Health", "Little Footprints");

	[Fact]
	public async Task ReimbursementRequestStartsFromTheMailingAddress()
	{
		Shows(await Go("RequestReimbursementPage"), "PO Box 2214", "Albany, NY 12220");
		Shows(await Tap("Reimbursement confirm my address"), "(AddPurchaseDetailsPage)");
	}

	[Fact]
	public async Task ContactUsCallsCustomerCare()
	{
		await Go("ContactUsPage");
		// Calls TapAsync directly because only the device log matters here.
		await HostedApp.TapAsync("1-800-555-0142");
		Assert.Contains("[dialer] 1-800-555-0142", _device.ToString());
	}

	[Fact]
	public async Task DocumentCenterListsTheDocuments() =>
		Shows(await Go("DocumentCenterPage"), "Form 1095-B, last tax year", "Summary of Benefits and Coverage");

	[Fact]
	public async Task ProfileShowsMembersAndVersion() => Shows(await Go("ProfilePage"), "Jane Rivera", "Leo Rivera", "Version 1.0.0");

	[Fact]
	public async Task ContactInformationShowsEmailPhonesAndAddress() =>
		Shows(await Go("UpdateContactInformationPage"), "jane.rivera@example.com", "48 Maple Ridge Rd", "PO Box 2214");

	[Fact] // the backend keeps the new number, as the next session shows
	public async Task MemberChangesThePrimaryPhone()
	{
		await Go("UpdatePhoneNumbersPage");
		// Types into the entry found by its automation id, then saves.
		await HostedApp.TypeAsync("entry_UpdatePhoneNumbers_PrimaryPhoneNumber", "518-555-0177");
		await HostedApp.TapAsync("Save changes");
		// Go starts a new session, so the new number must have been kept by the backend.
		Shows(await Go("UpdateContactInformationPage"), "518-555-0177");
	}

	[Fact]
	public async Task SignInAndSecurityShowsTheSignInDetails() =>
		Shows(await Go("SignInAndSecurityPage"), "Sign in and security password", "rivera@");

	[Fact]
	public async Task CommunicationPreferencesShowTheChoices() =>
		Shows(await Go("CommunicationPreferencesPage"), "jane.rivera@example.com", "Explanation of Benefits", "(x) Email");
	[Fact]
	public async Task PrepaidCardShowsBalanceTransactionsAndFaq()
	{
		Shows(await Go("NationsPrepaidExpenseCardPage"), "CVS Pharmacy", "-$24.99");
		// The tap opens the card's OTC detail, which shows these two amounts.
		Shows(await Tap("Nations prepaid expense OTC"), "$125.01", "$150.00");
		Shows(await Tap("Nations benefit card FA questions"), "(NationsPrepaidExpenseFAQPage)", "Nations benefit card FAQ title 1");
	}

	[Fact]
	public async Task FindDentistOpensTheBenefitsAccount()
	{
		await Go("FindDentistPage");
		await HostedApp.TapAsync("Benefits online account");
		// Only the start of the opened address is checked.
		Assert.Contains("Browser opened https://benefits-portal.example/", _device.ToString());
	}

	[Fact]
	public async Task MemberWithoutPcpGoesToChooseOne()
	{
		Shows(await Go("MemberAssignmentProviderPage"), "Leo Rivera", "Primary care provider empty");
		// From the provider assignment page, selecting a PCP leads to a search list with a
		// provider who accepts new patients.
		Shows(await Tap("Select PCP"), "(SelectPCPPage)", "Dr. Sample Provider", "Accepting new patients");
	}

	[Fact]
	public async Task EverydayCareShowsSytanixAndGalileo() => Shows(await Go("EverydayVirtualCarePage"), "SYTANIX", "Galileo", "Per visit: $0");

	[Fact]
	public async Task FormularyOpensTheDrugList()
	{
		await Go("MyFormularyPage");
		Shows(await Tap("View My Formulary"), "(BaseWebViewPage)");
		Assert.Contains("[webview]", _device.ToString());
	}

	[Fact]
	public async Task ReimbursementFaqListsTheQuestions() => Shows(await Go("FrequentlyAskedQuestionsPage"), "Reimbursement FAQ title 1");

	[Fact]
	public async Task SubmittedReimbursementOffersTheClaims() => Shows(await Go("ThankYouPage"), "Your reimbursement request has been submitted.", "[button View claims]");

	[Fact]
	public async Task ClaimDetailExplainsTheBillAndOpensTheEob()
	{
		await Go("ClaimsPage");
		Shows(await Tap("Capital Family Medicine"), "(ClaimDetailPage)", "99213 Office visit, established patient");
		Shows(await Tap("Detail EOB"), "(PdfViewerPage)", "[pdf EOB_EOB-C26110401.pdf]");
	}

	[Fact]
	public async Task DeductiblesShowEachMembersShareAndOtherLimits()
	{
		Shows(await Go("DeductibleAndLimitsPage"), "In network", "In-network deductible", "$930.00", "Leo Rivera");
		Shows(await Tap("Other limits"), "(OtherLimitsPage)", "Chiropractic visits", "3/20 visits");
	}

	[Fact]
	public async Task PaymentCenterShowsBalanceAndBillingHistory() => Shows(await Go("PaymentCenterPage"), "$412.50", "#26110301", "Auth - A77810");

	[Fact]
	public async Task MakeAPaymentOpensInstaMedForTheOutstandingBalance()
	{
		await Go("PaymentCenterPage");
		await Tap("Make payment");
		await Tap("Outstanding balance RB");
		// Only the start of the web address is matched, up to the "sso-" prefix of its token.
		Shows(await Tap("Payment"), "(InstaMedWebViewPage)", "[web http://127.0.0.1:5080/instamed?token=sso-");
	}

	[Fact]
	public async Task DrugSearchPricesTheChosenDrug()
	{
		await Go("DrugCostAndPharmacySearchPage");
		await HostedApp.TypeAsync("Search here", "lisin");
		// Typing part of a name lists matches; tapping one fills the search entry with the full
		// name.
		Shows(await Tap("lisinopril"), "[entry Search here: lisinopril]");
		Shows(await Tap("View Pricing"), "(DrugCostSearchPage)", "lisinopril 10 mg tablet: 9.00");
	}

	[Fact]
	public async Task MemberArchivesAThreadFromTheInbox()
	{
		// The first thread's swipe action archives it: it leaves the inbox for the archive.
		var topic = (await Go("MessagesPage")).Split('\n').First(line => line.StartsWith("- ")).Split(" | ")[^2];
		var inbox = await Tap("Archive");
		// The topic must be gone from the inbox and shown in the archive, so the thread moved
		// rather than being deleted.
		Assert.DoesNotContain(topic, inbox);
		Shows(inbox, "Your message has been archived.");
		Shows(await Tap("Archived"), topic);
	}

	[Fact]
	public async Task MemberRepliesToAThread()
	{
		await Go("MessagesPage");
		// Tapping a thread by its topic opens it with its earlier messages.
		Shows(await Tap("Question about my claim"), "(MessageThreadPage)", "the blood draw was paid in full");
		await Tap("Reply");
		await HostedApp.TypeAsync("Enter your message to the Customer Care Team", "Thanks for checking");
		// The send button is found by its automation id, and the confirmation text shows the reply
		// went through.
		Shows(await Tap("btn_MessageThreadPage_Send"), "We've received your request");
	}

	[Fact]
	public async Task MemberSendsANewMessage()
	{
		await Go("MessagesPage");
		await Tap("New");
		await HostedApp.TypeAsync("Ask a question about your benefits", "Dental cleaning");
		await HostedApp.TypeAsync("Enter your message to the Customer Care Team", "Is a second cleaning covered this year?");
		// Sending opens the new thread, which shows both the subject and the body just typed.
		Shows(await Tap("btn_NewMessagePage_SendMessage"), "(MessageThreadPage)", "Dental cleaning", "Is a second cleaning covered this year?");
	}

	[Fact] // the backend keeps the new mailing address, as the next session shows
	public async Task MemberChangesTheMailingAddress()
	{
		await Go("UpdateContactInformationPage");
		// The address form opens prefilled with the current mailing address.
		Shows(await Tap("btn_UpdateContactInformationPage_MailingAddress"), "(UpdateAddressPage)", "[entry : PO Box 2214]", "NY");
		await HostedApp.TypeAsync("Update address form appointment", "Suite 5");
		Shows(await Tap("Save"), "(UpdateContactInformationPage)");
		// A new session, so "Suite 5" appearing here means the backend kept the change.
		await Go("UpdateContactInformationPage");
		Shows(await Tap("btn_UpdateContactInformationPage_MailingAddress"), "[entry : Suite 5]");
	}

	[Fact] // a member whose dental plan is Delta Dental manages it on Delta Dental's site
	public async Task DentalTabOpensTheDentalVendor()
	{
		// A different member key, whose dental plan has a manage button that opens an outside
		// site.
		Shows(await SignedIn("max"), "(DashboardPage)", "Hi, Max");
		await Tap("Dental");
		Shows(await Tap("btn_DentalView_ServiceCategoryExpander_View"), "Plan year:", "[button Manage dental benefits]");
		await Tap("Manage dental benefits");
		// The outside site is opened through the device launcher, so the address is read from the
		// device log.
		Assert.Contains("[launcher] https://www.deltadental.com/", _device.ToString());
	}

	[Fact] // the next look at the pharmacy page shows the chosen pharmacy
	public async Task MemberChoosesAPrimaryPharmacyNearTheirZip()
	{
		await Go("PharmacySearchPage");
		// The results page reports how many pharmacies were found near the member's zip code.
		Shows(await Tap("Pharmacy results"), "(PharmacySearchResultsPage)", "We found 5 Results near 12203", "Central Avenue Drug");
		await Tap("Central Avenue Drug");
		await Tap("Select pharmacy");
		// GoAsync is called directly rather than Go, so the choice is seen in the same session
		// without restarting.
		await HostedApp.GoAsync("DrugCostAndPharmacySearchPage");
		Shows(HostedApp.Render(), "Central Avenue Drug", "310 Central Ave");
	}

	[Fact]
	public async Task MedicationHistoryRefillsThroughCvs()
	{
		Shows(await Go("MyMedicationHistoryPage"), "Sertraline (10MG)", "Escitalopram Oxalate (10MG)");
		Shows(await Tap("Sertraline (10MG)"), "Dr. Test", "[button My medication history refill via CVS]");
		// The refill button opens a web view at the configured refill address on the local
		// backend.
		Shows(await Tap("My medication history refill via CVS"), "(BaseWebViewPage)", "[web http://127.0.0.1:5080/vendors/cvs/refill]");
	}

	[Fact]
	public async Task PharmacyToolsOpenOrderStatusAndTheFaq()
	{
		await Go("//LoginPage/DashboardPage");
		Shows(await Tap("Pharmacy"), "Tools and services", "[button Check order status]");
		Shows(await Tap("Check order status"), "(BaseWebViewPage)", "[web http://127.0.0.1:5080/vendors/cvs/order-status]");
		// Back returns to the dashboard's pharmacy tab, where the FAQ link is tapped.
		await HostedApp.BackAsync();
		Shows(await Tap("Other FAQ"), "(PharmacyFAQPage)", "FAQ title 1");
		// Tapping a question expands it to show its description.
		Shows(await Tap("FAQ title 2"), "FAQ description 2");
	}

	[Fact]
	public async Task WellBeingTabOpensVitality()
	{
		await Go("//LoginPage/DashboardPage");
		Shows(await Tap("Well-being"), "Vitality description", "Choose healthy discounts");
		// The tab's button opens the configured vendor address in a web view.
		Shows(await Tap("Vitality lets go"), "(BaseWebViewPage)", "[web http://127.0.0.1:5080/vendors/vitality]");
	}

	[Fact]
	public async Task ShowcaseShowsTheDemoDialogs()
	{
		Shows(await Go("ShowcasePage"), "[button Info dialog]", "[button Review app]");
		// A dialog is rendered under a "== popup ==" marker with its kind in parentheses, followed
		// by its message.
		Shows(await Tap("Info dialog"), "== popup == (Info)", "This is a test Info dialog!");
	}
}
