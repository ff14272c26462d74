using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Miralia.Data.Location {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.miralia.data.location']/class[@name='LocationJobService']"
	[global::Android.Runtime.Register ("com/miralia/data/location/LocationJobService", DoNotGenerateAcw=true)]
	#pragma warning disable 1591
	public sealed class LocationJobService : global::Android.App.Job.JobService {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "https://github.com/dotnet/android-bindings-documentation/blob/main/AndroidInvalidJniMemberGeneration.md")]
		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never), System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "https://github.com/dotnet/android-bindings-documentation/blob/main/AndroidInvalidJniMemberGeneration.md")]
		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never), System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "https://github.com/dotnet/android-bindings-documentation/blob/main/AndroidInvalidJniMemberGeneration.md")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// This constructor is not directly invoked by user code in any of the constructions. It's used internally
		//  by the runtime whenever a .NET object instance needs to be wrapped by / associated with a Java peer instance (e.g. when
		//  returning a Java.Lang.Object instance from a Java callback method override), and also used when Disposing instances
		//  to create a non-pertinent instance of the same type so that its `Dispose(bool)` override can be invoked - such as when
		//  a constructor fails with an exception.
		internal LocationJobService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.miralia.data.location']/class[@name='LocationJobService']/constructor[@name='LocationJobService' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe LocationJobService () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// Skips creating a Java object when the runtime is wrapping an already existing one.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.data.location']/class[@name='LocationJobService']/method[@name='a' and count(parameter)=2 and parameter[1]/@type='android.location.LocationManager' and parameter[2]/@type='com.miralia.data.location.LocationJobService']"
		[Register ("a", "(Landroid/location/LocationManager;Lcom/miralia/data/location/LocationJobService;)V", "")]
		public static unsafe void RegisterLocationJob (global::Android.Locations.LocationManager? _locationManager, global::Com.Miralia.Data.Location.LocationJobService? this_0)
		{
			// The Java method is named "a"; only this signature string ties the managed name to
			// it, so keep both in step when the native library changes.
			const string __id = "a.(Landroid/location/LocationManager;Lcom/miralia/data/location/LocationJobService;)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				// A null argument is sent to Java as a null reference rather than throwing here.
				__args [0] = new JniArgumentValue ((_locationManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _locationManager).Handle);
				__args [1] = new JniArgumentValue ((this_0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) this_0).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Keeping both arguments alive until the call returns stops the collector from
				// freeing their Java handles while Java still uses them.
				GC.KeepAlive (_locationManager);
				GC.KeepAlive (this_0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.data.location']/class[@name='LocationJobService']/method[@name='onStartJob' and count(parameter)=1 and parameter[1]/@type='android.app.job.JobParameters']"
		[Register ("onStartJob", "(Landroid/app/job/JobParameters;)Z", "")]
		public override unsafe bool OnStartJob (global::Android.App.Job.JobParameters? @params)
		{
			const string __id = "onStartJob.(Landroid/app/job/JobParameters;)Z";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((@params == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @params).Handle);
				// The call is dispatched through the Java peer, so the Java implementation decides
				// the result, not this managed override.
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the parameters object reachable until the Java call has finished reading
				// it.
				GC.KeepAlive (@params);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miralia.data.location']/class[@name='LocationJobService']/method[@name='onStopJob' and count(parameter)=1 and parameter[1]/@type='android.app.job.JobParameters']"
		[Register ("onStopJob", "(Landroid/app/job/JobParameters;)Z", "")]
		public override unsafe bool OnStopJob (global::Android.App.Job.JobParameters? @params)
		{
			const string __id = "onStopJob.(Landroid/app/job/JobParameters;)Z";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((@params == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @params).Handle);
				// Returns whatever the Java side reports about rescheduling the stopped job.
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (@params);
			}
		}

		/// <summary>
		/// Binds this managed type to the Java class name; renaming either side breaks activation.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/miralia/data/location/LocationJobService", typeof (LocationJobService));
	}
}
