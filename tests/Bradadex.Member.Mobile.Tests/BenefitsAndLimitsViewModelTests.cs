/*
 * Builds the real FamilyService and DeductiblesAndLimitsService on a MemberPortalClient that calls
 * the DataBackendFixture over a loopback port. The tests then drive the benefits, deductibles and
 * other-limits view models and compare what they expose with what the services return. The member
 * is identified by an unsigned JWT whose only claim is patient, sent as the bearer token, so
 * changing the mpi argument changes whose data comes back. Services the view models need but the
 * tests never inspect come from Fake, and the mapper loads every profile in FamilyProfile's
 * assembly.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Net.Http.Headers;
using AutoMapper;
using Bradadex.Member.Mobile.Mappers;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.Services.Dialogs;
using Bradadex.Member.Mobile.Services.Files;
using Bradadex.Member.Mobile.ViewModels;
using Bradadex.Member.Mobile.ViewModels.DeductibleAndLimits;
using Bradadex.Services.MemberPortalApi;
using Microsoft.Extensions.Logging.Abstractions;

namespace Bradadex.Member.Mobile.Tests;

/// <summary>
/// Benefits and coverage, deductibles and other limits on the real services against the backend stand-in.
/// </summary>
public class BenefitsAndLimitsViewModelTests(DataBackendFixture backend) : IClassFixture<DataBackendFixture>
{
	private const string Jane = "100268882";
	private static readonly IMapper Mapper = new MapperConfiguration(cfg => cfg.AddMaps(typeof(FamilyProfile).Assembly)).CreateMapper();

	/// <summary>
	/// Only the first item of the pair Create returns is used, the object handed to the view
	/// models; its recorder is discarded.
	/// </summary>
	private static T Fake<T>() where T : class => InfrastructureServiceTests.Fake<T>.Create().Item1;
	private static TestableLogger<T> Log<T>() where T : class => new(NullLogger<T>.Instance);

	private MemberPortalClient Client(string mpi)
	{
		// The trailing slash on memberportal/ keeps relative request paths under that segment
		// instead of replacing it.
		var http = new HttpClient { BaseAddress = new Uri($"http://127.0.0.1:{backend.Port}/memberportal/") };
		var token = new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(claims: [new System.Security.Claims.Claim("patient", mpi)]));
		http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
		return new MemberPortalClient(http, NullLogger<MemberPortalClient>.Instance);
	}

	/// <summary>
	/// Family and Deductibles each build their own client for the given mpi, so the two services
	/// never share an HttpClient.
	/// </summary>
	private FamilyService Family(string mpi) => new(new DataServiceTests.NoAnalytics(), NullLogger<FamilyService>.Instance, new(() => Client(mpi)), Mapper);

	private DeductiblesAndLimitsService Deductibles(string mpi) => new(new DataServiceTests.NoAnalytics(), NullLogger<DeductiblesAndLimitsService>.Instance, Mapper, Client(mpi));

	[Fact]
	public async Task BenefitsShowACategoryForEachOfJanesPlans()
	{
		var family = Family(Jane);
		// The expected tab visibility is derived from the same service's plan categories, so the
		// test follows whatever plans the backend returns for this member.
		var plans = (await family.GetFamilyAsync()).Plans.Select(p => p.ProductCatDesc).ToList();
		var vm = new BenefitsAndCoverageViewModel(Fake<IAppWindowService>(), Fake<ICommunicationService>(), Fake<IConfigService>(), Fake<IAppStoreServices>(), family,
			Fake<INavigationService>(), Log<BenefitsAndCoverageViewModel>(), new DataServiceTests.NoAnalytics(), Fake<ILocalizationManager>(), new Models.Config.Settings(),
			Fake<IFileDirectoryService>(), Fake<IDialogService>());

		await vm.InitializeAsync();

		Assert.False(vm.IsLoading);
		Assert.Equal(plans.Contains("Medical"), vm.IsMedicalTabVisible);
		Assert.Equal(plans.Contains("Medical"), vm.ServiceCategoryMedicalModel != null);
		Assert.Equal(plans.Contains("Vision"), vm.IsVisionTabVisible);
		// The other-insurance tab is expected to be visible whatever plans the member has.
		Assert.True(vm.IsOtherInsuranceTabVisible);
	}

	[Fact]
	public async Task DeductiblesFollowTheSelectedNetworkAndPlanType()
	{
		// The full list is fetched once, apart from the view model, and then filtered for each
		// combination below to give the expected rows.
		var all = await Deductibles(Jane).GetDeductiblesAndLimitsAsync();
		var vm = new DeductibleAndLimitsViewModel(Fake<ICommunicationService>(), Log<DeductibleAndLimitsViewModel>(), Fake<INavigationService>(), Family(Jane),
			new DataServiceTests.NoAnalytics(), Deductibles(Jane));

		await vm.InitializeAsync();

		Assert.NotEmpty(vm.PlanTypes);
		// Every plan type is crossed with every network status. For each pair the selection is set
		// first and the change command is then executed, before the lists are read.
		foreach (var planType in vm.PlanTypes)
		foreach (var network in vm.NetworkStatuses)
		{
			vm.SelectedPlanType = planType;
			vm.SelectedNetworkStatus = network;
			vm.SelectedNetworkStatusChangedCommand.Execute(null);
			// Expected rows match the view model's selected plan year together with the chosen
			// type and network. Deductible accumulators and out-of-pocket items are then compared
			// by header text, in order.
			var expected = all.Where(d => d.IsCurrentPlanYear == vm.SelectedPlanYear.IsCurrentPlanYear && d.PlanType == planType.Name && d.NetworkStatus == network.Status).ToList();
			Assert.Equal(expected.Where(d => d.IsDeductibleAccumulator).Select(d => d.HeaderText), vm.DeductiblesAndLimits.Select(d => d.HeaderText));
			Assert.Equal(expected.Where(d => d.IsOutOfPocket).Select(d => d.HeaderText), vm.OutOfPocketItems.Select(d => d.HeaderText));
		}
	}

	[Fact]
	public async Task AMemberUnknownToTheBackendGetsTheEmptyState()
	{
		// M999999999 is a member the backend does not know, so both view models receive no data.
		var vm = new DeductibleAndLimitsViewModel(Fake<ICommunicationService>(), Log<DeductibleAndLimitsViewModel>(), Fake<INavigationService>(), Family("M999999999"),
			new DataServiceTests.NoAnalytics(), Deductibles("M999999999"));
		var limits = new OtherLimitsViewModel(Fake<ICommunicationService>(), Log<OtherLimitsViewModel>(), Fake<INavigationService>(), Family("M999999999"),
			new DataServiceTests.NoAnalytics(), Deductibles("M999999999"));

		await vm.InitializeAsync();
		await limits.InitializeAsync();

		// Both view models must finish loading with empty lists instead of failing.
		Assert.False(vm.IsLoading);
		Assert.Empty(vm.DeductiblesAndLimits);
		Assert.Empty(vm.OutOfPocketItems);
		Assert.False(vm.HasOtherLimitsItems);
		Assert.Empty(limits.Limits);
	}
}
