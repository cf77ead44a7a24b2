// The host stand-in for the phone's platform: the Essentials implementations the app resolves. The phone's
// platform sets them; here they go in through the Essentials classes' internal SetDefault/SetCurrent (the
// device's business, so the reflection stays here). Preferences and secure storage are kept in memory for the
// run (the push service's token written in them at the first start), the network is online until the person
// takes the phone off it, files live in a temp folder, what the app asks the phone to open is printed, and the
// file and photo pickers pick the file the person names.
using System.Reflection;
using System.Reflection.Emit;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.Communication;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Media;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Storage;

namespace Bradadex.Host;

public static class DeviceEssentials
{
	/// <summary>The file the person picks in the next file or photo picker the app opens (`pick <file>`); with none, the picker is cancelled.</summary>
	public static string PickedFile { get; set; }

	private static DeviceNetwork _network;

	/// <summary>Takes the phone off the network or puts it back (`offline`/`online`); the app hears of it as a phone tells it.</summary>
	public static void SetOnline(bool online) => _network.Set(online);

	/// <summary>Sets every Essentials default the app resolves; the browser is the device's own (stubs/Device).</summary>
	public static void Install(DeviceDispatcher dispatcher, IBrowser browser, Assembly app, TextWriter output)
	{
		var appInfo = new HostAppInfo(app, output);
		Set(typeof(Preferences), "SetDefault", new MemoryPreferences());
		Set(typeof(SecureStorage), "SetDefault", new MemorySecureStorage(output));
		Set(typeof(Connectivity), "SetCurrent", _network = new DeviceNetwork());
		Set(typeof(DeviceInfo), "SetCurrent", new HostDeviceInfo());
		Set(typeof(DeviceDisplay), "SetCurrent", new HostDeviceDisplay());
		Set(typeof(AppInfo), "SetCurrent", appInfo);
		Set(typeof(FileSystem), "SetCurrent", new TempFileSystem());
		// Null makes VersionTracking.Default build Essentials' own tracker over the preferences and app info above.
		Set(typeof(VersionTracking), "SetDefault", null);
		var opener = new Opener(output);
		Set(typeof(Browser), "SetDefault", browser);
		Set(typeof(Launcher), "SetDefault", opener);
		Set(typeof(PhoneDialer), "SetDefault", opener);
		Set(typeof(Email), "SetDefault", opener);
		Set(typeof(Sms), "SetDefault", opener);
		Set(typeof(Share), "SetDefault", opener);
		Set(typeof(FilePicker), "SetDefault", new Picker());
		Set(typeof(MediaPicker), "SetDefault", new Picker());
		typeof(MainThread).GetMethod("SetCustomImplementation", BindingFlags.Static | BindingFlags.NonPublic)!
			.Invoke(null, [(Func<bool>)(() => !dispatcher.IsDispatchRequired), (Action<Action>)(a => dispatcher.Dispatch(a))]);
	}

	private static void Set(Type essential, string method, object implementation) =>
		essential.GetMethod(method, BindingFlags.Static | BindingFlags.NonPublic)!.Invoke(null, [implementation]);

	private sealed class MemoryPreferences : IPreferences
	{
		private readonly Dictionary<(string, string), object> _values = new();

		public bool ContainsKey(string key, string sharedName = null) { lock (_values) return _values.ContainsKey((sharedName, key)); }
		public void Remove(string key, string sharedName = null) { lock (_values) _values.Remove((sharedName, key)); }
		public void Clear(string sharedName = null) { lock (_values) foreach (var k in _values.Keys.Where(k => k.Item1 == sharedName).ToList()) _values.Remove(k); }
		public void Set<T>(string key, T value, string sharedName = null) { lock (_values) _values[(sharedName, key)] = value; }

		public T Get<T>(string key, T defaultValue, string sharedName = null)
		{
			lock (_values)
				return _values.TryGetValue((sharedName, key), out var value) && value is T t ? t : defaultValue;
		}
	}

	private sealed class MemorySecureStorage : ISecureStorage
	{
		private readonly Dictionary<string, string> _values;

		// At the phone's first start its push service registers it and writes the token and installation the app reads.
		public MemorySecureStorage(TextWriter output)
		{
			_values = new() { ["DeviceToken"] = $"device-token-{Guid.NewGuid():N}", ["InstallationId"] = Guid.NewGuid().ToString() };
			output.WriteLine($"[push] device token {_values["DeviceToken"]}");
		}

		public Task<string> GetAsync(string key) { lock (_values) return Task.FromResult(_values.GetValueOrDefault(key)); }
		public Task SetAsync(string key, string value) { lock (_values) _values[key] = value; return Task.CompletedTask; }
		public bool Remove(string key) { lock (_values) return _values.Remove(key); }
		public void RemoveAll() { lock (_values) _values.Clear(); }
	}

	private sealed class DeviceNetwork : IConnectivity
	{
		private bool _online = true;

		public IEnumerable<ConnectionProfile> ConnectionProfiles => _online ? [ConnectionProfile.WiFi] : [];
		public NetworkAccess NetworkAccess => _online ? NetworkAccess.Internet : NetworkAccess.None;
		public event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;

		public void Set(bool online)
		{
			if (online == _online)
				return;
			_online = online;
			ConnectivityChanged?.Invoke(this, new ConnectivityChangedEventArgs(NetworkAccess, ConnectionProfiles));
		}
	}

	private sealed class HostDeviceInfo : IDeviceInfo
	{
		public string Model => "Host";
		public string Manufacturer => "Bradadex";
		public string Name => Environment.MachineName;
		public string VersionString => "14";
		public Version Version => new(14, 0);
		public DevicePlatform Platform => DevicePlatform.Android;
		public DeviceIdiom Idiom => DeviceIdiom.Phone;
		public DeviceType DeviceType => DeviceType.Virtual;
	}

	private sealed class HostDeviceDisplay : IDeviceDisplay
	{
		public bool KeepScreenOn { get; set; }
		public DisplayInfo MainDisplayInfo => new(1080, 2400, 2.75, DisplayOrientation.Portrait, DisplayRotation.Rotation0, 60);
		public event EventHandler<DisplayInfoChangedEventArgs> MainDisplayInfoChanged { add { } remove { } }
	}

	private sealed class HostAppInfo(Assembly app, TextWriter output) : IAppInfo
	{
		public string PackageName => app.GetName().Name;
		public string Name => app.GetName().Name;
		public string VersionString => Version.ToString(3);
		public Version Version => app.GetName().Version ?? new Version(1, 0, 0);
		public string BuildString => Version.Revision.ToString();
		public void ShowSettingsUI() => output.WriteLine("[settings] app settings");
		public AppTheme RequestedTheme => AppTheme.Light;
		public AppPackagingModel PackagingModel => AppPackagingModel.Packaged;
		public LayoutDirection RequestedLayoutDirection => LayoutDirection.LeftToRight;
	}

	private sealed class TempFileSystem : IFileSystem
	{
		private readonly string _root = Directory.CreateTempSubdirectory("bradadex-device-").FullName;

		// The phone's documents folder (Environment's MyDocuments), which this machine's home may lack.
		public TempFileSystem() => Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", Directory.CreateDirectory(Path.Combine(_root, "documents")).FullName);

		public string CacheDirectory => Directory.CreateDirectory(Path.Combine(_root, "cache")).FullName;
		public string AppDataDirectory => Directory.CreateDirectory(Path.Combine(_root, "files")).FullName;
		public Task<Stream> OpenAppPackageFileAsync(string filename) => Task.FromResult<Stream>(File.OpenRead(Path.Combine(AppContext.BaseDirectory, filename)));
		public Task<bool> AppPackageFileExistsAsync(string filename) => Task.FromResult(File.Exists(Path.Combine(AppContext.BaseDirectory, filename)));
	}

	/// <summary>The phone's file and photo pickers: each gives the file the person named, once. The host has no camera.</summary>
	private sealed class Picker : IFilePicker, IMediaPicker
	{
		// Essentials reads a picked file through its platform's code, which this build lacks (FileBase's internal
		// PlatformOpenReadAsync throws): a picked file is of a type made here that reads it from its path, as the
		// platform's file does.
		private static readonly Func<string, FileResult> PickedFileOf = MakePickedFile();

		private static Task<FileResult> Pick()
		{
			var path = PickedFile;
			PickedFile = null;
			return Task.FromResult(path == null ? null : PickedFileOf(path));
		}

		private static async Task<List<FileResult>> PickMany() => await Pick() is { } file ? [file] : [];

		public Task<FileResult> PickAsync(PickOptions options = null) => Pick();
		public async Task<IEnumerable<FileResult>> PickMultipleAsync(PickOptions options = null) => await PickMany();
		public bool IsCaptureSupported => false;
		public Task<FileResult> PickPhotoAsync(MediaPickerOptions options = null) => Pick();
		public Task<List<FileResult>> PickPhotosAsync(MediaPickerOptions options = null) => PickMany();
		public Task<FileResult> PickVideoAsync(MediaPickerOptions options = null) => Pick();
		public Task<List<FileResult>> PickVideosAsync(MediaPickerOptions options = null) => PickMany();
		public Task<FileResult> CapturePhotoAsync(MediaPickerOptions options = null) => throw new FeatureNotSupportedException("the host has no camera");
		public Task<FileResult> CaptureVideoAsync(MediaPickerOptions options = null) => throw new FeatureNotSupportedException("the host has no camera");

		private static Task<Stream> OpenRead(FileBase file) => Task.FromResult<Stream>(File.OpenRead(file.FullPath));

		// class PickedFile(string path) : FileResult(path) { override PlatformOpenReadAsync() => OpenRead(this); }
		private static Func<string, FileResult> MakePickedFile()
		{
			var assembly = AssemblyBuilder.DefineDynamicAssembly(new AssemblyName("DevicePickedFile"), AssemblyBuilderAccess.Run);
			foreach (var reached in new[] { typeof(FileBase), typeof(Picker) })
				assembly.SetCustomAttribute(new CustomAttributeBuilder(typeof(System.Runtime.CompilerServices.IgnoresAccessChecksToAttribute).GetConstructor([typeof(string)])!, [reached.Assembly.GetName().Name]));
			var type = assembly.DefineDynamicModule("DevicePickedFile").DefineType("PickedFile", TypeAttributes.Public | TypeAttributes.Sealed, typeof(FileResult));
			var il = type.DefineConstructor(MethodAttributes.Public, CallingConventions.Standard, [typeof(string)]).GetILGenerator();
			il.Emit(OpCodes.Ldarg_0);
			il.Emit(OpCodes.Ldarg_1);
			il.Emit(OpCodes.Call, typeof(FileResult).GetConstructor([typeof(string)])!);
			il.Emit(OpCodes.Ret);
			var platform = typeof(FileBase).GetMethod("PlatformOpenReadAsync", BindingFlags.Instance | BindingFlags.NonPublic)!;
			var open = type.DefineMethod(platform.Name, MethodAttributes.Assembly | MethodAttributes.Virtual | MethodAttributes.HideBySig, typeof(Task<Stream>), System.Type.EmptyTypes);
			il = open.GetILGenerator();
			il.Emit(OpCodes.Ldarg_0);
			il.Emit(OpCodes.Call, typeof(Picker).GetMethod(nameof(OpenRead), BindingFlags.Static | BindingFlags.NonPublic)!);
			il.Emit(OpCodes.Ret);
			type.DefineMethodOverride(open, platform);
			var made = type.CreateType();
			return path => (FileResult)Activator.CreateInstance(made, path);
		}
	}

	/// <summary>The apps the phone would open (launcher, dialer, e-mail, SMS, share sheet): each prints what it was given.</summary>
	private sealed class Opener(TextWriter output) : ILauncher, IPhoneDialer, IEmail, ISms, IShare
	{
		private Task<bool> Print(string what, string text) { output.WriteLine($"[{what}] {text}"); return Task.FromResult(true); }

		public Task<bool> CanOpenAsync(Uri uri) => Task.FromResult(true);
		public Task<bool> OpenAsync(Uri uri) => Print("launcher", uri.ToString());
		public Task<bool> OpenAsync(OpenFileRequest request) => Print("launcher", $"{request.Title} {request.File?.FullPath}".Trim());
		public Task<bool> TryOpenAsync(Uri uri) => OpenAsync(uri);
		public bool IsSupported => true;
		public void Open(string number) => Print("dialer", number);
		public bool IsComposeSupported => true;
		public Task ComposeAsync(EmailMessage message) => Print("email", $"to {string.Join(", ", message?.To ?? [])}: {message?.Subject} {message?.Body}".Trim());
		public Task ComposeAsync(SmsMessage message) => Print("sms", $"to {string.Join(", ", message?.Recipients ?? [])}: {message?.Body}".Trim());
		public Task RequestAsync(ShareTextRequest request) => Print("share", $"{request.Title} {request.Text} {request.Uri}".Trim());
		public Task RequestAsync(ShareFileRequest request) => Print("share", $"{request.Title} {request.File?.FullPath}".Trim());
		public Task RequestAsync(ShareMultipleFilesRequest request) => Print("share", $"{request.Title} {string.Join(", ", request.Files?.Select(f => f.FullPath) ?? [])}".Trim());
	}
}
