namespace GALVENO.ApplicationSettings.FireDesign
{
	/// <summary>
	/// Which degradation table a concrete or reinforcement fire design uses: the code's own table
	/// or one the user entered. Names set equal to another are other names callers use for it.
	/// </summary>
	public enum MaterialDegradationType
	{
		/// <summary>The code's table (EN 1992-1-2).</summary>
		Default = 0,
		EN1992_1_2 = Default,
		UserDefined = 1,
		/// <summary>The table of the 2023 edition of EN 1992-1-1.</summary>
		EC2_2023 = 2,
	}
}
