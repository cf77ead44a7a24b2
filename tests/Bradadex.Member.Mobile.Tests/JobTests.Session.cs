using Bradadex.Host;
using Bradadex.Member.Mobile.Models.Config;
using Bradadex.Member.Mobile.Services.Authentication;
using Bradadex.Member.Mobile.Services.Data;
using Microsoft.Extensions.DependencyInjection;

namespace Bradadex.Member.Mobile.Tests;

/// <summary>Jobs that several pages share: field checks, fresh data after a save, sign-out, a start without config, 401.</summary>
public partial class JobTests
{
	[Fact] // an empty zip is refused by the field's own check, so no results page opens
	public async Task EmptyZipIsRefusedOnThePharmacySearch()
	{
		await Go("PharmacySearchPage");
		await HostedApp.TypeAsync("Search", "");
		Shows(await Tap("Pharmacy results"), "(PharmacySearchPage)", "Zip code error");
	}

	[Fact] // the contact page shows the saved number at once; the member's topic preferences are kept
	public async Task SavedPhoneShowsOnTheContactPage()
	{
		await Go("UpdateContactInformationPage");
		var profiles = HostedApp.MauiApp.Services.GetRequiredService<IProfileAndSettingsService>();
		var topics = (await profiles.GetProfileAndSettingsAsync())!.Value!.CommunicationPreferences.UpdatesAndInsights.CareManagementMoC;
		await Tap("Contact phone numbers");
		await HostedApp.TypeAsync("entry_UpdatePhoneNumbers_PrimaryPhoneNumber", "518-555-0177");
		Shows(await Tap("Save changes"), "(UpdateContactInformationPage)", "518-555-0177");
		Assert.NotEmpty(topics);
		Assert.Equal(topics, (await profiles.GetProfileAndSettingsAsync())!.Value!.CommunicationPreferences.UpdatesAndInsights.CareManagementMoC);
	}

	[Fact] // after signing out, another member signs in
	public async Task AnotherMemberSignsInAfterSignOut()
	{
		await Go("ProfilePage");
		await Tap("Sign out");
		await HostedApp.SignInAsync("max");
		Shows(HostedApp.Render(), "(DashboardPage)", "Hi, Max");
	}

	[Fact] // the config API refuses the app's key; the app starts and the login page tells of the error
	public async Task RefusedConfigShowsTheErrorOnTheLoginPage()
	{
		HostedApp.Output = _device;
		HostedApp.Start(() =>
		{
			var app = MauiProgram.CreateMauiApp();
			app.Services.GetRequiredService<Settings>().ConfigApiSubscriptionKey = "wrong-key";
			return app;
		}, "jane");
		await HostedApp.SignInAsync("jane");
		Shows(HostedApp.Render(), "(LoginPage)", "Message line 1");
	}

	[Fact] // the member's sign-in ends elsewhere, so the token can't be renewed; the API's 401 ends the session
	public async Task RefusedTokenReturnsToSignIn()
	{
		await Go("//LoginPage/DashboardPage");
		await HostedApp.MauiApp.Services.GetRequiredService<IB2CAuthenticationServiceWrapper>().SignOutAsync();
		await HostedApp.MauiApp.Services.GetRequiredService<IBradenoAuthenticationService>().GetReAuthenticationUrl(forceRefresh: true);
		await HostedApp.GoAsync("ClaimsPage");
		Shows(HostedApp.Render(), "(LoginPage)", "[button Sign in]");
	}
}
