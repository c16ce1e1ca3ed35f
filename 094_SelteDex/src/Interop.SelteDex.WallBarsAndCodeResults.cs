/*
 * Declares COM dual interfaces through which managed code works with wall bar pattern templates,
 * bar patterns, bar placements, bar sets, wall code messages and wall code results held by an
 * unmanaged server. With ComImport there is no managed implementation, so every call is forwarded
 * to the COM object. Most interfaces pair a collection, offering GetCount, GetAt by position and
 * usually Get by identifier, with an item interface. Bar sets link both ways: a set hands out its
 * placements and its layout, and each placement leads back to its set. For these early-bound
 * interfaces, declaration order is vtable order, so members must not be reordered, inserted or
 * removed, whatever their DispId values.
 */
namespace SelteDex
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;

    [Guid("22D4EB76-D754-4F1B-A68E-36420E7390D9"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IWallBarPatternTemplates
    {
        /// <summary>
        /// Bar sizes go in as BSTR strings, while spacings and increments go in as doubles. The
        /// vertical increment has no [In], but a by-value double is input-only anyway, so
        /// marshaling is the same.
        /// </summary>
        [DispId(4)]
        WallBarPatternTemplate Add([MarshalAs(UnmanagedType.BStr), In] string strLabel, [In] int lNumCurtains, [MarshalAs(UnmanagedType.BStr), In] string strMinVerticalBarSize, [MarshalAs(UnmanagedType.BStr), In] string strMaxVerticalBarSize, [In] double dMinVerticalBarSpacing, [In] double dMaxVerticalBarSpacing, double dVerticalSpacingIncrement, [MarshalAs(UnmanagedType.BStr), In] string strMinHorizontalBarSize, [MarshalAs(UnmanagedType.BStr), In] string strMaxHorizontalBarSize, [In] double dMinHorizontalBarSpacing, [In] double dMaxHorizontalBarSpacing, [In] double dHorizontalSpacingIncrement);
        [DispId(6)]
        void Clear();
        /// <summary>
        /// Removes a template by its UID, the same key Get uses, not by the position GetAt uses.
        /// </summary>
        [DispId(5)]
        void Delete(int lTemplateUID);
        [DispId(3)]
        WallBarPatternTemplate Get([In] int lTemplateUID);
        [DispId(2)]
        WallBarPatternTemplate GetAt([In] int lIndex);
        [DispId(1)]
        int GetCount();
    }

    [Guid("0C3D3E88-5D3E-4598-B145-EBA45351864D"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface IWallBarPatterns
    {
        /// <summary>
        /// A pattern is built from a bar size string plus spacing and diameter values. The returned
        /// interface is the new pattern.
        /// </summary>
        [DispId(4)]
        IWallBarPattern Add([MarshalAs(UnmanagedType.BStr), In] string bstrBarSize, [In] double dSpacing, [In] double dDiameter);
        [DispId(6)]
        void Clear();
        [DispId(5)]
        void DeleteAt([In] int lIndex);
        /// <summary>
        /// Here Get by UID is DispId 2 and GetAt is DispId 3, the reverse of the sibling
        /// collections. Late-bound callers depend on these ids and early-bound callers on slot
        /// order, so neither should be changed to match the others.
        /// </summary>
        [DispId(2)]
        IWallBarPattern Get([In] int lUID);
        [DispId(3)]
        IWallBarPattern GetAt([In] int lIndex);
        [DispId(1)]
        int GetCount();
    }

    [Guid("835B6B6C-4E63-4534-8F59-E675C8077B1D"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface IWallBarPlacement
    {
        [DispId(12)]
        IWallBarSet GetMyWallBarSet();

        /// <summary>
        /// Each read-write property takes two vtable slots, setter then getter as written, so
        /// swapping the accessors shifts every later slot.
        /// </summary>
        [DispId(10)]
        double dDiameter { [DispId(10)] set; [DispId(10)] get; }

        /// <summary>
        /// This flag travels as a plain 32-bit int, not a marshaled bool, so callers supply the
        /// integer value the server expects.
        /// </summary>
        [DispId(6)]
        int bUserDefined { [DispId(6)] set; [DispId(6)] get; }

        [DispId(7)]
        string strBarName { [DispId(7)] [param: In, MarshalAs(UnmanagedType.BStr)] set; [DispId(7)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(11)]
        int lNumCurtains { [DispId(11)] set; [DispId(11)] get; }

        [DispId(4)]
        EBarEndCondition eConditionStart { [DispId(4)] set; [DispId(4)] get; }

        [DispId(5)]
        EBarEndCondition eConditionEnd { [DispId(5)] set; [DispId(5)] get; }

        [DispId(2)]
        SCoordinate sCoordinateStart { [DispId(2)] set; [DispId(2)] get; }

        [DispId(3)]
        SCoordinate sCoordinateEnd { [DispId(3)] set; [DispId(3)] get; }
    }

    [Guid("7B8B15BA-231E-441F-A75F-B9FA2DBE104A"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IWallBarPlacements
    {
        /// <summary>
        /// Coordinates are passed as four separate doubles, although the placement exposes them
        /// afterwards as SCoordinate properties.
        /// </summary>
        [DispId(3)]
        IWallBarPlacement Add([In] double dStartX, [In] double dStartY, [In] double dEndX, [In] double dEndY, [In] EBarEndCondition eStartCondition, [In] EBarEndCondition eEndCondition, [In] int bUserDefined, [MarshalAs(UnmanagedType.BStr), In] string strBarName, [In] double dDiameter, [In] int lNumCurtains);
        [DispId(5)]
        void Clear();
        /// <summary>
        /// Unlike Delete in the template, set, message and result collections, this removes by
        /// position rather than by identifier.
        /// </summary>
        [DispId(4)]
        void DeleteAt(int lIndex);
        [DispId(2)]
        IWallBarPlacement GetAt([In] int lIndex);
        [DispId(1)]
        int GetCount();
    }

    [Guid("EA9CDE87-B5E8-4AEA-ACB3-80FFF84976DF"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IWallBarSet
    {
        /// <summary>
        /// Being get-only, lUID takes a single slot ahead of the two methods.
        /// </summary>
        [DispId(2)]
        int lUID { get; }

        [DispId(1)]
        IWallBarPlacements GetWallBarPlacements();
        [DispId(3)]
        IWallBarLayout GetMyWallBarLayout();
    }

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("BC95D482-9E81-4D7B-B194-E1D878C90063"), ComImport]
    public interface IWallBarSets
    {
        /// <summary>
        /// Add takes no arguments, so any content is put in afterwards through the returned set's
        /// placements.
        /// </summary>
        [DispId(4)]
        IWallBarSet Add();
        [DispId(6)]
        void Clear();
        /// <summary>
        /// Delete and Get both take an int key, though their parameter names differ.
        /// </summary>
        [DispId(5)]
        void Delete([In] int lWallBarSetID);
        [DispId(3)]
        IWallBarSet Get([In] int lReferenceID);
        [DispId(2)]
        IWallBarSet GetAt([In] int lIndex);
        [DispId(1)]
        int GetCount();
    }

    [Guid("64FB09A1-9D53-49E3-881D-5977DD9C6711"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface IWallCodeMessage
    {
        /// <summary>
        /// Every member is read-only, so a message can only be created through
        /// IWallCodeMessages.Add.
        /// </summary>
        [DispId(4)]
        string strMessage { [DispId(4)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(3)]
        int iTypeIndex { [DispId(3)] get; }

        [DispId(5)]
        int lElementUID { [DispId(5)] get; }

        [DispId(1)]
        int lID { [DispId(1)] get; }

        [DispId(2)]
        int lLimitCheckID { [DispId(2)] get; }
    }

    [Guid("4A90AC66-CE49-43F8-B5A3-C2F329026C84"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IWallCodeMessages
    {
        /// <summary>
        /// Only the type index, text and element UID are passed in, and lID and lLimitCheckID are
        /// not among them.
        /// </summary>
        [DispId(4)]
        IWallCodeMessage Add([In] int iTypeIndex, [MarshalAs(UnmanagedType.BStr), In] string strMessage, [In] int lElementUID);
        [DispId(6)]
        void Clear();
        [DispId(5)]
        void Delete([In] int lID);
        [DispId(3)]
        IWallCodeMessage Get([In] int lID);
        [DispId(2)]
        IWallCodeMessage GetAt([In] int lIndex);
        [DispId(1)]
        int GetCount();
    }

    [Guid("3814F6D5-0273-4B3B-8BC2-8D538D997CEB"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface IWallCodeResult
    {
        [DispId(4)]
        int lLoadConditionUID { [DispId(4)] get; }

        [DispId(5)]
        int lHintFlags { [DispId(5)] get; }

        [DispId(1)]
        int lID { [DispId(1)] get; }

        [DispId(2)]
        int lSectionCutUID { [DispId(2)] get; }

        /// <summary>
        /// This is carried as an int like the other flags in this file.
        /// </summary>
        [DispId(3)]
        int bLoadCombo { [DispId(3)] get; }
        [DispId(6)]
        IWallLimitChecks GetWallLimitChecks();
    }

    [Guid("CCAC71A2-DE22-46C2-9E29-6F280A118BD2"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface IWallCodeResults
    {
        /// <summary>
        /// bLoadCombo and lHintFlags are passed as ints, and the returned result exposes them back
        /// as read-only properties.
        /// </summary>
        [DispId(4)]
        IWallCodeResult Add([In] int bLoadCombo, [In] int lLoadConditionUID, [In] int lHintFlags);
        [DispId(6)]
        void Clear();
        [DispId(5)]
        void Delete([In] int lID);
        [DispId(3)]
        IWallCodeResult Get([In] int lID);
        [DispId(2)]
        IWallCodeResult GetAt([In] int lIndex);
        [DispId(1)]
        int GetCount();
    }
}
