namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Kind of a general reinforcement bar.
	/// </summary>
	public enum RebarGeneralType
	{
	}
}
