// Stand-in for the CommunityToolkit.Maui package (not served here): registration of a view with its view model
// (both transient; as in the package, the view sets its own BindingContext), optionally as a Shell route (the
// page gets the view model as BindingContext unless it set its own).
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace CommunityToolkit.Maui;

public static class ServiceCollectionExtensions
{
	public static IServiceCollection AddTransient<TView, TViewModel>(this IServiceCollection services)
		where TView : BindableObject
		where TViewModel : class
	{
		services.AddTransient<TViewModel>();
		services.AddTransient<TView>();
		return services;
	}

	public static IServiceCollection AddTransientWithShellRoute<TPage, TViewModel>(this IServiceCollection services, string route)
		where TPage : Page
		where TViewModel : class
	{
		services.AddTransient<TViewModel>();
		services.AddTransient(CreateView<TPage, TViewModel>);
		Routing.RegisterRoute(route, new ServiceRouteFactory<TPage>());
		return services;
	}

	// The view model is resolved once: a view whose constructor asks for it gets that same instance, and a view
	// that did not set its own BindingContext gets it as BindingContext.
	static TView CreateView<TView, TViewModel>(IServiceProvider services)
		where TView : BindableObject
		where TViewModel : class
	{
		var viewModel = services.GetRequiredService<TViewModel>();
		var takesViewModel = typeof(TView).GetConstructors()
			.Any(c => c.GetParameters().Any(p => p.ParameterType.IsAssignableFrom(typeof(TViewModel))));
		var view = takesViewModel
			? ActivatorUtilities.CreateInstance<TView>(services, viewModel)
			: ActivatorUtilities.CreateInstance<TView>(services);
		view.BindingContext ??= viewModel;
		return view;
	}

	// Shell creates a routed page through this factory, from the services it passes or else the app's. Two
	// factories for one page type are equal, so registering the same route again (a second app build) is allowed.
	sealed class ServiceRouteFactory<TPage> : RouteFactory where TPage : Page
	{
		public override Element GetOrCreate() => GetOrCreate(null!);

		public override Element GetOrCreate(IServiceProvider services) =>
			(services ?? IPlatformApplication.Current?.Services
				?? throw new InvalidOperationException($"No service provider to create {typeof(TPage).Name} from."))
			.GetRequiredService<TPage>();

		public override bool Equals(object? obj) => obj is ServiceRouteFactory<TPage>;

		public override int GetHashCode() => typeof(TPage).GetHashCode();
	}
}
