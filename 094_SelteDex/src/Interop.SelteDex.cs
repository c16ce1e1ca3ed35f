/*
 * Declares managed views of unmanaged COM dual interfaces: a column stack hands out its columns
 * collection and base plate, the columns collection gives single columns by position or by UID,
 * composite deck property objects are added, found and deleted through their collection, and an
 * analysis interface stores and returns per-beam deflection data. Each interface is ComImport with
 * a fixed GUID, so the runtime binds it to the existing unmanaged interface instead of making a
 * managed type. Member order and DispId values must match the unmanaged definition, or vtable and
 * IDispatch calls reach the wrong member.
 */
#pragma warning disable CS1591

namespace SelteDex
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport()]
    [Guid("6A95EF5C-BB43-455E-9B9B-F6627A9EADB2")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IColumnStack
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1)]
        IColumns GetColumns();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(2)]
        IBasePlate GetBasePlate();
        [DispId(3)]
        string strGridLabel { [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(4)]
        int lBasePlateColumnID { get; }
    }

    [ComImport()]
    [Guid("6419FB46-FD70-4581-969D-27FB2BF2C224")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IColumns
    {
        [DispId(1)]
        int GetCount();
        /// <summary>
        /// GetAt looks up by position in the collection, while Get below looks up by UID, so the
        /// two take different kinds of integer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(2)]
        IColumn GetAt([In] int lIndex);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(3)]
        IColumn Get([In] int lUID);
        /// <summary>
        /// The criteria are marshalled as a VARIANT, so any value the filter kind expects can be
        /// passed as an object.
        /// </summary>
        [DispId(4)]
        int Filter([In] EColumnFilter eColFilter, [In, MarshalAs(UnmanagedType.Struct)] object varFilterCriteria);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(5)]
        IPropertyDefinitions GetPropertyDefinitions([In, MarshalAs(UnmanagedType.BStr)] string strCustomProps);
    }

    [ComImport()]
    [Guid("B6453DD5-F3F8-40A9-BD51-9EAF0BD4CFF1")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ICompDeckProp
    {
        [DispId(1)]
        int lUID { get; }
        [DispId(2)]
        string strDeckType { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(3)]
        double dThickAboveFlutes { get; [param: In] set; }
        [DispId(4)]
        double dStudLength { get; [param: In] set; }
        [DispId(5)]
        double dUnitWeight { get; [param: In] set; }
        [DispId(6)]
        double dFpc { get; [param: In] set; }
        [DispId(7)]
        double dStudFu { get; [param: In] set; }
        [DispId(8)]
        double dSelfWtDeck { get; [param: In] set; }
        [DispId(9)]
        double dStudDiameter { get; [param: In] set; }
        /// <summary>
        /// Marshalled as a 32-bit integer, not as bool, so callers pass and read numeric values.
        /// </summary>
        [DispId(10)]
        int bShored { get; [param: In] set; }
        [DispId(11)]
        double dEffectiveThickness { get; [param: In] set; }
        [DispId(12)]
        double dPoissonsRatio { get; [param: In] set; }
        [DispId(13)]
        double dElasticModulus { get; [param: In] set; }
        [DispId(14)]
        string strLabel { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(15)]
        int bApplyStiffnessModFactor { get; [param: In] set; }
        /// <summary>
        /// Returns all six factors at once through out parameters; SetStiffnessModifierFactors
        /// takes them in the same F11, F22, F12, M11, M22, M12 order, so a read-modify-write must
        /// keep that order.
        /// </summary>
        [DispId(16)]
        void GetStiffnessModifierFactors(out double pF11, out double pF22, out double pF12, out double pM11, out double pM22, out double pM12);
        [DispId(17)]
        void SetStiffnessModifierFactors([In] double dF11, [In] double dF22, [In] double dF12, [In] double dM11, [In] double dM22, [In] double dM12);
    }

    [ComImport()]
    [Guid("D0B31684-5592-4F79-B584-A6845706E80B")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ICompDeckProps
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1)]
        ICompDeckProp Add([In, MarshalAs(UnmanagedType.BStr)] string bstDeckType, [In] double dThickAboveFlutes, [In] double dStudLength);
        [DispId(2)]
        int GetCount();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(3)]
        ICompDeckProp GetAt([In] int lIndex);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(4)]
        ICompDeckProp Get([In] int lUID);
        [DispId(5)]
        int Filter([In] ECompDeckPropsFilter ECompDeckPropsFilter, [In, MarshalAs(UnmanagedType.Struct)] object varFilterCriteria);
        [DispId(6)]
        int Delete([In] int lUID);
        /// <summary>
        /// Same as Add but also takes a label as its first argument.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(7)]
        ICompDeckProp Add2([In, MarshalAs(UnmanagedType.BStr)] string bstLabel, [In, MarshalAs(UnmanagedType.BStr)] string bstDeckType, [In] double dThickAboveFlutes, [In] double dStudLength);
    }

    /// <summary>
    /// The deflection getters below take raw IntPtr buffers, which the marshaller passes unchanged,
    /// so the caller must supply and read that memory itself.
    /// </summary>
    [ComImport]
    [Guid("2B0C0609-048F-4208-9783-098B38486815")]
    [ComConversionLoss]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IConcAnalysis1
    {
        /// <summary>
        /// The interface ID is passed by reference and the result comes back as a plain IUnknown
        /// that the caller must cast to the interface it asked for.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [DispId(1)]
        object GetInterfacePointer([In] ref System.Guid riid);
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(2)]
        object GetDispInterfacePointerByEnum([In] EINTERFACES nInterface);
        [DispId(3)]
        void Reset();
        [DispId(4)]
        void SetBeamAnalysisInertia([In] int lBeamID, [In] double dIAnalysis);
        /// <summary>
        /// lNumPts gives the number of points in the diagram passed by reference.
        /// </summary>
        [DispId(5)]
        void SetDLDeflectionResults([In] int lBeamID, [In] EBeamSpanType eBmSpanType, [In] int lNumPts, [In] ref SDIAGRAM paDLDeflDiag);
        [DispId(6)]
        void SetLLDeflectionResults([In] int lBeamID, [In] EBeamSpanType eBmSpanType, [In] int lNumPts, [In] ref SENVELOPE paLLDeflEnv);
        [DispId(7)]
        int GetDLDeflectionResults([In] int lBeamID, [In] EBeamSpanType eBmSpanType, [In, Out] ref int plNumPts, [In, Out] IntPtr ppaDLDeflDiag);
        [DispId(8)]
        int GetLLDeflectionResults([In] int lBeamID, [In] EBeamSpanType eBmSpanType, [In, Out] ref int plNumPts, [In, Out] IntPtr ppaLLDeflEnv);
        /// <summary>
        /// Takes the three DL moments (left, mid, right) and then six LL moments, negative and
        /// positive at left, mid and right; GetBeamDeflectionMoments returns them through ref
        /// parameters in this same order.
        /// </summary>
        [DispId(9)]
        void SetBeamDeflectionMoments([In] int lBeamID, [In] double dMDLlt, [In] double dMDLmid, [In] double dMDLrt, [In] double dMLLltneg, [In] double dMLLltpos, [In] double dMLLmidneg, [In] double dMLLmidpos, [In] double dMLLrtneg, [In] double dMLLrtpos);
        [DispId(10)]
        int GetBeamDeflectionMoments([In] int lBeamID, [In, Out] ref double pdMDLlt, [In, Out] ref double pdMDLmid, [In, Out] ref double pdMDLrt, [In, Out] ref double pdMLLltneg, [In, Out] ref double pdMLLltpos, [In, Out] ref double pdMLLmidneg, [In, Out] ref double pdMLLmidpos, [In, Out] ref double pdMLLrtneg, [In, Out] ref double pdMLLrtpos);
        [DispId(11)]
        void SetBeamCantlDeflectionMoments([In] int lBeamID, [In] EBeamSpanType eSpan, [In] double dMDL, [In] double dMLLpos, [In] double dMLLneg);
        /// <summary>
        /// Unlike GetBeamDeflectionMoments, the outcome comes back through plResult instead of a
        /// return value.
        /// </summary>
        [DispId(12)]
        void GetBeamCantlDeflectionMoments([In] int lBeamID, [In] EBeamSpanType eSpan, [In, Out] ref double pdMDL, [In, Out] ref double pdMLLposdefl, [In, Out] ref double pdMLLnegdefl, [In, Out] ref int plResult);
        [DispId(13)]
        void GetBeamAnalysisInertia([In] int lBeamID, [In, Out] ref double pdIAnalysis, [In, Out] ref int lResult);
        /// <summary>
        /// Fills a short and a long message plus an ID through ref BSTR and int parameters, so the
        /// strings passed in are replaced.
        /// </summary>
        [DispId(14)]
        void GetLastError([In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrShortError, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrLongError, [In, Out] ref int plErrorID);
    }
}
