using Bradadex.Backend;
using Bradadex.Host;

namespace Bradadex.Member.Mobile.Tests;

public partial class JobTests
{
	[Fact] // J16: no choice asks for one; another amount typed is paid
	public async Task MemberPaysAnotherAmount()
	{
		await Go("PaymentCenterPage");
		await Tap("Make payment");
		Shows(await Tap("Payment"), "Please select");
		await Tap("Other amount RB");
		await HostedApp.TypeAsync("OtherAmountEntry", "100.25");
		Shows(await Tap("Payment"), "(InstaMedWebViewPage)", "[web http://127.0.0.1:5080/instamed?token=sso-");
	}

	[Fact] // J32
	public async Task InboxSortAndFilterOpens()
	{
		await Go("MessagesPage");
		Shows(await Tap("Sort and filter (0)"), "(InboxSortAndFilterPage)", "[picker Sort by date: Newest]");
	}

	[Fact] // J33: the saved file is the attachment's
	public async Task MemberSavesAMessageAttachment()
	{
		await Go("MessageThreadPage?MessageThreadId=T9001");
		Shows(await Tap("View Attachments"), "EOB-C26110401.pdf");
		Shows(await Tap("EOB-C26110401.pdf"), "(PdfViewerPage)", "Download completed message");
		var saved = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "EOB-C26110401.pdf");
		Assert.Equal(BackendServer.Pdf("EOB-C26110401.pdf"), File.ReadAllBytes(saved));
	}

	[Fact] // J44: the preview API choice is kept, as the profile's version shows
	public async Task ShowcaseSwitchesToThePreviewApi()
	{
		Shows(await Go("ShowcasePage"), "[switch off UsePreviewApi]", "[switch off Onboarding]", "[switch off MFA]");
		Shows(await Tap("UsePreviewApi"), "[switch on UsePreviewApi]");
		await HostedApp.GoAsync("ProfilePage");
		Shows(HostedApp.Render(), "(Preview)");
	}
}
