namespace GALVENO.Geometry3D
{
	/// <summary>
	/// Makes the geometry items of a model and keeps them in its container: Add registers an
	/// item and gives its index, Create makes and registers a new one, GetCopy registers a copy,
	/// GetNew makes one that is not registered.
	/// </summary>
	public interface IGeomItemFactory3D
	{
		int AddPoint(IPoint3D point3D);

		int AddPointOnLine(IPointOnLine pointOnLine);

		int AddPointOnRegion(IPointOnRegion pointOnRegion);

		int AddSegment(ISegment3D segment);

		int AddLineSegment(ILineSegment3D line);

		int AddArcSegment(IArcSegment3D arc);

		int AddPolyline(IPolyLine3D polyline);

		int AddRegion(IRegion3D region);

		IPolyLine3D CreatePolyline();

		IPolyLine3D CreatePolyline(int Id);

		IPoint3D CreatePoint();

		IPoint3D CreatePoint(double x, double y, double z);

		IPoint3D CreatePoint(double x, double y, double z, int Id);

		IPointOnLine CreatePointOnLine();

		IPointOnLine CreatePointOnLine(IPolyLine3D polyLine, double position, int Id);

		ILineSegment3D CreateLineSegment();

		ILineSegment3D CreateLineSegment(int Id);

		ILineSegment3D CreateLineSegment(IPoint3D p1, IPoint3D p2);

		IArcSegment3D CreateArcSegment();

		IArcSegment3D CreateArcSegment(int Id);

		IArcSegment3D CreateParabolicSegment();

		IRegion3D CreateRegion();

		IPoint3D GetCopyPoint3D(IPoint3D source);

		IPoint3D GetCopyPointOnLine3D(IPointOnLine source);

		IPoint3D GetCopyPointOnRegion(IPointOnRegion source);

		IPolyLine3D GetCopyPolyline3D(IPolyLine3D source);

		ISegment3D GetCopySegment3D(ISegment3D source, bool clone = true);

		IRegion3D GetCopyRegion3D(IRegion3D source);

		IPoint3D GetNewPoint3D();

		IPoint3D GetNewPointOnLine3D();

		ISegment3D GetNewLineSegment3D();

		ISegment3D GetNewArcSegment3D();

		IPolyLine3D GetNewPolyline3D();

		IRegion3D GetNewRegion3D();
	}
}
