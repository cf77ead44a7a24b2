// Stand-in for the CommunityToolkit.Maui package (not served here): UseMauiCommunityToolkit, which registers
// the toolkit's services (IPopupService) with the app.
using CommunityToolkit.Maui.Core;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Hosting;

namespace CommunityToolkit.Maui;

public static class AppBuilderExtensions
{
	public static MauiAppBuilder UseMauiCommunityToolkit(this MauiAppBuilder builder)
	{
		builder.Services.AddSingleton<IPopupService, PopupService>();
		return builder;
	}
}

sealed class PopupService : IPopupService
{
}
