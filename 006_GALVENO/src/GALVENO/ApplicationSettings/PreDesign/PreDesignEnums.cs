namespace GALVENO.ApplicationSettings.PreDesign
{
	/// <summary>
	/// Rounding of the dimensions the pre-design proposes. Names set equal to another are other
	/// names callers use for the same rounding.
	/// </summary>
	public enum PreferredRounding
	{
		Metric = 0,
		Mm = Metric,
		Imperial = 1,
		ImperialInch = Imperial,
		RoundDown = 2,
		RoundUp = 3,
		Soft = 4,
		TwoDecimal = 5,
		Weldable = 6,
		MilimetersOneDecimalPlace = 7,
	}

	/// <summary>
	/// Which kind of manufacturing the pre-design prefers. Names set equal to another are other
	/// names callers use for the same preference.
	/// </summary>
	public enum ManufacturingPreference
	{
		Workshop = 0,
		ShopManufacturing = Workshop,
		PreferWelded = 1,
		ShopWeldFieldBolt = 2,
		Compromise = 3,
		Bolted = 4,
		Industrial = 5,
		Gas = 6,
	}

	/// <summary>
	/// What the first automatic design of a connection starts from.
	/// </summary>
	public enum InitialAutodesignType
	{
		None = 0,
		CBFEM = 1,
		WeldFullStrength = 2,
		WeldOverstrength = 3,
		WeldMinDuctility = 4,
		WeldCapacityEstimation = 5,
	}
}
