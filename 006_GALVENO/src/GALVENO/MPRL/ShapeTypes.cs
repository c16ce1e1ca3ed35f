namespace GALVENO.MPRL
{
	/// <summary>
	/// Shape of a library cross-section as the library model (version 2) names it; All stands for
	/// every shape.
	/// </summary>
	public enum ShapeTypes
	{
		All = 0,
		ISection,
		SquareHollow,
		RectangularHollow,
		CircularHollow,
		Angle,
		T,
		WideFlatPlate,
		Rod,
	}
}
