/*
 * Reads and edits guide objects of a native model over COM: dimensions, comments and guidelines on
 * IrfGuideObjects, and on IrfGuideObjects2 also linear, angular, radial and slope dimensions plus
 * a read-only Dimension2 set. Each kind follows one pattern: a Count call, a get that returns a
 * COM wrapper for one object chosen by iNo and ITEM_AT, a set that takes a struct by reference and
 * returns a wrapper, and Arr calls that copy whole arrays out or in. Dimension2 has only Count,
 * get and Arr. Both interfaces derive from IUnknown, so calls go by vtable position and member
 * order is part of the contract.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Casting to this type queries the native object for the IID in the Guid attribute; an object
    /// that lacks it makes the cast throw InvalidCastException.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("2b248294-a079-48dd-a223-69ea1fa05ac3")]
    public interface IrfGuideObjects
    {

        /// <summary>
        /// Declared void, so only the HRESULT of the native call is checked; a failure surfaces as
        /// an exception and success returns nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void rfPrepareModification();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void rfFinishModification();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void rfDeleteGuideObjects();

        /// <summary>
        /// The count comes back through the hidden retval pointer of the native method, not as its
        /// native return value, which is the HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int rfGetDimensionCount();

        /// <summary>
        /// The native interface pointer is wrapped in a runtime callable wrapper typed as
        /// IrfDimension. A null pointer gives null, and the wrapper holds a native reference until
        /// it is released with Marshal.ReleaseComObject or collected.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfDimension rfGetDimension(int iNo, ITEM_AT at);

        /// <summary>
        /// pDimension goes to native code as a pointer to the caller's struct; with plain ref and
        /// no [In], changes written by native code are copied back into the caller's variable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfDimension rfSetDimension(ref RF_DIMENSION pDimension);

        /// <summary>
        /// Example: rfGetDimensionCount returns 3, so allocate new RF_DIMENSION[3] and pass 3.
        /// [Out] copies the filled elements back into pArray. No SizeParamIndex is given, so the
        /// buffer length comes from pArray.Length and iSize must not exceed it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int rfGetDimensionArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_DIMENSION[] pArray);

        /// <summary>
        /// [In] copies the array toward native code only; native changes to elements are not copied
        /// back unless the struct is blittable and the array is pinned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void rfSetDimensionArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_DIMENSION[] pArray);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int rfGetCommentCount();

        /// <summary>
        /// The same wrapper rules as rfGetDimension apply; check a null result before calling
        /// members on it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfComment rfGetComment(int iNo, ITEM_AT at);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfComment rfSetComment(ref RF_COMMENT pComment);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int rfGetCommentArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_COMMENT[] pArray);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void rfSetCommentArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_COMMENT[] pArray);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int rfGetGuidelineCount();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfGuideline rfGetGuideline(int iNo, ITEM_AT at);

        /// <summary>
        /// pGuideline is passed by plain ref, so values written by native code come back into the
        /// caller's struct; the returned wrapper follows the same rules as rfGetDimension.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfGuideline rfSetGuideline(ref RF_GUIDELINE pGuideline);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int rfGetGuidelineArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_GUIDELINE[] pArray);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void rfSetGuidelineArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_GUIDELINE[] pArray);
    }

    /// <summary>
    /// IrfGuideObjects2 derives from IrfGuideObjects, but the CLR lays out a COM interface's vtable
    /// only from members declared on that interface itself. So all 18 base members are redeclared
    /// here first, in the base's exact order, and the 23 new members take the slots after them.
    /// Moving or dropping a redeclared member shifts every later slot.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("1616765c-b397-48f6-8ddf-3a7157189b62")]
    public interface IrfGuideObjects2 : IrfGuideObjects
    {
        /// <summary>
        /// Each redeclared member hides its base namesake. A call made through an IrfGuideObjects2
        /// reference uses this interface's vtable, and one made through an IrfGuideObjects
        /// reference uses the base vtable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void rfPrepareModification();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void rfFinishModification();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void rfDeleteGuideObjects();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int rfGetDimensionCount();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfDimension rfGetDimension(int iNo, ITEM_AT at);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfDimension rfSetDimension(ref RF_DIMENSION pDimension);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int rfGetDimensionArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_DIMENSION[] pArray);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void rfSetDimensionArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_DIMENSION[] pArray);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int rfGetCommentCount();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfComment rfGetComment(int iNo, ITEM_AT at);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfComment rfSetComment(ref RF_COMMENT pComment);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int rfGetCommentArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_COMMENT[] pArray);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void rfSetCommentArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_COMMENT[] pArray);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int rfGetGuidelineCount();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfGuideline rfGetGuideline(int iNo, ITEM_AT at);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfGuideline rfSetGuideline(ref RF_GUIDELINE pGuideline);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int rfGetGuidelineArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_GUIDELINE[] pArray);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void rfSetGuidelineArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_GUIDELINE[] pArray);

        /// <summary>
        /// Dimension2 offers only Count, get and Arr read; neither interface has a set call for it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int rfGetDimension2Count();

        /// <summary>
        /// [In] on iNo and at only states direction; for these by-value parameters the marshalling
        /// is the same as without it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfDimension2 rfGetDimension2([In] int iNo, [In] ITEM_AT at);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int rfGetDimension2Arr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_DIMENSION2[] pArray);

        /// <summary>
        /// Linear, angular, radial and slope dimensions each repeat the five calls Count, get, set,
        /// Arr read and Arr write, in that order in the vtable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int rfGetDimensionLinearCount();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfDimensionLinear rfGetDimensionLinear([In] int iNo, [In] ITEM_AT at);

        /// <summary>
        /// [In] ref still passes a pointer to the caller's struct. Unlike the plain ref of
        /// rfSetDimension, it tells the marshaller not to copy native changes back, so a struct
        /// that needs copying keeps its original values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfDimensionLinear rfSetDimensionLinear([In] ref RF_DIMENSION_LINEAR pDimension);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int rfGetDimensionLinearArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_DIMENSION_LINEAR[] pArray);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void rfSetDimensionLinearArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_DIMENSION_LINEAR[] pArray);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int rfGetDimensionAngularCount();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfDimensionAngular rfGetDimensionAngular([In] int iNo, [In] ITEM_AT at);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfDimensionAngular rfSetDimensionAngular([In] ref RF_DIMENSION_ANGULAR pDimension);

        /// <summary>
        /// The same Count-then-Arr sizing rule as rfGetDimensionArr applies, with
        /// RF_DIMENSION_ANGULAR elements.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int rfGetDimensionAngularArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_DIMENSION_ANGULAR[] pArray);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void rfSetDimensionAngularArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_DIMENSION_ANGULAR[] pArray);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int rfGetDimensionRadialCount();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfDimensionRadial rfGetDimensionRadial([In] int iNo, [In] ITEM_AT at);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfDimensionRadial rfSetDimensionRadial([In] ref RF_DIMENSION_RADIAL pDimension);

        /// <summary>
        /// Example: rfGetDimensionRadialCount returns 0, so allocate an empty
        /// RF_DIMENSION_RADIAL[0] and pass 0, which asks native code for no elements.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int rfGetDimensionRadialArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_DIMENSION_RADIAL[] pArray);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void rfSetDimensionRadialArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_DIMENSION_RADIAL[] pArray);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int rfGetDimensionSlopeCount();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfDimensionSlope rfGetDimensionSlope([In] int iNo, [In] ITEM_AT at);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfDimensionSlope rfSetDimensionSlope([In] ref RF_DIMENSION_SLOPE pDimension);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int rfGetDimensionSlopeArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_DIMENSION_SLOPE[] pArray);

        /// <summary>
        /// Allocate pArray with at least iSize elements; the marshaller copies pArray.Length
        /// elements to native code, which is told the count through iSize.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void rfSetDimensionSlopeArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_DIMENSION_SLOPE[] pArray);
    }
}
