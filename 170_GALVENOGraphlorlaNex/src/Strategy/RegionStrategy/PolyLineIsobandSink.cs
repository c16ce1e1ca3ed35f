/*
 * Takes each isoband polygon vertex by vertex and keeps it as a closed polyline in the band's
 * BaseBands. Calls must run BeginPolygon, then AddVertex repeatedly, then EndPolygon.
 */
using GALVENO.Geometry3D;

namespace GALVENO.GraphlorlaNex.Strategy.RegionStrategy
{
	// Builds closed outline polylines for isobands, skipping repeated vertices and degenerate polygons.
	sealed class PolyLineIsobandSink : IIsobandSink
	{
		Isoband band;
		IPolyLine3D polygon;
		IPoint3D lastPoint;

		public void BeginPolygon(Isoband band)
		{
			this.band = band;
			this.polygon = new PolyLine3D();
			this.lastPoint = null;
		}

		public void AddVertex(double x, double y, double z)
		{
			IPoint3D newPoint = new Point3D(x, y, z);
			// The first vertex only seeds lastPoint, since a segment needs two points.
			if (lastPoint != null && !lastPoint.IsEqual(newPoint))
				polygon.Add(new LineSegment3D(lastPoint, newPoint));
			lastPoint = newPoint;
		}

		public void EndPolygon()
		{
			polygon.Close();
			// Outlines that are collinear or whose length is zero within 1e-9 are dropped.
			if(!polygon.IsCollinear() && 
				!polygon.GetLength().IsZero(1e-9))
				band.BaseBands.Add(polygon);
			band = null;
			polygon = null;
			lastPoint = null;
		}
	}
}
