using System.Net;
using Bradadex.Config.Api.Client;
using Bradadex.Mobile.Data;

namespace Bradadex.Backend.Tests;

/// <summary>The config and version APIs of the backend stand-in, through the app's real clients built as MauiProgram builds them.</summary>
public class ConfigAndVersionTests(BackendFixture backend) : IClassFixture<BackendFixture>
{
	private ConfigApiClient ConfigClient(string subscriptionKey)
	{
		// As RegisterConfigClient: Settings.ConfigApiEndPoint plus a slash, the key in the APIM header.
		var http = new HttpClient { BaseAddress = new Uri($"http://127.0.0.1:{backend.Port}/config/") };
		http.DefaultRequestHeaders.Add("Ocp-Apim-Subscription-Key", subscriptionKey);
		return new ConfigApiClient(http);
	}

	private VersionApiClient VersionClient() => new($"http://127.0.0.1:{backend.Port}/version/", "local-dev-key", null);

	[Fact]
	public async Task MobileConfigCarriesTheMemberPortalSettings()
	{
		var config = await ConfigClient("local-dev-key").GetMobileConfigAsync("V1");

		Assert.Equal(("V1", "http://127.0.0.1:5080/memberportal/", "local-dev-key", "true"),
			(config.Data.ConfigVersion, config.Data.MemberPortalApiEndpoint, config.Data.MemberPortalApiSubscriptionKey, config.Data.FeatureManagement.VirtualCareEnabledV2));
	}

	[Fact]
	public async Task WrongSubscriptionKeyIsRefused()
	{
		var error = await Assert.ThrowsAsync<HttpRequestException>(() => ConfigClient("wrong-key").GetMobileConfigAsync("V1"));

		Assert.Equal(HttpStatusCode.Unauthorized, error.StatusCode);
		Assert.Contains("Access denied due to invalid subscription key", error.Message);
	}

	[Fact]
	public async Task AppIsAvailable()
	{
		Assert.True((await VersionClient().GetAppAvailabilityAsync()).IsAvailable);
	}

	[Theory]
	[InlineData("1.0", false)]
	[InlineData("2.4.1", false)]
	[InlineData("0.9.5", true)]
	public async Task CriticalUpdateIsNecessaryOnlyBelowTheMinimumVersion(string currentVersion, bool necessary)
	{
		var check = await VersionClient().CriticalUpdateNecessaryAsync(currentVersion, "Android", "False", "False", "1", "", "", "", "");

		Assert.Equal(necessary, check.CriticalUpdateNecessary);
	}
}
