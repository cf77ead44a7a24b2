// Stands in for the Maui.Skeleton package's fade animation, behind AnimationTypes.Fade.
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Maui.Skeleton.Animations;

/// <summary>
/// Fades a view out to half opacity and back in, over and over, on the current thread's dispatcher
/// timer; Stop gives the view its own opacity back. With no dispatcher the view stays still.
/// </summary>
public class FadeAnimation : IAnimation
{
    static readonly TimeSpan Period = TimeSpan.FromSeconds(1.2);
    static readonly TimeSpan Step = TimeSpan.FromMilliseconds(50);

    static readonly ConditionalWeakTable<VisualElement, Running> RunningFades = new();

    public void Start(BindableObject bindable)
    {
        var dispatcher = Dispatcher.GetForCurrentThread();
        if (bindable is not VisualElement view || dispatcher is null || RunningFades.TryGetValue(view, out _))
        {
            return;
        }

        var running = new Running(dispatcher.CreateTimer(), view.Opacity);
        var clock = Stopwatch.StartNew();
        running.Timer.Interval = Step;
        running.Timer.Tick += (_, _) => view.Opacity = running.Opacity * (0.75 + 0.25 * Math.Cos(2 * Math.PI * clock.Elapsed / Period));
        RunningFades.Add(view, running);
        running.Timer.Start();
    }

    public void Stop(BindableObject bindable)
    {
        if (bindable is not VisualElement view || !RunningFades.TryGetValue(view, out var running))
        {
            return;
        }

        running.Timer.Stop();
        RunningFades.Remove(view);
        view.Opacity = running.Opacity;
    }

    record Running(IDispatcherTimer Timer, double Opacity);
}
