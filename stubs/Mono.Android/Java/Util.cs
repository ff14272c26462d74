// Stands in for the Android host: the Java.Util.Concurrent, Java.Net, Org.Json and Kotlin peers the bindings name.
using Android.Runtime;
using Java.Interop;

namespace Java.Util.Concurrent
{
	[Register ("java/util/concurrent/Executor", "", "Java.Util.Concurrent.IExecutorInvoker")]
	public interface IExecutor : IJavaObject, IJavaPeerable
	{
		[Register ("execute", "(Ljava/lang/Runnable;)V", "")]
		void Execute (Java.Lang.IRunnable? command);
	}

	/// <summary>
	/// No invoker type is named here, unlike Android's binding, which registers IFutureInvoker for
	/// this interface.
	/// </summary>
	[Register ("java/util/concurrent/Future")]
	public interface IFuture : IJavaObject, IJavaPeerable
	{
		bool IsCancelled { [Register ("isCancelled", "()Z", "")] get; }
		bool IsDone { [Register ("isDone", "()Z", "")] get; }

		[Register ("cancel", "(Z)Z", "")]
		bool Cancel (bool mayInterruptIfRunning);

		[Register ("get", "()Ljava/lang/Object;", "")]
		Java.Lang.Object? Get ();

		[Register ("get", "(JLjava/util/concurrent/TimeUnit;)Ljava/lang/Object;", "")]
		Java.Lang.Object? Get (long timeout, TimeUnit? unit);
	}

	[Register ("java/util/concurrent/Executor", DoNotGenerateAcw = true)]
	internal sealed class IExecutorInvoker : Java.Lang.Object, IExecutor
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/util/concurrent/Executor", typeof (IExecutorInvoker));

		public IExecutorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public override JniPeerMembers JniPeerMembers => _members;

		public unsafe void Execute (Java.Lang.IRunnable? command)
		{
			var args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (command?.Handle ?? IntPtr.Zero);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("execute.(Ljava/lang/Runnable;)V", this, args);
		}
	}

	/// <summary>
	/// Only the peer constructor is here; Android's TimeUnit also exposes the units, such as
	/// Seconds, and the conversion methods.
	/// </summary>
	[Register ("java/util/concurrent/TimeUnit", DoNotGenerateAcw = true)]
	public sealed class TimeUnit : Java.Lang.Object
	{
		internal TimeUnit (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Java.Net
{
	/// <summary>
	/// There is no public constructor here, unlike Android's URL, which can be built from a string.
	/// </summary>
	[Register ("java/net/URL", DoNotGenerateAcw = true)]
	public class URL : Java.Lang.Object
	{
		protected URL (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("java/net/URLStreamHandler", DoNotGenerateAcw = true)]
	public abstract class URLStreamHandler : Java.Lang.Object
	{
		protected URLStreamHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("java/net/URLConnection", DoNotGenerateAcw = true)]
	public abstract class URLConnection : Java.Lang.Object
	{
		protected URLConnection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("java/net/URI", DoNotGenerateAcw = true)]
	public sealed class URI : Java.Lang.Object
	{
		internal URI (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("java/net/Proxy", DoNotGenerateAcw = true)]
	public class Proxy : Java.Lang.Object
	{
		protected Proxy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	/// <summary>
	/// Empty here; Android's interface declares CreateURLStreamHandler.
	/// </summary>
	[Register ("java/net/URLStreamHandlerFactory")]
	public interface IURLStreamHandlerFactory : IJavaObject, IJavaPeerable
	{
	}
}

namespace Org.Json
{
	[Register ("org/json/JSONObject", DoNotGenerateAcw = true)]
	public class JSONObject : Java.Lang.Object
	{
		protected JSONObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Kotlin
{
	[Register ("kotlin/Function")]
	public interface IFunction : IJavaObject, IJavaPeerable
	{
	}

	/// <summary>
	/// Only the peer constructor is here; the Kotlin binding also gives the singleton as
	/// Unit.Instance.
	/// </summary>
	[Register ("kotlin/Unit", DoNotGenerateAcw = true)]
	public sealed class Unit : Java.Lang.Object
	{
		internal Unit (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Kotlin.Jvm.Functions
{
	[Register ("kotlin/jvm/functions/Function0", "", "Kotlin.Jvm.Functions.IFunction0Invoker")]
	public interface IFunction0 : Kotlin.IFunction
	{
		[Register ("invoke", "()Ljava/lang/Object;", "")]
		Java.Lang.Object? Invoke ();
	}

	[Register ("kotlin/jvm/functions/Function1", "", "Kotlin.Jvm.Functions.IFunction1Invoker")]
	public interface IFunction1 : Kotlin.IFunction
	{
		[Register ("invoke", "(Ljava/lang/Object;)Ljava/lang/Object;", "")]
		Java.Lang.Object? Invoke (Java.Lang.Object? p0);
	}

	[Register ("kotlin/jvm/functions/Function0", DoNotGenerateAcw = true)]
	internal sealed class IFunction0Invoker : Java.Lang.Object, IFunction0
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("kotlin/jvm/functions/Function0", typeof (IFunction0Invoker));

		public IFunction0Invoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public override JniPeerMembers JniPeerMembers => _members;

		public unsafe Java.Lang.Object? Invoke ()
			=> GetObject<Java.Lang.Object> (_members.InstanceMethods.InvokeAbstractObjectMethod ("invoke.()Ljava/lang/Object;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[Register ("kotlin/jvm/functions/Function1", DoNotGenerateAcw = true)]
	internal sealed class IFunction1Invoker : Java.Lang.Object, IFunction1
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("kotlin/jvm/functions/Function1", typeof (IFunction1Invoker));

		public IFunction1Invoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public override JniPeerMembers JniPeerMembers => _members;

		public unsafe Java.Lang.Object? Invoke (Java.Lang.Object? p0)
		{
			var args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (p0?.Handle ?? IntPtr.Zero);
			return GetObject<Java.Lang.Object> (_members.InstanceMethods.InvokeAbstractObjectMethod ("invoke.(Ljava/lang/Object;)Ljava/lang/Object;", this, args).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
