/*
 * Drives the preventive-care reminder view models and the well-being reimbursement steps
 * (description, date and cost, signature) through real services over HTTP, each client carrying a
 * bearer JWT whose "patient" claim is the MPI. Navigation goes to a recorded Fake, and Routes
 * lists the GoToAsync routes in order, so a test can assert an exact sequence, and an empty list
 * shows a step was refused. The last test swaps in a DispatchProxy well-being service whose claim
 * status always fails, to show Submit gives up, navigates nowhere and hides the loading overlay.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Net.Http.Headers;
using AutoMapper;
using Bradadex.Member.Mobile.Mappers;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.Services.Dialogs;
using Bradadex.Member.Mobile.ViewModels;
using Bradadex.Services.MemberPortalApi;
using Microsoft.Extensions.Logging.Abstractions;

namespace Bradadex.Member.Mobile.Tests;

/// <summary>
/// View models of preventive care and the well-being reimbursement request, on the real services
/// against the backend stand-in. Navigation and dialogs are recorded, not shown.
/// </summary>
public class PharmacyAndWellBeingViewModelTests(DataBackendFixture backend) : IClassFixture<DataBackendFixture>
{
	/// <summary>
	/// Jane's MPI has reminders for Jane and Leo; Sam's has none.
	/// </summary>
	private const string Jane = "100268882", Sam = "M200000002";
	private static readonly IMapper Mapper = new MapperConfiguration(cfg => cfg.AddMaps(typeof(FamilyProfile).Assembly)).CreateMapper();

	private MemberPortalClient Portal(string mpi)
	{
		// The header is set once on DefaultRequestHeaders, so every request from this client
		// carries the same token.
		var http = new HttpClient { BaseAddress = new Uri($"http://127.0.0.1:{backend.Port}/memberportal/") };
		var token = new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(claims: [new System.Security.Claims.Claim("patient", mpi)]));
		http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
		return new MemberPortalClient(http, NullLogger<MemberPortalClient>.Instance);
	}

	private PreventiveCareService PreventiveCare(string mpi) => new(new DataServiceTests.NoAnalytics(), NullLogger<PreventiveCareService>.Instance, Mapper, Portal(mpi), LocalizationManager.Current);

	/// <summary>
	/// xUnit builds a class instance per test, so each test starts with an empty call log and
	/// Routes holds only its own navigations.
	/// </summary>
	private readonly (INavigationService Service, InfrastructureServiceTests.Fake<INavigationService> Fake) _navigation = InfrastructureServiceTests.Fake<INavigationService>.Create();

	/// <summary>The routes GoToAsync was asked for, in order.</summary>
	private IEnumerable<string> Routes => _navigation.Fake.Calls.Where(c => c.Name == nameof(INavigationService.GoToAsync)).Select(c => (string)c.Args[0]);

	private INavigationService Navigation() => _navigation.Service;

	/// <summary>
	/// Each access creates a new Fake, so these dialogs and communication calls are never
	/// inspected.
	/// </summary>
	private static ICommunicationService Communication => InfrastructureServiceTests.Fake<ICommunicationService>.Create().Service;
	private static IDialogService Dialogs => InfrastructureServiceTests.Fake<IDialogService>.Create().Service;
	private static TestableLogger<T> Log<T>() where T : class => new(NullLogger<T>.Instance);

	[Fact]
	public async Task PreventiveRemindersListMembersAndAreEmptyWithoutData()
	{
		var jane = new PreventiveCareRemindersViewModel(new DataServiceTests.NoAnalytics(), PreventiveCare(Jane), Communication, null!, Navigation(), Log<PreventiveCareRemindersViewModel>());
		await jane.InitializeAsync();
		// Jane's reminders list Jane and Leo in that order, with the disclaimer hidden.
		Assert.Equal(["Jane", "Leo"], jane.Members.Select(m => m.FirstName));
		Assert.False(jane.IsDisclaimerVisible);

		var sam = new PreventiveCareRemindersViewModel(new DataServiceTests.NoAnalytics(), PreventiveCare(Sam), Communication, null!, Navigation(), Log<PreventiveCareRemindersViewModel>());
		await sam.InitializeAsync();
		// A member with no reminder data gets an empty list and loading is cleared.
		Assert.Empty(sam.Members);
		Assert.False(sam.IsLoading);
	}

	[Fact]
	public async Task OneMembersRemindersAreSortedByDueDateAndOpenDetails()
	{
		var vm = new MemberPreventiveCareReminderViewModel(new DataServiceTests.NoAnalytics(), PreventiveCare(Jane), Navigation(), Communication, null!, Log<MemberPreventiveCareReminderViewModel>());
		// Leo's entry is fetched through a second service instance and handed straight to the view
		// model after empty query attributes.
		var leo = (await PreventiveCare(Jane).GetPreventiveCareRemindersByMemberAsync())!.Single(m => m.FirstName == "Leo");
		vm.ApplyQueryAttributes(new Dictionary<string, object>());
		vm.PreventiveCareMember = leo;
		await vm.InitializeAsync();

		Assert.Equal("Leo", vm.MemberFirstName);
		// Reminders must be in ascending due-date order, checked against a sorted copy, so equal
		// dates may appear in any order.
		Assert.True(vm.PreventiveCareReminders.Select(r => r.DueDate).SequenceEqual(vm.PreventiveCareReminders.Select(r => r.DueDate).OrderBy(d => d)));
		await vm.ViewPreventiveCareDetailsCommand.ExecuteAsync(vm.PreventiveCareReminders[0]);
		// Opening the first reminder navigates once, to the details page.
		Assert.Equal(["PreventiveCareRemindersDetailsPage"], Routes);
	}

	[Fact]
	public async Task PurchaseDescriptionIsRequiredBeforeTheCategoryStep()
	{
		var vm = new AddPurchaseDetailsViewModel(Communication, Log<AddPurchaseDetailsViewModel>(), Navigation(), new DataServiceTests.NoAnalytics(), Dialogs, LocalizationManager.Current);
		await vm.InitializeAsync();
		// Continue with no description marks it invalid and navigates nowhere.
		await vm.ContinueCommand.ExecuteAsync(null);
		Assert.False(vm.Description.IsValid);
		Assert.Empty(Routes);

		// The description is trimmed before it is stored on the request, and Continue moves on to
		// the category step.
		vm.Description.Value = " Yoga mat ";
		await vm.ContinueCommand.ExecuteAsync(null);
		Assert.Equal(["SelectCategoryPage"], Routes);
		Assert.Equal("Yoga mat", vm.ReimbursementRequest.ItemOrServiceDescription);
	}

	/// <summary>
	/// Rows: tomorrow is refused, 400 days back is more than a year and refused, 30 days back is
	/// accepted.
	/// </summary>
	[Theory]
	[InlineData(1, "20", false)]
	[InlineData(-400, "20", false)]
	[InlineData(-30, "20", true)]
	public async Task PurchaseDateMustBeWithinThePastYear(int days, string cost, bool continues)
	{
		var vm = new DateAndCostViewModel(Communication, Log<DateAndCostViewModel>(), Navigation(), new DataServiceTests.NoAnalytics(), Dialogs, LocalizationManager.Current);
		await vm.InitializeAsync();
		// The date is typed as MM/dd/yyyy text, the format the view model parses.
		vm.PurchaseDateText.Value = DateTime.Today.AddDays(days).ToString("MM/dd/yyyy");
		vm.CostAmountText.Value = cost;
		await vm.ContinueCommand.ExecuteAsync(null);
		// Continuing means exactly one navigation, to the receipt upload page.
		Assert.Equal(continues, Routes.SequenceEqual(["UploadReceiptPage"]));
	}

	[Fact]
	public async Task SignatureNeedsNameAndTermsThenSubmitsToThePortal()
	{
		var wellBeing = new WellBeingService(new DataServiceTests.NoAnalytics(), NullLogger<WellBeingService>.Instance, new(() => Portal(Jane)), Mapper);
		var vm = new SignatureViewModel(Communication, Navigation(), Log<SignatureViewModel>(), new DataServiceTests.NoAnalytics(), wellBeing, Dialogs, LocalizationManager.Current);
		vm.ApplyQueryAttributes(new Dictionary<string, object>
		{
			["ReimbursementRequest"] = new ReimbursementRequestModel
			{
				ItemOrServiceDescription = "Yoga mat", PurchaseAmount = "20", PurchaseDate = DateTime.Today.AddDays(-3).ToString("MM/dd/yyyy"),
				Category = new WellBeingCategoryExpanderModel { Category = "Fitness" }, Attachments = [],
			},
		});

		vm.FirstAndLastName!.Value = "Jane Rivera";
		// A name without the accepted terms shows the validation error and navigates nowhere.
		await vm.SubmitCommand.ExecuteAsync(null);
		Assert.True(vm.ShowValidationError);
		Assert.Empty(Routes);

		// With the terms accepted, the claim is filed through the backend and the thank-you page
		// opens.
		vm.IsCheckedTermsAndConditions = true;
		await vm.SubmitCommand.ExecuteAsync(null);
		Assert.Equal(["ThankYouPage"], Routes);
	}

	[Fact] // a claim status that keeps failing (the server is down) is given up after a minute of polling
	public async Task SubmitStopsPollingAClaimStatusThatKeepsFailing()
	{
		var (dialogs, shown) = InfrastructureServiceTests.Fake<IDialogService>.Create();
		var vm = new SignatureViewModel(Communication, Navigation(), Log<SignatureViewModel>(), new DataServiceTests.NoAnalytics(),
			System.Reflection.DispatchProxy.Create<IWellBeingService, StatusKeepsFailing>(), dialogs, LocalizationManager.Current);
		vm.ApplyQueryAttributes(new Dictionary<string, object>
		{
			["ReimbursementRequest"] = new ReimbursementRequestModel { PurchaseAmount = "20", PurchaseDate = DateTime.Today.ToString("MM/dd/yyyy"), Attachments = [] },
		});
		vm.FirstAndLastName!.Value = "Jane Rivera";
		vm.IsCheckedTermsAndConditions = true;

		// The two-minute limit fails the test rather than hanging it if Submit never stops
		// polling.
		await vm.SubmitCommand.ExecuteAsync(null).WaitAsync(TimeSpan.FromMinutes(2));

		// Giving up navigates nowhere and still hides the loading overlay.
		Assert.Empty(Routes);
		Assert.Contains(nameof(IDialogService.HideLoadingOverlay), shown.Names);
	}

	/// <summary>Files the claim, then answers every status request with a failure.</summary>
	public class StatusKeepsFailing : System.Reflection.DispatchProxy
	{
		/// <summary>
		/// Filing returns claim data with a status URL, relying on its implicit conversion to
		/// Response; every other call, such as a status check, returns an error Response with
		/// Result.Failed.
		/// </summary>
		protected override object Invoke(System.Reflection.MethodInfo method, object[] args) => method.Name == nameof(IWellBeingService.CreateWellbeingClaimAsync)
			? Task.FromResult<Response<CreateWellbeingClaimRequestResultData>>(new CreateWellbeingClaimRequestResultData { StatusUrl = "http://127.0.0.1/my-api/wellbeing-claim-status/WB1" })
			: Task.FromResult<Response<ClaimStatusIdResult>?>(Response<ClaimStatusIdResult>.Error(Result.Failed));
	}
}
