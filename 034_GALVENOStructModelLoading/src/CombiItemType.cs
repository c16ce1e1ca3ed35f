namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// What an item of a combination input refers to: a load case or another combination.
	/// </summary>
	public enum CombiItemType
	{
		LoadCase,
		Combination,
		LOAD_CASE = LoadCase,
		COMBI = Combination,
	}
}
