/*
 * Declares the value types and enumerations exchanged with a COM interface for a structural model:
 * model objects such as sections, member sets, solids, surfaces, loads and combinations, their
 * axis and grid settings, and per-location result records. Every struct uses sequential layout, so
 * the field order written here is the binary layout the COM side reads and writes; every string
 * crosses as a BSTR and every flag as a VARIANT_BOOL. Each enumeration keeps the default int base
 * and starts with an Unknown member at zero, so a default-constructed struct reads as unknown in
 * all its enum fields. The surface and solid result structs open with the same block of numbers,
 * ResultsValueType, location number and coordinates before their own values.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    /// <summary>
    /// The Guid attribute fixes the identity COM sees for this record type, so it has to match the
    /// value known on the COM side; the same holds for every Guid below.
    /// </summary>
    [StructLayout(LayoutKind.Sequential), Guid("59FE6AF4-853D-4926-AB07-424F2A28113E")]
    public struct Section
    {
        public int No;
        /// <summary>
        /// BStr makes the marshaller pass the string as a COM BSTR, allocated with the COM string
        /// allocator, rather than as a plain character pointer.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string ID;
        [MarshalAs(UnmanagedType.BStr)]
        public string Tag;
        /// <summary>
        /// VariantBool marshals the flag as a 2-byte VARIANT_BOOL, true as -1 and false as 0,
        /// instead of the 4-byte Win32 BOOL used by default for bool fields; dropping it would
        /// shift every later field.
        /// </summary>
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool IsValid;
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool IsGenerated;
        [MarshalAs(UnmanagedType.BStr)]
        public string Name;
        /// <summary>
        /// An int-sized enum; a default Section holds UnknownSectionType (0) here until it is set.
        /// </summary>
        public SectionType Type;
        public Point3D EdgePointA;
        public Point3D EdgePointB;
        public Point3D Vector;
        public SectionPlaneType Plane;
        /// <summary>
        /// LineList and ObjectList each carry a whole list as one string rather than as an array,
        /// so their contents are parsed only on the COM side.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string LineList;
        [MarshalAs(UnmanagedType.BStr)]
        public string ObjectList;
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool ShowValuesInIsolines;
    }

    /// <summary>
    /// Members carry no explicit values and are numbered in declaration order:
    /// LocalPlaneInPositiveZ is 1 and GlobalPlaneInNegativeZ is 10, so inserting or reordering a
    /// member changes the numbers sent across COM.
    /// </summary>
    public enum SectionPlaneType
    {
        UnknownSectionPlaneType,
        LocalPlaneInPositiveZ,
        LocalPlaneInNegativeZ,
        LocalPlaneInPositiveY,
        LocalPlaneInNegativeY,
        GlobalPlaneInPositiveX,
        GlobalPlaneInNegativeX,
        GlobalPlaneInPositiveY,
        GlobalPlaneInNegativeY,
        GlobalPlaneInPositiveZ,
        GlobalPlaneInNegativeZ
    }

    /// <summary>
    /// One value at a position along a section; with default packing the int SectionNo takes 4
    /// bytes and 4 bytes of padding follow, so the double Location starts at offset 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential), Guid("533EC995-B2FF-4083-8490-E501A0D2F78E")]
    public struct SectionResult
    {
        public int SectionNo;
        public double Location;
        public Point3D LocationPoint;
        public double Value;
    }

    public enum SectionType
    {
        UnknownSectionType,
        SectionViaSurfacePlane,
        SectionOnSurfaceLine,
        SectionOnSolidSectionLine,
        SectionOnSolidBoundarySurfaces,
        SectionOnSectionalArea
    }

    /// <summary>
    /// SpringBeam pairs this choice with a separate plain double array of parameters rather than
    /// with named fields.
    /// </summary>
    public enum SelfWeightType
    {
        UnknownSelfWeightType,
        Weight,
        WeightPerLength,
        SpecificWeightAndCrScArea
    }

    /// <summary>
    /// Type defaults to UnknownSet (0); the other values are ContinuousMembers (1) and
    /// GroupOfMembers (2), and MemberList holds the members as one string.
    /// </summary>
    [StructLayout(LayoutKind.Sequential), Guid("859899BC-AE7B-4E78-B3A2-6CFBB55AFA82")]
    public struct SetOfMembers
    {
        public int No;
        [MarshalAs(UnmanagedType.BStr)]
        public string ID;
        [MarshalAs(UnmanagedType.BStr)]
        public string Comment;
        [MarshalAs(UnmanagedType.BStr)]
        public string Tag;
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool IsValid;
        [MarshalAs(UnmanagedType.BStr)]
        public string Description;
        public SetOfMembersType Type;
        [MarshalAs(UnmanagedType.BStr)]
        public string MemberList;
        public double Length;
        public double Weight;
    }

    public enum SetOfMembersType
    {
        UnknownSet,
        ContinuousMembers,
        GroupOfMembers
    }

    /// <summary>
    /// Refers to a single line by LineNo instead of a list string; Plane and Direction use enum
    /// types declared outside this file.
    /// </summary>
    [StructLayout(LayoutKind.Sequential), Guid("159CFE20-359E-43CE-9699-E23DD8AD4AD6")]
    public struct SlopeDimension
    {
        public int No;
        [MarshalAs(UnmanagedType.BStr)]
        public string ID;
        [MarshalAs(UnmanagedType.BStr)]
        public string Tag;
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool IsValid;
        public int LineNo;
        public PlaneType Plane;
        public OrientationType Direction;
        public double Offset;
        public double Angle;
        [MarshalAs(UnmanagedType.BStr)]
        public string Symbol;
    }

    /// <summary>
    /// SurfaceList holds its surface numbers as one string, and Compound is a VARIANT_BOOL like the
    /// other flags, so it occupies 2 bytes in the marshalled record.
    /// </summary>
    [StructLayout(LayoutKind.Sequential), Guid("9EBCD35A-5A77-42ED-B550-61F0140D5A5F")]
    public struct Solid
    {
        public int No;
        [MarshalAs(UnmanagedType.BStr)]
        public string ID;
        [MarshalAs(UnmanagedType.BStr)]
        public string Comment;
        [MarshalAs(UnmanagedType.BStr)]
        public string Tag;
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool IsValid;
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool IsGenerated;
        public SolidType Type;
        [MarshalAs(UnmanagedType.BStr)]
        public string SurfaceList;
        public int MaterialNo;
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool Compound;
        public double Volume;
        public double Weight;
    }

    /// <summary>
    /// Direction picks one of the SolidAxesDirection values, yet SurfaceNo, LineList, Point and
    /// UserCSNo are all present and marshalled in every instance whatever the direction.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SolidAxes
    {
        public int No;
        public SolidAxesDirection Direction;
        public int SurfaceNo;
        [MarshalAs(UnmanagedType.BStr)]
        public string LineList;
        public Point3D Point;
        public int UserCSNo;
    }

    public enum SolidAxesDirection
    {
        UnknownSolidAxesDirection,
        StandardSolidAxesDirection,
        SolidAxesXYParallelToSurface,
        SolidAxisXParallelToLine,
        SolidAxisYParallelToLine,
        SolidAxisXParallelToSurface,
        SolidAxisYParallelToSurface,
        SolidAxesParallelToUserCS
    }

    /// <summary>
    /// Solid results put SolidNo ahead of the SurfaceNo, Type, LocationNo and Coordinates block
    /// used by the surface results, so each solid record is the surface prefix with one extra int
    /// in front.
    /// </summary>
    [StructLayout(LayoutKind.Sequential), Guid("BBB75779-4A96-4C16-ABC7-9B79C9B798DA")]
    public struct SolidCriteria
    {
        public int SolidNo;
        public int SurfaceNo;
        public ResultsValueType Type;
        public int LocationNo;
        public Point3D Coordinates;
        public double NonlinearityRate;
        public double DesignRatio;
        public double EquivalentPlasticStrain;
        public double EquivalentCrackStrain;
        public double StiffnessReduction;
    }

    [StructLayout(LayoutKind.Sequential), Guid("33ABBA45-C3D1-4DA7-9593-7CB4B5EBD3A9")]
    public struct SolidDeformations
    {
        public int SolidNo;
        public int SurfaceNo;
        public ResultsValueType Type;
        public int LocationNo;
        public Point3D Coordinates;
        public double TotalDisplacement;
        public Point3D Displacements;
        public Point3D Rotations;
    }

    [StructLayout(LayoutKind.Sequential), Guid("4AA3461A-FB05-481D-8AB8-4A7A17494B5C")]
    public struct SolidGasPressure
    {
        public int SolidNo;
        public int SurfaceNo;
        public ResultsValueType Type;
        public int LocationNo;
        public Point3D Coordinates;
        public double Pressure;
    }

    /// <summary>
    /// Loads are given as interleaved node and magnitude pairs, Node1No then Magnitude1 then
    /// Node2No then Magnitude2; the interleaving is part of the layout and must not be regrouped.
    /// </summary>
    [StructLayout(LayoutKind.Sequential), Guid("C3E55BB7-F8BF-48B4-83C6-055FA340A1E1")]
    public struct SolidLoad
    {
        public int No;
        [MarshalAs(UnmanagedType.BStr)]
        public string ID;
        [MarshalAs(UnmanagedType.BStr)]
        public string Comment;
        [MarshalAs(UnmanagedType.BStr)]
        public string Tag;
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool IsValid;
        [MarshalAs(UnmanagedType.BStr)]
        public string SolidList;
        public LoadType Type;
        public LoadDistributionType Distribution;
        public LoadDirectionType Direction;
        public int Node1No;
        public double Magnitude1;
        public int Node2No;
        public double Magnitude2;
        public LoadAxis RotaryMotionAxis;
        public Buoyancy Buoyancy;
    }

    /// <summary>
    /// The six plastic components run X, Y, Z, then YZ, XZ, XY, the same order SolidStrains and
    /// SolidStresses use for their components.
    /// </summary>
    [StructLayout(LayoutKind.Sequential), Guid("94A232D7-31D2-43E7-B826-0FD8F50E50B9")]
    public struct SolidPlasticStrains
    {
        public int SolidNo;
        public int SurfaceNo;
        public ResultsValueType Type;
        public int LocationNo;
        public Point3D Coordinates;
        public double EpsilonPX;
        public double EpsilonPY;
        public double EpsilonPZ;
        public double GammaPYZ;
        public double GammaPXZ;
        public double GammaPXY;
    }

    /// <summary>
    /// After the six components come the principal values 1 to 3 and then four equivalent strains;
    /// code copying these into an array must follow this field order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential), Guid("7B29AC4B-FA9F-4423-9052-8BE72272748E")]
    public struct SolidStrains
    {
        public int SolidNo;
        public int SurfaceNo;
        public ResultsValueType Type;
        public int LocationNo;
        public Point3D Coordinates;
        public double EpsilonX;
        public double EpsilonY;
        public double EpsilonZ;
        public double GammaYZ;
        public double GammaXZ;
        public double GammaXY;
        public double Epsilon1;
        public double Epsilon2;
        public double Epsilon3;
        public double EpsilonMises;
        public double EpsilonTresca;
        public double EpsilonRankine;
        public double EpsilonBach;
    }

    /// <summary>
    /// TauMax sits between the six components and the three principal stresses, so the stress
    /// record is one double longer ahead of Sigma1 than the strain record is ahead of Epsilon1.
    /// </summary>
    [StructLayout(LayoutKind.Sequential), Guid("22CFC856-7AC6-40BD-A717-B2FB2E1E1FBA")]
    public struct SolidStresses
    {
        public int SolidNo;
        public int SurfaceNo;
        public ResultsValueType Type;
        public int LocationNo;
        public Point3D Coordinates;
        public double SigmaX;
        public double SigmaY;
        public double SigmaZ;
        public double TauYZ;
        public double TauXZ;
        public double TauXY;
        public double TauMax;
        public double Sigma1;
        public double Sigma2;
        public double Sigma3;
        public double SigmaEqvMises;
        public double SigmaEqvTresca;
        public double SigmaEqvRankine;
        public double SigmaEqvBach;
    }

    public enum SolidType
    {
        UnknownSolidType,
        MaterialSolidType,
        GasSolidType,
        ContactSolidType,
        NullSolidType
    }

    public enum SolverMethodType
    {
        UnknownSolverMethod,
        DirectSolverMethod,
        IterativeSolverMethod
    }

    /// <summary>
    /// Solver32Type is 1 and Solver64Type is 2; 0 stays for the unknown case.
    /// </summary>
    public enum SolverVersionType
    {
        UnknownSolverVersionType,
        Solver32Type,
        Solver64Type
    }

    /// <summary>
    /// Numbered 0 to 6 in declaration order, from UnknownSolvingSystem to DynamicRelaxation.
    /// </summary>
    public enum SolvingSystemMethodType
    {
        UnknownSolvingSystem,
        NewtonRaphson,
        NewtonRaphsonPicard,
        Picard,
        NewtonRaphsonConstantMatrix,
        ModifiedNewtonRaphson,
        DynamicRelaxation
    }

    /// <summary>
    /// Carries both a Parameters block and a Diagram whatever Definition holds; Definition's
    /// members are ParametersDefinition (1) and DiagramDefinition (2). SelfWeightParameters is a
    /// managed array with no MarshalAs attribute, and a default SpringBeam has it null.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SpringBeam
    {
        public int No;
        public SpringDefinitionType Definition;
        public SpringBeamParameters Parameters;
        public NonlinearityDiagram Diagram;
        public SelfWeightType SelfWeight;
        public double[] SelfWeightParameters;
    }

    /// <summary>
    /// MinLimit and MaxLimit are always marshalled beside Limits, whose members are NoLimits (1),
    /// Deformation (2) and Force (3).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SpringBeamParameters
    {
        public double AxialStiffness;
        public double PositiveSlippage;
        public double NegativeSlippage;
        public SpringLimitsType Limits;
        public double MinLimit;
        public double MaxLimit;
    }

    public enum SpringDefinitionType
    {
        UnknownDefinitionType,
        ParametersDefinition,
        DiagramDefinition
    }

    public enum SpringLimitsType
    {
        UnknownLimitsType,
        NoLimits,
        Deformation,
        Force
    }

    /// <summary>
    /// After the int No come eleven doubles; with default packing No is followed by 4 bytes of
    /// padding, so TorsionalStiffness starts at offset 8 and the record spans 8 + 11 × 8 = 96
    /// bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct StiffnessBeam
    {
        public int No;
        public double TorsionalStiffness;
        public double FlexuralStiffnessV;
        public double FlexuralStiffnessZ;
        public double AxialStiffness;
        public double ShearStiffnessV;
        public double ShearStiffnessZ;
        public double SpecificWeight;
        public double CrossSectionArea;
        public double ThermalExpansion;
        public double Width;
        public double Height;
    }

    public enum StiffnessDiagramForceType
    {
        UnknownStiffnessForceType,
        NoneStiffnessForce,
        StiffnessForceXType,
        StiffnessForceYType,
        StiffnessForceZType,
        StiffnessForceAbsType
    }

    /// <summary>
    /// Fifteen doubles and no int, so the record is 15 × 8 = 120 bytes with no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct StiffnessGeometricProperties
    {
        public double Diameter;
        public double Height;
        public double HeightX;
        public double HeightY;
        public double Spacing;
        public double SpacingX;
        public double SpacingY;
        public double Thickness;
        public double ThicknessX;
        public double ThicknessY;
        public double Width;
        public double WidthX;
        public double WidthY;
        public double TopFlangeWidth;
        public double BottomFlangeWidth;
    }

    /// <summary>
    /// After No come 21 doubles in the order listed, which is not row-by-row order (D16 follows
    /// D88); sorting them by name would change the binary layout. With No padded to 8 bytes the
    /// record spans 8 + 21 × 8 = 176 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct StiffnessMatrix
    {
        public int No;
        public double D11;
        public double D12;
        public double D22;
        public double D13;
        public double D23;
        public double D33;
        public double D44;
        public double D45;
        public double D55;
        public double D66;
        public double D67;
        public double D77;
        public double D68;
        public double D78;
        public double D88;
        public double D16;
        public double D17;
        public double D27;
        public double D18;
        public double D28;
        public double D38;
    }

    /// <summary>
    /// Eight doubles, 64 bytes; Ke is the eighth and sits at offset 56.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct StiffnessMultiplicationFactors
    {
        public double K;
        public double Kb;
        public double K33;
        public double Ks;
        public double K44;
        public double K55;
        public double Km;
        public double Ke;
    }

    /// <summary>
    /// Same fields as StiffnessMultiplicationFactors with K88 inserted before Ke, so Ke moves to
    /// offset 64 in a 72-byte record; the two types cannot be reinterpreted as each other and have
    /// to be copied field by field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct StiffnessMultiplicationFactors2
    {
        public double K;
        public double Kb;
        public double K33;
        public double Ks;
        public double K44;
        public double K55;
        public double Km;
        public double K88;
        public double Ke;
    }

    /// <summary>
    /// NoneStoppingConditionType (1) is distinct from the unknown value 0; UType is 2 and PhiZType
    /// is 9.
    /// </summary>
    public enum StoppingConditionType
    {
        UnknownStoppingConditionType,
        NoneStoppingConditionType,
        UType,
        UXType,
        UYType,
        UZType,
        PhiType,
        PhiXType,
        PhiYType,
        PhiZType
    }

    /// <summary>
    /// Holds the same two Point3D fields as SummarySupportForces in the opposite order, Loads first
    /// here and Forces first there, so the two cannot be swapped by layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SummaryResults
    {
        public Point3D Loads;
        public Point3D SupportForces;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct SummarySupportForces
    {
        public Point3D Forces;
        public Point3D Loads;
    }

    /// <summary>
    /// Begins with a Loading record, declared elsewhere, instead of the int No that the other model
    /// objects start with; Definition holds the combination as one string.
    /// </summary>
    [StructLayout(LayoutKind.Sequential), Guid("2B909537-5092-497F-A3C2-5D16A9D76657")]
    public struct SuperCombination
    {
        public Loading Loading;
        [MarshalAs(UnmanagedType.BStr)]
        public string ID;
        [MarshalAs(UnmanagedType.BStr)]
        public string Comment;
        [MarshalAs(UnmanagedType.BStr)]
        public string Tag;
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool IsValid;
        public DesignSituationType DesignSituation;
        [MarshalAs(UnmanagedType.BStr)]
        public string Description;
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool ToSolve;
        [MarshalAs(UnmanagedType.BStr)]
        public string Definition;
    }

    public enum SupportConditionsType
    {
        UnknownSupportConditionType,
        HingedSupportType,
        ElasticSupportType,
        RigidSupportType
    }

    /// <summary>
    /// Each list string (boundary lines, integrated nodes, lines and openings) has its own separate
    /// int count field; the two are independent, so changing one does not update the other.
    /// </summary>
    [StructLayout(LayoutKind.Sequential), Guid("9D89854E-6CD4-45B1-A17A-FCF39F1D0807")]
    public struct Surface
    {
        public int No;
        [MarshalAs(UnmanagedType.BStr)]
        public string ID;
        [MarshalAs(UnmanagedType.BStr)]
        public string Comment;
        [MarshalAs(UnmanagedType.BStr)]
        public string Tag;
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool IsValid;
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool IsGenerated;
        public SurfaceGeometryType GeometryType;
        public SurfaceStiffnessType StiffnessType;
        public int MaterialNo;
        public int BoundaryLineCount;
        [MarshalAs(UnmanagedType.BStr)]
        public string BoundaryLineList;
        /// <summary>
        /// SurfaceThickness is a nested record, so its fields are marshalled inline at this point
        /// of the layout.
        /// </summary>
        public SurfaceThickness Thickness;
        public double Eccentricity;
        public double Area;
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool SetIntegratedObjects;
        public int IntegratedNodeCount;
        [MarshalAs(UnmanagedType.BStr)]
        public string IntegratedNodeList;
        public int IntegratedLineCount;
        [MarshalAs(UnmanagedType.BStr)]
        public string IntegratedLineList;
        public int IntegratedOpeningCount;
        [MarshalAs(UnmanagedType.BStr)]
        public string IntegratedOpeningList;
        /// <summary>
        /// The only two-dimensional array in this file; it has no MarshalAs attribute and is null
        /// in a default Surface.
        /// </summary>
        public Point3D[,] ControlPoints;
    }

    /// <summary>
    /// Rotation, LineList, Point1, Point2 and UserCSNo are all carried whatever Direction holds;
    /// SurfaceAxesDirection runs from 0 (unknown) to 9 (SurfaceAxesParallelToUserCS).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SurfaceAxes
    {
        public int No;
        public SurfaceAxesDirection Direction;
        public double Rotation;
        [MarshalAs(UnmanagedType.BStr)]
        public string LineList;
        public Point3D Point1;
        public Point3D Point2;
        public int UserCSNo;
    }

    public enum SurfaceAxesDirection
    {
        UnknownSurfaceAxesDirection,
        StandardSurfaceAxesDirection,
        IdenticalToAxesForInput,
        SurfaceAngularRotation,
        SurfaceAxisXParallelToLine,
        SurfaceAxisYParallelToLine,
        SurfaceAxisXDirectToPoint,
        SurfaceAxisYDirectToPoint,
        SurfaceAxesParallelToGlobalCS,
        SurfaceAxesParallelToUserCS
    }

    /// <summary>
    /// Values are grouped by side: all three positive fields first, then the three negative ones in
    /// the same X, Y, XY order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential), Guid("946D2D02-0005-43D5-8326-86E66D305C2E")]
    public struct SurfaceBasicStrains
    {
        public int SurfaceNo;
        public ResultsValueType Type;
        public int LocationNo;
        public Point3D Coordinates;
        public double EpsilonXPositive;
        public double EpsilonYPositive;
        public double GammaXYPositive;
        public double EpsilonXNegative;
        public double EpsilonYNegative;
        public double GammaXYNegative;
    }

    /// <summary>
    /// Grouped differently from SurfaceBasicStrains: both positive sigma values, then both negative
    /// ones, then TauXY positive and negative, and finally TauXZ and TauYZ, which have no sided
    /// pair.
    /// </summary>
    [StructLayout(LayoutKind.Sequential), Guid("EC0A980A-D41B-491B-90C5-DA842AF13847")]
    public struct SurfaceBasicStresses
    {
        public int SurfaceNo;
        public ResultsValueType Type;
        public int LocationNo;
        public Point3D Coordinates;
        public double SigmaXPositive;
        public double SigmaYPositive;
        public double SigmaXNegative;
        public double SigmaYNegative;
        public double TauXYPositive;
        public double TauXYNegative;
        public double TauXZ;
        public double TauYZ;
    }

    /// <summary>
    /// Only three values follow the shared prefix, so this is the shortest surface result record.
    /// </summary>
    [StructLayout(LayoutKind.Sequential), Guid("220834D5-6F03-4475-B5DC-7705663FDAD2")]
    public struct SurfaceContactStresses
    {
        public int SurfaceNo;
        public ResultsValueType Type;
        public int LocationNo;
        public Point3D Coordinates;
        public double StressSigmaZ;
        public double StressTauYZ;
        public double StressTauXZ;
    }

    [StructLayout(LayoutKind.Sequential), Guid("4ACD8FC5-BFDB-4581-A975-FC607926D3AE")]
    public struct SurfaceCrackStrains
    {
        public int SurfaceNo;
        public ResultsValueType Type;
        public int LocationNo;
        public Point3D Coordinates;
        public double EpsilonCXPositive;
        public double EpsilonCYPositive;
        public double GammaCXYPositive;
        public double EpsilonCXNegative;
        public double EpsilonCYNegative;
        public double GammaCXYNegative;
    }

    [StructLayout(LayoutKind.Sequential), Guid("CEE8B258-BCFE-475A-B70C-E4A656812AC5")]
    public struct SurfaceCriteria
    {
        public int SurfaceNo;
        public ResultsValueType Type;
        public int LocationNo;
        public Point3D Coordinates;
        public double NonlinearityRate;
        public double DesignRatio;
        public double EquivalentPlasticStrain;
        public double EquivalentCrackStrain;
        public double StiffnessReduction;
    }

    [StructLayout(LayoutKind.Sequential), Guid("C42FDBB8-3F24-4297-BC15-D0C5C8F9BD44")]
    public struct SurfaceDeformations
    {
        public int SurfaceNo;
        public ResultsValueType Type;
        public int LocationNo;
        public Point3D Coordinates;
        public double TotalDisplacement;
        public Point3D Displacements;
        public Point3D Rotations;
    }

    [StructLayout(LayoutKind.Sequential), Guid("011187E2-4438-46C6-A595-472EA0D92D31")]
    public struct SurfaceEquivalentStresses
    {
        public int SurfaceNo;
        public ResultsValueType Type;
        public int LocationNo;
        public Point3D Coordinates;
        public double SigmaEqvMax;
        public double SigmaEqvPositive;
        public double SigmaEqvNegative;
        public double SigmaEqvM;
    }

    /// <summary>
    /// Numbered 0 to 10 in declaration order, ending with ComponentSurfaceType at 10.
    /// </summary>
    public enum SurfaceGeometryType
    {
        UnknownGeometryType,
        PlaneSurfaceType,
        QuadrangleSurfaceType,
        BSplineSurfaceType,
        RotatedSurfaceType,
        PipeSurfaceType,
        TrajectorySurfaceType,
        NurbsSurfaceType,
        MinimumCurvatureSurfaceType,
        PartialSurfaceType,
        ComponentSurfaceType
    }

    /// <summary>
    /// Point counts are split by direction 1 and 2 and by sign; Radius, Alpha and Beta are
    /// marshalled for every grid whatever Type holds, and Type is a CoordinateSystemType declared
    /// elsewhere.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SurfaceGrid
    {
        public int No;
        public CoordinateSystemType Type;
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool Customize;
        public int PointsIn1Positive;
        public int PointsIn1Negative;
        public int PointsIn2Positive;
        public int PointsIn2Negative;
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool AdaptGridDistances;
        public double DistanceIn1;
        public double DistanceIn2;
        public double Radius;
        public double Alpha;
        public double Beta;
        public int Increment;
        public Point3D Origin;
        public Point3D Direction;
    }

    /// <summary>
    /// After the shared prefix come 27 doubles: eight basic moments and forces, ten principal
    /// values, six D-suffixed moments in positive and negative triples, and three D-suffixed axial
    /// forces.
    /// </summary>
    [StructLayout(LayoutKind.Sequential), Guid("67201A5D-2577-4BA3-93A0-59040D215E02")]
    public struct SurfaceInternalForces
    {
        public int SurfaceNo;
        public ResultsValueType Type;
        public int LocationNo;
        public Point3D Coordinates;
        public double MomentMx;
        public double MomentMy;
        public double MomentMxy;
        public double ShearForceVx;
        public double ShearForceVy;
        public double AxialForceNx;
        public double AxialForceNy;
        public double AxialForceNxy;
        public double MomentM1;
        public double MomentM2;
        public double MomentAlphaB;
        public double MomentTMaxB;
        public double ShearForceVMaxB;
        public double ShearForceBetaB;
        public double AxialForceN1;
        public double AxialForceN2;
        public double AxialForceAlphaM;
        public double AxialForceVMaxM;
        public double MomentMxDPositive;
        public double MomentMyDPositive;
        public double MomentMcDPositive;
        public double MomentMxDNegative;
        public double MomentMyDNegative;
        public double MomentMcDNegative;
        public double AxialForceNxD;
        public double AxialForceNyD;
        public double AxialForceNcD;
    }

    /// <summary>
    /// Three node and magnitude pairs, then three further magnitudes with no node (Magnitude4 to
    /// Magnitude6), six magnitudes in all; LoadAxis closes the record, where SolidLoad has only two
    /// pairs.
    /// </summary>
    [StructLayout(LayoutKind.Sequential), Guid("D00D03F9-C1B5-493E-93AA-CCD76F8C6EBA")]
    public struct SurfaceLoad
    {
        public int No;
        [MarshalAs(UnmanagedType.BStr)]
        public string ID;
        [MarshalAs(UnmanagedType.BStr)]
        public string Comment;
        [MarshalAs(UnmanagedType.BStr)]
        public string Tag;
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool IsValid;
        [MarshalAs(UnmanagedType.BStr)]
        public string SurfaceList;
        public LoadType Type;
        public LoadDistributionType Distribution;
        public LoadDirectionType Direction;
        public int Node1No;
        public double Magnitude1;
        public int Node2No;
        public double Magnitude2;
        public int Node3No;
        public double Magnitude3;
        public double Magnitude4;
        public double Magnitude5;
        public double Magnitude6;
        public LoadAxis LoadAxis;
    }

    /// <summary>
    /// Nine values in three triples, the positive side, the negative side, then one unsided set,
    /// each ordered max, min and absolute max.
    /// </summary>
    [StructLayout(LayoutKind.Sequential), Guid("780BBCCF-E233-4811-8A7F-B0E7F52A5C0E")]
    public struct SurfaceMaximumStrains
    {
        public int SurfaceNo;
        public ResultsValueType Type;
        public int LocationNo;
        public Point3D Coordinates;
        public double EpsilonMaxPositive;
        public double EpsilonMinPositive;
        public double AbsEpsilonMaxPositive;
        public double EpsilonMaxNegative;
        public double EpsilonMinNegative;
        public double AbsEpsilonMaxNegative;
        public double EpsilonMax;
        public double EpsilonMin;
        public double AbsEpsilonMax;
    }

    /// <summary>
    /// Two triples of sigma X, sigma Y and tau XY, the b-suffixed set first and the m-suffixed set
    /// second.
    /// </summary>
    [StructLayout(LayoutKind.Sequential), Guid("E27D88C0-946A-448E-A4CB-C5A8522AAA1D")]
    public struct SurfaceOtherStresses
    {
        public int SurfaceNo;
        public ResultsValueType Type;
        public int LocationNo;
        public Point3D Coordinates;
        public double SigmaXb;
        public double SigmaYb;
        public double TauXYb;
        public double SigmaXm;
        public double SigmaYm;
        public double TauXYm;
    }
}
