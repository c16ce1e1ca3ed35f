namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Which load the buckling input of a system length is taken for.
	/// </summary>
	public enum TypeOfInputBuckling
	{
		LoadMax,
		LoadMin,
	}
}
