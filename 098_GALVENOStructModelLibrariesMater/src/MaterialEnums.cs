using System;

namespace GALVENO.StructModel.Libraries.Material
{
	/// <summary>
	/// How the thermal expansion of a material is given. None (also called TeCsn) keeps the constant
	/// coefficient <see cref="IMaterialCom.ThermalExpansion"/>.
	/// </summary>
	public enum ThermalExpansionState
	{
		None,
		Eurocode,
		User,
		Industrial,
		TeCsn = None
	}

	/// <summary>
	/// How the thermal conductivity of a material is given.
	/// </summary>
	public enum ThermalConductivityState
	{
		None,
		Eurocode,
		User,
		Industrial
	}

	/// <summary>
	/// How the specific heat of a material is given.
	/// </summary>
	public enum ThermalSpecificHeatState
	{
		None,
		Eurocode,
		User,
		Industrial
	}

	/// <summary>
	/// How the stress-strain diagram of a material at a temperature is given.
	/// </summary>
	public enum ThermalStressStrainState
	{
		None,
		Eurocode,
		User,
		Industrial
	}

	/// <summary>
	/// How the thermal strain of a material is given.
	/// </summary>
	public enum ThermalStrainState
	{
		None,
		Eurocode,
		User,
		Industrial
	}

	/// <summary>
	/// Shape of the stress-strain diagram of reinforcement and prestressing steel.
	/// </summary>
	public enum ReinfDiagramType
	{
		/// <summary>
		/// Bilinear with an inclined top branch up to the ultimate strain.
		/// </summary>
		BilinearWithAnInclinedTopBranch,

		/// <summary>
		/// Bilinear with a horizontal top branch without a strain limit.
		/// </summary>
		BilinearWithOutAnInclinedTopBranch,

		/// <summary>
		/// Given by the user.
		/// </summary>
		UserDefined,

		/// <summary>
		/// Elastic up to the yield strain, then constant (horizontal) up to the ultimate strain.
		/// </summary>
		ConstantAfterYield,

		/// <summary>
		/// Bilinear up to the ultimate strain of the code.
		/// </summary>
		BiLinStrain,

		/// <summary>
		/// Diagram taken from the dynamic (power formula) model of the code.
		/// </summary>
		Dynamic,

		// other callers' names
		Bilinear = BilinearWithAnInclinedTopBranch,
		BilinearWithoutTopBranch = BilinearWithOutAnInclinedTopBranch,
		Horizontal = BilinearWithOutAnInclinedTopBranch,
		BiLinear = BilinearWithOutAnInclinedTopBranch,
		BiLinearWithInclined = BilinearWithAnInclinedTopBranch,
		Linear = BilinearWithAnInclinedTopBranch,
		NoYieldPlateaux = BilinearWithAnInclinedTopBranch,
		User = UserDefined,
		DefinedByUser = UserDefined,
		WithoutYieldPlateau = BilinearWithAnInclinedTopBranch,
		WithYieldPlateau = BilinearWithOutAnInclinedTopBranch,
		BiLinearInclined = BilinearWithAnInclinedTopBranch,
		BiLinerHorizontal = BilinearWithOutAnInclinedTopBranch
	}

	/// <summary>
	/// Relaxation class of prestressing steel (EN 1992-1-1, 3.3.2).
	/// </summary>
	public enum RelaxationClassType
	{
		/// <summary>
		/// Wire or strand, ordinary relaxation.
		/// </summary>
		Class1,

		/// <summary>
		/// Wire or strand, low relaxation.
		/// </summary>
		Class2,

		/// <summary>
		/// Hot rolled and processed bars.
		/// </summary>
		Class3
	}

	/// <summary>
	/// Production of prestressing steel.
	/// </summary>
	public enum ProductionType
	{
		StressRelieved,
		LowRelaxation,
		ColdDrawn,
		HotRolled,

		/// <summary>
		/// Patented (heat treated) wire.
		/// </summary>
		Patented,

		/// <summary>
		/// Bars (another caller's name for hot rolled bars).
		/// </summary>
		Bayed = HotRolled
	}

	/// <summary>
	/// Ductility class of reinforcement (EN 1992-1-1, annex C).
	/// </summary>
	public enum ReinfClass
	{
		A,
		B,
		C
	}

	/// <summary>
	/// Fabrication of reinforcement.
	/// </summary>
	public enum ReinfFabrication
	{
		HotRolled,
		Cold,

		Hot = HotRolled,
		HOT_ROLLED = HotRolled,
		COLD_WORKED = Cold
	}

	/// <summary>
	/// Surface of reinforcing bars and strands.
	/// </summary>
	public enum ReinfBarSurface
	{
		Ribbed,
		Smooth,
		Diagonal,

		// other callers' names
		RIBBED = Ribbed,
		SMOOTH = Smooth
	}

	/// <summary>
	/// Which known place of a stress-strain diagram a point marks.
	/// </summary>
	public enum StressStrainPointType
	{
		Point,
		Virtual,
		Auto,
		Continuous,
		Linear,
		EndOfLine,
		G,
		Ultimate,
		SectionCalculation,
		ULSCrossSection
	}

	/// <summary>
	/// Cement class (EN 1992-1-1, 3.1.2).
	/// </summary>
	public enum ConcCementClass
	{
		/// <summary>
		/// Slow hardening.
		/// </summary>
		S,

		/// <summary>
		/// Normal hardening.
		/// </summary>
		N,

		/// <summary>
		/// Rapid hardening.
		/// </summary>
		R,

		Class_S = S,
		Class_N = N,
		Class_R = R,
		Slow = S,
		Rapid = R
	}

	/// <summary>
	/// Aggregate of concrete.
	/// </summary>
	public enum ConcAggregateType
	{
		Quartzite,
		Limestone,
		Sandstone,
		Basalt,

		/// <summary>
		/// Siliceous aggregates (fire design, EN 1992-1-2).
		/// </summary>
		Siliceous = Quartzite,

		/// <summary>
		/// Calcareous aggregates (fire design, EN 1992-1-2).
		/// </summary>
		Calcareous = Limestone
	}

	/// <summary>
	/// Shape of the stress-strain diagram of concrete.
	/// </summary>
	public enum ConcDiagramType
	{
		Bilinear,
		Parabolic,
		UserDefined,
		ParabolaRectangle,
		Nonlinear,
		LinearFullLine,

		BiLinear = Bilinear,
		Rectangle = Bilinear,
		ParabRectangle = Parabolic,
		User = UserDefined,
		DefinedByUser = UserDefined,
		NonLinear = Nonlinear,
		Parabola_recSargin = ParabolaRectangle,
		ParabolicDiagram = Parabolic
	}

	/// <summary>
	/// Stress-strain diagram of concrete in fire (no longer used).
	/// </summary>
	[Obsolete]
	public enum ConcFireDiagramType
	{
		None,
		Eurocode
	}
}
