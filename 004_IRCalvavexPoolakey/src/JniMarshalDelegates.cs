/*
 * Delegate types with the platform's native calling convention whose parameter lists match JNI
 * entry points, so native code can call managed handlers through function pointers.
 */
using System.Runtime.InteropServices;

[UnmanagedFunctionPointer(CallingConvention.Winapi)]
internal delegate sbyte _JniMarshal_PPILLI_B(nint jnienv, nint klass, int p0, nint p1, nint p2, int p3);

[UnmanagedFunctionPointer(CallingConvention.Winapi)]
internal delegate nint _JniMarshal_PPILLLL_L(nint jnienv, nint klass, int p0, nint p1, nint p2, nint p3, nint p4);

[UnmanagedFunctionPointer(CallingConvention.Winapi)]
internal delegate nint _JniMarshal_PPILLL_L(nint jnienv, nint klass, int p0, nint p1, nint p2, nint p3);

[UnmanagedFunctionPointer(CallingConvention.Winapi)]
internal delegate int _JniMarshal_PPILL_I(nint jnienv, nint klass, int p0, nint p1, nint p2);

[UnmanagedFunctionPointer(CallingConvention.Winapi)]
internal delegate nint _JniMarshal_PPI_L(nint jnienv, nint klass, int p0);

[UnmanagedFunctionPointer(CallingConvention.Winapi)]
internal delegate nint _JniMarshal_PPL_L(nint jnienv, nint klass, nint p0);

[UnmanagedFunctionPointer(CallingConvention.Winapi)]
internal delegate nint _JniMarshal_PP_L(nint jnienv, nint klass);

[UnmanagedFunctionPointer(CallingConvention.Winapi)]
internal delegate void _JniMarshal_PP_V(nint jnienv, nint klass);
