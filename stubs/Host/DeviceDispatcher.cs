// The host stand-in for the phone's platform: its UI thread. One loop thread runs all the app's UI work in order
// (posted actions, due timers, and await continuations through its SynchronizationContext), as a phone's main
// looper does; DispatcherProvider and MainThread hand it out.
using System.Collections.Concurrent;
using Microsoft.Maui.Dispatching;

namespace Bradadex.Host;

public sealed class DeviceDispatcher : IDispatcher, IDispatcherProvider
{
	private readonly BlockingCollection<Action> _queue = new();
	private readonly Thread _thread;
	private long _lastWork = Environment.TickCount64;
	private int _busy;

	public DeviceDispatcher()
	{
		_thread = new Thread(Loop) { IsBackground = true, Name = "Device UI" };
		_thread.Start();
	}

	public bool IsDispatchRequired => Thread.CurrentThread != _thread;

	/// <summary>True while nothing has run on the UI thread for the given time and nothing waits to run.</summary>
	public bool IsIdleFor(int milliseconds) => _queue.Count == 0 && Volatile.Read(ref _busy) == 0 && Environment.TickCount64 - Interlocked.Read(ref _lastWork) >= milliseconds;

	public bool Dispatch(Action action)
	{
		Interlocked.Exchange(ref _lastWork, Environment.TickCount64);
		_queue.Add(action);
		return true;
	}

	public bool DispatchDelayed(TimeSpan delay, Action action)
	{
		_ = Task.Delay(delay).ContinueWith(_ => Dispatch(action));
		return true;
	}

	public IDispatcherTimer CreateTimer() => new Timer(this);

	public IDispatcher GetForCurrentThread() => this;

	/// <summary>Runs the function on the UI thread and completes with its task's result.</summary>
	public Task<T> RunAsync<T>(Func<Task<T>> function)
	{
		var done = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
		Dispatch(async () =>
		{
			try { done.SetResult(await function()); }
			catch (Exception e) { done.SetException(e); }
		});
		return done.Task;
	}

	private void Loop()
	{
		SynchronizationContext.SetSynchronizationContext(new Context(this));
		foreach (var action in _queue.GetConsumingEnumerable())
		{
			Interlocked.Exchange(ref _busy, 1);
			try { action(); }
			catch (Exception e) { Console.Error.WriteLine($"[ui thread] {e.GetType().Name}: {e.Message}"); }
			finally { Interlocked.Exchange(ref _lastWork, Environment.TickCount64); Interlocked.Exchange(ref _busy, 0); }
		}
	}

	private sealed class Context(DeviceDispatcher dispatcher) : SynchronizationContext
	{
		public override void Post(SendOrPostCallback d, object state) => dispatcher.Dispatch(() => d(state));

		public override SynchronizationContext CreateCopy() => this;
	}

	private sealed class Timer(DeviceDispatcher dispatcher) : IDispatcherTimer
	{
		private System.Threading.Timer _timer;

		public TimeSpan Interval { get; set; }
		public bool IsRepeating { get; set; } = true;
		public bool IsRunning => _timer != null;
		public event EventHandler Tick;

		public void Start()
		{
			Stop();
			var interval = Interval <= TimeSpan.Zero ? TimeSpan.FromMilliseconds(1) : Interval;
			_timer = new System.Threading.Timer(_ => dispatcher.Dispatch(OnTick), null, interval, IsRepeating ? interval : Timeout.InfiniteTimeSpan);
		}

		public void Stop()
		{
			_timer?.Dispose();
			_timer = null;
		}

		private void OnTick()
		{
			if (_timer == null)
				return;
			if (!IsRepeating)
				Stop();
			Tick?.Invoke(this, EventArgs.Empty);
		}
	}
}
