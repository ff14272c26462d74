// Stands in for the Android device: starts the app as Android does (MainApplication, then MainActivity, on the UI
// thread) and is its screen and finger. The screen is text: the page on screen with its title, visible labels,
// buttons, entries and list items (by x:Name where they have one), alerts on top. The finger taps an element found
// by name or visible text (its Clicked, Command or tap gesture, a switch, or the list item it is in), types into an
// entry, moves a slider, picks a picker's item, scrolls a list, presses back, and takes a screenshot of the page's
// canvas; its microphone hears what is said.
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using Android.App;
using Android.Runtime;
using Dratador.AncientDomination;
using Dratador.SecretLetter_Rush;
using Microsoft.Maui.Host;
using SkiaSharp;
using SkiaSharp.Views.Maui;
using SkiaSharp.Views.Maui.Controls;

namespace AndroidHost;

public sealed class Phone
{
	static readonly MethodInfo SendTapped = typeof (TapGestureRecognizer).GetMethod ("SendTapped", BindingFlags.Instance | BindingFlags.NonPublic)!;

	// The views of list items, made from the list's item template as the platform makes them when they scroll in.
	readonly ConditionalWeakTable<ItemsView, Dictionary<object, View>> itemViews = new ();

	Phone () { }

	/// <summary>The page on screen (the top modal page, else the Shell's page).</summary>
	public Page? Page => MauiHost.CurrentPage;

	/// <summary>
	/// Starts the app against the server: the data folder is the app's private storage (kept across starts), the
	/// app package (fonts) lies beside this program.
	/// </summary>
	public static Phone Start (string serverUrl, string dataFolder)
	{
		MauiProgram.ServerUrl = serverUrl;
		MauiHost.DataFolder = dataFolder;
		MauiHost.AppPackageFolder = Path.Combine (AppContext.BaseDirectory, "AppPackage");
		// Android queues the activity's launch before Application.onCreate runs, so what the app posts to the main thread
		// during onCreate runs after the activity's onCreate.
		var launched = new TaskCompletionSource ();
		MauiHost.RunOnUiThread (() => {
			MauiHost.Post (() => {
				try {
					new Instrumentation ().CallActivityOnCreate (new MainActivity (), null);
					launched.SetResult ();
				} catch (Exception e) {
					launched.SetException (e);
				}
			});
			new MainApplication (IntPtr.Zero, JniHandleOwnership.DoNotTransfer).OnCreate ();
		});
		launched.Task.GetAwaiter ().GetResult ();
		return new Phone ();
	}

	/// <summary>The activity and the app end (the user swipes the app away).</summary>
	public void Stop () => MauiHost.Destroy ();

	/// <summary>What the screen shows, as text.</summary>
	public string Screen () => MauiHost.RunOnUiThread (() => {
		var text = new StringBuilder ();
		if (Page is { } page) {
			text.AppendLine ($"== {page.GetType ().Name}" + (string.IsNullOrEmpty (page.Title) ? "" : $" \"{page.Title}\""));
			var names = Names (page);
			foreach (var element in Visible (page)) {
				var line = Describe (element, names);
				if (line is not null)
					text.Append (' ', 2 * Depth (element, page)).AppendLine (line);
			}
		}
		foreach (var dialog in MauiHost.Dialogs)
			text.AppendLine ($"[alert] {dialog}");
		return text.ToString ();
	});

	/// <summary>Taps the alert button, or the element with that x:Name or visible text.</summary>
	public void Tap (string target) => Tap (target, null, null);

	/// <summary>
	/// Taps the element with that x:Name or visible text at a point given as fractions of its laid-out width and height
	/// (0.5, 0.5 is its centre); the tap gesture's GetPosition tells that point relative to the element asked for.
	/// </summary>
	public void Tap (string target, double x, double y) => MauiHost.RunOnUiThread (() => {
		if (Find (target) is not VisualElement view)
			throw new InvalidOperationException ($"Nothing to tap at '{target}'.");
		var at = new Point (view.Width * x, view.Height * y);
		var origin = Origin (view);
		Tap (target, view, relativeTo => new Point (origin.X + at.X - Origin (relativeTo).X, origin.Y + at.Y - Origin (relativeTo).Y));
	});

	/// <summary>
	/// Taps the element with that x:Name or visible text that lies nearest the element named <paramref name="near"/>
	/// (in the innermost view holding both), e.g. one list item's + button.
	/// </summary>
	public void Tap (string target, string near) => MauiHost.RunOnUiThread (() => {
		for (var scope = Find (near); scope is not null; scope = scope.Parent)
			if (Find (target, scope) is { } found) {
				Tap (target, found, null);
				return;
			}
		throw new InvalidOperationException ($"Nothing to tap at '{target}' near '{near}'.");
	});

	// Where the element lies on the screen (its parents' positions added up).
	static Point Origin (IElement? element)
	{
		double x = 0, y = 0;
		for (var e = element as Element; e is not null; e = e.Parent)
			if (e is VisualElement v) {
				x += v.X;
				y += v.Y;
			}
		return new Point (x, y);
	}

	// Taps the alert button, else the element found (or found by name or text) or the first parent that takes taps,
	// its tap gesture learning the position.
	void Tap (string target, Element? found, Func<IElement?, Point?>? position)
	{
		if (found is null && MauiHost.Dialogs.LastOrDefault () is { } dialog) {
			dialog.Answer (target);
			return;
		}
		MauiHost.RunOnUiThread (() => {
			for (Element? e = found ?? Find (target); e is not null and not Microsoft.Maui.Controls.Page; e = e.Parent) {
				if (e is Button button) {
					button.SendClicked ();
					return;
				}
				if (e is ImageButton imageButton) {
					imageButton.SendClicked ();
					return;
				}
				if (e is Switch toggle) {
					toggle.IsToggled = !toggle.IsToggled;
					return;
				}
				if (e is View view && view.GestureRecognizers.OfType<TapGestureRecognizer> ().ToList () is { Count: > 0 } taps) {
					foreach (var tap in taps)
						SendTapped.Invoke (tap, [view, position]);
					return;
				}
				if (e.Parent is ItemsView list && e.BindingContext is { } item) {
					if (list is SelectableItemsView selectable)
						selectable.SelectedItem = item;
					return;
				}
			}
			throw new InvalidOperationException ($"Nothing to tap at '{target}'.");
		});
	}

	/// <summary>Taps the item at that position in the list with that x:Name (items that show no text, e.g. pictures).</summary>
	public void TapItem (string list, int index) => MauiHost.RunOnUiThread (() => {
		if (Find (list) is not SelectableItemsView view)
			throw new InvalidOperationException ($"'{list}' is no list.");
		view.SelectedItem = ((IEnumerable) view.ItemsSource).Cast<object> ().ElementAt (index);
	});

	/// <summary>Scrolls the list with that x:Name to its end, where a list asks for more items.</summary>
	public void Scroll (string list) => MauiHost.RunOnUiThread (() => {
		if (Find (list) is not ItemsView view)
			throw new InvalidOperationException ($"'{list}' is no list.");
		if (view.RemainingItemsThreshold >= 0)
			view.SendRemainingItemsThresholdReached ();
	});

	/// <summary>Says the text to the microphone: the speech recognizer hears it.</summary>
	public void Say (string text) => Android.Speech.HostRecognizer.Heard = text;

	/// <summary>Types the text into the entry with that x:Name, placeholder or text it holds, replacing what it held.</summary>
	public void Type (string target, string text) => MauiHost.RunOnUiThread (() => {
		if (Find (target) is not InputView input)
			throw new InvalidOperationException ($"'{target}' is no entry.");
		input.Text = text;
	});

	/// <summary>The keyboard's return key in the entry with that x:Name (its Completed and ReturnCommand).</summary>
	public void Return (string target) => MauiHost.RunOnUiThread (() => {
		if (Find (target) is not Entry entry)
			throw new InvalidOperationException ($"'{target}' is no entry.");
		entry.SendCompleted ();
	});

	/// <summary>Moves the slider with that x:Name, else the one nearest the element with that name or text, to the value.</summary>
	public void Slide (string target, double value) => MauiHost.RunOnUiThread (() => {
		for (var scope = Find (target); scope is not null; scope = scope.Parent)
			if (Visible (scope).OfType<Slider> ().FirstOrDefault () is { } slider) {
				slider.Value = value;
				return;
			}
		throw new InvalidOperationException ($"No slider at '{target}'.");
	});

	/// <summary>Chooses the item shown with that text in the picker with that x:Name.</summary>
	public void Pick (string target, string item) => MauiHost.RunOnUiThread (() => {
		if (Find (target) is not Picker picker || !picker.Items.Contains (item))
			throw new InvalidOperationException ($"'{target}' offers no '{item}'.");
		picker.SelectedIndex = picker.Items.IndexOf (item);
	});

	/// <summary>The back button; false when the app would be left.</summary>
	public bool Back () => MauiHost.Back ();

	/// <summary>Draws the page's canvas into a PNG file.</summary>
	public void Shot (string file) => MauiHost.RunOnUiThread (() => {
		var canvas = Page is { } page ? Visible (page).OfType<SKCanvasView> ().FirstOrDefault () : null;
		if (canvas is null)
			throw new InvalidOperationException ("The page has no canvas.");
		using var image = canvas.Snapshot ();
		using var png = image.Encode (SKEncodedImageFormat.Png, 100);
		using var stream = File.Create (file);
		png.SaveTo (stream);
	});

	/// <summary>A finger touches the page's canvas at that point (in its pixels) and lifts.</summary>
	public void Touch (float x, float y) => MauiHost.RunOnUiThread (() => {
		var canvas = (Page is { } page ? Visible (page).OfType<SKCanvasView> ().FirstOrDefault () : null)
			?? throw new InvalidOperationException ("The page has no canvas.");
		canvas.OnTouch (new SKTouchEventArgs (1, SKTouchAction.Pressed, new SKPoint (x, y), true));
		canvas.OnTouch (new SKTouchEventArgs (1, SKTouchAction.Released, new SKPoint (x, y), false));
	});

	/// <summary>Runs one command line (the commands <see cref="Help"/> lists); returns what to print.</summary>
	public string Run (string line)
	{
		var parts = line.Trim ().Split (' ', 2, StringSplitOptions.RemoveEmptyEntries);
		var arg = parts.Length > 1 ? parts [1].Trim () : "";
		// <name> <rest>, or <name or text> <last word>
		var words = arg.Split (' ', 2);
		var rest = words.Length > 1 ? words [1] : "";
		var last = arg.LastIndexOf (' ');
		switch (parts.FirstOrDefault ()) {
		case "tap":
			// tap <name> <x> <y>: at that point, as fractions of the element's size; tap <name> near <name or text>.
			var tokens = arg.Split (' ');
			if (arg.Split (" near ", 2) is [var target, var near])
				Tap (target, near);
			else if (tokens.Length > 2 && double.TryParse (tokens [^2], out var x) && double.TryParse (tokens [^1], out var y))
				Tap (string.Join (' ', tokens [..^2]), x, y);
			else
				Tap (arg);
			break;
		case "type":
			Type (words [0], rest);
			break;
		case "return":
			Return (arg);
			break;
		case "touch":
			Touch (float.Parse (words [0]), float.Parse (rest));
			break;
		case "slide":
			Slide (arg [..last], double.Parse (arg [(last + 1)..]));
			break;
		case "pick":
			Pick (words [0], rest);
			break;
		case "item":
			TapItem (words [0], int.Parse (rest));
			break;
		case "scroll":
			Scroll (arg);
			break;
		case "say":
			Say (arg);
			break;
		case "back":
			if (!Back ())
				return "(back leaves the app)";
			break;
		case "shot":
			Shot (arg);
			return "saved " + arg;
		case "screen":
		case null:
			break;
		default:
			return Help;
		}
		return Screen ();
	}

	public const string Help = "commands: tap <name or text> [<x> <y> as fractions | near <name or text>], type <name or text> <text>, "
		+ "return <name>, touch <x> <y> (canvas pixels), slide <name or text beside it> <value>, pick <name> <item>, "
		+ "item <list> <n> (from 0), scroll <list>, say <text>, back, screen, shot <file.png>, quit";

	/// <summary>Waits until the condition holds on the UI thread (checked every 50 ms); false when the time is up.</summary>
	public bool WaitFor (Func<Phone, bool> condition, TimeSpan timeout)
	{
		var end = DateTime.UtcNow + timeout;
		while (!MauiHost.RunOnUiThread (() => condition (this))) {
			if (DateTime.UtcNow > end)
				return false;
			Thread.Sleep (50);
		}
		return true;
	}

	/// <summary>The visible element with that x:Name, else the one whose text (an entry's placeholder or text) is it, else one whose text holds it.</summary>
	public Element? Find (string target) => Page is { } page ? Find (target, page) : null;

	Element? Find (string target, Element scope)
	{
		var names = Names (Page!);
		var visible = Visible (scope).ToList ();
		return visible.FirstOrDefault (e => Name (e, names) == target)
			?? visible.FirstOrDefault (e => TextOf (e) == target || e is InputView input && (input.Placeholder == target || input.Text == target))
			?? visible.FirstOrDefault (e => TextOf (e)?.Contains (target) == true);
	}

	/// <summary>The page's visible elements in tree order, with the views of list items.</summary>
	IEnumerable<Element> Visible (Element element)
	{
		yield return element;
		foreach (var child in Children (element))
			if (child is not VisualElement { IsVisible: false })
				foreach (var e in Visible (child))
					yield return e;
	}

	IEnumerable<Element> Children (Element element)
	{
		if (element is StructuredItemsView { Header: Element header } withHeader) {
			// A view header shows above the items, the list's child as the platform makes it.
			if (header.Parent is null)
				withHeader.AddLogicalChild (header);
			return Items (withHeader).Prepend (header);
		}
		if (element is ItemsView list)
			return Items (list);
		if (element is Microsoft.Maui.Controls.Page page && page.ToolbarItems.Count > 0)
			return page.ToolbarItems.Concat (((IVisualTreeElement) element).GetVisualChildren ().OfType<Element> ());
		return ((IVisualTreeElement) element).GetVisualChildren ().OfType<Element> ();
	}

	IEnumerable<Element> Items (ItemsView list)
	{
		var views = itemViews.GetOrCreateValue (list);
		bool any = false;
		foreach (var item in list.ItemsSource as IEnumerable ?? Array.Empty<object> ()) {
			if (!views.TryGetValue (item, out var view)) {
				var template = list.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate (item, list) : list.ItemTemplate;
				view = template?.CreateContent () as View ?? new Label { Text = item.ToString () };
				view.BindingContext = item;
				view.Parent = list;
				views [item] = view;
			}
			any = true;
			yield return view;
		}
		// A list without items shows its empty view, the list's child as the platform makes it.
		if (!any && list.EmptyView is Element empty) {
			if (empty.Parent is null)
				list.AddLogicalChild (empty);
			yield return empty;
		}
	}

	static string? Describe (Element e, Dictionary<Element, string> names)
	{
		var name = Name (e, names) is { } n ? n + " " : "";
		return e switch {
			Button b => $"button {name}[{b.Text}]",
			ImageButton => $"button {name}[image]",
			InputView input => $"entry {name}\"{input.Text}\"" + (input is Entry { Placeholder: { Length: > 0 } p } ? $" ({p})" : ""),
			ItemsView => $"list {name}",
			Switch toggle => $"switch {name}[{(toggle.IsToggled ? "on" : "off")}]",
			Slider slider => $"slider {name}{slider.Value:0.##} ({slider.Minimum:0.##}..{slider.Maximum:0.##})",
			Picker picker => $"picker {name}[{picker.SelectedItem}] ({string.Join (", ", picker.Items)})",
			ToolbarItem t => $"button {name}[{t.Text}]",
			Label l when TextOf (l) is { Length: > 0 } text => $"{name}{text}",
			View v when v.GestureRecognizers.OfType<TapGestureRecognizer> ().Any () => $"tappable {name}".TrimEnd (),
			_ => null,
		};
	}

	static string? TextOf (Element e) => e switch {
		Button b => b.Text,
		ToolbarItem t => t.Text,
		Label l => l.FormattedText?.ToString () ?? l.Text,
		_ => null,
	};

	static int Depth (Element e, Element root)
	{
		int depth = 0;
		for (var p = e.Parent; p is not null && p != root; p = p.Parent)
			if (Describe (p, []) is not null || p is ItemsView)
				depth++;
		return depth;
	}

	static string? Name (Element e, Dictionary<Element, string> names)
		=> !string.IsNullOrEmpty (e.StyleId) ? e.StyleId : names.GetValueOrDefault (e);

	// The x:Name of elements: the page's and its views' fields that hold them (XAML's named fields).
	static Dictionary<Element, string> Names (Element root)
	{
		var names = new Dictionary<Element, string> ();
		foreach (var holder in new [] { root }.Concat (Descendants (root)).Where (e => e is Microsoft.Maui.Controls.Page or ContentView)) {
			for (var type = holder.GetType (); type is not null && type.Assembly != typeof (Element).Assembly; type = type.BaseType)
				foreach (var field in type.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (typeof (Element).IsAssignableFrom (field.FieldType) && !field.Name.Contains ('<') && field.GetValue (holder) is Element e && e != holder)
						names.TryAdd (e, field.Name);
		}
		return names;
	}

	static IEnumerable<Element> Descendants (Element element)
	{
		foreach (var child in ((IVisualTreeElement) element).GetVisualChildren ().OfType<Element> ()) {
			yield return child;
			foreach (var e in Descendants (child))
				yield return e;
		}
	}
}
