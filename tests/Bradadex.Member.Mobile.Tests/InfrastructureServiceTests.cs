/*
 * Tests infrastructure services with hand-made doubles. BackgroundService's session timeouts run
 * on a settable clock, in-memory preferences and a real messenger. AppStoreServices' launch order
 * is checked against a recording launcher, and NavigationService's path bookkeeping against a
 * recording shell. Fake<T> is the recording DispatchProxy that the other test classes import
 * through using static. Each test arranges its doubles, drives the service through messages or
 * calls, and then inspects state and recorded calls.
 */
using System.Reflection;
using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.Models.Config;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Authentication;
using Bradadex.Member.Mobile.Services.Dialogs;
using Bradadex.Services.MemberPortalApi;
using Microsoft.Maui.Storage;

namespace Bradadex.Member.Mobile.Tests;

/// <summary>BackgroundService's session limits on a fake clock, and NavigationService's path tracking.</summary>
public class InfrastructureServiceTests
{
	/// <summary>
	/// With a 15-minute idle limit and a 60-minute cap, the row (50, 45) is 5 minutes idle and 50
	/// minutes in, so the session stays active. The rows with no activity time time out at 16 but
	/// not at 10, which means idle time is then measured from the session start.
	/// </summary>
	[Theory]
	[InlineData(10, null, false)]
	[InlineData(16, null, true)]  // idle past the 15-minute inactivity limit
	[InlineData(50, 45, false)]
	[InlineData(61, 55, true)]    // active, but past the 60-minute session cap
	public void ReturningToForegroundEndsTheSessionOnlyPastALimit(int minutesLater, int? activityAtMinute, bool timedOut)
	{
		// A fixed UTC start makes every minute offset below exact.
		var start = new DateTime(2026, 1, 5, 9, 0, 0, DateTimeKind.Utc);
		var clock = new Clock { UtcNow = start };
		var preferences = new MemoryPreferences();
		var messenger = new MessengerWrapper();
		// Create returns both the proxy, which is given to the service, and its call record, which
		// the asserts read.
		var (auth, authCalls) = Fake<IBradenoAuthenticationService>.Create();
		var (navigation, navigationCalls) = Fake<INavigationService>.Create();
		// Only the two timeout values decide the outcomes above; the tick and heartbeat intervals
		// are set to an hour each.
		var settings = new BackgroundServiceSettings { SessionActivityTimeoutMinutes = 15, SessionTimeoutMinutes = 60, TickIntervalSeconds = 3600, HealthCheckHeartbeatSeconds = 3600 };
		// The portal factory throws if its value is ever taken.
		var service = new BackgroundService(Fake<IAnalyticsService>.Create().Service, Fake<IAppWindowService>.Create().Service, auth, settings, clock,
			new Lazy<IMemberPortalClient>(() => throw new InvalidOperationException()), Fake<IMainThreadService>.Create().Service, messenger, navigation,
			preferences, Fake<IDialogService>.Create().Service, Fake<ITestableLogger<BackgroundService>>.Create().Service);

		// The session starts before the activity stamp is written, so the stamp set below is the
		// one in place when the session is checked.
		service.StartSession();
		if (activityAtMinute is int minute)
			preferences.Set("UserSessionActivityTimestamp", start.AddMinutes(minute));
		// The order is needed: going to the background, then advancing the clock, then returning
		// to the foreground makes the elapsed time exactly minutesLater when the check runs on
		// return.
		messenger.Send(new AppWindowStateChangedMessage(AppWindowState.Background));
		clock.UtcNow = start.AddMinutes(minutesLater);
		messenger.Send(new AppWindowStateChangedMessage(AppWindowState.Foreground));

		// A timeout must show in three ways together: the session is inactive, sign-out was
		// called, and navigation went to the login route.
		Assert.Equal(!timedOut, service.IsSessionActive);
		Assert.Equal(timedOut, authCalls.Names.Contains(nameof(IBradenoAuthenticationService.SignOutAsync)));
		Assert.Equal(timedOut, navigationCalls.Calls.Any(c => (string)c.Args[0] == "///LoginPage"));
		// Stops the session this test started.
		service.StopSession();
	}

	[Theory] // an affiliate app is tried by its scheme first; the app's own entry (no scheme) goes to its store page
	[InlineData("myhealthspend", "myhealthspend://")]
	[InlineData(null, "https://play.google.com/store/apps/details?id=com.example.app")]
	public async Task StoreEntryOpensTheAppOrItsStorePage(string scheme, string firstOpened)
	{
		// The fake's TryOpenAsync yields a completed false, so every attempt reports failure; the
		// test reads only the first TryOpenAsync call.
		var (launcher, launches) = Fake<ILauncher>.Create();
		var service = new AppStoreServices(Fake<IDeviceInfo>.Create().Service, launcher, Fake<ITestableLogger<AppStoreServices>>.Create().Service);

		await service.OpenAppAsync(new AffiliateApp { Name = "App", AppUrlScheme = scheme, GooglePlayId = "com.example.app" });

		// StartsWith allows anything after the expected prefix. ToString covers the argument
		// whether it was passed as a string or a Uri.
		Assert.StartsWith(firstOpened, launches.Calls.First(c => c.Name == nameof(ILauncher.TryOpenAsync)).Args[0].ToString());
	}

	[Fact]
	public async Task NavigationFromAStalePageIsDroppedAndBackTrimsThePath()
	{
		var (shell, shellCalls) = Fake<IAppShellService>.Create();
		var navigation = new NavigationService(shell);

		// An absolute route sets CurrentPath and reaches the shell once.
		await navigation.GoToAsync("//Dashboard/Claims");
		// The caller's shell path differs from the recorded path, so the navigation is dropped:
		// CurrentPath is unchanged and the shell still has only the first call.
		await navigation.GoToAsync("ClaimDetail", currentShellPath: "//Dashboard/Messages");
		Assert.Equal("//Dashboard/Claims", navigation.CurrentPath);
		Assert.Single(shellCalls.Names);

		// ".." removes the last segment, so "//Dashboard/Claims" becomes "//Dashboard".
		await navigation.GoToAsync("..", currentShellPath: "//Dashboard/Claims");
		Assert.Equal("//Dashboard", navigation.CurrentPath);

		await navigation.GoToAsync("//Dashboard/Messages/NewMessage");
		// A relative route after ".." replaces the last segment: "//Dashboard/Messages/NewMessage"
		// becomes "//Dashboard/Messages/MessageThreadPage".
		await navigation.GoToAsync("../MessageThreadPage", currentShellPath: "//Dashboard/Messages/NewMessage");
		Assert.Equal("//Dashboard/Messages/MessageThreadPage", navigation.CurrentPath);
	}

	private sealed class Clock : IDateTimeWrapper
	{
		public DateTime UtcNow { get; set; }
		/// <summary>
		/// Local time is the same value as UTC, so code that reads either one sees the offsets the
		/// test sets.
		/// </summary>
		public DateTime Now => UtcNow;
	}

	/// <summary>
	/// One dictionary serves every sharedName, so values written under any shared name are visible
	/// under all of them.
	/// </summary>
	private sealed class MemoryPreferences : IPreferences
	{
		private readonly Dictionary<string, object> _values = new();
		public bool ContainsKey(string key, string sharedName = null) => _values.ContainsKey(key);
		public void Remove(string key, string sharedName = null) => _values.Remove(key);
		public void Clear(string sharedName = null) => _values.Clear();
		public void Set<T>(string key, T value, string sharedName = null) => _values[key] = value;
		/// <summary>
		/// Stored values are returned by cast, so reading a key with a different type than it was
		/// written with throws InvalidCastException.
		/// </summary>
		public T Get<T>(string key, T defaultValue, string sharedName = null) => _values.TryGetValue(key, out var value) ? (T)value : defaultValue;
	}

	/// <summary>Records every call; runs a Func&lt;Task&gt; argument (main thread, foreground) and returns defaults otherwise.</summary>
	public class Fake<T> : DispatchProxy where T : class
	{
		/// <summary>
		/// Calls are recorded in order, including property accessors, which appear under their
		/// accessor names such as get_X.
		/// </summary>
		public List<(string Name, object[] Args)> Calls { get; } = new();
		public IEnumerable<string> Names => Calls.Select(c => c.Name);

		public static (T Service, Fake<T> Fake) Create()
		{
			// DispatchProxy.Create returns an object that is both T and Fake<T>. The cast through
			// object gives access to the recorder behind the same instance.
			var service = DispatchProxy.Create<T, Fake<T>>();
			return (service, (Fake<T>)(object)service);
		}

		protected override object Invoke(MethodInfo method, object[] args)
		{
			Calls.Add((method.Name, args));
			// When the first argument is a Func<Task>, it is run and its task returned, so work
			// passed to a faked dispatcher still executes.
			if (args?.FirstOrDefault() is Func<Task> run)
				return run();
			var type = method.ReturnType;
			if (type == typeof(Task))
				return Task.CompletedTask;
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Task<>))
				return typeof(Task).GetMethod(nameof(Task.FromResult))!.MakeGenericMethod(type.GetGenericArguments()[0]).Invoke(null, [DefaultOf(type.GetGenericArguments()[0])]);
			return DefaultOf(type);
		}

		/// <summary>
		/// Value types get a new instance, such as 0 or false. Void is excluded because reflection
		/// reports it as a value type that can't be created. Reference types get null.
		/// </summary>
		private static object DefaultOf(Type type) => type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
	}
}
