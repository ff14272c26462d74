// Stands in for the Android host: Android.Views and Android.Widget. A window is a decor view holding the content
// view (Android.Resource.Id.Content); views keep their padding, parent and listeners. Nothing is drawn.
using Android.Content;
using Android.Runtime;

namespace Android.Views
{
	[Register ("android/view/View", DoNotGenerateAcw = true)]
	public class View : Java.Lang.Object
	{
		public View (Context? context) { }
		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>
		/// Id starts at 0 here, while Android starts it at View.NO_ID (-1) and has
		/// findViewById(NO_ID) give null; so FindViewById(0) on this stub finds the first view
		/// whose Id was never set.
		/// </summary>
		public int Id { get; set; }
		internal (int Left, int Top, int Right, int Bottom) Padding { get; private set; }
		public IViewParent? Parent { get; internal set; }
		public ViewTreeObserver? ViewTreeObserver { get; } = new ViewTreeObserver ();
		internal AndroidX.Core.View.IOnApplyWindowInsetsListener? OnApplyWindowInsetsListener { get; set; }

		public void SetPadding (int left, int top, int right, int bottom) => Padding = (left, top, right, bottom);

		public virtual T? FindViewById<T> (int id) where T : View => Id == id ? this as T : null;
	}

	[Register ("android/view/ViewGroup", DoNotGenerateAcw = true)]
	public abstract class ViewGroup : View, IViewParent
	{
		readonly List<View> children = [];

		protected ViewGroup (Context? context) : base (context) { }
		protected ViewGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public void AddView (View child)
		{
			children.Add (child);
			// A child that already has a parent is added again without complaint and stays in its
			// old parent's list, unlike Android, which throws IllegalStateException.
			child.Parent = this;
		}

		public override T? FindViewById<T> (int id) where T : class => base.FindViewById<T> (id) ?? children.Select (c => c.FindViewById<T> (id)).FirstOrDefault (v => v != null);
	}

	[Register ("android/view/ViewParent")]
	public interface IViewParent : IJavaObject, Java.Interop.IJavaPeerable
	{
	}

	[Register ("android/view/ViewTreeObserver", DoNotGenerateAcw = true)]
	public sealed class ViewTreeObserver : Java.Lang.Object
	{
		internal ViewTreeObserver () { }

		public event EventHandler? GlobalLayout;

		/// <summary>Raised after a layout pass of the view tree.</summary>
		internal void DispatchOnGlobalLayout () => GlobalLayout?.Invoke (this, EventArgs.Empty);
	}

	[Register ("android/view/Window", DoNotGenerateAcw = true)]
	public class Window : Java.Lang.Object
	{
		WindowManagerLayoutParams attributes = new ();

		public Window (Context? context)
		{
			var decor = new Android.Widget.FrameLayout (context);
			decor.AddView (new Android.Widget.FrameLayout (context) { Id = Android.Resource.Id.Content });
			DecorView = decor;
		}

		internal WindowManagerFlags Flags { get; private set; }
		public View DecorView { get; }
		public IWindowInsetsController? InsetsController { get; } = new WindowInsetsController ();
		internal bool DecorFitsSystemWindows { get; set; } = true;

		public WindowManagerLayoutParams? Attributes {
			get => attributes;
			set => attributes = value ?? new ();
		}

		public void AddFlags (WindowManagerFlags flags) => Flags |= flags;
		public void ClearFlags (WindowManagerFlags flags) => Flags &= ~flags;
	}

	[Flags]
	public enum WindowManagerFlags { LayoutNoLimits = 0x200, TranslucentStatus = 0x4000000, TranslucentNavigation = 0x8000000 }

	[Register ("android/view/WindowManager$LayoutParams", DoNotGenerateAcw = true)]
	public class WindowManagerLayoutParams : Java.Lang.Object
	{
		public LayoutInDisplayCutoutMode LayoutInDisplayCutoutMode { get; set; }
	}

	public enum LayoutInDisplayCutoutMode { Default = 0, ShortEdges = 1, Never = 2, Always = 3 }

	[Register ("android/view/WindowInsetsController")]
	public interface IWindowInsetsController : IJavaObject, Java.Interop.IJavaPeerable
	{
		int SystemBarsBehavior { get; set; }
		void Hide (int types);
	}

	sealed class WindowInsetsController : Java.Lang.Object, IWindowInsetsController
	{
		public int SystemBarsBehavior { get; set; }
		public int Hidden { get; private set; }
		public void Hide (int types) => Hidden |= types;
	}

	public enum WindowInsetsControllerBehavior { ShowTransientBarsBySwipe = 2 }

	[Register ("android/view/WindowInsets", DoNotGenerateAcw = true)]
	public sealed class WindowInsets : Java.Lang.Object
	{
		internal WindowInsets (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public static class Type
		{
			public static int StatusBars () => 1;
			public static int NavigationBars () => 2;
		}
	}
}

namespace Android.Widget
{
	using Android.Views;

	[Register ("android/widget/FrameLayout", DoNotGenerateAcw = true)]
	public class FrameLayout : ViewGroup
	{
		public FrameLayout (Context? context) : base (context) { }
		protected FrameLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		[Register ("android/widget/FrameLayout$LayoutParams", DoNotGenerateAcw = true)]
		public class LayoutParams : Java.Lang.Object
		{
			protected LayoutParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		}
	}

	[Register ("android/widget/TextView", DoNotGenerateAcw = true)]
	public class TextView : View
	{
		protected TextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/widget/Button", DoNotGenerateAcw = true)]
	public class Button : TextView
	{
		protected Button (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/widget/ImageView", DoNotGenerateAcw = true)]
	public class ImageView : View
	{
		protected ImageView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
