/*
 * Two context nodes each own one native string buffer and release it when disposed. Dispose() runs
 * Dispose(true) and then suppresses finalization. Both branches of Dispose(bool) end in
 * FreeNative; the true branch gets there through DisposeManaged. UnicodeStringMarshaler allocates
 * its buffer in its constructor and frees it with Marshal.FreeHGlobal, while AnsiStringHandle
 * passes its pointer to Module1.bca.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace msclr.interop
{
    /// <summary>
    /// context_node used to control the lifetime of a marshalled sbyteZ string
    /// </summary>
    internal class AnsiStringHandle : context_node_base, IDisposable
    {
        private unsafe sbyte* _ptr;

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
        {
            if (disposing)
            {
                this.DisposeManaged();
                return;
            }
            this.FreeNative();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        private void DisposeManaged()
        {
            this.FreeNative();
        }

        private unsafe void FreeNative()
        {
            Module1.bca((void*)this._ptr);
            GC.KeepAlive(this);
        }
    }
    /// <summary>
    /// context_node used to control the lifetime of a marshalled wchar_t string
    /// </summary>
    internal class UnicodeStringMarshaler : context_node_base, IDisposable
    {
        private IntPtr _ip;

        public unsafe UnicodeStringMarshaler(char** _to_object, string _from_object)
        {
            
            // Copies the string into a new null-terminated UTF-16 buffer that this object owns.
            // The address is then stored as an 8-byte value in the slot that _to_object points to,
            // and it stays valid until Dispose.
            this._ip = Marshal.StringToHGlobalUni(_from_object);
            *(long*)(void*)_to_object = (long)this._ip.ToPointer();
            GC.KeepAlive(this);
        }
        
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
        {
            if (disposing)
            {
                this.DisposeManaged();
                return;
            }
            this.FreeNative();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        private void DisposeManaged()
        {
            this.FreeNative();
        }

        private void FreeNative()
        {
            // StringToHGlobalUni returns IntPtr.Zero for a null string, and that case is skipped
            // here.
            if (this._ip != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(this._ip);
            }
            GC.KeepAlive(this);
        }
    }
}
