namespace SelteDex
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// FNonExtensible tells late-bound callers that IDispatch exposes only the members listed here,
    /// so other names are not resolved at run time.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("FD651D8A-8D7F-441E-BF7A-BEB917173250"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IField
    {
        [DispId(1)]
        string strName { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(2)]
        EFieldType eType { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// UnmanagedType.Struct marshals this value as a VARIANT, which arrives in .NET as a boxed
        /// object of whatever type it holds. Each getter below returns one fixed type instead.
        /// </summary>
        [DispId(3)]
        object varDefaultValue { [return: MarshalAs(UnmanagedType.Struct)] [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(4)]
        int lDefaultValue { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(5)]
        double dDefaultValue { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// This value comes back as an int rather than a bool, so callers must compare it
        /// numerically.
        /// </summary>
        [DispId(6)]
        int bDefaultValue { [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(7)]
        string strDefaultValue { [return: MarshalAs(UnmanagedType.BStr)] [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
