using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.GraphicEntities;
using GALVENO.GraphlorlaNex.Strategy.PointStrategy;
using GALVENO.Geometry3D;
using GALVENO.PresentationStrategy.Polyline;

namespace GALVENO.PresentationStrategy.Point;

/// <summary>
/// Rendering of an element on a point in a model.
/// </summary>
internal class PlaneNormalArrowStrategy : ArrowBase, IDrawStrategy
{
	/// <summary>
	/// Creates a presentation strategy from strategy data.
	/// </summary>
	/// <param name="strategyData">Data which determine presentation strategy.</param>
	/// <returns>Created presentation strategy.</returns>
	public IDrawEntity BuildDrawElement(IDrawStrategyData strategyData)
	{
		IDrawEntity drawEntity = new DrawEntity();

		if (strategyData is IPlaneNormalArrowStrategyData strategy)
		{
			DrawPlaneNormal(strategy, drawEntity);
		}

		return drawEntity;
	}

	private void DrawPlaneNormal(IPlaneNormalArrowStrategyData drawStrategy, IDrawEntity drawEntity)
	{
		// A zero or negative length draws nothing and leaves the entity empty.
		if (drawStrategy.ArrowLength <= 0)
			return;

		IMesh arrow = GetArrow(drawStrategy.ArrowLength, drawStrategy.ArrowColor, 32, 0.3, 70);

		arrow.EdgeStyle = MeshEdgeType.No; // => set no edges!

		Vector3D normal = drawStrategy.Direction;
		// The helper axis is the global X or Y axis, whichever the normal is less aligned with, so
		// the cross product below never degenerates to zero.
		Vector3D x = System.Math.Abs(normal.DirectionX) < System.Math.Abs(normal.DirectionY) ? new Vector3D(1, 0, 0) : new Vector3D(0, 1, 0);
		// Cross products build a frame where y and z are both perpendicular to the normal and to
		// each other.
		Vector3D y = normal * x;

		Vector3D z = y * normal;

		IPoint3D location = drawStrategy.Point;
		// Rotation happens about the origin before the move to the point; reversing the order
		// would rotate the location too.
		arrow.TransformBy(new Point3D(0, 0, 0), normal.Normalize, z.Normalize, y.Normalize); //change the arrowz to normalx
		arrow.Translate(location.X, location.Y, location.Z);

		//1
		drawEntity.DataElement = arrow;

		//2
		drawEntity.Entities.Add(arrow);
		// This back-reference lets a picked mesh resolve to its owning draw entity.
		arrow.EntityData = drawEntity;
	}
}
