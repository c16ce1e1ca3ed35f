namespace SyneLin.OpenModel.Material
{
	/// <summary>
	/// Ductility class of reinforcement (EN 1992-1-1, annex C).
	/// </summary>
	public enum ReinfClass
	{
		A,
		B,
		C,
	}

	/// <summary>
	/// Bond of a reinforcement bar's surface.
	/// </summary>
	public enum ReinfBarSurface
	{
		ePlain,
		eDeformed,
	}

	/// <summary>
	/// Form the reinforcement is delivered in.
	/// </summary>
	public enum ReinfType
	{
		eBar,
		eCoil,
		eMesh,
		eType46,
	}

	public enum ReinfFabrication
	{
		eHotRolled,
		eCold,
	}

	/// <summary>
	/// Stress-strain diagram of reinforcement or prestressing steel in the ultimate limit state.
	/// </summary>
	public enum ReinfDiagramType
	{
		eIncliend,
		eElatic,
		eHorizontal,
	}

	/// <summary>
	/// Reinforcement to EN 1992-1-1.
	/// </summary>
	public class MatReinforcementEc2 : MatReinforcement
	{
		public double Fyk { get; set; }

		/// <summary>
		/// Ratio ftk / fyk (k).
		/// </summary>
		public double CoeffFtkByFyk { get; set; }

		public double Ftk { get; set; }

		public double Epsuk { get; set; }

		public ReinfBarSurface BarSurface { get; set; }

		public ReinfClass Class { get; set; }

		public ReinfType Type { get; set; }

		public ReinfFabrication Fabrication { get; set; }

		public ReinfDiagramType DiagramType { get; set; }
	}

	public enum PrestressSteelType
	{
		ePlainRoundWire,
		eDeformedWire,
		eStrand,
		eCompactedStrand,
		ePlainRoundBar,
		eDeformedBar,
	}

	/// <summary>
	/// How prestressing steel is made and relaxed (wire or strand, relaxation class).
	/// </summary>
	public enum ProductionType
	{
		eNwNr,
		eNwR,
		eNwDr,
		eWeR,
		eWeDr,
	}

	/// <summary>
	/// Bond of prestressing steel's surface.
	/// </summary>
	public enum SurfaceCharacteristicType
	{
		eBond_PlainBar,
		eBond_DeformedBar,
		eBond_7wirePrestress,
	}

	/// <summary>
	/// Kind of prestressing steel for the fatigue check: external, or internal in a metal or plastic duct.
	/// </summary>
	public enum FatigueTypeOfPrestressingSteel
	{
		External,
		InjectedMetal,
		InjectedPlastic,
	}

	/// <summary>
	/// Prestressing steel to EN 1992-1-1.
	/// </summary>
	public class MatPrestressSteelEc2 : MatPrestressSteel
	{
		public PrestressSteelType Type { get; set; }

		public double Diameter { get; set; }

		public double Area { get; set; }

		public double Fpk { get; set; }

		public double Fp01k { get; set; }

		public double Epsuk { get; set; }

		public int NumberOfWires { get; set; }

		public SurfaceCharacteristicType SurfaceCharacteristic { get; set; }

		public ProductionType Production { get; set; }

		public ReinfDiagramType DiagramType { get; set; }
	}
}
