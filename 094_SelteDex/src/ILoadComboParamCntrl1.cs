/*
 * Declares one named parameter entry with a double value. The name and value can be read and
 * written, while lParamID can only be set. FNonExtensible means the dispatch interface offers no
 * members beyond those declared here.
 */
namespace SelteDex {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    

    [ComImport]
    [Guid("C8DB802A-384D-4C7E-8CF8-B767292BF7CD")]
    [TypeLibType((System.Int16)((System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)))]
    public interface ILoadComboParamCntrl1 {
        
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
        /// Carried as a double, whereas ILoadComboParamCntrl3 holds an int in the same DispId slot.
        /// </summary>
        [DispId(2)]
        double dVarValue {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In()]
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Set-only, so an ID assigned here cannot be read back through this interface.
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
