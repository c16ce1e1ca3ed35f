using System;
using System.Drawing;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Zennefen.RFEM5;

namespace Zennefen.RFEM5
{
	/// <summary>
	/// Average result region
	/// </summary>
	[Guid("5FCACC77-F4DE-4BC7-8E3F-CBEB875C11F7")]
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct AverageRegion
	{
		///<summary>
		/// Average result region number
		/// </summary>
		public int No;

		/// <summary>
		/// Unique object identifier
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public string ID;

		/// <summary>
		/// User-defined object name
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public string Tag;

		/// <summary>
		/// If the object is defined correctly, the value of this property is true
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool IsValid;

		/// <summary>
		/// If the object is generated, the value of this property is true
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool IsGenerated;


		/// <summary>
		/// Description
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public string Description;


		/// <summary>
		/// Comma-separated list of surface numbers within which region exists
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public string SurfaceList;


		/// <summary>
		/// Angular rotation
		/// </summary>
		public double AngularRotation;


		/// <summary>
		/// Central point
		/// </summary>
		public Point3D CenterPoint;


		/// <summary>
		/// Shape
		/// </summary>
		public AverageRegionFormType Form;

		/// <summary>
		/// Dimension in local X direction
		/// </summary>
		public double Dimension1;

		/// <summary>
		/// Dimension in local Y direction
		/// </summary>
		public double Dimension2;

		/// <summary>
		/// Bending moment around first axis
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool DirectionUWithMx;

		/// <summary>
		/// Bending moment around second axis
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool DirectionUWithMy;

		/// <summary>
		/// Shear force around first axis
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool DirectionUWithVx;

		/// <summary>
		/// Shear force around second axis
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool DirectionUWithVy;

		/// <summary>
		/// Torsion moment
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool DirectionUWithMxy;

		/// <summary>
		/// Membrane shear force
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool DirectionUWithNxy;

		/// <summary>
		/// Normal force in first direction
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool DirectionUWithNx;

		/// <summary>
		/// Normal force in second direction
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool DirectionUWithNy;

		/// <summary>
		/// Bending moment around first axis
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool DirectionVWithMx;

		/// <summary>
		/// Bending moment around second axis
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool DirectionVWithMy;

		/// <summary>
		/// Shear force around first axis
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool DirectionVWithVx;

		/// <summary>
		/// Shear force around second axis
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool DirectionVWithVy;

		/// <summary>
		/// Torsion moment
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool DirectionVWithMxy;

		/// <summary>
		/// Membrane shear force
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool DirectionVWithNxy;

		/// <summary>
		/// Normal force in first direction
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool DirectionVWithNx;

		/// <summary>
		/// Normal force in second direction
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool DirectionVWithNy;


		/// <summary>
		/// Projection
		/// </summary>
		public AverageRegionProjectionType Projection;


		/// <summary>
		/// Projection vector
		/// </summary>
		public Point3D ProjectionVector;


		/// <summary>
		/// Result values to zero if point lies on blocked edge
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool ResultValuesToZero;


		/// <summary>
		/// Distribution of internal forces
		/// </summary>
		public AverageRegionDistributionType DistributionOfInternalForces;
	}


	/// <summary>
	/// Definition of distribution for internal forces in integration region on surfaces
	/// </summary>
	public enum AverageRegionDistributionType
	{
		/// <summary>
		/// Zero is what a new AverageRegion holds in DistributionOfInternalForces before it is set,
		/// because default struct initialisation leaves every enum field at 0. Keep this member at
		/// 0 so an unset field can be told apart from a real choice.
		/// </summary>
		UnknownAverageRegionDistributionType = 0,

		/// <summary>
		/// Same stress distribution through all surfaces
		/// </summary>
		ThroughAllSurfaces = 1,

		/// <summary>
		/// Different stress distribution for each surface
		/// </summary>
		EachSurfaceSeparately = 2,
	}


	/// <summary>
	/// Shape of result average region
	/// </summary>
	public enum AverageRegionFormType
	{
		/// <summary>
		/// A freshly created AverageRegion has Form equal to this value until a shape is assigned.
		/// Dimension1 and Dimension2 only take on a shape-specific meaning once Form is one of the
		/// nonzero members.
		/// </summary>
		UnknownAverageRegionForm = 0,

		/// <summary>
		/// Rectangle
		/// </summary>
		Rectangle = 1,

		/// <summary>
		/// Circle
		/// </summary>
		Circle = 2,

		/// <summary>
		/// Ellipse
		/// </summary>
		Ellipse = 3,
	}


	/// <summary>
	/// Projection of result region
	/// </summary>
	public enum AverageRegionProjectionType
	{
		/// <summary>
		/// This is the zero default of AverageRegion.Projection. ProjectionVector in AverageRegion
		/// is paired with the ProjectionVector member below; under the other members it is carried
		/// along but left out of this enum's meaning.
		/// </summary>
		UnknownAverageRegionProjectionType = 0,

		/// <summary>
		/// Perpendicular projection
		/// </summary>
		PerpendicularProjection = 1,

		/// <summary>
		/// Projection in X
		/// </summary>
		ProjectionInX = 2,

		/// <summary>
		/// Projection in Y
		/// </summary>
		ProjectionInY = 3,

		/// <summary>
		/// Projection in Z
		/// </summary>
		ProjectionInZ = 4,

		/// <summary>
		/// Projection in defined vector
		/// </summary>
		ProjectionVector = 5,
	}


	/// <summary>
	/// Enumeration of axis types
	/// </summary>
	public enum AxisType
	{
		/// <summary>
		/// Zero stays reserved as the not-set axis, so a default-initialised field never silently
		/// means the X axis.
		/// </summary>
		UnknownAxis = 0,

		/// <summary>
		/// X axis
		/// </summary>
		AxisX = 1,

		/// <summary>
		/// Y axis
		/// </summary>
		AxisY = 2,

		/// <summary>
		/// Z axis
		/// </summary>
		AxisZ = 3,
	}


	/// <summary>
	/// Surface defined via B-spline surface
	/// </summary>
	[Guid("B923929D-7BDE-43E3-82D3-35463274F770")]
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct BSplineSurface
	{
		/// <summary>
		/// Surface general parameters
		/// </summary>
		public Surface General;

		/// <summary>
		/// B-spline volume nodes order
		/// </summary>
		public int MatrixOrder;

		/// <summary>
		/// B-spline volume order
		/// </summary>
		public int SplineOrder;

		/// <summary>
		/// Node list
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public string NodeList;
	}


	/// <summary>
	/// Type of bending theory
	/// </summary>
	public enum BendingTheoryType
	{
		/// <summary>
		/// The member values cross the COM boundary as plain integers, so the numbers themselves
		/// form the contract. Renaming a member is harmless, but renumbering one changes what the
		/// other side receives.
		/// </summary>
		UnknownTheory = 0,

		/// <summary>
		/// Mindling theory
		/// </summary>
		MindlingBendingTheory = 1,

		/// <summary>
		/// Kirchhoff theory
		/// </summary>
		KirchhoffBendingTheory = 2,
	}


	/// <summary>
	/// Buoyancy for solids
	/// </summary>
	[Guid("3FEF6784-1855-4920-9408-49435923AA29")]
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct Buoyancy
	{
		/// <summary>
		/// From specified altitude
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool UseAltitude;

		/// <summary>
		/// Buoyancy altitude
		/// </summary>
		public double Altitude;
	}


	/// <summary>
	/// Nonlinearities to be considered in calculations
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 2)]
	public struct CalculationNonlinearities
	{
		/// <summary>
		/// Supports and elastic foundations
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool SupportsAndElasticFoundations;

		/// <summary>
		/// Members due to type
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool MembersDueToType;

		/// <summary>
		/// Member hinges
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool Hinges;

		/// <summary>
		/// Other member nonlinearities
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool MemberNonlinearities;

		/// <summary>
		/// Contact solids
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool ContactSolids;

		/// <summary>
		/// Nonlinear materials
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool Materials;

		/// <summary>
		/// Thermo-elastic materials
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool ThermalElasticMaterials;
	}


	/// <summary>
	/// Structural parameters for calculation
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 2)]
	public struct CalculationOptions
	{
		/// <summary>
		/// Shear stiffness
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool ShearStiffness;

		/// <summary>
		/// Large deformation divisions
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool LargeDeformationDivisions;

		/// <summary>
		/// Modify stiffness
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool ModifyStiffness;

		/// <summary>
		/// Consider extra options
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool ConsiderExtraOptions;

		/// <summary>
		/// Ignore rotation degrees of freedom
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool IgnoreRotationDegreesOfFreedom;

		/// <summary>
		/// Check forces and moments in supports
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool CheckForcesAndMoments;

		/// <summary>
		/// Stress on beams
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool StressOnBeams;

		/// <summary>
		/// Nonsymmetric direct solver
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool NonsymmetricDirectSolver;
	}


	/// <summary>
	/// Calculation parameters
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct CalculationSettings
	{
		/// <summary>
		/// Number of iterations for nonlinearities
		/// </summary>
		public int MaxIterations;

		/// <summary>
		/// Load case increments
		/// </summary>
		public int LoadCaseIncrements;

		/// <summary>
		/// Load combination increments
		/// </summary>
		public int LoadCombinationIncrements;

		/// <summary>
		/// Maximum of increasing loading
		/// </summary>
		public int MaximumIncreasingLoading;

		/// <summary>
		/// Member divisions for result diagram
		/// </summary>
		public int MemberDivisionsForResultDiagram;

		/// <summary>
		/// Special member divsions
		/// </summary>
		public int SpecialMemberDivisions;

		/// <summary>
		/// Reference length divisions for maxima and minima
		/// </summary>
		public int MemberDivisionsForMaxMin;

		/// <summary>
		/// Finite element mesh subdivisions
		/// </summary>
		public int FeMeshSubdivisions;

		/// <summary>
		/// Newton-Raphson, Pickard
		/// </summary>
		public int NewtonRaphsonPickard;

		/// <summary>
		/// Division for members with internal nodes is three times fine
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool DivisionForMembersWithNodes;
	}


	/// <summary>
	/// Column loading
	/// </summary>
	[Guid("C23E716C-6CE8-41F6-95FA-A1B68F1A0A74")]
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct Column
	{
		/// <summary>
		/// Column type
		/// </summary>
		public ColumnType Type;

		/// <summary>
		/// Column width in X
		/// </summary>
		public double WidthX;

		/// <summary>
		/// Column width in Y
		/// </summary>
		public double WidthY;

		/// <summary>
		/// Column cross-section
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public string CrossSectionName;

		/// <summary>
		/// Column height
		/// </summary>
		public double Height;

		/// <summary>
		/// Model type
		/// </summary>
		public ColumnModelType Model;

		/// <summary>
		/// Material
		/// </summary>
		public int MaterialNo;

		/// <summary>
		/// Conditions at column head
		/// </summary>
		public SupportConditionsType HeadConditions;

		/// <summary>
		/// Conditions at column base
		/// </summary>
		public SupportConditionsType BaseConditions;

		/// <summary>
		/// Modulus of subgrade reaction
		/// </summary>
		public double BaseElastic;

		/// <summary>
		/// Column model uses shear stiffness
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool ActivateShearStiffness;
	}


	/// <summary>
	/// Surface column model
	/// </summary>
	public enum ColumnModelType
	{
		/// <summary>
		/// Zero is the value a new Column holds in Model before one of the three model kinds is
		/// chosen.
		/// </summary>
		UnknownColumnModelType = 0,
		/// <summary>
		/// The numbers 1 to 3 are what reach the other side of the interop boundary. Adding a model
		/// kind means appending the next free number rather than reusing or shifting these.
		/// </summary>
		ElasticSurfaceFoundationType = 1,
		/// <summary>
		/// The numeric value is fixed by the contract; keep it at 2 even if members are reordered
		/// in source.
		/// </summary>
		ElasticNodeSupportType = 2,
		/// <summary>
		/// This is the highest defined value here. An integer above it coming back over COM still
		/// converts to ColumnModelType without an exception, so callers that switch on this enum
		/// need a default branch.
		/// </summary>
		AdaptedFeMeshType = 3,
	}


	/// <summary>
	/// Type of column
	/// </summary>
	public enum ColumnType
	{
		/// <summary>
		/// A new Column starts with Type equal to this value. WidthX, WidthY and CrossSectionName
		/// are set independently of Type, and no code here ties them to it.
		/// </summary>
		UnknownColumnType = 0,

		/// <summary>
		/// Rectangular column
		/// </summary>
		RectangularColumnType = 1,

		/// <summary>
		/// Circular column
		/// </summary>
		CircularColumnType = 2,

		/// <summary>
		/// Column from library
		/// </summary>
		LibraryColumnType = 3,
	}


	/// <summary>
	/// Enumeration of combination criterion types
	/// </summary>
	public enum CombinationCriterionType
	{
		/// <summary>
		/// This is the zero default of CombinationLoading.Criterion. It is distinct from both
		/// permanent and variable loading, so an unset criterion is visible rather than read as
		/// permanent.
		/// </summary>
		UnknownCombinationCriterionType = 0,

		/// <summary>
		/// Permanent loading
		/// </summary>
		PermanentLoadingType = 1,

		/// <summary>
		/// Variable loading
		/// </summary>
		VariableLoadingType = 2,
	}


	/// <summary>
	/// Load case and factor in load combination
	/// </summary>
	[Guid("C1B566B2-453F-4632-BEBD-5689F7DC218A")]
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct CombinationLoading
	{
		/// <summary>
		/// Load case number
		/// </summary>
		public int No;

		/// <summary>
		/// Factor
		/// </summary>
		public double Factor;

		/// <summary>
		/// Wrapped load object
		/// </summary>
		public Loading Loading;

		/// <summary>
		/// Description
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public string Description;

		/// <summary>
		/// Type of criterion
		/// </summary>
		public CombinationCriterionType Criterion;

		/// <summary>
		/// Group number
		/// </summary>
		public int Group;

		/// <summary>
		/// Mathematical model
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public string Model;
	}


	/// <summary>
	/// Comment parameters
	/// </summary>
	[Guid("C9EA729F-8719-4528-9D2B-EA6DA9A8E03D")]
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct Comment
	{
		/// <summary>
		/// Comment number
		/// </summary>
		public int No;

		/// <summary>
		/// Unique object identifier
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public string ID;

		/// <summary>
		/// User-defined object name
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public string Tag;

		/// <summary>
		/// If the object is defined correctly, the value of this property is true
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool IsValid;

		/// <summary>
		/// Comment text
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public string Text;


		/// <summary>
		/// Object type
		/// </summary>
		public CommentObjectType ObjectType;

		/// <summary>
		/// Object number, if no object is assigned, the value is 0
		/// </summary>
		public int ObjectNo;

		/// <summary>
		/// Comment point
		/// </summary>
		public Point3D Point;

		/// <summary>
		/// Offset
		/// </summary>
		public Point3D Offset;

		/// <summary>
		/// Optional border
		/// </summary>
		public CommentFrameType Frame;

		/// <summary>
		/// Rotation
		/// </summary>
		public double Rotation;
	}


	/// <summary>
	/// Type of command frame
	/// </summary>
	public enum CommentFrameType
	{
		/// <summary>
		/// This zero default sits apart from NoneFrameType below. A Comment whose Frame was never
		/// set holds 0, not 1, so code that tests for "no frame" may need to accept both.
		/// </summary>
		UnknownFrameType = 0,

		/// <summary>
		/// Without frame
		/// </summary>
		NoneFrameType = 1,

		/// <summary>
		/// Rectangular frame
		/// </summary>
		RectangularFrameType = 2,

		/// <summary>
		/// Circular frame
		/// </summary>
		CircularFrameType = 3,
	}


	/// <summary>
	/// Type of object with which is commend connected
	/// </summary>
	public enum CommentObjectType
	{
		/// <summary>
		/// This is the zero default of Comment.ObjectType. Comment.ObjectNo uses 0 for "no object
		/// assigned", which makes 0 the unassigned value in both fields.
		/// </summary>
		UnknownCommentObjectType = 0,

		/// <summary>
		/// Comment connected with general source
		/// </summary>
		GeneralObjectType = 1,

		/// <summary>
		/// Comment connected with node
		/// </summary>
		NodeObjectType = 2,

		/// <summary>
		/// Comment connected with line
		/// </summary>
		LineObjectType = 3,

		/// <summary>
		/// Comment connected with member
		/// </summary>
		MemberObjectType = 4,
	}


	/// <summary>
	/// Component of parent surface
	/// </summary>
	[Guid("C094C386-4C55-42E8-AF4A-5AC3F3CB33A2")]
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct ComponentSurface
	{
		/// <summary>
		/// General surface parameters
		/// </summary>
		public Surface General;

		/// <summary>
		/// Component is active or not
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool Active;

		/// <summary>
		/// Parent surface number
		/// </summary>
		public int ParentSurfaceNo;
	}


	/// <summary>
	/// Compound solid
	/// </summary>
	[Guid("74F51962-D1F4-4B6A-9890-56F051E58EC1")]
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct CompoundSolid
	{
		/// <summary>
		/// General solid parameters
		/// </summary>
		public Solid General;

		/// <summary>
		/// List of combined solids
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public string SolidList;

		/// <summary>
		/// Type of solid operation
		/// </summary>
		public CompoundSolidOperationType Operation;

		/// <summary>
		/// Hide cut-off parts
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool HideCutOffParts;
	}


	/// <summary>
	/// Boolean operation of compound solid
	/// </summary>
	public enum CompoundSolidOperationType
	{
		/// <summary>
		/// This zero default is what CompoundSolid.Operation holds until a boolean operation is
		/// picked. Values 1 to 6 are the ones given a meaning here.
		/// </summary>
		UnknownCompoundType	= 0,

		/// <summary>
		/// Unite operation
		/// </summary>
		UniteSolidsType = 1,

		/// <summary>
		/// Subtract operation
		/// </summary>
		SubtractSolidsType = 2,

		/// <summary>
		/// Intersect operation
		/// </summary>
		IntersectSolidsType	= 3,

		/// <summary>
		/// Solid fragments
		/// </summary>
		FragmentsType = 4,

		/// <summary>
		/// Solid exterior
		/// </summary>
		ExteriorType = 5,

		/// <summary>
		/// Solid interior
		/// </summary>
		InteriorType = 6,
	}


	/// <summary>
	/// Joint eccentricity
	/// </summary>
	[Guid("F21090CE-96E8-42BE-A563-71F0AC2DE6F3")]
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct ConnectionEccentricity
	{
		/// <summary>
		/// Joint eccentricity number
		/// </summary>
		public int No;

		/// <summary>
		/// Unique object identifier
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public string ID;

		/// <summary>
		/// Comment
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public string Comment;

		/// <summary>
		/// User-defined object name
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public string Tag;

		/// <summary>
		/// If the object is defined correctly, the value of this property is true
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool IsValid;

		/// <summary>
		/// If the object is generated by RFEM or RSTAB as part of generating process, the value of this property is true
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool IsGenerated;

		/// <summary>
		/// Reference system type
		/// </summary>
		public ReferenceSystemType ReferenceSystem;

		/// <summary>
		/// Eccentricity
		/// </summary>
		public Point3D Eccentricity;

		/// <summary>
		/// Model transition
		/// </summary>
		public HorizontalAlignmentType HorizontalAlignment;

		/// <summary>
		/// Node alignment
		/// </summary>
		public VerticalAlignmentType VerticalAlignment;
	}


	/// <summary>
	/// Joint between two members
	/// </summary>
	[Guid("8418CB8B-17CE-4FBE-A25D-42703B4DF1BB")]
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct ConnectionOfTwoMembers
	{
		/// <summary>
		/// Joint number
		/// </summary>
		public int No;

		/// <summary>
		/// Unique object identifier
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public string ID;

		/// <summary>
		/// Comment
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public string Comment;

		/// <summary>
		/// User-defined object name
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public string Tag;

		/// <summary>
		/// If the object is defined correctly, the value of this property is true
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool IsValid;

		/// <summary>
		/// Main member number
		/// </summary>
		public int MainMemberNo;

		/// <summary>
		/// Connection side type of main member
		/// </summary>
		public ConnectionSideType MainMemberSide;

		/// <summary>
		/// Main member eccentricity number
		/// </summary>
		public int MainMemberEccentricityNo;

		/// <summary>
		/// Main member hinge number
		/// </summary>
		public int MainMemberHingeNo;

		/// <summary>
		/// Connected member number
		/// </summary>
		public int ConnectedMemberNo;

		/// <summary>
		/// Connection side type of connected member
		/// </summary>
		public ConnectionSideType ConnectedMemberSide;

		/// <summary>
		/// Connected member eccentricity number
		/// </summary>
		public int ConnectedMemberEccentricityNo;

		/// <summary>
		/// Connected member hinge number
		/// </summary>
		public int ConnectedMemberHingeNo;

		/// <summary>
		/// Specifies if connected member behaves as rigid
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool UnlockConnectedMember;

		/// <summary>
		/// Deactivate joint
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool Deactivate;

		/// <summary>
		/// Comma separated list of auto-generated nodes numbers
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public string GeneratedNodes;

		/// <summary>
		/// Comma separated list of auto-generated members numbers
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public string GeneratedMembers;
	}


	/// <summary>
	/// Connection cross side type
	/// </summary>
	public enum ConnectionSideType
	{
		/// <summary>
		/// ConnectionOfTwoMembers carries two fields of this type, MainMemberSide and
		/// ConnectedMemberSide. Both start at this zero value when the struct is created with
		/// default initialisation.
		/// </summary>
		UnknownConnectionSideType = 0,
		/// <summary>
		/// The value 1 is sent as an integer over COM, so it must not change.
		/// </summary>
		StartSideType = 1,
		/// <summary>
		/// The value 2 is sent as an integer over COM, so it must not change. Any value outside 0
		/// to 2 received back still casts to this enum without an error.
		/// </summary>
		EndSideType = 2,
	}


	/// <summary>
	/// Specific contact solid parameters
	/// </summary>
	[Guid("6E2677C2-E122-483E-B35F-A4ECC4202747")]
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct ContactSolid
	{
		/// <summary>
		/// General solid parameters
		/// </summary>
		public Solid General;

		/// <summary>
		/// Surface A number
		/// </summary>
		public int SurfaceANo;

		/// <summary>
		/// Surface B number
		/// </summary>
		public int SurfaceBNo;

		/// <summary>
		/// Perpendicular contact type
		/// </summary>
		public PerpendicularContactType Perpendicular;

		/// <summary>
		/// Parallel contact type
		/// </summary>
		public ParallelContactType Parallel;

		/// <summary>
		/// Spring stiffness
		/// </summary>
		public double SpringStiffness;

		/// <summary>
		/// Coulomb friction factor
		/// </summary>
		public double CoulombFrictionFactor;

		/// <summary>
		/// Shear stress
		/// </summary>
		public double ShearStress;
	}


	/// <summary>
	/// Coordinate system
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct CoordinateSystem
	{
		/// <summary>
		/// Origin
		/// </summary>
		public Point3D Origin;

		/// <summary>
		/// X axis
		/// </summary>
		public Point3D AxisX;

		/// <summary>
		/// Y axis
		/// </summary>
		public Point3D AxisY;

		/// <summary>
		/// Z axis
		/// </summary>
		public Point3D AxisZ;

		/// <summary>
		/// Is local coordinate system vertical?
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool IsVertical;

		/// <summary>
		/// Flag indicates that vertical coordinate system axis Z is desired
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool IsAxisZUp;

		/// <summary>
		/// Rotation angle
		/// </summary>
		public double Rotation;

		/// <summary>
		/// Epsilon - precision tolerance
		/// </summary>
		public double Epsilon;
	}


	/// <summary>
	/// Coordinate system type
	/// </summary>
	public enum CoordinateSystemType
	{
		/// <summary>
		/// Zero is reserved as the unset system type, kept apart from Cartesian so that a default
		/// value is not taken as a real choice.
		/// </summary>
		UnknownCoordinateSystem = 0,
		/// <summary>
		/// The numbers 1 to 5 are the integers exchanged across the interop boundary. New systems
		/// should be appended after 5.
		/// </summary>
		Cartesian = 1,
		/// <summary>
		/// Each of these three members is fixed at its own integer, so their relative order in
		/// source does not matter, but their numbers do.
		/// </summary>
		XCylindrical = 2,
		YCylindrical = 3,
		ZCylindrical = 4,
		/// <summary>
		/// This is the last defined value, at 5.
		/// </summary>
		Polar = 5,
	}



	/// <summary>
	/// Cross-section parameters
	/// </summary>
	[Guid("77F228C1-5DBC-4AEB-85AD-136B871C78E4")]
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct CrossSection
	{
		/// <summary>
		/// Cross-section number
		/// </summary>
		public int No;

		/// <summary>
		/// Unique object identifier
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public string ID;

		/// <summary>
		/// Comment
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public string Comment;

		/// <summary>
		/// User-defined object name
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public string Tag;

		/// <summary>
		/// If the object is defined correctly, the value of this property is true
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool IsValid;

		/// <summary>
		/// Cross-section name
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public string Description;

		/// <summary>
		/// Text ID of cross-section
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public string TextID;

		/// <summary>
		/// User-defined cross-section
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool UserDefined;

		/// <summary>
		/// Material number
		/// </summary>
		public int MaterialNo;

		/// <summary>
		/// Rotation angle
		/// </summary>
		public double Rotation;

		/// <summary>
		/// Rotation angle of user-defined cross section
		/// </summary>
		public double Angle;

		/// <summary>
		/// Torsional moment stiffness
		/// </summary>
		public double TorsionMoment;

		/// <summary>
		/// Bending stiffness of Y axis
		/// </summary>
		public double BendingMomentY;

		/// <summary>
		/// Bending stiffness of Z axis
		/// </summary>
		public double BendingMomentZ;

		/// <summary>
		/// Cross-section area
		/// </summary>
		public double AxialArea;

		/// <summary>
		/// Shear area Y axis
		/// </summary>
		public double ShearAreaY;

		/// <summary>
		/// Shear area Z axis
		/// </summary>
		public double ShearAreaZ;

		/// <summary>
		/// Temperature load width
		/// </summary>
		public double TemperatureLoadWidth;

		/// <summary>
		/// Temperature load depth
		/// </summary>
		public double TemperatureLoadDepth;
	}


	/// <summary>
	/// RFEM data types
	/// </summary>
	public enum DataType
	{
		/// <summary>
		/// Zero marks an unset type. The four real types start at 1, so a field of this enum left
		/// at its default matches none of them.
		/// </summary>
		UnknownDataType = 0,

		/// <summary>
		/// A 4-byte floating-point value
		/// </summary>
		FloatType = 1,

		/// <summary>
		/// A 4-byte, signed integral value
		/// </summary>
		IntegerType = 2,

		/// <summary>
		/// An 8-byte floating-point value
		/// </summary>
		DoubleType = 3,

		/// <summary>
		/// character string
		/// </summary>
		StringType = 4,
	}


	/// <summary>
	/// Type of design situation
	/// </summary>
	public enum DesignSituationType
	{
		/// <summary>
		/// The whole enum is one continuous run from 0 to 159. The grouping comments are only
		/// labels in source; every member is still a single integer on the wire. Inserting a member
		/// in the middle would shift every later number and break the match with the values
		/// exchanged over COM, so new members belong at the end.
		/// </summary>
		UnknownDesignSituation = 0,
		/// <summary>
		/// Zero (UnknownDesignSituation) and 1 (NoneDesignSituation) are separate values. A default
		/// field holds 0, not this member.
		/// </summary>
		NoneDesignSituation = 1,
		OtherDesignSituation = 2,
		/// <summary>
		/// Values 3 to 7 make up the manual group. The member names are the only indication of
		/// grouping; the numeric ranges carry no built-in grouping, and code should not test for
		/// "manual" with a range check unless the numbers stay contiguous.
		/// </summary>
		ManualUls = 3,
		ManualUlsAccidental = 4,
		ManualSeismic = 5,
		ManualFire = 6,
		/// <summary>
		/// This is the last manual value. The EQU block starts right after it at 8, so no number is
		/// left free between the groups.
		/// </summary>
		ManualSls = 7,

		// EQU DESIGN SITUATIONS
		UlsEquPermanentTransient = 8,
		/// <summary>
		/// The EQU group takes 8 to 14. Range checks such as value &gt;= 8 &amp;&amp; value &lt;=
		/// 14 depend on these numbers staying fixed.
		/// </summary>
		UlsEquAccidental = 9,
		UlsEquAccidentalPsi11 = 10,
		UlsEquAccidentalPsi21 = 11,
		UlsEquAccidentalSnowPsi11 = 12,
		UlsEquAccidentalSnowPsi21 = 13,
		/// <summary>
		/// 14 ends the EQU group, and 15 starts the next one.
		/// </summary>
		UlsEquSeismic = 14,

		// STR DESIGN SITUATIONS
		UlsStaticEquilibriumFundamental = 15,
		/// <summary>
		/// The STR group spans 15 to 33, with 19 members.
		/// </summary>
		UlsStaticEquilibriumAccidental = 16,
		UlsType1Fundamental = 17,
		UlsType1AccidentalPsi11 = 18,
		UlsType1AccidentalPsi21 = 19,
		UlsStrPermanentTransient610 = 20,
		UlsStrPermanentTransient610AAndB = 21,
		UlsStrPermanentTransient610AModB = 22,
		UlsStrAccidental = 23,
		UlsStrAccidentalPsi11 = 24,
		UlsStrAccidentalPsi21 = 25,
		/// <summary>
		/// The number 26 is fixed, whatever the member is called. Renaming this member would change
		/// no value that crosses COM.
		/// </summary>
		UlsStrAccidentalShowPsi11 = 26,
		UlsStrAccidentalShowPsi21 = 27,
		UlsStrSeismic = 28,
		UlsFailureStructureFundamental = 29,
		UlsFailureStructureAccidental = 30,
		UlsType2Fundamental = 31,
		UlsType2AccidentalPsi11 = 32,
		/// <summary>
		/// 33 ends this group, and 34 follows directly.
		/// </summary>
		UlsType2AccidentalPsi21 = 33,

		// USER DESIGN SITUATIONS
		UlsType3Fundamental = 34,
		/// <summary>
		/// This group spans 34 to 36.
		/// </summary>
		UlsType3AccidentalPsi11 = 35,
		UlsType3AccidentalPsi21 = 36,

		// CHINA
		ChinaUlsStaticEquilibriumFundamental = 37,
		/// <summary>
		/// This group spans 37 to 42.
		/// </summary>
		ChinaUlsStaticEquilibriumAccidental = 38,
		ChinaUlsStaticEquilibriumSeismic = 39,
		ChinaUlsFailureOfStructureFundamental = 40,
		ChinaUlsFailureOfStructureAccidental = 41,
		ChinaUlsFailureOfStructureSeismic = 42,

		// GEO
		UlsGeoPermanentTransient = 43,
		/// <summary>
		/// This group spans 43 to 46.
		/// </summary>
		UlsGeoAccidentalPsi11 = 44,
		UlsGeoAccidentalPsi21 = 45,
		UlsGeoSeismic = 46,

		// SLS PARTIAL SAFETY FACTORS
		SlsCharacteristic = 47,
		/// <summary>
		/// This group spans 47 to 56, with ten members.
		/// </summary>
		SlsFrequent = 48,
		SlsQuasiPermanent = 49,
		SlsServiceability = 50,
		SlsCharacteristic1 = 51,
		SlsCharacteristic2 = 52,
		SlsEarthquake = 53,
		SlsVibration = 54,
		SlsNonFrequent = 55,
		SlsCharacteristicQuasiPermanent = 56,

		// AS-AZ EN 1990 (EN 1990)
		Section23 = 57,
		/// <summary>
		/// This group spans 57 to 73, with 17 members. Sections 23 and 24 each have a base member
		/// followed by their sub-members.
		/// </summary>
		Section231 = 58,
		Section232 = 59,
		Section233 = 60,
		Section234 = 61,
		Section235 = 62,
		Section236 = 63,
		Section237 = 64,
		Section24 = 65,
		Section241 = 66,
		Section242 = 67,
		Section243 = 68,
		Section244 = 69,
		Section245 = 70,
		Section246 = 71,
		Section247 = 72,
		Section248 = 73,

		// USA ASCE-10
		Asce10Section23 = 74,
		/// <summary>
		/// This group spans 74 to 94. Section 246 has two members, A = 88 and B = 89, so everything
		/// after it in the group is one higher than a strict one-per-section count would give.
		/// </summary>
		Asce10Section231 = 75,
		Asce10Section232 = 76,
		Asce10Section233 = 77,
		Asce10Section234 = 78,
		Asce10Section235 = 79,
		Asce10Section236 = 80,
		Asce10Section237 = 81,
		Asce10Section24 = 82,
		Asce10Section241 = 83,
		Asce10Section242 = 84,
		Asce10Section243 = 85,
		Asce10Section244 = 86,
		Asce10Section245 = 87,
		Asce10Section246A = 88,
		Asce10Section246B = 89,
		Asce10Section247 = 90,
		Asce10Section248 = 91,
		Asce10Section25 = 92,
		Asce10Section251 = 93,
		Asce10Section252 = 94,

		// SOUTH-AFRICA LOAD CODE
		Clause722 = 95,
		/// <summary>
		/// This group spans 95 to 98.
		/// </summary>
		Clause726A = 96,
		Clause726B = 97,
		Clause726C = 98,

		// KOREAN
		Chapter9 = 99,
		/// <summary>
		/// This group spans 99 to 106.
		/// </summary>
		Chapter91 = 100,
		Chapter92 = 101,
		Chapter93 = 102,
		Chapter94 = 103,
		Chapter95 = 104,
		Chapter96 = 105,
		Chapter97 = 106,

		// KOREAN R Load combination of LRFD
		AppecndixC = 107,
		/// <summary>
		/// This group spans 107 to 113.
		/// </summary>
		AppecndixC91 = 108,
		AppecndixC92 = 109,
		AppecndixC93 = 110,
		AppecndixC94 = 111,
		AppecndixC95 = 112,
		AppecndixC96 = 113,

		// KOREAN Load combination of ASD
		Chapter5 = 114,
		/// <summary>
		/// This group spans 114 to 121.
		/// </summary>
		Chapter531A = 115,
		Chapter531B = 116,
		Chapter531C = 117,
		Chapter531D = 118,
		Chapter531E = 119,
		Chapter531F = 120,
		Chapter531G = 121,

		// PAKISTAN BUILDING CODE
		LimitStateOfStrength = 122,
		/// <summary>
		/// This group spans 122 to 132. Strength takes 122 to 128 and serviceability takes 129 to
		/// 132.
		/// </summary>
		LimitStateOfStrength1 = 123,
		LimitStateOfStrength2 = 124,
		LimitStateOfStrength3 = 125,
		LimitStateOfStrength4 = 126,
		LimitStateOfStrength5 = 127,
		LimitStateOfStrength6 = 128,
		LimitStateOfServiceability = 129,
		LimitStateOfServiceability1 = 130,
		LimitStateOfServiceability2 = 131,
		LimitStateOfServiceability3 = 132,

		// MALAYSIA LOAD CODE
		StrengthAndStabilityLimitStates = 133,
		/// <summary>
		/// This group spans 133 to 141.
		/// </summary>
		StrengthAndStabilityLimitStates1 = 134,
		StrengthAndStabilityLimitStates2 = 135,
		StrengthAndStabilityLimitStates3 = 136,
		StrengthAndStabilityLimitStates4 = 137,
		ServiceabilityLimitState = 138,
		ServiceabilityLimitState1 = 139,
		ServiceabilityLimitState2 = 140,
		ServiceabilityLimitState3 = 141,

		// CANADA National Building Code
		NbccLimitStateOfStrength = 142,
		/// <summary>
		/// This group spans 142 to 148.
		/// </summary>
		NbccLimitStateOfStrength1 = 143,
		NbccLimitStateOfStrength2 = 144,
		NbccLimitStateOfStrength3 = 145,
		NbccLimitStateOfStrength4 = 146,
		NbccLimitStateOfStrength5 = 147,
		NbccLimitStateOfServiceability = 148,

		// CAN3-Z662 Piping Systems
		PipingOperating = 149,
		/// <summary>
		/// This group spans 149 to 154.
		/// </summary>
		PipingSustained = 150,
		PipingExpansion = 151,
		PipingOccasional = 152,
		PipingHangerSituation = 153,
		PipingHydroPressureTest = 154,

		// Brazil NBR
		NbrUlsNormal = 155,
		/// <summary>
		/// This group spans 155 to 158.
		/// </summary>
		NbrUlsSpecial = 156,
		NbrUlsExceptional = 157,
		NbrSlsRare = 158,

		// Fatigue Loading
		UlsFatigue = 159,	// EN 1993-1-9
	}

	/// <summary>
	/// Enumeration of diagram definitions in case of failure
	/// </summary>
	public enum DiagramAfterLastStepType
	{
		/// <summary>
		/// Zero is the unset value. The four defined behaviours start at 1, so a field left at its
		/// default selects none of them.
		/// </summary>
		UnknownDiagramType = 0,

		/// <summary>
		/// Tearing
		/// </summary>
		TearingDiagramType = 1,

		/// <summary>
		/// Yielding
		/// </summary>
		YieldingDiagramType = 2,

		/// <summary>
		/// Continuous
		/// </summary>
		ContinuousDiagramType = 3,

		/// <summary>
		/// Stop
		/// </summary>
		StopDiagramType = 4,
	}


	/// <summary>
	/// Dimension parameters
	/// </summary>
	[Guid("F546E35E-33E4-45A5-87B2-158293A2F9A7")]
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct Dimension
	{
		/// <summary>
		/// Dimension number
		/// </summary>
		public int No;

		/// <summary>
		/// Unique object identifier
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public string ID;

		/// <summary>
		/// User-defined object name
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public string Tag;

		/// <summary>
		/// If the object is defined correctly, the value of this property is true
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool IsValid;

		/// <summary>
		/// Type of dimensioned object
		/// </summary>
		public DimensionObjectType Type;

		/// <summary>
		/// Comma-separated list of node, line or surface numbers
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public string ObjectList;

		/// <summary>
		/// Array of values wrapped in SAFEARRAY:
		///	- value[0] - insertion point coordinate
		///	- value[1] - start point coordinate
		///	- value[2] - end point coordinate
		///	- value[3] - insertion point coordinate 2
		///	- value[4] - start point coordinate 2
		///	- value[5] - end point coordinate 2
		///	- value[6] - work plane coordinate
		/// </summary>
		public double[] Values;

		/// <summary>
		/// Built in type
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public string Symbol;

	}


	/// <summary>
	/// Enumeration of dimension object types
	/// </summary>
	public enum DimensionObjectType
	{
		/// <summary>
		/// This is the zero default of Dimension.Type. How many of the seven Values slots are
		/// meaningful per type is not set by this enum.
		/// </summary>
		UnknownDimensionObjectType = 0,

		/// <summary>
		/// Linear dimension object type
		/// </summary>
		LinearObject = 1,

		/// <summary>
		/// Arc length dimension object type
		/// </summary>
		ArcLengthObject = 2,

		/// <summary>
		/// Angular dimension object type
		/// </summary>
		AngularObject = 3,

		/// <summary>
		/// Radial dimension object type
		/// </summary>
		RadialObject = 4,

		/// <summary>
		/// Slope dimension object type
		/// </summary>
		SlopeObject = 5,

		/// <summary>
		/// Height dimension dimension object type
		/// </summary>
		HeightObject = 6,
	}


	/// <summary>
	/// Structure for dimension options
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 2)]
	public struct DimensionOptions
	{
		/// <summary>
		/// If true, reference label is shown
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool ShowReferenceLabel;

		/// <summary>
		/// If true, dimension unit is shown
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool ShowUnit;

		/// <summary>
		/// If true, dimension symbol is shown
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool ShowSymbol;

		/// <summary>
		/// If true, dimension value is hidden
		/// </summary>
		[MarshalAs(UnmanagedType.VariantBool)]
		public bool HideValue;
	}


	/// <summary>
	/// Enumeration of dimensions placement
	/// </summary>
	public enum DimensionPlacement
	{
		/// <summary>
		/// Zero is the unset placement. Both OuterPlacementFromLeftSide and
		/// OuterPlacementFromRightSide are separate values from OuterPlacement, not flags to
		/// combine with it.
		/// </summary>
		UnknownDimensionPlacement = 0,

		/// <summary>
		/// Text is placed perpendicular into the dimension line
		/// </summary>
		InnerPlacement = 1,

		/// <summary>
		/// Text is parallel to the dimension
		/// </summary>
		OuterPlacement = 2,

		/// <summary>
		/// Text is parallel to the dimension and placed at the left side
		/// </summary>
		OuterPlacementFromLeftSide = 3,

		/// <summary>
		/// Text is parallel to the dimension and placed at the right side
		/// </summary>
		OuterPlacementFromRightSide = 4,
	}


	/// <summary>
	/// DimensionPlaneType
	/// </summary>
	public enum DimensionPlaneType
	{
		/// <summary>
		/// Zero is the unset plane. WorkPlaneType = 3 sits alongside the work plane coordinate kept
		/// in Dimension.Values[6].
		/// </summary>
		UnknownDimensionPlaneType = 0,

		/// <summary>
		/// First plane
		/// </summary>
		FirstPlaneType = 1,

		/// <summary>
		/// Second plane
		/// </summary>
		SecondPlaneType = 2,

		/// <summary>
		/// Current work plane
		/// </summary>
		WorkPlaneType = 3,
	}


	/// <summary>
	/// Enumeration of dimension reference types
	/// </summary>
	public enum DimensionReferenceType
	{
		/// <summary>
		/// Zero is the unset reference. These are plain values, not bit flags, so DeltaX and DeltaY
		/// cannot be combined into one field.
		/// </summary>
		UnknownDimensionReferenceType = 0,
		/// <summary>
		/// The numbers 1 to 4 cross COM as integers and must keep their values.
		/// </summary>
		ReferenceLength = 1,
		DeltaX = 2,
		DeltaY = 3,
		/// <summary>
		/// 4 is the highest defined value.
		/// </summary>
		DeltaZ = 4,
	}


	/// <summary>
	/// Eccentricity direction system type
	/// </summary>
	public enum DirectionType
	{
		/// <summary>
		/// Zero is the unset direction system, kept apart from both global and local.
		/// </summary>
		UnknownDirection = 0,
		/// <summary>
		/// The value 1 is sent as an integer and must stay fixed.
		/// </summary>
		GlobalDirection = 1,
		/// <summary>
		/// The value 2 is sent as an integer and must stay fixed.
		/// </summary>
		LocalDirection = 2,
	}


	/// <summary>
	/// Calculation error description
	/// </summary>
	[Guid("C8AA2069-70E3-413B-AEC5-4CC699E1E6F6")]
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct ErrorInfo
	{
		/// <summary>
		/// Error module
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public string ModuleName;

		/// <summary>
		/// Load case
		/// </summary>
		public Loading Load;

		/// <summary>
		/// Error number
		/// </summary>
		public int ErrorNo;

		/// <summary>
		/// Error type
		/// </summary>
		public ErrorType Type;

		/// <summary>
		/// Error message
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public string Description;
	}


	/// <summary>
	/// Type of error
	/// </summary>
	public enum ErrorType
	{
		/// <summary>
		/// This is the zero default of ErrorInfo.Type. An ErrorInfo that was never filled holds
		/// this value, not one of the four real kinds.
		/// </summary>
		UnknownErrorType = 0,

		/// <summary>
		/// User-defined error
		/// </summary>
		UserErrorType = 1,

		/// <summary>
		/// Internal error
		/// </summary>
		InternalErrorType = 2,

		/// <summary>
		/// Warning
		/// </summary>
		WarningType = 3,

		/// <summary>
		/// Calculation error
		/// </summary>
		CalculationErrorType = 4,
	}


	/// <summary>
	/// Exceptional handling type
	/// </summary>
	public enum ExceptionalHandlingType
	{
		/// <summary>
		/// Zero is the unset handling, and it is distinct from NoneHandlingType = 1. Code that
		/// treats "no handling" should decide whether 0 counts as well.
		/// </summary>
		UnknownHandlingType = 0,
		/// <summary>
		/// The value 1 is an explicit choice of no special handling, not an absent value.
		/// </summary>
		NoneHandlingType = 1,
		/// <summary>
		/// The values 2 and 3 cross the interop boundary as integers and must keep their numbers.
		/// </summary>
		RemovedFailingMembersType = 2,
		/// <summary>
		/// 3 is the highest defined value. Anything above it still casts to this enum without an
		/// error.
		/// </summary>
		AssignReducedStiffnessType = 3,
	}


	/// <summary>
	/// Finite element mesh 1D object
	/// </summary>
	[Guid("9F6A40AC-4258-4954-99C4-4F25CB5758A5")]
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct FeMesh1DElement
	{
		/// <summary>
		/// Object number
		/// </summary>
		public int No;

		/// <summary>
		/// Number of beam on which it is generated
		/// </summary>
		public int MemberNo;

		/// <summary>
		/// List of node numbers
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public int[] NodeNumbers;
	}
}
