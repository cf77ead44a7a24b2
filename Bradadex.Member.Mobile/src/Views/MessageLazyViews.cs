using Microsoft.Extensions.DependencyInjection;
using Bradadex.Member.Mobile.Controls;

namespace Bradadex.Member.Mobile.Views;

// The inbox and archive tabs of the messages page: each builds its view from the container when its tab is first selected.
public class InboxLazyView(IServiceProvider s) : BaseLazyView<ContentView>(s.GetRequiredService<InboxView>);
public class ArchiveLazyView(IServiceProvider s) : BaseLazyView<ContentView>(s.GetRequiredService<ArchiveView>);
