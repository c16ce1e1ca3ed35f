using System.Collections.Generic;
using System.Xml.Serialization;
using SyneLin.OpenCheckData;

namespace SyneLin.OpenModel.Concrete
{
	/// <summary>
	/// Kind of a checked concrete member.
	/// </summary>
	public enum ConcreteMemberType
	{
		Null,
		Beam,
		Column,
		RCWall,
		Tunnel,
	}

	/// <summary>
	/// Where a value comes from: given by the user, worked out by the program, or none.
	/// </summary>
	public enum InputValue
	{
		User,
		Program,
		No,
	}

	public enum MemberImportance
	{
		No,
		Yes,
	}

	/// <summary>
	/// Whether the deflection requirements (EN 1992-1-1, 7.4) are met without a calculation.
	/// </summary>
	public enum DeflectionRequirementEc2
	{
		Satisfied,
		NotSatisfied,
	}

	public enum TypeOfCalculationDeflection
	{
		dBeam,
		dSlab,
	}

	public enum TypeOfSupportConditions
	{
		Simple,
		Fixed,
		Cantilever,
	}

	/// <summary>
	/// Load scheme the deflection is worked out for.
	/// </summary>
	public enum TypeDeflectionSheme
	{
		DistributedLoad,
		ConcentratedLoad,
	}

	public enum SupportType
	{
		Fixed,
		Pinned,
		Free,
	}

	public enum ImperfectionDirection
	{
		Automatically,
		Y,
		Z,
	}

	/// <summary>
	/// Which second-order effects are taken into account.
	/// </summary>
	public enum EffectConsideredType
	{
		Both,
		Imperfections,
		SecondOrder,
	}

	/// <summary>
	/// Method of the second-order effects (EN 1992-1-1, 5.8.7 and 5.8.8).
	/// </summary>
	public enum SecondOrderEffectMethodEc2
	{
		NominalStiffness,
		NominalCurvature,
	}

	/// <summary>
	/// Where the factor c0 of the nominal curvature method comes from.
	/// </summary>
	public enum ValueTypec0
	{
		User,
		Program,
	}

	/// <summary>
	/// Where the factor c of the nominal curvature method comes from.
	/// </summary>
	public enum ValueTypec
	{
		User,
		Program,
	}

	/// <summary>
	/// Exposure class (EN 1992-1-1, table 4.1).
	/// </summary>
	public enum ExposureClassEc2
	{
		None,
		XC1,
		XC2,
		XC3,
		XC4,
		XD1,
		XD2,
		XD3,
		XS1,
		XS2,
		XS3,
		XF1,
		XF2,
		XF3,
		XA1,
		XA2,
		XA3,
		XF4,
	}

	/// <summary>
	/// Concrete data of the project.
	/// </summary>
	[XmlInclude(typeof(ProjectDataConcreteEc2))]
	public abstract class ProjectDataConcrete
	{
	}

	/// <summary>
	/// Concrete data of the project to EN 1992.
	/// </summary>
	public class ProjectDataConcreteEc2 : ProjectDataConcrete
	{
		/// <summary>
		/// Design working life in years.
		/// </summary>
		public int DesignWorkingLife { get; set; }

		public bool CodeEN1992_2 { get; set; }

		public bool CodeEN1992_3 { get; set; }
	}

	/// <summary>
	/// Which checks the calculation makes.
	/// </summary>
	public class CalculationSetup
	{
		public bool UlsResponse { get; set; }
		public bool UlsDiagram { get; set; }
		public bool UlsShear { get; set; }
		public bool UlsTorsion { get; set; }
		public bool UlsInteraction { get; set; }
		public bool SlsCrack { get; set; }
		public bool SlsStressLimitation { get; set; }
		public bool SlsStiffnesses { get; set; }
		public bool SlsDeflections { get; set; }
		public bool SlsBrittleFailure { get; set; }
		public bool Detailing { get; set; }
		public bool MNKappaDiagram { get; set; }
		public bool CrossSectionCharacteristics { get; set; }
		public bool Fatigue { get; set; }
	}

	/// <summary>
	/// Beam data of a checked member (deflections).
	/// </summary>
	public class BeamDataEc2
	{
		public TypeOfCalculationDeflection TypeOfCalculation { get; set; }
		public double Ln { get; set; }
		public double BeamSpanLength { get; set; }
		public TypeOfSupportConditions TypeOfSupportLeft { get; set; }
		public TypeOfSupportConditions TypeOfSupportRight { get; set; }
		public double WidthOfSupportLeft { get; set; }
		public double WidthOfSupportRight { get; set; }
		public TypeDeflectionSheme DeflectionSheme { get; set; }
		public bool CheckLimitDeflection { get; set; }
		public bool IsUserLimitDeflection { get; set; }
		public double UserLimitDeflection { get; set; }
		public bool CheckLimitDeflRheoEffects { get; set; }
		public double UserLimitDeflRheoEffects { get; set; }
		public bool IsAbsValueLimitDeflection { get; set; }
		public bool IsYDirectionData { get; set; }
		public double RequiredCamber { get; set; }
	}

	/// <summary>
	/// Column data of a checked member (buckling lengths, imperfections, second-order effects).
	/// </summary>
	public class ColumnDataEc2
	{
		public InputValue ImperfectionsInput { get; set; }
		public InputValue SecondOrderEffectInput { get; set; }
		public bool CalculateY { get; set; }
		public bool CalculateZ { get; set; }
		public InputValue EffectiveLength { get; set; }
		public double L0Y { get; set; }
		public double L0Z { get; set; }
		public double L { get; set; }
		public bool FemLenghtFromFlexibleSupport { get; set; }
		public double FemL0Y { get; set; }
		public double FemL0Z { get; set; }
		public SupportType SupportTopY { get; set; }
		public SupportType SupportTopZ { get; set; }
		public SupportType SupportBottomY { get; set; }
		public SupportType SupportBottomZ { get; set; }
		public ImperfectionDirection ImperfectionDirection { get; set; }
		public bool BracedY { get; set; }
		public bool BracedZ { get; set; }
		public bool GeometricImperfectionsULS { get; set; }
		public bool GeometricImperfectionsSLS { get; set; }
		public EffectConsideredType EffectConsidered { get; set; }
		public double TotalL { get; set; }
		public int NumberOfVerticalMembersY { get; set; }
		public int NumberOfVerticalMembersZ { get; set; }
		public bool Calculation2ndOrderEffect { get; set; }
		public SecondOrderEffectMethodEc2 SecondOrderEffectMethod { get; set; }
		public ValueTypec0 ValueTypeOfc0Y { get; set; }
		public double UserValuec0Y { get; set; }
		public ValueTypec0 ValueTypeOfc0Z { get; set; }
		public double UserValuec0Z { get; set; }
		public ValueTypec ValueTypeOfcY { get; set; }
		public double UserValuecY { get; set; }
		public ValueTypec ValueTypeOfcZ { get; set; }
		public double UserValuecZ { get; set; }
	}

	/// <summary>
	/// Exposure of a checked member: which attacks are checked and their classes.
	/// </summary>
	public class ExposureClassesDataEc2
	{
		public bool NoCorrosionCheck { get; set; }
		public bool CarbonationCheck { get; set; }
		public ExposureClassEc2 Carbonation { get; set; }
		public bool ChloridesCheck { get; set; }
		public ExposureClassEc2 Chlorides { get; set; }
		public bool ChloridesFromSeaCheck { get; set; }
		public ExposureClassEc2 ChloridesFromSea { get; set; }
		public bool FreezeAttackCheck { get; set; }
		public ExposureClassEc2 FreezeAttack { get; set; }
		public bool ChemicalAttackCheck { get; set; }
		public ExposureClassEc2 ChemicalAttack { get; set; }
	}

	/// <summary>
	/// A time of the member's life (in seconds, the system unit of time).
	/// </summary>
	public class TimePoint
	{
		public string Name { get; set; }
		public double Time { get; set; }
		public double Age { get; set; }
		/// <summary>
		/// True when the time begins a construction stage.
		/// </summary>
		public bool Stage { get; set; }
		public bool Prestressing { get; set; }
		public bool LastConstructionStage { get; set; }
		public bool Fix2DRotation { get; set; }
	}

	/// <summary>
	/// The times of the member's life the check looks at, in order.
	/// </summary>
	public class TimeAxis
	{
		public List<TimePoint> Times { get; set; } = new List<TimePoint>();
	}

	/// <summary>
	/// Data of a checked concrete member.
	/// </summary>
	[XmlInclude(typeof(ConcreteMemberDataEc2))]
	public abstract class ConcreteMemberData : OpenElementId
	{
		/// <summary>
		/// The checked member.
		/// </summary>
		public ReferenceElement Element { get; set; }

		public ConcreteMemberType MemberType { get; set; }

		public TimeAxis TimeAxis { get; set; }
	}

	/// <summary>
	/// Data of a checked concrete member to EN 1992.
	/// </summary>
	public class ConcreteMemberDataEc2 : ConcreteMemberData
	{
		/// <summary>
		/// Relative humidity in percent.
		/// </summary>
		public double RelativeHumidity { get; set; }
		public InputValue CreepCoeffInfinityValue { get; set; }
		public double CreepCoeffInfinity { get; set; }
		public MemberImportance MemberImportance { get; set; }
		public DeflectionRequirementEc2 DeflectionRequirement { get; set; }
		public CalculationSetup CalculationSetup { get; set; }
		public BeamDataEc2 BeamData { get; set; }
		public ColumnDataEc2 ColumnData { get; set; }
		public ExposureClassesDataEc2 ExposureClassesData { get; set; }
	}

	/// <summary>
	/// Setup of the concrete checks: the values of the code the calculation takes.
	/// </summary>
	[XmlInclude(typeof(ConcreteSetupEc2))]
	public abstract class ConcreteSetup
	{
		/// <summary>
		/// The setup's values, each by its Id.
		/// </summary>
		public List<SetupValue> SetupValues { get; set; } = new List<SetupValue>();
	}

	/// <summary>
	/// Setup of the concrete checks to EN 1992 with its national annex.
	/// </summary>
	public class ConcreteSetupEc2 : ConcreteSetup
	{
		public NationalAnnexCode Annex { get; set; }
	}
}
