namespace GALVENO.StructModel.Libraries.Material.American
{
	/// <summary>
	/// Structural steel by ASTM (AISC).
	/// </summary>
	public interface IMatSteelASTM : IMatSteel
	{
		/// <summary>
		/// Ratio of the expected to the specified minimum yield strength.
		/// </summary>
		double Ry { get; set; }

		/// <summary>
		/// Ratio of the expected to the specified minimum tensile strength.
		/// </summary>
		double Rt { get; set; }
	}

	/// <summary>
	/// Reinforcement by ACI 318.
	/// </summary>
	public interface IMatReinforcementACI : IMatReinforcement
	{
		double Fy { get; set; }

		double Fu { get; set; }

		double Epssu { get; set; }

		ReinfDiagramType DiagramType { get; set; }
	}

	/// <summary>
	/// Prestressing steel by ACI 318.
	/// </summary>
	public interface IMatPrestressSteelACI : IMatPrestressSteel
	{
		RelaxationClassTypeACI RelaxationClass { get; set; }
	}

	/// <summary>
	/// Relaxation by ACI.
	/// </summary>
	public interface IRelaxationTableACI : IRelaxationTable
	{
		RelaxationClassTypeACI RelaxationClass { get; set; }

		double Ro1000 { get; set; }
	}

	/// <summary>
	/// Welding material by AISC.
	/// </summary>
	public interface IWeldingMaterialAISC : IWeldingMaterial
	{
	}

	/// <summary>
	/// Relaxation class by ACI 423.
	/// </summary>
	public enum RelaxationClassTypeACI
	{
		ClassA,
		LowRelaxation,
		Others,

		Class1 = ClassA,
		Class2 = LowRelaxation,
		Class3 = Others
	}

	/// <summary>
	/// Product form of ACI prestressing steel.
	/// </summary>
	public enum PrestressSteelTypeACI
	{
		Strand,
		Wire,
		Bar
	}

	/// <summary>
	/// Surface of ACI prestressing steel.
	/// </summary>
	public enum SurfaceCharacteristicTypeACI
	{
		Smooth,
		Indented,
		Ribbed
	}

	/// <summary>
	/// Where the relaxation of an ACI prestressing steel (strand of the product library) is taken
	/// from.
	/// </summary>
	public enum RelaxationTableTypeACI
	{
		/// <summary>
		/// By the code from the relaxation class.
		/// </summary>
		ACI,

		/// <summary>
		/// Given by the user.
		/// </summary>
		User,

		/// <summary>
		/// No relaxation.
		/// </summary>
		No,

		/// <summary>
		/// Interpolated in a table of final relaxations against the initial stress ratio.
		/// </summary>
		InterpolateTable
	}

	/// <summary>
	/// Concrete by ACI 318.
	/// </summary>
	public interface IMatConcreteACI : IMatConcrete
	{
		/// <summary>
		/// Specified compressive strength f'c.
		/// </summary>
		double Fcc { get; set; }
	}
}
