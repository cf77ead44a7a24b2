/*
 * Tests the ID card, document center and web view view models against a local HTTP backend reached
 * on the fixture's port, with real services in between. Portal builds a MemberPortalClient whose
 * HttpClient sends every request through Bearer, which adds an unsigned JWT carrying the member id
 * as its "patient" claim. Family wraps a factory for that client, plus the shared AutoMapper
 * configuration, in a FamilyService. Dependencies the tests don't inspect are the recording
 * DispatchProxy fakes from InfrastructureServiceTests, which return default values. Each test
 * builds its own view model, initializes it, and then asserts on its state and commands.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Net.Http.Headers;
using AutoMapper;
using Bradadex.Config.Api.Client;
using Bradadex.Member.Mobile.Mappers;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Dialogs;
using Bradadex.Member.Mobile.Services.Files;
using Bradadex.Member.Mobile.ViewModels;
using Bradadex.Services.MemberPortalApi;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging.Abstractions;
using static Bradadex.Member.Mobile.Tests.InfrastructureServiceTests;
using PageType = Bradadex.Member.Mobile.ViewModels.BaseWebViewViewModel.BaseWebViewPageType;

namespace Bradadex.Member.Mobile.Tests;

/// <summary>
/// The ID card, document center and SSO web view view models over the real services, signed in as
/// Jane against the backend stand-in.
/// </summary>
public class IdCardAndDocumentsViewModelTests(DataBackendFixture backend) : IClassFixture<DataBackendFixture>
{
	/// <summary>
	/// Jane is the member id written into each request's token. JaneId is the card id the backend
	/// returns for that member, which the ID card test expects on both cards.
	/// </summary>
	private const string Jane = "100268882", JaneId = "B100245301";
	/// <summary>
	/// Built once for the class from every AutoMapper profile in the assembly that holds
	/// FamilyProfile, so all services share one mapping configuration.
	/// </summary>
	private static readonly IMapper Mapper = new MapperConfiguration(cfg => cfg.AddMaps(typeof(FamilyProfile).Assembly)).CreateMapper();

	/// <summary>
	/// Each call creates a fresh client and handler chain. The base address ends in a slash so that
	/// relative request paths resolve under memberportal/ rather than replacing it.
	/// </summary>
	private MemberPortalClient Portal() => new(new HttpClient(new Bearer(Jane) { InnerHandler = new HttpClientHandler() })
		{ BaseAddress = new Uri($"http://127.0.0.1:{backend.Port}/memberportal/") }, NullLogger<MemberPortalClient>.Instance);

	/// <summary>
	/// FamilyService receives a factory rather than a client, so each time the factory runs it
	/// builds a new client through Portal.
	/// </summary>
	private FamilyService Family() => new(Fake<IAnalyticsService>.Create().Service, NullLogger<FamilyService>.Instance, new(() => Portal()), Mapper);

	/// <summary>
	/// Keeps only the proxy from Fake.Create and drops the call record, for dependencies whose
	/// calls no test checks.
	/// </summary>
	private static T Stub<T>() where T : class => Fake<T>.Create().Service;

	[Fact]
	public async Task IdCardsSwitchBetweenTheMembersMedicalAndDentalCard()
	{
		// FamilyService is the only real dependency here; navigation, logging and analytics calls
		// go to fakes that do nothing.
		var vm = new IdCardViewModel(Stub<ICommunicationService>(), Stub<ITestableLogger<IdCardViewModel>>(), Stub<INavigationService>(), Family(), Stub<IAnalyticsService>());

		await vm.InitializeAsync();

		// After initialization, the member has both a medical and a dental card, so the view that
		// switches between cards is shown.
		Assert.True(vm.HasMedicalAndDental);
		Assert.True(vm.ShowIdCardsView);
		// Medical ("M") is displayed first, and it carries the member's card id.
		Assert.Equal(("M", JaneId), (vm.DisplayedIdCardDetailModel.PlanType, vm.DisplayedIdCardDetailModel.Id));
		Assert.True(vm.DisplayedIdCardDetailModel.HasIdCardImage);
		// Two executions bring the view back to "M", so the command alternates between the two
		// cards.
		vm.ChangeDisplayedIdCardCommand.Execute(null);
		Assert.Equal(("D", JaneId), (vm.DisplayedIdCardDetailModel.PlanType, vm.DisplayedIdCardDetailModel.Id));
		vm.ChangeDisplayedIdCardCommand.Execute(null);
		Assert.Equal("M", vm.DisplayedIdCardDetailModel.PlanType);
	}

	[Fact]
	public async Task DocumentsListNewestFirstAndTheSortFlipsIt()
	{
		// DocumentService takes a portal client directly, while FamilyService takes a factory;
		// both reach the same backend through Portal.
		var vm = new DocumentCenterViewModel(Stub<IAnalyticsService>(), Stub<IAppWindowService>(), Stub<ICommunicationService>(), Family(), Stub<INavigationService>(),
			Stub<ITestableLogger<DocumentCenterViewModel>>(), new DocumentService(Stub<IAnalyticsService>(), NullLogger<DocumentService>.Instance, Portal(), Mapper),
			Stub<IDialogService>(), Stub<IFileDirectoryService>(), Stub<ILocalizationManager>());

		await vm.InitializeAsync();

		var dates = vm.Documents.Select(d => d.CreatedDate).ToList();
		// At least two documents are required, because an order check over zero or one item would
		// pass trivially.
		Assert.True(dates.Count > 1);
		// Assert.Equal compares the sequences element by element, so this passes only if the list
		// already arrives newest first.
		Assert.Equal(dates.OrderByDescending(d => d), dates);
		vm.SortDocumentsCommand.Execute(null);
		// The dates were captured before sorting, so reversing the captured list gives the
		// expected oldest-first order after one sort.
		Assert.Equal(dates.AsEnumerable().Reverse(), vm.Documents.Select(d => d.CreatedDate));
		Assert.False(vm.ShowApiError);
	}

	/// <summary>
	/// Each row pairs a page type with the path its configured address must end with.
	/// </summary>
	[Theory]
	[InlineData(PageType.FindADoctor, "/vendors/find-a-doctor")]
	[InlineData(PageType.CVS, "/vendors/cvs")]
	[InlineData(PageType.RefillCVS, "/vendors/cvs/refill")]
	[InlineData(PageType.EstimateTreatmentCosts, "/vendors/treatment-costs")]
	[InlineData(PageType.EyeMedMedicare, "/vendors/eyemed/medicare")]
	[InlineData(PageType.Vitality, "/vendors/vitality")]
	public void WebViewPageTypeTakesItsAddressFromConfig(PageType type, string path)
	{
		// The config client uses the same local port under config/ and sends a subscription key
		// header on every request.
		var http = new HttpClient { BaseAddress = new Uri($"http://127.0.0.1:{backend.Port}/config/") };
		http.DefaultRequestHeaders.Add("Ocp-Apim-Subscription-Key", "local-dev-key");
		// The configuration built here has no sources, so ConfigService gets nothing from local
		// settings.
		var config = new ConfigService(new ConfigApiClient(http), new ConfigurationBuilder().Build(), NullLogger<ConfigService>.Instance);
		var vm = new BaseWebViewViewModel(Stub<INavigationService>(), Stub<IWebViewService>(), Stub<IMainThreadService>(), config,
			Stub<ICommunicationService>(), Stub<ITestableLogger<BaseWebViewViewModel>>(), Stub<ILocalizationManager>());

		// The page type arrives the way shell navigation delivers it: as a query attribute under
		// the key "BaseWebViewPageType".
		vm.ApplyQueryAttributes(new Dictionary<string, object> { ["BaseWebViewPageType"] = type });

		Assert.Equal(type, vm.PageType);
		// Only the end of the path is compared, so host, port and query don't matter. For example,
		// a URL for the refill row whose path is /vendors/cvs/refill passes, and the CVS row's
		// "/vendors/cvs" can't match it by accident, since that path doesn't end with
		// "/vendors/cvs".
		Assert.EndsWith(path, new Uri(vm.WebViewUrl).AbsolutePath);
	}

	/// <summary>
	/// Adds authentication to every request that passes through the portal client's handler chain.
	/// </summary>
	private sealed class Bearer(string mpi) : DelegatingHandler
	{
		protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
		{
			// A new token is written for each request. It has no signing credentials and a single
			// "patient" claim holding the id given to the handler.
			request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(claims: [new System.Security.Claims.Claim("patient", mpi)])));
			// The request is handed to InnerHandler, which Portal sets to a real
			// HttpClientHandler; a DelegatingHandler with no inner handler can't send.
			return base.SendAsync(request, cancellationToken);
		}
	}
}
