namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Kind of member the deflection limit of a steel design option is chosen for.
	/// </summary>
	public enum MemberTypeForDeflectionCheck
	{
		Undefined_3,
	}
}
