/*
 * Extends ILoadCombination with per-combination state: a label number, selection flags, status,
 * source type, display text, read-only and analysis flags, a UID, and access to the combination's
 * terms. Nine of the twelve properties with getters are read-only. Five of them have a set-only
 * counterpart with a _2 suffix and the same type, declared at the end, so reading and writing such
 * a value go through two different members. CalculateForce takes an IMemberForces, so a caller
 * obtains that collection first and passes it in.
 */
namespace SelteDex {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    

    [ComImport]
    [Guid("01755EC5-CCB0-4746-BF1A-5182DE7E7755")]
    [TypeLibType((System.Int16)((System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)))]
    public interface ILoadComboInternal : ILoadCombination {
        
        [DispId(1)]
        int lLabelNo {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Flags here are typed as int, not bool, so the value crosses the COM boundary as a plain
        /// 32-bit integer with no boolean conversion.
        /// </summary>
        [DispId(2)]
        int bSelected {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In()]
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(3)]
        EStateStatus eStatus {
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(4)]
        ECombinationSourceType eType {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(5)]
        string strDisplayString {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(6)]
        int bReadOnly {
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returns an ILoadCombinationTerms collection, through which factors and load case UIDs
        /// are read, added, inserted and deleted.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ILoadCombinationTerms GetLoadCombinationTerms();
        
        /// <summary>
        /// The argument is marshalled as an interface pointer, and the result comes back as a
        /// single IMemberForce.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IMemberForce CalculateForce([In()] [MarshalAs(UnmanagedType.Interface)] IMemberForces pILoadCaseForces);
        
        [DispId(9)]
        int lUID {
            [DispId(9)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(10)]
        int bSelectedInConcreteWall {
            [DispId(10)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In()]
            [DispId(10)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(11)]
        int bLoadComboAnalyzedSuccessfully {
            [DispId(11)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(12)]
        int bAdvancedAnalysisCombo {
            [DispId(12)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returned as a BSTR, which the interop layer converts into a .NET string.
        /// </summary>
        [DispId(13)]
        string strComboIncludes {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(13)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(14)]
        int comboNumInConcreteWall {
            [DispId(14)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In()]
            [DispId(14)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// The _2 members are set-only and come after every member with DispId 1 to 14, so they
        /// take the last vtable slots. Keep them there, because reordering them would send calls to
        /// the wrong slot.
        /// </summary>
        [DispId(1610809344)]
        ECombinationSourceType eType_2 {
            [param: In()]
            [DispId(1610809344)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(1610809345)]
        string strDisplayString_2 {
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610809345)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(1610809346)]
        EStateStatus eStatus_2 {
            [param: In()]
            [DispId(1610809346)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(1610809347)]
        int lLabelNo_2 {
            [param: In()]
            [DispId(1610809347)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(1610809348)]
        string strComboIncludes_2 {
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610809348)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Set-only, with no getter anywhere in this interface, so a value written here cannot be
        /// read back through it.
        /// </summary>
        [DispId(1610809349)]
        int lUIDConcreteWall {
            [param: In()]
            [DispId(1610809349)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
    }
}
