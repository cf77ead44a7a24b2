using Bradadex.Backend;
using Bradadex.Host;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Storage;

namespace Bradadex.Member.Mobile.Tests;

/// <summary>Jobs that need the phone's own parts: its file picker, its network and its push service.</summary>
public partial class JobTests
{
	[Fact] // the picked file goes with the message and comes back as its attachment
	public async Task MemberAttachesAFileToANewMessage()
	{
		var receipt = Path.Combine(Directory.CreateTempSubdirectory().FullName, "receipt.pdf");
		File.WriteAllText(receipt, "%PDF-1.4");
		await Go("MessagesPage");
		await Tap("New");
		await HostedApp.TypeAsync("Ask a question about your benefits", "Receipt");
		await HostedApp.TypeAsync("Enter your message to the Customer Care Team", "My receipt is attached.");
		await Tap("Upload");
		await HostedApp.RunAsync($"pick {receipt}");
		Shows(await Tap("Media files"), "receipt.pdf");
		await Tap("btn_NewMessagePage_SendMessage");
		Shows(await Tap("View Attachments"), "(MessageThreadPage)", "receipt.pdf");
	}

	[Fact] // a phone without a network stops at the no-network page instead of signing in
	public async Task OfflineSignInShowsTheNoNetworkPage()
	{
		HostedApp.Output = _device;
		HostedApp.Start(MauiProgram.CreateMauiApp, "jane");
		await HostedApp.SetOnlineAsync(false);
		Shows(await Tap("Sign in"), "(NoNetworkErrorPage)");
	}

	[Fact] // once signed in, the app registers the token the phone's push service gave it
	public async Task SignInRegistersThePhonesPushToken()
	{
		await SignedIn();
		var token = await SecureStorage.Default.GetAsync("DeviceToken");
		Assert.Contains(HostedApp.Backend.Services.GetRequiredService<MemberStore>().Members["jane"].Devices, d => d.DeviceToken == token);
	}
}
