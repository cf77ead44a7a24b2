// Stands in for Sentry.Maui's SentryMauiOptions and MauiAppBuilder.UseSentry: the options are handed on to the
// served Sentry package's SentrySdk.Init. With no DSN (set here, or SENTRY_DSN in the environment) Sentry stays disabled.
using Microsoft.Maui.Hosting;

namespace Sentry.Maui;

/// <summary>Sentry's options as a MAUI app sets them.</summary>
public class SentryMauiOptions : SentryOptions
{
}

public static class SentryMauiAppBuilderExtensions
{
	/// <summary>Starts Sentry with the options the app sets.</summary>
	public static MauiAppBuilder UseSentry(this MauiAppBuilder builder, Action<SentryMauiOptions> configureOptions)
	{
		var options = new SentryMauiOptions();
		configureOptions(options);
		// Sentry throws on a missing DSN; an empty one is its way of staying off.
		options.Dsn ??= Environment.GetEnvironmentVariable("SENTRY_DSN") ?? string.Empty;
		SentrySdk.Init(options);
		return builder;
	}
}
