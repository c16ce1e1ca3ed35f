namespace GALVENO.StructModel.Libraries.Material.SIA
{
	/// <summary>
	/// Concrete by SIA 262.
	/// </summary>
	public interface IMatConcreteSIA : IMatConcrete
	{
		/// <summary>
		/// When true the dependent values (Fcm, Ecm, Fctm ...) are calculated from Fck.
		/// </summary>
		bool CalculateDependentValues { get; set; }

		double Fck { get; set; }

		double Ecm { get; set; }

		double Fctm { get; set; }

		double Fcm { get; set; }

		double Fctk_0_05 { get; set; }

		double Fctk_0_95 { get; set; }

		/// <summary>
		/// Factor of the concrete strength for brittleness (eta_fc).
		/// </summary>
		double Nfc { get; set; }

		/// <summary>
		/// Shear stress limit tau_cd.
		/// </summary>
		double Tck { get; set; }

		double Epsc1d { get; set; }

		double Epsc2d { get; set; }

		/// <summary>
		/// Largest aggregate size.
		/// </summary>
		double StoneDiameter { get; set; }

		ConcCementClassSIA CementClass { get; set; }

		ConcAggregateType AggregateType { get; set; }

		ConcDiagramType DiagramType { get; set; }

		bool PlainConcreteDiagram { get; set; }

		/// <summary>
		/// Characteristic compressive strength at the age (days); loadedInAgeLess3Days when the
		/// check is allowed before the age of 3 days.
		/// </summary>
		double Fck_t(double age, bool loadedInAgeLess3Days);

		/// <summary>
		/// Design compressive strength at the age (days): the characteristic strength with the
		/// strength coefficient of the combination (eta factors) divided by gammaC.
		/// </summary>
		double Fcd_t(double gammaC, double age, double strengthCoefficient, bool loadedInAgeLess3Days);

		/// <summary>
		/// Mean tensile strength at the age (days).
		/// </summary>
		double Fctm_t(double age);

		/// <summary>
		/// 5 % fractile of the tensile strength at the age (days).
		/// </summary>
		double Fctk_0_05_t(double age);

		/// <summary>
		/// Design tensile strength at the age (days) with the factor of the member depth.
		/// </summary>
		double Fctd_t(double depthFactor, double age);

		/// <summary>
		/// Mean modulus of elasticity at the age (days).
		/// </summary>
		double Ecm_t(double age);

		/// <summary>
		/// Design modulus of elasticity at the age (days).
		/// </summary>
		double Ecd_t(double age);
	}

	/// <summary>
	/// Structural steel by SIA 263, with strengths for plates up to and over 40 mm.
	/// </summary>
	public interface IMatSteelSIA : IMatSteel
	{
		double fy40 { get; set; }

		double fu40 { get; set; }
	}

	/// <summary>
	/// Reinforcement by SIA 262.
	/// </summary>
	public interface IMatReinforcementSIA : IMatReinforcement
	{
		/// <summary>
		/// Shape of the design diagram.
		/// </summary>
		ReinfDiagramType DiagramType { get; set; }

		/// <summary>
		/// Ratio ks = ftk / fsk of the ultimate to the yield strength.
		/// </summary>
		double CoeffKs { get; set; }

		/// <summary>
		/// Design ultimate strain.
		/// </summary>
		double Epsud { get; set; }

		/// <summary>
		/// Design yield strength fsd = fsk / gammaS, times the strength coefficient of the combination.
		/// </summary>
		double CalcFsd(double gammaS, double strengthCoefficient);
	}

	/// <summary>
	/// Prestressing steel by SIA 262.
	/// </summary>
	public interface IMatPrestressSteelSIA : IMatPrestressSteel
	{
		double Fpk { get; set; }

		/// <summary>
		/// Shape of the design diagram.
		/// </summary>
		ReinfDiagramType DiagramType { get; set; }

		/// <summary>
		/// Design ultimate strain.
		/// </summary>
		double Epsud { get; set; }

		/// <summary>
		/// Design strength fpd.
		/// </summary>
		double Fpd { get; }

		/// <summary>
		/// Design strength fpd times the strength coefficient of the combination.
		/// </summary>
		double CalcFpd(double strengthCoefficient);

		RelaxationClassTypeSIA RelaxationClass { get; set; }
	}

	/// <summary>
	/// Relaxation by SIA 262.
	/// </summary>
	public interface IRelaxationTableSIA : IRelaxationTable
	{
		RelaxationClassTypeSIA RelaxationClass { get; set; }

		double Ro1000 { get; set; }
	}

	/// <summary>
	/// Cement class by SIA 262.
	/// </summary>
	public enum ConcCementClassSIA
	{
		Slow_Hardening,
		Normal,
		Rapid_Hardening,

		S = Slow_Hardening,
		N = Normal,
		R = Rapid_Hardening
	}

	/// <summary>
	/// Requirements on crack widths by SIA 262, figure 31.
	/// </summary>
	public enum CrackWidthRequirementsSIA
	{
		Curve_A,
		Curve_B,
		Curve_C
	}

	/// <summary>
	/// Relaxation class by SIA 262 (table 9).
	/// </summary>
	public enum RelaxationClassTypeSIA
	{
		/// <summary>
		/// Strands and wires.
		/// </summary>
		ClassOneStrandWire,

		/// <summary>
		/// Cold worked bars.
		/// </summary>
		ClassTwoCold,

		/// <summary>
		/// Strands and wires with instantaneous tension.
		/// </summary>
		ClassOneInstantTension
	}

	/// <summary>
	/// Aggregate of concrete by SIA 262 (modulus of elasticity, 3.1.2.3).
	/// </summary>
	public enum ConcAggregateTypeSIA
	{
		/// <summary>
		/// Round alluvial gravel, the reference aggregate.
		/// </summary>
		Normal,
		CrushedLimestone,
		Micaceous,

		RoundGravel = Normal,
		AlluvialGravel = Normal
	}

	/// <summary>
	/// Ductility class of reinforcement by SIA 262.
	/// </summary>
	public enum ReinfClassSIA
	{
		A,
		B,
		C
	}

	/// <summary>
	/// Product form of reinforcement by SIA 262.
	/// </summary>
	public enum ReinfTypeSIA
	{
		BarsFromBundlesOfWires,
		DecoiledRods,
		WireFabrics,
		LatticeGirders,

		B = BarsFromBundlesOfWires,
		Wire = BarsFromBundlesOfWires
	}

	/// <summary>
	/// Fabrication of reinforcement by SIA 262.
	/// </summary>
	public enum ReinfFabricationSIA
	{
		HotRolled,
		ColdFormed,

		Hot = HotRolled,
		Natural_hard = HotRolled
	}

	/// <summary>
	/// Product form of prestressing steel by SIA 262.
	/// </summary>
	public enum PrestressSteelTypeSIA
	{
		Strand,
		Bar,

		/// <summary>
		/// Not known (stored text that names no type).
		/// </summary>
		Undefined
	}

	/// <summary>
	/// Surface of prestressing steel by SIA 262.
	/// </summary>
	public enum SurfaceCharacteristicTypeSIA
	{
		Smooth,
		Indented,
		Ribbed
	}

	/// <summary>
	/// Where the relaxation of an SIA prestressing steel (strand of the product library) is taken from.
	/// </summary>
	public enum RelaxationTableSIAType
	{
		/// <summary>
		/// By the equations of SIA 262 from the relaxation class.
		/// </summary>
		Equation,

		/// <summary>
		/// By a table of final relaxations against the initial stress ratio.
		/// </summary>
		Table,

		/// <summary>
		/// Given by the user.
		/// </summary>
		User
	}
}
