/*
 * Each class passes the method group GetRequiredService<T> as a delegate, not a resolved view, so
 * the container is asked only when BaseLazyView invokes it. Whether each call yields a new view or
 * a shared one depends on how the view type is registered.
 */
using Microsoft.Extensions.DependencyInjection;
using Bradadex.Member.Mobile.Controls;

namespace Bradadex.Member.Mobile.Views;

// The dashboard tabs: each builds its view from the container when its tab is first selected.
public class HomeLazyView(IServiceProvider s) : BaseLazyView<ContentView>(s.GetRequiredService<HomeView>);
/// <summary>
/// GetRequiredService throws if the view type was never registered, and that throw happens when the
/// tab first loads, not at startup.
/// </summary>
public class MedicalLazyView(IServiceProvider s) : BaseLazyView<ContentView>(s.GetRequiredService<MedicalView>);
public class DentalLazyView(IServiceProvider s) : BaseLazyView<ContentView>(s.GetRequiredService<DentalView>);
public class VisionLazyView(IServiceProvider s) : BaseLazyView<ContentView>(s.GetRequiredService<VisionView>);
public class PharmacyLazyView(IServiceProvider s) : BaseLazyView<ContentView>(s.GetRequiredService<PharmacyView>);
public class WellBeingLazyView(IServiceProvider s) : BaseLazyView<ContentView>(s.GetRequiredService<WellBeingView>);
public class WellBeingMedicareLazyView(IServiceProvider s) : BaseLazyView<ContentView>(s.GetRequiredService<WellBeingMedicareView>);
public class ChphohLazyView(IServiceProvider s) : BaseLazyView<ContentView>(s.GetRequiredService<ChphohView>);
