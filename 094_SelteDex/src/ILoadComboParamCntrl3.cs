/*
 * Has the same shape as ILoadComboParamCntrl1, but the value is an int instead of a double. The
 * name and value are read-write and lParamID is set-only. Because of FNonExtensible, late-bound
 * callers cannot rely on any members besides these.
 */
namespace SelteDex {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    

    [ComImport]
    [Guid("9EA6A3FB-EC36-4F40-9B52-B8B454F8D0BB")]
    [TypeLibType((System.Int16)((System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)))]
    public interface ILoadComboParamCntrl3 {

        [DispId(1)]
        string strVarName {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Declared as int rather than bool, so it marshals as a 32-bit integer instead of
        /// undergoing the conversion a .NET bool would get.
        /// </summary>
        [DispId(2)]
        int bVarValue {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In()]
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Set-only, so the ID cannot be read back through this interface.
        /// </summary>
        [DispId(3)]
        int lParamID {
            [param: In()]
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
    }
}
