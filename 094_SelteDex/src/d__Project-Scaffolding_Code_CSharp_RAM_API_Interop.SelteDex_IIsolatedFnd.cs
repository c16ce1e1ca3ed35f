/*
 * Declares a COM dual interface over one unmanaged object. It exposes a coordinate query, an
 * enum-typed eType, int and double properties, point and property collections, and two
 * reinforcement structures. lUID, lMaterialID, lLabel and bDimensionsFromDesign are read-only,
 * while the other properties can be set. Members run from DispId 1 to 19, and that order defines
 * the vtable, so it must match the unmanaged interface exactly.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace SelteDex
{
    [Guid("CD22E2B0-B59A-4251-80A0-D69D8352D796")]
    [TypeLibType((short)0x1040)]
    [ComImport]
    public interface IIsolatedFnd
    {
        /// <summary>
        /// The SCoordinate is marshaled in and copied back out, so the caller's variable receives
        /// what the object writes. The int is the method's own return value, while a failure
        /// HRESULT surfaces as an exception.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetCoordinate([In][Out] ref SCoordinate pCenterPoint);

        /// <summary>
        /// Only a getter is declared, so assigning lUID from managed code does not compile.
        /// </summary>
        [DispId(2)]
        int lUID
        {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The enum is marshaled as its underlying integer, so its member values must match those
        /// the unmanaged object uses.
        /// </summary>
        [DispId(3)]
        EIsolatedFndType eType
        {
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(4)]
        int lMaterialID
        {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(5)]
        double dOrientation
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(6)]
        int lLabel
        {
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(7)]
        double dLeft
        {
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(8)]
        double dRight
        {
            [DispId(8)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [DispId(8)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(9)]
        double dTop
        {
            [DispId(9)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [DispId(9)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(10)]
        double dBottom
        {
            [DispId(10)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [DispId(10)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(11)]
        double dThickness
        {
            [DispId(11)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [DispId(11)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(12)]
        int lPileID
        {
            [DispId(12)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [DispId(12)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(13)]
        int lPileConfigurationID
        {
            [DispId(13)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [DispId(13)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Returns an interface pointer that the runtime wraps, so the result is a live COM object
        /// rather than a managed copy.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPoints GetPileLocations();

        [DispId(15)]
        int bDimensionsFromDesign
        {
            [DispId(15)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The string is marshaled as a BSTR and the result comes back as an IProperties interface
        /// pointer; GetProperty below does the same for a single name and yields one IProperty.
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IProperties GetProperties([In][MarshalAs(UnmanagedType.BStr)] string strCustomProps);

        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IProperty GetProperty([In][MarshalAs(UnmanagedType.BStr)] string bstrPropName);

        /// <summary>
        /// Returns the SFND_ISO_REINF structure by value, so the runtime copies it into managed
        /// memory, and its field layout must match the unmanaged structure for that copy to be
        /// correct; eLoc is passed as the enum's integer value.
        /// </summary>
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        SFND_ISO_REINF GetReinforcement([In] EFndReinfLoc eLoc);

        /// <summary>
        /// Takes no arguments and likewise returns a structure copied by value.
        /// </summary>
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        SFND_REINF_OTHER_DATA GetReinforcementOtherData();
    }
}
