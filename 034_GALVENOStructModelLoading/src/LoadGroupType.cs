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
		// The kinds of the open model's groups that the importers (105, 177) set.
		Variable,
		Accidental,
		Seismic,
	}
}
