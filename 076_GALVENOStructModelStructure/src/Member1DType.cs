namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Kind of a 1D member: beam, column, truss, rib or beam slab; and the role of a check member
	/// in a joint: standard, primary (carrying) or secondary (supported).
	/// </summary>
	public enum Member1DType
	{
		Beam,
		Column,
		Truss,
		Rib,
		BeamSlab,
		Standard,
		Primary,
		Secondary,
	}
}
