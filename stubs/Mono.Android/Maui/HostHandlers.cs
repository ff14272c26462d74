// Stands in for the Android host (MAUI's Android platform layer): the handlers the platform gives the application, its
// windows and the pages on screen with their views, and the platform services reached through their MauiContext. The handlers draw
// nothing; they lay the views out (sizes only) and hold the MauiContext, so `Handler.MauiContext.Services`, animations
// (the animation manager, ticking on the UI thread as Android's Choreographer does) and DisplayAlert/DisplayActionSheet (MAUI's alert subscription of
// the window) work. Alerts are shown as MauiHost.Dialogs and answered by the host's finger.
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Animations;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Layouts;
using Page = Microsoft.Maui.Controls.Page;

namespace Microsoft.Maui.Host;

/// <summary>The application's and a window's handler.</summary>
sealed class HostElementHandler () : ElementHandler<IElement, object> (new PropertyMapper<IElement> ())
{
	protected override object CreatePlatformElement () => new object ();
}

/// <summary>
/// A page's or view's handler. It measures and arranges as the platform's views do: a page or layout lays its children
/// out through MAUI's cross-platform layout; a view that draws nothing here has its requested size, else none. A
/// view whose measure is invalidated asks for a layout pass of the page on screen, as Android's requestLayout does.
/// </summary>
sealed class HostViewHandler () : ViewHandler<IView, object> (new PropertyMapper<IView> (),
	new CommandMapper<IView, IViewHandler> { [nameof (IView.InvalidateMeasure)] = (_, _, _) => MauiHost.RequestLayout () })
{
	protected override object CreatePlatformView () => new object ();

	public override Size GetDesiredSize (double widthConstraint, double heightConstraint)
	{
		var view = VirtualView;
		var content = view is ICrossPlatformLayout layout ? layout.CrossPlatformMeasure (widthConstraint, heightConstraint) : Size.Zero;
		return new Size (LayoutManager.ResolveConstraints (widthConstraint, view.Width, content.Width, view.MinimumWidth, view.MaximumWidth),
			LayoutManager.ResolveConstraints (heightConstraint, view.Height, content.Height, view.MinimumHeight, view.MaximumHeight));
	}

	public override void PlatformArrange (Rect frame)
	{
		if (VirtualView is ICrossPlatformLayout layout)
			layout.CrossPlatformArrange (new Rect (Point.Zero, frame.Size));
	}
}

/// <summary>The app's services with the platform's in front: the animation manager and the alert dialogs.</summary>
sealed class HostServices (IServiceProvider app, IDispatcher dispatcher) : IKeyedServiceProvider
{
	IAnimationManager? animations;

	public object? GetService (Type serviceType)
		=> serviceType == typeof (IAnimationManager) ? animations ??= new AnimationManager (new UiTicker (dispatcher)) : app.GetService (serviceType);

	// MAUI's alert subscription looks these delegates up under its own keys (AlertManager.Display*ServiceKey).
	public object? GetKeyedService (Type serviceType, object? serviceKey) => serviceKey switch {
		"Microsoft.Maui.Controls.DisplayAlert" => (Func<Page, AlertArguments, Task<bool>>) Dialog.Alert,
		"Microsoft.Maui.Controls.DisplayActionSheet" => (Func<Page, ActionSheetArguments, Task<string>>) Dialog.ActionSheet,
		_ => (app as IKeyedServiceProvider)?.GetKeyedService (serviceType, serviceKey),
	};

	public object GetRequiredKeyedService (Type serviceType, object? serviceKey)
		=> GetKeyedService (serviceType, serviceKey) ?? throw new InvalidOperationException ($"No service for type '{serviceType}' has been registered.");
}

/// <summary>Animation frames on the UI thread: Fire runs there every 1000/MaxFps ms while started.</summary>
sealed class UiTicker (IDispatcher dispatcher) : ITicker
{
	IDispatcherTimer? timer;

	public bool IsRunning => timer?.IsRunning == true;
	public bool SystemEnabled => true;
	public int MaxFps { get; set; } = 60;
	public Action? Fire { get; set; }

	public void Start ()
	{
		if (timer is null) {
			timer = dispatcher.CreateTimer ();
			timer.Interval = TimeSpan.FromMilliseconds (1000.0 / MaxFps);
			timer.Tick += (_, _) => Fire?.Invoke ();
		}
		timer.Start ();
	}

	public void Stop () => timer?.Stop ();
}

/// <summary>An alert or action sheet on screen, waiting for one of its buttons to be tapped.</summary>
public sealed class Dialog
{
	readonly TaskCompletionSource<string?> answer = new (TaskCreationOptions.RunContinuationsAsynchronously);

	Dialog (string? title, string? message, IEnumerable<string?> buttons)
	{
		Title = title;
		Message = message;
		Buttons = buttons.OfType<string> ().Where (b => b.Length > 0).ToArray ();
		MauiHost.Show (this);
	}

	public string? Title { get; }
	public string? Message { get; }
	public IReadOnlyList<string> Buttons { get; }

	/// <summary>Taps the button (one of Buttons): the dialog closes and the app gets its answer.</summary>
	public void Answer (string button)
	{
		if (!Buttons.Contains (button))
			throw new ArgumentException ($"The dialog has no button '{button}'.", nameof (button));
		MauiHost.Close (this);
		answer.TrySetResult (button);
	}

	public override string ToString ()
		=> $"{Title}: {Message} " + string.Join (" ", Buttons.Select (b => "[" + b + "]"));

	internal static async Task<bool> Alert (Page page, AlertArguments args)
		=> await new Dialog (args.Title, args.Message, [args.Accept, args.Cancel]).answer.Task == args.Accept && args.Accept is not null;

	internal static async Task<string> ActionSheet (Page page, ActionSheetArguments args)
		=> (await new Dialog (args.Title, null, [args.Destruction, .. args.Buttons ?? [], args.Cancel]).answer.Task)!;
}
