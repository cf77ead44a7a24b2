using System.Collections.ObjectModel;
using Bradadex.Member.Mobile.Extensions;
using Bradadex.Member.Mobile.Services.Permission.Notification;
using Microsoft.Maui.ApplicationModel;
using static Microsoft.Maui.ApplicationModel.Permissions;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Storage;

namespace Bradadex.Member.Mobile.Services;

public class PermissionService : IPermissionService
{
	private const string PermissionServicePermissionPromptedOnKeyFormat = "PermissionServicePermissionPromptedOnKey.{0}";
	/// <summary>
	/// Zero means permissions without an entry can be prompted again at any time.
	/// </summary>
	private static readonly TimeSpan DefaultPermissionPromptCoolDownPeriod = TimeSpan.Zero;

	private readonly ReadOnlyDictionary<Type, TimeSpan> _permissionPromptCoolDownPeriod;
	private readonly IPreferences _preferences;
	private readonly IDeviceInfo _deviceInfo;
	private readonly IAppInfo _appInfo;

	public PermissionService(IPreferences preferences, IDeviceInfo deviceInfo, IAppInfo appInfo)
	{
		this._preferences = preferences;
		this._deviceInfo = deviceInfo;
		this._appInfo = appInfo;
		
		// Notification prompts wait a day after the last prompt.
		this._permissionPromptCoolDownPeriod = new ReadOnlyDictionary<Type, TimeSpan>(new Dictionary<Type, TimeSpan>
		{
			{ typeof(NotificationPermission), TimeSpan.FromDays(1) }
		});
	}
	
	public async Task<bool> IsGrantedAsync<TPermission>() where TPermission : BasePermission, new()
	{
		var currentStatus = await Permissions.CheckStatusAsync<TPermission>();
		return IsGranted(currentStatus);
	}

	public async Task<bool> ShouldRequestAsync<TPermission>() where TPermission : BasePermission, new()
	{
		var currentStatus = await Permissions.CheckStatusAsync<TPermission>();
		// True only when not granted and the cool-down has passed.
		return !IsGranted(currentStatus) && ShouldPromptForPermission<TPermission>();
	}

	public async Task<bool> RequestAsync<TPermission>() where TPermission : BasePermission, new()
		=> await RequestWithPrimerAsync<TPermission>(() => Task.FromResult(true));

	public async Task<bool> RequestWithPrimerAsync<TPermission>(Func<Task<bool>> primer) where TPermission : BasePermission, new()
	{
		var currentStatus = await Permissions.CheckStatusAsync<TPermission>();
		if (IsGranted(currentStatus))
		{
			return true;
		}
		
		// The request has already been shown in a rational in the recent history, so we won't show it again now.
		if (!ShouldPromptForPermission<TPermission>())
		{
			return false;
		}

		// Take note that we have prompted for this permission.
		PromptedForPermission<TPermission>();
			
		// Event the rational, but no permission has been granted just yet
		var shouldRequestPermission = await primer();
		if (shouldRequestPermission == false)
		{
			return false;
		}
		
		if (this._deviceInfo.Platform == DevicePlatform.Android)
		{
			return await RequestAsync_Android<TPermission>();
		}
		
		// Any platform other than Android and iOS gets false.
		return this._deviceInfo.Platform == DevicePlatform.iOS && await RequestAsync_iOS<TPermission>();
	}

	private async Task<bool> RequestAsync_Android<TPermission>() where TPermission : BasePermission, new()
	{
		var currentStatus = await Permissions.CheckStatusAsync<TPermission>();
		if (IsGranted(currentStatus))
		{
			return true;
		}

		// Request the permission from the user
		var requestTask = Permissions.RequestAsync<TPermission>();
			
		// IMPORTANT
		// On Android, the Permissions.RequestAsync will result in a power cycle if the permission "has never been requested",
		// resulting in RequestTask being faulted as the activity its running on is destroyed during the power cycle. As
		// of June 2022 there is an open bug for this ->
		// https://developercommunity.visualstudio.com/t/power-recycle-when-calling-xamarinessentialsp/1618256
		//
		// This is most likely due to Xamarin.AndroidX.AppCompat/AndroidX using RequestPermissions to synchronously request
		// permission.
		//
		// TL;DR for workaround - If the RequestTask is running, we can wait on it, otherwise we must assume it has faulted.
		var didTimeout = await Task.WhenAny(requestTask, Task.Delay(250)) != requestTask;
		// Still pending after 250 ms means the system dialog is showing, so its result is awaited;
		// finishing sooner is taken as a fault or instant denial and falls back to settings.
		if (didTimeout)
		{
			currentStatus = await requestTask;
			return IsGranted(currentStatus);
		}

		return await IsGrantedViaSettingAsync<TPermission>();
	}

	private async Task<bool> RequestAsync_iOS<TPermission>() where TPermission : BasePermission, new()
	{
		var currentStatus = await Permissions.CheckStatusAsync<TPermission>();
		switch (currentStatus)
		{
			// iOS means this has never been ran before, go ahead and request
			case PermissionStatus.Unknown:
				var newStatus = await Permissions.RequestAsync<TPermission>();
				return IsGranted(newStatus);
			
			// All good!
			case PermissionStatus.Granted:
				return true;
			
			// Historically, Apple has ways of preventing us from requesting the permission twice, so always attempt to
			// go to the settings page if we are here with the other statuses
			default:
				return await IsGrantedViaSettingAsync<TPermission>();
		}
	}

	private bool IsGranted(PermissionStatus permissionStatus)
		=> permissionStatus == PermissionStatus.Granted ||
		   (permissionStatus == PermissionStatus.Restricted && this._deviceInfo.Platform == DevicePlatform.Android);
	
	private async Task<bool> IsGrantedViaSettingAsync<TPermission>() where TPermission : BasePermission, new()
	{
		_appInfo.ShowSettingsUI();
		// Blocks until the app resumes from settings, then re-checks the status.
		await Application.Current!.WaitForApplicationResumeAsync(CancellationToken.None);
		return await IsGrantedAsync<TPermission>();
	}
	
	private bool ShouldPromptForPermission<TPermission>() where TPermission : BasePermission, new()
	{
		// A missing key reads as MinValue, so the first check always allows a prompt.
		var permissionPromptedOn = this._preferences.Get(GetPreferencesKey<TPermission>(), DateTimeOffset.MinValue);
		var promptCoolDownPeriod = this._permissionPromptCoolDownPeriod.GetValueOrDefault(typeof(TPermission), DefaultPermissionPromptCoolDownPeriod);
		return permissionPromptedOn + promptCoolDownPeriod <= DateTimeOffset.Now;
	}

	private void PromptedForPermission<TPermission>() where TPermission : BasePermission, new()
		=> this._preferences.Set(GetPreferencesKey<TPermission>(), DateTimeOffset.Now);

	private string GetPreferencesKey<TPermission>() where TPermission : BasePermission, new()
		=> string.Format(PermissionServicePermissionPromptedOnKeyFormat, typeof(TPermission).Name);
}
