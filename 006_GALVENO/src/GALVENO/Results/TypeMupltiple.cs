namespace GALVENO.Results
{
	/// <summary>
	/// How an entry of a multiple-results view relates its results to the others: as an absolute
	/// or a relative deviation, or as the combination times.
	/// </summary>
	public enum TypeMupltiple
	{
		AbsoluteDeviation,
		RelativeDeviation,
		CombinationTimes,
	}
}
