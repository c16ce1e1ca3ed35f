namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Kind of combination of a result class item.
	/// </summary>
	public enum TypeOfCombi
	{
		ECU,
	}
}
