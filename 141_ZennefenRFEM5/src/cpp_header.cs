/*
 * Declares managed proxies for a modelling application's COM automation objects, so C# code can
 * drive a model and exchange records with it. The two ComImport classes carry the same list of
 * extern methods, and the runtime routes each call to the COM object behind the proxy. Strings
 * cross as BSTRs, and interface pointers come back as typed interfaces. The accessors hand out
 * further interfaces such as model data, loads, calculation, views and protocols, where most work
 * on a model starts. The structs and enums are the records passed across that boundary, so their
 * field order, packing and numeric enum values must match the native definitions.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
// rfem COM API source code for interop
namespace Zennefen.RFEM5
{
    [ComImport]
    [Guid("5B2771F9-F01F-4D75-AC90-D9A69FA47D95")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces(typeof(INotify))]

    public partial class Model2DClass : IModel, Model2D, INotify_Event
    {

        /// <summary>
        /// The method has no body and is marked InternalCall. Because the class is ComImport, the
        /// runtime forwards each such call through the COM interface that declares the method.
        /// Signatures and parameter marshaling here must therefore agree with that interface, not
        /// just compile.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IApplication GetApplication();

        /// <summary>
        /// BStr return marshaling copies the native BSTR into a managed string and frees the native
        /// copy, so the caller gets an ordinary string with no native memory to release.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern String GetName();

        /// <summary>
        /// The name crosses as a BSTR in one direction only, marked In. The native side gets its
        /// own copy, and nothing is written back into the managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetName([MarshalAs(UnmanagedType.BStr), In] String Name);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern String GetDescription();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetDescription([MarshalAs(UnmanagedType.BStr), In] String Description);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern String GetComment();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetComment([MarshalAs(UnmanagedType.BStr), In] String Comment);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern String GetID();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetID([MarshalAs(UnmanagedType.BStr), In] String ID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern String GetPath();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern String GetTempFolderPath();

        /// <summary>
        /// None of these methods is PreserveSig, so a failing HRESULT from the native side is
        /// raised as an exception, typically a COMException, rather than returned. Callers of Save,
        /// Close and the other actions should expect exceptions, not status codes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Save([MarshalAs(UnmanagedType.BStr), In] String Path);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Close();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Activate();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetModified();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clean();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern String GetProjectName();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern String GetProjectDescription();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern String GetProjectPath();

        /// <summary>
        /// Orientation crosses as the OrientationType enum, marshaled as its underlying integer.
        /// The numbers of that enum therefore have to agree with the native definition, not just
        /// its names.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern OrientationType GetGlobalZAxisOrientation();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetGlobalZAxisOrientation([In] OrientationType Orientation, [In] Boolean Recalculate);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern OrientationType GetLocalZAxisOrientation();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetLocalZAxisOrientation([In] OrientationType Orientation);

        /// <summary>
        /// Each of these accessors returns an interface pointer wrapped in a runtime callable
        /// wrapper. The native object stays referenced while that wrapper is alive, or until
        /// Marshal.ReleaseComObject is called on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IModelData GetModelData();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ILoads GetLoads();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ICalculation GetCalculation();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IGuideObjects GetGuideObjects();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IView GetActiveView();

        /// <summary>
        /// The result is typed only as IUnknown, so the caller gets an untyped object and must cast
        /// it to the interface of the module it asked for. That cast performs a QueryInterface and
        /// throws InvalidCastException if the object does not support the interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern Object GetModule([MarshalAs(UnmanagedType.BStr), In] String ModuleName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern WorkPlane GetWorkPlane();

        /// <summary>
        /// The plane is passed by reference but marked In, so marshaling carries it toward the
        /// callee. The current value is read back separately through GetWorkPlane.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetWorkPlane([In] ref WorkPlane Plane);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Grid GetGrid();

        /// <summary>
        /// Same in-only, by-reference pattern as SetWorkPlane, paired with GetGrid for reading.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetGrid([In] ref Grid Grid);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IProtocols GetProtocols();
    }
    [ComImport]
    [Guid("5C747CF8-0B2F-4C05-92DD-6D9A42201839")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces(typeof(INotify))]

    public partial class ModelClass : IModel, Model, INotify_Event
    {

        /// <summary>
        /// Carries the same members, in the same order and with the same marshaling, as
        /// Model2DClass. The two proxies differ only in their class GUID and in implementing Model
        /// instead of Model2D, so a signature change has to be made in both classes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IApplication GetApplication();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern String GetName();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetName([MarshalAs(UnmanagedType.BStr), In] String Name);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern String GetDescription();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetDescription([MarshalAs(UnmanagedType.BStr), In] String Description);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern String GetComment();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetComment([MarshalAs(UnmanagedType.BStr), In] String Comment);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern String GetID();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetID([MarshalAs(UnmanagedType.BStr), In] String ID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern String GetPath();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern String GetTempFolderPath();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Save([MarshalAs(UnmanagedType.BStr), In] String Path);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Close();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Activate();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetModified();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clean();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern String GetProjectName();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern String GetProjectDescription();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern String GetProjectPath();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern OrientationType GetGlobalZAxisOrientation();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetGlobalZAxisOrientation([In] OrientationType Orientation, [In] Boolean Recalculate);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern OrientationType GetLocalZAxisOrientation();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetLocalZAxisOrientation([In] OrientationType Orientation);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IModelData GetModelData();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ILoads GetLoads();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ICalculation GetCalculation();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IGuideObjects GetGuideObjects();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IView GetActiveView();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern Object GetModule([MarshalAs(UnmanagedType.BStr), In] String ModuleName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern WorkPlane GetWorkPlane();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetWorkPlane([In] ref WorkPlane Plane);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Grid GetGrid();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetGrid([In] ref Grid Grid);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IProtocols GetProtocols();
    }

    /// <summary>
    /// Numbers identify model object kinds across the interop boundary. Each value is written out
    /// explicitly, so adding or reordering members cannot shift the numbers the native side
    /// expects. Zero is the unknown entry, which is also what a default-initialized variable of
    /// this enum holds.
    /// </summary>
    public enum ModelObjectType
    {
        UnknownObject = 0,
        NodeObject = 1,
        LineObject = 2,
        MaterialObject = 3,
        SurfaceObject = 4,
        SolidObject = 5,
        OpeningObject = 6,
        CavityObject = 7,
        NodalSupportObject = 8,
        LineSupportObject = 9,
        SurfaceSupportObject = 10,
        LineHingeObject = 11,
        CrossSectionObject = 12,
        MemberHingeObject = 13,
        MemberEccentricityObject = 14,
        MemberDivisionObject = 15,
        MemberObject = 16,
        RibObject = 17,
        MemberElasticFoundationObject = 18,
        MemberNonlinearityObject = 19,
        SetOfMembersObject = 20,
        IntersectionOfSurfacesObject = 21,
        IntersectionOfSolidsObject = 22,
        FeMeshRefinementObject = 23,
        NodalReleaseObject = 24,
        LineReleaseTypeObject = 25,
        LineReleaseObject = 26,
        ConnectionEccentricityObject = 27,
        ConnectionOfTwoMembersObject = 28,
        JointObject = 29,
        TendonObject = 30,
    }

    /// <summary>
    /// Zero again maps to the unknown entry. Values 1 to 4 separate the three-dimensional model
    /// from three planar variants named after their plane.
    /// </summary>
    public enum ModelType
    {
        UnknownModel = 0,
        Model3D = 1,
        Model2DPlateXY = 2,
        Model2DWallXZ = 3,
        Model2DWallXY = 4,
    }
    /// <summary>
    /// Sequential layout with Pack = 8 keeps the fields in declaration order and aligns each on its
    /// natural boundary, up to 8 bytes, when marshaled. Moving, inserting or retyping a field
    /// shifts every offset after it and breaks the exchange with the native record.
    /// </summary>
    [Guid("494B750D-4D32-4230-8E7F-2C518713B8D8")]
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct NodalDeformations
    {
        public Int32 NodeNo;
        public ResultsValueType Type;
        public double TotalDisplacement;
        public Point3D Displacements;
        public Point3D Rotations;
    }
    /// <summary>
    /// The record opens with the same header fields as NodalRelease, NodalSupport and Node: number,
    /// ID, comment, tag and validity flag. The nodes it applies to are named in one string, and the
    /// definition, component and direction follow.
    /// </summary>
    [Guid("6E7C5D5F-E2FA-4141-8554-FD1487D78E5A")]
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct NodalLoad
    {
        public Int32 No;
        /// <summary>
        /// Each BStr field is marshaled as a pointer to a native BSTR, so in the native layout it
        /// takes pointer size rather than holding characters inline.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public String ID;
        [MarshalAs(UnmanagedType.BStr)]
        public String Comment;
        [MarshalAs(UnmanagedType.BStr)]
        public String Tag;
        /// <summary>
        /// VariantBool makes this a 2-byte VARIANT_BOOL, where true is -1 and false is 0, instead
        /// of the 4-byte Win32 BOOL that Boolean struct fields get by default.
        /// </summary>
        [MarshalAs(UnmanagedType.VariantBool)]
        public Boolean IsValid;
        [MarshalAs(UnmanagedType.BStr)]
        public String NodeList;
        /// <summary>
        /// Definition is an enum, while Component and Direction are structs embedded by value.
        /// Their fields therefore sit directly inside this record, one after the other.
        /// </summary>
        public LoadDefinitionType Definition;
        public NodalLoadComponent Component;
        public NodalLoadDirection Direction;
    }
    [Guid("3D748087-A50C-47C8-BF03-068D0B738A7C")]
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct NodalLoadComponent
    {
        public Int32 CoordinateSystemNo;
        public Point3D Force;
        public Point3D Moment;
    }
    /// <summary>
    /// Type selects one of the NodalLoadDirectionType values. The rotation sequence and angles, two
    /// object numbers and the force and moment scalars are always present in the layout, whichever
    /// type is chosen.
    /// </summary>
    [Guid("C83508FE-864F-40C4-B5C6-89C03BAC53FE")]
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct NodalLoadDirection
    {
        public NodalLoadDirectionType Type;
        public RotationSequence RotationSequence;
        public Point3D RotationAngles;
        public Int32 ObjectNo;
        public Int32 Object2No;
        public double Force;
        public double Moment;
    }
    /// <summary>
    /// Values 1 to 6 are the direction kinds that NodalLoadDirection.Type can hold, and 0 marks an
    /// unset direction.
    /// </summary>
    public enum NodalLoadDirectionType
    {
        UnknownNodalLoadDirectionType = 0,
        RotatedDirectionType = 1,
        CoordinateSystemDirectionType = 2,
        DirectToNodeType = 3,
        TwoNodesDirectionType = 4,
        SameAsMemberDirectionType = 5,
        SameAsLineDirectionType = 6,
    }
    /// <summary>
    /// ReleasedMembers, ReleasedSurfaces and ReleasedSolids are plain strings. Any set of objects
    /// they name travels as text that the caller has to build or read.
    /// </summary>
    [Guid("21F9DE0A-12AD-447C-AEB0-AD84DADA0B59")]
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct NodalRelease
    {
        public Int32 No;
        [MarshalAs(UnmanagedType.BStr)]
        public String ID;
        [MarshalAs(UnmanagedType.BStr)]
        public String Comment;
        [MarshalAs(UnmanagedType.BStr)]
        public String Tag;
        [MarshalAs(UnmanagedType.VariantBool)]
        public Boolean IsValid;
        public Int32 NodeNo;
        public Int32 MemberHingeNo;
        public NodalReleaseAxisSystem AxisSystem;
        public Int32 AxisSystemFromObjectNo;
        [MarshalAs(UnmanagedType.BStr)]
        public String ReleasedMembers;
        [MarshalAs(UnmanagedType.BStr)]
        public String ReleasedSurfaces;
        [MarshalAs(UnmanagedType.BStr)]
        public String ReleasedSolids;
        public ReleaseLocation Location;
        public Int32 GeneratedNodeNo;
    }
    /// <summary>
    /// Zero is the unset value. The other three entries separate the global axes from axes taken
    /// from a member or from a line.
    /// </summary>
    public enum NodalReleaseAxisSystem
    {
        UnknownNodalReleaseAxisSystem = 0,
        GlobalAxisSystem = 1,
        LocalFromMember = 2,
        LocalFromLine = 3,
    }

    /// <summary>
    /// For each of X, Y and Z the record holds a support constant, a restraint constant and a
    /// NonlinearityType for each. These twelve per-axis fields are listed as six doubles and then
    /// six enums, and that order is part of the marshaled layout.
    /// </summary>
    [Guid("A3A08C87-8BFB-45BD-B970-A1977C89EA00")]
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct NodalSupport
    {
        public Int32 No;
        [MarshalAs(UnmanagedType.BStr)]
        public String ID;
        [MarshalAs(UnmanagedType.BStr)]
        public String Comment;
        [MarshalAs(UnmanagedType.BStr)]
        public String Tag;
        [MarshalAs(UnmanagedType.VariantBool)]
        public Boolean IsValid;
        [MarshalAs(UnmanagedType.BStr)]
        public String NodeList;
        public ReferenceSystemType ReferenceSystem;
        /// <summary>
        /// UserDefinedReferenceSystem and Column are structs embedded by value. Their full size
        /// lies inside this record whatever ReferenceSystem and IsColumn hold.
        /// </summary>
        public UserDefinedAxisSystem UserDefinedReferenceSystem;
        [MarshalAs(UnmanagedType.VariantBool)]
        public Boolean IsColumn;
        public Column Column;
        public double SupportConstantX;
        public double SupportConstantY;
        public double SupportConstantZ;
        public double RestraintConstantX;
        public double RestraintConstantY;
        public double RestraintConstantZ;
        public NonlinearityType SupportNonlinearityX;
        public NonlinearityType SupportNonlinearityY;
        public NonlinearityType SupportNonlinearityZ;
        public NonlinearityType RestraintNonlinearityX;
        public NonlinearityType RestraintNonlinearityY;
        public NonlinearityType RestraintNonlinearityZ;
    }
    /// <summary>
    /// The forces and moments are Point3D values embedded by value. CorrespondingLoading is the
    /// only string field and is marshaled as a BSTR pointer after them.
    /// </summary>
    [Guid("974BBEE0-A9BC-434A-828D-72258D39E689")]
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct NodalSupportForces
    {
        public Int32 NodeNo;
        public ResultsValueType Type;
        public Point3D Forces;
        public Point3D Moments;
        [MarshalAs(UnmanagedType.BStr)]
        public String CorrespondingLoading;
    }
    [Guid("7B0D0017-9363-485F-A647-223EE0AC4D5C")]
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct Node
    {
        public Int32 No;
        [MarshalAs(UnmanagedType.BStr)]
        public String ID;
        [MarshalAs(UnmanagedType.BStr)]
        public String Comment;
        [MarshalAs(UnmanagedType.BStr)]
        public String Tag;
        [MarshalAs(UnmanagedType.VariantBool)]
        public Boolean IsValid;
        /// <summary>
        /// IsValid and IsGenerated are adjacent 2-byte VARIANT_BOOLs. In a 64-bit process the
        /// marshaled offsets work out as follows: No at 0, ID at 8, Comment at 16, Tag at 24,
        /// IsValid at 32, IsGenerated at 34, RefObjectNo at 36, and X at 40, the next 8-byte
        /// boundary.
        /// </summary>
        [MarshalAs(UnmanagedType.VariantBool)]
        public Boolean IsGenerated;
        public Int32 RefObjectNo;
        public double X;
        public double Y;
        public double Z;
        public CoordinateSystemType CS;
        public NodeType Type;
        public double Delta1;
        public double Delta2;
    }
    public enum NodeType
    {
        UnknownNode = 0,
        Standard = 1,
        NodeOnLine = 2,
        NodeOnSurface = 3,
        TrajectoryNode = 4,
        Parameterized = 5,
    }
    /// <summary>
    /// Each zone is a two-dimensional double array preceded by its DiagramAfterLastStepType, and
    /// the Symmetric flag sits between the positive and the negative zone.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct NonlinearityDiagram
    {
        public StiffnessDiagramForceType ForceType;
        public DiagramAfterLastStepType PositiveZoneType;
        /// <summary>
        /// The array fields carry no MarshalAs, so the runtime's default array marshaling for
        /// struct fields applies to both zones.
        /// </summary>
        public double[,] PositiveZone;
        [MarshalAs(UnmanagedType.VariantBool)]
        public Boolean Symmetric;
        public DiagramAfterLastStepType NegativeZoneType;
        public double[,] NegativeZone;
        [MarshalAs(UnmanagedType.BStr)]
        public String Comment;
    }
    public enum NonlinearityDirectionType
    {
        UnknownDirectionType = 0,
        AlongAxisX = 1,
        AlongAxisY = 2,
        AlongAxisZ = 3,
        AroundAxisX = 4,
        AroundAxisY = 5,
        AroundAxisZ = 6,
    }
    /// <summary>
    /// These values fill the six nonlinearity fields of NodalSupport. The explicit numbers 0 to 18
    /// keep them aligned with the native enumeration.
    /// </summary>
    public enum NonlinearityType
    {
        UnknownNonlinearityType = 0,
        NoneNonlinearityType = 1,
        FailureIfNegativeType = 2,
        FailureIfPositiveType = 3,
        FailureAllIfNegativeType = 4,
        FailureAllIfPositiveType = 5,
        PartialActivityNLType = 6,
        WorkingDiagramType = 7,
        FrictionAType = 8,
        FrictionBType = 9,
        FrictionCType = 10,
        FrictionDType = 11,
        StiffnessDiagramType = 12,
        ScaffoldingType = 13,
        FormFindingType = 14,
        FixedIfNegativeType = 15,
        FixedIfPositiveType = 16,
        PlasticHingeNLType = 17,
        ScaffoldingDiagramType = 18,
    }
    /// <summary>
    /// A Line record is embedded first as General, followed by the spline order and two arrays,
    /// weights and knots. No separate field stores the lengths of those arrays.
    /// </summary>
    [Guid("89106892-8716-43AD-8D1E-02330555523C")]
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct NurbSpline
    {
        public Line General;
        public Int32 Order;
        public double[] Weights;
        public double[] Knots;
    }
    /// <summary>
    /// Same pattern for surfaces: a Surface record comes first as General, then an order for each
    /// of the two directions, a two-dimensional grid of node numbers with a two-dimensional weights
    /// array, and one knot array per direction.
    /// </summary>
    [Guid("E0D48CEE-FB08-490E-B155-E9702DAE747F")]
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct NurbsSurface
    {
        public Surface General;
        public Int32 OrderX;
        public Int32 OrderY;
        public Int32[,] Nodes;
        public double[,] Weights;
        public double[] KnotsX;
        public double[] KnotsY;
    }
}
