namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Kind of linear buckling analysis an imperfection is taken from.
	/// </summary>
	public enum LbaType
	{
		None,
	}
}
