/*
 * Binds a Java connection interface to .NET: each Register attribute maps a member to its JNI name
 * and signature, with calls routed through the named invoker type.
 */
using System;
using Android.Runtime;

namespace IR.Calvavex.Poolakey
{
    [Register("ir/calvavex/poolakey/Connection", "", "IR.Calvavex.Poolakey.IConnectionInvoker")]
    public interface IConnection : IJavaObject, IDisposable, Java.Interop.IJavaPeerable
    {
        ConnectionState State {
            [Register("getState", "()Lir/calvavex/poolakey/ConnectionState;", "GetGetStateHandler:IR.Calvavex.Poolakey.IConnectionInvoker, PoolakeyBinding")]
            get;
        }

        /// <summary>
        /// The ()V signature is a Java method that takes no arguments and returns void.
        /// </summary>
        [Register("disconnect", "()V", "GetDisconnectHandler:IR.Calvavex.Poolakey.IConnectionInvoker, PoolakeyBinding")]
        void Disconnect();
    }
}
