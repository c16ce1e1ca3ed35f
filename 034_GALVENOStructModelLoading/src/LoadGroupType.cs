namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Kind of a load group of the structural model.
	/// </summary>
	public enum LoadGroupType
	{
		Unknown,
		Permanent,
		FatigueEN,
	}
}
