namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// How a stirrup pattern is aligned along its member.
	/// </summary>
	public enum RebarStirrupPatternAlignment
	{
	}
}
