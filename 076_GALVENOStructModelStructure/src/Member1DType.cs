namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Kind of a 1D member: beam, column, truss, rib or beam slab.
	/// </summary>
	public enum Member1DType
	{
		Beam,
		Column,
		Truss,
		Rib,
		BeamSlab,
	}
}
