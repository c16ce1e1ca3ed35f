namespace GALVENO.Geometry2D
{
	/// <summary>
	/// Rectangle given by its width and height, e.g. the area associated with a check position.
	/// </summary>
	public interface IRectangularShape
	{
		double Width { get; set; }

		double Height { get; set; }
	}
}
