/*
 * Declares the value types and enumerations that carry model objects, settings and results across
 * a COM interop boundary. Every struct uses sequential layout with an explicit Pack value, so
 * fields sit in declaration order and alignment is capped by that value; reordering, inserting or
 * resizing a field shifts every later offset on the native side. Strings travel as BSTR, flags as
 * two-byte VARIANT_BOOL values and enum fields as their 32-bit integers. Several structs embed
 * others by value, such as Point3D, Rotation, Line, Surface and Loading, so changing a nested type
 * changes the layout of each struct that holds it. In every enum except OrientationType and
 * ResultsDistributionType, the value 0 is an unknown marker, so a zero-initialized field reads as
 * unset.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
	/// <summary>
	/// The Guid attribute gives this record a fixed COM identity, so it must not change while
	/// native code refers to the type by that identifier.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8), Guid("4FC259F9-D01A-47DE-AC2E-DAC19F48BB51")]
	public struct Opening
	{
		/// <summary>
		/// No, ID, Comment, Tag and IsValid open this struct in the same order as RfLine and Rib,
		/// while RadialDimension leaves out Comment.
		/// </summary>
		public int No;
		/// <summary>
		/// BStr makes the marshaler pass this string as a length-prefixed COM BSTR rather than as a
		/// plain character pointer.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public string ID;
		[MarshalAs(UnmanagedType.BStr)]
		public string Comment;
		[MarshalAs(UnmanagedType.BStr)]
		public string Tag;
		/// <summary>
		/// VariantBool marshals true as -1 and false as 0 in a two-byte field, so the native side
		/// sees VARIANT_BOOL rather than a four-byte BOOL.
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool IsValid;
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool IsGenerated;
		public double Area;
		public int InSurfaceNo;
		/// <summary>
		/// BoundaryLineCount and BoundaryLineList are independent fields; nothing here derives one
		/// from the other, so whoever fills the struct must keep them consistent.
		/// </summary>
		public int BoundaryLineCount;
		[MarshalAs(UnmanagedType.BStr)]
		public string BoundaryLineList;
	}

/// <summary>
/// Unlike most enums here, 0 is a real choice, so a zero-initialized field reads as Downward rather
/// than as unknown.
/// </summary>
public enum OrientationType
{
  Downward = 0,
  Upward = 1,
}
/// <summary>
/// Every member carries an explicit value, so adding members elsewhere leaves existing numbers
/// intact; the integers, not the names, cross the boundary.
/// </summary>
public enum OrthotropyType
{
  UnknownOrthotropyType = 0,
  ConstantThickness = 1,
  EffectiveThickness = 2,
  DefinedByStiffnessMatrix = 3,
  Coupling = 4,
  UnidirectionalRibbedPlate = 5,
  BidirectionalRibbedPlate = 6,
  TrapezoidalSheet = 7,
  HollowCoreSlab = 8,
  Grillage = 9,
  UnidirectionalBoxFloor = 10,
  Glass = 11,
  Laminate = 12,
}

/// <summary>
/// Line and Point3D are stored by value, so this record's size depends on both, and a change to
/// either changes its layout.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8)]
[Guid("1649AC77-3D79-4FC9-A709-B7FEBD308D86")]
public struct Parabola
{
  /// <summary>
  /// The shared Line record sits at offset zero, ahead of the parabola-specific fields.
  /// </summary>
  public Line General;
  public double Angle;
  public double ParameterP;
  public Point3D Focus;
}
public enum ParallelContactType
{
  UnknownParallelContactType = 0,
  FailureIfPerpendicularContactFailed = 1,
  ParallelFullForceTransmissionType = 2,
  RigidFrictionType = 3,
  RigidFictionLimitType = 4,
  ElasticFrictionType = 5,
  ElasticFrictionLimitType = 6,
  ElasticSolidBehaviorType = 7,
}

/// <summary>
/// Under Pack = 8, each four-byte enum is followed by four bytes of padding so the next double is
/// eight-byte aligned: 4+4+8+8+4+4+8+8 gives 48 bytes in total.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8)]
public struct PartialActivity
{
  public Zennefen.RFEM5.PartialActivityType PositiveZone;
  public double PositiveLimit;
  public double PositiveSlippage;
  public Zennefen.RFEM5.PartialActivityType NegativeZone;
  public double NegativeLimit;
  public double NegativeSlippage;
}
/// <summary>
/// Used by the PositiveZone and NegativeZone fields of PartialActivity, so one type describes each
/// side independently.
/// </summary>
public enum PartialActivityType
{
  UnknownPartialActivityType = 0,
  CompleteActivityType = 1,
  FixedActivityType = 2,
  TearingActivityType = 3,
  YieldingActivityType = 4,
  FailureActivityType = 5,
}
public enum PerpendicularContactType
{
  UnknownPerpendicularContactType = 0,
  PerpendicularFullForceTransmissionType = 1,
  FailureUnderCompression = 2,
  FailureUnderTension = 3,
}

/// <summary>
/// Surface is embedded first by value, so any change in its size moves CenterLineNo and every field
/// after it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8)]
[Guid("18601A23-7ECB-48B4-9589-0547D069AD85")]
public struct PipeSurface
{
  public Surface General;
  public int CenterLineNo;
  public double Radius;
  [MarshalAs(UnmanagedType.VariantBool)]
  public bool Optimize;
  public int NeighboringSurfaceNo;
  [MarshalAs(UnmanagedType.BStr)]
  public string GeneratedLineList;
}

/// <summary>
/// Referenced by Rotation.Plane; 0 marks a plane that was not set.
/// </summary>
public enum PlaneType
{
  UnknownPlane = 0,
  PlaneXY = 1,
  PlaneYZ = 2,
  PlaneXZ = 3,
}

[StructLayout(LayoutKind.Sequential, Pack = 8)]
public struct PlasticHinge
{
  /// <summary>
  /// Nothing in the struct forces Type to agree with the UserDefinedType and AutomaticType flags
  /// below; keeping them consistent is up to the code that fills it.
  /// </summary>
  public PlasticHingeType Type;
  [MarshalAs(UnmanagedType.VariantBool)]
  public bool Antimetric;
  [MarshalAs(UnmanagedType.VariantBool)]
  public bool UserDefinedType;
  [MarshalAs(UnmanagedType.VariantBool)]
  public bool AutomaticType;
  /// <summary>
  /// This two-dimensional managed array has no MarshalAs attribute and no fixed bounds, so it is
  /// not laid out inline, and its size comes from the array itself.
  /// </summary>
  public double[,] DiagramParameters;
  /// <summary>
  /// Negative and positive limits are separate fields, so asymmetric behaviour is expressed by
  /// giving the pair different values.
  /// </summary>
  public double NegativeYieldForceOrMoment;
  public double PositiveYieldForceOrMoment;
  public double NegativeYieldDeformationOrRotation;
  public double PositiveYieldDeformationOrRotation;
  /// <summary>
  /// The acceptance criteria type is followed by three negative/positive pairs in a fixed order,
  /// which must be kept because the layout is sequential.
  /// </summary>
  public PlasticHingeAcceptanceCriteriaType AcceptanceCriteriaType;
  public double NegativeImmediateOccupancy;
  public double PositiveImmediateOccupancy;
  public double NegativeLifeSafety;
  public double PositiveLifeSafety;
  public double NegativeCollapsePrevention;
  public double PositiveCollapsePrevention;
}
public enum PlasticHingeAcceptanceCriteriaType
{
  UnknownPlasticHingeAcceptanceCriteriaType = 0,
  PrimaryPlasticHingeAcceptanceCriteriaType = 1,
  SecondaryPlasticHingeAcceptanceCriteriaType = 2,
}
/// <summary>
/// Members 1 and 2 are the user-defined variants and 3 to 5 the automatic ones, matching the two
/// flags in PlasticHinge by name only.
/// </summary>
public enum PlasticHingeType
{
  UnknownPlasticHingeType = 0,
  Fema356UserDefinedType = 1,
  BilinearUserDefinedType = 2,
  Fema356RigidPlasticAutomaticType = 3,
  Fema356ElasticPlasticAutomatic = 4,
  BilinearAutomaticType = 5,
}

/// <summary>
/// Three doubles under Pack = 8 give a 24-byte record with no padding. Parabola, RadialDimension,
/// ResultantForce, RibCrossSection and RotatedSurface embed it by value, and RfLine holds an array
/// of it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8)]
[Guid("98E209D5-20FE-49D2-AEEB-DFAAA486E378")]
public struct Point3D
{
  public double X;
  public double Y;
  public double Z;
}
/// <summary>
/// Members 2 and 3 name design standards; like the others, only their integer values are exchanged.
/// </summary>
public enum PrecamberActivityCriterionType
{
  UnknownPrecamberActivityCriterionType = 0,
  ActivityAlways = 1,
  ActivityAccording_EN_1993_1_1 = 2,
  ActivityAccording_DIN_18800_2 = 3,
  ActivityManually = 4,
}

[StructLayout(LayoutKind.Sequential, Pack = 8)]
public struct PrecisionAndTolerance
{
  /// <summary>
  /// Under Pack = 8, this two-byte flag is followed by six bytes of padding before
  /// ConvergencePrecision starts at offset 8.
  /// </summary>
  [MarshalAs(UnmanagedType.VariantBool)]
  public bool ChangeStandardSettings;
  public double ConvergencePrecision;
  public double InstabilityDetection;
  public double DynamicRelaxationTimeStep;
  public double IterativeCalculationRobustness;
  public double MinimumInitialStrain;
  [MarshalAs(UnmanagedType.VariantBool)]
  public bool AlwaysUseMinimumStrain;
}

/// <summary>
/// No and Description form a small numbered entry, with the string passed as a BSTR.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8)]
[Guid("F2E3A622-CE4B-4905-82F9-18B661618412")]
public struct Protocol
{
  public int No;
  [MarshalAs(UnmanagedType.BStr)]
  public string Description;
}

[StructLayout(LayoutKind.Sequential, Pack = 8)]
public struct ProtocolCompany
{
  /// <summary>
  /// Each address string is followed by its own alignment value, so the three text/alignment pairs
  /// must stay in matching order.
  /// </summary>
  [MarshalAs(UnmanagedType.BStr)]
  public string Address1;
  public HorizontalAlignmentType Address1Alignment;
  [MarshalAs(UnmanagedType.BStr)]
  public string Address2;
  public HorizontalAlignmentType Address2Alignment;
  [MarshalAs(UnmanagedType.BStr)]
  public string Address3;
  public HorizontalAlignmentType Address3Alignment;
  [MarshalAs(UnmanagedType.BStr)]
  public string LogoPath;
}

[StructLayout(LayoutKind.Sequential, Pack = 8)]
public struct ProtocolDate
{
  public ProtocolDateType Type;
  /// <summary>
  /// DateTime has no MarshalAs attribute; the interop marshaler's default for it is the OLE
  /// Automation DATE, an eight-byte double.
  /// </summary>
  public DateTime Date;
}
public enum ProtocolDateType
{
  UnknownProtocolDateType = 0,
  DateOfLastModificationType = 1,
  TodayDateType = 2,
  UserDefinedDateType = 3,
}

/// <summary>
/// Pack = 2 matches the two-byte VARIANT_BOOL fields, so the eight flags sit back to back in 16
/// bytes with no padding. This is the only struct here with Pack = 2.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 2)]
public struct ProtocolHeaderOptions
{
  [MarshalAs(UnmanagedType.VariantBool)]
  public bool Header;
  [MarshalAs(UnmanagedType.VariantBool)]
  public bool InfoRowBellowHeader;
  [MarshalAs(UnmanagedType.VariantBool)]
  public bool Footer;
  [MarshalAs(UnmanagedType.VariantBool)]
  public bool BlackCircles;
  [MarshalAs(UnmanagedType.VariantBool)]
  public bool Date;
  [MarshalAs(UnmanagedType.VariantBool)]
  public bool CompanyLogo;
  [MarshalAs(UnmanagedType.VariantBool)]
  public bool PageNumber;
  [MarshalAs(UnmanagedType.VariantBool)]
  public bool SheetNumber;
}

/// <summary>
/// Two four-byte ints under Pack = 4 give an eight-byte record with no padding.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 4)]
public struct ProtocolNumbering
{
  public int FirstPageNo;
  public int FirstSheetNo;
}

/// <summary>
/// Pack = 4 caps alignment at four bytes, so any eight-byte value inside or after Loading starts on
/// a four-byte boundary. Raising it to 8 could insert padding and change field offsets.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 4)]
[Guid("77C46748-5DB1-44EC-BB41-3A8383400CCE")]
public struct QuadraticCombination
{
  /// <summary>
  /// The embedded Loading sits first, so its size fixes where Enable begins.
  /// </summary>
  public Loading Loading;
  [MarshalAs(UnmanagedType.VariantBool)]
  public bool Enable;
  [MarshalAs(UnmanagedType.VariantBool)]
  public bool PreserveSigns;
  public QuadraticCombinationType Type;
}
/// <summary>
/// Values 1 to 3 select signs, and 0 marks an unset type.
/// </summary>
public enum QuadraticCombinationType
{
  UnknownQuadraticCobminationType = 0,
  PositiveNegative = 1,
  Positive = 2,
  Negative = 3,
}

[StructLayout(LayoutKind.Sequential, Pack = 8)]
[Guid("0DCE656C-2E47-40C3-B13B-BA0891F33EB5")]
public struct RadialDimension
{
  public int No;
  [MarshalAs(UnmanagedType.BStr)]
  public string ID;
  [MarshalAs(UnmanagedType.BStr)]
  public string Tag;
  [MarshalAs(UnmanagedType.VariantBool)]
  public bool IsValid;
  public int LineNo;
  public RadialDimensionType Type;
  public RadialDimensionViewType View;
  public double ViewParameter;
  public double Offset;
  public double Length;
  [MarshalAs(UnmanagedType.BStr)]
  public string Symbol;
  /// <summary>
  /// UseTargetPoint and TargetPoint are independent fields. The point is always present, so it
  /// still takes 24 bytes when the flag is false.
  /// </summary>
  [MarshalAs(UnmanagedType.VariantBool)]
  public bool UseTargetPoint;
  public Zennefen.RFEM5.Point3D TargetPoint;
}
public enum RadialDimensionType
{
  UnknownRadialDimensionType = 0,
  RadiusType = 1,
  DiameterType = 2,
}
public enum RadialDimensionViewType
{
  UnknownRadialDimensionViewType = 0,
  ViewFromCenter = 1,
  PartViewAbsolutely = 2,
  PartViewRelatively = 3,
}

/// <summary>
/// Layout under Pack = 8: flag 0–2, padding to 4, MaxReactivations 4–8, the enum 8–12, padding to
/// 16, then StiffnessReductionFactor 16–24, giving 24 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8)]
public struct ReactivationOfFailingMembers
{
  [MarshalAs(UnmanagedType.VariantBool)]
  public bool CheckDeformation;
  public int MaxReactivations;
  public ExceptionalHandlingType ExceptionalHandling;
  public double StiffnessReductionFactor;
}

public enum ReferenceSystemType
{
  UnknownReferenceSystemType = 0,
  GlobalSystemType = 1,
  LocalSystemType = 2,
  UserDefinedSystemType = 3,
}
public enum ReferenceType
{
  UnknownReferenceType = 0,
  RelativeReferenceType = 1,
  AbsoluteReferenceType = 2,
}
/// <summary>
/// Values 1 and 2 choose between two locations, and 0 marks an unknown value.
/// </summary>
public enum ReleaseLocation
{
  UnknownReleaseLocatonType = 0,
  OriginalLocationType = 1,
  ReleaseLocationType = 2,
}

[StructLayout(LayoutKind.Sequential, Pack = 8)]
public struct ResultBeam
{
  public int No;
  public IntegrateStressesAndForcesType Integrate;
  /// <summary>
  /// No count field accompanies Parameters, so its length comes from the array itself.
  /// </summary>
  public double[] Parameters;
  /// <summary>
  /// Include and Except lists are plain strings, each in the order surfaces, solids, members; the
  /// pairs sit next to each other in the layout and must keep that order.
  /// </summary>
  [MarshalAs(UnmanagedType.BStr)]
  public string IncludeSurfaces;
  [MarshalAs(UnmanagedType.BStr)]
  public string IncludeSolids;
  [MarshalAs(UnmanagedType.BStr)]
  public string IncludeMembers;
  [MarshalAs(UnmanagedType.BStr)]
  public string ExceptSurfaces;
  [MarshalAs(UnmanagedType.BStr)]
  public string ExceptSolids;
  [MarshalAs(UnmanagedType.BStr)]
  public string ExceptMembers;
}

[StructLayout(LayoutKind.Sequential, Pack = 8)]
[Guid("4230E2AE-54B1-408D-B959-A0C56175718C")]
public struct ResultCombination
{
  /// <summary>
  /// Loading sits at offset zero, as in QuadraticCombination, followed by the usual identification
  /// strings.
  /// </summary>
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

/// <summary>
/// Layout under Pack = 8: SectionNo 0–4, padding to 8, then three 24-byte Point3D values, giving 80
/// bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8)]
[Guid("5817331A-5F0B-473C-A0A5-B09627B1ED5B")]
public struct ResultantForce
{
  public int SectionNo;
  public Point3D CenterOfGravity;
  /// <summary>
  /// Forces and Moments reuse Point3D as a three-component vector, so their X, Y and Z hold
  /// components rather than a position.
  /// </summary>
  public Point3D Forces;
  public Point3D Moments;
}

/// <summary>
/// Here 0 is a real distribution rather than an unknown marker, so a zero-initialized field selects
/// ConstantDistributionOnElements.
/// </summary>
public enum ResultsDistributionType
{
  ConstantDistributionOnElements = 0,
  NonContinuousDistribution = 1,
  ContinuousDistributionWithinObjects = 2,
  ContinuousDistributionTotal = 3,
  ContinuousDistributionByGroup = 4,
}
public enum ResultsFlag
{
  UnknownFlag = 0,
  StandardValueFlag = 1,
  LeftSideFlag = 2,
  RightSideFlag = 3,
  GraphicsResultsFlag = 4,
  NumbericResultsFlag = 5,
}
/// <summary>
/// The numbering runs from 0 to 169 without gaps. An integer outside that range still converts to
/// this enum in C#, but it matches no named member.
/// </summary>
public enum ResultsType
{
  UnknownResultsType = 0,
  GlobalDeformationU = 1,
  GlobalDeformationX = 2,
  GlobalDeformationY = 3,
  GlobalDeformationZ = 4,
  GlobalDeformationPhiX = 5,
  GlobalDeformationPhiY = 6,
  GlobalDeformationPhiZ = 7,
  LocalDeformationX = 8,
  LocalDeformationY = 9,
  LocalDeformationZ = 10,
  LocalDeformationPhiX = 11,
  LocalDeformationPhiY = 12,
  LocalDeformationPhiZ = 13,
  CriteriaNonlinearityRate = 14,
  CriteriaDesignRatio = 15,
  CriteriaEquivalentPlasticStrain = 16,
  CriteriaEquivalentFracturingStrain = 17,
  CriteriaPositiveCrackDirections = 18,
  CriteriaNegativeCrackDirections = 19,
  CriteriaDamageParameter = 20,
  CriteriaStiffnessReduction = 21,
  CriteriaEnergyError = 22,
  MomentMx = 23,
  MomentMy = 24,
  MomentMxy = 25,
  ShearForceVx = 26,
  ShearForceVy = 27,
  AxialForceNx = 28,
  AxialForceNy = 29,
  AxialForceNxy = 30,
  MomentM1 = 31,
  MomentM2 = 32,
  MomentAlphaB = 33,
  MomentTMaxB = 34,
  ShearForceVMaxB = 35,
  ShearForceBetaB = 36,
  AxialForceN1 = 37,
  AxialForceN2 = 38,
  AxialForceAlphaM = 39,
  AxialForceVMaxM = 40,
  MomentMxDPositive = 41,
  MomentMyDPositive = 42,
  MomentMcDPositive = 43,
  MomentMxDNegative = 44,
  MomentMyDNegative = 45,
  MomentMcDNegative = 46,
  AxialForceNxD = 47,
  AxialForceNyD = 48,
  AxialForceNcD = 49,
  StressSigmaXPositive = 50,
  StressSigmaYPositive = 51,
  StressTauXYPositive = 52,
  StressSigmaXNegative = 53,
  StressSigmaYNegative = 54,
  StressTauXYNegative = 55,
  StressSigma1Positive = 56,
  StressSigma2Positive = 57,
  StressAlphaPositive = 58,
  StressSigma1Negative = 59,
  StressSigma2Negative = 60,
  StressAlphaNegative = 61,
  StressSigma1m = 62,
  StressSigma2m = 63,
  StressAlphaM = 64,
  StressTauMax = 65,
  StressSigmaZ = 66,
  StressSigmaXb = 67,
  StressSigmaYb = 68,
  StressTauXYb = 69,
  StressSigmaXm = 70,
  StressSigmaYm = 71,
  StressTauXYm = 72,
  StressTauXZ = 73,
  StressTauYZ = 74,
  StressSigmaEqvMaxMises = 75,
  StressSigmaEqvPositiveMises = 76,
  StressSigmaEqvNegativeMises = 77,
  StressSigmaEqvMMises = 78,
  StressSigmaEqvMaxTresca = 79,
  StressSigmaEqvPositiveTresca = 80,
  StressSigmaEqvNegativeTresca = 81,
  StressSigmaEqvMTresca = 82,
  StressSigmaEqvMaxRankine = 83,
  StressSigmaEqvPositiveRankine = 84,
  StressSigmaEqvNegativeRankine = 85,
  StressSigmaEqvMRankine = 86,
  StressSigmaEqvMaxBach = 87,
  StressSigmaEqvPositiveBach = 88,
  StressSigmaEqvNegativeBach = 89,
  StressSigmaEqvMBach = 90,
  ContactStressSigmaZ = 91,
  ContactStressTauYZ = 92,
  ContactStressTauXZ = 93,
  StrainEpsilonXPositive = 94,
  StrainEpsilonYPositive = 95,
  StrainGammaXYPositive = 96,
  StrainEpsilonXNegative = 97,
  StrainEpsilonYNegative = 98,
  StrainGammaXYNegative = 99,
  StrainEpsilon1Positive = 100,
  StrainEpsilon2Positive = 101,
  StrainAlphaPositive = 102,
  StrainEpsilon1Negative = 103,
  StrainEpsilon2Negative = 104,
  StrainAlphaNegative = 105,
  StrainEpsilonMaxPositive = 106,
  StrainEpsilonMinPositive = 107,
  StrainAbsEpsilonMaxPositive = 108,
  StrainEpsilonMaxNegative = 109,
  StrainEpsilonMinNegative = 110,
  StrainAbsEpsilonMaxNegative = 111,
  StrainEpsilonMax = 112,
  StrainEpsilonMin = 113,
  StrainAbsEpsilonMax = 114,
  StrainEpsilonPositiveMises = 115,
  StrainEpsilonNegativeMises = 116,
  StrainEpsilonMises = 117,
  StrainEpsilonPositiveTresca = 118,
  StrainEpsilonNegativeTresca = 119,
  StrainEpsilonTresca = 120,
  StrainEpsilonPositiveRankine = 121,
  StrainEpsilonNegativeRankine = 122,
  StrainEpsilonRankine = 123,
  StrainEpsilonPositiveBach = 124,
  StrainEpsilonNegativeBach = 125,
  StrainEpsilonBach = 126,
  IsotropicParameterE = 127,
  IsotropicParameterMi = 128,
  IsotropicParameterD = 129,
  PlasticStrainEpsilonPXPositive = 130,
  PlasticStrainEpsilonPYPositive = 131,
  PlasticStrainGammaPXYPositive = 132,
  PlasticStrainEpsilonPXNegative = 133,
  PlasticStrainEpsilonPYNegative = 134,
  PlasticStrainGammaPXYNegative = 135,
  FracturingStrainEpsilonFXPositive = 136,
  FracturingStrainEpsilonFYPositive = 137,
  FracturingStrainGammaFXYPositive = 138,
  FracturingStrainEpsilonFXNegative = 139,
  FracturingStrainEpsilonFYNegative = 140,
  FracturingStrainGammaFXYNegative = 141,
  StressSigmaX = 142,
  StressSigmaY = 143,
  StressTauXY = 144,
  StressSigmaV = 145,
  StressSigma1 = 146,
  StressSigma2 = 147,
  StressSigma3 = 148,
  StressSigma123 = 149,
  StressSigmaVMises = 150,
  StressSigmaVRankine = 151,
  StressSigmaVTresca = 152,
  StressSigmaVBach = 153,
  StrainEpsilonX = 154,
  StrainEpsilonY = 155,
  StrainEpsilonZ = 156,
  StrainGammaYZ = 157,
  StrainGammaXZ = 158,
  StrainGammaXY = 159,
  StrainEpsilon1 = 160,
  StrainEpsilon2 = 161,
  StrainEpsilon3 = 162,
  StrainEpsilon123 = 163,
  PlasticStrainEpsilonPX = 164,
  PlasticStrainEpsilonPY = 165,
  PlasticStrainEpsilonPZ = 166,
  PlasticStrainGammaPYZ = 167,
  PlasticStrainGammaPXZ = 168,
  PlasticStrainGammaPXY = 169,
}
/// <summary>
/// From 2 onward, members come in maximum/minimum pairs: each even value is a maximum and the next
/// odd value its minimum, along X, Y and Z, then around X, Y and Z.
/// </summary>
public enum ResultsValueType
{
  UnknownValueType = 0,
  StandardValueType = 1,
  MaximumValueType = 2,
  MinimumValueType = 3,
  MaximumAlongX = 4,
  MinimumAlongX = 5,
  MaximumAlongY = 6,
  MinimumAlongY = 7,
  MaximumAlongZ = 8,
  MinimumAlongZ = 9,
  MaximumAroundX = 10,
  MinimumAroundX = 11,
  MaximumAroundY = 12,
  MinimumAroundY = 13,
  MaximumAroundZ = 14,
  MinimumAroundZ = 15,
}

[StructLayout(LayoutKind.Sequential, Pack = 8)]
[Guid("CC0C1D87-9B56-4DA0-9B26-DB525B2FD9A1")]
public struct RfLine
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
  public LineType Type;
  /// <summary>
  /// NodeCount and NodeList are separate fields, and the marshaler does not check that they agree.
  /// </summary>
  public int NodeCount;
  [MarshalAs(UnmanagedType.BStr)]
  public string NodeList;
  public double Length;
  /// <summary>
  /// Rotation is embedded by value and adds 24 bytes at an eight-byte aligned offset.
  /// </summary>
  public Rotation Rotation;
  /// <summary>
  /// ControlPoints is a managed array with no count field beside it, so its length is carried by
  /// the array.
  /// </summary>
  public Point3D[] ControlPoints;
}

[StructLayout(LayoutKind.Sequential, Pack = 8)]
[Guid("45349AE1-FA10-4AB0-81B8-23073393CFBD")]
public struct Rib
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
  public RibPositionType Position;
  /// <summary>
  /// Side 1 and side 2 each pair a surface number with a width, in the same order.
  /// </summary>
  public int SurfaceNoSide1;
  public double WidthSide1;
  public int SurfaceNoSide2;
  public double WidthSide2;
  [MarshalAs(UnmanagedType.VariantBool)]
  public bool AlignLocalZAxis;
}

[StructLayout(LayoutKind.Sequential, Pack = 8)]
public struct RibCrossSection
{
  public int RibNo;
  [MarshalAs(UnmanagedType.VariantBool)]
  public bool IsValid;
  [MarshalAs(UnmanagedType.BStr)]
  public string Description;
  public double Depth;
  public double WebThickness;
  /// <summary>
  /// Flange and chamfer values repeat per corner in the order upper-left, lower-left, upper-right,
  /// lower-right, four values each; the sequential layout depends on that order.
  /// </summary>
  public double UpperLeftFlangeWidth;
  public double UpperLeftFlangeThickness;
  public double UpperLeftChamferWidth;
  public double UpperLeftChamferHeight;
  public double LowerLeftFlangeWidth;
  public double LowerLeftFlangeThickness;
  public double LowerLeftChamferWidth;
  public double LowerLeftChamferHeight;
  public double UpperRightFlangeWidth;
  public double UpperRightFlangeThickness;
  public double UpperRightChamferWidth;
  public double UpperRightChamferHeight;
  public double LowerRightFlangeWidth;
  public double LowerRightFlangeThickness;
  public double LowerRightChamferWidth;
  public double LowerRightChamferHeight;
  public Point3D Eccentricity;
}
/// <summary>
/// Values 1 to 4 select a position, and 0 marks an unknown one.
/// </summary>
public enum RibPositionType
{
  UnknownRibPosition = 0,
  OnPositiveSide = 1,
  OnNegativeSide = 2,
  InCenter = 3,
  UserDefinedPosition = 4,
}

[StructLayout(LayoutKind.Sequential, Pack = 8)]
[Guid("B39816CD-2CEC-47EC-B25E-27796408B1DC")]
public struct RotatedSurface
{
  /// <summary>
  /// Surface is stored first by value, as in PipeSurface, so the generic surface fields sit at
  /// offset zero.
  /// </summary>
  public Surface General;
  public int BoundaryLineNo;
  public double Rotation;
  public Point3D Start;
  public Point3D End;
  [MarshalAs(UnmanagedType.BStr)]
  public string GeneratedLineList;
}

/// <summary>
/// Layout under Pack = 8: Type 0–4, padding to 8, Angle 8–16, HelpNodeNo 16–20, Plane 20–24, giving
/// 24 bytes. Angle, HelpNodeNo and Plane are always present, whichever Type is set.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8)]
[Guid("8A0F30BF-E148-4644-AFEC-B0ED352878C3")]
public struct Rotation
{
  public RotationType Type;
  public double Angle;
  public int HelpNodeNo;
  public PlaneType Plane;
}
/// <summary>
/// Members 1 to 6 cover each of the six possible orderings of the three axes exactly once.
/// </summary>
public enum RotationSequence
{
  UnknownRotationSequence = 0,
  SequenceZYX = 1,
  SequenceZXY = 2,
  SequenceYZX = 3,
  SequenceYXZ = 4,
  SequenceXZY = 5,
  SequenceXYZ = 6,
}
public enum RotationType
{
  UnknownRotation = 0,
  NoneRotation = 1,
  Angle = 2,
  HelpNode = 3,
}

/// <summary>
/// Layout under Pack = 8: two doubles to 16, the enum 16–20, padding to 24, four doubles to 56,
/// MemberNo 56–60, padding to 64, and Diameter 64–72, giving 72 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 8)]
public struct Scaffolding
{
  public double Slip;
  public double Stiffness;
  public ScaffoldingDefinitionType DefinitionType;
  /// <summary>
  /// Each eccentricity comes as a value/factor pair, with both fields always present whichever
  /// DefinitionType is set.
  /// </summary>
  public double SlipEccentricity;
  public double SlipEccentricityFactor;
  public double MaximumEccentricity;
  public double MaximumEccentricityFactor;
  public int MemberNo;
  public double Diameter;
}
public enum ScaffoldingDefinitionType
{
  UnknownScaffoldingType = 0,
  AbsoluteDefinitionType = 1,
  RelativeDefinitionType = 2,
}

/// <summary>
/// Value 3 defines the direction by two points, 2 by a single defined direction, and 0 marks it as
/// unknown.
/// </summary>
public enum ScalingDirectionType
{
  UnknownScalingDirection = 0,
  AllDirections = 1,
  DefinedDirection = 2,
  DefinedDirectionBy2Points = 3,
}
}
