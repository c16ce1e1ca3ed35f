using GALVENO.DataModel;

namespace GALVENO.Geometry3D.GeometryModel
{
	/// <summary>A model item whose shape is held by a geometry item.</summary>
	public interface IGeometryElementBase
	{
		/// <summary>The geometry item (a point, a point on a line or region, a polyline ...).</summary>
		ElementBase Geometry { get; set; }
	}

	/// <summary>A joint of the model at a point.</summary>
	public interface INode
	{
		IPoint3D BasePoint { get; set; }
	}

	/// <summary>A joint of the model at a point on a line.</summary>
	public interface INodeOnLine
	{
		IPointOnLine BasePointOnLine { get; set; }
	}

	/// <summary>A joint of the model at a point on a region.</summary>
	public interface INodeOnRegion
	{
		IPointOnRegion BasePointOnRegion { get; set; }
	}
}
