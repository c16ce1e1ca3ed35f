using System.Collections.Generic;
using System.Windows;
using GALVENO.Geometry2D;

namespace SyneLin.Connections.Data.PlateEditor
{
	/// <summary>
	/// A hole operation of the plate editor. Points[0] is the hole's centre (for a polyline the
	/// origin of its points); Rectangle: Points[1] width and height, Points[2].X the angle; Square:
	/// Points[1].X the side, Points[1].Y the angle; Circle: Points[1].X the diameter.
	/// </summary>
	public class HoleOpPe
	{
		/// <summary>
		/// Shape of a hole
		/// </summary>
		public enum Type
		{
			Circle,
			Rectangle,
			Square,
			Polyline,
		}

		public Type HoleType { get; set; }

		public List<Point> Points { get; set; } = new List<Point>();

		/// <summary>
		/// Outline of a polyline hole, relative to Points[0]
		/// </summary>
		public IPolyLine2D Polyline { get; set; }
	}
}
