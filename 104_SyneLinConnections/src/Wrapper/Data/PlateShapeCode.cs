namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Shape of a plate (stiffener, rib ...).
	/// </summary>
	public enum PlateShapeCode
	{
		Rectangular,
		Triangular,
		Chamfer,
		Circle,
		OwnerShape,
	}
}
