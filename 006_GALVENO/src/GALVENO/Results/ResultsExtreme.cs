namespace GALVENO.Results
{
	/// <summary>
	/// Which extremes of the results are shown: in each section, local or global extremes of a
	/// member or the structure, minimum/maximum, the moment pole, branch supports, or the results
	/// of the fundamental ULS combinations (ULS_Fund, the default of the steel report).
	/// </summary>
	public enum ResultsExtreme
	{
		Section,
		Local,
		Extreme,
		Minimum,
		Maximum,
		MinMax,
		MinimumExtreme,
		MaximumExtreme,
		MinimumMaximumExtreme,
		GlobalExtreme,
		GlobalExtremum,
		ExtMemberGlobal,
		ExtStructureGlobal,
		MomentPole,
		BranchSupports,
		ULS_Fund,
	}
}
