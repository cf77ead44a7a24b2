using System.IdentityModel.Tokens.Jwt;
using System.Net.Http.Headers;
using AutoMapper;
using Bradadex.Member.Mobile.Mappers;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.ViewModels;
using Bradadex.Services.MemberPortalApi;
using Microsoft.Extensions.Logging.Abstractions;

namespace Bradadex.Member.Mobile.Tests;

/// <summary>
/// Primary care provider view models on the real family service against the backend stand-in.
/// Navigation and the dialer are recorded, not opened.
/// </summary>
public class CareViewModelTests(DataBackendFixture backend) : IClassFixture<DataBackendFixture>
{
	private const string Jane = "M100000001";
	private static readonly IMapper Mapper = new MapperConfiguration(cfg => cfg.AddMaps(typeof(FamilyProfile).Assembly)).CreateMapper();

	private readonly (INavigationService Service, InfrastructureServiceTests.Fake<INavigationService> Fake) _navigation = InfrastructureServiceTests.Fake<INavigationService>.Create();
	private readonly (ICommunicationService Service, InfrastructureServiceTests.Fake<ICommunicationService> Fake) _communication = InfrastructureServiceTests.Fake<ICommunicationService>.Create();

	private IEnumerable<string> Routes => _navigation.Fake.Calls.Where(c => c.Name == nameof(INavigationService.GoToAsync)).Select(c => (string)c.Args[0]);

	private FamilyService Family(string mpi)
	{
		var http = new HttpClient { BaseAddress = new Uri($"http://127.0.0.1:{backend.Port}/memberportal/") };
		var token = new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(claims: [new System.Security.Claims.Claim("patient", mpi)]));
		http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
		return new FamilyService(new DataServiceTests.NoAnalytics(), NullLogger<FamilyService>.Instance, new MemberPortalClient(http, NullLogger<MemberPortalClient>.Instance), Mapper);
	}

	private static TestableLogger<T> Log<T>() where T : class => new(NullLogger<T>.Instance);

	[Fact]
	public async Task MemberAssignmentListsActiveMembersWithTheLastAsEmptyView()
	{
		var family = Family(Jane);
		var expected = (await family.GetFamilyAsync()).FilteredFamilyMembers
			.Where(m => m.MedicalPlanStatus is PlanStatus.Active or PlanStatus.FutureEffective).OrderBy(m => m.MemberId).Select(m => m.FullName).ToList();
		var vm = new MemberAssignmentProviderViewModel(_communication.Service, Log<MemberAssignmentProviderViewModel>(), _navigation.Service, family, new DataServiceTests.NoAnalytics());
		Assert.True(vm.IsLoading);

		await vm.InitializeAsync();

		Assert.False(vm.IsLoading);
		Assert.NotEmpty(expected);
		Assert.Equal(expected, vm.MemberProviders.Select(m => m.MemberName));
		Assert.True(vm.MemberProviders[^1].PrimaryCareProviders.Single().IsEmptyView);
		Assert.All(vm.MemberProviders.SkipLast(1), m => Assert.Equal(2, m.PrimaryCareProviders.Count));
	}

	[Fact]
	public async Task ProviderCardCommandsDialNavigateAndSkipBlankNumbers()
	{
		var vm = new MemberAssignmentProviderViewModel(_communication.Service, Log<MemberAssignmentProviderViewModel>(), _navigation.Service, Family(Jane), new DataServiceTests.NoAnalytics());
		var provider = new PrimaryCareProviderModel { Name = "Dr. A", PhoneNumber = "5550100100" };

		vm.OpenPhoneDialerCommand.Execute(new PrimaryCareProviderModel());
		vm.OpenPhoneDialerCommand.Execute(provider);
		await vm.OpenDetailsCommand.ExecuteAsync(provider);
		await vm.SelectPCPCommand.ExecuteAsync(null);

		Assert.Equal(["5550100100"], _communication.Fake.Calls.Where(c => c.Name == nameof(ICommunicationService.MakePhoneCall)).Select(c => (string)c.Args[0]));
		Assert.Equal(["ProviderDetailsPage", "SelectPCPPage"], Routes);
	}

	[Fact]
	public void ProviderDetailsAndConfirmKeepTheProviderWhenTheQueryHasNone()
	{
		var provider = new PrimaryCareProviderModel { Name = "Dr. A" };
		var details = new ProviderDetailsViewModel(_communication.Service, Log<ProviderDetailsViewModel>(), _navigation.Service, new DataServiceTests.NoAnalytics());
		var query = new Dictionary<string, object> { ["PrimaryCareProvider"] = provider };
		details.ApplyQueryAttributes(query);
		details.ApplyQueryAttributes(new Dictionary<string, object> { ["PrimaryCareProvider"] = null! });

		Assert.Same(provider, details.PrimaryCareProvider);
		Assert.Empty(query);
	}
}
