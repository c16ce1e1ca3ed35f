namespace GALVENO.StructModel.Libraries.Material.Canadian
{
	/// <summary>
	/// Structural steel by CSA S16.
	/// </summary>
	public interface IMatSteelCAN : IMatSteel
	{
		double Ry { get; set; }

		double Rt { get; set; }
	}

	/// <summary>
	/// Welding material by CSA W59.
	/// </summary>
	public interface IWeldingMaterialCAN : IWeldingMaterial
	{
	}

	/// <summary>
	/// Prestressing steel by CSA A23.3.
	/// </summary>
	public enum PrestressSteelTypeCAN
	{
		ColdDrawn,
		Strand,
		Bar
	}

	/// <summary>
	/// Surface of CSA prestressing steel.
	/// </summary>
	public enum SurfaceCharacteristicTypeCAN
	{
		Ribbed,
		Smooth,
		Indented
	}

	/// <summary>
	/// Relaxation class of CSA prestressing steel.
	/// </summary>
	public enum RelaxationClassTypeCAN
	{
		Class1,
		Class2,
		Class3
	}

	/// <summary>
	/// Where the relaxation of a CSA prestressing steel is taken from (None: by the code).
	/// </summary>
	public enum RelaxationTableTypeCAN
	{
		None,
		ByTable,
		ByUser
	}

	/// <summary>
	/// ASTM grade of reinforcing bars (metric): A615M carbon steel, A706M low-alloy weldable steel.
	/// </summary>
	public enum GradeType
	{
		A615M,
		A706M
	}

	/// <summary>
	/// Concrete by CSA A23.3.
	/// </summary>
	public interface IMatConcreteCAN : IMatConcrete
	{
		/// <summary>
		/// Specified compressive strength f'c.
		/// </summary>
		double Fcc { get; set; }
	}
}
