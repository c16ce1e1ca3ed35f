namespace GALVENO.Results
{
	/// <summary>
	/// How the result graphs colour their values: by the limit colours of the vector, or by the
	/// usage ratio of the value or of the member.
	/// </summary>
	public enum TypeofColorsExtreme
	{
		UseVectorLimitColors,
		ColoringUsageRatio,
		ColoringMemberUsageRatio,
	}
}
