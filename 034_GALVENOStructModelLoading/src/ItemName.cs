namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// An internal force that user-defined internal forces are given for.
	/// </summary>
	public enum ItemName
	{
		N,
		Vy,
		Vz,
		Mx,
		My,
		Mz,
	}
}
