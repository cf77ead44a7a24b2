using Bradadex.Backend;
using Bradadex.Host;

namespace Bradadex.Member.Mobile.Tests;

public partial class JobTests
{
	[Fact] // a member with two premium statements chooses the one to see
	public async Task MemberWithTwoStatementsChoosesOne()
	{
		await Go("//LoginPage/DashboardPage", "rosa");
		Shows(await Tap("View more"), "(MultiPaymentCenterPage)", "- $38.90", "- $12.40");
		Shows(await Tap("$38.90"), "(PaymentCenterPage)", "$38.90", "#26120401");
	}

	[Fact] // no choice asks for one; another amount typed is paid
	public async Task MemberPaysAnotherAmount()
	{
		await Go("PaymentCenterPage");
		await Tap("Make payment");
		Shows(await Tap("Payment"), "Please select");
		await Tap("Other amount RB");
		await HostedApp.TypeAsync("OtherAmountEntry", "100.25");
		Shows(await Tap("Payment"), "(InstaMedWebViewPage)", "[web http://127.0.0.1:5080/instamed?token=sso-");
	}

	[Fact] // sort and filter opens and sorts oldest first
	public async Task MemberSortsTheInboxOldestFirst()
	{
		var newest = Topics(await Go("MessagesPage"));
		Shows(await Tap("Sort and filter (0)"), "(InboxSortAndFilterPage)", "[picker Sort by date: Newest]");
		await HostedApp.TypeAsync("Sort by date", "Oldest");
		Assert.Equal(newest.Reverse(), Topics(await Tap("Apply")));
	}

	[Fact] // the inbox still lists its threads after a look at the archive
	public async Task InboxListsItsThreadsAfterTheArchiveTab()
	{
		var inbox = await Go("MessagesPage");
		var topics = Topics(inbox);
		await Tap("Archived");
		Assert.Equal(topics, Topics(await Tap(inbox.Split('\n').First(line => line.StartsWith("Inbox")).Trim())));
	}

	private static string[] Topics(string page) => page.Split('\n').Where(line => line.StartsWith("- ")).Select(line => line.Split(" | ")[^2]).ToArray();

	[Fact] // the saved file is the attachment's
	public async Task MemberSavesAMessageAttachment()
	{
		await Go("MessageThreadPage?MessageThreadId=T9001");
		Shows(await Tap("View Attachments"), "EOB-C26110401.pdf");
		Shows(await Tap("EOB-C26110401.pdf"), "(PdfViewerPage)", "Download completed message");
		var saved = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "EOB-C26110401.pdf");
		Assert.Equal(BackendServer.Pdf("EOB-C26110401.pdf"), File.ReadAllBytes(saved));
	}

	[Fact] // the preview API choice is kept, as the profile's version shows
	public async Task ShowcaseSwitchesToThePreviewApi()
	{
		Shows(await Go("ShowcasePage"), "[switch off UsePreviewApi]", "[switch off Onboarding]", "[switch off MFA]");
		Shows(await Tap("UsePreviewApi"), "[switch on UsePreviewApi]");
		await HostedApp.GoAsync("ProfilePage");
		Shows(HostedApp.Render(), "(Preview)");
	}

	[Fact] // opening the page saves nothing; a member's taps save (as the next session shows), the topics switch all boxes
	public async Task CommunicationPreferencesSaveOnlyTheMembersTaps()
	{
		var page = await Go("CommunicationPreferencesV2Page");
		Assert.DoesNotContain("(Snackbar)", page);
		Shows(page, "[switch on TextMessageIsToggled]", "[checkbox x YourCareManagementIsChecked]", "[checkbox EventsPromotionsIsChecked]");
		Shows(await Tap("TextMessageIsToggled"), "[switch off TextMessageIsToggled]", "Success snack");
		await Tap("EventsPromotionsIsChecked");
		Shows(await Go("CommunicationPreferencesV2Page"), "[switch off TextMessageIsToggled]", "[checkbox x YourCareManagementIsChecked]", "[checkbox x EventsPromotionsIsChecked]");
		Shows(await Tap("TextMessageIsToggled"), "[switch on TextMessageIsToggled]", "Success snack");
		Shows(await Tap("MemberUpdatesInsightsIsToggled"), "[switch off MemberUpdatesInsightsIsToggled]", "[checkbox YourCareManagementIsChecked]", "[checkbox EventsPromotionsIsChecked]");
	}
}
