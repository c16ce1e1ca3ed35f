namespace GALVENO.Results
{
	/// <summary>
	/// Which internal forces of prestressing the results show.
	/// </summary>
	public enum PrestressTypeOfInternalForces
	{
		/// <summary>The total resultant of the prestressing.</summary>
		TotalResultant = 0,
	}
}
