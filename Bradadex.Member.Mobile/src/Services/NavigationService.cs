/*
 * Keeps its own record of the shell path for each navigation, then forwards the route to the app
 * shell service without animation. A navigation is dropped when the caller's shell path ends in a
 * different segment than the recorded path. Relative back routes trim the recorded path, absolute
 * routes replace it, and other routes append to the shell's live location.
 */
using Microsoft.Maui.Controls;

namespace Bradadex.Member.Mobile.Services;

public class NavigationService : INavigationService
{
	private readonly IAppShellService shell;

	public NavigationService(IAppShellService appShellService)
	{
		this.shell = appShellService;
	}

	public string? CurrentPath { get; private set; }

	public Task GoToAsync(string route, IDictionary<string, object?>? routeParameters = null, string? currentShellPath = null)
	{
		// Example: with a recorded path of //home/details and a caller path of //home/list, the
		// last segments differ, so nothing navigates and a completed task is returned.
		if (!string.IsNullOrEmpty(this.CurrentPath) &&
			!string.IsNullOrEmpty(currentShellPath) &&
			!string.Equals(
				this.GetLastSegment(this.CurrentPath),
				this.GetLastSegment(currentShellPath),
				StringComparison.OrdinalIgnoreCase))
		{
			return Task.CompletedTask;
		}

		if (route.StartsWith("..", StringComparison.Ordinal) && !string.IsNullOrEmpty(this.CurrentPath))
		{
			// For ../../edit the count is 2, so two trailing segments are removed and edit is
			// appended, turning //a/b/c into //a/edit.
			var backNavigationCount = route.Split('/').Count(x => x == "..");
			for (var i = 0; i < backNavigationCount; i++)
			{
				var index = this.CurrentPath.LastIndexOf('/');
				if (index >= 0)
				{
					this.CurrentPath = this.CurrentPath[..index];
				}
			}

			foreach (var segment in route.Split('/').Where(x => x != ".." && x.Length > 0))
			{
				this.CurrentPath = $"{this.CurrentPath}/{segment}";
			}
		}
		else if (route.StartsWith("//", StringComparison.Ordinal))
		{		
			this.CurrentPath = route;
		}
		else
		{
			var locationString = this.shell.GetShellLocationString();
			this.CurrentPath = $"{locationString}/{route}";
		}

		var state = new ShellNavigationState(route);
		return routeParameters == null ? this.shell.GoToAsync(state, false) : this.shell.GoToAsync(state, false, routeParameters);
	}

	public Task PopAsync(IDictionary<string, object?>? routeParameters = null)
		=> routeParameters == null ? GoToAsync("..") : GoToAsync("..", routeParameters);
	
	private string GetLastSegment(string? path) => path?.Split('/', StringSplitOptions.RemoveEmptyEntries).LastOrDefault() ?? string.Empty;
}
