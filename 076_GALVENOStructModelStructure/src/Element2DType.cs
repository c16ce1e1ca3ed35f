namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Kind of a 2D element: shell, slab or wall.
	/// </summary>
	public enum Element2DType
	{
		Shell,
		Slab,
		Wall,
	}
}
