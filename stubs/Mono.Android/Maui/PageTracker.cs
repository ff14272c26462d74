// Stands in for the Android host (MAUI's Android platform layer): what the platform's Shell and modal renderers do
// for a window's pages. They create the Shell's current page from its ShellContent's ContentTemplate, give the window's
// page and the page on screen their handler, measure and arrange the page on screen at the screen's size (again
// whenever a view's layout is invalidated), and raise Appearing on it
// and Disappearing on the page that leaves. MAUI Controls
// raises some of these itself; a page raises each event once per showing, so the calls here only fill the gaps.
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;

namespace Microsoft.Maui.Host;

sealed class PageTracker
{
	Shell? shell;

	public PageTracker (Window window)
	{
		Window = window;
		window.PropertyChanged += (_, e) => {
			if (e.PropertyName == nameof (Window.Page))
				Watch ();
		};
		window.ModalPushed += (_, _) => Update ();
		window.ModalPopped += (_, _) => Update ();
		window.Activated += (_, _) => Current?.SendAppearing ();
		Watch ();
	}

	public Window Window { get; }
	public Page? Current { get; private set; }

	void Watch ()
	{
		if (shell is not null)
			shell.PropertyChanged -= OnShellChanged;
		shell = Window.Page as Shell;
		if (shell is not null)
			shell.PropertyChanged += OnShellChanged;
		if (Window.Page is not null)
			MauiHost.Attach (Window.Page, Window.Handler!.MauiContext!);
		Update ();
	}

	void OnShellChanged (object? sender, System.ComponentModel.PropertyChangedEventArgs e)
	{
		if (e.PropertyName is nameof (Shell.CurrentItem) or nameof (Shell.CurrentState))
			Update ();
	}

	void Update ()
	{
		// A ShellContent shown for the first time: the page on screen leaves first, then its page is made.
		if (shell?.CurrentItem?.CurrentItem?.CurrentItem is IShellContentController { Page: null } content) {
			if (Window.Navigation.ModalStack.Count == 0)
				Current?.SendDisappearing ();
			content.GetOrCreateContent ();
		}
		var page = Window.Navigation.ModalStack.LastOrDefault () ?? shell?.CurrentPage ?? Window.Page;
		if (page == Current)
			return;
		Current?.SendDisappearing ();
		Current = page;
		if (page is null)
			return;
		MauiHost.Attach (page, Window.Handler!.MauiContext!);
		LayOut ();
		if (Window.IsActivated)
			page.SendAppearing ();
	}

	/// <summary>Measures and arranges the page on screen to fill the screen (in device-independent units).</summary>
	public void LayOut ()
	{
		if (Current is not IView page)
			return;
		var display = DeviceDisplay.MainDisplayInfo;
		var screen = new Size (display.Width / display.Density, display.Height / display.Density);
		page.Measure (screen.Width, screen.Height);
		page.Arrange (new Rect (Point.Zero, screen));
	}
}
