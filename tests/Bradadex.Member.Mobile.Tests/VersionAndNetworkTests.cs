/*
 * Checks AppVersioningService's critical-update answer against the shared DataBackendFixture
 * backend, and checks that FamilyService yields null rather than throwing when its portal client
 * cannot connect. The nested Version stub reports one fixed string as both the current version and
 * the app version, with every first-launch flag false. The service's result therefore depends only
 * on that string and on the backend's answer.
 */
using AutoMapper;
using Bradadex.Member.Mobile.Mappers;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Mobile.Data;
using Bradadex.Services.MemberPortalApi;
using Microsoft.Extensions.Logging.Abstractions;

namespace Bradadex.Member.Mobile.Tests;

/// <summary>The version check through AppVersioningService, and a service whose server cannot be reached.</summary>
public class VersionAndNetworkTests(DataBackendFixture backend) : IClassFixture<DataBackendFixture>
{
	[Theory]
	[InlineData("2.0.0", false)]
	[InlineData("0.9.0", true)]
	public async Task CriticalUpdateIsAskedWithTheRunningVersion(string version, bool required)
	{
		// The version client targets the fixture's /version/ route on whatever port the fixture
		// started on.
		var api = new VersionApiClient($"http://127.0.0.1:{backend.Port}/version/", "local-dev-key", NullLogger<VersionApiClient>.Instance);
		var service = new AppVersioningService(new DataServiceTests.NoAnalytics(), api, NullLogger<AppVersioningService>.Instance, new Version(version));

		// The backend is expected to flag 0.9.0 as needing a critical update and 2.0.0 as not; the
		// app is expected to be available in both cases.
		Assert.Equal(required, (await service.IsCriticalUpdateRequired()).CriticalUpdateNecessary);
		Assert.True((await service.GetAppAvailability()).IsAvailable);
	}

	[Fact]
	public async Task NoNetworkGivesNoFamilyInsteadOfAnError()
	{
		// Nothing is expected to answer at this loopback address, so every portal call fails when
		// it tries to connect.
		var portal = new MemberPortalClient(new HttpClient { BaseAddress = new Uri("http://127.0.0.1:9/memberportal/") }, NullLogger<MemberPortalClient>.Instance);
		// Maps are loaded from every profile in the assembly that holds FamilyProfile.
		var mapper = new MapperConfiguration(cfg => cfg.AddMaps(typeof(FamilyProfile).Assembly)).CreateMapper();
		var family = new FamilyService(new DataServiceTests.NoAnalytics(), NullLogger<FamilyService>.Instance, new(() => portal), mapper);

		Assert.Null(await family.GetFamilyAsync());
	}

	private sealed class Version(string current) : IVersionTrackingService
	{
		public bool IsFirstLaunchEver => false;
		public bool IsFirstLaunchForCurrentVersion => false;
		public bool IsFirstLaunchForCurrentBuild => false;
		public string CurrentVersion => current;
		public string CurrentBuild => "1";
		public string PreviousVersion => null!;
		public string PreviousBuild => null!;
		public string Platform => "Android";
		public IEnumerable<string> VersionHistory => [current];
		public IEnumerable<string> BuildHistory => ["1"];
		public bool IsFirstLaunchForBuild(string build) => false;
		public bool IsFirstLaunchForVersion(string version) => false;
		public bool IsSandboxInstall() => false;
		public string GetAppVersion() => current;
	}
}
