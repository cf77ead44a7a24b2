// Stand-in for the CommunityToolkit.Maui package (not served here): LazyView, a ContentView whose view is only
// created when LoadViewAsync is called.
using Microsoft.Maui.Controls;

namespace CommunityToolkit.Maui.Views;

public class LazyView<TView> : ContentView where TView : View, new()
{
	public bool HasLazyViewLoaded { get; protected set; }

	public virtual ValueTask LoadViewAsync(CancellationToken token = default)
	{
		token.ThrowIfCancellationRequested();
		Content = new TView();
		HasLazyViewLoaded = true;
		return ValueTask.CompletedTask;
	}
}
