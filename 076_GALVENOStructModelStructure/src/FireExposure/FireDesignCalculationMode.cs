namespace GALVENO.StructModel.Structure.FireExposure
{
	/// <summary>
	/// How a steel member exposed to fire is calculated: by EN 1993-1-2 or by an advanced
	/// temperature analysis (FEM).
	/// </summary>
	public enum FireDesignCalculationMode
	{
		EN1993part1_2,
		AdvancedTemperatureFEM,

		// the connection header's name for the calculation by EN 1993-1-2 (its default)
		eStaticFire = EN1993part1_2,
	}
}
