/*
 * Describes one uncoiled plate strip by its front and back edges, width, index and local
 * coordinate system.
 */
using GALVENO.Geometry3D;

namespace SyneLin.Connections.Model
{
	public interface IUncoiledSegment
	{
		ILineSegment3D FrontEdge { get; set; }

		ILineSegment3D BackEdge { get; set; }

		IPlate SegmentOwner { get; set; }

        double Width { get; }

		IMatrix44 GetLCS();

		int Index { get; }
	}
}
