/*
 * Wraps one COM comment object, letting a caller read its Comment data, replace it, or delete the
 * object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [Guid("2EBDE461-E6CB-4A20-B5F0-5873DEAE690F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IComment
    {
        /// <summary>
        /// SetData takes its Comment by reference, marshalled in only.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        Comment GetData();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetData(
            [In] ref Comment Comment);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
    }
}
