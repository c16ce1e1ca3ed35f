namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Type of a load case: static (permanent or variable action), wind, ...
	/// </summary>
	public enum LoadCaseType
	{
		LoadCaseType_Static,
		LoadCaseType_Action,
		Permanent,
		StaticPermanent,
		Wind,
		Staffing,
		ExtIntDistribution,
		ExtLongDistribution,
		eNonlinear,
	}
}
