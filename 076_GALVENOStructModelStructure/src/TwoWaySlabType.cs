namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// How a 2D member is designed: as a plate shell, a slab or a wall shell.
	/// </summary>
	public enum TwoWaySlabType
	{
		ShellAsPlate,
		Slab,
		ShellAsWall,
		Automatic,
	}
}
