/*
 * Declares COM interop interfaces through which managed code reads and edits decks, deck table
 * entries, diaphragms and displacement results held by an external COM object model. Each
 * collection interface pairs GetCount with GetAt for walking by position, and most add Get for
 * lookup by a key such as a UID or load case ID. Items come back as the item interfaces here or as
 * IPoints, IShells and similar types defined elsewhere in the namespace. No member has a managed
 * body: the InternalCall attributes leave every call to the runtime, which forwards it to the
 * underlying COM object.
 */
namespace SelteDex
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with a Guid binds this interface to an existing COM interface by its IID. FDual
    /// with FDispatchable marks it as callable both through its vtable and through IDispatch by the
    /// DispId values. Vtable slots follow the declared member order, so reordering members would
    /// make calls land on the wrong native method.
    /// </summary>
    [Guid("39400C2C-5C27-42C6-8795-7CE572200E23"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDeck
    {
        [DispId(1)]
        int lUID { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }
        [DispId(2)]
        EDeckType eDeckPropType { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; }
        [DispId(3)]
        double dAngle { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] set; }
        [DispId(4)]
        int lPropID { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] set; }
        /// <summary>
        /// GetPoints and SetPoints form a get/set pair for the deck's points. SetPoints passes the
        /// points as a COM interface pointer and returns an int whose meaning is defined by the COM
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        IPoints GetPoints();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        int SetPoints([MarshalAs(UnmanagedType.Interface), In] IPoints pIPoints);
        /// <summary>
        /// Unlike the other getters on this interface, this one hands back its result through an
        /// out parameter, so callers supply a variable instead of using a return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        void GetFinalShells([In] int lStoryUID, [MarshalAs(UnmanagedType.Interface)] out IShells ppIShells);
        /// <summary>
        /// Both counts are per story, keyed by the story UID passed in. GetFinalPolygon below takes
        /// the same story UID plus an index, so a story's polygons are read by count and then by
        /// index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        int GetNumFinalPolygons([In] int lStoryUID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        int GetNumFinalDiaphragms([In] int lStoryUID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        IPoints GetFinalPolygon([In] int lStoryUID, [In] int lIndex);
        [DispId(11)]
        ESlabActions eSlabAction { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] set; }
        /// <summary>
        /// Typed as int rather than bool, so callers compare against numbers. It is read-only,
        /// while the column ID beside it can also be set.
        /// </summary>
        [DispId(12)]
        int bDropCap { [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] get; }
        [DispId(13)]
        int lDropCapColumnID { [MethodImpl(MethodImplOptions.InternalCall), DispId(13)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(13)] set; }
    }

    /// <summary>
    /// A read-only collection offering only a count and positional access, with no lookup by key
    /// and no add or delete.
    /// </summary>
    [Guid("387E3877-515A-4FCA-9FCD-39219BB1DB5E"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDeckTableEntries
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        int GetCount();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        IDeckTableEntry GetAt([In] int lIndex);
    }

    [Guid("9BF2B19E-5E89-43F4-9F11-5FA67BF90ADD"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDeckTableEntry
    {
        /// <summary>
        /// Marshaled as a BSTR on both the getter's return and the setter's parameter; the two
        /// attributes must stay paired.
        /// </summary>
        [DispId(1)]
        string strDeckName { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(2)]
        double dTD { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] set; }
        [DispId(3)]
        double dRSpac { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] set; }
        [DispId(4)]
        double dWR { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] set; }
        [DispId(5)]
        double dABD { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] set; }
        [DispId(6)]
        double dYBar2 { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] set; }
    }

    /// <summary>
    /// Decks can be reached by position through GetAt or by UID through Get. They are removed by
    /// UID through Delete, which returns an int, or by position through DeleteAt, which returns
    /// nothing.
    /// </summary>
    [Guid("EFB52350-ED6A-4D9E-9ED1-19BE62654D2C"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDecks
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        int GetCount();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        IDeck GetAt([In] int lIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        IDeck Get([In] int lUID);
        /// <summary>
        /// Takes a deck property ID and a point count. AddDropCap below takes the same two
        /// arguments plus a column ID, which pairs with IDeck's bDropCap and lDropCapColumnID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        IDeck Add([In] int lDeckPropID, [In] int lNumPoints);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        int Delete([In] int lUID);
        /// <summary>
        /// The criteria are marshaled as UnmanagedType.Struct, which is a COM VARIANT. Any value
        /// the marshaler can convert to a VARIANT may therefore be passed alongside the EDeckFilter
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        int Filter([In] EDeckFilter eFilter, [In, MarshalAs(UnmanagedType.Struct)] object varFilterCriteria);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        void DeleteAt([In] int lIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        IDeck AddDropCap([In] int lDeckPropID, [In] int lNumPoints, [In] int lColumnID);
    }

    /// <summary>
    /// Mesh settings, custom properties, staging and per-load-case results for one diaphragm are
    /// all reached through this single interface.
    /// </summary>
    [Guid("CA8A32D5-3659-49BA-BB7F-393F50D9D712"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDiaphragm
    {
        /// <summary>
        /// Both result getters take an EAnalysisResultType that selects which analysis the results
        /// come from. Point loads are further narrowed by load case ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        IPointLoads GetPointLoads([In] EAnalysisResultType eAnalysisType, [In] int lLoadCaseID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        IShells GetShells([In] EAnalysisResultType eAnalysisType);
        [DispId(3)]
        int lUID { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] set; }
        [DispId(4)]
        int lPerimeterID { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] set; }
        [DispId(5)]
        double dMaxMeshLength { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] set; }
        [DispId(6)]
        double dHardNodeDensityFactor { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] set; }
        /// <summary>
        /// The setter is declared before the getter here, and also on dMeshTolerance,
        /// dMergeNodeTolerance and lMaterialModel. Accessor order fixes vtable slot order, so it
        /// must be kept as written.
        /// </summary>
        [DispId(7)]
        int lAdvMeshOptimizationLevel { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] set; [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] get; }
        [DispId(8)]
        double dAdvMeshShapeQualValue { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] set; }
        [DispId(9)]
        double dAdvMeshSizeRatio { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] set; }
        [DispId(10)]
        double dAdvNormEdgeLengthRatio { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] set; }
        [DispId(11)]
        double dMeshTolerance { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] set; [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] get; }
        [DispId(12)]
        EDiaphragmDeckDirTypes eContainedDeckDirections { [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] get; }
        [DispId(13)]
        int bSkipSurfaceLoad { [MethodImpl(MethodImplOptions.InternalCall), DispId(13)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(13)] set; }
        [DispId(14)]
        double dMergeNodeTolerance { [MethodImpl(MethodImplOptions.InternalCall), DispId(14)] set; [MethodImpl(MethodImplOptions.InternalCall), DispId(14)] get; }
        /// <summary>
        /// Both property lookups pass their string as a BSTR. GetProperties takes a custom-props
        /// string, while GetProperty below takes a single property name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        IProperties GetProperties([In, MarshalAs(UnmanagedType.BStr)] string strCustomProps);
        /// <summary>
        /// 0x10 is DispId 16. The hex ids that follow run to 0x13, which is 19, so the decimal 20
        /// on lMaterialModel continues the same sequence.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        IProperty GetProperty([In, MarshalAs(UnmanagedType.BStr)] string bstrPropName);
        [DispId(0x11)]
        int lStageNumber { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)] set; }
        /// <summary>
        /// Returns the X and Y shear for one load case through out parameters. The displacement
        /// call below follows the same pattern with three values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)]
        void GetShearsForLoadCase([In] int lLoadCaseID, out double pdShearX, out double pdShearY);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)]
        void GetDisplacementsForLoadCase([In] int lLoadCaseID, out double pdDispX, out double pdDispY, out double pdThetaZ);
        [DispId(20)]
        int lMaterialModel { [MethodImpl(MethodImplOptions.InternalCall), DispId(20)] set; [MethodImpl(MethodImplOptions.InternalCall), DispId(20)] get; }
    }

    /// <summary>
    /// Unlike IDecks, this collection has no add or delete. It offers only positional access, UID
    /// lookup and property definitions.
    /// </summary>
    [Guid("3D7C44A6-119E-4F7A-A1CC-4D0710DA9EEE"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDiaphragms
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        int GetCount();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        IDiaphragm GetAt([In] int lIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        IDiaphragm Get([In] int lUID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        IPropertyDefinitions GetPropertyDefinitions([In, MarshalAs(UnmanagedType.BStr)] string strCustomProps);
    }

    /// <summary>
    /// Holds, for one load case ID and location, three displacement components and three rotations,
    /// all read-only.
    /// </summary>
    [Guid("BD4FD049-7DC8-44AA-B47B-0B954555177F"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDisplacement
    {
        [DispId(1)]
        int lLoadCaseID { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }
        [DispId(2)]
        SCoordinate sLocation { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; }
        [DispId(3)]
        double dDispX { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; }
        [DispId(4)]
        double dDispY { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; }
        [DispId(5)]
        double dDispZ { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] get; }
        [DispId(6)]
        double dThetaX { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] get; }
        [DispId(7)]
        double dThetaY { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] get; }
        [DispId(8)]
        double dThetaZ { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] get; }
    }

    [Guid("5FDBD993-E54A-4EBF-92ED-A1F01C924128"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDisplacements
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        int GetCount();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        IDisplacement GetAt([In] int lIndex);
        /// <summary>
        /// Keyed by load case ID, matching IDisplacement.lLoadCaseID, rather than by UID as in
        /// IDecks and IDiaphragms.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        IDisplacement Get([In] int lLoadCaseID);
    }
}
