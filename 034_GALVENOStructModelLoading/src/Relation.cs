namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// How the load cases of a load group act together: as standard (any of them together) or
	/// exclusive (only one of them at a time).
	/// </summary>
	public enum Relation
	{
		Standard,
		Exclusive,
	}
}
