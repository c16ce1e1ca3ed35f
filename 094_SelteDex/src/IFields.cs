namespace SelteDex
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("ECF6BD7C-B305-4DD3-8D22-18DAA6BCB6C0"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IFields
    {
        [DispId(1)]
        int lCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }

        /// <summary>
        /// The name crosses as a BSTR, and the result arrives as a COM interface pointer in a
        /// runtime callable wrapper. That wrapper keeps its reference to the COM object until it is
        /// released.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IField Get([In, MarshalAs(UnmanagedType.BStr)] string bstrName);
        /// <summary>
        /// GetAt takes a 32-bit position, whereas Get takes a name, so the two reach the same items
        /// by different keys.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IField GetAt([In] int lIndex);
        /// <summary>
        /// bIndexed and the default are both sent as plain ints, with no bool conversion by the
        /// marshaler.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IField AddLongField([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In] int lDefaultValue, [In] int bIndexed);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IField AddDoubleField([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In] double lDefaultValue);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IField AddBoolField([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In] int bDefaultValue);
        /// <summary>
        /// Both the field name and its default string cross as BSTRs.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IField AddStringField([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.BStr)] string bstrDefaultValue);
    }
}
