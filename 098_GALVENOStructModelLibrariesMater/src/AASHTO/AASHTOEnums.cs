namespace GALVENO.StructModel.Libraries.Material.AASHTO
{
	/// <summary>
	/// Prestressing steel by AASHTO LRFD 5.4.4.
	/// </summary>
	public enum PrestressSteelTypeAASHTO
	{
		StabilizedStrand,
		StressRelievedStrand,
		Bar
	}

	/// <summary>
	/// Surface of AASHTO prestressing steel.
	/// </summary>
	public enum SurfaceCharacteristicTypeAASHTO
	{
		Uncoated,
		Coated
	}

	/// <summary>
	/// Relaxation class by AASHTO: stress relieved (SR), low relaxation (LR), low relaxation with
	/// the refined losses (LRC).
	/// </summary>
	public enum RelaxationClassTypeAASHTO
	{
		SR,
		LR,
		LRC
	}

	/// <summary>
	/// Where the relaxation of an AASHTO prestressing steel is taken from.
	/// </summary>
	public enum RelaxationTableTypeAASHTO
	{
		RelaxationTableByCodeAASHTO,
		RelaxationTableByTableAASHTO,
		RelaxationTableByUserAASHTO
	}
}
