using GALVENO.Geometry3D;
using Point3D = System.Windows.Media.Media3D.Point3D;

namespace SyneLin.Connections.Model
{
	/// <summary>
	/// A weld to be made again along a new stretch: the old weld, the edge segment it now lies on
	/// and the new start and end points on that segment.
	/// </summary>
	public partial class WeldUpdateParam
	{
		public IWeld Weld { get; set; }

		public ISegment3D Segment { get; set; }

		public Point3D Start { get; set; }

		public Point3D End { get; set; }
	}
}
