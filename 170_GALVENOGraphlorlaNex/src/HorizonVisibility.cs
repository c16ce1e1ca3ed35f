namespace GALVENO.GraphlorlaNex
{
	/// <summary>
	/// Determines when horizon is visible when grid is turned on
	/// </summary>
	public enum HorizonVisibility
	{
		/// <summary>
		/// No is the default value, so the horizon is hidden unless set.
		/// </summary>
		No,
		Global,
		Grid
	}
}
