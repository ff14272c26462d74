using System.Runtime.InteropServices;

/// <summary>
/// Winapi selects the platform's default native calling convention, matching how JNI calls native
/// methods.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate sbyte _JniMarshal_PPB_B (nint jnienv, nint klass, sbyte p0);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate void _JniMarshal_PPB_V (nint jnienv, nint klass, sbyte p0);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate void _JniMarshal_PPI_V (nint jnienv, nint klass, int p0);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate nint _JniMarshal_PPJL_L (nint jnienv, nint klass, long p0, nint p1);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate void _JniMarshal_PPLB_V (nint jnienv, nint klass, nint p0, sbyte p1);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate void _JniMarshal_PPLLLL_V (nint jnienv, nint klass, nint p0, nint p1, nint p2, nint p3);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate nint _JniMarshal_PPLL_L (nint jnienv, nint klass, nint p0, nint p1);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate void _JniMarshal_PPLL_V (nint jnienv, nint klass, nint p0, nint p1);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate sbyte _JniMarshal_PPL_B (nint jnienv, nint klass, nint p0);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate nint _JniMarshal_PPL_L (nint jnienv, nint klass, nint p0);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate void _JniMarshal_PPL_V (nint jnienv, nint klass, nint p0);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate sbyte _JniMarshal_PP_B (nint jnienv, nint klass);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate int _JniMarshal_PP_I (nint jnienv, nint klass);
/// <summary>
/// Used by the WebViewClient string getter: no arguments, returns a Java reference.
/// </summary>
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate nint _JniMarshal_PP_L (nint jnienv, nint klass);
[UnmanagedFunctionPointer (CallingConvention.Winapi)]
delegate void _JniMarshal_PP_V (nint jnienv, nint klass);
