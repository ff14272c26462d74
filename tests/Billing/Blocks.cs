using Android.Runtime;
using Kotlin.Jvm.Functions;

namespace Dratador.AncientDomination.Tests.Billing;

/// <summary>Kotlin blocks made from C# actions, as the app's ActionFunction0 makes them.</summary>
sealed class Block0 (Action action) : Java.Lang.Object, IFunction0
{
	public Java.Lang.Object? Invoke ()
	{
		action ();
		return null;
	}
}

/// <summary>As the app's ActionFunction1: the argument is taken as a T, or cast to one on the Java side.</summary>
sealed class Block1<T> (Action<T> action) : Java.Lang.Object, IFunction1 where T : class, IJavaObject
{
	public Java.Lang.Object? Invoke (Java.Lang.Object? p0)
	{
		if ((p0 as T ?? p0.JavaCast<T> ()) is { } value)
			action (value);
		return null;
	}
}
