// Stands in for the Android host (MAUI's Android platform layer): the app's main thread and its Looper, with
// MAUI's dispatcher and dispatcher timers over it.
using System.Collections.Concurrent;
using Microsoft.Maui.Dispatching;

namespace Microsoft.Maui.Host;

/// <summary>The one UI thread: runs posted work in order; awaits on it come back to it.</summary>
sealed class UiThread : SynchronizationContext
{
	readonly BlockingCollection<(SendOrPostCallback callback, object? state)> queue = new ();
	readonly Thread thread;

	public UiThread ()
	{
		thread = new Thread (Loop) { IsBackground = true, Name = "main" };
		thread.Start ();
	}

	public bool IsCurrent => Thread.CurrentThread == thread;

	public override void Post (SendOrPostCallback d, object? state) => queue.Add ((d, state));

	public override void Send (SendOrPostCallback d, object? state) => Run (() => d (state));

	public override SynchronizationContext CreateCopy () => this;

	/// <summary>Runs the action on the UI thread and waits for it; its exception goes back to the caller.</summary>
	public void Run (Action action)
	{
		if (IsCurrent) {
			action ();
			return;
		}
		var done = new TaskCompletionSource (TaskCreationOptions.RunContinuationsAsynchronously);
		Post (_ => {
			try {
				action ();
				done.SetResult ();
			} catch (Exception e) {
				done.SetException (e);
			}
		}, null);
		done.Task.GetAwaiter ().GetResult ();
	}

	void Loop ()
	{
		SetSynchronizationContext (this);
		foreach (var (callback, state) in queue.GetConsumingEnumerable ()) {
			try {
				callback (state);
			} catch (Exception e) {
				MauiHost.RaiseUnhandledException (e);
			}
		}
	}
}

/// <summary>The dispatcher of the UI thread (there is no other thread with a Looper).</summary>
sealed class UiDispatcher (UiThread ui) : IDispatcher, IDispatcherProvider
{
	public bool IsDispatchRequired => !ui.IsCurrent;

	public bool Dispatch (Action action)
	{
		ui.Post (_ => action (), null);
		return true;
	}

	public bool DispatchDelayed (TimeSpan delay, Action action)
	{
		Task.Delay (delay).ContinueWith (_ => Dispatch (action), TaskScheduler.Default);
		return true;
	}

	public IDispatcherTimer CreateTimer () => new UiTimer (this);

	public IDispatcher? GetForCurrentThread () => ui.IsCurrent ? this : null;
}

/// <summary>Ticks on the UI thread every Interval while running; a one-shot timer stops before its tick.</summary>
sealed class UiTimer (UiDispatcher dispatcher) : IDispatcherTimer
{
	Timer? timer;
	int run;

	public TimeSpan Interval { get; set; }
	public bool IsRepeating { get; set; } = true;
	public bool IsRunning { get; private set; }
	public event EventHandler? Tick;

	public void Start ()
	{
		if (IsRunning)
			return;
		IsRunning = true;
		int current = ++run;
		timer = new Timer (_ => dispatcher.Dispatch (() => Fire (current)), null, Interval, Timeout.InfiniteTimeSpan);
	}

	public void Stop ()
	{
		if (!IsRunning)
			return;
		IsRunning = false;
		run++;
		timer?.Dispose ();
		timer = null;
	}

	void Fire (int current)
	{
		if (current != run)
			return;
		if (!IsRepeating)
			Stop ();
		Tick?.Invoke (this, EventArgs.Empty);
		if (current == run)
			timer?.Change (Interval, Timeout.InfiniteTimeSpan);
	}
}
