/*
 * Drives the payment, transaction-filter, inbox, messaging, contact, address, preference, language
 * and sign-in-details view models through real data services that call an HTTP backend on the
 * fixture's port. Each service gets a MemberPortalClient whose handler adds a bearer JWT carrying
 * the member's MPI in a "patient" claim, so the backend answers as that member. Navigation goes to
 * one recorded Fake per test, and tests read the last GoToAsync or PopAsync call to see which page
 * opened and what was handed back. Several tests feed that returned dictionary into another view
 * model's ApplyQueryAttributes, as a page round-trip would. Small DispatchProxy types supply a
 * signed-in user, an inline main thread and a launcher that completes late.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Net.Http.Headers;
using System.Reflection;
using AutoMapper;
using Bradadex.Common.Exceptions;
using Bradadex.Member.Mobile.Mappers;
using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Abstractions.ServiceModels;
using Bradadex.Member.Mobile.Services.Authentication;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Dialogs;
using Bradadex.Member.Mobile.Services.Files;
using Bradadex.Member.Mobile.ViewModels;
using Bradadex.Member.Mobile.ViewModels.Members;
using Bradadex.Member.Mobile.ViewModels.Profile;
using Bradadex.Services.MemberPortalApi;
using Microsoft.Extensions.Logging.Abstractions;
using static Bradadex.Member.Mobile.Tests.InfrastructureServiceTests;

namespace Bradadex.Member.Mobile.Tests;

/// <summary>
/// The payment, inbox filter and profile view models over the real services, signed in against
/// the backend stand-in.
/// </summary>
public class MessagesAndProfileViewModelTests(DataBackendFixture backend) : IClassFixture<DataBackendFixture>
{
	/// <summary>
	/// MPIs passed to Portal, which puts them in the token, and compared against the Mpi of listed
	/// members; Leo's MPI shows up as a member within Jane's family.
	/// </summary>
	private const string Jane = "100268882", Leo = "100268883";
	/// <summary>
	/// Built from every AutoMapper profile in the assembly that holds ThreadsProfile; being static,
	/// it is built once and shared by all tests in the class.
	/// </summary>
	private static readonly IMapper Mapper = new MapperConfiguration(cfg => cfg.AddMaps(typeof(ThreadsProfile).Assembly)).CreateMapper();
	/// <summary>
	/// Fake returns a pair: the interface handed to view models and the log of calls made on it.
	/// xUnit builds a new class instance for each test, so each test starts with an empty log,
	/// which the DoesNotContain(PopAsync) checks depend on.
	/// </summary>
	private readonly (INavigationService Service, Fake<INavigationService> Calls) _navigation = Fake<INavigationService>.Create();

	/// <summary>
	/// Each call builds a fresh HttpClient; the Bearer handler sets the Authorization header on
	/// every request, then forwards to a real HttpClientHandler. The base address ends in a slash
	/// so relative request paths resolve under memberportal/ instead of replacing that segment.
	/// </summary>
	private MemberPortalClient Portal(string mpi) => new(new HttpClient(new Bearer(mpi) { InnerHandler = new HttpClientHandler() })
		{ BaseAddress = new Uri($"http://127.0.0.1:{backend.Port}/memberportal/") }, NullLogger<MemberPortalClient>.Instance);

	/// <summary>
	/// Family data for the given MPI, which the payment, inbox, message, phone, preference and
	/// language view models use to list the member and dependents.
	/// </summary>
	private FamilyService Family(string mpi) => new(Fake<IAnalyticsService>.Create().Service, NullLogger<FamilyService>.Instance, new(() => Portal(mpi)), Mapper);

	/// <summary>
	/// A Fake logger per view model; what it records is never read in these tests.
	/// </summary>
	private static ITestableLogger<T> Log<T>() where T : class => Fake<ITestableLogger<T>>.Create().Service;

	/// <summary>
	/// memberId and guid must belong to the same member as mpi, since the payment service reads the
	/// user from SignedInAs while the portal client signs requests with mpi.
	/// </summary>
	private PaymentCenterViewModel PaymentCenter(string mpi, string memberId, string guid)
	{
		// SignedInAs answers only CurrentlyLoggedInUser; every other member of the sign-in service
		// returns null.
		var signedIn = SignedInAs.Create(new LoggedInUser { MemberId = memberId, Guid = guid });
		var payments = new PaymentService(Fake<IAnalyticsService>.Create().Service, NullLogger<PaymentService>.Instance, Portal(mpi), signedIn, LocalizationManager.Current, Mapper, null!);
		// MainThreadNow runs dispatched work inline, so InitializeAsync completes without a UI
		// thread.
		return new PaymentCenterViewModel(_navigation.Service, Fake<ICommunicationService>.Create().Service, Family(mpi), Fake<IAnalyticsService>.Create().Service,
			new MessengerWrapper(), Fake<IAppWindowService>.Create().Service, Fake<IDialogService>.Create().Service, Fake<IFileDirectoryService>.Create().Service, payments,
			Log<PaymentCenterViewModel>(), new DateTimeWrapper(), LocalizationManager.Current, MainThreadNow.Create());
	}

	[Fact]
	public async Task PaymentCenterShowsTheBalanceAndTheHistoryByMonth()
	{
		var vm = PaymentCenter(Jane, "B100245301", "6a1f0c52-9d3e-4b8f-a2c4-5e6f7a8b9c01");

		await vm.InitializeAsync();

		// The balance, payer type and history all come from the backend's data for Jane's MPI and
		// member ID.
		Assert.Equal(412.5, vm.StatementSummary!.CurrentBalanceDue);
		Assert.True(vm.OutstandingOptionEnabled);
		Assert.Equal("Subscriber", vm.PaymentOutletType);
		Assert.NotEmpty(vm.Payments);
		// The two visibility flags are expected to be opposites: history present means the
		// empty-history state is hidden.
		Assert.True(vm.IsBillingHistoryVisible);
		Assert.False(vm.IsNoBillingHistoryVisible);
	}

	[Fact]
	public async Task MakeAPaymentOpensTheInstaMedWebViewWithTheTokenUrl()
	{
		var vm = PaymentCenter(Jane, "B100245301", "6a1f0c52-9d3e-4b8f-a2c4-5e6f7a8b9c01");
		await vm.InitializeAsync();

		// Choosing the outstanding-balance option before Continue is what makes Continue open the
		// payment web view.
		vm.IsOutStandingBalancePayment = true;
		await vm.ContinueCommand.ExecuteAsync(null);

		// For GoToAsync, Args[0] is the route and Args[1] the parameter dictionary the target page
		// receives.
		var opened = _navigation.Calls.Calls.Last(c => c.Name == nameof(INavigationService.GoToAsync));
		var url = (string)((IDictionary<string, object>)opened.Args[1])["InstamedSSOUrl"];
		Assert.Equal("InstaMedWebViewPage", opened.Args[0]);
		// Only part of the URL is checked, since the token after "sso-" is issued by the backend
		// per call.
		Assert.Contains("/instamed?token=sso-", url);
	}

	/// <summary>
	/// Only an absolute URL is accepted; a bare token or a missing key sets HasUrlFormatError and
	/// leaves WebViewUrl null.
	/// </summary>
	[Theory]
	[InlineData("https://pay.instamed.example/sso?token=sso-1", false)]
	[InlineData("sso-1", true)]
	[InlineData(null, true)]
	public void InstaMedWebViewTakesOnlyAnAbsoluteTokenUrl(string? url, bool formatError)
	{
		var vm = new InstaMedWebViewViewModel(Fake<IAnalyticsService>.Create().Service, Fake<ICommunicationService>.Create().Service, Fake<IConfigService>.Create().Service,
			MainThreadNow.Create(), _navigation.Service, Log<InstaMedWebViewViewModel>(), Fake<IWebViewService>.Create().Service, LocalizationManager.Current);

		// The null row passes an empty dictionary, so it tests a missing key rather than a key
		// holding null.
		vm.ApplyQueryAttributes(url == null ? new Dictionary<string, object>() : new Dictionary<string, object> { ["InstamedSSOUrl"] = url });

		Assert.Equal(formatError, vm.HasUrlFormatError);
		Assert.Equal(formatError ? null : url, vm.WebViewUrl);
	}

	/// <summary>
	/// The card view model gets its own NationsService over the same MPI, so purses and
	/// transactions both come from the backend.
	/// </summary>
	private NationsPrepaidExpenseCardViewModel NationsCard(string mpi) => new(Fake<ICommunicationService>.Create().Service, Log<NationsPrepaidExpenseCardViewModel>(), _navigation.Service,
		Family(mpi), Fake<IAnalyticsService>.Create().Service, new NationsService(Fake<IAnalyticsService>.Create().Service, NullLogger<NationsService>.Instance, Portal(mpi), Mapper),
		Fake<IConfigService>.Create().Service);

	[Fact]
	public async Task NationsCardShowsJanesPursesAndFiltersHerTransactions()
	{
		var vm = NationsCard(Jane);
		await vm.InitializeAsync();

		// Purses are listed in the order OTC, Grocery, Dental, and the third, Dental, has 380
		// remaining.
		Assert.Equal([ExpenseType.OTC, ExpenseType.Grocery, ExpenseType.Dental], vm.Expenses.Select(e => e.ExpenseType));
		Assert.Equal(380d, vm.Expenses[2].RemainingBalance);
		// Transactions are grouped by date; flattening the groups gives all five IDs across every
		// purse, in display order.
		Assert.Equal(["NT5001", "NT5002", "NT5003", "NT5004", "NT5005"], vm.NationTransactionDates.SelectMany(d => d).Select(t => t.TransactionId));

		// The filter page hands back the dental purse and the past 30 days.
		var filter = new TransactionsFilterViewModel(Fake<ICommunicationService>.Create().Service, Log<TransactionsFilterViewModel>(), _navigation.Service, Fake<IAnalyticsService>.Create().Service);
		// The card's current FilterOptions are handed to the filter page under
		// TransactionFilterOptionsKey, as navigation would pass them.
		filter.ApplyQueryAttributes(new Dictionary<string, object> { [NavigationParametersConstants.TransactionFilterOptionsKey] = vm.FilterOptions });
		// The purse options are All, OTC and Dental only, though the card lists three purses, so
		// they do not simply mirror vm.Expenses.
		Assert.Equal([TransactionsFilterByPurse.All, TransactionsFilterByPurse.OTC, TransactionsFilterByPurse.Dental], filter.FilterByPurseOptions.Select(p => p.Value));
		// Exactly one purse, OTC, ends up selected; the loop clears every other one, including
		// All.
		foreach (var purse in filter.FilterByPurseOptions)
			purse.IsSelected = purse.Value == TransactionsFilterByPurse.OTC;
		filter.FilterByDateOption = filter.FilterByDateOptions.First(o => o.Value == TransactionsFilterByDate.Past30Days);
		await filter.ApplyChangesCommand.ExecuteAsync(null);

		// PopAsync's first argument is the dictionary handed back to the previous page.
		var returned = (IDictionary<string, object>)_navigation.Calls.Calls.Last(c => c.Name == nameof(INavigationService.PopAsync)).Args[0];
		vm.ApplyQueryAttributes(returned);
		// Reinitializing after ApplyQueryAttributes refetches with the chosen filter; the expected
		// result is NT5001 and NT5002 only, without an error state.
		await vm.InitializeAsync();
		Assert.Equal(["NT5001", "NT5002"], vm.NationTransactionDates.SelectMany(d => d).Select(t => t.TransactionId));
		Assert.False(vm.IsShowTransactionErrorState);
	}

	[Fact]
	public async Task ACustomRangeEndingInTheFutureOrStartingAfterItsEndIsRefused()
	{
		var filter = new TransactionsFilterViewModel(Fake<ICommunicationService>.Create().Service, Log<TransactionsFilterViewModel>(), _navigation.Service, Fake<IAnalyticsService>.Create().Service);
		filter.FilterByDateOption = filter.FilterByDateOptions.First(o => o.Value == TransactionsFilterByDate.Custom);

		// A start of three days ago with an end of five days ago puts start after end, which sets
		// the start-date error.
		filter.FilterByDateCustomStartDate = DateTime.Today.AddDays(-3);
		filter.FilterByDateCustomEndDate = DateTime.Today.AddDays(-5);
		await filter.ApplyChangesCommand.ExecuteAsync(null);
		Assert.True(filter.FilterByDateCustomStartDateError);

		filter.FilterByDateCustomStartDate = DateTime.Today.AddDays(-5);
		// An end date of tomorrow lies in the future and sets the end-date error; neither refused
		// attempt may pop the page.
		filter.FilterByDateCustomEndDate = DateTime.Today.AddDays(1);
		await filter.ApplyChangesCommand.ExecuteAsync(null);
		Assert.True(filter.FilterByDateCustomEndDateError);
		Assert.DoesNotContain(nameof(INavigationService.PopAsync), _navigation.Calls.Names);

		// An end of today with a start five days back is accepted, so the page pops.
		filter.FilterByDateCustomEndDate = DateTime.Today;
		await filter.ApplyChangesCommand.ExecuteAsync(null);
		Assert.Contains(nameof(INavigationService.PopAsync), _navigation.Calls.Names);
	}

	[Fact]
	public async Task PaymentCenterStopsForAMemberWithoutStatements()
	{
		// Leo's member ID and guid, for whom the backend holds no statements.
		var vm = PaymentCenter(Leo, "B100245302", "6a1f0c52-9d3e-4b8f-a2c4-5e6f7a8b9c02");

		// ThrowsAnyAsync accepts any exception type, including derived ones; the payment list must
		// stay empty after the failure.
		await Assert.ThrowsAnyAsync<Exception>(vm.InitializeAsync);
		Assert.Empty(vm.Payments);
	}

	/// <summary>
	/// The options are set through the initializer before InitializeAsync, as the inbox would hand
	/// them in.
	/// </summary>
	private InboxSortAndFilterViewModel InboxFilter(string mpi, InboxFilterOptions options)
	{
		var vm = new InboxSortAndFilterViewModel(Fake<IAnalyticsService>.Create().Service, Fake<ICommunicationService>.Create().Service, _navigation.Service,
			Log<InboxSortAndFilterViewModel>(), Family(mpi), LocalizationManager.Current) { InboxFilterOptions = options };
		return vm;
	}

	/// <summary>
	/// Reads the InboxFilterOptions entry, keyed by the type's name, from the last PopAsync call.
	/// </summary>
	private InboxFilterOptions Returned() => (InboxFilterOptions)((IDictionary<string, object>)_navigation.Calls.Calls.Last(c => c.Name == nameof(INavigationService.PopAsync)).Args[0])[nameof(InboxFilterOptions)];

	[Fact]
	public async Task InboxFilterListsAllMembersAndHandsBackTheChosenMemberAndOrder()
	{
		var vm = InboxFilter(Jane, new InboxFilterOptions { Mpi = Leo });

		// Leo is preselected from the options; the list holds three entries and the first has
		// MemberId "0".
		await vm.InitializeAsync();
		Assert.Equal(Leo, vm.SelectedMember.Mpi);
		Assert.Equal(3, vm.MemberOrDependentList.Count);
		Assert.Equal("0", vm.MemberOrDependentList[0].MemberId);

		// SortByDateOptions[1] stands for OldestToNewest; SortByDateChangedCommand must run after
		// setting it, as the page's event would.
		vm.SelectedSortByDate = vm.SortByDateOptions[1];
		vm.SortByDateChangedCommand.Execute(null);
		await vm.ApplyChangesCommand.ExecuteAsync(null);
		// Compared with a freshly built instance, so equality here is by field values; the chosen
		// member and order are both handed back.
		Assert.Equal(new InboxFilterOptions { Mpi = Leo, SortOrder = InboxSortOrder.OldestToNewest }, Returned());

		// Choosing the first entry, MemberId "0", hands back a null Mpi, which means no member
		// filter.
		vm.SelectedMember = vm.MemberOrDependentList[0];
		await vm.ApplyChangesCommand.ExecuteAsync(null);
		Assert.Null(Returned().Mpi);

		// Reset hands back default options: no member and the default order.
		await vm.ResetChangesCommand.ExecuteAsync(null);
		Assert.Equal(new InboxFilterOptions(), Returned());
	}

	/// <summary>
	/// The out parameter exposes the same profile service the view model saves through, so tests
	/// can read back what the backend kept.
	/// </summary>
	private UpdateEmailViewModel UpdateEmail(string mpi, out ProfileAndSettingsService profile)
	{
		profile = new ProfileAndSettingsService(Fake<IAnalyticsService>.Create().Service, NullLogger<ProfileAndSettingsService>.Instance, new(() => Portal(mpi)), Mapper);
		var vm = new UpdateEmailViewModel(Fake<IAnalyticsService>.Create().Service, Fake<ICommunicationService>.Create().Service, _navigation.Service,
			Log<UpdateEmailViewModel>(), profile, Fake<IDialogService>.Create().Service, LocalizationManager.Current);
		// The current address comes in through navigation, as "EmailAddress"; a new address must
		// differ from it.
		vm.ApplyQueryAttributes(new Dictionary<string, object> { ["EmailAddress"] = "jane@example.com" });
		return vm;
	}

	/// <summary>
	/// Save is enabled only for a valid address that differs from the current one and is confirmed
	/// identically; the rows cover an invalid address, the unchanged address, a mismatched
	/// confirmation and the one passing case.
	/// </summary>
	[Theory]
	[InlineData("not-an-address", "not-an-address", false)]
	[InlineData("jane@example.com", "jane@example.com", false)]
	[InlineData("jane.b@example.com", "jane.c@example.com", false)]
	[InlineData("jane.b@example.com", "jane.b@example.com", true)]
	public async Task SaveNeedsANewValidEmailConfirmedTheSame(string email, string confirm, bool saveEnabled)
	{
		var vm = UpdateEmail(Jane, out _);
		await vm.InitializeAsync();

		vm.NewEmailAddress.Value = email;
		// Validation runs from these commands, which the page fires on text change and on leaving
		// the confirm field, so both are called after the values are set.
		vm.TextChangedCommand.Execute(null);
		vm.ConfirmNewEmailAddress.Value = confirm;
		vm.ConfirmEmailAddressUnfocusedCommand.Execute(null);

		Assert.Equal(saveEnabled, vm.IsSaveEnabled);
	}

	[Fact]
	public async Task SavedEmailIsKeptByTheBackendAndThePageCloses()
	{
		var vm = UpdateEmail(Jane, out var profile);
		await vm.InitializeAsync();
		// The chained assignment puts the same address in both fields.
		vm.NewEmailAddress.Value = vm.ConfirmNewEmailAddress.Value = "jane.saved@example.com";

		await vm.SaveEmailCommand.ExecuteAsync(null);

		// The view model's current address and the backend's communication email both change, and
		// the page pops.
		Assert.Equal("jane.saved@example.com", vm.EmailAddress);
		Assert.Equal("jane.saved@example.com", (await profile.GetProfileAndSettingsAsync()).Value.ContactInformation.CommunicationEmail);
		Assert.Contains(nameof(INavigationService.PopAsync), _navigation.Calls.Names);
	}

	[Fact]
	public async Task ARejectedEmailKeepsThePageOpenForAnotherTry()
	{
		var vm = UpdateEmail(Jane, out _);
		await vm.InitializeAsync();
		// An invalid address is refused: the old address stays, Save stays enabled for another try
		// and the page does not pop.
		vm.NewEmailAddress.Value = "not-an-address";

		await vm.SaveEmailCommand.ExecuteAsync(null);

		Assert.Equal("jane@example.com", vm.EmailAddress);
		Assert.True(vm.IsSaveEnabled);
		Assert.DoesNotContain(nameof(INavigationService.PopAsync), _navigation.Calls.Names);
	}

	private SecureMessageService Messages(string mpi) => new(Fake<IAnalyticsService>.Create().Service, NullLogger<SecureMessageService>.Instance, Portal(mpi), Mapper);

	/// <summary>
	/// The view model is given a provider that can build only the inbox and archive lazy views,
	/// plus a device that always reports internet access.
	/// </summary>
	private MessagesViewModel Inbox(string mpi)
	{
		var services = new Microsoft.Extensions.DependencyInjection.ServiceCollection();
		Microsoft.Extensions.DependencyInjection.ServiceCollectionServiceExtensions.AddTransient(services, sp => new Views.InboxLazyView(sp));
		Microsoft.Extensions.DependencyInjection.ServiceCollectionServiceExtensions.AddTransient(services, sp => new Views.ArchiveLazyView(sp));
		return new MessagesViewModel(Microsoft.Extensions.DependencyInjection.ServiceCollectionContainerBuilderExtensions.BuildServiceProvider(services),
			Fake<Microsoft.Maui.Devices.IDeviceDisplay>.Create().Service, Messages(mpi), Fake<IDialogService>.Create().Service, LocalizationManager.Current, new MessengerWrapper(),
			Log<MessagesViewModel>(), Fake<IPermissionService>.Create().Service, Fake<IConfigService>.Create().Service, new Online(),
			Fake<ICommunicationService>.Create().Service, _navigation.Service, Family(mpi), Fake<IAnalyticsService>.Create().Service);
	}

	[Fact]
	public async Task InboxListsTheFamilysThreadsAndFiltersByMember()
	{
		var vm = Inbox(Jane);

		await vm.InitializeAsync();
		// Assert.Subset checks that T9001, T9002 and T9003 all appear among the inbox thread IDs;
		// the inbox may hold more.
		Assert.Subset(vm.InboxMessageList.Select(t => t.Id).ToHashSet(), new HashSet<string> { "T9001", "T9002", "T9003" });
		// T9004 is archived, so it appears in the archive list and not in the inbox.
		Assert.Contains(vm.ArchiveMessageList, t => t.Id == "T9004");
		Assert.DoesNotContain(vm.InboxMessageList, t => t.Id == "T9004");

		// A member filter handed back from the filter page, followed by a reload, leaves only
		// threads regarding Leo; one applied option gives a count of 1.
		vm.ApplyQueryAttributes(new Dictionary<string, object> { [nameof(InboxFilterOptions)] = new InboxFilterOptions { Mpi = Leo } });
		await vm.InitializeAsync();
		Assert.Contains(vm.InboxMessageList, t => t.Id == "T9002");
		Assert.All(vm.InboxMessageList, t => Assert.Equal(Leo, t.RegardingMpi));
		Assert.Equal(1, vm.SortAndFilterAppliedCount);
	}

	/// <summary>
	/// The out parameter exposes the same message service the view model sends through, for reading
	/// back the thread from the backend.
	/// </summary>
	private MessageThreadViewModel Thread(string mpi, out SecureMessageService messages) =>
		new(Fake<IAnalyticsService>.Create().Service, Fake<IAppWindowService>.Create().Service, Fake<ICommunicationService>.Create().Service, _navigation.Service,
			messages = Messages(mpi), Log<MessageThreadViewModel>(), Fake<Microsoft.Maui.ApplicationModel.IBrowser>.Create().Service, Fake<IDialogService>.Create().Service,
			Fake<IDocumentService>.Create().Service, Fake<IFileDirectoryService>.Create().Service, new MessengerWrapper(), Fake<Microsoft.Maui.Storage.IFilePicker>.Create().Service,
			Fake<Microsoft.Maui.Media.IMediaPicker>.Create().Service, Fake<IPermissionService>.Create().Service, new Microsoft.Extensions.Configuration.ConfigurationBuilder().Build(), LocalizationManager.Current);

	[Fact]
	public async Task AThreadOpensWithItsMessagesAndAReplyIsKeptByTheBackend()
	{
		var vm = Thread(Jane, out var messages);
		// ThreadId must be set before InitializeAsync, which loads that thread's messages and
		// topic.
		vm.ThreadId = "T9001";
		await vm.InitializeAsync();
		var before = vm.MessageList.Count;
		Assert.Equal("Question about my claim", vm.MessageThread!.Topic);


		vm.Reply.Value = "Thanks, that answers it.";
		await vm.SendMessageCommand.ExecuteAsync(null);

		// The reply is added to the open list at once and is also found in the thread the backend
		// returns.
		Assert.Equal(before + 1, vm.MessageList.Count);
		Assert.Contains((await messages.GetMessagesByThreadId("T9001")).Data.Threads.Messages, m => m.MessageBody == "Thanks, that answers it.");
	}

	private NewMessageViewModel NewMessage(string mpi, out SecureMessageService messages) =>
		new(Fake<IAnalyticsService>.Create().Service, Fake<ICommunicationService>.Create().Service, _navigation.Service, Family(mpi), messages = Messages(mpi),
			Log<NewMessageViewModel>(), Fake<IDialogService>.Create().Service, new MessengerWrapper(), Fake<Microsoft.Maui.Storage.IFilePicker>.Create().Service,
			Fake<Microsoft.Maui.Media.IMediaPicker>.Create().Service, Fake<IPermissionService>.Create().Service, new Microsoft.Extensions.Configuration.ConfigurationBuilder().Build(), LocalizationManager.Current);

	[Fact]
	public async Task ANewMessageNeedsTopicAndTextAndOpensItsNewThread()
	{
		var vm = NewMessage(Jane, out var messages);
		await vm.InitializeAsync();
		// A new message starts out about the signed-in member, with the member dropdown shown.
		Assert.Equal(Jane, vm.SelectedMember.Mpi);
		Assert.True(vm.ShowDropDown);

		vm.Message.Value = "Is my flu shot covered?";
		// With a message but no topic, Send is refused: the topic is marked invalid and nothing
		// opens.
		await vm.SendCommand.ExecuteAsync(null);
		Assert.False(vm.Topic.IsValid);
		Assert.DoesNotContain(nameof(INavigationService.GoToAsync), _navigation.Calls.Names);

		// With a topic and Leo chosen, Send creates the thread and opens it, passing its ID as
		// "MessageThreadId".
		vm.Topic.Value = "Flu shot";
		vm.SelectedMember = vm.MemberOrDependentList.First(m => m.Mpi == Leo);
		await vm.SendCommand.ExecuteAsync(null);

		var opened = _navigation.Calls.Calls.Last(c => c.Name == nameof(INavigationService.GoToAsync));
		var threadId = (string)((IDictionary<string, object>)opened.Args[1])["MessageThreadId"];
		var thread = (await messages.GetMessagesByThreadId(threadId)).Data.Threads;
		// The backend's copy of the new thread keeps the topic and regards Leo, not the signed-in
		// member.
		Assert.Equal(("Flu shot", Leo), (thread.Topic, thread.RegardingMpi));
	}

	private UpdatePhoneNumbersViewModel Phones(string mpi, out ProfileAndSettingsService profile) =>
		new(Fake<IAnalyticsService>.Create().Service, Family(mpi), Log<UpdatePhoneNumbersViewModel>(), _navigation.Service, Fake<ICommunicationService>.Create().Service,
			Fake<IDialogService>.Create().Service, LocalizationManager.Current,
			profile = new ProfileAndSettingsService(Fake<IAnalyticsService>.Create().Service, NullLogger<ProfileAndSettingsService>.Instance, new(() => Portal(mpi)), Mapper));

	[Fact]
	public async Task SavedPhoneNumbersAreKeptByTheBackendWithTheirType()
	{
		var vm = Phones(Jane, out var profile);
		await vm.InitializeAsync();

		// Primary is marked mobile and secondary landline; the secondary number is shown before it
		// is filled in.
		vm.PrimaryPhoneNumber.Value = "5185550142";
		vm.IsPrimaryPhoneMobile = true;
		vm.IsSecondaryPhoneVisible = true;
		vm.SecondaryPhoneNumber.Value = "5185550199";
		vm.IsSecondaryPhoneMobile = false;
		await vm.SaveCommand.ExecuteAsync(null);

		var contact = (await profile.GetProfileAndSettingsAsync()).Value.ContactInformation;
		// The backend keeps the type flags as the strings "Mobile" and "Landline", next to the
		// digits as typed.
		Assert.Equal(("5185550142", "Mobile"), (contact.PrimaryPhone.PhoneNumber, contact.PrimaryPhone.PhoneType));
		Assert.Equal(("5185550199", "Landline"), (contact.SecondaryPhone.PhoneNumber, contact.SecondaryPhone.PhoneType));
		Assert.Contains(nameof(INavigationService.PopAsync), _navigation.Calls.Names);
	}

	/// <summary>
	/// The current addresses are fetched from the backend and handed in with address type "H", as
	/// the preferences page would, before InitializeAsync.
	/// </summary>
	private async Task<(UpdateAddressV2PageViewModel Vm, CommPrefsService Prefs)> HomeAddress(string mpi)
	{
		var prefs = new CommPrefsService(Fake<IAnalyticsService>.Create().Service, NullLogger<CommPrefsService>.Instance, Portal(mpi), Mapper);
		var vm = new UpdateAddressV2PageViewModel(prefs, Fake<IDialogService>.Create().Service, _navigation.Service, Fake<ICommunicationService>.Create().Service,
			Log<ViewModelBase>(), Fake<IAnalyticsService>.Create().Service, LocalizationManager.Current);
		vm.ApplyQueryAttributes(new Dictionary<string, object> { ["UpdateAddressType"] = "H", ["UpdateAddressAddresses"] = (await prefs.GetMemberCommunicationPreferencesAsync()).Value });
		await vm.InitializeAsync();
		return (vm, prefs);
	}

	[Fact]
	public async Task AnAddressWithABadZipIsRefusedAndAGoodOneIsKept()
	{
		var (vm, prefs) = await HomeAddress(Jane);
		vm.Street.Value = "12 Birch Lane";
		vm.Line2.Value = "Apt 2";
		// A two-digit zip is refused: the page stays open and the backend still has its old first
		// line.
		vm.ZipCode.Value = "12";

		await vm.SubmitCommand.ExecuteAsync(null);
		Assert.DoesNotContain(nameof(INavigationService.PopAsync), _navigation.Calls.Names);
		Assert.NotEqual("12 Birch Lane", (await prefs.GetMemberCommunicationPreferencesAsync()).Value.HomeAddress.Line1);

		// A five-digit zip is accepted; the backend keeps both typed lines, with the untouched
		// third line null.
		vm.ZipCode.Value = "12208";
		await vm.SubmitCommand.ExecuteAsync(null);
		Assert.Contains(nameof(INavigationService.PopAsync), _navigation.Calls.Names);
		var home = (await prefs.GetMemberCommunicationPreferencesAsync()).Value.HomeAddress;
		Assert.Equal(("12 Birch Lane", "Apt 2", null, "12208"), (home.Line1, home.Line2, home.Line3, home.ZipCode));
	}

	[Fact]
	public async Task ACommunicationPreferenceIsKeptOnlyWithAMethodItOffers()
	{
		var prefs = new CommPrefsService(Fake<IAnalyticsService>.Create().Service, NullLogger<CommPrefsService>.Instance, Portal(Jane), Mapper);
		var vm = new CommunicationPreferencesViewModel(Fake<IAnalyticsService>.Create().Service, Family(Jane), Log<CommunicationPreferencesViewModel>(),
			Fake<ICommunicationService>.Create().Service, _navigation.Service, Fake<IDialogService>.Create().Service, LocalizationManager.Current, prefs);
		await vm.InitializeAsync();
		// Reads back from the backend the method kept for the "EOB" preference.
		async Task<string> Kept() => (await prefs.GetMemberCommunicationPreferencesAsync()).Value.TransactionalPreferences.First(p => p.PreferenceKey == "EOB").SelectedMethodOfCommunicationId;
		var eob = vm.Preferences.TransactionalPreferences.First(p => p.PreferenceKey == "EOB");

		// FAX is not a method this preference offers, so the save is refused and the backend keeps
		// EMAIL.
		eob.SelectedMethodOfCommunicationId = "FAX";
		await vm.SaveTransactionalPreferenceCommand.ExecuteAsync(eob);
		Assert.Equal("EMAIL", await Kept());

		// MAIL is offered, so the backend keeps it, and loading is cleared after the save.
		eob.SelectedMethodOfCommunicationId = "MAIL";
		await vm.SaveTransactionalPreferenceCommand.ExecuteAsync(eob);
		Assert.Equal("MAIL", await Kept());
		Assert.False(vm.IsLoading);
	}

	[Fact]
	public async Task SavingSpanishSwitchesTheAppLanguageAndTheBackendKeepsIt()
	{
		var prefs = new CommPrefsService(Fake<IAnalyticsService>.Create().Service, NullLogger<CommPrefsService>.Instance, Portal(Jane), Mapper);
		// LocalizationManager.Current is shared across tests, so its service and culture are
		// swapped here and restored in finally.
		var manager = LocalizationManager.Current;
		var previous = manager.CommPrefsService;
		manager.CommPrefsService = new Lazy<ICommPrefsService>(prefs);
		try
		{
			// Starting from the default culture makes the view model preselect en-US.
			manager.CurrentCulture = LocalizationManager.DefaultCulture;
			var vm = new AppLanguageViewModel(Fake<IAnalyticsService>.Create().Service, Fake<ICommunicationService>.Create().Service, Family(Jane), _navigation.Service,
				Log<AppLanguageViewModel>(), Fake<IDialogService>.Create().Service, manager, prefs, new LocalizationTests.InMemoryPreferences());
			await vm.InitializeAsync();
			Assert.Equal("en-US", vm.SelectedLanguage.Value.Name);

			vm.SelectedLanguage = vm.Languages.First(l => l.Value.Name == "es-US");
			await vm.SaveLanguageCommand.ExecuteAsync(null);

			// Saving switches the app's culture to es-US, and the backend keeps "ES" as the
			// member's language.
			Assert.Equal("es-US", manager.CurrentCulture.Name);
			Assert.Equal("ES", (await prefs.GetMemberCommunicationPreferencesAsync()).Value.FacetsLanguage);
		}
		finally
		{
			manager.CurrentCulture = LocalizationManager.DefaultCulture;
			manager.CommPrefsService = previous;
		}
	}

	[Fact] // the web view reads Cancel when the handler first yields, so a mail link is cancelled before the mail app opens
	public async Task AMailLinkOnTheSignInDetailsPagesIsCancelledBeforeTheMailAppOpens()
	{
		// The launcher's open calls complete 10 ms later, so each handler must yield before
		// launching finishes.
		var (launcher, dialer, signIn) = (DispatchProxy.Create<ILauncher, OpensLater>(), Fake<Microsoft.Maui.ApplicationModel.Communication.IPhoneDialer>.Create().Service,
			Fake<IBradenoAuthenticationService>.Create().Service);
		var v1 = new SignInDetailsViewModel(_navigation.Service, new B2CConstantsModel(), Fake<IWebViewService>.Create().Service, Log<SignInDetailsViewModel>(), launcher,
			dialer, signIn, MainThreadNow.Create(), Fake<IConfigService>.Create().Service, Fake<ICommunicationService>.Create().Service, LocalizationManager.Current);
		var v2 = new SignInDetailsV2ViewModel(_navigation.Service, new B2CConstantsModel(), Fake<IWebViewService>.Create().Service, Log<SignInDetailsV2ViewModel>(), launcher,
			dialer, signIn, MainThreadNow.Create(), Fake<IConfigService>.Create().Service, Fake<ICommunicationService>.Create().Service, LocalizationManager.Current);

		// Both sign-in details view models are held to the same check.
		foreach (var navigating in new Func<WebNavigatingEventArgs, Task>[] { v1.WebViewNavigating, v2.WebViewNavigating })
		{
			var e = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, "mailto:help@example.com");
			var opening = navigating(e);
			// Cancel is read before the returned task is awaited, so the handler must set it
			// synchronously, before its first await; awaiting afterwards shows the launch then
			// finishes without throwing.
			Assert.True(e.Cancel);
			await opening;
		}
	}

	/// <summary>A launcher whose opening completes a moment later.</summary>
	public class OpensLater : DispatchProxy
	{
		/// <summary>
		/// Every launcher call returns a Task&lt;bool&gt; that completes true after 10 ms, whatever
		/// was asked.
		/// </summary>
		protected override object Invoke(MethodInfo method, object[] args) => Task.Delay(10).ContinueWith(_ => true);
	}

	/// <summary>A device that is online.</summary>
	private sealed class Online : Microsoft.Maui.Networking.IConnectivity
	{
		/// <summary>
		/// No connection profiles, internet access always, and a change event whose add and remove
		/// do nothing.
		/// </summary>
		public IEnumerable<Microsoft.Maui.Networking.ConnectionProfile> ConnectionProfiles => [];
		public Microsoft.Maui.Networking.NetworkAccess NetworkAccess => Microsoft.Maui.Networking.NetworkAccess.Internet;
		public event EventHandler<Microsoft.Maui.Networking.ConnectivityChangedEventArgs> ConnectivityChanged { add { } remove { } }
	}

	/// <summary>Signs the requests in as a member: a bearer token whose "patient" claim is the MPI.</summary>
	private sealed class Bearer(string mpi) : DelegatingHandler
	{
		protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
		{
			// A new token is written on every request, carrying only the "patient" claim with the
			// MPI, and replaces any Authorization header already set.
			request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(claims: [new System.Security.Claims.Claim("patient", mpi)])));
			return base.SendAsync(request, cancellationToken);
		}
	}

	/// <summary>The sign-in service with only its current user set.</summary>
	public class SignedInAs : DispatchProxy
	{
		/// <summary>
		/// Set only by Create, right after the proxy is built.
		/// </summary>
		private ILoggedInUser _user;

		public static IBradenoAuthenticationService Create(ILoggedInUser user)
		{
			// DispatchProxy.Create returns the interface, and the generated proxy derives from
			// SignedInAs, so the cast through object reaches the field.
			var service = DispatchProxy.Create<IBradenoAuthenticationService, SignedInAs>();
			((SignedInAs)(object)service)._user = user;
			return service;
		}

		/// <summary>
		/// Matches the getter of CurrentlyLoggedInUser by its compiled name; any other member
		/// returns null.
		/// </summary>
		protected override object Invoke(MethodInfo method, object[] args) => method.Name == "get_CurrentlyLoggedInUser" ? _user : null;
	}

	/// <summary>A main thread that runs the action at once.</summary>
	public class MainThreadNow : DispatchProxy
	{
		public static IMainThreadService Create() => DispatchProxy.Create<IMainThreadService, MainThreadNow>();

		protected override object Invoke(MethodInfo method, object[] args)
		{
			// A Func<Task> argument is run and its task returned as is; any other first argument
			// is cast to Action, so another delegate type throws InvalidCastException.
			if (args[0] is Func<Task> run)
				return run();
			((Action)args[0])();
			// After an Action runs, a method returning Task gets a completed task and any other
			// gets null.
			return method.ReturnType == typeof(Task) ? Task.CompletedTask : null;
		}
	}
}
