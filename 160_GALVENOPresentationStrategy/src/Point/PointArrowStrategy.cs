/*
 * Draws one arrow mesh for a point value. Its length is Value times ScaleXYZ times 0.0005, and it
 * is oriented by a matrix built from the local axes and optional X, Y and Z rotations. It is
 * placed at the point plus a local offset, moved back one arrow length along local X, and then
 * attached to a new DrawEntity. Missing data or a zero length gives an empty entity.
 */
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.Strategy.PointStrategy;
using GM3D = GALVENO.Geometry3D;
using GALVENO.PresentationStrategy.Polyline;
using static Extension;

namespace GALVENO.PresentationStrategy.Point;

/// <summary>
/// Rendering of an element on a point in a model.
/// </summary>
internal class PointArrowStrategy : ArrowBase, IDrawStrategy
{
	/// <summary>
	/// Creates a presentation strategy from strategy data.
	/// </summary>
	/// <param name="strategyData">Data which determine presentation strategy.</param>
	/// <returns>Created presentation strategy.</returns>
	public IDrawEntity BuildDrawElement(IDrawStrategyData strategyData)
	{
		IDrawEntity drawEntity = new DrawEntity();

		if (strategyData is not IPointArrowDrawStrategyData strategy
			|| strategy.Point == null)
			return drawEntity;

		var arrowSizeScaleFactor = 0.0005;
		// Example: Value 100 and ScaleXYZ 20 give 100 * 20 * 0.0005 = 1.
		double arrowSize = strategy.Value * strategy.ScaleXYZ * arrowSizeScaleFactor;
		if (IsZero(arrowSize))
		{
			return drawEntity;
		}

		System.Windows.Media.Color color = strategy.Color;
		// The count is passed to GetArrow as its third argument: 4 for a flat arrow and 16 for a
		// 3D arrow.
		int n = 4;
		if (strategy.Is3DArrow)
			n = 16;
		GM3D.Vector3D xDir = strategy.LocalX;
		var transformation = new GM3D.Matrix44(strategy.LocalY * xDir, xDir);

		GM3D.IPoint3D localOffset = new GM3D.Point3D(strategy.OffsetX, strategy.OffsetY, strategy.OffsetZ);
		GM3D.IPoint3D pt = GM3D.GeomOperation.Add(strategy.Point, localOffset);

		// The back-shift is transformed to global coordinates before the rotations are applied, so
		// it follows the unrotated local X axis.
		GM3D.IPoint3D translation = new GM3D.Point3D(-arrowSize, 0, 0);
		translation = transformation.TransformToGCS(translation);
		pt = GM3D.GeomOperation.Add(pt, translation);

		double xRotation = strategy.RotationX;
		double yRotation = strategy.RotationY;
		double zRotation = strategy.RotationZ;

		// Rotations run in X, Y, Z order and only change the mesh orientation, not the base point
		// already computed.
		if (!IsZero(xRotation))
			transformation.Rotate(xRotation, GM3D.Axis.X);

		if (!IsZero(yRotation))
			transformation.Rotate(yRotation, GM3D.Axis.Y);

		if (!IsZero(zRotation))
			transformation.Rotate(zRotation, GM3D.Axis.Z);

		GM3D.IMesh arrow = GetArrow(arrowSize, color, n, 0.3, 70);
		// The mesh is oriented about its own origin before it is moved to the base point.
		arrow.TransformBy(transformation.Origin, transformation.AxisX, transformation.AxisY, transformation.AxisZ);
		arrow.Translate(pt.X, pt.Y, pt.Z);

		//1: this prop is inherited by SelectionManager
		drawEntity.Entities.Add(arrow);
		arrow.EntityData = drawEntity;

		return drawEntity;
	}
}
