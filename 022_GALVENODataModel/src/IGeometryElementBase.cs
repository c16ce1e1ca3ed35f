namespace GALVENO.DataModel
{
	/// <summary>
	/// A model item placed on a geometry item (a point, a polyline ...), which it can be moved to.
	/// </summary>
	public interface IGeometryElementBase
	{
		ElementBase Geometry { get; set; }
	}
}
