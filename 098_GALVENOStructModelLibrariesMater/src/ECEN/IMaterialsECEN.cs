using GALVENO.Geometry2D;

namespace GALVENO.StructModel.Libraries.Material.ECEN
{
	/// <summary>
	/// Concrete of the European code; the editions (EN 1992-1-1:2004, :2023) add their own values.
	/// </summary>
	public interface IMatConcreteECEN : IMatConcrete
	{
		/// <summary>
		/// When true the dependent values (Fcm, Ecm, Fctm ...) are calculated from Fck.
		/// </summary>
		bool CalculateDependentValues { get; set; }

		double Fck { get; set; }

		double Ecm { get; set; }

		double Epsc2 { get; set; }

		double Epscu2 { get; set; }

		double Fctm { get; set; }

		double Fctk_0_05 { get; set; }

		double Fctk_0_95 { get; set; }

		double Fcm { get; set; }

		/// <summary>
		/// Largest aggregate size.
		/// </summary>
		double StoneDiameter { get; set; }
	}

	/// <summary>
	/// Structural steel of the European code, with strengths for plates up to and over 40 mm.
	/// </summary>
	public interface IMatSteelECEN : IMatSteel
	{
		double fy40 { get; set; }

		double fu40 { get; set; }

		double GammaOVfy { get; set; }

		double GammaOVfu { get; set; }

		SteelDiagramType DiagramType { get; set; }

		/// <summary>
		/// The strengths by plate thickness from the product library; null when the grade gives
		/// fy/fu and fy40/fu40 (015's and 029's EN steel panels then show those).
		/// </summary>
		SyneLin.MprlModel.Material.MaterialStrengthProperty MaterialStrength { get; set; }

		IPolygon2D UserDiagram { get; set; }
	}

	/// <summary>
	/// Reinforcement of the European code.
	/// </summary>
	public interface IMatReinforcementECEN : IMatReinforcement
	{
		double Fyk { get; set; }

		/// <summary>
		/// k = ftk / fyk.
		/// </summary>
		double CoeffFtkByFyk { get; set; }

		double Epsuk { get; set; }

		double Ftk { get; set; }

		ReinfClass Class { get; set; }

		ReinfType Type { get; set; }

		ReinfFabrication Fabrication { get; set; }

		ReinfDiagramType DiagramType { get; set; }

		[System.Obsolete]
		ConcFireDiagramType FireDiagramType { get; set; }

		/// <summary>
		/// Design yield strength fyd = fyk / gammaS (EN 1992-1-1, 3.2.7).
		/// </summary>
		double CalcFyd(double gammaS);

		/// <summary>
		/// Design tensile strength at the top of the inclined branch, k fyd (EN 1992-1-1, Figure 3.8).
		/// </summary>
		double CalcFtk(double fyd, double coeffFtkByFyk);
	}

	/// <summary>
	/// Prestressing steel of the European code.
	/// </summary>
	public interface IMatPrestressSteelECEN : IMatPrestressSteel
	{
		bool CalculateDependentValues { get; set; }

		double Fm { get; set; }

		double Fp01 { get; set; }

		double Agt { get; set; }

		double Fr { get; set; }

		double Fpk { get; set; }

		double Fp01k { get; set; }

		double Epsuk { get; set; }

		PrestressSteelType Type { get; set; }

		SurfaceCharacteristicType SurfaceCharacteristic { get; set; }

		ProductionType Production { get; set; }

		ReinfDiagramType DiagramType { get; set; }

		RelaxationTableType RelaxationTableType { get; set; }

		RelaxationClassType RelaxationClass { get; set; }

		/// <summary>
		/// Takes over the relaxation tables of another material.
		/// </summary>
		void UpdateRelaxationTable(IMatPrestressSteelECEN from);
	}

	/// <summary>
	/// Welding material of the European code.
	/// </summary>
	public interface IWeldingMaterialECEN : IWeldingMaterial
	{
		/// <summary>
		/// Correlation factor of fillet welds (EN 1993-1-8 Table 4.1).
		/// </summary>
		double BetaW { get; set; }
	}

	/// <summary>
	/// Timber of the European code.
	/// </summary>
	public interface IMatTimberECEN : IMatTimber
	{
		double E0mean { get; set; }

		double E005 { get; set; }

		double E90mean { get; set; }

		double Gmean { get; set; }
	}

	/// <summary>
	/// Relaxation by the European code.
	/// </summary>
	public interface IRelaxationTableEN : IRelaxationTable
	{
		RelaxationClassType RelaxationClass { get; set; }

		/// <summary>
		/// Relaxation loss after 1000 hours at 0.7 of the strength.
		/// </summary>
		double Ro1000 { get; set; }
	}

	/// <summary>
	/// Aggregate of concrete by EN 1992-1-1:2023.
	/// </summary>
	public enum ConcAggregateTypeEN2023
	{
		Quartzite,
		Limestone,
		SiliceousOrUndefined
	}

	/// <summary>
	/// Strength development class of concrete by EN 1992-1-1:2023 (CS, CN, CR).
	/// </summary>
	public enum StrengthDevelopmentClass
	{
		Slow,
		Normal,
		Rapid
	}

	/// <summary>
	/// Shape of the stress-strain diagram of structural steel.
	/// </summary>
	public enum SteelDiagramType
	{
		Bilinear,
		User
	}

	/// <summary>
	/// Product form of reinforcement.
	/// </summary>
	public enum ReinfType
	{
		Bars,
		DecoiledRods,
		WireFabrics,
		LatticeGirders,

		B = Bars,
		BarsFromBundlesOfWires = Bars,

		// other callers' names
		BARS = Bars,
		DECOILED_RODS = DecoiledRods,
		WIRE_FABRICS = WireFabrics,
		LATTICE_GIRDERS = LatticeGirders
	}

	/// <summary>
	/// Product form of prestressing steel.
	/// </summary>
	public enum PrestressSteelType
	{
		Wire,
		Strand,
		Bar,
		IndentedWire,
		CompactedStrand,
		PlainRoundBar,
		RibbedBar,

		/// <summary>
		/// Not known (stored text that names no type).
		/// </summary>
		Undefined
	}

	/// <summary>
	/// Surface of prestressing steel.
	/// </summary>
	public enum SurfaceCharacteristicType
	{
		Smooth,
		Indented,
		Ribbed
	}

	/// <summary>
	/// Where the relaxation of a prestressing steel is taken from.
	/// </summary>
	public enum RelaxationTableType
	{
		ByCode,
		ByTable,
		ByUser
	}

	/// <summary>
	/// Where the relaxation of an EN prestressing steel (strand of the product library) is taken from.
	/// </summary>
	public enum RelaxationTableECENType
	{
		/// <summary>
		/// By the equations of EN 1992-1-1, 3.3.2, from the relaxation class.
		/// </summary>
		Equation,

		/// <summary>
		/// By a table of final relaxations against the initial stress ratio.
		/// </summary>
		Table,

		/// <summary>
		/// Given by the user.
		/// </summary>
		User,

		/// <summary>
		/// By the class and ro1000 of a national annex.
		/// </summary>
		Ec2NA,

		ECENUniversal = Equation,
		IdeaStI = Table
	}
}
